namespace MidaNia.Data.External.Translator.Pelvavel.Data
{
  /// <summary>
  /// Determines the type of conversion that is performed.
  /// </summary>
  public enum TranslationDirection
  {
    /// <summary>
    /// Determines the type of conversion that is performed.
    /// </summary>
    ToDisplay = 0,
    /// <summary>
    /// Determines the type of conversion that is performed.
    /// </summary>
    ToName = 1
  } //-------------------
} //-------------------

namespace MidaNia.Data.External.Translator.Pelvavel.UI
{
  /// <summary>
  /// The three kinds of OBE.
  /// </summary>
  public enum DialogType
  {
    /// <summary>
    /// Reordering changes the numeric value of each member.
    /// </summary>
    IfCondition,
    ResultText,
    ResultCalculation
  } //------------------
} //------------------

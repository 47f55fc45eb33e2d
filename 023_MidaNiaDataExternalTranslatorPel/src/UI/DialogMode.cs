namespace MidaNia.Data.External.Translator.Pelvavel.UI
{
  /// <summary>
  /// The possible modes for the OBE Dialog.
  /// </summary>
  public enum DialogMode
  {
    /// <summary>
    /// CreateNew is 0 and so the default for an unset field.
    /// </summary>
    CreateNew,
    Edit
  } //------------------
} //-------------------

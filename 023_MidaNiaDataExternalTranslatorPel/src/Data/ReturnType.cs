namespace MidaNia.Data.External.Translator.Pelvavel.Data
{
  /// <summary>
  /// Enum to retrieve number or text from the OBE calculation strings.
  /// </summary>
  public enum ReturnType
  {
    /// <summary>
    /// Retrieve a calculation(typically a number) from the OBE.
    /// </summary>
    calculation = 0,
    /// <summary>
    /// Retrieve a text result from the OBE. The text is typically a field name.
    /// </summary>
    text
  } //------------------
} //-------------------

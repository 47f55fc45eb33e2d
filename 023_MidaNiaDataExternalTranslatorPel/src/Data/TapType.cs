/*
 * Lists the tap thread kinds, numbered 1 to 7, with no member for zero.
 */
namespace MidaNia.Data.External.Translator.Pelvavel.Data
{
  /// <summary>
  /// Tap types.
  /// </summary>
  public enum TapType
  {
    Metric = 1,
    UNn = 2,
    UN = 3,
    PT = 4,
    PF = 5,
    PS = 6,
    Other = 7
  } //------------------
} //-------------------

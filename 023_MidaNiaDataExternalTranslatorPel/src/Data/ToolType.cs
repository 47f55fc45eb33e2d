namespace MidaNia.Data.External.Translator.Pelvavel.Data
{
  /// <summary>
  /// Enum for the tooling types within the Pelvavel tool data file. 
  /// </summary>
  public enum ToolType 
  {
     /// <summary>
     /// Order fixes the underlying values, Mill being 0; reordering changes any stored or compared
     /// number.
     /// </summary>
     Mill,
     Turn,
     Drill,
     Tap,
     BallNose,
     TDrill, 
     TTap,
     Special,
  } //------------------
} //-------------------

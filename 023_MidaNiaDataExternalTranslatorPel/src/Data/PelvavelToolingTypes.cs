namespace MidaNia.Data.External.Translator.Pelvavel.Data
{
  /// <summary>
  /// TL_TOOL_CATEGORY_ID values the reader sets (the name's spelling is the callers').
  /// </summary>
  public enum TloolCategory
  {
    Mill = TsConstants.TL_CAT_MILL,
    Lathe = TsConstants.TL_CAT_TURN,
    Hole = TsConstants.TL_CAT_HOLE
  } //------------------

  /// <summary>
  /// TL_TOOL_TYPE_MILL_ID values the reader sets.
  /// </summary>
  public enum MillType
  {
    EndMill = TsConstants.TL_MILL_TYPE_ENDMILL,
    /// <summary>
    /// The R bit (a corner radius cutter).
    /// </summary>
    Bull = TsConstants.TL_MILL_TYPE_BULLNOSE,
    BullNose = TsConstants.TL_MILL_TYPE_BULLNOSE,
    Ball = TsConstants.TL_MILL_TYPE_BALLNOSE
  } //------------------

  /// <summary>
  /// TL_TOOL_TYPE_HOLE_ID values the reader sets for the driven and fixed hole tools.
  /// </summary>
  public enum HoleType
  {
    StepDrill = TsConstants.TL_HOLE_TYPE_DRILL,
    NCDrill = TsConstants.TL_HOLE_TYPE_DRILL,
    CenterDrill = TsConstants.TL_HOLE_TYPE_CENTRE_DRILL,
    Tap = TsConstants.TL_HOLE_TYPE_TAP,
    /// <summary>
    /// Flat end mills and boring bars used as hole tools.
    /// </summary>
    Endmill = TsConstants.TL_HOLE_TYPE_BORE,
    /// <summary>
    /// A face mill used as a hole tool cuts behind the hole like a back bore; the reader takes its
    /// shank width and flute length from D and K only for this type.
    /// </summary>
    FaceMill = TsConstants.TL_HOLE_TYPE_BACK_BORE
  } //------------------

  /// <summary>
  /// TL_ANGLE_STORED_ID value: the angle is a plain angle in degrees.
  /// </summary>
  public enum AngleStored
  {
    InDegrees = 0
  } //------------------

  /// <summary>
  /// TL_THREAD_STORED_ID value for a thread given as a count per inch; only id 0 (a pitch length)
  /// is scaled with the units.
  /// </summary>
  public enum ThreadStored
  {
    InMils = 1
  } //------------------

  /// <summary>
  /// StandardID values of the thread-standards table (StandardsPT).
  /// </summary>
  public enum ThreadStandard
  {
    Metric = 1,
    UNC = 2,
    PIPETHREAD = 3
  } //------------------

  /// <summary>
  /// TL_TAP_TYPE values of floating taps (the name's spelling is the callers'; not TapType).
  /// </summary>
  public enum TabType
  {
    FloatRight,
    FloatLeft
  } //------------------
} //-------------------

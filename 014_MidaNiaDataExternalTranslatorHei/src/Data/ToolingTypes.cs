namespace MidaNia.Data.External.Translator.Heidenhain.Data
{
    /// <summary>
    /// MidaNia tool categories (TL_TOOL_CATEGORY_ID), as in TsConstants.TL_CAT_*.
    /// </summary>
    public enum ToolingTypes
    {
        MILL = TsConstants.TL_CAT_MILL,
        HOLE = TsConstants.TL_CAT_HOLE
    }

    /// <summary>
    /// MidaNia mill types (TL_TOOL_TYPE_MILL_ID), as in TsConstants.TL_MILL_TYPE_*. MidaNia has no
    /// mill counterbore, so COUNTERBORE takes the flat-bottomed slot drill.
    /// </summary>
    public enum ToolingMillTypes
    {
        END_MILL = TsConstants.TL_MILL_TYPE_ENDMILL,
        COUNTERBORE = TsConstants.TL_MILL_TYPE_SLOT_DRILL,
        FACE_MILL = TsConstants.TL_MILL_TYPE_FACEMILL,
        THREAD_MILL = TsConstants.TL_MILL_TYPE_THREADMILL
    }

    /// <summary>
    /// MidaNia hole making types (TL_TOOL_TYPE_HOLE_ID), as in TsConstants.TL_HOLE_TYPE_*.
    /// </summary>
    public enum ToolingHoleMakingTypes
    {
        DRILL = TsConstants.TL_HOLE_TYPE_DRILL,
        REAM = TsConstants.TL_HOLE_TYPE_REAM,
        TAP = TsConstants.TL_HOLE_TYPE_TAP,
        BORE = TsConstants.TL_HOLE_TYPE_BORE,
        COUNTERSINK = TsConstants.TL_HOLE_TYPE_COUNTERSINK,
        SPOT_DRILL = TsConstants.TL_HOLE_TYPE_SPOT_DRILL,
        BACK_BORE = TsConstants.TL_HOLE_TYPE_BACK_BORE
    }

    /// <summary>
    /// How TL_THREAD is stored (TL_THREAD_STORED_ID): 0 threads per inch, 1 a pitch.
    /// </summary>
    public enum PitchTypes
    {
        PITCH_INCH = 1
    }

    /// <summary>
    /// MidaNia tool units (TL_UNITS_ID), as in TsConstants.TL_UNITS_*.
    /// </summary>
    public enum TooleUnitTypes
    {
        English = TsConstants.TL_UNITS_INCHES,
        Metric = TsConstants.TL_UNITS_MILLIMETRES
    }
}

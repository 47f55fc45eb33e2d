namespace MidaNia.Common
{
    /// <summary>
    /// Where a mounting's data came from; stored as an int in MNT_IMPORTED_DATA_STATE, which stays
    /// NULL for mountings that were never imported.
    /// </summary>
    public enum TsMountingDataQuality
    {
        /// <summary>Brought in from a tool XML file by TsDbXmlImporter.</summary>
        Imported = 1
    }
}

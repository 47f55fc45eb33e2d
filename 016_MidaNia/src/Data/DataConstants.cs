namespace MidaNia.Data
{
    /// <summary>
    /// Constants of the database layer.
    /// </summary>
    public class DataConstants
    {
        /// <summary>
        /// Major schema versions that can't be upgraded: 11 and 12 are the beta-era databases that
        /// InstallMgr removes.
        /// </summary>
        public static readonly uint[] TSAD_UNSUP_SCHEMA_VERS = new uint[] { 11u, 12u };

        private DataConstants()
        {
        }
    }
}

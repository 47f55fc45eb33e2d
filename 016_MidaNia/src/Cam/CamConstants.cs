namespace MidaNia.Cam
{
    /// <summary>
    /// Holds only constants; the private constructor below keeps it from being instantiated.
    /// </summary>
    public class CamConstants
    {
        #region Public constants

        // Sub-directory containing the user's CAM files and configuration
        public const string TSC_SUBDIR_CAM = @"Cam";
        // Statics
        public const string TSC_MACHDEF_FILTER = "*.?cp";
        #endregion Public constants

        #region Private constructors
        private CamConstants()
        {
        }
        #endregion Private constructors
    }
}

// Stand-in for the host's licence wrapper (SeltetorCls.License), which talks to the CAM host's
// licence service. It hands every optional-feature question to stubs/HostLicence, whose licence
// service always refuses: no feature is ever granted here.
namespace SeltetorCls
{
    public static class License
    {
        /// <summary>How the licence service reports its errors.</summary>
        public enum ShowError
        {
            ECLicErrorShowAlways
        }

        /// <summary>The licensed product a connection is opened for.</summary>
        public enum Product
        {
            ECLicProdObtavex,
            ECLicProdAlternateUi
        }

        /// <summary>The optional features whose access codes are asked for.</summary>
        public enum OptionalFeature
        {
            ECLicOptOpMill,
            ECLicOptOpTurning,
            ECLicOptOpWire
        }

        private static bool connectionOpen;

        public static void OpenLicenseConnection(string server, ShowError showError, Product product, int checkMonth, int checkYear)
        {
            connectionOpen = true;
        }

        /// <summary>Whether the optional feature with this access code is licensed.</summary>
        public static bool GetOptionalAccessCode(int accessCode)
        {
            return connectionOpen && HostLicence.LicenceService.IsOptionLicensed(accessCode);
        }

        public static void CloseLicenseConnection()
        {
            connectionOpen = false;
        }
    }
}

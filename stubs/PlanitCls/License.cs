// Stand-in for the host's licence wrapper (PlanitCls.License), which talks to the CAM host's
// licence service. It hands every access-code question to stubs/HostLicence, whose licence
// service always refuses: no code is ever granted here.
namespace PlanitCls
{
    public static class License
    {
        /// <summary>The licensed product a connection is opened for.</summary>
        public enum Product
        {
            TS_BASE,
            SC_BASE
        }

        /// <summary>How the licence service reports its errors.</summary>
        public enum ShowError
        {
            ENABLE_UI_ELEMENTS
        }

        private static bool connectionOpen;

        public static void OpenLicenseConnection(string server, ShowError showError, Product product, int majorVersion, int minorVersion)
        {
            connectionOpen = true;
        }

        /// <summary>Whether the protected function with this access code is licensed.</summary>
        public static bool GetAccessCode(int accessCode)
        {
            return connectionOpen && HostLicence.LicenceService.IsFunctionLicensed(accessCode);
        }

        public static void CloseLicenseConnection()
        {
            connectionOpen = false;
        }
    }
}

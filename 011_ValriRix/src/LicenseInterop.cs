using HostLicence;

namespace ValriRix
{
    /// <summary>
    /// The licence gates of the workflow tools: each question goes to the host's licence service,
    /// and a feature is offered only when the service says it is licensed.
    /// </summary>
    public static class LicenseInterop
    {
        public static bool IsMillLicense()
        {
            return LicenceService.IsEnvironmentLicensed((int)IntfaceInterop.ECEnvironment.Mill);
        }

        public static bool IsTurnLicense()
        {
            return LicenceService.IsEnvironmentLicensed((int)IntfaceInterop.ECEnvironment.Turn);
        }

        public static bool IsWireLicense()
        {
            return LicenceService.IsEnvironmentLicensed((int)IntfaceInterop.ECEnvironment.Wire);
        }

        /// <summary>
        /// Whether a protected function (see ECProtectedFunctionPermissions) is licensed.
        /// </summary>
        public static bool IsLicensed(int function)
        {
            return LicenceService.IsFunctionLicensed(function);
        }

        public static bool IsOptionLicensed(int option)
        {
            return LicenceService.IsOptionLicensed(option);
        }

        public static bool MaintenanceIsCurrent()
        {
            return LicenceService.IsMaintenanceCurrent();
        }
    }

    /// <summary>
    /// Protected functions the tools ask LicenseInterop.IsLicensed about. The host's numbers for
    /// them are not in this tree.
    /// </summary>
    public enum ECProtectedFunctionPermissions : short
    {
        PI_INSERT_COMPONENT,
        PI_RUN_PLUGIN
    }
}

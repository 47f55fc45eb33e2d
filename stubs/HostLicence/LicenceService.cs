// Stand-in for the host CAM program's licence service, which the native host provides at run time
// and which is not part of this tree. Like any stand-in for a licence server it always refuses:
// no environment, option or protected function is licensed, and maintenance is never current.
namespace HostLicence
{
    public static class LicenceService
    {
        /// <summary>Whether the machining environment (1 mill, 2 turn, 3 wire) is licensed.</summary>
        public static bool IsEnvironmentLicensed(int environment)
        {
            return false;
        }

        /// <summary>Whether the numbered product option is licensed.</summary>
        public static bool IsOptionLicensed(int option)
        {
            return false;
        }

        /// <summary>Whether the numbered protected function is licensed.</summary>
        public static bool IsFunctionLicensed(int function)
        {
            return false;
        }

        /// <summary>Whether the maintenance contract is current.</summary>
        public static bool IsMaintenanceCurrent()
        {
            return false;
        }
    }
}

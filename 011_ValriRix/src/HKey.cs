/*
 * Names the Windows predefined registry root keys by their fixed handle values.
 */
namespace ValriRix
{
    public enum HKey : uint
    {
        HKEY_CLASSES_ROOT   = 0x80000000,
        HKEY_CURRENT_USER   = 0x80000001,
        HKEY_LOCAL_MACHINE  = 0x80000002,
        HKEY_USERS          = 0x80000003,
        HKEY_CURRENT_CONFIG = 0x80000005
    }
}

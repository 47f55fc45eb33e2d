/*
 * Three credential kinds, numbered 0, 1 and 2 by declaration order.
 */
namespace ValriRix
{
    public enum DatabaseCredentialType
    {
        Domain,

        Workgroup,

        Custom,
    }
}

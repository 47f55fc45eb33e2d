/*
 * Three profiles, numbered 0, 1 and 2 in declaration order.
 */
namespace ValriRix
{
    public enum ObtavexProfile
    {
        Mill,

        MillTurn,

        Wire
    }
}

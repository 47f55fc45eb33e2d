/*
 * Names the two machining environments, milling as 1 and turning as 2.
 */
namespace DALNETRA
{
    public enum Environment
    {
        Milling = 1,
        Turning = 2
    }
}

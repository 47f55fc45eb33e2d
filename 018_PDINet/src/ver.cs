/*
 * Value struct holding two short fields, major and minor, with no methods.
 */
namespace PDINet
{
    public struct ver
    {
        public short major;
        public short minor;
    }
}

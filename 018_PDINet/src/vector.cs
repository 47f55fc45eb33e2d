/*
 * Value struct of three double components x, y, z plus a bool flag.
 */
namespace PDINet
{
    public struct vector
    {
        public double x, y, z;
        public bool flag;
    }
}

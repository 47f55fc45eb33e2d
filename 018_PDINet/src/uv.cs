/*
 * Value struct holding a u and v coordinate pair as doubles.
 */
namespace PDINet
{
    public struct uv
    {
        public double u, v;
    }
}

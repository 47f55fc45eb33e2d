/*
 * Value struct pairing u and v doubles with a short drawto field.
 */
namespace PDINet
{
    public struct uv_point
    {
        public double u, v;
        public short drawto;
    }
}

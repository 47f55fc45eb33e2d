/*
 * Byte triple for a colour, passed by ref to registry and native calls.
 */
namespace ValriRix
{
    public struct rgb
    {
        public byte r;
        public byte g;
        public byte b;
    }
}

/*
 * Value struct grouping five double Z fields, including zRelativeDepth, with no methods.
 */
namespace PDINet
{
    public struct zparms
    {
        public double zclear;
        public double zlevel;
        public double zretract;
        public double zdepth;
        public double zRelativeDepth;
    }
}

/*
 * Codes Side (0) and End (1) for a stored insert angle.
 */
namespace MidaTra.Tools
{
    public partial class Tool
    {

        public enum AngleStoredIds
        {
            Side = 0,
            End = 1
        }
    }
}

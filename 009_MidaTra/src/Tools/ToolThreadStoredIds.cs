/*
 * Tool-nested codes saying a thread value is stored as TPI (0) or pitch (1).
 */
namespace MidaTra.Tools
{
    public partial class Tool
    {
        public enum ThreadStoredIds
        {
            TPI = 0,
            Pitch = 1
        }
    }
}

/*
 * Groups constants read through the class name without an instance.
 */
namespace Obtavex
{
    public class version
    {
        public const int CHK_YEAR = 115;
        public const int CHK_MONTH = 3;
        public const string COPYRIGHTYEAR = "2015";
    }
}

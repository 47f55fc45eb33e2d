namespace Obtavex
{
    /// <summary>
    /// Const values are copied into callers at build, so dependents need rebuilding.
    /// </summary>
    public class version
    {
        public const int CHK_YEAR = 115;
        public const int CHK_MONTH = 3;
        public const string COPYRIGHTYEAR = "2015";
    }
}

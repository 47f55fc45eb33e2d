#region Using Directives

using ValriRix;

#endregion

namespace Obtavex
{
    public class brand
    {
        public const string PRODUCT_NAME_STRING = "Obtavex";
        public const string PRODUCT_LONG_NAME_STRING = "Obtavex";
        public const string PRODUCT_COMPANY_NAME_STRING = "Lantario Software";
        public const string PRODUCT_COMPANY_URL_STRING = "www.sytalio.example";
        /// <summary>
        /// Being a const, this value is copied into any referencing assembly at compile time, so
        /// those assemblies must be rebuilt to pick up a change.
        /// </summary>
        public const string PRODUCT_COPYRIGHT_YEAR = version.COPYRIGHTYEAR;
        public const string PRODUCT_COPYRIGHT_STRING = "© " + PRODUCT_COPYRIGHT_YEAR + "" + PRODUCT_COMPANY_NAME_STRING;
    }

    public class version
    {
        public const int CHK_YEAR = 115;
        public const int CHK_MONTH = 3;
        public const string COPYRIGHTYEAR = "2015";
    }


}

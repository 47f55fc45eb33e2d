namespace Obtavex
{
    /// <summary>
    /// These are const values, which are copied into calling assemblies at compile time, so any
    /// change needs those callers rebuilt.
    /// </summary>
    public class brand
    {
        public const string PRODUCT_NAME_STRING = "Obtavex";
        public const string PRODUCT_LONG_NAME_STRING = "Obtavex";
        public const string PRODUCT_COMPANY_NAME_STRING = "Lantario Software";
        public const string PRODUCT_COMPANY_URL_STRING = "www.cam-vendor.example";
        public const string PRODUCT_COPYRIGHT_YEAR = "2015";
        public const string PRODUCT_COPYRIGHT_STRING = "© 2015Lantario Software";
    }
}

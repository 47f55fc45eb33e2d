using System.Globalization;
using System.Resources;
using System.Web.Compilation;

namespace JobReports.Translation
{
    /// <summary>
    /// Global resource provider for the web site: the class key names one of the resource classes
    /// of JobReports.Util.Resources (for example "Site" or "General").
    /// </summary>
    public class GlobalExternalResourceProvider : IResourceProvider
    {
        private ResourceManager m_resourceManager;

        public GlobalExternalResourceProvider(string classKey)
        {
            m_resourceManager = new ResourceManager("JobReports.Util.Resources." + classKey, typeof(GlobalExternalResourceProvider).Assembly);
        }

        #region IResourceProvider Members
        /// <summary>
        /// A null culture means the thread's current UI culture.
        /// </summary>
        public object GetObject(string resourceKey, CultureInfo culture)
        {
            return m_resourceManager.GetObject(resourceKey, culture);
        }

        /// <summary>
        /// Reads the neutral resources of the class.
        /// </summary>
        public IResourceReader ResourceReader
        {
            get
            {
                return new ResourceReader(typeof(GlobalExternalResourceProvider).Assembly.GetManifestResourceStream(
                    m_resourceManager.BaseName + ".resources"));
            }
        }
        #endregion
    }
}

/*
 * Plugs into ASP.NET's resource provider model so that global resource lookups go to a new
 * GlobalExternalResourceProvider built from the requested class key. Local, page-specific
 * resources are refused.
 */
using System;
using System.Globalization;
using System.Web.Compilation;

namespace JobReports.Translation
{
    /// <summary>
    /// ResourceProviderFactory that creates one 
    /// GlobalExternalResourceProvider for the entire application. 
    /// </summary>
    public class ExternalResourceProviderFactory : ResourceProviderFactory
    {

        #region ResourceProviderFactory Members
        public override IResourceProvider CreateGlobalResourceProvider(string classKey)
        {
            return new GlobalExternalResourceProvider(
              classKey);
        }

        public override IResourceProvider CreateLocalResourceProvider(string virtualPath)
        {
            // Any page or control asking for local resources by virtual path gets this exception
            // instead of a provider.
            throw new NotSupportedException(
              string.Format(CultureInfo.CurrentUICulture,
              "Local provider not supported",
              "ExternalResourceProviderFactory"));
        }
        #endregion
    }
}

// Stand-in for CefSharp's core (old scheme-handler API). No Chromium engine is here: Cef keeps
// the settings and the custom schemes registered with it, and ChromiumWebBrowser (Wpf) asks a
// scheme's handler for a page and shows it in WPF's own WebBrowser.
using System;
using System.Collections.Generic;
using System.IO;

namespace CefSharp
{
    public interface IRequest
    {
        string Url { get; }
    }

    public interface ISchemeHandlerResponse
    {
        Stream ResponseStream { get; set; }

        string MimeType { get; set; }
    }

    /// <summary>Called by a scheme handler once its response is filled.</summary>
    public delegate void OnRequestCompletedHandler();

    public interface ISchemeHandler
    {
        bool ProcessRequestAsync(IRequest request, ISchemeHandlerResponse response, OnRequestCompletedHandler requestCompletedCallback);
    }

    public interface ISchemeHandlerFactory
    {
        ISchemeHandler Create();
    }

    public class CefCustomScheme
    {
        public string SchemeName { get; set; }

        public ISchemeHandlerFactory SchemeHandlerFactory { get; set; }
    }

    public class CefSettings
    {
        internal readonly List<CefCustomScheme> Schemes = new List<CefCustomScheme>();

        public bool PackLoadingDisabled { get; set; }

        public string CachePath { get; set; }

        public void RegisterScheme(CefCustomScheme scheme)
        {
            Schemes.Add(scheme);
        }
    }

    public static class Cef
    {
        private static CefSettings settings;

        public static bool IsInitialized
        {
            get { return settings != null; }
        }

        /// <summary>Like CEF, it initialises once per process: a second call returns false.</summary>
        public static bool Initialize(CefSettings cefSettings)
        {
            if (settings != null) return false;
            if (!string.IsNullOrEmpty(cefSettings.CachePath)) Directory.CreateDirectory(cefSettings.CachePath);
            settings = cefSettings;
            return true;
        }

        public static void Shutdown()
        {
            settings = null;
        }

        /// <summary>The handler factory registered for the address's scheme, or null.</summary>
        internal static ISchemeHandlerFactory FindSchemeHandlerFactory(Uri address)
        {
            if (settings == null) return null;
            CefCustomScheme scheme = settings.Schemes.Find(s => string.Equals(s.SchemeName, address.Scheme, StringComparison.OrdinalIgnoreCase));
            return scheme == null ? null : scheme.SchemeHandlerFactory;
        }
    }

    internal class Request : IRequest
    {
        public string Url { get; set; }
    }

    internal class SchemeHandlerResponse : ISchemeHandlerResponse
    {
        public Stream ResponseStream { get; set; }

        public string MimeType { get; set; }
    }
}

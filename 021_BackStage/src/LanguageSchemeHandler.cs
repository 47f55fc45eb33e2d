using System;
using CefSharp;
using System.IO;
using DALNETRA;

namespace BackStage
{
    /// <summary>
    /// CefSharp custom Scheme handler for WMT Languages
    /// </summary>
    public class LanguageSchemeHandler : CefSharp.ISchemeHandler
    {
        public bool ProcessRequestAsync(IRequest request, ISchemeHandlerResponse response, OnRequestCompletedHandler requestCompletedCallback)
        {
            var uri = new Uri(request.Url);
            var fileName = DALNETRA.Methods.TranslatedLanguageDirectory() + uri.AbsolutePath;
            if (File.Exists(fileName))
            {
                var bytes = File.ReadAllBytes(fileName);
                response.ResponseStream = new MemoryStream(bytes);

                //If you omit this section Cef will try and work it out for itself
                //Omitting and returning the wrong mime type can cause issues some
                //issues - see the resource handling wiki page for further details.
                switch (Path.GetExtension(fileName))
                {
                    case ".html":
                        response.MimeType = "text/html";
                        break;

                    case ".js":
                        response.MimeType = "text/javascript";
                        break;

                    case ".png":
                        response.MimeType = "image/png";
                        break;

                    case ".css":
                        response.MimeType = "text/css";
                        break;

                    case ".appcache":
                    case ".manifest":
                        response.MimeType = "text/cache-manifest";
                        break;

                    default:
                        response.MimeType = "application/octet-stream";
                        break;
                }

                //Call the requestCompletedCallback whenever you are ready to provide the data
                requestCompletedCallback();

                return true;
            }

            // Returning false means no response is supplied when the file does not exist.
            return false;

        }
    }

    public class LanguageSchemeHandlerFactory : ISchemeHandlerFactory
    {
        public static string SchemeName => "language";

        public ISchemeHandler Create()
        {
            return new LanguageSchemeHandler();
        }
    }
}

// Stand-in for CefSharp.Wpf.ChromiumWebBrowser: no Chromium engine is here. A page of a custom
// scheme registered with Cef is asked of its scheme handler and shown in WPF's WebBrowser; any
// other address is navigated to by that WebBrowser.
using System;
using System.Windows;
using System.Windows.Controls;

namespace CefSharp.Wpf
{
    public class ChromiumWebBrowser : ContentControl
    {
        public static readonly DependencyProperty AddressProperty = DependencyProperty.Register(
            "Address", typeof(string), typeof(ChromiumWebBrowser),
            new FrameworkPropertyMetadata(null, (d, e) => ((ChromiumWebBrowser)d).Load((string)e.NewValue)));

        private readonly WebBrowser browser = new WebBrowser();

        public ChromiumWebBrowser()
        {
            Content = browser;
        }

        public string Address
        {
            get { return (string)GetValue(AddressProperty); }
            set { SetValue(AddressProperty, value); }
        }

        private void Load(string address)
        {
            if (string.IsNullOrEmpty(address)) return;
            Uri uri = new Uri(address);
            ISchemeHandlerFactory factory = Cef.FindSchemeHandlerFactory(uri);
            if (factory == null)
            {
                browser.Navigate(uri);
                return;
            }
            SchemeHandlerResponse response = new SchemeHandlerResponse();
            factory.Create().ProcessRequestAsync(new Request { Url = address }, response, () =>
                Dispatcher.BeginInvoke(new Action(() => browser.NavigateToStream(response.ResponseStream))));
        }
    }
}

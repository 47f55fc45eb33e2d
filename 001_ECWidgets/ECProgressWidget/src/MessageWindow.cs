using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace ECProgressWidget
{
    /// <summary>
    /// The status message window of ECProgressWidget.exe: shows the last text MessageServer sent,
    /// owned by the window it was given. It runs until its process is ended.
    /// </summary>
    public class MessageWindow : Window
    {
        private TextBlock txtMessage = new TextBlock { Margin = new Thickness(12, 8, 12, 8) };

        public MessageWindow()
        {
            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.NoResize;
            ShowInTaskbar = false;
            ShowActivated = false;
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Content = txtMessage;
        }

        [STAThread]
        public static void Main()
        {
            Application app = new Application();
            app.ShutdownMode = ShutdownMode.OnExplicitShutdown;
            MessageWindow window = new MessageWindow();
            Thread listener = new Thread(window.Listen);
            listener.IsBackground = true;
            listener.Start();
            app.Run();
        }

        private void Listen()
        {
            while (true)
            {
                string text;
                using (NamedPipeServerStream pipe = new NamedPipeServerStream(MessageServer.PipeName, PipeDirection.In))
                {
                    pipe.WaitForConnection();
                    using (StreamReader reader = new StreamReader(pipe))
                    {
                        text = reader.ReadToEnd();
                    }
                }
                Dispatcher.BeginInvoke(new Action(() => Receive(text)));
            }
        }

        private void Receive(string text)
        {
            if (text.StartsWith(MessageServer.ParentCommand))
            {
                new WindowInteropHelper(this).Owner = new IntPtr(Convert.ToInt64(text.Substring(MessageServer.ParentCommand.Length)));
                return;
            }
            txtMessage.Text = text;
            Show();
        }
    }
}

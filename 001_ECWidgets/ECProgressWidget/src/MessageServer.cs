using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;

namespace ECProgressWidget
{
    /// <summary>
    /// The caller's side of the status message window: starts ECProgressWidget.exe and hands it
    /// the parent window and the messages through a named pipe, one text a connection.
    /// </summary>
    public static class MessageServer
    {
        public const string PipeName = "ECProgressWidget";

        /// <summary>
        /// A text that starts with this gives the handle of the window the messages belong to.
        /// </summary>
        public const string ParentCommand = "\u0001PARENT ";

        private const int ConnectTimeout = 2000;

        private static Process ServerProcess;

        public static Process StartServerProcess(string path)
        {
            if (!IsServerRunning())
            {
                ServerProcess = Process.Start(path);
            }
            return ServerProcess;
        }

        public static bool IsServerRunning()
        {
            return ServerProcess != null && !ServerProcess.HasExited;
        }

        public static void SetMessageWindowParent(IntPtr parent)
        {
            Send(ParentCommand + parent.ToInt64());
        }

        public static void ShowMessage(string message)
        {
            Send(message);
        }

        /// <summary>
        /// Waits up to two seconds for the window, which may still be starting, to listen.
        /// </summary>
        private static void Send(string text)
        {
            using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", PipeName, PipeDirection.Out))
            {
                pipe.Connect(ConnectTimeout);
                using (StreamWriter writer = new StreamWriter(pipe))
                {
                    writer.Write(text);
                }
            }
        }
    }
}

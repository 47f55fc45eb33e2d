/*
 * Works out where the application's help documents live and opens them. Most paths add a file name
 * to the language folder reported by a native Platform.dll export. The job reports file is found
 * next to the entry assembly, and the part modeler files sit under a folder read from
 * Configurations. ShowHtmlHelp opens an existing path: compiled help through the HtmlHelp API, and
 * PDFs through the shell.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;
using System.Reflection;

namespace ValriRix
{
    public static class HelpUtils
    {
        [DllImport("hhctrl.ocx", EntryPoint = "HtmlHelp", SetLastError = true)]
        static extern IntPtr HtmlHelp(IntPtr hWndCaller, string helpFile, HelpCommand command, uint data);

        /// <summary>
        /// Returns a pointer to an ANSI string, which TranslatedLanguageDirectory copies into a
        /// managed string.
        /// </summary>
        [DllImport("Platform.dll", EntryPoint = "GetTranslatedLanguageDirectory", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr getTranslatedLanguageDirectory();

        public static string TranslatedLanguageDirectory
        {
            get
            {
                return Marshal.PtrToStringAnsi(getTranslatedLanguageDirectory());
            }
        }

        public static string WorkflowHelpFile
        {
            get
            {
                // This is plain concatenation, not Path.Combine, so the native folder string must
                // already end with a separator. The sibling properties below follow the same rule.
                return TranslatedLanguageDirectory + "Workflow.chm";
            }
        }

        public static string LiveJobReportsHelpFile
        {
            get
            {
                return Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "jobreports.chm");
            }
        }

        public static string ObtavexUserGuide
        {
            get
            {
                return TranslatedLanguageDirectory + "UserguideWF.chm";
            }
        }

        public static string ObtavexHelpFile
        {
            get
            {
                return TranslatedLanguageDirectory + "obtavex.chm";
            }
        }

        public static string ObtavexTutorials
        {
            get
            {
                return TranslatedLanguageDirectory + "ectutsWF.chm";
            }
        }

        public static string WhatsNewFile
        {
            get
            {
                return TranslatedLanguageDirectory + "whatsnew.pdf";
            }
        }

        public static string InstallationFile
        {
            get
            {
                return TranslatedLanguageDirectory + "install.chm";
            }
        }

        public static string LicensingFile
        {
            get
            {
                return TranslatedLanguageDirectory + "licenses.chm";
            }
        }

        /// <summary>
        /// Gives the same path as WorkflowHelpFile.
        /// </summary>
        public static string LauncherFile
        {
            get
            {
                return WorkflowHelpFile;
            }
        }


        public static string PartModelerFile
        {
            get
            {
                string partModelerPath = Configurations.GetApplicationFolder(Application.PartModeler);

                // With no configured part modeler folder, the property returns an empty string,
                // which ShowHtmlHelp treats as a missing file and ignores.
                if (!string.IsNullOrEmpty(partModelerPath))
                {
                    return Path.Combine(partModelerPath, "cad", "hlp", "EdgeCAD.chm");
                }

                return "";
            }
        }

        public static string PartModelerTutorialFile
        {
            get
            {
                string partModelerPath = Configurations.GetApplicationFolder(Application.PartModeler);

                if (!string.IsNullOrEmpty(partModelerPath))
                {
                    return Path.Combine(partModelerPath, "cad", "hlp", "Tutorial.chm");
                }

                return "";
            }
        }

        public static void ShowHtmlHelp(IntPtr caller, string helpFile, uint context)
        {
            // Missing files and extensions other than .chm and .pdf are ignored without error. The
            // extension check is case-sensitive, so "HELP.CHM" opens nothing.
            if (File.Exists(helpFile))
            {
                if (Path.GetExtension(helpFile) == ".chm")
                {
                    // Context 0 opens the file's default topic. Any other value is sent as a
                    // context id with HelpContext, e.g. 42 jumps to the topic mapped to 42.
                    HtmlHelp(caller, helpFile, context == 0 ? HelpCommand.DisplayTopic : HelpCommand.HelpContext, context);
                }
                else if (Path.GetExtension(helpFile) == ".pdf")
                {
                    // Passes the PDF to the shell, which opens the viewer associated with .pdf.
                    Process.Start(helpFile);
                }
            }
        }

        private enum HelpCommand : int
        {
            DisplayTopic = 0x0000,
            DisplayToc = 0x0001,
            DisplayIndex = 0x0002,
            DisplaySearch = 0x0003,
            HelpContext = 0x000F,
            CloseAll = 0x0012
        }
    }
}

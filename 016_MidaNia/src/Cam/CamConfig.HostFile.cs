// Stand-in for the CAM host's configuration libraries (edgecfg.dll, platform.dll, EdgeTs.dll), for
// running outside the host, e.g. TsAdmin under Mono. When the environment variable
// MIDANIA_CAM_CONFIG names a file, CamConfig reads and writes that file instead of calling the
// native libraries; otherwise every call goes to the DllImports in CamConfig.cs as before.
//
// The file is UTF-8 text with one "key=value" per line (the value runs to the end of the line):
//   284=Provider=SQLNCLI10;Server=myhost\ECSQLEXPRESS;Database=Tools;...   a configuration record
//   226=C:\MachDef1   226=C:\MachDef2                                       a record given twice has two values
//   HKCU\MidaNia\Default Machine=myhost                                    a registry value (HKCU, HKLM)
//   ProductName=... FullVersionString=... BuildStamp=...
//   InterimVersionText=... IsFinalRelease=1 TranslatedLanguageDirectory=... ThreadDatabasePath=...
// A key that is not in the file reads as an empty string.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace MidaNia.Cam
{
    public partial class CamConfig
    {
        /// <summary>
        /// Environment variable naming the configuration file that replaces the host libraries.
        /// </summary>
        public const string HOST_CONFIG_FILE_VARIABLE = "MIDANIA_CAM_CONFIG";

        private static string HostConfigFile
        {
            get { return Environment.GetEnvironmentVariable(HOST_CONFIG_FILE_VARIABLE); }
        }

        private static bool UseHostConfigFile
        {
            get { return !string.IsNullOrEmpty(HostConfigFile); }
        }

        /// <summary>
        /// Every value of the key, in file order.
        /// </summary>
        private static List<string> ReadHostValues(string key)
        {
            List<string> values = new List<string>();
            if (File.Exists(HostConfigFile))
            {
                foreach (string line in File.ReadAllLines(HostConfigFile, Encoding.UTF8))
                {
                    int split = line.IndexOf('=');
                    if (split > 0 && line.Substring(0, split).Trim() == key)
                    {
                        values.Add(line.Substring(split + 1));
                    }
                }
            }
            return values;
        }

        private static string ReadHostValue(string key)
        {
            List<string> values = ReadHostValues(key);
            return values.Count > 0 ? values[0] : "";
        }

        /// <summary>
        /// Replaces the first line of the key, or adds one when the key is not there yet.
        /// </summary>
        private static void WriteHostValue(string key, string value)
        {
            List<string> lines = new List<string>();
            if (File.Exists(HostConfigFile))
            {
                lines.AddRange(File.ReadAllLines(HostConfigFile, Encoding.UTF8));
            }
            int index = lines.FindIndex(delegate(string line)
            {
                int split = line.IndexOf('=');
                return split > 0 && line.Substring(0, split).Trim() == key;
            });
            if (index >= 0)
            {
                lines[index] = key + "=" + value;
            }
            else
            {
                lines.Add(key + "=" + value);
            }
            File.WriteAllLines(HostConfigFile, lines.ToArray(), Encoding.UTF8);
        }

        private static string RegistryKey(UIntPtr rootKey, string subKey, string value)
        {
            string root;
            switch (rootKey.ToUInt32())
            {
                case HKEY_CURRENT_USER: root = "HKCU"; break;
                case HKEY_LOCAL_MACHINE: root = "HKLM"; break;
                default: root = rootKey.ToUInt32().ToString("X8"); break;
            }
            return root + "\\" + subKey + "\\" + value;
        }

        #region Host calls: the configuration file or the native libraries
        private static string get_cfg_rec(short record)
        {
            return UseHostConfigFile ? ReadHostValue(record.ToString()) : native_get_cfg_rec(record);
        }

        private static short put_cfg_rec(short record, string value)
        {
            if (!UseHostConfigFile)
            {
                return native_put_cfg_rec(record, value);
            }
            WriteHostValue(record.ToString(), value);
            return 1;
        }

        /// <summary>
        /// From the file, the values are copied into unmanaged ANSI strings laid out as the native
        /// library returns them, and release_cfg_recs_memory frees them again.
        /// </summary>
        private static IntPtr get_cfg_recs(short record, ref int nRecs)
        {
            if (!UseHostConfigFile)
            {
                return native_get_cfg_recs(record, ref nRecs);
            }
            List<string> values = ReadHostValues(record.ToString());
            nRecs = values.Count;
            IntPtr recs = Marshal.AllocHGlobal(Math.Max(1, values.Count) * IntPtr.Size);
            for (int i = 0; i < values.Count; i++)
            {
                Marshal.WriteIntPtr(recs, i * IntPtr.Size, Marshal.StringToHGlobalAnsi(values[i]));
            }
            return recs;
        }

        private static void release_cfg_recs_memory(IntPtr cfg_recs, int nRecs)
        {
            if (!UseHostConfigFile)
            {
                native_release_cfg_recs_memory(cfg_recs, nRecs);
                return;
            }
            for (int i = 0; i < nRecs; i++)
            {
                Marshal.FreeHGlobal(Marshal.ReadIntPtr(cfg_recs, i * IntPtr.Size));
            }
            Marshal.FreeHGlobal(cfg_recs);
        }

        /// <summary>
        /// From the file, the language's copy of the file is looked for in the translated language
        /// directory, then the file itself; 0 when neither exists.
        /// </summary>
        private static short get_full_lang_name(string szName, string szMode, StringBuilder szFullLanguageName)
        {
            if (!UseHostConfigFile)
            {
                return native_get_full_lang_name(szName, szMode, szFullLanguageName);
            }
            string languageFile = Path.Combine(GetTranslatedLanguageDirectory(), szName);
            string found = File.Exists(languageFile) ? languageFile : (File.Exists(szName) ? szName : null);
            if (found == null)
            {
                return 0;
            }
            szFullLanguageName.Append(found);
            return 1;
        }

        private static bool GetRegString(UIntPtr rootKey, string subKey, string value, StringBuilder entry)
        {
            if (!UseHostConfigFile)
            {
                return NativeGetRegString(rootKey, subKey, value, entry);
            }
            List<string> values = ReadHostValues(RegistryKey(rootKey, subKey, value));
            if (values.Count > 0)
            {
                entry.Append(values[0]);
            }
            return values.Count > 0;
        }

        private static bool PutRegString(UIntPtr rootKey, string subKey, string value, string entry)
        {
            if (!UseHostConfigFile)
            {
                return NativePutRegString(rootKey, subKey, value, entry);
            }
            WriteHostValue(RegistryKey(rootKey, subKey, value), entry);
            return true;
        }

        private static string GetTranslatedLanguageDirectory()
        {
            return UseHostConfigFile ? ReadHostValue("TranslatedLanguageDirectory") : NativeGetTranslatedLanguageDirectory();
        }

        private static string GetBuildStamp()
        {
            return UseHostConfigFile ? ReadHostValue("BuildStamp") : NativeGetBuildStamp();
        }

        private static string GetInterimVersionText()
        {
            return UseHostConfigFile ? ReadHostValue("InterimVersionText") : NativeGetInterimVersionText();
        }

        private static string GetProductName()
        {
            return UseHostConfigFile ? ReadHostValue("ProductName") : NativeGetProductName();
        }

        private static string GetProductVerString()
        {
            return UseHostConfigFile ? ReadHostValue("FullVersionString") : NativeGetProductVerString();
        }

        private static int IsFinalRelease()
        {
            if (!UseHostConfigFile)
            {
                return NativeIsFinalRelease();
            }
            int finalRelease;
            return int.TryParse(ReadHostValue("IsFinalRelease"), out finalRelease) ? finalRelease : 0;
        }

        public static string GetThreadDatabasePath()
        {
            return UseHostConfigFile ? ReadHostValue("ThreadDatabasePath") : NativeGetThreadDatabasePath();
        }
        #endregion
    }
}

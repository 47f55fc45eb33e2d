/*
 * Wraps the native configuration and platform libraries so managed code can read and write
 * numbered configuration records, registry strings and product build details. Each record call
 * takes a short record id, which goes unchanged to edgecfg.dll; a record is read as one string or
 * as a list of strings, and written as one string. Registry access goes through platform.dll with
 * a root key value and a buffer of fixed size. No state is kept: each property read and method
 * call goes to native code again, so callers such as TsManager can create a fresh instance for
 * every operation.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace MidaNia.Cam
{
    /// <summary>
    /// Access to the CAM configuration records and registry settings held by the native platform libraries.
    /// </summary>
    public class CamConfig
    {
        #region Constants
        /// <summary>
        /// Record ids go to the native record calls unchanged; TsManager writes the active
        /// connection string to 284 and a default one to 501, and reads the support folder through
        /// 285.
        /// </summary>
        public const short PAMS_RUN_CFG_REC = 101;
        public const short MACHDEF_CFG_REC = 226;
        public const short TSTORE_SVR_CFG_REC = 284;
        public const short TSTORE_SUP_DIR_CFG_REC = 285;
        public const short JOBREPORT_DIRECTORY_CFG_REC = 304;
        public const short TSTORE_EMBED_JOB_IMAGES_CFG_REC = 339;
        public const short DEFAULT_TSTORE_SVR_CFG_REC = 501;
        public const short DEFAULT_TSTORE_SUP_DIR_CFG_REC = 502;

        /// <summary>
        /// Record of the folder that holds the job images ("JM &lt;job&gt;" folders with slides.html).
        /// The host's id for it is not in the tree; 340 lies beside 339, the embed-job-images record,
        /// and is used by no other record here.
        /// </summary>
        public const short TS_WallGraphicsDefaultPath = 340;

        /// <summary>
        /// These match the Windows predefined root key values and reach the registry wrappers
        /// wrapped in a UIntPtr.
        /// </summary>
        public const uint HKEY_CURRENT_USER = 0x80000001;
        public const uint HKEY_LOCAL_MACHINE = 0x80000002;

        private const string EDGETS_DLL_NAME = "EdgeTs.dll";
        #endregion

        #region Native Region
        [DllImport("edgecfg.dll", EntryPoint = "get_cfg_rec", CallingConvention = CallingConvention.Cdecl)]
        private static extern string get_cfg_rec(short record);

        [DllImport("edgecfg.dll", EntryPoint = "put_cfg_rec", CallingConvention = CallingConvention.Cdecl)]
        private static extern short put_cfg_rec(short record, string value);

        /// <summary>
        /// Returns a native array of nRecs string pointers; each result must be passed back to
        /// release_cfg_recs_memory with the same count once the strings are copied.
        /// </summary>
        [DllImport("edgecfg.dll", EntryPoint = "get_cfg_recs", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr get_cfg_recs(short record, ref int nRecs);

        [DllImport("edgecfg.dll", EntryPoint = "release_cfg_recs_memory", CallingConvention = CallingConvention.Cdecl)]
        private static extern void release_cfg_recs_memory(IntPtr cfg_recs, int nRecs);

        [DllImport("edgecfg.dll", EntryPoint = "get_full_lang_name", CallingConvention = CallingConvention.Cdecl)]
        private static extern short get_full_lang_name(string szName, string szMode, StringBuilder szFullLanguageName);

        /// <summary>
        /// These two are bound by their exact decorated C++ export names, so they resolve only
        /// while the native signatures stay unchanged.
        /// </summary>
        [DllImport("platform.dll", EntryPoint = "?GetRegistryString@@YA_NPAUHKEY__@@PBD1PAD@Z", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool GetRegString(UIntPtr rootKey, string subKey, string value, StringBuilder entry);

        [DllImport("platform.dll", EntryPoint = "?PutRegistryString@@YA_NPAUHKEY__@@PBD11@Z", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool PutRegString(UIntPtr rootKey, string subKey, string value, string entry);

        [DllImport("platform.dll", EntryPoint = "GetTranslatedLanguageDirectory", CallingConvention = CallingConvention.Cdecl)]
        private static extern string GetTranslatedLanguageDirectory();

        [DllImport("platform.dll", EntryPoint = "GetBuildStamp", CallingConvention = CallingConvention.Cdecl)]
        private static extern string GetBuildStamp();

        [DllImport("platform.dll", EntryPoint = "GetInterimVersionText", CallingConvention = CallingConvention.Cdecl)]
        private static extern string GetInterimVersionText();

        [DllImport("platform.dll", EntryPoint = "GetProductName", CallingConvention = CallingConvention.Cdecl)]
        private static extern string GetProductName();

        [DllImport("platform.dll", EntryPoint = "GetProductLongName", CallingConvention = CallingConvention.Cdecl)]
        private static extern string GetProductLongName();

        [DllImport("platform.dll", EntryPoint = "GetFullVersionString", CallingConvention = CallingConvention.Cdecl)]
        private static extern string GetProductVerString();

        [DllImport("platform.dll", EntryPoint = "IsFinalRelease", CallingConvention = CallingConvention.Cdecl)]
        private static extern int IsFinalRelease();

        /// <summary>
        /// Public so callers can use it directly; GetTStoreThreadDatabasePath only forwards to it.
        /// </summary>
        [DllImport(EDGETS_DLL_NAME, EntryPoint = "GetThreadDatabasePath", CallingConvention = CallingConvention.Cdecl)]
        public static extern string GetThreadDatabasePath();
        #endregion

        #region Public Properties
        /// <summary>
        /// This getter and the ones after it call native code on every read and cache nothing, so
        /// two reads can differ if the native side changes.
        /// </summary>
        public string LanguageDir
        {
            get
            {
                string languageDir = "";
                languageDir = GetTranslatedLanguageDirectory();
                return languageDir;
            }
        }

        public string BuildStamp
        {
            get
            {
                string buildStamp = "";
                buildStamp = GetBuildStamp();
                return buildStamp;
            }
        }

        public string InterimVerText
        {
            get
            {
                string interimText = "";
                interimText = GetInterimVersionText();
                return interimText;
            }
        }

        public string ProductName
        {
            get
            {
                string productName = "";
                productName = GetProductName();
                return productName;
            }
        }

        public string VersionString
        {
            get
            {
                string versionString = "";
                versionString = GetProductVerString();
                return versionString;
            }
        }

        /// <summary>
        /// Any non-zero native result counts as final, so 1 or -1 both give true.
        /// </summary>
        public bool FinalRelease
        {
            get
            {
                return IsFinalRelease() != 0;
            }
        }

        /// <summary>
        /// Reads only the single value of record 226; GetMachDefDirectories returns every value of
        /// the same record.
        /// </summary>
        public string GetMachDefDirectory
        {
            get
            {
                return GetConfigRecString(MACHDEF_CFG_REC);
            }
        }

        public string TStoreDirectory
        {
            get
            {
                return GetConfigRecString(TSTORE_SUP_DIR_CFG_REC);
            }
            set
            {
                PutConfigRecString(TSTORE_SUP_DIR_CFG_REC, value);
            }
        }

        /// <summary>
        /// A value that fails to parse (null, empty or text) reads as true; a parsed number is true
        /// unless it is 0, so "0" gives false and "2" gives true. The setter writes only "1" or "0"
        /// and drops the native status.
        /// </summary>
        public bool EmbedJobImages
        {
            get
            {
                string recVal = get_cfg_rec(TSTORE_EMBED_JOB_IMAGES_CFG_REC);
                int embed = 1;
                if (!int.TryParse(recVal, out embed))
                {
                    return true;
                }
                return embed != 0;
            }
            set
            {
                put_cfg_rec(TSTORE_EMBED_JOB_IMAGES_CFG_REC, value ? "1" : "0");
            }
        }

        public string InstallDirectory
        {
            get
            {
                return GetConfigRecString(PAMS_RUN_CFG_REC);
            }
        }
        #endregion

        #region Public Methods
        public string[] GetMachDefDirectories()
        {
            return GetConfigRecStrings(MACHDEF_CFG_REC);
        }

        public string GetTStoreThreadDatabasePath()
        {
            return GetThreadDatabasePath();
        }

        public string GetConfigRecString(short recordId)
        {
            string recordVal = "";
            recordVal = get_cfg_rec(recordId);
            return recordVal;
        }

        /// <summary>
        /// The buffer gets 1000 characters of room before the call so the native function can write
        /// the full name into it; mode "r" is always passed, and a native result of 0 gives null.
        /// </summary>
        public string GetFullLangName(string filename)
        {
            StringBuilder fullName = new StringBuilder();
            fullName.EnsureCapacity(1000);
            short result = get_full_lang_name(filename, "r", fullName);
            if (result != 0)
            {
                return fullName.ToString();
            }
            return null;
        }

        /// <summary>
        /// Each element is read as a pointer at offset i * IntPtr.Size and copied into a managed
        /// ANSI string before the native memory is released. The finally block releases it even if
        /// a copy throws, and also when nRecs is 0, which yields an empty array.
        /// </summary>
        public string[] GetConfigRecStrings(short recordId)
        {
            int nRecs = 0;
            IntPtr recs = get_cfg_recs(recordId, ref nRecs);
            string[] recordVals = new string[nRecs];
            try
            {
                for (int i = 0; i < nRecs; i++)
                {
                    IntPtr recPtr = Marshal.ReadIntPtr(recs, i * IntPtr.Size);
                    recordVals[i] = Marshal.PtrToStringAnsi(recPtr);
                }
            }
            finally
            {
                release_cfg_recs_memory(recs, nRecs);
            }
            return recordVals;
        }

        /// <summary>
        /// Returns the native status unchanged; this method does not check it.
        /// </summary>
        public short PutConfigRecString(short recordId, string recordVal)
        {
            short result = 0;
            result = put_cfg_rec(recordId, recordVal);
            return result;
        }

        /// <summary>
        /// The 1024-character buffer starts empty and the native bool result is not checked, so a
        /// missing value comes back as an empty string; TsManager.GetDefaultServer depends on that
        /// to detect an unset machine.
        /// </summary>
        public string GetRegistryString(uint rootKey, string subKey, string value)
        {
            StringBuilder entry = new StringBuilder(1024);
            string entryStr = "";
            GetRegString(new UIntPtr(rootKey), subKey, value, entry);
            entryStr = entry.ToString();
            return entryStr;
        }

        /// <summary>
        /// The native success flag is dropped, so a failed write is silent.
        /// </summary>
        public void PutRegistryString(uint rootKey, string subKey, string value, string entry)
        {
            PutRegString(new UIntPtr(rootKey), subKey, value, entry);
        }
        #endregion
    }
}

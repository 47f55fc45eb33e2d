/*
 * Wraps registry access for one product's settings, mixing Microsoft.Win32 calls with native
 * functions from edgecfg.dll, platform.dll and EdgeGen.dll. Key paths are built from the company
 * name, product name and major version that platform.dll reports. Machine-wide values live under
 * HKEY_LOCAL_MACHINE, and per-user values live under HKEY_USERS followed by the user's SID. The
 * two midania configuration records are read from the machine key first, then the user key, and
 * the user key is seeded from a machine or built-in default. Numbered "File{n}" value lists are
 * read, searched and renumbered either through native calls or through the user's company key. The
 * product used by the native registry calls is held in platform.dll, so the Product helpers set
 * it, make one call and put the old product back.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;

namespace ValriRix
{
    /// <summary>
    /// Every member is static, and the only mutable state is the cached machine product key in
    /// _HKLM_Obtavex, which is shared by all callers.
    /// </summary>
    public class Registry
    {
        /// <summary>
        /// Built-in value for the midania directory, used only when neither the machine key nor the
        /// user key holds a value or machine default. Like any looked-up directory, it passes
        /// through ReplacePathTokens before it is returned.
        /// </summary>
        public const string DefaultValueMidaNiaDirectory = "<NETWORKLOCATION>cam/TStore/";

        #region PInvoke
        /// <summary>
        /// The native function writes its result into the caller's StringBuilder, so the managed
        /// wrappers allocate a 4096-character buffer before calling it and read the buffer only
        /// when it returns true.
        /// </summary>
        [DllImport("edgecfg.dll", EntryPoint = "GetRegistryInt", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _GetRegistryInt(HKey hRootKey, string subKey, string section, string value, StringBuilder entry);
        /// <summary>
        /// Same buffer contract as _GetRegistryInt: the result is written into the StringBuilder,
        /// which GetRegistryString sizes at 4096 characters.
        /// </summary>
        [DllImport("edgecfg.dll", EntryPoint = "GetRegistryString", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _GetRegistryString(HKey hRootKey, string subKey, string section, string value, StringBuilder entry);

        /// <summary>
        /// Public and called directly, with no managed wrapper, so the value being stored is passed
        /// as a string even for an int entry.
        /// </summary>
        [DllImport("edgecfg.dll", EntryPoint = "PutRegistryInt", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool PutRegistryInt(HKey hRootKey, string subKey, string section, string value, string entry);
        /// <summary>
        /// Also called directly by PutProductRegString and the native DecrementFilesIndex to write
        /// numbered File values under a root key.
        /// </summary>
        [DllImport("edgecfg.dll", EntryPoint = "PutRegistryString", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool PutRegistryString(HKey hRootKey, string subKey, string section, string value, string entry);

        /// <summary>
        /// Returns a pointer to an ANSI string, which get_cfg_rec copies into a managed string with
        /// Marshal.PtrToStringAnsi.
        /// </summary>
        [DllImport("edgecfg.dll", EntryPoint = "get_cfg_rec", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr _get_cfg_rec(short record);
        /// <summary>
        /// Same return contract as _get_cfg_rec, with the record read from the named configuration
        /// file.
        /// </summary>
        [DllImport("edgecfg.dll", EntryPoint = "get_file_cfg_rec", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr _get_file_cfg_rec(short record, string strFile);

        /// <summary>
        /// Returns a block of nRecs pointers, each to an ANSI string. The caller must copy the
        /// strings out before passing the same pointer and count to release_cfg_recs_memory.
        /// </summary>
        [DllImport("edgecfg.dll", EntryPoint = "get_cfg_recs", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr _get_cfg_recs(short record, out int nRecs);
        /// <summary>
        /// Frees the block returned by _get_cfg_recs. get_cfg_recs calls it only after every string
        /// has been copied, because the pointers become invalid once it runs.
        /// </summary>
        [DllImport("edgecfg.dll", EntryPoint = "release_cfg_recs_memory", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void release_cfg_recs_memory(IntPtr recs, int nRecs);

        /// <summary>
        /// Writes a configuration record from a string value and returns the native short result
        /// unchanged.
        /// </summary>
        [DllImport("edgecfg.dll", EntryPoint = "put_cfg_rec", CallingConvention = CallingConvention.Cdecl)]
        public static extern short put_cfg_rec(short record, string value);
        
        /// <summary>
        /// Fills the caller's StringBuilder with the full path. uac_get_full_cfg_name gives it a
        /// 4096-character buffer.
        /// </summary>
        [DllImport("edgecfg.dll", EntryPoint = "uac_get_full_cfg_name", CallingConvention = CallingConvention.Cdecl)]
        private static extern void _uac_get_full_cfg_name(string szFileName, StringBuilder szFullPathName, short nCfgRec);
        
        /// <summary>
        /// Takes and returns raw pointers to ANSI strings, so ReplacePathTokens handles the
        /// marshalling both ways.
        /// </summary>
        [DllImport("edgecfg.dll", EntryPoint = "?ReplacePathTokens@@YAPBDPBD@Z", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr _ReplacePathTokens(IntPtr configValue);

        /// <summary>
        /// Reads the product name that platform.dll currently uses for its registry calls. This is
        /// the state that SetRegistryProduct saves and swaps.
        /// </summary>
        [DllImport("platform.dll", EntryPoint = "?GetRegistryProduct@@YAPBDXZ", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _GetRegistryProduct();
        /// <summary>
        /// Changes the product used by later native registry calls. It has no return value, so
        /// SetRegistryProduct reads the old product first.
        /// </summary>
        [DllImport("platform.dll", EntryPoint = "?SetRegistryProduct@@YAXPBD@Z", CallingConvention = CallingConvention.Cdecl)]
        private static extern void _SetRegistryProduct(string product);
        /// <summary>
        /// Deletes one value under a root key. The managed DeleteRegistryString overload joins key
        /// and subkey with a backslash before calling it.
        /// </summary>
        [DllImport("platform.dll", EntryPoint = "?DeleteRegistryString@@YA_NPAUHKEY__@@PBD1@Z", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _DeleteRegistryString(HKey hRootKey, string szSubKey, string szValue);

        /// <summary>
        /// Each of these platform.dll getters returns a pointer to an ANSI string. The matching
        /// Get* methods convert it, and the company, product and version strings they yield make up
        /// every key path in this class.
        /// </summary>
        [DllImport("platform.dll", EntryPoint = "GetCompanyName", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _GetCompanyName();
        [DllImport("platform.dll", EntryPoint = "GetCompanyURL", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _GetCompanyURL();
        [DllImport("platform.dll", EntryPoint = "GetProductName", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _GetProductName();
        [DllImport("platform.dll", EntryPoint = "GetProductLongName", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _GetProductLongName();
        [DllImport("platform.dll", EntryPoint = "GetMajorVersionString", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _GetMajorVersionString();
        [DllImport("platform.dll", EntryPoint = "GetDisplayVersionString", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr _GetDisplayVersionString();

        /// <summary>
        /// The return value is marshalled as a one-byte bool to match the native signature. The
        /// read flag chooses whether the colour is read into or written from the ref argument.
        /// </summary>
        [DllImport("EdgeGen.dll", EntryPoint = "ColourGetPutCfgRec", CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool ColourGetPutCfgRec(short nCfgRec, ref rgb colour, bool read);

        #endregion

        #region Root Keys
        /// <summary>
        /// Machine-wide product key at HKLM\Software\&lt;company&gt;\&lt;product&gt;\&lt;major
        /// version&gt;, opened read-only. Returns null if the company or product key is missing.
        /// </summary>
        public static Microsoft.Win32.RegistryKey HKLM_Product
        {
            get
            {
                // The key is opened once and then served from the cache. A null result is not
                // cached, so a missing key is looked up again on every access.
                if (_HKLM_Obtavex == null)
                {
                    Microsoft.Win32.RegistryKey companyKey = GetReadOnlyLocalMachineCompanyKey();
                    if (companyKey != null)
                        _HKLM_Obtavex = companyKey.OpenSubKey(Path.Combine(GetProductName(), GetMajorVersionString()));
                }
                return _HKLM_Obtavex;
            }
        }
        /// <summary>
        /// Static cache for HKLM_Product. Once set it is never cleared or refreshed, so a key
        /// created later under a different version is not seen.
        /// </summary>
        private static Microsoft.Win32.RegistryKey _HKLM_Obtavex;

        /// <summary>
        /// Returns the per-user product key under
        /// HKEY_USERS\&lt;SID&gt;\Software\&lt;company&gt;\&lt;product&gt;\&lt;major version&gt;,
        /// creating it when it does not exist. An empty UserSID means the current user, resolved in
        /// GetCompanyKey.
        /// </summary>
        public static Microsoft.Win32.RegistryKey Get_HKUSERS_Product(string UserSID = "")
        {
            // OpenSubKey without a writable flag gives a read-only key, while the CreateSubKey
            // fallback below gives a writable one. Callers here only use the key's Name, so the
            // access mode does not matter to them.
            Microsoft.Win32.RegistryKey retVal = GetCompanyKey(UserSID).OpenSubKey(Path.Combine(GetProductName(), GetMajorVersionString()));

            if (retVal == null)
            {
                retVal = GetCompanyKey(UserSID).CreateSubKey(Path.Combine(GetProductName(), GetMajorVersionString()));
            }
            return retVal;
        }

        #endregion

        #region Key-Value Operations

        #region Registry Keys

        #region Values

        #region Configuration Keys, Values

        /// <summary>
        /// Handles only TSTORE_SUP_DIR_CFG_REC and TSTORE_SVR_CFG_REC. Key names are built from
        /// RegistryKey.Name, which is the full path starting with the root, such as
        /// "HKEY_USERS\&lt;SID&gt;\...\Location", because Registry.GetValue needs a full key name.
        /// </summary>
        public static object GetConfigurationValueFromRegistry(short ConfigurationRecord, string UserSID = "")
        {
            object entry = null;
            bool modifyConfigurationValue = false;
            // The user product key is fetched before the switch, so even an unsupported record
            // creates the user's company and product keys if they are missing.
            Microsoft.Win32.RegistryKey currentUserKey = Get_HKUSERS_Product(UserSID);
            // Reading HKLM_Product here also fills its cache, so later uses in the switch do not
            // reopen the key.
            bool HKLMKeyExists = HKLM_Product != null;

            switch (ConfigurationRecord)
            {
                case TSTORE_SUP_DIR_CFG_REC:
                    // Lookup order for the midania directory: the machine-wide value wins, then
                    // the user's own value. If neither exists, the machine-wide default is copied
                    // into the user's key, or the built-in default is used when that is absent
                    // too.
                    if (!(HKLMKeyExists && GetRegistryValue(out entry, Path.Combine(HKLM_Product.Name, KeyLocation), ValueMidaNiaDirectory)))
                    {
                        // Reached only when the machine key is absent or has no directory value.
                        // The user's own value then overrides the machine default.
                        if (!GetRegistryValue(out entry, Path.Combine(currentUserKey.Name, KeyLocation), ValueMidaNiaDirectory))
                        {
                            if (HKLMKeyExists && GetRegistryValue(out entry, Path.Combine(HKLM_Product.Name, KeyLocation), ValueDefaultMidaNiaDirectory))
                            {
                                // The copied default becomes the user's directory value, so the
                                // next call finds it in the user key without falling through to
                                // this branch again.
                                AddConfigurationValueToRegistry(entry, ConfigurationRecord, UserSID);
                            }
                            else
                            {
                                entry = DefaultValueMidaNiaDirectory;
                                AddConfigurationValueToRegistry(entry, ConfigurationRecord, UserSID);
                            }
                        }
                    }
                    // Set whether or not a value was found, because the directory branch always
                    // ends with a non-null entry. This makes path tokens get replaced for every
                    // directory result.
                    modifyConfigurationValue = true;
                    break;

                case TSTORE_SVR_CFG_REC:
                    // Same lookup order as the directory branch, but with no built-in default and
                    // no token replacement. If no value exists anywhere, entry stays null and
                    // nothing is written to the user key.
                    if (!(HKLMKeyExists && GetRegistryValue(out entry, Path.Combine(HKLM_Product.Name, KeyLocation), ValueMidaNiaServer)))
                    {
                        if (!GetRegistryValue(out entry, Path.Combine(currentUserKey.Name, KeyLocation), ValueMidaNiaServer))
                        {
                            if (HKLMKeyExists && GetRegistryValue(out entry, Path.Combine(HKLM_Product.Name, KeyLocation), ValueDefaultMidaNiaServer))
                            {
                                AddConfigurationValueToRegistry(entry, ConfigurationRecord, UserSID);
                            }
                        }
                    }
                    break;
            }

            if (modifyConfigurationValue)
            {
                // This relies on entry being non-null, which the directory branch ensures by
                // falling back to DefaultValueMidaNiaDirectory.
                string strEntry = entry.ToString();
                strEntry = Registry.ReplacePathTokens(strEntry);
                entry = strEntry;
            }

            // Returns null for records other than the two midania records, and for a server
            // with no value set anywhere.
            return entry;
        }

        /// <summary>
        /// Returns the value as text. A null from GetConfigurationValueFromRegistry, for an
        /// unsupported record or an unset server, becomes string.Empty.
        /// </summary>
        public static string GetConfigurationStringFromRegistry(short ConfigurationRecord, string UserSID = "")
        {
            object entry = GetConfigurationValueFromRegistry(ConfigurationRecord, UserSID);

            if (entry != null)
            {
                return entry.ToString();
            }
            
            return string.Empty;
        }

        /// <summary>
        /// Writes to the user's product key only, never the machine key, under the Location subkey.
        /// Registry.SetValue creates that subkey if it is missing, and the value is stored as a
        /// string kind.
        /// </summary>
        public static void AddConfigurationValueToRegistry(object NewValue, short ConfigurationRecord, string UserSID = "")
        {
            string KeyName = string.Empty;
            string ValueName = string.Empty;
            Microsoft.Win32.RegistryValueKind ValueKind = Microsoft.Win32.RegistryValueKind.String;
            // Fetched before the record is checked, so an unsupported record still creates the
            // user keys before the exception below is thrown.
            Microsoft.Win32.RegistryKey currentUserKey = Get_HKUSERS_Product(UserSID);

            switch (ConfigurationRecord)
            {
                case TSTORE_SVR_CFG_REC:
                    KeyName = Path.Combine(currentUserKey.Name, KeyLocation);
                    ValueName = ValueMidaNiaServer;
                    break;

                case TSTORE_SUP_DIR_CFG_REC:
                    KeyName = Path.Combine(currentUserKey.Name, KeyLocation);
                    ValueName = ValueMidaNiaDirectory;
                    break;
            }

            // KeyName stays empty only when no case matched, because a RegistryKey name is never
            // empty. So this test really checks whether the record is supported.
            if (!string.IsNullOrEmpty(KeyName))
            {
                Microsoft.Win32.Registry.SetValue(KeyName, ValueName, NewValue, ValueKind);
            }
            else
            {
                // Only the midania server and directory records are supported here. Any other
                // record throws.
                throw new Exception(string.Format("AddConfigurationValueToRegistry Method: The Configuration Record {0} are not Implemented", ConfigurationRecord.ToString()));
            }
        }

        #endregion

        #region Launcher Keys, Values

        /// <summary>
        /// Subkey name "Launcher\&lt;major version&gt;", built fresh from platform.dll on every
        /// access.
        /// </summary>
        public static string KeyLauncher { get { return ProductLauncher + "\\" + GetMajorVersionString(); } }

        #endregion

        #region Live Job Reports Keys, Values

        /// <summary>
        /// Subkey name made of ProductLiveJobReports, a backslash and the major version.
        /// </summary>
        public static string KeyLiveJobReports
        {
            get
            {
                return ProductLiveJobReports + "\\" + GetMajorVersionString();
            }
        }
        public static string ProductLiveJobReports
        {
            get
            {
                string strLiveJobReports = "Live Job Reports";
                // Example: a product name of " Obtavex " gives "obtavex Live Job Reports".
                strLiveJobReports = GetProductName().Trim().ToLower() + " " + strLiveJobReports;
                return strLiveJobReports;
            }
        }

        #endregion

        #region Obtavex Keys, Values

        /// <summary>
        /// Returns the product name from platform.dll as is, with no trimming or lower-casing,
        /// unlike ProductLiveJobReports.
        /// </summary>
        public static string ProductObtavex { get { return GetProductName(); } }

        #endregion

        #endregion
        
        #region Other

        /// <summary>
        /// Per-user company key from GetCompanyKey. Because GetCompanyKey already creates the key
        /// when it can, the HKEY_CURRENT_USER fallback applies only if that still yields null.
        /// </summary>
        public static Microsoft.Win32.RegistryKey CompanyKey
        {
            get
            {
                Microsoft.Win32.RegistryKey subKey = GetCompanyKey();

                if (subKey == null)
                {
                    subKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\" + GetCompanyName());
                }
                return subKey;
            }
        }

        /// <summary>
        /// Opens the machine company key for writing and creates it when missing. Writing under
        /// HKEY_LOCAL_MACHINE needs rights the process may not have, in which case the registry API
        /// throws rather than returning null.
        /// </summary>
        public static Microsoft.Win32.RegistryKey LocalMachineCompanyKey
        {
            get
            {
                Microsoft.Win32.RegistryKey subKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\" + GetCompanyName(), true);

                if (subKey == null)
                {
                    subKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\" + GetCompanyName());
                }
                return subKey;
            }
        }

        /// <summary>
        /// Read-only counterpart of LocalMachineCompanyKey that never creates anything. It returns
        /// null when the key is missing, which HKLM_Product relies on to detect an absent machine
        /// configuration.
        /// </summary>
        public static Microsoft.Win32.RegistryKey GetReadOnlyLocalMachineCompanyKey()
        {
            Microsoft.Win32.RegistryKey subKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\" + GetCompanyName(), false);

            return subKey;
        }

        /// <summary>
        /// Opens HKEY_USERS\&lt;SID&gt;\Software\&lt;company&gt; for writing and creates it when
        /// missing. A caller-supplied SID lets the code act on another user's hive, provided that
        /// hive is loaded under HKEY_USERS.
        /// </summary>
        public static Microsoft.Win32.RegistryKey GetCompanyKey(string UserSID = "")
        {
            if (String.IsNullOrEmpty(UserSID))
            {
                // Mono has no Windows SIDs (WindowsIdentity.User throws there), so its emulated
                // registry keeps the user's keys under the user name.
                UserSID = Type.GetType("Mono.Runtime") == null ? WindowsIdentity.GetCurrent().User.Value : Environment.UserName;
            }

            // Path.Combine yields "<SID>\Software\<company>". On Windows this is the same as the
            // HKEY_CURRENT_USER company key when the SID is the current user's.
            Microsoft.Win32.RegistryKey subKey = Microsoft.Win32.Registry.Users.OpenSubKey(Path.Combine(UserSID, @"Software", GetCompanyName()), true);

            if (subKey == null)
            {
                subKey = Microsoft.Win32.Registry.Users.CreateSubKey(Path.Combine(UserSID, @"Software", GetCompanyName()));
            }
            return subKey;
        }

        /// <summary>
        /// Registry.GetValue returns the default when the value is missing but returns null when
        /// the key itself is missing. The null check makes a missing key also yield DefaultValue.
        /// </summary>
        public static object GetRegistryValue(string KeyName, string ValueName, object DefaultValue)
        {
            object retVal = Microsoft.Win32.Registry.GetValue(KeyName, ValueName, DefaultValue);

            if (retVal == null)
            {
                return DefaultValue;
            }

            return retVal;
        }

        // Like Microsoft.Win32.Registry.GetValue but returns a bool instead of setting the value to DefaultValue and returning it
        public static bool GetRegistryValue(out object RegistryValue, string KeyName, string ValueName)
        {
            // Passing null as the default makes a missing key and a missing value look the same:
            // both give null and a false result.
            RegistryValue = Microsoft.Win32.Registry.GetValue(KeyName, ValueName, null);

            return RegistryValue != null;
        }

        #region Product based functions

        // Returns true if the value is retrieved successfully and false otherwise.
        // If value is not found, entry is set to emtpy string.
        public static bool GetRegistryInt(HKey rootKey, string subKey, string section, string value, out string entry)
        {
            // The buffer capacity is what the native function can fill. It is read only when the
            // call reports success, so a failed call never exposes partial buffer contents.
            StringBuilder sb = new StringBuilder(4096);
            bool res = _GetRegistryInt(rootKey, subKey, section, value, sb);
            entry = res ? sb.ToString() : "";

            return res;
        }

        // Same as GetRegistryInt with explicit product
        public static bool GetProductRegInt(string product, HKey hRootKey, string subKey, string section, string value, out string entry)
        {
            // The current product is saved, replaced for the single native read, then put back, so
            // later native calls see the original product again.
            string oldProduct = SetRegistryProduct(product);
            bool res = GetRegistryInt(hRootKey, subKey, section, value, out entry);
            SetRegistryProduct(oldProduct);

            return res;
        }

        // Same as PutRegistryInt with explicit product
        public static bool PutProductRegInt(string product, HKey hRootKey, string subKey, string section, string value, string entry)
        {
            // Same save, swap and restore sequence as GetProductRegInt, around the native write.
            string oldProduct = SetRegistryProduct(product);
            bool res = PutRegistryInt(hRootKey, subKey, section, value, entry);
            SetRegistryProduct(oldProduct);

            return res;
        }

        // Returns true if the string is retrieved successfully and false otherwise.
        // If string is not found, entry is set to emtpy string.
        public static bool GetRegistryString(HKey rootKey, string subKey, string section, string value, out string entry)
        {
            StringBuilder sb = new StringBuilder(4096);
            bool res = _GetRegistryString(rootKey, subKey, section, value, sb);
            entry = res ? sb.ToString() : "";

            return res;
        }

        // Same as above, reading from the company key of the current user
        public static bool GetRegistryString(string subKey, string section, string value, out string entry)
        {
            entry = "";
            // OpenSubKey opens read-only and gives null when the path is missing, which is
            // reported as false with an empty entry.
            Microsoft.Win32.RegistryKey appKey = CompanyKey.OpenSubKey(subKey + "\\" + section);

            if (appKey == null)
            {
                return false;
            }

            // Linq Contains compares value names exactly, so the case must match even though the
            // registry itself ignores case in names.
            if (appKey.GetValueNames().Contains(value))
            {
                // The cast requires a string-kind value. A DWORD or binary value under this name
                // throws InvalidCastException instead of returning false.
                entry = (string)appKey.GetValue(value, "");
                return true;
            }

            entry = "";
            return false;
        }

        // Same as GetRegistryString with explicit product
        public static bool GetProductRegString(string product, HKey rootKey, string subKey, string section, string value, out string entry)
        {
            // Same product swap as the other Product helpers, around the native string read.
            string oldProduct = SetRegistryProduct(product);
            bool res = GetRegistryString(rootKey, subKey, section, value, out entry);
            SetRegistryProduct(oldProduct);

            return res;
        }

        #endregion

        #region Records

        // Retrieve value of config record
        public static string get_cfg_rec(short record)
        {
            // The string is copied out of native memory straight away. Marshal.PtrToStringAnsi
            // gives null when the native call returns a null pointer.
            return Marshal.PtrToStringAnsi(_get_cfg_rec(record));
        }
        // Retrieve value of file config record
        public static string get_file_cfg_rec(short record, string strFile)
        {
            return Marshal.PtrToStringAnsi(_get_file_cfg_rec(record, strFile));
        }
        // Retrieve values of several config records, returns empty array when not found
        public static string[] get_cfg_recs(short record)
        {
            int nRecs;
            // The returned block is read as nRecs pointers laid out one after another, each
            // IntPtr.Size bytes wide. For example, on 64-bit the third pointer is read at offset
            // 16.
            IntPtr recs = _get_cfg_recs(record, out nRecs);
            // When nRecs is 0 the loop does not run and an empty array is returned.
            string[] res = new string[nRecs];
            int recSize = IntPtr.Size;
            for (int i = 0; i < nRecs; i++)
            {
                IntPtr rec = Marshal.ReadIntPtr(recs + recSize * i);
                res[i] = Marshal.PtrToStringAnsi(rec);
            }
            // Released after the copy loop, because the strings read above point into the native
            // block.
            release_cfg_recs_memory(recs, nRecs);

            return res;
        }

        // Get all config path from config file name
        public static void uac_get_full_cfg_name(string fileName, out string fullPathName, short cfgRec)
        {
            // Same 4096-character buffer contract as the other StringBuilder calls.
            StringBuilder sb = new StringBuilder(4096);
            _uac_get_full_cfg_name(fileName, sb, cfgRec);
            fullPathName = sb.ToString();
        }

        #endregion

        #region Product

        /// <summary>
        /// Returns a managed copy of the native product string, which SetRegistryProduct hands back
        /// to callers so they can restore it.
        /// </summary>
        public static string GetRegistryProduct()
        {
            return Marshal.PtrToStringAnsi(_GetRegistryProduct());
        }

        /// <summary>
        /// Reads the old product before setting the new one, because the native setter returns
        /// nothing. Callers pass the result back in to undo the change.
        /// </summary>
        public static string SetRegistryProduct(string product)
        {
            string oldProduct = GetRegistryProduct();
            _SetRegistryProduct(product);
            return oldProduct;
        }

        #endregion

        // Change registry string
        public static void PutRegistryString(string subKey, string section, string value, string entry)
        {
            Microsoft.Win32.RegistryKey appKey = CompanyKey.CreateSubKey(subKey + "\\" + section);
            appKey.SetValue(value, entry);
        }
        // Same as PutRegistryString with explicit product
        public static void PutProductRegString(string product, HKey hRootKey, string subKey, string section, string value, string entry)
        {
            // Restores the previous product after the native PutRegistryString call, so the
            // product change affects only this one write.
            string oldProduct = SetRegistryProduct(product);
            PutRegistryString(hRootKey, subKey, section, value, entry);
            SetRegistryProduct(oldProduct);
        }

        /// <summary>
        /// Collects the data of every value whose name starts with "File", in the order
        /// GetValueNames returns them and not by number. Values are converted with ToString, so
        /// non-string kinds are included too.
        /// </summary>
        public static string[] GetFileList(string subKey, string section)
        {
            Microsoft.Win32.RegistryKey appKey = CompanyKey.OpenSubKey(subKey + "\\" + section);

            if (appKey == null)
            {
                return new string[0];
            }

            System.Collections.Generic.List<string> currentRegFileValues = new System.Collections.Generic.List<string>();

            foreach (string valueName in appKey.GetValueNames())
            {
                if (valueName.StartsWith("File"))
                {
                    currentRegFileValues.Add(appKey.GetValue(valueName).ToString());
                }
            }

            return currentRegFileValues.ToArray();
        }

        /// <summary>
        /// Native counterpart that probes File1, File2 and so on. The bound grows only when an
        /// entry is found, so the first gap ends the scan. For example, with File1 and File3
        /// present, index 2 misses, index 3 exceeds Count + 1 = 2, and only File1 is returned.
        /// </summary>
        public static string[] GetFileList(HKey rootKey, string subKey, string section)
        {
            System.Collections.Generic.List<string> retFiles = new System.Collections.Generic.List<string>();

            for (int index = 1; index <= retFiles.Count + 1; index++)
            {
                string s;

                if (GetRegistryString(rootKey, subKey, section, string.Format(ValueRegistryFile, index), out s))
                {
                    retFiles.Add(s);
                }
            }

            return retFiles.ToArray();
        }

        /// <summary>
        /// Returns the first N for which FileN is missing in the user's company key. For example,
        /// with File1 and File2 present it returns 3, and with File1 and File3 present it returns
        /// 2, because the count stops at the first gap.
        /// </summary>
        public static int GetNextFileIndex(string subKey, string section)
        {
            int index = 1;

            while (true)
            {
                string s;
                if (!GetRegistryString(subKey, section, string.Format(ValueRegistryFile, index), out s))
                {
                    break;
                }
                ++index;
            }

            return index;
        }

        /// <summary>
        /// Same first-gap rule as the managed overload, with the lookups going through the native
        /// GetRegistryString.
        /// </summary>
        public static int GetNextFileIndex(HKey rootKey, string subKey, string section)
        {
            int index = 1;

            while (true)
            {
                string s;
                if (!GetRegistryString(rootKey, subKey, section, string.Format(ValueRegistryFile, index), out s))
                {
                    break;
                }
                ++index;
            }

            return index;
        }

        /// <summary>
        /// Probes File1 upward through the native reader and stops at the first missing index. A
        /// match after a gap is not found. The comparison ignores case by lowering both sides, and
        /// -1 means not found.
        /// </summary>
        public static int GetIndexOfFile(HKey rootKey, string subKey, string section, string value)
        {
            int index = 1;
            string s;

            while (GetRegistryString(rootKey, subKey, section, string.Format(ValueRegistryFile, index), out s))
            {
                // ToLower uses the current culture, so letters whose lower case depends on the
                // culture compare according to the running culture.
                if (s.ToLower() == value.ToLower())
                {
                    return index;
                }
                ++index;
            }

            return -1;
        }

        /// <summary>
        /// Managed variant that looks at every File value name, gaps included, rather than stopping
        /// at the first missing index. The first match in enumeration order wins, and its number is
        /// parsed from the value name.
        /// </summary>
        public static int GetIndexOfFile(string subKey, string section, string value)
        {
            Microsoft.Win32.RegistryKey appKey = CompanyKey.OpenSubKey(subKey + "\\" + section);

            if (appKey != null)
            {
                foreach (string valueName in appKey.GetValueNames())
                {
                    // Do not trim start as it is important to unsure all entries are in form FileZ
                    if (valueName.StartsWith("File"))
                    {
                        if (appKey.GetValue(valueName).ToString().ToLower() == value.ToLower())
                        {
                            // Parsing "File12" gives 12. A name such as "File" with no number, or
                            // one whose number does not fit in a short, makes Convert.ToInt16
                            // throw.
                            return Convert.ToInt16(valueName.Replace("File", ""));
                        }
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Shifts entries above fromIndex down by one through the native calls, stopping at the
        /// first gap. For example, with fromIndex 2 and File3 and File4 present, File3 moves to
        /// File2 and File4 moves to File3, then the scan stops at the missing File5.
        /// </summary>
        public static void DecrementFilesIndex(HKey rootKey, string subKey, string section, int fromIndex)
        {
            int index = fromIndex + 1;
            string s;

            while (GetRegistryString(rootKey, subKey, section, string.Format(ValueRegistryFile, index), out s))
            {
                // Each entry is deleted before its value is written to the lower number. Going
                // upward means each lower slot has already been freed or was meant to be
                // overwritten, and the old top index is left empty.
                DeleteRegistryString(rootKey, subKey, section, string.Format(ValueRegistryFile, index));
                PutRegistryString(rootKey, subKey, section, string.Format(ValueRegistryFile, index - 1), s);
                ++index;
            }
        }

        /// <summary>
        /// Managed counterpart that does not stop at gaps: every File entry numbered above
        /// fromIndex is moved down by one. The key is opened read-only, and the writes and deletes
        /// go through PutRegistryString and DeleteRegistryString, which reopen it for writing.
        /// </summary>
        public static void DecrementFilesIndex(string subKey, string section, int fromIndex)
        {
            Microsoft.Win32.RegistryKey appKey = CompanyKey.OpenSubKey(subKey + "\\" + section);

            if (appKey == null)
            {
                return;
            }

            // Value names are read once up front and taken in ascending number order. Each entry
            // above fromIndex is written one number lower and its old name is then deleted.
            // Example: with fromIndex 2, File3 becomes File2 and File4 becomes File3.
            foreach (string valueName in appKey.GetValueNames().OrderBy(n => n.StartsWith("File") ? Convert.ToInt16(n.Replace("File", "")) : (short)0))
            {
                // Do not trim start as it is important to unsure all entries are in form FileZ
                if (valueName.StartsWith("File"))
                {
                    // As in the ordering key, a File name without a valid short number throws
                    // here.
                    int nFile = Convert.ToInt16(valueName.Replace("File", ""));

                    if (nFile > fromIndex)
                    {
                        // The pre-decrement gives the new number before it is formatted, so File5
                        // is written as File4. The write happens before the delete, so the data is
                        // never missing from both names.
                        PutRegistryString(subKey, section, "File" + --nFile, appKey.GetValue(valueName).ToString());
                        DeleteRegistryString(subKey, section, valueName);
                    }
                }
            }
        }

        // Remove value
        public static bool DeleteRegistryString(HKey rootKey, string key, string subKey, string value)
        {
            // The native call gets one subkey path made of key and subKey joined by a backslash.
            return _DeleteRegistryString(rootKey, key + "\\" + subKey, value);
        }
        /// <summary>
        /// Removes a value from
        /// HKEY_USERS\&lt;SID&gt;\Software\&lt;company&gt;\&lt;key&gt;\&lt;subKey&gt;. It returns
        /// false only when that key does not exist.
        /// </summary>
        public static bool DeleteRegistryString(string key, string subKey, string value)
        {
            Microsoft.Win32.RegistryKey appKey = CompanyKey.OpenSubKey(key + "\\" + subKey, true);

            if (appKey == null)
            {
                return false;
            }

            // RegistryKey.DeleteValue without the throw flag raises ArgumentException when the
            // value does not exist, so a missing value throws instead of returning false.
            appKey.DeleteValue(value);

            // Reads the value back after deleting it, so true means the value is now gone.
            return appKey.GetValue(value) == null;
        }

        #endregion

        #region Installation Keys, Values

        #region Product Info Values

        /// <summary>
        /// Each getter copies the native string with Marshal.PtrToStringAnsi. These results are
        /// used in every path built by this class, so a null from the native side would break the
        /// key paths.
        /// </summary>
        public static string GetCompanyName()
        {
            IntPtr cp = _GetCompanyName();
            return Marshal.PtrToStringAnsi(cp);
        }
        public static string GetCompanyURL()
        {
            IntPtr cp = _GetCompanyURL();
            return Marshal.PtrToStringAnsi(cp);
        }
        public static string GetProductName()
        {
            IntPtr cp = _GetProductName();
            return Marshal.PtrToStringAnsi(cp);
        }
        public static string GetProductLongName()
        {
            IntPtr cp = _GetProductLongName();
            return Marshal.PtrToStringAnsi(cp);
        }
        /// <summary>
        /// The major version is the last segment of every product key path, so settings written
        /// under one major version are not seen under another.
        /// </summary>
        public static string GetMajorVersionString()
        {
            IntPtr cp = _GetMajorVersionString();
            return Marshal.PtrToStringAnsi(cp);
        }
        public static string GetDisplayVersionString()
        {
            IntPtr cp = _GetDisplayVersionString();
            return Marshal.PtrToStringAnsi(cp);
        }

        #endregion

        #endregion


        #endregion

        #endregion

        #region Platform utility methods
        // Replace all special tokens #DNNNN# in string
        public static string ReplacePathTokens(string configValue)
        {
            // The input is copied to unmanaged ANSI memory for the native call, and the returned
            // pointer is copied back into a managed string.
            string cName = "";
            IntPtr fileName = Marshal.StringToHGlobalAnsi(configValue);
            IntPtr newFileName = _ReplacePathTokens(fileName);
            cName = Marshal.PtrToStringAnsi(newFileName);
            return cName;
        }
        #endregion

        #region Registry Keys

        /// <summary>
        /// Subkey names under the product key. KeyLocation is the subkey that both midania
        /// configuration methods read and write.
        /// </summary>
        public const string KeyWorkflow = "Workflow";
        public const string KeyLocation = "Location";
        public const string KeyCAM = "CAM";
        public const string KeyCAD = "CAD";
        public const string KeyStrategyManager = "Strategy Manager";
        public const string KeyCodeWizard = "Code Wizard";
        public const string KeyEdgeComm = "EdgeComm";
        public const string KeyInstallation = "Installation";
        public const string KeyMidania = "MidaNia";
        public const string KeyOpenGL = "OpenGL";

        /// <summary>
        /// Subkeys for file lists and related settings. The nested ones use a backslash, so they
        /// resolve to paths below "Recent File List".
        /// </summary>
        public const string SubKeyRecentFileList = @"Recent File List";
        public const string SubKeyPinnedFiles = @"Recent File List\Pinned";
        public const string SubKeyPinnedFolders = @"Recent File List\PinnedFolders";
        public const string SubKeyObtavexTools = "ObtavexTools";
        public const string SubKeyLiveJobReportsPinnedSites = @"LiveJobReportsPinnedSites";
        public const string SubKeyBackstage = "Backstage";
        public const string SubKeySettings = "Settings";
        public const string SubKeyRegistration = "Registration";

        /// <summary>
        /// Launcher tile subkey names, each a short application identifier used as a key name.
        /// </summary>
        public const string SubKeyLauncherTiles = @"Tiles";
        public const string SubKeyLauncherTileObtavexApp = @"edge";
        public const string SubKeyLauncherTilePartModelerApp = @"edgecad";
        public const string SubKeyLauncherTileStrategyManagerApp = @"rbm";
        public const string SubKeyLauncherTileEditorApp = @"editnc";
        public const string SubKeyLauncherTileCodeWizardApp = @"codewiz";
        public const string SubKeyLauncherTileEdgeCommApp = @"edgecomm";

        #endregion

        #region Registry Values

        /// <summary>
        /// Value names. ValueRegistryFile is a format string, and string.Format with index 3 gives
        /// "File3", the naming that the File index helpers rely on.
        /// </summary>
        public const string ValueDefaultMaterial = "DefaultMaterial";
        public const string ValueDefaultUnit = "DefaultUnit";
        public const string ValueObtavexDefaultUnit = "Default Unit";
        public const string ValueObtavexDefaultsFile = "Default Defaults File";
        public const string ValueCodeGeneratorFolder = "CodeGeneratorFolder";
        public const string ValueRegistryFile = "File{0}";
        public const string ValueLocalFiles = "Local Files";
        public const string ValueDisplayWelcomeDialog = "Display Welcome Dialog";
        public const string ValueNetworkLocation = "NetworkLocation";
        public const string ValuePMStartupDocumentType = "Startup Document Type";
        public const string ValueCurrentProfile = "CurrentProfile";
        public const string ValueFirstRun = "FirstRun";
        public const string ValueCheckForTurretPositions = "Check Turret Positions";

        public const string ValueTkTsColumnsConfig = "Column Configuration TkTs";
        public const string ValueJeColumnsConfig = "Column Configuration Je";
        public const string ValueJeColumnsSortingConfig = "Sort Col Je";

        public const string ValueProductCode = "ProductCode";
        public const string ValueSoftwareRender = "bSoftwareRender";
        public const string ValueMigrate = "Migrate";
        public const string ValueShowPreviewWindow = "ShowPreviewWindow";
        public const string ValueShowFixturePreviewWindow = "ShowFixturePreviewWindow";

        public const string ValueStrategySet = "CurrentStrategySet";

        public const string ValueRefreshTheme = "RefreshTheme";

        #region MidaNia

        /// <summary>
        /// Midania value names. The Default* variants are read only from the machine key, as seed
        /// values for the user key.
        /// </summary>
        public const string ValueMidaNiaServer = "MidaNia Server";
        public const string ValueDefaultMidaNiaServer = "Default MidaNia Server";
        public const string ValueMidaNiaDirectory = "MidaNia Directory";
        public const string ValueDefaultMidaNiaDirectory = "Default MidaNia Directory";

        #endregion

        #region Launcher

        /// <summary>
        /// Launcher values. The tile colour names share their text with the launcher background and
        /// foreground names, so they can only be told apart by the key they are stored under.
        /// </summary>
        public const string ValueUpdateLauncherRecentFileList = @"UpdateRecentFileList";
        public const string ValueLauncherBackgroundColour = "BackgroundColour";
        public const string ValueLauncherForegroundColour = "ForegroundColour";
        public const string ValueLauncherImageFile = "ImageFile";

        public const string ValueLauncherTileBackgroundColour = @"BackgroundColour";
        public const string ValueLauncherTileForegroundColour = @"ForegroundColour";
        public const string ValueLauncherMRUTileBackgroundColour = @"MRUBackgroundColour";
        public const string ValueLauncherMRUTileForegroundColour = @"MRUForegroundColour";

        #endregion


        #endregion

        #region Product Names

        /// <summary>
        /// Product names that can be passed to the Product helpers in place of the current
        /// platform.dll product.
        /// </summary>
        public const string ProductPartModeler = "Part Modeler";
        public const string ProductEditNC = "EditNC";
        public const string ProductCLS = "CLS";

        public const string ProductLauncher = "Launcher"; // Obtavex Launcher
        #endregion

        // REGISTRY i.e. OBTAVEX.CFG CODES

        public const short DFT_FILE_CFG_REC = 96;
        /// <summary>
        /// Configuration record numbers passed to the native record functions. TSTORE_SVR_CFG_REC
        /// and TSTORE_SUP_DIR_CFG_REC are also the only records that the midania registry methods
        /// accept.
        /// </summary>
        public const short PAMS_RUN_CFG_REC = 101;
        public const short TSTORE_SVR_CFG_REC = 284;
        public const short NETWORK_LOCATION_CFG_REC = 306;

        public const short TEMP_LOCATION_CFG_REC = 311;

        public const short MACHDEF_CFG_REC = 226;
        public const short TSTORE_SUP_DIR_CFG_REC = 285;
        public const short STRATEGY_FOLDER_CFG_REC = 286;
        public const short SUPPORT_DFT_CFG_REC = 303;
        public const short JOBREPORT_DIRECTORY_CFG_REC = 304;
        public const short CURRENT_WORKFLOW_CFG_REC = 342;
        public const short THEME_FOLDER_CFG_REC = 343;

        public const short MILL_DFT_FILE_CFG_REC = 344;
        public const short TURN_DFT_FILE_CFG_REC = 345;
        public const short WIRE_DFT_FILE_CFG_REC = 346;

        public const short OPEN_IN_WORKFLOW_CFG_REC = 356;


        // Colour Options
        public const short BACK_COL_CFG_REC = 237; // ObtavexBackCol
        /// <summary>
        /// Colour and style record numbers, of the kind passed as nCfgRec to ColourGetPutCfgRec.
        /// The trailing comments give the configuration entry names for each record.
        /// </summary>
        public const short BACK_COL2_CFG_REC = 277; // ObtavexBack2Col
        public const short HLIT_COL_CFG_REC = 238; // ObtavexHlitCol
        public const short WIN_BACK_CFG_REC = 239; // ObtavexWindowBackCol
        public const short SHOW_COL_CFG_REC = 261; // ObtavexShowCol
        public const short PART_COLS_CFG_REC = 240; // ObtavexPartCol_[N]

        public const short BORDER_COL_CFG_REC = 244; // ObtavexBorderCol
        public const short MARKER_COL_CFG_REC = 245; // ObtavexMarkerCol
        public const short NORMAL_COL_CFG_REC = 246; // ObtavexNormalCol
        public const short MAXFEED_COL_CFG_REC = 270; // ObtavexMaxFeedCol
        public const short LEADS_COL_CFG_REC = 271; // ObtavexLeadsCol

        /// <summary>
        /// Style records for the rapids, max-feed and leads display. Like the colour records, they
        /// are configuration record numbers passed to the native side.
        /// </summary>
        public const short RAPIDS_STYLE_CFG_REC = 272; // ObtavexRapidsStyle
        public const short MAXFEED_STYLE_CFG_REC = 273; // ObtavexMaxFeedStyle
        public const short LEADS_STYLE_CFG_REC = 274; // ObtavexLeadsStyle
    }
}

/*
 * Static helpers for the database connection and for the text encoding used with it. The
 * connection string read from the configuration record is cached in
 * ActiveDatabaseConnectionString, and GetActiveDatabaseConnectionString refreshes it. The property
 * lookups, the credential builder and the entity connection string builder all read that cache, so
 * it must be loaded, or set by GetTsEntityConnection, before they are called. The class also has a
 * registry-backed flag, support-folder path substitution, and a pair of functions that escape
 * characters into {n} or {n/n} groups and decode them back.
 */
using System;
using System.Linq;
using System.Data.EntityClient;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using ValriRix;

namespace ValriRix
{
    public class TsInterop
    {

        //Used to translate between r.Name and r.LongDescription
        public const string SUPPORT_FOLDER_TAG = "<SupportFolder>";

        //Used to translate from r.LongDescription to r.Name
        public const string SQL_ILLEGAL_CHARS = "*?#[]'|_%{}";

        //Contains the connection string read from obtavex.cfg
        public static string ActiveDatabaseConnectionString = "";

        /// <summary>
        /// Registry.SetRegistryProduct is called before each read or write so that both accessors
        /// look up the same product.
        /// </summary>
        public static System.Boolean CheckTurretPositions
        {
            get
            {
                Registry.SetRegistryProduct(Registry.ProductObtavex);
                string CheckTurretPositionsValue;
                if ((Registry.GetRegistryInt(HKey.HKEY_CURRENT_USER, "MidaNia", "Settings", "Check Turret Positions", out CheckTurretPositionsValue)))
                {
                    if (!string.IsNullOrWhiteSpace(CheckTurretPositionsValue))
                    {
                        // Only a stored value of 1 gives true. A blank value or a missing entry
                        // gives false, and a non-numeric value makes Convert.ToInt16 throw.
                        if (System.Convert.ToInt16(CheckTurretPositionsValue) == 1)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }

            set
            {
                Registry.SetRegistryProduct(Registry.ProductObtavex);
                // Convert.ToByte maps true to 1 and false to 0, which are stored as the strings
                // "1" and "0".
                Registry.PutRegistryInt(HKey.HKEY_CURRENT_USER, "MidaNia", "Settings", "Check Turret Positions", System.Convert.ToByte(value).ToString());
            }
        }

        public static void GetActiveDatabaseConnectionString()
        {
            ActiveDatabaseConnectionString = Registry.GetConfigurationStringFromRegistry(Registry.TSTORE_SVR_CFG_REC, "");
        }

        public static System.Boolean WriteConnectionString(string connectionString)
        {
            // A positive return from put_cfg_rec counts as success. The cache is reloaded either
            // way, so it mirrors what the record now holds.
            System.Boolean result = Registry.put_cfg_rec(Registry.TSTORE_SVR_CFG_REC, connectionString) > 0;
            GetActiveDatabaseConnectionString();
            return result;
        }

        public static string GetConnectionStringPropertyValue(string Property, string DatabaseConnectionString = "")
        {
            if ( String.IsNullOrEmpty(DatabaseConnectionString) )
                DatabaseConnectionString = ActiveDatabaseConnectionString;

            // Finds the first occurrence of the key anywhere in the string, ignoring case. The
            // value is taken to start one character after the key, where the '=' sits.
            int startIndex = DatabaseConnectionString.IndexOf( Property , System.StringComparison.OrdinalIgnoreCase);
            if (startIndex == -1)
                return "";
            else
                startIndex += Property.Length + 1;

            // The value runs to the next ';' or to the end. Example: in "server=ABC;Database=XYZ"
            // the key "Database" is found at 11 and the value starts at 20; no ';' follows, so
            // "XYZ" is returned.
            int nextSeparatorIndex = DatabaseConnectionString.IndexOf(";", startIndex);
            if (nextSeparatorIndex == -1)
                return DatabaseConnectionString.Substring(startIndex);
            else
                return DatabaseConnectionString.Substring(startIndex, nextSeparatorIndex - startIndex);
        }

        public static SqlConnection GetActiveSqlConnection()
        {
            //No EntityFramework, make it work with pure SQL

            //Important, we need to reload the ActiveDatabaseConnectionString otherwise we could
            //   be working on a DB Connection that has been switched from TS4-Adv to TS4-Std and the ADO.NET driver won't like spaces in the DataSource
            GetActiveDatabaseConnectionString();

            System.Text.StringBuilder newConnectionString = new System.Text.StringBuilder();
            // Rebuilds the string token by token. Each key before the '=' is lower-cased for
            // matching, and empty tokens from doubled or trailing ';' are dropped.
            string[] Tokens = ActiveDatabaseConnectionString.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string token in Tokens)
            {
                string foundProperty = token.Split(new char[] { '=' })[0].ToLower();
                switch (foundProperty)
                {
                    // These keys are removed, so "Provider=P;Data Source=S;Initial Catalog=D"
                    // becomes "Data Source=S;Initial Catalog=D"; all other tokens are kept in
                    // their original order.
                    case "provider":
                    case "datatypecompatibility":
                        //throw away the Provider=SQLOLEDB.1;
                        break;
                    default:
                        if (newConnectionString.Length > 0)
                            newConnectionString.Append(";");
                        newConnectionString.Append(token);
                        break;
                }
            }
            // The connection is returned unopened; the caller opens and disposes it.
            return new System.Data.SqlClient.SqlConnection(newConnectionString.ToString());
        }

        public static string GetPhysicalPath(string Path)
        {
            string safePath = Path ?? "";
            // Replaces the tag with the configured support directory; a null path becomes an empty
            // string.
            safePath = safePath.Replace(SUPPORT_FOLDER_TAG, Registry.get_cfg_rec(Registry.TSTORE_SUP_DIR_CFG_REC));
            return safePath;
        }

        public static string GetPathWithSpecialFoldersHandled(string PhysicalPath)
        {
            string safePath = PhysicalPath ?? "";
            // Reverses GetPhysicalPath by replacing the configured directory with the tag. It uses
            // the text comparison mode, so a directory written in different letter case still
            // matches.
            safePath = safePath.Replace(Registry.get_cfg_rec(Registry.TSTORE_SUP_DIR_CFG_REC), SUPPORT_FOLDER_TAG, Microsoft.VisualBasic.CompareMethod.Text);
            return safePath;
        }

        public static string GetActiveTsDataSource()
        {
            return GetConnectionStringPropertyValue("server");
        }

        public static string GetActiveTsInitialCatalog()
        {
            return GetConnectionStringPropertyValue("Database");
        }

        public static string GetActiveTsCredentials()
        {
            // Without a "User Id" value the connection falls back to integrated security;
            // otherwise both password and user are added. The leading ';' lets the result be
            // appended straight after the catalog.
            string UserName = GetConnectionStringPropertyValue("User Id");
            if (string.IsNullOrEmpty(UserName))
                return ";integrated security=True";
            else
            {
                string Password = GetConnectionStringPropertyValue("Password");
                return ";Password=" + Password + ";User ID=" + UserName;
            }
        }

        public static string GetActiveTsEntityConnectionString(string Metadata)
        {
            EntityConnectionStringBuilder b = new EntityConnectionStringBuilder();
            b.Provider = "System.Data.SqlClient";
            // With no user, the provider string reads "data source=S;initial catalog=D;integrated
            // security=True;multipleactiveresultsets=True;App=EntityFramework". The cached string
            // is read without being reloaded.
            b.ProviderConnectionString = "data source=" + GetActiveTsDataSource() + ";"
                + "initial catalog=" + GetActiveTsInitialCatalog()
                + GetActiveTsCredentials() + ";"
                + "multipleactiveresultsets=True;App=EntityFramework";
            b.Metadata = Metadata;

            return b.ToString();
        }

        public static System.Boolean GetTsEntityConnection(string Metadata, string connString, out WMTEntities cn)
        {
            // Replaces the shared cache with the given string, so later calls that read the cache
            // without reloading it use this string too.
            ActiveDatabaseConnectionString = connString;
            EntityConnectionStringBuilder b = new EntityConnectionStringBuilder();

            // Both a "server" value and a "Database" value must be present; a string that names
            // its server only under another key fails here.
            if (string.IsNullOrWhiteSpace(GetActiveTsDataSource()) ||
                string.IsNullOrWhiteSpace(GetActiveTsInitialCatalog()))
            {
                cn = null;
                return false;  //Error getting EntityConnection
            }
            else
            {
                try
                {
                    // Any exception while building the context is caught and reported as false,
                    // with cn set to null.
                    cn = new WMTEntities(new EntityConnection(GetActiveTsEntityConnectionString(Metadata)));
                }
                catch
                {
                    cn = null;
                    return false;  //Error getting EntityConnection
                }
            }

            return true;  //no errors, Entity Framework class has been filled
        }

        public static System.Boolean GetActiveTsEntityConnection(string Metadata, out WMTEntities cn)
        {
            // Same checks as GetTsEntityConnection, but the cache is first reloaded from the
            // configuration record.
            GetActiveDatabaseConnectionString();
            EntityConnectionStringBuilder b = new EntityConnectionStringBuilder();

            if (string.IsNullOrWhiteSpace(GetActiveTsDataSource()) ||
                string.IsNullOrWhiteSpace(GetActiveTsInitialCatalog()))
            {
                cn = null;
                return false;  //Error getting EntityConnection
            }
            else
            {
                try
                {
                    cn = new WMTEntities(new EntityConnection(GetActiveTsEntityConnectionString(Metadata)));
                }
                catch 
                {
                    cn = null;
                    return false;  //Error getting EntityConnection
                }
            }

            return true;  //no errors, Entity Framework class has been filled
        }

        public static string HandleDatabaseChar(string Text)
        {
            if (string.IsNullOrWhiteSpace(Text))
                return "";

            // Encodes the text to Windows-1252 and decodes it with the default code page, so
            // characters outside Windows-1252 are substituted before any groups are read.
            string safeText = System.Text.Encoding.Default.GetString(System.Text.Encoding.GetEncoding("Windows-1252").GetBytes(Text));   //Use code page Windows-1252

            int characterIndex = 0;
            // Decodes the groups written by TranslateToSQLString. For example, "{37}" becomes byte
            // 37 and reads as '%', while "{a/b}" becomes a multi-byte character in the default
            // code page. Each group's text is replaced everywhere it occurs.
            while ((characterIndex = safeText.IndexOf('{', characterIndex)) >= 0)
            {
                int endBracketIndex = safeText.IndexOf('}', characterIndex);
                if (endBracketIndex >= 0)
                {
                    string chars = safeText.Substring(characterIndex + 1, endBracketIndex - characterIndex - 1);

                    string[] charBytes = chars.Split(new char[] { '/' });
                    byte[] bytes = new byte[charBytes.Length];
                    for (int i = 0; i < charBytes.Length; i++)
                    {
                        // Convert.ToByte throws if a part is not a number from 0 to 255.
                        bytes[i] = System.Convert.ToByte(charBytes[i]);
                    }

                    string sourceBytes = safeText.Substring(characterIndex, endBracketIndex - characterIndex + 1);

                    string TargetChar = System.Text.Encoding.Default.GetString(bytes, 0, charBytes.Length);
                    safeText = safeText.Replace(sourceBytes, TargetChar);
                }
                else
                    break;

                //increment character index to index character after the opening bracket in order to allow nested indices
                characterIndex++;

                // if character index is greater than the string length, break from while loop
                if (characterIndex > safeText.Length)
                    break;
            }


            return safeText;
        }

        public static string TranslateToSQLString(string Text)
        {
            if (string.IsNullOrWhiteSpace(Text))
                return "";

            string safeText = "";
            for (int i = 0; i < Text.Length; i++)
            {
                char myChar = Text[i];
                string myText = myChar.ToString();
                // OtherLetter characters, such as CJK ideographs, become their default-code-page
                // bytes joined by '/'.
                if (System.Char.GetUnicodeCategory(myChar) == System.Globalization.UnicodeCategory.OtherLetter)
                {
                    string bytes = string.Join("/", System.Text.Encoding.Default.GetBytes(myChar.ToString()));
                    myText = "{" + bytes + "}";
                }
                else
                {
                    // Characters in SQL_ILLEGAL_CHARS become their decimal code, so '%' becomes
                    // "{37}". '{' and '}' are in the list, so literal braces are escaped too and
                    // cannot be mistaken for groups.
                    if (SQL_ILLEGAL_CHARS.IndexOf(myChar) >= 0)
                    {
                        myText = "{" + ((int)myChar).ToString() + "}";
                    }
                }

                safeText += myText;
            }
            return safeText;
        }
    }
}

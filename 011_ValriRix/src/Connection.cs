/*
 * Describes a SQL Server connection: server, optional instance, database and a Credential. It
 * rebuilds OLE DB connection strings from these values, or builds a Connection from the active
 * connection string or a per-user registry string. The credential type is worked out lazily from
 * the Credential the first time it is read. The display text and friendly name are recomputed on
 * each read. Setters raise PropertyChanged so bound views can refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Security.Principal;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Security.AccessControl;
using ValriRix.Properties;

namespace ValriRix
{
    [DataContract()]
    public class Connection : INotifyPropertyChanged
    {
        private string _ServerName = "";

        [DataMember()]
        public string ServerName
        {
            get { return _ServerName; }
            set 
            {
                _ServerName = value;
                this.OnPropertyChanged("ServerName");
            }
        }

        private string _InstanceName = "";

        [DataMember()]
        public string InstanceName
        {
            get { return _InstanceName; }
            set
            {
                _InstanceName = value;
                this.OnPropertyChanged("InstanceName");
            }
        }

        private string _InitialCatalog = "";

        [DataMember()]
        public string InitialCatalog
        {
            get { return _InitialCatalog; }
            set
            {
                _InitialCatalog = value;
                this.OnPropertyChanged("InitialCatalog");
            }
        }

        /// <summary>
        /// When the stored user is empty, reading this fills it in and writes it back to the
        /// credential; with Windows authentication that is the current Windows identity name, e.g.
        /// a domain account name.
        /// </summary>
        [DataMember()]
        public string UserName
        {
            get 
            {
                if (string.IsNullOrEmpty(this.DatabaseCredential.User))
                {
                    if (this.DatabaseCredential.WindowsAuthentication)
                        this.DatabaseCredential.User = WindowsIdentity.GetCurrent().Name;
                    else
                        if (this.DatabaseCredential.User == "midania_user")
                            this.DatabaseCredential.User = "midania_user";
                        else
                            this.DatabaseCredential.User = this.DatabaseCredential.User;
                }
                return this.DatabaseCredential.User; 
            }
            set
            {
                this.DatabaseCredential.User = value;
                this.OnPropertyChanged("UserName");
            }
        }

        [DataMember()]
        public string Password
        {
            // When the stored password is empty, reading this writes a value back to the
            // credential: an empty string under Windows authentication, or a fixed password when
            // the user is the workgroup user name.
            get
            {
                if (string.IsNullOrEmpty(this.DatabaseCredential.Password))
                {
                    if (this.DatabaseCredential.WindowsAuthentication)
                        this.DatabaseCredential.Password = "";
                    else
                        if (this.DatabaseCredential.User == "midania_user")
                            this.DatabaseCredential.Password = "MIDANIA_PASSWORD_PLACEHOLDER";
                        else
                            this.DatabaseCredential.Password = this.DatabaseCredential.Password;
                }
                return this.DatabaseCredential.Password; 
            }
            set
            {
                this.DatabaseCredential.Password = value;
                this.OnPropertyChanged("Password");
            }
        }

        /// <summary>
        /// Stays null until first read or set. Changing DatabaseCredential later does not reset it,
        /// so the cached type can disagree with a newly assigned credential.
        /// </summary>
        private DatabaseCredentialType? _CredentialType = null;

        [DataMember()]
        public DatabaseCredentialType CredentialType
        {
            get 
            { 
                // Lazy first-time evaluation; SetCredentialType assigns through the property
                // setter, so this read also raises PropertyChanged.
                if(!this._CredentialType.HasValue)
                    SetCredentialType();
                return this._CredentialType.Value; 
            }
            set
            {
                this._CredentialType = value;
                this.OnPropertyChanged("CredentialType");
            }
        }

        /// <summary>
        /// Only written, never read back; the getter always recomputes from CredentialType.
        /// </summary>
        private string _AuthenticationToUI = "";

        public string AuthenticationToUI
        {
            // A value assigned through the setter is replaced on the next read, because the text
            // always comes from the current CredentialType via localized resources.
            get 
            { 
                string temp = "";
                switch (CredentialType)
	            {
                    case DatabaseCredentialType.Domain:
                        temp = Resources.CONNECTION_DOMAIN_AUTHENTICATION;
                        break;
                    case DatabaseCredentialType.Workgroup:
                        temp = Resources.CONNECTION_WORKGROUP_AUTHENTICATION;
                        break;
                    case DatabaseCredentialType.Custom:
                        temp = Resources.CONNECTION_CUSTOM_AUTHENTICATION;
                        break;
                    default:
                        temp = "";
                        break;
	            }
                this._AuthenticationToUI = temp;
                return temp; 
            }
            set
            {
                this._AuthenticationToUI = value;
                this.OnPropertyChanged("AuthenticationToUI");
            }
        }

        private string _FriendlyName = "";

        public string FriendlyName
        {
            // Rebuilt on every read, e.g. ServerName "srv", InitialCatalog "db" with Domain
            // credentials gives "srv/db - " followed by the domain authentication text. The
            // instance name is not included.
            get {
                this._FriendlyName = this.ServerName + "/" + this.InitialCatalog + " - " + this.AuthenticationToUI;
                return this._FriendlyName; 
            }
            set
            {
                this._FriendlyName = value;
                this.OnPropertyChanged("FriendlyName");
            }
        }

        /// <summary>
        /// Starts as a new Credential so the user, password and credential type getters have an
        /// object to read from a freshly constructed Connection.
        /// </summary>
        private Credential _DatabaseCredential = new Credential();

        [DataMember()]
        public Credential DatabaseCredential
        {
            get { return _DatabaseCredential; }
            set { 
                this._DatabaseCredential = value;
                this.OnPropertyChanged("DatabaseCredential");
            }
        }

        /// <summary>
        /// Clears the connection
        /// </summary>
        public void ClearConnection()
        {
            // Clears only location fields; the credential and the cached credential type are kept.
            this.ServerName = "";
            this.InstanceName = "";
            this.InitialCatalog = "";
        }

        /// <summary>
        /// Returns the connection string to use with a DataContext object
        /// </summary>
        /// <returns></returns>
        public string ToConnectionString(bool RemoveInvalidParametersForAspNetConnection = false)
        {
            // Starts from the active connection string, so any keys not replaced below, such as
            // the provider, carry over into the result.
            TsInterop.GetActiveDatabaseConnectionString();
            System.Data.OleDb.OleDbConnectionStringBuilder builder = new System.Data.OleDb.OleDbConnectionStringBuilder(TsInterop.ActiveDatabaseConnectionString);
            // Domain uses integrated security and drops explicit credentials. Workgroup and Custom
            // both drop integrated security and send the stored user and password.
            if (this.CredentialType == DatabaseCredentialType.Domain)
            {
                builder.Remove("Password");
                builder.Remove("User ID");
                builder.Add("Integrated Security", "SSPI");
            }
            else
            {
                builder.Remove("Integrated Security");
                builder.Add("User ID", this.DatabaseCredential.User);
                builder.Add("Password", this.DatabaseCredential.Password);
            }
            // With ServerName "srv" and InstanceName "inst" this gives "srv\inst"; with an empty
            // instance it is just "srv".
            builder.Add("server", string.IsNullOrEmpty(this.InstanceName) ? this.ServerName : this.ServerName + @"\" + this.InstanceName);
            builder.Add("database", this.InitialCatalog);
            StringBuilder sb = new StringBuilder();
            // Splits the built string on ';' and drops entries whose key before '=' is provider or
            // datatypecompatibility, in any letter case. E.g. "Provider=X;server=s;database=d"
            // becomes "server=s;database=d".
            if (RemoveInvalidParametersForAspNetConnection)
            {
                foreach (string str in builder.ToString().Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    switch (str.Split(new char[] { '=' })[0].ToLower())
                    {
                        case "provider":
                        case "datatypecompatibility":
                            break;
                        default:
                            if (sb.Length > 0)
                                sb.Append(";");

                            sb.Append(str);
                            break;
                    }
                }
            }
            else
            {
                sb = new StringBuilder(builder.ToString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the connection string to use with ASP.Net
        /// </summary>
        /// <returns></returns>
        public string ToConnectionStringForAspNet()
        {
            // Starts from an empty builder rather than the active connection string, so the result
            // holds only credential, server and database keys and no provider. The Remove calls
            // therefore find nothing to remove.
            System.Data.OleDb.OleDbConnectionStringBuilder builder = new System.Data.OleDb.OleDbConnectionStringBuilder();
            if (this.CredentialType == DatabaseCredentialType.Domain)
            {
                builder.Remove("Password");
                builder.Remove("User ID");
                builder.Add("Integrated Security", "SSPI");
            }
            else
            {
                builder.Remove("Integrated Security");
                builder.Add("User ID", this.DatabaseCredential.User);
                builder.Add("Password", this.DatabaseCredential.Password);
            }
            builder.Add("server", string.IsNullOrEmpty(this.InstanceName) ? this.ServerName : this.ServerName + @"\" + this.InstanceName);
            builder.Add("database", this.InitialCatalog);
            StringBuilder sb = new StringBuilder();
            sb = new StringBuilder(builder.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Reads the current connection from the Midania settings and returns the connection object with the information
        /// Doesn't validate the credentials, simply retrieve them
        /// If the connection isn't set using an external Midania library, returns null;
        /// </summary>
        /// <returns></returns>
        public static Connection GetCurrentConnection()
        {
            // Any exception from reading the active connection string is treated as no connection
            // configured and yields null.
            try
            {
                TsInterop.GetActiveDatabaseConnectionString();
            }
            catch (Exception) 
            {
                return null;
            }
            // Property values here are read with an empty second argument; the registry overload
            // passes its connection string there instead.
            string server = TsInterop.GetConnectionStringPropertyValue("server", "");
            // A blank server means no connection is configured. Otherwise the server value is
            // split at the backslash into server and instance names, and Windows authentication is
            // taken from an Integrated Security value other than False or No.
            if (string.IsNullOrWhiteSpace(server))
                return null;
            else
                return new Connection
                {
                    ServerName = server.Split(new char[] {'\\' })[0],
                    InstanceName = server.Contains(@"\") ? server.Split(new char[] { '\\' })[1] : "",
                    InitialCatalog = TsInterop.GetConnectionStringPropertyValue("database", ""),
                    DatabaseCredential = { WindowsAuthentication = IsIntegratedSecurity(TsInterop.GetConnectionStringPropertyValue("Integrated Security", "")),
                        User = TsInterop.GetConnectionStringPropertyValue("User ID", ""),
                        Password = TsInterop.GetConnectionStringPropertyValue("Password", "") },
                };
        }

        /// <summary>
        /// Reads the current connection from the Midania Registry settings for the specified user
        /// and returns the connection object with the information
        /// Doesn't validate the credentials, simply retrieve them
        /// </summary>
        /// <param name="UserSID">The user SID to evaluate. If empty returns the current logged in user settings</param>
        /// <returns></returns>
        public static Connection GetCurrentConnection(string UserSID)
        {
            // An empty or null SID falls back to the active connection of the current process.
            if (string.IsNullOrEmpty(UserSID))
                return GetCurrentConnection();             

            // Reads the stored connection string for this SID; an empty result, or one without a
            // server value, gives null.
            string connectionString = Registry.GetConfigurationStringFromRegistry(
                Registry.TSTORE_SVR_CFG_REC,
                UserSID);

            if (string.IsNullOrEmpty(connectionString))
                return null;
            string server = TsInterop.GetConnectionStringPropertyValue("server", connectionString);
            if (string.IsNullOrWhiteSpace(server))
                return null;
            else
                return new Connection
                {
                    ServerName = server.Split(new char[] { '\\' })[0],
                    InstanceName = server.Contains(@"\") ? server.Split(new char[] { '\\' })[1] : "",
                    InitialCatalog = TsInterop.GetConnectionStringPropertyValue("database", connectionString),
                    DatabaseCredential = { WindowsAuthentication = IsIntegratedSecurity(TsInterop.GetConnectionStringPropertyValue("Integrated Security", connectionString)),
                        User = TsInterop.GetConnectionStringPropertyValue("User ID", connectionString),
                        Password = TsInterop.GetConnectionStringPropertyValue("Password", connectionString) }
                };
        }

        /// <summary>
        /// Transfers the data of this object to the connection object given in the target.
        ///  Useful for cloning purpusores
        /// </summary>
        /// <param name="Target"></param>
        public void TranferData(Connection Target)
        {
            // Assigns the same Credential object, so both connections share one credential and
            // later changes through either show in both.
            Target.DatabaseCredential = this.DatabaseCredential;
            // Must come after the credential assignment so the type is computed from the source's
            // credential and not the target's old one.
            Target.SetCredentialType();
            Target.ServerName = this.ServerName;
            Target.InstanceName = this.InstanceName;
            Target.InitialCatalog = this.InitialCatalog;
            // Reading this.UserName and this.Password can fill in defaults, and the writes go into
            // the shared credential, raising UserName and Password changes on the target.
            Target.UserName = this.UserName;
            Target.Password = this.Password;
        }

        /// <summary>
        /// Updates the current credential type based on the credential information
        /// </summary>
        private void SetCredentialType()
        {
            // Windows authentication takes precedence over the user name. Only the exact,
            // case-sensitive name "midania_user" counts as workgroup; anything else, including
            // empty, is custom. Setting through the property raises PropertyChanged.
            if (DatabaseCredential.WindowsAuthentication)
                CredentialType = DatabaseCredentialType.Domain;
            else
                if (DatabaseCredential.User == "midania_user")
                    CredentialType = DatabaseCredentialType.Workgroup;
                else
                    CredentialType = DatabaseCredentialType.Custom;
        }

        /// <summary>
        /// Any non-blank value other than "false" or "no" (trimmed, case-insensitive) counts as
        /// integrated security. E.g. "SSPI", "True" and "yes" give true; " No " and an empty string
        /// give false.
        /// </summary>
        private static bool IsIntegratedSecurity(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return false;
            string v = value.Trim();
            return !string.Equals(v, "false", StringComparison.OrdinalIgnoreCase)
                && !string.Equals(v, "no", StringComparison.OrdinalIgnoreCase);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises only when at least one handler is subscribed; a Connection without listeners just
        /// updates its fields.
        /// </summary>
        private void OnPropertyChanged(String property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
    }
}

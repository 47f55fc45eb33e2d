using System.Data.SqlClient;
using System.Data.Common;

namespace MidaNia.Data.Security
{
    // Out-of-the-box credentials to be used with the Workgroup Shipment
    public class WorkgroupSqlSrvCredentials : ISqlSrvCredentials
    {
        /// <summary>
        /// Fixed credentials that must match the login created by InstallMgr.InstallCreateWgUser.
        /// The setters ignore their input.
        /// </summary>
        public string Password
        {
            get { return "WORKGROUP_PASSWORD_PLACEHOLDER"; }
            set { /* do-nothing */ }
        }

        public string Username
        {
            get { return "midania_user"; }
            set { /* do-nothing */ }
        }

        public string PersistToAdoConnectionString(string srcConnectionStr)
        {
            string persistedConnectionStr = "";
            
            // The OLE DB string is only edited as text, so the general builder does it; it also runs
            // where System.Data.OleDb is not implemented (Mono).
            DbConnectionStringBuilder connBuilder;
            connBuilder = new DbConnectionStringBuilder { ConnectionString = srcConnectionStr };
            
            // The key is removed before the user and password are added, so a SQL login is used
            // instead of the Windows identity.
            connBuilder.Remove("Integrated Security");
			connBuilder.Add("User ID", Username);
			connBuilder.Add("Password", Password);
            
			persistedConnectionStr = connBuilder.ConnectionString;
			
			return persistedConnectionStr;
        }

        public string PersistToAdoNetConnectionString(string srcConnectionStr)
        {
            string persistedConnectionStr = "";
		    
            SqlConnectionStringBuilder connBuilder;
            connBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder(srcConnectionStr);

            // Without this, SqlClient ignores UserID and Password.
            connBuilder.IntegratedSecurity = false;
			connBuilder.UserID = Username;
			connBuilder.Password = Password;
            
			persistedConnectionStr = connBuilder.ConnectionString;
			
			return persistedConnectionStr;
        }
    }

}

using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;

namespace MidaNia.Data.Security
{
    /// <summary>
    /// We expect the user to be prompted for login and password details at an appropriate time, so
    /// these would be specified by that process.
    /// </summary>
    public class CustomSqlSrvCredentials : ISqlSrvCredentials
    {
        #region Private Fields

        /// <summary>
        /// Both fields start empty, not null, so an unset value gives an empty login rather than a
        /// null reference.
        /// </summary>
        private string password = "";
        private string username = "";

        #endregion Private Fields

        #region ISqlSrvCredentials Members

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public string Username
        {
            get { return username; }
            set { username = value; }
        }

        public string PersistToAdoConnectionString(string srcConnectionStr)
        {
            string persistedConnectionStr = "";

            // The OLE DB string is only edited as text, so the general builder does it; it also runs
            // where System.Data.OleDb is not implemented (Mono).
            DbConnectionStringBuilder connBuilder;
            connBuilder = new DbConnectionStringBuilder { ConnectionString = srcConnectionStr };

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

            connBuilder.IntegratedSecurity = false;
            connBuilder.UserID = Username;
            connBuilder.Password = Password;

            persistedConnectionStr = connBuilder.ConnectionString;

            return persistedConnectionStr;
        }

        #endregion ISqlSrvCredentials Members
    }

}

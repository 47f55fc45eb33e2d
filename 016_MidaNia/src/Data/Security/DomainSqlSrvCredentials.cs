namespace MidaNia.Data.Security
{
    /// <summary>
    /// Class that defines the security context of the current Windows AD user.
    /// </summary>
    public class DomainSqlSrvCredentials : ISqlSrvCredentials
    {
        public string Password
        {
            get
            {
                return "";
            }
            // Ignored, because Windows logins send no password.
            set { } // fake setter.
        }

        public string Username
        {
            get
            {
                string result = "";
                result = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
                return result;
            }
            set { } // fake setter.
        }

        /// <summary>
        /// Any SQL login in the string is removed, and SSPI Windows authentication is set for OLE
        /// DB.
        /// </summary>
        public string PersistToAdoConnectionString( string srcConnectionStr )
        {
            string result = "";
            // The OLE DB string is only edited as text, so the general builder does it; it also runs
            // where System.Data.OleDb is not implemented (Mono).
            System.Data.Common.DbConnectionStringBuilder ocb = new System.Data.Common.DbConnectionStringBuilder { ConnectionString = srcConnectionStr };
            ocb.Remove( "User ID" );
            ocb.Remove( "Password" );
            ocb.Add( "Integrated Security", "SSPI" );
            result = ocb.ConnectionString;
            return result;
        }

        public string PersistToAdoNetConnectionString( string srcConnectionStr )
        {
            string result = "";
            System.Data.SqlClient.SqlConnectionStringBuilder ocb = new System.Data.SqlClient.SqlConnectionStringBuilder( srcConnectionStr );
            ocb.Remove( "User ID" );
            ocb.Remove( "Password" );
            // Removing the SQL login first leaves only the Windows identity in the result,
            // whatever the source string held.
            ocb.IntegratedSecurity = true;
            result = ocb.ConnectionString;
            return result;
        }
    }
}

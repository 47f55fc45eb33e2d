using System;
using System.Security;


namespace MidaNia.Data.Security
{
    ////////////////////////////////////////////////////////////////////////////
    // Factory class to create the MidaNia database server security
    // credentials from the registry database connection string
    ////////////////////////////////////////////////////////////////////////////
    public class SqlSrvCredentialsFactory
    {
        //////////////////////////////////////////////////////////////////////////
        // Function name: GetCredentialsFromConnectionStr
        // Description:   Create and return the correct security credentials
        //                object based on the MidaNia database connection
        //                string
        // Return type:   ISqlSrvCredentials
        //                  Returns a security credentials object
        //                  specific to the type of security specified in the Tool
        //                  Store database connection string.
        // Argument:      String connectionString
        //                  The database connection string retrieved in
        //                  association with this database.
        //////////////////////////////////////////////////////////////////////////

        public static ISqlSrvCredentials GetCredentialsFromConnectionStr(string connectionString)
        {
            ISqlSrvCredentials credentials = null;

            // Query the connection string to determine its security type
            // The OLE DB string is only read as text, so the general builder does it; it also runs
            // where System.Data.OleDb is not implemented (Mono).
            System.Data.Common.DbConnectionStringBuilder dbConnStringBuilder = 
                new System.Data.Common.DbConnectionStringBuilder { ConnectionString = connectionString };

            // Domain credentials are selected unless "Integrated Security" is explicitly
            // set to False or No.
            if (IsIntegratedSecurity(dbConnStringBuilder))
            {
                // Create domain security credentials 
                credentials = new DomainSqlSrvCredentials();
            }
            else if (dbConnStringBuilder.ContainsKey("User ID"))
            {
                // Retrieve user id and password from connection string because they are valid
                string username = "";
                string password = "";

                // A missing Password key leaves the password as an empty string.
                username = (string)dbConnStringBuilder["User ID"];
                if (dbConnStringBuilder.ContainsKey("Password"))
                {
                    password = (string)dbConnStringBuilder["Password"];
                }
                // Test for the load of workgroup-type credentials for the WG user
                if (("midania_user" == username)
                    && (new WorkgroupSqlSrvCredentials().Password == password))
                {
                    // Create workgroup security credentials 
                    credentials = new WorkgroupSqlSrvCredentials();
                }
                else
                {
                    // Create custom security credentials 
                    credentials = new CustomSqlSrvCredentials();
                    credentials.Username = username;
                    credentials.Password = password;
                }
            }
            else
            {
                // Neither integrated nor custom security found in connection string: throw error
                throw new SecurityException(System.String.Format(
                        MidaNia.Properties.Resources.TSDS_CORRUPT_SECURITY_IN_TS_CONF, connectionString));
            }
            return (credentials);
        }

        private static bool IsIntegratedSecurity(System.Data.Common.DbConnectionStringBuilder builder)
        {
            if (!builder.ContainsKey("Integrated Security"))
            {
                return false;
            }
            string value = Convert.ToString(builder["Integrated Security"]).Trim();
            return !(String.Equals(value, "False", StringComparison.OrdinalIgnoreCase)
                || String.Equals(value, "no", StringComparison.OrdinalIgnoreCase));
        }
    }
}

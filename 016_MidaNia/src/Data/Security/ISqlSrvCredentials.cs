/*
 * Credentials contract whose implementations rewrite OLE DB or SqlClient connection strings to log
 * in with Username and Password instead of integrated security.
 */
namespace MidaNia.Data.Security
{
    public interface ISqlSrvCredentials
    {
        string Password { get; set; }

        string Username { get; set; }

        string PersistToAdoConnectionString(string srcConnectionStr);

        string PersistToAdoNetConnectionString(string srcConnectionStr);
    }
}

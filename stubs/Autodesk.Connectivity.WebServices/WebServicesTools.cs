// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.WebServicesTools: the credentials and the
// WebServiceManager that signs in and hands out the services, here against the local VaultStore.
using Autodesk.Connectivity.WebServices;

namespace Autodesk.Connectivity.WebServicesTools
{
    public interface IWebServiceCredentials
    {
        string ServerIdentities { get; }
        string VaultName { get; }
    }

    public class UserPasswordCredentials : IWebServiceCredentials
    {
        /// <summary>
        /// readOnly is dropped in this stub, unlike the SDK, where a read-only sign-in is made when
        /// it is true.
        /// </summary>
        public UserPasswordCredentials(string server, string vault, string userName, string password, bool readOnly)
        {
            ServerIdentities = server;
            VaultName = vault;
            UserName = userName;
            Password = password;
        }

        public string ServerIdentities { get; private set; }
        public string VaultName { get; private set; }
        public string UserName { get; private set; }
        public string Password { get; private set; }
    }

    public class WinAuthCredentials : IWebServiceCredentials
    {
        /// <summary>
        /// Here too readOnly is dropped.
        /// </summary>
        public WinAuthCredentials(string server, string vault, bool readOnly)
        {
            ServerIdentities = server;
            VaultName = vault;
        }

        public string ServerIdentities { get; private set; }
        public string VaultName { get; private set; }
    }

    /// <summary>Signs in when made; a refused sign-in throws the server's fault.</summary>
    public class WebServiceManager
    {
        public WebServiceManager(IWebServiceCredentials credentials)
        {
            VaultStore store = VaultStore.Open(credentials.ServerIdentities, credentials.VaultName);
            UserPasswordCredentials userPassword = credentials as UserPasswordCredentials;
            SecurityHeader header = userPassword != null
                ? store.SignIn(userPassword.UserName, userPassword.Password, false)
                : store.SignIn(null, null, true);

            SecurityService = new SecurityService { SecurityHeader = header };
            DocumentService = new DocumentService(store, header);
            AdminService = new AdminService(store, header);
        }

        public SecurityService SecurityService { get; private set; }
        public DocumentService DocumentService { get; private set; }
        public AdminService AdminService { get; private set; }
    }
}

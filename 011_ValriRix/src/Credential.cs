/*
 * Serializable holder for database credentials: a Windows-authentication flag plus an explicit
 * user name and password.
 */
using System.Security.Principal;
using System.Runtime.Serialization;

namespace ValriRix
{
    [DataContract()]
    public class Credential
    {
        [DataMember()] 
        public bool WindowsAuthentication { get; set; }
        [DataMember()] 
        public string User { get; set; }
        [DataMember()] 
        public string Password { get; set; }
    }
}

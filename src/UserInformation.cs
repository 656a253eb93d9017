/*
 * Holds a user's login flag, name, role and passphrase as plain read-write properties.
 */
using Link.Cob.LinkInterfaces;

namespace Link.Cob.NonSafe.Utility
{
    public class UserInformation
    {
        /// <summary>
        /// Stays false until a caller sets it.
        /// </summary>
        public bool IsUserLogin { get; set; }
        public string UserName { get; set; }
        public UserRoles UserRole { get; set; }

        public string CABPassphrase { get; set; }

    }
}

// Stand-in for ADMINACCOUNTINFOLib, the COM type library of the OS account service, which can't be
// had here: it reads this machine's own account instead.
using System;

namespace ADMINACCOUNTINFOLib
{
    public class CAdminAccountInfo
    {
        /// <summary>
        /// This machine's domain and user name; the account's password is not readable here, so it
        /// comes back empty.
        /// </summary>
        public void GetOSAdminAccountInfoEx(out string domain, out string user, out string password)
        {
            domain = Environment.UserDomainName;
            user = Environment.UserName;
            password = "";
        }
    }
}

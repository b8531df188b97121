/*
 * Login contract: it lists the system users, checks a user with a password, and logs in by domain,
 * each login reporting success as a bool.
 */
using System.Collections.Generic;
using elmeTia.Utilities.User.Utilities;

namespace elmeTia.Controls.Login.Utilities.LoginManager
{
    public interface I_LoginManager
    {
        IEnumerable<I_LoginUser> GetSystemUserList();
        bool Login(I_LoginUser vrpUser, string vrpPassword);
        bool LoginByDomain();
    }
}

/*
 * Authenticates users of one system type, fixed at construction. It lists active users of that
 * type, checks a chosen user's password against the stored encrypted one, or matches the Windows
 * account name to a user's domain login. A successful login stores the user in
 * Cl_ProgramProperties.User; a failed one leaves that property untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using elmeTia.Utilities;
using elmeTia.Utilities.MultiSystem.Utilities;
using elmeTia.Utilities.Security;
using elmeTia.Utilities.User.Entity;
using elmeTia.Utilities.User.Utilities;

namespace elmeTia.Controls.Login.Utilities.LoginManager
{
    public class Cl_LoginManager : I_LoginManager
    {
        private readonly E_SystemType vrcSystemType;

        public Cl_LoginManager(E_SystemType vrpSystemType)
        {
            vrcSystemType = vrpSystemType;
        }

        public IEnumerable<I_LoginUser> GetSystemUserList() => ClE_ElmeTiaUser.Select("Active and SystemType = @p0", (int)vrcSystemType);

        public bool Login(I_LoginUser vrpUser, string vrpPassword)
        {
            var vrlPassword = new Cl_DatabaseManager().ExecuteScalar("select Password from tb_usr_User where Id = @p0", vrpUser.Id) as string;
            // A null result, meaning no row or no stored password, counts as an empty string. Such
            // a user therefore logs in only with an empty password.
            if ((vrlPassword == null ? string.Empty : Cl_DataEncryption.DecryptText(vrlPassword)) != vrpPassword)
                return false;
            Cl_ProgramProperties.User = vrpUser;
            return true;
        }

        public bool LoginByDomain()
        {
            // When the domain name equals the machine name the account is local, so domain login
            // is refused before any lookup.
            if (string.Equals(Environment.UserDomainName, Environment.MachineName, StringComparison.OrdinalIgnoreCase))
                return false;
            var vrlUser = ClE_ElmeTiaUser.Select("Active and SystemType = @p0 and DomainLogin = @p1", (int)vrcSystemType, Environment.UserName).FirstOrDefault();
            if (vrlUser != null)
                Cl_ProgramProperties.User = vrlUser;
            return vrlUser != null;
        }
    }
}

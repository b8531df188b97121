using System;
using System.Collections.Generic;
using System.Linq;
using elmeTia.Utilities;
using elmeTia.Utilities.Security;
using elmeTia.Utilities.User.Entity;
using elmeTia.Utilities.User.Utilities;

namespace elmeTia.Controls.Login.Utilities.LoginManager
{
    public class Cl_LoginManager : I_LoginManager
    {
        public IEnumerable<I_LoginUser> GetSystemUserList() => ClE_ElmeTiaUser.Select("Active");

        public bool Login(I_LoginUser vrpUser, string vrpPassword)
        {
            var vrlPassword = new Cl_DatabaseManager().ExecuteScalar("select Password from tb_usr_User where Id = @p0", vrpUser.Id) as string;
            if ((vrlPassword == null ? string.Empty : Cl_DataEncryption.DecryptText(vrlPassword)) != vrpPassword)
                return false;
            Cl_ProgramProperties.User = vrpUser;
            return true;
        }

        public bool LoginByDomain()
        {
            var vrlUser = ClE_ElmeTiaUser.Select("Active and DomainLogin = @p0", Environment.UserName).FirstOrDefault();
            if (vrlUser != null)
                Cl_ProgramProperties.User = vrlUser;
            return vrlUser != null;
        }
    }
}

// Zastępstwo System.DirectoryServices.AccountManagement (domena Windows, której tu nie ma): odpowiada z kont tej maszyny (/etc/passwd).
using System;
using System.IO;
using System.Linq;

namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType { Machine, Domain }

    public enum IdentityType { SamAccountName }

    public class PrincipalContext : IDisposable
    {
        /// <summary>
        /// The context type is ignored and nothing is opened, unlike the library, which binds to
        /// the machine or domain store.
        /// </summary>
        public PrincipalContext(ContextType vrpContextType)
        {
        }

        public void Dispose()
        {
        }
    }

    public class UserPrincipal
    {
        public string Name { get; private set; }

        public static UserPrincipal FindByIdentity(PrincipalContext vrpContext, IdentityType vrpIdentityType, string vrpIdentity)
        {
            var vrlAccount = File.ReadAllLines("/etc/passwd").Select(l => l.Split(':')).FirstOrDefault(a => a[0] == vrpIdentity);
            if (vrlAccount == null)
                return null;
            var vrlFullName = vrlAccount[4].Split(',')[0];
            return new UserPrincipal { Name = vrlFullName.Length > 0 ? vrlFullName : vrlAccount[0] };
        }
    }
}

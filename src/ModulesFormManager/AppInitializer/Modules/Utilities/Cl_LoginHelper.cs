/*
 * Keeps the system type given at construction and creates a new login manager for it on each
 * GetLoginManager call.
 */
using elmeTia.Controls.Login.Utilities.LoginManager;
using elmeTia.Utilities.MultiSystem.Utilities;

#pragma warning disable 1591
namespace elmeTia.Controls.ModulesFormManager.AppInitializer.Modules.Utilities {
    public class Cl_LoginHelper {
        private readonly E_SystemType vrcSystemType;

        public Cl_LoginHelper(E_SystemType vrpSystemType) {
            vrcSystemType = vrpSystemType;
        }

        public I_LoginManager GetLoginManager() => new Cl_LoginManager(vrcSystemType);
    }
}
#pragma warning restore 1591

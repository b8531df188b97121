/*
 * Program module that the directory loader can discover. It declares a single license for one
 * system type and returns a common object created once in a static field and shared by all
 * instances.
 */
using System.Collections.Generic;
using elmeTia.Controls.ModulesFormManager.ModulesLoader.Loader.DirectoryModulesLoader;
using elmeTia.Utilities;
using elmeTia.Utilities.License;
using elmeTia.Utilities.MultiSystem.Utilities;

#pragma warning disable 1591
namespace elmeTia.Controls.ModulesFormManager {
    public class Cl_ElmeTiaProgramModule : I_ProgramModule {
        private static readonly I_Common vrcCommon = new Cl_Common();

        public IEnumerable<Cl_License> GetLicenses() => new[] { new Cl_License { System = E_SystemType.Navireo, LicenseName = "elmeTia" } };

        public I_Common GetCommonObject() => vrcCommon;
    }
}
#pragma warning restore 1591

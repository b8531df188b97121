/*
 * Loads the saved configuration, stores the program id of vrcCommon.CurrentLicense in it and saves
 * it back, then takes one progress step and finishes. CurrentLicense must already be available
 * when this runs. Cl_LicenseModule.SaveConfigProgramId does the same load, update and save.
 */
using elmeTia.Controls.ModulesFormManager.ModulesFactory;
using elmeTia.Utilities;

#pragma warning disable 1591
namespace elmeTia.Controls.ModulesFormManager.AppInitializer.Modules {
    public class Cl_ConfigProgramIdSaverModule : Cl_BaseModule {
        private readonly I_Common vrcCommon;

        public Cl_ConfigProgramIdSaverModule(I_Progress vrpProgress, I_Common vrpCommon) : base(vrpProgress) {
            vrcCommon = vrpCommon;
        }

        public override void Execute() {
            var vrlConfigSupervisor = Cl_ApplicationMainFactory.GetModulesFactory().GetConfigSupervisor();
            var vrlConfigFile = vrlConfigSupervisor.LoadConfig();
            vrlConfigFile.ProgramId = vrcCommon.CurrentLicense.ProgramId;
            vrlConfigSupervisor.SaveConfig(vrlConfigFile);
            IncrementProgress();
            AfterModuleExecuted();
        }

        public override string ModuleDisplayText {
            get {
                return "Zapis konfiguracji licencji";
            }
        }
    }
}
#pragma warning restore 1591

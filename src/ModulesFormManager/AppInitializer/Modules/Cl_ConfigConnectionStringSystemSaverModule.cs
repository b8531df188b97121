/*
 * Writes a fresh configuration built by the config supervisor from the current
 * Cl_Connection.ConnectionString and the program version, and stores the system type from
 * Cl_ProgramProperties in it. It then takes one progress step and finishes.
 */
using System;
using elmeTia.Controls.ModulesFormManager.ModulesFactory;
using elmeTia.Utilities;

#pragma warning disable 1591
namespace elmeTia.Controls.ModulesFormManager.AppInitializer.Modules {
    public class Cl_ConfigConnectionStringSystemSaverModule : Cl_BaseModule {
        private readonly I_Common vrcCommon;

        public Cl_ConfigConnectionStringSystemSaverModule(I_Progress vrpProgress, I_Common vrpCommon) : base(vrpProgress) {
            vrcCommon = vrpCommon;
        }

        public override void Execute() {
            var vrlConfigSupervisor = Cl_ApplicationMainFactory.GetModulesFactory().GetConfigSupervisor();
            var vrlConfigFile = vrlConfigSupervisor.CreateConfig(Cl_Connection.ConnectionString, vrcCommon.ProgramVersion);
            vrlConfigFile.SystemType = Cl_ProgramProperties.SystemType;

            // A null or empty program connection string is not copied, which leaves whatever value
            // CreateConfig produced.
            if (!String.IsNullOrEmpty(Cl_Connection.ProgramConnectionString)) {
                vrlConfigFile.ProgramConnectionString = Cl_Connection.ProgramConnectionString;
            }
            // Saving happens only after all fields are set, so the file is written once.
            vrlConfigSupervisor.SaveConfig(vrlConfigFile);
            IncrementProgress();
            AfterModuleExecuted();
        }

        public override string ModuleDisplayText {
            get {
                return "Zapis konfiguracji bazy";
            }
        }
    }
}
#pragma warning restore 1591

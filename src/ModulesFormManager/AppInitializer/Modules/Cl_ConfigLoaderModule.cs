/*
 * Loads the saved configuration and checks that it holds both a system type and a connection
 * string. If so, it applies them, plus an optional program connection string, through
 * Cl_Initializer and logs the loaded system. A configuration lacking either value is deleted
 * instead of being partly applied. Both paths take one progress step and finish.
 */
using System;
using elmeTia.Controls.ModulesFormManager.ModulesFactory;
using elmeTia.Utilities;
using elmeTia.Utilities.Initializer;
using elmeTia.Utilities.Log.AppFrameLogger;

#pragma warning disable 1591
namespace elmeTia.Controls.ModulesFormManager.AppInitializer.Modules {
    public class Cl_ConfigLoaderModule : Cl_BaseModule {
        private readonly I_Common vrcCommon;
        private readonly Cl_Initializer vrcInitializer = new Cl_Initializer();

        public Cl_ConfigLoaderModule(I_Progress vrpProgress, I_Common vrpCommon) : base(vrpProgress) {
            vrcCommon = vrpCommon;
        }

        public override void Execute() {
            var vrlConfigSupervisor = Cl_ApplicationMainFactory.GetModulesFactory().GetConfigSupervisor();
            var vrlConfigFile = vrlConfigSupervisor.LoadConfig();

            // Both values are needed together: a connection string without a system type, or a
            // system type without a connection string, sends the config to DeleteConfig.
            if (vrlConfigFile.SystemType.HasValue && vrlConfigFile.ConnectionString != null) {
                vrcInitializer.InitializeConnectionString(vrlConfigFile.ConnectionString);
                vrcInitializer.InitializeSystemType(vrlConfigFile.SystemType.Value);

                if (vrlConfigFile.ProgramConnectionString != null) {
                    vrcInitializer.InitializeProgramConnectionString(vrlConfigFile.ProgramConnectionString, false);
                }

                Cl_AppFrameLogger.Logger.Info(String.Format("Załadowano connectionstring. System {0}", vrlConfigFile.SystemType.Value));
            } else {
                vrlConfigSupervisor.DeleteConfig();
            }
            IncrementProgress();
            AfterModuleExecuted();
        }

        public override string ModuleDisplayText {
            get {
                return "Łączenie z bazą danych";
            }
        }
    }
}
#pragma warning restore 1591

/*
 * Marks the program as a desktop application by setting Cl_ProgramProperties.IsDesktopApplication,
 * then takes one progress step and finishes.
 */
using elmeTia.Utilities;

#pragma warning disable 1591
namespace elmeTia.Controls.ModulesFormManager.AppInitializer.Modules {
    public class Cl_DesktopAppInitModule : Cl_BaseModule {
        public Cl_DesktopAppInitModule(I_Progress vrpProgress) : base(vrpProgress) {
        }

        public override void Execute() {
            Cl_ProgramProperties.IsDesktopApplication = true;
            IncrementProgress();
            AfterModuleExecuted();
        }

        public override string ModuleDisplayText {
            get {
                return "Inicjowanie aplikacji desktopowej";
            }
        }
    }
}
#pragma warning restore 1591

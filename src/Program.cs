/*
 * Application entry point: the splash form owns the message loop, and once it is first shown,
 * Start builds the main modules form and gives the splash a program loader and seven startup
 * modules to execute. The same loader also goes to the startup factory and to several modules, and
 * the common object goes to the main form and two modules. When the splash raises ModulesExecuted,
 * it hides and the main form appears. Closing the main form closes the splash, which ends
 * Application.Run.
 */
using System;
using System.Windows.Forms;
using elmeTia.Controls.ModulesFormManager.AppInitializer.Modules;
using elmeTia.Controls.ModulesFormManager.ModulesFactory;
using elmeTia.Controls.ModulesFormManager.ModulesForm.View;
using elmeTia.Controls.ModulesFormManager.ModulesLoader.Loader.DirectoryModulesLoader;
using elmeTia.Controls.ModulesFormManager.Splash.View;

#pragma warning disable 1591
namespace elmeTia.Controls.ModulesFormManager {
    public static class Program {
        [STAThread]
        public static void Main() {
            Application.EnableVisualStyles();
            var vrlSplash = new Frm_ModulesSplash();
            // Running Start from Shown lets the splash appear on screen before the modules do
            // their work.
            vrlSplash.Shown += (s, e) => Start(vrlSplash);
            Application.Run(vrlSplash);
        }

        internal static Frm_Modules Start(Frm_ModulesSplash vrpSplash) {
            var vrlCommon = new Cl_ElmeTiaProgramModule().GetCommonObject();
            var vrlProgramGetter = new Cl_DirectoryModulesLoader(vrpSplash);
            var vrlMain = new Frm_Modules(vrlCommon);
            var vrlStartupFactory = Cl_ApplicationMainFactory.GetModulesFactory().StartupFactory;
            vrlStartupFactory.MainProgramGetter = vrlProgramGetter;
            vrpSplash.ModulesExecuted += (s, e) => {
                vrpSplash.Hide();
                vrlMain.FormClosed += (o, a) => vrpSplash.Close();
                vrlMain.Show();
            };
            vrpSplash.Execute(vrlProgramGetter,
                new Cl_ConfigLoaderModule(vrpSplash, vrlCommon),
                new Cl_DesktopAppInitModule(vrpSplash),
                new Cl_LicenseCheckerModule(vrpSplash, vrlProgramGetter),
                (Cl_BaseModule)vrlStartupFactory.GetChooseDatabaseModule(vrpSplash, vrlCommon),
                new Cl_LicenseModule(vrpSplash, vrlProgramGetter),
                new Cl_ConfigProgramIdSaverModule(vrpSplash, vrlCommon),
                new Cl_LoginModule(vrpSplash, vrlMain, vrlProgramGetter));
            return vrlMain;
        }
    }
}
#pragma warning restore 1591

/*
 * Runs the database-selection step of application start-up. When Cl_Connection.ConnectionString is
 * already set, Execute finishes at once: it shows nothing and runs no submodules. Otherwise it
 * puts a UC_DatabaseSelector on the splash view, and the rest happens in event handlers. A
 * successful selection sets the connection string and system type through Cl_Initializer, removes
 * the selector, runs the registered submodules in order and then finishes. The exit button ends
 * the application through the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using elmeTia.Controls.ModulesFormManager.AppInitializer.Modules;
using elmeTia.Controls.ModulesFormManager.DatabaseSelector.Interface;
using elmeTia.Controls.ModulesFormManager.DatabaseSelector.Model;
using elmeTia.Controls.ModulesFormManager.DatabaseSelector.View;
using elmeTia.Controls.ModulesFormManager.ModulesLoader.Loader.DirectoryModulesLoader;
using elmeTia.Controls.ModulesFormManager.Splash.Interface;
using elmeTia.Utilities;
using elmeTia.Utilities.Initializer;
using elmeTia.Utilities.MultiSystem.Utilities;

#pragma warning disable 1591
namespace elmeTia.Controls.ModulesFormManager.AppInitializer.Modules {
    public class Cl_ChooseDatabaseModule : Cl_BaseModule, I_ChooseDatabaseModule {
        private readonly I_ModulesSplashView vrcView;
        private readonly I_MainProgramGetterModule vrcMainProgramGetterModule;
        private readonly bool vrcAnotherConn;

        /// <summary>
        /// Submodules added with AddSubmodule run only after a database is chosen through the
        /// selector, never on the early-finish path in Execute.
        /// </summary>
        private readonly List<I_StartAppModule> vrcSubModules = new List<I_StartAppModule>();
        private readonly Cl_Initializer vrcInitializer = new Cl_Initializer();

        public Cl_ChooseDatabaseModule(I_ModulesSplashView vrpModulesSplashView, I_MainProgramGetterModule vrpMainProgramGetterModule, bool vrpAnotherConn = false) : base(vrpModulesSplashView) {
            vrcView = vrpModulesSplashView;
            vrcMainProgramGetterModule = vrpMainProgramGetterModule;
            DatabaseSelected = false;
            vrcAnotherConn = vrpAnotherConn;
        }

        public override void Execute() {
            if (Cl_Connection.ConnectionString == null) {
                var vrlDatabaseSelector = new UC_DatabaseSelector();
                // The selector is offered the distinct System values of every license of every
                // loaded program. For example, licenses for systems X and Y in one program and Y
                // in another give X and Y.
                var vrlFoundLicenses = vrcMainProgramGetterModule.Programs
                .SelectMany(p => p.Module.GetLicenses().Select(l => l.System))
                .Distinct();
                vrlDatabaseSelector.SetLicenses(vrlFoundLicenses);
                vrlDatabaseSelector.DatabaseSelected += vruDatabaseSelector_DatabaseSelected;
                vrlDatabaseSelector.ButtonExitAppClicked += vruDatabaseSelector_ButtonExitAppClicked;
                vrlDatabaseSelector.SetErrorShower(vrcView);
                vrcView.AddUserControl(vrlDatabaseSelector);
                IncrementProgress();
            } else {
                AfterModuleExecuted();
            }
        }

        private void vruDatabaseSelector_ButtonExitAppClicked(object sender, EventArgs e) {
            vrcView.ExitApplication();
        }

        private void vruDatabaseSelector_DatabaseSelected(object sender, EventArgs e) {
            // Any exception, including one thrown by a submodule, is shown as an error on the
            // view. The selector is removed only after both initializers succeed, so a failure
            // there leaves it on screen for another try.
            try {
                var vrlDatabaseSelector = (UC_DatabaseSelector)sender;
                vrcInitializer.InitializeConnectionString(vrlDatabaseSelector.ConnectionString);
                vrcInitializer.InitializeSystemType(vrlDatabaseSelector.CompanySelector.SelectedCompany.SystemType);

                vrcView.RemoveUserControl(vrlDatabaseSelector);
                IncrementProgress();

                ExecuteSubmodules();
                IncrementProgress();
                AfterModuleExecuted();
            } catch (Exception ex) {
                ((I_ErrorShower)vrcView).ShowError(ex.Message);
            }
        }

        private void ExecuteSubmodules() {
            foreach (var vrlModule in vrcSubModules) {
                vrlModule.Execute();
            }
        }

        /// <summary>
        /// Returns this so calls can be chained while building the module.
        /// </summary>
        public Cl_ChooseDatabaseModule AddSubmodule(I_StartAppModule vrpModule) {
            vrcSubModules.Add(vrpModule);
            return this;
        }

        public override int ProgressCount {
            get {
                // One step in Execute plus two in the selection handler make the 3, and each
                // submodule adds its own count. For example, two submodules with counts 1 and 2
                // give 6.
                return 3 + vrcSubModules.Sum(m => m.ProgressCount);
            }
        }

        public override string ModuleDisplayText {
            get {
                return "Wybór bazy danych";
            }
        }

        public bool DatabaseSelected {
            get;
            private set;
        }
    }
}
#pragma warning restore 1591

/*
 * Makes sure the single loaded program has a valid license before start-up continues. Execute
 * first tries the license recorded under the config's ProgramId. If that license is valid, it is
 * saved, shown on the splash view and handed to the common object, and the module finishes.
 * Otherwise a UC_LicenseSelector is shown, and the module finishes only from its LicenseSelected
 * handler, once a license file checks out. The selector can also send the user back to database
 * selection, after which Execute runs again from the start.
 */
using System;
using System.Linq;
using elmeTia.Controls.ModulesFormManager.AppInitializer.Modules;
using elmeTia.Controls.ModulesFormManager.LicenseSelector.View;
using elmeTia.Controls.ModulesFormManager.ModulesFactory;
using elmeTia.Controls.ModulesFormManager.ModulesLoader.Loader.DirectoryModulesLoader;
using elmeTia.Controls.ModulesFormManager.Splash.Interface;
using elmeTia.Utilities;
using elmeTia.Utilities.Initializer;
using elmeTia.Utilities.License;

#pragma warning disable 1591
namespace elmeTia.Controls.ModulesFormManager.AppInitializer.Modules {
    public class Cl_LicenseModule : Cl_BaseModule {
        private readonly I_ModulesSplashView vrcView;
        private readonly I_MainProgramGetterModule vrcMainProgramGetterModule;
        
        /// <summary>
        /// Set only while the selector is on the view; the success and change-database handlers
        /// null it after removing it.
        /// </summary>
        private UC_LicenseSelector vruLicenseSelector;
        private I_Common vrcCommon;
        private Cl_LicenseChecker vrcLicenseChecker;
        private readonly Cl_Initializer vrcInitializer = new Cl_Initializer();

        public Cl_LicenseModule(I_ModulesSplashView vrpModulesSplashView, I_MainProgramGetterModule vrpMainProgramGetterModule) : base(vrpModulesSplashView) {
            vrcView = vrpModulesSplashView;
            vrcMainProgramGetterModule = vrpMainProgramGetterModule;
            vrcInitializer.SetDefaultSkin();
        }

        public override void Execute() {
            // More than one program throws here; with none, First throws InvalidOperationException
            // on the next line.
            if (vrcMainProgramGetterModule.Programs.Count() > 1) {
                throw new ArgumentException("Zbyt duża ilość programów - powinien być uruchomiony tylko jeden program.");
            }
            vrcCommon = vrcMainProgramGetterModule.Programs.First().Module.GetCommonObject();
            vrcLicenseChecker = new Cl_LicenseChecker(Cl_ApplicationMainFactory.GetModulesFactory().GetConfigSupervisor(), vrcMainProgramGetterModule.Programs.First().Module.GetCommonObject(), vrcMainProgramGetterModule.Programs.First().Module.GetLicenses());
            var vrlConfigFile = Cl_ApplicationMainFactory.GetModulesFactory().GetConfigSupervisor().LoadConfig();
            // The ProgramId saved in the config picks which stored license is checked.
            var vrlLicenseInfo = vrcLicenseChecker.GetSavedLicenseInfo(vrlConfigFile.ProgramId);
            if (vrlLicenseInfo.ErrorCode != E_LicenseError.Ok) {
                vruLicenseSelector = new UC_LicenseSelector();
                vruLicenseSelector.LicenseSelected += vruLicenseSelector_LicenseSelected;
                vruLicenseSelector.ChangeDatabaseClicked += vruLicenseSelector_ChangeDatabaseClicked;

                vrcView.AddUserControl(vruLicenseSelector);
                IncrementProgress();
                IncrementProgress();
            } else {
                // A warning does not block start-up: it is shown and the license is still
                // accepted.
                if (vrlLicenseInfo.WarningCode != E_LicenseWarnings.None) {
                    new Cl_ProgramMessages(vrcCommon).Warning(vrcLicenseChecker.GetWarningMessage(vrlLicenseInfo.WarningCode));
                }

                IncrementProgress();
                vrcLicenseChecker.SaveProgramRegistrationAndLicense(vrlLicenseInfo);
                SetCustomerDataFromLicense(vrlLicenseInfo);
                vrcCommon.SetLicenseInfo(vrlLicenseInfo);
                IncrementProgress();

                AfterModuleExecuted();
            }
        }

        private void vruLicenseSelector_LicenseSelected(object sender, EventArgs e) {
            try {
                string vrlSelectedDirectory = ((UC_LicenseSelector)sender).SelectedLicensePath;
                Cl_LicenseInfo vrlLicenseInfo = vrcLicenseChecker.GetFileLicenseInfo(vrlSelectedDirectory);
                // A file license with an error shows that error and leaves the selector on screen,
                // so another file can be chosen.
                if (vrlLicenseInfo.ErrorCode == E_LicenseError.Ok) {
                    if (vrlLicenseInfo.WarningCode != E_LicenseWarnings.None) {
                        new Cl_ProgramMessages(vrcCommon).Warning(vrcLicenseChecker.GetWarningMessage(vrlLicenseInfo.WarningCode));
                    }
                    IncrementProgress();

                    vrcLicenseChecker.SaveProgramRegistrationAndLicense(vrlLicenseInfo);
                    // Unlike the saved-license path in Execute, this path records the program id
                    // in the config, which Execute later passes to GetSavedLicenseInfo.
                    SaveConfigProgramId();
                    SetCustomerDataFromLicense(vrlLicenseInfo);
                    vrcCommon.SetLicenseInfo(vrlLicenseInfo);

                    vrcView.RemoveUserControl(vruLicenseSelector);
                    vruLicenseSelector = null;
                    IncrementProgress();
                    AfterModuleExecuted();
                } else {
                    ((I_ErrorShower)vrcView).ShowError(vrcLicenseChecker.GetErrorMessage(vrlLicenseInfo.ErrorCode));
                }
            } catch (Exception ex) {
                // An unexpected exception removes the selector and hands the error to
                // OnModuleError instead of leaving the user to retry.
                vrcView.RemoveUserControl(vruLicenseSelector);
                OnModuleError(ex);
            }
        }

        private void SaveConfigProgramId() {
            var vrlConfigSupervisor = Cl_ApplicationMainFactory.GetModulesFactory().GetConfigSupervisor();
            var vrlConfigFile = vrlConfigSupervisor.LoadConfig();
            vrlConfigFile.ProgramId = vrcCommon.CurrentLicense.ProgramId;
            vrlConfigSupervisor.SaveConfig(vrlConfigFile);
        }

        private void vruLicenseSelector_ChangeDatabaseClicked(object sender, EventArgs e) {
            // Clearing the connection string matters: Cl_ChooseDatabaseModule shows its selector
            // only when it is null, and otherwise finishes at once.
            Cl_Connection.ConnectionString = null;
            var vrlModulesFactory = Cl_ApplicationMainFactory.GetModulesFactory().StartupFactory;

            vrcView.RemoveUserControl(vruLicenseSelector);
            vruLicenseSelector = null;

            // vrcCommon is already set here, because Execute assigns it before the selector that
            // raises this event is created. When the new module raises ModuleExecuted, this
            // module's Execute runs again from the top. That rebuilds the checker and rereads the
            // config for the newly chosen database.
            I_StartAppModule vrlChooseDbModul = (I_StartAppModule)vrlModulesFactory.GetChooseDatabaseModule(vrcView, vrcCommon);
            vrlChooseDbModul.CanIncrementProgress = false;
            vrlChooseDbModul.ModuleExecuted += (s, a) => Execute();
            vrlChooseDbModul.Execute();
        }

        /// <summary>
        /// Puts the licensee's VAT number and company name on the splash view.
        /// </summary>
        private void SetCustomerDataFromLicense(Cl_LicenseInfo vrpLicense) {
            vrcView.ShowLicense = true;
            vrcView.VatText = vrpLicense.VatNumber;
            vrcView.LicenseText = vrpLicense.CompanyName;
        }

        public override int ProgressCount {
            get {
                return 3;
            }
        }

        public override string ModuleDisplayText {
            get {
                return "Sprawdzanie licencji";
            }
        }
    }
}
#pragma warning restore 1591

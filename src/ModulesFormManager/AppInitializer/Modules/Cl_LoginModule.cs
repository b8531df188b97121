/*
 * Logs the user in during start-up, then passes the user's full name and the selected database
 * name to I_Modules. Execute tries, in order, a user id and password from the command line, then
 * domain login. Only if both decline does it show a UC_Login control, whose events drive the rest.
 * When no programs are loaded, it finishes without logging anyone in. The login helper, user list,
 * login manager and domain login are reached through protected virtual methods, so a subclass can
 * replace each of them.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using elmeTia.Controls.Login.Utilities.LoginManager;
using elmeTia.Controls.ModulesFormManager.AppInitializer.Modules;
using elmeTia.Controls.ModulesFormManager.AppInitializer.Modules.Utilities;
using elmeTia.Controls.ModulesFormManager.Login.View;
using elmeTia.Controls.ModulesFormManager.ModulesFactory;
using elmeTia.Controls.ModulesFormManager.ModulesForm.Presenter;
using elmeTia.Controls.ModulesFormManager.ModulesLoader.Loader.DirectoryModulesLoader;
using elmeTia.Controls.ModulesFormManager.Splash.Interface;
using elmeTia.Controls.PanelProgress;
using elmeTia.Utilities;
using elmeTia.Utilities.CommandLineArgumentsParser.CommandLineArgument;
using elmeTia.Utilities.MultiSystem.Utilities;
using elmeTia.Utilities.Security;
using elmeTia.Utilities.User.Utilities;

#pragma warning disable 1591
namespace elmeTia.Controls.ModulesFormManager.AppInitializer.Modules {
    public class Cl_LoginModule : Cl_BaseModule {
        private readonly I_ModulesSplashView vrcView;
        private readonly I_Modules vrcModules;
        private readonly I_MainProgramGetterModule vrcMainProgramGetter;

        /// <summary>
        /// Created on first use by GetLoginHelper and then kept. The system type of that first call
        /// is the one it keeps, whatever later calls pass.
        /// </summary>
        private Cl_LoginHelper vrcLoginHelper;
        private readonly Cl_SystemTypeFinder vrcSystemTypeFinder;

        /// <summary>
        /// Created once with the module and disposed after a successful login through it.
        /// </summary>
        private readonly UC_Login vruLogin = new UC_Login();

        public Cl_LoginModule(I_ModulesSplashView vrpSplashView, I_Modules vrpModules, I_MainProgramGetterModule vrpMainProgramGetter) : base(vrpSplashView) {
            vrcModules = vrpModules;
            vrcMainProgramGetter = vrpMainProgramGetter;
            vrcView = vrpSplashView;
            vrcSystemTypeFinder = new Cl_SystemTypeFinder();
        }

        protected virtual Cl_LoginHelper GetLoginHelper(E_SystemType vrpSystemType) {
            if (vrcLoginHelper == null) {
                vrcLoginHelper = new Cl_LoginHelper(vrpSystemType);
            }
            return vrcLoginHelper;
        }

        protected virtual IEnumerable<I_LoginUser> LoadUsers(E_SystemType vrpSystemType) {
            return GetLoginHelper(vrpSystemType).GetLoginManager().GetSystemUserList();
        }

        protected virtual I_LoginManager GetLoginManager(E_SystemType vrpSystemType) {
            return GetLoginHelper(vrpSystemType).GetLoginManager();
        }

        protected virtual bool LoginByDomainLogin(E_SystemType vrpSystemType) {
            return GetLoginManager(vrpSystemType).LoginByDomain();
        }

        public override void Execute() {
            var vrlSystemType = vrcSystemTypeFinder.GetSystemType();

            if (vrcMainProgramGetter.Programs.Any()) {
                // Command-line login comes first. When its user or password is wrong it throws
                // rather than falling back, and that exception leaves Execute uncaught.
                if (LoginByCommandLineArguments()) {
                    SetDataAfterLogin();
                } else if (LoginByDomainLogin(vrlSystemType)) {
                    SetDataAfterLogin();
                } else {
                    // From here on, the module finishes only from LoginSuccessfullyLogged; the
                    // handlers for wrong logins, exceeded attempts and login exceptions only show
                    // errors.
                    vruLogin.SetCustomUsers(LoadUsers(vrlSystemType).ToList());
                    vruLogin.SuccessfullyLogged += LoginSuccessfullyLogged;
                    vruLogin.MaxLoginAttemptsExceeded += LoginOnMaxLoginAttemptsExceeded;
                    vruLogin.WrongLogin += LoginOnWrongLogin;
                    vruLogin.ButtonExitAppClicked += vruLogin_ButtonExitAppClicked;
                    vruLogin.LoginException += LoginOnLoginException;
                    vruLogin.SystemType = vrlSystemType;
                    vruLogin.SetLoginManager(GetLoginManager(vrlSystemType));

                    vrcView.AddUserControl(vruLogin);
                }
            } else {
                // With no programs loaded, no login is attempted and the module finishes without
                // setting the user or the database.
                AfterModuleExecuted();
            }
        }

        private void LoginOnLoginException(object vrpSender, Cl_ProgressPanelEventArgs vrpProgressPanelEventArgs) {
            ((I_ErrorShower)vrcView).ShowError(vrpProgressPanelEventArgs.Exception.Message, false);
        }

        private void LoginOnWrongLogin(object vrpSender, EventArgs vrpEventArgs) {
            ((I_ErrorShower)vrcView).ShowError("Podano nieprawidłowy login lub hasło.");
        }

        private bool LoginByCommandLineArguments() {
            var vrlParser = Cl_ApplicationMainFactory.GetModulesFactory().GetCommandLineArgumentParser();
            int vrlUserId = vrlParser.ParseArgument(new Cl_UserCommandLineArgument());
            string vrlPassword = vrlParser.ParseArgument(new Cl_PasswordCommandLineArgument());
            // A user id of zero or less counts as no command-line login, so Execute moves on to
            // domain login.
            if (vrlUserId > 0) {
                var vrlSystem = vrcSystemTypeFinder.GetSystemType();
                // SingleOrDefault throws if two users share the id; no match gives null and the
                // error below.
                var vrlUser = LoadUsers(vrlSystem).SingleOrDefault(u => u.Id == vrlUserId);
                IncrementProgress();

                if (vrlUser == null) {
                    throw new InvalidOperationException("Użytkownik pobrany z argumentu programu nie istnieje w bazie danych.\r\nSkontaktuj się z administratorem programu w celu wygenerowania nowego skrótu do programu.");
                }

                string vrlPasswordToCheck = String.Empty;
                // A missing password is checked as an empty string; a present one is decrypted
                // before the check.
                if (vrlPassword != null) {
                    vrlPasswordToCheck = Cl_DataEncryption.DecryptText(vrlPassword);
                }

                if (GetLoginManager(vrlSystem).Login(vrlUser, vrlPasswordToCheck)) {
                    return true;
                }
                throw new InvalidOperationException("Nieprawidłowe hasło w argumencie programu.\r\nSkontaktuj się z administratorem programu w celu wygenerowania nowego skrótu do programu.");
            }
            return false;
        }

        private string GetSelectedDatabaseName(string vrpConnectionString) {
            if (!String.IsNullOrEmpty(vrpConnectionString)) {
                // The database name is the Initial Catalog part. For example, "Data
                // Source=srv;Initial Catalog=Sales" gives Sales, and a null or empty string gives
                // an empty name.
                var vrlConstr = new SqlConnectionStringBuilder(vrpConnectionString);
                return vrlConstr.InitialCatalog;
            }
            return String.Empty;
        }

        private void SetDataAfterLogin() {
            // Expects Cl_ProgramProperties.User to be filled in by whichever login path succeeded.
            vrcModules.SetLoggedUser(Cl_ProgramProperties.User.FullName);
            vrcModules.SetDatabase(GetSelectedDatabaseName(Cl_Connection.ConnectionString));
            IncrementProgress();
            AfterModuleExecuted();
        }

        private void vruLogin_ButtonExitAppClicked(object sender, EventArgs e) {
            vrcView.ExitApplication();
        }

        private void LoginSuccessfullyLogged(object sender, EventArgs e) {
            vrcView.RemoveUserControl(vruLogin);
            SetDataAfterLogin();
            // The control is disposed only after it has been removed from the view and the
            // post-login data has been set.
            vruLogin.Dispose();
        }

        /// <summary>
        /// Only reports the message; nothing here removes the control or finishes the module.
        /// </summary>
        private void LoginOnMaxLoginAttemptsExceeded(object vrpSender, EventArgs vrpEventArgs) {
            ((I_ErrorShower)vrcView).ShowError("Przekroczono maksymalną liczbę prób logowań.", false);
        }

        public override string ModuleDisplayText {
            get {
                return "Logowanie użytkownika";
            }
        }
    }
}
#pragma warning restore 1591

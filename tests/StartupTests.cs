/*
 * Drives the program's startup through a real splash window: database selection, reading or
 * discarding a saved config, license checks, command-line login and the login control. The class
 * also acts as a program module, supplying two licenses for the duplicate-license check. Helpers
 * find the single control of a type on the splash panel, write a config, and start the program
 * with the connection string cleared. Each test gets its own splash, disposed through IDisposable.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using elmeTia.Controls.ModulesFormManager;
using elmeTia.Controls.ModulesFormManager.AppInitializer.Modules;
using elmeTia.Controls.ModulesFormManager.DatabaseSelector.View;
using elmeTia.Controls.ModulesFormManager.LicenseSelector.View;
using elmeTia.Controls.ModulesFormManager.Login.View;
using elmeTia.Controls.ModulesFormManager.ModulesFactory;
using elmeTia.Controls.ModulesFormManager.ModulesForm.View;
using elmeTia.Controls.ModulesFormManager.ModulesLoader.Loader.DirectoryModulesLoader;
using elmeTia.Controls.ModulesFormManager.Splash.View;
using elmeTia.Utilities;
using elmeTia.Utilities.Config;
using elmeTia.Utilities.License;
using elmeTia.Utilities.MultiSystem.Utilities;
using elmeTia.Utilities.Security;
using Xunit;

namespace elmeTia.Tests
{
    public class StartupTests : Cl_TestBase, IDisposable, I_MainProgramGetterModule, I_ProgramModule
    {
        /// <summary>
        /// The splash panel hosts whichever startup control is active, and its error label carries
        /// failure messages.
        /// </summary>
        private readonly Frm_ModulesSplash vrcSplash = new Frm_ModulesSplash();
        private readonly Cl_ConfigSupervisor vrcConfigSupervisor = new Cl_ConfigSupervisor();

        public StartupTests()
        {
            vrcSplash.Show();
        }

        public void Dispose() => vrcSplash.Dispose();

        /// <summary>
        /// Returns the one control of type T on the panel, or null when none is shown; more than
        /// one match throws.
        /// </summary>
        private T Shown<T>() => vrcSplash.vruPanel.Controls.OfType<T>().SingleOrDefault();

        private void SaveConfig(string vrpConnectionString, E_SystemType? vrpSystemType)
        {
            var vrlConfig = vrcConfigSupervisor.CreateConfig(vrpConnectionString, "1.0");
            vrlConfig.SystemType = vrpSystemType;
            vrcConfigSupervisor.SaveConfig(vrlConfig);
        }

        private void Start()
        {
            // Cleared so the connection string seen afterwards is the one startup itself sets.
            Cl_Connection.ConnectionString = null;
            Program.Start(vrcSplash);
        }

        private void ChooseDatabase(string vrpPassword)
        {
            // Server, user and password come from the test connection string. A given password
            // replaces the real one to force a failed connect.
            var vrlBuilder = new SqlConnectionStringBuilder(cnsConnectionString);
            var vrlSelector = Shown<UC_DatabaseSelector>();
            vrlSelector.vruServer.Text = vrlBuilder.DataSource;
            vrlSelector.vruUser.Text = vrlBuilder.UserID;
            vrlSelector.vruPassword.Text = vrpPassword ?? vrlBuilder.Password;
            vrlSelector.btnConnect.PerformClick();
            // Only a null password should connect, so only then is a company picked. The entry is
            // named after the database plus " (Navireo)", for example "elmetia (Navireo)" for the
            // default connection.
            if (vrpPassword == null)
            {
                vrlSelector.CompanySelector.SelectedItem = ((IEnumerable<object>)vrlSelector.CompanySelector.DataSource).Single(c => c.ToString() == vrlBuilder.InitialCatalog + " (Navireo)");
                vrlSelector.btnSelect.PerformClick();
            }
        }

        [Fact]
        public void FirstStart_SavesChosenDatabaseAndShowsLicenseScreen()
        {
            Start();
            // A wrong password must show the server's error and keep the selector. The real one
            // then saves system type and connection string to the config and moves on to the
            // license screen.
            ChooseDatabase("złe hasło");
            Assert.Contains("password authentication failed", vrcSplash.lblError.Text);

            ChooseDatabase(null);
            var vrlConfig = vrcConfigSupervisor.LoadConfig();
            Assert.Equal(E_SystemType.Navireo, vrlConfig.SystemType);
            Assert.Equal(Cl_Connection.ConnectionString, vrlConfig.ConnectionString);
            Assert.Null(Shown<UC_DatabaseSelector>());
            Assert.NotNull(Shown<UC_LicenseSelector>());
        }

        [Fact]
        public void SavedConfig_ReconnectsAndLicenseScreenRefusesBadFile()
        {
            // With a complete saved config, startup connects by itself and shows the license
            // screen.
            SaveConfig(cnsConnectionString, E_SystemType.Navireo);
            Start();
            Assert.Equal(cnsConnectionString, Cl_Connection.ConnectionString);

            var vrlPath = Path.GetTempFileName();
            // Arbitrary text must be refused as an invalid license file. Changing the database
            // then returns to the selector and, after a good choice, back to the license screen.
            File.WriteAllText(vrlPath, "to nie jest licencja");
            Shown<UC_LicenseSelector>().SelectLicense(vrlPath);
            Assert.Equal("Plik licencji jest nieprawidłowy.", vrcSplash.lblError.Text);

            Shown<UC_LicenseSelector>().btnChangeDatabase.PerformClick();
            ChooseDatabase(null);
            Assert.NotNull(Shown<UC_LicenseSelector>());
        }

        [Fact]
        public void IncompleteConfig_IsDeletedAndDatabaseSelectorShown()
        {
            // A config without a system type must be wiped, leaving a null connection string, and
            // the database selector shown.
            SaveConfig(cnsConnectionString, null);
            Start();

            Assert.Null(vrcConfigSupervisor.LoadConfig().ConnectionString);
            Assert.NotNull(Shown<UC_DatabaseSelector>());
        }

        /// <summary>
        /// These members make the test class a program module and program getter: one program
        /// pointing at this class, licenses A and B, and no common object.
        /// </summary>
        public IEnumerable<Cl_MainProgram> Programs => new[] { new Cl_MainProgram { Module = this } };
        public IEnumerable<Cl_License> GetLicenses() => new[] { new Cl_License { LicenseName = "A" }, new Cl_License { LicenseName = "B" } };
        public I_Common GetCommonObject() => null;

        [Fact]
        public void DuplicateLicenses_StopTheStart()
        {
            // Running only the license checker with this class's two licenses must stop with the
            // duplicate-license message and disable the panel.
            vrcSplash.Execute(new Cl_LicenseCheckerModule(vrcSplash, this));
            Assert.StartsWith("Nie mogą istnieć 2 licencje tego samego systemu (Navireo)", vrcSplash.lblError.Text);
            Assert.False(vrcSplash.vruPanel.Enabled);
        }

        private Frm_Modules StartBehindLicense(params string[] vrpArguments)
        {
            // Arguments are set on the shared modules factory before the modules run, so they act
            // as the command line.
            Cl_ApplicationMainFactory.GetModulesFactory().Arguments = vrpArguments;
            var vrlCommon = new Cl_ElmeTiaProgramModule().GetCommonObject();
            vrlCommon.SetLicenseInfo(new Cl_LicenseInfo { ProgramId = 7, System = E_SystemType.Navireo });
            var vrlProgramGetter = new Cl_DirectoryModulesLoader(vrcSplash);
            var vrlMain = new Frm_Modules(vrlCommon);
            // Runs the program loader, the program-id saver and the login module in that order. A
            // Navireo license for program 7 is already set and no license file is checked.
            vrcSplash.Execute(vrlProgramGetter, new Cl_ConfigProgramIdSaverModule(vrcSplash, vrlCommon), new Cl_LoginModule(vrcSplash, vrlMain, vrlProgramGetter));
            return vrlMain;
        }

        [Fact]
        public void CommandLine_LogsInAndSavesProgramId()
        {
            // The stored password and the command-line argument are encrypted with the same
            // helper, so a correct argument matches.
            int vrlId = AddUser("JAN", Cl_DataEncryption.EncryptText("tajne"));
            var vrlMain = StartBehindLicense("/user:" + vrlId, "/password:" + Cl_DataEncryption.EncryptText("tajne"));

            // Program id 7 from the common object must reach the config, and the labels must show
            // the full name and the database name.
            Assert.Equal(7, vrcConfigSupervisor.LoadConfig().ProgramId);
            Assert.Equal("Użytkownik: Jan JAN", vrlMain.lblUser.Text);
            Assert.Equal("Baza danych: elmetia", vrlMain.lblDatabase.Text);

            // A wrong encrypted password must stop the start with the argument error.
            StartBehindLicense("/user:" + vrlId, "/password:" + Cl_DataEncryption.EncryptText("złe"));
            Assert.StartsWith("Nieprawidłowe hasło w argumencie programu.", vrcSplash.lblError.Text);
        }

        [Fact]
        public void LocalAccount_DoesNotLogInByDomainLogin()
        {
            // A domain login equal to the current account name still does not log in on a local
            // machine account, so the login control stays shown.
            AddUser("DOM", null, Environment.UserName);
            StartBehindLicense();
            Assert.NotNull(Shown<UC_Login>());
        }

        [Fact]
        public void LoginControl_RefusesWrongPasswordThenLogsIn()
        {
            AddUser("JAN", Cl_DataEncryption.EncryptText("tajne"));
            var vrlMain = StartBehindLicense();
            var vrlLogin = Shown<UC_Login>();
            // Selects the second entry in the user list, which the later label check expects to be
            // JAN.
            vrlLogin.vruUsers.SelectedIndex = 1;
            vrlLogin.vruPassword.Text = "złe";
            vrlLogin.btnLogin.PerformClick();
            // A wrong password shows the error and keeps the control. The right one logs in,
            // updates the main window label and removes the control.
            Assert.Equal("Podano nieprawidłowy login lub hasło.", vrcSplash.lblError.Text);

            vrlLogin.vruPassword.Text = "tajne";
            vrlLogin.btnLogin.PerformClick();
            Assert.Equal("Użytkownik: Jan JAN", vrlMain.lblUser.Text);
            Assert.Null(Shown<UC_Login>());
        }

        [Fact]
        public void LoginControl_StopsAfterThreeWrongPasswords()
        {
            StartBehindLicense();
            var vrlLogin = Shown<UC_Login>();
            vrlLogin.vruPassword.Text = "złe";
            // Three wrong attempts must end with the too-many-attempts message and a disabled
            // panel.
            for (int i = 0; i < 3; i++)
                vrlLogin.btnLogin.PerformClick();

            Assert.Equal("Przekroczono maksymalną liczbę prób logowań.", vrcSplash.lblError.Text);
            Assert.False(vrcSplash.vruPanel.Enabled);
        }
    }
}

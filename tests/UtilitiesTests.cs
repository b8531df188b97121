/*
 * Checks shared utilities against the reset database: license file validation, parameter
 * persistence, the login manager's password and domain checks, and parsing of user and password
 * command-line arguments. Each test builds its objects directly, without forms.
 */
using System;
using System.IO;
using System.Linq;
using elmeTia.Controls.Login.Utilities.LoginManager;
using elmeTia.Utilities;
using elmeTia.Utilities.CommandLineArgumentsParser;
using elmeTia.Utilities.CommandLineArgumentsParser.CommandLineArgument;
using elmeTia.Utilities.License;
using elmeTia.Utilities.MultiSystem.Utilities;
using elmeTia.Utilities.Parameter;
using elmeTia.Utilities.Security;
using Xunit;

namespace elmeTia.Tests
{
    public class UtilitiesTests : Cl_TestBase
    {
        /// <summary>
        /// Each case changes one field. Subiekt instead of Navireo gives WrongSystem, and a past
        /// expiry gives Expired. With system and expiry both valid, only the signature fails.
        /// </summary>
        [Theory]
        [InlineData(null, E_LicenseError.FileNotFound)]
        [InlineData("ProgramId=1\nSystem=Subiekt\nLicenseName=elmeTia\nCompanyName=F\nVatNumber=1\nExpiryDate=2099-01-01\nSignature=AAAA", E_LicenseError.WrongSystem)]
        [InlineData("ProgramId=1\nSystem=Navireo\nLicenseName=elmeTia\nCompanyName=F\nVatNumber=1\nExpiryDate=2001-01-01\nSignature=AAAA", E_LicenseError.Expired)]
        [InlineData("ProgramId=1\nSystem=Navireo\nLicenseName=elmeTia\nCompanyName=F\nVatNumber=1\nExpiryDate=2099-01-01\nSignature=AAAA", E_LicenseError.InvalidSignature)]
        public void LicenseChecker_RefusesLicenseThatDoesNotPass(string vrpContent, E_LicenseError vrpExpected)
        {
            // A temp file path serves each case. Deleting it gives the missing-file case;
            // otherwise the content is written as license text.
            var vrlPath = Path.GetTempFileName();
            if (vrpContent == null)
                File.Delete(vrlPath);
            else
                File.WriteAllText(vrlPath, vrpContent);
            // The checker knows one license, Navireo named elmeTia, which matches the files'
            // system and LicenseName fields.
            var vrlChecker = new Cl_LicenseChecker(null, null, new[] { new Cl_License { System = E_SystemType.Navireo, LicenseName = "elmeTia" } });

            Assert.Equal(vrpExpected, vrlChecker.GetFileLicenseInfo(vrlPath).ErrorCode);
            // After the reset clears the license table, the saved license for program 1 must read
            // NotSaved.
            Assert.Equal(E_LicenseError.NotSaved, vrlChecker.GetSavedLicenseInfo(1).ErrorCode);
        }

        [Fact]
        public void Parameters_SavedComeBackAfterReload()
        {
            // A saved value must survive a reload that discards an unsaved change, and an unknown
            // name must read null.
            I_Parameters vrlParameters = new Cl_Parameters();
            vrlParameters["Firma"] = "elmeTia";
            vrlParameters.SaveParameters();
            vrlParameters["Firma"] = "zmienione";
            vrlParameters.ReloadParameters();

            Assert.Equal("elmeTia", vrlParameters["Firma"]);
            Assert.Null(vrlParameters["Nieznany"]);
        }

        [Fact]
        public void LoginManager_ChecksPasswordAndDomainLogin()
        {
            var vrlManager = new Cl_LoginManager(E_SystemType.Navireo);
            AddUser("JAN", Cl_DataEncryption.EncryptText("tajne"));
            // AddUser yields the full name "Jan JAN", which picks the new user out of the list.
            var vrlUser = vrlManager.GetSystemUserList().Single(u => u.FullName == "Jan JAN");

            // A failed login must leave the current user null; a successful one stores this very
            // object.
            Assert.False(vrlManager.Login(vrlUser, "złe"));
            Assert.Null(Cl_ProgramProperties.User);
            Assert.True(vrlManager.Login(vrlUser, "tajne"));
            Assert.Same(vrlUser, Cl_ProgramProperties.User);

            Cl_ProgramProperties.User = null;
            // On a local machine account, a domain login equal to the current account name still
            // fails and sets no user.
            AddUser("DOM", null, Environment.UserName);
            Assert.False(vrlManager.LoginByDomain());
            Assert.Null(Cl_ProgramProperties.User);
        }

        [Fact]
        public void CommandLineParser_ReadsUserAndPassword()
        {
            // The first element is the program path, as in a full argument array. Values follow
            // the colon, and a password may contain '='. With no arguments, the user reads 0 and
            // the password null.
            var vrlParser = new Cl_CommandLineArgumentsParser(new[] { "elmeTia.exe", "/user:2", "/password:abc=" });
            var vrlEmpty = new Cl_CommandLineArgumentsParser(new[] { "elmeTia.exe" });

            Assert.Equal(2, vrlParser.ParseArgument(new Cl_UserCommandLineArgument()));
            Assert.Equal("abc=", vrlParser.ParseArgument(new Cl_PasswordCommandLineArgument()));
            Assert.Equal(0, vrlEmpty.ParseArgument(new Cl_UserCommandLineArgument()));
            Assert.Null(vrlEmpty.ParseArgument(new Cl_PasswordCommandLineArgument()));
        }
    }
}

/*
 * UI tests for the user editing form, the binder, the main window's user filter and an
 * administration form, run against the reset database. Each test opens real forms and sets control
 * text or entity values directly. It then triggers Save and checks the resulting database rows or
 * validation messages. The constructor sets a Navireo license with program id 7 and adds one
 * feature and one attribute, so each new user form holds exactly one of each.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elmeTia.Controls.Administration.View;
using elmeTia.Controls.BaseForms.Utilities.ControlEntityConnections;
using elmeTia.Controls.Login.Utilities.LoginManager;
using elmeTia.Controls.ModulesFormManager;
using elmeTia.Controls.ModulesFormManager.ModulesForm.View;
using elmeTia.Controls.User.elmeTiaUser.View;
using elmeTia.Utilities;
using elmeTia.Utilities.License;
using elmeTia.Utilities.MultiSystem.Utilities;
using elmeTia.Utilities.Security;
using elmeTia.Utilities.User.Entity;
using Xunit;

namespace elmeTia.Tests
{
    /// <summary>
    /// Minimal administration form for tests: a single text editor bound through the base form to
    /// the parameter named NazwaFirmy.
    /// </summary>
    public class Frm_CompanyAdministration : Frm_BaseAdministration
    {
        private readonly TextEdit frtxtCompany = new TextEdit { Location = new System.Drawing.Point(12, 12), Width = 300 };

        public Frm_CompanyAdministration(I_Common vrpCommon) : base(vrpCommon)
        {
            Controls.Add(frtxtCompany);
            Bind(frtxtCompany, "NazwaFirmy");
        }
    }

    public class FormsTests : Cl_TestBase
    {
        private readonly I_Common vrcCommon = new Cl_ElmeTiaProgramModule().GetCommonObject();

        public FormsTests()
        {
            vrcCommon.SetLicenseInfo(new Cl_LicenseInfo { ProgramId = 7, System = E_SystemType.Navireo });
            vrcDatabase.ExecuteNonQuery("insert into tb_usr_Feature (Name) values ('Magazyn'); insert into tb_usr_Attribute (Name) values ('Dział')");
        }

        /// <summary>
        /// Searches the whole control tree and requires exactly one match; a missing or duplicated
        /// name throws.
        /// </summary>
        private static T Find<T>(Form vrpForm, string vrpName) where T : Control => (T)vrpForm.Controls.Find(vrpName, true).Single();

        /// <summary>
        /// Fills symbol and last name and sets the single attribute value. Passing null leaves the
        /// attribute empty, which the attribute validation case needs.
        /// </summary>
        private Frm_ElmeTiaUser OpenNewUser(string vrpSymbol, string vrpAttributeValue = "IT")
        {
            var vrlForm = new Frm_ElmeTiaUser(vrcCommon);
            vrlForm.Show();
            vrlForm.frtxtSymbol.Text = vrpSymbol;
            vrlForm.frtxtLastName.Text = "Nowak";
            vrlForm.ElmeTiaUser.AttributeValues.Single().Value = vrpAttributeValue;
            return vrlForm;
        }

        [Fact]
        public void UserForm_SavesUserWithPasswordFeaturesAndAttributes()
        {
            var vrlForm = OpenNewUser("NOWY");
            Find<TextEdit>(vrlForm, "frtxtLogin").Text = "nowy";
            Find<TextEdit>(vrlForm, "frtxtPassword").Text = "tajne";
            vrlForm.ElmeTiaUser.Features.Single().Marked = true;
            vrlForm.Save();

            // The stored password must decrypt to the typed text, and exactly one feature row and
            // one attribute row must exist.
            var vrlSaved = ClE_ElmeTiaUser.Select("Symbol = 'NOWY'").Single();
            Assert.Equal("tajne", Cl_DataEncryption.DecryptText(vrlSaved.Password));
            Assert.Equal(1L, vrcDatabase.ExecuteScalar("select count(*) from tb_usr_UserFeature where UserId = @p0", vrlSaved.Id));
            Assert.Equal("IT", vrcDatabase.ExecuteScalar("select Value from tb_usr_UserAttributeValue where UserId = @p0", vrlSaved.Id));
            // The saved user must pass a real login with the plain password, so Save stores the
            // password in the form Login decrypts.
            Assert.True(new Cl_LoginManager(E_SystemType.Navireo).Login(vrlSaved, "tajne"));
        }

        [Theory]
        [InlineData("frtxtSymbol", "", "Pole nie może być puste")]
        [InlineData("frtxtSymbol", "ADMIN", "Symbol musi być unikalny")]
        [InlineData("frtxtLogin", "admin", "Login musi być unikalny")]
        [InlineData("frtxtCardNumber", "K1", "Numer karty musi być unikalny")]
        [InlineData("frtxtAuthorizationCode", "A1", "Kod autoryzacyjny musi być unikalny")]
        [InlineData("frtxtDomainLogin", "dom1", "Konto domenowe mus być unikalne")]
        [InlineData("vruAttributes", null, "Należy ustawić wartości wszystkich atrybutów")]
        [InlineData("frbitIsAdmin", null, "W systemie nie istnieje inny administrator")]
        public void UserForm_RefusesInvalidUser(string vrpControl, string vrpValue, string vrpMessage)
        {
            // Gives every kept row card K1, encrypted code A1 and domain login dom1, so the
            // matching cases collide with it.
            vrcDatabase.ExecuteNonQuery("update tb_usr_User set CardNumber = 'K1', AuthorizationCode = @p0, DomainLogin = 'dom1'", Cl_DataEncryption.EncryptText("A1"));
            Frm_ElmeTiaUser vrlForm;
            // Dropping admin rights is tested on the existing admin, since the check looks for
            // other administrators; every other case starts from a new user.
            if (vrpControl == "frbitIsAdmin")
            {
                vrlForm = new Frm_ElmeTiaUser(vrcCommon, ClE_ElmeTiaUser.Select("Login = 'admin'").Single());
                vrlForm.Show();
                Find<CheckEdit>(vrlForm, vrpControl).Checked = false;
            }
            else
            {
                vrlForm = OpenNewUser("NOWY", vrpControl == "vruAttributes" ? null : "IT");
                // A null value leaves the control untouched; the symbol case sets empty text
                // explicitly instead.
                if (vrpValue != null)
                    Find<Control>(vrlForm, vrpControl).Text = vrpValue;
            }
            vrlForm.Save();

            // Each refusal must put its message on the named control, keep the ADMIN row an
            // administrator and write no NOWY user.
            Assert.Equal(vrpMessage, vrlForm.Validation.GetError(Find<Control>(vrlForm, vrpControl)));
            Assert.Equal(1L, vrcDatabase.ExecuteScalar("select count(*) from tb_usr_User where IsAdmin and Symbol = 'ADMIN'"));
            Assert.Equal(0L, vrcDatabase.ExecuteScalar("select count(*) from tb_usr_User where Symbol = 'NOWY'"));
        }

        [Fact]
        public void Binder_ConvertsEditorTextToPropertyType()
        {
            var vrlUser = new ClE_ElmeTiaUser();
            // Text "3" must pass through the type converter into the numeric GroupId.
            new Cl_Binder<ClE_ElmeTiaUser>().Bind(x => x.GroupId, new TextEdit { Text = "3" }).RewriteToEntity(vrlUser);
            Assert.Equal(3, vrlUser.GroupId);
        }

        [Fact]
        public void MainWindow_FilterNarrowsUsers()
        {
            // The added user plus the admin kept by the reset gives two grid rows. Filtering by
            // "jan" must leave only JAN, so matching ignores case for both "JAN" and "Jan".
            AddUser("JAN");
            var vrlMain = new Frm_Modules(vrcCommon);
            vrlMain.Show();
            Assert.Equal(2, vrlMain.vruUsers.vruGrid.Rows.Count);

            vrlMain.vruFilter.Text = "jan";
            Assert.Equal("JAN", ((ClE_ElmeTiaUser)vrlMain.vruUsers.vruGrid.Rows.Cast<DataGridViewRow>().Single().DataBoundItem).Symbol);
        }

        [Fact]
        public void AdministrationForm_LoadsAndSavesParameter()
        {
            // Seeds the parameter so loading is checked before editing. Save must then write the
            // edited text back to the same row.
            vrcDatabase.ExecuteNonQuery("insert into tb_par_Parameter (Name, Value) values ('NazwaFirmy', 'Stara')");
            var vrlForm = new Frm_CompanyAdministration(vrcCommon);
            vrlForm.Show();
            var vrlText = vrlForm.Controls.OfType<TextEdit>().Single();
            Assert.Equal("Stara", vrlText.Text);

            vrlText.Text = "Nowa";
            vrlForm.Save();
            Assert.Equal("Nowa", vrcDatabase.ExecuteScalar("select Value from tb_par_Parameter where Name = 'NazwaFirmy'"));
        }
    }
}

/*
 * Main window that lists users, with a search box, a New button and a status bar for the logged-in
 * user and the database. Typing in the search box replaces the list presenter's filter with a
 * case-insensitive substring match over symbol, full name and login. New and Edit both open a user
 * form as a modal dialog and dispose it afterwards. The list reloads only when that dialog closes
 * with OK. Users are first loaded when the form loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elmeTia.Controls.ModulesFormManager.ModulesForm.Presenter;
using elmeTia.Controls.User.elmeTiaUser.View;
using elmeTia.Utilities;
using elmeTia.Utilities.User.Entity;

#pragma warning disable 1591
namespace elmeTia.Controls.ModulesFormManager.ModulesForm.View {
    public class Frm_Modules : XtraForm, I_Modules {
        private readonly I_Common vrcCommon;
        internal readonly LabelControl lblUser = new LabelControl();
        internal readonly LabelControl lblDatabase = new LabelControl();
        internal readonly UC_ElmeTiaUsers vruUsers = new UC_ElmeTiaUsers { Dock = DockStyle.Fill };
        internal readonly TextEdit vruFilter = new TextEdit { Width = 300 };
        private readonly SimpleButton btnNew = new SimpleButton { Text = "Nowy" };

        public Frm_Modules(I_Common vrpCommon) {
            vrcCommon = vrpCommon;
            Text = "elmeTia";
            ClientSize = new Size(800, 500);
            StartPosition = FormStartPosition.CenterScreen;
            var vrlStatus = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 24 };
            vrlStatus.Controls.AddRange(new Control[] { lblUser, lblDatabase });
            var vrlTools = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            vrlTools.Controls.AddRange(new Control[] { new LabelControl { Text = "Szukaj:" }, vruFilter, btnNew });
            // Docking runs from the last control added, so the top and bottom panels take their
            // edges first and the user list fills what remains.
            Controls.AddRange(new Control[] { vruUsers, vrlTools, vrlStatus });
            // The match reads the text box each time it runs. Typing "adm" keeps a user whose
            // login is "admin", and empty or whitespace-only text keeps everyone, because IndexOf
            // of an empty string returns 0.
            vruFilter.TextChanged += (s, e) => vruUsers.Presenter.Filter = u => $"{u.Symbol} {u.FullName} {u.Login}".IndexOf(vruFilter.Text.Trim(), StringComparison.CurrentCultureIgnoreCase) >= 0;
            btnNew.Click += (s, e) => EditUser(new Frm_ElmeTiaUser(vrcCommon));
            vruUsers.EditClicked += (s, e) => {
                // Returns null when no row is selected, and then nothing opens.
                var vrlUser = vruUsers.GetSelectedItem<ClE_ElmeTiaUser>();
                if (vrlUser != null) {
                    EditUser(new Frm_ElmeTiaUser(vrcCommon, vrlUser));
                }
            };
        }

        protected override void OnLoad(EventArgs e) {
            vruUsers.LoadUsers();
            base.OnLoad(e);
        }

        private void EditUser(Frm_ElmeTiaUser vrpForm) {
            // The using block disposes the form whatever the dialog result; Cancel leaves the list
            // as it was.
            using (vrpForm) {
                if (vrpForm.ShowDialog(this) == DialogResult.OK) {
                    vruUsers.LoadUsers();
                }
            }
        }

        public void SetLoggedUser(string vrpUserName) => lblUser.Text = "Użytkownik: " + vrpUserName;

        public void SetDatabase(string vrpDatabaseName) => lblDatabase.Text = "Baza danych: " + vrpDatabaseName;
    }
}
#pragma warning restore 1591

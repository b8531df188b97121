using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elmeTia.Controls.ModulesFormManager.ModulesForm.Presenter;
using elmeTia.Utilities;

#pragma warning disable 1591
namespace elmeTia.Controls.ModulesFormManager.ModulesForm.View {
    public class Frm_Modules : XtraForm, I_Modules {
        private readonly I_Common vrcCommon;
        internal readonly LabelControl lblUser = new LabelControl();
        internal readonly LabelControl lblDatabase = new LabelControl();

        public Frm_Modules(I_Common vrpCommon) {
            vrcCommon = vrpCommon;
            Text = "elmeTia";
            ClientSize = new Size(800, 500);
            StartPosition = FormStartPosition.CenterScreen;
            var vrlStatus = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 24 };
            vrlStatus.Controls.AddRange(new Control[] { lblUser, lblDatabase });
            Controls.Add(vrlStatus);
        }

        public void SetLoggedUser(string vrpUserName) => lblUser.Text = "Użytkownik: " + vrpUserName;

        public void SetDatabase(string vrpDatabaseName) => lblDatabase.Text = "Baza danych: " + vrpDatabaseName;
    }
}
#pragma warning restore 1591

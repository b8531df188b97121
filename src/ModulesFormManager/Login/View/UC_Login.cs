/*
 * Login panel where the user picks an account, enters a password, and the configured login manager
 * checks them. Success raises SuccessfullyLogged. A failure raises WrongLogin until the failure
 * count reaches the limit, after which MaxLoginAttemptsExceeded is raised instead. Any exception
 * from the check is reported through LoginException rather than thrown. SetLoginManager must be
 * called before the button is used. SetCustomUsers supplies the accounts, which the drop-down
 * shows by FullName.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elmeTia.Controls.Login.Utilities.LoginManager;
using elmeTia.Controls.PanelProgress;
using elmeTia.Utilities.MultiSystem.Utilities;
using elmeTia.Utilities.User.Utilities;

#pragma warning disable 1591
namespace elmeTia.Controls.ModulesFormManager.Login.View {
    public class UC_Login : UserControl {
        /// <summary>
        /// The failure count at which the limit event replaces WrongLogin.
        /// </summary>
        private const int cnsMaxLoginAttempts = 3;
        internal readonly ComboBox vruUsers = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300, DisplayMember = "FullName" };
        internal readonly TextEdit vruPassword = new TextEdit { PasswordChar = '*', Width = 300 };
        internal readonly SimpleButton btnLogin = new SimpleButton { Text = "Zaloguj", Width = 120 };
        private readonly SimpleButton btnExit = new SimpleButton { Text = "Zakończ", Width = 120 };
        private I_LoginManager vrcLoginManager;
        /// <summary>
        /// Counts failures for the life of the control; a successful login does not reset it.
        /// </summary>
        private int vrcWrongAttempts;

        public event EventHandler SuccessfullyLogged;
        public event EventHandler WrongLogin;
        public event EventHandler MaxLoginAttemptsExceeded;
        public event EventHandler ButtonExitAppClicked;
        public event EventHandler<Cl_ProgressPanelEventArgs> LoginException;

        public UC_Login() {
            var vrlLayout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            vrlLayout.Controls.AddRange(new Control[] { new LabelControl { Text = "Użytkownik:" }, vruUsers, new LabelControl { Text = "Hasło:" }, vruPassword, btnLogin, btnExit });
            Controls.Add(vrlLayout);
            btnLogin.Click += (s, e) => TryLogin();
            btnExit.Click += (s, e) => ButtonExitAppClicked?.Invoke(this, e);
        }

        /// <summary>
        /// Stored for callers only; the login check here does not read it.
        /// </summary>
        public E_SystemType SystemType { get; set; }

        public void SetCustomUsers(List<I_LoginUser> vrpUsers) => vruUsers.DataSource = vrpUsers;

        public void SetLoginManager(I_LoginManager vrpLoginManager) => vrcLoginManager = vrpLoginManager;

        private void TryLogin() {
            try {
                // With no login manager set this call throws, and the catch below turns that into
                // LoginException.
                if (vrcLoginManager.Login((I_LoginUser)vruUsers.SelectedItem, vruPassword.Text)) {
                    SuccessfullyLogged?.Invoke(this, EventArgs.Empty);
                } else if (++vrcWrongAttempts >= cnsMaxLoginAttempts) {
                    MaxLoginAttemptsExceeded?.Invoke(this, EventArgs.Empty);
                } else {
                    WrongLogin?.Invoke(this, EventArgs.Empty);
                }
            } catch (Exception ex) {
                LoginException?.Invoke(this, new Cl_ProgressPanelEventArgs(ex));
            }
        }
    }
}
#pragma warning restore 1591

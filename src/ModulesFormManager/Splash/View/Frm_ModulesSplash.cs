/*
 * Splash window that runs startup modules one after another and hosts their controls. Execute
 * queues the modules, sizes the progress bar to the sum of their step counts, and hooks their
 * events. Each module's ModuleExecuted dequeues and runs the next module, so a module that never
 * raises it ends the chain. When the queue is empty, ModulesExecuted fires. Errors thrown by
 * Execute or raised through ModuleError are shown and disable the hosted panel. The one-argument
 * ShowError shows a message and leaves the panel enabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elmeTia.Controls.ModulesFormManager.AppInitializer.Modules;
using elmeTia.Controls.ModulesFormManager.Splash.Interface;

#pragma warning disable 1591
namespace elmeTia.Controls.ModulesFormManager.Splash.View {
    public class Frm_ModulesSplash : XtraForm, I_ModulesSplashView {
        internal readonly LabelControl lblModule = new LabelControl { Dock = DockStyle.Top, Height = 30, Font = new Font(SystemFonts.DefaultFont.FontFamily, 12) };
        internal readonly ProgressBar vruProgress = new ProgressBar { Dock = DockStyle.Top, Height = 16 };
        internal readonly LabelControl lblError = new LabelControl { Dock = DockStyle.Top, Height = 36, ForeColor = Color.Firebrick };
        internal readonly Panel vruPanel = new Panel { Dock = DockStyle.Fill };
        private readonly LabelControl lblLicense = new LabelControl { Dock = DockStyle.Bottom, Visible = false };
        private readonly LabelControl lblVat = new LabelControl { Dock = DockStyle.Bottom, Visible = false };
        private Queue<Cl_BaseModule> vrcModules;

        public event EventHandler ModulesExecuted;

        public Frm_ModulesSplash() {
            Text = "elmeTia";
            ClientSize = new Size(480, 460);
            Padding = new Padding(12);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            // Docking runs from the last control added. So lblModule sits at the very top above
            // the bar and the error label, lblVat is the bottom line under lblLicense, and the
            // panel fills the rest.
            Controls.AddRange(new Control[] { vruPanel, lblLicense, lblVat, lblError, vruProgress, lblModule });
        }

        public void Execute(params Cl_BaseModule[] vrpModules) {
            vrcModules = new Queue<Cl_BaseModule>(vrpModules);
            // For example, three modules with counts 1, 1 and 2 give a maximum of 4.
            vruProgress.Maximum = vrpModules.Sum(m => m.ProgressCount);
            foreach (var vrlModule in vrpModules) {
                vrlModule.ModuleExecuted += (s, e) => ExecuteNextModule();
                vrlModule.ModuleError += (s, e) => ShowError(e.Exception.Message, false);
            }
            // Only the first module starts here; each later one starts inside the previous
            // module's ModuleExecuted handler.
            ExecuteNextModule();
        }

        private void ExecuteNextModule() {
            if (vrcModules.Count == 0) {
                ModulesExecuted?.Invoke(this, EventArgs.Empty);
                return;
            }
            var vrlModule = vrcModules.Dequeue();
            lblModule.Text = vrlModule.ModuleDisplayText;
            try {
                vrlModule.Execute();
            } catch (Exception ex) {
                // After a thrown exception nothing calls ExecuteNextModule again, so startup halts
                // with the message shown and the panel disabled.
                ShowError(ex.Message, false);
            }
        }

        /// <summary>
        /// Clamped to Maximum, so extra increments, such as a fifth on a bar of 4, keep the bar
        /// full instead of throwing ArgumentOutOfRangeException.
        /// </summary>
        public void IncrementProgress() => vruProgress.Value = Math.Min(vruProgress.Value + 1, vruProgress.Maximum);

        /// <summary>
        /// Keeps the panel enabled, so the user can retry, for example after a failed connection.
        /// </summary>
        public void ShowError(string vrpMessage) => ShowError(vrpMessage, true);

        public void ShowError(string vrpMessage, bool vrpCanContinue) {
            lblError.Text = vrpMessage;
            vruPanel.Enabled = vrpCanContinue;
        }

        public void AddUserControl(Control vrpControl) {
            // Adding a control clears the previous message but leaves the panel's Enabled state as
            // it was.
            lblError.Text = string.Empty;
            vrpControl.Dock = DockStyle.Fill;
            vruPanel.Controls.Add(vrpControl);
        }

        public void RemoveUserControl(Control vrpControl) => vruPanel.Controls.Remove(vrpControl);

        public void ExitApplication() => Close();

        public bool ShowLicense {
            get => lblLicense.Visible;
            // Both labels are shown or hidden together; the getter reads only the license label.
            set => lblLicense.Visible = lblVat.Visible = value;
        }

        public string VatText {
            get => lblVat.Text;
            // The getter returns the prefixed text, so setting "123" reads back as "NIP: 123".
            set => lblVat.Text = "NIP: " + value;
        }

        public string LicenseText {
            get => lblLicense.Text;
            set => lblLicense.Text = "Licencja: " + value;
        }
    }
}
#pragma warning restore 1591

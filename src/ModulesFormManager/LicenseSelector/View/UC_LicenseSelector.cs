/*
 * License prompt panel with three actions. Picking a file through an open dialog, filtered to .lic
 * files, stores its path and raises LicenseSelected; a cancelled dialog changes nothing. Change
 * database raises ChangeDatabaseClicked for the host to handle. Exit closes the form that contains
 * this control.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

#pragma warning disable 1591
namespace elmeTia.Controls.ModulesFormManager.LicenseSelector.View {
    public class UC_LicenseSelector : UserControl {
        private readonly SimpleButton btnSelect = new SimpleButton { Text = "Wczytaj plik licencji", Width = 160 };
        internal readonly SimpleButton btnChangeDatabase = new SimpleButton { Text = "Zmień bazę", Width = 160 };
        private readonly SimpleButton btnExit = new SimpleButton { Text = "Zakończ", Width = 160 };

        public event EventHandler LicenseSelected;
        public event EventHandler ChangeDatabaseClicked;

        public UC_LicenseSelector() {
            var vrlLayout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            vrlLayout.Controls.AddRange(new Control[] { new LabelControl { Text = "Brak ważnej licencji. Wskaż plik licencji otrzymany od producenta."}, btnSelect, btnChangeDatabase, btnExit });
            Controls.Add(vrlLayout);
            btnSelect.Click += (s, e) => {
                // The using block disposes the dialog whether or not a file was chosen.
                using (var vrlDialog = new OpenFileDialog { Filter = "Licencja (*.lic)|*.lic|Wszystkie pliki|*.*" }) {
                    if (vrlDialog.ShowDialog() == DialogResult.OK) {
                        SelectLicense(vrlDialog.FileName);
                    }
                }
            };
            btnChangeDatabase.Click += (s, e) => ChangeDatabaseClicked?.Invoke(this, e);
            btnExit.Click += (s, e) => FindForm().Close();
        }

        public string SelectedLicensePath { get; private set; }

        /// <summary>
        /// The path is stored before the event is raised, so handlers read the new
        /// SelectedLicensePath.
        /// </summary>
        internal void SelectLicense(string vrpPath) {
            SelectedLicensePath = vrpPath;
            LicenseSelected?.Invoke(this, EventArgs.Empty);
        }
    }
}
#pragma warning restore 1591

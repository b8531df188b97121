/*
 * Database selection panel shown at startup. The user enters server, user and password and presses
 * Connect. The control then queries the server's PostgreSQL catalogue, skipping template databases
 * and the postgres database. It offers every database paired with every licensed system type in a
 * drop-down. Select raises DatabaseSelected only when a company is chosen, and Exit raises
 * ButtonExitAppClicked. SetLicenses supplies the system list used for pairing. SetErrorShower must
 * be called before connecting, because both success and failure report through it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elmeTia.Controls.ModulesFormManager.DatabaseSelector.Interface;
using elmeTia.Controls.ModulesFormManager.DatabaseSelector.Model;
using elmeTia.Controls.ModulesFormManager.Splash.Interface;
using elmeTia.Utilities;
using elmeTia.Utilities.MultiSystem.Utilities;

#pragma warning disable 1591
namespace elmeTia.Controls.ModulesFormManager.DatabaseSelector.View {
    public class Cl_CompanySelector : ComboBox, I_CompanySelector {
        public Cl_CompanySelector() {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Width = 300;
        }

        /// <summary>
        /// Returns null when nothing is selected.
        /// </summary>
        public Cl_Company SelectedCompany => SelectedItem as Cl_Company;
    }

    public class UC_DatabaseSelector : UserControl {
        internal readonly TextEdit vruServer = new TextEdit { Text = "localhost", Width = 300 };
        internal readonly TextEdit vruUser = new TextEdit { Width = 300 };
        internal readonly TextEdit vruPassword = new TextEdit { PasswordChar = '*', Width = 300 };
        internal readonly SimpleButton btnConnect = new SimpleButton { Text = "Połącz", Width = 120 };
        internal readonly SimpleButton btnSelect = new SimpleButton { Text = "Wybierz", Width = 120 };
        internal readonly SimpleButton btnExit = new SimpleButton { Text = "Zakończ", Width = 120 };
        /// <summary>
        /// Stays empty until SetLicenses runs, and with no systems the drop-down gets no entries.
        /// </summary>
        private List<E_SystemType> vrcSystems = new List<E_SystemType>();
        private I_ErrorShower vrcErrorShower;

        public event EventHandler DatabaseSelected;
        public event EventHandler ButtonExitAppClicked;

        public UC_DatabaseSelector() {
            var vrlLayout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            vrlLayout.Controls.AddRange(new Control[] { new LabelControl { Text = "Serwer:" }, vruServer, new LabelControl { Text = "Użytkownik:" }, vruUser, new LabelControl { Text = "Hasło:" }, vruPassword, btnConnect, new LabelControl { Text = "Baza danych i system:" }, CompanySelector, btnSelect, btnExit });
            Controls.Add(vrlLayout);
            btnConnect.Click += (s, e) => LoadCompanies();
            btnSelect.Click += (s, e) => {
                if (CompanySelector.SelectedCompany != null) {
                    DatabaseSelected?.Invoke(this, e);
                }
            };
            btnExit.Click += (s, e) => ButtonExitAppClicked?.Invoke(this, e);
        }

        public Cl_CompanySelector CompanySelector { get; } = new Cl_CompanySelector();

        /// <summary>
        /// With no company chosen, the connection falls back to the postgres database, so server
        /// localhost gives "Server=localhost;Database=postgres;...". That database is the one used
        /// for the listing query.
        /// </summary>
        public string ConnectionString => $"Server={vruServer.Text};Database={CompanySelector.SelectedCompany?.Database ?? "postgres"};User Id={vruUser.Text};Password={vruPassword.Text}";

        public void SetLicenses(IEnumerable<E_SystemType> vrpSystems) => vrcSystems = vrpSystems.ToList();

        public void SetErrorShower(I_ErrorShower vrpErrorShower) => vrcErrorShower = vrpErrorShower;

        private void LoadCompanies() {
            try {
                // Each row's first column is read as a string, giving the plain list of database
                // names ordered by name.
                var vrlDatabases = new Cl_DatabaseManager(ConnectionString).Query("select datname from pg_database where not datistemplate and datname <> 'postgres' order by 1", r => (string)r[0]);
                // Builds the cross product, so 2 databases and 3 licensed systems give 6 entries,
                // each database once per system.
                CompanySelector.DataSource = vrlDatabases.SelectMany(d => vrcSystems.Select(s => new Cl_Company { Database = d, SystemType = s })).ToList();
                // An empty message replaces any earlier error text after a successful connect.
                vrcErrorShower.ShowError(string.Empty);
            } catch (Exception ex) {
                // Clearing the list on failure stops companies from a previous server from
                // remaining selectable.
                CompanySelector.DataSource = null;
                vrcErrorShower.ShowError(ex.Message);
            }
        }
    }
}
#pragma warning restore 1591

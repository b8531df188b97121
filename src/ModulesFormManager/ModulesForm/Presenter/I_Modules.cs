/*
 * View contract for the main window that displays the logged-in user and the selected database
 * name.
 */
#pragma warning disable 1591
namespace elmeTia.Controls.ModulesFormManager.ModulesForm.Presenter {
    public interface I_Modules {
        void SetLoggedUser(string vrpUserName);
        void SetDatabase(string vrpDatabaseName);
    }
}
#pragma warning restore 1591

/*
 * Contracts for the startup splash. An error shower sets a message, with a flag for whether the
 * user can carry on. The splash view adds progress, hosting of step controls, exiting, and license
 * and VAT number text.
 */
using System.Windows.Forms;
using elmeTia.Controls.ModulesFormManager.AppInitializer.Modules;

#pragma warning disable 1591
namespace elmeTia.Controls.ModulesFormManager.Splash.Interface {
    public interface I_ErrorShower {
        void ShowError(string vrpMessage);
        void ShowError(string vrpMessage, bool vrpCanContinue);
    }

    public interface I_ModulesSplashView : I_Progress, I_ErrorShower {
        void AddUserControl(Control vrpControl);
        void RemoveUserControl(Control vrpControl);
        void ExitApplication();
        bool ShowLicense { get; set; }
        string VatText { get; set; }
        string LicenseText { get; set; }
    }
}
#pragma warning restore 1591

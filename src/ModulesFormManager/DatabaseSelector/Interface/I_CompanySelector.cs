/*
 * Exposes the company currently chosen in a selector, meaning a database paired with a system
 * type.
 */
using elmeTia.Controls.ModulesFormManager.DatabaseSelector.Model;

#pragma warning disable 1591
namespace elmeTia.Controls.ModulesFormManager.DatabaseSelector.Interface {
    public interface I_CompanySelector {
        Cl_Company SelectedCompany { get; }
    }
}
#pragma warning restore 1591

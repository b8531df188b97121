/*
 * Contract for named text parameters with explicit save and reload.
 */
namespace elmeTia.Utilities.Parameter
{
    public interface I_Parameters
    {
        string this[string vrpName] { get; set; }
        void SaveParameters();
        void ReloadParameters();
    }
}

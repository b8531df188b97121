/*
 * Pairs a database name with a system type. ToString is what the selector displays, so database
 * sales with system X shows as "sales (X)".
 */
using elmeTia.Utilities.MultiSystem.Utilities;

#pragma warning disable 1591
namespace elmeTia.Controls.ModulesFormManager.DatabaseSelector.Model {
    public class Cl_Company {
        public string Database { get; set; }
        public E_SystemType SystemType { get; set; }

        public override string ToString() => $"{Database} ({SystemType})";
    }
}
#pragma warning restore 1591

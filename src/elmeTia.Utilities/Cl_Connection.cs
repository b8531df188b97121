/*
 * Holds two process-wide connection strings as static settable properties shared by every caller.
 */
namespace elmeTia.Utilities
{
    public static class Cl_Connection
    {
        public static string ConnectionString { get; set; }
        public static string ProgramConnectionString { get; set; }
    }
}

/*
 * Supported system types, and a finder that returns the type stored in program properties.
 */
namespace elmeTia.Utilities.MultiSystem.Utilities
{
    public enum E_SystemType
    {
        Navireo
    }

    public class Cl_SystemTypeFinder
    {
        public E_SystemType GetSystemType() => Cl_ProgramProperties.SystemType;
    }
}

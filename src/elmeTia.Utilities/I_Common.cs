/*
 * Contract for the shared program object: session, current license with its setter, and program
 * version.
 */
using elmeTia.Utilities.License;
using elmeTia.Utilities.Session.Interface;

namespace elmeTia.Utilities
{
    public interface I_Common
    {
        I_Session Session { get; }
        Cl_LicenseInfo CurrentLicense { get; }
        string ProgramVersion { get; }
        void SetLicenseInfo(Cl_LicenseInfo vrpLicenseInfo);
    }
}

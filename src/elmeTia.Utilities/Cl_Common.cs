/*
 * Shared program state passed around as I_Common: the current license, which SetLicenseInfo
 * replaces, and a version string read from this assembly's version on each access.
 */
using elmeTia.Utilities.License;
using elmeTia.Utilities.Session.Interface;

namespace elmeTia.Utilities
{
    public class Cl_Common : I_Common
    {
        public I_Session Session { get; }
        public Cl_LicenseInfo CurrentLicense { get; private set; }
        public string ProgramVersion => typeof(Cl_Common).Assembly.GetName().Version.ToString();

        public void SetLicenseInfo(Cl_LicenseInfo vrpLicenseInfo)
        {
            CurrentLicense = vrpLicenseInfo;
        }
    }
}

/*
 * Result types for license checks: error and warning codes, a supported system and license-name
 * pair, and the parsed license details. Ok and None come first, so a new Cl_LicenseInfo starts
 * with no error and no warning.
 */
using elmeTia.Utilities.MultiSystem.Utilities;

namespace elmeTia.Utilities.License
{
    public enum E_LicenseError
    {
        Ok,
        FileNotFound,
        InvalidFile,
        WrongSystem,
        Expired,
        InvalidSignature,
        NotSaved
    }

    public enum E_LicenseWarnings
    {
        None,
        ExpiresSoon
    }

    public class Cl_License
    {
        public E_SystemType System { get; set; }
        public string LicenseName { get; set; }
    }

    public class Cl_LicenseInfo
    {
        public E_LicenseError ErrorCode { get; set; }
        public E_LicenseWarnings WarningCode { get; set; }
        public int ProgramId { get; set; }
        public E_SystemType System { get; set; }
        public string CompanyName { get; set; }
        public string VatNumber { get; set; }
        internal string Content { get; set; }
    }
}

/*
 * Validates license text read from a file or from the license table, and stores it. Check cuts the
 * text at the last Signature= marker, parses the part before it as Name=Value lines, then tests
 * the system and license name, the expiry and the RSA signature in turn, stopping at the first
 * failure. Content keeps the raw text so it can be saved unchanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using elmeTia.Utilities.Config;
using elmeTia.Utilities.MultiSystem.Utilities;

namespace elmeTia.Utilities.License
{
    /// <summary>
    /// <para>Plik licencji: wiersze Nazwa=Wartość (ProgramId, System, LicenseName, CompanyName, VatNumber, ExpiryDate),
    /// a na końcu Signature= z podpisem RSA (SHA256) wytwórcy nad wszystkim, co stoi przed nim</para>
    /// </summary>
    public class Cl_LicenseChecker
    {
        private const string cnsPublicKey = "<RSAKeyValue><Modulus>mVCo6ox1HCRAsCAvkDl5q1NuqUQwy6tGHPPuXLbBESCuL3M63nDSYUgLN7zfMHiynbpfYhncHQzGbc1fOdPJzk2Nk4ZN4P1EqZFHmb/gRGVJ+cAc+Ud+O2kfcD3n8rKtP4pqktcEnU72FdKk/whZQk0QP54r7mKDjgkBd3WhRg98hvvPP4lS0AIWP7ZF9PpB1aeVyAo4UsQ6jovcgxOdmmgHKz7doSknieGVOUjpu/o6dTxm3+v2aTQ5Jn9OQ66F0WZcfY3+T+O6HQi98t1ILNwaUgeyovL8manVeZadvj15tQpdb1uoSOerr+8Zl8+gPMCKAJyy2VLhEV0QA+YlYw==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
        private const string cnsSignature = "Signature=";
        private readonly IEnumerable<Cl_License> vrcLicenses;
        private readonly Cl_DatabaseManager vrcDatabaseManager = new Cl_DatabaseManager();

        public Cl_LicenseChecker(Cl_ConfigSupervisor vrpConfigSupervisor, I_Common vrpCommon, IEnumerable<Cl_License> vrpLicenses)
        {
            vrcLicenses = vrpLicenses;
        }

        public Cl_LicenseInfo GetFileLicenseInfo(string vrpPath) => File.Exists(vrpPath) ? Check(File.ReadAllText(vrpPath)) : new Cl_LicenseInfo { ErrorCode = E_LicenseError.FileNotFound };

        public Cl_LicenseInfo GetSavedLicenseInfo(int vrpProgramId)
        {
            // A missing row and a null Content both become null through as string and are reported
            // as NotSaved.
            var vrlContent = vrcDatabaseManager.ExecuteScalar("select Content from tb_lic_License where ProgramId = @p0", vrpProgramId) as string;
            return vrlContent == null ? new Cl_LicenseInfo { ErrorCode = E_LicenseError.NotSaved } : Check(vrlContent);
        }

        public void SaveProgramRegistrationAndLicense(Cl_LicenseInfo vrpLicenseInfo)
        {
            // Upsert on ProgramId, which needs a unique constraint there: the first save inserts,
            // and later saves replace the stored text.
            vrcDatabaseManager.ExecuteNonQuery("insert into tb_lic_License (ProgramId, Content) values (@p0, @p1) on conflict (ProgramId) do update set Content = excluded.Content", vrpLicenseInfo.ProgramId, vrpLicenseInfo.Content);
        }

        private Cl_LicenseInfo Check(string vrpContent)
        {
            var vrlInfo = new Cl_LicenseInfo { Content = vrpContent };
            // With no marker the index is -1 and Substring throws, which the catch turns into
            // InvalidFile. A Signature= appearing earlier in the text counts as data.
            int vrlSignatureIndex = vrpContent.LastIndexOf(cnsSignature, StringComparison.Ordinal);
            Dictionary<string, string> vrlFields;
            DateTime vrlExpiryDate;
            byte[] vrlSignature;
            try
            {
                // Blank lines are dropped and each line splits at its first = only, so
                // LicenseName=A=B gives the value A=B. Keys are not trimmed, so ProgramId = 5
                // leaves ProgramId missing; that, a line without =, or a repeated name each end as
                // InvalidFile.
                vrlFields = vrpContent.Substring(0, vrlSignatureIndex).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Split(new[] { '=' }, 2)).ToDictionary(f => f[0], f => f[1]);
                vrlInfo.ProgramId = int.Parse(vrlFields["ProgramId"]);
                vrlInfo.CompanyName = vrlFields["CompanyName"];
                vrlInfo.VatNumber = vrlFields["VatNumber"];
                vrlExpiryDate = DateTime.ParseExact(vrlFields["ExpiryDate"], "yyyy-MM-dd", CultureInfo.InvariantCulture);
                vrlSignature = Convert.FromBase64String(vrpContent.Substring(vrlSignatureIndex + cnsSignature.Length).Trim());
            }
            catch (Exception)
            {
                vrlInfo.ErrorCode = E_LicenseError.InvalidFile;
                return vrlInfo;
            }

            // System and LicenseName are read outside the try, so a file lacking either raises
            // KeyNotFoundException to the caller. With an empty license list the lambda never runs
            // and the result is WrongSystem.
            var vrlLicense = vrcLicenses.FirstOrDefault(l => l.System.ToString() == vrlFields["System"] && l.LicenseName == vrlFields["LicenseName"]);
            if (vrlLicense == null)
                vrlInfo.ErrorCode = E_LicenseError.WrongSystem;
            else if (vrlExpiryDate < DateTime.Today)
                vrlInfo.ErrorCode = E_LicenseError.Expired;
            else if (!IsSignatureValid(vrpContent.Substring(0, vrlSignatureIndex), vrlSignature))
                vrlInfo.ErrorCode = E_LicenseError.InvalidSignature;
            else
            {
                // ProgramId, company and VAT number are filled even when a later check fails, but
                // System is set only here.
                vrlInfo.System = vrlLicense.System;
                // The comparison is strict: an expiry 9 days ahead gives ExpiresSoon, while one
                // exactly 14 days ahead does not.
                if (vrlExpiryDate < DateTime.Today.AddDays(14))
                    vrlInfo.WarningCode = E_LicenseWarnings.ExpiresSoon;
            }
            return vrlInfo;
        }

        private static bool IsSignatureValid(string vrpText, byte[] vrpSignature)
        {
            using (var vrlRsa = RSA.Create())
            {
                vrlRsa.FromXmlString(cnsPublicKey);
                // A signature that does not match returns false rather than throwing.
                return vrlRsa.VerifyData(Encoding.UTF8.GetBytes(vrpText), vrpSignature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            }
        }

        public string GetErrorMessage(E_LicenseError vrpError) => vrpError switch
        {
            E_LicenseError.FileNotFound => "Nie znaleziono pliku licencji.",
            E_LicenseError.InvalidFile => "Plik licencji jest nieprawidłowy.",
            E_LicenseError.WrongSystem => "Licencja nie dotyczy żadnego systemu obsługiwanego przez program.",
            E_LicenseError.Expired => "Licencja wygasła.",
            E_LicenseError.InvalidSignature => "Podpis licencji jest nieprawidłowy.",
            E_LicenseError.NotSaved => "Brak zapisanej licencji programu.",
            _ => string.Empty
        };

        public string GetWarningMessage(E_LicenseWarnings vrpWarning) => vrpWarning == E_LicenseWarnings.ExpiresSoon ? "Licencja wygaśnie w ciągu 14 dni." : string.Empty;
    }
}

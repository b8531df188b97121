/*
 * Sets process-wide startup state: the database connection string, the system type, a program
 * connection string that may arrive encrypted, and the default visual style. Each method writes
 * shared static state, so a later call replaces the earlier value.
 */
using System.Windows.Forms;
using elmeTia.Utilities.MultiSystem.Utilities;
using elmeTia.Utilities.Security;

namespace elmeTia.Utilities.Initializer
{
    public class Cl_Initializer
    {
        public void InitializeConnectionString(string vrpConnectionString)
        {
            Cl_Connection.ConnectionString = vrpConnectionString;
        }

        public void InitializeSystemType(E_SystemType vrpSystemType)
        {
            Cl_ProgramProperties.SystemType = vrpSystemType;
        }

        public void InitializeProgramConnectionString(string vrpConnectionString, bool vrpIsEncrypted)
        {
            // Only input flagged as encrypted is decrypted; plain text is stored as given.
            Cl_Connection.ProgramConnectionString = vrpIsEncrypted ? Cl_DataEncryption.DecryptText(vrpConnectionString) : vrpConnectionString;
        }

        /// <summary>
        /// <para>Wygląd programu: bez skórek DevExpress zostaje styl systemowy</para>
        /// </summary>
        public void SetDefaultSkin()
        {
            Application.EnableVisualStyles();
        }
    }
}

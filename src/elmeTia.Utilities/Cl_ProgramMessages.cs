/*
 * Shows modal OK message boxes with a warning, error or information icon, titled with the program
 * name plus the version when a common object is present.
 */
using System.Windows.Forms;

namespace elmeTia.Utilities
{
    public class Cl_ProgramMessages
    {
        private readonly I_Common vrcCommon;

        public Cl_ProgramMessages(I_Common vrpCommon)
        {
            vrcCommon = vrpCommon;
        }

        public void Warning(string vrpText) => Show(vrpText, MessageBoxIcon.Warning);

        public void Error(string vrpText) => Show(vrpText, MessageBoxIcon.Error);

        public void Message(string vrpText) => Show(vrpText, MessageBoxIcon.Information);

        /// <summary>
        /// With no common object, as in Cl_Message.Messages, the version is null, the concatenation
        /// ends in a space, and Trim removes it.
        /// </summary>
        private void Show(string vrpText, MessageBoxIcon vrpIcon) => MessageBox.Show(vrpText, ("elmeTia " + vrcCommon?.ProgramVersion).Trim(), MessageBoxButtons.OK, vrpIcon);
    }

    public static class Cl_Message
    {
        public static Cl_ProgramMessages Messages { get; } = new Cl_ProgramMessages(null);
    }
}

/*
 * Base-form contract extended with access to the shared common object.
 */
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Utilities;

namespace elmeTia.Controls.User.elmeTiaUser.Interface
{
    public interface I_ElmeTiaUser : I_BaseForm
    {
        I_Common Common { get; }
    }
}

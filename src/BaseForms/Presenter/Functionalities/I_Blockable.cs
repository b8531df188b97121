/*
 * Contract for an object that exposes an object blocker together with its numeric id and type.
 */
using elmeTia.Utilities.Session.Interface;

namespace elmeTia.Controls.BaseForms.Presenter.Functionalities
{
    public interface I_Blockable
    {
        I_ObjectBlocker GetObjectBlocker();
        int ObjectId { get; }
        int ObjectType { get; }
    }
}

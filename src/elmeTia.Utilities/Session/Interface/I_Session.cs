/*
 * Session contract exposing an object blocker; the blocker's interface declares no members.
 */
namespace elmeTia.Utilities.Session.Interface
{
    public interface I_Session
    {
        I_ObjectBlocker ObjectBlocker { get; }
    }

    public interface I_ObjectBlocker
    {
    }
}

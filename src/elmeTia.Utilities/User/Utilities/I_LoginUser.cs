/*
 * Minimal user view for login: the Id used for the password lookup and a display name.
 */
namespace elmeTia.Utilities.User.Utilities
{
    public interface I_LoginUser
    {
        int Id { get; }
        string FullName { get; }
    }
}

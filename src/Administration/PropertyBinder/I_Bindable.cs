/*
 * Contract for linking controls to named parameters: Bind returns the binder so calls can be
 * chained, and the other members copy values each way and save or reload the parameters.
 */
namespace elmeTia.Controls.Administration.PropertyBinder
{
    public interface I_Bindable<TControl>
    {
        I_Bindable<TControl> Bind(TControl vrpControl, string vrpParameterName);
        bool BindToControl();
        bool BindToParameter();
        void SaveParameters();
        void ReloadParameters();
    }
}

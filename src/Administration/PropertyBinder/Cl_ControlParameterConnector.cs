/*
 * Links one control to one named parameter and copies values in either direction through
 * Cl_BindHelper. Both public copy methods return false on every path, and callers in this code
 * ignore the result.
 */
using elmeTia.Controls.BaseForms.Utilities.ControlEntityConnections;
using elmeTia.Utilities.Parameter;
using System.Windows.Forms;

namespace elmeTia.Controls.Administration.PropertyBinder
{
    public class Cl_ControlParameterConnector
    {
        private readonly Control vrcControl;
        private readonly string vrcParameterName;

        public Cl_ControlParameterConnector(Control vrpControl, string vrpParameterName)
        {
            vrcControl = vrpControl;
            vrcParameterName = vrpParameterName;
        }

        protected internal bool ConnectToControl(I_Parameters vrpParameters)
        {
            // Skips when the control is null or the parameter reads as null, leaving the control
            // unchanged. BindToParameter throws on a null control instead.
            if (Control != null && vrpParameters[vrcParameterName] != null)
            {
                this.SetControlValue(vrpParameters);
            }
            return false;
        }

        private void SetControlValue(I_Parameters vrpParameters)
        {
            new Cl_BindHelper().SetValueToControl(Control, vrpParameters[vrcParameterName]);
        }

        public bool BindToParameter(I_Parameters vrpParameters)
        {
            if (Control == null)
                throw new System.ArgumentException("Kontrolka jest nullem.");

            object value = new Cl_BindHelper().GetValueFromControl(Control);
            // Non-null values are stored as text, so for example an int 5 becomes "5". A null
            // control value clears the parameter to null.
            if (value != null)
                vrpParameters[vrcParameterName] = value.ToString();
            else
                vrpParameters[vrcParameterName] = null;
            return false;
        }

        protected System.Windows.Forms.Control Control
        {
            get { return vrcControl; }
        }

        protected string ParameterName
        {
            get { return vrcParameterName; }
        }
    }
}

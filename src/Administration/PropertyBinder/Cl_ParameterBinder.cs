/*
 * Keeps a list of control-to-parameter connectors over one I_Parameters set. Bind registers pairs.
 * BindToControl and BindToParameter walk the connectors in registration order. SaveParameters and
 * ReloadParameters pass straight through to the parameter set.
 */
using elmeTia.Utilities.Parameter;
using System.Collections.Generic;
using System.Windows.Forms;
using elmeTia.Utilities;
using elmeTia.Utilities.License;

namespace elmeTia.Controls.Administration.PropertyBinder
{
    public class Cl_ParameterBinder : I_Bindable<System.Windows.Forms.Control>
    {
        private I_Parameters vrcParameters;
        /// <summary>
        /// Duplicates are not filtered. If one parameter is bound to two controls, BindToParameter
        /// leaves the value from the later-registered control.
        /// </summary>
        protected List<Cl_ControlParameterConnector> vrcConnectors = new List<Cl_ControlParameterConnector>();

        public Cl_ParameterBinder(I_Parameters vrpParameters)
        {
            vrcParameters = vrpParameters;           
        }

        #region Implementation of I_Bindable

        public virtual I_Bindable<System.Windows.Forms.Control> Bind(System.Windows.Forms.Control vrpControl, string vrpParameterName)
        {
            vrcConnectors.Add(new Cl_ControlParameterConnector(vrpControl, vrpParameterName));
            // Returns this so calls can be chained, e.g. binder.Bind(a, "x").Bind(b, "y").
            return this;
        }

        public virtual bool BindToControl()
        {
            foreach (Cl_ControlParameterConnector lcl_Connector in vrcConnectors)
            {
                lcl_Connector.ConnectToControl(vrcParameters);
            }
            // Always returns true, whatever the connectors return.
            return true;
        }

        public virtual bool BindToParameter()
        {
            foreach (Cl_ControlParameterConnector lcl_Connector in vrcConnectors)
            {
                // A connector with a null control throws and stops the loop, leaving earlier
                // parameters already updated.
                lcl_Connector.BindToParameter(vrcParameters);
            }
            return true;
        }

        #endregion

        #region Implementation of I_ParameterBindable

        public void SaveParameters()
        {
            vrcParameters.SaveParameters();
        }

        public void ReloadParameters()
        {
            vrcParameters.ReloadParameters();
        }
        #endregion

    }
}

/*
 * Copies values between controls and plain objects, choosing the property by control type: Checked
 * for a check edit, EditValue for a lookup edit, and Text for any other control.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace elmeTia.Controls.BaseForms.Utilities.ControlEntityConnections
{
    public class Cl_BindHelper
    {
        public void SetValueToControl(Control vrpControl, object vrpValue)
        {
            if (vrpControl is CheckEdit vrlCheckEdit)
                vrlCheckEdit.Checked = Convert.ToBoolean(vrpValue);
            else if (vrpControl is LookUpEdit vrlLookUpEdit)
                vrlLookUpEdit.EditValue = vrpValue;
            else
                vrpControl.Text = Convert.ToString(vrpValue);
        }

        public object GetValueFromControl(Control vrpControl)
        {
            if (vrpControl is CheckEdit vrlCheckEdit)
                return vrlCheckEdit.Checked;
            if (vrpControl is LookUpEdit vrlLookUpEdit)
                return vrlLookUpEdit.EditValue;
            // Only text is trimmed, so "  ab " reads back as "ab"; check and lookup values are
            // returned as they are.
            return vrpControl.Text.Trim();
        }
    }
}

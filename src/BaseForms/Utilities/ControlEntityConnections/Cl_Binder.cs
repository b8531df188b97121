/*
 * Links entity properties to WinForms controls and copies values in both directions. Bind records
 * a property taken from a lambda together with its control. RewriteToControls pushes each property
 * value into its control, and RewriteToEntity reads each control back. Bindings are applied in the
 * order they were registered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;

namespace elmeTia.Controls.BaseForms.Utilities.ControlEntityConnections
{
    public interface I_Binder<TControl>
    {
        void RewriteToControls(object vrpEntity);
        void RewriteToEntity(object vrpEntity);
    }

    public class Cl_Binder<T> : I_Binder<Control>
    {
        private readonly List<(PropertyInfo Property, Control Control)> vrcBindings = new List<(PropertyInfo, Control)>();
        private readonly Cl_BindHelper vrcBindHelper = new Cl_BindHelper();

        public Cl_Binder<T> Bind<TValue>(Expression<Func<T, TValue>> vrpProperty, Control vrpControl)
        {
            // The lambda body must be a plain property access, as in x => x.GroupId; any other
            // shape throws InvalidCastException here. Returning this lets Bind calls be chained.
            vrcBindings.Add(((PropertyInfo)((MemberExpression)vrpProperty.Body).Member, vrpControl));
            return this;
        }

        public void RewriteToControls(object vrpEntity)
        {
            foreach (var vrlBinding in vrcBindings)
                vrcBindHelper.SetValueToControl(vrlBinding.Control, vrlBinding.Property.GetValue(vrpEntity));
        }

        public void RewriteToEntity(object vrpEntity)
        {
            foreach (var vrlBinding in vrcBindings)
            {
                var vrlValue = vrcBindHelper.GetValueFromControl(vrlBinding.Control);
                // Text bound to a non-string property is parsed with that type's converter, so "3"
                // becomes the number 3 for GroupId. Strings bound to string properties pass
                // through unchanged.
                if (vrlValue is string vrlText && vrlBinding.Property.PropertyType != typeof(string))
                    vrlValue = TypeDescriptor.GetConverter(vrlBinding.Property.PropertyType).ConvertFromString(vrlText);
                vrlBinding.Property.SetValue(vrpEntity, vrlValue);
            }
        }
    }
}

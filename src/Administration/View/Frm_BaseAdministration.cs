/*
 * Base for administration forms that ties controls to named parameters through the presenter's
 * binder. Subclasses register controls with Bind, and the binder is created on the first Bind
 * call. When the form loads, the presenter writes parameter values into the controls. When the
 * form saves, it reads control values back into the parameters, and only then does the base save
 * run.
 */
using System;
using System.Windows.Forms;
using elmeTia.Controls.Administration.Presenter;
using elmeTia.Controls.Administration.PropertyBinder;
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Controls.BaseForms.View;
using elmeTia.Utilities;
using elmeTia.Utilities.Parameter;

namespace elmeTia.Controls.Administration.View
{
    public class Frm_BaseAdministration : Frm_BaseForm, I_BaseForm
    {
        public Frm_BaseAdministration(I_Common vrpCommon)
        {
            vrcPresenter = new ClP_BaseAdministration(this, vrpCommon);
        }

        private ClP_BaseAdministration Presenter => (ClP_BaseAdministration)vrcPresenter;

        protected void Bind(Control vrpControl, string vrpParameterName)
        {
            // The binder exists only after the first Bind call, so every registration shares one
            // binder and one parameter set.
            if (Presenter.Binder == null)
                Presenter.Binder = new Cl_ParameterBinder(new Cl_Parameters());
            Presenter.Binder.Bind(vrpControl, vrpParameterName);
        }

        protected override void OnLoad(EventArgs e)
        {
            Presenter.BindToControls();
            base.OnLoad(e);
        }

        protected internal override void Save()
        {
            // Values must reach the parameters before base.Save, because base.Save runs the
            // presenter save and then closes the form.
            Presenter.BindToParameters();
            base.Save();
        }
    }
}

/*
 * Abstract form for editing an entity; subclasses supply the presenter, the control-to-entity
 * binder and the validation. On load these are built in a fixed order: the presenter, then its
 * data sources, then the binder, then the validation. After that, the entity's values are copied
 * into the controls. Save stops when validation fails. Otherwise control values are written to the
 * entity before the base save.
 */
using System;
using System.Windows.Forms;
using elmeTia.Controls.BaseForms.Presenter;
using elmeTia.Controls.BaseForms.Utilities.ControlEntityConnections;
using elmeTia.Controls.BaseForms.Utilities.ErrorProvider;

namespace elmeTia.Controls.BaseForms.View
{
    public abstract class Frm_EntityBaseForm : Frm_BaseForm
    {
        private I_Binder<Control> vrcBinder;

        protected internal I_BaseErrorProvider<Control> Validation { get; private set; }

        protected abstract ClP_BaseForm CreatePresenter();

        protected abstract I_Binder<Control> Bind();

        protected abstract I_BaseErrorProvider<Control> CreateValidation();

        protected override void OnLoad(EventArgs e)
        {
            vrcPresenter = CreatePresenter();
            // Data sources are loaded before the entity values are copied into the controls
            // further down.
            vrcPresenter.LoadDataSources();
            vrcBinder = Bind();
            Validation = CreateValidation();
            RewriteValuesFromEntityToControls();
            base.OnLoad(e);
        }

        protected virtual void RewriteValuesFromEntityToControls()
        {
            vrcBinder.RewriteToControls(vrcPresenter.Entity);
        }

        protected virtual void RewriteValuesFromControlsToEntity()
        {
            vrcBinder.RewriteToEntity(vrcPresenter.Entity);
        }

        protected internal override void Save()
        {
            // On failure the form stays open with the error icons shown, and the entity is left
            // unchanged.
            if (!Validation.Validate())
                return;
            RewriteValuesFromControlsToEntity();
            base.Save();
        }
    }
}

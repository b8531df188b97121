/*
 * Abstract presenter base that keeps its form view. Subclasses must supply data-source loading and
 * the common object. They may override the bound entity, which is null by default, and Save, which
 * does nothing by default.
 */
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Utilities;

namespace elmeTia.Controls.BaseForms.Presenter
{
    public abstract class ClP_BaseForm
    {
        protected readonly I_BaseForm vrcView;

        protected ClP_BaseForm(I_BaseForm vrpView)
        {
            vrcView = vrpView;
        }

        /// <summary>
        /// <para>Encja, którą forma wiąże z kontrolkami</para>
        /// </summary>
        protected internal virtual object Entity => null;

        protected internal virtual void Save()
        {
        }

        public abstract void LoadDataSources();

        protected abstract I_Common GetCommon();
    }
}

/*
 * Abstract list presenter that keeps its typed list view and requires subclasses to supply the
 * rows to show as untyped objects.
 */
using System.Collections.Generic;
using elmeTia.Controls.BaseForms.Interface;

namespace elmeTia.Controls.BaseForms.Presenter
{
    public abstract class ClP_BaseListGeneric<T> where T : class
    {
        protected readonly I_BaseList<T> vrcView;

        protected ClP_BaseListGeneric(I_BaseList<T> vrpView)
        {
            vrcView = vrpView;
        }

        protected internal abstract IEnumerable<object> GetDataSource();
    }
}

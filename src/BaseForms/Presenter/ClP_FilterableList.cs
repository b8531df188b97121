/*
 * Concrete filterable list presenter that only passes its list view on to the filterable base.
 */
using elmeTia.Controls.BaseForms.Interface;

namespace elmeTia.Controls.BaseForms.Presenter
{
    public class ClP_FilterableList<T> : ClP_FilterableBaseList<T> where T : class
    {
        public ClP_FilterableList(I_BaseList<T> vrpView) : base(vrpView)
        {
        }
    }
}

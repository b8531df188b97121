/*
 * Base presenter for generic lists whose view must be UC_FilterableBaseList. List data is read
 * from the view's typed GetDataSource and GetMergedLists. Setting Filter stores the delegate and
 * refreshes the view unless it is currently loading.
 */
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Controls.BaseForms.View;
using System;
using System.Collections.Generic;

namespace elmeTia.Controls.BaseForms.Presenter
{
    public abstract class ClP_FilterableBaseList<T> : ClP_BaseListGeneric<T> where T : class
    {
        public ClP_FilterableBaseList(I_BaseList<T> vrpView) : base(vrpView)
        {
            // Checked after the base constructor has run. Rejecting any other view type keeps the
            // cast in View from failing later.
            if (!(vrpView is UC_FilterableBaseList))
                throw new ArgumentException("Widok musi być typu UC_FilterableBaseList");
        }

        private System.Func<T, bool> vrcFilter;

        public IEnumerable<T> GetFilteredDataSource() => View.GetDataSource<T>();

        public IEnumerable<T> GetMergedDataSource() => View.GetMergedLists<T>();

        /// <summary>
        /// Ta metoda nie przyda się lecz trzeba ją pokryć
        /// </summary>
        protected internal sealed override IEnumerable<object> GetDataSource()
        {
            // Sealed so subclasses cannot redirect the untyped base source away from the view's
            // typed data.
            return GetFilteredDataSource();
        }

        public Func<T, bool> Filter
        {
            get
            {
                return vrcFilter;
            }
            set
            {
                vrcFilter = value;
                // Skips the refresh while the view's LoadDataSource flag is true.
                if (!vrcView.LoadDataSource)
                    vrcView.RefreshDataSource();
            }
        }

        private UC_FilterableBaseList View
        {
            get
            {
                return (UC_FilterableBaseList)vrcView;
            }
        }
    }
}

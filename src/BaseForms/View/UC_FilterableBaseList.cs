/*
 * Grid user control that shows lists supplied by a filterable presenter and filters them. A
 * subclass calls SetPresenter first, which records how to fetch rows as a typed list. It then
 * calls SetLists to store one or more source lists and refresh the grid. GetDataSource merges the
 * stored lists, keeps only items of the requested type, and applies the presenter's filter when
 * one is set. The edit button and a double-click on a data row both raise EditClicked.
 * GetSelectedItem returns the item bound to the current row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elmeTia.Controls.BaseForms.Presenter;

namespace elmeTia.Controls.BaseForms.View
{
    public class UC_FilterableBaseList : UserControl
    {
        protected internal readonly DataGridView vruGrid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
        private readonly SimpleButton btnEdit = new SimpleButton { Text = "Edytuj", Dock = DockStyle.Bottom };
        /// <summary>
        /// Holds the source enumerables themselves; GetMergedLists enumerates them afresh on each
        /// call.
        /// </summary>
        private readonly List<IEnumerable<object>> vrcLists = new List<IEnumerable<object>>();
        private bool vrcButtonEditVisibility = true;
        private object vrcPresenter;
        private Func<object> vrcGetDataSource;

        public event EventHandler EditClicked;

        public UC_FilterableBaseList()
        {
            Controls.AddRange(new Control[] { vruGrid, btnEdit });
            btnEdit.Click += (s, e) => EditClicked?.Invoke(this, e);
            vruGrid.CellDoubleClick += (s, e) =>
            {
                // RowIndex is -1 for the header, so header double-clicks are ignored. Hiding the
                // edit button also turns off editing by double-click.
                if (ButtonEditVisibility && e.RowIndex >= 0)
                    EditClicked?.Invoke(this, e);
            };
        }

        public bool ButtonEditVisibility
        {
            get => vrcButtonEditVisibility;
            // Keeps the flag and the button's visibility in step.
            set => vrcButtonEditVisibility = btnEdit.Visible = value;
        }

        public bool LoadDataSource { get; private set; }

        protected void SetPresenter<T>(ClP_FilterableBaseList<T> vrpPresenter) where T : class
        {
            vrcPresenter = vrpPresenter;
            // The rows are materialised into a List<T> so the grid binds to a typed list.
            vrcGetDataSource = () => vrpPresenter.GetDataSource().Cast<T>().ToList();
        }

        protected void SetLists(params IEnumerable<object>[] vrpLists)
        {
            // LoadDataSource is true only while the lists are being replaced, and it is false
            // again before the refresh.
            LoadDataSource = true;
            vrcLists.Clear();
            vrcLists.AddRange(vrpLists);
            LoadDataSource = false;
            RefreshDataSource();
        }

        public void RefreshDataSource()
        {
            // Needs SetPresenter to have run first, because the fetch delegate is null until then.
            vruGrid.DataSource = vrcGetDataSource();
        }

        public IEnumerable<T> GetMergedLists<T>() => vrcLists.SelectMany(l => l).OfType<T>();

        public IEnumerable<T> GetDataSource<T>() where T : class
        {
            // The cast requires the presenter given to SetPresenter to be for the same T,
            // otherwise it throws InvalidCastException.
            var vrlFilter = ((ClP_FilterableBaseList<T>)vrcPresenter).Filter;
            return vrlFilter == null ? GetMergedLists<T>() : GetMergedLists<T>().Where(vrlFilter);
        }

        /// <summary>
        /// Returns null when there is no current row or when its bound item is not a T.
        /// </summary>
        public T GetSelectedItem<T>() where T : class => vruGrid.CurrentRow?.DataBoundItem as T;
    }
}

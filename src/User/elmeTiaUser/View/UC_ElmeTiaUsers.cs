/*
 * Read-only list of users whose filterable presenter is exposed to callers. Rows are loaded only
 * when LoadUsers is called.
 */
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Controls.BaseForms.Presenter;
using elmeTia.Controls.BaseForms.View;
using elmeTia.Utilities.User.Entity;

namespace elmeTia.Controls.User.elmeTiaUser.View
{
    public class UC_ElmeTiaUsers : UC_FilterableBaseList, I_BaseList<ClE_ElmeTiaUser>
    {
        public UC_ElmeTiaUsers()
        {
            vruGrid.ReadOnly = true;
            Presenter = new ClP_FilterableList<ClE_ElmeTiaUser>(this);
            SetPresenter(Presenter);
        }

        public ClP_FilterableList<ClE_ElmeTiaUser> Presenter { get; }

        /// <summary>
        /// The condition true selects every row of the user table, ordered by Id.
        /// </summary>
        public void LoadUsers() => SetLists(ClE_ElmeTiaUser.Select("true"));
    }
}

/*
 * List control showing every user feature with a flag for whether the given user has it. The rows
 * are read from the database into the user entity and then shown in the list.
 */
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Controls.BaseForms.Presenter;
using elmeTia.Controls.BaseForms.View;
using elmeTia.Utilities;
using elmeTia.Utilities.User.Entity;

namespace elmeTia.Controls.User.Feature.UserFeature.View
{
    public class UC_UserFeatures : UC_FilterableBaseList, I_BaseList<ClE_UserFeature>
    {
        public void Initialize(I_Common vrpCommon, ClE_ElmeTiaUser vrpUser)
        {
            SetPresenter(new ClP_FilterableList<ClE_UserFeature>(this));
            // Marked is true when a link row exists for this user and false when the left join
            // finds none. The user's Features list is replaced outright.
            vrpUser.Features = new Cl_DatabaseManager().Query("select f.Id, f.Name, uf.UserId is not null from tb_usr_Feature f left join tb_usr_UserFeature uf on uf.FeatureId = f.Id and uf.UserId = @p0 order by f.Name", r => new ClE_UserFeature { Id = (int)r[0], Name = (string)r[1], Marked = (bool)r[2] }, vrpUser.Id);
            SetLists(vrpUser.Features);
        }
    }
}

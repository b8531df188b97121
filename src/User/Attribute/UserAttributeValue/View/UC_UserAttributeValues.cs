/*
 * List control showing every user attribute together with the given user's value. The rows are
 * loaded from the database into the user entity and then handed to the list.
 */
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Controls.BaseForms.Presenter;
using elmeTia.Controls.BaseForms.View;
using elmeTia.Utilities;
using elmeTia.Utilities.User.Entity;

namespace elmeTia.Controls.User.Attribute.UserAttributeValue.View
{
    public class UC_UserAttributeValues : UC_FilterableBaseList, I_BaseList<ClE_UserAttributeValue>
    {
        public void Initialize(I_Common vrpCommon, ClE_ElmeTiaUser vrpUser)
        {
            SetPresenter(new ClP_FilterableList<ClE_UserAttributeValue>(this));
            // The left join keeps attributes the user has no value for, with Value null. The
            // user's AttributeValues list is replaced, so any earlier edits held in it are
            // dropped.
            vrpUser.AttributeValues = new Cl_DatabaseManager().Query("select a.Id, a.Name, v.Value from tb_usr_Attribute a left join tb_usr_UserAttributeValue v on v.AttributeId = a.Id and v.UserId = @p0 order by a.Name", r => new ClE_UserAttributeValue { AttributeId = (int)r[0], Name = (string)r[1], Value = r[2] as string }, vrpUser.Id);
            SetLists(vrpUser.AttributeValues);
        }
    }
}

/*
 * Lookup editor offering all user groups ordered by name. They are queried once, when the control
 * is constructed, so groups added later appear only in a new instance.
 */
using DevExpress.XtraEditors;
using elmeTia.Utilities;
using elmeTia.Utilities.User.Entity;

namespace elmeTia.Controls.User.Group.View
{
    public class Cl_UserGroupLookUpEdit : LookUpEdit
    {
        public Cl_UserGroupLookUpEdit()
        {
            Properties.DataSource = new Cl_DatabaseManager().Query("select Id, Symbol, Name from tb_usr_Group order by Name", r => new ClE_UserGroup { Id = (int)r[0], Symbol = (string)r[1], Name = (string)r[2] });
        }
    }
}

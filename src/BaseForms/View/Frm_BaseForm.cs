/*
 * Base dialog with Save and Cancel buttons at fixed positions. Cancel just closes the form. Save
 * asks the presenter to save, then sets DialogResult to OK and closes.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elmeTia.Controls.BaseForms.Presenter;

namespace elmeTia.Controls.BaseForms.View
{
    public class Frm_BaseForm : XtraForm
    {
        protected internal readonly SimpleButton btnSave = new SimpleButton { Text = "Zapisz", Size = new Size(75, 23), Location = new Point(168, 90) };
        protected internal readonly SimpleButton btnCancel = new SimpleButton { Text = "Anuluj", Size = new Size(75, 23), Location = new Point(249, 90) };
        /// <summary>
        /// Must be assigned by a subclass before Save is clicked.
        /// </summary>
        protected ClP_BaseForm vrcPresenter;

        public Frm_BaseForm()
        {
            ClientSize = new Size(330, 120);
            StartPosition = FormStartPosition.CenterParent;
            Controls.AddRange(new Control[] { btnSave, btnCancel });
            btnSave.Click += (s, e) => Save();
            btnCancel.Click += (s, e) => Close();
        }

        protected internal virtual void Save()
        {
            vrcPresenter.Save();
            // ShowDialog callers get OK only when the presenter save returned without throwing.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

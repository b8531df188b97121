/*
 * Contract for an object whose Size can be read and set.
 */
using System.Drawing;

namespace elmeTia.Controls.ViewForm.Interface
{
    public interface I_ViewFormInfo
    {
        Size Size { get; set; }
    }
}

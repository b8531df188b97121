// Zastępstwo kontrolek DevExpress WinForms (pakiet komercyjny, niedostępny tutaj): cienkie podklasy kontrolek Windows Forms,
// tylko z członkami wywoływanymi przez elmeTia; bez skórek i własnego rysowania.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
    }

    public class AppearanceObject
    {
        private readonly Control vrcOwner;

        public AppearanceObject(Control vrpOwner = null)
        {
            vrcOwner = vrpOwner;
        }

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        /// <summary>
        /// With no owner control, as the default constructor leaves it, reading or setting Font or
        /// BackColor throws NullReferenceException here, whereas DevExpress appearance objects hold
        /// their own values.
        /// </summary>
        public Font Font { get => vrcOwner.Font; set => vrcOwner.Font = value; }
        public Color BackColor { get => vrcOwner.BackColor; set => vrcOwner.BackColor = value; }
        public Color BorderColor { get; set; }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys vrpKey)
        {
        }
    }

    public enum ToolTipAnchor { Default }
    public enum FormatType { None }
    public enum HorzAlignment { Near }
    public enum DefaultBoolean { Default }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { UltraFlat }

    public class UserLookAndFeel
    {
        public LookAndFeelStyle Style { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo, Delete }

    public class EditorButtonImageOptions
    {
    }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines vrpKind)
        {
            Kind = vrpKind;
        }

        /// <summary>
        /// Every argument but the kind is ignored, unlike DevExpress, which applies caption, width,
        /// visibility, shortcut and tooltip.
        /// </summary>
        public EditorButton(ButtonPredefines vrpKind, string vrpCaption, int vrpWidth, bool vrpEnabled, bool vrpVisible, bool vrpIsLeft, EditorButtonImageOptions vrpImageOptions, Utils.KeyShortcut vrpShortcut, Utils.SerializableAppearanceObject vrpAppearance, Utils.SerializableAppearanceObject vrpAppearanceHovered, Utils.SerializableAppearanceObject vrpAppearancePressed, Utils.SerializableAppearanceObject vrpAppearanceDisabled, string vrpToolTip, object vrpTag, object vrpSuperTip, Utils.ToolTipAnchor vrpToolTipAnchor) : this(vrpKind)
        {
        }

        public ButtonPredefines Kind { get; }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string vrpFieldName, string vrpCaption, int vrpWidth, Utils.FormatType vrpFormatType, string vrpFormatString, bool vrpVisible, Utils.HorzAlignment vrpAlignment, Data.ColumnSortOrder vrpSortOrder, Utils.DefaultBoolean vrpAllowMouseWheel)
        {
            FieldName = vrpFieldName;
        }

        public string FieldName { get; }
    }
}

namespace DevExpress.XtraEditors
{
    public class FormIconOptions
    {
        private readonly Form vrcOwner;

        public FormIconOptions(Form vrpOwner)
        {
            vrcOwner = vrpOwner;
        }

        public bool ShowIcon { get => vrcOwner.ShowIcon; set => vrcOwner.ShowIcon = value; }
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions(this);
        }

        public FormIconOptions IconOptions { get; }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        private bool vrcShowCaption = true;
        private string vrcText = string.Empty;

        public bool ShowCaption
        {
            get => vrcShowCaption;
            set
            {
                vrcShowCaption = value;
                Text = vrcText;
            }
        }

        public override string Text
        {
            get => base.Text;
            set
            {
                vrcText = value;
                base.Text = vrcShowCaption ? value : string.Empty;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance = new Utils.AppearanceObject(this);
        }

        public Utils.AppearanceObject Appearance { get; }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new Utils.AppearanceObject(this);
        }

        public Utils.AppearanceObject Appearance { get; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
    }

    public class TextEdit : TextBox, ISupportInitialize
    {
        /// <summary>
        /// Properties returns the control itself, unlike DevExpress, where it is a separate
        /// repository-item object holding the editor settings.
        /// </summary>
        public TextEdit Properties => this;
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
        }
    }

    public class CheckEdit : CheckBox, ISupportInitialize
    {
        public CheckEdit Properties => this;
        public string Caption { get => Text; set => Text = value; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LookUpEdit : ComboBox, ISupportInitialize
    {
        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public LookUpEdit Properties => this;
        /// <summary>
        /// Buttons and Columns are only kept in lists and never shown, unlike the DevExpress
        /// lookup, which displays them.
        /// </summary>
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public List<LookUpColumnInfo> Columns { get; } = new List<LookUpColumnInfo>();
        public string NullText { get; set; }
        public string ToolTip { get; set; }

        public object EditValue
        {
            get => SelectedIndex < 0 ? null : SelectedValue;
            set
            {
                if (value == null)
                    SelectedIndex = -1;
                else
                    SelectedValue = value;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabPage SelectedTabPage { get => (XtraTabPage)SelectedTab; set => SelectedTab = value; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

// Stand-in for DevComponents DotNetBar (namespaces DevComponents.DotNetBar and
// DevComponents.DotNetBar.Controls): each control is the nearest Windows Forms control with only the
// members the forms in src use. Properties that only style are kept and not drawn.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PushButtonState = System.Windows.Forms.VisualStyles.PushButtonState;

namespace DevComponents.DotNetBar
{
    public enum eCornerType { Square }
    public enum eDotNetBarStyle { StyleManagerControlled, OfficeXP }
    public enum eButtonColor { BlueWithBackground, OrangeWithBackground }
    public enum eColorSchemePart { BarBackground, BarBackground2, BarDockedBorder, ItemText }
    public enum eBorderType { SingleLine }

    public class ElementStyle
    {
        public string Name { get; set; }
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
        public Color TextColor { get; set; }
    }

    public class SchemeColor
    {
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    public class PanelExStyle
    {
        public StringAlignment Alignment { get; set; }
        public SchemeColor BackColor1 { get; } = new SchemeColor();
        public SchemeColor BackColor2 { get; } = new SchemeColor();
        public SchemeColor BorderColor { get; } = new SchemeColor();
        public SchemeColor ForeColor { get; } = new SchemeColor();
        public eBorderType Border { get; set; }
        public int GradientAngle { get; set; }
    }

    /// <summary>
    /// A button that draws its own face and text, so the text shows on buttons as low as the
    /// designer makes them (Mono's Button leaves the text out below about 24 pixels).
    /// </summary>
    public class ButtonX : Button
    {
        bool down;

        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }

        protected override void OnMouseDown(MouseEventArgs e) { down = true; Invalidate(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { down = false; Invalidate(); base.OnMouseUp(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            ButtonRenderer.DrawButton(e.Graphics, ClientRectangle, !Enabled ? PushButtonState.Disabled : down ? PushButtonState.Pressed : PushButtonState.Normal);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            if (Focused)
                ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(ClientRectangle, -3, -3));
        }
    }

    /// <summary>
    /// A label that draws its own text on one line, so the text shows in labels as low as the
    /// designer makes them (Mono's Label leaves out a line that does not fit whole).
    /// </summary>
    public class LabelX : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public StringAlignment TextAlignment { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            TextFormatFlags align = TextAlignment == StringAlignment.Far ? TextFormatFlags.Right : TextAlignment == StringAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, align | TextFormatFlags.VerticalCenter);
        }
    }

    public class PanelEx : Panel
    {
        public PanelExStyle Style { get; } = new PanelExStyle();
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
    }

    public class BaseItem
    {
        public string Name { get; set; }
        public virtual string Text { get; set; }
        public List<BaseItem> SubItems { get; } = new List<BaseItem>();
    }

    public class SuperTabControlBox : BaseItem
    {
        public BaseItem CloseBox { get; } = new BaseItem();
        public BaseItem MenuBox { get; } = new BaseItem();
    }

    /// <summary>A tab: its text is the caption of the page it is attached to.</summary>
    public class SuperTabItem : BaseItem
    {
        Control attached;
        public bool GlobalItem { get; set; }

        public Control AttachedControl
        {
            get { return attached; }
            set { attached = value; if (value != null && Text != null) value.Text = Text; }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; if (attached != null) attached.Text = value; }
        }
    }

    public class SuperTabControlPanel : TabPage
    {
        public SuperTabItem TabItem { get; set; }
    }

    /// <summary>A tab control whose pages are the SuperTabControlPanels, shown in the order of Tabs.</summary>
    public class SuperTabControl : TabControl, ISupportInitialize
    {
        bool initializing;
        int selected;

        public List<BaseItem> Tabs { get; } = new List<BaseItem>();
        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();
        public bool ReorderTabsEnabled { get; set; }
        public Font SelectedTabFont { get; set; }
        public Font TabFont { get; set; }

        public int SelectedTabIndex
        {
            get { return SelectedIndex; }
            set { selected = value; if (!initializing) SelectedIndex = value; }
        }

        public void BeginInit() { initializing = true; }

        public void EndInit()
        {
            initializing = false;
            TabPages.Clear();
            foreach (BaseItem item in Tabs)
                TabPages.Add((TabPage)((SuperTabItem)item).AttachedControl);
            SelectedIndex = selected;
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
        public bool PreventEnterBeep { get; set; }
    }

    public class CheckBoxX : CheckBox
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
    }

    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }
    }

    public class DataGridViewX : DataGridView
    {
    }

    /// <summary>A busy indicator; src never starts it, so it stays blank.</summary>
    public class CircularProgress : Control
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
    }
}

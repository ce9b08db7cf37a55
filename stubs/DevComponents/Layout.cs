// Stand-in for DevComponents DotNetBar Layout (namespace DevComponents.DotNetBar.Layout): a panel
// that places the items of each group in rows, left to right, each item as wide as its share of the
// group (WidthType Percent) or Width pixels, starting a new row when the item does not fit. An item
// shows its caption text, then its control in the rest of its width. Only the members FrmMain uses;
// properties that only style are kept and not drawn.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Layout
{
    public enum eLayoutSizeType { Absolute, Percent }
    public enum eLayoutPosition { Default, Far }
    public enum eTextAlignment { Default, Center }
    public enum eTextLineAlignment { Default, Center }
    public enum LinePattern { None, Double }

    public class BorderPattern
    {
        public LinePattern Bottom { get; set; }
    }

    public class LayoutStyle
    {
        public Font Font { get; set; }
        public Color TextColor { get; set; }
        public BorderPattern BorderPattern { get; set; }
    }

    public abstract class LayoutItemBase
    {
        string text;
        internal LayoutControl Owner;
        internal Rectangle Bounds;

        public string Name { get; set; }
        public int Width { get; set; }
        public eLayoutSizeType WidthType { get; set; }
        public int Height { get; set; }
        public Size MinSize { get; set; }
        public Padding Padding { get; set; }
        public LayoutStyle Style { get; } = new LayoutStyle();

        /// <summary>Caption text; setting it lays the items out again and redraws.</summary>
        public string Text
        {
            get { return text; }
            set { text = value; if (Owner != null) { Owner.PerformLayout(); Owner.Invalidate(); } }
        }

        internal Rectangle Inner
        {
            get { return new Rectangle(Bounds.X + Padding.Left, Bounds.Y + Padding.Top, Bounds.Width - Padding.Horizontal, Bounds.Height - Padding.Vertical); }
        }

        internal virtual void Arrange(LayoutControl owner, Rectangle bounds)
        {
            Owner = owner;
            Bounds = bounds;
        }

        internal virtual void Paint(Graphics g) { }

        internal virtual void Scale(SizeF factor)
        {
            Height = (int)Math.Round(Height * factor.Height);
            if (WidthType == eLayoutSizeType.Absolute)
                Width = (int)Math.Round(Width * factor.Width);
        }
    }

    public class LayoutSpacerItem : LayoutItemBase
    {
    }

    public class LayoutControlItem : LayoutItemBase
    {
        Rectangle caption;

        public Control Control { get; set; }

        internal override void Arrange(LayoutControl owner, Rectangle bounds)
        {
            base.Arrange(owner, bounds);
            Rectangle r = Inner;
            int w = string.IsNullOrEmpty(Text) ? 0 : Math.Min(TextRenderer.MeasureText(Text, Style.Font ?? owner.Font).Width + 4, r.Width);
            caption = new Rectangle(r.X, r.Y, w, r.Height);
            if (Control == null) return;
            Control.SetBounds(r.X + w, r.Y, Math.Max(0, r.Width - w), r.Height);
            Control.Top = r.Y + (r.Height - Control.Height) / 2; // a control of fixed height (text box) is centred
        }

        internal override void Paint(Graphics g)
        {
            if (caption.Width > 0)
                TextRenderer.DrawText(g, Text, Style.Font ?? Owner.Font, caption, Owner.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    public class LayoutGroup : LayoutItemBase
    {
        Rectangle caption;

        public List<LayoutItemBase> Items { get; } = new List<LayoutItemBase>();
        public LayoutStyle CaptionStyle { get; } = new LayoutStyle();
        public bool TextVisible { get; set; } = true;
        public eLayoutPosition TextPosition { get; set; }
        public eTextAlignment TextAlignment { get; set; }
        public eTextLineAlignment TextLineAlignment { get; set; }

        internal override void Arrange(LayoutControl owner, Rectangle bounds)
        {
            base.Arrange(owner, bounds);
            Rectangle r = Inner;
            int h = TextVisible && !string.IsNullOrEmpty(Text) ? (CaptionStyle.Font ?? owner.Font).Height + 2 : 0;
            caption = new Rectangle(r.X, r.Y, r.Width, h);
            int x = r.X, y = r.Y + h, rowHeight = 0;
            foreach (LayoutItemBase item in Items)
            {
                int w = item.WidthType == eLayoutSizeType.Percent ? r.Width * item.Width / 100 : item.Width;
                if (x > r.X && x + w > r.Right)
                {
                    x = r.X;
                    y += rowHeight;
                    rowHeight = 0;
                }
                item.Arrange(owner, new Rectangle(x, y, w, item.Height));
                x += w;
                rowHeight = Math.Max(rowHeight, item.Height);
            }
        }

        internal override void Paint(Graphics g)
        {
            if (caption.Height > 0)
                TextRenderer.DrawText(g, Text, CaptionStyle.Font ?? Owner.Font, caption, CaptionStyle.TextColor.IsEmpty ? Owner.ForeColor : CaptionStyle.TextColor,
                    TextFormatFlags.VerticalCenter | (TextAlignment == eTextAlignment.Center ? TextFormatFlags.HorizontalCenter : 0));
            foreach (LayoutItemBase item in Items)
                item.Paint(g);
        }

        internal override void Scale(SizeF factor)
        {
            base.Scale(factor);
            foreach (LayoutItemBase item in Items)
                item.Scale(factor);
        }
    }

    public class LayoutControl : Panel
    {
        public LayoutGroup RootGroup { get; } = new LayoutGroup();

        public LayoutControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            RootGroup.Arrange(this, ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            RootGroup.Paint(e.Graphics);
        }

        /// <summary>When the form scales to its font, the items' sizes scale with it.</summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            RootGroup.Scale(factor);
        }
    }
}

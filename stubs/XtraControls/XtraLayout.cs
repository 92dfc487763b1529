// Stand-in for the controls library's layout control (DevExpress.XtraLayout): places each item's
// control, with its caption, at the location and size the designer gave the item.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum TextAlignModeItem { UseParentOptions, AutoSize }
    public enum SizeConstraintsType { Default, Custom }

    public class BaseLayoutItem : ISupportInitialize
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool TextVisible { get; set; } = true;
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public bool AllowHotTrack { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public LayoutControlItem() { AppearanceItemCaption = new AppearanceObject(); Padding = new Utils.Padding(2, 2, 2, 2); TextToControlDistance = 5; }
        public Control Control { get; set; }
        public Utils.Padding Padding { get; set; }
        public AppearanceObject AppearanceItemCaption { get; private set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup() { Items = new LayoutItemCollection(); GroupBordersVisible = true; }
        public LayoutItemCollection Items { get; private set; }
        public bool GroupBordersVisible { get; set; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool AllowCustomizeChildren { get; set; }
    }

    public class LayoutItemCollection : List<BaseLayoutItem>
    {
        public new void AddRange(IEnumerable<BaseLayoutItem> items) { base.AddRange(items); }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class LayoutControl : Panel, IStyleController, ISupportInitialize
    {
        private readonly Dictionary<LayoutControlItem, Label> captions = new Dictionary<LayoutControlItem, Label>();
        private readonly List<Rectangle> borders = new List<Rectangle>();

        public LayoutControl() { OptionsCustomizationForm = new OptionsCustomizationForm(); }
        public LayoutControlGroup Root { get; set; }
        public bool AllowCustomization { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; private set; }
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            borders.Clear();
            if (Root != null) Arrange(Root, Point.Empty);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Rectangle border in borders) e.Graphics.DrawRectangle(SystemPens.ControlDark, border);
        }

        /// <summary>Items sit inside their group, indented evenly by the space the group leaves around them.</summary>
        private void Arrange(LayoutControlGroup group, Point origin)
        {
            int contentWidth = 0, contentHeight = 0;
            foreach (BaseLayoutItem item in group.Items)
            {
                contentWidth = Math.Max(contentWidth, item.Location.X + item.Size.Width);
                contentHeight = Math.Max(contentHeight, item.Location.Y + item.Size.Height);
            }
            int indent = Math.Max(0, (group.Size.Width - contentWidth) / 2);
            var bounds = new Rectangle(origin.X + group.Location.X, origin.Y + group.Location.Y, group.Size.Width, group.Size.Height);
            if (group.GroupBordersVisible && group != Root) borders.Add(new Rectangle(bounds.X + 2, bounds.Y + 2, bounds.Width - 5, bounds.Height - 5));
            var inner = new Point(bounds.X + indent, bounds.Y + Math.Max(0, Math.Min(indent, group.Size.Height - contentHeight)));
            foreach (BaseLayoutItem item in group.Items)
            {
                if (item is LayoutControlGroup child) Arrange(child, inner);
                else if (item is LayoutControlItem controlItem) Place(controlItem, inner);
            }
        }

        private void Place(LayoutControlItem item, Point origin)
        {
            var rect = new Rectangle(origin.X + item.Location.X + item.Padding.Left, origin.Y + item.Location.Y + item.Padding.Top,
                item.Size.Width - item.Padding.Left - item.Padding.Right, item.Size.Height - item.Padding.Top - item.Padding.Bottom);
            Label caption;
            captions.TryGetValue(item, out caption);
            if (item.TextVisible && !string.IsNullOrEmpty(item.Text))
            {
                if (caption == null)
                {
                    caption = new Label { AutoSize = false };
                    captions[item] = caption;
                    Controls.Add(caption);
                }
                caption.Text = item.Text;
                int width = item.TextAlignMode == TextAlignModeItem.AutoSize ? TextRenderer.MeasureText(item.Text, Font).Width : item.TextSize.Width;
                caption.TextAlign = item.AppearanceItemCaption.TextOptions.HAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
                caption.Bounds = new Rectangle(rect.X, rect.Y, width, rect.Height);
                rect.X += width + item.TextToControlDistance;
                rect.Width -= width + item.TextToControlDistance;
            }
            else if (caption != null)
            {
                caption.Visible = false;
            }
            if (item.Control != null) item.Control.Bounds = rect;
        }
    }
}

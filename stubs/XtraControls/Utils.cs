// Stand-in for the controls library's appearance types (DevExpress.Utils): an appearance object
// with the text options the dialogs set, and a painter that measures text with them.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, NoWrap, Wrap }
    public enum DefaultBoolean { Default, True, False }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }

        /// <summary>The TextRenderer flags these options stand for.</summary>
        public TextFormatFlags ToFlags()
        {
            TextFormatFlags flags = TextFormatFlags.NoPrefix;
            if (HAlignment == HorzAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
            else if (HAlignment == HorzAlignment.Far) flags |= TextFormatFlags.Right;
            if (VAlignment == VertAlignment.Center) flags |= TextFormatFlags.VerticalCenter;
            else if (VAlignment == VertAlignment.Bottom) flags |= TextFormatFlags.Bottom;
            if (WordWrap != WordWrap.NoWrap) flags |= TextFormatFlags.WordBreak;
            return flags;
        }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class AppearanceObject
    {
        public AppearanceObject() { TextOptions = new TextOptions(); Options = new AppearanceOptions(); }
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public TextOptions TextOptions { get; private set; }
        public AppearanceOptions Options { get; private set; }
    }
}

namespace DevExpress.Utils.Text
{
    using DevExpress.Utils;

    public class StringInfo
    {
        public Rectangle Bounds { get; set; }
    }

    /// <summary>Measures text the way a label with the given appearance draws it.</summary>
    public class StringPainter
    {
        public static readonly StringPainter Default = new StringPainter();

        public StringInfo Calculate(Graphics graphics, AppearanceObject appearance, string text, int maxWidth)
        {
            Font font = appearance.Font ?? Control.DefaultFont;
            Size size = TextRenderer.MeasureText(graphics, text ?? string.Empty, font,
                new Size(maxWidth, int.MaxValue), appearance.TextOptions.ToFlags());
            return new StringInfo { Bounds = new Rectangle(Point.Empty, size) };
        }
    }
}

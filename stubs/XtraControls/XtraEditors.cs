// Stand-in for the controls library's editors (DevExpress.XtraEditors): each editor is the plain
// WinForms control it looks like, with the members the update dialogs use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>Marks a control (the layout control) that editors take their style from.</summary>
    public interface IStyleController
    {
    }

    /// <summary>Editor settings; BeginInit/EndInit are accepted as the designer calls them.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraForm : Form
    {
        public XtraForm() { Appearance = new AppearanceObject(); }
        public AppearanceObject Appearance { get; private set; }

        /// <summary>The result of the SimpleButton whose Click handlers are running.</summary>
        internal DialogResult ButtonResult { get; set; }
        internal bool ClosingDuringClick { get; set; }

        /// <summary>
        /// While a SimpleButton's Click handlers run, the button's result, as a form whose result
        /// the button already set; a closing that fails clears the result.
        /// </summary>
        public new DialogResult DialogResult
        {
            get { return ButtonResult != DialogResult.None ? ButtonResult : base.DialogResult; }
            set { base.DialogResult = value; }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (ButtonResult != DialogResult.None)
            {
                ClosingDuringClick = true;
                if (!e.Cancel) base.DialogResult = ButtonResult;
            }
            if (e.Cancel) base.DialogResult = DialogResult.None;
        }

        protected override void OnLoad(EventArgs e)
        {
            if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor;
            base.OnLoad(e);
        }
    }

    /// <summary>
    /// A push button whose Click handlers run before its DialogResult reaches the form, so a form
    /// closing on that result sees what Click decided.
    /// </summary>
    public class SimpleButton : Button
    {
        public IStyleController StyleController { get; set; }

        public new DialogResult DialogResult { get; set; }

        protected override void OnClick(EventArgs e)
        {
            Form form = FindForm();
            XtraForm xtraForm = form as XtraForm;
            if (xtraForm != null && DialogResult != DialogResult.None)
            {
                xtraForm.ButtonResult = DialogResult;
                xtraForm.ClosingDuringClick = false;
            }
            try
            {
                base.OnClick(e);
            }
            finally
            {
                if (xtraForm != null) xtraForm.ButtonResult = DialogResult.None;
            }
            // A Close() made by Click already decided, with this result, whether the form closes.
            if (DialogResult != DialogResult.None && form != null && !form.IsDisposed && form.Visible
                && (xtraForm == null || !xtraForm.ClosingDuringClick))
                form.DialogResult = DialogResult;
        }
    }

    /// <summary>A label drawn with its appearance's font and text options.</summary>
    public class LabelControl : Control
    {
        public LabelControl() { Appearance = new AppearanceObject(); SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true); }
        public AppearanceObject Appearance { get; private set; }
        public IStyleController StyleController { get; set; }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Appearance.Font ?? Font,
                new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical),
                ForeColor, Appearance.TextOptions.ToFlags());
        }
    }

    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl() { Style = ProgressBarStyle.Marquee; Properties = new RepositoryItem(); }
        public RepositoryItem Properties { get; private set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckEdit owner;
        internal RepositoryItemCheckEdit(CheckEdit owner) { this.owner = owner; }
        public string Caption { get { return owner.Text; } set { owner.Text = value; } }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit(this); }
        public RepositoryItemCheckEdit Properties { get; private set; }
        public IStyleController StyleController { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public RepositoryItemButtonEdit() { Buttons = new EditorButtonCollection(); }
        public EditorButtonCollection Buttons { get; private set; }
        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private readonly ComboBoxEdit owner;
        internal RepositoryItemComboBox(ComboBoxEdit owner) { this.owner = owner; }
        public ComboBox.ObjectCollection Items { get { return owner.Items; } }
        public new TextEditStyles TextEditStyle
        {
            get { return base.TextEditStyle; }
            set
            {
                base.TextEditStyle = value;
                owner.DropDownStyle = value == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            }
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit() { Properties = new RepositoryItemComboBox(this); }
        public RepositoryItemComboBox Properties { get; private set; }
        public IStyleController StyleController { get; set; }
    }

    /// <summary>A text box followed by one push button per editor button.</summary>
    public class ButtonEdit : UserControl
    {
        private readonly TextBox textBox = new TextBox();

        public ButtonEdit()
        {
            Properties = new RepositoryItemButtonEdit();
            Properties.Buttons.Added += AddButton;
            textBox.Dock = DockStyle.Fill;
            textBox.TextChanged += (s, e) => OnTextChanged(e);
            Controls.Add(textBox);
            Height = textBox.PreferredHeight;
        }

        public RepositoryItemButtonEdit Properties { get; private set; }
        public IStyleController StyleController { get; set; }
        public event ButtonPressedEventHandler ButtonClick;

        [Browsable(true)]
        public override string Text { get { return textBox.Text; } set { textBox.Text = value; } }

        private void AddButton(EditorButton editorButton)
        {
            var button = new Button { Dock = DockStyle.Right, Width = 28, Font = new Font(Font.FontFamily, 7f), Text = editorButton.Kind == ButtonPredefines.Ellipsis ? "..." : "v" };
            button.Click += (s, e) => ButtonClick?.Invoke(this, new ButtonPressedEventArgs(editorButton));
            Controls.Add(button);
        }
    }

    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl() { AutoScroll = true; AlwaysScrollActiveControlIntoView = true; }
        public bool AlwaysScrollActiveControlIntoView { get; set; }

        protected override Point ScrollToControl(Control activeControl)
        {
            return AlwaysScrollActiveControlIntoView ? base.ScrollToControl(activeControl) : DisplayRectangle.Location;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Combo, DropDown }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
        internal event Action<EditorButton> Added;
        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons) { Add(button); Added?.Invoke(button); }
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}

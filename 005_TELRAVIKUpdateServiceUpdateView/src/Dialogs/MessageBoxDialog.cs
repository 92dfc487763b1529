using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TELRAVIK.UpdateService.UpdateView.Properties;

namespace TELRAVIK.UpdateService.UpdateView.Dialogs
{
    public enum AstMessageBoxIcon
    {
        None,
        Information,
        Question,
        Warning,
        Error
    }

    public enum AstMessageBoxButtons
    {
        OK,
        OKCancel,
        YesNo,
        YesNoCancel
    }

    /// <summary>
    /// The form behind AstMessageBox.Show: an icon, the message, an optional hyperlink and check
    /// box, and a row of buttons each closing the form with its result.
    /// </summary>
    internal class MessageBoxDialog : XtraForm
    {
        private const int Spacing = 12;
        private readonly CheckBox checkBox;

        public MessageBoxDialog(string title, string message, AstMessageBoxIcon icon, AstMessageBoxButtons buttons,
            string hyperlink, string hyperlinkText, string checkBoxText, bool checkBoxChecked,
            bool useDevExpressSkin, bool showInTaskbar, bool bringToTop)
        {
            this.Text = title ?? Resources.UpdateServiceDialogTitle;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = showInTaskbar;
            this.TopMost = bringToTop;
            this.StartPosition = FormStartPosition.CenterParent;
            if (useDevExpressSkin)
            {
                this.Appearance.BackColor = Color.White;
                this.Appearance.Options.UseBackColor = true;
            }

            int left = Spacing, top = Spacing, width = 0;
            Icon systemIcon = GetSystemIcon(icon);
            if (systemIcon != null)
            {
                this.Controls.Add(new PictureBox { Name = "iconPictureBox", Image = systemIcon.ToBitmap(), Bounds = new Rectangle(Spacing, Spacing, 32, 32) });
                left += 32 + Spacing;
            }

            Size textSize = TextRenderer.MeasureText(message ?? String.Empty, this.Font, new Size(400, 0), TextFormatFlags.WordBreak);
            this.Controls.Add(new Label { Name = "messageLabel", Text = message, Bounds = new Rectangle(new Point(left, top), textSize) });
            width = left + textSize.Width;
            top += Math.Max(textSize.Height, systemIcon != null ? 32 : 0) + Spacing;

            if (!String.IsNullOrEmpty(hyperlink))
            {
                var link = new LinkLabel { Name = "hyperlinkLabel", Text = hyperlinkText ?? hyperlink, AutoSize = true, Location = new Point(left, top) };
                link.LinkClicked += (s, e) =>
                {
                    try
                    {
                        Process.Start(hyperlink);
                    }
                    catch (System.ComponentModel.Win32Exception)
                    {
                        // No shell-execute handler for an address (Mono): xdg-open hands it to the browser.
                        Process.Start(new ProcessStartInfo("xdg-open", hyperlink) { UseShellExecute = false });
                    }
                };
                this.Controls.Add(link);
                width = Math.Max(width, left + link.PreferredWidth);
                top += link.PreferredHeight + Spacing;
            }

            this.checkBox = new CheckBox { Name = "messageCheckBox", Text = checkBoxText, Checked = checkBoxChecked, AutoSize = true, Location = new Point(left, top), Visible = checkBoxText != null };
            this.Controls.Add(this.checkBox);
            if (checkBoxText != null)
            {
                width = Math.Max(width, left + this.checkBox.PreferredSize.Width);
                top += this.checkBox.PreferredSize.Height + Spacing;
            }

            List<SimpleButton> row = CreateButtons(buttons);
            int rowWidth = row.Count * 81 - 6;
            width = Math.Max(Math.Max(width, rowWidth + Spacing), 240) + Spacing;
            int x = width - Spacing - rowWidth;
            foreach (SimpleButton button in row)
            {
                button.Bounds = new Rectangle(x, top, 75, 23);
                x += 81;
                this.Controls.Add(button);
            }

            this.AcceptButton = row[0];
            this.CancelButton = row[row.Count - 1];
            this.ClientSize = new Size(width, top + 23 + Spacing);
        }

        /// <summary>Whether the check box is ticked.</summary>
        public bool CheckBoxChecked
        {
            get { return this.checkBox.Checked; }
        }

        private static Icon GetSystemIcon(AstMessageBoxIcon icon)
        {
            switch (icon)
            {
                case AstMessageBoxIcon.Information: return SystemIcons.Information;
                case AstMessageBoxIcon.Question: return SystemIcons.Question;
                case AstMessageBoxIcon.Warning: return SystemIcons.Warning;
                case AstMessageBoxIcon.Error: return SystemIcons.Error;
                default: return null;
            }
        }

        private static List<SimpleButton> CreateButtons(AstMessageBoxButtons buttons)
        {
            var row = new List<SimpleButton>();
            switch (buttons)
            {
                case AstMessageBoxButtons.OKCancel:
                    row.Add(CreateButton("okButton", Resources.Control_okButton, DialogResult.OK));
                    row.Add(CreateButton("cancelButton", Resources.Control_cancelButton, DialogResult.Cancel));
                    break;
                case AstMessageBoxButtons.YesNo:
                    row.Add(CreateButton("yesButton", Resources.Control_yesButton, DialogResult.Yes));
                    row.Add(CreateButton("noButton", Resources.Control_noButton, DialogResult.No));
                    break;
                case AstMessageBoxButtons.YesNoCancel:
                    row.Add(CreateButton("yesButton", Resources.Control_yesButton, DialogResult.Yes));
                    row.Add(CreateButton("noButton", Resources.Control_noButton, DialogResult.No));
                    row.Add(CreateButton("cancelButton", Resources.Control_cancelButton, DialogResult.Cancel));
                    break;
                default:
                    row.Add(CreateButton("okButton", Resources.Control_okButton, DialogResult.OK));
                    break;
            }
            return row;
        }

        private static SimpleButton CreateButton(string name, string text, DialogResult result)
        {
            return new SimpleButton { Name = name, Text = text, DialogResult = result };
        }
    }
}

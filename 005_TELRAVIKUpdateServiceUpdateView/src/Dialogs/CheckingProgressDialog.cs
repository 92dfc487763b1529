/*
 * Shows a progress form with a marquee bar, a bold main status line, a cancel button and an
 * optional extra status line beneath it. The constructor wires the cancel button and clears the
 * main text. SetProgressText updates that text and turns cancelling off once the status reaches
 * Cancel or Success. SetAdditionalStatus shows or hides the extra line and changes the form's
 * height by the line's measured height, so the form fits its content.
 */
using DevExpress.Utils;
using DevExpress.Utils.Text;
using DevExpress.XtraEditors;
using TELRAVIK.UpdateService.Common;
using TELRAVIK.UpdateService.UpdateView.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TELRAVIK.UpdateService.UpdateView.Dialogs
{
    /// <summary>
    /// The user interface to display checking for updates progress dialog to user.
    /// </summary>
    public class CheckingProgressDialog : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private SimpleButton dxCancelButton;
        private MarqueeProgressBarControl dxMarqueeProgressBarControl;
        private LabelControl dxProgressLabelControl;
        private LabelControl additionalStatusLabel;

        /// <summary>
        /// Initializes new instance of the <see cref="CheckingProgressDialog"/> class.
        /// </summary>
        public CheckingProgressDialog()
        {
            InitializeComponent();
            dxProgressLabelControl.Appearance.Font = ResourceUtils.CreateFont(8.25F, FontStyle.Bold);
            // Setting DialogResult and calling Close here lets the button end the form whether or
            // not it was shown modally.
            dxCancelButton.Click += (Object s, EventArgs e) => { DialogResult = DialogResult.Cancel; Close(); };
            dxCancelButton.Text = Resources.Control_cancelButton;
            dxProgressLabelControl.Text = String.Empty;
        }

        /// <summary>
        /// Displays extra status messages to user under main one. Should be used on helper dialog to
        /// report progress of internal operations.
        /// </summary>
        /// <param name="status">The progress status type.</param>
        /// <param name="text">The text to display under normal status.</param>
        public void SetProgressText(ProgressStatus status, string text)
        {
            // Any status other than Cancel or Success leaves the button clickable, because a
            // finished or cancelled check has nothing left to stop.
            dxCancelButton.Enabled = (status != ProgressStatus.Cancel && status != ProgressStatus.Success);
            dxProgressLabelControl.Text = text;
        }

        /// <summary>
        /// Sets a new status text for the extra (additional) status label.
        /// </summary>
        /// <param name="text">The new status text.</param>
        public void SetAdditionalStatus(String text)
        {
            // This is the height the extra label takes now: zero while it is hidden, so hiding it
            // twice shrinks the form only once.
            int reservedHeight = additionalStatusLabel.Visible ? additionalStatusLabel.Height : 0;

            if (String.IsNullOrEmpty(text))
            {
                additionalStatusLabel.Visible = false;

                this.Height -= reservedHeight;
            }
            else
            {
                additionalStatusLabel.Visible = true;
                additionalStatusLabel.Text = text;

                using (Graphics graphics = additionalStatusLabel.CreateGraphics())
                {
                    // Do a rough estimate for how much vertical space the label needs for its text.
                    StringInfo stringInfo = StringPainter.Default.Calculate(graphics, additionalStatusLabel.Appearance, additionalStatusLabel.Text, additionalStatusLabel.Width);
                    // The label's width stays fixed and its height is fitted to the measured text
                    // plus vertical padding.
                    additionalStatusLabel.Height = stringInfo.Bounds.Height + additionalStatusLabel.Padding.Vertical;
                    
                    // Only the difference is added. For example, a label at 20 px that needs 34 px
                    // grows the form by 14 px, and a label that was hidden grows it by the full 34
                    // px.
                    Height += additionalStatusLabel.Height - reservedHeight;
                }
            }           
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckingProgressDialog));
            this.additionalStatusLabel = new LabelControl();
            this.dxCancelButton = new SimpleButton();
            this.dxMarqueeProgressBarControl = new MarqueeProgressBarControl();
            this.dxProgressLabelControl = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.dxMarqueeProgressBarControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // additionalStatusLabel
            // 
            resources.ApplyResources(this.additionalStatusLabel, "additionalStatusLabel");
            this.additionalStatusLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.additionalStatusLabel.Appearance.TextOptions.VAlignment = VertAlignment.Top;
            this.additionalStatusLabel.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            this.additionalStatusLabel.Name = "additionalStatusLabel";
            // 
            // dxCancelButton
            // 
            resources.ApplyResources(this.dxCancelButton, "dxCancelButton");
            this.dxCancelButton.DialogResult = DialogResult.Cancel;
            this.dxCancelButton.Name = "dxCancelButton";
            // 
            // dxMarqueeProgressBarControl
            // 
            resources.ApplyResources(this.dxMarqueeProgressBarControl, "dxMarqueeProgressBarControl");
            this.dxMarqueeProgressBarControl.Name = "dxMarqueeProgressBarControl";
            // 
            // dxProgressLabelControl
            // 
            resources.ApplyResources(this.dxProgressLabelControl, "dxProgressLabelControl");
            this.dxProgressLabelControl.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.dxProgressLabelControl.Appearance.TextOptions.VAlignment = VertAlignment.Bottom;
            this.dxProgressLabelControl.Name = "dxProgressLabelControl";
            // 
            // CheckingProgressDialog
            // 
            this.Appearance.BackColor = ((Color)(resources.GetObject("CheckingProgressDialog.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dxProgressLabelControl);
            this.Controls.Add(this.dxMarqueeProgressBarControl);
            this.Controls.Add(this.dxCancelButton);
            this.Controls.Add(this.additionalStatusLabel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckingProgressDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.dxMarqueeProgressBarControl.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

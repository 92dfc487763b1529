/*
 * Shows a modal message box and returns which button closed it, together with the state of its
 * optional checkbox. Show builds a MessageBoxDialog, runs it modally and reads the checkbox before
 * the form is disposed. It then packs both values into an AstDialogResult. That struct converts
 * implicitly to DialogResult, and its equality compares both fields.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace TELRAVIK.UpdateService.UpdateView.Dialogs
{
    /// <summary>
    /// Two results are equal only when both the button result and the checkbox state match.
    /// </summary>
    public struct AstDialogResult : IEquatable<AstDialogResult>
    {
        public DialogResult Result { get; set; }
        public bool CheckboxChecked { get; set; }

        /// <summary>
        /// This lets the value be used wherever a DialogResult is expected, and the conversion
        /// drops CheckboxChecked.
        /// </summary>
        public static implicit operator DialogResult(AstDialogResult dialogResult)
        {
            return dialogResult.ToDialogResult();
        }
        public DialogResult ToDialogResult()
        {
            return this.Result;
        }
        public bool Equals(AstDialogResult other)
        {
            return this.Result == other.Result
                && this.CheckboxChecked == other.CheckboxChecked;
        }
        public override bool Equals(object obj)
        {
            if (obj is AstDialogResult)
                return this.Equals((AstDialogResult)obj);

            // For a null or non-AstDialogResult argument, ValueType.Equals returns false.
            return base.Equals(obj);
        }
        public static bool operator ==(AstDialogResult that, AstDialogResult other)
        {
            return that.Equals(other);
        }
        public static bool operator !=(AstDialogResult that, AstDialogResult other)
        {
            return !that.Equals(other);
        }
        public override int GetHashCode()
        {
            // The enum hashes to its integer value and the bool hashes to 1 or 0, so the checkbox
            // only flips the low bit; for example, OK (1) checked gives 1^1=0. Equal hashes are
            // allowed because Equals still tells such values apart.
            return this.Result.GetHashCode() ^ this.CheckboxChecked .GetHashCode();
        }
    }

    public static class AstMessageBox
    {
        public static AstDialogResult Show(string message, 
            string title = null, 
            AstMessageBoxIcon icon = AstMessageBoxIcon.Warning, 
            AstMessageBoxButtons buttons = AstMessageBoxButtons.OK,
            string hyperlink = null,
            string hyperlinkText = null,
            string checkBoxText = null,
            bool checkBoxChecked = true,
            bool useDevExpressSkin = true,
            bool showInTaskbar = false,
            bool bringToTop = false,
            IWin32Window owner = null)
        {
            DialogResult dialogResult;
            bool checkBoxResult;
            // The using block disposes the form once the dialog closes.
            using (var messageBoxForm
                = new MessageBoxDialog(
                    title: title, message: message, icon: icon, buttons: buttons,
                    hyperlink: hyperlink, hyperlinkText: hyperlinkText,
                    checkBoxText: checkBoxText, checkBoxChecked: checkBoxChecked,
                    useDevExpressSkin: useDevExpressSkin, showInTaskbar: showInTaskbar,
                    bringToTop: bringToTop)
                )
            {
                // With an owner, the dialog is modal to that window; without one, ShowDialog uses
                // the currently active window.
                if (owner != null)
                    dialogResult = messageBoxForm.ShowDialog(owner);
                else
                    dialogResult = messageBoxForm.ShowDialog();
                // The checkbox is read inside the using block, before the form is disposed.
                checkBoxResult = messageBoxForm.CheckBoxChecked;
            }
            return new AstDialogResult { Result = dialogResult, CheckboxChecked = checkBoxResult };
        }
    }
}

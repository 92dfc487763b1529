namespace TELRAVIK.UpdateService.UpdateView
{
    using DevExpress.XtraEditors;

    /// <summary>
    /// This class is created to solve the problem of the DialogResult value not being propagated from a ButtonClose click 
    /// when the XtraScrollableControl is present on a modal dialog. The work around is to create this child class and 
    /// override the AlwaysScrollActiveControlIntoView by setting it to false.
    /// </summary>
    internal class UsXtraScrollableControl : XtraScrollableControl
    {
        /// <summary>
        /// Initializes a new instance of the UsXtraScrollableControl class.
        /// </summary>
        public UsXtraScrollableControl()
            : base()
        {
            // Turning this off stops the panel from scrolling to the focused control; the class
            // summary ties that scrolling to a lost DialogResult on a modal dialog's close button.
            this.AlwaysScrollActiveControlIntoView = false;
        }
    }
}

namespace TELRAVIK.UpdateService.UpdateView
{
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;
    using TELRAVIK.UpdateService.Common;
    using TELRAVIK.UpdateService.UpdateView.Properties;

    /// <summary>
    /// Assists with localizing a control.
    /// </summary>
    public static class Localizer
    {
        #region Fields

        /// <summary>
        /// The resource manager for the application.
        /// </summary>
        private static ResourceManager manager = new ResourceManager(
            typeof(Resources).Namespace + ".Resources",
            Assembly.GetExecutingAssembly());
        #endregion

        #region Methods

        /// <summary>
        /// Localizes a control.
        /// </summary>
        /// <param name="control">The control.</param>
        public static void Localize(Control control)
        {
            if (control == null)
            {
                return;
            }
                        
            // Resource keys follow the pattern Control_ plus the control name; a missing key
            // returns null and leaves the designer text unchanged.
            string localizedText = manager.GetString(
                StringUtils.FormatInvariant("Control_{0}", control.Name));

            if (localizedText != null)
            {
                control.Text = localizedText;

                // Special case for link labels.
                // For this case we ALSO need to set the link area.
                if (control.GetType() == typeof(LinkLabel))
                {
                    string linkText = manager.GetString(
                        StringUtils.FormatInvariant("Control_{0}_Link", control.Name));

                    if (linkText != null)
                    {
                        ((LinkLabel)control).LinkArea = new LinkArea(
                            localizedText.IndexOf("{0}", System.StringComparison.CurrentCulture),
                            linkText.Length); 
                        control.Text = StringUtils.FormatInvariant(localizedText, linkText);
                    }
                }                
            }

            // Children are localized even when the parent has no translation, so nested panels
            // still reach their controls.
            foreach (Control child in control.Controls)
            {
                Localize(child);
            }
        }
        #endregion
    }
}

using TELRAVIK.UpdateService.Common;
using System.Drawing;

namespace TELRAVIK.UpdateService.UpdateView
{
    /// <summary>
    /// This class provides resources required in showing Software updates. 
    /// E.g. This provides visual representation of the update severity to be notified in the UI section of the software update.
    /// </summary>
    public static class UpdateSeverityResources
    {
        /// <summary>
        /// This function returns images to be used for Updates of type 'Urgent'.
        /// </summary>
        public static Image GetSectionIconForUpdate(UpdateBase update)
        {
            // A null update yields no icon instead of throwing, so callers can pass an unselected
            // or missing update.
            if (update == null) return null;

            if(update.Severity.IsUrgent)
            {
                return Properties.Resources.Urgent;
            }

            // Every non-urgent severity gets no icon, so the section shows nothing.
            return null;
        }
    }
}

/*
 * Builds the localized title, balloon message and tooltip text for the tray icon, all formatted
 * with the current culture and using the local short date.
 */
using NationalInstruments.SspNotifier.Resources;
using System;
using System.Globalization;

namespace NationalInstruments.SspNotifier.SystemTray
{
    internal static class SystemTrayLocalizationHelper
    {
        /// <summary>
        /// NotifyIcon text may hold at most 63 characters, so longer tooltips are cut to fit.
        /// </summary>
        public const int ToolTipMaximumLength = 63;

        public static string BalloonTipTitle
        {
            get
            {
                return string.Format(CultureInfo.CurrentCulture, LocalizedStrings.SystemTrayTitle);
            }
        }

        public static string GetBalloonTipMessage(DateTimeOffset expirationDate, int productCount)
        {
            // Only a count of exactly one takes the singular text; zero and larger counts use the
            // plural.
            var format = productCount == 1
                ? LocalizedStrings.SystemTrayMessageSingular
                : LocalizedStrings.SystemTrayMessagePlural;
            return string.Format(CultureInfo.CurrentCulture, format, productCount, GetShortDateString(expirationDate));
        }

        public static string GetToolTip(DateTimeOffset date, int maximumLength = ToolTipMaximumLength)
        {
            string toolTip = string.Format(CultureInfo.CurrentCulture, LocalizedStrings.SystemTrayToolTip, GetShortDateString(date));
            if (toolTip.Length > maximumLength)
            {
                // Example: a 70-character tooltip keeps only its first 63 characters.
                return toolTip.Substring(0, maximumLength);
            }

            return toolTip;
        }

        private static string GetShortDateString(DateTimeOffset date)
        {
            // NotifyIcon text size is severely limited and apparently has issues with \r\n in the text.
            return date.LocalDateTime.ToShortDateString();
        }
    }
}

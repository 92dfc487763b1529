namespace NationalInstruments.SspNotifier.SystemTray
{
    /// <summary>
    /// Indicates a user interaction with the system tray application feature.
    /// </summary>
    internal enum SystemTrayUserAction
    {
        /// <remarks>Icon is now visible.</remarks>
        BalloonTipShown,

        /// <remarks>System tray balloon should enter transition to dismiss.</remarks>
        BalloonTipClicked,

        /// <remarks>System tray balloon has entered dismissal transition or timed out.</remarks>
        BalloonTipClosed,

        /// <summary>
        /// This is the tray icon itself, distinct from a click on the balloon tip.
        /// </summary>
        SystemTrayIconClicked,

        MoreMenuItemClicked,

        RenewMenuItemClicked,

        /// <summary>
        /// Values are implicit, counting from 0 in declaration order, so inserting a member shifts
        /// every later value.
        /// </summary>
        ExitMenuItemClicked
    }
}

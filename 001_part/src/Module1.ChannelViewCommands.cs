/*
 * Reaches the WinForms channel view hosted inside a native table tool view by following fixed byte
 * offsets, then passes view-type selection and Excel export and import on to it. GetChannelView is
 * the lookup that SelectViewType, ExportTableToExcel and ImportTableFromExcel all go through.
 * ResizeToDefault works on the tool window itself. The event handlers and modifier-text methods do
 * nothing.
 */
using System;
using System.Windows.Forms;

using NationalInstruments.SignalExpress.Plugins;

internal unsafe partial class Module1
{
    // Byte offset of the hosted channel view control inside the table tool view.
    private const int ChannelViewControlOffset = 180;
    // Byte offset of the control site pointer inside the hosted control.
    private const int ControlSiteOffset = 108;
    // Byte offset of the WinForms control site inside the site object.
    private const int SiteControlOffset = 240;
    // SWP_NOMOVE | SWP_NOZORDER | SWP_NOACTIVATE
    private const uint ResizeOnlyFlags = 22u;

    /// <summary>
    /// Treats id as an index into AvailableViewTypes. With three types, ids 0 to 2 switch the
    /// visible type and then refresh the tool view, while id 3 or higher changes nothing.
    /// </summary>
    internal static void SelectViewType(CmxwTableToolView* view, uint id)
    {
        byte* control = (byte*)view + ChannelViewControlOffset;
        ChannelView channelView = GetChannelView(control);
        if (id < (uint)channelView.AvailableViewTypes.Count)
        {
            ChannelView current = GetChannelView(control);
            GetChannelView(control).VisibleViewType = current.AvailableViewTypes[(int)id];
            UpdateToolView(view);
        }
    }

    internal static void ExportTableToExcel(CmxwTableToolView* view)
    {
        GetChannelView((byte*)view + ChannelViewControlOffset).ExportToExcel();
    }

    internal static void ImportTableFromExcel(CmxwTableToolView* view)
    {
        GetChannelView((byte*)view + ChannelViewControlOffset).ImportFromExcel();
    }

    internal static void HandleViewEvent(CmxwTableToolView* view, object sender, EventArgs args)
    {
    }

    internal static void HandleViewEvent2(CmxwTableToolView* view, object sender, EventArgs args)
    {
    }

    internal static int ResizeToDefault(CmxwTableToolView* view, uint flags, int param)
    {
        // Sets a 500 by 500 size while the flags keep position, z-order and activation unchanged.
        SetWindowPos((CWnd*)view, null, 0, 0, 500, 500, ResizeOnlyFlags);
        return 1;
    }

    /// <summary>
    /// Returns null when the site pointer is null. Throws when the events helper or hosted control
    /// is missing. Otherwise casts the hosted control to ChannelView.
    /// </summary>
    internal static ChannelView GetChannelView(byte* control)
    {
        ChannelView channelView = null;
        byte* site = *(byte**)(control + ControlSiteOffset);
        if (site != null)
        {
            byte* controlSite = site + SiteControlOffset;
            Control hosted = GetEventsHelperTarget((EventsHelperHandle*)controlSite).m_pControl;
            if (GetEventsHelper((EventsHelperHandle*)controlSite) == null || hosted == null)
            {
                AfxThrowInvalidArgException();
            }
            channelView = (ChannelView)hosted;
        }
        return channelView;
    }

    /// <summary>
    /// Returns 0 without writing to text or length.
    /// </summary>
    internal static int GetModifierText(byte* modifier, uint index, char** text, uint* length)
    {
        return 0;
    }

    internal static int GetSharedVarModifierText(byte* modifier, uint index, char** text, uint* length)
    {
        return 0;
    }
}

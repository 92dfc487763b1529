/*
 * Connects native MFC tool objects to two hosted WinForms controls: an event viewer, and a channel
 * view that holds a shared-variable table. A tool keeps its view pointer at offset 52 and sends
 * clear, summary and visibility requests to that view. Each view reaches its control through a
 * host embedded at a fixed offset, resolved by GetEventViewer or GetChannelView. When the event
 * view is destroyed, it removes three control event handlers through one proxy object held in a
 * GCHandle slot, which the EventViewProxy helpers create, retarget, read and free. The rest are
 * container helpers (tree-node field accessors, vector tidy and copy routines) and static startup
 * code that sets GUIDs to GUID_NULL and queues exit handlers.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NationalInstruments.SignalExpress.Plugins;

internal partial class Module1
{
    /// <summary>
    /// Builds the aggregated views object for an event viewer tool, links it to the tool and its
    /// container, and stores a back-pointer from the views to the tool; it returns 0 on every path.
    /// </summary>
    internal static unsafe int BaseEventViewerCreateToolViews(CmxwBaseEventViewer* d, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews)
    {
        CmxwBaseEventViewer* _this;
        // toolViews is handed to CreateBaseEventViewerViews and is not written here.
        BaseEventViewerViews* agg = CreateBaseEventViewerViews(outer, toolViews);
        // The incoming pointer addresses an interface slot 4 bytes into the viewer object, so
        // subtracting 4 recovers the object itself; passing d unadjusted would hand ToolViewsInit a
        // misaligned pointer.
        _this = (CmxwBaseEventViewer*)((nint)d - 4);
        // ToolViewsInit runs before the back-pointer is stored at offset 128 of the views object,
        // the same slot TableToolCreateToolViews fills for table tools.
        ToolViewsInit((CmxwToolViews*)agg, (CmxwTool*)_this, container);
        *(CmxwBaseEventViewer**)((nint)agg + 128) = _this;
        return 0;
    }

    /// <summary>
    /// Ignores the hint and returns 0, so update notifications do no work in this class.
    /// </summary>
    internal static unsafe int BaseEventViewerUpdate(CmxwBaseEventViewer* d, ImxwUpdateHint* hint)
    {
        return 0;
    }

    /// <summary>
    /// Stores the view at offset 52. Clear, CanClear and SetShowSummary read this slot and skip
    /// their work while it is null, so passing null detaches the view.
    /// </summary>
    internal static unsafe void BaseEventViewerSetView(CmxwBaseEventViewer* d, CmxwEventView* view)
    {
        *(CmxwEventView**)((nint)d + 52) = view;
    }

    internal static unsafe void BaseEventViewerClear(CmxwBaseEventViewer* d)
    {
        CmxwEventView* eView = *(CmxwEventView**)((nint)d + 52);
        // With no view attached, nothing is cleared, but the update hint below is still sent.
        if (eView != null)
        {
            EventViewClear(eView);
        }
        // After clearing, the same hint 219 that BaseEventViewerOnVisibleChanged sends on becoming visible is raised, so the
        // view refreshes either way.
        BaseEventViewerSendUpdateHint(d, 219u);
    }

    /// <summary>
    /// Only the change to visible sends hint 219; becoming hidden sends nothing.
    /// </summary>
    internal static unsafe void BaseEventViewerOnVisibleChanged(CmxwBaseEventViewer* d, [MarshalAs(UnmanagedType.U1)] bool visible)
    {
        if (visible)
        {
            BaseEventViewerSendUpdateHint(d, 219u);
        }
    }

    /// <summary>
    /// Returns false when no view is attached; otherwise the view's flag at offset 304 decides.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BaseEventViewerCanClear(CmxwBaseEventViewer* d)
    {
        CmxwEventView* eView = *(CmxwEventView**)((nint)d + 52);
        if (eView != null)
        {
            return EventViewCanClear(eView);
        }
        return false;
    }

    internal static unsafe void ydc(CmxwBaseEventViewer* d, [MarshalAs(UnmanagedType.U1)] bool getAll)
    {
    }

    internal static unsafe int yde(CmxwBaseEventViewer* d)
    {
        return 1;
    }

    /// <summary>
    /// Forwards the summary setting to the attached view; with no view the call is ignored.
    /// </summary>
    internal static unsafe void BaseEventViewerSetShowSummary(CmxwBaseEventViewer* d, [MarshalAs(UnmanagedType.U1)] bool show)
    {
        CmxwEventView* eView = *(CmxwEventView**)((nint)d + 52);
        if (eView != null)
        {
            EventViewSetShowSummary(eView, show);
        }
    }

    /// <summary>
    /// Zeroes the 32-bit fields at offsets 132 and 104. TableToolViewsReset zeroes the same two
    /// offsets, so both views types are reset the same way.
    /// </summary>
    internal static unsafe void BaseEventViewerViewsReset(BaseEventViewerViews* d)
    {
        *(int*)((nint)d + 132) = 0;
        *(int*)((nint)d + 104) = 0;
    }

    /// <summary>
    /// Runs once during static initialization and sets the GUID to GUID_NULL.
    /// </summary>
    internal static void InitializeEventViewGuid()
    {
        EventViewGuid = GUID_NULL;
    }

    /// <summary>
    /// _atexit_m queues the handler to run when the module shuts down; the Register* methods below
    /// each queue one handler in the same way.
    /// </summary>
    internal static unsafe void RegisterEventViewExitHandler1()
    {
        _atexit_m(&EventViewExitHandler1);
    }

    internal static unsafe void RegisterEventViewExitHandler2()
    {
        _atexit_m(&EventViewExitHandler2);
    }

    /// <summary>
    /// Stores the value returned by RegisterEventViewMessage in EventViewMessage during static
    /// initialization.
    /// </summary>
    internal static void InitializeEventViewMessage()
    {
        EventViewMessage = RegisterEventViewMessage();
    }

    /// <summary>
    /// Turns the tearoff's answer into exactly 0 or 1: a nonzero result such as 5 becomes 1.
    /// </summary>
    internal static unsafe int EventViewIsCommandEnabled(CmxwEventView* d, _mxCmdID* cmd)
    {
        int result;
        if (ItemUITearoffIsCommandEnabled((CmxItemUITearoff*)d, cmd) != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Does the same 0/1 conversion for the command's checked state.
    /// </summary>
    internal static unsafe int EventViewIsCommandChecked(CmxwEventView* d, _mxCmdID* cmd)
    {
        int result;
        if (ItemUITearoffIsCommandChecked((CmxItemUITearoff*)d, cmd) != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Ignores d and returns the class-wide message map, so every instance shares one map.
    /// </summary>
    internal static unsafe AFX_MSGMAP* EventViewGetMessageMap(CmxwEventView* d)
    {
        return EventViewGetThisMessageMap();
    }

    /// <summary>
    /// Destroys the host window by passing it as a CWnd to WinFormsControlDestroy.
    /// </summary>
    internal static unsafe void DestroyEventViewerControlHost(Microsoft.VisualC.MFC.EventViewerControlHost* d)
    {
        WinFormsControlDestroy((CWnd*)d);
    }

    /// <summary>
    /// A nonzero return from an erase-background handler tells the framework that erasing is done,
    /// so the default background fill is skipped.
    /// </summary>
    internal static unsafe int EventViewOnEraseBackground(CmxwEventView* d, CDC* _dc)
    {
        return 1;
    }

    /// <summary>
    /// Every resize refits the hosted control, whatever nType, cx and cy are; the new sizes are not
    /// read here.
    /// </summary>
    internal static unsafe void EventViewOnSize(CmxwEventView* d, uint nType, int cx, int cy)
    {
        EventViewFitControl(d);
    }

    /// <summary>
    /// Moves focus to the hosted event viewer found through the host at offset 188, the same host
    /// every EventView method uses.
    /// </summary>
    internal static unsafe void EventViewOnFocus(CmxwEventView* d, CWnd* e)
    {
        GetEventViewer((Microsoft.VisualC.MFC.EventViewerControlHost*)((nint)d + 188)).Focus();
    }

    /// <summary>
    /// Removes the three handlers from the hosted control before the base window is destroyed. The
    /// proxy's GCHandle lives in the slot at offset 144.
    /// </summary>
    internal static unsafe void EventViewOnDestroy(CmxwEventView* d)
    {
        EventViewProxyHandle* proxyRoot = (EventViewProxyHandle*)((nint)d + 144);
        Microsoft.VisualC.MFC.EventViewerControlHost* viewerControl = (Microsoft.VisualC.MFC.EventViewerControlHost*)((nint)d + 188);

        // -= removes a subscription only if the new delegate has the same target and method, so
        // the proxy used here must be the object the handlers were added with; one is created only
        // if the slot is still empty.
        if (EventViewProxyGet(proxyRoot) == null)
        {
            EventViewProxySet(proxyRoot, new CmxwEventView.delegate_proxy_type(d));
        }
        CmxwEventView.delegate_proxy_type goToProxy = EventViewProxyGet(proxyRoot);
        GetEventViewer(viewerControl).GoToItemSource -= new EventItem.GoToEventSourceHandler(goToProxy.OnGoToItem);

        // The slot is read again before each removal, so each step works no matter which earlier
        // step created the proxy.
        if (EventViewProxyGet(proxyRoot) == null)
        {
            EventViewProxySet(proxyRoot, new CmxwEventView.delegate_proxy_type(d));
        }
        CmxwEventView.delegate_proxy_type clearedProxy = EventViewProxyGet(proxyRoot);
        GetEventViewer(viewerControl).ViewCleared -= new EventHandler(clearedProxy.OnViewCleared);

        if (EventViewProxyGet(proxyRoot) == null)
        {
            EventViewProxySet(proxyRoot, new CmxwEventView.delegate_proxy_type(d));
        }
        CmxwEventView.delegate_proxy_type doubleClickProxy = EventViewProxyGet(proxyRoot);
        GetEventViewer(viewerControl).ItemDoubleClicked -= new EventHandler(doubleClickProxy.OnItemDoubleClicked);

        // The base window destroy runs last, after all three handlers have been removed.
        WndOnDestroy((CWnd*)d);
    }

    /// <summary>
    /// The flag at offset 304 only decides whether Clear is passed to the control; this method does
    /// not change the flag.
    /// </summary>
    internal static unsafe void EventViewClear(CmxwEventView* d)
    {
        // The control is cleared only when the flag at offset 304 is set; EventViewCanClear reports the same
        // flag, so both stay consistent.
        if (*(byte*)((nint)d + 304) != 0)
        {
            GetEventViewer((Microsoft.VisualC.MFC.EventViewerControlHost*)((nint)d + 188)).Clear();
        }
    }

    /// <summary>
    /// logSize is cast from uint to int, so values above int.MaxValue become negative: 0x80000000
    /// becomes -2147483648.
    /// </summary>
    internal static unsafe void EventViewSetLogSize(CmxwEventView* d, uint logSize)
    {
        Microsoft.VisualC.MFC.EventViewerControlHost* viewerControl = (Microsoft.VisualC.MFC.EventViewerControlHost*)((nint)d + 188);
        GetEventViewer(viewerControl).LogSize = (int)logSize;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EventViewCanClear(CmxwEventView* d)
    {
        return *(byte*)((nint)d + 304) != 0;
    }

    /// <summary>
    /// Passes the int at offset 152 and the event id to GoToItem. The id is narrowed to 32 bits, so
    /// 0x100000005 becomes 5.
    /// </summary>
    internal static unsafe void EventViewOnGoToItem(CmxwEventView* d, object sender, long id)
    {
        GoToItem(*(int*)((nint)d + 152), (int)id);
    }

    /// <summary>
    /// XOR flips only the Debug bit in ViewOnly: if the bit is set it is cleared, otherwise it is
    /// set, and other bits are kept. If there is no control the call does nothing. The toggles
    /// below work the same way for their own bits.
    /// </summary>
    internal static unsafe void EventViewToggleDebug(CmxwEventView* d)
    {
        EventViewer eVwr = GetEventViewer((Microsoft.VisualC.MFC.EventViewerControlHost*)((nint)d + 188));
        if (eVwr != null)
        {
            eVwr.ViewOnly = eVwr.ViewOnly ^ EventType.Debug;
        }
    }

    internal static unsafe void EventViewToggleWarning(CmxwEventView* d)
    {
        EventViewer eVwr = GetEventViewer((Microsoft.VisualC.MFC.EventViewerControlHost*)((nint)d + 188));
        if (eVwr != null)
        {
            eVwr.ViewOnly = eVwr.ViewOnly ^ EventType.Warning;
        }
    }

    internal static unsafe void EventViewToggleInformation(CmxwEventView* d)
    {
        EventViewer eVwr = GetEventViewer((Microsoft.VisualC.MFC.EventViewerControlHost*)((nint)d + 188));
        if (eVwr != null)
        {
            eVwr.ViewOnly = eVwr.ViewOnly ^ EventType.Information;
        }
    }

    /// <summary>
    /// Both step bits are flipped together. If only one is set, they swap: a ViewOnly holding just
    /// StepStarted ends up holding just StepFinished.
    /// </summary>
    internal static unsafe void EventViewToggleSteps(CmxwEventView* d)
    {
        EventViewer eVwr = GetEventViewer((Microsoft.VisualC.MFC.EventViewerControlHost*)((nint)d + 188));
        if (eVwr != null)
        {
            eVwr.ViewOnly = eVwr.ViewOnly ^ (EventType.StepStarted | EventType.StepFinished);
        }
    }

    internal static unsafe void EventViewToggleError(CmxwEventView* d)
    {
        EventViewer eVwr = GetEventViewer((Microsoft.VisualC.MFC.EventViewerControlHost*)((nint)d + 188));
        if (eVwr != null)
        {
            eVwr.ViewOnly = eVwr.ViewOnly ^ EventType.Error;
        }
    }

    internal static unsafe void EventViewToggleUser(CmxwEventView* d)
    {
        EventViewer eVwr = GetEventViewer((Microsoft.VisualC.MFC.EventViewerControlHost*)((nint)d + 188));
        if (eVwr != null)
        {
            eVwr.ViewOnly = eVwr.ViewOnly ^ EventType.User;
        }
    }

    /// <summary>
    /// Opens the control's properties view; does nothing when there is no control.
    /// </summary>
    internal static unsafe void EventViewShowProperties(CmxwEventView* d)
    {
        EventViewer eVwr = GetEventViewer((Microsoft.VisualC.MFC.EventViewerControlHost*)((nint)d + 188));
        if (eVwr != null)
        {
            eVwr.ViewProperties();
        }
    }

    /// <summary>
    /// Goes to the source of the selected event. It needs both a control and a selected item;
    /// otherwise it does nothing.
    /// </summary>
    internal static unsafe void EventViewGoToSelectedSource(CmxwEventView* d)
    {
        EventItem eItem;
        EventViewer eVwr = GetEventViewer((Microsoft.VisualC.MFC.EventViewerControlHost*)((nint)d + 188));
        if (eVwr != null)
        {
            eItem = eVwr.SelectedItem;
            if (eItem != null)
            {
                // The id comes from the item's SourceItem.Unknown and is narrowed to int before
                // being sent to the same GoToItem target that EventViewOnGoToItem uses.
                long itemId = eItem.SourceItem.Unknown;
                GoToItem(*(int*)((nint)d + 152), (int)itemId);
            }
        }
    }

    /// <summary>
    /// Reads ShowSummary and writes back its opposite, fetching the control once for the read and
    /// once for the write.
    /// </summary>
    internal static unsafe void EventViewToggleSummary(CmxwEventView* d)
    {
        Microsoft.VisualC.MFC.EventViewerControlHost* viewerControl = (Microsoft.VisualC.MFC.EventViewerControlHost*)((nint)d + 188);
        bool showSummaryFlag = !GetEventViewer(viewerControl).ShowSummary;
        GetEventViewer(viewerControl).ShowSummary = showSummaryFlag;
    }

    internal static unsafe void EventViewSetShowSummary(CmxwEventView* d, [MarshalAs(UnmanagedType.U1)] bool show)
    {
        EventViewer eVwr = GetEventViewer((Microsoft.VisualC.MFC.EventViewerControlHost*)((nint)d + 188));
        if (eVwr != null)
        {
            eVwr.ShowSummary = show;
        }
    }

    /// <summary>
    /// Two iterators are compared by their first 32-bit word only, which is the position they point
    /// at.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BdoIteratorNotEqual(std.bdo* d, std.bdo* _Right)
    {
        return *(int*)d != *(int*)_Right;
    }

    /// <summary>
    /// Allocates a normal GCHandle with a null target and stores its value as 32 bits in the slot;
    /// ToInt32 throws OverflowException if the value does not fit. The target stays null until
    /// EventViewProxySet, which is why EventViewOnDestroy checks for null first.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe EventViewProxyHandle* EventViewProxyCreate(EventViewProxyHandle* d)
    {
        *(int*)d = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt32();
        return d;
    }

    /// <summary>
    /// After freeing, 0 is written into the slot so it no longer holds the freed handle's value.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void EventViewProxyFree(EventViewProxyHandle* d)
    {
        // The stored integer must come from EventViewProxyCreate and must not have been freed; freeing twice or
        // reading a zeroed slot fails in FromIntPtr.
        IntPtr ptr = new IntPtr(*(int*)d);
        GCHandle handle = GCHandle.FromIntPtr(ptr);
        handle.Free();
        *(int*)d = 0;
    }

    /// <summary>
    /// Retargets the handle already in the slot and allocates nothing, so the slot must already
    /// hold a handle from EventViewProxyCreate.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe EventViewProxyHandle* EventViewProxySet(EventViewProxyHandle* d, CmxwEventView.delegate_proxy_type t)
    {
        IntPtr ptr = new IntPtr(*(int*)d);
        GCHandle handle = GCHandle.FromIntPtr(ptr);
        handle.Target = t;
        return d;
    }

    /// <summary>
    /// Returns the handle's target cast to the proxy type: null before any EventViewProxySet, and
    /// an InvalidCastException if the target is some other type.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe CmxwEventView.delegate_proxy_type EventViewProxyGet(EventViewProxyHandle* d)
    {
        IntPtr ptr = new IntPtr(*(int*)d);
        GCHandle handle = GCHandle.FromIntPtr(ptr);
        return (CmxwEventView.delegate_proxy_type)handle.Target;
    }

    /// <summary>
    /// Reads the slot exactly as EventViewProxyGet does.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe CmxwEventView.delegate_proxy_type EventViewProxyGetConst(EventViewProxyHandle* d)
    {
        IntPtr ptr = new IntPtr(*(int*)d);
        GCHandle handle = GCHandle.FromIntPtr(ptr);
        return (CmxwEventView.delegate_proxy_type)handle.Target;
    }

    /// <summary>
    /// Empties a vector laid out as three 32-bit words, the first being the buffer. Iterators are
    /// orphaned and the buffer deleted only when that first word is nonzero; then all three words
    /// are zeroed, so calling it twice is harmless.
    /// </summary>
    internal static unsafe void BdgVectorTidy(std.bdg* d)
    {
        if (*(int*)d != 0)
        {
            ContainerOrphanAll((std._Container_base0*)d);
            delete(*(void**)d);
        }
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
    }

    /// <summary>
    /// count is ignored; delete frees the whole block at _Ptr.
    /// </summary>
    internal static unsafe void BdnDeallocate(std.bdt* d, bdn** _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Frees only the block pointed to at offset 4, not anything that block links to.
    /// </summary>
    internal static unsafe void BdwFreeHead(std.bdw* d)
    {
        delete(*(void**)((nint)d + 4));
    }

    /// <summary>
    /// A node's value starts 16 bytes into the node.
    /// </summary>
    internal static unsafe std.bdc* BdvNodeValue(std.bdv._Node* _Pnode)
    {
        return (std.bdc*)((nint)_Pnode + 16);
    }

    internal static unsafe void BdyFreeHead(std.bdy* d)
    {
        delete(*(void**)((nint)d + 4));
    }

    internal static unsafe void BecDeallocate(std.bdr* d, bec* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Node links sit at the start of a node: left at 0, parent at 4, right at 8. The other node
    /// types in this file use the same three offsets.
    /// </summary>
    internal static unsafe std.bdv._Node** BdvNodeLeft(std.bdv._Node* _Pnode)
    {
        return (std.bdv._Node**)_Pnode;
    }

    internal static unsafe void BdvNodeDeallocate(std.bed* d, std.bdv._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static unsafe void BdzNodeDeallocate(std.bee* d, std.bdz._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// The tree keeps its head node pointer at offset 4, and the root is stored in that head's
    /// parent link, the same offset 4 that BdvNodeParent returns.
    /// </summary>
    internal static unsafe std.bdv._Node** BdvTreeRoot(std.bdi* d)
    {
        return (std.bdv._Node**)(*(byte**)((nint)d + 4) + 4);
    }

    /// <summary>
    /// For this node type the color byte is at offset 72 and the sentinel flag right after it at
    /// 73.
    /// </summary>
    internal static unsafe sbyte* BdvNodeColor(std.bdv._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 72);
    }

    internal static unsafe sbyte* BdvNodeIsNil(std.bdv._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 73);
    }

    internal static unsafe std.bdv._Node** BdvNodeParent(std.bdv._Node* _Pnode)
    {
        return (std.bdv._Node**)((nint)_Pnode + 4);
    }

    internal static unsafe std.bdv._Node** BdvNodeRight(std.bdv._Node* _Pnode)
    {
        return (std.bdv._Node**)((nint)_Pnode + 8);
    }

    internal static unsafe std.bdz._Node** BdzTreeRoot(std.bdk* d)
    {
        return (std.bdz._Node**)(*(byte**)((nint)d + 4) + 4);
    }

    /// <summary>
    /// For this node type the color byte is at offset 80 and the sentinel flag at 81.
    /// </summary>
    internal static unsafe sbyte* BdzNodeColor(std.bdz._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 80);
    }

    internal static unsafe sbyte* BdzNodeIsNil(std.bdz._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 81);
    }

    internal static unsafe std.bdz._Node** BdzNodeLeft(std.bdz._Node* _Pnode)
    {
        return (std.bdz._Node**)_Pnode;
    }

    internal static unsafe std.bdz._Node** BdzNodeParent(std.bdz._Node* _Pnode)
    {
        return (std.bdz._Node**)((nint)_Pnode + 4);
    }

    internal static unsafe std.bdz._Node** BdzNodeRight(std.bdz._Node* _Pnode)
    {
        return (std.bdz._Node**)((nint)_Pnode + 8);
    }

    /// <summary>
    /// Erases a subtree: it recurses into right children and loops down left children. It stops at
    /// any node whose sentinel byte at 81 is set, so the head node is never deleted.
    /// </summary>
    internal static unsafe void BdzTreeErase(std.bdk* d, std.bdz._Node* _Rootnode)
    {
        std.bdz._Node* _Pnode = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 81) == 0)
        {
            do
            {
                // The right subtree is erased first, and the left link is read before the node is
                // deleted. For root R with left L and right S, S is erased, then R is deleted and
                // the loop continues at L.
                BdzTreeErase(d, *(std.bdz._Node**)((nint)_Pnode + 8));
                _Pnode = *(std.bdz._Node**)_Pnode;
                delete(_Rootnode);
                _Rootnode = _Pnode;
            }
            while (*(sbyte*)((nint)_Pnode + 81) == 0);
        }
    }

    /// <summary>
    /// Resolves the EventViewer behind a control host. It returns null when the host has no site,
    /// and throws when a site exists but its helper or control is missing.
    /// </summary>
    internal static unsafe EventViewer GetEventViewer(Microsoft.VisualC.MFC.EventViewerControlHost* d)
    {
        Control wVwrCtl;
        Microsoft.VisualC.MFC.CWinFormsControlSite* controlSite;
        EventViewer eVwr;
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = *(Microsoft.VisualC.MFC.CWinFormsControlSite**)((nint)d + ControlSiteOffset);
        eVwr = null;
        if (site != null)
        {
            controlSite = (Microsoft.VisualC.MFC.CWinFormsControlSite*)((nint)site + SiteControlOffset);
            wVwrCtl = GetEventsHelperTarget((EventsHelperHandle*)controlSite).m_pControl;
            // The control is read from the helper target before the check, and the check then
            // tests both the helper and that control.
            if (GetEventsHelper((EventsHelperHandle*)controlSite) == null || wVwrCtl == null)
            {
                AfxThrowInvalidArgException();
            }
            // The cast throws InvalidCastException if the hosted control is not an EventViewer.
            eVwr = (EventViewer)wVwrCtl;
        }
        return eVwr;
    }

    /// <summary>
    /// Copies a range of 4-byte pointers with memmove, which allows the source and destination to
    /// overlap, and returns the position just past the last pointer written.
    /// </summary>
    internal static unsafe bdn** CopyBdnPointers(std.bdg* d, bdn** _First, bdn** _Last, bdn** _Ptr)
    {
        // The byte distance is rounded down to whole pointers. For _First 0x1000 and _Last 0x100C:
        // 12 >> 2 = 3 pointers, 3 * 4 = 12 bytes, and the return value is _Ptr + 12.
        uint byteCount = (uint)((((nint)_Last - (nint)_First) >> 2) * 4);
        return (bdn**)((nint)memmove(_Ptr, _First, byteCount) + (int)byteCount);
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe std.bdc* BdcUnchecked(std.bdc* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Forwards to BdcCopyConstruct with the same allocator, destination and source.
    /// </summary>
    internal static unsafe void BdcConstruct(std.bdu* _Alval, std.bdc* _Pdest, std.bdc* _Src)
    {
        BdcCopyConstruct(_Alval, _Pdest, _Src);
    }

    internal static void InitializeEventViewerGuid()
    {
        EventViewerGuid = GUID_NULL;
    }

    internal static unsafe void RegisterEventViewerExitHandler1()
    {
        _atexit_m(&EventViewerExitHandler1);
    }

    internal static unsafe void RegisterEventViewerExitHandler2()
    {
        _atexit_m(&EventViewerExitHandler2);
    }

    internal static unsafe void RegisterEventViewerExitHandler3()
    {
        _atexit_m(&EventViewerExitHandler3);
    }

    /// <summary>
    /// Calls BaseEventViewerRefresh with this viewer cast to its base, then returns 0.
    /// </summary>
    internal static unsafe int ylq(CmxwEventViewer* d)
    {
        BaseEventViewerRefresh((CmxwBaseEventViewer*)d);
        return 0;
    }

    internal static void InitializeGuidNpo()
    {
        npo = GUID_NULL;
    }

    internal static unsafe void ylw()
    {
        _atexit_m(&ylx);
    }

    internal static unsafe void yly()
    {
        _atexit_m(&ylz);
    }

    internal static unsafe void yma()
    {
        _atexit_m(&ymb);
    }

    /// <summary>
    /// Destroying the vector only tidies it.
    /// </summary>
    internal static unsafe void BelVectorDestroy(std.bel* d)
    {
        BelVectorTidy(d);
    }

    /// <summary>
    /// Copies into raw storage using the allocator at offset 12 of the vector; the non-scalar tag
    /// selects the element-by-element copy overload.
    /// </summary>
    internal static unsafe bec* BecCopy(std.bel* d, bec* _First, bec* _Last, bec* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return BecUninitializedCopy(_First, _Last, _Ptr, (std.bdr*)((nint)d + 12), 0, tag);
    }

    internal static void InitializeGuidNsj()
    {
        nsj = GUID_NULL;
    }

    internal static void InitializeGuidNvp()
    {
        nvp = GUID_NULL;
    }

    internal static unsafe void mxwImpSplitMeNewViewer(IUnknown* _This, LStr*** _guid, int lvVersion, LV_Error_struct* error)
    {
    }

    /// <summary>
    /// Sets all three words to zero, giving an empty vector with no buffer; BeqVectorTidy later
    /// frees only when the first word is nonzero.
    /// </summary>
    internal static unsafe std.beq* BeqVectorInit(std.beq* d)
    {
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
        return d;
    }

    internal static unsafe void BeqVectorDestroy(std.beq* d)
    {
        BeqVectorTidy(d);
    }

    /// <summary>
    /// Compares the first 32-bit word of each iterator, as BdoIteratorNotEqual does.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BepIteratorNotEqual(std.bep* d, std.bep* _Right)
    {
        return *(int*)d != *(int*)_Right;
    }

    internal static unsafe void BesVectorDestroy(std.bes* d)
    {
        BesVectorTidy(d);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BeuIteratorNotEqual(std.beu* d, std.beu* _Right)
    {
        return *(int*)d != *(int*)_Right;
    }

    /// <summary>
    /// Like BdgVectorTidy, but each element from first up to last is destroyed before the buffer is
    /// deleted.
    /// </summary>
    internal static unsafe void BesVectorTidy(std.bes* d)
    {
        if (*(int*)d != 0)
        {
            ContainerOrphanAll((std._Container_base0*)d);
            MenuBase* first;
            MenuBase* last = *(MenuBase**)((nint)d + 4);
            first = *(MenuBase**)d;
            // Elements are 112 bytes apart: first 0x2000 and last 0x20E0 visit 0x2000 and 0x2070.
            // The loop ends only when stepping lands exactly on last, so last - first must be a
            // multiple of 112.
            if (first != last)
            {
                do
                {
                    MenuBaseDestroy(first);
                    first = (MenuBase*)((nint)first + 112);
                }
                while (first != last);
            }
            delete(*(void**)d);
        }
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
    }

    /// <summary>
    /// count is ignored; delete frees the whole block.
    /// </summary>
    internal static unsafe void CbDeallocate(std.bev* d, cb* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Copies from an iterator range into raw storage using the allocator at offset 12.
    /// </summary>
    internal static unsafe cb* CbCopyFromIterators(std.beq* d, std.bep _First, std.bep _Last, cb* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return BepUninitializedCopy(_First, _Last, _Ptr, (std.bev*)((nint)d + 12), tag);
    }

    /// <summary>
    /// Same as the iterator version but takes a pointer range, using the overload with an extra 0
    /// argument.
    /// </summary>
    internal static unsafe cb* CbCopy(std.beq* d, cb* _First, cb* _Last, cb* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return CbUninitializedCopy(_First, _Last, _Ptr, (std.bev*)((nint)d + 12), 0, tag);
    }

    internal static unsafe int yoy(bfe* d, uint code, char** text, uint* result)
    {
        return 0;
    }

    /// <summary>
    /// Passes the object pointer to QueryAsyncJobInterface without any offset adjustment and
    /// returns its result.
    /// </summary>
    internal static unsafe int AsyncJobQueryInterface(AsyncJobObject* d, _GUID* iid, void** ppvObject)
    {
        return QueryAsyncJobInterface((CmxwAsyncJob*)d, iid, ppvObject);
    }

    internal static unsafe int ypd(AsyncJobObject* d, uint code, char** text, uint* result)
    {
        return 0;
    }

    internal static unsafe int ypi(bfg* d, uint code, char** text, uint* result)
    {
        return 0;
    }

    internal static unsafe int ypn(bfh* d, uint code, char** text, uint* result)
    {
        return 0;
    }

    internal static void InitializeChannelViewStyleGuid()
    {
        ChannelViewStyleGuid = GUID_NULL;
    }

    internal static unsafe void RegisterChannelViewStyleExitHandler1()
    {
        _atexit_m(&ChannelViewStyleExitHandler1);
    }

    internal static unsafe void RegisterChannelViewStyleExitHandler2()
    {
        _atexit_m(&ChannelViewStyleExitHandler2);
    }

    internal static unsafe void RegisterChannelViewStyleExitHandler3()
    {
        _atexit_m(&ChannelViewStyleExitHandler3);
    }

    internal static unsafe void RegisterChannelViewStyleExitHandler4()
    {
        _atexit_m(&ChannelViewStyleExitHandler4);
    }

    internal static unsafe void RegisterChannelViewStyleExitHandler5()
    {
        _atexit_m(&ChannelViewStyleExitHandler5);
    }

    internal static unsafe void RegisterChannelViewStyleExitHandler6()
    {
        _atexit_m(&ChannelViewStyleExitHandler6);
    }

    /// <summary>
    /// Ignores the hint and returns 0.
    /// </summary>
    internal static unsafe int ChannelViewStyleUpdate(CmxwChannelViewStyle* d, ImxwUpdateHint* hint)
    {
        return 0;
    }

    /// <summary>
    /// Returns 1 and does not write alternateMenuString.
    /// </summary>
    internal static unsafe int ChannelViewStyleGetAlternateMenuString(CmxwChannelViewStyle* d, _GUID* packageID, _GUID* codeGeneratorType, char** alternateMenuString)
    {
        return 1;
    }

    /// <summary>
    /// The iterator's first word is a node pointer; its value starts 16 bytes into that node.
    /// </summary>
    internal static unsafe std.bfx* BftIteratorValue(std.bft* d)
    {
        return (std.bfx*)(*(byte**)d + 16);
    }

    /// <summary>
    /// Same steps as BdgVectorTidy: free only if the first word is nonzero, then zero all three
    /// words.
    /// </summary>
    internal static unsafe void BfoVectorTidy(std.bfo* d)
    {
        if (*(int*)d != 0)
        {
            ContainerOrphanAll((std._Container_base0*)d);
            delete(*(void**)d);
        }
        *(int*)d = 0;
        *(int*)((nint)d + 4) = 0;
        *(int*)((nint)d + 8) = 0;
    }

    /// <summary>
    /// count is ignored; delete frees the whole block.
    /// </summary>
    internal static unsafe void BfwDeallocate(std.bfy* d, bfw** _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static unsafe void BgbFreeHead(std.bgb* d)
    {
        delete(*(void**)((nint)d + 4));
    }

    /// <summary>
    /// A node's value starts 16 bytes into the node.
    /// </summary>
    internal static unsafe std.bfu* BgaNodeValue(std.bga._Node* _Pnode)
    {
        return (std.bfu*)((nint)_Pnode + 16);
    }

    internal static unsafe void BgdFreeHead(std.bgd* d)
    {
        delete(*(void**)((nint)d + 4));
    }

    internal static unsafe std.bga._Node** BgaNodeLeft(std.bga._Node* _Pnode)
    {
        return (std.bga._Node**)_Pnode;
    }

    internal static unsafe void BgaNodeDeallocate(std.bgh* d, std.bga._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static unsafe void BgeNodeDeallocate(std.bgi* d, std.bge._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// The root is stored in the parent link of the head node kept at offset 4 of the tree.
    /// </summary>
    internal static unsafe std.bga._Node** BgaTreeRoot(std.bfq* d)
    {
        return (std.bga._Node**)(*(byte**)((nint)d + 4) + 4);
    }

    /// <summary>
    /// For this node type the color byte is at offset 88 and the sentinel flag at 89.
    /// </summary>
    internal static unsafe sbyte* BgaNodeColor(std.bga._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 88);
    }

    internal static unsafe sbyte* BgaNodeIsNil(std.bga._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 89);
    }

    internal static unsafe std.bga._Node** BgaNodeParent(std.bga._Node* _Pnode)
    {
        return (std.bga._Node**)((nint)_Pnode + 4);
    }

    internal static unsafe std.bga._Node** BgaNodeRight(std.bga._Node* _Pnode)
    {
        return (std.bga._Node**)((nint)_Pnode + 8);
    }

    internal static unsafe std.bge._Node** BgeTreeRoot(std.bfs* d)
    {
        return (std.bge._Node**)(*(byte**)((nint)d + 4) + 4);
    }

    /// <summary>
    /// For this node type the color byte is at offset 112 and the sentinel flag at 113.
    /// </summary>
    internal static unsafe sbyte* BgeNodeColor(std.bge._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 112);
    }

    internal static unsafe sbyte* BgeNodeIsNil(std.bge._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 113);
    }

    internal static unsafe std.bge._Node** BgeNodeLeft(std.bge._Node* _Pnode)
    {
        return (std.bge._Node**)_Pnode;
    }

    internal static unsafe std.bge._Node** BgeNodeParent(std.bge._Node* _Pnode)
    {
        return (std.bge._Node**)((nint)_Pnode + 4);
    }

    internal static unsafe std.bge._Node** BgeNodeRight(std.bge._Node* _Pnode)
    {
        return (std.bge._Node**)((nint)_Pnode + 8);
    }

    internal static unsafe void BgeTreeErase(std.bfs* d, std.bge._Node* _Rootnode)
    {
        std.bge._Node* _Pnode = _Rootnode;
        // Same post-order erase as BdzTreeErase but for nodes whose sentinel flag sits at offset 113.
        if (*(sbyte*)((nint)_Rootnode + 113) == 0)
        {
            do
            {
                BgeTreeErase(d, *(std.bge._Node**)((nint)_Pnode + 8));
                _Pnode = *(std.bge._Node**)_Pnode;
                delete(_Rootnode);
                _Rootnode = _Pnode;
            }
            while (*(sbyte*)((nint)_Pnode + 113) == 0);
        }
    }

    /// <summary>
    /// Copies 4-byte pointers like CopyBdnPointers: the byte count is rounded to whole pointers,
    /// and the result is one past the last pointer written.
    /// </summary>
    internal static unsafe bfw** CopyBfwPointers(std.bfo* d, bfw** _First, bfw** _Last, bfw** _Ptr)
    {
        uint byteCount = (uint)((((nint)_Last - (nint)_First) >> 2) * 4);
        return (bfw**)((nint)memmove(_Ptr, _First, byteCount) + (int)byteCount);
    }

    internal static unsafe std.bfu* BfuUnchecked(std.bfu* _Val)
    {
        return _Val;
    }

    internal static void InitializeTableToolGuid()
    {
        TableToolGuid = GUID_NULL;
    }

    internal static unsafe void RegisterTableToolExitHandler1()
    {
        _atexit_m(&TableToolExitHandler1);
    }

    internal static unsafe void RegisterTableToolExitHandler2()
    {
        _atexit_m(&TableToolExitHandler2);
    }

    internal static unsafe void RegisterTableToolExitHandler3()
    {
        _atexit_m(&TableToolExitHandler3);
    }

    internal static unsafe void RegisterTableToolExitHandler4()
    {
        _atexit_m(&TableToolExitHandler4);
    }

    internal static unsafe void RegisterTableToolExitHandler5()
    {
        _atexit_m(&TableToolExitHandler5);
    }

    /// <summary>
    /// Same steps as BaseEventViewerCreateToolViews: the tool pointer is moved back by 4, the views
    /// are initialized, and the back-pointer is stored at offset 128. It always returns 0.
    /// </summary>
    internal static unsafe int TableToolCreateToolViews(CmxwTableTool* d, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews)
    {
        CmxwTableTool* _this;
        TableToolViews* agg = CreateTableToolViews(outer, toolViews);
        _this = (CmxwTableTool*)((nint)d - 4);
        ToolViewsInit((CmxwToolViews*)agg, (CmxwTool*)_this, container);
        *(CmxwTableTool**)((nint)agg + 128) = _this;
        return 0;
    }

    /// <summary>
    /// Stores the view in the same offset-52 slot that event viewer tools use.
    /// </summary>
    internal static unsafe void TableToolSetView(CmxwTableTool* d, CmxwTableToolView* view)
    {
        *(CmxwTableToolView**)((nint)d + 52) = view;
    }

    internal static unsafe int yuv(CmxwTableTool* d)
    {
        return 1;
    }

    /// <summary>
    /// Zeroes the same two fields, at 132 and 104, as BaseEventViewerViewsReset.
    /// </summary>
    internal static unsafe void TableToolViewsReset(TableToolViews* d)
    {
        *(int*)((nint)d + 132) = 0;
        *(int*)((nint)d + 104) = 0;
    }

    internal static void InitializeTableToolViewGuid()
    {
        TableToolViewGuid = GUID_NULL;
    }

    internal static unsafe void RegisterTableToolViewExitHandler1()
    {
        _atexit_m(&TableToolViewExitHandler1);
    }

    internal static unsafe void RegisterTableToolViewExitHandler2()
    {
        _atexit_m(&TableToolViewExitHandler2);
    }

    internal static void InitializeTableToolViewMessage()
    {
        TableToolViewMessage = RegisterTableToolViewMessage();
    }

    internal static unsafe AFX_MSGMAP* TableToolViewGetMessageMap(CmxwTableToolView* d)
    {
        return TableToolViewGetThisMessageMap();
    }

    internal static unsafe void DestroyChannelViewControlHost(Microsoft.VisualC.MFC.ChannelViewControlHost* d)
    {
        WinFormsControlDestroy((CWnd*)d);
    }

    internal static unsafe int TableToolViewOnEraseBackground(CmxwTableToolView* d, CDC* _dc)
    {
        return 1;
    }

    internal static unsafe void TableToolViewOnSize(CmxwTableToolView* d, uint nType, int cx, int cy)
    {
        TableToolViewFitControl(d);
    }

    /// <summary>
    /// Focus is passed to the channel view only while the byte at offset 436 is zero; otherwise the
    /// call does nothing.
    /// </summary>
    internal static unsafe void TableToolViewOnFocus(CmxwTableToolView* d, CWnd* e)
    {
        if (*(byte*)((nint)d + 436) == 0)
        {
            GetChannelView((byte*)((nint)d + ChannelViewControlOffset)).Focus();
        }
    }

    internal static unsafe void BhvVectorDestroy(std.bhv* d)
    {
        BhwVectorTidy((std.bhw*)d);
    }

    internal static unsafe void BhxVectorDestroy(std.bhx* d)
    {
        BiwVectorTidy((std.biw*)d);
    }

    /// <summary>
    /// Tidies the three-word block at offset 4 with the same steps as BdgVectorTidy.
    /// </summary>
    internal static unsafe void BhyDestroy(std.bhy* d)
    {
        std.os* container = (std.os*)((nint)d + 4);
        if (*(int*)container != 0)
        {
            ContainerOrphanAll((std._Container_base0*)container);
            delete(*(void**)container);
        }
        *(int*)container = 0;
        *(int*)((nint)container + 4) = 0;
        *(int*)((nint)container + 8) = 0;
    }

    /// <summary>
    /// Refresh reaches the channel view at the fixed offset 64, while focus and the machine
    /// commands use ChannelViewControlOffset. It asks the control to validate its state.
    /// </summary>
    internal static unsafe void TableToolViewRefresh(CmxwTableToolView* d)
    {
        GetChannelView((byte*)((nint)d + 64)).ValidateState();
    }

    internal static unsafe void yzp(CmxwTableToolView* d)
    {
    }

    /// <summary>
    /// Validates the channel view's state, then returns 0 whatever that call does.
    /// </summary>
    internal static unsafe int TableToolViewGetStatus(CmxwTableToolView* d)
    {
        GetChannelView((byte*)((nint)d + 64)).ValidateState();
        return 0;
    }

    /// <summary>
    /// Shows the machine dialog modally; the table is changed only when the dialog returns OK.
    /// </summary>
    internal static unsafe void TableToolViewAddMachine(CmxwTableToolView* d)
    {
        AddMachine addMachine = new AddMachine();
        // Cancel or any other result leaves the shared-variable table unchanged.
        if (addMachine.ShowDialog() == DialogResult.OK)
        {
            GetChannelView((byte*)((nint)d + ChannelViewControlOffset)).SharedVarTable.AddMachine(addMachine.MachineName);
        }
    }

    /// <summary>
    /// Uses the same dialog class with DeleteDialog set before it is shown, and passes the chosen
    /// name to RemoveMachine only on OK.
    /// </summary>
    internal static unsafe void TableToolViewRemoveMachine(CmxwTableToolView* d)
    {
        AddMachine addMachine = new AddMachine();
        addMachine.DeleteDialog = true;
        if (addMachine.ShowDialog() == DialogResult.OK)
        {
            GetChannelView((byte*)((nint)d + ChannelViewControlOffset)).SharedVarTable.RemoveMachine(addMachine.MachineName);
        }
    }
}

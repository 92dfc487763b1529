/*
 * Backs three tool kinds (designer, properties and toolbox) with static helpers that act on native
 * tool, tool-views and tool-view objects through raw pointers and fixed word offsets. View message
 * handlers forward size, focus, erase, destroy and edit commands to a hosted WinForms control.
 * GetDesignerView, GetPropertyView and GetToolbox fetch that control through the site pointer in
 * word 27 of a control host embedded in the view. The proxy helpers keep a managed delegate object
 * reachable through a GCHandle stored as one 32-bit word: Create runs first, then Set and Get, and
 * Free runs last. The remaining helpers cover node link and flag accessors, tree erase, vector
 * tidy, pointer-range copy, and static setup that sets GUIDs to GUID_NULL and queues exit handlers
 * with _atexit_m.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;
using NationalInstruments.SignalExpress.Plugins;
using NationalInstruments.SignalExpress.Plugins.Designer;
using std;

internal unsafe partial class Module1
{
    /// <summary>
    /// Reads word 15 (byte 60) of the tool as a signed int and reinterprets the bits as uint, so a
    /// stored -1 comes back as 4294967295.
    /// </summary>
    internal static uint xhl(CmxwDesignerTool* d) => (uint)*((int*)d + 15);

    /// <summary>
    /// Ignores d and reports 1 for every tool.
    /// </summary>
    internal static int xhm(CmxwDesignerTool* d) => 1;

    /// <summary>
    /// Clears only word 33 (byte 132) and word 26 (byte 104); every other field of the views object
    /// keeps its value.
    /// </summary>
    internal static void DesignerToolViewsReset(DesignerToolViews* d)
    {
        *((int*)d + 33) = 0;
        *((int*)d + 26) = 0;
    }

    /// <summary>
    /// Static setup: the view GUID starts as GUID_NULL.
    /// </summary>
    internal static void InitializeDesignerToolViewGuid() => DesignerToolViewGuid = GUID_NULL;

    /// <summary>
    /// Queues DesignerToolViewExitHandler1 through a function pointer with _atexit_m, so it runs at
    /// exit and not here; the second registration below does the same for handler 2.
    /// </summary>
    internal static void RegisterDesignerToolViewExitHandler1() => _atexit_m((delegate*<void>)&DesignerToolViewExitHandler1);

    internal static void RegisterDesignerToolViewExitHandler2() => _atexit_m((delegate*<void>)&DesignerToolViewExitHandler2);

    /// <summary>
    /// Caches the result of RegisterDesignerToolViewMessage in a static field, so later code can
    /// read DesignerToolViewMessage without registering again.
    /// </summary>
    internal static void InitializeDesignerToolViewMessage() => DesignerToolViewMessage = RegisterDesignerToolViewMessage();

    /// <summary>
    /// d is unused: every designer view instance shares the one map from
    /// DesignerToolViewGetThisMessageMap.
    /// </summary>
    internal static AFX_MSGMAP* DesignerToolViewGetMessageMap(CmxwDesignerToolView* d) => DesignerToolViewGetThisMessageMap();

    /// <summary>
    /// Treats the control host as a CWnd, so WinFormsControlDestroy takes it down like any window.
    /// </summary>
    internal static void DestroyDesignerControlHost(DesignerViewControlHost* d) => WinFormsControlDestroy((CWnd*)d);

    /// <summary>
    /// A nonzero result tells MFC the background counts as erased, so no default erase paint runs
    /// under the hosted control.
    /// </summary>
    internal static int DesignerToolViewOnEraseBackground(CmxwDesignerToolView* d, CDC* _dc) => 1;

    /// <summary>
    /// The new size and type are dropped; DesignerToolViewFitControl works out the layout from the
    /// view alone.
    /// </summary>
    internal static void DesignerToolViewOnSize(CmxwDesignerToolView* d, uint nType, int cx, int cy) => DesignerToolViewFitControl(d);

    internal static void DesignerToolViewOnFocus(CmxwDesignerToolView* d, CWnd* e)
    {
        // The control host sits inside the view at byte 180; the Cut, Copy, Paste, SelectAll,
        // Delete and GetDesignerView helpers use the same offset.
        CmxwDesignerToolView* _local = (CmxwDesignerToolView*)((byte*)d + 180L);
        // Focus runs before DoSelect, and each call repeats the lookup. When word 27 of the host
        // is 0 the lookup returns null, and the member call then throws NullReferenceException.
        GetDesignerView((DesignerViewControlHost*)_local).Focus();
        GetDesignerView((DesignerViewControlHost*)_local).DoSelect();
    }

    internal static int DesignerToolViewGetStatus(CmxwDesignerToolView* d)
    {
        // d is the view's tool-view interface, 116 bytes into the view, so the control at offset
        // 64 here is the one the other handlers read at offset 180 of the view. It always
        // returns 0.
        GetDesignerView((DesignerViewControlHost*)((byte*)d + 64L)).ValidateState();
        // ValidateState is called only for its effect, and the status stays the constant 0.
        return 0;
    }

    /// <summary>
    /// The notification reason is accepted and dropped.
    /// </summary>
    internal static void DesignerToolViewNotifyReason(CmxwDesignerToolView* d, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 reason)
    {
    }

    /// <summary>
    /// Each edit handler looks up the designer view at byte 180 and routes the matching
    /// StandardCommands id through GlobalInvoke. Copy, Paste, SelectAll and Delete below follow the
    /// same pattern. No result of GlobalInvoke is used.
    /// </summary>
    internal static void DesignerToolViewOnEditCut(CmxwDesignerToolView* d) => GetDesignerView((DesignerViewControlHost*)((byte*)d + 180L)).GlobalInvoke((CommandID)StandardCommands.Cut);

    internal static void DesignerToolViewOnEditCopy(CmxwDesignerToolView* d) => GetDesignerView((DesignerViewControlHost*)((byte*)d + 180L)).GlobalInvoke((CommandID)StandardCommands.Copy);

    internal static void DesignerToolViewOnEditPaste(CmxwDesignerToolView* d) => GetDesignerView((DesignerViewControlHost*)((byte*)d + 180L)).GlobalInvoke((CommandID)StandardCommands.Paste);

    internal static void DesignerToolViewOnEditSelectAll(CmxwDesignerToolView* d) => GetDesignerView((DesignerViewControlHost*)((byte*)d + 180L)).GlobalInvoke((CommandID)StandardCommands.SelectAll);

    internal static void DesignerToolViewOnEditDelete(CmxwDesignerToolView* d) => GetDesignerView((DesignerViewControlHost*)((byte*)d + 180L)).GlobalInvoke((CommandID)StandardCommands.Delete);

    /// <summary>
    /// Accepts an event signature and does nothing with any argument.
    /// </summary>
    internal static void xlm(CmxwDesignerToolView* d, object sender, EventArgs empty)
    {
    }

    /// <summary>
    /// Accepts an event signature and does nothing with any argument.
    /// </summary>
    internal static void xln(CmxwDesignerToolView* d, object sender, EventArgs empty)
    {
    }

    /// <summary>
    /// Reaches the same host at byte 180 as the focus and edit handlers, so callers get the control
    /// those handlers act on.
    /// </summary>
    internal static DesignerView DesignerToolViewGetDesignerView(CmxwDesignerToolView* d) => GetDesignerView((DesignerViewControlHost*)((byte*)d + 180L));

    /// <summary>
    /// Compares only the first word of each iterator. Two iterators holding the same pointer are
    /// unequal only if that word differs, and any other field is ignored.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AypIteratorNotEqual(ayp* d, ayp* _Right) => *(int*)d != *(int*)_Right;

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static DesignerToolViewProxyHandle* DesignerToolViewProxyCreate(DesignerToolViewProxyHandle* d)
    {
        // Allocates a normal GCHandle with no target and keeps its IntPtr as a 32-bit int in the
        // first word. This only holds where pointers are 4 bytes. DesignerToolViewProxyFree must free it later or the
        // handle leaks.
        int num = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt32();
        *(int*)d = num;
        return d;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void DesignerToolViewProxyFree(DesignerToolViewProxyHandle* d)
    {
        // After Free the slot is written to 0. GCHandle.FromIntPtr on a zero IntPtr throws
        // InvalidOperationException, so Set, Get or a second Free on a freed slot throws.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)d));
        handle.Free();
        *(int*)d = 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static DesignerToolViewProxyHandle* DesignerToolViewProxySet(DesignerToolViewProxyHandle* d, CmxwDesignerToolView.delegate_proxy_type t)
    {
        // Replaces any earlier target. The new delegate object stays reachable through the handle
        // until another Set or Free.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)d));
        handle.Target = t;
        return d;
    }

    [SecuritySafeCritical]
    internal static CmxwDesignerToolView.delegate_proxy_type DesignerToolViewProxyGet(DesignerToolViewProxyHandle* d)
    {
        // Returns null until DesignerToolViewProxySet has stored a target.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)d));
        return (CmxwDesignerToolView.delegate_proxy_type)handle.Target;
    }

    /// <summary>
    /// Identical to DesignerToolViewProxyGet. Set accepts only delegate_proxy_type, so the cast
    /// sees either null or that type.
    /// </summary>
    [SecuritySafeCritical]
    internal static CmxwDesignerToolView.delegate_proxy_type DesignerToolViewProxyGetConst(DesignerToolViewProxyHandle* d)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)d));
        return (CmxwDesignerToolView.delegate_proxy_type)handle.Target;
    }

    /// <summary>
    /// Word 0 is the buffer pointer and words 1 and 2 are the other two pointer slots. With a zero
    /// buffer nothing is freed and only the zeroing runs. Afterwards all three words are 0, so a
    /// repeat call does nothing.
    /// </summary>
    internal static void AyhVectorTidy(ayh* d)
    {
        if (*(int*)d != 0)
        {
            // Runs before delete, while the buffer that the container refers to is still
            // allocated.
            ContainerOrphanAll((_Container_base0*)d);
            delete(*(int*)d);
        }
        *(int*)d = 0;
        *((int*)d + 1) = 0;
        *((int*)d + 2) = 0;
    }

    /// <summary>
    /// Only the pointer reaches delete; the allocator and the element count are ignored.
    /// </summary>
    internal static void AyoDeallocate(ays* d, ayo** _Ptr, uint __unnamed001) => delete((void*)_Ptr);

    /// <summary>
    /// Frees the head node held in word 1 (byte 4) and leaves the word as it was. The caller must
    /// not use the old head afterwards.
    /// </summary>
    internal static void AyvFreeHead(ayv* d) => delete(*((int*)d + 1));

    /// <summary>
    /// ayu node layout: left link at byte 0, parent at 4, right at 8, value from byte 16, color at
    /// 72 and the nil flag at 73.
    /// </summary>
    internal static aye* AyuNodeValue(ayu._Node* _Pnode) => (aye*)((byte*)_Pnode + 16L);

    internal static void AyxFreeHead(ayx* d) => delete(*((int*)d + 1));

    /// <summary>
    /// The left link is the node's first word, so the node pointer itself is the slot address.
    /// </summary>
    internal static ayu._Node** AyuNodeLeft(ayu._Node* _Pnode) => (ayu._Node**)_Pnode;

    internal static void AyuNodeDeallocate(azb* d, ayu._Node* _Ptr, uint __unnamed001) => delete((void*)_Ptr);

    internal static void AyyNodeDeallocate(azc* d, ayy._Node* _Ptr, uint __unnamed001) => delete((void*)_Ptr);

    /// <summary>
    /// Word 1 is the head node. The root is kept in the head's parent slot at byte 4, so a head at
    /// 0x1000 gives the root slot 0x1004.
    /// </summary>
    internal static ayu._Node** AyuTreeRoot(ayj* d) => (ayu._Node**)(*((int*)d + 1) + 4);

    /// <summary>
    /// ayy nodes keep these two flag bytes 8 bytes later, at 80 and 81, while the three links stay
    /// at 0, 4 and 8.
    /// </summary>
    internal static sbyte* AyuNodeColor(ayu._Node* _Pnode) => (sbyte*)((byte*)_Pnode + 72L);

    internal static sbyte* AyuNodeIsNil(ayu._Node* _Pnode) => (sbyte*)((byte*)_Pnode + 73L);

    internal static ayu._Node** AyuNodeParent(ayu._Node* _Pnode) => (ayu._Node**)((byte*)_Pnode + 4L);

    internal static ayu._Node** AyuNodeRight(ayu._Node* _Pnode) => (ayu._Node**)((byte*)_Pnode + 8L);

    internal static ayy._Node** AyyTreeRoot(ayl* d) => (ayy._Node**)(*((int*)d + 1) + 4);

    internal static sbyte* AyyNodeColor(ayy._Node* _Pnode) => (sbyte*)((byte*)_Pnode + 80L);

    internal static sbyte* AyyNodeIsNil(ayy._Node* _Pnode) => (sbyte*)((byte*)_Pnode + 81L);

    internal static ayy._Node** AyyNodeLeft(ayy._Node* _Pnode) => (ayy._Node**)_Pnode;

    internal static ayy._Node** AyyNodeParent(ayy._Node* _Pnode) => (ayy._Node**)((byte*)_Pnode + 4L);

    internal static ayy._Node** AyyNodeRight(ayy._Node* _Pnode) => (ayy._Node**)((byte*)_Pnode + 8L);

    /// <summary>
    /// Deletes every node under _Rootnode and never the nil sentinel. It recurses on right children
    /// and loops down left children, so the recursion depth stays within the tree height. Example:
    /// a root R with only a left child L gives: erase(R.right) returns at once, next = L, delete R;
    /// then erase(L.right) returns, next = L.left (nil), delete L, and the loop stops.
    /// </summary>
    internal static void AyyTreeErase(ayl* d, ayy._Node* _Rootnode)
    {
        ayy._Node* nodePtr1 = _Rootnode;
        // Byte 81 is the ayy nil flag. Starting on the sentinel erases nothing.
        if (*((byte*)_Rootnode + 81L) != 0)
            return;
        do
        {
            // The right subtree is erased while the current node is still allocated, because its
            // links are read from it.
            AyyTreeErase(d, *(ayy._Node**)((byte*)nodePtr1 + 8L));
            // The left link must be read before delete frees the node that holds it.
            nodePtr1 = *(ayy._Node**)nodePtr1;
            delete((void*)_Rootnode);
            _Rootnode = nodePtr1;
        }
        while (*((byte*)nodePtr1 + 81L) == 0);
    }

    /// <summary>
    /// Thin alias with the same null and exception behavior as GetDesignerView.
    /// </summary>
    internal static DesignerView ToDesignerView(DesignerViewControlHost* d) => GetDesignerView(d);

    /// <summary>
    /// Copies the whole pointers between _First and _Last to _Ptr. The byte distance is rounded
    /// down to a multiple of 4 by &gt;&gt;2&lt;&lt;2. memmove allows overlapping ranges. Example:
    /// _First 0x100, _Last 0x10C gives a count of 12, three pointers copied, and a result of _Ptr
    /// plus 12 bytes, one past the last copied pointer.
    /// </summary>
    internal static ayo** CopyAyoPointers(ayh* d, ayo** _First, ayo** _Last, ayo** _Ptr)
    {
        uint count = (uint)(((byte*)_Last - (byte*)_First) >> 2 << 2);
        return (ayo**)((byte*)memmove((void*)_Ptr, (void*)_First, count) + count);
    }

    /// <summary>
    /// Returns the pointer unchanged.
    /// </summary>
    internal static aye* AyeUnchecked(aye* _Val) => _Val;

    /// <summary>
    /// Ignores every argument and returns 0.
    /// </summary>
    internal static int xox(azl* d, uint e, char** h, uint* i) => 0;

    /// <summary>
    /// Word 27 (byte 108) of the host holds the site base. Adding SiteControlOffset gives the
    /// CWinFormsControlSite, whose events helper target supplies m_pControl. A zero word 27 yields
    /// null. A site with no helper or no control throws through AfxThrowInvalidArgException. A
    /// control of another type makes the final cast throw InvalidCastException.
    /// </summary>
    internal static DesignerView GetDesignerView(DesignerViewControlHost* d)
    {
        Control proxy;
        if (*((int*)d + 27) != 0)
        {
            CWinFormsControlSite* cwinFormsControlSitePtr = (CWinFormsControlSite*)(*((int*)d + 27) + SiteControlOffset);
            proxy = GetEventsHelperTarget((EventsHelperHandle*)cwinFormsControlSitePtr).m_pControl;
            if (GetEventsHelper((EventsHelperHandle*)cwinFormsControlSitePtr) == null || proxy == null)
                AfxThrowInvalidArgException();
        }
        else
            proxy = null;
        return (DesignerView)proxy;
    }

    /// <summary>
    /// Forwards unchanged to AyeCopyConstruct, so construction from _Src is always a copy.
    /// </summary>
    internal static void AyeConstruct(ayt* _Alval, aye* _Pdest, aye* _Src) => AyeCopyConstruct(_Alval, _Pdest, _Src);

    /// <summary>
    /// Static setup: the properties tool GUID starts as GUID_NULL.
    /// </summary>
    internal static void InitializePropertiesToolGuid() => PropertiesToolGuid = GUID_NULL;

    /// <summary>
    /// Queues PropertiesToolExitHandler1 with _atexit_m for exit-time cleanup.
    /// </summary>
    internal static void RegisterPropertiesToolExitHandler() => _atexit_m((delegate*<void>)&PropertiesToolExitHandler1);

    /// <summary>
    /// Reports 0 whatever ToolFinalRelease does, so callers never see a failure code from here.
    /// </summary>
    internal static int PropertiesToolFinalRelease(CmxwPropertiesTool* d)
    {
        ToolFinalRelease((CmxwTool*)d);
        return 0;
    }

    /// <summary>
    /// Saves through the shared ToolSaveState and always reports 0.
    /// </summary>
    internal static int PropertiesToolSaveState(CmxwPropertiesTool* d, IniStream* storage)
    {
        ToolSaveState((CmxwTool*)d, storage);
        return 0;
    }

    /// <summary>
    /// Same as PropertiesToolSaveState but through ToolSaveAllState.
    /// </summary>
    internal static int PropertiesToolSaveAllState(CmxwPropertiesTool* d, IniStream* storage)
    {
        ToolSaveAllState((CmxwTool*)d, storage);
        return 0;
    }

    /// <summary>
    /// The tool pointer is d moved back 4 bytes. It is recorded in word 32 of the views object
    /// after ToolViewsInit has set up the views.
    /// </summary>
    internal static int PropertiesToolCreateToolViews(
        CmxwPropertiesTool* d,
        ImxwToolViewsContainer* container,
        IUnknown* outer,
        IUnknown** toolViews)
    {
        // outer and the toolViews out slot go straight to CreatePropertiesToolViews. ToolViewsInit
        // runs after that, and the tool pointer is stored only after init.
        PropertiesToolViews* viewsPtr = CreatePropertiesToolViews(outer, toolViews);
        // Goes back 4 bytes from d to reach the CmxwPropertiesTool that ToolViewsInit and word 32 expect.
        CmxwPropertiesTool* toolPtr = (CmxwPropertiesTool*)((byte*)d - 4L);
        ToolViewsInit((CmxwToolViews*)viewsPtr, (CmxwTool*)toolPtr, container);
        *((int*)viewsPtr + 32) = (int)toolPtr;
        return 0;
    }

    /// <summary>
    /// Unlike CreateToolViews, d is cast directly with no 4-byte shift.
    /// </summary>
    internal static void PropertiesToolRead(CmxwPropertiesTool* d, CmxwInStream* ar) => ToolRead((CmxwTool*)d, ar);

    internal static void PropertiesToolWrite(CmxwPropertiesTool* d, CmxwOutStream* ar) => ToolWrite((CmxwTool*)d, ar);

    /// <summary>
    /// Ignores d and reports 1.
    /// </summary>
    internal static int xqg(CmxwPropertiesTool* d) => 1;

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static PropertiesToolProxyHandle* PropertiesToolProxyCreate(PropertiesToolProxyHandle* d)
    {
        // Same handle lifecycle as DesignerToolViewProxyCreate: allocate with a null target, set it with PropertiesToolProxySet, and free it
        // once with PropertiesToolProxyFree.
        int num = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt32();
        *(int*)d = num;
        return d;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void PropertiesToolProxyFree(PropertiesToolProxyHandle* d)
    {
        // Zeroing the slot after Free makes any later FromIntPtr on it throw
        // InvalidOperationException.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)d));
        handle.Free();
        *(int*)d = 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static PropertiesToolProxyHandle* PropertiesToolProxySet(PropertiesToolProxyHandle* d, CmxwPropertiesTool.delegate_proxy_type t)
    {
        // Overwrites any earlier target, which can then be collected.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)d));
        handle.Target = t;
        return d;
    }

    [SecuritySafeCritical]
    internal static CmxwPropertiesTool.delegate_proxy_type PropertiesToolProxyGet(PropertiesToolProxyHandle* d)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)d));
        return (CmxwPropertiesTool.delegate_proxy_type)handle.Target;
    }

    [SecuritySafeCritical]
    internal static CmxwPropertiesTool.delegate_proxy_type PropertiesToolProxyGetConst(PropertiesToolProxyHandle* d)
    {
        // Identical to PropertiesToolProxyGet.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)d));
        return (CmxwPropertiesTool.delegate_proxy_type)handle.Target;
    }

    /// <summary>
    /// Clears the same two words as DesignerToolViewsReset.
    /// </summary>
    internal static void PropertiesToolViewsReset(PropertiesToolViews* d)
    {
        *((int*)d + 33) = 0;
        *((int*)d + 26) = 0;
    }

    /// <summary>
    /// Static setup: the properties view GUID starts as GUID_NULL.
    /// </summary>
    internal static void InitializePropertiesToolViewGuid() => PropertiesToolViewGuid = GUID_NULL;

    /// <summary>
    /// Queues exit handler 1, and the next line queues handler 2, each through _atexit_m.
    /// </summary>
    internal static void RegisterPropertiesToolViewExitHandler1() => _atexit_m((delegate*<void>)&PropertiesToolViewExitHandler1);

    internal static void RegisterPropertiesToolViewExitHandler2() => _atexit_m((delegate*<void>)&PropertiesToolViewExitHandler2);

    /// <summary>
    /// Turns any nonzero result from ItemUITearoffIsCommandEnabled into exactly 1.
    /// </summary>
    internal static int PropertiesToolViewIsCommandEnabled(CmxwPropertiesToolView* d, _mxCmdID* cmd) => ItemUITearoffIsCommandEnabled((CmxItemUITearoff*)d, cmd) == 0 ? 0 : 1;

    /// <summary>
    /// Turns any nonzero result from ItemUITearoffIsCommandChecked into exactly 1.
    /// </summary>
    internal static int PropertiesToolViewIsCommandChecked(CmxwPropertiesToolView* d, _mxCmdID* cmd) => ItemUITearoffIsCommandChecked((CmxItemUITearoff*)d, cmd) == 0 ? 0 : 1;

    /// <summary>
    /// d is unused: every properties view shares one map.
    /// </summary>
    internal static AFX_MSGMAP* PropertiesToolViewGetMessageMap(CmxwPropertiesToolView* d) => PropertiesToolViewGetThisMessageMap();

    /// <summary>
    /// Same window teardown as DestroyDesignerControlHost.
    /// </summary>
    internal static void DestroyPropertyViewControlHost(PropertyViewControlHost* d) => WinFormsControlDestroy((CWnd*)d);

    /// <summary>
    /// Reports the background as erased, so no default erase runs.
    /// </summary>
    internal static int PropertiesToolViewOnEraseBackground(CmxwPropertiesToolView* d, CDC* _dc) => 1;

    /// <summary>
    /// The size arguments are dropped, and PropertiesToolViewFitControl lays out from d.
    /// </summary>
    internal static void PropertiesToolViewOnSize(CmxwPropertiesToolView* d, uint nType, int cx, int cy) => PropertiesToolViewFitControl(d);

    /// <summary>
    /// The property control host is at byte 172 here, not 180 as in the designer and toolbox views.
    /// Only Focus is called, with no select step.
    /// </summary>
    internal static void PropertiesToolViewOnFocus(CmxwPropertiesToolView* d, CWnd* e) => GetPropertyView((PropertyViewControlHost*)((byte*)d + 172L)).Focus();

    /// <summary>
    /// Drag-drop is revoked on the window handle in word 8 before WndOnDestroy runs.
    /// </summary>
    internal static void PropertiesToolViewOnDestroy(CmxwPropertiesToolView* d)
    {
        // RevokeDragDrop needs a live window handle, so it runs before WndOnDestroy tears the
        // window down.
        RevokeDragDrop(*((int*)d + 8));
        WndOnDestroy((CWnd*)d);
    }

    /// <summary>
    /// Refresh does nothing here.
    /// </summary>
    internal static void PropertiesToolViewRefresh(CmxwPropertiesToolView* d)
    {
    }

    /// <summary>
    /// The notification reason is dropped.
    /// </summary>
    internal static void PropertiesToolViewNotify(
        CmxwPropertiesToolView* d,
        __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 why)
    {
    }

    /// <summary>
    /// Returns 0 without validating anything, unlike the designer view's status.
    /// </summary>
    internal static int PropertiesToolViewGetStatus(CmxwPropertiesToolView* d) => 0;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool BafIteratorNotEqual(baf* d, baf* _Right) => *(int*)d != *(int*)_Right;

    /// <summary>
    /// Same release-and-clear as AyhVectorTidy, so calling it again is harmless.
    /// </summary>
    internal static void AzwVectorTidy(azw* d)
    {
        if (*(int*)d != 0)
        {
            ContainerOrphanAll((_Container_base0*)d);
            delete(*(int*)d);
        }
        *(int*)d = 0;
        *((int*)d + 1) = 0;
        *((int*)d + 2) = 0;
    }

    /// <summary>
    /// Only the pointer reaches delete; the other arguments are unused.
    /// </summary>
    internal static void BaeDeallocate(bah* d, bae** _Ptr, uint __unnamed001) => delete((void*)_Ptr);

    /// <summary>
    /// Frees the head in word 1 and leaves the word unchanged.
    /// </summary>
    internal static void BakFreeHead(bak* d) => delete(*((int*)d + 1));

    /// <summary>
    /// baj nodes share the ayu layout: value from byte 16, flags at 72 and 73.
    /// </summary>
    internal static bac* BajNodeValue(baj._Node* _Pnode) => (bac*)((byte*)_Pnode + 16L);

    internal static void BamFreeHead(bam* d) => delete(*((int*)d + 1));

    internal static baj._Node** BajNodeLeft(baj._Node* _Pnode) => (baj._Node**)_Pnode;

    internal static void BajNodeDeallocate(baq* d, baj._Node* _Ptr, uint __unnamed001) => delete((void*)_Ptr);

    internal static void BanNodeDeallocate(bar* d, ban._Node* _Ptr, uint __unnamed001) => delete((void*)_Ptr);

    /// <summary>
    /// The root lives in the head's parent slot: word 1 plus 4 bytes.
    /// </summary>
    internal static baj._Node** BajTreeRoot(azy* d) => (baj._Node**)(*((int*)d + 1) + 4);

    internal static sbyte* BajNodeColor(baj._Node* _Pnode) => (sbyte*)((byte*)_Pnode + 72L);

    internal static sbyte* BajNodeIsNil(baj._Node* _Pnode) => (sbyte*)((byte*)_Pnode + 73L);

    internal static baj._Node** BajNodeParent(baj._Node* _Pnode) => (baj._Node**)((byte*)_Pnode + 4L);

    internal static baj._Node** BajNodeRight(baj._Node* _Pnode) => (baj._Node**)((byte*)_Pnode + 8L);

    internal static ban._Node** BanTreeRoot(baa* d) => (ban._Node**)(*((int*)d + 1) + 4);

    /// <summary>
    /// ban nodes share the ayy layout, with flags at 80 and 81.
    /// </summary>
    internal static sbyte* BanNodeColor(ban._Node* _Pnode) => (sbyte*)((byte*)_Pnode + 80L);

    internal static sbyte* BanNodeIsNil(ban._Node* _Pnode) => (sbyte*)((byte*)_Pnode + 81L);

    internal static ban._Node** BanNodeLeft(ban._Node* _Pnode) => (ban._Node**)_Pnode;

    internal static ban._Node** BanNodeParent(ban._Node* _Pnode) => (ban._Node**)((byte*)_Pnode + 4L);

    internal static ban._Node** BanNodeRight(ban._Node* _Pnode) => (ban._Node**)((byte*)_Pnode + 8L);

    /// <summary>
    /// Same tree teardown as AyyTreeErase, for ban nodes.
    /// </summary>
    internal static void BanTreeErase(baa* d, ban._Node* _Rootnode)
    {
        ban._Node* nodePtr1 = _Rootnode;
        if (*((byte*)_Rootnode + 81L) != 0)
            return;
        do
        {
            // The right subtree goes first, while this node's links can still be read.
            BanTreeErase(d, *(ban._Node**)((byte*)nodePtr1 + 8L));
            nodePtr1 = *(ban._Node**)nodePtr1;
            delete((void*)_Rootnode);
            _Rootnode = nodePtr1;
        }
        while (*((byte*)nodePtr1 + 81L) == 0);
    }

    /// <summary>
    /// Same pointer range move as CopyAyoPointers.
    /// </summary>
    internal static bae** CopyBaePointers(azw* d, bae** _First, bae** _Last, bae** _Ptr)
    {
        // The byte count is rounded down to whole 4-byte pointers before memmove.
        uint count = (uint)(((byte*)_Last - (byte*)_First) >> 2 << 2);
        return (bae**)((byte*)memmove((void*)_Ptr, (void*)_First, count) + count);
    }

    /// <summary>
    /// Returns the pointer unchanged.
    /// </summary>
    internal static bac* BacUnchecked(bac* _Val) => _Val;

    /// <summary>
    /// Same lookup as GetDesignerView, typed for PropertyView. A missing site gives null, and a site without a
    /// control throws.
    /// </summary>
    internal static PropertyView GetPropertyView(PropertyViewControlHost* d)
    {
        Control proxy;
        if (*((int*)d + 27) != 0)
        {
            // Word 27 is byte 108 of the host, the same slot as in GetDesignerView.
            CWinFormsControlSite* cwinFormsControlSitePtr = (CWinFormsControlSite*)(*((int*)d + 27) + SiteControlOffset);
            proxy = GetEventsHelperTarget((EventsHelperHandle*)cwinFormsControlSitePtr).m_pControl;
            if (GetEventsHelper((EventsHelperHandle*)cwinFormsControlSitePtr) == null || proxy == null)
                AfxThrowInvalidArgException();
        }
        else
            proxy = null;
        return (PropertyView)proxy;
    }

    /// <summary>
    /// Static setup: the toolbox tool GUID starts as GUID_NULL.
    /// </summary>
    internal static void InitializeToolboxToolGuid() => ToolboxToolGuid = GUID_NULL;

    /// <summary>
    /// Queues ToolboxToolExitHandler1 with _atexit_m.
    /// </summary>
    internal static void RegisterToolboxToolExitHandler() => _atexit_m((delegate*<void>)&ToolboxToolExitHandler1);

    /// <summary>
    /// Runs the shared ToolFinalConstruct and always reports 0.
    /// </summary>
    internal static int ToolboxToolFinalConstruct(CmxwToolboxTool* d)
    {
        ToolFinalConstruct((CmxwTool*)d);
        return 0;
    }

    /// <summary>
    /// Always reports 0 after the shared release.
    /// </summary>
    internal static int ToolboxToolFinalRelease(CmxwToolboxTool* d)
    {
        ToolFinalRelease((CmxwTool*)d);
        return 0;
    }

    /// <summary>
    /// Saves through ToolSaveState and always reports 0.
    /// </summary>
    internal static int ToolboxToolSaveState(CmxwToolboxTool* d, IniStream* storage)
    {
        ToolSaveState((CmxwTool*)d, storage);
        return 0;
    }

    /// <summary>
    /// Saves through ToolSaveAllState and always reports 0.
    /// </summary>
    internal static int ToolboxToolSaveAllState(CmxwToolboxTool* d, IniStream* storage)
    {
        ToolSaveAllState((CmxwTool*)d, storage);
        return 0;
    }

    /// <summary>
    /// Same views creation as PropertiesToolCreateToolViews. The tool pointer here is also d minus 4 bytes.
    /// </summary>
    internal static int ToolboxToolCreateToolViews(CmxwToolboxTool* d, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews)
    {
        ToolboxToolViews* viewsPtr = CreateToolboxToolViews(outer, toolViews);
        CmxwToolboxTool* toolPtr = (CmxwToolboxTool*)((byte*)d - 4L);
        // ToolViewsInit runs before word 32 (byte 128) of the views receives the tool pointer.
        ToolViewsInit((CmxwToolViews*)viewsPtr, (CmxwTool*)toolPtr, container);
        *((int*)viewsPtr + 32) = (int)toolPtr;
        return 0;
    }

    /// <summary>
    /// d is passed with no 4-byte shift, as in PropertiesToolRead.
    /// </summary>
    internal static void ToolboxToolRead(CmxwToolboxTool* d, CmxwInStream* ar) => ToolRead((CmxwTool*)d, ar);

    internal static void ToolboxToolWrite(CmxwToolboxTool* d, CmxwOutStream* ar) => ToolWrite((CmxwTool*)d, ar);

    /// <summary>
    /// Ignores d and reports 1.
    /// </summary>
    internal static int xwu(CmxwToolboxTool* d) => 1;

    /// <summary>
    /// Clears the same two words as DesignerToolViewsReset.
    /// </summary>
    internal static void ToolboxToolViewsReset(ToolboxToolViews* d)
    {
        *((int*)d + 33) = 0;
        *((int*)d + 26) = 0;
    }

    /// <summary>
    /// Static setup: the toolbox view GUID starts as GUID_NULL.
    /// </summary>
    internal static void InitializeToolboxToolViewGuid() => ToolboxToolViewGuid = GUID_NULL;

    /// <summary>
    /// Queues toolbox view exit handler 1 with _atexit_m, and handler 2 follows.
    /// </summary>
    internal static void RegisterToolboxToolViewExitHandler1() => _atexit_m((delegate*<void>)&ToolboxToolViewExitHandler1);

    internal static void RegisterToolboxToolViewExitHandler2() => _atexit_m((delegate*<void>)&ToolboxToolViewExitHandler2);

    /// <summary>
    /// Any nonzero tearoff result becomes exactly 1, so 7 gives 1 and 0 stays 0.
    /// </summary>
    internal static int ToolboxToolViewIsCommandEnabled(CmxwToolboxToolView* d, _mxCmdID* cmd) => ItemUITearoffIsCommandEnabled((CmxItemUITearoff*)d, cmd) == 0 ? 0 : 1;

    /// <summary>
    /// Any nonzero tearoff result becomes exactly 1.
    /// </summary>
    internal static int ToolboxToolViewIsCommandChecked(CmxwToolboxToolView* d, _mxCmdID* cmd) => ItemUITearoffIsCommandChecked((CmxItemUITearoff*)d, cmd) == 0 ? 0 : 1;

    /// <summary>
    /// d is unused: every toolbox view shares one map.
    /// </summary>
    internal static AFX_MSGMAP* ToolboxToolViewGetMessageMap(CmxwToolboxToolView* d) => ToolboxToolViewGetThisMessageMap();

    /// <summary>
    /// Same window teardown as the other control hosts.
    /// </summary>
    internal static void DestroyToolboxControlHost(ToolboxControlHost* d) => WinFormsControlDestroy((CWnd*)d);

    /// <summary>
    /// Reports the background as erased.
    /// </summary>
    internal static int ToolboxToolViewOnEraseBackground(CmxwToolboxToolView* d, CDC* _dc) => 1;

    /// <summary>
    /// The size arguments are dropped, and ToolboxToolViewFitControl lays out from d.
    /// </summary>
    internal static void ToolboxToolViewOnSize(CmxwToolboxToolView* d, uint nType, int cx, int cy) => ToolboxToolViewFitControl(d);

    /// <summary>
    /// The toolbox host is at byte 180, like the designer host.
    /// </summary>
    internal static void ToolboxToolViewOnFocus(CmxwToolboxToolView* d, CWnd* e) => GetToolbox((ToolboxControlHost*)((byte*)d + 180L)).Focus();

    /// <summary>
    /// Teardown order. Drag-drop is revoked on the handle in word 8 first, then ActivateMe is
    /// unhooked, and only then does WndOnDestroy run.
    /// </summary>
    internal static void ToolboxToolViewOnDestroy(CmxwToolboxToolView* d)
    {
        RevokeDragDrop(*((int*)d + 8));
        // The toolbox host is embedded at byte 180.
        CmxwToolboxToolView* viewPtr = (CmxwToolboxToolView*)((byte*)d + 180L);
        // Word 8 of the host must be nonzero before the toolbox is looked up. It is the same slot
        // the view itself passes to RevokeDragDrop.
        if (viewPtr != null && *((int*)viewPtr + 8) != 0)
        {
            // The proxy handle slot is at byte 144 (140 plus 4) of the view. If no target is set
            // yet, a proxy wrapping d is stored there first.
            msclr.delegate_map.@internal.bay* bayPtr = (msclr.delegate_map.@internal.bay*)((byte*)d + 140L + 4L);
            if (ToolboxToolViewProxyGet((ToolboxToolViewProxyHandle*)bayPtr) == null)
                ToolboxToolViewProxySet((ToolboxToolViewProxyHandle*)bayPtr, new CmxwToolboxToolView.delegate_proxy_type(d));
            CmxwToolboxToolView.delegate_proxy_type delegateProxyType = ToolboxToolViewProxyGet((ToolboxToolViewProxyHandle*)bayPtr);
            // Delegate removal matches on target object and method, so this unhooks only a handler
            // built on this same proxy instance. A handler on another proxy stays attached.
            GetToolbox((ToolboxControlHost*)viewPtr).ActivateMe -= new EventHandler(delegateProxyType.OnActivateMe);
        }
        // The window is destroyed only after the handler has been removed.
        WndOnDestroy((CWnd*)d);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool BbsIteratorNotEqual(bbs* d, bbs* _Right) => *(int*)d != *(int*)_Right;

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static ToolboxToolViewProxyHandle* ToolboxToolViewProxyCreate(ToolboxToolViewProxyHandle* d)
    {
        // Same handle lifecycle as DesignerToolViewProxyCreate. ToolboxToolViewOnDestroy relies on ToolboxToolViewProxyGet returning null before the first ToolboxToolViewProxySet
        // call.
        int num = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt32();
        *(int*)d = num;
        return d;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ToolboxToolViewProxyFree(ToolboxToolViewProxyHandle* d)
    {
        // After Free the slot is 0, and a later FromIntPtr on it throws InvalidOperationException.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)d));
        handle.Free();
        *(int*)d = 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static ToolboxToolViewProxyHandle* ToolboxToolViewProxySet(ToolboxToolViewProxyHandle* d, CmxwToolboxToolView.delegate_proxy_type t)
    {
        // Overwrites any earlier target. ToolboxToolViewOnDestroy calls this only when Get
        // returned null.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)d));
        handle.Target = t;
        return d;
    }

    [SecuritySafeCritical]
    internal static CmxwToolboxToolView.delegate_proxy_type ToolboxToolViewProxyGet(ToolboxToolViewProxyHandle* d)
    {
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)d));
        return (CmxwToolboxToolView.delegate_proxy_type)handle.Target;
    }

    [SecuritySafeCritical]
    internal static CmxwToolboxToolView.delegate_proxy_type ToolboxToolViewProxyGetConst(ToolboxToolViewProxyHandle* d)
    {
        // Identical to ToolboxToolViewProxyGet.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr(*(int*)d));
        return (CmxwToolboxToolView.delegate_proxy_type)handle.Target;
    }

    /// <summary>
    /// Same release-and-clear as AyhVectorTidy.
    /// </summary>
    internal static void BbjVectorTidy(bbj* d)
    {
        // Word 0 is the buffer. All three words end as 0 whether or not a buffer was freed.
        if (*(int*)d != 0)
        {
            ContainerOrphanAll((_Container_base0*)d);
            delete(*(int*)d);
        }
        *(int*)d = 0;
        *((int*)d + 1) = 0;
        *((int*)d + 2) = 0;
    }

    /// <summary>
    /// Only the pointer reaches delete.
    /// </summary>
    internal static void BbrDeallocate(bbt* d, bbr** _Ptr, uint __unnamed001) => delete((void*)_Ptr);

    /// <summary>
    /// Frees the head in word 1 and leaves the word unchanged.
    /// </summary>
    internal static void BbwFreeHead(bbw* d) => delete(*((int*)d + 1));

    /// <summary>
    /// bbv nodes share the ayu layout: value from 16, flags at 72 and 73.
    /// </summary>
    internal static bbp* BbvNodeValue(bbv._Node* _Pnode) => (bbp*)((byte*)_Pnode + 16L);

    internal static void BbyFreeHead(bby* d) => delete(*((int*)d + 1));

    internal static bbv._Node** BbvNodeLeft(bbv._Node* _Pnode) => (bbv._Node**)_Pnode;

    internal static void BbvNodeDeallocate(bcc* d, bbv._Node* _Ptr, uint __unnamed001) => delete((void*)_Ptr);

    internal static void BbzNodeDeallocate(bcd* d, bbz._Node* _Ptr, uint __unnamed001) => delete((void*)_Ptr);

    /// <summary>
    /// The root is read from the head's parent slot at word 1 plus 4 bytes.
    /// </summary>
    internal static bbv._Node** BbvTreeRoot(bbl* d) => (bbv._Node**)(*((int*)d + 1) + 4);

    internal static sbyte* BbvNodeColor(bbv._Node* _Pnode) => (sbyte*)((byte*)_Pnode + 72L);

    internal static sbyte* BbvNodeIsNil(bbv._Node* _Pnode) => (sbyte*)((byte*)_Pnode + 73L);

    internal static bbv._Node** BbvNodeParent(bbv._Node* _Pnode) => (bbv._Node**)((byte*)_Pnode + 4L);

    internal static bbv._Node** BbvNodeRight(bbv._Node* _Pnode) => (bbv._Node**)((byte*)_Pnode + 8L);

    internal static bbz._Node** BbzTreeRoot(bbn* d) => (bbz._Node**)(*((int*)d + 1) + 4);

    /// <summary>
    /// bbz nodes share the ayy layout, with flags at 80 and 81.
    /// </summary>
    internal static sbyte* BbzNodeColor(bbz._Node* _Pnode) => (sbyte*)((byte*)_Pnode + 80L);

    internal static sbyte* BbzNodeIsNil(bbz._Node* _Pnode) => (sbyte*)((byte*)_Pnode + 81L);

    internal static bbz._Node** BbzNodeLeft(bbz._Node* _Pnode) => (bbz._Node**)_Pnode;

    internal static bbz._Node** BbzNodeParent(bbz._Node* _Pnode) => (bbz._Node**)((byte*)_Pnode + 4L);

    internal static bbz._Node** BbzNodeRight(bbz._Node* _Pnode) => (bbz._Node**)((byte*)_Pnode + 8L);

    /// <summary>
    /// Same tree teardown as AyyTreeErase, for bbz nodes.
    /// </summary>
    internal static void BbzTreeErase(bbn* d, bbz._Node* _Rootnode)
    {
        bbz._Node* nodePtr1 = _Rootnode;
        if (*((byte*)_Rootnode + 81L) != 0)
            return;
        do
        {
            // The right subtree goes first, while this node's links can still be read.
            BbzTreeErase(d, *(bbz._Node**)((byte*)nodePtr1 + 8L));
            // The left link is saved before delete frees this node.
            nodePtr1 = *(bbz._Node**)nodePtr1;
            delete((void*)_Rootnode);
            _Rootnode = nodePtr1;
        }
        while (*((byte*)nodePtr1 + 81L) == 0);
    }

    /// <summary>
    /// Same pointer range move as CopyAyoPointers.
    /// </summary>
    internal static bbr** CopyBbrPointers(bbj* d, bbr** _First, bbr** _Last, bbr** _Ptr)
    {
        // Rounds the byte distance down to whole pointers. For example, 10 bytes becomes 8, which
        // is two pointers.
        uint count = (uint)(((byte*)_Last - (byte*)_First) >> 2 << 2);
        return (bbr**)((byte*)memmove((void*)_Ptr, (void*)_First, count) + count);
    }

    /// <summary>
    /// Returns the pointer unchanged.
    /// </summary>
    internal static bbp* BbpUnchecked(bbp* _Val) => _Val;

    /// <summary>
    /// Same lookup as GetDesignerView, typed for Toolbox. ToolboxToolViewOnDestroy and ToolboxToolViewOnFocus depend on it returning null when no site
    /// is attached.
    /// </summary>
    internal static Toolbox GetToolbox(ToolboxControlHost* d)
    {
        Control proxy;
        if (*((int*)d + 27) != 0)
        {
            // Reaches the site from word 27 of the host, exactly as the designer and property
            // lookups do.
            CWinFormsControlSite* cwinFormsControlSitePtr = (CWinFormsControlSite*)(*((int*)d + 27) + SiteControlOffset);
            proxy = GetEventsHelperTarget((EventsHelperHandle*)cwinFormsControlSitePtr).m_pControl;
            if (GetEventsHelper((EventsHelperHandle*)cwinFormsControlSitePtr) == null || proxy == null)
                AfxThrowInvalidArgException();
        }
        else
            proxy = null;
        return (Toolbox)proxy;
    }

    /// <summary>
    /// Static setup: nfd starts as GUID_NULL.
    /// </summary>
    internal static void InitializeGuidNfd() => nfd = GUID_NULL;
}

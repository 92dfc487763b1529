partial class Module1 {
    /// <summary>
    /// Frees the subtree rooted at _Rootnode and stops at the first node whose byte at offset 81 is
    /// nonzero; that node stays allocated. self is never read and is only passed down to the
    /// recursive calls. Right links at offset 8 are followed by recursion and left links at offset
    /// 0 by the loop, so stack depth grows with the longest chain of right links rather than with
    /// the size of the tree.
    /// </summary>
    internal static unsafe void AihTreeErase(std.ahw* self, std.aih._Node* _Rootnode) {
        std.aih._Node* node;
        // Example: root R has left child A and right child B, and the children of A and B all
        // carry the stop byte. The first pass erases B through recursion, moves node to A and
        // deletes R. The second pass erases A's right side, which returns at once, moves node to
        // A's left child and deletes A. The next node tested has the stop byte set, so the loop
        // ends.
        for (node = _Rootnode; *(sbyte*)((nint)node + 81) == 0; _Rootnode = node) {
            // The right subtree has to be erased while node is still allocated, because its right
            // link is read from node's memory.
            AihTreeErase(self, *(std.aih._Node**)((nint)node + 8));
            // The left link is read into node before the current node is freed. After the delete,
            // only _Rootnode still holds the freed address, and the loop's step then overwrites it
            // with node.
            node = *(std.aih._Node**)node;
            delete((void*)_Rootnode);
        }
    }
    /// <summary>
    /// Moves the pointers in [_First, _Last) to _Ptr and returns the end of the written range.
    /// memmove allows the source and destination to overlap, so a range can be shifted in place
    /// within one buffer. self is not used.
    /// </summary>
    internal static unsafe ahz** CopyAhzPointers(std.ahs* self, ahz** _First, ahz** _Last, ahz** _Ptr) {
        // The byte distance is shifted right by 2 and then multiplied by 4, which drops any
        // remainder below 4 bytes. Example: _First at 0x1000 and _Last at 0x100C give 12 >> 2 = 3
        // pointers, or 12 bytes. When _First equals _Last the count is 0 and nothing is moved.
        uint byteCount = (uint)(((nint)_Last - (nint)_First >> 2) * 4);
        // memmove returns its destination, so adding byteCount points one past the last moved
        // pointer. Moving 12 bytes to 0x2000 returns 0x200C.
        return (ahz**)((nint)memmove((void*)_Ptr, (void*)_First, byteCount) + byteCount);
    }
    /// <summary>
    /// Returns _Val unchanged; no check or conversion is applied.
    /// </summary>
    internal static unsafe std.ahq* AhqUnchecked(std.ahq* _Val) {
        return _Val;
    }
    /// <summary>
    /// Passes all three arguments unchanged to AhqCopyConstruct, so any work on _Pdest happens
    /// there.
    /// </summary>
    internal static unsafe void AhqConstruct(std.aic* _Alval, std.ahq* _Pdest, std.ahq* _Src) {
        AhqCopyConstruct(_Alval, _Pdest, _Src);
    }
    /// <summary>
    /// Clears GaugeToolGuid to GUID_NULL. InitializeGaugeToolGuidCopy copies GaugeToolGuid into GaugeToolGuidCopy, so it must run after this to copy the
    /// cleared value.
    /// </summary>
    internal static void InitializeGaugeToolGuid() {
        GaugeToolGuid = GUID_NULL;
    }
    /// <summary>
    /// Registers GaugeToolExitHandler1 to run at module exit. _atexit_m runs registered handlers in reverse order of
    /// registration.
    /// </summary>
    internal static unsafe void RegisterGaugeToolExitHandler1() {
        _atexit_m((delegate*<void>)(&GaugeToolExitHandler1));
    }
    /// <summary>
    /// Registers GaugeToolExitHandler2 with _atexit_m in the same way as handler 1. Which of the
    /// two runs first at exit depends on which registration ran later.
    /// </summary>
    internal static unsafe void RegisterGaugeToolExitHandler2() {
        _atexit_m((delegate*<void>)(&GaugeToolExitHandler2));
    }
    internal static void InitializeGaugeToolGuidCopy() {
        GaugeToolGuidCopy = GaugeToolGuid;
    }
    /// <summary>
    /// Creates the gauge views and binds them to this tool. Always returns 0, so a failure inside
    /// CreateGaugeToolViews or ToolViewsInit is not reported through the return value.
    /// </summary>
    internal static unsafe int GaugeToolCreateToolViews(CmxwGaugeTool* self, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews) {
        CmxwGaugeTool* tool;
        GaugeToolViews* views;
        ImxwToolViewsContainer* viewsContainer;
        // Creates the views object from outer and the toolViews out-slot before any binding.
        // ToolViewsInit and the write at offset 128 both use the pointer returned here.
        views = CreateGaugeToolViews(outer, toolViews);
        viewsContainer = container;
        // self points 4 bytes into the tool object, so stepping back 4 recovers the tool's start.
        // Passing self unadjusted would hand ToolViewsInit the wrong base address.
        tool = (CmxwGaugeTool*)((nint)self - 4);
        // Receives the views, the adjusted tool start and the container, in that order. The
        // back-pointer to the tool is written into the views at offset 128 only after this call
        // returns.
        ToolViewsInit((CmxwToolViews*)views, (CmxwTool*)tool, viewsContainer);
        *(sbyte**)((nint)views + 128) = (sbyte*)tool;
        return 0;
    }
    /// <summary>
    /// Zeros the 32-bit fields at offsets 132 and 104. The tool pointer that the create method
    /// stores at offset 128 lies between them and is left as it is.
    /// </summary>
    internal static unsafe void GaugeToolViewsReset(GaugeToolViews* self) {
        *(int*)((nint)self + 132) = 0;
        *(int*)((nint)self + 104) = 0;
    }
    /// <summary>
    /// Sets GaugeToolViewGuid to GUID_NULL, the same step the tool GUID receives.
    /// </summary>
    internal static void InitializeGaugeToolViewGuid() {
        GaugeToolViewGuid = GUID_NULL;
    }
    /// <summary>
    /// Schedules the first view exit handler through _atexit_m. The handler itself runs only when
    /// the registered exit handlers are invoked.
    /// </summary>
    internal static unsafe void RegisterGaugeToolViewExitHandler1() {
        _atexit_m((delegate*<void>)(&GaugeToolViewExitHandler1));
    }
    internal static unsafe void RegisterGaugeToolViewExitHandler2() {
        _atexit_m((delegate*<void>)(&GaugeToolViewExitHandler2));
    }
    /// <summary>
    /// Passes the host pointer to WinFormsControlDestroy without any offset, so the host's own
    /// address is used as the window's address.
    /// </summary>
    internal static unsafe void DestroyDataViewControlHost(Microsoft.VisualC.MFC.DataViewControlHost* self) {
        WinFormsControlDestroy((CWnd*)self);
    }
    /// <summary>
    /// Casts the gauge view to the base viewer view without adjusting the pointer.
    /// BaseViewerViewOnInitialUpdate does all the work.
    /// </summary>
    internal static unsafe void GaugeToolViewOnInitialUpdate(CmxwGaugeToolView* self) {
        BaseViewerViewOnInitialUpdate((CmxwBaseViewerView*)self);
    }
    /// <summary>
    /// Passes the update reason why through unchanged; the gauge view adds no handling of its own.
    /// </summary>
    internal static unsafe void GaugeToolViewOnUpdate(CmxwGaugeToolView* self, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 why) {
        BaseViewerViewOnUpdate((CmxwBaseViewerView*)self, why);
    }
    /// <summary>
    /// The hosting window sits 216 bytes into the view object. GetDataViewControl returns null when that window
    /// has no site.
    /// </summary>
    internal static unsafe NationalInstruments.SignalExpress.Plugins.DataView GaugeToolViewGetDataView(CmxwGaugeToolView* self) {
        return GetDataViewControl((Microsoft.VisualC.MFC.DataViewControlHost*)((nint)self + 216));
    }
    /// <summary>
    /// Compares only the first 32-bit word of each iterator and returns true when the words differ.
    /// The nested test turns equality into 1 and then into 0, so words 5 and 5 give false while 5
    /// and 6 give true. The U1 marshalling hands native callers a one-byte boolean.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AjkIteratorNotEqual(std.ajk* self, std.ajk* _Right) {
        return (sbyte)((*(int*)self == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }
    /// <summary>
    /// Releases the storage only when the first word is nonzero. It then zeros the words at offsets
    /// 0, 4 and 8 in every case, so calling it on an already empty object just writes the zeros
    /// again.
    /// </summary>
    internal static unsafe void AjbVectorTidy(std.ajb* self) {
        if (*(void**)self != null) {
            // ContainerOrphanAll runs on the container before its storage is released.
            ContainerOrphanAll((std._Container_base0*)self);
            // Takes the storage address from the first word, the same word the null test above
            // reads.
            delete(*(int*)self);
        }
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
    }
    /// <summary>
    /// count is not used; the whole block at _Ptr is released by one delete.
    /// </summary>
    internal static unsafe void AjjDeallocate(std.ajl* self, ajj** _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Frees the block whose address is stored at offset 4 of self. The field itself is not cleared
    /// and still holds that address afterwards.
    /// </summary>
    internal static unsafe void AjoFreeHead(std.ajo* self) {
        delete(*(void**)((nint)self + 4));
    }
    /// <summary>
    /// The value starts at offset 16, after the link words that the left, parent and right
    /// accessors address at offsets 0, 4 and 8.
    /// </summary>
    internal static unsafe std.ajh* AjnNodeValue(std.ajn._Node* _Pnode) {
        return (std.ajh*)((nint)_Pnode + 16);
    }
    internal static unsafe void AjqFreeHead(std.ajq* self) {
        delete(*(void**)((nint)self + 4));
    }
    /// <summary>
    /// The left link is the node's first word, so the returned slot address equals the node
    /// address.
    /// </summary>
    internal static unsafe std.ajn._Node** AjnNodeLeft(std.ajn._Node* _Pnode) {
        return (std.ajn._Node**)_Pnode;
    }
    /// <summary>
    /// Like AjjDeallocate, ignores count and frees the node with one delete.
    /// </summary>
    internal static unsafe void AjnNodeDeallocate(std.aju* self, std.ajn._Node* _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    internal static unsafe void AjrNodeDeallocate(std.ajv* self, std.ajr._Node* _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Reads the head node pointer stored at offset 4 of self and returns the address of the head's
    /// own word at offset 4. AjnNodeParent uses that same offset, so the root is kept in the head's
    /// parent link. Example: a head at 0x5000 gives 0x5004.
    /// </summary>
    internal static unsafe std.ajn._Node** AjnTreeRoot(std.ajd* self) {
        return (std.ajn._Node**)(*(sbyte**)((nint)self + 4) + 4);
    }
    /// <summary>
    /// Returns a single byte at offset 72. The byte AjnNodeIsNil returns, at offset 73, sits right
    /// next to it.
    /// </summary>
    internal static unsafe sbyte* AjnNodeColor(std.ajn._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 72);
    }
    internal static unsafe sbyte* AjnNodeIsNil(std.ajn._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 73);
    }
    internal static unsafe std.ajn._Node** AjnNodeParent(std.ajn._Node* _Pnode) {
        return (std.ajn._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.ajn._Node** AjnNodeRight(std.ajn._Node* _Pnode) {
        return (std.ajn._Node**)((nint)_Pnode + 8);
    }
    /// <summary>
    /// Same head-plus-4 root slot as AjnTreeRoot, for the ajr tree.
    /// </summary>
    internal static unsafe std.ajr._Node** AjrTreeRoot(std.ajf* self) {
        return (std.ajr._Node**)(*(sbyte**)((nint)self + 4) + 4);
    }
    /// <summary>
    /// In ajr nodes the two flag bytes sit 8 bytes further on than in ajn nodes: at 80 and 81
    /// instead of 72 and 73. The byte at 81 is the one the erase loops test to decide where to
    /// stop.
    /// </summary>
    internal static unsafe sbyte* AjrNodeColor(std.ajr._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 80);
    }
    internal static unsafe sbyte* AjrNodeIsNil(std.ajr._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 81);
    }
    /// <summary>
    /// ajr nodes use the same link layout as ajn nodes, with left at 0, parent at 4 and right at 8;
    /// only the flag offsets differ.
    /// </summary>
    internal static unsafe std.ajr._Node** AjrNodeLeft(std.ajr._Node* _Pnode) {
        return (std.ajr._Node**)_Pnode;
    }
    internal static unsafe std.ajr._Node** AjrNodeParent(std.ajr._Node* _Pnode) {
        return (std.ajr._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.ajr._Node** AjrNodeRight(std.ajr._Node* _Pnode) {
        return (std.ajr._Node**)((nint)_Pnode + 8);
    }
    /// <summary>
    /// Same subtree erase as AihTreeErase, for the ajr node type. Offset 81 marks the node where the walk
    /// stops.
    /// </summary>
    internal static unsafe void AjrTreeErase(std.ajf* self, std.ajr._Node* _Rootnode) {
        std.ajr._Node* node;
        // Recursion follows the right link at offset 8, and the loop follows the left link at
        // offset 0.
        for (node = _Rootnode; *(sbyte*)((nint)node + 81) == 0; _Rootnode = node) {
            AjrTreeErase(self, *(std.ajr._Node**)((nint)node + 8));
            node = *(std.ajr._Node**)node;
            // _Rootnode still holds the node just processed, while node has already moved on to
            // its left child.
            delete((void*)_Rootnode);
        }
    }
    /// <summary>
    /// Same overlapping pointer move as CopyAhzPointers. The result is _Ptr plus the number of bytes copied.
    /// </summary>
    internal static unsafe ajj** CopyAjjPointers(std.ajb* self, ajj** _First, ajj** _Last, ajj** _Ptr) {
        // Example: _Last 8 bytes past _First moves two pointers and returns _Ptr + 8.
        uint byteCount = (uint)(((nint)_Last - (nint)_First >> 2) * 4);
        return (ajj**)((nint)memmove((void*)_Ptr, (void*)_First, byteCount) + byteCount);
    }
    /// <summary>
    /// Identity: returns _Val unchanged.
    /// </summary>
    internal static unsafe std.ajh* AjhUnchecked(std.ajh* _Val) {
        return _Val;
    }
    /// <summary>
    /// Returns the managed control held by the host, or null when the site pointer at
    /// ControlSiteOffset is null. When a site exists, a missing events helper or a null control
    /// throws through AfxThrowInvalidArgException instead of returning null.
    /// </summary>
    internal static unsafe NationalInstruments.SignalExpress.Plugins.DataView1OrN GetDataViewControl(Microsoft.VisualC.MFC.DataViewControlHost* self) {
        System.Windows.Forms.Control control;
        Microsoft.VisualC.MFC.CWinFormsControlSite* site;
        NationalInstruments.SignalExpress.Plugins.DataView1OrN dataView;
        Microsoft.VisualC.MFC.CWinFormsControlSite* ownerSite;
        ownerSite = *(Microsoft.VisualC.MFC.CWinFormsControlSite**)((nint)self + ControlSiteOffset);
        dataView = null;
        if (ownerSite != null) {
            // The events-helper handle sits SiteControlOffset bytes into the site.
            site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)((nint)ownerSite + SiteControlOffset);
            // Takes the control from the helper's target, through its m_pControl field.
            control = GetEventsHelperTarget((EventsHelperHandle*)site).m_pControl;
            // Either failed condition stops the call by throwing, so a site without a live control
            // counts as an argument error rather than an empty result.
            if (GetEventsHelper((EventsHelperHandle*)site) == null || control == null) {
                AfxThrowInvalidArgException();
            }
            // This is a C# cast, so a control of any other type throws InvalidCastException rather
            // than giving null.
            dataView = (NationalInstruments.SignalExpress.Plugins.DataView1OrN)control;
        }
        return dataView;
    }
    /// <summary>
    /// Sets LargeDisplayToolGuid to GUID_NULL. InitializeLargeDisplayToolGuidCopy copies this
    /// field, so it has to run after this method to pick up the cleared value.
    /// </summary>
    internal static void InitializeLargeDisplayToolGuid() {
        LargeDisplayToolGuid = GUID_NULL;
    }
    /// <summary>
    /// Schedules LargeDisplayToolExitHandler1 through _atexit_m, alongside handler 2 below.
    /// </summary>
    internal static unsafe void RegisterLargeDisplayToolExitHandler1() {
        _atexit_m((delegate*<void>)(&LargeDisplayToolExitHandler1));
    }
    internal static unsafe void RegisterLargeDisplayToolExitHandler2() {
        _atexit_m((delegate*<void>)(&LargeDisplayToolExitHandler2));
    }
    /// <summary>
    /// Copies whatever LargeDisplayToolGuid holds at the moment of the call.
    /// </summary>
    internal static void InitializeLargeDisplayToolGuidCopy() {
        LargeDisplayToolGuidCopy = LargeDisplayToolGuid;
    }
    /// <summary>
    /// Large-display counterpart of GaugeToolCreateToolViews. self is likewise 4 bytes into the tool object, and the
    /// result is always 0.
    /// </summary>
    internal static unsafe int LargeDisplayToolCreateToolViews(CmxwLargeDisplayTool* self, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews) {
        CmxwLargeDisplayTool* tool;
        LargeDisplayToolViews* views;
        ImxwToolViewsContainer* viewsContainer;
        // Creates the large-display views. The remaining steps match the gauge path one for one.
        views = CreateLargeDisplayToolViews(outer, toolViews);
        viewsContainer = container;
        tool = (CmxwLargeDisplayTool*)((nint)self - 4);
        // Hands ToolViewsInit the adjusted start address rather than self.
        ToolViewsInit((CmxwToolViews*)views, (CmxwTool*)tool, viewsContainer);
        *(sbyte**)((nint)views + 128) = (sbyte*)tool;
        return 0;
    }
    /// <summary>
    /// Zeros offsets 132 and 104, as GaugeToolViewsReset does.
    /// </summary>
    internal static unsafe void LargeDisplayToolViewsReset(LargeDisplayToolViews* self) {
        *(int*)((nint)self + 132) = 0;
        *(int*)((nint)self + 104) = 0;
    }
    /// <summary>
    /// Sets LargeDisplayToolViewGuid to GUID_NULL.
    /// </summary>
    internal static void InitializeLargeDisplayToolViewGuid() {
        LargeDisplayToolViewGuid = GUID_NULL;
    }
    /// <summary>
    /// Schedules the first large-display view exit handler through _atexit_m.
    /// </summary>
    internal static unsafe void RegisterLargeDisplayToolViewExitHandler1() {
        _atexit_m((delegate*<void>)(&LargeDisplayToolViewExitHandler1));
    }
    internal static unsafe void RegisterLargeDisplayToolViewExitHandler2() {
        _atexit_m((delegate*<void>)(&LargeDisplayToolViewExitHandler2));
    }
    /// <summary>
    /// Forwards to the base viewer view with no pointer adjustment.
    /// </summary>
    internal static unsafe void LargeDisplayToolViewOnInitialUpdate(CmxwLargeDisplayToolView* self) {
        BaseViewerViewOnInitialUpdate((CmxwBaseViewerView*)self);
    }
    /// <summary>
    /// Passes why through to BaseViewerViewOnUpdate unchanged.
    /// </summary>
    internal static unsafe void LargeDisplayToolViewOnUpdate(CmxwLargeDisplayToolView* self, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 why) {
        BaseViewerViewOnUpdate((CmxwBaseViewerView*)self, why);
    }
    /// <summary>
    /// Uses the same hosting window offset, 216, as the gauge view. The result is null only when
    /// that window has no site.
    /// </summary>
    internal static unsafe NationalInstruments.SignalExpress.Plugins.DataView LargeDisplayToolViewGetDataView(CmxwLargeDisplayToolView* self) {
        return GetDataViewControl((Microsoft.VisualC.MFC.DataViewControlHost*)((nint)self + 216));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AktIteratorNotEqual(std.akt* self, std.akt* _Right) {
        return (sbyte)((*(int*)self == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }
    /// <summary>
    /// Same release-then-clear as AjbVectorTidy. All three words are zero afterwards.
    /// </summary>
    internal static unsafe void AkkVectorTidy(std.akk* self) {
        if (*(void**)self != null) {
            ContainerOrphanAll((std._Container_base0*)self);
            // Releases the storage found in the first word only after the orphan call above.
            delete(*(int*)self);
        }
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
    }
    /// <summary>
    /// count is ignored and the block at _Ptr is freed whole.
    /// </summary>
    internal static unsafe void AksDeallocate(std.aku* self, aks** _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Frees the block addressed at offset 4 and leaves the field unchanged.
    /// </summary>
    internal static unsafe void AkxFreeHead(std.akx* self) {
        delete(*(void**)((nint)self + 4));
    }
    /// <summary>
    /// The value is at offset 16, past the links at offsets 0, 4 and 8.
    /// </summary>
    internal static unsafe std.akq* AkwNodeValue(std.akw._Node* _Pnode) {
        return (std.akq*)((nint)_Pnode + 16);
    }
    internal static unsafe void AkzFreeHead(std.akz* self) {
        delete(*(void**)((nint)self + 4));
    }
    internal static unsafe std.akw._Node** AkwNodeLeft(std.akw._Node* _Pnode) {
        return (std.akw._Node**)_Pnode;
    }
    /// <summary>
    /// Frees one akw node; count is not read.
    /// </summary>
    internal static unsafe void AkwNodeDeallocate(std.ald* self, std.akw._Node* _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    internal static unsafe void AlaNodeDeallocate(std.ale* self, std.ala._Node* _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Returns the head's offset-4 slot, the same slot the parent accessor addresses, where the
    /// root is kept.
    /// </summary>
    internal static unsafe std.akw._Node** AkwTreeRoot(std.akm* self) {
        return (std.akw._Node**)(*(sbyte**)((nint)self + 4) + 4);
    }
    /// <summary>
    /// Color at offset 72, with the nil byte right after it at offset 73, matching the ajn layout.
    /// </summary>
    internal static unsafe sbyte* AkwNodeColor(std.akw._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 72);
    }
    internal static unsafe sbyte* AkwNodeIsNil(std.akw._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 73);
    }
    internal static unsafe std.akw._Node** AkwNodeParent(std.akw._Node* _Pnode) {
        return (std.akw._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.akw._Node** AkwNodeRight(std.akw._Node* _Pnode) {
        return (std.akw._Node**)((nint)_Pnode + 8);
    }
    internal static unsafe std.ala._Node** AlaTreeRoot(std.ako* self) {
        return (std.ala._Node**)(*(sbyte**)((nint)self + 4) + 4);
    }
    /// <summary>
    /// ala nodes keep their flag bytes at 80 and 81, like ajr nodes. AlaTreeErase stops on the byte
    /// at 81.
    /// </summary>
    internal static unsafe sbyte* AlaNodeColor(std.ala._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 80);
    }
    internal static unsafe sbyte* AlaNodeIsNil(std.ala._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 81);
    }
    internal static unsafe std.ala._Node** AlaNodeLeft(std.ala._Node* _Pnode) {
        return (std.ala._Node**)_Pnode;
    }
    internal static unsafe std.ala._Node** AlaNodeParent(std.ala._Node* _Pnode) {
        return (std.ala._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.ala._Node** AlaNodeRight(std.ala._Node* _Pnode) {
        return (std.ala._Node**)((nint)_Pnode + 8);
    }
    /// <summary>
    /// Frees the subtree by the same right-by-recursion, left-by-loop walk as AihTreeErase. The
    /// node whose byte at 81 is nonzero is not freed.
    /// </summary>
    internal static unsafe void AlaTreeErase(std.ako* self, std.ala._Node* _Rootnode) {
        std.ala._Node* node;
        for (node = _Rootnode; *(sbyte*)((nint)node + 81) == 0; _Rootnode = node) {
            // The right subtree goes first while node is still readable.
            AlaTreeErase(self, *(std.ala._Node**)((nint)node + 8));
            node = *(std.ala._Node**)node;
            delete((void*)_Rootnode);
        }
    }
    internal static unsafe aks** CopyAksPointers(std.akk* self, aks** _First, aks** _Last, aks** _Ptr) {
        // The byte count is rounded down to a multiple of 4. For example, 20 bytes between _First
        // and _Last move five pointers.
        uint byteCount = (uint)(((nint)_Last - (nint)_First >> 2) * 4);
        return (aks**)((nint)memmove((void*)_Ptr, (void*)_First, byteCount) + byteCount);
    }
    /// <summary>
    /// Identity: returns _Val unchanged.
    /// </summary>
    internal static unsafe std.akq* AkqUnchecked(std.akq* _Val) {
        return _Val;
    }
    /// <summary>
    /// Must precede InitializeLEDToolGuidCopy, which copies LEDToolGuid into LEDToolGuidCopy.
    /// </summary>
    internal static void InitializeLEDToolGuid() {
        LEDToolGuid = GUID_NULL;
    }
    /// <summary>
    /// Schedules LEDToolExitHandler1 through _atexit_m.
    /// </summary>
    internal static unsafe void RegisterLEDToolExitHandler1() {
        _atexit_m((delegate*<void>)(&LEDToolExitHandler1));
    }
    internal static unsafe void RegisterLEDToolExitHandler2() {
        _atexit_m((delegate*<void>)(&LEDToolExitHandler2));
    }
    /// <summary>
    /// Copies the value LEDToolGuid holds at the moment of the call.
    /// </summary>
    internal static void InitializeLEDToolGuidCopy() {
        LEDToolGuidCopy = LEDToolGuid;
    }
    /// <summary>
    /// LED counterpart of GaugeToolCreateToolViews. self is 4 bytes into the tool object, and the result is always 0.
    /// </summary>
    internal static unsafe int LEDToolCreateToolViews(CmxwLEDTool* self, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews) {
        CmxwLEDTool* tool;
        LEDToolViews* views;
        ImxwToolViewsContainer* viewsContainer;
        // Creates the LED views from outer and toolViews before they are bound to the tool.
        views = CreateLEDToolViews(outer, toolViews);
        viewsContainer = container;
        // Steps back 4 bytes from self to reach the tool's start address, as in the gauge path.
        tool = (CmxwLEDTool*)((nint)self - 4);
        ToolViewsInit((CmxwToolViews*)views, (CmxwTool*)tool, viewsContainer);
        *(sbyte**)((nint)views + 128) = (sbyte*)tool;
        return 0;
    }
    /// <summary>
    /// Zeros offsets 132 and 104 and leaves the tool pointer at offset 128 unchanged.
    /// </summary>
    internal static unsafe void LEDToolViewsReset(LEDToolViews* self) {
        *(int*)((nint)self + 132) = 0;
        *(int*)((nint)self + 104) = 0;
    }
    /// <summary>
    /// Sets LEDToolViewGuid to GUID_NULL.
    /// </summary>
    internal static void InitializeLEDToolViewGuid() {
        LEDToolViewGuid = GUID_NULL;
    }
    internal static unsafe void RegisterLEDToolViewExitHandler1() {
        _atexit_m((delegate*<void>)(&LEDToolViewExitHandler1));
    }
    internal static unsafe void RegisterLEDToolViewExitHandler2() {
        _atexit_m((delegate*<void>)(&LEDToolViewExitHandler2));
    }
    /// <summary>
    /// Forwards to the base viewer view with no pointer adjustment.
    /// </summary>
    internal static unsafe void LEDToolViewOnInitialUpdate(CmxwLEDToolView* self) {
        BaseViewerViewOnInitialUpdate((CmxwBaseViewerView*)self);
    }
    /// <summary>
    /// Passes why through unchanged.
    /// </summary>
    internal static unsafe void LEDToolViewOnUpdate(CmxwLEDToolView* self, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 why) {
        BaseViewerViewOnUpdate((CmxwBaseViewerView*)self, why);
    }
    /// <summary>
    /// Reads the hosting window at offset 216, as the other tool views do.
    /// </summary>
    internal static unsafe NationalInstruments.SignalExpress.Plugins.DataView LEDToolViewGetDataView(CmxwLEDToolView* self) {
        return GetDataViewControl((Microsoft.VisualC.MFC.DataViewControlHost*)((nint)self + 216));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AmcIteratorNotEqual(std.amc* self, std.amc* _Right) {
        return (sbyte)((*(int*)self == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }
    /// <summary>
    /// Same release-then-clear as AjbVectorTidy.
    /// </summary>
    internal static unsafe void AltVectorTidy(std.alt* self) {
        // Only a nonzero first word triggers the orphan-and-delete step. The three words are
        // zeroed either way.
        if (*(void**)self != null) {
            ContainerOrphanAll((std._Container_base0*)self);
            delete(*(int*)self);
        }
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
    }
    /// <summary>
    /// count is unused; one delete frees the block.
    /// </summary>
    internal static unsafe void AmbDeallocate(std.amd* self, amb** _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Frees the block addressed at offset 4; the field keeps its value.
    /// </summary>
    internal static unsafe void AmgFreeHead(std.amg* self) {
        delete(*(void**)((nint)self + 4));
    }
    /// <summary>
    /// The value area begins at offset 16 of an amf node.
    /// </summary>
    internal static unsafe std.alz* AmfNodeValue(std.amf._Node* _Pnode) {
        return (std.alz*)((nint)_Pnode + 16);
    }
    internal static unsafe void AmiFreeHead(std.ami* self) {
        delete(*(void**)((nint)self + 4));
    }
    internal static unsafe std.amf._Node** AmfNodeLeft(std.amf._Node* _Pnode) {
        return (std.amf._Node**)_Pnode;
    }
    /// <summary>
    /// Frees one amf node; count is not read.
    /// </summary>
    internal static unsafe void AmfNodeDeallocate(std.amm* self, std.amf._Node* _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    internal static unsafe void AmjNodeDeallocate(std.amn* self, std.amj._Node* _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Reads the head pointer at offset 4 of self and returns the head's offset-4 slot, which holds
    /// the root.
    /// </summary>
    internal static unsafe std.amf._Node** AmfTreeRoot(std.alv* self) {
        return (std.amf._Node**)(*(sbyte**)((nint)self + 4) + 4);
    }
    /// <summary>
    /// amf flags sit at offsets 72 and 73.
    /// </summary>
    internal static unsafe sbyte* AmfNodeColor(std.amf._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 72);
    }
    internal static unsafe sbyte* AmfNodeIsNil(std.amf._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 73);
    }
    internal static unsafe std.amf._Node** AmfNodeParent(std.amf._Node* _Pnode) {
        return (std.amf._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.amf._Node** AmfNodeRight(std.amf._Node* _Pnode) {
        return (std.amf._Node**)((nint)_Pnode + 8);
    }
    internal static unsafe std.amj._Node** AmjTreeRoot(std.alx* self) {
        return (std.amj._Node**)(*(sbyte**)((nint)self + 4) + 4);
    }
    /// <summary>
    /// amj flags sit at offsets 80 and 81. The byte at 81 ends AmjTreeErase.
    /// </summary>
    internal static unsafe sbyte* AmjNodeColor(std.amj._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 80);
    }
    internal static unsafe sbyte* AmjNodeIsNil(std.amj._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 81);
    }
    internal static unsafe std.amj._Node** AmjNodeLeft(std.amj._Node* _Pnode) {
        return (std.amj._Node**)_Pnode;
    }
    internal static unsafe std.amj._Node** AmjNodeParent(std.amj._Node* _Pnode) {
        return (std.amj._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.amj._Node** AmjNodeRight(std.amj._Node* _Pnode) {
        return (std.amj._Node**)((nint)_Pnode + 8);
    }
    /// <summary>
    /// Erases the right subtrees recursively and walks the left links iteratively, deleting each
    /// node until a node with the byte at 81 set is reached.
    /// </summary>
    internal static unsafe void AmjTreeErase(std.alx* self, std.amj._Node* _Rootnode) {
        std.amj._Node* node;
        for (node = _Rootnode; *(sbyte*)((nint)node + 81) == 0; _Rootnode = node) {
            AmjTreeErase(self, *(std.amj._Node**)((nint)node + 8));
            // The left link is saved before the current node is freed.
            node = *(std.amj._Node**)node;
            delete((void*)_Rootnode);
        }
    }
    /// <summary>
    /// Moves the pointer range with memmove and returns _Ptr plus the bytes moved. An empty range
    /// returns _Ptr unchanged.
    /// </summary>
    internal static unsafe amb** CopyAmbPointers(std.alt* self, amb** _First, amb** _Last, amb** _Ptr) {
        uint byteCount = (uint)(((nint)_Last - (nint)_First >> 2) * 4);
        return (amb**)((nint)memmove((void*)_Ptr, (void*)_First, byteCount) + byteCount);
    }
    /// <summary>
    /// Identity: returns _Val unchanged.
    /// </summary>
    internal static unsafe std.alz* AlzUnchecked(std.alz* _Val) {
        return _Val;
    }
    /// <summary>
    /// Must precede InitializeMeterToolGuidCopy, which copies MeterToolGuid into MeterToolGuidCopy.
    /// </summary>
    internal static void InitializeMeterToolGuid() {
        MeterToolGuid = GUID_NULL;
    }
    /// <summary>
    /// Schedules MeterToolExitHandler1 through _atexit_m.
    /// </summary>
    internal static unsafe void RegisterMeterToolExitHandler1() {
        _atexit_m((delegate*<void>)(&MeterToolExitHandler1));
    }
    internal static unsafe void RegisterMeterToolExitHandler2() {
        _atexit_m((delegate*<void>)(&MeterToolExitHandler2));
    }
    /// <summary>
    /// Copies the value MeterToolGuid holds at the moment of the call.
    /// </summary>
    internal static void InitializeMeterToolGuidCopy() {
        MeterToolGuidCopy = MeterToolGuid;
    }
    /// <summary>
    /// Meter counterpart of GaugeToolCreateToolViews, with the same minus-4 adjustment and a constant 0 result.
    /// </summary>
    internal static unsafe int MeterToolCreateToolViews(CmxwMeterTool* self, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews) {
        CmxwMeterTool* tool;
        MeterToolViews* views;
        ImxwToolViewsContainer* viewsContainer;
        // Creates the meter views first; binding to the tool follows.
        views = CreateMeterToolViews(outer, toolViews);
        viewsContainer = container;
        tool = (CmxwMeterTool*)((nint)self - 4);
        // ToolViewsInit runs before the tool pointer is stored at offset 128 of the views.
        ToolViewsInit((CmxwToolViews*)views, (CmxwTool*)tool, viewsContainer);
        *(sbyte**)((nint)views + 128) = (sbyte*)tool;
        return 0;
    }
    /// <summary>
    /// Zeros offsets 132 and 104 and keeps offset 128 intact.
    /// </summary>
    internal static unsafe void MeterToolViewsReset(MeterToolViews* self) {
        *(int*)((nint)self + 132) = 0;
        *(int*)((nint)self + 104) = 0;
    }
    /// <summary>
    /// Sets MeterToolViewGuid to GUID_NULL.
    /// </summary>
    internal static void InitializeMeterToolViewGuid() {
        MeterToolViewGuid = GUID_NULL;
    }
    internal static unsafe void RegisterMeterToolViewExitHandler1() {
        _atexit_m((delegate*<void>)(&MeterToolViewExitHandler1));
    }
    internal static unsafe void RegisterMeterToolViewExitHandler2() {
        _atexit_m((delegate*<void>)(&MeterToolViewExitHandler2));
    }
    /// <summary>
    /// Forwards to the base viewer view with no pointer adjustment.
    /// </summary>
    internal static unsafe void MeterToolViewOnInitialUpdate(CmxwMeterToolView* self) {
        BaseViewerViewOnInitialUpdate((CmxwBaseViewerView*)self);
    }
    /// <summary>
    /// Passes why through unchanged.
    /// </summary>
    internal static unsafe void MeterToolViewOnUpdate(CmxwMeterToolView* self, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 why) {
        BaseViewerViewOnUpdate((CmxwBaseViewerView*)self, why);
    }
    /// <summary>
    /// The hosting window is at offset 216, as in the other tool views.
    /// </summary>
    internal static unsafe NationalInstruments.SignalExpress.Plugins.DataView MeterToolViewGetDataView(CmxwMeterToolView* self) {
        return GetDataViewControl((Microsoft.VisualC.MFC.DataViewControlHost*)((nint)self + 216));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AnmIteratorNotEqual(std.anm* self, std.anm* _Right) {
        return (sbyte)((*(int*)self == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }
    /// <summary>
    /// Same release-then-clear as AjbVectorTidy.
    /// </summary>
    internal static unsafe void AncVectorTidy(std.anc* self) {
        if (*(void**)self != null) {
            ContainerOrphanAll((std._Container_base0*)self);
            // Deletes the storage address held in the first word.
            delete(*(int*)self);
        }
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
    }
    /// <summary>
    /// count is ignored and the block is freed whole.
    /// </summary>
    internal static unsafe void AnlDeallocate(std.ann* self, anl** _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Frees the block addressed at offset 4 without clearing the field.
    /// </summary>
    internal static unsafe void AnqFreeHead(std.anq* self) {
        delete(*(void**)((nint)self + 4));
    }
    /// <summary>
    /// The value is at offset 16 of an anp node.
    /// </summary>
    internal static unsafe std.anj* AnpNodeValue(std.anp._Node* _Pnode) {
        return (std.anj*)((nint)_Pnode + 16);
    }
    internal static unsafe void AnsFreeHead(std.ans* self) {
        delete(*(void**)((nint)self + 4));
    }
    internal static unsafe std.anp._Node** AnpNodeLeft(std.anp._Node* _Pnode) {
        return (std.anp._Node**)_Pnode;
    }
    internal static unsafe void AnpNodeDeallocate(std.anw* self, std.anp._Node* _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    internal static unsafe void AntNodeDeallocate(std.anx* self, std.ant._Node* _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Returns the address of the head's offset-4 slot, where the root is kept.
    /// </summary>
    internal static unsafe std.anp._Node** AnpTreeRoot(std.anf* self) {
        return (std.anp._Node**)(*(sbyte**)((nint)self + 4) + 4);
    }
    /// <summary>
    /// anp flags sit at offsets 72 and 73.
    /// </summary>
    internal static unsafe sbyte* AnpNodeColor(std.anp._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 72);
    }
    internal static unsafe sbyte* AnpNodeIsNil(std.anp._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 73);
    }
    internal static unsafe std.anp._Node** AnpNodeParent(std.anp._Node* _Pnode) {
        return (std.anp._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.anp._Node** AnpNodeRight(std.anp._Node* _Pnode) {
        return (std.anp._Node**)((nint)_Pnode + 8);
    }
    internal static unsafe std.ant._Node** AntTreeRoot(std.anh* self) {
        return (std.ant._Node**)(*(sbyte**)((nint)self + 4) + 4);
    }
    /// <summary>
    /// ant flags sit at offsets 80 and 81. AntTreeErase stops on the byte at 81.
    /// </summary>
    internal static unsafe sbyte* AntNodeColor(std.ant._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 80);
    }
    internal static unsafe sbyte* AntNodeIsNil(std.ant._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 81);
    }
    internal static unsafe std.ant._Node** AntNodeLeft(std.ant._Node* _Pnode) {
        return (std.ant._Node**)_Pnode;
    }
    internal static unsafe std.ant._Node** AntNodeParent(std.ant._Node* _Pnode) {
        return (std.ant._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.ant._Node** AntNodeRight(std.ant._Node* _Pnode) {
        return (std.ant._Node**)((nint)_Pnode + 8);
    }
    /// <summary>
    /// Uses the same walk as AihTreeErase for ant nodes. Recursion depth follows the right links.
    /// </summary>
    internal static unsafe void AntTreeErase(std.anh* self, std.ant._Node* _Rootnode) {
        std.ant._Node* node;
        for (node = _Rootnode; *(sbyte*)((nint)node + 81) == 0; _Rootnode = node) {
            AntTreeErase(self, *(std.ant._Node**)((nint)node + 8));
            node = *(std.ant._Node**)node;
            delete((void*)_Rootnode);
        }
    }
    /// <summary>
    /// byteCount is the pointer count times 4. For example, _Last 16 bytes past _First moves four
    /// pointers and returns _Ptr + 16.
    /// </summary>
    internal static unsafe anl** CopyAnlPointers(std.anc* self, anl** _First, anl** _Last, anl** _Ptr) {
        uint byteCount = (uint)(((nint)_Last - (nint)_First >> 2) * 4);
        return (anl**)((nint)memmove((void*)_Ptr, (void*)_First, byteCount) + byteCount);
    }
    internal static unsafe std.anj* AnjUnchecked(std.anj* _Val) {
        return _Val;
    }
    /// <summary>
    /// Sets jxu to GUID_NULL.
    /// </summary>
    internal static void InitializeGuidJxu() {
        jxu = GUID_NULL;
    }
    /// <summary>
    /// Must precede InitializeSliderToolGuidCopy, which copies SliderToolGuid into SliderToolGuidCopy.
    /// </summary>
    internal static void InitializeSliderToolGuid() {
        SliderToolGuid = GUID_NULL;
    }
    /// <summary>
    /// Schedules SliderToolExitHandler1 through _atexit_m.
    /// </summary>
    internal static unsafe void RegisterSliderToolExitHandler1() {
        _atexit_m((delegate*<void>)(&SliderToolExitHandler1));
    }
    internal static unsafe void RegisterSliderToolExitHandler2() {
        _atexit_m((delegate*<void>)(&SliderToolExitHandler2));
    }
    /// <summary>
    /// Copies the value SliderToolGuid holds at the moment of the call.
    /// </summary>
    internal static void InitializeSliderToolGuidCopy() {
        SliderToolGuidCopy = SliderToolGuid;
    }
    /// <summary>
    /// Slider counterpart of GaugeToolCreateToolViews, with the same minus-4 adjustment and a constant 0 result.
    /// </summary>
    internal static unsafe int SliderToolCreateToolViews(CmxwSliderTool* self, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews) {
        CmxwSliderTool* tool;
        SliderToolViews* views;
        ImxwToolViewsContainer* viewsContainer;
        // Creates the slider views before binding them to the tool.
        views = CreateSliderToolViews(outer, toolViews);
        viewsContainer = container;
        // Steps back 4 bytes to reach the slider tool's start address.
        tool = (CmxwSliderTool*)((nint)self - 4);
        ToolViewsInit((CmxwToolViews*)views, (CmxwTool*)tool, viewsContainer);
        *(sbyte**)((nint)views + 128) = (sbyte*)tool;
        return 0;
    }
    /// <summary>
    /// Zeros offsets 132 and 104 and leaves the tool pointer at offset 128 unchanged.
    /// </summary>
    internal static unsafe void SliderToolViewsReset(SliderToolViews* self) {
        *(int*)((nint)self + 132) = 0;
        *(int*)((nint)self + 104) = 0;
    }
    /// <summary>
    /// Sets SliderToolViewGuid to GUID_NULL.
    /// </summary>
    internal static void InitializeSliderToolViewGuid() {
        SliderToolViewGuid = GUID_NULL;
    }
    internal static unsafe void RegisterSliderToolViewExitHandler1() {
        _atexit_m((delegate*<void>)(&SliderToolViewExitHandler1));
    }
    internal static unsafe void RegisterSliderToolViewExitHandler2() {
        _atexit_m((delegate*<void>)(&SliderToolViewExitHandler2));
    }
    /// <summary>
    /// Forwards to the base viewer view with no pointer adjustment.
    /// </summary>
    internal static unsafe void SliderToolViewOnInitialUpdate(CmxwSliderToolView* self) {
        BaseViewerViewOnInitialUpdate((CmxwBaseViewerView*)self);
    }
    /// <summary>
    /// Passes why through unchanged.
    /// </summary>
    internal static unsafe void SliderToolViewOnUpdate(CmxwSliderToolView* self, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 why) {
        BaseViewerViewOnUpdate((CmxwBaseViewerView*)self, why);
    }
    /// <summary>
    /// Reads the hosting window at offset 216.
    /// </summary>
    internal static unsafe NationalInstruments.SignalExpress.Plugins.DataView SliderToolViewGetDataView(CmxwSliderToolView* self) {
        return GetDataViewControl((Microsoft.VisualC.MFC.DataViewControlHost*)((nint)self + 216));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AovIteratorNotEqual(std.aov* self, std.aov* _Right) {
        return (sbyte)((*(int*)self == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }
    /// <summary>
    /// Same release-then-clear as AjbVectorTidy.
    /// </summary>
    internal static unsafe void AomVectorTidy(std.aom* self) {
        if (*(void**)self != null) {
            ContainerOrphanAll((std._Container_base0*)self);
            // Frees the storage found in the first word after the orphan call.
            delete(*(int*)self);
        }
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
    }
    /// <summary>
    /// count is unused; one delete releases the block.
    /// </summary>
    internal static unsafe void AouDeallocate(std.aow* self, aou** _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Frees the block addressed at offset 4 and leaves the field as it is.
    /// </summary>
    internal static unsafe void AozFreeHead(std.aoz* self) {
        delete(*(void**)((nint)self + 4));
    }
    /// <summary>
    /// The value starts at offset 16 of an aoy node.
    /// </summary>
    internal static unsafe std.aos* AoyNodeValue(std.aoy._Node* _Pnode) {
        return (std.aos*)((nint)_Pnode + 16);
    }
    internal static unsafe void ApbFreeHead(std.apb* self) {
        delete(*(void**)((nint)self + 4));
    }
    internal static unsafe std.aoy._Node** AoyNodeLeft(std.aoy._Node* _Pnode) {
        return (std.aoy._Node**)_Pnode;
    }
    internal static unsafe void AoyNodeDeallocate(std.apf* self, std.aoy._Node* _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    internal static unsafe void ApcNodeDeallocate(std.apg* self, std.apc._Node* _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Returns the head's offset-4 slot, which holds the root.
    /// </summary>
    internal static unsafe std.aoy._Node** AoyTreeRoot(std.aoo* self) {
        return (std.aoy._Node**)(*(sbyte**)((nint)self + 4) + 4);
    }
    /// <summary>
    /// aoy flags sit at offsets 72 and 73.
    /// </summary>
    internal static unsafe sbyte* AoyNodeColor(std.aoy._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 72);
    }
    internal static unsafe sbyte* AoyNodeIsNil(std.aoy._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 73);
    }
    internal static unsafe std.aoy._Node** AoyNodeParent(std.aoy._Node* _Pnode) {
        return (std.aoy._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.aoy._Node** AoyNodeRight(std.aoy._Node* _Pnode) {
        return (std.aoy._Node**)((nint)_Pnode + 8);
    }
    internal static unsafe std.apc._Node** ApcTreeRoot(std.aoq* self) {
        return (std.apc._Node**)(*(sbyte**)((nint)self + 4) + 4);
    }
    /// <summary>
    /// apc flags sit at offsets 80 and 81. ApcTreeErase stops on the byte at 81.
    /// </summary>
    internal static unsafe sbyte* ApcNodeColor(std.apc._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 80);
    }
    internal static unsafe sbyte* ApcNodeIsNil(std.apc._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 81);
    }
    internal static unsafe std.apc._Node** ApcNodeLeft(std.apc._Node* _Pnode) {
        return (std.apc._Node**)_Pnode;
    }
    internal static unsafe std.apc._Node** ApcNodeParent(std.apc._Node* _Pnode) {
        return (std.apc._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.apc._Node** ApcNodeRight(std.apc._Node* _Pnode) {
        return (std.apc._Node**)((nint)_Pnode + 8);
    }
    /// <summary>
    /// Frees the subtree with recursion on the right links and a loop on the left links. The node
    /// with the byte at 81 set is left allocated.
    /// </summary>
    internal static unsafe void ApcTreeErase(std.aoq* self, std.apc._Node* _Rootnode) {
        std.apc._Node* node;
        for (node = _Rootnode; *(sbyte*)((nint)node + 81) == 0; _Rootnode = node) {
            ApcTreeErase(self, *(std.apc._Node**)((nint)node + 8));
            node = *(std.apc._Node**)node;
            delete((void*)_Rootnode);
        }
    }
    /// <summary>
    /// Moves the pointers between _First and _Last to _Ptr, allowing overlap, and returns the end
    /// of the written range.
    /// </summary>
    internal static unsafe aou** CopyAouPointers(std.aom* self, aou** _First, aou** _Last, aou** _Ptr) {
        uint byteCount = (uint)(((nint)_Last - (nint)_First >> 2) * 4);
        return (aou**)((nint)memmove((void*)_Ptr, (void*)_First, byteCount) + byteCount);
    }
    /// <summary>
    /// Identity: returns _Val unchanged.
    /// </summary>
    internal static unsafe std.aos* AosUnchecked(std.aos* _Val) {
        return _Val;
    }
    /// <summary>
    /// Must precede InitializeTableDisplayToolGuidCopy, which copies TableDisplayToolGuid into TableDisplayToolGuidCopy.
    /// </summary>
    internal static void InitializeTableDisplayToolGuid() {
        TableDisplayToolGuid = GUID_NULL;
    }
    /// <summary>
    /// Schedules TableDisplayToolExitHandler1 through _atexit_m.
    /// </summary>
    internal static unsafe void RegisterTableDisplayToolExitHandler1() {
        _atexit_m((delegate*<void>)(&TableDisplayToolExitHandler1));
    }
    internal static unsafe void RegisterTableDisplayToolExitHandler2() {
        _atexit_m((delegate*<void>)(&TableDisplayToolExitHandler2));
    }
    /// <summary>
    /// Copies the value TableDisplayToolGuid holds at the moment of the call.
    /// </summary>
    internal static void InitializeTableDisplayToolGuidCopy() {
        TableDisplayToolGuidCopy = TableDisplayToolGuid;
    }
    /// <summary>
    /// Table counterpart of GaugeToolCreateToolViews, with the same minus-4 adjustment and a constant 0 result.
    /// </summary>
    internal static unsafe int TableDisplayToolCreateToolViews(CmxwTableDisplayTool* self, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews) {
        CmxwTableDisplayTool* tool;
        TableDisplayToolViews* views;
        ImxwToolViewsContainer* viewsContainer;
        // Creates the table views before binding them to the tool.
        views = CreateTableDisplayToolViews(outer, toolViews);
        viewsContainer = container;
        tool = (CmxwTableDisplayTool*)((nint)self - 4);
        // Passes the adjusted start address rather than self to ToolViewsInit.
        ToolViewsInit((CmxwToolViews*)views, (CmxwTool*)tool, viewsContainer);
        *(sbyte**)((nint)views + 128) = (sbyte*)tool;
        return 0;
    }
    /// <summary>
    /// Zeros offsets 132 and 104 and keeps the tool pointer at offset 128.
    /// </summary>
    internal static unsafe void TableDisplayToolViewsReset(TableDisplayToolViews* self) {
        *(int*)((nint)self + 132) = 0;
        *(int*)((nint)self + 104) = 0;
    }
    /// <summary>
    /// Sets TableDisplayToolViewGuid to GUID_NULL.
    /// </summary>
    internal static void InitializeTableDisplayToolViewGuid() {
        TableDisplayToolViewGuid = GUID_NULL;
    }
    /// <summary>
    /// Schedules the first table view exit handler through _atexit_m.
    /// </summary>
    internal static unsafe void RegisterTableDisplayToolViewExitHandler1() {
        _atexit_m((delegate*<void>)(&TableDisplayToolViewExitHandler1));
    }
    internal static unsafe void RegisterTableDisplayToolViewExitHandler2() {
        _atexit_m((delegate*<void>)(&TableDisplayToolViewExitHandler2));
    }
    /// <summary>
    /// Forwards to the base viewer view with no pointer adjustment.
    /// </summary>
    internal static unsafe void TableDisplayToolViewOnInitialUpdate(CmxwTableDisplayToolView* self) {
        BaseViewerViewOnInitialUpdate((CmxwBaseViewerView*)self);
    }
}

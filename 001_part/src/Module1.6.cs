partial class Module1 {
    internal static unsafe void vcb(std.ahw* self, std.aih._Node* _Rootnode) {
        std.aih._Node* node;
        // Erases a whole subtree without rebalancing. It recurses into the child at offset 8 and
        // walks the child at offset 0 in the loop, so recursion depth follows one side only. The
        // loop stops at any node whose byte at offset 81 is nonzero, so that node is never
        // deleted. For an empty tree the loop body never runs.
        for (node = _Rootnode; *(sbyte*)((nint)node + 81) == 0; _Rootnode = node) {
            vcb(self, *(std.aih._Node**)((nint)node + 8));
            // The next node is read before _Rootnode is deleted, because the link lives inside the
            // freed block.
            node = *(std.aih._Node**)node;
            delete((void*)_Rootnode);
        }
    }
    /// <summary>
    /// Moves the pointers in [_First, _Last) to _Ptr and returns one past the last one written.
    /// memmove is used so the ranges may overlap. For example, 3 pointers give a byteCount of 12,
    /// and the result is _Ptr advanced by 12 bytes. An empty range copies nothing and returns _Ptr.
    /// </summary>
    internal static unsafe ahz** vcm(std.ahs* self, ahz** _First, ahz** _Last, ahz** _Ptr) {
        // The shift and multiply turn a byte distance into whole 4-byte elements and back, so any
        // remainder below 4 bytes is dropped.
        uint byteCount = (uint)(((nint)_Last - (nint)_First >> 2) * 4);
        return (ahz**)((nint)memmove((void*)_Ptr, (void*)_First, byteCount) + byteCount);
    }
    internal static unsafe std.ahq* vco(std.ahq* _Val) {
        return _Val;
    }
    internal static unsafe void vcv(std.aic* _Alval, std.ahq* _Pdest, std.ahq* _Src) {
        vcw(_Alval, _Pdest, _Src);
    }
    /// <summary>
    /// Clears ija to GUID_NULL. vdf copies ija into iix, so it must run after this to copy the
    /// cleared value.
    /// </summary>
    internal static void vcy() {
        ija = GUID_NULL;
    }
    /// <summary>
    /// Registers vdc to run at module exit. _atexit_m runs registered handlers in reverse order of
    /// registration.
    /// </summary>
    internal static unsafe void vdb() {
        _atexit_m((delegate*<void>)(&vdc));
    }
    internal static unsafe void vdd() {
        _atexit_m((delegate*<void>)(&vde));
    }
    internal static void vdf() {
        iix = ija;
    }
    /// <summary>
    /// Creates the gauge views and binds them to this tool. Always returns 0, so a failure inside
    /// vdk or zyv is not reported through the return value.
    /// </summary>
    internal static unsafe int vdj(CmxwGaugeTool* self, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews) {
        CmxwGaugeTool* tool;
        ais* views;
        ImxwToolViewsContainer* viewsContainer;
        views = vdk(outer, toolViews);
        viewsContainer = container;
        // self points 4 bytes into the tool object, so stepping back 4 recovers the tool's start.
        // Passing self unadjusted would hand zyv the wrong base address.
        tool = (CmxwGaugeTool*)((nint)self - 4);
        // The views are bound to the container before the tool pointer is stored at offset 128.
        zyv((CmxwToolViews*)views, (CmxwTool*)tool, viewsContainer);
        *(sbyte**)((nint)views + 128) = (sbyte*)tool;
        return 0;
    }
    /// <summary>
    /// Resets the two int fields at offsets 132 and 104 of the views object to zero.
    /// </summary>
    internal static unsafe void vdm(ais* self) {
        *(int*)((nint)self + 132) = 0;
        *(int*)((nint)self + 104) = 0;
    }
    internal static void vfn() {
        inb = GUID_NULL;
    }
    internal static unsafe void vfs() {
        _atexit_m((delegate*<void>)(&vft));
    }
    internal static unsafe void vfu() {
        _atexit_m((delegate*<void>)(&vfv));
    }
    internal static unsafe void vgg(Microsoft.VisualC.MFC.aiz* self) {
        zuu((CWnd*)self);
    }
    internal static unsafe void vgj(CmxwGaugeToolView* self) {
        uob((CmxwBaseViewerView*)self);
    }
    internal static unsafe void vgk(CmxwGaugeToolView* self, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 why) {
        uoc((CmxwBaseViewerView*)self, why);
    }
    /// <summary>
    /// The hosting window sits 216 bytes into the view object. vik returns null when that window
    /// has no site.
    /// </summary>
    internal static unsafe NationalInstruments.SignalExpress.Plugins.DataView vgl(CmxwGaugeToolView* self) {
        return vik((Microsoft.VisualC.MFC.aiz*)((nint)self + 216));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool vgq(std.ajk* self, std.ajk* _Right) {
        // Returns true when the first ints of the two iterators differ, meaning they refer to
        // different positions.
        return (sbyte)((*(int*)self == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }
    /// <summary>
    /// Frees the buffer when one exists. It then clears the three words at offsets 0, 4 and 8, so
    /// an empty or freed vector ends up with all three at zero and a second call does nothing
    /// harmful.
    /// </summary>
    internal static unsafe void vgs(std.ajb* self) {
        if (*(void**)self != null) {
            // zse runs on the container before its storage is released.
            zse((std._Container_base0*)self);
            delete(*(int*)self);
        }
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
    }
    /// <summary>
    /// Frees the block. count is ignored, because delete needs no size.
    /// </summary>
    internal static unsafe void vgt(std.ajl* self, ajj** _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    internal static unsafe void vgu(std.ajo* self) {
        delete(*(void**)((nint)self + 4));
    }
    /// <summary>
    /// The node's value starts 16 bytes in, after the link and flag fields.
    /// </summary>
    internal static unsafe std.ajh* vgv(std.ajn._Node* _Pnode) {
        return (std.ajh*)((nint)_Pnode + 16);
    }
    internal static unsafe void vgw(std.ajq* self) {
        delete(*(void**)((nint)self + 4));
    }
    internal static unsafe std.ajn._Node** vha(std.ajn._Node* _Pnode) {
        return (std.ajn._Node**)_Pnode;
    }
    internal static unsafe void vhb(std.aju* self, std.ajn._Node* _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    internal static unsafe void vhf(std.ajv* self, std.ajr._Node* _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// The head node pointer is stored at offset 4 of the tree. Its parent link, 4 bytes into the
    /// head, holds the root.
    /// </summary>
    internal static unsafe std.ajn._Node** vhh(std.ajd* self) {
        return (std.ajn._Node**)(*(sbyte**)((nint)self + 4) + 4);
    }
    /// <summary>
    /// This node type keeps its two flag bytes at offsets 72 and 73. The ajr node type keeps them
    /// at 80 and 81.
    /// </summary>
    internal static unsafe sbyte* vhi(std.ajn._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 72);
    }
    internal static unsafe sbyte* vhj(std.ajn._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 73);
    }
    /// <summary>
    /// Child or parent links sit at offsets 0, 4 and 8, and each of these accessors returns one of
    /// those slots.
    /// </summary>
    internal static unsafe std.ajn._Node** vhk(std.ajn._Node* _Pnode) {
        return (std.ajn._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.ajn._Node** vhl(std.ajn._Node* _Pnode) {
        return (std.ajn._Node**)((nint)_Pnode + 8);
    }
    /// <summary>
    /// Same head-plus-4 root slot as vhh, for the ajr tree.
    /// </summary>
    internal static unsafe std.ajr._Node** vho(std.ajf* self) {
        return (std.ajr._Node**)(*(sbyte**)((nint)self + 4) + 4);
    }
    internal static unsafe sbyte* vhp(std.ajr._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 80);
    }
    internal static unsafe sbyte* vhq(std.ajr._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 81);
    }
    internal static unsafe std.ajr._Node** vhr(std.ajr._Node* _Pnode) {
        return (std.ajr._Node**)_Pnode;
    }
    internal static unsafe std.ajr._Node** vhs(std.ajr._Node* _Pnode) {
        return (std.ajr._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.ajr._Node** vht(std.ajr._Node* _Pnode) {
        return (std.ajr._Node**)((nint)_Pnode + 8);
    }
    /// <summary>
    /// Same subtree erase as vcb, for the ajr node type. Offset 81 marks the node where the walk
    /// stops.
    /// </summary>
    internal static unsafe void vhy(std.ajf* self, std.ajr._Node* _Rootnode) {
        std.ajr._Node* node;
        for (node = _Rootnode; *(sbyte*)((nint)node + 81) == 0; _Rootnode = node) {
            vhy(self, *(std.ajr._Node**)((nint)node + 8));
            node = *(std.ajr._Node**)node;
            delete((void*)_Rootnode);
        }
    }
    /// <summary>
    /// Same overlapping pointer move as vcm. The result is _Ptr plus the number of bytes copied.
    /// </summary>
    internal static unsafe ajj** vif(std.ajb* self, ajj** _First, ajj** _Last, ajj** _Ptr) {
        uint byteCount = (uint)(((nint)_Last - (nint)_First >> 2) * 4);
        return (ajj**)((nint)memmove((void*)_Ptr, (void*)_First, byteCount) + byteCount);
    }
    internal static unsafe std.ajh* vih(std.ajh* _Val) {
        return _Val;
    }
    /// <summary>
    /// Returns the data-view control hosted by this window, or null when the window has no control
    /// site at offset 108. When a site exists, its embedded site at offset 240 must expose both a
    /// handle and a control, otherwise AfxThrowInvalidArgException is raised. The cast throws
    /// InvalidCastException if the control is not a DataView1OrN.
    /// </summary>
    internal static unsafe NationalInstruments.SignalExpress.Plugins.DataView1OrN vik(Microsoft.VisualC.MFC.aiz* self) {
        System.Windows.Forms.Control control;
        Microsoft.VisualC.MFC.CWinFormsControlSite* site;
        NationalInstruments.SignalExpress.Plugins.DataView1OrN dataView;
        Microsoft.VisualC.MFC.CWinFormsControlSite* ownerSite;
        ownerSite = *(Microsoft.VisualC.MFC.CWinFormsControlSite**)((nint)self + ControlSiteOffset);
        dataView = null;
        if (ownerSite != null) {
            site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)((nint)ownerSite + SiteControlOffset);
            // The control is read before the null check, but it is only used after both values
            // pass that check.
            control = GetEventsHelperTarget((cp*)site).m_pControl;
            if (GetEventsHelper((cp*)site) == null || control == null) {
                AfxThrowInvalidArgException();
            }
            dataView = (NationalInstruments.SignalExpress.Plugins.DataView1OrN)control;
        }
        return dataView;
    }
    internal static void vin() {
        itc = GUID_NULL;
    }
    internal static unsafe void viq() {
        _atexit_m((delegate*<void>)(&vir));
    }
    internal static unsafe void vis() {
        _atexit_m((delegate*<void>)(&vit));
    }
    internal static void viu() {
        ivf = itc;
    }
    /// <summary>
    /// Large-display counterpart of vdj. self is likewise 4 bytes into the tool object, and the
    /// result is always 0.
    /// </summary>
    internal static unsafe int viy(CmxwLargeDisplayTool* self, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews) {
        CmxwLargeDisplayTool* tool;
        akc* views;
        ImxwToolViewsContainer* viewsContainer;
        views = vja(outer, toolViews);
        viewsContainer = container;
        tool = (CmxwLargeDisplayTool*)((nint)self - 4);
        zyv((CmxwToolViews*)views, (CmxwTool*)tool, viewsContainer);
        *(sbyte**)((nint)views + 128) = (sbyte*)tool;
        return 0;
    }
    /// <summary>
    /// Zeros offsets 132 and 104, as vdm does.
    /// </summary>
    internal static unsafe void vjc(akc* self) {
        *(int*)((nint)self + 132) = 0;
        *(int*)((nint)self + 104) = 0;
    }
    internal static void vld() {
        ixm = GUID_NULL;
    }
    internal static unsafe void vli() {
        _atexit_m((delegate*<void>)(&vlj));
    }
    internal static unsafe void vlk() {
        _atexit_m((delegate*<void>)(&vll));
    }
    internal static unsafe void vly(CmxwLargeDisplayToolView* self) {
        uob((CmxwBaseViewerView*)self);
    }
    internal static unsafe void vlz(CmxwLargeDisplayToolView* self, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 why) {
        uoc((CmxwBaseViewerView*)self, why);
    }
    /// <summary>
    /// The same 216-byte window offset as the gauge view.
    /// </summary>
    internal static unsafe NationalInstruments.SignalExpress.Plugins.DataView vma(CmxwLargeDisplayToolView* self) {
        return vik((Microsoft.VisualC.MFC.aiz*)((nint)self + 216));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool vmf(std.akt* self, std.akt* _Right) {
        return (sbyte)((*(int*)self == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }
    /// <summary>
    /// Same release-then-clear as vgs. All three words are zero afterwards.
    /// </summary>
    internal static unsafe void vmh(std.akk* self) {
        if (*(void**)self != null) {
            zse((std._Container_base0*)self);
            delete(*(int*)self);
        }
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
    }
    internal static unsafe void vmi(std.aku* self, aks** _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    internal static unsafe void vmj(std.akx* self) {
        delete(*(void**)((nint)self + 4));
    }
    internal static unsafe std.akq* vmk(std.akw._Node* _Pnode) {
        return (std.akq*)((nint)_Pnode + 16);
    }
    internal static unsafe void vml(std.akz* self) {
        delete(*(void**)((nint)self + 4));
    }
    internal static unsafe std.akw._Node** vmp(std.akw._Node* _Pnode) {
        return (std.akw._Node**)_Pnode;
    }
    internal static unsafe void vmq(std.ald* self, std.akw._Node* _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    internal static unsafe void vmu(std.ale* self, std.ala._Node* _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    internal static unsafe std.akw._Node** vmw(std.akm* self) {
        return (std.akw._Node**)(*(sbyte**)((nint)self + 4) + 4);
    }
    internal static unsafe sbyte* vmx(std.akw._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 72);
    }
    internal static unsafe sbyte* vmy(std.akw._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 73);
    }
    internal static unsafe std.akw._Node** vmz(std.akw._Node* _Pnode) {
        return (std.akw._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.akw._Node** vna(std.akw._Node* _Pnode) {
        return (std.akw._Node**)((nint)_Pnode + 8);
    }
    internal static unsafe std.ala._Node** vnd(std.ako* self) {
        return (std.ala._Node**)(*(sbyte**)((nint)self + 4) + 4);
    }
    internal static unsafe sbyte* vne(std.ala._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 80);
    }
    internal static unsafe sbyte* vnf(std.ala._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 81);
    }
    internal static unsafe std.ala._Node** vng(std.ala._Node* _Pnode) {
        return (std.ala._Node**)_Pnode;
    }
    internal static unsafe std.ala._Node** vnh(std.ala._Node* _Pnode) {
        return (std.ala._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.ala._Node** vni(std.ala._Node* _Pnode) {
        return (std.ala._Node**)((nint)_Pnode + 8);
    }
    /// <summary>
    /// Subtree erase for ala nodes. The stop flag is at offset 81, and the successor is read before
    /// delete.
    /// </summary>
    internal static unsafe void vnn(std.ako* self, std.ala._Node* _Rootnode) {
        std.ala._Node* node;
        for (node = _Rootnode; *(sbyte*)((nint)node + 81) == 0; _Rootnode = node) {
            vnn(self, *(std.ala._Node**)((nint)node + 8));
            node = *(std.ala._Node**)node;
            delete((void*)_Rootnode);
        }
    }
    /// <summary>
    /// Overlapping move. Returns _Ptr plus 4 bytes per element moved.
    /// </summary>
    internal static unsafe aks** vnt(std.akk* self, aks** _First, aks** _Last, aks** _Ptr) {
        uint byteCount = (uint)(((nint)_Last - (nint)_First >> 2) * 4);
        return (aks**)((nint)memmove((void*)_Ptr, (void*)_First, byteCount) + byteCount);
    }
    internal static unsafe std.akq* vnv(std.akq* _Val) {
        return _Val;
    }
    /// <summary>
    /// Must precede vog, which copies jdo into jgb.
    /// </summary>
    internal static void vnz() {
        jdo = GUID_NULL;
    }
    internal static unsafe void voc() {
        _atexit_m((delegate*<void>)(&vod));
    }
    internal static unsafe void voe() {
        _atexit_m((delegate*<void>)(&vof));
    }
    internal static void vog() {
        jgb = jdo;
    }
    /// <summary>
    /// LED counterpart of vdj. self is 4 bytes into the tool object, and the result is always 0.
    /// </summary>
    internal static unsafe int vok(CmxwLEDTool* self, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews) {
        CmxwLEDTool* tool;
        all* views;
        ImxwToolViewsContainer* viewsContainer;
        views = vom(outer, toolViews);
        viewsContainer = container;
        tool = (CmxwLEDTool*)((nint)self - 4);
        zyv((CmxwToolViews*)views, (CmxwTool*)tool, viewsContainer);
        *(sbyte**)((nint)views + 128) = (sbyte*)tool;
        return 0;
    }
    internal static unsafe void voo(all* self) {
        *(int*)((nint)self + 132) = 0;
        *(int*)((nint)self + 104) = 0;
    }
    internal static void vqp() {
        jht = GUID_NULL;
    }
    internal static unsafe void vqu() {
        _atexit_m((delegate*<void>)(&vqv));
    }
    internal static unsafe void vqw() {
        _atexit_m((delegate*<void>)(&vqx));
    }
    internal static unsafe void vrk(CmxwLEDToolView* self) {
        uob((CmxwBaseViewerView*)self);
    }
    internal static unsafe void vrl(CmxwLEDToolView* self, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 why) {
        uoc((CmxwBaseViewerView*)self, why);
    }
    /// <summary>
    /// The hosting window is at offset 216. The call throws if its site lacks a handle or a
    /// control.
    /// </summary>
    internal static unsafe NationalInstruments.SignalExpress.Plugins.DataView vrm(CmxwLEDToolView* self) {
        return vik((Microsoft.VisualC.MFC.aiz*)((nint)self + 216));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool vrr(std.amc* self, std.amc* _Right) {
        return (sbyte)((*(int*)self == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }
    /// <summary>
    /// Same release-then-clear as vgs.
    /// </summary>
    internal static unsafe void vrt(std.alt* self) {
        if (*(void**)self != null) {
            zse((std._Container_base0*)self);
            delete(*(int*)self);
        }
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
    }
    internal static unsafe void vru(std.amd* self, amb** _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    internal static unsafe void vrv(std.amg* self) {
        delete(*(void**)((nint)self + 4));
    }
    internal static unsafe std.alz* vrw(std.amf._Node* _Pnode) {
        return (std.alz*)((nint)_Pnode + 16);
    }
    internal static unsafe void vrx(std.ami* self) {
        delete(*(void**)((nint)self + 4));
    }
    internal static unsafe std.amf._Node** vsb(std.amf._Node* _Pnode) {
        return (std.amf._Node**)_Pnode;
    }
    internal static unsafe void vsc(std.amm* self, std.amf._Node* _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    internal static unsafe void vsg(std.amn* self, std.amj._Node* _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    internal static unsafe std.amf._Node** vsi(std.alv* self) {
        return (std.amf._Node**)(*(sbyte**)((nint)self + 4) + 4);
    }
    internal static unsafe sbyte* vsj(std.amf._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 72);
    }
    internal static unsafe sbyte* vsk(std.amf._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 73);
    }
    internal static unsafe std.amf._Node** vsl(std.amf._Node* _Pnode) {
        return (std.amf._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.amf._Node** vsm(std.amf._Node* _Pnode) {
        return (std.amf._Node**)((nint)_Pnode + 8);
    }
    internal static unsafe std.amj._Node** vsp(std.alx* self) {
        return (std.amj._Node**)(*(sbyte**)((nint)self + 4) + 4);
    }
    internal static unsafe sbyte* vsq(std.amj._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 80);
    }
    internal static unsafe sbyte* vsr(std.amj._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 81);
    }
    internal static unsafe std.amj._Node** vss(std.amj._Node* _Pnode) {
        return (std.amj._Node**)_Pnode;
    }
    internal static unsafe std.amj._Node** vst(std.amj._Node* _Pnode) {
        return (std.amj._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.amj._Node** vsu(std.amj._Node* _Pnode) {
        return (std.amj._Node**)((nint)_Pnode + 8);
    }
    /// <summary>
    /// Subtree erase for amj nodes, using the offset-81 stop flag.
    /// </summary>
    internal static unsafe void vsz(std.alx* self, std.amj._Node* _Rootnode) {
        std.amj._Node* node;
        for (node = _Rootnode; *(sbyte*)((nint)node + 81) == 0; _Rootnode = node) {
            vsz(self, *(std.amj._Node**)((nint)node + 8));
            node = *(std.amj._Node**)node;
            delete((void*)_Rootnode);
        }
    }
    /// <summary>
    /// Overlapping move that returns the end of the destination.
    /// </summary>
    internal static unsafe amb** vtf(std.alt* self, amb** _First, amb** _Last, amb** _Ptr) {
        uint byteCount = (uint)(((nint)_Last - (nint)_First >> 2) * 4);
        return (amb**)((nint)memmove((void*)_Ptr, (void*)_First, byteCount) + byteCount);
    }
    internal static unsafe std.alz* vth(std.alz* _Val) {
        return _Val;
    }
    /// <summary>
    /// Must precede vts, which copies jnt into jqf.
    /// </summary>
    internal static void vtl() {
        jnt = GUID_NULL;
    }
    internal static unsafe void vto() {
        _atexit_m((delegate*<void>)(&vtp));
    }
    internal static unsafe void vtq() {
        _atexit_m((delegate*<void>)(&vtr));
    }
    internal static void vts() {
        jqf = jnt;
    }
    /// <summary>
    /// Meter counterpart of vdj, with the same minus-4 adjustment and a constant 0 result.
    /// </summary>
    internal static unsafe int vtw(CmxwMeterTool* self, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews) {
        CmxwMeterTool* tool;
        amu* views;
        ImxwToolViewsContainer* viewsContainer;
        views = vtx(outer, toolViews);
        viewsContainer = container;
        tool = (CmxwMeterTool*)((nint)self - 4);
        zyv((CmxwToolViews*)views, (CmxwTool*)tool, viewsContainer);
        *(sbyte**)((nint)views + 128) = (sbyte*)tool;
        return 0;
    }
    internal static unsafe void vtz(amu* self) {
        *(int*)((nint)self + 132) = 0;
        *(int*)((nint)self + 104) = 0;
    }
    internal static void vwa() {
        jsd = GUID_NULL;
    }
    internal static unsafe void vwf() {
        _atexit_m((delegate*<void>)(&vwg));
    }
    internal static unsafe void vwh() {
        _atexit_m((delegate*<void>)(&vwi));
    }
    internal static unsafe void vwv(CmxwMeterToolView* self) {
        uob((CmxwBaseViewerView*)self);
    }
    internal static unsafe void vww(CmxwMeterToolView* self, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 why) {
        uoc((CmxwBaseViewerView*)self, why);
    }
    internal static unsafe NationalInstruments.SignalExpress.Plugins.DataView vwx(CmxwMeterToolView* self) {
        return vik((Microsoft.VisualC.MFC.aiz*)((nint)self + 216));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool vxc(std.anm* self, std.anm* _Right) {
        return (sbyte)((*(int*)self == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }
    /// <summary>
    /// Same release-then-clear as vgs.
    /// </summary>
    internal static unsafe void vxe(std.anc* self) {
        if (*(void**)self != null) {
            zse((std._Container_base0*)self);
            delete(*(int*)self);
        }
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
    }
    internal static unsafe void vxf(std.ann* self, anl** _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    internal static unsafe void vxg(std.anq* self) {
        delete(*(void**)((nint)self + 4));
    }
    internal static unsafe std.anj* vxh(std.anp._Node* _Pnode) {
        return (std.anj*)((nint)_Pnode + 16);
    }
    internal static unsafe void vxi(std.ans* self) {
        delete(*(void**)((nint)self + 4));
    }
    internal static unsafe std.anp._Node** vxm(std.anp._Node* _Pnode) {
        return (std.anp._Node**)_Pnode;
    }
    internal static unsafe void vxn(std.anw* self, std.anp._Node* _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    internal static unsafe void vxr(std.anx* self, std.ant._Node* _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    internal static unsafe std.anp._Node** vxt(std.anf* self) {
        return (std.anp._Node**)(*(sbyte**)((nint)self + 4) + 4);
    }
    internal static unsafe sbyte* vxu(std.anp._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 72);
    }
    internal static unsafe sbyte* vxv(std.anp._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 73);
    }
    internal static unsafe std.anp._Node** vxw(std.anp._Node* _Pnode) {
        return (std.anp._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.anp._Node** vxx(std.anp._Node* _Pnode) {
        return (std.anp._Node**)((nint)_Pnode + 8);
    }
    internal static unsafe std.ant._Node** vya(std.anh* self) {
        return (std.ant._Node**)(*(sbyte**)((nint)self + 4) + 4);
    }
    internal static unsafe sbyte* vyb(std.ant._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 80);
    }
    internal static unsafe sbyte* vyc(std.ant._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 81);
    }
    internal static unsafe std.ant._Node** vyd(std.ant._Node* _Pnode) {
        return (std.ant._Node**)_Pnode;
    }
    internal static unsafe std.ant._Node** vye(std.ant._Node* _Pnode) {
        return (std.ant._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.ant._Node** vyf(std.ant._Node* _Pnode) {
        return (std.ant._Node**)((nint)_Pnode + 8);
    }
    /// <summary>
    /// Subtree erase for ant nodes, using the offset-81 stop flag.
    /// </summary>
    internal static unsafe void vyk(std.anh* self, std.ant._Node* _Rootnode) {
        std.ant._Node* node;
        for (node = _Rootnode; *(sbyte*)((nint)node + 81) == 0; _Rootnode = node) {
            vyk(self, *(std.ant._Node**)((nint)node + 8));
            node = *(std.ant._Node**)node;
            delete((void*)_Rootnode);
        }
    }
    /// <summary>
    /// Overlapping move that returns the end of the destination.
    /// </summary>
    internal static unsafe anl** vyq(std.anc* self, anl** _First, anl** _Last, anl** _Ptr) {
        uint byteCount = (uint)(((nint)_Last - (nint)_First >> 2) * 4);
        return (anl**)((nint)memmove((void*)_Ptr, (void*)_First, byteCount) + byteCount);
    }
    internal static unsafe std.anj* vys(std.anj* _Val) {
        return _Val;
    }
    internal static void vyw() {
        jxu = GUID_NULL;
    }
    /// <summary>
    /// Must precede vzi, which copies kaj into kad.
    /// </summary>
    internal static void vzb() {
        kaj = GUID_NULL;
    }
    internal static unsafe void vze() {
        _atexit_m((delegate*<void>)(&vzf));
    }
    internal static unsafe void vzg() {
        _atexit_m((delegate*<void>)(&vzh));
    }
    internal static void vzi() {
        kad = kaj;
    }
    /// <summary>
    /// Slider counterpart of vdj, with the same minus-4 adjustment and a constant 0 result.
    /// </summary>
    internal static unsafe int vzm(CmxwSliderTool* self, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews) {
        CmxwSliderTool* tool;
        aoe* views;
        ImxwToolViewsContainer* viewsContainer;
        views = vzn(outer, toolViews);
        viewsContainer = container;
        tool = (CmxwSliderTool*)((nint)self - 4);
        zyv((CmxwToolViews*)views, (CmxwTool*)tool, viewsContainer);
        *(sbyte**)((nint)views + 128) = (sbyte*)tool;
        return 0;
    }
    internal static unsafe void vzp(aoe* self) {
        *(int*)((nint)self + 132) = 0;
        *(int*)((nint)self + 104) = 0;
    }
    internal static void wbq() {
        kej = GUID_NULL;
    }
    internal static unsafe void wbv() {
        _atexit_m((delegate*<void>)(&wbw));
    }
    internal static unsafe void wbx() {
        _atexit_m((delegate*<void>)(&wby));
    }
    internal static unsafe void wcl(CmxwSliderToolView* self) {
        uob((CmxwBaseViewerView*)self);
    }
    internal static unsafe void wcm(CmxwSliderToolView* self, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 why) {
        uoc((CmxwBaseViewerView*)self, why);
    }
    internal static unsafe NationalInstruments.SignalExpress.Plugins.DataView wcn(CmxwSliderToolView* self) {
        return vik((Microsoft.VisualC.MFC.aiz*)((nint)self + 216));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool wcs(std.aov* self, std.aov* _Right) {
        return (sbyte)((*(int*)self == *(int*)_Right ? 1 : 0) == 0 ? 1 : 0) != 0;
    }
    /// <summary>
    /// Same release-then-clear as vgs.
    /// </summary>
    internal static unsafe void wcu(std.aom* self) {
        if (*(void**)self != null) {
            zse((std._Container_base0*)self);
            delete(*(int*)self);
        }
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
    }
    internal static unsafe void wcv(std.aow* self, aou** _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    internal static unsafe void wcw(std.aoz* self) {
        delete(*(void**)((nint)self + 4));
    }
    internal static unsafe std.aos* wcx(std.aoy._Node* _Pnode) {
        return (std.aos*)((nint)_Pnode + 16);
    }
    internal static unsafe void wcy(std.apb* self) {
        delete(*(void**)((nint)self + 4));
    }
    internal static unsafe std.aoy._Node** wdc(std.aoy._Node* _Pnode) {
        return (std.aoy._Node**)_Pnode;
    }
    internal static unsafe void wdd(std.apf* self, std.aoy._Node* _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    internal static unsafe void wdh(std.apg* self, std.apc._Node* _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    internal static unsafe std.aoy._Node** wdj(std.aoo* self) {
        return (std.aoy._Node**)(*(sbyte**)((nint)self + 4) + 4);
    }
    internal static unsafe sbyte* wdk(std.aoy._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 72);
    }
    internal static unsafe sbyte* wdl(std.aoy._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 73);
    }
    internal static unsafe std.aoy._Node** wdm(std.aoy._Node* _Pnode) {
        return (std.aoy._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.aoy._Node** wdn(std.aoy._Node* _Pnode) {
        return (std.aoy._Node**)((nint)_Pnode + 8);
    }
    internal static unsafe std.apc._Node** wdq(std.aoq* self) {
        return (std.apc._Node**)(*(sbyte**)((nint)self + 4) + 4);
    }
    internal static unsafe sbyte* wdr(std.apc._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 80);
    }
    internal static unsafe sbyte* wds(std.apc._Node* _Pnode) {
        return (sbyte*)((nint)_Pnode + 81);
    }
    internal static unsafe std.apc._Node** wdt(std.apc._Node* _Pnode) {
        return (std.apc._Node**)_Pnode;
    }
    internal static unsafe std.apc._Node** wdu(std.apc._Node* _Pnode) {
        return (std.apc._Node**)((nint)_Pnode + 4);
    }
    internal static unsafe std.apc._Node** wdv(std.apc._Node* _Pnode) {
        return (std.apc._Node**)((nint)_Pnode + 8);
    }
    /// <summary>
    /// Subtree erase for apc nodes, using the offset-81 stop flag.
    /// </summary>
    internal static unsafe void wea(std.aoq* self, std.apc._Node* _Rootnode) {
        std.apc._Node* node;
        for (node = _Rootnode; *(sbyte*)((nint)node + 81) == 0; _Rootnode = node) {
            wea(self, *(std.apc._Node**)((nint)node + 8));
            node = *(std.apc._Node**)node;
            delete((void*)_Rootnode);
        }
    }
    /// <summary>
    /// Overlapping move that returns the end of the destination.
    /// </summary>
    internal static unsafe aou** weg(std.aom* self, aou** _First, aou** _Last, aou** _Ptr) {
        uint byteCount = (uint)(((nint)_Last - (nint)_First >> 2) * 4);
        return (aou**)((nint)memmove((void*)_Ptr, (void*)_First, byteCount) + byteCount);
    }
    internal static unsafe std.aos* wei(std.aos* _Val) {
        return _Val;
    }
    /// <summary>
    /// Must precede wet, which copies kkh into knj.
    /// </summary>
    internal static void wem() {
        kkh = GUID_NULL;
    }
    internal static unsafe void wep() {
        _atexit_m((delegate*<void>)(&weq));
    }
    internal static unsafe void wer() {
        _atexit_m((delegate*<void>)(&wes));
    }
    internal static void wet() {
        knj = kkh;
    }
    /// <summary>
    /// Table counterpart of vdj, with the same minus-4 adjustment and a constant 0 result.
    /// </summary>
    internal static unsafe int wex(CmxwTableDisplayTool* self, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews) {
        CmxwTableDisplayTool* tool;
        apn* views;
        ImxwToolViewsContainer* viewsContainer;
        views = wez(outer, toolViews);
        viewsContainer = container;
        tool = (CmxwTableDisplayTool*)((nint)self - 4);
        zyv((CmxwToolViews*)views, (CmxwTool*)tool, viewsContainer);
        *(sbyte**)((nint)views + 128) = (sbyte*)tool;
        return 0;
    }
    /// <summary>
    /// Zeros offsets 132 and 104 of the table views object.
    /// </summary>
    internal static unsafe void wfb(apn* self) {
        *(int*)((nint)self + 132) = 0;
        *(int*)((nint)self + 104) = 0;
    }
    internal static void whc() {
        kos = GUID_NULL;
    }
    internal static unsafe void whh() {
        _atexit_m((delegate*<void>)(&whi));
    }
    internal static unsafe void whj() {
        _atexit_m((delegate*<void>)(&whk));
    }
    internal static unsafe void whx(CmxwTableDisplayToolView* self) {
        uob((CmxwBaseViewerView*)self);
    }
}

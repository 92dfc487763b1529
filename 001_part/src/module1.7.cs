internal partial class Module1 {
    internal static unsafe void whz(CmxwTableDisplayToolView* d, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 why) {
        uoc((CmxwBaseViewerView*)d, why);
    }
    /// <summary>
    /// The data view is read from the sub-object at offset 216. The same offset is used for the
    /// tank and thermometer views, so those classes must keep this layout.
    /// </summary>
    internal static unsafe NationalInstruments.SignalExpress.Plugins.DataView wia(CmxwTableDisplayToolView* d) {
        return vik((Microsoft.VisualC.MFC.aiz*)((byte*)d + 216));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool wif(std.aqe* d, std.aqe* _Right) {
        return *(int*)d != *(int*)_Right;
    }
    /// <summary>
    /// Frees the buffer only when one was allocated. All three words (start, end and capacity) are
    /// then zeroed, so a second call does nothing and leaves an empty container.
    /// </summary>
    internal static unsafe void wih(std.apv* d) {
        if (*(int*)d != 0) {
            // The container base is cleaned up before the memory is freed.
            zse((std._Container_base0*)d);
            delete(*(int*)d);
        }
        *(int*)d = 0;
        *(int*)((byte*)d + 4) = 0;
        *(int*)((byte*)d + 8) = 0;
    }
    internal static unsafe void wii(std.aqf* d, aqd** _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe void wij(std.aqi* d) {
        delete(*(int*)((byte*)d + 4));
    }
    /// <summary>
    /// In every node the value starts at offset 16, after the three link pointers.
    /// </summary>
    internal static unsafe std.aqb* wik(std.aqh._Node* _Pnode) {
        return (std.aqb*)((byte*)_Pnode + 16);
    }
    internal static unsafe void wil(std.aqk* d) {
        delete(*(int*)((byte*)d + 4));
    }
    internal static unsafe std.aqh._Node** wip(std.aqh._Node* _Pnode) {
        return (std.aqh._Node**)_Pnode;
    }
    internal static unsafe void wiq(std.aqo* d, std.aqh._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe void wiu(std.aqp* d, std.aql._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    /// <summary>
    /// Reads the head node pointer stored at offset 4 of the container and returns the address of
    /// that node's link at offset 4.
    /// </summary>
    internal static unsafe std.aqh._Node** wiw(std.apx* d) {
        return (std.aqh._Node**)(*(int*)((byte*)d + 4) + 4);
    }
    /// <summary>
    /// The two flag bytes sit after this node's value: the byte at offset 72, then the end-node
    /// marker at offset 73.
    /// </summary>
    internal static unsafe sbyte* wix(std.aqh._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 72);
    }
    internal static unsafe sbyte* wiy(std.aqh._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 73);
    }
    internal static unsafe std.aqh._Node** wiz(std.aqh._Node* _Pnode) {
        return (std.aqh._Node**)((byte*)_Pnode + 4);
    }
    internal static unsafe std.aqh._Node** wja(std.aqh._Node* _Pnode) {
        return (std.aqh._Node**)((byte*)_Pnode + 8);
    }
    internal static unsafe std.aql._Node** wjd(std.apz* d) {
        return (std.aql._Node**)(*(int*)((byte*)d + 4) + 4);
    }
    /// <summary>
    /// In this node layout the two flag bytes are at offsets 80 and 81. The byte at 81 is the
    /// end-node marker that the subtree erase checks.
    /// </summary>
    internal static unsafe sbyte* wje(std.aql._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 80);
    }
    internal static unsafe sbyte* wjf(std.aql._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 81);
    }
    internal static unsafe std.aql._Node** wjg(std.aql._Node* _Pnode) {
        return (std.aql._Node**)_Pnode;
    }
    internal static unsafe std.aql._Node** wjh(std.aql._Node* _Pnode) {
        return (std.aql._Node**)((byte*)_Pnode + 4);
    }
    internal static unsafe std.aql._Node** wji(std.aql._Node* _Pnode) {
        return (std.aql._Node**)((byte*)_Pnode + 8);
    }
    /// <summary>
    /// Frees a whole subtree without rebalancing. The right child at offset 8 is freed by
    /// recursion, and the left chain at offset 0 is walked in the loop. The walk stops at a node
    /// whose byte at offset 81 is non-zero, which marks the end node. That node is never freed
    /// here, so the caller keeps ownership of it.
    /// </summary>
    internal static unsafe void wjn(std.apz* d, std.aql._Node* _Rootnode) {
        std.aql._Node* _Pnode = _Rootnode;
        // If the root is already the end node, nothing is freed, so an empty tree is handled.
        if (*((sbyte*)_Rootnode + 81) == 0) {
            do {
                wjn(d, *(std.aql._Node**)((byte*)_Rootnode + 8));
                // The left link is read before the node is deleted, because it cannot be read
                // after the delete.
                _Rootnode = *(std.aql._Node**)_Pnode;
                delete(_Pnode);
                _Pnode = _Rootnode;
            } while (*((sbyte*)_Rootnode + 81) == 0);
        }
    }
    internal static unsafe aqd** wjt(std.apv* d, aqd** _First, aqd** _Last, aqd** _Ptr) {
        // The byte distance is cut down to whole 4-byte pointer slots, so a range whose length is
        // not a multiple of 4 copies only the complete slots. memmove is used because the source
        // and destination ranges may overlap, for example when elements shift inside the same
        // buffer. The return value points just past the last slot written. For 3 pointers, 12
        // bytes are moved and the result is _Ptr + 3.
        uint _Count = ((uint)((byte*)_Last - (byte*)_First) / 4) * 4;
        return (aqd**)((byte*)memmove(_Ptr, _First, _Count) + _Count);
    }
    internal static unsafe std.aqb* wjv(std.aqb* _Val) {
        return _Val;
    }
    internal static void wjz() {
        kut = GUID_NULL;
    }
    /// <summary>
    /// Registers a cleanup routine to run at process exit. Each of these registrations adds one
    /// more exit callback.
    /// </summary>
    internal static unsafe void wkc() {
        _atexit_m((delegate*<void>)&wkd);
    }
    internal static unsafe void wke() {
        _atexit_m((delegate*<void>)&wkf);
    }
    /// <summary>
    /// Copies kut. If this runs before wjz assigns kut, it copies whatever kut holds at that
    /// moment, so the order of these two calls matters.
    /// </summary>
    internal static void wkg() {
        kuo = kut;
    }
    /// <summary>
    /// The incoming pointer is 4 bytes into the tool object, so subtracting 4 gives the start of
    /// the object that the views container is initialised with. The tool pointer is then stored at
    /// offset 128 of the new views object so the view can reach its owning tool. The function
    /// always returns 0.
    /// </summary>
    internal static unsafe int wkk(CmxwTankTool* d, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews) {
        CmxwTankTool* _ActualThis;
        aqw* _TrueThis = wkl(outer, toolViews);
        _ActualThis = (CmxwTankTool*)((byte*)d - 4);
        // The views object must be initialised before the back pointer is written, so it is
        // created and set up first.
        zyv((CmxwToolViews*)_TrueThis, (CmxwTool*)_ActualThis, container);
        *(int*)((byte*)_TrueThis + 128) = (int)_ActualThis;
        return 0;
    }
    /// <summary>
    /// Clears the fields at offsets 132 and 104 but does not free anything. Whatever those fields
    /// pointed to must be owned and released elsewhere.
    /// </summary>
    internal static unsafe void wkn(aqw* d) {
        *(int*)((byte*)d + 132) = 0;
        *(int*)((byte*)d + 104) = 0;
    }
    internal static void wmo() {
        kyt = GUID_NULL;
    }
    internal static unsafe void wmt() {
        _atexit_m((delegate*<void>)&wmu);
    }
    internal static unsafe void wmv() {
        _atexit_m((delegate*<void>)&wmw);
    }
    internal static unsafe void wnk(CmxwTankToolView* d) {
        uob((CmxwBaseViewerView*)d);
    }
    internal static unsafe void wnl(CmxwTankToolView* d, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 why) {
        uoc((CmxwBaseViewerView*)d, why);
    }
    /// <summary>
    /// Reads the data view from offset 216, the same layout as the table display view.
    /// </summary>
    internal static unsafe NationalInstruments.SignalExpress.Plugins.DataView wnm(CmxwTankToolView* d) {
        return vik((Microsoft.VisualC.MFC.aiz*)((byte*)d + 216));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool wnr(std.arn* d, std.arn* _Right) {
        return *(int*)d != *(int*)_Right;
    }
    /// <summary>
    /// Uses the same free-then-zero pattern as the other vector resets. Calling it again on an
    /// already empty container does no harm.
    /// </summary>
    internal static unsafe void wnt(std.are* d) {
        if (*(int*)d != 0) {
            zse((std._Container_base0*)d);
            delete(*(int*)d);
        }
        *(int*)d = 0;
        *(int*)((byte*)d + 4) = 0;
        *(int*)((byte*)d + 8) = 0;
    }
    internal static unsafe void wnu(std.aro* d, arm** _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe void wnv(std.arr* d) {
        delete(*(int*)((byte*)d + 4));
    }
    internal static unsafe std.ark* wnw(std.arq._Node* _Pnode) {
        return (std.ark*)((byte*)_Pnode + 16);
    }
    internal static unsafe void wnx(std.art* d) {
        delete(*(int*)((byte*)d + 4));
    }
    internal static unsafe std.arq._Node** wob(std.arq._Node* _Pnode) {
        return (std.arq._Node**)_Pnode;
    }
    internal static unsafe void woc(std.arx* d, std.arq._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe void wog(std.ary* d, std.aru._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe std.arq._Node** woi(std.arg* d) {
        return (std.arq._Node**)(*(int*)((byte*)d + 4) + 4);
    }
    internal static unsafe sbyte* woj(std.arq._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 72);
    }
    internal static unsafe sbyte* wok(std.arq._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 73);
    }
    internal static unsafe std.arq._Node** wol(std.arq._Node* _Pnode) {
        return (std.arq._Node**)((byte*)_Pnode + 4);
    }
    internal static unsafe std.arq._Node** wom(std.arq._Node* _Pnode) {
        return (std.arq._Node**)((byte*)_Pnode + 8);
    }
    internal static unsafe std.aru._Node** wop(std.ari* d) {
        return (std.aru._Node**)(*(int*)((byte*)d + 4) + 4);
    }
    internal static unsafe sbyte* woq(std.aru._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 80);
    }
    internal static unsafe sbyte* wor(std.aru._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 81);
    }
    internal static unsafe std.aru._Node** wos(std.aru._Node* _Pnode) {
        return (std.aru._Node**)_Pnode;
    }
    internal static unsafe std.aru._Node** wot(std.aru._Node* _Pnode) {
        return (std.aru._Node**)((byte*)_Pnode + 4);
    }
    internal static unsafe std.aru._Node** wou(std.aru._Node* _Pnode) {
        return (std.aru._Node**)((byte*)_Pnode + 8);
    }
    /// <summary>
    /// Works the same way as the subtree erase above: the right side is freed by recursion, the
    /// left side by the loop, and the walk stops at the node flagged at offset 81.
    /// </summary>
    internal static unsafe void woz(std.ari* d, std.aru._Node* _Rootnode) {
        std.aru._Node* _Pnode = _Rootnode;
        if (*((sbyte*)_Rootnode + 81) == 0) {
            do {
                woz(d, *(std.aru._Node**)((byte*)_Rootnode + 8));
                _Rootnode = *(std.aru._Node**)_Pnode;
                delete(_Pnode);
                _Pnode = _Rootnode;
            } while (*((sbyte*)_Rootnode + 81) == 0);
        }
    }
    internal static unsafe arm** wpf(std.are* d, arm** _First, arm** _Last, arm** _Ptr) {
        uint _Count = ((uint)((byte*)_Last - (byte*)_First) / 4) * 4;
        return (arm**)((byte*)memmove(_Ptr, _First, _Count) + _Count);
    }
    internal static unsafe std.ark* wph(std.ark* _Val) {
        return _Val;
    }
    internal static void wpl() {
        lfb = GUID_NULL;
    }
    internal static unsafe void wpo() {
        _atexit_m((delegate*<void>)&wpp);
    }
    internal static unsafe void wpq() {
        _atexit_m((delegate*<void>)&wpr);
    }
    /// <summary>
    /// Copies lfb, so it depends on lfb having been set first.
    /// </summary>
    internal static void wps() {
        lhx = lfb;
    }
    /// <summary>
    /// Adjusts the pointer back by 4 bytes to reach the start of the thermometer tool. The tool is
    /// then recorded at offset 128 of the views object, in the same way as for the tank tool.
    /// </summary>
    internal static unsafe int wpw(CmxwThermometerTool* d, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews) {
        CmxwThermometerTool* _ActualThis;
        asg* _TrueThis = wpx(outer, toolViews);
        _ActualThis = (CmxwThermometerTool*)((byte*)d - 4);
        zyv((CmxwToolViews*)_TrueThis, (CmxwTool*)_ActualThis, container);
        *(int*)((byte*)_TrueThis + 128) = (int)_ActualThis;
        return 0;
    }
    internal static unsafe void wpz(asg* d) {
        *(int*)((byte*)d + 132) = 0;
        *(int*)((byte*)d + 104) = 0;
    }
    internal static void wsa() {
        lje = GUID_NULL;
    }
    internal static unsafe void wsf() {
        _atexit_m((delegate*<void>)&wsg);
    }
    internal static unsafe void wsh() {
        _atexit_m((delegate*<void>)&wsi);
    }
    internal static unsafe void wsv(CmxwThermometerToolView* d) {
        uob((CmxwBaseViewerView*)d);
    }
    internal static unsafe void wsw(CmxwThermometerToolView* d, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 why) {
        uoc((CmxwBaseViewerView*)d, why);
    }
    /// <summary>
    /// Reads the data view from offset 216, the same layout as the table display view.
    /// </summary>
    internal static unsafe NationalInstruments.SignalExpress.Plugins.DataView wsx(CmxwThermometerToolView* d) {
        return vik((Microsoft.VisualC.MFC.aiz*)((byte*)d + 216));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool wtc(std.asy* d, std.asy* _Right) {
        return *(int*)d != *(int*)_Right;
    }
    /// <summary>
    /// Frees the buffer if there is one, then zeros all three words so the container is empty.
    /// </summary>
    internal static unsafe void wte(std.asp* d) {
        if (*(int*)d != 0) {
            zse((std._Container_base0*)d);
            delete(*(int*)d);
        }
        *(int*)d = 0;
        *(int*)((byte*)d + 4) = 0;
        *(int*)((byte*)d + 8) = 0;
    }
    internal static unsafe void wtf(std.asz* d, asx** _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe void wtg(std.atc* d) {
        delete(*(int*)((byte*)d + 4));
    }
    internal static unsafe std.asv* wth(std.atb._Node* _Pnode) {
        return (std.asv*)((byte*)_Pnode + 16);
    }
    internal static unsafe void wti(std.ate* d) {
        delete(*(int*)((byte*)d + 4));
    }
    internal static unsafe std.atb._Node** wtm(std.atb._Node* _Pnode) {
        return (std.atb._Node**)_Pnode;
    }
    internal static unsafe void wtn(std.ati* d, std.atb._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe void wtr(std.atj* d, std.atf._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe std.atb._Node** wtt(std.asr* d) {
        return (std.atb._Node**)(*(int*)((byte*)d + 4) + 4);
    }
    internal static unsafe sbyte* wtu(std.atb._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 72);
    }
    internal static unsafe sbyte* wtv(std.atb._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 73);
    }
    internal static unsafe std.atb._Node** wtw(std.atb._Node* _Pnode) {
        return (std.atb._Node**)((byte*)_Pnode + 4);
    }
    internal static unsafe std.atb._Node** wtx(std.atb._Node* _Pnode) {
        return (std.atb._Node**)((byte*)_Pnode + 8);
    }
    internal static unsafe std.atf._Node** wua(std.ast* d) {
        return (std.atf._Node**)(*(int*)((byte*)d + 4) + 4);
    }
    internal static unsafe sbyte* wub(std.atf._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 80);
    }
    internal static unsafe sbyte* wuc(std.atf._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 81);
    }
    internal static unsafe std.atf._Node** wud(std.atf._Node* _Pnode) {
        return (std.atf._Node**)_Pnode;
    }
    internal static unsafe std.atf._Node** wue(std.atf._Node* _Pnode) {
        return (std.atf._Node**)((byte*)_Pnode + 4);
    }
    internal static unsafe std.atf._Node** wuf(std.atf._Node* _Pnode) {
        return (std.atf._Node**)((byte*)_Pnode + 8);
    }
    /// <summary>
    /// Works the same way as the subtree erase above: the node flagged at offset 81 ends the walk
    /// and is never deleted.
    /// </summary>
    internal static unsafe void wuk(std.ast* d, std.atf._Node* _Rootnode) {
        std.atf._Node* _Pnode = _Rootnode;
        if (*((sbyte*)_Rootnode + 81) == 0) {
            do {
                wuk(d, *(std.atf._Node**)((byte*)_Rootnode + 8));
                _Rootnode = *(std.atf._Node**)_Pnode;
                delete(_Pnode);
                _Pnode = _Rootnode;
            } while (*((sbyte*)_Rootnode + 81) == 0);
        }
    }
    internal static unsafe asx** wuq(std.asp* d, asx** _First, asx** _Last, asx** _Ptr) {
        uint _Count = ((uint)((byte*)_Last - (byte*)_First) / 4) * 4;
        return (asx**)((byte*)memmove(_Ptr, _First, _Count) + _Count);
    }
    internal static unsafe std.asv* wus(std.asv* _Val) {
        return _Val;
    }
    internal static unsafe void wuw(std._Bool_struct* d) {
    }
    internal static void wuy() {
        lqo = GUID_NULL;
    }
    internal static unsafe void wuz() {
        _atexit_m((delegate*<void>)&wva);
    }
    internal static unsafe void wvb() {
        _atexit_m((delegate*<void>)&wvc);
    }
    internal static unsafe void wvd() {
        _atexit_m((delegate*<void>)&wve);
    }
    internal static unsafe void wvf() {
        _atexit_m((delegate*<void>)&wvg);
    }
    internal static unsafe void wvl() {
        _atexit_m((delegate*<void>)&wvm);
    }
    internal static unsafe void wvn() {
        _atexit_m((delegate*<void>)&wvo);
    }
    internal static unsafe int wwc(CmxwViewerIntegratedStyle* d, ImxwUpdateHint* hint) {
        return 0;
    }
    /// <summary>
    /// The cleanup runs on the sub-object 96 bytes into d, not on d itself.
    /// </summary>
    internal static unsafe void wwf(std.aty* d) {
        std.aty* _TrueThis = (std.aty*)((byte*)d + 96);
        wxq(_TrueThis);
        zzd((std.cm*)_TrueThis);
    }
    /// <summary>
    /// Always reports the same fixed view type value and always succeeds.
    /// </summary>
    internal static unsafe int wwi(CmxwFloatingItemView* d, __MIDL___MIDL_itf_MxProviderInterface_0000_0000_0009* viewType) {
        *(int*)viewType = 512;
        return 0;
    }
    /// <summary>
    /// The origin is the first corner, read from offsets 4 and 8. Width and height are absolute
    /// differences, so a rectangle stored with its corners reversed still gives positive sizes. For
    /// example, left 10 and right 4 give cx 6.
    /// </summary>
    internal static unsafe int wwj(CmxwFloatingItemView* d, int* x, int* y, int* cx, int* cy) {
        *x = *(int*)((byte*)d + 4);
        *y = *(int*)((byte*)d + 8);
        *cx = System.Math.Abs(*(int*)((byte*)d + 12) - *(int*)((byte*)d + 4));
        *cy = System.Math.Abs(*(int*)((byte*)d + 16) - *(int*)((byte*)d + 8));
        return 0;
    }
    internal static unsafe void wwp() {
        _atexit_m((delegate*<void>)&wwq);
    }
    internal static unsafe void wwr() {
        _atexit_m((delegate*<void>)&wws);
    }
    internal static void wwt() {
        lpn = wwz();
    }
    internal static unsafe void wxh(CmxwDropBlockPopup* d) {
    }
    internal static unsafe std.aut* wxp(std.aui* d) {
        return (std.aut*)(*(int*)d + 16);
    }
    internal static unsafe std.aux* wxu(std.aup* d) {
        return (std.aux*)(*(int*)d + 16);
    }
    /// <summary>
    /// Frees the buffer if there is one, then zeros all three words so the container is empty.
    /// </summary>
    internal static unsafe void wxz(std.aud* d) {
        if (*(int*)d != 0) {
            zse((std._Container_base0*)d);
            delete(*(int*)d);
        }
        *(int*)d = 0;
        *(int*)((byte*)d + 4) = 0;
        *(int*)((byte*)d + 8) = 0;
    }
    internal static unsafe void wya(std.auy* d, aus** _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe void wyb(std.avb* d) {
        delete(*(int*)((byte*)d + 4));
    }
    internal static unsafe std.auq* wyc(std.ava._Node* _Pnode) {
        return (std.auq*)((byte*)_Pnode + 16);
    }
    internal static unsafe void wyd(std.avd* d) {
        delete(*(int*)((byte*)d + 4));
    }
    /// <summary>
    /// Frees the buffer if there is one, then zeros all three words so the container is empty.
    /// </summary>
    internal static unsafe void wye(std.auk* d) {
        if (*(int*)d != 0) {
            zse((std._Container_base0*)d);
            delete(*(int*)d);
        }
        *(int*)d = 0;
        *(int*)((byte*)d + 4) = 0;
        *(int*)((byte*)d + 8) = 0;
    }
    internal static unsafe void wyf(std.avf* d, auw** _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe void wyg(std.avi* d) {
        delete(*(int*)((byte*)d + 4));
    }
    internal static unsafe std.aub* wyh(std.avh._Node* _Pnode) {
        return (std.aub*)((byte*)_Pnode + 16);
    }
    internal static unsafe void wyi(std.avk* d) {
        delete(*(int*)((byte*)d + 4));
    }
    /// <summary>
    /// Bit 0 at offset 64 marks that this object owns a buffer. Only then is the buffer released,
    /// after the pending data is handled one of two ways. Afterwards the pointers and the count at
    /// offset 60 are reset and the ownership bit is cleared, so a repeated call skips the release.
    /// </summary>
    internal static unsafe void wyk(std.auu* d) {
        if ((*(int*)((byte*)d + 64) & 1) != 0) {
            // Chooses between the two ways of handling pending data, depending on whether the
            // object is currently in the state that zzn reports.
            if (zzn((std.cl*)d) != null) {
                zzq((std.cl*)d);
            } else {
                zzo((std.cl*)d);
            }
            zzk((std.cl*)d);
            delete((void*)zzk((std.cl*)d));
        }
        // These resets always run, even when no buffer was owned, so the object always ends up in
        // the reset state.
        zzp((std.cl*)d, 0, 0, 0);
        zzr((std.cl*)d, 0, 0);
        *(int*)((byte*)d + 60) = 0;
        *(int*)((byte*)d + 64) = *(int*)((byte*)d + 64) & ~1;
    }
    internal static unsafe std.ava._Node** wyq(std.ava._Node* _Pnode) {
        return (std.ava._Node**)_Pnode;
    }
    internal static unsafe void wyr(std.avq* d, std.ava._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe void wyv(std.avr* d, std.ave._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe std.avh._Node** wyz(std.avh._Node* _Pnode) {
        return (std.avh._Node**)_Pnode;
    }
    internal static unsafe void wza(std.avs* d, std.avh._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe void wze(std.avt* d, std.avl._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe std.ava._Node** wzi(std.auf* d) {
        return (std.ava._Node**)(*(int*)((byte*)d + 4) + 4);
    }
    /// <summary>
    /// In this node layout the two flag bytes are at offsets 88 and 89.
    /// </summary>
    internal static unsafe sbyte* wzj(std.ava._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 88);
    }
    internal static unsafe sbyte* wzk(std.ava._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 89);
    }
    internal static unsafe std.ava._Node** wzl(std.ava._Node* _Pnode) {
        return (std.ava._Node**)((byte*)_Pnode + 4);
    }
    internal static unsafe std.ava._Node** wzm(std.ava._Node* _Pnode) {
        return (std.ava._Node**)((byte*)_Pnode + 8);
    }
    internal static unsafe std.ave._Node** wzp(std.auh* d) {
        return (std.ave._Node**)(*(int*)((byte*)d + 4) + 4);
    }
    /// <summary>
    /// In this node layout the two flag bytes are at offsets 112 and 113, matching the marker
    /// offset used by the erase at 551.
    /// </summary>
    internal static unsafe sbyte* wzq(std.ave._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 112);
    }
    internal static unsafe sbyte* wzr(std.ave._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 113);
    }
    internal static unsafe std.ave._Node** wzs(std.ave._Node* _Pnode) {
        return (std.ave._Node**)_Pnode;
    }
    internal static unsafe std.ave._Node** wzt(std.ave._Node* _Pnode) {
        return (std.ave._Node**)((byte*)_Pnode + 4);
    }
    internal static unsafe std.ave._Node** wzu(std.ave._Node* _Pnode) {
        return (std.ave._Node**)((byte*)_Pnode + 8);
    }
    internal static unsafe std.avh._Node** wzv(std.aum* d) {
        return (std.avh._Node**)(*(int*)((byte*)d + 4) + 4);
    }
    internal static unsafe sbyte* wzw(std.avh._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 88);
    }
    internal static unsafe sbyte* wzx(std.avh._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 89);
    }
    internal static unsafe std.avh._Node** wzy(std.avh._Node* _Pnode) {
        return (std.avh._Node**)((byte*)_Pnode + 4);
    }
    internal static unsafe std.avh._Node** wzz(std.avh._Node* _Pnode) {
        return (std.avh._Node**)((byte*)_Pnode + 8);
    }
    internal static unsafe std.avl._Node** xac(std.auo* d) {
        return (std.avl._Node**)(*(int*)((byte*)d + 4) + 4);
    }
    internal static unsafe sbyte* xad(std.avl._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 112);
    }
    internal static unsafe sbyte* xae(std.avl._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 113);
    }
    internal static unsafe std.avl._Node** xaf(std.avl._Node* _Pnode) {
        return (std.avl._Node**)_Pnode;
    }
    internal static unsafe std.avl._Node** xag(std.avl._Node* _Pnode) {
        return (std.avl._Node**)((byte*)_Pnode + 4);
    }
    internal static unsafe std.avl._Node** xah(std.avl._Node* _Pnode) {
        return (std.avl._Node**)((byte*)_Pnode + 8);
    }
    /// <summary>
    /// This node layout is larger, so the end-node flag is at offset 113 instead of 81. The walk
    /// order is the same as the other subtree erases.
    /// </summary>
    internal static unsafe void xam(std.auh* d, std.ave._Node* _Rootnode) {
        std.ave._Node* _Pnode = _Rootnode;
        if (*((sbyte*)_Rootnode + 113) == 0) {
            do {
                xam(d, *(std.ave._Node**)((byte*)_Rootnode + 8));
                _Rootnode = *(std.ave._Node**)_Pnode;
                delete(_Pnode);
                _Pnode = _Rootnode;
            } while (*((sbyte*)_Rootnode + 113) == 0);
        }
    }
    /// <summary>
    /// Uses the end-node flag at offset 113. The right subtree is freed by recursion first, then
    /// the walk moves left.
    /// </summary>
    internal static unsafe void xav(std.auo* d, std.avl._Node* _Rootnode) {
        std.avl._Node* _Pnode = _Rootnode;
        if (*((sbyte*)_Rootnode + 113) == 0) {
            do {
                xav(d, *(std.avl._Node**)((byte*)_Rootnode + 8));
                _Rootnode = *(std.avl._Node**)_Pnode;
                delete(_Pnode);
                _Pnode = _Rootnode;
            } while (*((sbyte*)_Rootnode + 113) == 0);
        }
    }
    internal static unsafe aus** xbn(std.aud* d, aus** _First, aus** _Last, aus** _Ptr) {
        uint _Count = ((uint)((byte*)_Last - (byte*)_First) / 4) * 4;
        return (aus**)((byte*)memmove(_Ptr, _First, _Count) + _Count);
    }
    internal static unsafe auw** xbo(std.auk* d, auw** _First, auw** _Last, auw** _Ptr) {
        uint _Count = ((uint)((byte*)_Last - (byte*)_First) / 4) * 4;
        return (auw**)((byte*)memmove(_Ptr, _First, _Count) + _Count);
    }
    internal static unsafe std.auq* xbr(std.auq* _Val) {
        return _Val;
    }
    internal static unsafe std.aub* xbt(std.aub* _Val) {
        return _Val;
    }
    internal static unsafe int xbz(avy* d, _GUID* iid, void** ppvObject) {
        return umi((CmxFloatingPopupMenu*)d, iid, ppvObject);
    }
    /// <summary>
    /// Always succeeds without writing to h or i, so callers must not rely on those outputs.
    /// </summary>
    internal static unsafe int xca(avy* d, uint e, char** h, uint* i) {
        return 0;
    }
    internal static unsafe int xcf(avz* d, uint e, char** h, uint* i) {
        return 0;
    }
    internal static unsafe void xcq(std.avg* _Alval, std.aub* _Pdest, std.aub* _Src) {
        xcr(_Alval, _Pdest, _Src);
    }
    internal static void xea() {
        lzv = GUID_NULL;
    }
    /// <summary>
    /// Always returns the same fixed status code, whatever reason is passed in.
    /// </summary>
    internal static unsafe int xee(CewbMainViewer* d, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 reason) {
        return 262675;
    }
    internal static void xeh() {
        mbt = GUID_NULL;
    }
    internal static unsafe void xek() {
        _atexit_m((delegate*<void>)&xel);
    }
    internal static unsafe void xem() {
        _atexit_m((delegate*<void>)&xen);
    }
    /// <summary>
    /// Copies mbt, so it depends on mbt having been set first.
    /// </summary>
    internal static void xeo() {
        mdb = mbt;
    }
    internal static void xep() {
        mdq = GUID_NULL;
    }
    internal static unsafe void xeu() {
        _atexit_m((delegate*<void>)&xev);
    }
    internal static unsafe void xew() {
        _atexit_m((delegate*<void>)&xex);
    }
    /// <summary>
    /// Frees the buffer if there is one, then zeros all three words so the container is empty.
    /// </summary>
    internal static unsafe void xfd(std.awq* d) {
        if (*(int*)d != 0) {
            zse((std._Container_base0*)d);
            delete(*(int*)d);
        }
        *(int*)d = 0;
        *(int*)((byte*)d + 4) = 0;
        *(int*)((byte*)d + 8) = 0;
    }
    internal static unsafe void xfe(std.awz* d, awy** _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe void xff(std.axc* d) {
        delete(*(int*)((byte*)d + 4));
    }
    internal static unsafe std.aww* xfg(std.axb._Node* _Pnode) {
        return (std.aww*)((byte*)_Pnode + 16);
    }
    internal static unsafe void xfh(std.axe* d) {
        delete(*(int*)((byte*)d + 4));
    }
    internal static unsafe std.axb._Node** xfk(std.axb._Node* _Pnode) {
        return (std.axb._Node**)_Pnode;
    }
    internal static unsafe void xfl(std.axi* d, std.axb._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe void xfo(std.axj* d, std.axf._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe std.axb._Node** xfq(std.aws* d) {
        return (std.axb._Node**)(*(int*)((byte*)d + 4) + 4);
    }
    internal static unsafe sbyte* xfr(std.axb._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 72);
    }
    internal static unsafe sbyte* xfs(std.axb._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 73);
    }
    internal static unsafe std.axb._Node** xft(std.axb._Node* _Pnode) {
        return (std.axb._Node**)((byte*)_Pnode + 4);
    }
    internal static unsafe std.axb._Node** xfu(std.axb._Node* _Pnode) {
        return (std.axb._Node**)((byte*)_Pnode + 8);
    }
    internal static unsafe std.axf._Node** xfx(std.awu* d) {
        return (std.axf._Node**)(*(int*)((byte*)d + 4) + 4);
    }
    internal static unsafe sbyte* xfy(std.axf._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 80);
    }
    internal static unsafe sbyte* xfz(std.axf._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 81);
    }
    internal static unsafe std.axf._Node** xga(std.axf._Node* _Pnode) {
        return (std.axf._Node**)_Pnode;
    }
    internal static unsafe std.axf._Node** xgb(std.axf._Node* _Pnode) {
        return (std.axf._Node**)((byte*)_Pnode + 4);
    }
    internal static unsafe std.axf._Node** xgc(std.axf._Node* _Pnode) {
        return (std.axf._Node**)((byte*)_Pnode + 8);
    }
    /// <summary>
    /// Uses the end-node flag at offset 81. The right subtree is freed by recursion first, then the
    /// walk moves left.
    /// </summary>
    internal static unsafe void xgh(std.awu* d, std.axf._Node* _Rootnode) {
        std.axf._Node* _Pnode = _Rootnode;
        if (*((sbyte*)_Rootnode + 81) == 0) {
            do {
                xgh(d, *(std.axf._Node**)((byte*)_Rootnode + 8));
                _Rootnode = *(std.axf._Node**)_Pnode;
                delete(_Pnode);
                _Pnode = _Rootnode;
            } while (*((sbyte*)_Rootnode + 81) == 0);
        }
    }
    internal static unsafe awy** xgn(std.awq* d, awy** _First, awy** _Last, awy** _Ptr) {
        uint _Count = ((uint)((byte*)_Last - (byte*)_First) / 4) * 4;
        return (awy**)((byte*)memmove(_Ptr, _First, _Count) + _Count);
    }
    internal static unsafe std.aww* xgp(std.aww* _Val) {
        return _Val;
    }
    internal static void xgr() {
        mgg = GUID_NULL;
    }
    internal static unsafe void xgw() {
        _atexit_m((delegate*<void>)&xgx);
    }
    /// <summary>
    /// Always returns 0, so a failure inside zwo is not reported to the caller.
    /// </summary>
    internal static unsafe int xhd(CmxwDesignerTool* d, IniStream* storage) {
        zwo((CmxwTool*)d, storage);
        return 0;
    }
    /// <summary>
    /// Always returns 0, whatever happens inside zyp.
    /// </summary>
    internal static unsafe int xhe(CmxwDesignerTool* d, IniStream* storage) {
        zyp((CmxwTool*)d, storage);
        return 0;
    }
    /// <summary>
    /// Follows the same 4-byte adjustment and offset-128 back pointer pattern as the other tools,
    /// here for the designer tool.
    /// </summary>
    internal static unsafe int xhf(CmxwDesignerTool* d, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews) {
        CmxwDesignerTool* _ActualThis;
        axn* _TrueThis = xhn(outer, toolViews);
        _ActualThis = (CmxwDesignerTool*)((byte*)d - 4);
        zyv((CmxwToolViews*)_TrueThis, (CmxwTool*)_ActualThis, container);
        *(int*)((byte*)_TrueThis + 128) = (int)_ActualThis;
        return 0;
    }
    /// <summary>
    /// The returned bytes come from the member at offset 56.
    /// </summary>
    internal static unsafe byte[] xhi(CmxwDesignerTool* d) {
        return StateHandleGet((ael*)((byte*)d + 56));
    }
}

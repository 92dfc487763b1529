internal partial class Module1 {
    /// <summary>
    /// Forwards the update reason unchanged to the shared base-view handler. The pointer is cast
    /// with no offset adjustment, so the base view part must start at byte 0 of this view.
    /// </summary>
    internal static unsafe void TableDisplayToolViewOnUpdate(CmxwTableDisplayToolView* d, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 why) {
        BaseViewerViewOnUpdate((CmxwBaseViewerView*)d, why);
    }
    internal static unsafe NationalInstruments.SignalExpress.Plugins.DataView TableDisplayToolViewGetDataView(CmxwTableDisplayToolView* d) {
        // The data-view control host is embedded at byte offset 216 inside the view, and this
        // returns whatever GetDataViewControl yields for it. The tank and thermometer views below
        // use the same offset, so their layouts must agree up to that field.
        return GetDataViewControl((Microsoft.VisualC.MFC.DataViewControlHost*)((byte*)d + 216));
    }
    /// <summary>
    /// Compares only the first 32-bit word of each iterator, which holds its position pointer. Two
    /// iterators at the same element compare equal even if they came from different containers. The
    /// bool is marshalled as a single byte.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AqeIteratorNotEqual(std.aqe* d, std.aqe* _Right) {
        return *(int*)d != *(int*)_Right;
    }
    internal static unsafe void ApvVectorTidy(std.apv* d) {
        // The vector is three 32-bit words: storage pointer at offset 0, then offsets 4 and 8.
        // Only a non-zero storage pointer leads to orphaning and freeing. On an already empty
        // vector the method just writes three zeros again.
        if (*(int*)d != 0) {
            // Iterators are detached before the storage they refer to is deleted.
            ContainerOrphanAll((std._Container_base0*)d);
            delete(*(int*)d);
        }
        *(int*)d = 0;
        *(int*)((byte*)d + 4) = 0;
        *(int*)((byte*)d + 8) = 0;
    }
    internal static unsafe void AqdDeallocate(std.aqf* d, aqd** _Ptr, uint __unnamed001) {
        // Frees the pointer block. The element count in the third argument is ignored, because
        // delete needs no size.
        delete(_Ptr);
    }
    internal static unsafe void AqiFreeHead(std.aqi* d) {
        // Frees the head node whose pointer sits at offset 4. The field is not cleared, so it
        // still holds the freed address and must not be used again after this call.
        delete(*(int*)((byte*)d + 4));
    }
    internal static unsafe std.aqb* AqhNodeValue(std.aqh._Node* _Pnode) {
        // A node starts with links at offsets 0, 4 and 8, and its stored value starts at byte 16.
        // This returns a pointer into the node, not a copy.
        return (std.aqb*)((byte*)_Pnode + 16);
    }
    internal static unsafe void AqkFreeHead(std.aqk* d) {
        delete(*(int*)((byte*)d + 4));
    }
    internal static unsafe std.aqh._Node** AqhNodeLeft(std.aqh._Node* _Pnode) {
        // The left link is at offset 0, so the node address itself is reinterpreted as the
        // left-link slot.
        return (std.aqh._Node**)_Pnode;
    }
    internal static unsafe void AqhNodeDeallocate(std.aqo* d, std.aqh._Node* _Ptr, uint __unnamed001) {
        // The count argument is unused; one node is freed per call.
        delete(_Ptr);
    }
    internal static unsafe void AqlNodeDeallocate(std.aqp* d, std.aql._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe std.aqh._Node** AqhTreeRoot(std.apx* d) {
        // Reads the head-node pointer from offset 4 of the tree, then adds 4 to reach the head's
        // parent slot, where the root is kept. For a head node at 1000 the result is 1004. The add
        // is done on a 32-bit int, so this assumes 32-bit pointers.
        return (std.aqh._Node**)(*(int*)((byte*)d + 4) + 4);
    }
    internal static unsafe sbyte* AqhNodeColor(std.aqh._Node* _Pnode) {
        // Color is the byte at 72 and the nil marker the byte at 73, so in this node type the
        // value occupies bytes 16 through 71.
        return (sbyte*)((byte*)_Pnode + 72);
    }
    internal static unsafe sbyte* AqhNodeIsNil(std.aqh._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 73);
    }
    internal static unsafe std.aqh._Node** AqhNodeParent(std.aqh._Node* _Pnode) {
        // The parent link sits at offset 4, between the left link at 0 and the right link at 8.
        return (std.aqh._Node**)((byte*)_Pnode + 4);
    }
    internal static unsafe std.aqh._Node** AqhNodeRight(std.aqh._Node* _Pnode) {
        return (std.aqh._Node**)((byte*)_Pnode + 8);
    }
    internal static unsafe std.aql._Node** AqlTreeRoot(std.apz* d) {
        return (std.aql._Node**)(*(int*)((byte*)d + 4) + 4);
    }
    internal static unsafe sbyte* AqlNodeColor(std.aql._Node* _Pnode) {
        // This node type has a larger value than the aqh nodes: color at 80, nil marker at 81,
        // value in bytes 16 through 79.
        return (sbyte*)((byte*)_Pnode + 80);
    }
    internal static unsafe sbyte* AqlNodeIsNil(std.aql._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 81);
    }
    internal static unsafe std.aql._Node** AqlNodeLeft(std.aql._Node* _Pnode) {
        return (std.aql._Node**)_Pnode;
    }
    internal static unsafe std.aql._Node** AqlNodeParent(std.aql._Node* _Pnode) {
        return (std.aql._Node**)((byte*)_Pnode + 4);
    }
    internal static unsafe std.aql._Node** AqlNodeRight(std.aql._Node* _Pnode) {
        return (std.aql._Node**)((byte*)_Pnode + 8);
    }
    /// <summary>
    /// Frees a whole subtree without rebalancing. It recurses into each right child and loops down
    /// the left chain, so recursion depth follows right links only. It stops on any node whose byte
    /// at 81 is non-zero, the same marker AqlNodeIsNil exposes. Example: root R with left L and
    /// right X. First X's subtree is erased, then R is deleted, then the loop continues at L and
    /// erases L's right subtree before deleting L.
    /// </summary>
    internal static unsafe void AqlTreeErase(std.apz* d, std.aql._Node* _Rootnode) {
        std.aql._Node* _Pnode = _Rootnode;
        // If the starting node is itself the nil marker, nothing is freed.
        if (*((sbyte*)_Rootnode + 81) == 0) {
            do {
                AqlTreeErase(d, *(std.aql._Node**)((byte*)_Rootnode + 8));
                // The left link is read before the node is deleted, so the freed node is never
                // read afterwards.
                _Rootnode = *(std.aql._Node**)_Pnode;
                delete(_Pnode);
                _Pnode = _Rootnode;
            } while (*((sbyte*)_Rootnode + 81) == 0);
        }
    }
    internal static unsafe aqd** CopyAqdPointers(std.apv* d, aqd** _First, aqd** _Last, aqd** _Ptr) {
        // The byte distance is divided by 4 and multiplied by 4 again, which rounds down to whole
        // 32-bit pointers. Three pointers give 12 bytes, and a stray 13 would also give 12. _First
        // must not be after _Last, or the unsigned length becomes huge. memmove allows the source
        // and target ranges to overlap. The return value is the slot just past the last pointer
        // written, or _Ptr itself when the range is empty.
        uint _Count = ((uint)((byte*)_Last - (byte*)_First) / 4) * 4;
        return (aqd**)((byte*)memmove(_Ptr, _First, _Count) + _Count);
    }
    internal static unsafe std.aqb* AqbUnchecked(std.aqb* _Val) {
        // Identity conversion: the same pointer comes back unchanged.
        return _Val;
    }
    internal static void InitializeTankToolGuid() {
        TankToolGuid = GUID_NULL;
    }
    internal static unsafe void RegisterTankToolExitHandler1() {
        // Only queues TankToolExitHandler1 to run at exit; nothing is torn down here.
        _atexit_m((delegate*<void>)&TankToolExitHandler1);
    }
    internal static unsafe void RegisterTankToolExitHandler2() {
        _atexit_m((delegate*<void>)&TankToolExitHandler2);
    }
    /// <summary>
    /// Copies TankToolGuid. If this runs before InitializeTankToolGuid assigns TankToolGuid, it copies whatever TankToolGuid holds at that
    /// moment, so the order of these two calls matters.
    /// </summary>
    internal static void InitializeTankToolGuidCopy() {
        TankToolGuidCopy = TankToolGuid;
    }
    /// <summary>
    /// Builds the views object through CreateTankToolViews, which also receives outer and the
    /// output slot. It then finds the tool object 4 bytes before d, because d points to a
    /// sub-object inside the tool. After ToolViewsInit, the tool address is stored as a 32-bit int
    /// at offset 128 of the views as a back link. The result is always 0; the outcome of the
    /// creation call is not inspected.
    /// </summary>
    internal static unsafe int TankToolCreateToolViews(CmxwTankTool* d, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews) {
        CmxwTankTool* _ActualThis;
        TankToolViews* views = CreateTankToolViews(outer, toolViews);
        // Stepping back 4 bytes turns the interface pointer into the full tool pointer that
        // ToolViewsInit and the back link expect.
        _ActualThis = (CmxwTankTool*)((byte*)d - 4);
        ToolViewsInit((CmxwToolViews*)views, (CmxwTool*)_ActualThis, container);
        *(int*)((byte*)views + 128) = (int)_ActualThis;
        return 0;
    }
    /// <summary>
    /// Zeroes the 32-bit fields at offsets 132 and 104 of the views object. Nothing is freed, and
    /// the back link at 128 is left as it was.
    /// </summary>
    internal static unsafe void TankToolViewsReset(TankToolViews* d) {
        *(int*)((byte*)d + 132) = 0;
        *(int*)((byte*)d + 104) = 0;
    }
    internal static void InitializeTankToolViewGuid() {
        TankToolViewGuid = GUID_NULL;
    }
    internal static unsafe void RegisterTankToolViewExitHandler1() {
        _atexit_m((delegate*<void>)&TankToolViewExitHandler1);
    }
    internal static unsafe void RegisterTankToolViewExitHandler2() {
        _atexit_m((delegate*<void>)&TankToolViewExitHandler2);
    }
    internal static unsafe void TankToolViewOnInitialUpdate(CmxwTankToolView* d) {
        // Delegates first-time setup entirely to the base viewer view. The cast has no offset, as
        // in the update handler.
        BaseViewerViewOnInitialUpdate((CmxwBaseViewerView*)d);
    }
    internal static unsafe void TankToolViewOnUpdate(CmxwTankToolView* d, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 why) {
        BaseViewerViewOnUpdate((CmxwBaseViewerView*)d, why);
    }
    internal static unsafe NationalInstruments.SignalExpress.Plugins.DataView TankToolViewGetDataView(CmxwTankToolView* d) {
        // Same offset 216 control host as the table display view.
        return GetDataViewControl((Microsoft.VisualC.MFC.DataViewControlHost*)((byte*)d + 216));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ArnIteratorNotEqual(std.arn* d, std.arn* _Right) {
        return *(int*)d != *(int*)_Right;
    }
    /// <summary>
    /// Same three-word reset as ApvVectorTidy: free only when storage is non-zero, then zero
    /// offsets 0, 4 and 8.
    /// </summary>
    internal static unsafe void AreVectorTidy(std.are* d) {
        if (*(int*)d != 0) {
            ContainerOrphanAll((std._Container_base0*)d);
            delete(*(int*)d);
        }
        *(int*)d = 0;
        *(int*)((byte*)d + 4) = 0;
        *(int*)((byte*)d + 8) = 0;
    }
    internal static unsafe void ArmDeallocate(std.aro* d, arm** _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe void ArrFreeHead(std.arr* d) {
        // Frees the head node at offset 4 without clearing the field.
        delete(*(int*)((byte*)d + 4));
    }
    internal static unsafe std.ark* ArqNodeValue(std.arq._Node* _Pnode) {
        // Value at byte 16 of the node, returned by address.
        return (std.ark*)((byte*)_Pnode + 16);
    }
    internal static unsafe void ArtFreeHead(std.art* d) {
        delete(*(int*)((byte*)d + 4));
    }
    internal static unsafe std.arq._Node** ArqNodeLeft(std.arq._Node* _Pnode) {
        return (std.arq._Node**)_Pnode;
    }
    internal static unsafe void ArqNodeDeallocate(std.arx* d, std.arq._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe void AruNodeDeallocate(std.ary* d, std.aru._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe std.arq._Node** ArqTreeRoot(std.arg* d) {
        // Head pointer at offset 4 plus 4 gives the root slot inside the head node, as in
        // AqhTreeRoot.
        return (std.arq._Node**)(*(int*)((byte*)d + 4) + 4);
    }
    internal static unsafe sbyte* ArqNodeColor(std.arq._Node* _Pnode) {
        // Same layout as aqh nodes: color at 72, nil marker at 73.
        return (sbyte*)((byte*)_Pnode + 72);
    }
    internal static unsafe sbyte* ArqNodeIsNil(std.arq._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 73);
    }
    internal static unsafe std.arq._Node** ArqNodeParent(std.arq._Node* _Pnode) {
        return (std.arq._Node**)((byte*)_Pnode + 4);
    }
    internal static unsafe std.arq._Node** ArqNodeRight(std.arq._Node* _Pnode) {
        return (std.arq._Node**)((byte*)_Pnode + 8);
    }
    internal static unsafe std.aru._Node** AruTreeRoot(std.ari* d) {
        return (std.aru._Node**)(*(int*)((byte*)d + 4) + 4);
    }
    internal static unsafe sbyte* AruNodeColor(std.aru._Node* _Pnode) {
        // Same layout as aql nodes: color at 80, nil marker at 81.
        return (sbyte*)((byte*)_Pnode + 80);
    }
    internal static unsafe sbyte* AruNodeIsNil(std.aru._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 81);
    }
    internal static unsafe std.aru._Node** AruNodeLeft(std.aru._Node* _Pnode) {
        return (std.aru._Node**)_Pnode;
    }
    internal static unsafe std.aru._Node** AruNodeParent(std.aru._Node* _Pnode) {
        return (std.aru._Node**)((byte*)_Pnode + 4);
    }
    internal static unsafe std.aru._Node** AruNodeRight(std.aru._Node* _Pnode) {
        return (std.aru._Node**)((byte*)_Pnode + 8);
    }
    /// <summary>
    /// Same right-recursive, left-iterative erase as AqlTreeErase, stopping at nodes whose byte at
    /// 81 is non-zero.
    /// </summary>
    internal static unsafe void AruTreeErase(std.ari* d, std.aru._Node* _Rootnode) {
        std.aru._Node* _Pnode = _Rootnode;
        if (*((sbyte*)_Rootnode + 81) == 0) {
            do {
                AruTreeErase(d, *(std.aru._Node**)((byte*)_Rootnode + 8));
                _Rootnode = *(std.aru._Node**)_Pnode;
                delete(_Pnode);
                _Pnode = _Rootnode;
            } while (*((sbyte*)_Rootnode + 81) == 0);
        }
    }
    internal static unsafe arm** CopyArmPointers(std.are* d, arm** _First, arm** _Last, arm** _Ptr) {
        // Rounds the byte span down to a multiple of 4 and moves it with memmove. It returns the
        // slot just past the copied pointers.
        uint _Count = ((uint)((byte*)_Last - (byte*)_First) / 4) * 4;
        return (arm**)((byte*)memmove(_Ptr, _First, _Count) + _Count);
    }
    internal static unsafe std.ark* ArkUnchecked(std.ark* _Val) {
        return _Val;
    }
    internal static void InitializeThermometerToolGuid() {
        ThermometerToolGuid = GUID_NULL;
    }
    internal static unsafe void RegisterThermometerToolExitHandler1() {
        _atexit_m((delegate*<void>)&ThermometerToolExitHandler1);
    }
    internal static unsafe void RegisterThermometerToolExitHandler2() {
        _atexit_m((delegate*<void>)&ThermometerToolExitHandler2);
    }
    /// <summary>
    /// Copies ThermometerToolGuid, so it depends on ThermometerToolGuid having been set first.
    /// </summary>
    internal static void InitializeThermometerToolGuidCopy() {
        ThermometerToolGuidCopy = ThermometerToolGuid;
    }
    internal static unsafe int ThermometerToolCreateToolViews(CmxwThermometerTool* d, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews) {
        CmxwThermometerTool* _ActualThis;
        ThermometerToolViews* views = CreateThermometerToolViews(outer, toolViews);
        // Same 4-byte adjustment from the interface pointer back to the tool as in the tank tool.
        _ActualThis = (CmxwThermometerTool*)((byte*)d - 4);
        ToolViewsInit((CmxwToolViews*)views, (CmxwTool*)_ActualThis, container);
        *(int*)((byte*)views + 128) = (int)_ActualThis;
        return 0;
    }
    internal static unsafe void ThermometerToolViewsReset(ThermometerToolViews* d) {
        *(int*)((byte*)d + 132) = 0;
        *(int*)((byte*)d + 104) = 0;
    }
    internal static void InitializeThermometerToolViewGuid() {
        ThermometerToolViewGuid = GUID_NULL;
    }
    internal static unsafe void RegisterThermometerToolViewExitHandler1() {
        _atexit_m((delegate*<void>)&ThermometerToolViewExitHandler1);
    }
    internal static unsafe void RegisterThermometerToolViewExitHandler2() {
        _atexit_m((delegate*<void>)&ThermometerToolViewExitHandler2);
    }
    internal static unsafe void ThermometerToolViewOnInitialUpdate(CmxwThermometerToolView* d) {
        BaseViewerViewOnInitialUpdate((CmxwBaseViewerView*)d);
    }
    internal static unsafe void ThermometerToolViewOnUpdate(CmxwThermometerToolView* d, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 why) {
        BaseViewerViewOnUpdate((CmxwBaseViewerView*)d, why);
    }
    internal static unsafe NationalInstruments.SignalExpress.Plugins.DataView ThermometerToolViewGetDataView(CmxwThermometerToolView* d) {
        // Same offset 216 for the control host as the other viewer views.
        return GetDataViewControl((Microsoft.VisualC.MFC.DataViewControlHost*)((byte*)d + 216));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AsyIteratorNotEqual(std.asy* d, std.asy* _Right) {
        return *(int*)d != *(int*)_Right;
    }
    internal static unsafe void AspVectorTidy(std.asp* d) {
        // Same empty-check, orphan, delete and zeroing sequence as the other vector tidies.
        if (*(int*)d != 0) {
            ContainerOrphanAll((std._Container_base0*)d);
            delete(*(int*)d);
        }
        *(int*)d = 0;
        *(int*)((byte*)d + 4) = 0;
        *(int*)((byte*)d + 8) = 0;
    }
    internal static unsafe void AsxDeallocate(std.asz* d, asx** _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe void AtcFreeHead(std.atc* d) {
        delete(*(int*)((byte*)d + 4));
    }
    internal static unsafe std.asv* AtbNodeValue(std.atb._Node* _Pnode) {
        return (std.asv*)((byte*)_Pnode + 16);
    }
    internal static unsafe void AteFreeHead(std.ate* d) {
        delete(*(int*)((byte*)d + 4));
    }
    internal static unsafe std.atb._Node** AtbNodeLeft(std.atb._Node* _Pnode) {
        return (std.atb._Node**)_Pnode;
    }
    internal static unsafe void AtbNodeDeallocate(std.ati* d, std.atb._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe void AtfNodeDeallocate(std.atj* d, std.atf._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe std.atb._Node** AtbTreeRoot(std.asr* d) {
        // Root slot found by adding 4 to the head pointer read from offset 4.
        return (std.atb._Node**)(*(int*)((byte*)d + 4) + 4);
    }
    internal static unsafe sbyte* AtbNodeColor(std.atb._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 72);
    }
    internal static unsafe sbyte* AtbNodeIsNil(std.atb._Node* _Pnode) {
        // Nil marker at 73, directly after the color byte at 72.
        return (sbyte*)((byte*)_Pnode + 73);
    }
    internal static unsafe std.atb._Node** AtbNodeParent(std.atb._Node* _Pnode) {
        return (std.atb._Node**)((byte*)_Pnode + 4);
    }
    internal static unsafe std.atb._Node** AtbNodeRight(std.atb._Node* _Pnode) {
        return (std.atb._Node**)((byte*)_Pnode + 8);
    }
    internal static unsafe std.atf._Node** AtfTreeRoot(std.ast* d) {
        return (std.atf._Node**)(*(int*)((byte*)d + 4) + 4);
    }
    internal static unsafe sbyte* AtfNodeColor(std.atf._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 80);
    }
    internal static unsafe sbyte* AtfNodeIsNil(std.atf._Node* _Pnode) {
        // Nil marker at 81; AtfTreeErase tests this same byte.
        return (sbyte*)((byte*)_Pnode + 81);
    }
    internal static unsafe std.atf._Node** AtfNodeLeft(std.atf._Node* _Pnode) {
        return (std.atf._Node**)_Pnode;
    }
    internal static unsafe std.atf._Node** AtfNodeParent(std.atf._Node* _Pnode) {
        return (std.atf._Node**)((byte*)_Pnode + 4);
    }
    internal static unsafe std.atf._Node** AtfNodeRight(std.atf._Node* _Pnode) {
        return (std.atf._Node**)((byte*)_Pnode + 8);
    }
    /// <summary>
    /// Erases the subtree by recursing on right links at offset 8 and looping over left links at
    /// offset 0. Each left link is read before its node is deleted.
    /// </summary>
    internal static unsafe void AtfTreeErase(std.ast* d, std.atf._Node* _Rootnode) {
        std.atf._Node* _Pnode = _Rootnode;
        if (*((sbyte*)_Rootnode + 81) == 0) {
            do {
                AtfTreeErase(d, *(std.atf._Node**)((byte*)_Rootnode + 8));
                _Rootnode = *(std.atf._Node**)_Pnode;
                delete(_Pnode);
                _Pnode = _Rootnode;
            } while (*((sbyte*)_Rootnode + 81) == 0);
        }
    }
    internal static unsafe asx** CopyAsxPointers(std.asp* d, asx** _First, asx** _Last, asx** _Ptr) {
        // Same rounding to whole 4-byte pointers before the move; _First must not be after _Last.
        uint _Count = ((uint)((byte*)_Last - (byte*)_First) / 4) * 4;
        return (asx**)((byte*)memmove(_Ptr, _First, _Count) + _Count);
    }
    internal static unsafe std.asv* AsvUnchecked(std.asv* _Val) {
        return _Val;
    }
    /// <summary>
    /// Empty body: the argument is not read and nothing changes.
    /// </summary>
    internal static unsafe void wuw(std._Bool_struct* d) {
    }
    internal static void InitializeViewerIntegratedStyleGuid() {
        ViewerIntegratedStyleGuid = GUID_NULL;
    }
    internal static unsafe void RegisterViewerIntegratedStyleExitHandler1() {
        // These six registrations each queue a different handler and are independent of one
        // another. Calling one does not register the others.
        _atexit_m((delegate*<void>)&ViewerIntegratedStyleExitHandler1);
    }
    internal static unsafe void RegisterViewerIntegratedStyleExitHandler2() {
        _atexit_m((delegate*<void>)&ViewerIntegratedStyleExitHandler2);
    }
    internal static unsafe void RegisterViewerIntegratedStyleExitHandler3() {
        _atexit_m((delegate*<void>)&ViewerIntegratedStyleExitHandler3);
    }
    internal static unsafe void RegisterViewerIntegratedStyleExitHandler4() {
        _atexit_m((delegate*<void>)&ViewerIntegratedStyleExitHandler4);
    }
    internal static unsafe void RegisterViewerIntegratedStyleExitHandler5() {
        _atexit_m((delegate*<void>)&ViewerIntegratedStyleExitHandler5);
    }
    internal static unsafe void RegisterViewerIntegratedStyleExitHandler6() {
        _atexit_m((delegate*<void>)&ViewerIntegratedStyleExitHandler6);
    }
    /// <summary>
    /// Reports 0 without reading the hint or the style object, so no state changes on update.
    /// </summary>
    internal static unsafe int ViewerIntegratedStyleUpdate(CmxwViewerIntegratedStyle* d, ImxwUpdateHint* hint) {
        return 0;
    }
    internal static unsafe void AtyStringStreamDestroy(std.aty* d) {
        // The object being torn down starts 96 bytes after d. Its buffer is destroyed before the
        // ios base, so the base is still intact while the buffer is released.
        std.aty* _TrueThis = (std.aty*)((byte*)d + 96);
        AtyStringStreamDestroyBuffer(_TrueThis);
        CmIosBaseDestroy((std.cm*)_TrueThis);
    }
    internal static unsafe int FloatingItemViewGetViewType(CmxwFloatingItemView* d, __MIDL___MIDL_itf_MxProviderInterface_0000_0000_0009* viewType) {
        *(int*)viewType = 512;
        return 0;
    }
    /// <summary>
    /// Offsets 4 and 8 give x and y directly. Width and height are absolute differences against
    /// offsets 12 and 16. Example: 10 at offset 4 and 4 at offset 12 give x = 10 and cx = 6, so the
    /// size is positive even when the corners are reversed, but x and y are not swapped. A
    /// difference that wraps to int.MinValue makes Math.Abs throw OverflowException.
    /// </summary>
    internal static unsafe int FloatingItemViewGetRect(CmxwFloatingItemView* d, int* x, int* y, int* cx, int* cy) {
        *x = *(int*)((byte*)d + 4);
        *y = *(int*)((byte*)d + 8);
        *cx = System.Math.Abs(*(int*)((byte*)d + 12) - *(int*)((byte*)d + 4));
        *cy = System.Math.Abs(*(int*)((byte*)d + 16) - *(int*)((byte*)d + 8));
        return 0;
    }
    internal static unsafe void RegisterFloatingItemViewExitHandler1() {
        _atexit_m((delegate*<void>)&FloatingItemViewExitHandler1);
    }
    internal static unsafe void RegisterFloatingItemViewExitHandler2() {
        _atexit_m((delegate*<void>)&FloatingItemViewExitHandler2);
    }
    internal static void InitializeFloatingItemViewMessage() {
        // Stores whatever RegisterFloatingItemViewMessage returns; this must run before any code
        // reads FloatingItemViewMessage.
        FloatingItemViewMessage = RegisterFloatingItemViewMessage();
    }
    /// <summary>
    /// Empty body; the popup argument is ignored.
    /// </summary>
    internal static unsafe void wxh(CmxwDropBlockPopup* d) {
    }
    internal static unsafe std.aut* wxp(std.aui* d) {
        // Reads the first 32-bit word of d as a node address and adds 16, the value offset used by
        // the NodeValue helpers. It returns the address of the value in the node d points at.
        return (std.aut*)(*(int*)d + 16);
    }
    internal static unsafe std.aux* wxu(std.aup* d) {
        // Same pattern as wxp: first word of d plus 16, typed as a different value pointer.
        return (std.aux*)(*(int*)d + 16);
    }
    internal static unsafe void AudVectorTidy(std.aud* d) {
        // Same guarded free and three-word reset as the other vector tidies.
        if (*(int*)d != 0) {
            ContainerOrphanAll((std._Container_base0*)d);
            delete(*(int*)d);
        }
        *(int*)d = 0;
        *(int*)((byte*)d + 4) = 0;
        *(int*)((byte*)d + 8) = 0;
    }
    internal static unsafe void AusDeallocate(std.auy* d, aus** _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe void AvbFreeHead(std.avb* d) {
        delete(*(int*)((byte*)d + 4));
    }
    internal static unsafe std.auq* AvaNodeValue(std.ava._Node* _Pnode) {
        // The value starts at byte 16 of this node type too.
        return (std.auq*)((byte*)_Pnode + 16);
    }
    internal static unsafe void AvdFreeHead(std.avd* d) {
        delete(*(int*)((byte*)d + 4));
    }
    internal static unsafe void AukVectorTidy(std.auk* d) {
        // A second vector type with the identical tidy sequence.
        if (*(int*)d != 0) {
            ContainerOrphanAll((std._Container_base0*)d);
            delete(*(int*)d);
        }
        *(int*)d = 0;
        *(int*)((byte*)d + 4) = 0;
        *(int*)((byte*)d + 8) = 0;
    }
    internal static unsafe void AuwDeallocate(std.avf* d, auw** _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe void AviFreeHead(std.avi* d) {
        delete(*(int*)((byte*)d + 4));
    }
    internal static unsafe std.aub* AvhNodeValue(std.avh._Node* _Pnode) {
        // Value at byte 16, returned by address.
        return (std.aub*)((byte*)_Pnode + 16);
    }
    internal static unsafe void AvkFreeHead(std.avk* d) {
        delete(*(int*)((byte*)d + 4));
    }
    internal static unsafe void AuuStringBufferTidy(std.auu* d) {
        // Bit 0 of the 32-bit flags word at offset 64 guards the release. Only when it is set is
        // the block starting at ClBufferEback deleted.
        if ((*(int*)((byte*)d + 64) & 1) != 0) {
            // Chooses between the two ways of handling pending data, depending on whether the
            // object is currently in the state that ClBufferPptr reports.
            if (ClBufferPptr((std.cl*)d) != null) {
                ClBufferEpptr((std.cl*)d);
            } else {
                ClBufferEgptr((std.cl*)d);
            }
            ClBufferEback((std.cl*)d);
            // The block deleted is the one whose start Eback reports. This must happen before the
            // get and put pointers are cleared below, or its address would be lost.
            delete((void*)ClBufferEback((std.cl*)d));
        }
        // The get and put areas are emptied after the delete so no pointer refers to the freed
        // block. Offset 60 is then zeroed and bit 0 cleared, so a second call skips the delete.
        ClBufferSetg((std.cl*)d, 0, 0, 0);
        ClBufferSetp((std.cl*)d, 0, 0);
        *(int*)((byte*)d + 60) = 0;
        *(int*)((byte*)d + 64) = *(int*)((byte*)d + 64) & ~1;
    }
    internal static unsafe std.ava._Node** AvaNodeLeft(std.ava._Node* _Pnode) {
        return (std.ava._Node**)_Pnode;
    }
    internal static unsafe void AvaNodeDeallocate(std.avq* d, std.ava._Node* _Ptr, uint __unnamed001) {
        // One node freed; the count argument is unused.
        delete(_Ptr);
    }
    internal static unsafe void AveNodeDeallocate(std.avr* d, std.ave._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe std.avh._Node** AvhNodeLeft(std.avh._Node* _Pnode) {
        return (std.avh._Node**)_Pnode;
    }
    internal static unsafe void AvhNodeDeallocate(std.avs* d, std.avh._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe void AvlNodeDeallocate(std.avt* d, std.avl._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe std.ava._Node** AvaTreeRoot(std.auf* d) {
        // Root slot at head pointer plus 4, as with the other trees.
        return (std.ava._Node**)(*(int*)((byte*)d + 4) + 4);
    }
    internal static unsafe sbyte* AvaNodeColor(std.ava._Node* _Pnode) {
        // Color at 88 and nil marker at 89, so the value spans bytes 16 through 87.
        return (sbyte*)((byte*)_Pnode + 88);
    }
    internal static unsafe sbyte* AvaNodeIsNil(std.ava._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 89);
    }
    internal static unsafe std.ava._Node** AvaNodeParent(std.ava._Node* _Pnode) {
        return (std.ava._Node**)((byte*)_Pnode + 4);
    }
    internal static unsafe std.ava._Node** AvaNodeRight(std.ava._Node* _Pnode) {
        return (std.ava._Node**)((byte*)_Pnode + 8);
    }
    internal static unsafe std.ave._Node** AveTreeRoot(std.auh* d) {
        // The head pointer read from offset 4, plus 4, gives this tree's root slot.
        return (std.ave._Node**)(*(int*)((byte*)d + 4) + 4);
    }
    /// <summary>
    /// In this node layout the two flag bytes are at offsets 112 and 113, matching the marker
    /// offset used by AveTreeErase.
    /// </summary>
    internal static unsafe sbyte* AveNodeColor(std.ave._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 112);
    }
    internal static unsafe sbyte* AveNodeIsNil(std.ave._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 113);
    }
    internal static unsafe std.ave._Node** AveNodeLeft(std.ave._Node* _Pnode) {
        return (std.ave._Node**)_Pnode;
    }
    internal static unsafe std.ave._Node** AveNodeParent(std.ave._Node* _Pnode) {
        return (std.ave._Node**)((byte*)_Pnode + 4);
    }
    internal static unsafe std.ave._Node** AveNodeRight(std.ave._Node* _Pnode) {
        return (std.ave._Node**)((byte*)_Pnode + 8);
    }
    internal static unsafe std.avh._Node** AvhTreeRoot(std.aum* d) {
        // Same root lookup as the other trees.
        return (std.avh._Node**)(*(int*)((byte*)d + 4) + 4);
    }
    internal static unsafe sbyte* AvhNodeColor(std.avh._Node* _Pnode) {
        // Same 88/89 flag layout as ava nodes.
        return (sbyte*)((byte*)_Pnode + 88);
    }
    internal static unsafe sbyte* AvhNodeIsNil(std.avh._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 89);
    }
    internal static unsafe std.avh._Node** AvhNodeParent(std.avh._Node* _Pnode) {
        return (std.avh._Node**)((byte*)_Pnode + 4);
    }
    internal static unsafe std.avh._Node** AvhNodeRight(std.avh._Node* _Pnode) {
        return (std.avh._Node**)((byte*)_Pnode + 8);
    }
    internal static unsafe std.avl._Node** AvlTreeRoot(std.auo* d) {
        return (std.avl._Node**)(*(int*)((byte*)d + 4) + 4);
    }
    internal static unsafe sbyte* AvlNodeColor(std.avl._Node* _Pnode) {
        // Same 112/113 flag layout as ave nodes.
        return (sbyte*)((byte*)_Pnode + 112);
    }
    internal static unsafe sbyte* AvlNodeIsNil(std.avl._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 113);
    }
    internal static unsafe std.avl._Node** AvlNodeLeft(std.avl._Node* _Pnode) {
        return (std.avl._Node**)_Pnode;
    }
    internal static unsafe std.avl._Node** AvlNodeParent(std.avl._Node* _Pnode) {
        return (std.avl._Node**)((byte*)_Pnode + 4);
    }
    internal static unsafe std.avl._Node** AvlNodeRight(std.avl._Node* _Pnode) {
        return (std.avl._Node**)((byte*)_Pnode + 8);
    }
    /// <summary>
    /// Same erase walk as AqlTreeErase, but the stop marker is the byte at 113, matching
    /// AveNodeIsNil.
    /// </summary>
    internal static unsafe void AveTreeErase(std.auh* d, std.ave._Node* _Rootnode) {
        std.ave._Node* _Pnode = _Rootnode;
        if (*((sbyte*)_Rootnode + 113) == 0) {
            do {
                AveTreeErase(d, *(std.ave._Node**)((byte*)_Rootnode + 8));
                _Rootnode = *(std.ave._Node**)_Pnode;
                delete(_Pnode);
                _Pnode = _Rootnode;
            } while (*((sbyte*)_Rootnode + 113) == 0);
        }
    }
    /// <summary>
    /// Identical walk to AveTreeErase on avl nodes, using the same 113 marker.
    /// </summary>
    internal static unsafe void AvlTreeErase(std.auo* d, std.avl._Node* _Rootnode) {
        std.avl._Node* _Pnode = _Rootnode;
        if (*((sbyte*)_Rootnode + 113) == 0) {
            do {
                AvlTreeErase(d, *(std.avl._Node**)((byte*)_Rootnode + 8));
                _Rootnode = *(std.avl._Node**)_Pnode;
                delete(_Pnode);
                _Pnode = _Rootnode;
            } while (*((sbyte*)_Rootnode + 113) == 0);
        }
    }
    internal static unsafe aus** CopyAusPointers(std.aud* d, aus** _First, aus** _Last, aus** _Ptr) {
        // Byte span rounded down to whole 4-byte pointers and moved with memmove. Returns the slot
        // after the last pointer written.
        uint _Count = ((uint)((byte*)_Last - (byte*)_First) / 4) * 4;
        return (aus**)((byte*)memmove(_Ptr, _First, _Count) + _Count);
    }
    internal static unsafe auw** CopyAuwPointers(std.auk* d, auw** _First, auw** _Last, auw** _Ptr) {
        // Same copy as CopyAusPointers, for the second pointer-vector type.
        uint _Count = ((uint)((byte*)_Last - (byte*)_First) / 4) * 4;
        return (auw**)((byte*)memmove(_Ptr, _First, _Count) + _Count);
    }
    internal static unsafe std.auq* AuqUnchecked(std.auq* _Val) {
        return _Val;
    }
    internal static unsafe std.aub* AubUnchecked(std.aub* _Val) {
        return _Val;
    }
    internal static unsafe int AvyPopupMenuQueryInterface(avy* d, _GUID* iid, void** ppvObject) {
        // Forwards to the floating popup menu's QueryInterface with no offset adjustment, so that
        // object must begin at d.
        return FloatingPopupMenuQueryInterface((CmxFloatingPopupMenu*)d, iid, ppvObject);
    }
    internal static unsafe int AvyPopupMenuGetItemText(avy* d, uint e, char** h, uint* i) {
        // Returns 0 without writing *h or *i, so callers get back whatever those outputs held
        // before.
        return 0;
    }
    internal static unsafe int AvzPopupMenuGetItemText(avz* d, uint e, char** h, uint* i) {
        // Same as the avy variant: 0 is returned and no output is written.
        return 0;
    }
    internal static unsafe void AubConstruct(std.avg* _Alval, std.aub* _Pdest, std.aub* _Src) {
        // Passes all three arguments straight to AubCopyConstruct, so construction here is always
        // a copy of _Src.
        AubCopyConstruct(_Alval, _Pdest, _Src);
    }
    internal static void InitializeGuidLzv() {
        lzv = GUID_NULL;
    }
    internal static unsafe int xee(CewbMainViewer* d, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 reason) {
        // Returns the fixed value 262675 whatever the reason argument or viewer state.
        return 262675;
    }
    internal static void InitializeGuidMbt() {
        mbt = GUID_NULL;
    }
    internal static unsafe void xek() {
        // Queues xel for exit; xem does the same for xen.
        _atexit_m((delegate*<void>)&xel);
    }
    internal static unsafe void xem() {
        _atexit_m((delegate*<void>)&xen);
    }
    internal static void InitializeGuidMdb() {
        // Copies mbt, so InitializeGuidMbt must run first or mdb gets mbt's earlier value.
        mdb = mbt;
    }
    internal static void InitializeGuidMdq() {
        mdq = GUID_NULL;
    }
    internal static unsafe void xeu() {
        _atexit_m((delegate*<void>)&xev);
    }
    internal static unsafe void xew() {
        _atexit_m((delegate*<void>)&xex);
    }
    internal static unsafe void AwqVectorTidy(std.awq* d) {
        // Same guarded free and zeroing of the three words at offsets 0, 4 and 8.
        if (*(int*)d != 0) {
            ContainerOrphanAll((std._Container_base0*)d);
            delete(*(int*)d);
        }
        *(int*)d = 0;
        *(int*)((byte*)d + 4) = 0;
        *(int*)((byte*)d + 8) = 0;
    }
    internal static unsafe void AwyDeallocate(std.awz* d, awy** _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe void AxcFreeHead(std.axc* d) {
        delete(*(int*)((byte*)d + 4));
    }
    internal static unsafe std.aww* AxbNodeValue(std.axb._Node* _Pnode) {
        return (std.aww*)((byte*)_Pnode + 16);
    }
    internal static unsafe void AxeFreeHead(std.axe* d) {
        delete(*(int*)((byte*)d + 4));
    }
    internal static unsafe std.axb._Node** AxbNodeLeft(std.axb._Node* _Pnode) {
        return (std.axb._Node**)_Pnode;
    }
    internal static unsafe void AxbNodeDeallocate(std.axi* d, std.axb._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe void AxfNodeDeallocate(std.axj* d, std.axf._Node* _Ptr, uint __unnamed001) {
        delete(_Ptr);
    }
    internal static unsafe std.axb._Node** AxbTreeRoot(std.aws* d) {
        // Root slot at head pointer plus 4.
        return (std.axb._Node**)(*(int*)((byte*)d + 4) + 4);
    }
    internal static unsafe sbyte* AxbNodeColor(std.axb._Node* _Pnode) {
        // 72/73 flag layout, as with aqh nodes.
        return (sbyte*)((byte*)_Pnode + 72);
    }
    internal static unsafe sbyte* AxbNodeIsNil(std.axb._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 73);
    }
    internal static unsafe std.axb._Node** AxbNodeParent(std.axb._Node* _Pnode) {
        return (std.axb._Node**)((byte*)_Pnode + 4);
    }
    internal static unsafe std.axb._Node** AxbNodeRight(std.axb._Node* _Pnode) {
        return (std.axb._Node**)((byte*)_Pnode + 8);
    }
    internal static unsafe std.axf._Node** AxfTreeRoot(std.awu* d) {
        return (std.axf._Node**)(*(int*)((byte*)d + 4) + 4);
    }
    internal static unsafe sbyte* AxfNodeColor(std.axf._Node* _Pnode) {
        // 80/81 flag layout, as with aql nodes.
        return (sbyte*)((byte*)_Pnode + 80);
    }
    internal static unsafe sbyte* AxfNodeIsNil(std.axf._Node* _Pnode) {
        return (sbyte*)((byte*)_Pnode + 81);
    }
    internal static unsafe std.axf._Node** AxfNodeLeft(std.axf._Node* _Pnode) {
        return (std.axf._Node**)_Pnode;
    }
    internal static unsafe std.axf._Node** AxfNodeParent(std.axf._Node* _Pnode) {
        return (std.axf._Node**)((byte*)_Pnode + 4);
    }
    internal static unsafe std.axf._Node** AxfNodeRight(std.axf._Node* _Pnode) {
        return (std.axf._Node**)((byte*)_Pnode + 8);
    }
    /// <summary>
    /// Same erase walk as AqlTreeErase, stopping on a non-zero byte at 81.
    /// </summary>
    internal static unsafe void AxfTreeErase(std.awu* d, std.axf._Node* _Rootnode) {
        std.axf._Node* _Pnode = _Rootnode;
        if (*((sbyte*)_Rootnode + 81) == 0) {
            do {
                AxfTreeErase(d, *(std.axf._Node**)((byte*)_Rootnode + 8));
                _Rootnode = *(std.axf._Node**)_Pnode;
                delete(_Pnode);
                _Pnode = _Rootnode;
            } while (*((sbyte*)_Rootnode + 81) == 0);
        }
    }
    internal static unsafe awy** CopyAwyPointers(std.awq* d, awy** _First, awy** _Last, awy** _Ptr) {
        // Rounds the span to whole pointers, moves it with memmove, and returns the end of the
        // destination range.
        uint _Count = ((uint)((byte*)_Last - (byte*)_First) / 4) * 4;
        return (awy**)((byte*)memmove(_Ptr, _First, _Count) + _Count);
    }
    internal static unsafe std.aww* AwwUnchecked(std.aww* _Val) {
        return _Val;
    }
    internal static void InitializeDesignerToolGuid() {
        DesignerToolGuid = GUID_NULL;
    }
    internal static unsafe void RegisterDesignerToolExitHandler() {
        // Only one exit handler is registered for the designer tool, unlike the tank and
        // thermometer tools.
        _atexit_m((delegate*<void>)&DesignerToolExitHandler1);
    }
    /// <summary>
    /// Always returns 0, so a failure inside ToolSaveState is not reported to the caller.
    /// </summary>
    internal static unsafe int DesignerToolSaveState(CmxwDesignerTool* d, IniStream* storage) {
        ToolSaveState((CmxwTool*)d, storage);
        return 0;
    }
    /// <summary>
    /// Always returns 0, whatever happens inside ToolSaveAllState.
    /// </summary>
    internal static unsafe int DesignerToolSaveAllState(CmxwDesignerTool* d, IniStream* storage) {
        ToolSaveAllState((CmxwTool*)d, storage);
        return 0;
    }
    /// <summary>
    /// Same creation sequence as TankToolCreateToolViews: create the views, step back 4 bytes to
    /// the tool, initialise, then store the back link at offset 128. It always returns 0.
    /// </summary>
    internal static unsafe int DesignerToolCreateToolViews(CmxwDesignerTool* d, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews) {
        CmxwDesignerTool* _ActualThis;
        DesignerToolViews* views = CreateDesignerToolViews(outer, toolViews);
        _ActualThis = (CmxwDesignerTool*)((byte*)d - 4);
        ToolViewsInit((CmxwToolViews*)views, (CmxwTool*)_ActualThis, container);
        *(int*)((byte*)views + 128) = (int)_ActualThis;
        return 0;
    }
    internal static unsafe byte[] DesignerToolGetState(CmxwDesignerTool* d) {
        // The state handle is embedded at byte offset 56 of the tool. The byte array comes
        // straight from StateHandleGet.
        return StateHandleGet((ToolStateHandle*)((byte*)d + 56));
    }
}

/*
 * Provides native-layout helpers behind the base viewer tool, the data view tool and their views,
 * working on raw memory through fixed byte offsets and 32-bit pointer casts. Tool and view entry
 * points shift the incoming pointer by a fixed offset to reach a shared helper or the owning
 * object, then forward the call, often returning 0 whatever the callee reports. The trees keep
 * their root in the parent slot of a head node reached through self+4. A TreeRoot lookup therefore
 * has to come before a FreeHead deletes that head, and the TreeErase routines free nodes until
 * they reach one whose flag byte is non-zero. Managed byte arrays and delegates live in GCHandle
 * slots, which need Create before Set or Get and are zeroed by Free.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using NationalInstruments.SignalExpress.Plugins;

internal partial class Module1
{
    /// <summary>
    /// Frees each node of the subtree under _Rootnode whose byte at offset 29 is zero; a node with
    /// a non-zero byte there is the sentinel and is not deleted. Right subtrees (link at offset 8)
    /// are handled by recursion and left links (offset 0) by the loop, so recursion depth follows
    /// right-link chains only. Example: root A has left child B and sentinels below both. Erasing
    /// A's right returns at once, q becomes B and A is deleted. B is then processed the same way,
    /// and the loop ends at B's left sentinel.
    /// </summary>
    internal unsafe static void AdtTreeErase(std.adh* self, std.adt._Node* _Rootnode)
    {
        std.adt._Node* q = _Rootnode;
        // The flag is tested on the argument first; inside the loop the same flag is tested on q,
        // which by then is the next left node.
        if ((sbyte)*(byte*)((uint)_Rootnode + 29u) == 0)
        {
            do
            {
                Module1.AdtTreeErase(self, (std.adt._Node*)*((uint*)q + 2));
                // The left link is copied into q before delete frees the node that holds it;
                // reading it after the delete would touch freed memory.
                q = (std.adt._Node*)*(uint*)q;
                delete((void*)_Rootnode);
                _Rootnode = q;
            }
            while ((sbyte)*(byte*)((uint)q + 29u) == 0);
        }
    }

    internal unsafe static std.adt._Node** AdtTreeRoot(std.adh* self)
    {
        // Reads the head-node pointer stored at self+4 and returns the address of that node's
        // field at offset 4, the offset the Parent accessors use, so the root lives in the head's
        // parent slot. Because it dereferences the head, it must not run after AdtTreeFreeHead.
        return (std.adt._Node**)(*(int*)((byte*)self + 4) + 4);
    }

    internal unsafe static void AdtTreeFreeHead(std.adu* self)
    {
        // Deletes the head held at self+4 without clearing the field; nodes reached through it
        // have to be erased first, and self+4 must not be used afterwards.
        delete((void*)*(int*)((uint)self + 4));
    }

    internal unsafe static std.adm._Node** AdmNodeLeft(std.adm._Node* _Pnode)
    {
        // The left link is the node's first field, so the node's own address is returned, cast to
        // a pointer-to-pointer.
        return (std.adm._Node**)_Pnode;
    }

    internal unsafe static void AdmNodeDeallocate(std.adw* self, std.adm._Node* _Ptr, uint __unnamed001)
    {
        // The element count is ignored; the whole block is released with delete.
        delete((void*)_Ptr);
    }

    internal unsafe static void AdqNodeDeallocate(std.adx* self, std.adq._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal unsafe static sbyte* AdtNodeIsNil(std.adt._Node* _Pnode)
    {
        // Returns the address rather than the value, so callers can both read and write the flag
        // byte.
        return (sbyte*)((uint)_Pnode + 29u);
    }

    internal unsafe static std.adt._Node** AdtNodeLeft(std.adt._Node* _Pnode)
    {
        // Layout used by the Adt accessors: left link at 0, parent at 4, right at 8, the byte
        // AdtNodeColor addresses at 28, and the flag byte at 29 that AdtTreeErase tests.
        return (std.adt._Node**)_Pnode;
    }

    internal unsafe static std.adt._Node** AdtNodeParent(std.adt._Node* _Pnode)
    {
        return (std.adt._Node**)((uint)_Pnode + 4u);
    }

    internal unsafe static std.adt._Node** AdtNodeRight(std.adt._Node* _Pnode)
    {
        return (std.adt._Node**)((uint)_Pnode + 8u);
    }

    internal unsafe static void AdtNodeDeallocate(std.ady* self, std.adt._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal unsafe static std.adm._Node** AdmTreeRoot(std.acz* self)
    {
        // Same head-parent lookup as AdtTreeRoot; the head pointer sits at self+4.
        return (std.adm._Node**)(*(int*)((byte*)self + 4) + 4);
    }

    internal unsafe static sbyte* AdmNodeColor(std.adm._Node* _Pnode)
    {
        // Adm nodes keep the same 0/4/8 link layout, with the byte named Color at 88 and the flag
        // byte at 89.
        return (sbyte*)((uint)_Pnode + 88u);
    }

    internal unsafe static sbyte* AdmNodeIsNil(std.adm._Node* _Pnode)
    {
        return (sbyte*)((uint)_Pnode + 89u);
    }

    internal unsafe static std.adm._Node** AdmNodeParent(std.adm._Node* _Pnode)
    {
        return (std.adm._Node**)((uint)_Pnode + 4u);
    }

    internal unsafe static std.adm._Node** AdmNodeRight(std.adm._Node* _Pnode)
    {
        return (std.adm._Node**)((uint)_Pnode + 8u);
    }

    internal unsafe static std.adq._Node** AdqTreeRoot(std.adb* self)
    {
        return (std.adq._Node**)(*(int*)((byte*)self + 4) + 4);
    }

    internal unsafe static sbyte* AdqNodeColor(std.adq._Node* _Pnode)
    {
        // Adq nodes keep the 0/4/8 links, with the Color byte at 112 and the flag byte at 113.
        return (sbyte*)((uint)_Pnode + 112u);
    }

    internal unsafe static sbyte* AdqNodeIsNil(std.adq._Node* _Pnode)
    {
        return (sbyte*)((uint)_Pnode + 113u);
    }

    internal unsafe static std.adq._Node** AdqNodeLeft(std.adq._Node* _Pnode)
    {
        return (std.adq._Node**)_Pnode;
    }

    internal unsafe static std.adq._Node** AdqNodeParent(std.adq._Node* _Pnode)
    {
        return (std.adq._Node**)((uint)_Pnode + 4u);
    }

    internal unsafe static std.adq._Node** AdqNodeRight(std.adq._Node* _Pnode)
    {
        return (std.adq._Node**)((uint)_Pnode + 8u);
    }

    internal unsafe static sbyte* AdtNodeColor(std.adt._Node* _Pnode)
    {
        return (sbyte*)((uint)_Pnode + 28u);
    }

    /// <summary>
    /// Same walk as AdtTreeErase, but the stop flag is the byte at offset 113 that AdqNodeIsNil
    /// addresses.
    /// </summary>
    internal unsafe static void AdqTreeErase(std.adb* self, std.adq._Node* _Rootnode)
    {
        std.adq._Node* q = _Rootnode;
        if ((sbyte)*(byte*)((uint)_Rootnode + 113u) == 0)
        {
            do
            {
                Module1.AdqTreeErase(self, (std.adq._Node*)*((uint*)q + 2));
                q = (std.adq._Node*)*(uint*)q;
                delete((void*)_Rootnode);
                _Rootnode = q;
            }
            while ((sbyte)*(byte*)((uint)q + 113u) == 0);
        }
    }

    internal unsafe static acy** CopyAcyPointers(std.acw* self, acy** _First, acy** _Last, acy** _Ptr)
    {
        // The byte count is the pointer distance rounded down to whole 4-byte elements. Example:
        // _First at 0x1000 and _Last at 0x100C give 12 >> 2 = 3 elements, i.e. 12 bytes. Equal
        // pointers move nothing and _Ptr comes back unchanged.
        uint operand = (uint)((((int)_Last - (int)_First) >> 2) * 4);
        // memmove copes with overlapping source and destination. The result is one past the last
        // element written at the destination.
        return (acy**)((uint)memmove((void*)_Ptr, (void*)_First, operand) + operand);
    }

    internal unsafe static std.acq* AcqUnchecked(std.acq* _Val)
    {
        // Identity: the pointer comes back exactly as passed.
        return _Val;
    }

    internal unsafe static void AcqConstruct(std.adl* _Alval, std.acq* _Pdest, std.acq* _Src)
    {
        // Forwards all three arguments to AcqCopyConstruct.
        AcqCopyConstruct(_Alval, _Pdest, _Src);
    }

    internal static void InitializeGuidHkw()
    {
        hkw = GUID_NULL;
    }

    /// <summary>
    /// Saves the shared tool state and reports success (0) no matter what ToolSaveState does.
    /// </summary>
    internal unsafe static int BaseViewerToolSaveState(CmxwBaseViewerTool* self, IniStream* storage)
    {
        ToolSaveState((CmxwTool*)self, storage);
        return 0;
    }

    internal unsafe static int BaseViewerToolGetItemList(CmxwBaseViewerTool* self, int recursive, int includeGroups, ImxwEData*** data, uint* count)
    {
        // Forwards to the shared helper 4 bytes into self and returns the helper's code unchanged.
        return SharedViewerHelperGetItemList((CewbSharedViewerHelper*)((byte*)self + 4), recursive, includeGroups, data, count);
    }

    internal unsafe static int BaseViewerToolGetBookmarkList(CmxwBaseViewerTool* self, ImxwEData** data, uint count)
    {
        // The bookmark list is read through zxb on the helper at self+4, and its result is passed
        // back as is.
        return zxb((CewbSharedViewerHelper*)((byte*)self + 4), data, count);
    }

    internal unsafe static int BaseViewerToolSetBookmarkList(CmxwBaseViewerTool* self, ImxwEData** data, uint count)
    {
        return SharedViewerHelperSetBookmarkList((CewbSharedViewerHelper*)((byte*)self + 4), data, count);
    }

    internal unsafe static int BaseViewerToolToggleBookmark(CmxwBaseViewerTool* self)
    {
        return SharedViewerHelperToggleBookmark((CewbSharedViewerHelper*)((byte*)self + 4));
    }

    internal unsafe static int BaseViewerToolGetTransferItems(CmxwBaseViewerTool* self, IUnknown** items, uint count, int x, int y)
    {
        return SharedViewerHelperGetTransferItems((CewbSharedViewerHelper*)((byte*)self + 4), items, count, x, y);
    }

    internal unsafe static void BaseViewerToolCopyText(CmxwBaseViewerTool* self)
    {
        // Text copy, transfer data and the drag and toggle queries use a helper at self+56, not
        // the one at self+4.
        SharedViewerHelperCopyText((CewbSharedViewerHelper*)((byte*)self + 56));
    }

    internal unsafe static int BaseViewerToolGetTransferData(CmxwBaseViewerTool* self, std.cr* data, int x, int y)
    {
        // Converts the helper's bool into 1 or 0 for the int-returning interface.
        return SharedViewerHelperGetTransferData((CewbSharedViewerHelper*)((byte*)self + 56), data, x, y) ? 1 : 0;
    }

    internal unsafe static int BaseViewerToolUpdate(CmxwBaseViewerTool* self, ImxwUpdateHint* _hint)
    {
        // The hint goes to the helper at self+8 first; the view notified next is the word at
        // self+144, and a zero there skips the view update. Returns 0 in either case.
        SharedViewerHelperUpdate((CewbSharedViewerHelper*)((byte*)self + 8), _hint);
        uint view = (uint)*(int*)((byte*)self + 144);
        if (view != 0u)
        {
            ToolViewUpdate(view, _hint);
        }
        return 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BaseViewerToolCanDragItem(CmxwBaseViewerTool* self, ImxwEData* data)
    {
        return SharedViewerHelperCanDragItem((CewbSharedViewerHelper*)((byte*)self + 56), data);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BaseViewerToolCanDragText(CmxwBaseViewerTool* self, std.cr* _data, std.cr* unusedData)
    {
        // Passes a fixed 0 as zxb's last argument along with both data pointers.
        return zxb((CewbSharedViewerHelper*)((byte*)self + 56), _data, unusedData, 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BaseViewerToolCanToggleBookmark(CmxwBaseViewerTool* self)
    {
        return SharedViewerHelperCanToggleBookmark((CewbSharedViewerHelper*)((byte*)self + 56));
    }

    internal unsafe static int BaseViewerToolGetExportText(CmxwBaseViewerTool* self, char** exportStr)
    {
        return SharedViewerHelperGetExportText((CewbSharedViewerHelper*)((byte*)self + 4), exportStr);
    }

    internal unsafe static int BaseViewerToolMoveFirstBookmark(CmxwBaseViewerTool* self)
    {
        // Any outcome of the move is dropped and 0 returned; MoveLastBookmark below does the same.
        SharedViewerHelperMoveFirstBookmark((CewbSharedViewerHelper*)((byte*)self + 4));
        return 0;
    }

    internal unsafe static int BaseViewerToolMoveLastBookmark(CmxwBaseViewerTool* self)
    {
        SharedViewerHelperMoveLastBookmark((CewbSharedViewerHelper*)((byte*)self + 4));
        return 0;
    }

    internal unsafe static int BaseViewerToolHasNextBookmark(CmxwBaseViewerTool* self)
    {
        // Inverts SharedViewerHelperIsLastBookmark's result. Returns 1 when SharedViewerHelperIsLastBookmark reports false.
        return ((!SharedViewerHelperIsLastBookmark((CewbSharedViewerHelper*)((byte*)self + 4))) ? 1 : 0);
    }

    internal unsafe static int BaseViewerToolIsSupported(CmxwBaseViewerTool* self)
    {
        // Reports support unconditionally; IsAvailable below returns 1 the same way.
        return 1;
    }

    internal unsafe static int BaseViewerToolIsAvailable(CmxwBaseViewerTool* self)
    {
        return 1;
    }

    internal unsafe static void BaseViewerToolSetState(CmxwBaseViewerTool* self, byte[] newState)
    {
        // The slot at self+188 must already hold a handle made by StateHandleCreate. Set replaces
        // its target, so the previous array is no longer kept reachable by it.
        Module1.StateHandleSet((ToolStateHandle*)((byte*)self + 188), newState);
    }

    internal unsafe static byte[] BaseViewerToolGetState(CmxwBaseViewerTool* self)
    {
        // Returns the array from the last Set, or null if nothing has been set since the slot was
        // created.
        return Module1.StateHandleGet((ToolStateHandle*)((byte*)self + 188));
    }

    /// <summary>
    /// Stores the view pointer as a 32-bit value at self+192; nothing is released or
    /// reference-counted.
    /// </summary>
    internal unsafe static void BaseViewerToolSetView(CmxwBaseViewerTool* self, CmxwBaseViewerView* view)
    {
        *(int*)((byte*)self + 192) = (int)view;
    }

    internal unsafe static void BaseViewerToolModifyInPlace(CmxwBaseViewerTool* self, ImxwEData** data, uint count)
    {
        SharedViewerHelperModifyInPlace((CewbSharedViewerHelper*)((byte*)self + 56), data, count);
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal unsafe static ToolStateHandle* StateHandleCreate(ToolStateHandle* self)
    {
        // GCHandle.Alloc(null) makes a normal (strong) handle with no target. Its IntPtr is kept
        // as a 32-bit value in the slot's first word, which Set, Get and Free convert back.
        IntPtr pointer = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)pointer.ToPointer();
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void StateHandleFree(ToolStateHandle* self)
    {
        // After Free the slot holds zero. Converting a zero IntPtr to GCHandle throws
        // InvalidOperationException, so a second Free, or a Set or Get after Free, throws.
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        handle.Free();
        *(int*)self = 0;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static ToolStateHandle* StateHandleSet(ToolStateHandle* self, byte[] t)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        // The normal handle keeps the new array reachable until it is replaced or the handle is
        // freed.
        handle.Target = t;
        return self;
    }

    [SecuritySafeCritical]
    internal unsafe static byte[] StateHandleGet(ToolStateHandle* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        // Targets stored through StateHandleSet are byte arrays, so the cast holds; a slot that
        // was never set yields null.
        return (byte[])handle.Target;
    }

    [SecuritySafeCritical]
    internal unsafe static byte[] StateHandleGetConst(ToolStateHandle* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        // Performs the same read as StateHandleGet; nothing here restricts the caller to reading.
        return (byte[])handle.Target;
    }

    internal unsafe static int ToolMenuGetItemText(aep* self, uint itemId, char** buf, uint* length)
    {
        // Returns 0 without writing to buf or length.
        return 0;
    }

    internal unsafe static CmxProvider* ItemUIGetDataProvider(CmxItemUITearoff* self)
    {
        // self is ignored; the provider comes from GetHostProvider with argument 0.
        return GetHostProvider(0);
    }

    internal static void InitializeBaseViewerViewGuid()
    {
        BaseViewerViewGuid = GUID_NULL;
    }

    internal unsafe static void RegisterViewerExitHandler1()
    {
        // Hands a pointer to the exit handler to _atexit_m so it runs at shutdown.
        _atexit_m((delegate*<void>)(&BaseViewerViewExitHandler1));
    }

    internal unsafe static void RegisterViewerExitHandler2()
    {
        _atexit_m((delegate*<void>)(&BaseViewerViewExitHandler2));
    }

    internal static void InitializeBaseViewerViewMessage()
    {
        // Keeps whatever RegisterBaseViewerViewMessage returns; running the initializer again
        // overwrites it.
        BaseViewerViewMessage = Module1.RegisterBaseViewerViewMessage();
    }

    internal unsafe static int BaseViewerViewIsCommandEnabled(CmxwBaseViewerView* self, _mxCmdID* cmd)
    {
        // Collapses any non-zero result from the tear-off check to exactly 1.
        return ((Module1.ItemUITearoffIsCommandEnabled((CmxItemUITearoff*)self, cmd) != 0) ? 1 : 0);
    }

    internal unsafe static int BaseViewerViewIsCommandChecked(CmxwBaseViewerView* self, _mxCmdID* cmd)
    {
        return ((Module1.ItemUITearoffIsCommandChecked((CmxItemUITearoff*)self, cmd) != 0) ? 1 : 0);
    }

    internal unsafe static AFX_MSGMAP* BaseViewerViewGetMessageMap(CmxwBaseViewerView* self)
    {
        // self is ignored, so the map returned does not depend on the view instance.
        return Module1.BaseViewerViewGetThisMessageMap();
    }

    internal unsafe static void BaseViewerViewOnFocus(CmxwBaseViewerView* self, CWnd* e)
    {
    }

    internal unsafe static ImxwEBlock* BaseViewerViewGetBlock(CmxwBaseViewerView* self)
    {
        // This view supplies no block and returns null.
        return null;
    }

    internal unsafe static void BaseViewerViewDropBlock(CmxwBaseViewerView* self, ImxwEBlock* data, CniPoint* pos)
    {
    }

    internal unsafe static DataView BaseViewerViewGetDataView(CmxwBaseViewerView* self)
    {
        // No data view at this level; callers receive null.
        return null;
    }

    internal unsafe static void BaseViewerViewOnEvent(CmxwBaseViewerView* self, object sender, EventArgs empty)
    {
        // Sender and event arguments are dropped; only self reaches BaseViewerViewOnEventBase.
        Module1.BaseViewerViewOnEventBase(self);
    }

    internal unsafe static void BaseViewerViewOnNotify(CmxwBaseViewerView* self, object sender, EventArgs args)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AfkIteratorNotEqual(std.afk* self, std.afk* _Right)
    {
        // Compares only the first 4-byte word of each iterator; the int-then-!= 0 sequence just
        // turns the comparison into a bool.
        return ((*(int*)self != *(int*)_Right) ? 1 : 0) != 0;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal unsafe static BaseViewerViewProxyHandle* BaseViewerViewProxyCreate(BaseViewerViewProxyHandle* self)
    {
        // Same GCHandle slot scheme as StateHandleCreate, but the target is a delegate_proxy_type;
        // the strong handle keeps the delegate from being collected while it is set.
        IntPtr pointer = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)pointer.ToPointer();
        return self;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void BaseViewerViewProxyFree(BaseViewerViewProxyHandle* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        // The slot is zeroed afterwards, and Set or Get on it then throws
        // InvalidOperationException.
        handle.Free();
        *(int*)self = 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static BaseViewerViewProxyHandle* BaseViewerViewProxySet(BaseViewerViewProxyHandle* self, CmxwBaseViewerView.delegate_proxy_type t)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        // Replaces the stored delegate; the previous one is no longer kept reachable by this
        // handle.
        handle.Target = t;
        return self;
    }

    [SecuritySafeCritical]
    internal unsafe static CmxwBaseViewerView.delegate_proxy_type BaseViewerViewProxyGet(BaseViewerViewProxyHandle* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        // Returns null until a delegate has been set.
        return (CmxwBaseViewerView.delegate_proxy_type)handle.Target;
    }

    [SecuritySafeCritical]
    internal unsafe static CmxwBaseViewerView.delegate_proxy_type BaseViewerViewProxyGetConst(BaseViewerViewProxyHandle* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (CmxwBaseViewerView.delegate_proxy_type)handle.Target;
    }

    internal unsafe static void AfcVectorTidy(std.afc* self)
    {
        // The buffer pointer at offset 0 is orphaned and deleted only when non-zero. The words at
        // 0, 4 and 8 are then zeroed in every case, so a second call on a tidied vector only
        // rewrites zeros.
        if (*(int*)self != 0)
        {
            // Iterators are detached before the storage they refer to is deleted.
            ContainerOrphanAll((std._Container_base0*)self);
            delete((void*)*(int*)self);
        }
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
    }

    internal unsafe static void AfjDeallocate(std.afl* self, afj** _Ptr, uint __unnamed001)
    {
        // The count is ignored; delete releases the whole block.
        delete((void*)_Ptr);
    }

    internal unsafe static void AfoFreeHead(std.afo* self)
    {
        // Deletes the head pointer at self+4 without clearing it.
        delete((void*)*(int*)((byte*)self + 4));
    }

    internal unsafe static std.aex* AfnNodeValue(std.afn._Node* _Pnode)
    {
        // Afn nodes hold their value 16 bytes from the node start.
        return (std.aex*)((uint)_Pnode + 16u);
    }

    internal unsafe static void AfqFreeHead(std.afq* self)
    {
        delete((void*)*(int*)((uint)self + 4));
    }

    internal unsafe static std.afn._Node** AfnNodeLeft(std.afn._Node* _Pnode)
    {
        return (std.afn._Node**)_Pnode;
    }

    internal unsafe static void AfnNodeDeallocate(std.afu* self, std.afn._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal unsafe static void AfrNodeDeallocate(std.afv* self, std.afr._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal unsafe static std.afn._Node** AfnTreeRoot(std.afe* self)
    {
        return (std.afn._Node**)(*(int*)((byte*)self + 4) + 4);
    }

    internal unsafe static sbyte* AfnNodeColor(std.afn._Node* _Pnode)
    {
        // Afn nodes use the 0/4/8 link layout with the Color byte at 72 and the flag byte at 73.
        return (sbyte*)((uint)_Pnode + 72u);
    }

    internal unsafe static sbyte* AfnNodeIsNil(std.afn._Node* _Pnode)
    {
        return (sbyte*)((uint)_Pnode + 73u);
    }

    internal unsafe static std.afn._Node** AfnNodeParent(std.afn._Node* _Pnode)
    {
        return (std.afn._Node**)((uint)_Pnode + 4u);
    }

    internal unsafe static std.afn._Node** AfnNodeRight(std.afn._Node* _Pnode)
    {
        return (std.afn._Node**)((uint)_Pnode + 8u);
    }

    internal unsafe static std.afr._Node** AfrTreeRoot(std.afg* self)
    {
        return (std.afr._Node**)(*(int*)((byte*)self + 4) + 4);
    }

    internal unsafe static sbyte* AfrNodeColor(std.afr._Node* _Pnode)
    {
        // Afr nodes use the 0/4/8 link layout with the Color byte at 80 and the flag byte at 81.
        return (sbyte*)((uint)_Pnode + 80u);
    }

    internal unsafe static sbyte* AfrNodeIsNil(std.afr._Node* _Pnode)
    {
        return (sbyte*)((uint)_Pnode + 81u);
    }

    internal unsafe static std.afr._Node** AfrNodeLeft(std.afr._Node* _Pnode)
    {
        return (std.afr._Node**)_Pnode;
    }

    internal unsafe static std.afr._Node** AfrNodeParent(std.afr._Node* _Pnode)
    {
        return (std.afr._Node**)((uint)_Pnode + 4u);
    }

    internal unsafe static std.afr._Node** AfrNodeRight(std.afr._Node* _Pnode)
    {
        return (std.afr._Node**)((uint)_Pnode + 8u);
    }

    /// <summary>
    /// Same walk as AdtTreeErase with the stop flag at offset 81. The right subtree is erased by
    /// recursion before the left link is read and the node deleted.
    /// </summary>
    internal unsafe static void AfrTreeErase(std.afg* self, std.afr._Node* _Rootnode)
    {
        std.afr._Node* q = _Rootnode;
        if ((sbyte)*(byte*)((uint)_Rootnode + 81u) == 0)
        {
            do
            {
                AfrTreeErase(self, (std.afr._Node*)*((uint*)q + 2));
                q = (std.afr._Node*)*(uint*)q;
                delete((void*)_Rootnode);
                _Rootnode = q;
            }
            while ((sbyte)*(byte*)((uint)q + 81u) == 0);
        }
    }

    internal unsafe static ImxwLVXDataManager4* DataManagerAutoPtrGet(DataManager4AutoPtr* self)
    {
        // Returns the raw pointer in the first word; the auto pointer is left as it is and keeps
        // ownership.
        return (ImxwLVXDataManager4*)*(int*)self;
    }

    internal unsafe static cg* CgCopy(std.cr* self, cg* _First, cg* _Last, cg* _Ptr)
    {
        // The tag carries no data; it only selects which copying overload is called.
        std._Nonscalar_ptr_iterator_tag iteratorTag = default(std._Nonscalar_ptr_iterator_tag);
        // Passes self+12 as the std.dy argument plus a fixed 0, and returns whatever
        // CgUninitializedCopy returns.
        return CgUninitializedCopy(_First, _Last, _Ptr, (std.dy*)((byte*)self + 12), 0, iteratorTag);
    }

    internal unsafe static afj** CopyAfjPointers(std.afc* self, afj** _First, afj** _Last, afj** _Ptr)
    {
        // Same byte computation as CopyAcyPointers: 12 bytes between _First and _Last mean 3
        // elements and a result of _Ptr+12.
        uint operand = (uint)((((int)_Last - (int)_First) >> 2) * 4);
        return (afj**)((uint)memmove((void*)_Ptr, (void*)_First, operand) + operand);
    }

    internal unsafe static std.aex* AexUnchecked(std.aex* _Val)
    {
        // Identity: the pointer comes back unchanged.
        return _Val;
    }

    internal unsafe static int ViewerPopupMenuQueryInterface(agg* self, _GUID* iid, void** ppvObject)
    {
        // Forwards the query with self reinterpreted, not offset-adjusted, as the floating popup
        // menu.
        return Module1.FloatingPopupMenuQueryInterface((CmxFloatingPopupMenu*)self, iid, ppvObject);
    }

    internal unsafe static int ViewerPopupMenuGetItemText(agg* self, uint itemId, char** buf, uint* length)
    {
        // Returns 0 and leaves buf and length untouched.
        return 0;
    }

    internal unsafe static void AexConstruct(std.afm* _Alval, std.aex* _Pdest, std.aex* _Src)
    {
        AexCopyConstruct(_Alval, _Pdest, _Src);
    }

    internal static void InitializeGuidHwd()
    {
        hwd = GUID_NULL;
    }

    internal unsafe static void DataViewClosedDlgDoDataExchange(CmxwDataViewClosedDlg* self, CDataExchange* pDX)
    {
        // MFC's DDX_Check moves the check state of control 1101 to or from the int at self+148,
        // the same field ToggleCheck flips; pDX decides the direction.
        Module1.DDX_Check(pDX, 1101, (int*)((byte*)self + 148));
    }

    internal unsafe static void DataViewClosedDlgToggleCheck(CmxwDataViewClosedDlg* self)
    {
        int num;
        // Any non-zero value counts as checked: 0 becomes 1, while 1 or 2 become 0. Only the field
        // changes; the control reflects it after the next exchange that writes to controls.
        if (*(int*)((byte*)self + 148) == 0)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        *(int*)((byte*)self + 148) = num;
    }

    internal unsafe static ImxwContainer2* ContainerAutoPtrGet(ContainerAutoPtr* self)
    {
        // Returns the raw pointer in the first word without releasing or clearing it.
        return (ImxwContainer2*)*(int*)self;
    }

    internal unsafe static void NiimRelease(CNIIM* self)
    {
        // Passes self, reinterpreted, to NIIMCleanup.
        NIIMCleanup((__MIDL___MIDL_itf_niim_0000_0000_0001*)self);
    }

    internal static void InitializeDataViewToolGuid()
    {
        DataViewToolGuid = GUID_NULL;
    }

    internal unsafe static void RegisterDataViewExitHandler1()
    {
        _atexit_m((delegate*<void>)(&DataViewToolExitHandler1));
    }

    internal unsafe static void RegisterDataViewExitHandler2()
    {
        _atexit_m((delegate*<void>)(&DataViewToolExitHandler2));
    }

    internal unsafe static int DataViewToolSaveState(CmxwDataViewTool* self, IniStream* storage)
    {
        // ToolSaveState's outcome is discarded and 0 returned; SaveAllState below does the same,
        // while SaveSomeState passes its result through.
        ToolSaveState((CmxwTool*)self, storage);
        return 0;
    }

    internal unsafe static int DataViewToolSaveAllState(CmxwDataViewTool* self, IniStream* storage)
    {
        ToolSaveAllState((CmxwTool*)self, storage);
        return 0;
    }

    internal unsafe static int DataViewToolSaveSomeState(CmxwDataViewTool* self, IniStream* storage, __MIDL___MIDL_itf_PluginInterface_0000_0000_0003 options)
    {
        return ToolSaveSomeState((CmxwTool*)self, storage, options);
    }

    internal unsafe static int DataViewToolCreateToolViews(CmxwDataViewTool* self, ImxwToolViewsContainer* container, IUnknown* outer, IUnknown** toolViews)
    {
        // CreateDataViewToolViews builds the views against outer and fills toolViews; 0 is
        // returned whatever follows.
        DataViewToolViews* views = CreateDataViewToolViews(outer, toolViews);
        // The tool object starts 4 bytes before this interface pointer. That tool is passed to ToolViewsInit
        // and also stored at offset 128 of the new views.
        CmxwDataViewTool* tool = (CmxwDataViewTool*)((byte*)self - 4);
        ToolViewsInit((CmxwToolViews*)views, (CmxwTool*)tool, container);
        *(int*)((byte*)views + 128) = (int)tool;
        return 0;
    }

    internal unsafe static void DataViewToolRead(CmxwDataViewTool* self, CmxwInStream* ar)
    {
        ToolRead((CmxwTool*)self, ar);
    }

    internal unsafe static void DataViewToolWrite(CmxwDataViewTool* self, CmxwOutStream* ar)
    {
        ToolWrite((CmxwTool*)self, ar);
    }

    internal unsafe static int DataViewToolCreateTool(CmxwDataViewTool* self, _GUID id, ImxwETool** newTool)
    {
        // Here self is moved back 48 bytes, not 4 as in CreateToolViews, before it is handed to
        // DataViewToolRequestTool. The request's outcome is not returned; 0 always is.
        Module1.DataViewToolRequestTool((CmxwDataViewTool*)((byte*)self - 48), id, newTool);
        return 0;
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal unsafe static DataViewToolProxyHandle* DataViewToolProxyCreate(DataViewToolProxyHandle* self)
    {
        // Same slot scheme as BaseViewerViewProxyCreate, for the data view tool's delegate type.
        IntPtr pointer = (IntPtr)GCHandle.Alloc(null);
        *(int*)self = (int)pointer.ToPointer();
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void DataViewToolProxyFree(DataViewToolProxyHandle* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        // The slot is zeroed afterwards; Set or Get on it then throws InvalidOperationException.
        handle.Free();
        *(int*)self = 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static DataViewToolProxyHandle* DataViewToolProxySet(DataViewToolProxyHandle* self, CmxwDataViewTool.delegate_proxy_type t)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        // Replaces the stored delegate; the old one is no longer kept reachable by this handle.
        handle.Target = t;
        return self;
    }

    [SecuritySafeCritical]
    internal unsafe static CmxwDataViewTool.delegate_proxy_type DataViewToolProxyGet(DataViewToolProxyHandle* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        return (CmxwDataViewTool.delegate_proxy_type)handle.Target;
    }

    [SecuritySafeCritical]
    internal unsafe static CmxwDataViewTool.delegate_proxy_type DataViewToolProxyGetConst(DataViewToolProxyHandle* self)
    {
        IntPtr pointer = new IntPtr(*(int*)self);
        GCHandle handle = (GCHandle)pointer;
        // Performs the same read as DataViewToolProxyGet.
        return (CmxwDataViewTool.delegate_proxy_type)handle.Target;
    }

    internal unsafe static void AgvFreeHead(std.agv* self)
    {
        // Deletes the head at self+4 without clearing the field.
        delete((void*)*(int*)((byte*)self + 4));
    }

    internal unsafe static void AgyNodeDeallocate(std.agx* self, std.agy._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal unsafe static sbyte* AgyNodeColor(std.agy._Node* _Pnode)
    {
        // Agy nodes use the 0/4/8 link layout with the Color byte at 76 and the flag byte at 77.
        return (sbyte*)((uint)_Pnode + 76u);
    }

    internal unsafe static sbyte* AgyNodeIsNil(std.agy._Node* _Pnode)
    {
        return (sbyte*)((uint)_Pnode + 77u);
    }

    internal unsafe static std.agy._Node** AgyNodeLeft(std.agy._Node* _Pnode)
    {
        return (std.agy._Node**)_Pnode;
    }

    internal unsafe static std.agy._Node** AgyNodeParent(std.agy._Node* _Pnode)
    {
        return (std.agy._Node**)((uint)_Pnode + 4u);
    }

    internal unsafe static std.agy._Node** AgyNodeRight(std.agy._Node* _Pnode)
    {
        return (std.agy._Node**)((uint)_Pnode + 8u);
    }

    /// <summary>
    /// Same walk as AdtTreeErase with the stop flag at offset 77, but each node's stored string is
    /// released before the node itself is deleted.
    /// </summary>
    internal unsafe static void AgyTreeErase(std.agt* self, std.agy._Node* _Rootnode)
    {
        std.bt* text;
        std.agy._Node* q = _Rootnode;
        if ((sbyte)*(byte*)((uint)_Rootnode + 77u) == 0)
        {
            do
            {
                Module1.AgyTreeErase(self, (std.agy._Node*)*((uint*)q + 2));
                q = (std.agy._Node*)*(uint*)q;
                // The entry starts at node+12 (what AgyNodeValue returns), the ViewerInfo at
                // entry+16, and its string at ViewerInfo+16, which is node+44 in total.
                std.agz* entry = (std.agz*)((uint)_Rootnode + 12u);
                CmxwDataViewTool.ViewerInfo* value = (CmxwDataViewTool.ViewerInfo*)((uint)entry + 16u);
                text = (std.bt*)((uint)value + 16u);
                // A capacity of 8 or more at text+20 means the first word holds a separate
                // allocation, which is deleted; a smaller capacity owns nothing to free. Example:
                // capacity 15 frees the buffer, capacity 7 frees nothing.
                if (8u <= (uint)*(int*)((uint)text + 20u))
                {
                    delete((void*)*(int*)text);
                }
                *(int*)((uint)text + 20u) = 7;
                *(int*)((uint)text + 16u) = 0;
                *(short*)text = 0;
                // By now the string is reset to capacity 7, length 0 and a leading 16-bit zero,
                // the state ViewerEntryDestroy leaves; no other field of the entry is released.
                delete((void*)_Rootnode);
                _Rootnode = q;
            }
            while ((sbyte)*(byte*)((uint)q + 77u) == 0);
        }
    }

    internal unsafe static std.agy._Node** AgyTreeRoot(std.agt* self)
    {
        // Same head-parent lookup as AdtTreeRoot, through the head pointer at self+4.
        return (std.agy._Node**)(*(int*)((byte*)self + 4) + 4);
    }

    internal unsafe static std.agz* AgyNodeValue(std.agy._Node* _Pnode)
    {
        // Agy values begin 12 bytes into the node, the entry address AgyTreeErase also computes.
        return (std.agz*)((uint)_Pnode + 12u);
    }

    /// <summary>
    /// Zeroes the words at 132 and 104 without releasing anything they referred to.
    /// </summary>
    internal unsafe static void ToolViewsReset(DataViewToolViews* self)
    {
        *(int*)((byte*)self + 132) = 0;
        *(int*)((byte*)self + 104) = 0;
    }

    internal unsafe static std.agz* AgzUnchecked(std.agz* _Val)
    {
        return _Val;
    }

    internal unsafe static void AgzDestroy(std.agu* _Alval, std.agz* _Pdest)
    {
        // The allocator is ignored; only the entry's string is released.
        Module1.ViewerEntryDestroy(_Pdest);
    }

    internal unsafe static void ViewerEntryDestroy(std.agz* self)
    {
        // Same string release as the loop body of AgyTreeErase, starting from the entry rather
        // than the node: ViewerInfo at self+16, string at self+32.
        CmxwDataViewTool.ViewerInfo* value = (CmxwDataViewTool.ViewerInfo*)((uint)self + 16u);
        std.bt* text = (std.bt*)((uint)value + 16u);
        // Same capacity rule: only a capacity of 8 or more has a separate buffer to delete.
        if (8u <= (uint)*(int*)((uint)text + 20u))
        {
            delete((void*)*(int*)text);
        }
        *(int*)((uint)text + 20u) = 7;
        *(int*)((uint)text + 16u) = 0;
        *(short*)text = 0;
    }

    internal static void InitializeDataViewToolViewGuid()
    {
        DataViewToolViewGuid = GUID_NULL;
    }

    internal unsafe static void RegisterToolViewExitHandler1()
    {
        _atexit_m((delegate*<void>)(&DataViewToolViewExitHandler1));
    }

    internal unsafe static void RegisterToolViewExitHandler2()
    {
        _atexit_m((delegate*<void>)(&DataViewToolViewExitHandler2));
    }

    internal static void InitializeDataViewToolViewMessage()
    {
        // Keeps whatever RegisterDataViewToolViewMessage returns; running the initializer again
        // overwrites it.
        DataViewToolViewMessage = Module1.RegisterDataViewToolViewMessage();
    }

    internal unsafe static int DataViewToolViewIsCommandEnabled(CmxwDataViewToolView* self, _mxCmdID* cmd)
    {
        // Collapses any non-zero result to exactly 1; IsCommandChecked below does the same.
        return ((Module1.ItemUITearoffIsCommandEnabled((CmxItemUITearoff*)self, cmd) != 0) ? 1 : 0);
    }

    internal unsafe static int DataViewToolViewIsCommandChecked(CmxwDataViewToolView* self, _mxCmdID* cmd)
    {
        return ((Module1.ItemUITearoffIsCommandChecked((CmxItemUITearoff*)self, cmd) != 0) ? 1 : 0);
    }

    internal unsafe static AFX_MSGMAP* DataViewToolViewGetMessageMap(CmxwDataViewToolView* self)
    {
        return Module1.DataViewToolViewGetThisMessageMap();
    }

    internal unsafe static int DataViewToolViewOnEraseBackground(CmxwDataViewToolView* self, CDC* _dc)
    {
        // A non-zero return tells Windows the background has been handled, so no erase is
        // performed here.
        return 1;
    }

    internal unsafe static void DataViewToolViewOnSize(CmxwDataViewToolView* self, uint nType, int cx, int cy)
    {
    }

    internal unsafe static int DataViewToolViewOnCreate(CmxwDataViewToolView* self, tagCREATESTRUCTW* cs)
    {
        // Passes the base window's create result back; under WM_CREATE rules, -1 would cancel
        // creation.
        return WndOnCreate((CWnd*)self);
    }

    internal unsafe static void DataViewToolViewOnFocus(CmxwDataViewToolView* self, CWnd* e)
    {
    }

    internal unsafe static void DataViewToolViewOnDestroy(CmxwDataViewToolView* self)
    {
        WndOnDestroy((CWnd*)self);
    }

    internal unsafe static void DataViewToolViewRefresh(CmxwDataViewToolView* self)
    {
    }

    internal unsafe static void DataViewToolViewNotify(CmxwDataViewToolView* self, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 why)
    {
    }

    internal unsafe static int DataViewToolViewGetStatus(CmxwDataViewToolView* self)
    {
        // Reports status 0 in every case.
        return 0;
    }

    internal unsafe static void DataViewToolViewDelete(CmxwDataViewToolView* self)
    {
        // Moves self back 116 bytes to the object start before the deleting destructor runs; the
        // view must not be touched after this call.
        DataViewToolViewDeletingDestroy((CmxwDataViewToolView*)((byte*)self - 116));
    }

    internal unsafe static void DataViewToolViewNotifyReason(CmxwDataViewToolView* self, __MIDL___MIDL_itf_PluginInterface_0000_0000_0004 reason)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AiaIteratorNotEqual(std.aia* self, std.aia* _Right)
    {
        // Compares only the first 4-byte word of each iterator.
        return ((*(int*)self != *(int*)_Right) ? 1 : 0) != 0;
    }

    internal unsafe static void EbFree(std.eb* self)
    {
        // Deletes the pointer in the first word but leaves the field unchanged, so it must not be
        // freed again.
        delete((void*)*(int*)self);
    }

    internal unsafe static void AhsVectorTidy(std.ahs* self)
    {
        // Same tidy sequence as AfcVectorTidy: orphan and delete only a non-zero buffer, then zero
        // the three words.
        if (*(int*)self != 0)
        {
            ContainerOrphanAll((std._Container_base0*)self);
            delete((void*)*(int*)self);
        }
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
    }

    internal unsafe static void AhzDeallocate(std.aib* self, ahz** _Ptr, uint __unnamed001)
    {
        // The count is ignored.
        delete((void*)_Ptr);
    }

    internal unsafe static void AieFreeHead(std.aie* self)
    {
        delete((void*)*(int*)((byte*)self + 4));
    }

    internal unsafe static std.ahq* AidNodeValue(std.aid._Node* _Pnode)
    {
        // Aid nodes hold their value 16 bytes from the node start.
        return (std.ahq*)((uint)_Pnode + 16u);
    }

    internal unsafe static void AigFreeHead(std.aig* self)
    {
        delete((void*)*(int*)((uint)self + 4));
    }

    internal unsafe static std.aid._Node** AidNodeLeft(std.aid._Node* _Pnode)
    {
        return (std.aid._Node**)_Pnode;
    }

    internal unsafe static void AidNodeDeallocate(std.aik* self, std.aid._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal unsafe static void AihNodeDeallocate(std.ail* self, std.aih._Node* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal unsafe static std.aid._Node** AidTreeRoot(std.ahu* self)
    {
        // Same head-parent lookup through self+4 as the other TreeRoot accessors.
        return (std.aid._Node**)(*(int*)((byte*)self + 4) + 4);
    }

    internal unsafe static sbyte* AidNodeColor(std.aid._Node* _Pnode)
    {
        // Aid nodes use the 0/4/8 link layout with the Color byte at 72 and the flag byte at 73.
        return (sbyte*)((uint)_Pnode + 72u);
    }

    internal unsafe static sbyte* AidNodeIsNil(std.aid._Node* _Pnode)
    {
        return (sbyte*)((uint)_Pnode + 73u);
    }

    internal unsafe static std.aid._Node** AidNodeParent(std.aid._Node* _Pnode)
    {
        return (std.aid._Node**)((uint)_Pnode + 4u);
    }

    internal unsafe static std.aid._Node** AidNodeRight(std.aid._Node* _Pnode)
    {
        return (std.aid._Node**)((uint)_Pnode + 8u);
    }

    internal unsafe static std.aih._Node** AihTreeRoot(std.ahw* self)
    {
        return (std.aih._Node**)(*(int*)((byte*)self + 4) + 4);
    }

    internal unsafe static sbyte* AihNodeColor(std.aih._Node* _Pnode)
    {
        // Aih nodes use the 0/4/8 link layout with the Color byte at 80 and the flag byte at 81.
        return (sbyte*)((uint)_Pnode + 80u);
    }

    internal unsafe static sbyte* AihNodeIsNil(std.aih._Node* _Pnode)
    {
        return (sbyte*)((uint)_Pnode + 81u);
    }

    internal unsafe static std.aih._Node** AihNodeLeft(std.aih._Node* _Pnode)
    {
        return (std.aih._Node**)_Pnode;
    }

    internal unsafe static std.aih._Node** AihNodeParent(std.aih._Node* _Pnode)
    {
        return (std.aih._Node**)((uint)_Pnode + 4u);
    }

    internal unsafe static std.aih._Node** AihNodeRight(std.aih._Node* _Pnode)
    {
        return (std.aih._Node**)((uint)_Pnode + 8u);
    }
}

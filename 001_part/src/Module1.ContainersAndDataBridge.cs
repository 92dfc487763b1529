/*
 * Low-level helpers that read and write native container, string and COM-style objects through
 * fixed 32-bit offsets, plus a few bridges into managed code. Smart-pointer accessors read, clear
 * or expose the single pointer stored at offset 0. String helpers assume a 16-byte inline buffer
 * at 0, a size at +16 and a capacity at +20. Tree helpers expose node links and tear trees down,
 * and vector helpers assume first, last and end pointers at 0, +4 and +8 and move pointer elements
 * with memmove. The managed side covers GCHandle slots, value copies into caller buffers, export
 * queries, GUID conversion and ATL module lock counting; every offset assumes 4-byte pointers.
 */
using NationalInstruments.SignalExpress.Plugins;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;


internal partial class Module1
{
    /// <summary>
    /// Each AutoPtrGet helper reads the raw pointer stored in the first four bytes of the wrapper
    /// and returns it as the interface type, with no null check and no change in ownership.
    /// </summary>
    internal static unsafe ImxwEData6* EData6AutoPtrGet(EData6AutoPtr* self)
    {
        return (ImxwEData6*)(*(int*)self);
    }

    internal static unsafe ImxwEProgrammaticParameter* EProgrammaticParameterAutoPtrGet(EProgrammaticParameterAutoPtr* self)
    {
        return (ImxwEProgrammaticParameter*)(*(int*)self);
    }

    /// <summary>
    /// Writes zero over the stored pointer and returns the same wrapper, so the call can be
    /// chained. Nothing is called on the pointer that was there before.
    /// </summary>
    internal static unsafe BrokerAutoPtr* BrokerAutoPtrClear(BrokerAutoPtr* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Returns the wrapper's own address as a pointer-to-pointer, so a callee can write a new
    /// broker pointer straight into the wrapper's only field.
    /// </summary>
    internal static unsafe IniLVBroker** BrokerAutoPtrAddress(BrokerAutoPtr* self)
    {
        return (IniLVBroker**)self;
    }

    /// <summary>
    /// Byte count is the element count times 4. For example, three ints make (12 &gt;&gt; 2) * 4 =
    /// 12 bytes. The result is _Ptr advanced past the copied block, which is the new end of the
    /// destination. memmove allows the ranges to overlap.
    /// </summary>
    internal static unsafe int* CopyIntValues(std.cw* self, int* _First, int* _Last, int* _Ptr)
    {
        uint num = (uint)((int)((int)_Last - (int)_First >> 2) * 4);
        return (int*)((int)memmove(_Ptr, _First, num) + (int)num);
    }

    /// <summary>
    /// Same scheme as CopyIntValues for an array of dq pointers: the range length is rounded down
    /// to whole 4-byte slots, moved, and the end of the destination is returned.
    /// </summary>
    internal static unsafe dq** CopyDqPointers(std.di* self, dq** _First, dq** _Last, dq** _Ptr)
    {
        uint num = (uint)((int)((int)_Last - (int)_First >> 2) * 4);
        return (dq**)((int)memmove(_Ptr, _First, num) + (int)num);
    }

    internal static unsafe void SwapSignedBytes(sbyte* _Left, sbyte* _Right)
    {
        sbyte num = *_Left;
        *_Left = *_Right;
        *_Right = num;
    }

    /// <summary>
    /// Reinterprets the std.cf object as the address of its first field, the pointer slot that
    /// CfCopyConstruct copies verbatim.
    /// </summary>
    internal static unsafe IUnknown** pfj(std.cf* _Val)
    {
        return (IUnknown**)_Val;
    }

    /// <summary>
    /// The Unchecked helpers return their argument unchanged. They only carry the pointer through
    /// as the same type.
    /// </summary>
    internal static unsafe std.bw* BwUnchecked(std.bw* _Val)
    {
        return _Val;
    }

    internal static unsafe std.cf* CfUnchecked(std.cf* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Only the GCHandle slot at +4 is torn down; the pointer value at offset 0 is left as it is.
    /// </summary>
    internal static unsafe void CfDestroy(std.er* _Alval, std.cf* _Pdest)
    {
        GcRootDestroy((dw*)((int)_Pdest + 4));
    }

    internal static unsafe std.bf* BfIteratorIncrement(std.bf* self)
    {
        EuIteratorIncrement((std.eu*)self);
        return self;
    }

    internal static unsafe void BwConstruct(std.ei* _Alval, std.bw* _Pdest, std.bw* _Src)
    {
        BwCopyConstruct(_Alval, _Pdest, _Src);
    }

    /// <summary>
    /// Builds a copy in place at _Pdest. If CfCopyConstruct throws, the finally block passes the same address
    /// to the placement delete, and no handle is left behind.
    /// </summary>
    internal static unsafe void CfConstruct(std.er* _Alval, std.cf* _Pdest, std.cf* _Src)
    {
        std.cf* target = _Pdest;
        bool flag = false;
        try
        {
            // A null destination skips the copy and still counts as success, so the finally block
            // does nothing.
            if (_Pdest != null)
            {
                CfCopyConstruct(_Pdest, _Src);
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete((void*)target, (void*)_Pdest);
            }
        }
    }

    /// <summary>
    /// The pointer at offset 0 is copied as a plain value. The GCHandle at +4 is not shared: a new
    /// handle is allocated for the same managed target, so each copy owns its own handle and
    /// CfDestroy on one copy does not free the other's.
    /// </summary>
    internal static unsafe std.cf* CfCopyConstruct(std.cf* self, std.cf* _Right)
    {
        *(int*)self = *(int*)_Right;
        int handleSlot = (int)self + 4;
        IntPtr intPtr = new IntPtr(*(int*)((int)_Right + 4));
        IntPtr copy;
        GCHandle gCHandle = (GCHandle)intPtr;
        copy = (IntPtr)GCHandle.Alloc(gCHandle.Target);
        *(int*)handleSlot = (int)copy.ToPointer();
        return self;
    }

    /// <summary>
    /// Each InitializeGuid helper resets one static GUID field to GUID_NULL.
    /// </summary>
    internal static void InitializeGuidCcq()
    {
        ccq = GUID_NULL;
    }

    /// <summary>
    /// Forwards all arguments unchanged to the wide-character variant.
    /// </summary>
    internal static unsafe void mxwDisplayDebugAssert(int traceLevel, char* expression, char* fileName, int lineNumber, char* functionName, char* msg)
    {
        mxwDisplayDebugAssertW(traceLevel, expression, fileName, lineNumber, functionName, msg);
    }

    internal static void InitializeGuidCer()
    {
        cer = GUID_NULL;
    }

    /// <summary>
    /// MgDestroy, MhDestroy and OptionMapDestroy each clear the tree that their container wraps.
    /// The map pointer is reused as the tree type, so the tree is expected to start at the same
    /// address.
    /// </summary>
    internal static unsafe void MgDestroy(std.mg* self)
    {
        MmTreeClear((std.mm*)self);
    }

    internal static unsafe void MhDestroy(std.mh* self)
    {
        MnTreeClear((std.mn*)self);
    }

    internal static unsafe void OptionMapDestroy(std.mi* self)
    {
        MoTreeClear((std.mo*)self);
    }

    /// <summary>
    /// Returns 0 in every case. A null out-pointer skips the query entirely, so the caller gets no
    /// value written.
    /// </summary>
    internal static unsafe int IsExcelInstalled(bool* installed)
    {
        if (installed != null)
        {
            *installed = ExcelExporter.IsExcelInstalled();
        }
        return 0;
    }

    /// <summary>
    /// Same contract as IsExcelInstalled: the row limit is written only when rowLimit is non-null,
    /// and the return value is always 0.
    /// </summary>
    internal static unsafe int ExcelGetRowLimit(int* rowLimit)
    {
        if (rowLimit != null)
        {
            *rowLimit = ExcelExporter.GetRowLimit();
        }
        return 0;
    }

    /// <summary>
    /// Inverted flag: 0 means ExcelExporter accepts the range, 1 means it rejects it. A null
    /// rangeName becomes an empty string through ToNETString before the check.
    /// </summary>
    internal static unsafe int ExcelIsRangeValid(char* rangeName)
    {
        int num = 0;
        if (!ExcelExporter.IsCellRangeValid(ToNETString(rangeName)))
        {
            num = 1;
        }
        return num;
    }

    /// <summary>
    /// Capacity at +20 of 16 or more means the text lives in a heap block whose pointer is at
    /// offset 0, so that block is freed. Capacity 15, size 0 and a zero first byte then put the
    /// string back into its empty inline state.
    /// </summary>
    internal static unsafe void DestroyNarrowString(std.bs* self)
    {
        if (16u <= (uint)(*(int*)((int)self + 20)))
        {
            delete((void*)(*(int*)self));
        }
        *(int*)((int)self + 20) = 15;
        *(int*)((int)self + 16) = 0;
        *(sbyte*)self = 0;
    }

    /// <summary>
    /// Counts 16-bit units up to the terminating zero. For "ab" the pointer moves 4 bytes, and 4
    /// &gt;&gt; 1 gives length 2. An empty string skips the loop and gives length 0.
    /// </summary>
    internal static unsafe std.bt* WideAssignCString(std.bt* self, char* _Ptr)
    {
        char* end = _Ptr;
        if (*(short*)_Ptr != 0)
        {
            do
            {
                end = (char*)((int)end + 2);
            }
            while (*(short*)end != 0);
        }
        uint length = (uint)((int)end - (int)_Ptr >> 1);
        return WideAssignChars(self, _Ptr, length);
    }

    /// <summary>
    /// The slot holds the integer form of a GCHandle. The handle is freed and the slot zeroed, so
    /// it no longer holds a released handle value. FreePropertySpecHandle, FreeObserverHandle and
    /// FreeOptionsProxyHandle follow the same steps.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeMqHandle(mq* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(int*)self = 0;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreePropertySpecHandle(PropertySpecHandle* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(int*)self = 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeObserverHandle(ObserverHandle* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// True when _Ptr points inside the string's current characters, in the half-open range [data,
    /// data + size). The data pointer is the heap block when capacity is 16 or more, otherwise the
    /// inline buffer at the object's start. A null _Ptr gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsInNarrowString(std.bs* self, sbyte* _Ptr)
    {
        if (_Ptr != null)
        {
            sbyte* data;
            uint num = (uint)(*(int*)((int)self + 20));
            if (16u <= num)
            {
                data = (sbyte*)(*(int*)self);
            }
            else
            {
                data = (sbyte*)self;
            }
            if ((uint)_Ptr >= (uint)data)
            {
                if (16u <= num)
                {
                    data = (sbyte*)(*(int*)self);
                }
                else
                {
                    data = (sbyte*)self;
                }
                // The size at +16 bounds the test, so a pointer at the terminator or in spare
                // capacity counts as outside.
                if ((uint)(*(int*)((int)self + 16) + (int)data) > (uint)_Ptr)
                {
                    return true;
                }
            }
        }
        return false;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeOptionsProxyHandle(OptionsDlgProxyHandle* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Turns the stored handle back into its delegate target without freeing it.
    /// GetOptionsProxyTarget below performs the identical lookup.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe CmxwOptionsDlg.delegate_proxy_type GetOptionsProxy(OptionsDlgProxyHandle* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (CmxwOptionsDlg.delegate_proxy_type)gCHandle.Target;
    }

    [SecuritySafeCritical]
    internal static unsafe CmxwOptionsDlg.delegate_proxy_type GetOptionsProxyTarget(OptionsDlgProxyHandle* self)
    {
        IntPtr intPtr = new IntPtr(*(int*)self);
        GCHandle gCHandle = (GCHandle)intPtr;
        return (CmxwOptionsDlg.delegate_proxy_type)gCHandle.Target;
    }

    /// <summary>
    /// These FreeHead helpers free the block whose pointer sits at +4, the tree's head node, and do
    /// nothing else.
    /// </summary>
    internal static unsafe void MwFreeHead(std.mw* self)
    {
        delete((void*)(*(int*)((int)self + 4)));
    }

    internal static unsafe void MxFreeHead(std.mx* self)
    {
        delete((void*)(*(int*)((int)self + 4)));
    }

    internal static unsafe void MyFreeHead(std.my* self)
    {
        delete((void*)(*(int*)((int)self + 4)));
    }

    internal static unsafe void MzFreeHead(std.mz* self)
    {
        delete((void*)(*(int*)((int)self + 4)));
    }

    internal static unsafe void NbFreeHead(std.nb* self)
    {
        delete((void*)(*(int*)((int)self + 4)));
    }

    /// <summary>
    /// The count argument is ignored in every NodeDeallocate helper; one node is freed per call.
    /// </summary>
    internal static unsafe void NeNodeDeallocate(std.nd* self, std.ne._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void NhNodeDeallocate(std.ng* self, std.nh._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void NkNodeDeallocate(std.nj* self, std.nk._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void NmNodeDeallocate(std.nl* self, std.nm._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// The end iterator is the head node itself, taken from +4 of the tree and written into result.
    /// </summary>
    internal static unsafe std.nn* NpTreeEnd(std.mt* self, std.nn* result)
    {
        *(int*)result = *(int*)((int)self + 4);
        return result;
    }

    internal static unsafe void NpNodeDeallocate(std.no* self, std.np._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Node layout for this tree: left at 0, parent at +4, right at +8, color byte at +20 and
    /// sentinel flag at +21. The accessors below return addresses of these fields so callers can
    /// read or write them.
    /// </summary>
    internal static unsafe sbyte* NpNodeColor(std.np._Node* _Pnode)
    {
        return (sbyte*)((int)_Pnode + 20);
    }

    internal static unsafe sbyte* NpNodeIsNil(std.np._Node* _Pnode)
    {
        return (sbyte*)((int)_Pnode + 21);
    }

    internal static unsafe std.np._Node** NpNodeLeft(std.np._Node* _Pnode)
    {
        return (std.np._Node**)_Pnode;
    }

    internal static unsafe std.np._Node** NpNodeParent(std.np._Node* _Pnode)
    {
        return (std.np._Node**)((int)_Pnode + 4);
    }

    internal static unsafe std.np._Node** NpNodeRight(std.np._Node* _Pnode)
    {
        return (std.np._Node**)((int)_Pnode + 8);
    }

    /// <summary>
    /// Iterators hold a node pointer at offset 0, so equality is just pointer identity.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool McIteratorNotEqual(std.mc* self, std.mc* _Right)
    {
        return *(int*)self != *(int*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MeIteratorEqual(std.me* self, std.me* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// Tears down the subtree under _Rootnode. The right child is erased recursively, the left
    /// child is kept in next, the node's wide-string payload at +16 is released, and then the node
    /// itself is freed. The loop walks left until it reaches a node whose flag at +73 is non-zero,
    /// the sentinel. Passing the sentinel itself erases nothing.
    /// </summary>
    internal static unsafe void NeTreeErase(std.mm* self, std.ne._Node* _Rootnode)
    {
        std.ne._Node* next = _Rootnode;
        if (*(sbyte*)((int)_Rootnode + 73) == 0)
        {
            do
            {
                NeTreeErase(self, (std.ne._Node*)(*(int*)((int)next + 8)));
                // The left link must be read before the node is deleted, because it cannot be read
                // from freed memory.
                next = (std.ne._Node*)(*(int*)next);
                std.nq* data = (std.nq*)((int)_Rootnode + 16);
                std.nq* capacity = (std.nq*)((int)data + 20);
                // Same release as NqDestroy: a wide string with capacity 8 or more owns a heap
                // block. Afterwards it is reset to capacity 7, size 0 and an empty first
                // character.
                if (8u <= (uint)(*(int*)capacity))
                {
                    delete((void*)(*(int*)data));
                }
                *(int*)capacity = 7;
                *(int*)((int)data + 16) = 0;
                *(short*)data = 0;
                delete((void*)_Rootnode);
                _Rootnode = next;
            }
            while (*(sbyte*)((int)next + 73) == 0);
        }
    }

    /// <summary>
    /// The tree object stores its head node at +4, and the head's parent slot (+4) holds the root.
    /// For an empty tree this is expected to point back at the head.
    /// </summary>
    internal static unsafe std.ne._Node** NeTreeRoot(std.mm* self)
    {
        return (std.ne._Node**)(*(int*)((int)self + 4) + 4);
    }

    /// <summary>
    /// Node layout for this tree: links at 0, +4 and +8, payload at +16, color at +72 and sentinel
    /// flag at +73.
    /// </summary>
    internal static unsafe sbyte* NeNodeColor(std.ne._Node* _Pnode)
    {
        return (sbyte*)((int)_Pnode + 72);
    }

    internal static unsafe sbyte* NeNodeIsNil(std.ne._Node* _Pnode)
    {
        return (sbyte*)((int)_Pnode + 73);
    }

    internal static unsafe std.ne._Node** NeNodeLeft(std.ne._Node* _Pnode)
    {
        return (std.ne._Node**)_Pnode;
    }

    internal static unsafe std.ne._Node** NeNodeParent(std.ne._Node* _Pnode)
    {
        return (std.ne._Node**)((int)_Pnode + 4);
    }

    internal static unsafe std.ne._Node** NeNodeRight(std.ne._Node* _Pnode)
    {
        return (std.ne._Node**)((int)_Pnode + 8);
    }

    internal static unsafe std.nq* NeNodeValue(std.ne._Node* _Pnode)
    {
        return (std.nq*)((int)_Pnode + 16);
    }

    /// <summary>
    /// Same right-recursive, left-iterative teardown as NeTreeErase, but here the sentinel flag is at +61
    /// and the string payload at +12.
    /// </summary>
    internal static unsafe void NhTreeErase(std.mn* self, std.nh._Node* _Rootnode)
    {
        std.nh._Node* next = _Rootnode;
        if (*(sbyte*)((int)_Rootnode + 61) == 0)
        {
            do
            {
                NhTreeErase(self, (std.nh._Node*)(*(int*)((int)next + 8)));
                next = (std.nh._Node*)(*(int*)next);
                std.nr* data = (std.nr*)((int)_Rootnode + 12);
                std.nr* capacity = (std.nr*)((int)data + 20);
                if (8u <= (uint)(*(int*)capacity))
                {
                    delete((void*)(*(int*)data));
                }
                *(int*)capacity = 7;
                *(int*)((int)data + 16) = 0;
                *(short*)data = 0;
                delete((void*)_Rootnode);
                _Rootnode = next;
            }
            while (*(sbyte*)((int)next + 61) == 0);
        }
    }

    /// <summary>
    /// For this tree the payload is at +12, the color at +60 and the sentinel flag at +61.
    /// </summary>
    internal static unsafe std.nh._Node** NhTreeRoot(std.mn* self)
    {
        return (std.nh._Node**)(*(int*)((int)self + 4) + 4);
    }

    internal static unsafe sbyte* NhNodeColor(std.nh._Node* _Pnode)
    {
        return (sbyte*)((int)_Pnode + 60);
    }

    internal static unsafe sbyte* NhNodeIsNil(std.nh._Node* _Pnode)
    {
        return (sbyte*)((int)_Pnode + 61);
    }

    internal static unsafe std.nh._Node** NhNodeLeft(std.nh._Node* _Pnode)
    {
        return (std.nh._Node**)_Pnode;
    }

    internal static unsafe std.nh._Node** NhNodeParent(std.nh._Node* _Pnode)
    {
        return (std.nh._Node**)((int)_Pnode + 4);
    }

    internal static unsafe std.nh._Node** NhNodeRight(std.nh._Node* _Pnode)
    {
        return (std.nh._Node**)((int)_Pnode + 8);
    }

    internal static unsafe std.nr* NhNodeValue(std.nh._Node* _Pnode)
    {
        return (std.nr*)((int)_Pnode + 12);
    }

    /// <summary>
    /// Same teardown again. The sentinel flag is at +85, and the payload at +12 is released through
    /// OiDestroy before its node is freed.
    /// </summary>
    internal static unsafe void NkTreeErase(std.mo* self, std.nk._Node* _Rootnode)
    {
        // next starts at the subtree root, so the first right-child recursion uses the root's own
        // right link.
        std.nk._Node* next = _Rootnode;
        if (*(sbyte*)((int)_Rootnode + 85) == 0)
        {
            do
            {
                NkTreeErase(self, (std.nk._Node*)(*(int*)((int)next + 8)));
                next = (std.nk._Node*)(*(int*)next);
                std.ns* data = (std.ns*)((int)_Rootnode + 12);
                OiDestroy((std.oi*)data);
                delete((void*)_Rootnode);
                _Rootnode = next;
            }
            while (*(sbyte*)((int)next + 85) == 0);
        }
    }

    /// <summary>
    /// Here the payload is at +12, the color at +84 and the sentinel flag at +85.
    /// </summary>
    internal static unsafe std.nk._Node** NkTreeRoot(std.mo* self)
    {
        return (std.nk._Node**)(*(int*)((int)self + 4) + 4);
    }

    internal static unsafe sbyte* NkNodeColor(std.nk._Node* _Pnode)
    {
        return (sbyte*)((int)_Pnode + 84);
    }

    internal static unsafe sbyte* NkNodeIsNil(std.nk._Node* _Pnode)
    {
        return (sbyte*)((int)_Pnode + 85);
    }

    internal static unsafe std.nk._Node** NkNodeLeft(std.nk._Node* _Pnode)
    {
        return (std.nk._Node**)_Pnode;
    }

    internal static unsafe std.nk._Node** NkNodeParent(std.nk._Node* _Pnode)
    {
        return (std.nk._Node**)((int)_Pnode + 4);
    }

    internal static unsafe std.nk._Node** NkNodeRight(std.nk._Node* _Pnode)
    {
        return (std.nk._Node**)((int)_Pnode + 8);
    }

    internal static unsafe std.ns* NkNodeValue(std.nk._Node* _Pnode)
    {
        return (std.ns*)((int)_Pnode + 12);
    }

    /// <summary>
    /// This tree has a payload at +12, the color at +16 and the sentinel flag at +17. No erase
    /// routine for it appears here.
    /// </summary>
    internal static unsafe std.nm._Node** NmTreeRoot(std.mp* self)
    {
        return (std.nm._Node**)(*(int*)((int)self + 4) + 4);
    }

    internal static unsafe sbyte* NmNodeColor(std.nm._Node* _Pnode)
    {
        return (sbyte*)((int)_Pnode + 16);
    }

    internal static unsafe sbyte* NmNodeIsNil(std.nm._Node* _Pnode)
    {
        return (sbyte*)((int)_Pnode + 17);
    }

    internal static unsafe std.nm._Node** NmNodeLeft(std.nm._Node* _Pnode)
    {
        return (std.nm._Node**)_Pnode;
    }

    internal static unsafe std.nm._Node** NmNodeParent(std.nm._Node* _Pnode)
    {
        return (std.nm._Node**)((int)_Pnode + 4);
    }

    internal static unsafe std.nm._Node** NmNodeRight(std.nm._Node* _Pnode)
    {
        return (std.nm._Node**)((int)_Pnode + 8);
    }

    internal static unsafe nt* NmNodeValue(std.nm._Node* _Pnode)
    {
        return (nt*)((int)_Pnode + 12);
    }

    /// <summary>
    /// Same right-recursive, left-iterative teardown as NeTreeErase, but its nodes carry no payload
    /// that needs releasing, so each node is deleted directly.
    /// </summary>
    internal static unsafe void NpTreeErase(std.mt* self, std.np._Node* _Rootnode)
    {
        std.np._Node* next = _Rootnode;
        if (*(sbyte*)((int)_Rootnode + 21) == 0)
        {
            do
            {
                NpTreeErase(self, (std.np._Node*)(*(int*)((int)next + 8)));
                next = (std.np._Node*)(*(int*)next);
                delete((void*)_Rootnode);
                _Rootnode = next;
            }
            while (*(sbyte*)((int)next + 21) == 0);
        }
    }

    /// <summary>
    /// The head node's right slot (+8) is read as the rightmost node, and its parent slot (+4) as
    /// the root.
    /// </summary>
    internal static unsafe std.np._Node** NpTreeRightmost(std.mt* self)
    {
        return (std.np._Node**)(*(int*)((int)self + 4) + 8);
    }

    internal static unsafe std.np._Node** NpTreeRoot(std.mt* self)
    {
        return (std.np._Node**)(*(int*)((int)self + 4) + 4);
    }

    /// <summary>
    /// The increment is done on the iterator reinterpreted as std.nz, whose only field is read by
    /// NzIteratorNode as a node pointer.
    /// </summary>
    internal static unsafe std.me* MeIteratorIncrement(std.me* self)
    {
        NzIteratorIncrement((std.nz*)self);
        return self;
    }

    internal static unsafe std.np._Node* NzIteratorNode(std.nz* self)
    {
        return (std.np._Node*)(*(int*)self);
    }

    internal static unsafe ImxwTask* TaskAutoPtrGet(TaskAutoPtr* self)
    {
        return (ImxwTask*)(*(int*)self);
    }

    internal static unsafe std.nq* NqUnchecked(std.nq* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// NqDestroy, NrDestroy, NqValueDestroy, NrValueDestroy and StrValDestroy all run the same
    /// wide-string release: free the heap block when capacity is 8 or more, then reset to capacity
    /// 7, size 0 and an empty first character. Calling one again on the reset value frees nothing.
    /// </summary>
    internal static unsafe void NqDestroy(std.oe* _Alval, std.nq* _Pdest)
    {
        std.nq* capacity = (std.nq*)((int)_Pdest + 20);
        if (8u <= (uint)(*(int*)capacity))
        {
            delete((void*)(*(int*)_Pdest));
        }
        *(int*)capacity = 7;
        *(int*)((int)_Pdest + 16) = 0;
        *(short*)_Pdest = 0;
    }

    internal static unsafe std.nr* NrUnchecked(std.nr* _Val)
    {
        return _Val;
    }

    internal static unsafe void NrDestroy(std.of* _Alval, std.nr* _Pdest)
    {
        std.nr* capacity = (std.nr*)((int)_Pdest + 20);
        if (8u <= (uint)(*(int*)capacity))
        {
            delete((void*)(*(int*)_Pdest));
        }
        *(int*)capacity = 7;
        *(int*)((int)_Pdest + 16) = 0;
        *(short*)_Pdest = 0;
    }

    internal static unsafe std.ns* NsUnchecked(std.ns* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Option entries are released through OiDestroy, the same call NkTreeErase makes on node
    /// payloads.
    /// </summary>
    internal static unsafe void NsDestroy(std.og* _Alval, std.ns* _Pdest)
    {
        OiDestroy((std.oi*)_Pdest);
    }

    internal static unsafe nt* NtUnchecked(nt* _Val)
    {
        return _Val;
    }

    internal static unsafe void NqValueDestroy(std.nq* self)
    {
        std.nq* capacity = (std.nq*)((int)self + 20);
        if (8u <= (uint)(*(int*)capacity))
        {
            delete((void*)(*(int*)self));
        }
        *(int*)capacity = 7;
        *(int*)((int)self + 16) = 0;
        *(short*)self = 0;
    }

    internal static unsafe void NrValueDestroy(std.nr* self)
    {
        std.nr* capacity = (std.nr*)((int)self + 20);
        if (8u <= (uint)(*(int*)capacity))
        {
            delete((void*)(*(int*)self));
        }
        *(int*)capacity = 7;
        *(int*)((int)self + 16) = 0;
        *(short*)self = 0;
    }

    internal static unsafe void OptionEntryDestroy(std.ns* self)
    {
        OiDestroy((std.oi*)self);
    }

    internal static unsafe void StrValDestroy(CmxwOptionsDlg.StrVal* self)
    {
        CmxwOptionsDlg.StrVal* capacity = (CmxwOptionsDlg.StrVal*)((int)self + 20);
        if (8u <= (uint)(*(int*)capacity))
        {
            delete((void*)(*(int*)self));
        }
        *(int*)capacity = 7;
        *(int*)((int)self + 16) = 0;
        *(short*)self = 0;
    }

    /// <summary>
    /// Returns IsEqualGUID's result unchanged, non-zero when the two GUIDs match.
    /// </summary>
    internal static unsafe int AreGuidsEqual(_GUID* guidOne, _GUID* guidOther)
    {
        return IsEqualGUID(guidOne, guidOther);
    }

    internal static void InitializeGuidChp()
    {
        chp = GUID_NULL;
    }

    /// <summary>
    /// A null pointer becomes an empty managed string instead of null. Otherwise characters are
    /// read up to the first zero 16-bit unit.
    /// </summary>
    internal static unsafe string ToNETString(char* str)
    {
        if (str == null)
        {
            return "";
        }
        return Marshal.PtrToStringUni((IntPtr)(void*)str);
    }

    /// <summary>
    /// data must point to at least 8 writable bytes; the same holds for DoubleDotNetChangeCopyData.
    /// </summary>
    internal static unsafe void SetLVData(byte* data, double dVal)
    {
        *(double *) data = dVal;
    }

    /// <summary>
    /// The double at +8 of the change object is copied to the caller's buffer as 8 raw bytes; the
    /// broker argument is unused. The UINT and Short variants below copy 4 and 2 bytes from the
    /// same offset.
    /// </summary>
    internal static unsafe void DoubleDotNetChangeCopyData(CmxwDoubleDotNetChange* self, byte* data, IniLVBroker* broker)
    {
        *(double*) data = *(double*)((int)self + 8);
    }

    /// <summary>
    /// Any non-zero byte at +8 becomes exactly 1. For example, a stored 0x05 is written as 1, so
    /// the buffer holds only 0 or 1.
    /// </summary>
    internal static unsafe void BoolDotNetChangeCopyData(CmxwBoolDotNetChange* self, byte* data, IniLVBroker* broker)
    {
        int num;
        if (*(byte*)((int)self + 8) == 0)
        {
            num = 0;
        }
        else
        {
            num = 1;
        }
        *(sbyte *) data = (sbyte) num;
    }

    internal static unsafe void UINTDotNetChangeCopyData(CmxwUINTDotNetChange* self, byte* data, IniLVBroker* broker)
    {
        *(int*) data = *(int*)((int)self + 8);
    }

    internal static unsafe void ShortDotNetChangeCopyData(CmxwShortDotNetChange* self, byte* data, IniLVBroker* broker)
    {
        *(short*) data = *(short*)((int)self + 8);
    }

    /// <summary>
    /// Builds the managed Guid field by field: the 32-bit value at 0, the two 16-bit values at +4
    /// and +6, then the eight bytes at +8 through +15 in order.
    /// </summary>
    internal static unsafe Guid FromGUID(_GUID *guid)
    {
        return new Guid((uint) (*(int *) guid), *(ushort *) ((int) guid + 4), *(ushort *) ((int) guid + 6), *(byte *) ((int) guid + 8), *(byte *) ((int) guid + 9), *(byte *) ((int) guid + 10), *(byte *) ((int) guid + 11), *(byte *) ((int) guid + 12), *(byte *) ((int) guid + 13), *(byte *) ((int) guid + 14), *(byte *) ((int) guid + 15));
    }

    /// <summary>
    /// The rate is stored as a double at +48 of the modifier object; nothing else is updated.
    /// </summary>
    internal static unsafe void UpdateSharedVarModifierSetRate(CmxwUpdateSharedVarModifier* self, double rate)
    {
        *(double*)((int)self + 48) = rate;
    }

    /// <summary>
    /// Assigns the whole of _Right: offset 0 with uint.MaxValue as the count, which stands for
    /// everything from that offset.
    /// </summary>
    internal static unsafe std.bt* WideAssign(std.bt* self, std.bt* _Right)
    {
        return WideStringAssign(self, _Right, 0u, uint.MaxValue);
    }

    /// <summary>
    /// Same terminator scan as WideAssignCString; the length in characters is passed on to WideStringAssign.
    /// </summary>
    internal static unsafe std.bt* WideAssign(std.bt* self, char* _Ptr)
    {
        char* ptr = _Ptr;
        if (*(short*)_Ptr != 0)
        {
            do
            {
                ptr = (char*)((int)ptr + 2);
            }
            while (*(short*)ptr != 0);
        }
        uint num = (uint)((int)ptr - (int)_Ptr >> 1);
        return WideStringAssign(self, _Ptr, num);
    }

    /// <summary>
    /// Outstanding iterators are orphaned before the block is freed. All three pointers are then
    /// zeroed, so the vector is empty whether or not it held a block.
    /// </summary>
    internal static unsafe void OsVectorTidy(std.os* self)
    {
        if (*(int*)self != 0)
        {
            ContainerOrphanAll((std._Container_base0*)self);
            delete((void*)(*(int*)self));
        }
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
    }

    /// <summary>
    /// Self-assignment returns at once. Otherwise there are three cases by source count: zero
    /// clears, a count no larger than the current size overwrites in place, and a count no larger
    /// than the capacity overwrites the live part and appends the rest.
    /// </summary>
    internal static unsafe std.os* OsVectorAssign(std.os* self, std.os* _Right)
    {
        if (self != _Right)
        {
            ContainerOrphanAll((std._Container_base0*)self);

            int num;
            int count;
            uint tailBytes;
            CmxwDotNetChange** middle;
            int num5;
            int temp1 = *(int*)((int)_Right + 4);
            int temp2 = *(int*)_Right;
            // Element count from the byte span. For example, a 12-byte span >> 2 gives 3 pointers.
            count = temp1 - temp2 >> 2;
            if (count == 0)
            {
                OsVectorClear(self);
            }
            else
            {
                num = *(int*)self;
                num5 = *(int*)((int)self + 4) - num >> 2;
                // Fits in the live elements: all source pointers are moved over the front and last
                // is set to first + count * 4. Elements past the new last are simply dropped.
                if ((uint)count <= (uint)num5)
                {
                    CmxwDotNetChange** prev = (CmxwDotNetChange**)temp2;
                    memmove((void*)num, prev, (uint)(temp1 - (int)prev >> 2 << 2));
                    *(int*)((int)self + 4) = (*(int*)((int)_Right + 4) - *(int*)_Right >> 2) * 4 + *(int*)self;
                }
                else
                {
                    uint num3;
                    // Fits in the capacity (end at +8). For example, with size 2, capacity 4 and a
                    // source of 3, the first 2 pointers (8 bytes) overwrite the live slots, the
                    // remaining 4 bytes are moved to the old last, and last becomes first + 12.
                    if ((uint)count <= (uint)(*(int*)((int)self + 8) - num >> 2))
                    {
                        middle = (CmxwDotNetChange**)(num5 * 4 + temp2);
                        CopyDotNetChangeRange((CmxwDotNetChange**)temp2, middle, (CmxwDotNetChange**)num);
                        CmxwDotNetChange** data = (CmxwDotNetChange**)(*(int*)((int)self + 4));
                        tailBytes = (uint)((*(int*)((int)_Right + 4) - (int)middle >> 2) * 4);
                        *(int*)((int)self + 4) = (int)memmove(data, middle, tailBytes) + (int)tailBytes;
                    }
                    else
                    {
                        // Above the capacity: the old block is freed first, then OsVectorBuy allocates
                        // room for exactly the source count before the copy.
                        if (num != 0)
                        {
                            delete((void*)num);
                        }
                        num3 = (uint)(*(int*)((int)_Right + 4) - *(int*)_Right >> 2);
                        // The copy and the new last pointer are set only if OsVectorBuy reports
                        // success.
                        if (OsVectorBuy(self, num3))
                        {
                            *(int*)((int)self + 4) = (int)CopyDotNetChangePointers(self, (CmxwDotNetChange**)(*(int*)_Right),
                                                       (CmxwDotNetChange**)(*(int*)((int)_Right + 4)),
                                                       (CmxwDotNetChange**)(*(int*)self));
                        }
                    }
                }
            }
        }
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OqIteratorNotEqual(std.oq* self, std.oq* _Right)
    {
        return *(int*)self != *(int*)_Right;
    }

    internal static unsafe void OxVectorTidy(std.ox* self)
    {
        if (*(int*)self != 0)
        {
            ContainerOrphanAll((std._Container_base0*)self);
            delete((void*)(*(int*)self));
        }
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
    }

    /// <summary>
    /// Adds one pointer at the end, growing the vector by one slot when last equals end at +8.
    /// Growing may move the storage.
    /// </summary>
    internal static unsafe void OxVectorPushBack(std.ox* self, ImxwProgrammaticParameter** _Val)
    {
        uint last = (uint)(*(int*)((int)self + 4));
        // Checks whether _Val points into the vector's own live range [first, last).
        bool insideVector = !((uint)_Val >= last) && !((uint)(*(int*)self) > (uint)_Val);
        if (insideVector)
        {
            // For that reason the element is remembered by index (a byte offset divided by 4) and
            // its address is computed again after OxVectorReserve has grown the vector.
            int index = (int)_Val - *(int*)self >> 2;
            if ((int)last == *(int*)((int)self + 8))
            {
                OxVectorReserve(self, 1u);
            }
            ImxwProgrammaticParameter** element = (ImxwProgrammaticParameter**)(index * 4 + *(int*)self);
            ImxwProgrammaticParameter** slot = (ImxwProgrammaticParameter**)(*(int*)((int)self + 4));
            ImxwProgrammaticParameter** target = slot;
            bool constructed = false;
            try
            {
                if (slot != null)
                {
                    *(int*)slot = *(int*)element;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)target, (void*)slot);
                }
            }
            *(int*)((int)self + 4) = *(int*)((int)self + 4) + 4;
        }
        else
        {
            if ((int)last == *(int*)((int)self + 8))
            {
                OxVectorReserve(self, 1u);
            }
            void* slot = (void*)(*(int*)((int)self + 4));
            ImxwProgrammaticParameter** target = (ImxwProgrammaticParameter**)slot;
            bool constructed = false;
            try
            {
                if (slot != null)
                {
                    *(int*)slot = *(int*)_Val;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete((void*)target, slot);
                }
            }
            *(int*)((int)self + 4) = *(int*)((int)self + 4) + 4;
        }
    }

    /// <summary>
    /// Destruction is the tidy routine alone: no further state is touched.
    /// </summary>
    internal static unsafe void OvVectorDestroy(std.ov* self)
    {
        OvVectorTidy(self);
    }

    /// <summary>
    /// Same steps as OsVectorTidy: orphan iterators, free the block when present, then zero first,
    /// last and end.
    /// </summary>
    internal static unsafe void OsVectorDestroy(std.os* self)
    {
        if (*(int*)self != 0)
        {
            ContainerOrphanAll((std._Container_base0*)self);
            delete((void*)(*(int*)self));
        }
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
    }

    /// <summary>
    /// These Deallocate helpers free the block and ignore the count.
    /// </summary>
    internal static unsafe void DotNetChangeDeallocate(std.oz* self, CmxwDotNetChange** _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void ProgrammaticParameterDeallocate(std.pa* self, ImxwProgrammaticParameter** _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe void OyDeallocate(std.pb* self, oy* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// True when the wrapper holds a non-zero pointer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UnitsInterfaceAutoPtrIsNotNull(UnitsInterfaceAutoPtr* self)
    {
        return *(int*)self != 0;
    }

    internal static unsafe IewbUnitsInterface* UnitsInterfaceAutoPtrGet(UnitsInterfaceAutoPtr* self)
    {
        return (IewbUnitsInterface*)(*(int*)self);
    }

    internal static unsafe IniLVBroker* BrokerAutoPtrGet(BrokerAutoPtr* self)
    {
        return (IniLVBroker*)(*(int*)self);
    }

    internal static unsafe ImxwLVXDataManager2* DataManager2AutoPtrGet(DataManager2AutoPtr* self)
    {
        return (ImxwLVXDataManager2*)(*(int*)self);
    }

    /// <summary>
    /// Moves the pointer range with memmove and returns the first destination slot past the copied
    /// data. OsVectorAssign uses this end to know where the copied part stops.
    /// </summary>
    internal static unsafe CmxwDotNetChange** CopyDotNetChangeRange(CmxwDotNetChange** _First, CmxwDotNetChange** _Last, CmxwDotNetChange** _Dest)
    {
        uint num = (uint)((int)((int)_Last - (int)_First >> 2) * 4);
        memmove(_Dest, _First, num);
        return (CmxwDotNetChange**)((int)_Dest + (int)num);
    }

    internal static unsafe CmxwDotNetChange** CopyDotNetChangePointers(std.os* self, CmxwDotNetChange** _First, CmxwDotNetChange** _Last, CmxwDotNetChange** _Ptr)
    {
        uint num = (uint)((int)((int)_Last - (int)_First >> 2) * 4);
        return (CmxwDotNetChange**)((int)memmove(_Ptr, _First, num) + (int)num);
    }

    internal static unsafe ImxwProgrammaticParameter** CopyProgrammaticParameterPointers(std.ox* self, ImxwProgrammaticParameter** _First, ImxwProgrammaticParameter** _Last, ImxwProgrammaticParameter** _Ptr)
    {
        uint num = (uint)((int)((int)_Last - (int)_First >> 2) * 4);
        return (ImxwProgrammaticParameter**)((int)memmove(_Ptr, _First, num) + (int)num);
    }

    /// <summary>
    /// Copies the objects one at a time through OyUninitializedCopy using the allocator at +12, because these
    /// elements are not plain pointers copied with memmove.
    /// </summary>
    internal static unsafe oy* OyCopy(std.ov* self, oy* _First, oy* _Last, oy* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag iteratorTag = default(std._Nonscalar_ptr_iterator_tag);
        return OyUninitializedCopy(_First, _Last, _Ptr, (std.pb*)((int)self + 12), 0, iteratorTag);
    }

    /// <summary>
    /// Reverse of AreGuidsEqual: returns 1 when the GUIDs differ and 0 when they are equal.
    /// </summary>
    internal static unsafe int AreGuidsDifferent(_GUID* guidOne, _GUID* guidOther)
    {
        return IsEqualGUID(guidOne, guidOther) == 0 ? 1 : 0;
    }

    internal static void InitializeGuidClc()
    {
        clc = GUID_NULL;
    }

    /// <summary>
    /// Compares the whole of _Left with the whole of _Right and returns true only when _Left sorts
    /// first. _Right's characters come from its heap block when capacity at +20 is 8 or more,
    /// otherwise from its inline buffer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool WideStringLess(std.pi* self, std.bt* _Left, std.bt* _Right)
    {
        char* data2;
        uint size = (uint)(*(int*)((int)_Right + 16));
        if (8u <= (uint)(*(int*)((int)_Right + 20)))
        {
            data2 = (char*)(*(int*)_Right);
        }
        else
        {
            data2 = (char*)_Right;
        }
        return WideCompare(_Left, 0u, (uint)(*(int*)((int)_Left + 16)), data2, size) < 0;
    }

    /// <summary>
    /// The lock count is the int at +8. Both lock calls change it atomically and return the new
    /// value; AtlModuleGetLockCount reads it without synchronization.
    /// </summary>
    internal static unsafe int AtlModuleLock(ATL.CAtlModule* self)
    {
        return InterlockedIncrement((int*)((int)self + 8));
    }

    internal static unsafe int AtlModuleUnlock(ATL.CAtlModule* self)
    {
        return InterlockedDecrement((int*)((int)self + 8));
    }

    internal static unsafe int AtlModuleGetLockCount(ATL.CAtlModule* self)
    {
        return *(int*)((int)self + 8);
    }

    /// <summary>
    /// Both overloads reinterpret the COM module as its ATL module base and forward. The numeric
    /// overload narrows nResID to 16 bits, so higher bits are dropped.
    /// </summary>
    internal static unsafe int ComModuleUpdateRegistryFromResource(ATL.CComModule* self, char* lpszRes, int bRegister, ATL._ATL_REGMAP_ENTRY* pMapEntries)
    {
        return AtlModuleUpdateRegistryFromResourceName((ATL.CAtlModule*)self, lpszRes, bRegister, pMapEntries);
    }

    internal static unsafe int ComModuleUpdateRegistryFromResource(ATL.CComModule* self, uint nResID, int bRegister, ATL._ATL_REGMAP_ENTRY* pMapEntries)
    {
        return AtlModuleUpdateRegistryFromResourceId((ATL.CAtlModule*)self, (ushort)nResID, bRegister, pMapEntries);
    }

    /// <summary>
    /// Both ppy overloads ignore their arguments and return the same constant negative code, which
    /// in HRESULT terms signals failure.
    /// </summary>
    internal static unsafe int ppy(ATL.CComModule* self, char* lpszRes, int bRegister, ATL._ATL_REGMAP_ENTRY* pMapEntries)
    {
        return -2147467259;
    }

    internal static unsafe int ppy(ATL.CComModule* self, uint nResID, int bRegister, ATL._ATL_REGMAP_ENTRY* pMapEntries)
    {
        return -2147467259;
    }
}

/*
 * Static helpers that link native memory to managed objects for a shared-variable block, its views
 * and several native container types. Many members share one handle pattern: an Alloc method
 * stores a GCHandle whose target is null as a 32-bit integer in a native slot, a Set method swaps
 * that handle's target, a Get method casts the target back, and a Free method releases the handle
 * and zeroes the slot, so Alloc must run before any Set or Get and Free must run last. Block
 * methods reach fields by byte offsets from the block pointer, such as the variable list handle at
 * offset 76 and the update-rate double at offset 80. String helpers read the length at offset 16
 * and the capacity at offset 20, and a capacity of 8 or more means the characters sit in a
 * separate buffer whose address is the first word. View methods push the block's path list and
 * update rate into the hosted control, and detach its events on destroy.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using NationalInstruments.SignalExpress.DotNetCS;
using NationalInstruments.SignalExpress.Shared;
using System.Security.Permissions;
using System.Windows.Forms.Design;
using NationalInstruments.SignalExpress.Plugins;
using NationalInstruments.Common;
using NationalInstruments.NetworkVariable;
using NationalInstruments.UI;
using NationalInstruments;
using System.IO.Ports;
using NationalInstruments.SignalExpress;
using Microsoft.VisualC;

internal partial class Module1
{
	/// <summary>
	/// Reads the handle value from the first word of the slot and casts its target. The slot must
	/// hold a live handle from an Alloc call, because a zeroed slot cannot be turned back into a
	/// GCHandle. A null target returns null, and a target of another type throws
	/// InvalidCastException.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static PropertySpec GetPropertySpec(PropertySpecHandle* pThis)
	{
		IntPtr intPtr = new IntPtr(*(int*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (PropertySpec)gCHandle.Target;
	}

	/// <summary>
	/// Allocates the handle with a null target so that SetObserver can later change the target
	/// without rewriting the slot, and returns pThis so the call can be chained.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static ObserverHandle* AllocObserverHandle(ObserverHandle* pThis)
	{
		IntPtr value = GCHandle.ToIntPtr(GCHandle.Alloc(null));
		*(int*)pThis = value.ToInt32();
		return pThis;
	}

	/// <summary>
	/// Only the handle's target changes; the handle value in the slot stays the same, so native
	/// code holding the slot does not need an update.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static ObserverHandle* SetObserver(ObserverHandle* pThis,
		DotNetObserver pmanagedInstance)
	{
		IntPtr intPtr = new IntPtr(*(int*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = pmanagedInstance;
		return pThis;
	}

	[SecuritySafeCritical]
	internal unsafe static DotNetObserver GetObserver(ObserverHandle* pThis)
	{
		IntPtr intPtr = new IntPtr(*(int*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (DotNetObserver)gCHandle.Target;
	}

	/// <summary>
	/// Releases a vector of 28-byte string elements whose begin, end and third word sit at offsets
	/// 0, 4 and 8. Each element is put back into its inline state before the array is freed, and
	/// all three words end up zero even when the vector had no storage.
	/// </summary>
	internal unsafe static void TidyStringVector(std.qn* pThis)
	{
		// A zero begin pointer means no array was allocated, so only the final zeroing runs.
		if (*(int*)pThis != 0)
		{
			ContainerOrphanAll((std._Container_base0*)pThis);
			std.bt* ptr;
			std.bt* ptr2 = (std.bt*)(*(int*)((IntPtr)pThis + 4));
			ptr = (std.bt*)(*(int*)pThis);
			if (ptr != ptr2)
			{
				do
				{
					// A capacity of 8 or more means the characters live in a heap buffer that must
					// be freed. For example, capacity 15 frees the buffer, while capacity 7 skips
					// the delete.
					if (8u <= (uint)(*(int*)((IntPtr)ptr + 20)))
					{
						delete((void*)(*(int*)ptr));
					}
					*(int*)((IntPtr)ptr + 20) = 7;
					*(int*)((IntPtr)ptr + 16) = 0;
					*(short*)ptr = 0;
					// Steps one element forward; the loop ends when the pointer equals the end
					// word, so an empty range with begin equal to end frees no strings.
					ptr = (std.bt*)((IntPtr)ptr + 28);
				}
				while (ptr != ptr2);
			}
			// The element array itself is freed only after every string buffer in it has been
			// released.
			delete((void*)(*(int*)pThis));
		}
		*(int*)pThis = 0;
		*(int*)((IntPtr)pThis + 4) = 0;
		*(int*)((IntPtr)pThis + 8) = 0;
	}

	/// <summary>
	/// Same handle pattern as the observer slot; the options proxy target starts as null until
	/// SetOptionsProxy replaces it.
	/// </summary>
	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static OptionsDlgProxyHandle* AllocOptionsProxyHandle(OptionsDlgProxyHandle* pThis)
	{
		IntPtr value = GCHandle.ToIntPtr(GCHandle.Alloc(null));
		*(int*)pThis = value.ToInt32();
		return pThis;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static OptionsDlgProxyHandle* SetOptionsProxy(OptionsDlgProxyHandle* pThis,
		CmxwOptionsDlg.delegate_proxy_type pmanagedInstance)
	{
		IntPtr intPtr = new IntPtr(*(int*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = pmanagedInstance;
		return pThis;
	}

	/// <summary>
	/// The value is inserted at the position found by MyTreeBuyNode. The result goes into pOut, and pOut is
	/// returned so calls can be chained.
	/// </summary>
	internal unsafe static std.aaq* InsertValue(std.mo* pThis, std.aaq* pOut, std.ns* _Val)
	{
		// MyTreeBuyNode builds the node from _Val first, and MoTreeInsert then links that node
		// into the tree.
		MoTreeInsert(pThis, pOut, MyTreeBuyNode((std.my*)pThis, _Val), false);
		return pOut;
	}

	internal unsafe static void CopyRange(std.of* _Alval, std.nr* _Pdest, std.nr* _Src)
	{
		NrCopyConstruct(_Alval, _Pdest, _Src);
	}

	internal unsafe static void MoveRange(std.oe* _Alval, std.nq* _Pdest, std.nq* _Src)
	{
		NqCopyConstruct(_Alval, _Pdest, _Src);
	}

	/// <summary>
	/// Builds an element in place at _Pdest from two parts of _Src: the string at offset 0 and the
	/// value at offset 28. If the construction throws, ptrFlag is still 0, so the finally block
	/// runs the matching delete on the destination. A null _Pdest skips construction but still
	/// counts as success.
	/// </summary>
	internal unsafe static void ConstructElement(std.og* _Alval, std.ns* _Pdest,
		std.ns* _Src)
	{
		std.ns* ptrThis = _Pdest;
		int ptrFlag = 0;
		try
		{
			if (_Pdest != null)
			{
				OiConstruct((std.oi*)_Pdest, (std.bt*)_Src,
					(CmxwOptionsDlg.StrVal*)((IntPtr)_Src + 28));
			}
			ptrFlag = 1;
		}
		finally
		{
			if (ptrFlag == 0)
			{
				delete((void*)ptrThis, (void*)_Pdest);
			}
		}
	}

	/// <summary>
	/// Passes every argument unchanged to FormatMessageW and returns its result, which is the
	/// number of characters written, or 0 when the Win32 call fails.
	/// </summary>
	internal unsafe static uint FormatMessage(uint dwFlags, void* lpSource,
		uint dwMessageId, uint dwLanguageId, char* lpBuffer, uint nSize,
		sbyte** Arguments)
	{
		return FormatMessageW(dwFlags, lpSource, dwMessageId, dwLanguageId,
			lpBuffer, nSize, Arguments);
	}

	/// <summary>
	/// The first word of message is treated as its size and decides how many optional fields are
	/// copied. The string fields at offsets 8, 16 and 24 go through SysAllocString so that pMsgInfo
	/// gets its own strings. For example, a size of 24 copies the fields up to offset 20 but leaves
	/// offset 24 as MsgInfoReset set it.
	/// </summary>
	internal unsafe static void CopyMessageInfo(CmxwMsgInfo* pMsgInfo,
		__MIDL___MIDL_itf_PluginInterface_0000_0000_0049* message)
	{
		// The target is reset before filling, so fields skipped for a small size keep their reset
		// values instead of stale ones.
		MsgInfoReset(pMsgInfo);
		*(int*)((IntPtr)pMsgInfo + 4) = *(int*)((IntPtr)message + 4);
		*(int*)((IntPtr)pMsgInfo + 8) = SysAllocString(*(int*)((IntPtr)message +
			8));
		*(int*)((IntPtr)pMsgInfo + 12) = *(int*)((IntPtr)message + 12);
		if (24u <= (uint)(*(int*)message))
		{
			*(int*)((IntPtr)pMsgInfo + 16) = SysAllocString(*(int*)((IntPtr)message
				+ 16));
			*(int*)((IntPtr)pMsgInfo + 20) = *(int*)((IntPtr)message + 20);
		}
		if (28u <= (uint)(*(int*)message))
		{
			*(int*)((IntPtr)pMsgInfo + 24) = SysAllocString(*(int*)((IntPtr)message
				+ 24));
		}
	}

	internal static void InitializeGuid1()
	{
		gwc = GUID_NULL;
	}

	internal unsafe static void Unmap(std.aax* pThis)
	{
		AbcTreeClear((std.abc*)pThis);
	}

	internal unsafe static int DataSource(CSharedVariableBlock* pThis)
	{
		return BlockDataSource((CmxwBlock*)pThis);
	}

	/// <summary>
	/// Convert.ToUInt32 accepts any convertible boxed value and writes its 32 bits to dataHandle. A
	/// double of 3.6 rounds to 4, and a negative or too-large value throws OverflowException
	/// instead of reaching the output.
	/// </summary>
	internal unsafe static int GetUInt32Data(CSharedVariableBlock* pThis,
		byte* dataHandle, NetworkVariableData<object> dataRead)
	{
		*(int*)dataHandle = (int)Convert.ToUInt32(dataRead.GetValue());
		return 0;
	}

	internal unsafe static void Unmap(std.aay* pThis)
	{
		AazDestroy((std.aaz*)pThis);
	}

	/// <summary>
	/// The change notification runs before the base block reads the stream. The notify call
	/// receives pThis moved back by 4 bytes, while BlockReadConfiguration receives pThis unchanged.
	/// </summary>
	internal unsafe static int ReadConfiguration(CSharedVariableBlock* pThis,
		IniStream* stream)
	{
		SharedVariableBlockNotifyChanged((CSharedVariableBlock*)((IntPtr)pThis - 4));
		return BlockReadConfiguration((CmxwBlock*)pThis, stream);
	}

	/// <summary>
	/// Reports a fixed value through the out pointer and always succeeds.
	/// </summary>
	internal unsafe static int getConnectionCount(CSharedVariableBlock* pThis,
		__MIDL___MIDL_itf_PluginInterface_0000_0000_0018* type)
	{
		*(int*)type = 4;
		return 0;
	}

	internal unsafe static int getConnectionType(CSharedVariableBlock* pThis,
		__MIDL___MIDL_itf_PluginInterface_0000_0000_0018* type)
	{
		*(int*)type = 2;
		return 0;
	}

	internal unsafe static int addVariable(CSharedVariableBlock* pThis,
		char* path)
	{
		// The path is converted to a .NET string and appended. List.Add keeps duplicates, so
		// adding the same path twice stores it twice.
		GetVariableList((VariableListHandle*)((IntPtr)pThis + 76)).Add(ToNETString(path));
		return 0;
	}

	internal unsafe static int removeVariable(CSharedVariableBlock* pThis,
		char* path)
	{
		// List.Remove deletes only the first matching entry. A path that is not in the list
		// changes nothing, and the method still returns 0.
		GetVariableList((VariableListHandle*)((IntPtr)pThis + 76)).Remove(ToNETString(path));
		return 0;
	}

	/// <summary>
	/// The rate is stored at offset 80 without a range check, so zero or negative values are kept
	/// as given. The change notification then receives pThis moved back by 80 bytes.
	/// </summary>
	internal unsafe static int setUpdateRate(CSharedVariableBlock* pThis,
		double updateRate)
	{
		*(double*)((IntPtr)pThis + 80) = updateRate;
		SharedVariableBlockNotifyChanged((CSharedVariableBlock*)((IntPtr)pThis - 80));
		return 0;
	}

	internal unsafe static int getUpdateRate(CSharedVariableBlock* pThis,
		double* updateRate)
	{
		*updateRate = *(double*)((IntPtr)pThis + 80);
		return 0;
	}

	internal unsafe static int clearVariableList(CSharedVariableBlock* pThis)
	{
		GetVariableList((VariableListHandle*)((IntPtr)pThis + 76)).Clear();
		return 0;
	}

	/// <summary>
	/// The list's Count is written through the out pointer, and it includes duplicate entries.
	/// </summary>
	internal unsafe static int getVariableNumber(CSharedVariableBlock* pThis,
		uint* numPaths)
	{
		*(int*)numPaths = GetVariableList((VariableListHandle*)((IntPtr)pThis + 76)).Count;
		return 0;
	}

	/// <summary>
	/// Regrows the buffer only when the current length fits in _Newcap and the capacity at offset
	/// 20 differs from it; otherwise nothing happens. For example, with length 5, capacity 7 and
	/// _Newcap 20, WideGrow runs, the capacity reaches the heap range, and a zero character is
	/// written at index 5.
	/// </summary>
	internal unsafe static void ReserveString(std.bt* _Myvec, uint _Newcap)
	{
		char* ptr = (char*)_Myvec;
		uint size = (uint)(*(int*)((IntPtr)_Myvec + 16));
		if (size <= _Newcap &&
			*(int*)((IntPtr)_Myvec + 20) != (int)_Newcap)
		{
			// The length is saved before WideGrow because the length word is rewritten from this
			// copy once the grow succeeds.
			uint num = size;
			if (WideGrow(_Myvec, _Newcap, true))
			{
				*(int*)((IntPtr)_Myvec + 16) = (int)num;
				// After growth the characters may have moved into a heap buffer, so the pointer is
				// taken again before the terminator is written.
				if (8u <= (uint)(*(int*)((IntPtr)_Myvec + 20)))
				{
					ptr = (char*)(*(int*)_Myvec);
				}
				*(short*)((IntPtr)ptr + (int)(num * 2u)) = 0;
			}
		}
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static SubscriberHandle* AllocSubscriberHandle(SubscriberHandle* pThis)
	{
		IntPtr value = GCHandle.ToIntPtr(GCHandle.Alloc(null));
		*(int*)pThis = value.ToInt32();
		return pThis;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot, so a later Get on this slot fails instead of reading a
	/// released handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeSubscriberHandle(SubscriberHandle* pThis)
	{
		IntPtr intPtr = new IntPtr(*(int*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)pThis = 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static SubscriberHandle* SetSubscriber(SubscriberHandle* pThis,
		NetworkVariableBufferedSubscriber<object> pmanagedInstance)
	{
		IntPtr intPtr = new IntPtr(*(int*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = pmanagedInstance;
		return pThis;
	}

	[SecuritySafeCritical]
	internal unsafe static NetworkVariableBufferedSubscriber<object> GetSubscriber(SubscriberHandle*
		pThis)
	{
		IntPtr intPtr = new IntPtr(*(int*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (NetworkVariableBufferedSubscriber<object>)gCHandle.Target;
	}

	internal unsafe static void Tidy(std.abb* pThis)
	{
		AbbTreeClear(pThis);
	}

	/// <summary>
	/// Copies the word at offset 4 of the tree into the iterator, so the iterator starts at that
	/// node.
	/// </summary>
	internal unsafe static std.abd* Begin(std.abc* pThis, std.abd* pIterOut)
	{
		*(int*)pIterOut = *(int*)((IntPtr)pThis + 4);
		return pIterOut;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static VariableListHandle* AllocVariableListHandle(VariableListHandle* pThis)
	{
		IntPtr value = GCHandle.ToIntPtr(GCHandle.Alloc(null));
		*(int*)pThis = value.ToInt32();
		return pThis;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeVariableListHandle(VariableListHandle* pThis)
	{
		IntPtr intPtr = new IntPtr(*(int*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)pThis = 0;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static VariableListHandle* SetVariableList(VariableListHandle* pThis, List<string> pmanagedInstance)
	{
		IntPtr intPtr = new IntPtr(*(int*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = pmanagedInstance;
		return pThis;
	}

	[SecuritySafeCritical]
	internal unsafe static List<string> GetVariableListTarget(VariableListHandle* pThis)
	{
		IntPtr intPtr = new IntPtr(*(int*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (List<string>)gCHandle.Target;
	}

	/// <summary>
	/// Gives the same result as GetVariableListTarget. The block methods use it to reach the list
	/// stored at block offset 76.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static List<string> GetVariableList(VariableListHandle* pThis)
	{
		IntPtr intPtr = new IntPtr(*(int*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (List<string>)gCHandle.Target;
	}

	internal unsafe static void Unmap(std.abg* pThis)
	{
		AbhTreeClear((std.abh*)pThis);
	}

	/// <summary>
	/// Searches backwards for the _Count characters at _Ptr and returns the index of the last match
	/// that starts at or before _Off, or uint.MaxValue when there is none. For example, in "abcabc"
	/// searching "bc" with _Off 3 starts at index 3, misses there and at index 2, and returns 1.
	/// </summary>
	internal unsafe static uint ReverseFind(std.bt* _Myvec, char* _Ptr, uint _Off,
		uint _Count)
	{
		uint size = (uint)(*(int*)((IntPtr)_Myvec + 16));
		if (_Count == 0)
		{
			// An empty pattern matches at _Off, limited to the length.
			return (_Off < size) ? _Off : size;
		}
		// A pattern longer than the string can never match and falls through to uint.MaxValue.
		if (_Count <= size)
		{
			uint num2 = size - _Count;
			// The start index is the smaller of _Off and size minus _Count, so a full comparison
			// never reads past the end.
			uint num3 = ((_Off < num2) ? _Off : num2);
			uint num4 = (uint)(*(int*)((IntPtr)_Myvec + 20));
			char* ptr;
			if (8u <= num4)
			{
				ptr = (char*)(*(int*)_Myvec);
			}
			else
			{
				ptr = (char*)_Myvec;
			}
			char* ptr2 = ptr + num3;
			char c = *_Ptr;
			while (true)
			{
				// The first character is checked before the full comparison to skip most positions
				// cheaply.
				if (*ptr2 == c)
				{
					uint remaining = _Count;
					char* left = ptr2;
					char* right = _Ptr;
					while (remaining != 0 && *left == *right)
					{
						left++;
						right++;
						remaining--;
					}
					if (remaining == 0)
					{
						return (uint)(ptr2 - ptr);
					}
				}
				// The scan stops after the first character of the buffer has been checked.
				if ((IntPtr)ptr2 == (IntPtr)WideStringBuffer(_Myvec))
				{
					break;
				}
				ptr2--;
			}
		}
		return uint.MaxValue;
	}

	/// <summary>
	/// Frees every node below _Rootnode until a node marked nil is reached. Right subtrees are
	/// freed by recursion and left children in the loop, so the recursion depth follows right links
	/// rather than the node count. Each node's value at offset 12 is destroyed before the node
	/// memory is freed.
	/// </summary>
	internal unsafe static void EraseTree(std.abc* pThis, std.abj._Node* _Rootnode)
	{
		std.abj._Node* node = _Rootnode;
		while (*(sbyte*)((IntPtr)node + 49) == 0)
		{
			EraseTree(pThis, (std.abj._Node*)(*(int*)((IntPtr)node + 8)));
			node = (std.abj._Node*)(*(int*)node);
			AazDestroy((std.aaz*)((IntPtr)_Rootnode + 12));
			delete((void*)_Rootnode);
			_Rootnode = node;
		}
	}

	/// <summary>
	/// The head node's parent link at offset 4 holds the root, so the root pointer is found through
	/// the head pointer stored at tree offset 4.
	/// </summary>
	internal unsafe static std.abj._Node** GetRootPointer(std.abc* pThis)
	{
		return (std.abj._Node**)(*(int*)((IntPtr)pThis + 4) + 4);
	}

	internal unsafe static void FreeHead(std.abk* pThis)
	{
		delete((void*)(*(int*)((IntPtr)pThis + 4)));
	}

	/// <summary>
	/// Node layout used by the accessors below: left at 0, parent at 4, right at 8, value at 12,
	/// color byte at 48 and nil byte at 49.
	/// </summary>
	internal unsafe static sbyte* GetColor(std.abj._Node* _Pnode)
	{
		return (sbyte*)((IntPtr)_Pnode + 48);
	}

	internal unsafe static sbyte* GetIsNil(std.abj._Node* _Pnode)
	{
		return (sbyte*)((IntPtr)_Pnode + 49);
	}

	/// <summary>
	/// Returns the same address as GetValue; the value's leading part is read as a string.
	/// </summary>
	internal unsafe static std.bt* GetValueString(std.abj._Node* _Pnode)
	{
		return (std.bt*)((IntPtr)_Pnode + 12);
	}

	internal unsafe static std.abj._Node** GetLeft(std.abj._Node* _Pnode)
	{
		return (std.abj._Node**)_Pnode;
	}

	internal unsafe static std.abj._Node** GetParent(std.abj._Node* _Pnode)
	{
		return (std.abj._Node**)((IntPtr)_Pnode + 4);
	}

	internal unsafe static std.abj._Node** GetRight(std.abj._Node* _Pnode)
	{
		return (std.abj._Node**)((IntPtr)_Pnode + 8);
	}

	internal unsafe static std.aay* GetValue(std.abj._Node* _Pnode)
	{
		return (std.aay*)((IntPtr)_Pnode + 12);
	}

	internal unsafe static void deallocate(std.abl* pThis, std.abj._Node* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static std.aav* Advance(std.aav* pThis)
	{
		AbnIteratorIncrement((std.abn*)pThis);
		return pThis;
	}

	/// <summary>
	/// Two iterators are equal only when they point at the same node.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool AreEqual(std.aav* pThis, std.aav* _Right)
	{
		return *(int*)pThis == *(int*)_Right;
	}

	internal unsafe static std.abj._Node* GetHeadNode(std.abn* pThis)
	{
		return (std.abj._Node*)(*(int*)pThis);
	}

	internal unsafe static ImxwBlockContainer6* GetContainer(BlockContainerAutoPtr* pThis)
	{
		return (ImxwBlockContainer6*)(*(int*)pThis);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsNotNull(cj* pThis)
	{
		bool flag;
		if (*(int*)pThis == 0)
		{
			flag = false;
		}
		else
		{
			flag = true;
		}
		return ((byte)(flag ? 1 : 0)) != 0;
	}

	/// <summary>
	/// Calls BaseBlockViewsConstruct on the base part and then zeroes the word at offset 140.
	/// </summary>
	internal unsafe static void DestroyParametersView(SharedVariableBlockViews* pThis)
	{
		BaseBlockViewsConstruct((CmxwBaseBlockViews*)pThis);
		*(int*)((IntPtr)pThis + 140) = 0;
	}

	/// <summary>
	/// Destroys the base part and then zeroes the word at offset 144.
	/// </summary>
	internal unsafe static void DestroyPreviewView(SharedVariableBlockViews* pThis)
	{
		BaseBlockViewsDestroy((CmxwBaseBlockViews*)pThis);
		*(int*)((IntPtr)pThis + 144) = 0;
	}

	/// <summary>
	/// Always reports success without using its arguments.
	/// </summary>
	internal unsafe static int AttachParametersWindow(SharedVariableBlockViews* pThis,
		ImxwBlockViews* previousViews,
		HWND__* previousParametersWnd,
		__MIDL___MIDL_itf_PluginInterface_0000_0000_0004* currentReason)
	{
		return 1;
	}

	internal unsafe static int AttachPreviewWindow(SharedVariableBlockViews* pThis,
		ImxwBlockViews* previousViews,
		HWND__* previousPreviewWnd,
		__MIDL___MIDL_itf_PluginInterface_0000_0000_0004* currentReason)
	{
		return 1;
	}

	internal unsafe static int getClassID(SharedVariableBlockViews* pThis)
	{
		return -2147467259;
	}

	internal unsafe static int load(SharedVariableBlockViews* pThis)
	{
		return 0;
	}

	internal unsafe static IniLVBroker* GetBroker(BrokerAutoPtr* pThis)
	{
		return (IniLVBroker*)(*(int*)pThis);
	}

	/// <summary>
	/// The unboxing cast needs the value to be a boxed bool. Any other type throws
	/// InvalidCastException, and a null value throws before anything is written.
	/// </summary>
	internal unsafe static int GetBooleanData(CSharedVariableBlock* pThis,
		byte* dataHandle, NetworkVariableData<object> dataRead)
	{
		*(bool*)dataHandle = (bool)dataRead.GetValue();
		return 0;
	}

	internal unsafe static std.aay* UncheckedBase(std.aay* _Val)
	{
		return _Val;
	}

	internal unsafe static void DestroyElement(std.abi* _Alval, std.aay* _Pdest)
	{
		AazDestroy((std.aaz*)_Pdest);
	}

	internal unsafe static std.bt* AsString(std.aay* _Val)
	{
		return (std.bt*)_Val;
	}

	internal unsafe static int getVariablePath(abw* pThis,
		uint pathID, char** path, uint* length)
	{
		return 0;
	}

	internal unsafe static std.aav* MoveToFirst(std.aav* pThis)
	{
		AbnIteratorDecrement((std.abn*)pThis);
		return pThis;
	}

	/// <summary>
	/// Same guarded pattern as ConstructElement: if the copy throws, ptrFlag stays 0 and the
	/// finally block deletes the destination. A null destination skips the copy.
	/// </summary>
	internal unsafe static void CopyConstructElement(std.abi* _Alval, std.aay* _Pdest,
		std.aay* _Src)
	{
		std.aay* ptrThis = _Pdest;
		int ptrFlag = 0;
		try
		{
			if (_Pdest != null)
			{
				AayCopyConstruct(_Pdest, _Src);
			}
			ptrFlag = 1;
		}
		finally
		{
			if (ptrFlag == 0)
			{
				delete((void*)ptrThis, (void*)_Pdest);
			}
		}
	}

	internal unsafe static void MoveConstructElement(std.abi* _Alval, std.aay* _Pdest,
		std.aay* _Src)
	{
		std.aay* ptrThis = _Pdest;
		int ptrFlag = 0;
		try
		{
			if (_Pdest != null)
			{
				AayMoveConstruct(_Pdest, _Src);
			}
			ptrFlag = 1;
		}
		finally
		{
			if (ptrFlag == 0)
			{
				delete((void*)ptrThis, (void*)_Pdest);
			}
		}
	}

	internal unsafe static void ConstructElement(std.abi* _Alval, std.aay* _Pdest,
		std.abg* _Src)
	{
		std.aay* ptrThis = _Pdest;
		int ptrFlag = 0;
		try
		{
			if (_Pdest != null)
			{
				AayConstructFromAbg(_Pdest, _Src);
			}
			ptrFlag = 1;
		}
		finally
		{
			if (ptrFlag == 0)
			{
				delete((void*)ptrThis, (void*)_Pdest);
			}
		}
	}

	/// <summary>
	/// The control's handle is stored at offset 4. It is freed and the word is zeroed so it cannot
	/// be freed a second time.
	/// </summary>
	internal unsafe static void FreeControlHandle(Microsoft.VisualC.MFC.CControlCreationInfoEx* pThis)
	{
		GCHandle gCHandle = (GCHandle)new IntPtr(*(int*)((IntPtr)pThis + 4));
		gCHandle.Free();
		*(int*)((IntPtr)pThis + 4) = 0;
	}

	internal static void InitializeGuid2()
	{
		hcs = GUID_NULL;
	}

	internal unsafe static AFX_MSGMAP* GetMessageMap(CSharedVariableBlockView* pThis)
	{
		return SharedVariableBlockViewGetThisMessageMap();
	}

	internal unsafe static void DestroyBlockWindow(CmxwBlockWnd* pThis)
	{
		ItemUITearoffDestroy((CmxItemUITearoff*)pThis);
	}

	internal unsafe static void DestroyControlHost(Microsoft.VisualC.MFC.SharedVariableViewControlHost* pThis)
	{
		WinFormsControlDestroy((CWnd*)pThis);
	}

	/// <summary>
	/// Writes a RECT with left and top at 0, right at 540 and bottom at 450, which gives a default
	/// size of 540 by 450.
	/// </summary>
	internal unsafe static void GetDefaultRect(CSharedVariableBlockView* pThis, tagRECT* rect)
	{
		*(int*)((IntPtr)rect + 4) = 0;
		*(int*)rect = 0;
		*(int*)((IntPtr)rect + 8) = 540;
		*(int*)((IntPtr)rect + 12) = 450;
	}

	/// <summary>
	/// Both event handlers are removed through a proxy held in the handle at offset 140. If the
	/// handle target is null, a new proxy bound to pThis is created first so that the removal has
	/// an instance to build its delegates from. The control is destroyed after its handlers are
	/// removed, and the base window handler runs last.
	/// </summary>
	internal unsafe static void OnDestroy(CSharedVariableBlockView* pThis)
	{
		CSharedVariableBlockView* events = (CSharedVariableBlockView*)((IntPtr)pThis + 136);
		SharedVariableViewProxyHandle* proxyHandle = (SharedVariableViewProxyHandle*)((IntPtr)events + 4);
		Microsoft.VisualC.MFC.SharedVariableViewControlHost* host = (Microsoft.VisualC.MFC.SharedVariableViewControlHost*)((IntPtr)pThis + 168);
		if (GetViewProxy(proxyHandle) == null)
		{
			SetViewProxy(proxyHandle, new CSharedVariableBlockView.delegate_proxy_type(pThis));
		}
		CSharedVariableBlockView.delegate_proxy_type applyProxy = GetViewProxy(proxyHandle);
		GetControl(host).ApplyEvent -= new EventHandler(applyProxy.OnApplyEvent);
		if (GetViewProxy(proxyHandle) == null)
		{
			SetViewProxy(proxyHandle, new CSharedVariableBlockView.delegate_proxy_type(pThis));
		}
		CSharedVariableBlockView.delegate_proxy_type mouseProxy = GetViewProxy(proxyHandle);
		GetControl(host).MouseEnterEvent -= new mxwSharedVariableView.MouseEnterEventHandler(mouseProxy.OnMouseEnter);
		// GetControl returns null when the host has no control site, so this path assumes the
		// control was created.
		GetControl(host).Destroy();
		WndOnDestroy((CWnd*)pThis);
	}

	internal unsafe static void OnSize(CSharedVariableBlockView* pThis, uint nType, int cx, int cy)
	{
		SharedVariableBlockViewFitControl(pThis);
	}

	/// <summary>
	/// Reads the block pointer from offset 28 and copies the block's path list and update rate into
	/// the control hosted at offset 52.
	/// </summary>
	internal unsafe static int UpdateView(CSharedVariableBlockView* pThis,
		__MIDL___MIDL_itf_PluginInterface_0000_0000_0004 why)
	{
		Microsoft.VisualC.MFC.SharedVariableViewControlHost* host = (Microsoft.VisualC.MFC.SharedVariableViewControlHost*)((IntPtr)pThis + 52);
		GetControl(host).NetworkPathList = SharedVariableBlockGetPathList(*(int*)((IntPtr)pThis + 28));
		GetControl(host).UpdateRate = SharedVariableBlockGetUpdateRate(*(int*)((IntPtr)pThis + 28));
		return 0;
	}

	/// <summary>
	/// Returning nonzero reports the background as erased, so the default erase does not run.
	/// </summary>
	internal unsafe static int OnEraseBkgnd(CSharedVariableBlockView* pThis, CDC* pDC)
	{
		return 1;
	}

	/// <summary>
	/// Width and height come from the rectangle stored at offsets 152 to 164, and Math.Abs makes
	/// the edge order irrelevant. For example, left 10 and right 550 give a width of 540. The same
	/// size is written to the maximized size, the minimum track size and the maximum track size, so
	/// the window cannot be resized.
	/// </summary>
	internal unsafe static void OnGetMinMaxInfo(CSharedVariableBlockView* pThis, tagMINMAXINFO* lpMMI)
	{
		int width = Math.Abs(*(int*)((IntPtr)pThis + 160) - *(int*)((IntPtr)pThis + 152));
		int height = Math.Abs(*(int*)((IntPtr)pThis + 164) - *(int*)((IntPtr)pThis + 156));
		*(int*)((IntPtr)lpMMI + 32) = width;
		*(int*)((IntPtr)lpMMI + 36) = height;
		*(int*)((IntPtr)lpMMI + 24) = width;
		*(int*)((IntPtr)lpMMI + 28) = height;
		*(int*)((IntPtr)lpMMI + 8) = width;
		*(int*)((IntPtr)lpMMI + 12) = height;
	}

	[SecuritySafeCritical]
	internal unsafe static Microsoft.VisualC.MFC.CWinFormsEventsHelper GetEventsHelper(EventsHelperHandle* pThis)
	{
		IntPtr intPtr = new IntPtr(*(int*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Microsoft.VisualC.MFC.CWinFormsEventsHelper)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static Microsoft.VisualC.MFC.CWinFormsEventsHelper GetEventsHelperTarget(EventsHelperHandle* pThis)
	{
		IntPtr intPtr = new IntPtr(*(int*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (Microsoft.VisualC.MFC.CWinFormsEventsHelper)gCHandle.Target;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static SharedVariableViewProxyHandle* AllocViewProxyHandle(SharedVariableViewProxyHandle* pThis)
	{
		IntPtr value = GCHandle.ToIntPtr(GCHandle.Alloc(null));
		*(int*)pThis = value.ToInt32();
		return pThis;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeViewProxyHandle(SharedVariableViewProxyHandle* pThis)
	{
		IntPtr intPtr = new IntPtr(*(int*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Free();
		*(int*)pThis = 0;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static SharedVariableViewProxyHandle* SetViewProxy(SharedVariableViewProxyHandle* pThis,
		CSharedVariableBlockView.delegate_proxy_type pmanagedInstance)
	{
		IntPtr intPtr = new IntPtr(*(int*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		gCHandle.Target = pmanagedInstance;
		return pThis;
	}

	[SecuritySafeCritical]
	internal unsafe static CSharedVariableBlockView.delegate_proxy_type
		GetViewProxy(SharedVariableViewProxyHandle* pThis)
	{
		IntPtr intPtr = new IntPtr(*(int*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (CSharedVariableBlockView.delegate_proxy_type)gCHandle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static CSharedVariableBlockView.delegate_proxy_type
		GetViewProxyTarget(SharedVariableViewProxyHandle* pThis)
	{
		IntPtr intPtr = new IntPtr(*(int*)pThis);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (CSharedVariableBlockView.delegate_proxy_type)gCHandle.Target;
	}

	/// <summary>
	/// A missing control site returns null. Otherwise the events helper at SiteControlOffset
	/// supplies the hosted control, and AfxThrowInvalidArgException is raised when the helper or
	/// the control is null. The final cast throws if the control is not an mxwSharedVariableView.
	/// </summary>
	internal unsafe static mxwSharedVariableView GetControl(Microsoft.VisualC.MFC.SharedVariableViewControlHost* pThis)
	{
		mxwSharedVariableView view = null;
		Microsoft.VisualC.MFC.CWinFormsControlSite* site =
			(Microsoft.VisualC.MFC.CWinFormsControlSite*)(*(int*)((IntPtr)pThis + ControlSiteOffset));
		if (site != null)
		{
			Microsoft.VisualC.MFC.CWinFormsControlSite* ptr =
				(Microsoft.VisualC.MFC.CWinFormsControlSite*)((IntPtr)site + SiteControlOffset);
			Control control = GetEventsHelperTarget((EventsHelperHandle*)ptr).m_pControl;
			if (GetEventsHelper((EventsHelperHandle*)ptr) == null || control == null)
			{
				AfxThrowInvalidArgException();
			}
			view = (mxwSharedVariableView)control;
		}
		return view;
	}

	/// <summary>
	/// Compares two GUIDs field by field: Data1 as an unsigned 32-bit value, then Data2, then
	/// Data3, then the eight Data4 bytes in order. The first field that differs decides the result.
	/// For example, equal Data1 with Data2 values of 1 and 2 returns true, and two equal GUIDs
	/// return false, which makes this a strict ordering.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsLess(CniGuidWrapper* pThis,
		_GUID* other)
	{
		uint data1 = (uint)(*(int*)pThis);
		uint otherData1 = (uint)(*(int*)other);
		if (data1 < otherData1)
		{
			return true;
		}
		if (data1 > otherData1)
		{
			return false;
		}
		ushort data2 = *(ushort*)((IntPtr)pThis + 4);
		ushort otherData2 = *(ushort*)((IntPtr)other + 4);
		if (data2 < otherData2)
		{
			return true;
		}
		if (data2 > otherData2)
		{
			return false;
		}
		ushort data3 = *(ushort*)((IntPtr)pThis + 6);
		ushort otherData3 = *(ushort*)((IntPtr)other + 6);
		if (data3 < otherData3)
		{
			return true;
		}
		if (data3 > otherData3)
		{
			return false;
		}
		for (int i = 8; i < 16; i++)
		{
			byte b = *((byte*)pThis + i);
			byte b2 = *((byte*)other + i);
			if (b < b2)
			{
				return true;
			}
			if (b > b2)
			{
				return false;
			}
		}
		return false;
	}

	internal static void InitializeGuid3()
	{
		SharedVariableBlockViewGuid = GUID_NULL;
	}

	/// <summary>
	/// pThis is not used; the provider always comes from GetHostProvider with 0.
	/// </summary>
	internal unsafe static CmxProvider* EnsureProvider(CmxFloatingPopupMenu* pThis)
	{
		return GetHostProvider(0);
	}

	/// <summary>
	/// Registers the exit handler with _atexit_m so that it runs when the module exits.
	/// </summary>
	internal unsafe static void RegisterArrayFinalizer1()
	{
		_atexit_m((delegate*<void>)(&SharedVariableBlockViewExitHandler1));
	}

	internal unsafe static void RegisterArrayFinalizer2()
	{
		_atexit_m((delegate*<void>)(&SharedVariableBlockViewExitHandler2));
	}

	internal static void InitializeStaticValue()
	{
		SharedVariableBlockViewMessage = RegisterSharedVariableBlockViewMessage();
	}

	/// <summary>
	/// Forwards the words at offsets 84 and 88 of the menu, with id placed between them.
	/// </summary>
	internal unsafe static void OnSendToAddBlock(
		CmxwBaseViewerPopupMenu* pThis, uint id)
	{
		OnSendToAddBlock(*(int*)((IntPtr)pThis + 84), id, *(int*)((IntPtr)pThis + 88));
	}

	internal unsafe static void Unmap(std.cr* pThis)
	{
		CrVectorTidy(pThis);
	}

	/// <summary>
	/// If _Val points into this vector, its slot index is saved before growth. AcwVectorReserve may reallocate
	/// the array, and the value is then read again from the new block.
	/// </summary>
	internal unsafe static void PushBack(std.acw* pThis, acy** _Val)
	{
		uint last = (uint)(*(int*)((IntPtr)pThis + 4));
		// _Val counts as inside the vector when it lies between the begin word and the current end
		// word, with the end itself excluded.
		bool inside = (uint)_Val < last && (uint)(*(int*)pThis) <= (uint)_Val;
		int index = 0;
		if (inside)
		{
			// The byte distance is turned into a slot index by dividing by the 4-byte element
			// size. For example, begin 0x1000 and _Val 0x100C give index 3.
			index = (int)(((byte*)_Val - (byte*)(*(int*)pThis)) >> 2);
		}
		// The vector is full when the end word equals the third word, which holds the end of
		// storage. Only then is reserving needed.
		if ((int)last == *(int*)((IntPtr)pThis + 8))
		{
			AcwVectorReserve(pThis, 1u);
		}
		// After a possible reallocation, an inside value is read again from its slot in the new
		// array, because the old _Val address may already be freed.
		acy** source = inside ? (acy**)(index * 4 + *(int*)pThis) : _Val;
		acy** target = (acy**)(*(int*)((IntPtr)pThis + 4));
		int ptrFlag = 0;
		try
		{
			// The element is written only to a non-null slot. If the write throws, ptrFlag stays 0
			// and the finally block runs the matching delete; otherwise the end word then moves
			// forward by one 4-byte slot.
			if (target != null)
			{
				*(int*)target = *(int*)source;
			}
			ptrFlag = 1;
		}
		finally
		{
			if (ptrFlag == 0)
			{
				delete((void*)target, (void*)target);
			}
		}
		*(int*)((IntPtr)pThis + 4) = *(int*)((IntPtr)pThis + 4) + 4;
	}

	/// <summary>
	/// Returns the address 16 bytes past the pointer stored in the first word.
	/// </summary>
	internal unsafe static std.adf* GetContainerBase(std.adc* pThis)
	{
		return (std.adf*)(*(int*)pThis + 16);
	}

	internal unsafe static void deallocate(std.dy* pThis, cg* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Frees the array only when one was allocated, then zeroes the begin, end and storage-end
	/// words so the vector reads as empty.
	/// </summary>
	internal unsafe static void Tidy(std.acw* pThis)
	{
		if (*(int*)pThis != 0)
		{
			ContainerOrphanAll((std._Container_base0*)pThis);
			delete((void*)(*(int*)pThis));
		}
		*(int*)pThis = 0;
		*(int*)((IntPtr)pThis + 4) = 0;
		*(int*)((IntPtr)pThis + 8) = 0;
	}

	internal unsafe static void deallocate(std.adk* pThis, acy** _Ptr,
		uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static void FreeHead(std.adn* pThis)
	{
		delete((void*)(*(int*)((IntPtr)pThis + 4)));
	}

	/// <summary>
	/// Nodes of this tree keep their value at offset 16.
	/// </summary>
	internal unsafe static std.acq* GetValue(std.adm._Node* _Pnode)
	{
		return (std.acq*)((IntPtr)_Pnode + 16);
	}

	internal unsafe static void FreeHead(std.adp* pThis)
	{
		delete((void*)(*(int*)((IntPtr)pThis + 4)));
	}
}

// Stand-ins for the C runtime, Win32 and OLE functions the part calls: the heap (operator new and
// delete), memmove, BSTRs, GUID equality, interlocked counts, exit handlers, system messages and
// the drag-and-drop and icon releases. The part keeps addresses in 4-byte fields, so the heap lives
// in memory placed below 2 GiB (see NativeHeap).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

internal unsafe partial class Module1
{
    internal static _GUID GUID_NULL;

    // Exit handlers registered with _atexit_m, in order of registration.
    private static readonly List<IntPtr> exitHandlers = new List<IntPtr>();
    // Windows whose drag-and-drop registration was revoked, and icons destroyed, by handle.
    internal static readonly List<int> RevokedDropTargets = new List<int>();
    internal static readonly List<IntPtr> DestroyedIcons = new List<IntPtr>();

    internal static void* @new(uint size) => NativeHeap.Alloc(size);

    internal static void delete(void* p) => NativeHeap.Free(p);

    internal static void delete(int p) => NativeHeap.Free((void*)p);

    // The placement form: the memory belongs to the caller, so nothing is released.
    internal static void delete(void* p, void* place) { }

    internal static void* memmove(void* dst, void* src, uint count)
    {
        Buffer.MemoryCopy(src, dst, count, count);
        return dst;
    }

    // A BSTR: a 4-byte byte length before the characters and a terminating zero after them.
    internal static char* SysAllocString(char* s)
    {
        if (s == null)
        {
            return null;
        }
        int length = 0;
        while (s[length] != '\0')
        {
            length++;
        }
        byte* block = (byte*)NativeHeap.Alloc((uint)(4 + length * 2 + 2));
        *(int*)block = length * 2;
        char* chars = (char*)(block + 4);
        memmove(chars, s, (uint)(length * 2));
        chars[length] = '\0';
        return chars;
    }

    internal static int SysAllocString(int s) => (int)SysAllocString((char*)s);

    internal static void SysFreeString(char* s)
    {
        if (s != null)
        {
            NativeHeap.Free((byte*)s - 4);
        }
    }

    internal static int IsEqualGUID(_GUID* a, _GUID* b)
    {
        for (int i = 0; i < 16; i++)
        {
            if (((byte*)a)[i] != ((byte*)b)[i])
            {
                return 0;
            }
        }
        return 1;
    }

    internal static int InterlockedIncrement(int* p) => Interlocked.Increment(ref *p);

    internal static int InterlockedDecrement(int* p) => Interlocked.Decrement(ref *p);

    internal static void _atexit_m(delegate*<void> handler)
    {
        lock (exitHandlers)
        {
            exitHandlers.Add((IntPtr)handler);
        }
    }

    internal const uint FORMAT_MESSAGE_ALLOCATE_BUFFER = 0x100;
    internal const uint FORMAT_MESSAGE_FROM_STRING = 0x400;

    // Formats the text of a system error code (or, with FORMAT_MESSAGE_FROM_STRING, takes the source
    // text as it is). With FORMAT_MESSAGE_ALLOCATE_BUFFER the buffer
    // argument receives the address of a new block; otherwise the text is copied into the buffer
    // of the given size. Returns the number of characters written, 0 when the buffer is too small.
    internal static uint FormatMessageW(uint flags, void* source, uint messageId, uint languageId, char* buffer, uint size, sbyte** arguments)
    {
        string text = (flags & FORMAT_MESSAGE_FROM_STRING) != 0 ? new string((char*)source)
            : new System.ComponentModel.Win32Exception((int)messageId).Message + "\r\n";
        char* target;
        if ((flags & FORMAT_MESSAGE_ALLOCATE_BUFFER) != 0)
        {
            target = (char*)NativeHeap.Alloc((uint)(text.Length + 1) * 2);
            *(uint*)buffer = (uint)target;
        }
        else
        {
            if (buffer == null || size <= (uint)text.Length)
            {
                return 0;
            }
            target = buffer;
        }
        for (int i = 0; i < text.Length; i++)
        {
            target[i] = text[i];
        }
        target[text.Length] = '\0';
        return (uint)text.Length;
    }

    internal static void RevokeDragDrop(int hwnd)
    {
        lock (RevokedDropTargets)
        {
            RevokedDropTargets.Add(hwnd);
        }
    }

    internal static void DestroyIcon(HICON__* icon)
    {
        lock (DestroyedIcons)
        {
            DestroyedIcons.Add((IntPtr)icon);
        }
    }
}

// The C runtime heap for the part: blocks carved from one region that mmap places below 2 GiB (so
// a block's address fits the 4-byte fields the part stores it in), zero-filled, each with an
// 8-byte header holding its size; freed blocks are kept by size and handed out again.
internal static unsafe class NativeHeap
{
    private const int Region = 64 << 20;
    private static byte* next;
    private static byte* end;
    private static readonly Dictionary<uint, Stack<IntPtr>> freeBlocks = new Dictionary<uint, Stack<IntPtr>>();
    private static readonly object gate = new object();

    [DllImport("libc", SetLastError = true)]
    private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

    [DllImport("libc")]
    private static extern int munmap(IntPtr addr, UIntPtr length);

    private static void Reserve()
    {
        const int protReadWrite = 3, mapPrivateAnonymous = 0x22, mapFixedNoReplace = 0x100000;
        for (long address = 0x10000000; address < 0x70000000; address += Region)
        {
            IntPtr p = mmap((IntPtr)address, (UIntPtr)(uint)Region, protReadWrite, mapPrivateAnonymous | mapFixedNoReplace, -1, IntPtr.Zero);
            if (p == (IntPtr)address)
            {
                next = (byte*)p;
                end = next + Region;
                return;
            }
            // A kernel without MAP_FIXED_NOREPLACE takes the address as a hint only.
            if (p != (IntPtr)(-1))
            {
                munmap(p, (UIntPtr)(uint)Region);
            }
        }
        throw new OutOfMemoryException("no memory below 2 GiB for the native heap");
    }

    internal static void* Alloc(uint size)
    {
        uint rounded = (size + 7u) & ~7u;
        lock (gate)
        {
            byte* block;
            if (freeBlocks.TryGetValue(rounded, out Stack<IntPtr> stack) && stack.Count > 0)
            {
                block = (byte*)stack.Pop();
            }
            else
            {
                if (next == null)
                {
                    Reserve();
                }
                if (next + rounded + 8 > end)
                {
                    throw new OutOfMemoryException();
                }
                block = next;
                next += rounded + 8;
            }
            *(uint*)block = rounded;
            for (uint i = 0; i < rounded; i += 8)
            {
                *(long*)(block + 8 + i) = 0;
            }
            return block + 8;
        }
    }

    internal static void Free(void* p)
    {
        if (p == null)
        {
            return;
        }
        byte* block = (byte*)p - 8;
        lock (gate)
        {
            uint size = *(uint*)block;
            if (!freeBlocks.TryGetValue(size, out Stack<IntPtr> stack))
            {
                freeBlocks[size] = stack = new Stack<IntPtr>();
            }
            stack.Push((IntPtr)block);
        }
    }
}

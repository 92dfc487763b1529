// The host program's side of part 001's memory: the native objects the plug-in reads, laid out in
// an arena that mmap places below 2 GiB (the part casts addresses to 32-bit int), zero-filled so
// full-width pointer reads of 4-byte fields see zero upper halves; wide strings in the 32-bit
// 28-byte layout; WinForms controls put into their control sites by GCHandle. Shared by the
// example and the tests.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal static unsafe class HostLayout
{
    private const int ArenaSize = 64 << 20;
    private const int ProtReadWrite = 3;
    // MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE: the same values on x86-64 and arm64.
    private const int MapFlags = 0x02 | 0x20 | 0x100000;
    private static byte* next;
    private static byte* end;
    private static readonly List<GCHandle> sites = new List<GCHandle>();

    [DllImport("libc", SetLastError = true)]
    private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

    [DllImport("libc")]
    private static extern int munmap(IntPtr addr, UIntPtr length);

    /// <summary>The lowest free 64 MiB range from 256 MiB up, below 2 GiB.</summary>
    private static void Map()
    {
        for (long at = 0x10000000; at + ArenaSize <= 0x80000000; at += ArenaSize)
        {
            IntPtr p = mmap((IntPtr)at, (UIntPtr)ArenaSize, ProtReadWrite, MapFlags, -1, IntPtr.Zero);
            if (p == (IntPtr)at)
            {
                next = (byte*)p;
                end = next + ArenaSize;
                return;
            }
            if (p != (IntPtr)(-1))
            {
                munmap(p, (UIntPtr)ArenaSize);
            }
        }
        throw new OutOfMemoryException("no free address range below 2 GiB");
    }

    /// <summary>A zeroed block, 16-aligned, followed by at least 8 zero bytes.</summary>
    public static byte* Alloc(int size)
    {
        if (next == null)
        {
            Map();
        }
        byte* p = next;
        next += (size + 8 + 15) & ~15;
        if (next > end)
        {
            throw new OutOfMemoryException("host arena full");
        }
        return p;
    }

    public static T* Object<T>(int size) where T : unmanaged => (T*)Alloc(size);

    /// <summary>A NUL-terminated wide string in the arena.</summary>
    public static char* Chars(string s)
    {
        char* p = (char*)Alloc((s.Length + 1) * 2);
        for (int i = 0; i < s.Length; i++)
        {
            p[i] = s[i];
        }
        return p;
    }

    /// <summary>
    /// Writes a 28-byte wide string at the address: up to 7 characters inline at 0 (capacity 7),
    /// longer ones in a buffer whose address is at 0; the size at +16, the capacity at +20.
    /// </summary>
    public static void WideString(byte* at, string s)
    {
        *(int*)(at + 16) = s.Length;
        if (s.Length < 8)
        {
            *(int*)(at + 20) = 7;
            for (int i = 0; i < s.Length; i++)
            {
                ((char*)at)[i] = s[i];
            }
            ((char*)at)[s.Length] = '\0';
        }
        else
        {
            *(int*)(at + 20) = s.Length;
            *(int*)at = (int)Chars(s);
        }
    }

    /// <summary>
    /// Puts the control into the window at the address: the window's site pointer at +108, and at
    /// +240 of the site the GCHandle of the events helper that holds the control.
    /// </summary>
    public static void PlaceControl(byte* window, Control control)
    {
        byte* site = Alloc(256);
        GCHandle handle = GCHandle.Alloc(new Microsoft.VisualC.MFC.CWinFormsEventsHelper { m_pControl = control });
        sites.Add(handle);
        *(int*)(site + 240) = GCHandle.ToIntPtr(handle).ToInt32();
        *(int*)(window + 108) = (int)site;
    }

    /// <summary>A GUID from its string form, in the 16-byte native layout.</summary>
    public static void Guid(byte* at, string text)
    {
        byte[] bytes = new Guid(text).ToByteArray();
        for (int i = 0; i < 16; i++)
        {
            at[i] = bytes[i];
        }
    }

    /// <summary>A vector's three words (first, last, end) over a new array of the given element size.</summary>
    public static byte* Vector(byte* at, int count, int elementSize)
    {
        byte* first = Alloc(Math.Max(1, count * elementSize));
        *(int*)at = (int)first;
        *(int*)(at + 4) = (int)(first + count * elementSize);
        *(int*)(at + 8) = (int)(first + count * elementSize);
        return first;
    }
}

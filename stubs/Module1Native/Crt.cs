// Stand-ins for the C runtime, Win32 and OLE functions the part calls (memory, strings, GUIDs,
// interlocked counts, exit handlers).
using System;

internal unsafe partial class Module1
{
    internal static void DestroyIcon(HICON__* p0) { }
    internal static uint FormatMessageW(uint p0, void* p1, uint p2, uint p3, char* p4, uint p5, sbyte** p6) => default;
    internal static int InterlockedDecrement(int* p0) => default;
    internal static int InterlockedIncrement(int* p0) => default;
    internal static void RevokeDragDrop(int p0) { }
    internal static _GUID GUID_NULL;
    internal static void* @new(uint size) => null;
    internal static void delete(void* p) { }
    internal static void delete(int p) { }
    internal static void delete(void* p, void* place) { }
    internal static void* memmove(void* dst, void* src, uint count) => dst;
    internal static char* SysAllocString(char* s) => null;
    internal static int SysAllocString(int s) => 0;
    internal static void _atexit_m(delegate*<void> handler) { }
    internal static int IsEqualGUID(_GUID* a, _GUID* b) => 0;
}

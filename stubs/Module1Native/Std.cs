// Stand-ins for the C++ standard library internals the part calls, working on the 32-bit layouts
// the part reads:
// - wide string (28 bytes): characters inline at 0 while the capacity at +20 is below 8, else a
//   heap pointer at 0; the size at +16; always zero-terminated;
// - vector: first, last and end pointers at 0, 4 and 8;
// - tree (map/set): head node pointer at +4, size at +8; a node has left, parent and right at 0, 4
//   and 8, the value after them, then a color byte (0 red, 1 black) and an is-nil byte. The head
//   is the nil node: its parent is the root, its left the smallest and its right the largest node;
// - string buffer: the get/put area pointers reached through the indirections at +16, +20, +32,
//   +36, +48 and +52, the seek mark at +60 and the state bits at +64;
// - gcroot: a GCHandle value in 4 bytes.
// Element types the part never opens (the values of the trees keyed at +16, the objects the
// nonscalar copies walk) are copied byte for byte with the sizes their node layouts give, or as
// 4-byte handles where nothing gives a size.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    // ---- wide strings ----

    private const uint WideInline = 8;
    private const uint WideMax = 0x7FFFFFFE;

    internal static char* WideData(std.bt* s) =>
        *(uint*)((byte*)s + 20) >= WideInline ? (char*)*(uint*)s : (char*)s;

    private static void WideSetEnd(std.bt* s, uint size)
    {
        *(uint*)((byte*)s + 16) = size;
        WideData(s)[size] = '\0';
    }

    internal static void WideInit(std.bt* s)
    {
        *(uint*)((byte*)s + 20) = WideInline - 1;
        *(uint*)((byte*)s + 16) = 0;
        *(char*)s = '\0';
    }

    // Releases a heap buffer and leaves the empty inline form; with keep > 0 the first keep
    // characters move back inline first.
    private static void WideTidy(std.bt* s, bool built, uint keep)
    {
        if (built && *(uint*)((byte*)s + 20) >= WideInline)
        {
            char* heap = (char*)*(uint*)s;
            if (keep > 0)
            {
                memmove(s, heap, keep * 2);
            }
            delete(heap);
        }
        *(uint*)((byte*)s + 20) = WideInline - 1;
        WideSetEnd(s, keep);
    }

    // Moves the characters to a new heap block of at least newSize, keeping the first oldLength.
    private static void WideCopy(std.bt* s, uint newSize, uint oldLength)
    {
        uint capacity = *(uint*)((byte*)s + 20);
        uint newCapacity = newSize | (WideInline - 1);
        if (newCapacity > WideMax)
        {
            newCapacity = newSize;
        }
        else if (capacity / 2 > newCapacity / 3 && capacity <= WideMax - capacity / 2)
        {
            newCapacity = capacity + capacity / 2;
        }
        char* block = (char*)@new((newCapacity + 1) * 2);
        if (oldLength > 0)
        {
            memmove(block, WideData(s), oldLength * 2);
        }
        WideTidy(s, true, 0);
        *(uint*)s = (uint)block;
        *(uint*)((byte*)s + 20) = newCapacity;
        WideSetEnd(s, oldLength);
    }

    // Makes room for newSize characters; returns whether newSize is nonzero. With trim, a string
    // that fits inline again moves back inline.
    internal static bool WideGrow(std.bt* s, uint newSize, bool trim)
    {
        if (newSize > WideMax)
        {
            throw new ArgumentOutOfRangeException(nameof(newSize), "string too long");
        }
        uint capacity = *(uint*)((byte*)s + 20);
        uint size = *(uint*)((byte*)s + 16);
        if (capacity < newSize)
        {
            WideCopy(s, newSize, size);
        }
        else if (trim && newSize < WideInline)
        {
            WideTidy(s, true, newSize < size ? newSize : size);
        }
        else if (newSize == 0)
        {
            WideSetEnd(s, 0);
        }
        return newSize > 0;
    }

    // assign(ptr, count)
    internal static std.bt* WideAssignChars(std.bt* s, char* ptr, uint count)
    {
        char* data = WideData(s);
        uint size = *(uint*)((byte*)s + 16);
        if (ptr >= data && ptr < data + size)
        {
            return WideAssignSub(s, s, (uint)(ptr - data), count);
        }
        if (WideGrow(s, count, false))
        {
            memmove(WideData(s), ptr, count * 2);
            WideSetEnd(s, count);
        }
        return s;
    }

    internal static std.bt* WideStringAssign(std.bt* s, char* ptr, uint count) => WideAssignChars(s, ptr, count);

    // assign(right, offset, count)
    internal static std.bt* WideStringAssign(std.bt* s, std.bt* right, uint offset, uint count) => WideAssignSub(s, right, offset, count);

    private static std.bt* WideAssignSub(std.bt* s, std.bt* right, uint offset, uint count)
    {
        uint rightSize = *(uint*)((byte*)right + 16);
        if (rightSize < offset)
        {
            throw new ArgumentOutOfRangeException(nameof(offset), "invalid string position");
        }
        uint take = rightSize - offset < count ? rightSize - offset : count;
        if (s == right)
        {
            char* data = WideData(s);
            memmove(data, data + offset, take * 2);
            WideSetEnd(s, take);
        }
        else if (WideGrow(s, take, false))
        {
            memmove(WideData(s), WideData(right) + offset, take * 2);
            WideSetEnd(s, take);
        }
        return s;
    }

    // compare(offset, count, ptr, ptrCount): below 0, 0 or above 0.
    internal static int WideCompare(std.bt* s, uint offset, uint count, char* ptr, uint ptrCount)
    {
        uint size = *(uint*)((byte*)s + 16);
        if (size < offset)
        {
            throw new ArgumentOutOfRangeException(nameof(offset), "invalid string position");
        }
        if (size - offset < count)
        {
            count = size - offset;
        }
        char* data = WideData(s) + offset;
        uint n = count < ptrCount ? count : ptrCount;
        for (uint i = 0; i < n; i++)
        {
            if (data[i] != ptr[i])
            {
                return data[i] < ptr[i] ? -1 : 1;
            }
        }
        return count < ptrCount ? -1 : count == ptrCount ? 0 : 1;
    }

    // Copy-constructs a wide string at target.
    private static void WideConstruct(std.bt* target, std.bt* source)
    {
        WideInit(target);
        WideAssignSub(target, source, 0, uint.MaxValue);
    }

    // ---- vectors ----

    private const uint VectorMax = 0x3FFFFFFF;

    // Allocates room for count 4-byte elements in an empty vector; false when count is 0.
    private static bool VectorBuy(void* v, uint count)
    {
        uint* p = (uint*)v;
        p[0] = p[1] = p[2] = 0;
        if (count == 0)
        {
            return false;
        }
        if (count > VectorMax)
        {
            throw new ArgumentOutOfRangeException(nameof(count), "vector<T> too long");
        }
        uint block = (uint)@new(count * 4);
        p[0] = p[1] = block;
        p[2] = block + count * 4;
        return true;
    }

    // Makes room for count more 4-byte elements, growing the capacity by half when it must grow.
    private static void VectorReserve(void* v, uint count)
    {
        uint* p = (uint*)v;
        uint size = (p[1] - p[0]) / 4;
        if (VectorMax - count < size)
        {
            throw new ArgumentOutOfRangeException(nameof(count), "vector<T> too long");
        }
        uint needed = size + count;
        uint capacity = (p[2] - p[0]) / 4;
        if (capacity >= needed)
        {
            return;
        }
        uint newCapacity = VectorMax - capacity / 2 < capacity ? 0 : capacity + capacity / 2;
        if (newCapacity < needed)
        {
            newCapacity = needed;
        }
        uint block = (uint)@new(newCapacity * 4);
        if (size > 0)
        {
            memmove((void*)block, (void*)p[0], size * 4);
        }
        delete((void*)p[0]);
        p[0] = block;
        p[1] = block + size * 4;
        p[2] = block + newCapacity * 4;
    }

    private static void VectorTidy(void* v)
    {
        uint* p = (uint*)v;
        delete((void*)p[0]);
        p[0] = p[1] = p[2] = 0;
    }

    // clear()
    internal static void OsVectorClear(std.os* v) => *(uint*)((byte*)v + 4) = *(uint*)v;

    internal static bool OsVectorBuy(std.os* v, uint count) => VectorBuy(v, count);

    internal static void OxVectorReserve(std.ox* v, uint count) => VectorReserve(v, count);

    internal static void AcwVectorReserve(std.acw* v, uint count) => VectorReserve(v, count);

    // The destructors of vectors whose elements hold nothing to release.
    internal static void OvVectorTidy(std.ov* v) => VectorTidy(v);

    internal static void CrVectorTidy(std.cr* v) => VectorTidy(v);

    internal static void BelVectorTidy(std.bel* v) => VectorTidy(v);

    internal static void BeqVectorTidy(std.beq* v) => VectorTidy(v);

    internal static void BhwVectorTidy(std.bhw* v) => VectorTidy(v);

    internal static void BiwVectorTidy(std.biw* v) => VectorTidy(v);

    // The debug-iterator hook of a container without iterator debugging: nothing to orphan.
    internal static void ContainerOrphanAll(std._Container_base0* c) { }

    // Nonscalar range copies: [first, last) copy-constructed at target; returns the end written.
    private static byte* CopyElements(byte* first, byte* last, byte* target, uint size)
    {
        for (; first != last; first += size, target += size)
        {
            memmove(target, first, size);
        }
        return target;
    }

    internal static oy* OyUninitializedCopy(oy* first, oy* last, oy* target, std.pb* al, int tag, std._Nonscalar_ptr_iterator_tag t) =>
        (oy*)CopyElements((byte*)first, (byte*)last, (byte*)target, 4);

    internal static cg* CgUninitializedCopy(cg* first, cg* last, cg* target, std.dy* al, int tag, std._Nonscalar_ptr_iterator_tag t) =>
        (cg*)CopyElements((byte*)first, (byte*)last, (byte*)target, 4);

    internal static bec* BecUninitializedCopy(bec* first, bec* last, bec* target, std.bdr* al, int tag, std._Nonscalar_ptr_iterator_tag t) =>
        (bec*)CopyElements((byte*)first, (byte*)last, (byte*)target, 4);

    internal static cb* CbUninitializedCopy(cb* first, cb* last, cb* target, std.bev* al, int tag, std._Nonscalar_ptr_iterator_tag t) =>
        (cb*)CopyElements((byte*)first, (byte*)last, (byte*)target, 4);

    internal static cb* BepUninitializedCopy(std.bep first, std.bep last, cb* target, std.bev* al, std._Nonscalar_ptr_iterator_tag t) =>
        (cb*)CopyElements((byte*)first._Ptr, (byte*)last._Ptr, (byte*)target, 4);

    // ++ on a vector const iterator over 4-byte elements.
    internal static void EuIteratorIncrement(std.eu* it) => *(uint*)it += 4;

    // ---- trees ----

    internal static bool TreeIsNil(byte* node, int nilOffset) => node[nilOffset] != 0;

    private static byte* Left(byte* n) => (byte*)*(uint*)n;

    private static byte* Parent(byte* n) => (byte*)*(uint*)(n + 4);

    private static byte* Right(byte* n) => (byte*)*(uint*)(n + 8);

    private static void SetLeft(byte* n, byte* v) => *(uint*)n = (uint)v;

    private static void SetParent(byte* n, byte* v) => *(uint*)(n + 4) = (uint)v;

    private static void SetRight(byte* n, byte* v) => *(uint*)(n + 8) = (uint)v;

    private static byte* TreeMin(byte* n, int nil)
    {
        while (!TreeIsNil(Left(n), nil))
        {
            n = Left(n);
        }
        return n;
    }

    private static byte* TreeMax(byte* n, int nil)
    {
        while (!TreeIsNil(Right(n), nil))
        {
            n = Right(n);
        }
        return n;
    }

    // ++ on an iterator (a node pointer in its first 4 bytes).
    internal static void TreeIncrement(void* it, int nil)
    {
        byte* node = (byte*)*(uint*)it;
        if (TreeIsNil(node, nil))
        {
            return;
        }
        if (!TreeIsNil(Right(node), nil))
        {
            node = TreeMin(Right(node), nil);
        }
        else
        {
            byte* parent;
            while (!TreeIsNil(parent = Parent(node), nil) && node == Right(parent))
            {
                node = parent;
            }
            node = parent;
        }
        *(uint*)it = (uint)node;
    }

    // -- on an iterator; from the head it steps to the largest node.
    internal static void TreeDecrement(void* it, int nil)
    {
        byte* node = (byte*)*(uint*)it;
        if (TreeIsNil(node, nil))
        {
            node = Right(node);
        }
        else if (!TreeIsNil(Left(node), nil))
        {
            node = TreeMax(Left(node), nil);
        }
        else
        {
            byte* parent;
            while (!TreeIsNil(parent = Parent(node), nil) && node == Left(parent))
            {
                node = parent;
            }
            if (!TreeIsNil(node, nil))
            {
                node = parent;
            }
        }
        *(uint*)it = (uint)node;
    }

    // A new node with its links at the head, red, not nil.
    internal static byte* TreeNewNode(void* tree, uint nodeSize, int nil)
    {
        byte* head = (byte*)*(uint*)((byte*)tree + 4);
        byte* node = (byte*)@new(nodeSize);
        SetLeft(node, head);
        SetParent(node, head);
        SetRight(node, head);
        node[nil - 1] = 0;
        node[nil] = 0;
        return node;
    }

    private static void RotateLeft(byte* head, byte* x, int nil)
    {
        byte* y = Right(x);
        SetRight(x, Left(y));
        if (!TreeIsNil(Left(y), nil))
        {
            SetParent(Left(y), x);
        }
        SetParent(y, Parent(x));
        if (x == Parent(head))
        {
            SetParent(head, y);
        }
        else if (x == Left(Parent(x)))
        {
            SetLeft(Parent(x), y);
        }
        else
        {
            SetRight(Parent(x), y);
        }
        SetLeft(y, x);
        SetParent(x, y);
    }

    private static void RotateRight(byte* head, byte* x, int nil)
    {
        byte* y = Left(x);
        SetLeft(x, Right(y));
        if (!TreeIsNil(Right(y), nil))
        {
            SetParent(Right(y), x);
        }
        SetParent(y, Parent(x));
        if (x == Parent(head))
        {
            SetParent(head, y);
        }
        else if (x == Right(Parent(x)))
        {
            SetRight(Parent(x), y);
        }
        else
        {
            SetLeft(Parent(x), y);
        }
        SetRight(y, x);
        SetParent(x, y);
    }

    // Inserts node into a tree of unique keys ordered by less; returns the node now holding the
    // key, which is an older node (and node is freed) when the key was already there.
    internal static byte* TreeInsertUnique(void* tree, byte* node, int nil, Func<IntPtr, IntPtr, bool> less, out bool inserted)
    {
        byte* head = (byte*)*(uint*)((byte*)tree + 4);
        byte* where = head;
        byte* probe = Parent(head);
        bool addLeft = true;
        while (!TreeIsNil(probe, nil))
        {
            where = probe;
            addLeft = less((IntPtr)node, (IntPtr)probe);
            probe = addLeft ? Left(probe) : Right(probe);
        }
        byte* before = where;
        if (addLeft)
        {
            if (where == Left(head))
            {
                before = null;
            }
            else
            {
                uint it = (uint)where;
                TreeDecrement(&it, nil);
                before = (byte*)it;
            }
        }
        if (before != null && !TreeIsNil(before, nil) && !less((IntPtr)before, (IntPtr)node))
        {
            delete(node);
            inserted = false;
            return before;
        }
        TreeLink(tree, where, addLeft, node, nil);
        inserted = true;
        return node;
    }

    // Links node below where and rebalances.
    private static void TreeLink(void* tree, byte* where, bool addLeft, byte* node, int nil)
    {
        byte* head = (byte*)*(uint*)((byte*)tree + 4);
        SetLeft(node, head);
        SetRight(node, head);
        SetParent(node, where);
        node[nil - 1] = 0;
        *(uint*)((byte*)tree + 8) += 1;
        if (where == head)
        {
            SetParent(head, node);
            SetLeft(head, node);
            SetRight(head, node);
        }
        else if (addLeft)
        {
            SetLeft(where, node);
            if (where == Left(head))
            {
                SetLeft(head, node);
            }
        }
        else
        {
            SetRight(where, node);
            if (where == Right(head))
            {
                SetRight(head, node);
            }
        }
        byte* x = node;
        while (Parent(x)[nil - 1] == 0)
        {
            byte* p = Parent(x);
            byte* g = Parent(p);
            if (p == Left(g))
            {
                byte* uncle = Right(g);
                if (uncle[nil - 1] == 0)
                {
                    p[nil - 1] = 1;
                    uncle[nil - 1] = 1;
                    g[nil - 1] = 0;
                    x = g;
                }
                else
                {
                    if (x == Right(p))
                    {
                        x = p;
                        RotateLeft(head, x, nil);
                    }
                    Parent(x)[nil - 1] = 1;
                    Parent(Parent(x))[nil - 1] = 0;
                    RotateRight(head, Parent(Parent(x)), nil);
                }
            }
            else
            {
                byte* uncle = Left(g);
                if (uncle[nil - 1] == 0)
                {
                    p[nil - 1] = 1;
                    uncle[nil - 1] = 1;
                    g[nil - 1] = 0;
                    x = g;
                }
                else
                {
                    if (x == Left(p))
                    {
                        x = p;
                        RotateRight(head, x, nil);
                    }
                    Parent(x)[nil - 1] = 1;
                    Parent(Parent(x))[nil - 1] = 0;
                    RotateLeft(head, Parent(Parent(x)), nil);
                }
            }
        }
        Parent(head)[nil - 1] = 1;
    }

    // Erases every node (destroying each value with destroy) and leaves the tree empty.
    internal static void TreeClear(void* tree, int nil, int valueOffset, Action<IntPtr> destroy)
    {
        byte* head = (byte*)*(uint*)((byte*)tree + 4);
        if (head == null)
        {
            return;
        }
        TreeEraseSubtree(Parent(head), nil, valueOffset, destroy);
        SetParent(head, head);
        SetLeft(head, head);
        SetRight(head, head);
        *(uint*)((byte*)tree + 8) = 0;
    }

    private static void TreeEraseSubtree(byte* node, int nil, int valueOffset, Action<IntPtr> destroy)
    {
        while (!TreeIsNil(node, nil))
        {
            TreeEraseSubtree(Right(node), nil, valueOffset, destroy);
            byte* left = Left(node);
            destroy?.Invoke((IntPtr)(node + valueOffset));
            delete(node);
            node = left;
        }
    }

    // Iterators of the map whose nodes keep a 36-byte value at +12 (a wide string and 8 bytes).
    internal static void AbnIteratorIncrement(std.abn* it) => TreeIncrement(it, 49);

    internal static void AbnIteratorDecrement(std.abn* it) => TreeDecrement(it, 49);

    // ++ on the iterator of the set whose nodes keep 8 bytes at +12.
    internal static void NzIteratorIncrement(std.nz* it) => TreeIncrement(it, 21);

    // The map destructors (their nodes' values hold wide strings) and the clear of the map of
    // wide string and 8 bytes.
    internal static void MmTreeClear(std.mm* tree) => TreeClear(tree, 73, 16, v => WideTidy((std.bt*)v, true, 0));

    internal static void MnTreeClear(std.mn* tree) => TreeClear(tree, 61, 12, v => WideTidy((std.bt*)v, true, 0));

    internal static void MoTreeClear(std.mo* tree) => TreeClear(tree, 85, 12, v => OiDestroy((std.oi*)v));

    internal static void AbcTreeClear(std.abc* tree) => TreeClear(tree, 49, 12, v => AazDestroy((std.aaz*)v));

    internal static void AbhTreeClear(std.abh* tree) => TreeClear(tree, 49, 12, v => AazDestroy((std.aaz*)v));

    internal static void AbbTreeClear(std.abb* tree) => TreeClear(tree, 49, 12, v => AazDestroy((std.aaz*)v));

    // The option map (wide string key, option value): a new node holding a copy of value.
    internal static void* MyTreeBuyNode(std.my* tree, std.ns* value)
    {
        byte* node = TreeNewNode(tree, 88, 85);
        ConstructElement(null, (std.ns*)(node + 12), value);
        return node;
    }

    // Inserts the node made by MyTreeBuyNode where its key orders it; result gets the node holding the key
    // and whether it was inserted.
    internal static void MoTreeInsert(std.mo* tree, std.aaq* result, void* node, bool leftish)
    {
        byte* at = TreeInsertUnique(tree, (byte*)node, 85, (a, b) => WideStringLess(null, (std.bt*)((byte*)a + 12), (std.bt*)((byte*)b + 12)), out bool inserted);
        if (!inserted)
        {
            OiDestroy((std.oi*)((byte*)node + 12));
        }
        *(uint*)result = (uint)at;
        *((byte*)result + 4) = inserted ? (byte)1 : (byte)0;
    }

    // ---- element construction and destruction ----

    // An option entry: wide string key at 0, value at +28 (a wide string and 16 more bytes).
    internal static void OiConstruct(std.oi* target, std.bt* key, CmxwOptionsDlg.StrVal* value)
    {
        WideConstruct((std.bt*)target, key);
        WideConstruct((std.bt*)((byte*)target + 28), (std.bt*)value);
        memmove((byte*)target + 56, (byte*)value + 28, 16);
    }

    internal static void OiDestroy(std.oi* entry)
    {
        StrValDestroy((CmxwOptionsDlg.StrVal*)((byte*)entry + 28));
        DestroyWideString(null, (std.WideString*)entry);
    }

    // A wide string and 8 bytes.
    internal static void AayCopyConstruct(std.aay* target, std.aay* source)
    {
        WideConstruct((std.bt*)target, (std.bt*)source);
        memmove((byte*)target + 28, (byte*)source + 28, 8);
    }

    internal static void AayConstructFromAbg(std.aay* target, std.abg* source) => AayCopyConstruct(target, (std.aay*)source);

    // The move form: the source's characters are taken over and the source is left empty.
    internal static void AayMoveConstruct(std.aay* target, std.aay* source)
    {
        memmove(target, source, 36);
        WideInit((std.bt*)source);
    }

    internal static void AazDestroy(std.aaz* value) => WideTidy((std.bt*)value, true, 0);

    internal static void NqCopyConstruct(std.oe* al, std.nq* target, std.nq* source) => WideConstruct((std.bt*)target, (std.bt*)source);

    internal static void NrCopyConstruct(std.of* al, std.nr* target, std.nr* source) => WideConstruct((std.bt*)target, (std.bt*)source);

    // Values of the trees that keep them at +16 (8-byte aligned), copied byte for byte with the
    // size their nodes leave before the color byte.
    internal static void AcqCopyConstruct(std.adl* al, std.acq* target, std.acq* source) => memmove(target, source, 72);

    internal static void AexCopyConstruct(std.afm* al, std.aex* target, std.aex* source) => memmove(target, source, 56);

    internal static void AhqCopyConstruct(std.aic* al, std.ahq* target, std.ahq* source) => memmove(target, source, 56);

    internal static void AubCopyConstruct(std.avg* al, std.aub* target, std.aub* source) => memmove(target, source, 72);

    internal static void AyeCopyConstruct(ayt* al, aye* target, aye* source) => memmove(target, source, 56);

    internal static void BdcCopyConstruct(std.bdu* al, std.bdc* target, std.bdc* source) => memmove(target, source, 56);

    // A 4-byte element copied as is.
    internal static void BwCopyConstruct(std.ei* al, std.bw* target, std.bw* source) => *(uint*)target = *(uint*)source;

    // gcroot destructor: frees the handle and clears the slot.
    internal static void GcRootDestroy(dw* root)
    {
        if (*(int*)root != 0)
        {
            GCHandle.FromIntPtr((IntPtr)(*(int*)root)).Free();
        }
        *(int*)root = 0;
    }

    // ---- string streams ----

    // The 4-byte pointer slot reached through the indirection at indirect (the field at direct
    // itself until the buffer has been initialised).
    private static int* BufferSlot(std.cl* b, int indirect, int direct)
    {
        uint p = *(uint*)((byte*)b + indirect);
        return p != 0 ? (int*)p : (int*)((byte*)b + direct);
    }

    // eback()
    internal static void* ClBufferEback(std.cl* b) => (void*)(uint)*BufferSlot(b, 16, 8);

    // pptr()
    internal static void* ClBufferPptr(std.cl* b) => (void*)(uint)*BufferSlot(b, 36, 28);

    // egptr(): next plus the count of wide characters left.
    internal static void* ClBufferEgptr(std.cl* b) => (void*)(uint)(*BufferSlot(b, 32, 24) + *BufferSlot(b, 48, 40) * 2);

    // epptr()
    internal static void* ClBufferEpptr(std.cl* b) => (void*)(uint)(*BufferSlot(b, 36, 28) + *BufferSlot(b, 52, 44) * 2);

    // setg(first, next, last)
    internal static void ClBufferSetg(std.cl* b, int first, int next, int last)
    {
        *BufferSlot(b, 16, 8) = first;
        *BufferSlot(b, 32, 24) = next;
        *BufferSlot(b, 48, 40) = (last - next) / 2;
    }

    // setp(first, last)
    internal static void ClBufferSetp(std.cl* b, int first, int last)
    {
        *BufferSlot(b, 20, 12) = first;
        *BufferSlot(b, 36, 28) = first;
        *BufferSlot(b, 52, 44) = (last - first) / 2;
    }

    // The string stream's destructor, given its stream base (the ios part): its string buffer,
    // the 72 bytes before that base, releases its characters (through the part's AuuStringBufferTidy).
    internal static void AtyStringStreamDestroyBuffer(std.aty* ios) => AuuStringBufferTidy((std.auu*)((byte*)ios - 72));

    // ios_base destructor: frees the callback list (+32), the storage array list (+28) and the
    // locale (+36).
    internal static void CmIosBaseDestroy(std.cm* ios)
    {
        for (int offset = 28; offset <= 32; offset += 4)
        {
            uint node = *(uint*)((byte*)ios + offset);
            while (node != 0)
            {
                uint next = *(uint*)node;
                delete((void*)node);
                node = next;
            }
            *(uint*)((byte*)ios + offset) = 0;
        }
        delete((void*)*(uint*)((byte*)ios + 36));
        *(uint*)((byte*)ios + 36) = 0;
    }
}

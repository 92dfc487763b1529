using System;
using Xunit;

namespace Tests.Part001
{
    // The rules the part's jobs rest on: the wide string's inline/heap rule, the tree and vector
    // layouts kept by the standard library stand-ins, and the GUID ordering. Memory comes from the
    // part's own heap (below 2 GiB), since the code keeps addresses in 4-byte fields.
    public unsafe class NativeLayoutTests
    {
        // The part walks C strings through 4-byte addresses, so its input lives on its heap too.
        private static char* Low(string text)
        {
            var p = (char*)Module1.@new((uint)(text.Length + 1) * 2);
            for (int i = 0; i < text.Length; i++)
            {
                p[i] = text[i];
            }
            return p;
        }

        private static std.bt* NewString(string text)
        {
            var s = (std.bt*)Module1.@new(28);
            Module1.WideInit(s);
            Module1.WideAssign(s, Low(text));
            return s;
        }

        private static string Text(std.bt* s) => new string(Module1.WideData(s), 0, *(int*)((byte*)s + 16));

        private static uint Capacity(std.bt* s) => *(uint*)((byte*)s + 20);

        [Fact]
        public void WideStringStaysInlineUpToSevenCharactersAndMovesToTheHeapBeyond()
        {
            std.bt* shortText = NewString("seven!!");
            Assert.Equal(7u, Capacity(shortText));
            Assert.Equal("seven!!", new string((char*)shortText));

            std.bt* longText = NewString("eight!!!");
            Assert.True(Capacity(longText) >= 8);
            char* heap = (char*)*(uint*)longText;
            Assert.Equal("eight!!!", new string(heap));
            Assert.True((ulong)heap < 0x80000000UL);

            // Reserving grows to the heap keeping the text; reserving back below 8 moves it inline.
            std.bt* s = NewString("abc");
            Module1.ReserveString(s, 20);
            Assert.True(Capacity(s) >= 20);
            Assert.Equal("abc", new string((char*)*(uint*)s));
            Module1.ReserveString(s, 3);
            Assert.Equal(7u, Capacity(s));
            Assert.Equal("abc", new string((char*)s));
        }

        [Fact]
        public void WideStringsCompareByCharactersThenLength()
        {
            Assert.True(Module1.WideStringLess(null, NewString("abc"), NewString("abd")));
            Assert.True(Module1.WideStringLess(null, NewString("ab"), NewString("abc")));
            Assert.False(Module1.WideStringLess(null, NewString("abc"), NewString("abc")));
            Assert.False(Module1.WideStringLess(null, NewString("b"), NewString("abc")));
        }

        // The option map: wide string key, option value at +28; nodes with the value at +12 and
        // the color and is-nil bytes at +84 and +85.
        private static std.mo* NewOptionMap()
        {
            var tree = (std.mo*)Module1.@new(12);
            byte* head = (byte*)Module1.@new(88);
            *(uint*)head = *(uint*)(head + 4) = *(uint*)(head + 8) = (uint)head;
            head[84] = 1;
            head[85] = 1;
            *(uint*)((byte*)tree + 4) = (uint)head;
            return tree;
        }

        private static bool Insert(std.mo* tree, string key, string value)
        {
            byte* entry = (byte*)Module1.@new(72);
            Module1.WideInit((std.bt*)entry);
            Module1.WideInit((std.bt*)(entry + 28));
            Module1.WideAssign((std.bt*)entry, Low(key));
            Module1.WideAssign((std.bt*)(entry + 28), Low(value));
            byte* result = stackalloc byte[8];
            Module1.InsertValue(tree, (std.aaq*)result, (std.ns*)entry);
            return result[4] != 0;
        }

        private static byte* Node(byte* n, int link) => (byte*)*(uint*)(n + link);

        // Returns the black height, checking the red-black rules and the parent links on the way.
        private static int Check(byte* n, byte* parent)
        {
            if (n[85] != 0)
            {
                return 1;
            }
            Assert.Equal((uint)parent, *(uint*)(n + 4));
            if (n[84] == 0)
            {
                Assert.True(Node(n, 0)[84] != 0 || Node(n, 0)[85] != 0);
                Assert.True(Node(n, 8)[84] != 0 || Node(n, 8)[85] != 0);
            }
            int left = Check(Node(n, 0), n), right = Check(Node(n, 8), n);
            Assert.Equal(left, right);
            return left + (n[84] != 0 ? 1 : 0);
        }

        private static void InOrder(byte* n, System.Collections.Generic.List<string> keys)
        {
            if (n[85] != 0)
            {
                return;
            }
            InOrder(Node(n, 0), keys);
            keys.Add(Text((std.bt*)(n + 12)));
            InOrder(Node(n, 8), keys);
        }

        [Fact]
        public void TreeKeepsUniqueKeysInOrderAsABalancedRedBlackTree()
        {
            std.mo* tree = NewOptionMap();
            byte* head = (byte*)*(uint*)((byte*)tree + 4);
            string[] keys = { "delta", "alpha", "echo", "charlie", "bravo", "foxtrot", "golf", "hotel", "india" };
            foreach (string key in keys)
            {
                Assert.True(Insert(tree, key, "value of " + key + " kept on the heap"));
            }
            Assert.False(Insert(tree, "alpha", "again"));
            Assert.Equal((uint)keys.Length, *(uint*)((byte*)tree + 8));

            byte* root = Node(head, 4);
            Assert.NotEqual(0, root[84]);
            Check(root, head);
            var walked = new System.Collections.Generic.List<string>();
            InOrder(root, walked);
            var sorted = new System.Collections.Generic.List<string>(keys);
            sorted.Sort(StringComparer.Ordinal);
            Assert.Equal(sorted, walked);
            Assert.Equal("alpha", Text((std.bt*)(Node(head, 0) + 12)));
            Assert.Equal("value of alpha kept on the heap", Text((std.bt*)(Node(head, 0) + 40)));
            Assert.Equal("india", Text((std.bt*)(Node(head, 8) + 12)));

            // The map's destructor erases every node and leaves the head alone.
            Module1.OptionMapDestroy((std.mi*)tree);
            Assert.Equal(0u, *(uint*)((byte*)tree + 8));
            Assert.Equal((uint)head, *(uint*)(head + 4));
        }

        private static uint[] Elements(std.acw* v)
        {
            uint first = *(uint*)v, last = *(uint*)((byte*)v + 4);
            var result = new uint[(last - first) / 4];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = *(uint*)(first + 4 * i);
            }
            return result;
        }

        [Fact]
        public void VectorGrowsByHalfAndPushBackOfItsOwnElementSurvivesTheMove()
        {
            var v = (std.acw*)Module1.@new(12);
            var capacities = new System.Collections.Generic.List<uint>();
            for (uint i = 1; i <= 5; i++)
            {
                uint value = i * 10;
                Module1.PushBack(v, (acy**)&value);
                capacities.Add((*(uint*)((byte*)v + 8) - *(uint*)v) / 4);
            }
            Assert.Equal(new uint[] { 1, 2, 3, 4, 6 }, capacities.ToArray());
            Assert.Equal(new uint[] { 10, 20, 30, 40, 50 }, Elements(v));

            // Full again at 6, then its own first element is pushed: it is read after the move.
            uint sixty = 60;
            Module1.PushBack(v, (acy**)&sixty);
            Module1.PushBack(v, (acy**)*(uint*)v);
            Assert.Equal(new uint[] { 10, 20, 30, 40, 50, 60, 10 }, Elements(v));

            Module1.Tidy(v);
            Assert.Equal(0u, *(uint*)v);
        }

        [Fact]
        public void VectorAssignmentTakesExactlyTheSourceCountAndAnEmptySourceClears()
        {
            var source = (std.os*)Module1.@new(12);
            var target = (std.os*)Module1.@new(12);
            Assert.True(Module1.OsVectorBuy(source, 3));
            for (uint i = 0; i < 3; i++)
            {
                *(uint*)(*(uint*)source + 4 * i) = 7 + i;
            }
            *(uint*)((byte*)source + 4) = *(uint*)((byte*)source + 8);

            Module1.OsVectorAssign(target, source);
            Assert.Equal(12u, *(uint*)((byte*)target + 8) - *(uint*)target);
            Assert.Equal(new uint[] { 7, 8, 9 }, Elements((std.acw*)target));

            var empty = (std.os*)Module1.@new(12);
            Module1.OsVectorAssign(target, empty);
            Assert.Empty(Elements((std.acw*)target));
            Assert.NotEqual(0u, *(uint*)target);
        }

        private static _GUID Guid(uint a, ushort b, ushort c, byte last)
        {
            _GUID g = default;
            g.Data1 = a;
            g.Data2 = b;
            g.Data3 = c;
            g.Data4[7] = last;
            return g;
        }

        [Fact]
        public void GuidsOrderByData1ThenData2ThenData3ThenTrailingBytes()
        {
            _GUID[] ordered =
            {
                Guid(1, 9, 9, 9), Guid(2, 0, 0, 0), Guid(2, 1, 0, 0), Guid(2, 1, 1, 0), Guid(2, 1, 1, 1),
                Guid(0x80000000, 0, 0, 0),
            };
            for (int i = 0; i < ordered.Length; i++)
            {
                for (int j = 0; j < ordered.Length; j++)
                {
                    fixed (_GUID* a = &ordered[i])
                    fixed (_GUID* b = &ordered[j])
                    {
                        Assert.Equal(i < j, Module1.IsLess((CniGuidWrapper*)a, b));
                        Assert.Equal(i == j ? 1 : 0, Module1.AreGuidsEqual(a, b));
                    }
                }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using Xunit;

// The layout rules the jobs rest on, through the part's own functions: the option map's red-black
// tree, the pointer vector, the wide string's inline/heap rule and the GUID ordering.
[Collection("Part001Host")]
public unsafe class Part001LayoutRulesTests
{
    private const int Nil = 85;

    private static string Key(byte* node)
    {
        byte* s = node + 12;
        return new string(*(uint*)(s + 20) >= 8 ? (char*)*(uint*)s : (char*)s, 0, *(int*)(s + 16));
    }

    [Fact]
    public void OptionMapInsertsInKeyOrderOnceAndClears()
    {
        byte* tree = HostLayout.Alloc(12);
        byte* head = HostLayout.Alloc(88);
        *(uint*)head = *(uint*)(head + 4) = *(uint*)(head + 8) = (uint)head;
        head[Nil - 1] = 1;
        head[Nil] = 1;
        *(uint*)(tree + 4) = (uint)head;
        var results = new List<(uint node, byte inserted)>();
        foreach (string key in new[] { "delta", "a rather long option key", "gamma", "delta", "beta" })
        {
            byte* value = HostLayout.Alloc(72);
            HostLayout.WideString(value, key);
            HostLayout.WideString(value + 28, "v");
            byte* result = HostLayout.Alloc(8);
            Module1.InsertValue((std.mo*)tree, (std.aaq*)result, (std.ns*)value);
            results.Add((*(uint*)result, result[4]));
        }
        Assert.Equal(new byte[] { 1, 1, 1, 0, 1 }, results.ConvertAll(r => r.inserted));
        Assert.Equal(results[0].node, results[3].node);
        Assert.Equal(4u, *(uint*)(tree + 8));

        var keys = new List<string>();
        byte* node = (byte*)*(uint*)head;
        while (node[Nil] == 0)
        {
            keys.Add(Key(node));
            byte* right = (byte*)*(uint*)(node + 8);
            if (right[Nil] == 0)
            {
                node = right;
                while (((byte*)*(uint*)node)[Nil] == 0)
                {
                    node = (byte*)*(uint*)node;
                }
            }
            else
            {
                byte* parent;
                while ((parent = (byte*)*(uint*)(node + 4))[Nil] == 0 && node == (byte*)*(uint*)(parent + 8))
                {
                    node = parent;
                }
                node = parent;
            }
        }
        Assert.Equal(new[] { "a rather long option key", "beta", "delta", "gamma" }, keys);
        Assert.Equal("gamma", Key((byte*)*(uint*)(head + 8)));
        Assert.Equal(1, ((byte*)*(uint*)(head + 4))[Nil - 1]);

        Module1.phb((std.mi*)tree);
        Assert.Equal(0u, *(uint*)(tree + 8));
        Assert.Equal((uint)head, *(uint*)(head + 4));
    }

    [Fact]
    public void PointerVectorGrowsAndCopiesAnElementOfItselfAcrossTheGrowth()
    {
        byte* vector = HostLayout.Alloc(12);
        for (int i = 1; i <= 4; i++)
        {
            acy* value = (acy*)(0x1000 * i);
            Module1.PushBack((std.acw*)vector, &value);
        }
        uint* words = (uint*)vector;
        Assert.Equal(16u, words[1] - words[0]);
        Assert.Equal(words[1], words[2]);
        // Full: the element pushed lives in the block that the growth frees.
        Module1.PushBack((std.acw*)vector, (acy**)(words[0] + 4));
        Assert.Equal(20u, words[1] - words[0]);
        var elements = new uint[5];
        for (int i = 0; i < 5; i++)
        {
            elements[i] = ((uint*)words[0])[i];
        }
        Assert.Equal(new uint[] { 0x1000, 0x2000, 0x3000, 0x4000, 0x2000 }, elements);
    }

    [Fact]
    public void WideStringMovesToTheHeapAtCapacityEightAndKeepsItsText()
    {
        byte* s = HostLayout.Alloc(28);
        HostLayout.WideString(s, "abcab");
        Assert.Equal(3u, Module1.ReverseFind((std.bt*)s, HostLayout.Chars("ab"), 9, 2));
        Module1.ReserveString((std.bt*)s, 3);
        Assert.Equal(7, *(int*)(s + 20));
        Module1.ReserveString((std.bt*)s, 20);
        Assert.True(*(int*)(s + 20) >= 20);
        Assert.Equal(5, *(int*)(s + 16));
        Assert.Equal("abcab", new string((char*)*(uint*)s));
        Assert.Equal(3u, Module1.ReverseFind((std.bt*)s, HostLayout.Chars("ab"), 9, 2));
    }

    [Fact]
    public void GuidsOrderByData1UnsignedThenData2Data3AndTheTrailingBytes()
    {
        bool Less(string a, string b)
        {
            byte* x = HostLayout.Alloc(16);
            byte* y = HostLayout.Alloc(16);
            HostLayout.Guid(x, a);
            HostLayout.Guid(y, b);
            return Module1.IsLess((CniGuidWrapper*)x, (_GUID*)y);
        }
        Assert.True(Less("00000001-0000-0000-0000-000000000000", "80000000-0000-0000-0000-000000000000"));
        Assert.False(Less("80000000-0000-0000-0000-000000000000", "00000001-ffff-0000-0000-000000000000"));
        Assert.True(Less("00000001-0001-ffff-0000-000000000000", "00000001-0002-0000-0000-000000000000"));
        Assert.True(Less("00000001-0001-0001-ff00-000000000000", "00000001-0001-0002-0000-000000000000"));
        Assert.True(Less("00000001-0001-0001-0000-0000000000ff", "00000001-0001-0001-0001-000000000000"));
        Assert.False(Less("00000001-0001-0001-0001-000000000000", "00000001-0001-0001-0001-000000000000"));
    }
}

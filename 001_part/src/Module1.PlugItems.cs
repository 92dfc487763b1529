/*
 * Turns native plug-in item data into COM-style results. Each getter follows an int pointer stored
 * at a fixed offset in an item to a data block, picks the wide string at a fixed offset inside
 * that block, and returns a new BSTR copy through an out parameter with result 0. Every such
 * string is read the same way DestroyWideString resets it: the int at offset 20 chooses between a
 * heap buffer whose address sits in the first four bytes and characters stored inline from offset
 * 0. Thin forwarders cast object pointers to their underlying types for interface queries and
 * destruction, and several object types share one destroy routine. The last part keeps managed
 * objects reachable from native structs by storing a GCHandle's value in a struct's first four
 * bytes; that slot must be allocated before it is set or read, and freed once.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

internal partial class Module1
{
	/// <summary>
	/// Reads the string at offset 48 of the item's data block and returns a new BSTR copy of it
	/// through menu. The Name, Menu and Text getters for the graph kinds below differ only in that
	/// block offset: 20, 48 and 76, each 28 bytes past the one before.
	/// </summary>
	internal static unsafe int GetFrequencyGraphMenu(FrequencyGraphPlugItem* d, char** menu)
	{
		// The int at offset 16 of the item is taken as the address of the data block, and 48 is
		// added to that int before the cast, not to a typed pointer. With a block at 0x1000, the
		// string object starts at 0x1030.
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 48);
		char* ptr2;
		// A value of 8 or more at offset 20 means the characters live in a separate buffer whose
		// address is stored in the string's first four bytes. Below 8, they sit inline from offset
		// 0. DestroyWideString frees that buffer on the same test and then sets the field to 7,
		// which puts the string back into inline mode.
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			// Heap case: the first four bytes hold the buffer address, so they are read and cast
			// to the character pointer.
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			// Inline case: the string object's own address is where its first character lies.
			ptr2 = (char*)ptr;
		}
		*menu = SysAllocString(ptr2);
		// SysAllocString copies the characters up to the terminating null into a new BSTR. The
		// caller owns that copy and releases it with SysFreeString, and the native string is left
		// unchanged. Every path returns 0.
		return 0;
	}
	/// <summary>
	/// Uses the same lookup as the menu getter, at offset 76 of the block, and writes the copy into
	/// text.
	/// </summary>
	internal static unsafe int GetFrequencyGraphText(FrequencyGraphPlugItem* d, char** text)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 76);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*text = SysAllocString(ptr2);
		return 0;
	}
	/// <summary>
	/// The name sits at offset 20, the lowest of the three graph strings, so with a block at 0x1000
	/// it starts at 0x1014, and the menu string at 0x1030 is 28 bytes later.
	/// </summary>
	internal static unsafe int GetHistogramGraphName(HistogramGraphPlugItem* d, char** name)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 20);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*name = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetHistogramGraphMenu(HistogramGraphPlugItem* d, char** menu)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 48);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*menu = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetHistogramGraphText(HistogramGraphPlugItem* d, char** text)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 76);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*text = SysAllocString(ptr2);
		return 0;
	}
	/// <summary>
	/// The Nyquist getters read the same three block offsets, 20, 48 and 76, through the same
	/// offset-16 block pointer as the frequency and histogram getters.
	/// </summary>
	internal static unsafe int GetNyquistGraphName(NyquistGraphPlugItem* d, char** name)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 20);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*name = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetNyquistGraphMenu(NyquistGraphPlugItem* d, char** menu)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 48);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*menu = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetNyquistGraphText(NyquistGraphPlugItem* d, char** text)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 76);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*text = SysAllocString(ptr2);
		return 0;
	}
	/// <summary>
	/// The scalar chart getters repeat the pattern, so a change to the block layout at offsets 20,
	/// 48 or 76 affects every graph kind in this run at once.
	/// </summary>
	internal static unsafe int GetScalarChartName(ScalarChartPlugItem* d, char** name)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 20);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*name = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetScalarChartMenu(ScalarChartPlugItem* d, char** menu)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 48);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*menu = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetScalarChartText(ScalarChartPlugItem* d, char** text)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 76);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*text = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetScalarGraphName(ScalarGraphPlugItem* d, char** name)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 20);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*name = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetScalarGraphMenu(ScalarGraphPlugItem* d, char** menu)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 48);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*menu = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetScalarGraphText(ScalarGraphPlugItem* d, char** text)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 76);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*text = SysAllocString(ptr2);
		return 0;
	}
	/// <summary>
	/// The digital graph getters use the same offset-16 pointer and the 20, 48 and 76 string slots.
	/// </summary>
	internal static unsafe int GetDigitalGraphName(DigitalGraphPlugItem* d, char** name)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 20);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*name = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetDigitalGraphMenu(DigitalGraphPlugItem* d, char** menu)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 48);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*menu = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetDigitalGraphText(DigitalGraphPlugItem* d, char** text)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 76);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*text = SysAllocString(ptr2);
		return 0;
	}
	/// <summary>
	/// The replacement container getters follow the same layout as the graph getters.
	/// </summary>
	internal static unsafe int GetReplacementContainerName(ReplacementContainerPlugItem* d, char** name)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 20);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*name = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetReplacementContainerMenu(ReplacementContainerPlugItem* d, char** menu)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 48);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*menu = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetReplacementContainerText(ReplacementContainerPlugItem* d, char** text)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 76);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*text = SysAllocString(ptr2);
		return 0;
	}
	/// <summary>
	/// The configuration view getters follow the same layout as well.
	/// </summary>
	internal static unsafe int GetConfigurationViewName(ConfigurationViewPlugItem* d, char** name)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 20);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*name = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetConfigurationViewMenu(ConfigurationViewPlugItem* d, char** menu)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 48);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*menu = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetConfigurationViewText(ConfigurationViewPlugItem* d, char** text)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 76);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*text = SysAllocString(ptr2);
		return 0;
	}
	/// <summary>
	/// Tool items use a different layout. Their block pointer is read from offset 12 of the item,
	/// not 16, and the icon file name sits at offset 56 of that block. With a block at 0x2000, the
	/// string starts at 0x2038.
	/// </summary>
	internal static unsafe int GetCustomToolIconFileName(CustomToolItem* d, char** iconFileName)
	{
		// The first dereference must use 12 here; using 16 would treat a different field of the
		// tool item as the block address.
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 12) + 56);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*iconFileName = SysAllocString(ptr2);
		return 0;
	}
	/// <summary>
	/// The log table plug item keeps its name, menu and text strings at the same block offsets as
	/// the graph items.
	/// </summary>
	internal static unsafe int GetLogTableName(LogTablePlugItem* d, char** name)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 20);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*name = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetLogTableMenu(LogTablePlugItem* d, char** menu)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 48);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*menu = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetLogTableText(LogTablePlugItem* d, char** text)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 76);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*text = SysAllocString(ptr2);
		return 0;
	}
	/// <summary>
	/// The log event viewer plug item uses the same offsets, so its three getters behave exactly
	/// like the log table's.
	/// </summary>
	internal static unsafe int GetLogEventViewerName(LogEventViewerPlugItem* d, char** name)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 20);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*name = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetLogEventViewerMenu(LogEventViewerPlugItem* d, char** menu)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 48);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*menu = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetLogEventViewerText(LogEventViewerPlugItem* d, char** text)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 76);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*text = SysAllocString(ptr2);
		return 0;
	}
	/// <summary>
	/// Same offset-12 and offset-56 lookup as the custom tool getter, applied to the time waveform
	/// tool item.
	/// </summary>
	internal static unsafe int GetTimeWaveformGraphToolIconFileName(TimeWaveformGraphToolItem* d, char** iconFileName)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 12) + 56);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*iconFileName = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetTimeXYGraphToolIconFileName(TimeXYGraphToolItem* d, char** iconFileName)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 12) + 56);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*iconFileName = SysAllocString(ptr2);
		return 0;
	}
	/// <summary>
	/// Every tool-item icon getter from here to the configuration view one repeats the offset-12
	/// and offset-56 lookup unchanged.
	/// </summary>
	internal static unsafe int GetFrequencyGraphToolIconFileName(FrequencyGraphToolItem* d, char** iconFileName)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 12) + 56);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*iconFileName = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetHistogramGraphToolIconFileName(HistogramGraphToolItem* d, char** iconFileName)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 12) + 56);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*iconFileName = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetNyquistGraphToolIconFileName(NyquistGraphToolItem* d, char** iconFileName)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 12) + 56);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*iconFileName = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetXYGraphToolIconFileName(XYGraphToolItem* d, char** iconFileName)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 12) + 56);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*iconFileName = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetWaveformChartToolIconFileName(WaveformChartToolItem* d, char** iconFileName)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 12) + 56);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*iconFileName = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetScalarChartToolIconFileName(ScalarChartToolItem* d, char** iconFileName)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 12) + 56);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*iconFileName = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetScalarGraphToolIconFileName(ScalarGraphToolItem* d, char** iconFileName)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 12) + 56);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*iconFileName = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetScalarXYGraphToolIconFileName(ScalarXYGraphToolItem* d, char** iconFileName)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 12) + 56);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*iconFileName = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetDigitalGraphToolIconFileName(DigitalGraphToolItem* d, char** iconFileName)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 12) + 56);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*iconFileName = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetReplacementContainerToolIconFileName(ReplacementContainerToolItem* d, char** iconFileName)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 12) + 56);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*iconFileName = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetConfigurationViewToolIconFileName(ConfigurationViewToolItem* d, char** iconFileName)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 12) + 56);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*iconFileName = SysAllocString(ptr2);
		return 0;
	}
	/// <summary>
	/// Data file items hold more strings in their offset-16 block: name at 84, description at 112,
	/// filter at 140 and extension at 168, each 28 bytes apart.
	/// </summary>
	internal static unsafe int GetDataFileName(DataFilePlugItem* d, char** name)
	{
		// With a block at 0x3000, the name string starts at 0x3054, since 84 is 0x54.
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 84);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*name = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetDataFileDescription(DataFilePlugItem* d, char** description)
	{
		// 112 is 84 plus 28, the slot right after the name.
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 112);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*description = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetDataFileFilter(DataFilePlugItem* d, char** filter)
	{
		// 140 is 112 plus 28. The filter is returned as one BSTR, exactly as stored.
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 140);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*filter = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetDataFileExtension(DataFilePlugItem* d, char** extension)
	{
		// 168 is 140 plus 28, the last of the four consecutive string slots.
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 168);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*extension = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int SetDataFileHostName(DataFilePlugItem* d, char* hostName)
	{
		return 0;
	}
	/// <summary>
	/// Hands the block field at offset 196 to CopyCategoryIds together with both out parameters.
	/// What gets written to categoryIDs and numCategoryIDs, and who frees it, is decided by that
	/// routine. This method returns 0.
	/// </summary>
	internal static unsafe int GetDataFileCategoryIds(DataFilePlugItem* d, _GUID** categoryIDs, uint* numCategoryIDs)
	{
		// 196 is 28 past the extension string at 168, but this field is read as a std.cv rather
		// than as a string.
		CopyCategoryIds((std.cv*)(*(int*)((byte*)d + 16) + 196), categoryIDs, numCategoryIDs);
		return 0;
	}
	/// <summary>
	/// The first, second and third values sit at 424, 452 and 480 of the same block, again 28 bytes
	/// apart. They are copied the same way as the name.
	/// </summary>
	internal static unsafe int GetDataFileFirstValue(DataFilePlugItem* d, char** value)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 424);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*value = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetDataFileSecondValue(DataFilePlugItem* d, char** value)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 452);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*value = SysAllocString(ptr2);
		return 0;
	}
	internal static unsafe int GetDataFileThirdValue(DataFilePlugItem* d, char** value)
	{
		std.WideString* ptr = (std.WideString*)(*(int*)((byte*)d + 16) + 480);
		char* ptr2;
		if (8 <= (uint)*(int*)((byte*)ptr + 20))
		{
			ptr2 = (char*)*(int*)ptr;
		}
		else
		{
			ptr2 = (char*)ptr;
		}
		*value = SysAllocString(ptr2);
		return 0;
	}
	/// <summary>
	/// Frees the separate buffer when the test at offset 20 says one exists. It then stores 7 at
	/// offset 20, 0 at offset 16 and a null first character, leaving an empty inline string. A
	/// second call reads 7, so it skips the delete and frees nothing twice.
	/// </summary>
	internal static unsafe void DestroyWideString(std.WideCharAllocator* _Alval, std.WideString* _Pdest)
	{
		// This test must run before offset 20 is overwritten. Once the field is reset to 7, the
		// heap address in the first four bytes could no longer be told apart from inline
		// characters.
		if (8 <= (uint)*(int*)((byte*)_Pdest + 20))
		{
			// Frees the buffer whose address is stored in the first four bytes. DeleteMemory uses
			// the same delete call.
			delete((void*)*(int*)_Pdest);
		}
		*(int*)((byte*)_Pdest + 20) = 7;
		*(int*)((byte*)_Pdest + 16) = 0;
		*(short*)_Pdest = 0;
	}
	/// <summary>
	/// Reinterprets the style object pointer as a FrequencyGraphStyle pointer at the same address
	/// and forwards iid and ppvObject unchanged. The callee's result is returned as is, so the
	/// object must begin with the style's layout.
	/// </summary>
	internal static unsafe int QueryFrequencyGraphStyleObject(FrequencyGraphStyleObject* d, _GUID* iid, void** ppvObject)
	{
		return QueryFrequencyGraphStyleInterface((FrequencyGraphStyle*)d, iid, ppvObject);
	}
	internal static unsafe int GetFrequencyGraphStyleObjectError(FrequencyGraphStyleObject* d, uint dwReserved, char** ppszError, uint* pcchError)
	{
		return 0;
	}
	internal static unsafe int QueryHistogramGraphStyleObject(HistogramGraphStyleObject* d, _GUID* iid, void** ppvObject)
	{
		return QueryHistogramGraphStyleInterface((HistogramGraphStyle*)d, iid, ppvObject);
	}
	internal static unsafe int GetHistogramGraphStyleObjectError(HistogramGraphStyleObject* d, uint dwReserved, char** ppszError, uint* pcchError)
	{
		return 0;
	}
	/// <summary>
	/// The Nyquist, scalar chart, scalar graph, digital graph, replacement container and
	/// configuration view style queries repeat the same cast-and-forward step for their own style
	/// types.
	/// </summary>
	internal static unsafe int QueryNyquistGraphStyleObject(NyquistGraphStyleObject* d, _GUID* iid, void** ppvObject)
	{
		return QueryNyquistGraphStyleInterface((NyquistGraphStyle*)d, iid, ppvObject);
	}
	internal static unsafe int GetNyquistGraphStyleObjectError(NyquistGraphStyleObject* d, uint dwReserved, char** ppszError, uint* pcchError)
	{
		return 0;
	}
	internal static unsafe int QueryScalarChartStyleObject(ScalarChartStyleObject* d, _GUID* iid, void** ppvObject)
	{
		return QueryScalarChartStyleInterface((ScalarChartStyle*)d, iid, ppvObject);
	}
	internal static unsafe int GetScalarChartStyleObjectError(ScalarChartStyleObject* d, uint dwReserved, char** ppszError, uint* pcchError)
	{
		return 0;
	}
	internal static unsafe int QueryScalarGraphStyleObject(ScalarGraphStyleObject* d, _GUID* iid, void** ppvObject)
	{
		return QueryScalarGraphStyleInterface((ScalarGraphStyle*)d, iid, ppvObject);
	}
	internal static unsafe int GetScalarGraphStyleObjectError(ScalarGraphStyleObject* d, uint dwReserved, char** ppszError, uint* pcchError)
	{
		return 0;
	}
	internal static unsafe int QueryDigitalGraphStyleObject(DigitalGraphStyleObject* d, _GUID* iid, void** ppvObject)
	{
		return QueryDigitalGraphStyleInterface((DigitalGraphStyle*)d, iid, ppvObject);
	}
	internal static unsafe int GetDigitalGraphStyleObjectError(DigitalGraphStyleObject* d, uint dwReserved, char** ppszError, uint* pcchError)
	{
		return 0;
	}
	internal static unsafe int QueryReplacementContainerStyleObject(ReplacementContainerStyleObject* d, _GUID* iid, void** ppvObject)
	{
		return QueryReplacementContainerStyleInterface((ReplacementContainerStyle*)d, iid, ppvObject);
	}
	internal static unsafe int GetReplacementContainerStyleObjectError(ReplacementContainerStyleObject* d, uint dwReserved, char** ppszError, uint* pcchError)
	{
		return 0;
	}
	internal static unsafe int QueryConfigurationViewStyleObject(ConfigurationViewStyleObject* d, _GUID* iid, void** ppvObject)
	{
		return QueryConfigurationViewStyleInterface((ConfigurationViewStyle*)d, iid, ppvObject);
	}
	internal static unsafe int GetConfigurationViewStyleObjectError(ConfigurationViewStyleObject* d, uint dwReserved, char** ppszError, uint* pcchError)
	{
		return 0;
	}
	/// <summary>
	/// The log table, log event viewer and data file query methods forward the same way, but they
	/// cast to the plug-item type instead of a style type.
	/// </summary>
	internal static unsafe int QueryLogTablePlugItemObject(LogTablePlugItemObject* d, _GUID* iid, void** ppvObject)
	{
		return QueryLogTablePlugItemInterface((LogTablePlugItem*)d, iid, ppvObject);
	}
	internal static unsafe int GetLogTablePlugItemObjectError(LogTablePlugItemObject* d, uint dwReserved, char** ppszError, uint* pcchError)
	{
		return 0;
	}
	internal static unsafe int QueryLogEventViewerPlugItemObject(LogEventViewerPlugItemObject* d, _GUID* iid, void** ppvObject)
	{
		return QueryLogEventViewerPlugItemInterface((LogEventViewerPlugItem*)d, iid, ppvObject);
	}
	internal static unsafe int GetLogEventViewerPlugItemObjectError(LogEventViewerPlugItemObject* d, uint dwReserved, char** ppszError, uint* pcchError)
	{
		return 0;
	}
	internal static unsafe int QueryDataFilePlugItemObject(DataFilePlugItemObject* d, _GUID* iid, void** ppvObject)
	{
		return QueryDataFilePlugItemInterface((DataFilePlugItem*)d, iid, ppvObject);
	}
	internal static unsafe int GetDataFilePlugItemObjectError(DataFilePlugItemObject* d, uint dwReserved, char** ppszError, uint* pcchError)
	{
		return 0;
	}
	/// <summary>
	/// Each destroy forwarder casts d to its concrete type and calls the matching routine. A null d
	/// is passed on as null, and what happens then is up to the callee.
	/// </summary>
	internal static unsafe void DestroySharedVariableBlockObject(SharedVariableBlockObject* d)
	{
		DestroySharedVariableBlock((CSharedVariableBlock*)d);
	}
	internal static unsafe void DestroyHWTableToolObject(HWTableToolObject* d)
	{
		DestroyHWTableTool((CmxwHWTableTool*)d);
	}
	internal static unsafe void DestroyEventViewerObject(EventViewerObject* d)
	{
		DestroyEventViewer((CmxwEventViewer*)d);
	}
	internal static unsafe void DestroyDataViewToolObject(DataViewToolObject* d)
	{
		DestroyDataViewTool((CmxwDataViewTool*)d);
	}
	internal static unsafe void DestroyDesignerToolObject(DesignerToolObject* d)
	{
		DestroyDesignerTool((CmxwDesignerTool*)d);
	}
	internal static unsafe void DestroyPropertiesToolObject(PropertiesToolObject* d)
	{
		DestroyPropertiesTool((CmxwPropertiesTool*)d);
	}
	internal static unsafe void DestroyToolboxToolObject(ToolboxToolObject* d)
	{
		DestroyToolboxTool((CmxwToolboxTool*)d);
	}
	internal static unsafe void DestroyGaugeToolObject(GaugeToolObject* d)
	{
		DestroyGaugeTool((CmxwGaugeTool*)d);
	}
	internal static unsafe void DestroyLargeDisplayToolObject(LargeDisplayToolObject* d)
	{
		DestroyLargeDisplayTool((CmxwLargeDisplayTool*)d);
	}
	internal static unsafe void DestroyLEDToolObject(LEDToolObject* d)
	{
		DestroyLEDTool((CmxwLEDTool*)d);
	}
	internal static unsafe void DestroyMeterToolObject(MeterToolObject* d)
	{
		DestroyMeterTool((CmxwMeterTool*)d);
	}
	internal static unsafe void DestroySliderToolObject(SliderToolObject* d)
	{
		DestroySliderTool((CmxwSliderTool*)d);
	}
	internal static unsafe void DestroyTableDisplayToolObject(TableDisplayToolObject* d)
	{
		DestroyTableDisplayTool((CmxwTableDisplayTool*)d);
	}
	internal static unsafe void DestroyTankToolObject(TankToolObject* d)
	{
		DestroyTankTool((CmxwTankTool*)d);
	}
	internal static unsafe void DestroyThermometerToolObject(ThermometerToolObject* d)
	{
		DestroyThermometerTool((CmxwThermometerTool*)d);
	}
	/// <summary>
	/// The custom tool item is destroyed through its own routine, separate from the graph tool
	/// items that follow.
	/// </summary>
	internal static unsafe void DestroyCustomToolItemObject(CustomToolItemObject* d)
	{
		DestroyCustomToolItem((CustomToolItem*)d);
	}
	internal static unsafe void DestroyLogTableToolObject(LogTableToolObject* d)
	{
		DestroyLogTableTool((CmxwLogTableTool*)d);
	}
	internal static unsafe void DestroyLogEventViewerObject(LogEventViewerObject* d)
	{
		DestroyLogEventViewer((CmxwLogEventViewer*)d);
	}
	internal static unsafe void DestroyTimeWaveformGraphToolItemObject(TimeWaveformGraphToolItemObject* d)
	{
		DestroyTimeWaveformGraphToolItem((TimeWaveformGraphToolItem*)d);
	}
	internal static unsafe void DestroyTimeXYGraphToolItemObject(TimeXYGraphToolItemObject* d)
	{
		DestroyTimeXYGraphToolItem((TimeXYGraphToolItem*)d);
	}
	internal static unsafe void DestroyFrequencyGraphToolItemObject(FrequencyGraphToolItemObject* d)
	{
		DestroyFrequencyGraphToolItem((FrequencyGraphToolItem*)d);
	}
	internal static unsafe void DestroyHistogramGraphToolItemObject(HistogramGraphToolItemObject* d)
	{
		DestroyHistogramGraphToolItem((HistogramGraphToolItem*)d);
	}
	internal static unsafe void DestroyNyquistGraphToolItemObject(NyquistGraphToolItemObject* d)
	{
		DestroyNyquistGraphToolItem((NyquistGraphToolItem*)d);
	}
	internal static unsafe void DestroyXYGraphToolItemObject(XYGraphToolItemObject* d)
	{
		DestroyXYGraphToolItem((XYGraphToolItem*)d);
	}
	internal static unsafe void DestroyWaveformChartToolItemObject(WaveformChartToolItemObject* d)
	{
		DestroyWaveformChartToolItem((WaveformChartToolItem*)d);
	}
	internal static unsafe void DestroyScalarChartToolItemObject(ScalarChartToolItemObject* d)
	{
		DestroyScalarChartToolItem((ScalarChartToolItem*)d);
	}
	internal static unsafe void DestroyScalarGraphToolItemObject(ScalarGraphToolItemObject* d)
	{
		DestroyScalarGraphToolItem((ScalarGraphToolItem*)d);
	}
	internal static unsafe void DestroyScalarXYGraphToolItemObject(ScalarXYGraphToolItemObject* d)
	{
		DestroyScalarXYGraphToolItem((ScalarXYGraphToolItem*)d);
	}
	internal static unsafe void DestroyDigitalGraphToolItemObject(DigitalGraphToolItemObject* d)
	{
		DestroyDigitalGraphToolItem((DigitalGraphToolItem*)d);
	}
	internal static unsafe void DestroyReplacementContainerToolItemObject(ReplacementContainerToolItemObject* d)
	{
		DestroyReplacementContainerToolItem((ReplacementContainerToolItem*)d);
	}
	internal static unsafe void DestroyConfigurationViewToolItemObject(ConfigurationViewToolItemObject* d)
	{
		DestroyConfigurationViewToolItem((ConfigurationViewToolItem*)d);
	}
	internal static unsafe void DestroyAnalyzerObject(AnalyzerObject* d)
	{
		DestroyAnalyzer((CmxwAnalyzer*)d);
	}
	internal static unsafe void DestroyViewerIntegratedStyleObject(ViewerIntegratedStyleObject* d)
	{
		DestroyViewerIntegratedStyle((CmxwViewerIntegratedStyle*)d);
	}
	internal static unsafe void DestroyMainViewerObject(MainViewerObject* d)
	{
		DestroyMainViewer((CewbMainViewer*)d);
	}
	/// <summary>
	/// The time waveform and time XY graph objects both tear down through
	/// DestroyTimeWaveformGraphSubclass, so changing that routine changes teardown for both.
	/// </summary>
	internal static unsafe void DestroyTimeWaveformGraphObject(TimeWaveformGraphObject* d)
	{
		DestroyTimeWaveformGraphSubclass((CewbTimeWaveformGraphSubclass*)d);
	}
	internal static unsafe void DestroyTimeXYGraphObject(TimeXYGraphObject* d)
	{
		DestroyTimeWaveformGraphSubclass((CewbTimeWaveformGraphSubclass*)d);
	}
	internal static unsafe void DestroyFrequencyGraphObject(FrequencyGraphObject* d)
	{
		DestroyFrequencyGraphSubclass((CewbFrequencyGraphSubclass*)d);
	}
	/// <summary>
	/// The histogram and Nyquist objects share DestroyFrequencyGraphSubclass with the frequency
	/// graph object.
	/// </summary>
	internal static unsafe void DestroyHistogramGraphObject(HistogramGraphObject* d)
	{
		DestroyFrequencyGraphSubclass((CewbFrequencyGraphSubclass*)d);
	}
	internal static unsafe void DestroyNyquistGraphObject(NyquistGraphObject* d)
	{
		DestroyFrequencyGraphSubclass((CewbFrequencyGraphSubclass*)d);
	}
	internal static unsafe void DestroyXYGraphObject(XYGraphObject* d)
	{
		DestroyXYGraphSubclass((CewbXYGraphSubclass*)d);
	}
	/// <summary>
	/// The waveform chart and scalar chart objects both go through DestroyScalarChartSubclass.
	/// </summary>
	internal static unsafe void DestroyWaveformChartObject(WaveformChartObject* d)
	{
		DestroyScalarChartSubclass((CewbScalarChartSubclass*)d);
	}
	internal static unsafe void DestroyScalarChartObject(ScalarChartObject* d)
	{
		DestroyScalarChartSubclass((CewbScalarChartSubclass*)d);
	}
	internal static unsafe void DestroyScalarGraphObject(ScalarGraphObject* d)
	{
		DestroyScalarGraphSubclass((CewbScalarGraphSubclass*)d);
	}
	/// <summary>
	/// The scalar XY graph object shares DestroyScalarGraphSubclass with the scalar graph object.
	/// </summary>
	internal static unsafe void DestroyScalarXYGraphObject(ScalarXYGraphObject* d)
	{
		DestroyScalarGraphSubclass((CewbScalarGraphSubclass*)d);
	}
	internal static unsafe void DestroyDigitalGraphObject(DigitalGraphObject* d)
	{
		DestroyDigitalGraphSubclass((CewbDigitalGraphSubclass*)d);
	}
	internal static unsafe void DestroyReplacementContainerObject(ReplacementContainerObject* d)
	{
		DestroyReplacementContainerSubclass((CewbReplacementContainerSubclass*)d);
	}
	internal static unsafe void DestroyConfigurationViewObject(ConfigurationViewObject* d)
	{
		DestroyConfigurationViewSubclass((CewbConfigurationViewSubclass*)d);
	}
	internal static unsafe void DestroyChannelViewStyleObject(ChannelViewStyleObject* d)
	{
		DestroyChannelViewStyle((CmxwChannelViewStyle*)d);
	}
	/// <summary>
	/// The Cewb graph types map onto the same subclass routines as the object wrappers above,
	/// including the same sharing: time XY with time waveform; histogram and Nyquist with
	/// frequency; waveform chart with scalar chart; and scalar XY with scalar graph.
	/// </summary>
	internal static unsafe void DestroyTimeWaveformGraph(CewbTimeWaveformGraph* d)
	{
		DestroyTimeWaveformGraphSubclass((CewbTimeWaveformGraphSubclass*)d);
	}
	internal static unsafe void DestroyTimeXYGraph(CewbTimeXYGraph* d)
	{
		DestroyTimeWaveformGraphSubclass((CewbTimeWaveformGraphSubclass*)d);
	}
	internal static unsafe void DestroyFrequencyGraph(CewbFrequencyGraph* d)
	{
		DestroyFrequencyGraphSubclass((CewbFrequencyGraphSubclass*)d);
	}
	internal static unsafe void DestroyHistogramGraph(CewbHistogramGraph* d)
	{
		DestroyFrequencyGraphSubclass((CewbFrequencyGraphSubclass*)d);
	}
	internal static unsafe void DestroyNyquistGraph(CewbNyquistGraph* d)
	{
		DestroyFrequencyGraphSubclass((CewbFrequencyGraphSubclass*)d);
	}
	internal static unsafe void DestroyXYGraph(CewbXYGraph* d)
	{
		DestroyXYGraphSubclass((CewbXYGraphSubclass*)d);
	}
	internal static unsafe void DestroyWaveformChart(CewbWaveformChart* d)
	{
		DestroyScalarChartSubclass((CewbScalarChartSubclass*)d);
	}
	internal static unsafe void DestroyScalarChart(CewbScalarChart* d)
	{
		DestroyScalarChartSubclass((CewbScalarChartSubclass*)d);
	}
	internal static unsafe void DestroyScalarGraph(CewbScalarGraph* d)
	{
		DestroyScalarGraphSubclass((CewbScalarGraphSubclass*)d);
	}
	internal static unsafe void DestroyScalarXYGraph(CewbScalarXYGraph* d)
	{
		DestroyScalarGraphSubclass((CewbScalarGraphSubclass*)d);
	}
	internal static unsafe void DestroyDigitalGraph(CewbDigitalGraph* d)
	{
		DestroyDigitalGraphSubclass((CewbDigitalGraphSubclass*)d);
	}
	internal static unsafe void DestroyReplacementContainer(CewbReplacementContainer* d)
	{
		DestroyReplacementContainerSubclass((CewbReplacementContainerSubclass*)d);
	}
	internal static unsafe void DestroyConfigurationView(CewbConfigurationView* d)
	{
		DestroyConfigurationViewSubclass((CewbConfigurationViewSubclass*)d);
	}
	/// <summary>
	/// Passes p straight to delete, the same call DestroyWideString uses to free a heap buffer.
	/// </summary>
	internal static unsafe void DeleteMemory(void* p)
	{
		delete(p);
	}
	/// <summary>
	/// Overwrites the shared static IID_ICmxwPlugItem with GUID_NULL. Any code that reads the
	/// static after this call sees that value, so when this runs relative to those reads matters.
	/// </summary>
	internal static void InitPlugItemIid()
	{
		IID_ICmxwPlugItem = GUID_NULL;
	}
	/// <summary>
	/// Does the same for IID_ICewbGraphStyle.
	/// </summary>
	internal static void InitGraphStyleIid()
	{
		IID_ICewbGraphStyle = GUID_NULL;
	}
	/// <summary>
	/// Converts the native sheet name with ToNETString and calls the shared helper with null as its
	/// first argument. The method returns 0 once the helper returns; if the helper throws, the
	/// exception leaves this method instead.
	/// </summary>
	internal static unsafe int CopyToExcel(CmxwDotNetUIManager* d, char* sheetName)
	{
		NationalInstruments.SignalExpress.Shared.Helpers.CopyToExcel(null, ToNETString(sheetName));
		return 0;
	}
	/// <summary>
	/// Allocates a normal GCHandle with a null target and stores its value in the first four bytes
	/// of d, then returns d. The handle keeps whatever it later targets alive until
	/// FreeDelegateProxyRoot runs on the same struct.
	/// </summary>
	[System.Security.SecuritySafeCritical, System.Diagnostics.DebuggerStepThrough]
	internal static unsafe DelegateProxyRoot* AllocDelegateProxyRoot(DelegateProxyRoot* d)
	{
		// GCHandle.Alloc(null) is valid. The handle exists, but its Target stays null until
		// SetDelegateProxyRoot runs, so GetDelegateProxy returns null before then.
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)d = (int)intPtr.ToPointer();
		return d;
	}
	/// <summary>
	/// Rebuilds the handle from the stored int, frees it and zeros the slot. It must be called once
	/// for each AllocDelegateProxyRoot. After it runs, rebuilding a handle from the zero slot
	/// throws InvalidOperationException.
	/// </summary>
	[System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
	internal static unsafe void FreeDelegateProxyRoot(DelegateProxyRoot* d)
	{
		IntPtr intPtr = new IntPtr(*(int*)d);
		GCHandle g = (GCHandle)intPtr;
		// Freeing removes the handle's table entry, so the delegate it referenced can be collected
		// if nothing else holds it.
		g.Free();
		*(int*)d = 0;
	}
	/// <summary>
	/// GCHandle is a struct, so g is a copy. Its target is held in the runtime's handle table,
	/// though, so setting Target on the copy changes what the handle stored in d refers to.
	/// </summary>
	[System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
	internal static unsafe DelegateProxyRoot* SetDelegateProxyRoot(DelegateProxyRoot* d, CmxwDotNetUIManager.delegate_proxy_type t)
	{
		IntPtr intPtr = new IntPtr(*(int*)d);
		GCHandle g = (GCHandle)intPtr;
		// Replaces any earlier target. The previous delegate is no longer kept alive by this
		// handle.
		g.Target = t;
		return d;
	}
	/// <summary>
	/// Rebuilds the handle from the slot and casts its Target. It returns null when no target has
	/// been set, and throws InvalidCastException if the target is of another type.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe CmxwDotNetUIManager.delegate_proxy_type GetDelegateProxy(DelegateProxyRoot* d)
	{
		IntPtr intPtr = new IntPtr(*(int*)d);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (CmxwDotNetUIManager.delegate_proxy_type)gCHandle.Target;
	}
	/// <summary>
	/// Follows the same steps and returns the same result as GetDelegateProxy.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe CmxwDotNetUIManager.delegate_proxy_type GetDelegateProxyTarget(DelegateProxyRoot* d)
	{
		IntPtr intPtr = new IntPtr(*(int*)d);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (CmxwDotNetUIManager.delegate_proxy_type)gCHandle.Target;
	}
	/// <summary>
	/// Sets IID_ICmxwToolStyle to GUID_NULL, with the same ordering concern as the other iid
	/// initializers.
	/// </summary>
	internal static void InitToolStyleIid()
	{
		IID_ICmxwToolStyle = GUID_NULL;
	}
	/// <summary>
	/// Counts the characters in the null-terminated input, then returns WideCompare's result for
	/// the current contents of d against those characters.
	/// </summary>
	internal static unsafe int AssignString(std.WideString* d, char* _Ptr)
	{
		char* ptr = _Ptr;
		// An empty input, whose first character is 0, skips the loop. ptr then stays at _Ptr and
		// the count is 0.
		if (*(short*)_Ptr != 0)
		{
			do
			{
				ptr++;
			}
			while (*(short*)ptr != 0);
		}
		// The byte distance is halved to get a character count, excluding the terminator. For
		// "abc" at 0x100, ptr stops at 0x106 and 6 >> 1 gives 3.
		uint num = (uint)((int)ptr - (int)_Ptr >> 1);
		// Compares the whole current contents, from position 0 for the current size stored at
		// offset 16, with the new characters.
		return WideCompare((std.bt*)d, 0u, (uint)*(int*)((byte*)d + 16), _Ptr, num);
	}
	/// <summary>
	/// Treats the StringValue as the WideString layout and passes null for the allocator. The
	/// string ends up empty and inline, as DestroyWideString leaves it.
	/// </summary>
	internal static unsafe void DestroyString(std.StringValue* d)
	{
		DestroyWideString(null, (std.WideString*)d);
	}
	/// <summary>
	/// Follows the same handle pattern as the delegate proxy root, but this slot holds an
	/// OptionsDlg.
	/// </summary>
	[System.Security.SecuritySafeCritical, System.Diagnostics.DebuggerStepThrough]
	internal static unsafe OptionsDlgRoot* AllocOptionsDlgRoot(OptionsDlgRoot* d)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)d = (int)intPtr.ToPointer();
		return d;
	}
	/// <summary>
	/// Sets the OptionsDlg target through a rebuilt copy of the handle, which works for the same
	/// table-entry reason as SetDelegateProxyRoot.
	/// </summary>
	[System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
	internal static unsafe OptionsDlgRoot* SetOptionsDlgRoot(OptionsDlgRoot* d, NationalInstruments.SignalExpress.Plugins.OptionsDlg t)
	{
		IntPtr intPtr = new IntPtr(*(int*)d);
		GCHandle g = (GCHandle)intPtr;
		g.Target = t;
		return d;
	}
	/// <summary>
	/// Returns the stored OptionsDlg, or null if none has been set. A target of another type makes
	/// the cast throw.
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static unsafe NationalInstruments.SignalExpress.Plugins.OptionsDlg GetOptionsDlg(OptionsDlgRoot* d)
	{
		IntPtr intPtr = new IntPtr(*(int*)d);
		GCHandle gCHandle = (GCHandle)intPtr;
		return (NationalInstruments.SignalExpress.Plugins.OptionsDlg)gCHandle.Target;
	}
	/// <summary>
	/// Allocates a null-target handle for a PropertySpec and stores its value in d's first four
	/// bytes, exactly as the other Alloc methods do.
	/// </summary>
	[System.Security.SecuritySafeCritical, System.Diagnostics.DebuggerStepThrough]
	internal static unsafe PropertySpecRoot* AllocPropertySpecRoot(PropertySpecRoot* d)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(int*)d = (int)intPtr.ToPointer();
		return d;
	}
	/// <summary>
	/// Points the handle at t, replacing any earlier PropertySpec the handle was keeping alive.
	/// </summary>
	[System.Security.SecurityCritical, System.Diagnostics.DebuggerStepThrough]
	internal static unsafe PropertySpecRoot* SetPropertySpecRoot(PropertySpecRoot* d, NationalInstruments.SignalExpress.Shared.PropertySpec t)
	{
		IntPtr intPtr = new IntPtr(*(int*)d);
		GCHandle g = (GCHandle)intPtr;
		g.Target = t;
		return d;
	}
}

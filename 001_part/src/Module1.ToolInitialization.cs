/*
 * Exposes fields of native application, icon, tool and plugin objects through typed helpers that
 * read them at fixed byte offsets. Every tool Init method runs the same sequence: allocate a
 * 316-byte tool init info, let the matching Describe call fill it for that tool, then Attach it to
 * the tool. The string getters for the rf, rh, rd and command pointer types follow a pointer held
 * inside the wrapper to an owner object and copy a wide string at a fixed offset in that owner
 * into a new BSTR. Shutdown goes through mxwFinalize, which runs its three teardown steps in a
 * fixed order.
 */
using NationalInstruments.SignalExpress.Plugins;

internal unsafe partial class Module1
{
    internal static void ReleaseAtlModule(ATL.br* module)
    {
        // The module pointer is only reinterpreted as the ATL module type; nothing else is done
        // before termination.
        AtlModuleTerm((ATL.CAtlModule*)module);
    }

    internal static int GetAppFlag1(CWinApp* app)
    {
        // Each GetAppFlag method reads the same 32-bit word at byte offset 172 and masks a single
        // bit, returning the bit's value rather than 0 or 1: with the word equal to 6, GetAppFlag4
        // returns 4, GetAppFlag2 returns 2 and GetAppFlag1 returns 0. Callers should therefore
        // test for nonzero.
        return *(int*)((byte*)app + 172) & 1;
    }

    internal static int GetAppFlag2(CWinApp* app)
    {
        return *(int*)((byte*)app + 172) & 2;
    }

    internal static int GetAppFlag4(CWinApp* app)
    {
        return *(int*)((byte*)app + 172) & 4;
    }

    internal static int GetAppFlag8(CWinApp* app)
    {
        return *(int*)((byte*)app + 172) & 8;
    }

    internal static int GetAppFlag16(CWinApp* app)
    {
        return *(int*)((byte*)app + 172) & 16;
    }

    internal static int GetAppFlag32(CWinApp* app)
    {
        return *(int*)((byte*)app + 172) & 32;
    }

    internal static uint GetAppDefaultValue(CWinApp* app)
    {
        // The app argument is ignored by this and the next two defaults, which return constants.
        return 0u;
    }

    internal static void* GetAppDefaultHandle(CWinApp* app)
    {
        return null;
    }

    internal static uint GetAppDefaultPeriod(CWinApp* app)
    {
        return 5000u;
    }

    internal static void mxwDisplayDebugMsg(int traceLevel, char* fileName, int lineNumber, char* functionName, char* msg)
    {
        // Forwards every argument unchanged to the wide-character variant.
        mxwDisplayDebugMsgW(traceLevel, fileName, lineNumber, functionName, msg);
    }

    /// <summary>
    /// Replaces the icon handle, destroying the previous one when it was owned.
    /// </summary>
    internal static CniIcon* SetIcon(CniIcon* icon, HICON__* handle)
    {
        // The icon keeps its handle at byte offset 4 and an ownership flag in the byte at offset
        // 12; the old handle is destroyed only when it is non-null and the flag is set.
        HICON__* previous = *(HICON__**)((byte*)icon + 4);
        if (previous != null && *((byte*)icon + 12) != 0)
        {
            DestroyIcon(previous);
        }
        *((byte*)icon + 12) = 0;
        *(HICON__**)((byte*)icon + 4) = handle;
        // After the swap the flag is cleared, so the new handle counts as not owned and a later
        // SetIcon will not destroy it. The icon itself is returned so calls can be chained.
        return icon;
    }

    internal static void ResetGuid()
    {
        // Sets the shared dgx value back to GUID_NULL.
        dgx = GUID_NULL;
    }

    internal static void DestroyDotNetPluginsApp(CmxwDotNetPluginsApp* app)
    {
        WinAppDestroy((CWinApp*)app);
    }

    /// <summary>
    /// Process-global uninitializer.
    /// </summary>
    internal static void mxwFinalize()
    {
        // Teardown order: the managed helpers are uninitialized first, then the UI manager is
        // cleared by passing 0, and host cleanup runs last.
        DotNetCSHelpers.Uninitialize();
        mxwSetNetUIManager(0);
        HostFinalCleanup();
    }

    internal static ImxwPluginManager6* GetPluginManager(PluginManagerAutoPtr* holder)
    {
        // Returns the interface pointer stored in the holder's first pointer-sized field.
        return *(ImxwPluginManager6**)holder;
    }

    /// <summary>
    /// Allocates and constructs the tool initialization info, releasing the memory if construction fails.
    /// </summary>
    private static CmxwToolInitInfo* NewToolInitInfo()
    {
        // Raw storage of 316 bytes is obtained first; construction into it is a separate step.
        CmxwToolInitInfo* memory = (CmxwToolInitInfo*)@new(316u);
        if (memory == null)
        {
            // An allocation failure returns null without attempting construction.
            return null;
        }
        // The flag stays false if ConstructToolInitInfo throws, so the finally block can tell a
        // failed construction from a successful return.
        bool constructed = false;
        try
        {
            CmxwToolInitInfo* info = ConstructToolInitInfo(memory, 1);
            constructed = true;
            return info;
        }
        finally
        {
            if (!constructed)
            {
                // Only the raw memory is freed here, since no constructed object exists; the
                // exception still propagates to the caller.
                delete(memory);
            }
        }
    }

    internal static void InitHWTableTool(CmxwHWTableTool* tool)
    {
        // The init info from NewToolInitInfo is passed straight to Describe and then to Attach.
        // The same three steps repeat in each Init method below, and only the tool type and the
        // Describe/Attach pair change.
        CmxwToolInitInfo* info = NewToolInitInfo();
        DescribeHWTableTool(info, tool);
        AttachHWTableToolInitInfo(info, tool);
    }

    internal static void InitEventViewer(CmxwEventViewer* tool)
    {
        CmxwToolInitInfo* info = NewToolInitInfo();
        DescribeEventViewer(info, tool);
        AttachEventViewerInitInfo(info, tool);
    }

    internal static void InitDataViewTool(CmxwDataViewTool* tool)
    {
        CmxwToolInitInfo* info = NewToolInitInfo();
        DescribeDataViewTool(info, tool);
        AttachDataViewToolInitInfo(info, tool);
    }

    internal static void InitDesignerTool(CmxwDesignerTool* tool)
    {
        CmxwToolInitInfo* info = NewToolInitInfo();
        DescribeDesignerTool(info, tool);
        AttachDesignerToolInitInfo(info, tool);
    }

    internal static void InitPropertiesTool(CmxwPropertiesTool* tool)
    {
        CmxwToolInitInfo* info = NewToolInitInfo();
        DescribePropertiesTool(info, tool);
        AttachPropertiesToolInitInfo(info, tool);
    }

    internal static void InitToolboxTool(CmxwToolboxTool* tool)
    {
        CmxwToolInitInfo* info = NewToolInitInfo();
        DescribeToolboxTool(info, tool);
        AttachToolboxToolInitInfo(info, tool);
    }

    internal static void InitGaugeTool(CmxwGaugeTool* tool)
    {
        CmxwToolInitInfo* info = NewToolInitInfo();
        DescribeGaugeTool(info, tool);
        AttachGaugeToolInitInfo(info, tool);
    }

    internal static void InitLargeDisplayTool(CmxwLargeDisplayTool* tool)
    {
        CmxwToolInitInfo* info = NewToolInitInfo();
        DescribeLargeDisplayTool(info, tool);
        AttachLargeDisplayToolInitInfo(info, tool);
    }

    internal static void InitLEDTool(CmxwLEDTool* tool)
    {
        CmxwToolInitInfo* info = NewToolInitInfo();
        DescribeLEDTool(info, tool);
        AttachLEDToolInitInfo(info, tool);
    }

    internal static void InitMeterTool(CmxwMeterTool* tool)
    {
        CmxwToolInitInfo* info = NewToolInitInfo();
        DescribeMeterTool(info, tool);
        AttachMeterToolInitInfo(info, tool);
    }

    internal static void InitSliderTool(CmxwSliderTool* tool)
    {
        CmxwToolInitInfo* info = NewToolInitInfo();
        DescribeSliderTool(info, tool);
        AttachSliderToolInitInfo(info, tool);
    }

    internal static void InitTableDisplayTool(CmxwTableDisplayTool* tool)
    {
        CmxwToolInitInfo* info = NewToolInitInfo();
        DescribeTableDisplayTool(info, tool);
        AttachTableDisplayToolInitInfo(info, tool);
    }

    internal static void InitTankTool(CmxwTankTool* tool)
    {
        CmxwToolInitInfo* info = NewToolInitInfo();
        DescribeTankTool(info, tool);
        AttachTankToolInitInfo(info, tool);
    }

    internal static void InitThermometerTool(CmxwThermometerTool* tool)
    {
        CmxwToolInitInfo* info = NewToolInitInfo();
        DescribeThermometerTool(info, tool);
        AttachThermometerToolInitInfo(info, tool);
    }

    internal static void InitLogTableTool(CmxwLogTableTool* tool)
    {
        CmxwToolInitInfo* info = NewToolInitInfo();
        DescribeLogTableTool(info, tool);
        AttachLogTableToolInitInfo(info, tool);
    }

    internal static void InitLogEventViewer(CmxwLogEventViewer* tool)
    {
        CmxwToolInitInfo* info = NewToolInitInfo();
        DescribeLogEventViewer(info, tool);
        AttachLogEventViewerInitInfo(info, tool);
    }

    internal static int UserOptionQueryInterface(UserOptionObject* option, _GUID* iid, void** ppvObject)
    {
        return QueryUserOptionInterface((CmxwUserOption*)option, iid, ppvObject);
    }

    internal static int GetIndexedString(UserOptionObject* option, uint index, char** text, uint* length)
    {
        // This and the two other GetIndexedString overloads return 0 without writing text or
        // length, so callers get a success code with their outputs left as they were.
        return 0;
    }

    internal static int GetIndexedString(rb* option, uint index, char** text, uint* length)
    {
        return 0;
    }

    internal static int QueryInterface(rc* item, _GUID* iid, void** ppvObject)
    {
        // The item pointer is reinterpreted as rd before the interface query is forwarded.
        return QueryRdItemInterface((rd*)item, iid, ppvObject);
    }

    internal static int GetIndexedString(rc* item, uint index, char** text, uint* length)
    {
        return 0;
    }

    /// <summary>
    /// Returns the characters of a wide string, which live on the heap once its capacity reaches 8.
    /// </summary>
    private static char* WideStringBuffer(std.bt* text)
    {
        // The capacity is read at byte offset 20. Below 8, the characters sit inline at the start
        // of the string object; from 8 upward, the first field holds a pointer to heap storage.
        // With capacity 7 the object's own address is returned, and with capacity 15 the stored
        // pointer is returned.
        if (*(uint*)((byte*)text + 20) >= 8u)
        {
            return *(char**)text;
        }
        return (char*)text;
    }

    /// <summary>
    /// Copies a wide string held by the object the wrapper points to into a new BSTR.
    /// </summary>
    private static int CopyOwnedString(void* wrapper, int ownerOffset, int stringOffset, char** result)
    {
        // The wrapper does not hold the strings itself: the owner pointer at ownerOffset leads to
        // the object that does, and stringOffset locates the string inside that owner.
        byte* owner = *(byte**)((byte*)wrapper + ownerOffset);
        std.bt* text = (std.bt*)(owner + stringOffset);
        *result = SysAllocString(WideStringBuffer(text));
        return 0;
    }

    internal static int GetName(rf* wrapper, char** name)
    {
        // The rf and rh getters use the owner pointer at wrapper offset 16 and the same string
        // offsets: 84, 112, 140 and 168, then 424, 452 and 480. Each step is 28 bytes.
        return CopyOwnedString(wrapper, 16, 84, name);
    }

    internal static int GetDescription(rf* wrapper, char** description)
    {
        return CopyOwnedString(wrapper, 16, 112, description);
    }

    internal static int GetFilter(rf* wrapper, char** filter)
    {
        return CopyOwnedString(wrapper, 16, 140, filter);
    }

    internal static int GetExtension(rf* wrapper, char** extension)
    {
        return CopyOwnedString(wrapper, 16, 168, extension);
    }

    internal static int SetHostname(rf* wrapper, char* hostname)
    {
        // The hostname is ignored and success is reported.
        return 0;
    }

    internal static int GetCategoryIds(rf* wrapper, _GUID** categoryIDs, uint* numCategoryIDs)
    {
        byte* owner = *(byte**)((byte*)wrapper + 16);
        // The category list sits at owner offset 196; CopyCategoryIds fills both the array pointer
        // and the count.
        CopyCategoryIds((std.cv*)(owner + 196), categoryIDs, numCategoryIDs);
        return 0;
    }

    internal static int GetFirstValue(rf* wrapper, char** value)
    {
        return CopyOwnedString(wrapper, 16, 424, value);
    }

    internal static int GetSecondValue(rf* wrapper, char** value)
    {
        return CopyOwnedString(wrapper, 16, 452, value);
    }

    internal static int GetThirdValue(rf* wrapper, char** value)
    {
        return CopyOwnedString(wrapper, 16, 480, value);
    }

    internal static int GetName(rh* wrapper, char** name)
    {
        return CopyOwnedString(wrapper, 16, 84, name);
    }

    internal static int GetDescription(rh* wrapper, char** description)
    {
        return CopyOwnedString(wrapper, 16, 112, description);
    }

    internal static int GetFilter(rh* wrapper, char** filter)
    {
        return CopyOwnedString(wrapper, 16, 140, filter);
    }

    internal static int GetExtension(rh* wrapper, char** extension)
    {
        return CopyOwnedString(wrapper, 16, 168, extension);
    }

    internal static int SetHostname(rh* wrapper, char* hostname)
    {
        return 0;
    }

    internal static int GetCategoryIds(rh* wrapper, _GUID** categoryIDs, uint* numCategoryIDs)
    {
        byte* owner = *(byte**)((byte*)wrapper + 16);
        CopyCategoryIds((std.cv*)(owner + 196), categoryIDs, numCategoryIDs);
        return 0;
    }

    internal static int GetFirstValue(rh* wrapper, char** value)
    {
        return CopyOwnedString(wrapper, 16, 424, value);
    }

    internal static int GetSecondValue(rh* wrapper, char** value)
    {
        return CopyOwnedString(wrapper, 16, 452, value);
    }

    internal static int GetThirdValue(rh* wrapper, char** value)
    {
        return CopyOwnedString(wrapper, 16, 480, value);
    }

    internal static int IsInactive(rd* item)
    {
        // The byte at offset 16 is inverted into 0 or 1: a stored 0 returns 1, and any nonzero
        // byte, such as 1 or 255, returns 0.
        return *((byte*)item + 16) == 0 ? 1 : 0;
    }

    internal static int GetName(rd* item, char** name)
    {
        // rd items keep their owner pointer at offset 20 rather than 16. The name, text and error
        // strings sit at owner offsets 20, 80 and 348.
        return CopyOwnedString(item, 20, 20, name);
    }

    internal static int GetText(rd* item, char** text)
    {
        return CopyOwnedString(item, 20, 80, text);
    }

    /// <summary>
    /// Not implemented: returns E_NOTIMPL.
    /// </summary>
    internal static int GetDescription(rd* item, __MIDL___MIDL_itf_PluginInterface_0000_0000_0049* description)
    {
        return -2147467263;
    }

    internal static int GetError(rd* item, char** error)
    {
        return CopyOwnedString(item, 20, 348, error);
    }

    internal static int GetName(rj* command, char** name)
    {
        // The command wrappers rj through ru all take the owner pointer at offset 16 and read the
        // name, menu and text from owner offsets 20, 48 and 76.
        return CopyOwnedString(command, 16, 20, name);
    }

    internal static int GetMenu(rj* command, char** menu)
    {
        return CopyOwnedString(command, 16, 48, menu);
    }

    internal static int GetText(rj* command, char** text)
    {
        return CopyOwnedString(command, 16, 76, text);
    }

    internal static int GetName(rl* command, char** name)
    {
        return CopyOwnedString(command, 16, 20, name);
    }

    internal static int GetMenu(rl* command, char** menu)
    {
        return CopyOwnedString(command, 16, 48, menu);
    }

    internal static int GetText(rl* command, char** text)
    {
        return CopyOwnedString(command, 16, 76, text);
    }

    internal static int GetName(rn* command, char** name)
    {
        return CopyOwnedString(command, 16, 20, name);
    }

    internal static int GetMenu(rn* command, char** menu)
    {
        return CopyOwnedString(command, 16, 48, menu);
    }

    internal static int GetText(rn* command, char** text)
    {
        return CopyOwnedString(command, 16, 76, text);
    }

    internal static int GetName(rp* command, char** name)
    {
        return CopyOwnedString(command, 16, 20, name);
    }

    internal static int GetMenu(rp* command, char** menu)
    {
        return CopyOwnedString(command, 16, 48, menu);
    }

    internal static int GetText(rp* command, char** text)
    {
        return CopyOwnedString(command, 16, 76, text);
    }

    internal static int GetName(rr* command, char** name)
    {
        return CopyOwnedString(command, 16, 20, name);
    }

    internal static int GetMenu(rr* command, char** menu)
    {
        return CopyOwnedString(command, 16, 48, menu);
    }

    internal static int GetText(rr* command, char** text)
    {
        return CopyOwnedString(command, 16, 76, text);
    }

    internal static int GetName(rt* command, char** name)
    {
        return CopyOwnedString(command, 16, 20, name);
    }

    internal static int GetMenu(rt* command, char** menu)
    {
        return CopyOwnedString(command, 16, 48, menu);
    }

    internal static int GetText(rt* command, char** text)
    {
        return CopyOwnedString(command, 16, 76, text);
    }

    internal static int GetName(ru* command, char** name)
    {
        // Only the name getter is defined for ru.
        return CopyOwnedString(command, 16, 20, name);
    }
}

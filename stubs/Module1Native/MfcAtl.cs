// Stand-ins for the MFC and ATL functions the part calls. There are no native windows here: a
// window's position and size, its destroyed state and a dialog's check boxes are kept in tables
// keyed by the object's address, where the callers and the host stand-in can read them.
// - CWinFormsControl: the control site pointer at +108, the events helper GCHandle at site +240;
// - CAtlModule: cbSize at +4, lock count at +8, the list of termination entries at +12 (each
//   entry: function, argument, next);
// - CDataExchange: the save-and-validate flag at 0, the dialog at +4.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    internal struct WindowRect
    {
        internal int X, Y, Width, Height;
    }

    internal static readonly Dictionary<uint, WindowRect> WindowRects = new Dictionary<uint, WindowRect>();
    internal static readonly HashSet<uint> DestroyedWindows = new HashSet<uint>();
    internal static readonly Dictionary<(uint, int), int> DialogChecks = new Dictionary<(uint, int), int>();
    internal static readonly List<(string Resource, bool Register, string Replacements)> RegistryUpdates = new List<(string, bool, string)>();
    internal static readonly Dictionary<uint, uint> AggregateOuters = new Dictionary<uint, uint>();

    internal const uint SWP_NOSIZE = 1, SWP_NOMOVE = 2;

    internal static void AfxThrowInvalidArgException() => throw new ArgumentException("invalid argument");

    internal static void DDX_Check(CDataExchange* pDX, int id, int* value)
    {
        uint dialog = *(uint*)((byte*)pDX + 4);
        if (*(int*)pDX != 0)
        {
            DialogChecks.TryGetValue((dialog, id), out int state);
            *value = state;
        }
        else
        {
            DialogChecks[(dialog, id)] = *value;
        }
    }

    internal static void SetWindowPos(CWnd* wnd, CWnd* after, int x, int y, int cx, int cy, uint flags)
    {
        WindowRects.TryGetValue((uint)wnd, out WindowRect rect);
        if ((flags & SWP_NOMOVE) == 0)
        {
            rect.X = x;
            rect.Y = y;
        }
        if ((flags & SWP_NOSIZE) == 0)
        {
            rect.Width = cx;
            rect.Height = cy;
        }
        WindowRects[(uint)wnd] = rect;
    }

    // CWnd::OnDestroy: the window is gone from here on.
    internal static void WndOnDestroy(CWnd* wnd) => DestroyedWindows.Add((uint)wnd);

    // CWnd::OnCreate: creation goes on (0).
    internal static int WndOnCreate(CWnd* wnd)
    {
        DestroyedWindows.Remove((uint)wnd);
        return 0;
    }

    // The WinForms control host's destructor: frees the events helper handle of its site and
    // forgets the site, then the window is destroyed.
    internal static void WinFormsControlDestroy(CWnd* host)
    {
        uint site = *(uint*)((byte*)host + ControlSiteOffset);
        if (site != 0)
        {
            int* helper = (int*)(site + SiteControlOffset);
            if (*helper != 0)
            {
                GCHandle.FromIntPtr((IntPtr)(*helper)).Free();
                *helper = 0;
            }
            *(uint*)((byte*)host + ControlSiteOffset) = 0;
        }
        DestroyedWindows.Add((uint)host);
    }

    // CWinApp's destructor.
    internal static void WinAppDestroy(CWinApp* app) => DestroyedWindows.Add((uint)app);

    // CAtlModule::Term: drops the termination entries and marks the module as ended (cbSize 0).
    internal static void AtlModuleTerm(ATL.CAtlModule* module)
    {
        if (*(uint*)((byte*)module + 4) == 0)
        {
            return;
        }
        uint entry = *(uint*)((byte*)module + 12);
        while (entry != 0)
        {
            uint next = *(uint*)(entry + 8);
            delete((void*)entry);
            entry = next;
        }
        *(uint*)((byte*)module + 12) = 0;
        *(uint*)((byte*)module + 4) = 0;
    }

    // UpdateRegistryFromResource by name or by id: the registration (or removal) is recorded with
    // its replacement pairs; S_OK.
    internal static int AtlModuleUpdateRegistryFromResourceName(ATL.CAtlModule* module, char* resource, int register, ATL._ATL_REGMAP_ENTRY* entries) =>
        RecordRegistryUpdate(new string(resource), register, entries);

    internal static int AtlModuleUpdateRegistryFromResourceId(ATL.CAtlModule* module, ushort resourceId, int register, ATL._ATL_REGMAP_ENTRY* entries) =>
        RecordRegistryUpdate("#" + resourceId, register, entries);

    private static int RecordRegistryUpdate(string resource, int register, ATL._ATL_REGMAP_ENTRY* entries)
    {
        var replacements = new List<string>();
        for (uint* e = (uint*)entries; e != null && e[0] != 0; e += 2)
        {
            replacements.Add(new string((char*)e[0]) + "=" + (e[1] != 0 ? new string((char*)e[1]) : ""));
        }
        RegistryUpdates.Add((resource, register != 0, string.Join(";", replacements)));
        return 0;
    }

    // The tool views creators: a new zeroed object with a reference count of 1 at +4, aggregated
    // by outer when one is given; its address goes to result.
    private static byte* CreateToolViews(IUnknown* outer, IUnknown** result)
    {
        byte* views = (byte*)@new(160);
        *(int*)(views + 4) = 1;
        if (outer != null)
        {
            AggregateOuters[(uint)views] = (uint)outer;
        }
        if (result != null)
        {
            *(uint*)result = (uint)views;
        }
        return views;
    }

    internal static DataViewToolViews* CreateDataViewToolViews(IUnknown* outer, IUnknown** result) => (DataViewToolViews*)CreateToolViews(outer, result);

    internal static GaugeToolViews* CreateGaugeToolViews(IUnknown* outer, IUnknown** result) => (GaugeToolViews*)CreateToolViews(outer, result);

    internal static LargeDisplayToolViews* CreateLargeDisplayToolViews(IUnknown* outer, IUnknown** result) => (LargeDisplayToolViews*)CreateToolViews(outer, result);

    internal static LEDToolViews* CreateLEDToolViews(IUnknown* outer, IUnknown** result) => (LEDToolViews*)CreateToolViews(outer, result);

    internal static MeterToolViews* CreateMeterToolViews(IUnknown* outer, IUnknown** result) => (MeterToolViews*)CreateToolViews(outer, result);

    internal static SliderToolViews* CreateSliderToolViews(IUnknown* outer, IUnknown** result) => (SliderToolViews*)CreateToolViews(outer, result);

    internal static TableDisplayToolViews* CreateTableDisplayToolViews(IUnknown* outer, IUnknown** result) => (TableDisplayToolViews*)CreateToolViews(outer, result);

    internal static TankToolViews* CreateTankToolViews(IUnknown* outer, IUnknown** result) => (TankToolViews*)CreateToolViews(outer, result);

    internal static ThermometerToolViews* CreateThermometerToolViews(IUnknown* outer, IUnknown** result) => (ThermometerToolViews*)CreateToolViews(outer, result);

    internal static DesignerToolViews* CreateDesignerToolViews(IUnknown* outer, IUnknown** result) => (DesignerToolViews*)CreateToolViews(outer, result);

    internal static PropertiesToolViews* CreatePropertiesToolViews(IUnknown* outer, IUnknown** result) => (PropertiesToolViews*)CreateToolViews(outer, result);

    internal static ToolboxToolViews* CreateToolboxToolViews(IUnknown* outer, IUnknown** result) => (ToolboxToolViews*)CreateToolViews(outer, result);

    internal static BaseEventViewerViews* CreateBaseEventViewerViews(IUnknown* outer, IUnknown** result) => (BaseEventViewerViews*)CreateToolViews(outer, result);

    internal static TableToolViews* CreateTableToolViews(IUnknown* outer, IUnknown** result) => (TableToolViews*)CreateToolViews(outer, result);
}

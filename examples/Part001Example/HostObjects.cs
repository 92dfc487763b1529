// The native objects the host program builds for part 001, at the offsets the part reads:
// viewer, tool and view objects with their control sites and handle slots, shared variable
// blocks, plug-item descriptors. Shared by the example and the tests.
using System.Collections.Generic;
using NationalInstruments.SignalExpress.Plugins;
using NationalInstruments.SignalExpress.Plugins.Designer;

internal static unsafe class HostObjects
{
    /// <summary>An event view with its viewer control at +188, host item at +152, clear flag at +304,
    /// the proxy slot at +144 holding a proxy whose handlers the control calls.</summary>
    public static CmxwEventView* EventView(EventViewer control, int hostItem, out CmxwBaseEventViewer* viewer)
    {
        byte* view = HostLayout.Alloc(320);
        *(int*)(view + 152) = hostItem;
        *(view + 304) = 1;
        HostLayout.PlaceControl(view + 188, control);
        EventViewProxyHandle* proxyRoot = (EventViewProxyHandle*)(view + 144);
        Module1.EventViewProxyCreate(proxyRoot);
        var proxy = new CmxwEventView.delegate_proxy_type((CmxwEventView*)view);
        Module1.EventViewProxySet(proxyRoot, proxy);
        control.GoToItemSource += proxy.OnGoToItem;
        control.ViewCleared += proxy.OnViewCleared;
        control.ItemDoubleClicked += proxy.OnItemDoubleClicked;
        viewer = (CmxwBaseEventViewer*)HostLayout.Alloc(64);
        Module1.BaseEventViewerSetView(viewer, (CmxwEventView*)view);
        return (CmxwEventView*)view;
    }

    /// <summary>A table tool view with the channel view at +180.</summary>
    public static CmxwTableToolView* TableToolView(ChannelView control)
    {
        byte* view = HostLayout.Alloc(440);
        HostLayout.PlaceControl(view + 180, control);
        return (CmxwTableToolView*)view;
    }

    /// <summary>A designer tool view with the designer at +180.</summary>
    public static CmxwDesignerToolView* DesignerToolView(DesignerView control)
    {
        byte* view = HostLayout.Alloc(300);
        HostLayout.PlaceControl(view + 180, control);
        return (CmxwDesignerToolView*)view;
    }

    /// <summary>
    /// The tool-view interface the host calls Refresh and GetStatus through: it sits 116 bytes
    /// into the view, so the control at +180 is at +64 of it.
    /// </summary>
    public static T* ToolViewInterface<T>(T* view) where T : unmanaged => (T*)((byte*)view + 116);

    /// <summary>A tool object whose state slot (a GCHandle) sits at the given offset.</summary>
    public static byte* ToolWithState(int size, int stateOffset)
    {
        byte* tool = HostLayout.Alloc(size);
        Module1.StateHandleCreate((ToolStateHandle*)(tool + stateOffset));
        return tool;
    }

    /// <summary>
    /// A shared variable block object. The variable interface sits at +80 of the object (its
    /// setUpdateRate steps back 80 to notify the block): the list handle at +76 and the rate at
    /// +80 of that interface.
    /// </summary>
    public static CSharedVariableBlock* SharedVariableBlock(out byte* block)
    {
        block = HostLayout.Alloc(256);
        CSharedVariableBlock* variables = (CSharedVariableBlock*)(block + 80);
        VariableListHandle* list = (VariableListHandle*)((byte*)variables + 76);
        Module1.AllocVariableListHandle(list);
        Module1.SetVariableList(list, new List<string>());
        return variables;
    }

    /// <summary>A shared variable block view: the block at +28, the control at +52 (read by UpdateView)
    /// and at +168 (read by OnDestroy), the proxy slot at +140 with the control's handlers.</summary>
    public static CSharedVariableBlockView* SharedVariableView(mxwSharedVariableView control, byte* block)
    {
        byte* view = HostLayout.Alloc(320);
        *(int*)(view + 28) = (int)block;
        HostLayout.PlaceControl(view + 52, control);
        HostLayout.PlaceControl(view + 168, control);
        SharedVariableViewProxyHandle* proxyRoot = (SharedVariableViewProxyHandle*)(view + 140);
        Module1.AllocViewProxyHandle(proxyRoot);
        var proxy = new CSharedVariableBlockView.delegate_proxy_type((CSharedVariableBlockView*)view);
        Module1.SetViewProxy(proxyRoot, proxy);
        control.ApplyEvent += proxy.OnApplyEvent;
        control.MouseEnterEvent += proxy.OnMouseEnter;
        return (CSharedVariableBlockView*)view;
    }

    /// <summary>
    /// A plug-item descriptor: the item points at +16 (tool items at +12) to its owner, whose wide
    /// strings are name 20, menu 48, text 76 (icon file 56 for tool items); data files keep name 84,
    /// description 112, filter 140, extension 168, the category GUID vector at 196 and three values
    /// at 424, 452 and 480.
    /// </summary>
    public static T* Descriptor<T>(int ownerOffset, IDictionary<int, string> strings, params string[] categories) where T : unmanaged =>
        (T*)Descriptor(ownerOffset, strings, categories);

    public static byte* Descriptor(int ownerOffset, IDictionary<int, string> strings, params string[] categories)
    {
        byte* owner = HostLayout.Alloc(512);
        foreach (KeyValuePair<int, string> s in strings)
        {
            HostLayout.WideString(owner + s.Key, s.Value);
        }
        byte* ids = HostLayout.Vector(owner + 196, categories.Length, 16);
        for (int i = 0; i < categories.Length; i++)
        {
            HostLayout.Guid(ids + 16 * i, categories[i]);
        }
        byte* item = HostLayout.Alloc(64);
        *(int*)(item + ownerOffset) = (int)owner;
        return item;
    }
}

/*
 * Declares managed bindings for a COM library: three dispatch interfaces, their creatable classes,
 * interfaces that point to those classes, and an event provider for the window wrapper's event
 * source. Every interface or class method is an extern with no managed body, so each call goes
 * through COM interop to the underlying object and is matched by its DispId. Event hookup runs
 * through the runtime: the ComEventInterface attribute names the provider, and the provider is
 * built around the object's runtime callable wrapper. The provider finds the connection point in
 * Init, and Finalize later unadvises each stored sink by its cookie and releases that connection
 * point. All of the provider's members share one connection point field and one sink list, and
 * Finalize guards them with a lock on the provider itself.
 */
namespace ExpressWorkbenchControls {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.Versioning;

    /// <summary>
    /// COM event helper object. Handles the connection with the corresponding source interface.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IexwbWndWrapperEvents_SinkHelper : _IexwbWndWrapperEvents {
        /// <summary>
        /// Cookie that identifies this sink at the connection point. Finalize passes it to
        /// Unadvise, so it must hold the value the source returned when the sink was attached. It
        /// stays zero until then.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Internal, so only this assembly can create sink helpers; each one starts with no cookie.
        /// </summary>
        internal _IexwbWndWrapperEvents_SinkHelper() {
            m_dwCookie = 0;
        }
    }

    /// <summary>
    /// Wrapper class of COM event source interface
    /// </summary>
    internal sealed partial class _IexwbWndWrapperEvents_EventProvider : _IexwbWndWrapperEvents_Event, IDisposable {
        /// <summary>
        /// ConnectionPointContainer object from Event source
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Array of EventSinkHelpers (Helper to manage lifetime of event sink)
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// ConnectionPoint object to connect/disconnect the event sink to the source
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point on the container for the interface id built below and
        /// starts an empty sink list. It needs the container that the constructor sets, so it must
        /// run after construction. Until it succeeds, m_ConnectionPoint stays null and Finalize
        /// does nothing.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP;
            // The Guid(byte[]) constructor takes exactly sixteen bytes in Guid's own byte layout,
            // so the order of this table fixes which interface is requested.
            System.Guid riid = new System.Guid(new byte[] {0xAB,0xB2,0xBC,0x64,0x9C,0xF4,0x80,0x4D,0x98,0x58,0x21,0xBE,0xAB,0xD4,0x53,0x69});
            // The ComTypes declaration of FindConnectionPoint turns a failing HRESULT into an
            // exception. On failure the method stops here, leaving both the connection point field
            // and the sink list unassigned.
            m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
            // This field is set only after the lookup succeeds, so a non-null value marks a
            // provider that Finalize must tear down.
            m_ConnectionPoint = pCP;
            // The list is created after the connection point is stored. If Init finishes, the list
            // exists whenever m_ConnectionPoint is non-null, which is the only case in which
            // Finalize reads it.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Receives the COM object's runtime callable wrapper. The cast throws InvalidCastException
        /// if the object does not expose IConnectionPointContainer. No connection point is looked
        /// up here; Init does that.
        /// </summary>
        public _IexwbWndWrapperEvents_EventProvider(object RCWObject) {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWObject;
        }

        /// <summary>
        /// Tears down through Finalize, then tells the garbage collector not to finalize this
        /// instance. A second call finds m_ConnectionPoint already null and does nothing.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }

    internal sealed partial class _IexwbWndWrapperEvents_EventProvider {
        /// <summary>
        /// Detaches every advised sink by its cookie and releases the connection point. Called by
        /// Dispose; a provider whose Init never ran holds no connection point and nothing to detach.
        /// </summary>
        public void Finalize() {
            // Locks on the provider instance, so teardown cannot overlap other code that locks on
            // the same object.
            System.Threading.Monitor.Enter(this);
            try {
                // A provider whose Init never succeeded skips straight to releasing the lock.
                if (m_ConnectionPoint != null) {
                    // The count is read once, so the loop covers entries 0 to count-1. With an
                    // empty list the loop runs zero times and teardown goes straight to releasing
                    // the connection point.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        // The cast throws if the list holds anything other than a sink helper;
                        // that exception is swallowed below like any other.
                        _IexwbWndWrapperEvents_SinkHelper sink = (_IexwbWndWrapperEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Detaches each sink by its stored cookie. If a call throws, the loop
                        // stops, the list is not cleared and the connection point is kept. A later
                        // call then starts over from the first sink.
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    }
                    // The list is emptied only after every cookie has been unadvised without an
                    // exception.
                    m_aEventSinkHelpers.Clear();
                    // Releases the runtime's reference to the COM connection point. Nulling the
                    // field afterwards is what makes later calls do nothing.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                }
            } catch (System.Exception) {
            } finally {
                // Runs both after success and after a swallowed exception, so the lock is released
                // in every case.
                System.Threading.Monitor.Exit(this);
            }
        }
    }

    /// <summary>
    /// _IexwbWndWrapperEvents Interface
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("64BCB2AB-F49C-4D80-9858-21BEABD45369")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(4096)]
    public interface _IexwbWndWrapperEvents {
    }

    /// <summary>
    /// _IexwbWndWrapperEvents_Event Interface
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterface(typeof(_IexwbWndWrapperEvents), typeof(_IexwbWndWrapperEvents_EventProvider))]
    [System.Runtime.InteropServices.TypeLibType(16)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface _IexwbWndWrapperEvents_Event {
    }

    /// <summary>
    /// IexwbDataViewer Interface
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    [System.Runtime.InteropServices.Guid("D05A9748-90F0-4F9A-BF92-8C1954BAE60B")]
    public interface IexwbDataViewer {
        /// <summary>
        /// DispIds 1 to 4 on this interface match the same numbers in exwbDataViewerClass. The
        /// string is marshaled as an input-only BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void ViewData([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string dataName);

        /// <summary>
        /// Takes no arguments. A failing HRESULT from the COM side surfaces as an exception because
        /// the member is not PreserveSig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void ViewProject();

        /// <summary>
        /// stepIndex is passed as an unsigned 32-bit value together with the step name BSTR; both
        /// are input-only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void ViewStepConfiguration([System.Runtime.InteropServices.In] uint stepIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string stepName);

        /// <summary>
        /// Has the same name as IexwbProject.OpenProject but uses DispId 4 here and 6 there,
        /// because dispatch ids are scoped to each interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void OpenProject([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string projectFileName);
    }

    /// <summary>
    /// IexwbProject Interface
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("3A8897E6-5691-464C-A1AD-908215DEFE6B")]
    [System.Runtime.InteropServices.TypeLibType(4160)]
    public interface IexwbProject {
        /// <summary>
        /// wait is passed as a plain 32-bit int, so any meaning it carries is decided by the COM
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void RunOnce([System.Runtime.InteropServices.In] int wait);

        /// <summary>
        /// The only run-control member with no argument. StopExecution and AbortExecution share
        /// RunOnce's int shape, so only the DispId tells those calls apart on the COM side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void RunContinuously();

        /// <summary>
        /// DispId 3; the argument and marshaling are the same as RunOnce and AbortExecution.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void StopExecution([System.Runtime.InteropServices.In] int wait);

        /// <summary>
        /// DispId 4; the argument and marshaling are the same as RunOnce and StopExecution.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void AbortExecution([System.Runtime.InteropServices.In] int wait);

        /// <summary>
        /// The only member of this interface that returns a value. The marshaler converts the BSTR
        /// result into a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetValueAsText([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string name);

        /// <summary>
        /// DispId 6 here, unlike DispId 4 for the same-named member on IexwbDataViewer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        void OpenProject([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string projectFileName);

        /// <summary>
        /// Adds a viewAsDlg int to the two-argument form on IexwbDataViewer. Because the two belong
        /// to different interfaces with different DispIds, neither can stand in for the other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        void ViewStepConfiguration([System.Runtime.InteropServices.In] uint stepIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string stepName, [System.Runtime.InteropServices.In] int viewAsDlg);

        /// <summary>
        /// Takes only the viewAsDlg int, passed by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        void ViewProjectConfiguration([System.Runtime.InteropServices.In] int viewAsDlg);

        /// <summary>
        /// Takes six input-only arguments in this order: stepIndex, stepName, isError, messageTag,
        /// message and isCHMFile. The COM side receives them by position, so the order must not
        /// change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        void SetStepMessage([System.Runtime.InteropServices.In] uint stepIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string stepName, [System.Runtime.InteropServices.In] int isError, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string messageTag, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string message, [System.Runtime.InteropServices.In] int isCHMFile);

        /// <summary>
        /// Takes a name like GetValueAsText but returns nothing; the only outcome a caller sees is
        /// an exception on a failing HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        void CopyValue([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string name);
    }

    /// <summary>
    /// IexwbWndWrapper Interface
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("31C8F23E-8833-4900-98B9-1F585DBB723E")]
    [System.Runtime.InteropServices.TypeLibType(4288)]
    public interface IexwbWndWrapper {
        /// <summary>
        /// The only member of this interface; hWnd is passed by value as a 32-bit int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void SwitchTo([System.Runtime.InteropServices.In] int hWnd);
    }

    /// <summary>
    /// exwbDataViewerClass Object Implementation
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("A1BD24AA-40FD-443F-BC8D-59C3D27305CC")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(2)]
    public class exwbDataViewerClass : IexwbDataViewer, exwbDataViewer {
        /// <summary>
        /// The extern modifier with InternalCall means there is no managed body; the runtime
        /// forwards the call to the COM object. These DispIds must stay equal to those on
        /// IexwbDataViewer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern void ViewData([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string dataName);

        /// <summary>
        /// DispId 2, matching IexwbDataViewer.ViewProject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern void ViewProject();

        /// <summary>
        /// DispId 3, with the same argument types and marshaling as the interface member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern void ViewStepConfiguration([System.Runtime.InteropServices.In] uint stepIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string stepName);

        /// <summary>
        /// DispId 4, matching the interface rather than IexwbProject's DispId 6.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern void OpenProject([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string projectFileName);
    }

    /// <summary>
    /// exwbProjectClass Object Implementation
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("D03C059F-EED8-4551-B2C6-D9D9400BF734")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(2)]
    public class exwbProjectClass : IexwbProject, exwbProject {
        /// <summary>
        /// The externs in this class mirror IexwbProject member for member, with DispIds 1 to 10 in
        /// the same order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern void RunOnce([System.Runtime.InteropServices.In] int wait);

        /// <summary>
        /// DispId 2, with no arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern void RunContinuously();

        /// <summary>
        /// DispId 3, with the same int argument as RunOnce.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern void StopExecution([System.Runtime.InteropServices.In] int wait);

        /// <summary>
        /// DispId 4, with the same int argument as RunOnce.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern void AbortExecution([System.Runtime.InteropServices.In] int wait);

        /// <summary>
        /// DispId 5; the return attribute keeps the result marshaled as a BSTR, as it is on the
        /// interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetValueAsText([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string name);

        /// <summary>
        /// DispId 6; projectFileName is input-only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        public virtual extern void OpenProject([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string projectFileName);

        /// <summary>
        /// DispId 7, with three arguments, as on IexwbProject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        public virtual extern void ViewStepConfiguration([System.Runtime.InteropServices.In] uint stepIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string stepName, [System.Runtime.InteropServices.In] int viewAsDlg);

        /// <summary>
        /// DispId 8.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        public virtual extern void ViewProjectConfiguration([System.Runtime.InteropServices.In] int viewAsDlg);

        /// <summary>
        /// DispId 9; the six arguments keep the interface's order and marshaling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        public virtual extern void SetStepMessage([System.Runtime.InteropServices.In] uint stepIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string stepName, [System.Runtime.InteropServices.In] int isError, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string messageTag, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string message, [System.Runtime.InteropServices.In] int isCHMFile);

        /// <summary>
        /// DispId 10, the last member of the interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        public virtual extern void CopyValue([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), System.Runtime.InteropServices.In] string name);
    }

    /// <summary>
    /// exwbWndWrapperClass Object Implementation
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(34)]
    [System.Runtime.InteropServices.Guid("CE6DCC49-2C6F-4742-B9B2-20F8A3C92ACF")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces("ExpressWorkbenchControls._IexwbWndWrapperEvents\0\0")]
    public class exwbWndWrapperClass : IexwbWndWrapper, exwbWndWrapper, _IexwbWndWrapperEvents_Event {
        /// <summary>
        /// This class also lists _IexwbWndWrapperEvents_Event, so event hookup on an instance goes
        /// through the event provider above, while SwitchTo is forwarded at DispId 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern void SwitchTo([System.Runtime.InteropServices.In] int hWnd);
    }

    /// <summary>
    /// exwbDataViewer Interface
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("D05A9748-90F0-4F9A-BF92-8C1954BAE60B")]
    [System.Runtime.InteropServices.CoClass(typeof(exwbDataViewerClass))]
    public interface exwbDataViewer : IexwbDataViewer {
    }

    /// <summary>
    /// exwbProject Interface
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("3A8897E6-5691-464C-A1AD-908215DEFE6B")]
    [System.Runtime.InteropServices.CoClass(typeof(exwbProjectClass))]
    public interface exwbProject : IexwbProject {
    }

    /// <summary>
    /// exwbWndWrapper Interface
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("31C8F23E-8833-4900-98B9-1F585DBB723E")]
    [System.Runtime.InteropServices.CoClass(typeof(exwbWndWrapperClass))]
    public interface exwbWndWrapper : IexwbWndWrapper, _IexwbWndWrapperEvents_Event {
    }
}

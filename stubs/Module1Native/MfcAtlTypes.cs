// Stand-in declarations for the ATL, MFC, Win32 and OLE types the part uses.

using System.Windows.Forms;

namespace ATL
{
    internal struct CAtlModule { }
    internal struct CComModule { }
    internal struct _ATL_REGMAP_ENTRY { }
    internal struct br { }
}
internal struct AFX_MSGMAP { }
internal struct CDC { }
internal struct CDataExchange { }
internal struct CWinApp { }
internal struct CWnd { }
internal struct HICON__ { }
internal struct HWND__ { }
internal struct tagCREATESTRUCTW { }
internal struct tagMINMAXINFO { }
internal struct tagRECT { }
namespace Microsoft.VisualC.MFC
{
    internal struct CControlCreationInfoEx { }
    internal struct CWinFormsControlSite { }
    internal struct SharedVariableViewControlHost { }
    internal struct DataViewControlHost { }
    internal struct EventViewerControlHost { }
    internal struct ChannelViewControlHost { }
}

namespace Microsoft.VisualC.MFC
{
    // The managed helper an MFC control site keeps (by GCHandle) for its hosted WinForms control.
    internal sealed class CWinFormsEventsHelper
    {
        internal Control m_pControl;
    }
}

namespace msclr.delegate_map.@internal
{
    internal struct bay { }
}

internal struct IUnknown { }

// A 16-byte COM GUID.
internal unsafe struct _GUID
{
    internal uint Data1;
    internal ushort Data2;
    internal ushort Data3;
    internal fixed byte Data4[8];
}

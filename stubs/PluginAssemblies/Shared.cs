// Stand-ins for the host program's shared managed helpers, .NET block observer and network variable
// types that part 001 uses: only the members the part calls.
using System;

namespace NationalInstruments
{
    internal static class NamespaceMarker { }
}

namespace NationalInstruments.Common
{
    internal static class NamespaceMarker { }
}

namespace NationalInstruments.UI
{
    internal static class NamespaceMarker { }
}

namespace NationalInstruments.SignalExpress
{
    internal static class NamespaceMarker { }
}

namespace NationalInstruments.SignalExpress.Shared
{
    public class PropertySpec { }

    public static class Helpers
    {
        public static void CopyToExcel(object data, string sheetName) { }
    }
}

namespace NationalInstruments.SignalExpress.DotNetCS
{
    public class DotNetObserver { }
}

namespace NationalInstruments.NetworkVariable
{
    public class NetworkVariableData<T>
    {
        public T GetValue() => default(T);
    }

    public class NetworkVariableBufferedSubscriber<T> { }
}

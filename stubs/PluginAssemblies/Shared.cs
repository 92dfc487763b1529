// Stand-ins for the host program's shared managed helpers, .NET block observer and network variable
// types that part 001 uses: only the members the part calls.
using System;
using System.Collections.Generic;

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

    /// <summary>Excel is not found on this machine: each copy is kept in order, by sheet.</summary>
    public static class Helpers
    {
        public static List<KeyValuePair<string, object>> Copies { get; } = new List<KeyValuePair<string, object>>();

        public static void CopyToExcel(object data, string sheetName) => Copies.Add(new KeyValuePair<string, object>(sheetName, data));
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
        private readonly T value;

        public NetworkVariableData(T value) { this.value = value; }

        public T GetValue() => value;
    }

    public class NetworkVariableBufferedSubscriber<T> { }
}

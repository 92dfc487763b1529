using System;

namespace NationalInstruments.RemoteConfiguration
{
    /// <summary>
    /// Tells programming environment feeds apart by name. Such a feed is named after its
    /// environment, e.g. labview-2020 or labview-nxg-5.0, and the target uses only the one it has
    /// installed.
    /// </summary>
    public static class ProgrammingEnvironment
    {
        public static ProgrammingEnvironmentType GetProgrammingEnvironmentType(string feedName)
        {
            if (feedName == null || !feedName.StartsWith("labview", StringComparison.OrdinalIgnoreCase))
                return ProgrammingEnvironmentType.Other;
            return feedName.IndexOf("nxg", StringComparison.OrdinalIgnoreCase) >= 0
                ? ProgrammingEnvironmentType.LabVIEWNXG
                : ProgrammingEnvironmentType.LabVIEWCG;
        }

        public static bool IsProgrammingEnvironmentFeed(string feedName) =>
            GetProgrammingEnvironmentType(feedName) != ProgrammingEnvironmentType.Other;
    }
}

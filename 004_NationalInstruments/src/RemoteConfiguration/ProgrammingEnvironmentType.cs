using System;

namespace NationalInstruments.RemoteConfiguration
{
    /// <summary>
    /// Specifies enumeration for supported programming environment types
    /// </summary>
    public enum ProgrammingEnvironmentType
    {
        /// <summary>
        /// Other Programming Environment Type
        /// </summary>
        Other = 0,

        /// <summary>
        /// Represents LabVIEW CG Programming Environment
        /// </summary>
        LabVIEWCG = 1,

        /// <summary>
        /// Represents LabVIEW NXG Programming Environment
        /// </summary>
        LabVIEWNXG = 2
    }
}

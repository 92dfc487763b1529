[assembly: System.Reflection.AssemblyVersion(BuildVersion.Version)]

/// <summary>
/// Contains the version string without epoch identifier.
/// </summary>
internal static class BuildVersion
{
    /// <summary>
    /// The AssemblyVersion attribute above reads this, so it must remain a compile-time constant.
    /// </summary>
    public const string Version = "20.5.0.49153";
}

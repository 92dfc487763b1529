// Stand-in for the update service's common library: the interfaces a caller of the update
// dialogs hands in (engine, context, background checker, report, logger), declared only.
using System;

namespace TELRAVIK.UpdateService.Common
{
    public interface IContext
    {
        /// <summary>The folder the update service is installed in (help files sit under it).</summary>
        string UpdateServicePath { get; }
        /// <summary>The folder downloaded installers are saved to.</summary>
        string InstallerCacheDir { get; set; }
        bool NoSsp { get; set; }
    }

    public interface ILogger
    {
        void Log(string source, string message);
    }

    public interface IReport
    {
        void LogError(ErrorCode code, string source, bool logOnly, Exception exception, string message);
    }

    public interface IUpdateEngine
    {
        IContext Context { get; }
        UpdateOptions Options { get; }
        IReport Report { get; }
        ILogger Logger { get; }
        UpdateAccessMode AccessMode { get; }
        bool HasIncompleteUpdates();
        bool AreUpdatesReadyForInstall();
    }

    public interface IBackgroundChecker
    {
        /// <summary>Stores (or, when disabled, removes) the scheduled check; false when that failed.</summary>
        bool ScheduleBackgroundChecking(bool enabled, OptionsScheduleDay day, int hour);
    }
}

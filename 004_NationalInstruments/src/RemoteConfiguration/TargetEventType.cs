namespace NationalInstruments.RemoteConfiguration
{
    /// <summary>
    /// Event type sent from target during long-running operations.
    /// </summary>
    public enum TargetEventType
    {
        /// <summary>
        /// Target is sending event to reflect current operation state.
        /// </summary>
        StateChanged,

        /// <summary>
        /// Target is beginning a restart.
        /// </summary>
        BeginningRestart,

        /// <summary>
        /// Target is getting a file to be returned on the SOAP connection using DIME.
        /// </summary>
        GettingFile,

        /// <summary>
        /// Target is putting a file includeed in a request using DIME.
        /// </summary>
        PuttingFile,

        /// <summary>
        /// Target is creating a directory.
        /// </summary>
        CreatingDirectory,

        /// <summary>
        /// Target is deleting a file.
        /// </summary>
        DeletingFile,

        /// <summary>
        /// Target is deleting a directory.
        /// </summary>
        DeletingDirectory,

        /// <summary>
        /// Target is enumerating the contents of a directory.
        /// </summary>
        EnumeratingFileSystem,

        /// <summary>
        /// Target is renaming a file.
        /// </summary>
        RenamingFile,

        /// <summary>
        /// Target is sending component-level event (not installed yet or in the process of installing).
        /// </summary>
        CurrentComponent,

        /// <summary>
        /// Target is sending progress event within a target geometry query, copying to remote cache, or copying to packages directory.
        /// </summary>
        OperationProgress,

        /// <summary>
        /// Target is downloading a file.
        /// </summary>
        DownloadingFile,

        /// <summary>
        /// Target is unpacking a file.
        /// </summary>
        UnpackingFile,

        /// <summary>
        /// Target is running an install script.
        /// </summary>
        RunningInstallScript,

        /// <summary>
        /// Target is creating a system image for backup.
        /// </summary>
        GetSystemImageCreating,

        /// <summary>
        /// Target is validating a system image after creation.
        /// </summary>
        GetSystemImageValidating,

        /// <summary>
        /// Target is deploying a new system image.
        /// </summary>
        SetSystemImageDeploying,

        /// <summary>
        /// Target is beginning format.
        /// </summary>
        BeginningFormat,

        /// <summary>
        /// Target is completing format.
        /// </summary>
        CompletingFormat,
    }
}

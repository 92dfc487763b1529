namespace NationalInstruments.RemoteConfiguration
{
    /// <summary>
    /// The outcome of one command run on the target over SSH. The output texts are null unless the
    /// caller asked for them.
    /// </summary>
    public class SshCommandResult
    {
        public SshCommandResult(int exitCode, string standardOutput, string standardError)
        {
            ExitCode = exitCode;
            StandardOutput = standardOutput;
            StandardError = standardError;
        }

        public int ExitCode { get; }

        public string StandardOutput { get; }

        public string StandardError { get; }
    }
}

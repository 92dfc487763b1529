using System.Threading.Tasks;

namespace NationalInstruments.RemoteConfiguration.FeedHosting
{
    internal static class Program
    {
        private static Task<int> Main(string[] args) => FeedHostRunner.RunAsync(args);
    }
}

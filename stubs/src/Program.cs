// Stub (not part of the program): starts the stand-in part library and sign-in server.
// Usage: mono PartLibraryStub.exe [path/to/stubsettings.json]
using System;
using System.IO;
using System.Threading;

namespace Stubs.PartLibrary
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var path = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stubsettings.json");
            var settings = StubSettings.Load(path);
            using (var server = new StubServer(settings))
            {
                server.Start();
                Console.WriteLine($"Part library stub on {settings.BaseUrl} (API {settings.BaseUrl}{PartLibraryApi.Root}), " +
                                  $"{server.Parts.Parts.Count} parts from {settings.PartsFolder}; Ctrl+C stops it.");
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
        }
    }
}

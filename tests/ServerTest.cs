/*
 * Runs server.exe, uses its remote object through two proxies and returns which check failed
 * first.
 */
using System;
using System.Diagnostics;
using ClassLibrary2;

namespace tests
{
    internal class ServerTest
    {
        private static int Main()
        {
            Process server = Process.Start(new ProcessStartInfo(AppDomain.CurrentDomain.BaseDirectory + "server.exe")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            bool started = server.StandardOutput.ReadLine() == "Server byl nastartován";
            string url = "http://localhost:8997/VzdalenyObjekt";
            VzdalenyObjekt first = (VzdalenyObjekt)Activator.GetObject(typeof(VzdalenyObjekt), url);
            VzdalenyObjekt second = (VzdalenyObjekt)Activator.GetObject(typeof(VzdalenyObjekt), url);
            // Both proxies reach one server object, so the counter must read 1 and then 2; if the
            // first call fails, the second is skipped.
            bool counted = first.Pocitadlo() == 1 && second.Pocitadlo() == 2;
            first.Dopis("a");
            second.Dopis("b");
            // Passes only if text added through both proxies ends up in one shared string.
            bool written = first.Text == "ab";
            bool kept = first.GetLifetimeService() == null;
            server.StandardInput.WriteLine();
            // Waits at most 9000 ms for the server to exit after the shutdown line.
            bool stopped = server.StandardOutput.ReadLine() == "Server byl ukončen" && server.WaitForExit(9000);
            bool[] checks = { started, counted, written, kept, stopped };
            Console.WriteLine(string.Join(" ", checks));
            // Returns 0 when every check passes, otherwise the 1-based position of the first
            // failure; a failed count check gives 2.
            return Array.IndexOf(checks, false) + 1;
        }
    }
}

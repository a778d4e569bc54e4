/*
 * Writes an account file of three users, asks the system for a free loopback port, and starts
 * ResetNTService.exe with that port and file. It then saves the port as ListeningPort through the
 * persistence storage. The constructor polls IsNTServiceRunning before tests run, Account reads a
 * user's line back, and Dispose kills the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Dorvinor.vgoSSR.ResetService;

namespace Security.Tests
{
    /// <summary>
    /// Starts the reset NT service stand-in on a free port with an account file of its own, and
    /// configures that port as the system's ListeningPort.
    /// </summary>
    public class NTServiceFixture : IDisposable
    {
        public readonly string AccountFile = Path.Combine(ResourcesTests.TempDir(), "accounts.txt");
        private readonly Process process;

        public NTServiceFixture()
        {
            // Each line is name, password and a lock flag, separated by tabs; 1 means locked.
            File.WriteAllLines(AccountFile, new[] { "carol\tOld-pass1\t1", "dave\tOld-pass1\t1", "erin\tOld-pass1\t0" });
            // Binding to port 0 makes the system choose a free port. The probe is stopped at once
            // so the service can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            process = Process.Start(new ProcessStartInfo("mono",
                "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ResetNTService.exe") + "\" " + port + " \"" + AccountFile + "\"")
                { UseShellExecute = false });

            DataSets.Configuration configuration = new DataSets.Configuration();
            DataSets.Configuration.ServerConfigurationRow row = configuration.ServerConfiguration.NewServerConfigurationRow();
            row.ListeningPort = port.ToString();
            configuration.ServerConfiguration.AddServerConfigurationRow(row);
            new StorageInterface.CPresistenceStorage().SetConfigurationInformation(ref configuration);

            // Waits at most 100 × 100 ms, about ten seconds. After that the constructor carries on
            // whether or not the service is running.
            for (int i = 0; i < 100 && !Service.IsNTServiceRunning(); i++)
                Thread.Sleep(100);
        }

        public string Account(string name)
        {
            // Matching on name plus tab keeps "carol" from matching a longer name. Returns null
            // when no line matches.
            foreach (string line in File.ReadAllLines(AccountFile))
                if (line.StartsWith(name + "\t"))
                    return line;
            return null;
        }

        public void Dispose()
        {
            process.Kill();
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace FM5XXXConfigurator.Tests
{
    /// <summary>
    /// Starts the device stand-in through stubs/start-device.sh (a socat pty pair, one end linked as
    /// /dev/ttyUSB&lt;N&gt;, DeviceStandIn.exe on the other) and stops socat and the stand-in by their
    /// process ids. The test process itself needs stubs/bin/ptyshim.so preloaded (test.sh does that).
    /// </summary>
    internal sealed class StandInDevice : IDisposable
    {
        private readonly string[] _pids;

        public StandInDevice(string options)
        {
            var script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/start-device.sh"));
            var start = new ProcessStartInfo("bash", "\"" + script + "\" " + options) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(start))
            {
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                var match = Regex.Match(output, "FM5XXX_PORT=(\\S+) FM5XXX_DEVICE_PIDS=\"(\\d+ \\d+)\"");
                Assert.True(match.Success, "start-device.sh printed: " + output);
                Port = match.Groups[1].Value;
                _pids = match.Groups[2].Value.Split(' ');
            }
        }

        public string Port { get; private set; }

        public void Dispose()
        {
            foreach (var pid in _pids)
            {
                using (var kill = Process.Start("kill", pid))
                {
                    kill.WaitForExit();
                }
            }
        }
    }
}

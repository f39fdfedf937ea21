using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ripper.Tests
{
    /// <summary>
    /// The program as a user starts it: the tests' driver runs Ripper.exe's entry point with the
    /// given arguments and MONO_IOMAP=all, in a folder of its own that is also the home folder
    /// and holds the temporary folder,
    /// and works its windows (see tests/Driver).
    /// </summary>
    sealed class Wizard : IDisposable
    {
        public static readonly string Bin = Path.GetDirectoryName(new Uri(typeof(Wizard).Assembly.CodeBase).LocalPath);
        public readonly string Home;
        readonly Process process;

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ripper-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <param name="disc">The folders, separated by ":", that libCDRip.so takes as the discs in drives D, E and on, or null for no drive.</param>
        public Wizard(string home, string disc, params string[] arguments)
        {
            Home = home;
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "Driver.exe") + "\" " + string.Join(" ", arguments))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = home,
            };
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["TMPDIR"] = Directory.CreateDirectory(Path.Combine(home, "tmp")).FullName;
            start.EnvironmentVariables.Remove("CDRIP_DISC");
            if (disc != null)
            {
                start.EnvironmentVariables["CDRIP_DISC"] = disc;
            }
            process = Process.Start(start);
        }

        /// <summary>The driver's answer to one command.</summary>
        public string Send(string command)
        {
            process.StandardInput.WriteLine(command);
            process.StandardInput.Flush();
            while (true)
            {
                var line = process.StandardOutput.ReadLineAsync();
                Assert.True(line.Wait(60000), "no answer to " + command);
                Assert.True(line.Result != null, "the program ended before answering " + command);
                if (line.Result.StartsWith("="))
                {
                    return line.Result.Substring(1);
                }
            }
        }

        /// <summary>Asks until the answer is the expected one, or a minute has passed.</summary>
        public void Until(string command, string expected)
        {
            string answer = null;
            for (var clock = Stopwatch.StartNew(); clock.Elapsed.TotalSeconds < 60 && answer != expected; Thread.Sleep(200))
            {
                answer = Send(command);
            }
            Assert.Equal(expected, answer);
        }

        public void Click(string key)
        {
            Assert.Equal("ok", Send("click|" + key));
        }

        public string Get(string key, string property = "Text")
        {
            return Send("get|" + key + "|" + property);
        }

        /// <summary>Waits for a message box, then gives its text.</summary>
        public string Message()
        {
            string answer = "none";
            for (var clock = Stopwatch.StartNew(); clock.Elapsed.TotalSeconds < 60 && answer == "none"; Thread.Sleep(200))
            {
                answer = Send("message");
            }
            return answer;
        }

        /// <summary>Ends the driver's input first: Mono's shutdown sometimes hangs on a thread blocked reading it.</summary>
        public int WaitForExit()
        {
            process.StandardInput.Close();
            Assert.True(process.WaitForExit(60000), "the program did not end");
            return process.ExitCode;
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                process.Kill();
            }
            process.Dispose();
            Directory.Delete(Home, true);
        }

        /// <summary>Writes the association file for label "Lab1" that ties each given device to a WAV file.</summary>
        public static void Associate(string home, IDictionary<string, string> devices)
        {
            using (var file = new StreamWriter(Path.Combine(home, "Lab1_AudioDeviceAssociations.xml")))
            {
                file.WriteLine("<AudioDeviceAssociations>");
                foreach (var device in devices)
                {
                    file.WriteLine("  <Device Role=\"" + device.Key + "\" FullName=\"" + device.Value + "\" />");
                }
                file.WriteLine("</AudioDeviceAssociations>");
            }
        }
    }
}

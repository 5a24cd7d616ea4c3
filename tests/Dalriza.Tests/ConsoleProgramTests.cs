using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Dalriza.Tests
{
    // Runs the two console programs as their users do (the built exe under Mono) and reads the
    // address each hands to the shell from Mono's process log.
    public class ConsoleProgramTests
    {
        const string LogPrefix = "process_create: Couldn't find executable ";

        static string RepoRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Dalriza.slnx")))
                dir = dir.Parent;
            return dir.FullName;
        }

        static string[] AddressesHandedToShell(string exe)
        {
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(RepoRoot(), exe) + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            info.EnvironmentVariables["MONO_LOG_LEVEL"] = "debug";
            info.EnvironmentVariables["MONO_LOG_MASK"] = "io-layer-process";
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var p = Process.Start(info))
            {
                var stderr = p.StandardError.ReadToEndAsync();
                string output = p.StandardOutput.ReadToEnd() + stderr.Result;
                p.WaitForExit();
                return output.Split('\n')
                    .Where(l => l.Contains(LogPrefix))
                    .Select(l => l.Substring(l.IndexOf(LogPrefix) + LogPrefix.Length).Trim())
                    .ToArray();
            }
        }

        [Fact]
        public void BuyNowLauncherHandsItsOrderPageToTheShell()
        {
            Assert.Equal(new[] { "http://www.vendor.example/achieve/orders.htm?source=bnsm" },
                AddressesHandedToShell("003_BuyNowLauncher/bin/Debug/BuyNowLauncher.exe"));
        }

        [Fact]
        public void UninstallSurveyOpensTheSurveyOnlyWithoutTheMarkerFile()
        {
            const string exe = "004_UninstallSurvey/bin/Debug/UninstallSurvey.exe";
            string folder = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData),
                "UninstallSurvey", "Achieve");
            string marker = Path.Combine(folder, "areg.dat");
            bool folderExisted = Directory.Exists(folder);
            Assert.False(File.Exists(marker));

            Assert.Equal(new[] { "http://www.survey-vendor.example/achieve/uninstall.htm" }, AddressesHandedToShell(exe));

            Directory.CreateDirectory(folder);
            File.WriteAllText(marker, "");
            try
            {
                Assert.Empty(AddressesHandedToShell(exe));
            }
            finally
            {
                File.Delete(marker);
                if (!folderExisted)
                    Directory.Delete(folder);
            }
        }
    }
}

// Starts the host fresh, as a player starts the app, feeds it commands and returns what it prints.
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    public static class HostRun
    {
        /// <summary>Runs the host with a fixed seed; prefs lines ("int KEY 3") seed the saved values.</summary>
        public static string Run(string commands, string prefs = null, int seed = 1)
        {
            string prefsFile = null;
            string args = Path.Combine(AppContext.BaseDirectory, "host.dll") + " --seed " + seed;
            if (prefs != null)
            {
                prefsFile = Path.GetTempFileName();
                File.WriteAllText(prefsFile, prefs);
                args += " --prefs " + prefsFile;
            }
            var start = new ProcessStartInfo("dotnet", args)
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
            };
            using Process p = Process.Start(start);
            var error = p.StandardError.ReadToEndAsync();
            p.StandardInput.Write(commands.Replace("; ", "\n").Replace(";", "\n") + "\nquit\n");
            p.StandardInput.Close();
            string output = p.StandardOutput.ReadToEnd();
            Assert.True(p.WaitForExit(120000), "host did not finish");
            if (prefsFile != null) File.Delete(prefsFile);
            Assert.True(error.Result.Length == 0, "host wrote to stderr: " + error.Result);
            return output;
        }

        /// <summary>The line that "show NAME" printed for that object.</summary>
        public static string Line(string output, string name)
        {
            foreach (string line in output.Split('\n'))
                if (line.TrimStart().StartsWith(name + " ")) return line.Trim();
            return "";
        }
    }
}

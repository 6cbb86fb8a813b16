// Starts the host fresh, as a player starts the app, feeds it commands and returns what it prints.
using System;
using System.Diagnostics;
using System.IO;
using Host;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>Tests that load scenes in this process share the engine's statics, so they run one at a time.</summary>
    [CollectionDefinition("Engine", DisableParallelization = true)]
    public class EngineCollection { }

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

        /// <summary>
        /// Loads a scene in this process with everything reset and runs its first frame, for rules
        /// that no short player input reaches. Saved ints come as "KEY", value pairs.
        /// </summary>
        public static void Load(string scene, params object[] prefs)
        {
            Engine.Reset(1);
            PlayerPrefs.DeleteAll();
            for (int i = 0; i + 1 < prefs.Length; i += 2) PlayerPrefs.SetInt((string)prefs[i], (int)prefs[i + 1]);
            Engine.SceneBuilder = Scenes.Build;
            Engine.PendingScene = scene;
            Engine.LoadPendingScene();
            Engine.Frame();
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

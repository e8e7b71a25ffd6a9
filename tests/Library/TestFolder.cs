/*
 * Gives tests a temporary folder with a unique name that is deleted on dispose, a helper to write
 * text files into it, and a helper that runs an exe under mono and captures its output.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace UCSRelay.Tests
{
    /// <summary>
    /// A fresh folder under the system temp folder, removed on dispose.
    /// </summary>
    public sealed class TestFolder : IDisposable
    {
        public string Path { get; private set; }

        public TestFolder()
        {
            // A GUID in the name keeps concurrent tests from sharing a folder.
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ucsrelay-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
        }

        /// <summary>
        /// Writes the text to a file in the folder, replacing any file of that name, and returns
        /// its full path.
        /// </summary>
        public string File(string inName, string inText)
        {
            string _Path = System.IO.Path.Combine(Path, inName);
            System.IO.File.WriteAllText(_Path, inText);
            return _Path;
        }

        public void Dispose()
        {
            // IOException is ignored so a file still held open does not fail the test, though the
            // folder may then remain.
            try { Directory.Delete(Path, true); } catch (IOException) { }
        }

        /// <summary>
        /// Runs an exe under mono and returns what it wrote to standard output.
        /// </summary>
        public static string RunMono(string inExePath, string inArguments, out int outExitCode)
        {
            // The exe path is quoted so spaces in it survive; the arguments pass through as given.
            ProcessStartInfo _Info = new ProcessStartInfo("mono", "\"" + inExePath + "\" " + inArguments);
            _Info.UseShellExecute = false;
            _Info.RedirectStandardOutput = true;
            using (Process _Process = Process.Start(_Info))
            {
                // Reading all output before waiting keeps the child from blocking on a full output
                // pipe.
                string _Output = _Process.StandardOutput.ReadToEnd();
                _Process.WaitForExit();
                outExitCode = _Process.ExitCode;
                return _Output;
            }
        }
    }
}

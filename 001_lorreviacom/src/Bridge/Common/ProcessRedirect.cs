/*
 * Wraps one Process. The constructor sets it to run without a shell or window and to redirect the
 * chosen streams. Start runs it to exit and stores both texts. ExitCode only has a value once
 * Start has returned.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace lorrevia.com.Bridge.Common
{
    /// <summary>
    /// Runs a program to its end with its standard output and error read into text.
    /// </summary>
    public class ProcessRedirect : IDisposable
    {
        private readonly Process m_Process = new Process();

        public ProcessStartInfo StartInfo { get { return m_Process.StartInfo; } }
        public int ExitCode { get { return m_Process.ExitCode; } }
        public string StandardOutputMessage { get; private set; }
        public string StandardErrorMessage { get; private set; }

        public ProcessRedirect(bool inRedirectStandardOutput, bool inRedirectStandardError)
        {
            // Redirecting standard streams requires UseShellExecute to be false.
            // StartInfo.FileName must be set before Start.
            StartInfo.UseShellExecute = false;
            StartInfo.CreateNoWindow = true;
            StartInfo.RedirectStandardOutput = inRedirectStandardOutput;
            StartInfo.RedirectStandardError = inRedirectStandardError;
        }

        /// <summary>
        /// Starts the program and returns when it has ended.
        /// </summary>
        public void Start()
        {
            m_Process.Start();
            // Both streams are read at the same time before WaitForExit, so a child that fills one
            // pipe cannot stall while the other waits to be read. A stream that is not redirected
            // gives an empty string.
            Task<string> _Output = StartInfo.RedirectStandardOutput ? m_Process.StandardOutput.ReadToEndAsync() : Task.FromResult(string.Empty);
            Task<string> _Error = StartInfo.RedirectStandardError ? m_Process.StandardError.ReadToEndAsync() : Task.FromResult(string.Empty);
            m_Process.WaitForExit();
            StandardOutputMessage = _Output.Result;
            StandardErrorMessage = _Error.Result;
        }

        public void Dispose()
        {
            m_Process.Dispose();
        }
    }
}

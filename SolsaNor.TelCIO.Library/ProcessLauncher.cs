/*
 * Starts an executable with a hidden window and all three standard streams redirected, and can
 * wait for it to end.
 */
namespace SolsaNor.TelCIO.Library
{
    using System.Diagnostics;

    public class ProcessLauncher
    {
        /// <summary>
        /// The caller owns and must dispose the returned Process. With waiting false it returns
        /// right after the start, and ExitCode can only be read once the process has ended.
        /// </summary>
        public static Process StartProcess(string exePath, string args, string workingFolder = null, bool waiting = true)
        {
            // hide the console window by default
            var info = new ProcessStartInfo(exePath)
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                CreateNoWindow = true,
                ErrorDialog = false,
                WindowStyle = ProcessWindowStyle.Hidden,
                Arguments = args
            };
            if (!string.IsNullOrEmpty(workingFolder))
            {
                info.WorkingDirectory = workingFolder;
            }
            var process = Process.Start(info);
            if (waiting)
            {
                // les sorties redirigées sont lues (et ignorées) : un tuyau plein bloquerait le processus
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                process.WaitForExit();
            }
            return process;
        }
    }
}

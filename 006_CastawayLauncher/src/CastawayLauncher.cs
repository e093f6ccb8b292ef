/*
 * Runs an executable with no window, copies each line of its standard output and error into a log
 * file that is overwritten and starts with a build banner, and returns the exit code once the
 * process ends.
 */
using System.Diagnostics;
using System.IO;

namespace Castaway.Launcher;

public static class CastawayLauncher
{
    const string ExperimentalBuild = "[Castaway] Experimental build v29";

    public static int Run(string executable, string arguments, string logPath)
    {
        using var log = new StreamWriter(logPath, false) { AutoFlush = true };
        using var process = new Process();
        var gate = new object();
        // Both streams can raise events on separate threads, so the lock keeps their lines from
        // interleaving. Null Data marks the end of a stream.
        DataReceivedEventHandler write = (_, evt) =>
        {
            if (evt.Data is not null)
                lock (gate) log.WriteLine(evt.Data);
        };
        process.StartInfo = new ProcessStartInfo(executable, arguments)
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            CreateNoWindow = true
        };
        process.OutputDataReceived += write;
        process.ErrorDataReceived += write;
        log.WriteLine(ExperimentalBuild);
        process.Start();
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
        process.WaitForExit();
        return process.ExitCode;
    }
}

/*
 * Exception carrying the exit code a guest program requested.
 */
namespace Castaway.Host;

internal sealed class GuestExitException(int exitCode) : Exception("Guest process exit")
{
    public int ExitCode { get; } = exitCode;
}

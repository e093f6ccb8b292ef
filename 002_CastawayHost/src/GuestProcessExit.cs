/*
 * Registers a hook at a fixed guest address that reads the exit code from register A0 and throws
 * GuestExitException, unwinding out of guest execution back to the host.
 */
using Castaway.Core;

namespace Castaway.Host;

internal static class GuestProcessExit
{
    public static unsafe void Install() =>
        RuntimeDispatcher.RegisterHook(0x00489AF0, (ctx, _) =>
        {
            int code = ctx->GetS32(MipsReg.A0);
            Console.WriteLine($"[Guest exit] code={code}; returning control to host cleanup.");
            throw new GuestExitException(code);
        });
}

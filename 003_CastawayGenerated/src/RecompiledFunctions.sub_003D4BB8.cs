/*
 * Releases a 128-byte guest stack frame and continues straight into sub_003D4BC0 without setting
 * register 31, so that routine returns to whatever address register 31 already holds.
 */
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Reflection.PortableExecutable;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_003D4BB8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003d4bb8, ctx, ram)) return;

            ctx->SetS32(29, (ctx->GetS32(29) + 128));
            sub_003D4BC0(ctx, ram);
            return;
        }
    }
}

/*
 * Lets the dispatcher handle address 0x80214098 first; otherwise lowers register 29 by 192.
 */
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions {
    public static unsafe void sub_80214098(CpuContext* ctx, byte* ram) {
        // A true result returns before register 29 changes.
        if (RuntimeDispatcher.CheckEntry(0x8021_4098u, ctx, ram)) {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -192);
    }
}

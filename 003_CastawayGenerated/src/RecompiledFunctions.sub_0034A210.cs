using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// If the object at $5+44 is nonzero, this calls through its table and then clears two words.
    /// The incoming $4 is kept in $16 for the clearing after the call.
    /// </summary>
    public static void sub_0034A210(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3449360u, ctx, ram)) return;
        // $29 = (uint)((int)$29 + -0x20);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        // Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // $6 = (uint)Read32(ctx, ram, ctx->GetU32(5) + 44u);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 44u));
        bool b = ((long)ctx->GetU64(6)) == ((long)ctx->GetU64(0));
        // $16 = (ulong)(((long)$4) + (long)$0);
        ctx->SetU64(16, (ulong)(((long)ctx->GetU64(4)) + (long)ctx->GetU64(0)));
        if (!b) {
            // $2 = (uint)Read32(ctx, ram, ctx->GetU32(6) + 324u);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 324u));
            // $5 = (uint)Read32(ctx, ram, ctx->GetU32(16) + 152u);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152u));
            // $4 = (uint)((int)(short)Read16(ctx, ram, ctx->GetU32(2) + 24u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
            // $3 = (uint)Read32(ctx, ram, ctx->GetU32(2) + 28u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
            // The table is at offset 324 of that object, and the routine pointer is at +28. The
            // signed halfword at +24 is added to the object pointer to form $4, so 0xFFF8 gives
            // object-8.
            uint target = ctx->GetU32(3);
            // $31 = (ulong)((long)(int)3449408);
            ctx->SetU64(31, (ulong)(long)(int)(3449408u));
            // $4 = (uint)(((int)$6) + ((int)$4));
            ctx->SetS32(4, (int)(((int)(ctx->GetS32(6))) + ((int)(ctx->GetS32(4)))));
            // After the call, this zeros the word at 5308416-22856 and the word at offset 168 of
            // the incoming $4. 4294944440u is 2^32-22856. Neither word is cleared when $5+44 is
            // zero.
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // $2 = (uint)((int)5308416);
            ctx->SetS32(2, (int)(int)(5308416));
            // Write32(ctx, ram, ctx->GetU32(2) + 4294944440u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294944440u, ctx->GetU32(0));
            // Write32(ctx, ram, ctx->GetU32(16) + 168u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168u, ctx->GetU32(0));
        }
        // $16 = Read128(ctx, ram, ctx->GetU32(29) + 16u);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // $31 = (ulong)((long)Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(31, (ulong)((long)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        // $29 = (uint)((int)$29 + 32);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}

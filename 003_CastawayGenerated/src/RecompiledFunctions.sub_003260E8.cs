// Castaway CPU Core - Generated from MIPS at 0x003260E8

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Finds a result for the object in r4 and returns it in r2, or 0 when nothing is found; r5 may
    /// point to a word that is cleared and possibly refilled. A null r4 returns 0. If the
    /// descriptor pointer at +232 has 1988 at its +28, a fixed constant is returned. Otherwise
    /// sub_001DA268, called on the word at +236, chooses the path. A non-zero answer lets
    /// sub_0019E6C0 act on *r5, and the result is the word at +8 of the pointer then held there. A
    /// zero answer searches the descriptor directly, or through an indirect call and links at +316,
    /// and returns the +28 word of the first non-zero pointer found at +192.
    /// </summary>
    public static unsafe void sub_003260E8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, so *r5 is not cleared.
        if (RuntimeDispatcher.CheckEntry(0x003260E8u, ctx, ram)) return;
        // Opens a 64-byte frame: r16, r17 and r18 are saved at offsets 48, 32 and 16, and r31 at
        // 0, matching the restores at the exit.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        bool cond_0x00326120;
        cond_0x00326120 = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // *r5 is zeroed before any lookup, so it reads 0 on every path that does not call
        // sub_0019E6C0.
        if (!(cond_0x00326120))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetU32(0));
        }
        // r18 is the result carried to the exit. It starts at 0, and every later return copies it
        // into r2.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        bool cond_0x00326144;
        cond_0x00326144 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!(cond_0x00326144))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232u));
            ctx->SetS32(4, 1988);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
            // A descriptor whose +28 word equals 1988 short-circuits to the fixed constant built
            // by the upper-half load and the OR.
            if (ctx->GetU64(3) == ctx->GetU64(4))
            {
                ctx->SetS32(18, -28901376);
                int cmp_0x00326158;
                cmp_0x00326158 = 1;
                ctx->SetU64(18, ctx->GetU64(18) | 49434ul);
                if ((cmp_0x00326158 != 0))
                {
                    goto L0x00326260;
                }
            }
            ctx->SetU64(31, 0x00326140ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236u));
            sub_001DA268(ctx, ram);
            // A zero answer takes the descriptor path. r3 is reloaded from +232 because the call
            // may have overwritten it.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232u));
            }
            else
            {
                bool cond_0x00326194;
                cond_0x00326194 = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                // Without an out-pointer, this path returns 0 without calling sub_0019E6C0.
                if ((cond_0x00326194))
                {
                    goto L0x003262B8;
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236u));
                ctx->SetU64(31, 0x0032615Cul);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0019E6C0(ctx, ram);
                // After sub_0019E6C0 runs with the word at +236 and the out-pointer, the pointer
                // now in *r5 decides the result: its word at +8, or 0 if it is null.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
                if(!(ctx->GetU64(5) == ctx->GetU64(0)))
                {
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                    goto L0x00326260;
                }
                else
                {
                    int cmp_0x003261C0;
                    cmp_0x003261C0 = 1;
                    ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                    if ((cmp_0x003261C0 != 0))
                    {
                        goto L0x003262B8;
                    }
                }
            }
            // A zero signed halfword at descriptor+20 means the pointer at descriptor+192 is used
            // directly; otherwise an indirect call supplies the object to search.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 20u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 192u));
            }
            else
            {
                // Calls through the table pointed to by the word at r4+80. The signed halfword at
                // +24 is added to the object pointer to form r4, and the word at +28 is the call
                // target.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                uint ft = ctx->GetU32(2);
                ctx->SetU64(31, 0x00326190ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ft, ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                // If the returned object has a non-zero word at +320, that word replaces the
                // object. A null object after this step returns 0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 320u));
                if(ctx->GetU64(2) != 0ul) {
                    ctx->SetU64(3, ctx->GetU64(2));
                }
                bool cond_0x00326224;
                cond_0x00326224 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                if ((cond_0x00326224))
                {
                    goto L0x003262B8;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 232u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 192u));
                if(!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                    goto L0x00326260;
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316u));
                    // Follows links at +316 until a node's descriptor has a non-zero +192 word, or
                    // returns 0 when a link is null. Example: X has a zero +192 and links to Y,
                    // whose +192 is P; the loop stops at Y and the result is P's word at +28.
                    while (true)
                     {
                         bool cond_0x0032624C;
                         cond_0x0032624C = ctx->GetU64(3) == ctx->GetU64(0);
                         ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                         if ((cond_0x0032624C))
                         {
                             goto L0x003262B8;
                         }
                         ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 232u));
                         ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 192u));
                         if(!(ctx->GetU64(2) == ctx->GetU64(0))) {
                             break;
                         }
                         ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316u));
                     }
                    int cmp_0x0032626C;
                    cmp_0x0032626C = 1;
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                    if ((cmp_0x0032626C != 0))
                    {
                        goto L0x00326260;
                    }
                }
            }
            // Reached from the direct descriptor read: a zero pointer at +192 returns 0, and
            // otherwise its word at +28 is the result.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                goto L0x003262B8;
            }
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
            L0x00326260:
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        }
        L0x003262B8:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Emulates a guest routine against a CPU register context and guest RAM: it opens a 96-byte stack
 * frame, saves registers 16–18 and the return address, then runs the object in register 4 through
 * two helper calls. A positive result from the second helper is checked against a limit read
 * through the object's field at 0x6c. When the value is not below that limit, the routine either
 * extends or refreshes the object, clears bit 0 of its flags word at 0x4c, and returns zero.
 * Otherwise it returns the value in register 2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00353B28(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has handled this entry address, the body is skipped
        // entirely.
        if (RuntimeDispatcher.CheckEntry(0x00353B28u, ctx, ram))
            return;
        // Register 29 is the guest stack pointer. Later offsets 0x20–0x5F fall inside this frame,
        // and offset 0 and 16 serve as scratch buffers for the helpers.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(17));
        // Adding register 0, which reads as zero on MIPS, is a plain copy. Register 16 keeps the
        // object and register 17 keeps the second argument across calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(18));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetU64(31));
        // Each call first loads register 31 with the guest address after it, so the callee's
        // return continues here.
        ctx->SetU64(31, 0x0035_3b50u);
        ctx->SetS32(18, ctx->GetS32(16) + 120);
        sub_001E3138(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0035_3b5cu);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_001E3338(ctx, ram);
        // The test must come before register 4 is overwritten, since it reads the helper's result
        // in register 2.
        bool dirLea = ctx->GetS64(2) <= 0L;
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (!dirLea)
        {
            ctx->SetU64(31, 0x0035_3b6cu);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001E3138(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0035_3b78u);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001E3338(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        }
        else
        {
            // A non-positive result is turned into 0, which then goes through the same limit
            // check.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x6cu));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // This is a signed comparison. For example, a value of 3 against a limit of 5 yields 1 and
        // takes the early-return path with 3.
        ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1u : 0u);
        if (ctx->GetU64(2) != 0)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x68u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x74u));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            bool dir = ctx->GetU64(2) == 0;
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            if (!dir)
            {
                // A non-null pointer has its capacity read from the word just before the block it
                // points to. A null pointer counts as capacity 0, so any count plus one exceeds
                // it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfffffffcu));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1u : 0u);
            if (ctx->GetU64(2) != 0)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00u));
                ctx->SetU64(31, 0x0035_3be0u);
                ctx->SetS32(6, ctx->GetS32(29) + 16);
                sub_00455258(ctx, ram);
                bool dirLea_3 = ctx->GetU64(2) != 0;
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (dirLea_3)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    bool dirLea_4 = ctx->GetU64(3) != 0;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                    if (dirLea_4)
                    {
                        // The index returned in the stack slot at 16 is scaled by 4 to pick a word
                        // entry from the table at offset 8. Without a table, register 5 stays 0.
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                }
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x74u));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0035_3c14u);
                // The call receives the field at 0x74 plus one, the same count used in the
                // capacity test.
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                sub_00352ED8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4cu));
            }
            else
            {
                ctx->SetU64(31, 0x0035_3bd0u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00354468(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4cu));
            }
            ctx->SetS32(3, -2);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            // The mask -2 clears only bit 0 of the flags word. Register 4 was set to 0 just
            // before, so this path returns zero.
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4cu, ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        }
        // Register 2 carries the result back to the caller before the frame is popped.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

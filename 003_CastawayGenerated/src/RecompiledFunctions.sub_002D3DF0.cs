/*
 * Runs the guest routine at 0x2D3DF0 against the emulated registers and memory. The first argument
 * (register 4) is an object pointer and the second (register 5) a flag word; both are kept in
 * callee-saved registers 16 and 17 across the calls. After recording a word from +148 in a fixed
 * global, the routine hands member fields to helper routines only when the word at offset 0 is
 * nonzero, each helper running only for a nonzero field. It then always releases the handle at
 * +144 and runs two more helpers. If bit 0 of the flag is set, it passes the object to
 * sub_003C0480.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>PC 0x2D3DF0</summary>
    public static unsafe void sub_002D3DF0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes this entry address, nothing below runs and no frame is pushed.
        if (RuntimeDispatcher.CheckEntry(2964976, ctx, ram)) return;
        // Pushes a 48-byte frame: registers 16 and 17 are saved as full 128-bit values at +32 and
        // +16 and the return address at +0, matched by the restores at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 13536);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        // Adding register 0, which always reads zero, copies the object pointer into register 16;
        // all later field offsets are relative to it.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(3, 5308416);
        // The constant 5046272 + 13536 goes to +132; a different constant replaces it near the
        // end.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 132), ctx->GetU32(2));
        // The flag is kept in register 17 so it survives the calls until the bit test at the end.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 148)));
        ctx->SetS32(2, 4849664);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20256)));
        ctx->SetS32(5, 51);
        // Register 31 is loaded with the guest return address before each call, as a MIPS jal
        // would.
        ctx->SetU64(31, 2965040);
        // 4294941808 is 2^32 - 25488, so the 32-bit address wraps to 4849664 - 25488; the word
        // read from +148 is stored there.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294941808), ctx->GetU32(6));
        sub_00277398(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
        // Member cleanup is skipped entirely when the word at offset 0 is zero.
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
            ctx->SetU64(31, 2965064);
            ctx->SetS32(5, ctx->GetS32(16) + 40);
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
            ctx->SetU64(31, 2965076);
            ctx->SetS32(5, ctx->GetS32(16) + 56);
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
            ctx->SetU64(31, 2965088);
            ctx->SetS32(5, ctx->GetS32(16) + 72);
            sub_0027BB08(ctx, ram);
            ctx->SetS32(3, ctx->GetS32(16) + 88);
            // Register 4 starts at 0 and becomes 1 if the word at +96 (+88 plus 8) or the word at
            // +88 is nonzero. Register 5 holds +88 either way.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
            var b_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!b_0)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 88)));
                b_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            }
            if (b_0)
            {
                ctx->SetS32(4, 1);
            }
            var c_0 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(16) + 104);
            if (!c_0)
            {
                ctx->SetU64(31, 2965140);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16)));
                sub_002807D8(ctx, ram);
                // Recomputed because register 3 is caller-saved under the MIPS convention and the
                // call may change it.
                ctx->SetS32(3, ctx->GetS32(16) + 104);
            }
            // The same two-word test on +112 and +104 decides whether sub_0027C518 runs with the
            // word at +20.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
            var d_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!d_0)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 104)));
                d_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            }
            if (d_0)
            {
                ctx->SetS32(4, 1);
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24)));
            }
            else
            {
                ctx->SetU64(31, 2965192);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20)));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24)));
            }
            // The slots at +24 through +36 are each loaded on both paths so the next test sees
            // them. A nonzero slot goes to its own helper, with the word at +124 in register 5.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28)));
            }
            else
            {
                ctx->SetU64(31, 2965212);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124)));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28)));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 32)));
            }
            else
            {
                ctx->SetU64(31, 2965232);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124)));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 32)));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 36)));
            }
            else
            {
                ctx->SetU64(31, 2965252);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124)));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 36)));
            }
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 2965272);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 124)));
                sub_0027B058(ctx, ram);
            }
        }
        ctx->SetU64(31, 2965280);
        // Reached for every object: the handle at +144 goes to sub_00279AB8.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 144)));
        sub_00279AB8(ctx, ram);
        ctx->SetU64(31, 2965288);
        // This store sits between loading register 31 and the call, matching a branch delay slot,
        // so +144 is zero before sub_002800F0 runs.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 144), ctx->GetU32(0));
        sub_002800F0(ctx, ram);
        ctx->SetS32(6, 5046272);
        // The result of sub_002800F0 becomes the first argument of sub_002803B0, with +128 and
        // 5046272 + 7432 as the other two.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 7432);
        ctx->SetU64(31, 2965308);
        ctx->SetS32(5, ctx->GetS32(16) + 128);
        sub_002803B0(ctx, ram);
        ctx->SetS32(2, 4980736);
        // Only bit 0 of the saved flag is tested. For example, a flag of 3 calls sub_003C0480 with
        // the object, while 2 skips it.
        ctx->SetU64(3, ctx->GetU64(17) & 1);
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        var e_0 = ctx->GetU64(3) == ctx->GetU64(0);
        // Stored before the optional call, so sub_003C0480 sees 4980736 - 2192 at +132.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 132), ctx->GetU32(2));
        if (!e_0)
        {
            ctx->SetU64(31, 2965336);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        // Restores registers 16, 17 and 31 from the frame before popping it, so the caller gets
        // its saved values back.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // Control returns through the restored return address via the dispatcher.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Runs a guest routine on the CPU context and guest RAM. It takes two arguments in registers 4 and
 * 5 and returns 1 or 0 in register 2. A first check asks sub_00411188, sub_00411190 and an
 * indirect call whether bits 0 and 2 of a result are both set; if they are not, it asks
 * sub_003499E8 about the first argument. Then the word at offset 52 of the first argument picks
 * the path. One path makes a chain of indirect calls through tables in guest memory and returns 0;
 * another is gated by global words and returns 1; a third sets up state through sub_003E40C8,
 * sub_0034A810 and sub_00328110 and returns 0. Registers 16 to 18 and 31 are saved in a 144-byte
 * frame and restored at one shared exit.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: 0x00328510
    public static void sub_00328510(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the whole body is skipped, prologue included, so no
        // frame is pushed and nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x328510, ctx, ram)) return;
        // Prologue
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        // Registers 16, 17 and 18 are saved as full 128-bit values because this routine reuses
        // them to keep its two arguments and some global bases alive across its many calls.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        ctx->SetS32(16, 4849664);
        // Register 0 reads as zero, so adding it is a plain copy: register 18 keeps the first
        // argument and register 17 keeps the second, both safe from the calls below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        // Register 16 holds a constant used as a base for global loads, and the word at +1664
        // becomes the first argument of sub_00411188.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1664u));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        // Register 31 is loaded with the guest return address before each direct or indirect call,
        // the same way the jump-and-link convention would set it.
        ctx->SetU64(31, 3310904ul);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // call: 0x00411188
        sub_00411188(ctx, ram);
        // The result of sub_00411188 is tested before register 4 is reloaded, so the branch
        // depends only on that call's return value.
        bool cmp_1b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1664u));
        if (!cmp_1b)
        {
            ctx->SetU64(31, 3310920ul);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // call: 0x00411190
            sub_00411190(ctx, ram);
            // The object returned by sub_00411190 points at a table. The signed 16-bit value at
            // +16 is added to the object pointer to form the first argument, and the word at +20
            // is the call target. Every indirect call below follows this pattern with different
            // offsets.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 520u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            uint jmp_t1 = ctx->GetU32(5);
            ctx->SetU64(31, 3310940ul);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jmp_t1, ctx, ram);
            // andi $2, $2, 5
            ctx->SetU64(2, ctx->GetU64(2) & 5ul);
            // xori $2, $2, 5
            ctx->SetU64(2, ctx->GetU64(2) ^ 5ul);
            // The andi/xori/sltiu steps yield 1 only when bits 0 and 2 are both set. For example,
            // 7 gives 5, then 0, then 1; 4 gives 4, then 1, then 0.
            bool cmp_2b = ctx->GetU64(2) < 1UL;
            ctx->SetU64(2, cmp_2b ? 1UL : 0UL);
        }
        else
        {
            // When sub_00411188 returns zero, the bit test is skipped and treated as passed.
            ctx->SetS32(2, 1);
        }
        bool cmp_3b = ctx->GetU64(2) == ctx->GetU64(0);
        if (!cmp_3b)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 52u));
        }
        else
        {
            // Only a failed bit test reaches sub_003499E8, with the first argument as its
            // parameter.
            ctx->SetU64(31, 3310976ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // call: 0x003499E8
            sub_003499E8(ctx, ram);
            bool cmp_4b = ctx->GetU64(2) == ctx->GetU64(0);
            // The base constant is set before the test so that the branch target can add 6360 to
            // it.
            ctx->SetS32(2, 5308416);
            if (cmp_4b)
            {
                goto label_0x328620;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 52u));
        }
        // A nonzero word at +52 of the first argument selects the indirect-call chain. Zero falls
        // to the global checks at label_0x3286F8.
        bool cmp_5b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, 5308416);
        if (!cmp_5b)
        {
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // The global word at base+6716 is an object whose table at +156 supplies the call; the
            // second argument goes in register 5.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 6716u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 156u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
            uint jmp_t2 = ctx->GetU32(3);
            ctx->SetU64(31, 3311024ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jmp_t2, ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20196u));
            bool cmp_6b = ctx->GetU64(2) == ctx->GetU64(0);
            if (cmp_6b)
            {
                ctx->SetS32(2, 5308416);
                goto label_0x3286F8;
            }
            // Picks the object for the next call. The word at +20 is used if it is nonzero;
            // otherwise the word at +24 is followed to its own +20 field, and register 7 stays 0
            // if that word is zero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
            bool cmp_7b = ctx->GetU64(4) != ctx->GetU64(0);
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
            if (!cmp_7b)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
                bool cmp_8b = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cmp_8b)
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                }
            }
            // The call through the table at +76 passes the second argument and a zero third
            // argument.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76u));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            uint jmp_t3 = ctx->GetU32(2);
            ctx->SetU64(31, 3311096ul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jmp_t3, ctx, ram);
            // The object at +96 of the second argument provides both the adjustment (+408) and the
            // target (+412) for the call that takes the stack blocks.
            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96u));
            ctx->SetS32(6, ctx->GetS32(29) + 16);
            // Floating-point register 12 takes the bits of register 0, which give 0.0.
            ctx->SetFpuBits(12, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(29) + 32);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(10) + 408u));
            ctx->SetS32(2, ctx->GetS32(29) + 64);
            // 1065353216 is the IEEE 754 single-precision pattern for 1.0. The stores build sp+0 =
            // (0,0), sp+16 = (1,1), sp+32 = (0,1), sp+48 = (1,0) and sp+64 = (1,1,1,1), and
            // pointers to them go in registers 5 through 9.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(12));
            ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(12));
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetFpuBits(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 412u));
            uint jmp_t4 = ctx->GetU32(2);
            ctx->SetU64(31, 3311204ul);
            ctx->SetS32(8, ctx->GetS32(29) + 48);
            RuntimeDispatcher.CallIndirect(jmp_t4, ctx, ram);
            ctx->SetS32(3, 4849664);
            // The global object at 4849664+1832 is called through the slot at +64/+68 of its
            // table, and the chain then returns 0.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1832u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68u));
            uint jmp_t5 = ctx->GetU32(3);
            ctx->SetU64(31, 3311232ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jmp_t5, ctx, ram);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            goto label_0x3287C8;
        }
        ctx->SetS32(2, 5308416);
        label_0x3286F8:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19496u));
        // Register 2 is set to 1 before the test, but the fall-through path overwrites it, so the
        // 1 only matters when the jump is taken.
        bool bnel_9 = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(2, 1);
        if (bnel_9)
        {
            goto label_0x3287C8;
        }
        ctx->SetS32(2, 5308416);
        // The huge offset wraps in 32-bit addition: 5308416 + 4294944404 gives 5285524, which is
        // 22892 bytes below the base. A nonzero word there is handed to sub_0024A4D0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944404u));
        bool cmp_10b = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 4849664);
        if (!cmp_10b)
        {
            // call: 0x0024A4D0
            ctx->SetU64(31, 3311280ul);
            sub_0024A4D0(ctx, ram);
            ctx->SetS32(2, 4849664);
        }
        // If the global object at 4849664+1648 is null, the routine returns 1 without the call
        // through its table slot at +104/+108.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1648u));
        bool cmp_11b = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (cmp_11b)
        {
            goto label_0x3287C8;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 104u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108u));
        uint jmp_t6 = ctx->GetU32(3);
        ctx->SetU64(31, 3311316ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jmp_t6, ctx, ram);
        ctx->SetS32(2, 1);
        goto label_0x3287C8;
        label_0x328620:
        ctx->SetS32(16, ctx->GetS32(2) + 6360);
        // call: 0x003E40C8
        ctx->SetU64(31, 3311336ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003E40C8(ctx, ram);
        bool cmp_12b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // A nonzero result from sub_003E40C8 skips the whole setup and returns 0.
        if (cmp_12b)
        {
            ctx->SetS32(2, 5308416);
            // Register 18 no longer needs the first argument on this path and now holds 5328176. A
            // nonzero word at +456 of it is passed to sub_00463AF0.
            ctx->SetS32(18, ctx->GetS32(2) + 19760);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 456u));
            bool cmp_13b = ctx->GetU64(4) == ctx->GetU64(0);
            if (!cmp_13b)
            {
                // call: 0x00463AF0
                ctx->SetU64(31, 3311372ul);
                sub_00463AF0(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 356u));
                goto label_0x3286B0;
            }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 356u));
            label_0x3286B0:
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // The object at +356 of register 16 is called through its table at +156, with the
            // second argument in register 5.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 156u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
            uint jmp_t7 = ctx->GetU32(3);
            ctx->SetU64(31, 3311400ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jmp_t7, ctx, ram);
            ctx->SetS32(5, 5111808);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // 5111808 - 27024 = 5084784 is the second argument to sub_0034A810, with register 18
            // as the first and zero as the third.
            ctx->SetS32(5, ctx->GetS32(5) + -27024);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // call: 0x0034A810
            ctx->SetU64(31, 3311420ul);
            sub_0034A810(ctx, ram);
            // A nonzero result is a pointer whose first word becomes the second argument of
            // sub_00328110; otherwise that argument is 0.
            bool cmp_14b = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cmp_14b)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
            }
            // call: 0x00328110
            ctx->SetU64(31, 3311440ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00328110(ctx, ram);
            ctx->SetS32(2, 5308416);
            // The same global gate as at label_0x3286F8, but here it is inverted: a nonzero word
            // triggers sub_0024A430 and the call through the slot at +80/+84.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19496u));
            bool cmp_15b = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!cmp_15b)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944404u));
                bool cmp_16b = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, 4849664);
                if (!cmp_16b)
                {
                    // call: 0x0024A430
                    ctx->SetU64(31, 3311476ul);
                    sub_0024A430(ctx, ram);
                    ctx->SetS32(2, 4849664);
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1648u));
                bool cmp_17b = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (cmp_17b)
                {
                    goto label_0x3287C8;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84u));
                uint jmp_t8 = ctx->GetU32(3);
                ctx->SetU64(31, 3311512ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jmp_t8, ctx, ram);
            }
            // Every exit from this path returns 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // All paths meet here, so restoring the saved registers and popping 144 bytes undoes
        // exactly what the prologue did.
        label_0x3287C8:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        // Control returns to the address restored into register 31, not to a fixed caller.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

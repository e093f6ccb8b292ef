/*
 * Checks three arguments against limits held in memory and, when all pass, appends a run of 16-bit
 * values to a shared halfword buffer; if a check fails, it instead makes sub_00484B68 calls with
 * fixed addresses in register 4. Arguments arrive in registers 4 to 10. Callee-saved registers 16
 * to 23, 30 and 31 are spilled to a 160-byte stack frame, and calls take their arguments in
 * registers 4 to 7. The buffer at 5963776-26048 is shared through its element count at
 * 4849664+18776, which this method advances and sometimes resets. Every path leaves through the
 * same epilogue and RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 is an index checked against the word at 4849664+18028. Register 5 and the low 16
    /// bits of register 6 must each be below 48. The upper bits of register 6 and registers 7 to 10
    /// supply values that are passed on or stored.
    /// </summary>
    public static unsafe void sub_00467DC8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns at once, before the stack pointer or
        // any saved register is touched.
        if (RuntimeDispatcher.CheckEntry(0x467DC8u, ctx, ram)) return;

        // Register 29 is the stack pointer, so this opens a 160-byte frame. The quadword stores
        // below put callee-saved registers at offsets 16 to 144 and register 31 as a doubleword at
        // offset 0, matching the restores at the end.
        ctx->SetS32(29, (ctx->GetS32(29) + -160));
        // -65536 sign-extends to a mask with every bit set except the low 16, so the AND below
        // keeps only the upper part of register 6.
        ctx->SetS32(2, -65536);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        // Register 19 holds base 4849664 for the words at offsets 18028 and 18780 read later.
        ctx->SetS32(19, 4849664);
        // Adding register 0, which reads as zero, is a plain copy: register 6 is kept in register
        // 16.
        ctx->SetU64(16, ((ulong)((ctx->GetU64(6) + ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        // Register 4 is kept in register 17 for the bound check, the byte-table index and the
        // packed halfword.
        ctx->SetU64(17, ((ulong)((ctx->GetU64(4) + ctx->GetU64(0)))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 18028u));
        // Splits register 6: register 22 keeps the bits above the low 16, and register 16 then
        // keeps only the low 16. For 0x00120007, register 22 gets 0x00120000 and register 16 gets
        // 7.
        ctx->SetU64(22, (ctx->GetU64(16) & ctx->GetU64(2)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        ctx->SetU64(16, (ctx->GetU64(16) & 65535ul));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        ctx->SetU64(18, ((ulong)((ctx->GetU64(5) + ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        ctx->SetU64(20, ((ulong)((ctx->GetU64(8) + ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
        ctx->SetU64(21, ((ulong)((ctx->GetU64(9) + ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(30));
        ctx->SetU64(23, ((ulong)((ctx->GetU64(7) + ctx->GetU64(0)))));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Unsigned 64-bit compare: register 3 becomes 1 only if the first argument is below the
        // limit. A limit of 10 accepts 0 through 9, and a negative argument, read as a huge
        // unsigned value, fails.
        ctx->SetU64(3, (ctx->GetU64(17) < ctx->GetU64(3)) ? 1u : 0u);
        bool bne_cond_1 = (ctx->GetU64(3) != ctx->GetU64(0));
        ctx->SetU64(30, ((ulong)((ctx->GetU64(10) + ctx->GetU64(0)))));

        // First argument out of range: three sub_00484B68 calls run, and the method leaves without
        // touching the buffer or the byte tables.
        if (!bne_cond_1)
        {
            ctx->SetS32(4, 5242880);
            // Register 31 is set before each call to a value distinct per call site. This method
            // itself leaves through OnReturn with register 31, so the value marks where execution
            // resumes.
            ctx->SetU64(31, 4619832ul);
            ctx->SetS32(4, (ctx->GetS32(4) + 28896));
            sub_00484B68(ctx, ram);

            // The limit is read again because register 3 now holds the compare result. The limit
            // minus one goes to register 6 and the argument to register 5 for the second call.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 18028u));
            ctx->SetS32(4, 5242880);
            ctx->SetS32(4, (ctx->GetS32(4) + 28800));
            ctx->SetU64(5, ((ulong)((ctx->GetU64(17) + ctx->GetU64(0)))));
            ctx->SetU64(31, 4619856ul);
            ctx->SetS32(6, (ctx->GetS32(6) + -1));
            sub_00484B68(ctx, ram);

            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 4619868ul);
            ctx->SetS32(4, (ctx->GetS32(4) + 28840));
            sub_00484B68(ctx, ram);
            // Register 16 is restored here because the shared epilogue restores only 17 to 31;
            // every branch ends with this same reload.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        }
        else
        {
            // The second argument is tested against 48 first. The low-16 test is computed right
            // after so the else-if below can use it.
            ctx->SetU64(2, (ctx->GetU64(18) < 48ul) ? 1u : 0u);
            bool bne_cond_2 = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(16) < 48ul) ? 1u : 0u);

            // Second argument 48 or more: two calls run, and the second carries that argument in
            // register 5.
            if (!bne_cond_2)
            {
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4619900ul);
                ctx->SetS32(4, (ctx->GetS32(4) + 28896));
                sub_00484B68(ctx, ram);

                ctx->SetS32(4, 5242880);
                ctx->SetU64(5, ((ulong)((ctx->GetU64(18) + ctx->GetU64(0)))));
                ctx->SetU64(31, 4619916ul);
                ctx->SetS32(4, (ctx->GetS32(4) + 28936));
                sub_00484B68(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            }
            else if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4619944ul);
                ctx->SetS32(4, (ctx->GetS32(4) + 28896));
                sub_00484B68(ctx, ram);

                ctx->SetS32(4, 5242880);
                // The low 16 bits of the third argument go to register 5 for this call.
                ctx->SetU64(5, ((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
                ctx->SetU64(31, 4619960ul);
                ctx->SetS32(4, (ctx->GetS32(4) + 28976));
                sub_00484B68(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            }
            else
            {
                // All three checks passed. Register 19 is set again to 4849664 before the call, so
                // later reads through it use that base.
                ctx->SetU64(31, 4619976ul);
                ctx->SetS32(19, 4849664);
                sub_0046B210(ctx, ram);

                // Writes 2 into the byte table at 5963776-20664, indexed by the first argument.
                // Writes 3 into the byte table at 4849664+18088, indexed by the low 16 bits of the
                // third. Both stores happen before any buffer work.
                ctx->SetS32(2, 5963776);
                ctx->SetS32(3, 4849664);
                ctx->SetS32(4, 2);
                ctx->SetS32(2, (ctx->GetS32(2) + -20664));
                ctx->SetS32(3, (ctx->GetS32(3) + 18088));
                ctx->SetS32(2, (ctx->GetS32(17) + ctx->GetS32(2)));
                ctx->SetS32(3, (ctx->GetS32(16) + ctx->GetS32(3)));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)(ctx->GetU32(4)));
                ctx->SetS32(6, 3);
                // sub_0046AD38 receives the low 16 bits in register 4 and the masked upper part in
                // register 5.
                ctx->SetU64(5, ((ulong)((ctx->GetU64(22) + ctx->GetU64(0)))));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)(ctx->GetU32(6)));
                ctx->SetU64(31, 4620028ul);
                ctx->SetU64(4, ((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
                sub_0046AD38(ctx, ram);

                // Shifting left and then arithmetic right by 16 sign-extends the low halfword of
                // registers 8 and 9, so a low half of 0xFFFE becomes -2.
                ctx->SetS32(5, (int)((uint)(ctx->GetU32(20)) << 16));
                ctx->SetS32(6, (int)((uint)(ctx->GetU32(21)) << 16));
                ctx->SetS32(5, (ctx->GetS32(5) >> 16));
                ctx->SetS32(6, (ctx->GetS32(6) >> 16));
                ctx->SetU64(31, 4620052ul);
                ctx->SetU64(4, ((ulong)((ctx->GetU64(16) + ctx->GetU64(0)))));
                sub_0046AD58(ctx, ram);

                // The word at 4849664+18780 uses -1 as a marker, compared against register 2.
                // Register 4 is preloaded for the calls in the first arm.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 18780u));
                ctx->SetS32(2, -1);
                bool beq_cond_5 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(4, 5242880);
                // Marker not -1: three calls run, the middle one passing that word in register 5,
                // and the count word is left as it is.
                if (!beq_cond_5)
                {
                    ctx->SetU64(31, 4620076ul);
                    ctx->SetS32(4, (ctx->GetS32(4) + 26664));
                    sub_00484B68(ctx, ram);

                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 18780u));
                    ctx->SetS32(4, 5242880);
                    ctx->SetU64(31, 4620092ul);
                    ctx->SetS32(4, (ctx->GetS32(4) + 26704));
                    sub_00484B68(ctx, ram);

                    ctx->SetS32(4, 5242880);
                    ctx->SetU64(31, 4620104ul);
                    ctx->SetS32(4, (ctx->GetS32(4) + 26744));
                    sub_00484B68(ctx, ram);
                    ctx->SetS32(2, (int)((uint)(ctx->GetU32(17)) << 8));
                }
                else
                {
                    // Marker -1: stores 44 in its place and zeroes the count at 18776, so the
                    // pushes below start from the buffer's first slot.
                    ctx->SetS32(3, 4849664);
                    ctx->SetS32(2, 44);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 18780u, (ctx->GetU32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 18776u, ctx->GetU32(0));
                    // Both arms compute the first argument shifted left by 8, so the merge below
                    // sees the same register 2.
                    ctx->SetS32(2, (int)((uint)(ctx->GetU32(17)) << 8));
                }

                ctx->SetS32(3, 4849664);
                // Packs the first argument into the high byte and the second into the low byte of
                // a halfword: first 3 and second 5 give 0x0305. The shift pair keeps it
                // sign-extended in register 6.
                ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(18)));
                // Register 17 now holds base 4849664 for rereading the halfword at 18072, since
                // the first argument is no longer needed.
                ctx->SetU64(17, ((ulong)((ctx->GetU64(3) + ctx->GetU64(0)))));
                ctx->SetS32(2, (int)((uint)(ctx->GetU32(2)) << 16));
                // This halfword, read sign-extended, gates each push. When it equals 1, the value
                // is not stored and two calls with fixed addresses run instead.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 18072u));
                ctx->SetS32(3, 1);
                bool bne_cond_10 = (ctx->GetU64(4) != ctx->GetU64(3));
                ctx->SetS32(6, (ctx->GetS32(2) >> 16));
                if (!bne_cond_10)
                {
                    ctx->SetS32(4, 5242880);
                    ctx->SetU64(31, 4620176ul);
                    ctx->SetS32(4, (ctx->GetS32(4) + 27080));
                    sub_00484B68(ctx, ram);

                    ctx->SetS32(4, 5242880);
                    ctx->SetU64(31, 4620188ul);
                    ctx->SetS32(4, (ctx->GetS32(4) + 27104));
                    sub_00484B68(ctx, ram);
                    ctx->SetS32(2, (int)((uint)(ctx->GetU32(16)) << 16));
                }
                else
                {
                    // Push step: reads the count, addresses slot count*2 past 5963776-26048,
                    // stores the halfword and writes count+1 back. With count 4, the value goes to
                    // base+8 and the count becomes 5.
                    ctx->SetS32(5, 4849664);
                    ctx->SetS32(3, 5963776);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776u));
                    ctx->SetS32(3, (ctx->GetS32(3) + -26048));
                    ctx->SetS32(2, (int)((uint)(ctx->GetU32(4)) << 1));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                    ctx->SetS32(4, (ctx->GetS32(4) + 1));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)(ctx->GetU32(6)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776u, (ctx->GetU32(4)));
                    // Both arms prepare the next value, the low 16 bits of the third argument, so
                    // the following push sees it whichever arm ran.
                    ctx->SetS32(2, (int)((uint)(ctx->GetU32(16)) << 16));
                }

                // The gate halfword is read again before every push instead of being reused.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 18072u));
                ctx->SetS32(3, 1);
                bool bne_cond_15 = (ctx->GetU64(4) != ctx->GetU64(3));
                ctx->SetS32(6, (ctx->GetS32(2) >> 16));
                if (!bne_cond_15)
                {
                    ctx->SetS32(4, 5242880);
                    ctx->SetU64(31, 4620264ul);
                    ctx->SetS32(4, (ctx->GetS32(4) + 27080));
                    sub_00484B68(ctx, ram);

                    ctx->SetS32(4, 5242880);
                    ctx->SetU64(31, 4620276ul);
                    ctx->SetS32(4, (ctx->GetS32(4) + 27104));
                    sub_00484B68(ctx, ram);
                    // The next value is the low half of the fourth argument, sign-extended into
                    // register 7.
                    ctx->SetS32(2, (int)((uint)(ctx->GetU32(23)) << 16));
                }
                else
                {
                    ctx->SetS32(5, 4849664);
                    ctx->SetS32(3, 5963776);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776u));
                    ctx->SetS32(3, (ctx->GetS32(3) + -26048));
                    ctx->SetS32(2, (int)((uint)(ctx->GetU32(4)) << 1));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                    ctx->SetS32(4, (ctx->GetS32(4) + 1));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)(ctx->GetU32(6)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776u, (ctx->GetU32(4)));
                    ctx->SetS32(2, (int)((uint)(ctx->GetU32(23)) << 16));
                }

                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 18072u));
                ctx->SetS32(3, 1);
                bool bne_cond_20 = (ctx->GetU64(4) != ctx->GetU64(3));
                ctx->SetS32(7, (ctx->GetS32(2) >> 16));
                if (!bne_cond_20)
                {
                    ctx->SetS32(4, 5242880);
                    ctx->SetU64(31, 4620352ul);
                    ctx->SetS32(4, (ctx->GetS32(4) + 27080));
                    sub_00484B68(ctx, ram);

                    ctx->SetS32(4, 5242880);
                    ctx->SetU64(31, 4620364ul);
                    ctx->SetS32(4, (ctx->GetS32(4) + 27104));
                    sub_00484B68(ctx, ram);
                    // Register 2 gets 5963776 as the base for the halfwords at 5963776-18968 and
                    // 5963776-18964, which are pushed next.
                    ctx->SetS32(2, 5963776);
                }
                else
                {
                    ctx->SetS32(5, 4849664);
                    ctx->SetS32(3, 5963776);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776u));
                    ctx->SetS32(3, (ctx->GetS32(3) + -26048));
                    ctx->SetS32(2, (int)((uint)(ctx->GetU32(4)) << 1));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                    ctx->SetS32(4, (ctx->GetS32(4) + 1));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)(ctx->GetU32(7)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776u, (ctx->GetU32(4)));
                    ctx->SetS32(2, 5963776);
                }

                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 18072u));
                ctx->SetS32(3, 1);
                bool bne_cond_25 = (ctx->GetU64(4) != ctx->GetU64(3));
                // Adding 4294948328 with 32-bit wraparound is the same as subtracting 18968 from
                // the base.
                ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4294948328u));
                if (!bne_cond_25)
                {
                    ctx->SetS32(4, 5242880);
                    ctx->SetU64(31, 4620440ul);
                    ctx->SetS32(4, (ctx->GetS32(4) + 27080));
                    sub_00484B68(ctx, ram);

                    ctx->SetS32(4, 5242880);
                    ctx->SetU64(31, 4620452ul);
                    ctx->SetS32(4, (ctx->GetS32(4) + 27104));
                    sub_00484B68(ctx, ram);
                    ctx->SetS32(2, 5963776);
                }
                else
                {
                    ctx->SetS32(5, 4849664);
                    ctx->SetS32(3, 5963776);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776u));
                    ctx->SetS32(3, (ctx->GetS32(3) + -26048));
                    ctx->SetS32(2, (int)((uint)(ctx->GetU32(4)) << 1));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                    ctx->SetS32(4, (ctx->GetS32(4) + 1));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)(ctx->GetU32(6)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776u, (ctx->GetU32(4)));
                    ctx->SetS32(2, 5963776);
                }

                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 18072u));
                ctx->SetS32(3, 1);
                bool bne_cond_30 = (ctx->GetU64(4) != ctx->GetU64(3));
                ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4294948332u));
                if (!bne_cond_30)
                {
                    ctx->SetS32(4, 5242880);
                    ctx->SetU64(31, 4620528ul);
                    ctx->SetS32(4, (ctx->GetS32(4) + 27080));
                    sub_00484B68(ctx, ram);

                    ctx->SetS32(4, 5242880);
                    ctx->SetU64(31, 4620540ul);
                    ctx->SetS32(4, (ctx->GetS32(4) + 27104));
                    sub_00484B68(ctx, ram);
                    // Both arms reload the gate into register 3 for the final step's compare.
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 18072u));
                }
                else
                {
                    ctx->SetS32(5, 4849664);
                    ctx->SetS32(3, 5963776);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776u));
                    ctx->SetS32(3, (ctx->GetS32(3) + -26048));
                    ctx->SetS32(2, (int)((uint)(ctx->GetU32(4)) << 1));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                    ctx->SetS32(4, (ctx->GetS32(4) + 1));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)(ctx->GetU32(6)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776u, (ctx->GetU32(4)));
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 18072u));
                }

                // The last step pushes two halfwords at once, and uses the calls at 27152 and
                // 27104 when the gate is 1.
                ctx->SetS32(2, 1);
                bool bne_cond_35 = (ctx->GetU64(3) != ctx->GetU64(2));
                ctx->SetS32(7, 4849664);
                if (!bne_cond_35)
                {
                    ctx->SetS32(4, 5242880);
                    ctx->SetU64(31, 4620612ul);
                    ctx->SetS32(4, (ctx->GetS32(4) + 27152));
                    sub_00484B68(ctx, ram);

                    ctx->SetS32(4, 5242880);
                    ctx->SetU64(31, 4620624ul);
                    ctx->SetS32(4, (ctx->GetS32(4) + 27104));
                    sub_00484B68(ctx, ram);
                }
                else
                {
                    // Stores the upper 16 bits of register 30 (register 10 on entry) at slot count
                    // and its low 16 bits at slot count+1, then writes count+2 back. With
                    // 0x12345678 and count 5, slot 5 gets 0x1234 and slot 6 gets 0x5678.
                    ctx->SetS32(5, 5963776);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 18776u));
                    ctx->SetS32(5, (ctx->GetS32(5) + -26048));
                    ctx->SetS32(6, (int)((uint)(ctx->GetU32(30)) >> 16));
                    ctx->SetS32(3, (int)((uint)(ctx->GetU32(2)) << 1));
                    ctx->SetS32(2, (ctx->GetS32(2) + 1));
                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(5)));
                    ctx->SetS32(4, (int)((uint)(ctx->GetU32(2)) << 1));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)(ctx->GetU32(6)));
                    ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(5)));
                    ctx->SetS32(2, (ctx->GetS32(2) + 1));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)(ctx->GetU32(30)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 18776u, (ctx->GetU32(2)));
                }

                // sub_004648D8 and then sub_0046B248 run in that order, without registers 4 to 7
                // being loaded first.
                ctx->SetU64(31, 4620692ul);
                sub_004648D8(ctx, ram);

                ctx->SetU64(31, 4620700ul);
                sub_0046B248(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            }
        }

        // Shared epilogue: reloads the saved registers from the offsets used on entry; register 16
        // was already reloaded in each branch.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        // Releases the 160-byte frame before control is handed back.
        ctx->SetS32(29, (ctx->GetS32(29) + 160));

        // Continues at the address in register 31, the value saved at offset 0 on entry.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}

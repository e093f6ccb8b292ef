/*
 * Two guest routines operate on a shared CpuContext register file and a flat ram byte array. Each
 * one starts with a RuntimeDispatcher.CheckEntry test and builds a stack frame through register 29
 * that saves the registers it overwrites. Each ends by handing the address restored into register
 * 31 to RuntimeDispatcher.OnReturn. sub_00319FE8 builds two byte pairs from the pair its register
 * 5 points at and bounds-checks each pair against limits returned by sub_001E4378 and
 * sub_001E4380. It returns 1 in register 2 when sub_001E4758 reports bit 0x10 for an in-range
 * pair, else 0. sub_0031A158 runs two helper-driven loops that count entries and track a 16-bit
 * maximum, writes the count through its register 4 pointer, and leaves in F0 the largest of four
 * scaled float values.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 5 must point at two readable signed bytes. The result is 1 or 0 in register 2, and
    /// registers 16–20 and 31 are restored before returning.
    /// </summary>
    public static unsafe void sub_00319FE8(
        CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body, including frame setup, is skipped, and this
        // method touches no register or memory itself.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3252200u, ctx, ram)) return;

        // Reserves a 128-byte frame. The saves at offsets 32–112 happen before registers 16–20 and
        // 31 are reused, and the matching +128 at the end releases the frame.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-128));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)112), ctx->GetVec(16));
        ctx->SetS32(16, (int)0x510000);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)96), ctx->GetVec(17));
        // Register 16 holds base 0x510000, so adding 0xFFFFA6A0 subtracts by 32-bit wraparound.
        // This word is reread before each call that takes it as an argument.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0xFFFFA6A0u)));
        // Register 0 serves as the zero register, so adding it copies a value. Register 17 keeps
        // the incoming register 5 pointer across the calls, which reuse the argument registers.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)80), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)64), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)48), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)32), ctx->GetU64(31));

        // Register 31 is loaded before every call so the callee's OnReturn gets a value for this
        // call site. The caller's own value was saved at sp+32 above.
        ctx->SetU64(31, 3252248ul);
        // Register 20 keeps the 0x510000 base because register 16 is repurposed below as the sp+16
        // buffer pointer.
        ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001E4378(ctx, ram);

        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0xFFFFA6A0u)));
        ctx->SetU64(31, 3252260ul);
        // Set before the next call, so register 18 captures sub_001E4378's register 2 result. It
        // becomes the exclusive upper limit for the first byte of each pair.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        sub_001E4380(ctx, ram);

        // First pair at sp: sub_00248B20 gets a0 = sp, a1 = byte0 − 1, a2 = byte1, a3 = 1. Bytes
        // are sign-extended, so byte0 = 0 gives a1 = −1.
        ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17))));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(6, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + (uint)1)));
        ctx->SetS32(7, (int)1);
        ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)-1));
        ctx->SetU64(31, 3252288ul);
        // Register 19 takes sub_001E4380's result from register 2 before sub_00248B20 runs. It is
        // the limit for the second byte of each pair.
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00248B20(ctx, ram);

        ctx->SetS32(6, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17) + (uint)1)));
        // Second pair at sp+16 uses byte0 and byte1 − 1. Register 16 holds sp+16 so the address
        // survives the call.
        ctx->SetS32(4, (int)(ctx->GetS32(29) + (int)16));
        ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(17))));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(6, (int)(ctx->GetS32(6) + (int)-1));
        ctx->SetU64(31, 3252316ul);
        ctx->SetS32(7, (int)1);
        sub_00248B20(ctx, ram);

        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29))));

        // These flags route control into shared tails. reload_v3 means register 3 still needs the
        // byte at sp+16, take_first_tail selects the return-1 exit, and skip_a0_move marks paths
        // where register 4 already holds sp+16.
        bool reload_v3 = true;
        bool take_first_tail = false;
        bool skip_a0_move = false;

        // Range test for the pair at sp: a negative byte is rejected, then (limit − 1) < byte is
        // computed. With limit 10, byte 10 gives 9 < 10 = 1 and is rejected, while byte 9 gives 0
        // and passes, so accepted bytes satisfy 0 ≤ b < limit.
        bool bltz_flag = (ctx->GetS64(3) < 0L);
        ctx->SetS32(2, (int)(ctx->GetS32(18) + (int)-1));
        if (!bltz_flag)
        {
            ctx->SetU64(2, (uint)((ctx->GetS64(2) < ctx->GetS64(3)) ? 1 : 0));
            bool bne_flag = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 3 gets the sp+16 byte before the branch, so the rejecting path enters the
            // second test without reloading.
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + (uint)16)));
            if (bne_flag)
            {
                reload_v3 = false;
            }
            else
            {
                // Zero-extending, then shifting left and arithmetically right by 24, sign-extends
                // the byte. For example, 0xFF becomes −1, which fails the negative test below.
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + (uint)1)));
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 24));
                ctx->SetS32(3, (int)(ctx->GetS32(2) >> 24));

                bool bltz_flag2 = (ctx->GetS64(3) < 0L);
                ctx->SetS32(2, (int)(ctx->GetS32(19) + (int)-1));
                if (!bltz_flag2)
                {
                    ctx->SetU64(2, (uint)((ctx->GetS64(2) < ctx->GetS64(3)) ? 1 : 0));
                    bool bne_flag2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + (uint)16)));
                    if (bne_flag2)
                    {
                        reload_v3 = false;
                    }
                    else
                    {
                        // With both bytes in range, sub_001E4758 gets the base-table word and sp.
                        // Register 2 comes back as an address whose byte is masked with 16.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 0xFFFFA6A0u)));
                        ctx->SetU64(31, 3252384ul);
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_001E4758(ctx, ram);

                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2))));
                        ctx->SetU64(3, (uint)(ctx->GetU64(3) & (ulong)16));
                        bool bne_flag3 = !(ctx->GetU64(3) == ctx->GetU64(0));
                        // Register 4 is set to sp+16 on both outcomes, so either exit can pass it
                        // to sub_00248BE0 first.
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (bne_flag3) take_first_tail = true;
                    }
                }
            }
        }

        // Second test, reached when the sp pair failed a bound or its byte lacked bit 0x10. It
        // applies the same checks to the pair at sp+16 and sp+17.
        if (!take_first_tail)
        {
            if (reload_v3)
                ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + (uint)16)));

            bool neg_flag = (ctx->GetS64(3) < 0L);
            ctx->SetS32(2, (int)(ctx->GetS32(18) + (int)-1));
            if (!neg_flag)
            {
                ctx->SetU64(2, (uint)((ctx->GetS64(2) < ctx->GetS64(3)) ? 1 : 0));
                bool bne_flag = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (bne_flag)
                {
                    skip_a0_move = true;
                }
                else
                {
                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + (uint)17)));
                    bool bltz_flag3 = (ctx->GetS64(3) < 0L);
                    ctx->SetS32(2, (int)(ctx->GetS32(19) + (int)-1));
                    if (bltz_flag3)
                    {
                        skip_a0_move = true;
                    }
                    else
                    {
                        ctx->SetU64(2, (uint)((ctx->GetS64(2) < ctx->GetS64(3)) ? 1 : 0));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            skip_a0_move = true;
                        }
                        else
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 0xFFFFA6A0u)));
                            ctx->SetU64(31, 3252460ul);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_001E4758(ctx, ram);

                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2))));
                            ctx->SetU64(3, (uint)(ctx->GetU64(3) & (ulong)16));
                            bool beq_flag = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            if (!beq_flag) take_first_tail = true;
                        }
                    }
                }
            }
        }

        // Both exits call sub_00248BE0 with a1 = 2, first on sp+16 and then on sp. They differ
        // only in register 2: 1 here versus 0 below.
        if (take_first_tail)
        {
            ctx->SetU64(31, 3252484ul);
            ctx->SetS32(5, (int)2);
            sub_00248BE0(ctx, ram);

            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 3252496ul);
            ctx->SetS32(5, (int)2);
            sub_00248BE0(ctx, ram);

            ctx->SetS32(2, (int)1);
        }
        else
        {
            // Every path that sets skip_a0_move has already copied sp+16 into register 4.
            if (!skip_a0_move)
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));

            ctx->SetU64(31, 3252516ul);
            ctx->SetS32(5, (int)2);
            sub_00248BE0(ctx, ram);

            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 3252528ul);
            ctx->SetS32(5, (int)2);
            sub_00248BE0(ctx, ram);

            // Returns 0, since zero + zero is written to register 2.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }

        // Reloads the saved registers from the same offsets and releases the frame before register
        // 31 goes to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)112)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)96)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)80)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)64)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)48)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)32)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes a count through the pointer in register 4 and leaves a float in F0. Registers 16–23,
    /// 30 and 31 and F20 are saved and restored.
    /// </summary>
    public static unsafe void sub_0031A158(
        CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(3252568u, ctx, ram)) return;

        // 224-byte frame: vector saves sit at 64–192, register 31 at 48 and F20's bits at 208.
        // Offsets 0–36 are scratch words passed to helpers.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-224));
        ctx->SetS32(2, (int)0x510000);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)128), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)176), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)80), ctx->GetVec(23));
        // Register 17 starts at 0 and counts qualifying entries in the first loop, and register 23
        // keeps the output pointer from register 4.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)192), ctx->GetVec(16));
        ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)160), ctx->GetVec(18));
        ctx->SetS32(4, (int)(ctx->GetS32(29) + (int)16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)144), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)112), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)96), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)64), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)48), ctx->GetU64(31));
        // F20 is saved because it is overwritten with the first scaled value. It is restored only
        // after its last use in the final Max.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)208), (uint)ctx->GetFpuBits(20));
        // Register 20 holds the word at base 0x510000 + 0xFFFFA698. Its +4 and +8 fields are
        // passed to helpers in both loops.
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xFFFFA698u)));

        ctx->SetU64(31, 3252644ul);
        // sub_0017BF68 fills sp+16 from field +8, and the result is copied to sp+24, the word the
        // first loop advances.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + (uint)8)));
        sub_0017BF68(ctx, ram);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)16)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)24), (uint)ctx->GetU32(3));
        // Fixed scratch addresses are kept in registers so every pass can pass them directly: 18 =
        // sp+24, 19 = sp+28, 16 = sp+32, 22 = sp+36. Register 30 holds base 0x4a0000.
        ctx->SetS32(19, (int)(ctx->GetS32(29) + (int)28));
        ctx->SetS32(18, (int)(ctx->GetS32(29) + (int)24));
        ctx->SetS32(16, (int)(ctx->GetS32(29) + (int)32));
        ctx->SetS32(22, (int)(ctx->GetS32(29) + (int)36));
        ctx->SetS32(30, (int)0x4a0000);

        while (true)
        {
            // Each pass refreshes sp+28 from field +4 through sub_0017BF68 and stops when that
            // word equals sp+24. Register 21 keeps the field +4 address for the second loop.
            ctx->SetS32(5, (int)(ctx->GetS32(20) + (int)4));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 3252748ul);
            ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
            sub_0017BF68(ctx, ram);

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)24)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)28)));
            bool bne_flag = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(4, (int)(ctx->GetS32(29) + (int)20));
            if (!bne_flag) break;

            ctx->SetU64(31, 3252688ul);
            // The sp+24 word is copied to sp+20 and sub_0017BEC0 is called on that copy. The word
            // at its result +4 is an entry whose +60 word gates the test.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)20), (uint)ctx->GetU32(3));
            sub_0017BEC0(ctx, ram);

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)4)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)60)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(31, 3252712ul);
                // sub_001BA7E8 runs only when the +60 word is nonzero, and register 17 rises by
                // one only when it returns 0. The increment is computed first and kept only on
                // that result.
                sub_001BA7E8(ctx, ram);

                ctx->SetS32(3, (int)(ctx->GetS32(17) + (int)1));
                if (ctx->GetU64(2) == 0ul)
                    ctx->SetU64(17, ctx->GetU64(3));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            }

            ctx->SetU64(31, 3252732ul);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // sub_0017BF78 is called on sp+24 with a1 = 0 on every non-exiting pass, including
            // passes that skipped the entry.
            sub_0017BF78(ctx, ram);
        }

        // CvtSW converts the count as signed, and the product with the constant built from
        // 0x3d4c0000 | 52429 goes into F20.
        ctx->SetFpuBits(1, (uint)ctx->GetU32(17));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->SetS32(1, (int)0x3d4c0000);
        ctx->SetU64(1, (uint)(ctx->GetU64(1) | (ulong)52429));
        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
        // The count is stored through the saved register 4 pointer before register 17 is reset to
        // 0 to track a maximum.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(23)), (uint)ctx->GetU32(17));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3252808ul);
        ctx->F[20] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        // sub_001E5620, sub_001E5630 and sub_001E5640 prepare sp+32, sp and sp+36. The sp+36 word
        // then seeds sp+32, the word the second loop advances.
        sub_001E5620(ctx, ram);

        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + (uint)8)));
        ctx->SetU64(31, 3252820ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_001E5630(ctx, ram);

        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, 3252832ul);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_001E5640(ctx, ram);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)36)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)32), (uint)ctx->GetU32(3));

        while (true)
        {
            // Each pass refreshes sp from field +4 (register 21) and exits when sp matches sp+32.
            // Register 2 gets max & 0xFFFF before the test, so the value is ready when the loop
            // ends.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 3252936ul);
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            sub_001E5630(ctx, ram);

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)32)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
            bool bne_flag = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(2, (uint)(ctx->GetU64(17) & (ulong)65535));
            if (!bne_flag) break;

            ctx->SetU64(31, 3252856ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0017BEC0(ctx, ram);

            // The entry at result +4 is checked for zero before its +60 word is read. Both must be
            // nonzero before sub_001BA7E8 runs.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)4)));
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)60)));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 3252888ul);
                    sub_001BA7E8(ctx, ram);

                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 3252904ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0017BEC0(ctx, ram);

                        // When sub_001BA7E8 returns 0, the unsigned 16-bit value at a fresh
                        // sub_0017BEC0 result replaces register 17 if it is larger. Values 5, 3, 9
                        // leave 9.
                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2))));
                        ctx->SetU64(2, (uint)((ctx->GetU64(17) < ctx->GetU64(3)) ? 1 : 0));
                        if (ctx->GetU64(2) != 0ul)
                            ctx->SetU64(17, ctx->GetU64(3));
                    }
                }
            }

            ctx->SetU64(31, 3252924ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // sub_001E5650 is called on sp+32 at the end of every non-exiting pass.
            sub_001E5650(ctx, ram);
        }

        // The masked maximum is at most 65535, so the signed conversion is exact. The product with
        // the constant from 0x3cd20000 | 3361 goes into F3.
        ctx->SetS32(1, (int)0x3cd20000);
        ctx->SetU64(1, (uint)(ctx->GetU64(1) | (ulong)3361));
        ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
        ctx->SetFpuBits(0, (uint)ctx->GetU32(2));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        // The word at base 0x4a0000 + 0xFFFFAA2C is converted as unsigned, and nonnegative values
        // convert directly.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 0xFFFFAA2Cu)));
        bool bltz_flag = (ctx->GetS64(2) < 0L);
        ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        if (!bltz_flag)
        {
            ctx->SetFpuBits(1, (uint)ctx->GetU32(2));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        }
        else
        {
            // With the top bit set, the value is halved with the dropped low bit ORed back,
            // converted, then doubled. For example, 0x80000001 → 0x40000001 → about 1073741824.0 →
            // 2147483648.0; keeping the low bit preserves correct rounding.
            ctx->SetS32(3, (int)((uint)ctx->GetU32(2) >> 1));
            ctx->SetU64(2, (uint)(ctx->GetU64(2) & (ulong)1));
            ctx->SetU64(2, (uint)(ctx->GetU64(2) | ctx->GetU64(3)));
            ctx->SetFpuBits(1, (uint)ctx->GetU32(2));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
        }

        // The product with the constant from 0x3a830000 | 4719 goes into F2. The same unsigned
        // conversion then repeats for the word at base + 0xFFFFAA30.
        ctx->SetS32(1, (int)0x3a830000);
        ctx->SetU64(1, (uint)(ctx->GetU64(1) | (ulong)4719));
        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
        ctx->SetS32(3, (int)0x4a0000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0xFFFFAA30u)));
        bool bltz_flag2 = (ctx->GetS64(2) < 0L);
        ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        if (!bltz_flag2)
        {
            ctx->SetFpuBits(1, (uint)ctx->GetU32(2));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        }
        else
        {
            ctx->SetS32(3, (int)((uint)ctx->GetU32(2) >> 1));
            ctx->SetU64(2, (uint)(ctx->GetU64(2) & (ulong)1));
            ctx->SetU64(2, (uint)(ctx->GetU64(2) | ctx->GetU64(3)));
            ctx->SetFpuBits(1, (uint)ctx->GetU32(2));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
        }

        // The last value is scaled by 0x3b030000 | 4719, then F0 = max(F20, max(F3, max(F2, F0)))
        // is computed between restores. F20 is read before its saved bits are reloaded.
        ctx->SetS32(1, (int)0x3b030000);
        ctx->SetU64(1, (uint)(ctx->GetU64(1) | (ulong)4719));
        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)192)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)176)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)160)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)144)));
        ctx->F[0] = Ps2Float.Max(ctx->F[2], ctx->F[0]);
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)128)));
        ctx->F[0] = Ps2Float.Max(ctx->F[3], ctx->F[0]);
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)112)));
        ctx->F[0] = Ps2Float.Max(ctx->F[20], ctx->F[0]);
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)96)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)80)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)64)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)48)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)208)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)224));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

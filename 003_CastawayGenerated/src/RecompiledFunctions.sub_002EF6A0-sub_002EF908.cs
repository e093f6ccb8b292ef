/*
 * Two methods that run on a register file (ctx) and flat memory (ram) using MIPS register roles:
 * slot 29 is the stack pointer, slots 4 to 7 carry arguments, slot 2 carries results, slot 31 is
 * set before each call and handed to RuntimeDispatcher.OnReturn at the end, and slot 0 is used as
 * zero. Each first lets RuntimeDispatcher.CheckEntry take over the call at its own address, then
 * reserves a stack frame and saves the registers it reuses. Before returning, each restores those
 * registers and releases the frame. sub_002EF6A0 stops with 0 if sub_002EF458 returns 0. Otherwise
 * it builds a pair of values in a stack buffer, optionally turns them about a centre by a quarter
 * or half turn, offsets them and passes the result to an indirect call while a memory flag is set.
 * sub_002EF908 walks a chain of records linked through offset 316, and for each record gets an
 * object from an indirect call and calls sub_0034D498 twice with a flag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes four arguments in registers 4 to 7 and returns in register 2 either 0, when
    /// sub_002EF458 returns 0, or the value sub_002EEF08 returned. Registers 4, 5, 6 and 7 are
    /// copied to 20, 17, 21 and 16 so they survive the calls; 20 and 17 are then read as addresses
    /// of data, and 21 is handed to the same accessors as the stack buffer.
    /// </summary>
    public static void sub_002EF6A0(CpuContext* ctx, byte* ram)
    {
        // CheckEntry is given this method's own address (3077792 is 0x2EF6A0); when it returns
        // true the method ends at once, before any frame is set up.
        if (RuntimeDispatcher.CheckEntry(3077792u, ctx, ram))
        {
            return;
        }

        // Reserves 192 bytes; the saved registers occupy offsets 32 to 191, leaving offsets 0 to
        // 31 for the work areas passed at sp and sp+16.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 176u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 160u, ctx->GetVec(17));
        // Argument copies are interleaved with the saves, but each lands in a register whose old
        // value was already stored, so no caller value is lost.
        ctx->SetU64(16, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 112u, ctx->GetVec(20));
        ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 96u, ctx->GetVec(21));
        ctx->SetU64(20, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 144u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 128u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 80u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 64u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 48u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // The entry value of register 31 was stored at sp+32 just above and is reloaded only in
        // the epilogue, so each call can overwrite it.
        ctx->SetU64(31, 3077856ul);
        ctx->SetU64(21, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        sub_002EF458(ctx, ram);
        // The zero test is captured first; register 6 is then reloaded from its copy in 21 so
        // sub_002EEF08 receives the same third argument as sub_002EF458, and 4, 5 and 7 are
        // reloaded inside the branch for the same reason.
        var cond_2304135u = !(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
        ctx->SetU64(6, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
        if (cond_2304135u)
        {
            ctx->SetU64(7, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 3077888ul);
            ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
            sub_002EEF08(ctx, ram);
            // Register 18 keeps only bits 1 and 2 of the fourth argument, so it is 0, 2, 4 or 6;
            // this picks the transform applied further down.
            ctx->SetU64(18, (ulong)(ctx->GetU64(16) & 6ul));
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 3077904ul);
            // The result of sub_002EEF08 is parked in register 30, which was saved on entry, and
            // becomes this method's return value at the end of the branch.
            ctx->SetU64(30, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            // sub_00248AC0 is given the buffer at sp; every later accessor call with register 4
            // equal to sp works on this same buffer.
            sub_00248AC0(ctx, ram);
            // The word at +68 of the second argument is halved with rounding toward zero: adding
            // the sign bit before the arithmetic shift turns -7 into -6 and then -3, where a bare
            // shift would give -4; 7 gives 3. The word at +324 of the object whose address is
            // stored at the first argument is added before the sum goes to sub_00248DE8.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 68u));
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20)));
            ctx->SetS32(2, (int)ctx->GetU32(5) >>> 31);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 324u));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(2)));
            ctx->SetS32(5, (int)((int)ctx->GetS32(5) >> 1));
            ctx->SetU64(31, 3077940ul);
            ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(3)));
            sub_00248DE8(ctx, ram);
            // Same steps for the word at +72 and the word at +328, passed to sub_00248DF8; the
            // object address is read again from the first argument instead of reused from register
            // 6.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 72u));
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20)));
            ctx->SetS32(2, (int)ctx->GetU32(5) >>> 31);
            ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(2)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 328u));
            ctx->SetS32(5, (int)((int)ctx->GetS32(5) >> 1));
            ctx->SetU64(31, 3077976ul);
            ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(3)));
            sub_00248DF8(ctx, ram);
            // Registers 4 and 5 get the +72 and +68 words whichever way the test goes; only the
            // turning branch uses them.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 72u));
            ctx->SetU64(23, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            var cond_2304231u = !(ctx->GetU64(18) == (ulong)(ctx->GetU64(0)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 68u));
            // With neither bit set, the values read back by sub_00248DB8 and sub_00248DC0 are
            // passed unchanged to sub_00248DE8 and sub_00248DF8.
            if (!(cond_2304231u))
            {
                ctx->SetU64(31, 3078000ul);
                ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                sub_00248DB8(ctx, ram);
                ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(31, 3078012ul);
                ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                sub_00248DE8(ctx, ram);
                ctx->SetU64(31, 3078020ul);
                ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                sub_00248DC0(ctx, ram);
                ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(31, 3078032ul);
                ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                sub_00248DF8(ctx, ram);
            }
            else
            {
                // Turning branch: register 19 becomes c1, half the +68 word, and register 22
                // becomes c2, half the +72 word, both rounded toward zero. Register 16 then gets
                // d1, the sub_00248DB8 value minus c1, and register 3 gets d2, the sub_00248DC0
                // value minus c2.
                ctx->SetS32(2, (int)ctx->GetU32(5) >>> 31);
                ctx->SetS32(3, (int)ctx->GetU32(4) >>> 31);
                ctx->SetS32(3, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
                ctx->SetS32(2, (int)(ctx->GetS32(5) + ctx->GetS32(2)));
                ctx->SetS32(22, (int)((int)ctx->GetS32(3) >> 1));
                ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetS32(19, (int)((int)ctx->GetS32(2) >> 1));
                ctx->SetU64(31, 3078076ul);
                ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00248DB8(ctx, ram);
                ctx->SetS32(16, (int)(ctx->GetS32(2) - ctx->GetS32(19)));
                ctx->SetU64(31, 3078088ul);
                ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                sub_00248DC0(ctx, ram);
                ctx->SetS32(3, (int)(ctx->GetS32(2) - ctx->GetS32(22)));
                // Registers 5 and 17 start at 0 and each case fills them. Case 4 gives (c1 - d1,
                // c2 - d2), a half turn about the centre. Case 2 gives (c1 - d2, c2 + d1) and case
                // 6 gives (c1 + d2, c2 - d1), quarter turns in opposite directions.
                ctx->SetS32(2, 4);
                var cond_2304178u = ctx->GetU64(18) == (ulong)(ctx->GetU64(2));
                ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                if (cond_2304178u)
                {
                    // Case 4, with c1 = 100, c2 = 50 and read-back values 130 and 60: d1 = 30 and
                    // d2 = 10, so the results are 70 and 40.
                    ctx->SetS32(5, (int)(ctx->GetS32(0) - ctx->GetS32(16)));
                    ctx->SetS32(17, (int)(ctx->GetS32(0) - ctx->GetS32(3)));
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(19)));
                }
                else
                {
                    // Values below 5 other than 4 go to the case-2 test and the rest to the case-6
                    // test; register 2 is overwritten with the case constant after the comparison
                    // was captured.
                    ctx->SetU64(2, (ulong)((ctx->GetU64(18) < 5ul) ? 1 : 0));
                    var cond_2304186u = ctx->GetU64(2) == (ulong)(ctx->GetU64(0));
                    ctx->SetS32(2, 2);
                    if (!(cond_2304186u))
                    {
                        if (ctx->GetU64(18) == (ulong)(ctx->GetU64(2)))
                        {
                            // Case 2 with the numbers above: 100 - 10 = 90 and 50 + 30 = 80.
                            ctx->SetS32(5, (int)(ctx->GetS32(0) - ctx->GetS32(3)));
                            ctx->SetU64(17, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(19)));
                        }
                        else
                        {
                            // When the constant does not match, the first value is just c1 and
                            // register 17 stays 0, so the second value is just c2.
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(19)));
                        }
                    }
                    else
                    {
                        ctx->SetS32(2, 6);
                        if (ctx->GetU64(18) == (ulong)(ctx->GetU64(2)))
                        {
                            // Case 6 with the same numbers: 100 + 10 = 110 and 50 - 30 = 20.
                            ctx->SetU64(5, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
                            ctx->SetS32(17, (int)(ctx->GetS32(0) - ctx->GetS32(16)));
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(19)));
                        }
                        else
                        {
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(19)));
                        }
                    }
                }
                ctx->SetU64(31, 3078184ul);
                ctx->SetU64(4, (ulong)(ctx->GetU64(23) + ctx->GetU64(0)));
                sub_00248DE8(ctx, ram);
                // Register 17 holds only the offset from the centre; c2 in register 22 is added
                // here.
                ctx->SetS32(5, (int)(ctx->GetS32(17) + ctx->GetS32(22)));
                ctx->SetU64(31, 3078196ul);
                ctx->SetU64(4, (ulong)(ctx->GetU64(23) + ctx->GetU64(0)));
                sub_00248DF8(ctx, ram);
            }
            // After either branch, each value read back from the stack buffer is increased by the
            // matching value read from the buffer given as third argument (register 21). The sums
            // are passed to sub_00248DE8 and sub_00248DF8.
            ctx->SetU64(31, 3078204ul);
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            sub_00248DB8(ctx, ram);
            ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 3078216ul);
            ctx->SetU64(4, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
            sub_00248DB8(ctx, ram);
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 3078228ul);
            ctx->SetS32(5, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
            sub_00248DE8(ctx, ram);
            ctx->SetU64(31, 3078236ul);
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            sub_00248DC0(ctx, ram);
            ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 3078248ul);
            ctx->SetU64(4, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
            sub_00248DC0(ctx, ram);
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 3078260ul);
            ctx->SetS32(5, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
            sub_00248DF8(ctx, ram);
            // sub_00248D78 receives the area at sp+16 in register 4 and the stack buffer in
            // register 5; sp+16 is then the second argument of the indirect call.
            ctx->SetS32(17, (int)(ctx->GetS32(29) + 16));
            ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 3078276ul);
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_00248D78(ctx, ram);
            // Register 16 keeps the fixed address 5308416 + 19376 + 4. Its word at +44 is set to 1
            // just before the indirect call and to 0 right after it, so it reads 1 for the
            // duration of that call.
            ctx->SetS32(16, (int)(5308416));
            ctx->SetS32(2, 1);
            ctx->SetS32(16, (int)(ctx->GetS32(16) + 19376));
            ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(16, (int)(ctx->GetS32(16) + 4));
            ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 44u, (uint)ctx->GetU32(2));
            ctx->SetS32(6, 1);
            ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            // The call target is found through the object at the first argument. Its word at +80
            // points to a record whose sign-extended halfword at +312 is added to the object
            // address to form register 4, and whose word at +316 is the address called. Registers
            // 5 to 8 carry sp+16, 1, 0 and 0.
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(9) + 80u));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 312u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 316u));
            var t0u = ctx->GetU32(3);
            ctx->SetU64(31, 3078336ul);
            ctx->SetS32(4, (int)(ctx->GetS32(9) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t0u, ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 44u, (uint)ctx->GetU32(0));
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 3078352ul);
            ctx->SetS32(5, 2);
            // sub_00248BE0 is called on the stack buffer with 2 before the saved result of
            // sub_002EEF08 is moved into register 2.
            sub_00248BE0(ctx, ram);
            ctx->SetU64(2, (ulong)(ctx->GetU64(30) + ctx->GetU64(0)));
        }
        else
        {
            // sub_002EF458 returned 0, so the method returns 0 without calling anything else.
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // Restores every saved register from the offsets used on entry, frees the 192 bytes and
        // hands the restored register 31 to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 176u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 160u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 144u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 128u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 112u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 96u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 80u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 16 gets the third argument, the first record of the chain, 21 the fourth argument,
    /// used as a flag, and 23 the second argument. The first argument is used only for the word at
    /// its +4, which is passed with the fourth argument to sub_00153B50 when nonzero.
    /// </summary>
    public static void sub_002EF908(CpuContext* ctx, byte* ram)
    {
        // CheckEntry is given this method's own address (3078408 is 0x2EF908) and may end the call
        // before a frame exists.
        if (RuntimeDispatcher.CheckEntry(3078408u, ctx, ram))
        {
            return;
        }

        // Reserves 176 bytes and saves registers 16 to 23 and 31; register 30 is not touched here,
        // so it is not saved.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 160u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 80u, ctx->GetVec(21));
        ctx->SetU64(16, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 48u, ctx->GetVec(23));
        ctx->SetU64(21, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 112u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 64u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // Register 4 is replaced by the word at +4 of the first argument; its zero test is
        // captured before register 23 takes the second argument.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 4u));
        var cond_23049bbu = ctx->GetU64(4) == (ulong)(ctx->GetU64(0));
        ctx->SetU64(23, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        if (!(cond_23049bbu))
        {
            ctx->SetU64(31, 3078476ul);
            ctx->SetU64(5, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
            sub_00153B50(ctx, ram);
        }
        // The chain starts at the record stored at +320 of the third argument, or at the third
        // argument itself when that word is 0; a start of 0 skips the loop.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 320u));
        ctx->SetS32(2, (int)(5308416));
        ctx->SetU64(18, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        if (ctx->GetU64(3) != 0)
        {
            ctx->SetU64(18, (ulong)ctx->GetU64(3));
        }
        var cond_23049cbu = ctx->GetU64(18) == (ulong)(ctx->GetU64(0));
        // Adding 4294944416 to 5308416 wraps in 32-bit arithmetic to 5308416 - 22880, so register
        // 20 is the word at 5285536; its +16, +20 and +32 words serve as two limits and a table
        // record in the loop.
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 4294944416u));
        if (!(cond_23049cbu))
        {
            // Register 19 points at the second work area (sp+16), register 22 holds 1, and
            // register 17 starts each pass as the fourth argument.
            ctx->SetS32(19, (int)(ctx->GetS32(29) + 16));
            ctx->SetS32(22, 1);
            ctx->SetU64(17, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
            bool cond_2304befu;
            do
            {
                // A nonzero register 17 is used as the flag directly, and only the node's +80
                // record is fetched.
                var cond_23049f0u = ctx->GetU64(17) == (ulong)(ctx->GetU64(0));
                if (!(cond_23049f0u))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 80u));
                }
                else
                {
                    // Otherwise the flag is computed. The node's words at +336 and +340 are passed
                    // with 0 to sub_00248B20 on sp+16. Then sub_00248D10 gets sp, the second
                    // argument and sp+16, and sub_00248BE0 gets sp+16 and 2.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 336u));
                    ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 340u));
                    ctx->SetU64(31, 3078540ul);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                    sub_00248B20(ctx, ram);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(23) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3078556ul);
                    ctx->SetU64(6, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                    sub_00248D10(ctx, ram);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3078568ul);
                    ctx->SetS32(5, 2);
                    sub_00248BE0(ctx, ram);
                    // The signed bytes b0 at sp and b1 at sp+1 are range-checked. Register 2 ends
                    // 0 only when 0 < b0 < limit1 - 1 and 0 < b1 < limit2 - 1, with the limits
                    // being the words at +16 and +20 of register 20; otherwise it ends 1. For
                    // limits 10 and 8, bytes 3 and 6 pass, while 3 and 7 fail because 7 is not
                    // below 7.
                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(29)));
                    var cond_2304a44u = ctx->GetS64(3) <= 0;
                    ctx->SetS32(2, 1);
                    if (!(cond_2304a44u))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 16u));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(2)) ? 1 : 0));
                        var cond_2304a64u = ctx->GetU64(2) == (ulong)(ctx->GetU64(0));
                        // The byte is loaded unsigned after the comparison was captured; the
                        // shifts by 24 below make it signed.
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(29) + 1u));
                        if (!(cond_2304a64u))
                        {
                            ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 24));
                            ctx->SetS32(3, (int)((int)ctx->GetS32(2) >> 24));
                            var cond_2304a80u = ctx->GetS64(3) <= 0;
                            ctx->SetS32(2, 1);
                            if (!(cond_2304a80u))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 20u));
                                ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
                                ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(2)) ? 1 : 0));
                                var cond_2304a9cu = !(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
                                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                                if (!(cond_2304a9cu))
                                {
                                    ctx->SetS32(2, 1);
                                }
                            }
                        }
                        else
                        {
                            ctx->SetS32(2, 1);
                        }
                    }
                    var cond_2304a8du = !(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                    if (!(cond_2304a8du))
                    {
                        ctx->SetU64(31, 3078656ul);
                        // In range: the word at +12 of the record at register 20's +32 is a table
                        // of word pointers indexed by the sub_00248DB8 result times 4, so index 3
                        // reads table + 12. The sub_00248DC0 result is added to the fetched
                        // pointer, and the byte there is read.
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(20) + 32u));
                        sub_00248DB8(ctx, ram);
                        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(31, 3078668ul);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                        sub_00248DC0(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + 12u));
                        ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(3)));
                        // Register 5 becomes 1 only when bit 0 of that byte is set and bits 5 and
                        // 7 (mask 160) are clear.
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) & 1ul));
                        var cond_2304ad0u = ctx->GetU64(2) == (ulong)(ctx->GetU64(0));
                        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!(cond_2304ad0u))
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) & 160ul));
                            ctx->SetU64(5, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
                            if (ctx->GetU64(2) != 0)
                            {
                                ctx->SetU64(5, (ulong)(ctx->GetU64(0)));
                            }
                        }
                        // This branch is reached only when register 21 is 0, so register 17 ends
                        // as 1 for a qualifying byte and 0 otherwise; an out-of-range pair leaves
                        // it at 0.
                        ctx->SetU64(17, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
                        if (ctx->GetU64(5) == 0)
                        {
                            ctx->SetU64(17, (ulong)ctx->GetU64(21));
                        }
                        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                    }
                    // On either range outcome sub_00248BE0 is called with the buffer at sp and 2,
                    // and then the node's +80 record is fetched as in the other branch.
                    ctx->SetU64(31, 3078736ul);
                    ctx->SetS32(5, 2);
                    sub_00248BE0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 80u));
                }
                // The node address plus the sign-extended halfword at +176 of its +80 record
                // becomes register 4, and the word at +180 is the call target; the result in
                // register 2 is kept in register 16.
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 176u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 180u));
                var t0u = ctx->GetU32(2);
                ctx->SetU64(31, 3078756ul);
                ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(t0u, ctx, ram);
                ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(5, 2);
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 3078776ul);
                ctx->SetU64(6, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                // sub_0034D498 gets the call result with 2 and the flag, then with 4 and the flag
                // with bit 0 flipped; a flag of 1 gives 1 then 0, and a flag of 0 gives 0 then 1.
                sub_0034D498(ctx, ram);
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(6, (ulong)(ctx->GetU64(17) ^ 1ul));
                ctx->SetU64(31, 3078792ul);
                ctx->SetS32(5, 4);
                sub_0034D498(ctx, ram);
                // The next node is the word at +316 of the current one, and the loop ends when it
                // is 0; register 17 is reset to the fourth argument for the next pass.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 316u));
                cond_2304befu = !(ctx->GetU64(18) == (ulong)(ctx->GetU64(0)));
                ctx->SetU64(17, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
            }
            while (cond_2304befu);
        }
        // Restores registers 16 to 23 and 31 from their save slots, frees the 176 bytes and passes
        // register 31 to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 160u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

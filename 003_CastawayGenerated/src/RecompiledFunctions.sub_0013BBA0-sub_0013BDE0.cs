/*
 * Two routines work on a CPU register context and a flat memory image using MIPS register
 * conventions: register 29 is the stack pointer, 31 the return address, 4 to 7 the arguments, 2
 * the result and 0 reads as zero. Each routine first lets RuntimeDispatcher.CheckEntry end it
 * early. It then saves the registers it overwrites into a stack frame, and finishes by restoring
 * them and passing the saved return address to RuntimeDispatcher.OnReturn. sub_0013BBA0 takes an
 * object in register 4, derives a flag and a threshold, walks a table of 24-byte records and
 * returns a count. sub_0013BDE0 takes an object in register 4 and, when a byte limit allows,
 * builds a byte string on its stack from two zero-terminated 16-bit arrays. Every callee receives
 * its inputs and returns its result through ctx registers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Expects an object address in register 4 and leaves its result in register 2: the low byte of
    /// the count of accepted records when the loop stops early, otherwise zero.
    /// </summary>
    public static unsafe void sub_0013BBA0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, nothing else runs, not even the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x0013BBA0, ctx, ram)) return;
        // The 160-byte frame holds the return address at offset 0 and nine 128-bit register saves
        // at 16 to 144; the epilogue reads them back from the same offsets.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -160));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        // Register 19 keeps the object pointer for the whole routine because register 4 is reused
        // for every call's arguments.
        ctx->SetU64(19, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // The word at offset 0 of the object selects which of two calls produces the value kept in
        // register 16.
        ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
        {
            // The zero test uses the loaded word before 136 is added, and the addition happens on
            // both paths; only the nonzero path uses the sum as its argument.
            bool cond = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 136));
            if (cond) goto L_1;
        }
        ctx->SetU64(31, 0x0013BBE4);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // Called with the first word plus 136 and a zero second argument; its result goes to
        // register 16.
        sub_001249A0(ctx, ram);
        {
            bool cond = 1 != 0;
            ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            if (cond) goto L_2;
        }
        // Reached only from inside the record loop when the record index equals the byte at object
        // offset 24; it returns the running count masked to 8 bits and skips the final call on
        // register 18.
        L_0: ;
        {
            bool cond = 1 != 0;
            ctx->SetU64(2, (ulong)(ctx->GetU64(21) & 0xFF));
            if (cond) goto L_5;
        }
        L_1: ;
        // Zero first word: the argument becomes the object address plus 30 instead.
        ctx->SetS32(4, (int)(ctx->GetS32(19) + 30));
        ctx->SetU64(31, 0x0013BC00);
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_0014A050(ctx, ram);
        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        L_2: ;
        // Register 3 is set to a fixed address whose words at +76 and +72 decide whether
        // sub_0027BD20 is consulted.
        ctx->SetS32(3, (int)(5308416));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 19376));
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
        {
            bool cond = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 22 is the flag used through the rest of the routine; it starts at zero on
            // every path.
            ctx->SetU64(22, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!cond)
            {
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 72));
                // When both words are zero the lookup is skipped and the flag stays zero.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32));
                    goto L_3;
                }
            }
        }
        ctx->SetS32(4, (int)(4915200));
        ctx->SetU64(31, 0x0013BC30);
        ctx->SetS32(4, (int)(ctx->GetS32(4) + -28696));
        // Register 3 receives this call's result, which is then sorted into ranges to set the
        // flag.
        sub_0027BD20(ctx, ram);
        ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        {
            // Resulting flag by value: 0 sets it to 1; negative leaves 0; 1 to 5 leave 0; 6 to 9
            // set 1; 10 and above leave 0. For example, 7 passes the checks for negative and below
            // 10, fails the check for below 6, and sets the flag.
            bool cond = ctx->GetU64(3) == ctx->GetU64(0);
            if (cond)
            {
                ctx->SetS32(22, (int)(1));
            }
            else
            {
                bool cond2 = ctx->GetS64(3) < 0;
                ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 10) ? 1 : 0));
                if (!cond2)
                {
                    bool cond3 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 6) ? 1 : 0));
                    if (!cond3)
                    {
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32));
                            goto L_3;
                        }
                        ctx->SetS32(22, (int)(1));
                    }
                }
            }
        }
        // On every path register 3 ends as the word at object offset 32, the address of a table of
        // call entries.
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32));
        L_3: ;
        ctx->SetU64(23, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // Each call entry is a signed 16-bit offset followed by a function address; the offset is
        // added to the object address to form register 4, and the address is called through the
        // dispatcher.
        ctx->SetS32(4, (int)(int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104));
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108));
        var r_49 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0013BC70);
        ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(r_49, ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0013BC7C);
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        // Combines the entry's result with the value kept in register 16; the result, kept in
        // register 18, is a second object whose own table at offset 32 is used below.
        sub_001371F8(ctx, ram);
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32));
        ctx->SetU64(18, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)(int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 208));
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 212));
        var r_63 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0013BC94);
        ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
        // The result of the entry at 208 becomes register 20, the number of records to visit.
        RuntimeDispatcher.CallIndirect(r_63, ctx, ram);
        {
            // Only when the flag is zero is a threshold looked up; otherwise register 23 stays
            // zero.
            bool cond = !(ctx->GetU64(22) == ctx->GetU64(0));
            ctx->SetU64(20, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            if (!cond)
            {
                ctx->SetS32(4, (int)(4915200));
                ctx->SetU64(31, 0x0013BCA8);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + -26464));
                sub_0027BD20(ctx, ram);
                ctx->SetS32(3, (int)(5308416));
                ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0013BCB8);
                ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)-22868)));
                // Called with a word read from a fixed address and the earlier sub_0027BD20
                // result; a nonzero result is an address whose signed halfword at +136 becomes the
                // threshold.
                sub_00251578(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(23, (int)(int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 136));
                }
            }
        }
        // Register 21 counts accepted records and register 17 is the record index; both start at
        // zero.
        ctx->SetU64(21, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        {
            bool cond = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!cond)
            {
                // Register 30 holds the multiplier 100 used for the threshold check; register 2
                // holds the record size 24 for the index multiply.
                ctx->SetS32(30, (int)(100));
                ctx->SetS32(2, (int)(24));
                bool loop;
                do
                {
                    ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
                    // The product is also written to LO and HI, as the multiply instruction does,
                    // so later code reading them sees the same values.
                    var r_87 = (long)ctx->GetS32(17) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)r_87;
                    ctx->HI = (ulong)(int)(r_87 >> 32);
                    ctx->SetS32(5, (int)(int)r_87);
                    ctx->SetS32(6, (int)(10));
                    ctx->SetS32(2, (int)(4915200));
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + -27720));
                    ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                    // Register 16 now points at record number index in the array whose base is the
                    // first word of the block at object offset 8; record 3, for example, is at
                    // base plus 72.
                    ctx->SetS32(16, (int)(ctx->GetS32(2) + ctx->GetS32(5)));
                    ctx->SetU64(31, 0x0013BCFC);
                    ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                    // Called with a fixed address, the record's first word and 10; a zero result
                    // skips the record without counting it.
                    sub_0047CBB0(ctx, ram);
                    bool cond2 = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 2 gets index plus 1 before the branch, so every path that skips to
                    // the loop tail advances the index.
                    ctx->SetS32(2, (int)(ctx->GetS32(17) + 1));
                    if (!cond2)
                    {
                        if (!(ctx->GetU64(22) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32));
                        }
                        else
                        {
                            // With the flag clear, bits 8 to 11 of the record's word at +12 are
                            // scaled by 100: a word of 0x305 gives 3 and then 300, so a threshold
                            // of 250 skips the record while a threshold of 300 keeps it.
                            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                            ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 0xF00));
                            ctx->SetS32(2, (int)((int)((uint)ctx->GetS32(2) >> 8)));
                            var r_104 = (long)ctx->GetS32(2) * (long)ctx->GetS32(30);
                            ctx->LO = (ulong)(int)r_104;
                            ctx->HI = (ulong)(int)(r_104 >> 32);
                            ctx->SetS32(2, (int)(int)r_104);
                            // Signed comparison: the record is skipped when the threshold is below
                            // the scaled value.
                            ctx->SetU64(2, (ulong)((ctx->GetS64(23) < ctx->GetS64(2)) ? 1 : 0));
                            bool cond3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(2, (int)(ctx->GetS32(17) + 1));
                            if (cond3) goto L_4;
                            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32));
                        }
                        // The record index goes in register 5 as the second argument to the entry
                        // at 96 of register 18's table.
                        ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetS32(4, (int)(int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96));
                        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100));
                        var r_121 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x0013BD40);
                        ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(r_121, ctx, ram);
                        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32));
                        ctx->SetS32(4, (int)(int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 440));
                        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 444));
                        var r_127 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x0013BD54);
                        ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                        // The result of this call is not used; register 2 is reloaded right after.
                        RuntimeDispatcher.CallIndirect(r_127, ctx, ram);
                        if (!(ctx->GetU64(22) == ctx->GetU64(0)))
                        {
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 24));
                        }
                        else
                        {
                            // With the flag clear, the record is skipped when the first object's
                            // byte at +27 is less than the second object's byte at +27.
                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 27));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 27));
                            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1 : 0));
                            bool cond3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(2, (int)(ctx->GetS32(17) + 1));
                            if (cond3) goto L_4;
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 24));
                        }
                        // The index compared here is the value before the increment, so when it
                        // equals the byte at +24 the routine returns without counting the current
                        // record.
                        bool cond4 = ctx->GetU64(17) == ctx->GetU64(2);
                        ctx->SetS32(2, (int)(ctx->GetS32(17) + 1));
                        if (cond4) goto L_0;
                        // Only records that pass every check and do not trigger the early return
                        // are counted.
                        ctx->SetS32(21, (int)(ctx->GetS32(21) + 1));
                    }
                L_4: ;
                    // The index is masked to 8 bits and compared unsigned against the record
                    // count, so the loop runs while the masked index is below that count.
                    ctx->SetU64(17, (ulong)(ctx->GetU64(2) & 0xFF));
                    ctx->SetU64(3, (ulong)((ctx->GetU64(17) < ctx->GetU64(20)) ? 1 : 0));
                    loop = !(ctx->GetU64(3) == ctx->GetU64(0));
                    // The record size is reloaded because register 2 was used for other values in
                    // the body.
                    ctx->SetS32(2, (int)(24));
                } while (loop);
            }
        }
        {
            // After a full walk, a nonzero register 18 gets one more call through its table entry
            // at 8 with 3 as the second argument.
            bool cond = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetS32(5, (int)(3));
            if (!cond)
            {
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32));
                ctx->SetS32(4, (int)(int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                var r_152 = ctx->GetU32(3);
                ctx->SetU64(31, 0x0013BDAC);
                ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(r_152, ctx, ram);
            }
        }
        // The full-walk path returns zero; only the early exit at L_0 returns the count.
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // Both exits join here, so the saved registers are restored at the same offsets they were
        // written to before the frame is released.
        L_5: ;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 160));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Expects an object address in register 4; uses a 1600-byte frame whose offsets 0 to 511 and
    /// 512 to 1535 are work areas, with saved registers above.
    /// </summary>
    public static unsafe void sub_0013BDE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0013BDE0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -1600));
        // Arguments 1 and 0 are set up for the table entry at 32 that is called first.
        ctx->SetS32(5, (int)(1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1584, ctx->GetVec(16));
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1568, ctx->GetVec(17));
        // Register 16 keeps the object address across all calls.
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1552, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1536, ctx->GetU64(31));
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
        ctx->SetS32(4, (int)(int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
        var r_24 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0013BE14);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        // A zero result from this entry skips all work and goes straight to the epilogue.
        RuntimeDispatcher.CallIndirect(r_24, ctx, ram);
        {
            bool cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!cond)
            {
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
                ctx->SetS32(4, (int)(int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 224));
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 228));
                var r_35 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0013BE30);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                // The result of the entry at 224 is compared against the object's byte at +26;
                // when that byte is smaller, nothing further is done.
                RuntimeDispatcher.CallIndirect(r_35, ctx, ram);
                ctx->SetU64(7, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 26));
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(7)) ? 1 : 0));
                {
                    bool cond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    if (cond2)
                    {
                        // This path restores register 16 itself because L_0 lies past the common
                        // restore of register 16.
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1584));
                        goto L_0;
                    }
                }
                ctx->SetS32(5, (int)(4915200));
                ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 26));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + -21944));
                ctx->SetU64(31, 0x0013BE58);
                ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                // Called with the stack area at offset 0, a fixed address and the byte at +26.
                sub_003D6990(ctx, ram);
                // The word at object offset 0 is the address of two 16-bit arrays, at +0 and +64;
                // when it is zero the string building is skipped but the final table call still
                // happens.
                ctx->SetS32(17, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                {
                    bool cond2 = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetS32(18, (int)(ctx->GetS32(29) + 512));
                    if (!cond2)
                    {
                        ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetS32(6, (int)(1024));
                        ctx->SetU64(31, 0x0013BE74);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                        // Called with the area at offset 512, the area at offset 0 and the size
                        // 1024.
                        sub_0047CD78(ctx, ram);
                        // A zero byte is stored at offset 1535, the last byte of the 1024-byte
                        // area starting at 512.
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1535, (byte)(ctx->GetU32(0)));
                        ctx->SetU64(31, 0x0013BE80);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                        sub_0047CA6C(ctx, ram);
                        // The result of sub_0047CA6C on the area at offset 0 is used as the write
                        // position within the area at 512.
                        ctx->SetS32(5, (int)(ctx->GetS32(18) + ctx->GetS32(2)));
                        ctx->SetS32(3, (int)(ctx->GetS32(17) + 64));
                        ctx->SetS32(2, (int)(32));
                        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        // A byte of value 32 is written before each array's bytes; register 5 is
                        // the running write pointer and advances after every write.
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 0, (byte)(ctx->GetU32(2)));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0));
                        {
                            bool cond3 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
                            if (!cond3)
                            {
                                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                                // Copies one byte per 16-bit element: the byte at the element's
                                // address is written, and the element at the next even address
                                // ends the copy when it is zero.
                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 0));
                                while (true)
                                {
                                    ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));
                                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 2));
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 0, (byte)(ctx->GetU32(2)));
                                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 0));
                                    {
                                        bool cond4 = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
                                        if (cond4) break;
                                    }
                                    // At most 32 elements are copied, which covers the 64 bytes
                                    // between the two arrays; halfwords 0x0041 and 0x0042 followed
                                    // by zero, for example, give the two bytes 0x41 and 0x42.
                                    ctx->SetU64(2, (ulong)((ctx->GetU64(6) < 32) ? 1 : 0));
                                    {
                                        bool cond4 = ctx->GetU64(2) == ctx->GetU64(0);
                                        if (cond4) break;
                                    }
                                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 0));
                                }
                            }
                        }
                        ctx->SetS32(2, (int)(32));
                        // Register 7 is the base of the second array, at the first one's address
                        // plus 64.
                        ctx->SetU64(7, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 0, (byte)(ctx->GetU32(2)));
                        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 64));
                        {
                            bool cond3 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
                            if (!cond3)
                            {
                                // The second copy uses the same rules, computing each element
                                // address as base plus twice the index.
                                ctx->SetS32(2, (int)((uint)ctx->GetU32(6) << 1));
                                bool loop;
                                do
                                {
                                    ctx->SetS32(2, (int)(ctx->GetS32(7) + ctx->GetS32(2)));
                                    ctx->SetS32(6, (int)(ctx->GetS32(6) + 1));
                                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 0));
                                    ctx->SetS32(3, (int)((uint)ctx->GetU32(6) << 1));
                                    ctx->SetS32(3, (int)(ctx->GetS32(7) + ctx->GetS32(3)));
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 0, (byte)(ctx->GetU32(4)));
                                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0));
                                    {
                                        bool cond4 = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
                                        if (cond4) break;
                                    }
                                    ctx->SetU64(2, (ulong)((ctx->GetU64(6) < 32) ? 1 : 0));
                                    loop = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetS32(2, (int)((uint)ctx->GetU32(6) << 1));
                                } while (loop);
                            }
                        }
                        // The string is closed with a byte of value 10 followed by a zero byte;
                        // the zero is written at the following position first.
                        ctx->SetS32(2, (int)(10));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 1, (byte)(ctx->GetU32(0)));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 0, (byte)(ctx->GetU32(2)));
                    }
                }
                // Reached whenever the first two calls allow it, whether or not any string was
                // built: calls the table entry at 440 on the object.
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
                ctx->SetS32(4, (int)(int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 440));
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 444));
                var r_143 = ctx->GetU32(3);
                ctx->SetU64(31, 0x0013BF40);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(r_143, ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1584));
        // Reached both after the full body and from the early exit at the byte-limit check.
        L_0: ;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1568));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1552));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 1536));
        // Releases the 1600-byte frame before the dispatcher receives the restored return address.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 1600));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

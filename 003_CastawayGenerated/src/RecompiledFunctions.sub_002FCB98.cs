/*
 * Runs one routine against an emulated CPU state and RAM: register 29 serves as the stack pointer,
 * registers 4 to 7 carry arguments into each called sub_ routine, and register 2 carries its
 * result back. The routine reserves a 224-byte frame, saves registers 16 to 20 and 31, then walks
 * a chain of calls in which each step runs only if the previous result, or the incoming second
 * argument, is non-zero. On the deepest path it reads a 52-byte record found by sub_00455140,
 * sometimes first passed through sub_002FC7A8 as a stack copy, and writes its fields into the
 * object returned by sub_003E9EA0 before handing that object to sub_003E9798. Each path that gets
 * past CheckEntry restores the saved registers and frame and passes register 31 to
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes raw pointers to the register context and guest RAM; nothing is returned in C#
        /// terms, so all results are left in ctx registers and RAM.
        /// </summary>
        public static unsafe void sub_002FCB98(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true the method exits at once, before the
            // frame is reserved, so none of the saves, calls or the OnReturn step below happen on
            // that path.
            if (RuntimeDispatcher.CheckEntry(0x002FCB98u, ctx, ram)) return;
            // Reserves 224 bytes; the register saves at offsets 128 to 223 and the scratch areas
            // at 0, 16 to 67 and 80 to 123 all live in this frame, and the closing step adds the
            // 224 back.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -224));
            // Registers 16 to 20 are saved as full 128-bit values and restored from the same
            // offsets at the end, because the routine keeps values in them across its calls.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(17));
            // Register 16 takes the second argument (register 5) and register 17 the first
            // (register 4); adding register 0, the MIPS zero register, makes these plain copies.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(20));
            // The zero test on the second argument is taken before the return-address save, but
            // the save happens on both outcomes; a zero second argument skips straight to the
            // restore.
            bool b_1 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(31));
            if (!b_1)
            {
                // Base values for address arithmetic: the read below adds 4294944412u to 5308416,
                // which wraps in 32-bit unsigned math to 5308416 - 23204 = 5285212.
                ctx->SetS32(2, 5308416);
                ctx->SetS32(5, 5046272);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u)));
                // Register 5 becomes 5046272 + 26440 = 5072712, the second argument to
                // sub_00455030.
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 26440));
                // Register 20 holds a word read 1736 bytes past the pointer just loaded; it is the
                // first argument here and again for sub_00455140 later, so it has to survive the
                // calls in between.
                ctx->SetS32(20, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1736u)));
                // Before each call register 31 is set to an address inside this routine, here
                // 3132380, which is 68 bytes past 0x002FCB98 = 3132312; the routine's own exit
                // passes register 31 to OnReturn the same way.
                ctx->SetU64(31, 3132380ul);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                sub_00455030(ctx, ram);
                // The result of sub_00455030 is kept in register 19 for sub_00455140; a zero
                // result ends the routine.
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                if (ctx->GetU64(19) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 3132400ul);
                    // sub_003E9EA0 gets the second argument; its result, held in register 18, is
                    // the object this routine fills and then hands to sub_003E9798, and a zero
                    // result ends the routine.
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003E9EA0(ctx, ram);
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    bool b_2 = ctx->GetU64(18) == ctx->GetU64(0);
                    // Set before the zero test so the read of the next argument can use it:
                    // 4849664 + 4294944488u wraps to 4849664 - 23208 = 4826456.
                    ctx->SetS32(2, 4849664);
                    if (!b_2)
                    {
                        // From here register 16 holds the first argument plus 8, which becomes the
                        // first argument to both sub_003DE7D8 and sub_003D1CB8.
                        ctx->SetS32(16, (int)(ctx->GetS32(17) + 8));
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944488u)));
                        ctx->SetU64(31, 3132428ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003DE7D8(ctx, ram);
                        bool b_3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        // Register 4 gets the register-18 object before the branch; only the zero
                        // branch uses it, as the first argument to sub_003E9798, while the other
                        // branch replaces it with the frame base.
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        if (!b_3)
                        {
                            ctx->SetU64(31, 3132444ul);
                            // When sub_003DE7D8 returns zero, sub_003E9798 is called with a second
                            // argument of 0, and the routine then ends without calling
                            // sub_003504A0.
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_003E9798(ctx, ram);
                        }
                        else
                        {
                            ctx->SetU64(31, 3132460ul);
                            // sub_00350548 gets the frame base; the same base goes to sub_003D1CB8
                            // as its third argument and later, with 2, to sub_003504A0, which runs
                            // on every path after this call.
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_00350548(ctx, ram);
                            ctx->SetS32(3, 4849664);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            // 4849664 + 4294944492u wraps to 4849664 - 23204 = 4826460, the
                            // address read for the second argument of sub_003D1CB8.
                            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944492u)));
                            ctx->SetU64(31, 3132480ul);
                            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_003D1CB8(ctx, ram);
                            // The result of sub_003D1CB8 is kept in register 17 as a signed count:
                            // zero or negative skips the lookup, 1 reads the record directly, and
                            // 2 or more runs sub_002FC7A8 on a copy first.
                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                            bool b_5 = ctx->GetS64(17) <= 0L;
                            // The word at the frame base, read after sub_003D1CB8, is used as an
                            // address: the word it points to is the third argument of
                            // sub_00455140, and it plus 4 is the second argument of sub_002FC7A8.
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                            if (!b_5)
                            {
                                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetU64(31, 3132508ul);
                                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                                sub_00455140(ctx, ram);
                                bool b_6 = ctx->GetU64(2) == ctx->GetU64(0);
                                // Register 16 now holds the record pointer returned by
                                // sub_00455140; a zero result skips the field copy but still
                                // reaches sub_003504A0.
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                if (!b_6)
                                {
                                    // Register 2 becomes 1 when the count is below 2; since the
                                    // count is already known to be positive, this picks out a
                                    // count of exactly 1.
                                    ctx->SetU64(2, (ctx->GetS64(17) < 2L ? (ulong)1 : (ulong)0));
                                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                    {
                                        // With a count of 1 only the float at offset 44 is loaded
                                        // here; the remaining fields are read from the record
                                        // itself further down.
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
                                    }
                                    else
                                    {
                                        // Each LoadDoubleLeft/LoadDoubleRight pair, at address +7
                                        // and +0 in the MIPS left/right manner, moves one 8-byte
                                        // value without needing 8-byte alignment; these four pairs
                                        // copy record bytes 0 to 31 to frame offsets 16 to 47.
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 7u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16));
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 15u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 8u);
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 23u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 16u);
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 31u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 24u);
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 31u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 24u);
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 39u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 32u);
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 47u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 40u);
                                        // Bytes 32 to 47 follow as two more pairs and the word at
                                        // 48 as a plain 32-bit read, so 52 bytes in all land at
                                        // frame offsets 16 to 67.
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 39u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 32u);
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 47u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 40u);
                                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u)));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48u);
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 63u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 56u);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(4));
                                        // sub_002FC7A8 gets the stack copy, the frame-base pointer
                                        // word plus 4, and the count minus one; for a count of 3
                                        // that last argument is 2.
                                        ctx->SetS32(6, (int)(ctx->GetS32(17) + -1));
                                        // Register 16 is pointed at the stack copy, so every later
                                        // read of the record, offset 44 just below and offsets 0
                                        // to 48 afterwards, sees the copy as sub_002FC7A8 left it.
                                        ctx->SetS32(16, (int)(ctx->GetS32(29) + 16));
                                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(31, 3132656ul);
                                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 4));
                                        sub_002FC7A8(ctx, ram);
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
                                    }
                                    // Register 6 points at frame offset 80, and registers 2 and 3
                                    // at 92 and 96, the starts of the areas written by the stores
                                    // and the loop below.
                                    ctx->SetS32(6, (int)(ctx->GetS32(29) + 80));
                                    // 1056964608 and 1065353216 are the single-precision bit
                                    // patterns of 0.5 and 1.0; they reach the FPU registers by way
                                    // of register 1.
                                    ctx->SetS32(1, 1056964608);
                                    ctx->SetFpuBits(2, ctx->GetU32(1));
                                    ctx->SetS32(3, (int)(ctx->GetS32(29) + 96));
                                    // The float at record offset 44 goes to offset 0 of the target
                                    // object and the word at record offset 48 to offset 4.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetFpuBits(0));
                                    ctx->SetS32(2, (int)(ctx->GetS32(29) + 92));
                                    ctx->SetS32(1, 1065353216);
                                    ctx->SetFpuBits(1, ctx->GetU32(1));
                                    ctx->SetS32(4, 3);
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetFpuBits(0));
                                    bool t_7;
                                    do
                                    {
                                        // Register 4 starts at 3 and the test follows the
                                        // decrement, so the loop runs four times (3, 2, 1, 0),
                                        // writing 0.5 at 92, 100, 108, 116 and 1.0 at 96, 104,
                                        // 112, 120 as both pointers step by 8.
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(2));
                                        ctx->SetS32(4, (int)(ctx->GetS32(4) + -1));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(1));
                                        ctx->SetS32(2, (int)(ctx->GetS32(2) + 8));
                                        t_7 = ctx->GetS64(4) >= 0L;
                                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
                                    } while (t_7);
                                    ctx->SetS32(1, 1065353216);
                                    ctx->SetFpuBits(1, ctx->GetU32(1));
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    // Each OR joins an upper half with the low 16 bits 13107 or
                                    // 26214 to form a full 32-bit float pattern; these go to frame
                                    // offsets 88 and 84, and 1.0 goes to offset 80.
                                    ctx->SetS32(1, 1060306944);
                                    ctx->SetU64(1, ctx->GetU64(1) | 13107ul);
                                    ctx->SetFpuBits(0, ctx->GetU32(1));
                                    ctx->SetS32(1, 1063649280);
                                    ctx->SetU64(1, ctx->GetU64(1) | 26214ul);
                                    ctx->SetFpuBits(2, ctx->GetU32(1));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetFpuBits(1));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetFpuBits(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetFpuBits(2));
                                    // Words 0 to 40 of the record, eleven 4-byte values, are
                                    // copied one at a time through the FPU registers into frame
                                    // offsets 80 to 120, in the order 8, 4, 0, then 12 up to 40.
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(0));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(1));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(0));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 92u, ctx->GetFpuBits(1));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(0));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(1));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(0));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 108u, ctx->GetFpuBits(1));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetFpuBits(0));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetFpuBits(1));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetFpuBits(0));
                                    // The 44 bytes at frame offsets 80 to 123 are then copied to
                                    // target-object offsets 20 to 63 as unaligned 8-byte pairs
                                    // plus one final word, after offsets 0 and 4 were written
                                    // earlier.
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 87u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 80u);
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 95u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 88u);
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 103u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 96u);
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 111u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 104u);
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 27u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(18) + 20u);
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(18) + 35u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(18) + 28u);
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 43u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 36u);
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 51u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(18) + 44u);
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 119u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 112u);
                                    ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u)));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 59u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(18) + 52u);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 60u, ctx->GetU32(7));
                                    ctx->SetU64(31, 3132960ul);
                                    // With the object filled, sub_003E9798 gets it with a second
                                    // argument of 1, where the path on which sub_003DE7D8 returns
                                    // zero passes 0.
                                    ctx->SetS32(5, 1);
                                    sub_003E9798(ctx, ram);
                                }
                            }
                            // Reached on every path after sub_00350548, including a non-positive
                            // count or a zero lookup result; sub_003504A0 gets the frame base and
                            // 2.
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 3132972ul);
                            ctx->SetS32(5, 2);
                            sub_003504A0(ctx, ram);
                        }
                    }
                }
            }
            // Restores registers 16 to 20 and 31 from the offsets used at entry, then releases the
            // 224-byte frame; the reads come first because their offsets are taken from register
            // 29.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 224));
            // Passes the restored return address to RuntimeDispatcher.OnReturn, the exit step
            // taken on each path that did not leave through CheckEntry.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

/*
 * Two routines run against an emulated MIPS register file (ctx) and guest memory (ram), each
 * saving the registers it uses on a guest stack frame, working through calls to other routines and
 * returning a value in register 2. sub_00208E08 passes the sub_003BD250 result to sub_003BFC60,
 * then either goes through a constant object and an indirect call, or looks up a word table and
 * hands the entry to sub_00463750; it reports outcomes through the words addressed by registers 8
 * and 7. sub_00209048 checks that sub_003D9878 reproduces a record's word at offset 16, obtains a
 * sub_003BFC60 value the same way, and passes it through one of two routines chosen by the
 * record's first word. Both return the sub_003BFC60 value on success; on some failure paths they
 * first pass it, with a fresh sub_003BD250 result, to sub_003BFF60, and then return 0.
 */
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Function: sub_00208E08 at 0x00208E08
        public static unsafe void sub_00208E08(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the whole body is skipped, including the epilogue and
            // its OnReturn call.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00208E08, ctx, ram)) return;
            
            // Reserves a 176-byte frame on register 29, the MIPS stack pointer; 0xFFFFFF50 is
            // -176, undone by the +176 at the end. Register 0 always reads zero in MIPS, so every
            // "+ GetU64(0)" below is a plain register copy.
            ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xffffff50)));
            // Registers 16-23 and 30 are saved as 128-bit values, and the return address is saved
            // at offset 16, so block_4 can restore them on every exit path.
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
            // Arguments are moved into saved registers so they survive the calls: 4 into 16, 5
            // into 19, 6 into 21, 8 into 22 and 7 into 30. Registers 22 and 30 then serve as
            // addresses of words that receive status values.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
            ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
            ctx->SetU64(22, ctx->GetU64(8) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
            ctx->SetU64(30, ctx->GetU64(7) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            // Register 31 gets a return address before each direct call, matching the value this
            // function restores and hands to OnReturn.
            ctx->SetU64(31, 0x00208e50);
            // Register 23 holds the constant 1, compared with the word at offset 16 of the first
            // argument and stored as a flag later.
            ctx->SetS32(23, 1);
            sub_003BD250(ctx, ram);
            // The sub_003BD250 result is the first argument of sub_003BFC60, with the third
            // argument (register 21) second, 0x40 third and zeros in registers 7 and 8.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(6, 0x40);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00208e68);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFC60(ctx, ram);
            // The status word addressed by register 22 is cleared before any branch, so a path
            // that never sets it leaves 0 there.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(0));
            // Register 18 keeps the sub_003BFC60 result; it is the return value unless a path
            // clears it after handing it to sub_003BFF60.
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // The word at offset 16 of the first argument chooses the path: exactly 1 falls
            // through, any other value jumps to block_3. Register 4 is set to the first argument
            // plus 20 either way and becomes the argument of sub_00262CD8.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
            bool _cond0 = !(ctx->GetU64(2) == ctx->GetU64(23));
            ctx->SetS32(4, (ctx->GetS32(16) + 20));
            if (_cond0) { goto block_3; }
            // Builds 0x5311B0 in two steps (0x530000 + 0x11B0); from here register 16 holds this
            // constant instead of the first argument.
            ctx->SetS32(2, 0x00530000);
            ctx->SetS32(16, (ctx->GetS32(2) + 0x000011b0));
            ctx->SetU64(31, 0x00208e8c);
            // Zeroes the word at the frame base; its address goes to sub_003C6858 in register 5
            // and the word is read back afterward.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            sub_00262CD8(ctx, ram);
            // 0x4C0000 plus the sign-extended 0xFFFF9DC0 (-0x6240) gives 0x4B9DC0 for register 7.
            ctx->SetS32(7, 0x004c0000);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(7, ctx->GetS32(7) + unchecked((int)0xffff9dc0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(8, unchecked((int)0x80000000));
            ctx->SetS32(9, unchecked((int)0x80000000));
            ctx->SetU64(31, 0x00208eb0);
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003C6858(ctx, ram);
            // A zero frame word sends control to the else branch, which passes register 18 to
            // sub_003BFF60 with a new sub_003BD250 result, leaves the status word at 0 and returns
            // 0 through block_4. A nonzero word continues to the indirect call with register 2
            // preset to 0x5B0000.
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (!(ctx->GetU64(5) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, 0x005b0000);
            }
            else
            {
                ctx->SetU64(31, 0x00208ebc);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00208ec8);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (1 != 0) { goto block_4; }
            }
            ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
            // Offset 0xFFFF8674 sign-extends to -0x798C, so the word comes from 0x5B0000 - 0x798C
            // = 0x5A8674 and is kept in register 11.
            ctx->SetS32(11, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(int)0xffff8674)));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(9, 1);
            // The first word of the object in register 11 points to a table; the signed halfword
            // at +112 is added to the object pointer to form the call's first argument, and the
            // word at +116 is the CallIndirect target. Register 5 still holds the nonzero frame
            // word; registers 6-10 carry register 18, the second and third arguments, 1 and 0.
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(11)));
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, unchecked((int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112)));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116));
            var t0_3 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00208f08);
            ctx->SetS32(4, (ctx->GetS32(11) + ctx->GetS32(4)));
            Castaway.Core.RuntimeDispatcher.CallIndirect(t0_3, ctx, ram);
            // The status word becomes 1 only when the indirect call returns a value equal to the
            // third argument (register 21).
            if (ctx->GetU64(2) == ctx->GetU64(21)) { Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(23)); }
            // sub_003DA0A8 gets the 0x5311B0 constant and the frame-word address; afterward the
            // word addressed by register 30 is set to 0 and control joins the shared check at
            // block_5.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00208f1c);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DA0A8(ctx, ram);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(30), ctx->GetU32(0));
            if (1 != 0) { goto block_5; }
            // Reached when the word at offset 16 is not 1; register 17 keeps the result of
            // sub_0020E748 called with the first argument, and its words at 4, 16 and 20 drive the
            // rest of this path.
            block_3:
            ctx->SetU64(31, 0x00208f2c);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0020E748(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
            bool _cond1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 20 gets the word at offset 332 of the first argument. A zero at offset 20
            // of the register 17 object stores 1 at its offset 16 and leaves the status word 0.
            ctx->SetS32(20, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 332));
            if (!_cond1)
            {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(23));
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (1 != 0) { goto block_11; }
            }
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00208f4c);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            // sub_00253200 gets the offset-332 word and the second argument; its result is scaled
            // by 4 to index the word table whose base sits at offset 4 of the register 17 object,
            // so a result of 3 reads base + 12. With a nonzero base, register 23 keeps this scaled
            // index and no longer holds 1.
            sub_00253200(ctx, ram);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            bool _cond2 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, ((int)ctx->GetU32(2) << 2));
            if (!_cond2)
            {
                ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // A zero table entry jumps to block_10 with register 2 = 3, which writes 3 at
                // offset 16 of the register 17 object and leaves the status word 0.
                bool _cond3 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(2, 3);
                if (_cond3) { goto block_10; }
                bool _cond4 = ctx->GetU64(19) == ctx->GetU64(0);
                // Register 16 starts as the third argument and ends as the third argument of
                // sub_00463750.
                ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
                if (!_cond4)
                {
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32));
                    // When the second argument is nonzero and differs from the word at offset 32
                    // of the object reached through offset 4 of register 20, the entry's words at
                    // 4 and 12 are summed; if the sum is smaller (unsigned) it replaces register
                    // 16, and sub_0047C480 is called with register 18, 0 and the third argument.
                    // For example, 0x10 + 0x20 against 0x40 gives 0x30.
                    if (!(ctx->GetU64(19) == ctx->GetU64(3)))
                    {
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
                        ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(2)));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(2) < ctx->GetU64(16) ? 1 : 0));
                        bool _cond5 = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                        if (!_cond5)
                        {
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x00208fb4);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0047C480(ctx, ram);
                        }
                    }
                }
                // The entry is reloaded through the same scaled index and passed to sub_00463750
                // with register 18 and register 16; the status value carried into block_11 is then
                // 1.
                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(2, (ctx->GetS32(23) + ctx->GetS32(2)));
                ctx->SetU64(31, 0x00208fcc);
                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                sub_00463750(ctx, ram);
                ctx->SetS32(3, 1);
                if (1 != 0) { goto block_11; }
            }
            // A zero table base also ends at block_10 with 3 written at offset 16.
            ctx->SetS32(2, 3);
            block_10:
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(2));
            // Each block_3 path writes register 3 (1 after sub_00463750, else 0) to the status
            // word and 1 to the word addressed by register 30.
            block_11:
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(3));
            ctx->SetS32(2, 1);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(30), ctx->GetU32(2));
            // Shared tail: if the status word is not 1, register 18 goes to sub_003BFF60 with a
            // new sub_003BD250 result and 0 is returned; otherwise register 2 returns the
            // sub_003BFC60 result.
            block_5:
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
            ctx->SetS32(2, 1);
            bool _cond6 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            if (!_cond6)
            {
                ctx->SetU64(31, 0x00209004);
                sub_003BD250(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00209010);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            }
            block_4:
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(30, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, (ctx->GetS32(29) + 176));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // Function: sub_00209048 at 0x00209048
        public static unsafe void sub_00209048(Castaway.Core.CpuContext* ctx, byte* ram)
        {
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00209048, ctx, ram)) return;
            
            // Reserves a 48-byte frame (0xFFFFFFD0 is -48) holding registers 16 and 17 and the
            // return address.
            ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)0xffffffd0)));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            // Register 17 keeps the second argument, a record pointer, and it also replaces the
            // first argument, so sub_003D9878 gets the record and the sum of its words at 12 and
            // 4.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // The word at offset 16 is kept in register 16 and is zero only while sub_003D9878
            // runs; it is written back before the branch on either outcome.
            ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(0));
            ctx->SetU64(31, 0x00209078);
            ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(2)));
            sub_003D9878(ctx, ram);
            // The XOR is zero only when sub_003D9878 returns the saved word; then register 3
            // becomes 1 and control goes to block_1, otherwise the -4 fails the test and block_0
            // returns 0.
            ctx->SetU64(2, ctx->GetU64(16) ^ ctx->GetU64(2));
            ctx->SetS32(3, -4);
            ctx->SetS32(4, 1);
            if (ctx->GetU64(2) == 0)
            {
                ctx->SetU64(3, ctx->GetU64(4));
            }
            bool _cond0 = ctx->GetU64(3) == ctx->GetU64(4);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(16));
            if (_cond0) { goto block_1; }
            block_0:
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (1 != 0) { goto block_3; }
            block_1:
            ctx->SetU64(31, 0x002090a0);
            // As in sub_00208E08, the sub_003BD250 result goes to sub_003BFC60 with 0x40 and
            // zeros, but the second argument is the sum of the record's words at 4 and 8; register
            // 16 keeps the result.
            sub_003BD250(ctx, ram);
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, 0x40);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002090c0);
            ctx->SetS32(5, (ctx->GetS32(3) + ctx->GetS32(5)));
            sub_003BFC60(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // sub_00463750 gets that result, the record pointer and the record's word at offset 4.
            ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002090d4);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            // The word at offset 20 sets the outcome by unsigned compare: 12 or more returns 0
            // through block_0, below 10 returns 0 through block_3, and only 10 or 11 continue.
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 12 ? 1 : 0));
            bool _cond1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 10 ? 1 : 0));
            if (_cond1) { goto block_0; }
            bool _cond2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_cond2)
            {
                // The record's first word selects the routine: 2 calls sub_0020EBA0, any other
                // value sub_0045DD88. Both get the record plus its offset-4 word, the word at 12,
                // register 16 plus the offset-4 word, and the word at 8.
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(2, 2);
                bool _cond3 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                if (!_cond3)
                {
                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                    ctx->SetS32(6, (ctx->GetS32(16) + ctx->GetS32(4)));
                    ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                    ctx->SetU64(31, 0x00209110);
                    ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                    sub_0020EBA0(ctx, ram);
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                    if (1 != 0) { goto block_6; }
                }
                ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
                ctx->SetS32(6, (ctx->GetS32(16) + ctx->GetS32(4)));
                ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                ctx->SetU64(31, 0x0020912c);
                ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                sub_0045DD88(ctx, ram);
                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                // A result equal to the record's word at 8 returns register 16; otherwise register
                // 16 goes to sub_003BFF60 with a new sub_003BD250 result and 0 is returned. With
                // that word at 0x100, only a result of exactly 0x100 keeps the value.
                block_6:
                bool _cond4 = ctx->GetU64(2) == ctx->GetU64(3);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                if (!_cond4)
                {
                    ctx->SetU64(31, 0x00209138);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00209144);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003BFF60(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
            block_3:
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 48));
            Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}

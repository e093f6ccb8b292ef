/*
 * Three routines run on a MIPS register context and a guest RAM image, using register 29 as the
 * stack pointer, 31 as the return address, 4–7 for arguments and 2 for results. sub_00301A48
 * obtains a block from sub_003BFB58 and claims the first free slot, if any, in a 60-entry table
 * for it. It then assigns the block's offset-260 word from the second argument, copies the block
 * text after its last byte equal to 47 or 92 into stack buffers, and appends a 12-byte record to a
 * 256-entry ring. sub_00301CB0 walks a table of block pointers up to a stored count, passing each
 * block's fields to sub_003615A8, clearing its offset-260 word and its table entry, and finally
 * zeroing the count. sub_00301DE0 zeroes fields of the structure at its argument and passes old
 * nonzero words to sub_0043FF00 and sub_003C0540. Each routine begins with
 * RuntimeDispatcher.CheckEntry and ends by restoring its saved registers and calling
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

#pragma warning disable CS0675, CS0164

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        ///  sub_00301A48 | MIPS 0x00301a48
        /// </summary>
        public static void sub_00301A48(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true the method returns before touching
            // any register or the stack.
            if (RuntimeDispatcher.CheckEntry(0x00301a48, ctx, ram)) return;
            // Opens a 656-byte frame: registers 16–22 are saved as 128-bit values at offsets
            // 544–640 and register 31 at 528, so all can be restored at the end; offsets 0–255 and
            // 256–511 serve as byte buffers and 512–523 as a 12-byte record.
            ctx->SetS32(29, ctx->GetS32(29) + -656);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 640u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 592u, ctx->GetVec(19));
            // Register 16 keeps the first argument and register 19 the second across the calls
            // below; adding register 0 is a plain copy because register 0 always reads zero.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 624u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 608u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 576u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 560u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 544u, ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 528u, ctx->GetU64(31));
            // Before each call, register 31 gets the address just after the call site, the value
            // the callee hands to RuntimeDispatcher.OnReturn when it finishes.
            ctx->SetU64(31, 0x00301a78ul);
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            sub_00363678(ctx, ram);
            ctx->SetU64(31, 0x00301a80ul);
            // Registers 20 and 21 get base constants between calls; being callee-saved they
            // survive until near the end, where register 20 is offset by −23344 and register 21 by
            // 11520.
            ctx->SetS32(20, 5832704);
            sub_00301800(ctx, ram);
            ctx->SetU64(31, 0x00301a88ul);
            ctx->SetS32(21, 5308416);
            sub_003BD250(ctx, ram);
            // The result of sub_003BD250 becomes the first argument of sub_003BFB58, with 272 and
            // 0 as the others; the value returned is kept in register 17 as the block pointer for
            // the rest of the method.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 272);
            ctx->SetU64(31, 0x00301a98ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, 272);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00301aacul);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // sub_0047C480 receives the block, 0 and 272; sub_0047C954 then receives the block and
            // the first argument.
            sub_0047C480(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00301ab8ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0047C954(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // Register 18 points at the stack buffer at offset 256 and register 22 holds a base
            // constant used for a store near the end.
            ctx->SetS32(18, ctx->GetS32(29) + 256);
            ctx->SetS32(22, 4849664);
            // Scans up to 60 entries of 32 bytes starting at 5308416 + 6800 for the first whose
            // leading word is zero; index 3, for example, is at 5308416 + 6800 + 96. If all 60 are
            // nonzero, control jumps to L0 and no slot is claimed.
            while (true)
            {
                ctx->SetU64(2, ctx->GetU64(5) < 60ul ? 1ul : 0ul);
                // The comparison is captured before register 2 is reloaded with the table base, so
                // the branch still tests index < 60.
                bool _doB0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 5308416);
                if (_doB0) goto L0;
                ctx->SetS32(4, (int)ctx->GetU32(5) << 5);
                ctx->SetS32(2, ctx->GetS32(2) + 6800);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                ctx->SetS32(5, ctx->GetS32(5) + 1);
            }
            // For a free slot its address is stored at block offset 256 and its leading word set
            // to 1, so later scans pass over it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 256u, ctx->GetU32(4));
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
// Register 16 now holds the address of block offset 260; the assignment below is skipped when the
// second argument is that same address.
L0:
            ctx->SetS32(16, ctx->GetS32(17) + 260);
            if (ctx->GetU64(19) != ctx->GetU64(16))
            {
            // Before overwriting, a nonzero old value at offset 260 is passed to sub_00399D98, and
            // only if that returns zero also to sub_00399DA8; every path then reads the new value
            // from the word at register 19.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 260u)));
            if (ctx->GetU64(4) == ctx->GetU64(0)) { ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)))); }
            else
            {
                ctx->SetU64(31, 0x00301b18ul);
                sub_00399D98(ctx, ram);
                if (ctx->GetU64(2) != ctx->GetU64(0)) { ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)))); }
                else
                {
                    ctx->SetU64(31, 0x00301b28ul);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 260u)));
                    sub_00399DA8(ctx, ram);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                }
            }
            // The new value is stored at offset 260 and, when nonzero, passed to sub_00399D88; a
            // zero value is stored without a call.
            bool _doB1 = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
            if (!_doB1)
            {
                ctx->SetU64(31, 0x00301b3cul);
                sub_00399D88(ctx, ram);
            }
            }

            ctx->SetU64(31, 0x00301b44ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_0047CA6C on the block yields a count; register 5 becomes block + count − 1, the
            // last byte scanned. With a count of 0 this lies one below the block, the unsigned
            // compare catches it, and the whole text is copied via L2.
            sub_0047CA6C(ctx, ram);
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetS32(5, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(17) ? 1ul : 0ul);
            if (ctx->GetU64(2) != ctx->GetU64(0)) { ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); goto L2; }
            // The last byte is tested first against 47 and 92; a match on either skips the
            // backward loop with register 5 on that last byte, so the copied tail is empty.
            ctx->SetS32(3, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5))));
            ctx->SetS32(2, 47);
            bool _doB14 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 92);
            if (!_doB14)
            {
            bool _doB15 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(3, 92);
            if (!_doB15)
            {
            ctx->SetS32(4, 47);
            ctx->SetS32(5, ctx->GetS32(5) + -1);
            // Walks register 5 backward one byte at a time until a byte equals 47 or 92 or the
            // pointer drops below the block start; sign-extended reads do not affect these two
            // positive values. Dropping below the start means no match, so the full text is copied
            // at L2.
            while (true)
            {
                ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(17) ? 1ul : 0ul);
                if (ctx->GetU64(2) != ctx->GetU64(0)) { ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); goto L2; }
                ctx->SetS32(2, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5))));
                if (ctx->GetU64(2) == ctx->GetU64(4))
                {
                    ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(17) ? 1ul : 0ul);
                    goto L1;
                }
                if (ctx->GetU64(2) == ctx->GetU64(3)) break;
                ctx->SetS32(5, ctx->GetS32(5) + -1);
            }
            }
            }
            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(17) ? 1ul : 0ul);
// Every path arriving here has register 5 on a matching byte inside the block, so register 2 is
// zero and the else branch runs.
L1:
            if (ctx->GetU64(2) != ctx->GetU64(0)) { ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); }
            else
            {
            // Copies from the byte after the match into the buffer at offset 256; for a 5-byte
            // text matching at offset 2, copying starts at offset 3.
            ctx->SetS32(5, ctx->GetS32(5) + 1);
            ctx->SetU64(31, 0x00301bb0ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0047C954(ctx, ram);
            bool _doB2 = true;
            // Register 4 is set to the stack base before the jump, so L3 copies into the buffer at
            // offset 0.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (_doB2) goto L3;
            }
// With no match, the whole block text is copied into the offset-256 buffer instead.
L2:
            ctx->SetU64(31, 0x00301bc0ul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0047C954(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
// Both paths meet here: the offset-256 buffer is copied to offset 0, and the block pointer becomes
// the record's first word at offset 512.
L3:
            ctx->SetU64(31, 0x00301bccul);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0047C954(ctx, ram);
            ctx->SetU64(31, 0x00301bd4ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 512u, ctx->GetU32(17));
            // A second object is obtained the same way as the block, with 4 instead of 272, and
            // kept in register 16; sub_003DE540 receives it and the offset-256 buffer, and it
            // becomes the record's third word at offset 520.
            sub_003BD250(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00301be4ul);
            ctx->SetS32(5, 4);
            sub_003BFB58(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00301bf4ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DE540(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 520u, ctx->GetU32(16));
            ctx->SetU64(31, 0x00301c04ul);
            ctx->SetS32(5, 1);
            // sub_00412B08 gets the offset-0 buffer and 1, and its result becomes the record's
            // middle word at 516; sub_00412858 then receives register 20 − 23344 and the buffer.
            sub_00412B08(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(20) + -23344);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 516u, ctx->GetU32(2));
            ctx->SetU64(31, 0x00301c14ul);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00412858(ctx, ram);
            // A ring of 12-byte records starts at register 21 + 11520, with a read count at +3072
            // and a write count at +3076. A record is added only when write − read, compared
            // unsigned, is below 256, so a full ring drops it. For write 300 and read 100 the gap
            // is 200, the slot is 300 & 255 = 44, at byte 528.
            ctx->SetS32(4, ctx->GetS32(21) + 11520);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 3076u)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 3072u)));
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
            ctx->SetU64(2, ctx->GetU64(2) < 256ul ? 1ul : 0ul);
            bool _doB3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(3) & 255ul);
            if (!_doB3)
            {
                ctx->SetS32(3, 12);
                { var _p = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)_p; ctx->HI = (ulong)(int)(_p >> 32); ctx->SetS32(5, (int)_p); }
                ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(4));
                // The unaligned doubleword load/store pairs move the first 8 record bytes even
                // when the slot address is not 8-byte aligned; the third word is copied
                // separately, then the write count is incremented.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 519u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 512u);
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 520u)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(7));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 3076u)));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 3076u, ctx->GetU32(3));
            }
            // The store clears the word 22780 below register 22, since the large constant wraps in
            // 32-bit addition. The word at the second argument, if nonzero, then goes to
            // sub_00399D98 and, when that returns zero, also to sub_00399DA8.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
            bool _doB4 = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4294944516u, ctx->GetU32(0));
            if (!_doB4)
            {
            ctx->SetU64(31, 0x00301c74ul);
            sub_00399D98(ctx, ram);
            bool _doB5 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 16 is restored on both paths: here when the L4 jump is taken, otherwise
            // just after the block.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 640u));
            if (!_doB5) goto L4;
            ctx->SetU64(31, 0x00301c84ul);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
            sub_00399DA8(ctx, ram);
            }

            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 640u));
L4:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 624u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 608u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 592u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 576u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 560u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 544u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 528u));
            ctx->SetS32(29, ctx->GetS32(29) + 656);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        ///  sub_00301CB0 | MIPS 0x00301cb0
        /// </summary>
        public static void sub_00301CB0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00301cb0, ctx, ram)) return;
            // Opens a 128-byte frame saving registers 16–21 and the return address; the word at
            // offset 0 serves as a one-word local.
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            ctx->SetS32(3, 4849664);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
            // Register 20 counts processed entries from zero; register 21 keeps the base so the
            // count 22776 below it (wrapped 32-bit addition) can be re-read on every pass.
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944520u)));
            ctx->SetU64(21, ctx->GetU64(3) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
            // A count of zero or below, tested signed, skips the loop, yet the count is still
            // stored back as zero afterwards.
            bool _doB6 = ctx->GetS64(2) <= 0L;
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            if (!_doB6)
            {
            ctx->SetS32(2, 5373952);
            // Register 19 walks a table of 4-byte block pointers starting at 5373952 + 22600.
            ctx->SetS32(19, ctx->GetS32(2) + 22600);
            while (true)
            {
                // The block's word at offset 260 is copied to the local at offset 0 and, when
                // nonzero, passed to sub_00399D88.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 260u)));
                bool _doB7 = ctx->GetU64(4) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
                if (!_doB7)
                {
                ctx->SetU64(31, 0x00301d08ul);
                sub_00399D88(ctx, ram);
                }

                // sub_003615A8 is called with the local's address and the block's words at offsets
                // 264, 268 and 256, in that argument order.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 256u)));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 264u)));
                ctx->SetU64(31, 0x00301d20ul);
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 268u)));
                sub_003615A8(ctx, ram);
                // The block pointer is re-read after the call. The local is zeroed and then used
                // as the source for the same offset-260 assignment as in sub_00301A48, so the old
                // field value goes to sub_00399D98 and possibly sub_00399DA8, and the field
                // receives the local's word.
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                ctx->SetU64(18, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(16) + 260);
                bool _doB8 = ctx->GetU64(29) == ctx->GetU64(17);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                if (!_doB8)
                {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 260u)));
                if (ctx->GetU64(4) == ctx->GetU64(0)) { ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)))); }
                else
                {
                    ctx->SetU64(31, 0x00301d48ul);
                    sub_00399D98(ctx, ram);
                    if (ctx->GetU64(2) != ctx->GetU64(0)) { ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)))); }
                    else
                    {
                        ctx->SetU64(31, 0x00301d58ul);
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 260u)));
                        sub_00399DA8(ctx, ram);
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                    }
                }
                bool _doB9 = ctx->GetU64(4) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(4));
                if (!_doB9)
                {
                    ctx->SetU64(31, 0x00301d6cul);
                    sub_00399D88(ctx, ram);
                }
                }

                // The local's word, if nonzero, gets the same sub_00399D98 then sub_00399DA8
                // handling.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                ctx->SetU64(31, 0x00301d80ul);
                sub_00399D98(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                ctx->SetU64(31, 0x00301d90ul);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                sub_00399DA8(ctx, ram);
                }
                }

                ctx->SetU64(31, 0x00301d98ul);
                // The counter is incremented; sub_003BFF60 then receives the result of
                // sub_003BD250 and the current table entry.
                ctx->SetS32(20, ctx->GetS32(20) + 1);
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                ctx->SetU64(31, 0x00301da4ul);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                // The count is re-read each pass, the table entry zeroed and the pointer advanced
                // 4 bytes; looping continues while the counter is below the count, compared
                // signed. With a count of 3, entries at +0, +4 and +8 are handled.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294944520u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
                ctx->SetU64(2, ctx->GetS64(20) < ctx->GetS64(2) ? 1ul : 0ul);
                bool _doB10 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(19, ctx->GetS32(19) + 4);
                if (!_doB10) break;
            }
            }

            // After the loop, or when it is skipped, the count is set to zero before the frame is
            // unwound.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4294944520u, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        ///  sub_00301DE0 | MIPS 0x00301de0
        /// </summary>
        public static void sub_00301DE0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00301de0, ctx, ram)) return;
            // Opens an 80-byte frame saving register 16 and the return address; register 16 holds
            // the argument structure throughout.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // The words at offsets 12, 16 and 20 are copied to stack offsets 0, 4 and 8 before
            // offsets 0, 12, 16 and 20 of the structure are zeroed, so the old values remain
            // usable afterwards.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u)));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
            // A nonzero word at offset 4 is passed to sub_0043FF00 with 3 as the second argument
            // and the field is then zeroed; the saved offset-12 word is reloaded after the call
            // because register 3 is not preserved across calls.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
            bool _doB11 = ctx->GetU64(4) != ctx->GetU64(0);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
            if (_doB11)
            {
                ctx->SetU64(31, 0x00301e2cul);
                ctx->SetS32(5, 3);
                sub_0043FF00(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
            }
            // Register 3 steps in 8-byte strides from the saved offset-12 word until it is no
            // longer below the saved offset-16 word, compared unsigned; start 0x100 and end 0x118
            // stop it at 0x118. Register 4 is pointed at the stack copy beforehand.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0ul);
            bool _doB12 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (!_doB12)
            {
            ctx->SetS32(3, ctx->GetS32(3) + 8);
            while (true)
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1ul : 0ul);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, ctx->GetS32(3) + 8);
            }
            }

            // The saved offset-12 word, if nonzero, is passed to sub_003C0540; register 16 is
            // restored on both paths before the frame is released.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
            bool _doB13 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            if (!_doB13)
            {
            ctx->SetU64(31, 0x00301e7cul);
            sub_003C0540(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            }

            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

/*
 * Two keyword lookups over guest memory that follow the MIPS register convention held in
 * CpuContext: a0 (r4) points at a key, a1 (r5) holds its length, and the result left in v0 (r2) is
 * the address of a matching 8-byte table entry or zero. Each routine rejects lengths outside a
 * fixed window and copies a 256-byte per-character value table onto its own stack frame. It then
 * hashes the key as its length plus the table values of its first and last bytes. The hash selects
 * candidate entries, and a candidate matches when its name's first byte equals the key's and
 * sub_0047C808, called on both strings one byte in, returns zero. Saved registers and ra sit in
 * the frame above the table copy and are restored at L_L1 on every exit.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Looks up keys of length 3 to 6. A hash below 50 indexes a signed-byte table that yields
        /// either one candidate entry or a range of candidates to scan.
        /// </summary>
        public static unsafe void sub_0039B040(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, the body is skipped before any frame or register is
            // touched.
            if (RuntimeDispatcher.CheckEntry(0x39B040u, ctx, ram)) return;
            // The 320-byte frame holds the table copy at offsets 0-255, ra at 256, s2 at 272, s1
            // at 288 and s0 at 304.
            ctx->SetS32(29, ctx->GetS32(29) + -320);
            // a2 keeps the length for the hash and the end-of-key address, because a1 is reused as
            // the copy end and later as a string pointer.
            ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 272u), ctx->GetVec(18));
            // Subtracting 3 and then comparing unsigned accepts only lengths 3 to 6. Length 2
            // gives -1, which as an unsigned 64-bit value fails the < 4 test, and length 7 gives
            // 4, which also fails.
            ctx->SetS32(2, ctx->GetS32(6) + -3);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 304u), ctx->GetVec(16));
            // s2 keeps the key pointer across the sub_0047C808 calls, since a0 becomes the copy
            // destination.
            ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 288u), ctx->GetVec(17));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 4ul ? 1 : 0));
            bool branch_L0 = ((ctx->GetU64(2) == ctx->GetU64(0)));
            // ra is saved because the calls below overwrite it before OnReturn reads it at the
            // end.
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 256u), ctx->GetU64(31));
            if (!branch_L0)
            {
                ctx->SetS32(3, 5177344);
                // v1 <- v1 + -29856 [ADDIU]
                ctx->SetS32(3, ctx->GetS32(3) + -29856);
                // The table address's low three bits pick the copy loop. A nonzero value means the
                // source is not 8-byte aligned and needs paired left/right partial loads, while
                // zero allows plain 64-bit reads. The destination is the stack pointer in both
                // loops.
                ctx->SetU64(2, ctx->GetU64(3) & 7ul);
                bool branch_L1 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                // a0 <- sp + zero [MOVE]
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                if (!branch_L1)
                {
                    // a1 marks the source end 256 bytes on; at 32 bytes per pass the loop runs
                    // exactly 8 times and stops when v1 equals a1.
                    ctx->SetS32(5, ctx->GetS32(3) + 256);
                    // v0 = key + length, one past the key's last byte.
                    ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(18));
                    bool branch_T23 = false;
                    do
                    {
                        // Each left/right load pair assembles one unaligned 64-bit word from
                        // source bytes n to n+7, and the matching store pair writes it out the
                        // same way.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (ctx->GetU32(3) + 7u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(3)));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(3) + 15u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (ctx->GetU32(3) + 8u));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (ctx->GetU32(3) + 23u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (ctx->GetU32(3) + 16u));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (ctx->GetU32(3) + 31u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 10, (ctx->GetU32(3) + 24u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(4) + 7u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (ctx->GetU32(4)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(4) + 15u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(4) + 8u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (ctx->GetU32(4) + 23u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (ctx->GetU32(4) + 16u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (ctx->GetU32(4) + 31u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 10, (ctx->GetU32(4) + 24u));
                        ctx->SetS32(3, ctx->GetS32(3) + 32);
                        branch_T23 = ((ctx->GetU64(3) != ctx->GetU64(5)));
                        ctx->SetS32(4, ctx->GetS32(4) + 32);
                    } while (branch_T23);
                    // Adding uint.MaxValue subtracts 1 with 32-bit wraparound, so this reads the
                    // key's last byte, zero-extended for use as a table index.
                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + uint.MaxValue));
                }
                else
                {
                    ctx->SetS32(5, ctx->GetS32(3) + 256);
                    ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(18));
                    bool branch_T30 = false;
                    do
                    {
                        ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3)));
                        ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 8u));
                        ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 16u));
                        ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 24u));
                        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(4)), ctx->GetU64(7));
                        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(4) + 8u), ctx->GetU64(8));
                        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(4) + 16u), ctx->GetU64(9));
                        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(4) + 24u), ctx->GetU64(10));
                        ctx->SetS32(3, ctx->GetS32(3) + 32);
                        branch_T30 = ((ctx->GetU64(3) != ctx->GetU64(5)));
                        ctx->SetS32(4, ctx->GetS32(4) + 32);
                    } while (branch_T30);
                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + uint.MaxValue));
                }
                // r8 takes the key's first byte, zero-extended; it is reused below for the
                // first-character comparison.
                ctx->SetZ32(8, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
                // Both bytes index the stack copy as sp + byte, so any byte value 0-255 stays
                // inside the copied 256 bytes.
                ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(4));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(8));
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                // Hash = length + t[last] + t[first]. A length-5 key whose two table values are 10
                // and 20 hashes to 35 and passes the < 50 test; 50 or more falls through to a zero
                // result.
                ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(3));
                // v1 <- v1 + a1 [ADDU]
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                // v0 <- v1 < 50 (0/1) [SLTIU]
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 50ul ? 1 : 0));
                bool branch_L2 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(2, 4849664);
                if (!branch_L2)
                {
                    // a3 <- v0 + -5672 [ADDIU]
                    ctx->SetS32(7, ctx->GetS32(2) + -5672);
                    // v1 <- v1 + a3 [ADDU]
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(7));
                    // The hash indexes a signed-byte table at a3. A non-negative byte is the index
                    // of the single candidate entry; a negative byte is handled further down.
                    ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    bool branch_L3 = ctx->GetS64(4) < 0L;
                    ctx->SetS32(2, 4849664);
                    if (!branch_L3)
                    {
                        // a0 <- a0 << 3 [SLL]
                        ctx->SetS32(4, (int)(ctx->GetU32(4) << 3));
                        // v0 <- v0 + -5816 [ADDIU]
                        ctx->SetS32(2, ctx->GetS32(2) + -5816);
                        // Shifting the key's first byte left 24 and then arithmetic right 24
                        // sign-extends it, so it compares equal to the entry name byte, which is
                        // read as sbyte.
                        ctx->SetS32(3, (int)(ctx->GetU32(8) << 24));
                        // s0 <- a0 + v0 [ADDU]
                        ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(2));
                        // v1 <- v1 >> 24 (arithmetic) [SRA]
                        ctx->SetS32(3, ctx->GetS32(3) >> 24);
                        // Entries are 8 bytes, so index 3 lands 24 bytes past the base. The
                        // entry's first 32-bit word is its name pointer, and v0 takes that name's
                        // first byte.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                        // A first-byte mismatch returns zero without calling sub_0047C808; v0 is
                        // cleared before the jump so L_L1 carries a null result.
                        bool branch_L4 = ((ctx->GetU64(3) != ctx->GetU64(2)));
                        // v0 <- zero + zero (0/1) [SLTU]
                        ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(0)) ? 1ul : 0ul);
                        if (branch_L4)
                        {
                            goto L_L1;
                        }
                        // a0 and a1 advance one byte past the key and name starts, since their
                        // first bytes already matched.
                        ctx->SetS32(4, ctx->GetS32(18) + 1);
                        ctx->SetU64(31, 3780988ul);
                        // a1 <- a1 + 1 [ADDIU]
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                        sub_0047C808(ctx, ram);
                        // A nonzero result from sub_0047C808 counts as a mismatch and returns
                        // zero; a zero result returns the entry address held in s0.
                        bool branch_L5 = ((ctx->GetU64(2) != ctx->GetU64(0)));
                        // v0 <- zero + zero (0/1) [SLTU]
                        ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(0)) ? 1ul : 0ul);
                        if (branch_L5)
                        {
                            goto L_L1;
                        }
                        // v0 <- s0 + zero [MOVE]
                        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
                        goto L_L1;
                    }
                    // v0 <- a0 < -18 (0/1) [SLTI]
                    ctx->SetU64(2, ctx->GetS64(4) < (-18L) ? 1ul : 0ul);
                    // Lookup values from -1 to -18 skip this block and end in a zero result;
                    // values of -19 or lower encode a candidate range.
                    bool branch_L6 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                    // v1 <- -19 [ADDIU]
                    ctx->SetS32(3, -19);
                    if (!branch_L6)
                    {
                        // Worked example: a0 = -20 gives v1 = -19 - (-20) = 1, so the signed bytes
                        // at offsets 1 and 2 of the table at a3 are read. The first is the start
                        // index and the second is the negated count.
                        ctx->SetS32(5, 4849664);
                        // v1 <- v1 - a0 [SUBU]
                        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
                        // a1 <- a1 + -5672 [ADDIU]
                        ctx->SetS32(5, ctx->GetS32(5) + -5672);
                        ctx->SetS32(6, ctx->GetS32(3) + ctx->GetS32(7));
                        ctx->SetU64(3, (ctx->GetU64(6) + ctx->GetU64(0)));
                        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                        ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 1u));
                        // v0 <- v0 << 3 [SLL]
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                        // s0 <- v0 + a1 [ADDU]
                        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(5));
                        // a0 <- a0 << 3 [SLL]
                        ctx->SetS32(4, (int)(ctx->GetU32(4) << 3));
                        // s1 <- s0 + -a0 [SUBU]
                        ctx->SetS32(17, ctx->GetS32(16) - ctx->GetS32(4));
                        // v0 <- s0 < s1 (0/1) [SLTU]
                        ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(17) ? 1 : 0));
                        // s1 = s0 minus (negative count × 8), so a count byte of -3 puts s1 three
                        // entries past s0. An empty or inverted range fails this unsigned s0 < s1
                        // test and returns zero at once.
                        bool branch_L7 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                        // v0 <- zero + zero (0/1) [SLTU]
                        ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(0)) ? 1ul : 0ul);
                        if (branch_L7)
                        {
                            goto L_L1;
                        }
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        // Scans candidates from s0 up to s1 in 8-byte steps, rereading the key's
                        // first byte each pass. s0, s1 and s2 are saved registers, so they survive
                        // the calls.
                        while (true)
                        {
                            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
                            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                            // A first-byte mismatch moves to the next entry without calling
                            // sub_0047C808.
                            bool branch_T80 = ((ctx->GetU64(3) != ctx->GetU64(2)));
                            if (branch_T80)
                            {
                                // s0 <- s0 + 8 [ADDIU]
                                ctx->SetS32(16, ctx->GetS32(16) + 8);
                            }
                            else
                            {
                                // a1 <- a1 + 1 [ADDIU]
                                ctx->SetS32(5, ctx->GetS32(5) + 1);
                                ctx->SetU64(31, 3781108ul);
                                ctx->SetS32(4, ctx->GetS32(18) + 1);
                                sub_0047C808(ctx, ram);
                                // A zero result returns the current s0 as the match; otherwise the
                                // scan moves on to the next entry.
                                bool branch_T81 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                                // v0 <- s0 + zero [MOVE]
                                ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
                                if (branch_T81)
                                {
                                    goto L_L1;
                                }
                                // s0 <- s0 + 8 [ADDIU]
                                ctx->SetS32(16, ctx->GetS32(16) + 8);
                            }
                            // v0 <- s0 < s1 (0/1) [SLTU]
                            ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(17) ? 1 : 0));
                            // Reaching s1 ends the scan and falls through to the shared zero
                            // result.
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        }
                    }
                }
            }
            // v0 <- zero + zero (0/1) [SLTU]
            ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(0)) ? 1ul : 0ul);
            // The zero assignment just above is reached by every rejection that falls out of the
            // nested blocks: bad length, hash too large, a lookup byte from -1 to -18, or an
            // exhausted range. Paths that prepared v0 jump straight here, then s0-s2 and ra are
            // restored from their prologue offsets and the frame is popped.
            L_L1:;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 304u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 288u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 272u)));
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 256u)));
            ctx->SetS32(29, ctx->GetS32(29) + 320);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Looks up keys of length 4 to 14 with its own value table and entry table. A hash below
        /// 17 names exactly one candidate, with no signed-byte index step. The frame is 288 bytes:
        /// table copy at 0-255, ra at 256, s0 at 272.
        /// </summary>
        public static unsafe void sub_0039B228(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x39B228u, ctx, ram)) return;
            ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(29, ctx->GetS32(29) + -288);
            ctx->SetS32(2, ctx->GetS32(6) + -4);
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 272u), ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 256u), ctx->GetU64(31));
            // len - 4 < 11 (unsigned) accepts lengths 4 to 14. Length 14 gives 10 and passes, 15
            // gives 11 and fails, and 3 wraps to a huge value and fails. The key pointer moves to
            // a3 so that a0 can be the copy destination.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 11ul ? 1 : 0));
            bool branch_L0 = ((ctx->GetU64(2) == ctx->GetU64(0)));
            // a3 <- a0 + zero [MOVE]
            ctx->SetU64(7, (ctx->GetU64(4) + ctx->GetU64(0)));
            if (!branch_L0)
            {
                ctx->SetS32(3, 5177344);
                // v1 <- v1 + -29456 [ADDIU]
                ctx->SetS32(3, ctx->GetS32(3) + -29456);
                // As in sub_0039B040, misalignment of the table source selects the left/right
                // partial-load copy; both loops move 256 bytes to sp in 8 passes.
                ctx->SetU64(2, ctx->GetU64(3) & 7ul);
                bool branch_L1 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                // a0 <- sp + zero [MOVE]
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                if (!branch_L1)
                {
                    ctx->SetS32(5, ctx->GetS32(3) + 256);
                    // v0 = key + length; the byte before it is the key's last.
                    ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(7));
                    bool branch_T20 = false;
                    do
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(3) + 7u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (ctx->GetU32(3)));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (ctx->GetU32(3) + 15u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (ctx->GetU32(3) + 8u));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (ctx->GetU32(3) + 23u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 10, (ctx->GetU32(3) + 16u));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 11, (ctx->GetU32(3) + 31u));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 11, (ctx->GetU32(3) + 24u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(4) + 7u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(4)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (ctx->GetU32(4) + 15u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (ctx->GetU32(4) + 8u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (ctx->GetU32(4) + 23u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 10, (ctx->GetU32(4) + 16u));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 11, (ctx->GetU32(4) + 31u));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 11, (ctx->GetU32(4) + 24u));
                        ctx->SetS32(3, ctx->GetS32(3) + 32);
                        branch_T20 = ((ctx->GetU64(3) != ctx->GetU64(5)));
                        ctx->SetS32(4, ctx->GetS32(4) + 32);
                    } while (branch_T20);
                    // Adding uint.MaxValue reads the key's last byte (end - 1 with wraparound) as
                    // a table index.
                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + uint.MaxValue));
                }
                else
                {
                    ctx->SetS32(5, ctx->GetS32(3) + 256);
                    ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(7));
                    bool branch_T27 = false;
                    do
                    {
                        ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3)));
                        ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 8u));
                        ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 16u));
                        ctx->SetU64(11, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 24u));
                        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(4)), ctx->GetU64(8));
                        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(4) + 8u), ctx->GetU64(9));
                        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(4) + 16u), ctx->GetU64(10));
                        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(4) + 24u), ctx->GetU64(11));
                        ctx->SetS32(3, ctx->GetS32(3) + 32);
                        branch_T27 = ((ctx->GetU64(3) != ctx->GetU64(5)));
                        ctx->SetS32(4, ctx->GetS32(4) + 32);
                    } while (branch_T27);
                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + uint.MaxValue));
                }
                // r8 holds the key's first byte, used both as a table index and, sign-extended,
                // for the first-character check.
                ctx->SetZ32(8, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(4));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(8));
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                // Hash = length + t[last] + t[first]; values of 17 or more fall through to a zero
                // result.
                ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(3));
                // v1 <- v1 + a1 [ADDU]
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                // v0 <- v1 < 17 (0/1) [SLTIU]
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 17ul ? 1 : 0));
                bool branch_L2 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(2, 4849664);
                if (!branch_L2)
                {
                    // The hash directly selects the entry at hash × 8 from the base; hash 5 gives
                    // offset 40.
                    ctx->SetS32(4, (int)(ctx->GetU32(3) << 3));
                    // v0 <- v0 + -5616 [ADDIU]
                    ctx->SetS32(2, ctx->GetS32(2) + -5616);
                    ctx->SetS32(3, (int)(ctx->GetU32(8) << 24));
                    // s0 <- a0 + v0 [ADDU]
                    ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(2));
                    // v1 <- v1 >> 24 (arithmetic) [SRA]
                    ctx->SetS32(3, ctx->GetS32(3) >> 24);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                    // A first-byte mismatch against the entry name returns zero.
                    bool branch_L3 = ((ctx->GetU64(3) != ctx->GetU64(2)));
                    if (branch_L3)
                    {
                        // v0 <- zero + zero (0/1) [SLTU]
                        ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(0)) ? 1ul : 0ul);
                        goto L_L1;
                    }
                    ctx->SetS32(4, ctx->GetS32(7) + 1);
                    ctx->SetU64(31, 3781448ul);
                    // a1 <- a1 + 1 [ADDIU]
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    sub_0047C808(ctx, ram);
                    // The result is copied to v1 because v0 is overwritten with s0 before the
                    // test. Zero returns s0 as the match, and nonzero falls through to a zero
                    // result.
                    ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                    bool branch_L4 = ((ctx->GetU64(3) == ctx->GetU64(0)));
                    // v0 <- s0 + zero [MOVE]
                    ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
                    if (branch_L4)
                    {
                        goto L_L1;
                    }
                }
            }
            // v0 <- zero + zero (0/1) [SLTU]
            ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(0)) ? 1ul : 0ul);
            // Restores s0 and ra from their prologue offsets, pops the 288-byte frame and leaves
            // v0 as the result.
            L_L1:;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 272u)));
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 256u)));
            ctx->SetS32(29, ctx->GetS32(29) + 288);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

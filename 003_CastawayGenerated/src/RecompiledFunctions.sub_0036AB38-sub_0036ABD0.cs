/*
 * Carry out four PlayStation 2 routines on an emulated CPU state, reading and writing general,
 * 128-bit and float registers through ctx and guest memory through Ps2Memory. Each routine first
 * offers its own address to RuntimeDispatcher.CheckEntry and returns at once if that returns true;
 * otherwise it returns by handing register 31 to RuntimeDispatcher.OnReturn. sub_0036AB38 tests a
 * flag bit of the object held at offset 4 of register 5's structure, may call two helpers, and can
 * clear bit 25 of a linked word. sub_0036ABD0 reads the two top entries of a counted pointer
 * array, gets or builds one result object from them, and makes an indirect call on each of those
 * entries when there are at least two. It then drops two entries in that case, pushes the result
 * and calls the result's own method. The two routines between them only make the entry check and
 * return.
 */
using System;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 5 ($a1) points to a structure whose word at offset 4 is an object pointer, kept
        /// in register 16 ($s0). A 48-byte frame holds $ra at 0 and the full 128-bit registers 17
        /// and 16 at 16 and 32. Each exit path restores register 16 itself, then all paths share
        /// the tail that restores 17 and $ra and releases the frame.
        /// </summary>
        public static unsafe void sub_0036AB38(CpuContext* ctx, byte* ram)
        {
            // 3582776 is 0x36AB38. When the check returns true, the routine ends before any frame
            // is built, so there is nothing to restore.
            if (RuntimeDispatcher.CheckEntry(3582776, ctx, ram)) return;
            ctx->SetS32(29, (System.Int32)ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)) + 16)), ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)))), ctx->GetU64(31)); // SD $ra, 0($sp)
            Ps2Memory.Write128(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)) + 32)), ctx->GetVec(16));
            // The object pointer stays in register 16 so it can be passed to both helpers and used
            // for the field at offset 76.
            ctx->SetS32(16, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(5)) + 4))));
            ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(16)))))); // LW $v0, 0($s0)
            // These three steps reduce the object's first word to 1 when its bit 4 is clear and to
            // 0 when it is set. For 0x10, the shift gives 1, the AND keeps 1 and the XOR makes 0.
            ctx->SetS32(2, (System.Int32)((System.Int32)ctx->GetS32(2) >> 4));
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            ctx->SetU64(2, ctx->GetU64(2) ^ 1);
            // Bit 4 clear: nothing else is done beyond restoring register 16.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)) + 32))));
            }
            else
            {
                // Bit 4 set: the object goes in register 4 as the argument, register 17 is zeroed
                // to act as a skip flag, and register 31 gets 3582832 as the point the helper
                // returns to.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3582832UL);
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003ACD28(ctx, ram);
                // The helper's result in register 2 is compared with 19. Any other result leaves
                // register 17 at zero, so the bit-clearing path below runs.
                ctx->SetS32(3, 19);
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    ctx->SetU64(31, 3582852UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACE70(ctx, ram);
                    // With a result of 19, the second helper decides. Register 17 becomes 1 only
                    // when it returns exactly 0 (unsigned less than 1), and that skips the bit
                    // clearing.
                    ctx->SetU64(17, (ctx->GetU64(2) < 1) ? 1UL : 0UL);
                }
                if (ctx->GetU64(17) != ctx->GetU64(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)) + 32))));
                }
                else
                {
                    ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(16)) + 76)))); // LW $a0, 76($s0)
                    // A zero word at offset 76 means there is no linked object, so only register
                    // 16 is restored.
                    bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
                    // Register 16 can be restored before the null test because the remaining steps
                    // use only registers 2 to 4.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)) + 32))));
                    if (!isNull)
                    {
                        ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(4)) + 28)))); // LW $v1, 28($a0)
                        // -33619968 is 0xFDFF0000, and the OR with 0xFFFF gives 0xFDFFFFFF. The
                        // AND therefore clears only bit 25 of the word at offset 28, so 0x02000010
                        // becomes 0x00000010.
                        ctx->SetS32(2, -33619968);
                        ctx->SetU64(2, ctx->GetU64(2) | 65535);
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                        Ps2Memory.Write32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(4)) + 28)), ctx->GetU32(3)); // SW $v1, 28($a0)
                    }
                }
            }
            // Shared tail: restores register 17 and $ra and releases the 48-byte frame before
            // handing the return address to the dispatcher.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)) + 16))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)))))); // LD $ra, 0($sp)
            ctx->SetS32(29, (System.Int32)ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Does nothing beyond the entry check with 3582912 (0x36ABC0). If that check does not take
        /// over, control is handed back to the address in register 31 without this routine touching
        /// any register.
        /// </summary>
        public static unsafe void sub_0036ABC0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3582912, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Does nothing beyond the entry check with 3582920 (0x36ABC8). If that check does not take
        /// over, control is handed back to the address in register 31 without this routine touching
        /// any register.
        /// </summary>
        public static unsafe void sub_0036ABC8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3582920, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Register 4 on entry points to a counted array header, kept in register 18 ($s2): word 0
        /// is the entry count and word 8 is the address of a table of 32-bit object pointers. A
        /// 144-byte frame holds $ra at 0, the 128-bit registers 16 to 22 at offsets 112 down to 16,
        /// and float register 20 at 128, and all of them are restored at the end. Register 19 ($s3)
        /// starts at zero and ends as the object pushed onto the array.
        /// </summary>
        public static unsafe void sub_0036ABD0(CpuContext* ctx, byte* ram)
        {
            // The entry check uses 3582928 (0x36ABD0) and runs before the frame is built.
            if (RuntimeDispatcher.CheckEntry(3582928, ctx, ram)) return;
            ctx->SetS32(29, (System.Int32)ctx->GetS32(29) + -144);
            Ps2Memory.Write128(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)) + 80)), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)) + 64)), ctx->GetVec(19));
            // Register 18 keeps the header pointer across every call below. Register 19 is zeroed
            // so a later test can tell whether a result object was found.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)) + 112)), ctx->GetVec(16));
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)) + 96)), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)) + 48)), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)) + 32)), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)) + 16)), ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)))), ctx->GetU64(31)); // SD $ra, 0($sp)
            Ps2Memory.Write32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)) + 128)), ctx->GetFpuBits(20));
            ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(18)))))); // LW $v0, 0($s2)
            ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(18)) + 8)))); // LW $a0, 8($s2)
            // These steps compute the addresses of the last two entries. For count 3 and table B,
            // register 16 gets the word at B+8 (index 2) and register 17 gets the word at B+4
            // (index 1).
            ctx->SetS32(3, (System.Int32)ctx->GetS32(2) + -1);
            ctx->SetS32(2, (System.Int32)((uint)ctx->GetS32(2)) << 2);
            ctx->SetS32(3, (System.Int32)((uint)ctx->GetS32(3)) << 2);
            ctx->SetS32(3, (System.Int32)ctx->GetS32(3) + ctx->GetS32(4));
            ctx->SetS32(2, (System.Int32)ctx->GetS32(2) + ctx->GetS32(4));
            ctx->SetS32(17, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(3)) + -4)))); // LW $s1, -4($v1)
            // 3583016 is 0x36AC28, the point just past the call, 0x58 bytes into this routine.
            ctx->SetU64(31, 3583016UL);
            ctx->SetS32(16, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(2)) + -4)))); // LW $s0, -4($v0)
            sub_003636D0(ctx, ram);
            ctx->SetS32(3, 7);
            // The table word below is considered as the result only when the helper's result in
            // register 2 equals 7.
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                // Reduces the top entry's first word to 1 when its bit 4 is clear. If bit 4 is
                // set, the same test runs on the second entry, so the table word is loaded when
                // either entry has bit 4 clear.
                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(16)))))); // LW $v0, 0($s0)
                ctx->SetS32(2, (System.Int32)((System.Int32)ctx->GetS32(2) >> 4));
                ctx->SetU64(2, ctx->GetU64(2) & 1);
                ctx->SetU64(2, ctx->GetU64(2) ^ 1);
                bool loadFromTable = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 5439488);
                if (!loadFromTable)
                {
                    ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(17)))))); // LW $v0, 0($s1)
                    ctx->SetS32(2, (System.Int32)((System.Int32)ctx->GetS32(2) >> 4));
                    ctx->SetU64(2, ctx->GetU64(2) & 1);
                    ctx->SetU64(2, ctx->GetU64(2) ^ 1);
                    loadFromTable = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 5439488);
                }
                if (loadFromTable)
                {
                    // The int plus uint literal sum is a long, and the uint cast truncates it, so
                    // the address is 5439488 - 21524 as in the trailing comment. A zero word here
                    // leaves register 19 at zero, so a result is built below.
                    ctx->SetS32(19, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(2)) + 4294945772)))); // LW $s3, -21524($v0)
                }
            }
            // A nonzero register 19 skips all building; only the count is reloaded into register 2
            // for the array update below.
            if (ctx->GetU64(19) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(18)))))); // LW $v0, 0($s2)
            }
            else
            {
                bool done = false;
                bool pooled = false;
                ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(16)))))); // LW $v1, 0($s0)
                ctx->SetS32(5, 7);
                // Register 4 becomes 1 only when the top 7 bits of the first word (unsigned shift
                // by 25) equal 7 and bit 4 is set. Any other type code leaves it at 0. Example:
                // 0x0E000010 gives type 7 with bit 4 set, so 1.
                ctx->SetS32(2, (System.Int32)((uint)ctx->GetS32(3) >> 25));
                bool otherType = ctx->GetU64(2) != ctx->GetU64(5);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                if (!otherType)
                {
                    ctx->SetS32(2, (System.Int32)ctx->GetS32(3) >> 4);
                    ctx->SetU64(4, ctx->GetU64(2) & 1);
                }
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    // Runs the same test on the second entry. Both entries must pass for this
                    // integer path; otherwise done stays false and the float path below runs.
                    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(17)))))); // LW $v1, 0($s1)
                    ctx->SetS32(2, (System.Int32)((uint)ctx->GetS32(3) >> 25));
                    otherType = ctx->GetU64(2) != ctx->GetU64(5);
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!otherType)
                    {
                        ctx->SetS32(2, (System.Int32)ctx->GetS32(3) >> 4);
                        ctx->SetU64(4, ctx->GetU64(2) & 1);
                    }
                    bool secondClear = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(7, 4849664);
                    if (!secondClear)
                    {
                        // Integer path: register 17 becomes the 32-bit sum of the words at offset
                        // 12 of both entries. Register 16 is then replaced by the head word of a
                        // linked list at 4849664 - 2524, after the uint wrap.
                        ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(16)) + 12)))); // LW $v1, 12($s0)
                        ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(17)) + 12)))); // LW $v0, 12($s1)
                        ctx->SetS32(16, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(7)) + 4294964772)))); // LW $s0, -2524($a3)
                        bool poolEmpty = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(17, (System.Int32)ctx->GetS32(3) + ctx->GetS32(2));
                        if (!poolEmpty)
                        {
                            // Pops the head node: the node's word at offset 12 becomes the new
                            // head, and its first word gets bit 2 set (value | 4).
                            ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(16)))))); // LW $v0, 0($s0)
                            ctx->SetS32(3, 4849664);
                            ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(16)) + 12)))); // LW $a0, 12($s0)
                            ctx->SetS32(5, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(3)) + 4294958964)))); // LW $a1, -8332($v1)
                            ctx->SetU64(6, ctx->GetU64(2) | 4);
                            Ps2Memory.Write32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(7)) + 4294964772)), ctx->GetU32(4)); // SW $a0, -2524($a3)
                            Ps2Memory.Write32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(16)))), ctx->GetU32(6)); // SW $a2, 0($s0)
                            // Register 5 points to a second header (the word at 4849664 - 8332):
                            // word 0 is a limit, word 4 a length and word 8 a table. If length <
                            // limit (signed), the node is appended at table + length*4 and the
                            // length grows; for length 3 the slot is table+12 and the length
                            // becomes 4.
                            ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(5)) + 4)))); // LW $a0, 4($a1)
                            ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(5)))))); // LW $v0, 0($a1)
                            ctx->SetU64(2, (System.UInt64)(((System.Int64)ctx->GetS64(4) < (System.Int64)ctx->GetS64(2)) ? 1 : 0));
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(5)) + 8)))); // LW $v0, 8($a1)
                                ctx->SetS32(3, (System.Int32)((uint)ctx->GetS32(4)) << 2);
                                ctx->SetS32(4, (System.Int32)ctx->GetS32(4) + 1);
                                ctx->SetS32(3, (System.Int32)ctx->GetS32(3) + ctx->GetS32(2));
                                Ps2Memory.Write32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(3)))), ctx->GetU32(16)); // SW $s0, 0($v1)
                                Ps2Memory.Write32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(5)) + 4)), ctx->GetU32(4)); // SW $a0, 4($a1)
                            }
                            else
                            {
                                // When length has reached the limit, -5 (0xFFFFFFFB) clears bit 2
                                // again, so bit 2 stays set only on nodes that were appended.
                                ctx->SetS32(2, -5);
                                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                                Ps2Memory.Write32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(16)))), ctx->GetU32(2)); // SW $v0, 0($s0)
                            }
                            // Stores the sum at the reused node's offset 12, overwriting the link
                            // it held, and makes the node the result. Setting pooled skips the
                            // offset 8 store below.
                            Ps2Memory.Write32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(16)) + 12)), ctx->GetU32(17)); // SW $s1, 12($s0)
                            ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                            pooled = true;
                        }
                        else
                        {
                            // Empty list: sub_003AD6B8 is called with register 4 set to the word
                            // at 5439488 - 26344 and register 5 set to 16. Its result in register
                            // 2 becomes both register 16 and the result in register 19.
                            // sub_003ACB48 is then called on that result with 7 in register 5, and
                            // the sum is written at offset 12.
                            ctx->SetS32(2, 5439488);
                            ctx->SetS32(5, 16);
                            ctx->SetU64(31, 3583288UL);
                            ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(2)) + 4294940952)))); // LW $a0, -26344($v0)
                            sub_003AD6B8(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(5, 7);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 3583308UL);
                            ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_003ACB48(ctx, ram);
                            // Register 3 ends as 5242880 - 27280, which the !pooled step below
                            // stores at the new object's offset 8.
                            ctx->SetS32(3, 5242880);
                            Ps2Memory.Write32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(16)) + 12)), ctx->GetU32(17)); // SW $s1, 12($s0)
                            ctx->SetS32(3, (System.Int32)ctx->GetS32(3) + -27280);
                        }
                        // Marks the integer path as finished so the float path is skipped, whether
                        // the node was reused or allocated.
                        done = true;
                    }
                }
                if (!done)
                {
                    // Float path, reached when either entry fails the type-7 and bit 4 test.
                    // sub_003A8808 is called on each entry, passed in register 4, and each result
                    // is read from float register 0.
                    ctx->SetU64(31, 3583332UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003A8808(ctx, ram);
                    // The first result moves to float register 20 before the second call reuses
                    // float register 0. The caller's float 20 was saved at frame offset 128.
                    ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                    ctx->SetU64(31, 3583344UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_003A8808(ctx, ram);
                    ctx->SetS32(7, 4849664);
                    // This path uses a different list head, at 4849664 - 2528, from the integer
                    // path.
                    ctx->SetS32(16, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(7)) + 4294964768)))); // LW $s0, -2528($a3)
                    bool poolEmpty = ctx->GetU64(16) == ctx->GetU64(0);
                    // Float 20 now holds the sum of both results, computed with Ps2Float.Add.
                    ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[0]); // ADD.S $f20, $f20, $f0
                    if (!poolEmpty)
                    {
                        // Runs the same pop-and-append steps as the integer path, but the node's
                        // offset 12 receives the raw bits of the float sum.
                        ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(16)))))); // LW $v0, 0($s0)
                        ctx->SetS32(3, 4849664);
                        ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(16)) + 12)))); // LW $a0, 12($s0)
                        ctx->SetS32(5, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(3)) + 4294958964)))); // LW $a1, -8332($v1)
                        ctx->SetU64(6, ctx->GetU64(2) | 4);
                        Ps2Memory.Write32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(7)) + 4294964768)), ctx->GetU32(4)); // SW $a0, -2528($a3)
                        Ps2Memory.Write32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(16)))), ctx->GetU32(6)); // SW $a2, 0($s0)
                        ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(5)) + 4)))); // LW $a0, 4($a1)
                        ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(5)))))); // LW $v0, 0($a1)
                        ctx->SetU64(2, (System.UInt64)(((System.Int64)ctx->GetS64(4) < (System.Int64)ctx->GetS64(2)) ? 1 : 0));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(5)) + 8)))); // LW $v0, 8($a1)
                            ctx->SetS32(3, (System.Int32)((uint)ctx->GetS32(4)) << 2);
                            ctx->SetS32(4, (System.Int32)ctx->GetS32(4) + 1);
                            ctx->SetS32(3, (System.Int32)ctx->GetS32(3) + ctx->GetS32(2));
                            Ps2Memory.Write32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(3)))), ctx->GetU32(16)); // SW $s0, 0($v1)
                            Ps2Memory.Write32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(5)) + 4)), ctx->GetU32(4)); // SW $a0, 4($a1)
                        }
                        else
                        {
                            ctx->SetS32(2, -5);
                            ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                            Ps2Memory.Write32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(16)))), ctx->GetU32(2)); // SW $v0, 0($s0)
                        }
                        Ps2Memory.Write32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(16)) + 12)), ctx->GetFpuBits(20)); // SWC1 $f20, 12($s0)
                        ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                        pooled = true;
                    }
                    else
                    {
                        // Allocation works as in the integer path, except that sub_003ACB48 gets 6
                        // in register 5 and register 3 ends as 5242880 - 29800.
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(5, 16);
                        ctx->SetU64(31, 3583472UL);
                        ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(2)) + 4294940952)))); // LW $a0, -26344($v0)
                        sub_003AD6B8(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(5, 6);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 3583492UL);
                        ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003ACB48(ctx, ram);
                        ctx->SetS32(3, 5242880);
                        Ps2Memory.Write32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(16)) + 12)), ctx->GetFpuBits(20)); // SWC1 $f20, 12($s0)
                        ctx->SetS32(3, (System.Int32)ctx->GetS32(3) + -29800);
                    }
                }
                // Only newly allocated objects get register 3 stored at offset 8; reused list
                // nodes keep their existing word there.
                if (!pooled)
                {
                    Ps2Memory.Write32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(16)) + 8)), ctx->GetU32(3)); // SW $v1, 8($s0)
                }
                // Reloads the count into register 2 for the test below.
                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(18)))))); // LW $v0, 0($s2)
            }
            // Register 22 holds the loop limit 2. Registers 17, 20 and 21 all hold 5111808, the
            // base for the fixed values passed in registers 5 and 6.
            ctx->SetS32(22, 2);
            ctx->SetS32(17, 5111808);
            // Register 2 holds the count here on both paths. With fewer than two entries, no calls
            // are made and the count is not reduced.
            ctx->SetU64(2, (System.UInt64)(((System.Int64)ctx->GetS64(2) < 2L) ? 1 : 0));
            bool countBelowTwo = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(21, 5111808);
            if (!countBelowTwo)
            {
                // Register 16 counts steps from 1. Each pass reads the count and table again and
                // takes the entry at index count - step.
                ctx->SetS32(16, 1);
                ctx->SetS32(20, 5111808);
                ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(18)))))); // LW $v0, 0($s2)
                bool moreToRelease;
                do
                {
                    ctx->SetS32(5, (System.Int32)ctx->GetS32(20) + -6224);
                    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(18)) + 8)))); // LW $v1, 8($s2)
                    ctx->SetS32(6, (System.Int32)ctx->GetS32(17) + -6424);
                    ctx->SetS32(2, (System.Int32)ctx->GetS32(2) - ctx->GetS32(16));
                    ctx->SetS32(7, 180);
                    ctx->SetS32(2, (System.Int32)((uint)ctx->GetS32(2)) << 2);
                    ctx->SetS32(16, (System.Int32)ctx->GetS32(16) + 1);
                    ctx->SetS32(2, (System.Int32)ctx->GetS32(2) + ctx->GetS32(3));
                    // The entry's word at offset 8 points to a table. That table's signed halfword
                    // at 16 is added to the entry pointer to form register 4, and its word at 20
                    // is the address called. Registers 5 to 7 carry 5111808 - 6224, 5111808 - 6424
                    // and 180.
                    ctx->SetS32(9, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(2)))))); // LW $t1, 0($v0)
                    ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(9)) + 8)))); // LW $v1, 8($t1)
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(3)) + 16)))); // LH $a0, 16($v1)
                    ctx->SetS32(8, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(3)) + 20)))); // LW $t0, 20($v1)
                    ctx->SetU64(31, 3583600UL);
                    ctx->SetS32(4, (System.Int32)ctx->GetS32(9) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(8), ctx, ram);
                    // The loop continues while step <= 2, so it runs exactly twice. With count 5,
                    // steps 1 and 2 use indexes 4 and 3, provided the call leaves the count
                    // unchanged, since it is reloaded after each call.
                    ctx->SetU64(2, (System.UInt64)(((System.Int64)ctx->GetS64(22) < (System.Int64)ctx->GetS64(16)) ? 1 : 0));
                    moreToRelease = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(18)))))); // LW $v0, 0($s2)
                } while (moreToRelease);
                // Drops the two processed entries, so count 5 becomes 3.
                ctx->SetS32(2, (System.Int32)ctx->GetS32(2) + -2);
                Ps2Memory.Write32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(18)))), ctx->GetU32(2)); // SW $v0, 0($s2)
            }
            // Pushes the result from register 19 at table + count*4 and increases the count, so
            // count 3 writes index 3 and becomes 4. When there were at least two entries, the two
            // top entries are thus replaced by one.
            ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(18)))))); // LW $v1, 0($s2)
            ctx->SetS32(5, (System.Int32)ctx->GetS32(21) + -6480);
            ctx->SetS32(4, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(18)) + 8)))); // LW $a0, 8($s2)
            ctx->SetS32(6, (System.Int32)ctx->GetS32(17) + -6424);
            ctx->SetS32(2, (System.Int32)((uint)ctx->GetS32(3)) << 2);
            ctx->SetS32(7, 138);
            ctx->SetS32(2, (System.Int32)ctx->GetS32(2) + ctx->GetS32(4));
            ctx->SetS32(3, (System.Int32)ctx->GetS32(3) + 1);
            Ps2Memory.Write32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(2)))), ctx->GetU32(19)); // SW $s3, 0($v0)
            Ps2Memory.Write32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(18)))), ctx->GetU32(3)); // SW $v1, 0($s2)
            // Calls the result's own method through the same layout at other offsets: the table
            // pointer at offset 8, then the adjustment halfword at 8 and the code address at 12 of
            // that table. Registers 5 to 7 carry 5111808 - 6480, 5111808 - 6424 and 138.
            ctx->SetS32(2, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(19)) + 8)))); // LW $v0, 8($s3)
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(2)) + 8)))); // LH $a0, 8($v0)
            ctx->SetS32(3, (System.Int32)Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(2)) + 12)))); // LW $v1, 12($v0)
            ctx->SetU64(31, 3583680UL);
            ctx->SetS32(4, (System.Int32)ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
            // Restores every saved register, including float 20 from offset 128, and releases the
            // 144-byte frame before returning through the dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)) + 112))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)) + 96))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)) + 80))));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)) + 64))));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)) + 48))));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)) + 32))));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)) + 16))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)))))); // LD $ra, 0($sp)
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ((uint)(((System.Int32)ctx->GetS32(29)) + 128)))); // LWC1 $f20, 128($sp)
            ctx->SetS32(29, (System.Int32)ctx->GetS32(29) + 144);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

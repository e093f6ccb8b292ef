/*
 * Both routines work on a CpuContext register file and a flat ram array. Each saves callee
 * registers in a frame below register 29, acts through Ps2Memory reads and writes, and returns
 * through RuntimeDispatcher.OnReturn with the address in register 31. sub_001079D8 walks two
 * nested lists and one single entry reached from the pointer in register 4, calling sub_00307AE0
 * on each item and clearing a word at offset 72. sub_00107AF8 derives two table indices from
 * fields reached from register 4 and chooses either register 5's pointer or a fixed address. It
 * then passes the table words and a stack buffer to sub_003D6990, then sub_001EF2E8.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Expects an object pointer in register 4, kept in register 19 throughout. Offsets 1596
        /// and 1608 of that object each head a two-level list. An outer node links to the next
        /// through +16, and its +28 points to a cell holding its first inner node. An inner node
        /// links on through +16, and its +28 is the item processed. Offset 2176 holds one more
        /// item, handled alone.
        /// </summary>
        public static unsafe void sub_001079D8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the whole body, frame setup included, is skipped.
            if (RuntimeDispatcher.CheckEntry(1079768u, ctx, ram)) return;
            // Reserves an 80-byte frame: the return address at offset 0, and registers 19, 18, 17
            // and 16 as 128-bit values at 16, 32, 48 and 64, matching the restores at the end.
            ctx->SetS32(29, (int)ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(16));
            // Register 0 is read as zero, so adding it copies register 4 into 19, where the base
            // pointer survives the calls below.
            ctx->SetU64(19, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0, ctx->GetU64(31));
            // Register 4 gets the word at +144 as the argument for sub_001DCF70, and the head of
            // the first list at +1596 is loaded into register 18 before the call.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)144));
            ctx->SetU64(31, (ulong)1079808);

            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)1596));
            sub_001DCF70(ctx, ram);
            // Empty first list: go straight to the second list head at +1608.
            if (ctx->GetU64(18) == ctx->GetU64(0))
            {
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)1608));
            }
            else
            {
                // Register 2 points to the cell holding the first inner node. A zero inner node
                // means this outer node has none, so the walk moves to the next outer node via
                // +16.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)28));
                // Example: one outer node whose cell leads to inner nodes A then B, with B's +16
                // zero, yields two sub_00307AE0 calls, on A's item then B's. The walk then reads
                // the outer node's +16 and stops if it is zero.
                while (true)
                {
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)0));
                    if (ctx->GetU64(17) == ctx->GetU64(0))
                    {
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)16));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)28));
                        while (true)
                        {
                            // Each inner node's +28 item is kept in register 16 so it outlives the
                            // sub_00307AE0 call, which receives it in register 4.
                            ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetU64(31, (ulong)1079852);

                            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_00307AE0(ctx, ram);
                            // The item's +104 word decides where the clear lands: if it is
                            // nonzero, +72 of the object it points to is zeroed, otherwise the
                            // item's own +72. The next inner node is read from +16 before the
                            // store.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)104));
                            var _cond = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)16));
                            if (!_cond)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)72, ctx->GetU32(0));
                            }
                            else
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)72, ctx->GetU32(0));
                            }
                            // A zero link ends the inner walk; otherwise the next node's +28 item
                            // feeds the next pass.
                            if (ctx->GetU64(17) == ctx->GetU64(0))
                            {
                                break;
                            }

                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)28));
                        }
                        // Advance the outer walk through +16; a zero link ends both loops and the
                        // second list head at +1608 is loaded.
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)16));
                    }
                    if (ctx->GetU64(18) == ctx->GetU64(0))
                    {
                        break;
                    }

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)28));
                }
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)1608));
            }
            // The second list is walked exactly like the first. An empty list goes straight to the
            // single entry at +2176, which is loaded into register 4 on both paths.
            if (ctx->GetU64(18) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)2176));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)28));
                while (true)
                {
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)0));
                    if (ctx->GetU64(17) == ctx->GetU64(0))
                    {
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)16));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)28));
                        while (true)
                        {
                            // Same per-item step as the first walk: call sub_00307AE0 on the +28
                            // item, then clear +72 of the item or of the object at its +104.
                            ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetU64(31, (ulong)1079940);

                            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_00307AE0(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)104));
                            var _cond = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)16));
                            if (!_cond)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)72, ctx->GetU32(0));
                            }
                            else
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)72, ctx->GetU32(0));
                            }
                            if (ctx->GetU64(17) == ctx->GetU64(0))
                            {
                                break;
                            }

                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)28));
                        }
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)16));
                    }
                    if (ctx->GetU64(18) == ctx->GetU64(0))
                    {
                        break;
                    }

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)28));
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)2176));
            }
            // A zero word at +2176 skips the last item. Register 16 is restored from the frame
            // here and again after the call, so it holds the saved value on both paths.
            bool _targetIsNull = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetVec(16, (System.Runtime.Intrinsics.Vector128<uint>)Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
            if (!_targetIsNull)
            {
                ctx->SetU64(31, (ulong)1080004);

                sub_00307AE0(ctx, ram);
                // The word at +2176 is read again after the call instead of reusing register 4,
                // and the same +104/+72 rule as in the lists picks which word is zeroed.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)2176));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)104));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)72, ctx->GetU32(0));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)72, ctx->GetU32(0));
                }
                ctx->SetVec(16, (System.Runtime.Intrinsics.Vector128<uint>)Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
            }
            // Restore the remaining saved registers and the return address, release the 80-byte
            // frame, and continue at register 31.
            ctx->SetVec(17, (System.Runtime.Intrinsics.Vector128<uint>)Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
            ctx->SetVec(18, (System.Runtime.Intrinsics.Vector128<uint>)Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
            ctx->SetVec(19, (System.Runtime.Intrinsics.Vector128<uint>)Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)16));
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Takes a base pointer in register 4, kept in 19, and a pointer in register 5, kept in 21.
        /// If the word at +1972 of the base equals 1, the routine only sets up and tears down its
        /// 368-byte frame. Otherwise it computes a first index in register 20 and a second in
        /// register 2, looks both up in word tables, and passes the results on.
        /// </summary>
        public static unsafe void sub_00107AF8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1080056u, ctx, ram)) return;
            // The lowest 256 bytes of the frame are a scratch area later passed by address. The
            // return address sits at 256, and registers 21, 20, 19, 18, 17 and 16 are saved from
            // 272 to 352.
            ctx->SetS32(29, (int)ctx->GetS32(29) + -368);
            // Register 2 is preset to 1 so the +1972 word can be compared against it.
            ctx->SetS32(2, (int)1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)304, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)272, ctx->GetVec(21));
            ctx->SetU64(19, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)352, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)336, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)320, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)288, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)256, ctx->GetU64(31));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)1972));
            bool _skipAll = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(21, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            if (!_skipAll)
            {
                // The index comes from the low four bits of the word at +1144 of the object at
                // +144, minus one. The unsigned test keeps only results 0 to 11. A nibble of 0
                // becomes -1 and fails, and 13 to 15 give 12 to 14 and fail; each failure sets
                // register 20 to 2.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)148));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)1144));
                ctx->SetU64(3, (ulong)(ctx->GetU64(3) & 0xF));
                ctx->SetS32(3, (int)ctx->GetS32(3) + -1);
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 12 ? 1 : 0));
                bool _outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)4849664);
                if (_outOfRange)
                {
                    ctx->SetS32(20, 2);
                }
                else
                {
                    // In range, the index times four addresses a 12-entry word table; nibble 3
                    // gives index 2 and reads the word 8 bytes in. That word is matched against
                    // known values, each assigning a fixed number from 0 to 9 to register 20.
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                    ctx->SetS32(2, (int)ctx->GetS32(2) + 29664);
                    ctx->SetS32(3, (int)ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    uint _switchTarget = ctx->GetU32(4);
                    switch (_switchTarget)
                    {
                    case 1080160u:
                        ctx->SetS32(20, 8);
                        break;
                    case 1080168u:
                        ctx->SetS32(20, 9);
                        break;
                    case 1080176u:
                        ctx->SetS32(20, 2);
                        break;
                    case 1080184u:
                        ctx->SetS32(20, 3);
                        break;
                    case 1080192u:
                        ctx->SetS32(20, 4);
                        break;
                    case 1080200u:
                        ctx->SetS32(20, 5);
                        break;
                    case 1080208u:
                        ctx->SetS32(20, 6);
                        break;
                    case 1080216u:
                        ctx->SetS32(20, 1);
                        break;
                    case 1080224u:
                        ctx->SetS32(20, 7);
                        break;
                    case 1080232u:
                        ctx->SetU64(20, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        break;
                    // A word matching no case goes to RuntimeDispatcher.JumpIndirect, and this
                    // routine returns at once without reaching the frame restore below.
                    default:
                        RuntimeDispatcher.JumpIndirect(_switchTarget, ctx, ram);
                        return;
                    }
                }

                // sub_0047C808 is called with register 21's pointer and a fixed address. Only when
                // it returns nonzero is it called a second time with another fixed address.
                ctx->SetS32(5, (int)4849664);
                ctx->SetU64(4, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)1080252);

                ctx->SetS32(5, (int)ctx->GetS32(5) + 29616);
                sub_0047C808(ctx, ram);
                var _cond = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, (int)4849664);
                bool _matched = false;
                if (!_cond)
                {
                    ctx->SetU64(4, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)1080272);

                    ctx->SetS32(5, (int)ctx->GetS32(5) + 29624);
                    sub_0047C808(ctx, ram);
                    _matched = !(ctx->GetU64(2) == ctx->GetU64(0));
                }
                // Unless both calls returned nonzero, register 21 is replaced with a fixed
                // address, so the pointer passed in register 5 is kept only when both checks pass.
                if (!_matched)
                {
                    ctx->SetS32(2, (int)4849664);
                    ctx->SetS32(21, (int)ctx->GetS32(2) + 29632);
                }
                ctx->SetU64(31, (ulong)1080296);

                // The second index is set by the first test that succeeds: sub_001DD520 nonzero
                // gives 2, else sub_001DD478 nonzero gives 3, else a nonzero word at +192 of the
                // object at +236 gives 1.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)144));
                sub_001DD520(ctx, ram);
                bool _hasFirst = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)2);
                bool _noObject = false;
                if (!_hasFirst)
                {
                    ctx->SetU64(31, (ulong)1080312);

                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)144));
                    sub_001DD478(ctx, ram);
                    bool _hasSecond = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)3);
                    if (!_hasSecond)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)144));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)236));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)192));
                        bool _hasThird = !(ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetS32(2, (int)1);
                        if (!_hasThird)
                        {
                            // When none of those hold, the word at +188 is needed. If it is zero,
                            // _noObject skips both output calls and the routine goes straight to
                            // its restore.
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)188));
                            _noObject = ctx->GetU64(6) == ctx->GetU64(0);
                            ctx->SetS32(5, (int)32);
                            if (!_noObject)
                            {
                                // The word at +816 of that object points to a record. Its signed
                                // 16-bit value at +312 is added to the object pointer, and its
                                // word at +316 is called indirectly with that adjusted pointer in
                                // register 4 and 32 in register 5.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)816));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)312));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)316));
                                uint _target = ctx->GetU32(2);
                                ctx->SetU64(31, (ulong)1080372);

                                ctx->SetS32(4, (int)ctx->GetS32(6) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(_target, ctx, ram);
                                // The returned pointer goes to register 17. Its +32 word plus 384
                                // leads to a second record, and its byte at +24 is kept in
                                // register 18. The record's signed 16-bit value at +0 adjusts
                                // register 17 the same way as before.
                                ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)144));
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)32));
                                ctx->SetZ32(18, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + (uint)24));
                                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + (uint)384));
                                ctx->SetS32(16, (int)ctx->GetS32(16) + 384);
                                ctx->SetU64(31, (ulong)1080404);

                                ctx->SetS32(17, (int)ctx->GetS32(17) + ctx->GetS32(2));
                                // sub_001DD590 gets the +144 word in register 4. Its result, with
                                // bit 0 flipped, goes in register 5 to the routine at record +4,
                                // along with the adjusted pointer.
                                sub_001DD590(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)4));
                                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                                uint _target2 = ctx->GetU32(3);
                                ctx->SetU64(31, (ulong)1080420);

                                ctx->SetU64(5, (ulong)(ctx->GetU64(2) ^ 1));
                                RuntimeDispatcher.CallIndirect(_target2, ctx, ram);
                                // The second index becomes 1 when the byte saved from +24 differs
                                // from that routine's result, and 0 when they are equal; byte 1
                                // and result 1 give 0.
                                ctx->SetU64(18, (ulong)(ctx->GetU64(18) ^ ctx->GetU64(2)));
                                ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(18) ? 1 : 0));
                            }
                        }
                    }
                }

                // Runs unless the +188 object was missing. Register 20 times four selects a word
                // from one table and the second index times four from another; first index 3 and
                // second index 2 read offsets 12 and 8. Those words go in registers 6 and 7, a
                // fixed address in 5, register 21's pointer in 8, and the scratch area in 4.
                if (!_noObject)
                {
                    ctx->SetS32(4, (int)4784128);
                    ctx->SetS32(5, (int)4784128);
                    ctx->SetS32(4, (int)ctx->GetS32(4) + 7848);
                    ctx->SetS32(5, (int)ctx->GetS32(5) + 7832);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(3, (int)ctx->GetU32(20) << 2);
                    ctx->SetS32(3, (int)ctx->GetS32(3) + ctx->GetS32(4));
                    ctx->SetS32(2, (int)ctx->GetS32(2) + ctx->GetS32(5));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(5, (int)4849664);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(5, (int)ctx->GetS32(5) + 29640);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)1080488);

                    ctx->SetU64(8, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
                    sub_003D6990(ctx, ram);
                    // sub_001EF2E8 receives a word loaded from a fixed address, the same scratch
                    // area, and the signed 16-bit value at +192 of the +144 object. The large
                    // unsigned offset wraps modulo 2^32, so the load address is 5308416 minus
                    // 22892.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)144));
                    ctx->SetS32(2, (int)5308416);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4294944404));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)1080512);

                    ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)192));
                    sub_001EF2E8(ctx, ram);
                }
            }

            // Common exit for every path except the JumpIndirect one: restore the six saved
            // registers and the return address, release the frame, and continue at register 31.
            ctx->SetVec(16, (System.Runtime.Intrinsics.Vector128<uint>)Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)352));
            ctx->SetVec(17, (System.Runtime.Intrinsics.Vector128<uint>)Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)336));
            ctx->SetVec(18, (System.Runtime.Intrinsics.Vector128<uint>)Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)320));
            ctx->SetVec(19, (System.Runtime.Intrinsics.Vector128<uint>)Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)304));
            ctx->SetVec(20, (System.Runtime.Intrinsics.Vector128<uint>)Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)288));
            ctx->SetVec(21, (System.Runtime.Intrinsics.Vector128<uint>)Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)272));
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)256));
            ctx->SetS32(29, (int)ctx->GetS32(29) + 368);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

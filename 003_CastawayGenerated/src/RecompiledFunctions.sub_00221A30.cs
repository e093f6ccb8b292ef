/*
 * Looks up an object through sub_00255750 from the caller's first argument and the sign-extended
 * low halfword of its second, then processes it along one of two paths. After handlers from the
 * object's table run, a zero third argument together with a nonzero handler result leads to
 * recursive calls over linked nodes; the recursive calls that pass 1 take the other path. The
 * other path sets a bit in the object, walks a listener chain at a fixed address with code 131,
 * compares the object with records reached from the first argument, visits entries of an array
 * held in the object, calls observers, and walks the listener chain again with code 132. All state
 * moves through the register file in ctx and the memory in ram, and a 160-byte stack frame saves
 * the callee-saved registers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Diagnostics.CodeAnalysis;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    /// <summary>
    /// Arguments arrive in registers 4, 5 and 6 of ctx, and register 2 carries each callee's
    /// result. Register 4 is kept in register 19 and passed as the first argument to most callees.
    /// The low halfword of register 5 becomes a signed key in register 21, and register 6 is kept
    /// in register 18 to choose the path once the object is found.
    /// </summary>
    public static unsafe void sub_00221A30(CpuContext* ctx, byte* ram) {
        // When CheckEntry reports true for this function's entry address, the body is skipped
        // before any register or stack change.
        if (RuntimeDispatcher.CheckEntry(2234928, ctx, ram)) return;
        // Opens a 160-byte frame. The stores that follow save registers 16 to 23 and 30 as 128-bit
        // values and register 31 as 64 bits at fixed offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // Shifting left 16 and then arithmetically right 16 into register 21 sign-extends the low
        // halfword; for example 0x0001FFFF becomes 0xFFFF0000 and then -1.
        ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        // Adding register 0, which serves as zero, makes this and the similar lines plain copies.
        // The first argument is parked in register 19 so it survives every call.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        ctx->SetS32(21, ctx->GetS32(5) >> 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 31 is loaded with the return address before each call that follows.
        ctx->SetU64(31, 2234996);
        // sub_00255750 receives the original register 4 and the sign-extended key. Its result
        // becomes the object in register 17, and a zero result skips straight to the epilogue.
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        sub_00255750(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        bool objectIsNull = ctx->GetU64(17) == ctx->GetU64(0);
        // Register 16 is reloaded from its save slot wherever a path may end, because the epilogue
        // does not restore it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        if (!objectIsNull) {
            // The halfword at +156 of the structure named by the word at object+232 decides
            // whether the table slot at +176/+180 runs first.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 156));
            if (ctx->GetU64(3) != ctx->GetU64(0)) {
                // The word at object+80 points to a table. Each slot pairs a signed 16-bit
                // adjustment, added to the object address to form the callee's first argument,
                // with a handler address four bytes later.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180));
                uint handler180 = ctx->GetU32(2);
                ctx->SetU64(31, 2235044);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(handler180, ctx, ram);
                ctx->SetU64(31, 2235052);
                // The handler's result is held in register 16 and passed as the second argument to
                // sub_00124630, whose first argument is the result of sub_001241A8.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                sub_001241A8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2235064);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00124630(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            } else {
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            }
            // Both arms arrive with register 4 holding the saved first argument, so sub_00255210
            // gets that argument and the object.
            ctx->SetU64(31, 2235076);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00255210(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            uint handler28 = ctx->GetU32(2);
            ctx->SetU64(31, 2235096);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(handler28, ctx, ram);
            // A zero third argument with a nonzero result from the +24/+28 slot takes the
            // linked-node path. Any other combination takes the longer path that starts at the
            // else below.
            bool hasFlag = ctx->GetU64(18) != ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            // 4784128 is loaded here because the longer path uses it as the base for the word read
            // at +9384.
            ctx->SetS32(2, 4784128);
            if (!hasFlag && ctx->GetU64(3) != ctx->GetU64(0)) {
                // A nonzero word at +320 of the returned node hands the work to a recursive call
                // with that word's halfword at +192 and register 6 zero, so the nested call may
                // take this path again.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 320));
                bool hasParent = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                if (hasParent) {
                    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192));
                    ctx->SetU64(31, 2235136);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00221A30(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
                } else {
                    ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
                    // -65 has every bit set except 64, so the AND then OR leaves bit 64 set in the
                    // word at +228 of each node. The walk follows the word at +316 until it is
                    // zero.
                    ctx->SetS32(4, -65);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 228));
                    while (true) {
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                        ctx->SetU64(2, ctx->GetU64(2) | 64UL);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 228, ctx->GetU32(2));
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316));
                        if (ctx->GetU64(16) == ctx->GetU64(0)) {
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 228));
                    }
                    bool hasChild = ctx->GetU64(3) != ctx->GetU64(0);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
                    if (hasChild) {
                        // Each node, starting from the returned one and following the +316 chain,
                        // is passed to a recursive call with its halfword at +192 and register 6
                        // set to 1. The next link is read into register 16 before the call because
                        // that register survives the recursion.
                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192));
                        while (true) {
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316));
                            ctx->SetU64(31, 2235216);
                            ctx->SetS32(6, 1);
                            sub_00221A30(ctx, ram);
                            ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
                            if (ctx->GetU64(3) == ctx->GetU64(0)) {
                                break;
                            }
                            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192));
                        }
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
                    }
                }
            } else {
                // Register 22 points at the words at object+240 and object+244, which bound an
                // array of 36-byte entries that is walked further down.
                ctx->SetS32(22, ctx->GetS32(17) + 240);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9384));
                // Listener nodes form a chain that starts at the word at 4784128+9384 and links
                // through each node's first word. A node's word at +12 is its table, whose slot at
                // +16/+20 is called with code 131 and the key. The next link is saved in register
                // 16 first.
                bool hasListeners = ctx->GetU64(7) != ctx->GetU64(0);
                // Register 30 keeps 5308416 across the calls below, where it is offset by 19376
                // twice.
                ctx->SetS32(30, 5308416);
                if (hasListeners) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12));
                    while (true) {
                        ctx->SetS32(5, 131);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                        uint listenerHandler = ctx->GetU32(2);
                        ctx->SetU64(31, 2235292);
                        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(listenerHandler, ctx, ram);
                        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                        if (ctx->GetU64(7) == ctx->GetU64(0)) {
                            break;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12));
                    }
                }
                // Bit 64 is set in the object's word at +228 before the object is compared with
                // the records checked next.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 228));
                ctx->SetU64(2, ctx->GetU64(2) | 64UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 228, ctx->GetU32(2));
                // When the object equals the word at +8320 of the first argument, sub_00255478 is
                // called with that argument and zero.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8320));
                bool differsFromCurrent = ctx->GetU64(17) != ctx->GetU64(3);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                if (!differsFromCurrent) {
                    ctx->SetU64(31, 2235336);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00255478(ctx, ram);
                }
                ctx->SetU64(31, 2235344);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                // If sub_00255560 returns this object, sub_00255538 runs and sub_00255560 is asked
                // again. Only a second match calls sub_0032AC78, whose argument is the word 22872
                // bytes below 5308416, because the large offset wraps in 32-bit unsigned addition.
                sub_00255560(ctx, ram);
                bool differsFromFirst = ctx->GetU64(17) != ctx->GetU64(2);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                if (!differsFromFirst) {
                    ctx->SetU64(31, 2235360);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_00255538(ctx, ram);
                    ctx->SetU64(31, 2235368);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_00255560(ctx, ram);
                    bool stillFirst = ctx->GetU64(17) != ctx->GetU64(2);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    if (!stillFirst) {
                        ctx->SetS32(2, 5308416);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 2235392);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944424));
                        sub_0032AC78(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    }
                }
                ctx->SetU64(31, 2235404);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // sub_00255290 gets the first argument and the object, and then the table slot at
                // +224/+228 is called with zero as its second argument.
                sub_00255290(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 224));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 228));
                uint handler228 = ctx->GetU32(3);
                ctx->SetU64(31, 2235428);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(handler228, ctx, ram);
                // The entry bound comes from the byte distance between the words at object+244 and
                // object+240. That distance is multiplied by a fixed constant, the low 32 bits are
                // kept (LO records them too), the result is shifted right 2, and one is subtracted
                // to leave the bound in register 20.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));
                ctx->SetS32(3, 954400768);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240));
                ctx->SetU64(3, ctx->GetU64(3) | 36409UL);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                long countProduct = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)countProduct;
                ctx->HI = (ulong)(int)(countProduct >> 32);
                ctx->SetS32(2, (int)countProduct);
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetS32(20, ctx->GetS32(2) + -1);
                bool hasEntries = ctx->GetS64(20) > 0L;
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // The loop runs only if the bound is above zero. Register 5 is the index and
                // starts at 0.
                if (hasEntries) {
                    ctx->SetS32(18, 954400768);
                    ctx->SetS32(23, 36);
                    ctx->SetU64(18, ctx->GetU64(18) | 36409UL);
                    do {
                        // For a non-negative index the bound is recomputed from the current array
                        // words, and an index below it addresses entry index+1 at
                        // begin+(index+1)*36. With a derived value of 4, the bound is 3 and the
                        // loop visits entries 1, 2 and 3 at begin+36, +72 and +108.
                        bool isNegative = ctx->GetS64(5) < 0L;
                        // Register 16 holds index+1 on every route, and it becomes the next index
                        // once the entry is handled.
                        ctx->SetS32(16, ctx->GetS32(5) + 1);
                        bool inRange = false;
                        if (!isNegative) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240));
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                            long rangeProduct = (long)ctx->GetS32(2) * (long)ctx->GetS32(18);
                            ctx->LO = (ulong)(int)rangeProduct;
                            ctx->HI = (ulong)(int)(rangeProduct >> 32);
                            ctx->SetS32(2, (int)rangeProduct);
                            ctx->SetS32(2, ctx->GetS32(2) >> 2);
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1UL : 0UL);
                            inRange = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(2, ctx->GetS32(5) + 1);
                            if (!inRange) {
                                ctx->SetS32(16, ctx->GetS32(5) + 1);
                            }
                        }
                        if (inRange) {
                            long offsetProduct = (long)ctx->GetS32(2) * (long)ctx->GetS32(23);
                            ctx->LO = (ulong)(int)offsetProduct;
                            ctx->HI = (ulong)(int)(offsetProduct >> 32);
                            ctx->SetS32(4, (int)offsetProduct);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(5, ctx->GetS32(4) + ctx->GetS32(3));
                        } else {
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        // A nonzero signed halfword at +4 of the entry is passed, together with
                        // the first argument, to sub_00221E70.
                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                        if (ctx->GetU64(5) != ctx->GetU64(0)) {
                            ctx->SetU64(31, 2235568);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            sub_00221E70(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        } else {
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                        // The exit test uses register 20, the bound computed before the loop, not
                        // the one recomputed in each iteration.
                        ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(20) ? 1UL : 0UL);
                    } while (ctx->GetU64(2) != ctx->GetU64(0));
                }
                // Starting at the object, sub_00215868 is called on node+132 with 14. While the
                // halfword at the returned address is zero, sub_00253640 supplies the next node.
                // The walk stops when that halfword is nonzero or sub_00253640 returns zero, and
                // register 18 keeps the last node+132 for the call with 26.
                ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                while (true) {
                    ctx->SetS32(4, ctx->GetS32(16) + 132);
                    ctx->SetS32(5, 14);
                    ctx->SetU64(31, 2235640);
                    ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
                    sub_00215868(ctx, ram);
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    bool slotEmpty = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (slotEmpty) {
                        ctx->SetU64(31, 2235660);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00253640(ctx, ram);
                    }
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        break;
                    }
                    ctx->SetS32(4, ctx->GetS32(16) + 132);
                    ctx->SetU64(31, 2235600);
                    ctx->SetS32(5, 14);
                    sub_00215868(ctx, ram);
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    if (ctx->GetU64(3) == ctx->GetU64(0)) {
                        ctx->SetU64(31, 2235620);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00253640(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    } else {
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 2235680);
                ctx->SetS32(5, 26);
                sub_00215868(ctx, ram);
                // Register 16 becomes 5308416+19376, the base for the reads below.
                ctx->SetS32(16, ctx->GetS32(30) + 19376);
                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(31, 2235696);
                // The word at object+180 and the halfword found through sub_00215868 with 26 go to
                // the same sub_00255750 used at entry. sub_00210368 and sub_00223298 then receive
                // the object.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180));
                sub_00255750(ctx, ram);
                ctx->SetU64(31, 2235704);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00210368(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 2235716);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00223298(ctx, ram);
                // Through the word at base+84 and that structure's word at +144, sub_002DFAF8 is
                // called twice. Zero is written to the word at +420 of the +144 structure only
                // when the second call returns this object.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84));
                if (ctx->GetU64(4) != ctx->GetU64(0)) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144));
                    if (ctx->GetU64(4) != ctx->GetU64(0)) {
                        ctx->SetU64(31, 2235748);
                        sub_002DFAF8(ctx, ram);
                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84));
                            ctx->SetU64(31, 2235768);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 144));
                            sub_002DFAF8(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(17)) {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 144));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 420, ctx->GetU32(0));
                            }
                        }
                    }
                }
                bool objectPresent = ctx->GetU64(17) != ctx->GetU64(0);
                // Register 5 is set to 3 as the second argument to the table slot at +40/+44.
                ctx->SetS32(5, 3);
                if (objectPresent) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
                    uint handler44 = ctx->GetU32(3);
                    ctx->SetU64(31, 2235816);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(handler44, ctx, ram);
                }
                // When the word at base+156 is nonzero and its word at +32 is zero, sub_00339300
                // is called with base+4. All three arms then load the observer chain head from the
                // word at +40 of the first argument.
                ctx->SetS32(4, ctx->GetS32(30) + 19376);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 156));
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32));
                    if (ctx->GetU64(2) != ctx->GetU64(0)) {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 40));
                    } else {
                        ctx->SetU64(31, 2235852);
                        ctx->SetS32(4, ctx->GetS32(4) + 4);
                        sub_00339300(ctx, ram);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 40));
                    }
                } else {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 40));
                }
                bool hasObservers = ctx->GetU64(16) != ctx->GetU64(0);
                ctx->SetS32(2, 4784128);
                if (hasObservers) {
                    // Each observer node's word at +188 is an object whose first word is its
                    // table. The slot at +48/+52 is called with the key, and the chain continues
                    // through the node's word at +184.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188));
                    while (true) {
                        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
                        uint observerHandler = ctx->GetU32(3);
                        ctx->SetU64(31, 2235896);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(observerHandler, ctx, ram);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184));
                        if (ctx->GetU64(16) == ctx->GetU64(0)) {
                            break;
                        }
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188));
                    }
                    // The handlers can overwrite register 2, so 4784128 is reloaded as the base
                    // for the final listener walk.
                    ctx->SetS32(2, 4784128);
                }
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9384));
                bool hasFinalListeners = ctx->GetU64(7) != ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
                // The final listener walk repeats the earlier one but passes code 132 instead of
                // 131.
                if (hasFinalListeners) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12));
                    while (true) {
                        ctx->SetS32(5, 132);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                        uint finalListenerHandler = ctx->GetU32(2);
                        ctx->SetU64(31, 2235956);
                        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(finalListenerHandler, ctx, ram);
                        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                        if (ctx->GetU64(7) == ctx->GetU64(0)) {
                            break;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12));
                    }
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
                }
            }
        }
        // The epilogue restores every saved register except 16, frees the 160-byte frame and
        // passes the restored return address to OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}

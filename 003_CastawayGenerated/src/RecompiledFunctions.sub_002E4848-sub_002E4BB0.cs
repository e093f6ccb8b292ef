/*
 * Each method carries out one machine routine on a CPU register context and the flat RAM block. In
 * these routines register 29 acts as the stack pointer, 31 as the return address, 4 to 9 carry
 * arguments, 2 carries results, and any of 16 to 19 a routine uses are saved in its frame and
 * restored before it returns. Each method first asks RuntimeDispatcher.CheckEntry whether to skip
 * its body. Before each direct call it sets register 31 to the address where execution continues,
 * and most methods end by passing register 31 to RuntimeDispatcher.OnReturn. Several routines
 * share one object whose words at +316 and +320 are passed to helpers, and sub_002E48D0 and
 * sub_002E49A0 both end with the same three helper calls on the +320 word. The remaining routines
 * read a small record and dispatch through RuntimeDispatcher.CallIndirect, in some cases via an
 * 8-byte table slot.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Uses a 32-byte frame, saving register 16's 128-bit value at sp+16 and the return address at
    /// sp+0. It calls sub_002E92C8 with the object in register 4, then sub_002E8CD0 with register 4
    /// as that call left it. It then passes the object's +316 word to sub_002D0240 and the +320
    /// word to sub_002B9788, clears a word, and finally passes the +316 word to sub_002E4D60.
    /// </summary>
    public static unsafe void sub_002E4848(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E4848u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-32));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(31, 0x002E485Cul);
        // Adding register 0, which is always zero on this CPU, makes this a plain move. The object
        // is kept in register 16, whose old value was saved above, because register 4 is reused
        // for every call's argument.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_002E92C8(ctx, ram);
        ctx->SetU64(31, 0x002E4864ul);
        sub_002E8CD0(ctx, ram);
        ctx->SetU64(31, 0x002E486Cul);
        // This argument load comes after register 31 is set, which is harmless because both only
        // have to be done before the call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316u));
        sub_002D0240(ctx, ram);
        ctx->SetU64(31, 0x002E4874ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320u));
        sub_002B9788(ctx, ram);
        // Register 2 serves as a base, so zero is written to the word at 5308416 + 19572. This
        // happens after sub_002B9788 and before sub_002E4D60 runs.
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 19572u, ctx->GetU32(0));
        ctx->SetU64(31, 0x002E4884ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316u));
        sub_002E4D60(ctx, ram);
        // Restores the caller's register 16 and return address from the frame and releases the 32
        // bytes before returning.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Raises the stack pointer by 32 and continues straight into sub_002E48A0 without an OnReturn
    /// of its own. The return therefore happens through sub_002E48A0's frame handling.
    /// </summary>
    public static unsafe void sub_002E4898(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E4898u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_002E48A0(ctx, ram);
    }

    /// <summary>
    /// Reads the word at +4 of the object in register 4. Only when that word is nonzero does it
    /// call sub_002CD4C0, with the word in register 4 and the original object in register 5; a zero
    /// word returns without any call.
    /// </summary>
    public static unsafe void sub_002E48A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E48A0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-16));
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        bool beq = ctx->GetU64(4) == ctx->GetU64(0);
        // The return address is reloaded before the test so the skip path can return at once. The
        // call path overwrites register 31 and so reloads it again afterwards.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        if (!beq) {
            ctx->SetU64(31, 0x002E48C0ul);
            sub_002CD4C0(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Forwards the caller's arguments to three helpers on the object's +320 word. Registers 5, 6
    /// and 7 are moved into 19, 18 and 17, and register 8 into 5, because the calls reuse the
    /// argument registers. The helpers receive: sub_002B98B8 the register-8 value, sub_002B98D0 the
    /// register-7 value, and sub_002974B8 the register-5 and register-6 values.
    /// </summary>
    public static unsafe void sub_002E48D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E48D0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-80));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002E4904ul);
        // The +320 word is reread before each call because every call's argument setup reuses
        // register 4.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320u));
        sub_002B98B8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320u));
        ctx->SetU64(31, 0x002E4910ul);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_002B98D0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 320u));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002E4920ul);
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        sub_002974B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same shape as sub_002E48A0, except that a nonzero +4 word is handed to sub_002CD778.
    /// </summary>
    public static unsafe void sub_002E4940(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E4940u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-16));
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        bool beq = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        if (!beq) {
            ctx->SetU64(31, 0x002E4960ul);
            sub_002CD778(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls the function whose address is the word at +4 of the record in register 4. The callee
    /// receives the word at +8 plus the signed halfword at +0. For example, with +8 = 0x1000 and +0
    /// = -8, the callee gets 0xFF8.
    /// </summary>
    public static unsafe void sub_002E4970(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E4970u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 0u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        var jr_target = ctx->GetU32(3);
        ctx->SetU64(31, 0x002E498Cul);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(jr_target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Adds 16 to the stack pointer and continues directly into sub_002E49A0, which builds its
    /// 48-byte frame from that adjusted pointer.
    /// </summary>
    public static unsafe void sub_002E4998(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E4998u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        sub_002E49A0(ctx, ram);
    }

    /// <summary>
    /// Keeps the object in register 17, zeroes its +308 word, and branches on the value in register
    /// 5. A value of 1 does nothing more, 0 calls sub_002DB608, and 2 runs the longer helper chain;
    /// any other value, negatives included, returns without calls. Values 0 and 2 both finish with
    /// the three helpers that sub_002E48D0 uses, called on the +320 word with fixed arguments 0, -1
    /// and 0, 0.
    /// </summary>
    public static unsafe void sub_002E49A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E49A0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-48));
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        bool beq = ctx->GetU64(5) == ctx->GetU64(2);
        // The +308 word is cleared before the value test, so it is zeroed on every path.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 308u, ctx->GetU32(0));
        bool restoreSaved = true;
        if (!beq) {
            // This is a signed comparison: values below 2 are checked against 0 and the rest
            // against 2. For example, -1 gives lessThanTwo true and matched false, and 3 gives
            // both false, so neither makes any call.
            ctx->SetU64(2, ctx->GetS64(5) < 2 ? 1UL : 0UL);
            bool lessThanTwo = ctx->GetU64(2) != ctx->GetU64(0);
            bool matched;
            if (!lessThanTwo) {
                ctx->SetS32(2, 2);
                matched = ctx->GetU64(5) == ctx->GetU64(2);
            } else {
                matched = ctx->GetU64(5) == ctx->GetU64(0);
            }
            // Register 16 is restored on both outcomes. On a mismatch, register 17 is also
            // restored here and restoreSaved is cleared so the end does not reload them again.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            if (!matched) {
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                restoreSaved = false;
            } else {
                if (lessThanTwo) {
                    ctx->SetU64(31, 0x002E49F4ul);
                    // For value 0, sub_002DB608 is called with the object still in register 4; the
                    // +320 word is then loaded for the shared tail.
                    sub_002DB608(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 320u));
                } else {
                    ctx->SetU64(31, 0x002E4A04ul);
                    // For value 2, sub_00177FC8's result becomes the first argument of
                    // sub_00177F18, together with 0 and 3. That call's result is kept in register
                    // 16, and a zero result goes straight to the shared tail.
                    sub_00177FC8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002E4A14ul);
                    ctx->SetS32(6, 3);
                    sub_00177F18(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    if (ctx->GetU64(16) == ctx->GetU64(0)) {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 320u));
                    } else {
                        ctx->SetU64(31, 0x002E4A28ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // A nonzero result is passed to sub_00178E28, and sub_00178E28's result is
                        // passed to sub_00178B50. The object's +316 word then decides whether
                        // sub_002E50D0 is tried.
                        sub_00178E28(ctx, ram);
                        ctx->SetU64(31, 0x002E4A30ul);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_00178B50(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 316u));
                        bool noOwner = ctx->GetU64(4) == ctx->GetU64(0);
                        // Register 5 is loaded with 5046272 here and set to it again on the
                        // zero-result branch, so every path into the fallback call has the same
                        // base before 3832 is added.
                        ctx->SetS32(5, 5046272);
                        bool handled = false;
                        if (!noOwner) {
                            ctx->SetU64(31, 0x002E4A44ul);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            // sub_002E50D0 receives the +316 word and sub_00178B50's result. A
                            // nonzero answer sends the register-16 value with 3 to sub_0015C0C8
                            // and skips the fallback.
                            sub_002E50D0(ctx, ram);
                            bool bne = ctx->GetU64(2) != ctx->GetU64(0);
                            // Register 4 is set before the branch; on the fallback path it is
                            // replaced again before sub_00272378.
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            if (bne) {
                                ctx->SetU64(31, 0x002E4A54ul);
                                ctx->SetS32(5, 3);
                                sub_0015C0C8(ctx, ram);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 320u));
                                handled = true;
                            } else {
                                ctx->SetS32(5, 5046272);
                            }
                        }
                        // This fallback runs when the +316 word is zero or sub_002E50D0 returned
                        // zero. It calls sub_00272378 with object+148, the base plus 3832, the
                        // base plus 3856, zero, 1, and the base minus 544 in register 9.
                        if (!handled) {
                            ctx->SetS32(6, 5046272);
                            ctx->SetS32(9, 5046272);
                            ctx->SetS32(5, ctx->GetS32(5) + 3832);
                            ctx->SetS32(6, ctx->GetS32(6) + 3856);
                            ctx->SetS32(9, ctx->GetS32(9) + (-544));
                            ctx->SetS32(4, ctx->GetS32(17) + 148);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x002E4A84ul);
                            ctx->SetS32(8, 1);
                            sub_00272378(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 320u));
                        }
                    }
                }
                // This shared tail for values 0 and 2 rereads the +320 word into register 4 before
                // each of the three calls.
                ctx->SetU64(31, 0x002E4A90ul);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002B98B8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 320u));
                ctx->SetU64(31, 0x002E4A9Cul);
                ctx->SetS32(5, -1);
                sub_002B98D0(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 320u));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002E4AACul);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002974B8(ctx, ram);
            }
        }
        // Value 1 and matched values restore registers 16 and 17 here; the mismatch path has
        // already restored them.
        if (restoreSaved) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// The record in register 4 holds a signed adjustment halfword at +0, a signed index halfword
    /// at +2, a +4 field and an object word at +8. A negative index calls the +4 word directly,
    /// passing object plus adjustment. Otherwise the word at object plus the halfword at +4 is a
    /// table base, and the 8-byte slot at base + index*8 - 8 is copied to sp+0. The slot's word at
    /// +4 is the target, and its first halfword plus the adjustment is added to the object. For
    /// example, index 2 with base 0x2000 reads the slot at 0x2008.
    /// </summary>
    public static unsafe void sub_002E4AC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E4AC0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-32));
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        bool bltz = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        if (!bltz) {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->SetS32(3, ((int)ctx->GetU32(7)) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // The left/right load pair reads the 8 bytes ending just below register 3 without
            // needing alignment. The matching store pair puts them at sp+0 to sp+7 so both fields
            // can be read back with plain loads.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFFu);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x00000007u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x00000000u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        } else {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        }
        // Recomputed from register 7, which the branch above leaves unchanged, so both tests take
        // the same side.
        bltz = ctx->GetS64(7) < 0;
        // Register 4 is reused here: the table base is no longer needed, and it now holds the
        // adjustment halfword.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0u));
        if (!bltz) {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        } else {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        var jr_target = ctx->GetU32(3);
        ctx->SetU64(31, 0x002E4B28ul);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(jr_target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Performs the same dispatch as sub_002E4AC0 but uses registers 7, 8 and 9 as scratch. As a
    /// result register 6 keeps its incoming value and register 9 is overwritten, and the
    /// continuation address also differs.
    /// </summary>
    public static unsafe void sub_002E4B38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E4B38u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-32));
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(8, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2u));
        bool bltz = ctx->GetS64(8) < 0;
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
        if (!bltz) {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4u));
            ctx->SetS32(3, ((int)ctx->GetU32(8)) << 3);
            ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFFu);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x00000007u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x00000000u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        } else {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
        }
        bltz = ctx->GetS64(8) < 0;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 0u));
        if (!bltz) {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        } else {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        var jr_target = ctx->GetU32(3);
        ctx->SetU64(31, 0x002E4BA0ul);
        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(jr_target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Matches sub_002E4AC0 in registers and record layout; only the continuation address stored in
    /// register 31 differs.
    /// </summary>
    public static unsafe void sub_002E4BB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E4BB0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-32));
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        bool bltz = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        if (!bltz) {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            ctx->SetS32(3, ((int)ctx->GetU32(7)) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFFu);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x00000007u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x00000000u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        } else {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        }
        bltz = ctx->GetS64(7) < 0;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0u));
        if (!bltz) {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        } else {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        var jr_target = ctx->GetU32(3);
        ctx->SetU64(31, 0x002E4C18ul);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(jr_target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

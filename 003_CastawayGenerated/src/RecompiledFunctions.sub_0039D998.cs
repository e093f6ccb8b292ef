/*
 * Visits eight 32-bit pointer slots at fixed guest addresses just below 4849664, one after
 * another. For each slot that holds a non-zero pointer, it reads a descriptor reached through the
 * pointed-to object. It adjusts the object pointer by a signed 16-bit offset taken from that
 * descriptor, calls the function whose address the descriptor holds, and then sets the slot to
 * zero. All registers and memory live in ctx and ram, so every step and every callee works on the
 * same shared state. A 32-byte guest stack frame keeps r16 and the return address across the calls
 * and is taken down before control leaves through OnReturn.
 */
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Guest routine entered at address 3791256; it gives no C# result, and all its effects are on
    /// the guest register file and guest RAM.
    /// </summary>
    public static unsafe void sub_0039D998(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns at once, before the frame is built, so
        // none of the register or memory changes below happen in that case.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry((uint)3791256, ctx, ram))
            return;
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + -32));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29)) + 16, (*ctx).GetVec(16));
        (*ctx).SetS32(16, 4849664);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16)) + 4294961888));
        // Register 0 is the MIPS zero register, so the block below runs only when the slot holds a
        // non-zero pointer.
        var _b = ((*ctx).GetU64(8) == (*ctx).GetU64(0));
        (*ctx).SetS32(5, 5177344);
        // The word at r8+8 points to a descriptor r3; its halfword at +16, sign-extended, is added
        // to r8 to give the first argument r4, and its word at +20 is the call target. For
        // example, a halfword of 0xFFF8 gives r4 = r8 - 8.
        if (!_b) {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(8)) + 8));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, ((*ctx).GetS32(5) + -28424));
            (*ctx).SetS32(4, (int)(short)(Castaway.Core.Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(3)) + 16)));
            (*ctx).SetS32(6, ((*ctx).GetS32(6) + -28696));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3)) + 20));
            (*ctx).SetS32(7, 424);
            // The target is taken from r2 before the call, and r31 is set to 3791320, the guest
            // address just past this call site, so the callee returns into the next step.
            var _target = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3791320);
            (*ctx).SetS32(4, ((*ctx).GetS32(8) + (*ctx).GetS32(4)));
            // r7 holds 424 for this call; each later block passes the next value, up to 431 for
            // the eighth slot.
            Castaway.Core.RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            // Once the call returns, the slot is overwritten with zero from register 0, so a later
            // run of this routine skips it.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16)) + 4294961888, (*ctx).GetU32(0));
        }
        (*ctx).SetS32(16, 4849664);
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16)) + 4294961892));
        // Same pattern for the slot at 4849664 - 5404; r16 is reloaded first, so the address does
        // not depend on what the previous callee left in r16.
        var _c = ((*ctx).GetU64(8) == (*ctx).GetU64(0));
        (*ctx).SetS32(5, 5177344);
        if (!_c) {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(8)) + 8));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, ((*ctx).GetS32(5) + -28424));
            (*ctx).SetS32(4, (int)(short)(Castaway.Core.Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(3)) + 16)));
            (*ctx).SetS32(6, ((*ctx).GetS32(6) + -28696));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3)) + 20));
            (*ctx).SetS32(7, 425);
            var _target = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3791376);
            (*ctx).SetS32(4, ((*ctx).GetS32(8) + (*ctx).GetS32(4)));
            Castaway.Core.RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            // Each block writes zero back to the same address it read the pointer from, pairing
            // every call with one cleared slot.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16)) + 4294961892, (*ctx).GetU32(0));
        }
        (*ctx).SetS32(16, 4849664);
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16)) + 4294961896));
        // Third slot, at 4849664 - 5400, with r7 = 426.
        var _d = ((*ctx).GetU64(8) == (*ctx).GetU64(0));
        (*ctx).SetS32(5, 5177344);
        if (!_d) {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(8)) + 8));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, ((*ctx).GetS32(5) + -28424));
            (*ctx).SetS32(4, (int)(short)(Castaway.Core.Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(3)) + 16)));
            (*ctx).SetS32(6, ((*ctx).GetS32(6) + -28696));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3)) + 20));
            (*ctx).SetS32(7, 426);
            var _target = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3791432);
            (*ctx).SetS32(4, ((*ctx).GetS32(8) + (*ctx).GetS32(4)));
            Castaway.Core.RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16)) + 4294961896, (*ctx).GetU32(0));
        }
        (*ctx).SetS32(16, 4849664);
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16)) + 4294961904));
        // The walk jumps over -5396 here and reads the slot at 4849664 - 5392; the skipped slot is
        // handled last.
        var _e = ((*ctx).GetU64(8) == (*ctx).GetU64(0));
        (*ctx).SetS32(5, 5177344);
        if (!_e) {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(8)) + 8));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, ((*ctx).GetS32(5) + -28424));
            (*ctx).SetS32(4, (int)(short)(Castaway.Core.Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(3)) + 16)));
            (*ctx).SetS32(6, ((*ctx).GetS32(6) + -28696));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3)) + 20));
            (*ctx).SetS32(7, 427);
            var _target = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3791488);
            (*ctx).SetS32(4, ((*ctx).GetS32(8) + (*ctx).GetS32(4)));
            Castaway.Core.RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16)) + 4294961904, (*ctx).GetU32(0));
        }
        (*ctx).SetS32(16, 4849664);
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16)) + 4294961908));
        // Slot at 4849664 - 5388, with r7 = 428 and return address 3791544.
        var _f = ((*ctx).GetU64(8) == (*ctx).GetU64(0));
        (*ctx).SetS32(5, 5177344);
        if (!_f) {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(8)) + 8));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, ((*ctx).GetS32(5) + -28424));
            (*ctx).SetS32(4, (int)(short)(Castaway.Core.Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(3)) + 16)));
            (*ctx).SetS32(6, ((*ctx).GetS32(6) + -28696));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3)) + 20));
            (*ctx).SetS32(7, 428);
            var _target = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3791544);
            (*ctx).SetS32(4, ((*ctx).GetS32(8) + (*ctx).GetS32(4)));
            Castaway.Core.RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16)) + 4294961908, (*ctx).GetU32(0));
        }
        (*ctx).SetS32(16, 4849664);
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16)) + 4294961912));
        // Slot at 4849664 - 5384, with r7 = 429.
        var _g = ((*ctx).GetU64(8) == (*ctx).GetU64(0));
        (*ctx).SetS32(5, 5177344);
        if (!_g) {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(8)) + 8));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, ((*ctx).GetS32(5) + -28424));
            (*ctx).SetS32(4, (int)(short)(Castaway.Core.Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(3)) + 16)));
            (*ctx).SetS32(6, ((*ctx).GetS32(6) + -28696));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3)) + 20));
            (*ctx).SetS32(7, 429);
            var _target = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3791600);
            (*ctx).SetS32(4, ((*ctx).GetS32(8) + (*ctx).GetS32(4)));
            Castaway.Core.RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16)) + 4294961912, (*ctx).GetU32(0));
        }
        (*ctx).SetS32(16, 4849664);
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16)) + 4294961916));
        // Slot at 4849664 - 5380, the highest of the eight addresses, with r7 = 430.
        var _h = ((*ctx).GetU64(8) == (*ctx).GetU64(0));
        (*ctx).SetS32(5, 5177344);
        if (!_h) {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(8)) + 8));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, ((*ctx).GetS32(5) + -28424));
            (*ctx).SetS32(4, (int)(short)(Castaway.Core.Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(3)) + 16)));
            (*ctx).SetS32(6, ((*ctx).GetS32(6) + -28696));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3)) + 20));
            (*ctx).SetS32(7, 430);
            var _target = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3791656);
            (*ctx).SetS32(4, ((*ctx).GetS32(8) + (*ctx).GetS32(4)));
            Castaway.Core.RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16)) + 4294961916, (*ctx).GetU32(0));
        }
        (*ctx).SetS32(16, 4849664);
        (*ctx).SetS32(8, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16)) + 4294961900));
        // The last step takes the slot at 4849664 - 5396, so the visiting order is not the address
        // order; changing it changes the order of the calls.
        var _i = ((*ctx).GetU64(8) == (*ctx).GetU64(0));
        (*ctx).SetS32(5, 5177344);
        if (!_i) {
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(8)) + 8));
            (*ctx).SetS32(6, 5177344);
            (*ctx).SetS32(5, ((*ctx).GetS32(5) + -28424));
            (*ctx).SetS32(4, (int)(short)(Castaway.Core.Ps2Memory.Read16(ctx, ram, ((*ctx).GetU32(3)) + 16)));
            (*ctx).SetS32(6, ((*ctx).GetS32(6) + -28696));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3)) + 20));
            (*ctx).SetS32(7, 431);
            var _target = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 3791712);
            (*ctx).SetS32(4, ((*ctx).GetS32(8) + (*ctx).GetS32(4)));
            Castaway.Core.RuntimeDispatcher.CallIndirect(_target, ctx, ram);
            // Clearing this last slot ends the walk; every slot that was non-zero on entry has
            // been called and set to zero.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16)) + 4294961900, (*ctx).GetU32(0));
        }
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29)) + 16));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + 32));
        // r16 and r31 were reloaded from frame offsets 16 and 0 and r29 raised by 32, restoring
        // the caller's stack; control then goes to the saved return address.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}

/*
 * Runs a guest routine against a CpuContext and the flat ram buffer, using MIPS register roles:
 * r29 is the stack pointer, r31 the return address, r4/r5 and f12 carry arguments, and r2/f0 carry
 * results. It takes a record pointer in r4 and copies it to r17. It calls a table-dispatched
 * method on an object found 1648 bytes past a fixed base, then branches on whether r2 comes back
 * zero. It then branches on the record's words at +4 and +8. One path counts the record's float at
 * +24 down by a scaled unsigned count from +12 and resets fields once it reaches zero. Another
 * accumulates it toward a threshold taken from a signed byte, and a third recomputes a tenth of
 * that byte-derived value through sub_001A3218 and sub_001A3350. Several paths end by passing a
 * float in f12 to the table entry at +112/+116, and the epilogue restores every saved register
 * before handing r31 to OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001EBBD8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this entry address, the whole body is skipped,
        // including the prologue, so nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x001EBBD8, ctx, ram)) return;
        // Opens a 96-byte frame. Slot 0 holds r31, 16/32/48/64 hold full 128-bit copies of
        // r19/r18/r17/r16, and 80 holds f20.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -96));
        ctx->SetS32(2, unchecked((int)4849664));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)48), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)16), ctx->GetVec(19));
        // Register 0 always reads as zero, so adding it is a plain copy. The record pointer moves
        // into callee-saved r17 so it survives the indirect calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // r5 becomes the object pointer; its first word points to a table of entries, each a
        // signed 16-bit offset followed by a function address.
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)1648)))));
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)64), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)32), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + unchecked((uint)0), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + unchecked((uint)80), ctx->GetFpuBits(20));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)))));
        // The offset is sign-extended through short and added to the object pointer to form r4,
        // the first argument of the called entry.
        ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + unchecked((uint)144)))));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)148)))));
        // The target is captured before r4 and r31 are overwritten for the call.
        uint _tgt_21 = ctx->GetU32(2);
        // r31 gets the return address that the callee hands back to the dispatcher.
        ctx->SetU64(31, 2014232);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tgt_21, ctx, ram);
        // The call's r2 result selects between the two main paths: non-zero here, zero at the
        // outer else.
        bool _cmp_eq22 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)64)));
        if (!_cmp_eq22) {
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + unchecked((uint)4)))));
        bool _cmp_eq23 = ctx->GetU64(2) == ctx->GetU64(0);
        // r5 is reloaded through r19 because the call may have changed it, while r19 still holds
        // the base.
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + unchecked((uint)1648)))));
        if (!_cmp_eq23) {
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)))));
        ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + unchecked((uint)120)))));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)124)))));
        uint _tgt_24 = ctx->GetU32(3);
        ctx->SetU64(31, 2014272);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tgt_24, ctx, ram);
        // f20 is callee-saved, so it keeps the call's float result across later calls.
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + unchecked((uint)24)));
        ctx->SetFpuBits(0, ctx->GetU32(0));
        // f0 was just set to 0.0 from r0's bits, so f20 keeps the call's result only when the
        // stored float at +24 is exactly zero; otherwise the stored value wins.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
        if (!ctx->Cop1Condition) {
        ctx->SetFpuBits(20, ctx->GetFpuBits(1));
        }
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + unchecked((uint)12)))));
        // This is the unsigned-to-float conversion of the word at +12. A value with the top bit
        // set is negative as int, so it takes the halving path.
        bool _cge25 = ctx->GetS64(2) < unchecked((long)0);
        ctx->SetS32(3, unchecked((int)(uint)(ctx->GetU32(2) >> 1)));
        if (!_cge25) {
        ctx->SetFpuBits(1, ctx->GetU32(2));
        ctx->F[1] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(1)));
        } else {
        // The low bit is ORed back into the halved value so rounding stays correct, then the
        // result is converted and doubled. For example, 3000000000 halves to 1500000000, converts,
        // and doubles back to about 3.0e9.
        ctx->SetU64(2, ctx->GetU64(2) & 1);
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
        ctx->SetFpuBits(1, ctx->GetU32(2));
        ctx->F[1] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(1)));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
        }
        // The bit pattern is moved into f0 as a scale factor, and f2 becomes 0.0 for the
        // comparison below.
        ctx->SetS32(1, unchecked((int)981467136));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetFpuBits(2, ctx->GetU32(0));
        ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
        // The branch is taken when the decremented f20 is at or below zero.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[20], ctx->F[2]);
        bool _ceq26 = !ctx->Cop1Condition;
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + unchecked((uint)1648)))));
        if (!_ceq26) {
        // On reaching zero, both +24 and the flag at +4 are cleared before entries +72/+76 and
        // then +40/+44 (with r5 = 1) are called.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + unchecked((uint)24), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + unchecked((uint)4), ctx->GetU32(0));
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + unchecked((uint)1648)))));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)))));
        ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + unchecked((uint)72)))));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)76)))));
        uint _tgt_27 = ctx->GetU32(3);
        ctx->SetU64(31, 2014428);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tgt_27, ctx, ram);
        ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + unchecked((uint)1648)))));
        ctx->SetS32(5, unchecked((int)1));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)))));
        ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + unchecked((uint)40)))));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)44)))));
        uint _tgt_28 = ctx->GetU32(3);
        ctx->SetU64(31, 2014456);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tgt_28, ctx, ram);
        // r16 is reloaded from its save slot on every path before the shared epilogue.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)64)));
        } else {
        // f12 carries the remaining time as the float argument to entry +112/+116.
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)))));
        ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + unchecked((uint)112)))));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)116)))));
        uint _tgt_29 = ctx->GetU32(3);
        ctx->SetU64(31, 2014488);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tgt_29, ctx, ram);
        // After the call, f20 (preserved across it) is written back as the new value at +24.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + unchecked((uint)24), ctx->GetFpuBits(20));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)64)));
        }
        } else {
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + unchecked((uint)8)))));
        bool _cmp_eq30 = ctx->GetU64(2) == ctx->GetU64(0);
        // r2 gets the second base, whose +20264 word is read later. Both conversion arms reset r2
        // to this base because they overwrite it.
        ctx->SetS32(2, unchecked((int)5308416));
        bool _callHandler = true;
        if (!_cmp_eq30) {
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)))));
        ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + unchecked((uint)120)))));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)124)))));
        uint _tgt_31 = ctx->GetU32(3);
        ctx->SetU64(31, 2014528);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tgt_31, ctx, ram);
        // Same selection as above, but into f12: the stored float at +24 replaces the call's
        // result unless it is zero.
        ctx->SetFpuBits(12, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + unchecked((uint)24)));
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
        if (!ctx->Cop1Condition) {
        ctx->SetFpuBits(12, ctx->GetFpuBits(1));
        }
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + unchecked((uint)12)))));
        bool _cge32 = ctx->GetS64(2) < unchecked((long)0);
        ctx->SetS32(3, unchecked((int)(uint)(ctx->GetU32(2) >> 1)));
        if (!_cge32) {
        ctx->SetFpuBits(0, ctx->GetU32(2));
        ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
        ctx->SetS32(2, unchecked((int)5308416));
        } else {
        ctx->SetU64(2, ctx->GetU64(2) & 1);
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
        ctx->SetFpuBits(0, ctx->GetU32(2));
        ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
        ctx->SetS32(2, unchecked((int)5308416));
        }
        ctx->SetS32(1, unchecked((int)981467136));
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // r3 becomes the pointer stored at base+20264; its signed byte at +33 drives the
        // threshold.
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)20264)))));
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        // The constant is assembled from an upper half plus an OR of the low 16 bits, then moved
        // into f2.
        ctx->SetS32(1, unchecked((int)1036779520));
        ctx->SetU64(1, ctx->GetU64(1) | 52429U);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetS32(2, unchecked((int)(sbyte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + unchecked((uint)33)))));
        ctx->SetFpuBits(0, ctx->GetU32(2));
        ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
        // f12 accumulates the scaled count, and the threshold f0 is the byte times f2.
        ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[1]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        // The branch is taken once the threshold is at or below the accumulated f12.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[12]);
        bool _ceq33 = !ctx->Cop1Condition;
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + unchecked((uint)1648)))));
        if (!_ceq33) {
        // On reaching the threshold, +8 and +24 are cleared, and f12 becomes (byte << 10) times
        // f2. For example, byte 3 gives 3072 times f2.
        ctx->SetS32(2, (int)((uint)(ctx->GetS32(2)) << 10));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + unchecked((uint)8), ctx->GetU32(0));
        ctx->SetFpuBits(12, ctx->GetU32(2));
        ctx->F[12] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(12)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + unchecked((uint)24), ctx->GetU32(0));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)))));
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[2]);
        } else {
        // Below the threshold, the accumulated f12 is stored back to +24.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + unchecked((uint)24), ctx->GetFpuBits(12));
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + unchecked((uint)1648)))));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)))));
        }
        } else {
        // The divisor is the constant 10, so the zero-divisor break below is not reached here.
        ctx->SetS32(3, unchecked((int)10));
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)20264)))));
        if (ctx->GetU64(3) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7);
        ctx->SetS32(18, unchecked((int)5308416));
        ctx->SetS32(5, unchecked((int)2));
        ctx->SetS32(2, unchecked((int)(sbyte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + unchecked((uint)33)))));
        ctx->SetS32(2, (int)((uint)(ctx->GetS32(2)) << 10));
        { int _d = unchecked((int)ctx->GetS32(2)); int _s = unchecked((int)ctx->GetS32(3));
        // These are MIPS DIV results without exceptions: a zero divisor yields LO = ±1 and HI =
        // dividend, and int.MinValue / -1 yields LO = MinValue and HI = 0. For example, byte 5
        // gives 5120 / 10, so LO = 512 and HI = 0.
        if (_s == 0) { ctx->LO = (_d < 0) ? unchecked((ulong)1) : unchecked((ulong)(ulong)-1L); ctx->HI = unchecked((ulong)_d); }
        else if (_d == int.MinValue && _s == -1) { ctx->LO = unchecked((ulong)(ulong)-2147483648L); ctx->HI = 0L; }
        else { ctx->LO = unchecked((ulong)(_d / _s)); ctx->HI = unchecked((ulong)(_d % _s)); } }
        // The quotient goes into callee-saved r16, which is why the slot at sp+64 must be reloaded
        // at the end.
        ctx->SetU64(16, ctx->LO);
        ctx->SetU64(31, 2014788);
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)1424)))));
        sub_001A3218(ctx, ram);
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)4)))));
        // When the word at +4 of the returned object already equals the quotient, no further call
        // is made.
        if (ctx->GetU64(3) == ctx->GetU64(16)) {
        _callHandler = false;
        } else {
        // r4 and r5 are rebuilt because the first call may have changed them.
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)1424)))));
        ctx->SetU64(31, 2014812);
        ctx->SetS32(5, unchecked((int)2));
        sub_001A3218(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2014824);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_001A3350 receives the second lookup's result in r4 and the quotient in r5.
        sub_001A3350(ctx, ram);
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))));
        ctx->SetS32(2, unchecked((int)2));
        // The word at +0 of the record is tested first against 2 and then against 4, with r2
        // reloaded between the two tests.
        bool _cmp_eq34 = ctx->GetU64(4) == ctx->GetU64(2);
        ctx->SetS32(2, unchecked((int)4));
        if (!_cmp_eq34) {
        bool _cmp_eq35 = ctx->GetU64(4) == ctx->GetU64(2);
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + unchecked((uint)1648)))));
        if (_cmp_eq35) {
        // Mode 4 picks an assembled constant for f12; the multiply happens at the shared block
        // below.
        ctx->SetFpuBits(0, ctx->GetU32(16));
        ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
        ctx->SetS32(1, unchecked((int)975568896));
        ctx->SetU64(1, ctx->GetU64(1) | 26214U);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        } else {
        // For any mode other than 2 and 4, the flag is cleared only because the same +112/+116
        // call is made inline here, with f12 equal to the quotient times its own constant.
        _callHandler = false;
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)))));
        ctx->SetFpuBits(0, ctx->GetU32(16));
        ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
        ctx->SetS32(1, unchecked((int)981467136));
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
        ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + unchecked((uint)112)))));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)116)))));
        uint _tgt_37 = ctx->GetU32(3);
        ctx->SetU64(31, 2014984);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tgt_37, ctx, ram);
        }
        } else {
        // Mode 2 uses a third constant; f0 holds the quotient as a float for the shared multiply.
        ctx->SetFpuBits(0, ctx->GetU32(16));
        ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
        ctx->SetS32(1, unchecked((int)973078528));
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + unchecked((uint)1648)))));
        }
        // Modes 2 and 4 load the table pointer into r2 and form f12 as the quotient times the
        // chosen constant.
        if (_callHandler) {
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)))));
        ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
        }
        }
        }
        // This is the shared call for every path that left the flag set. It needs r2 to hold the
        // table, r5 the object, and f12 the float argument.
        if (_callHandler) {
        ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + unchecked((uint)112)))));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)116)))));
        uint _tgt_36 = ctx->GetU32(3);
        ctx->SetU64(31, 2014932);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_tgt_36, ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)64)));
        }
        }
        // The callee-saved registers are restored from the prologue's slots in matching offsets.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)48)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)32)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + unchecked((uint)0)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + unchecked((uint)80)));
        // The frame is released by the same 96 bytes before control passes back through OnReturn
        // with the saved r31.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 96)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

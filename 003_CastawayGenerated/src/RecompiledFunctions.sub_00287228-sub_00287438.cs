/*
 * Two routines that work on an object passed in a0, using an emulated MIPS register file (ctx) and
 * RAM. Each one first calls sub_001249A0 with object+196 and 10, and leaves early when that
 * returns zero. sub_00287228 scales and clamps a float from sub_003E0168 and maps it through a
 * helper pair chosen by an index. It emits a type-5 record through sub_00142DD8 and sub_00141A48
 * only when the index or result differs from the values cached at +924 and +1044. sub_00287438,
 * when the word at +1036 is zero, clears bit 10 of the flags word at +196, sets or clears bit 16
 * according to sub_0047C808, and emits a type-1 record the same way.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00287228(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes over entry at this address it returns true, and the whole body
        // is skipped, frame setup included.
        if (RuntimeDispatcher.CheckEntry(0x287228, ctx, ram)) return;

        // Reserves a 144-byte frame. Callee-saved registers 16 to 20 go to offsets 48 to 112, the
        // return address to 32, and FPR20/21 to 128/136; the epilogue restores them from the same
        // layout.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        // Adding register 0, which is always zero, is a move. Register 16 keeps a1, register 19
        // keeps a0 and register 17 keeps a2 across the calls below.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        ctx->SetS32(4, ctx->GetS32(19) + 196);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetS32(5, 10);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136, ctx->GetFpuBits(21));
        // Register 31 is loaded with the address after each call, so callees and OnReturn see the
        // return address they expect.
        ctx->SetU64(31, 0x287264);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetFpuBits(20));
        sub_001249A0(ctx, ram);
        // The test is taken before register 4 is set to the stack pointer. A zero result from
        // sub_001249A0 skips straight to the epilogue.
        bool isSet = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (isSet)
        {
        // Builds a three-byte buffer at sp from byte 13 of the a1 object, then byte 14, then a
        // zero byte from register 0, and passes it to sub_003E0188.
        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 14));
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 13));
        // Register 20 defaults to zero and keeps that value when sub_00142EE8 returns zero.
        ctx->SetU64(20, ctx->GetU64(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1, (byte)ctx->GetU32(3));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(2));
        ctx->SetU64(31, 0x287288);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2, (byte)ctx->GetU32(0));
        sub_003E0188(ctx, ram);
        // sub_00294508 receives the object, the word at +1036 and the result of sub_003E0188. Its
        // result is kept in register 18 as the index that steers the branches below.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1036));
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x287298);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_00294508(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 136));
        ctx->SetU64(31, 0x2872A4);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00142EE8(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
        // Indirect call through a table whose address is at result+816. The signed halfword at
        // table+16 is added to the result to form a0, and the word at table+20 is the target. The
        // return value replaces register 20.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 816));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetU64(31, 0x2872C4);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        }
        // FPR20 is assembled as raw float bits from an upper and a lower half and serves as the
        // scale factor for each sub_003E0168 result. FPR21 gets zero bits and serves as the lower
        // bound.
        ctx->SetS32(1, 1008926720);
        ctx->SetU64(1, ctx->GetU64(1) | 55050);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        ctx->SetU64(31, 0x2872DC);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003E0168(ctx, ram);
        ctx->SetFpuBits(21, ctx->GetU32(0));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
        // The sub_003E0168 result for the a2 object, times FPR20, is clamped. Below zero gives
        // zero, and above the constant loaded into FPR12 gives that constant. Otherwise the
        // product is recomputed by a third call and kept, so sub_003E0168 runs up to three times.
        // FPR20 survives these calls because it is callee-saved.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[21], ctx->F[0]);
        if (!ctx->Cop1Condition)
        {
        ctx->SetFpuBits(20, ctx->GetFpuBits(21));
        }
        else
        {
        ctx->SetU64(31, 0x2872FC);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003E0168(ctx, ram);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[12]);
        if (!ctx->Cop1Condition)
        {
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        }
        else
        {
        ctx->SetU64(31, 0x287324);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003E0168(ctx, ram);
        ctx->F[20] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
        }
        }
        // The index in register 18 picks the mapping. Values 0 to 3 use the sub_00133C98 helpers
        // and 4 to 7 the sub_001339D8 helpers; negative values or 8 and above leave FPR21 at zero.
        // For example, 5 fails the negative and below-four tests and passes below-eight.
        bool isNegative = ctx->GetS64(18) < 0;
        ctx->SetU64(2, ctx->GetS64(18) < 4 ? 1UL : 0UL);
        if (!isNegative)
        {
        bool isBelowFour = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetS64(18) < 8 ? 1UL : 0UL);
        if (!isBelowFour)
        {
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        // sub_001339D8 is called twice. Its first result goes with the index into sub_001469A0.
        // Its second becomes a0 for sub_00133A88, with FPR12 holding the clamped value, a1
        // register 20 and a2 the sub_001469A0 result; FPR0 comes back as FPR21.
        ctx->SetU64(31, 0x287348);
        sub_001339D8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x287354);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001469A0(ctx, ram);
        ctx->SetU64(31, 0x28735C);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        sub_001339D8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x287370);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00133A88(ctx, ram);
        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
        }
        }
        else
        {
        // Same sequence as the 4 to 7 branch, using sub_00133C98, sub_00146B70 and sub_00133D48.
        ctx->SetU64(31, 0x287380);
        sub_00133C98(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x28738C);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00146B70(ctx, ram);
        ctx->SetU64(31, 0x287394);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00133C98(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2873A8);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00133D48(ctx, ram);
        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
        }
        }
        // Words at +1044 and +924 cache the last index and mapped value. Nothing is emitted only
        // when both match.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1044));
        bool isUnchanged = ctx->GetU64(2) == ctx->GetU64(18);
        // Register 16 is set before the comparison, so the address base is ready on the not-equal
        // path. The matching path reloads register 16 from the frame, then sets it again if the
        // floats differ.
        ctx->SetS32(16, 4915200);
        if (isUnchanged)
        {
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 924));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[21]);
        isUnchanged = ctx->Cop1Condition;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        if (!isUnchanged)
        {
        ctx->SetS32(16, 4915200);
        }
        }
        if (!isUnchanged)
        {
        // Builds a four-word record at sp+16 holding 5, an address derived from register 16, the
        // index and the FPR21 bits. It is passed with the word at +136 to sub_00142DD8.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 136));
        ctx->SetS32(17, ctx->GetS32(29) + 16);
        ctx->SetS32(16, ctx->GetS32(16) + -13488);
        ctx->SetS32(2, 5);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(18));
        ctx->SetU64(31, 0x2873F8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetFpuBits(21));
        sub_00142DD8(ctx, ram);
        // The second record word is written again after sub_00142DD8, before the same record goes
        // to sub_00141A48 with 2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(16));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x287408);
        ctx->SetS32(5, 2);
        sub_00141A48(ctx, ram);
        // Updating the cache after emitting means a later call with the same index and value emits
        // nothing.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 924, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 1044, ctx->GetU32(18));
        }
        }
        // The epilogue restores every saved register and FPR20/21, releases the 144 bytes, and
        // returns through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }
    public static unsafe void sub_00287438(CpuContext* ctx, byte* ram)
    {
        // Same early exit as sub_00287228 when the dispatcher handles this address.
        if (RuntimeDispatcher.CheckEntry(0x287438, ctx, ram)) return;

        // Reserves a 112-byte frame, saving registers 16 to 18 and the return address. Register 18
        // keeps a0 and register 16 keeps a1.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(18) + 196);
        ctx->SetU64(31, 0x287460);
        ctx->SetS32(5, 10);
        // Same gate as sub_00287228: a zero result from sub_001249A0 skips to the epilogue.
        sub_001249A0(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        // Work continues only when the word at +1036 is zero; a nonzero word skips to the
        // epilogue.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1036));
        if (!(ctx->GetU64(2) != ctx->GetU64(0)))
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196));
        // -1025 has every bit set except bit 10, so the AND clears bit 10 of the flags at +196
        // before the calls.
        ctx->SetS32(3, -1025);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        ctx->SetU64(31, 0x287490);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 196, ctx->GetU32(2));
        // sub_0012A590 receives the frame base with a1 zero, and sub_003DE498 receives sp+16. Both
        // areas are passed to sub_003DE4A8 at the end.
        sub_0012A590(ctx, ram);
        ctx->SetU64(31, 0x287498);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        sub_003DE498(ctx, ram);
        // The address is formed as an upper half plus a signed offset, the pattern used for every
        // constant address below. sub_0047C808 receives it with the saved a1, and its result
        // selects the branch.
        ctx->SetS32(4, 4980736);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2874A8);
        ctx->SetS32(4, ctx->GetS32(4) + 24680);
        sub_0047C808(ctx, ram);
        bool matched = ctx->GetU64(2) != ctx->GetU64(0);
        // The word at sp is loaded into a2 for sub_003D1FB8 on both paths.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (!matched)
        {
        // The two paths differ only in this address, the change to bit 16 of +196, and the third
        // record word.
        ctx->SetS32(5, 4980736);
        ctx->SetS32(5, ctx->GetS32(5) + 24688);
        ctx->SetU64(31, 0x2874C0);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        sub_003D1FB8(ctx, ram);
        ctx->SetS32(3, 5832704);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(16, ctx->GetS32(3) + -30144);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2874DC);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // sub_004113E0 gets a fixed address, the first word at sp+16 and two zeros. A nonzero
        // result is passed on to sub_004114C8 with the same address.
        sub_004113E0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2874F0);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004114C8(ctx, ram);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196));
        // ORing 65536 sets bit 16 of the flags at +196.
        ctx->SetS32(3, 65536);
        ctx->SetS32(16, 4980736);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 184));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
        ctx->SetS32(16, ctx->GetS32(16) + 31888);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 196, ctx->GetU32(2));
        // The record at sp+32 holds 1, an address and 0. It goes with the word at +184 to
        // sub_00142DD8; then its second word is rewritten and it goes to sub_00141A48 with 2.
        ctx->SetS32(17, ctx->GetS32(29) + 32);
        ctx->SetS32(3, 1);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(16));
        ctx->SetU64(31, 0x287528);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0));
        sub_00142DD8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(16));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x287538);
        ctx->SetS32(5, 2);
        sub_00141A48(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        }
        else
        {
        ctx->SetS32(5, 4980736);
        ctx->SetS32(5, ctx->GetS32(5) + 24696);
        ctx->SetU64(31, 0x287550);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        sub_003D1FB8(ctx, ram);
        ctx->SetS32(3, 5832704);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(16, ctx->GetS32(3) + -30144);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x28756C);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004113E0(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x287584);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_004114C8(ctx, ram);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196));
        // -131072 ORed with 65535 gives 0xFFFEFFFF, so the AND clears bit 16, the reverse of the
        // other path.
        ctx->SetS32(2, -131072);
        ctx->SetS32(17, 4980736);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 184));
        ctx->SetS32(17, ctx->GetS32(17) + 31888);
        ctx->SetS32(6, 1);
        ctx->SetU64(2, ctx->GetU64(2) | 65535);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(6));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        ctx->SetS32(16, ctx->GetS32(29) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 196, ctx->GetU32(3));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2875C0);
        // On this path the third record word is 1 rather than 0. It is written through register
        // 16, which now points at sp+32.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(6));
        sub_00142DD8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(17));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2875D0);
        ctx->SetS32(5, 2);
        sub_00141A48(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        }
        // Both paths end by passing sp+16 and then sp to sub_003DE4A8, with a1 loaded from each
        // area's first word.
        ctx->SetU64(31, 0x2875DC);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        sub_003DE4A8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(31, 0x2875E8);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DE4A8(ctx, ram);
        }
        }
        // Restores registers 16 to 18 and 31, releases the 112 bytes and returns through register
        // 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }
}

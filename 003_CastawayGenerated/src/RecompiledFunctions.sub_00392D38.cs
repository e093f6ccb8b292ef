/*
 * Finds or builds an object for the caller and records how it is linked. A lookup through
 * sub_00392820 fills the stack slot at sp+20. The found object is kept when t1 is zero and either
 * bit 4 of its first word is set, or it matches the pointer held by the a3 argument (a match then
 * sets that bit). Unless bit 4 was already set, a record is built whose layout depends on the
 * first word of the a2 argument; it is either linked at +76 of the kept object or passed with a
 * kind code to sub_00392AE0, whose return becomes the object. State moves between stages in
 * s-registers (s3 from t0, s4 the object, s2 the record, s7 the kind code) and in frame slots
 * sp+24/28/32/36, which carry a1, t2, t3 and a reuse flag to the end. Later stages update a packed
 * field at object+88, swap reference-counted pointers, call functions taken from objects' tables
 * through RuntimeDispatcher.CallIndirect, and write the object through t3 and the flag through a
 * pointer found at the caller's sp+0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs arrive in emulated registers. a0 (kept in fp) points to a word passed to several
    /// helpers. a1 is parked at sp+24 and compared with a field of the object. a2 (s6) points to a
    /// block whose first word selects the record kind. a3 (s5) points to a holder of a counted
    /// pointer and may be zero. t0 (s3) is a second object. A nonzero t1 (s0) discards a found
    /// object. t2 ends up at +0 of the linked record, and t3 receives the object.
    /// </summary>
    public static unsafe void sub_00392D38(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the routine returns before moving sp or touching any
        // register, so there is nothing to undo.
        if (RuntimeDispatcher.CheckEntry(0x00392D38u, ctx, ram))
            return;
        // The 208-byte frame holds fp and s0–s7 in 128-bit slots from 64 to 192 and ra at 48.
        // Slots 24, 28 and 32 keep the a1, t2 and t3 arguments, slot 36 holds the reuse flag, and
        // slots 0, 16 and 20 are scratch whose addresses are handed to callees.
        ctx->SetS32(29 /*sp*/, ctx->GetS32(29 /*sp*/) + -208);
        // Whole 128-bit registers are stored so that the restore at the end brings back all of
        // their bits, not just the low 64.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(16 /*s0*/));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(19 /*s3*/));
        // Each s-register is saved before an argument is copied into it. s0 now holds t1, which
        // later decides whether a found object is thrown away.
        ctx->SetU64(16 /*s0*/, ctx->GetU64(9 /*t1*/) + ctx->GetU64(0 /*zero*/));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(20 /*s4*/));
        ctx->SetU64(19 /*s3*/, ctx->GetU64(8 /*t0*/) + ctx->GetU64(0 /*zero*/));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(21 /*s5*/));
        // t0 and a3 become the addresses of scratch slots sp+20 and sp+16 for sub_00392820. Slot
        // sp+20 is read back afterwards as a pointer.
        ctx->SetS32(8 /*t0*/, ctx->GetS32(29 /*sp*/) + 20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(22 /*s6*/));
        // s5 keeps the a3 argument for the match test and for the counted-pointer swap much later;
        // a2 below passes the same value to sub_00392820.
        ctx->SetU64(21 /*s5*/, ctx->GetU64(7 /*a3*/) + ctx->GetU64(0 /*zero*/));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(30 /*fp*/));
        ctx->SetU64(22 /*s6*/, ctx->GetU64(6 /*a2*/) + ctx->GetU64(0 /*zero*/));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(17 /*s1*/));
        ctx->SetU64(30 /*fp*/, ctx->GetU64(4 /*a0*/) + ctx->GetU64(0 /*zero*/));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(18 /*s2*/));
        ctx->SetU64(6 /*a2*/, ctx->GetU64(21 /*s5*/) + ctx->GetU64(0 /*zero*/));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(23 /*s7*/));
        // a3 is reused as the address of sp+16 only after its value has been copied to s5 and a2.
        ctx->SetS32(7 /*a3*/, ctx->GetS32(29 /*sp*/) + 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31 /*ra*/));
        // s4 holds the object this routine returns. It stays zero unless a found object is kept or
        // sub_00392AE0 supplies one.
        ctx->SetU64(20 /*s4*/, ctx->GetU64(0 /*zero*/) + ctx->GetU64(0 /*zero*/));
        // a1, t2 and t3 are parked in the frame because argument registers do not survive the
        // calls below; t2 and t3 are read back only in the final stage.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(5 /*a1*/));
        // sub_00392820 receives the first word at the a0 argument, the original a1, the original
        // a3 and the two scratch-slot addresses.
        ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(10 /*t2*/));
        // ra is set before each call to the address after its call site. The final OnReturn uses
        // the ra restored from sp+48, not these values.
        ctx->SetU64(31 /*ra*/, 0x00392D9Cul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(11 /*t3*/));
        sub_00392820(ctx, ram);
        // The slot at sp+20 is read as the found object; zero means nothing was found.
        ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
        var _b4 = ctx->GetU64(4 /*a0*/) == ctx->GetU64(0 /*zero*/);
        // The flag is cleared before the decision. It stays 0 only on the path that keeps a found
        // object whose bit 4 is already set; every other path sets it to 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0 /*zero*/));
        // Nothing found: the flag becomes 1 and s4 stays zero, so a new object is built below.
        if (_b4)
        {
            ctx->SetS32(2 /*v0*/, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(2 /*v0*/));
        }
        else
        {
            // An object was found. A nonzero original t1 discards it even if it would otherwise be
            // usable.
            var _b16 = ctx->GetU64(16 /*s0*/) == ctx->GetU64(0 /*zero*/);
            ctx->SetS32(2 /*v0*/, 1);
            if (!_b16)
            {
                // Discard path: the flag is set to 1, and the found object (still in a0) goes
                // through sub_00392D00.
                ctx->SetU64(31 /*ra*/, 0x00392DB8ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(2 /*v0*/));
                sub_00392D00(ctx, ram);
                // sub_00394420 then receives the a0 argument and the found object. The slot is
                // cleared and s4 stays zero, so a replacement is built.
                ctx->SetS32(5 /*a1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                ctx->SetU64(31 /*ra*/, 0x00392DC4ul);
                ctx->SetU64(4 /*a0*/, ctx->GetU64(30 /*fp*/) + ctx->GetU64(0 /*zero*/));
                sub_00394420(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0 /*zero*/));
            }
            else
            {
                // Tests bit 4 of the object's first word. Shifting, masking and inverting leave v0
                // = 0 when the bit is set. Example: a word of 0x30 gives 3, then 1, then 0, so the
                // object is kept as is.
                ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
                ctx->SetS32(2 /*v0*/, ctx->GetS32(2 /*v0*/) >> 4);
                ctx->SetU64(2 /*v0*/, ctx->GetU64(2 /*v0*/) & 0x00000001ul);
                ctx->SetU64(2 /*v0*/, ctx->GetU64(2 /*v0*/) ^ 0x00000001ul);
                if (ctx->GetU64(2 /*v0*/) == ctx->GetU64(0 /*zero*/))
                {
                    // Bit 4 set: the object is kept in s4 and the flag stays 0, which skips the
                    // whole building stage.
                    ctx->SetU64(20 /*s4*/, ctx->GetU64(4 /*a0*/) + ctx->GetU64(0 /*zero*/));
                }
                else
                {
                    // Bit 4 clear: the flag ends as 1 on every path here. The object is kept in s4
                    // only when it matches what the a3 argument points to; otherwise s4 stays zero
                    // and a new object is built.
                    var _b21 = ctx->GetU64(21 /*s5*/) == ctx->GetU64(0 /*zero*/);
                    ctx->SetS32(3 /*v1*/, 1);
                    if (!_b21)
                    {
                        // a1 is the pointer at object+12 and a0 is the pointer held by the a3
                        // argument. They match when their halfwords at +2 are equal and either the
                        // two pointers are identical or sub_0047C2F0 returns 0 for their data at
                        // +8.
                        ctx->SetS32(5 /*a1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
                        ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0));
                        ctx->SetZ32(2 /*v0*/, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2));
                        ctx->SetZ32(6 /*a2*/, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 2));
                        var _b6_2 = ctx->GetU64(6 /*a2*/) == ctx->GetU64(2 /*v0*/);
                        // v0 starts at 0, so unequal halfwords count as no match without any call.
                        ctx->SetU64(2 /*v0*/, ctx->GetU64(0 /*zero*/) + ctx->GetU64(0 /*zero*/));
                        if (_b6_2)
                        {
                            var _b4_2 = ctx->GetU64(4 /*a0*/) != ctx->GetU64(5 /*a1*/);
                            // a0 is moved to +8 on both branches, but only the call branch reads
                            // it.
                            ctx->SetS32(4 /*a0*/, ctx->GetS32(4 /*a0*/) + 8);
                            if (!_b4_2)
                            {
                                ctx->SetS32(2 /*v0*/, 1);
                            }
                            else
                            {
                                ctx->SetU64(31 /*ra*/, 0x00392E1Cul);
                                ctx->SetS32(5 /*a1*/, ctx->GetS32(5 /*a1*/) + 8);
                                sub_0047C2F0(ctx, ram);
                                // v0 becomes 1 exactly when sub_0047C2F0 returned 0: 0 gives 1,
                                // and 5 gives 0.
                                ctx->SetU64(2 /*v0*/, (ctx->GetU64(2 /*v0*/) < 1UL ? 1UL : 0UL));
                            }
                        }
                        var _b2_4 = ctx->GetU64(2 /*v0*/) == ctx->GetU64(0 /*zero*/);
                        // v1 reloads the found object from sp+20 for the bit update.
                        ctx->SetS32(3 /*v1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                        if (!_b2_4)
                        {
                            // On a match, bit 4 (0x10) is ORed into the object's first word, which
                            // is the bit tested above. The object is then kept in s4.
                            ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                            ctx->SetU64(2 /*v0*/, ctx->GetU64(2 /*v0*/) | 0x00000010ul);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(2 /*v0*/));
                            ctx->SetS32(20 /*s4*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                        }
                        // v1 is 1 whether or not the match succeeded, so the flag stored next is
                        // 1.
                        ctx->SetS32(3 /*v1*/, 1);
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(3 /*v1*/));
                }
            }
        }
        // From here the flag decides whether a record is built. s2 holds that record; it stays
        // zero when the flag is 0 or when the kind word matches none of the handled values.
        ctx->SetS32(3 /*v1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
        var _b81 = ctx->GetU64(3 /*v1*/) == ctx->GetU64(0 /*zero*/);
        ctx->SetU64(18 /*s2*/, ctx->GetU64(0 /*zero*/) + ctx->GetU64(0 /*zero*/));
        if (!_b81)
        {
            var _clear = false;
            // The first word of the a2 argument selects the kind. Each handled kind gets a record
            // from sub_003AD6B8, called with a0 = the word at 0x00530000 + 0xFFFF9818 (which wraps
            // to 0x00529818) and a per-kind a1. The code in s7 is 5 → 13, 4 → 14, 2 → 15, 10 → 16,
            // 1 → 12 and 8 → 17.
            ctx->SetS32(3 /*v1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0));
            ctx->SetS32(2 /*v0*/, 0x00000005);
            var _b5_5 = ctx->GetU64(3 /*v1*/) != ctx->GetU64(2 /*v0*/);
            // s7 defaults to 13, which is also the value an unhandled kind leaves behind.
            ctx->SetS32(23 /*s7*/, 0x0000000D);
            if (!_b5_5)
            {
                // Kind 5: a1 is 0x30. The result lands in s0 and s2, which are callee-saved, so
                // the writes after sub_00381AA8 still reach this record.
                ctx->SetS32(2 /*v0*/, 0x00530000);
                ctx->SetS32(5 /*a1*/, 0x00000030);
                ctx->SetU64(31 /*ra*/, 0x00392E78ul);
                ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9818u));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16 /*s0*/, ctx->GetU64(2 /*v0*/) + ctx->GetU64(0 /*zero*/));
                ctx->SetU64(4 /*a0*/, ctx->GetU64(16 /*s0*/) + ctx->GetU64(0 /*zero*/));
                ctx->SetU64(31 /*ra*/, 0x00392E88ul);
                ctx->SetU64(18 /*s2*/, ctx->GetU64(16 /*s0*/) + ctx->GetU64(0 /*zero*/));
                sub_00381AA8(ctx, ram);
                // 0x004E0000 + 0x5108 = 0x004E5108 goes to +20, and -1 goes to +24. ORing
                // 0x01000000 and 0x02000000 into +28 sets bits 24 and 25 and leaves the other bits
                // as they were.
                ctx->SetS32(3 /*v1*/, 0x004E0000);
                ctx->SetS32(6 /*a2*/, 0x01000000);
                ctx->SetS32(3 /*v1*/, ctx->GetS32(3 /*v1*/) + 0x5108);
                ctx->SetS32(5 /*a1*/, 0x02000000);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(3 /*v1*/));
                ctx->SetS32(4 /*a0*/, -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24, ctx->GetU32(4 /*a0*/));
                ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28));
                ctx->SetU64(2 /*v0*/, ctx->GetU64(2 /*v0*/) | ctx->GetU64(6 /*a2*/));
                ctx->SetU64(2 /*v0*/, ctx->GetU64(2 /*v0*/) | ctx->GetU64(5 /*a1*/));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 28, ctx->GetU32(2 /*v0*/));
            }
            else
            {
                ctx->SetS32(2 /*v0*/, 0x00000004);
                var _b5_6 = ctx->GetU64(3 /*v1*/) != ctx->GetU64(2 /*v0*/);
                ctx->SetS32(2 /*v0*/, 0x00000002);
                if (!_b5_6)
                {
                    // Kind 4: s1 keeps 0x00530000 across the first call, so the second
                    // sub_003AD6B8 call can reload the same first word.
                    ctx->SetS32(17 /*s1*/, 0x00530000);
                    ctx->SetS32(5 /*a1*/, 0x00000020);
                    ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xFFFF9818u));
                    ctx->SetU64(31 /*ra*/, 0x00392ED8ul);
                    ctx->SetS32(23 /*s7*/, 0x0000000E);
                    sub_003AD6B8(ctx, ram);
                    // The record gets +0 = -1 and zeros at +8, +12 and +16. +20 gets 0x00500000 -
                    // 15312 = 0x004FC430, and sub_00394590 receives record+0x1C.
                    ctx->SetU64(16 /*s0*/, ctx->GetU64(2 /*v0*/) + ctx->GetU64(0 /*zero*/));
                    ctx->SetS32(3 /*v1*/, -1);
                    ctx->SetS32(2 /*v0*/, 0x00500000);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0 /*zero*/));
                    ctx->SetS32(2 /*v0*/, ctx->GetS32(2 /*v0*/) + -15312);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0 /*zero*/));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0 /*zero*/));
                    ctx->SetS32(4 /*a0*/, ctx->GetS32(16 /*s0*/) + 0x1C);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(3 /*v1*/));
                    ctx->SetU64(18 /*s2*/, ctx->GetU64(16 /*s0*/) + ctx->GetU64(0 /*zero*/));
                    ctx->SetU64(31 /*ra*/, 0x00392F08ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(2 /*v0*/));
                    sub_00394590(ctx, ram);
                    // A second sub_003AD6B8 result (a1 = 0x14) is passed with a1 = 4 to
                    // sub_003A2418. The value returned is stored at record+12.
                    ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xFFFF9818u));
                    ctx->SetU64(31 /*ra*/, 0x00392F14ul);
                    ctx->SetS32(5 /*a1*/, 0x00000014);
                    sub_003AD6B8(ctx, ram);
                    ctx->SetU64(4 /*a0*/, ctx->GetU64(2 /*v0*/) + ctx->GetU64(0 /*zero*/));
                    ctx->SetU64(31 /*ra*/, 0x00392F20ul);
                    ctx->SetS32(5 /*a1*/, 0x00000004);
                    sub_003A2418(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(2 /*v0*/));
                    // s2 equals s0 here, so this zeroes record+24.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24, ctx->GetU32(0 /*zero*/));
                }
                else
                {
                    var _b5_7 = ctx->GetU64(3 /*v1*/) != ctx->GetU64(2 /*v0*/);
                    ctx->SetS32(2 /*v0*/, 0x0000000A);
                    if (!_b5_7)
                    {
                        // Kind 2: a1 is 0x78. The s2 record is the value returned by sub_00382320,
                        // not the raw sub_003AD6B8 result.
                        ctx->SetS32(2 /*v0*/, 0x00530000);
                        ctx->SetS32(5 /*a1*/, 0x00000078);
                        ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9818u));
                        ctx->SetU64(31 /*ra*/, 0x00392F48ul);
                        ctx->SetS32(23 /*s7*/, 0x0000000F);
                        sub_003AD6B8(ctx, ram);
                        ctx->SetU64(31 /*ra*/, 0x00392F50ul);
                        ctx->SetU64(4 /*a0*/, ctx->GetU64(2 /*v0*/) + ctx->GetU64(0 /*zero*/));
                        sub_00382320(ctx, ram);
                        ctx->SetU64(18 /*s2*/, ctx->GetU64(2 /*v0*/) + ctx->GetU64(0 /*zero*/));
                        // The record stores the a2 argument itself at +8 and copies words from it:
                        // 32 → 36, 36 → 96, 28 → 60, 24 → 100, 20 → 92, 8 → 80, 16 → 88 and 12 →
                        // 84. Some copies pass through FPU registers 0 and 1 as raw bits.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(22 /*s6*/));
                        ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 32));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 36, ctx->GetU32(2 /*v0*/));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 36));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 96, ctx->GetFpuBits(0));
                        ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 28));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 60, ctx->GetU32(2 /*v0*/));
                        ctx->SetS32(3 /*v1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 24));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 100, ctx->GetU32(3 /*v1*/));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 20));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 92, ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 80, ctx->GetFpuBits(1));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 88, ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 84, ctx->GetFpuBits(1));
                    }
                    else
                    {
                        var _b5_8 = ctx->GetU64(3 /*v1*/) != ctx->GetU64(2 /*v0*/);
                        ctx->SetS32(2 /*v0*/, 1);
                        if (!_b5_8)
                        {
                            // Kinds 10, 1 and 8 share one shape, with a1 values 0x18, 0x18 and
                            // 0x1C. Each sets +0 = -1 and a per-kind word at +20 (0x004E5158,
                            // 0x004E5180, 0x004E5130) and sets _clear so that +8, +12 and +16 are
                            // zeroed below.
                            ctx->SetS32(2 /*v0*/, 0x00530000);
                            ctx->SetS32(5 /*a1*/, 0x00000018);
                            ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9818u));
                            ctx->SetU64(31 /*ra*/, 0x00392FB8ul);
                            ctx->SetS32(23 /*s7*/, 0x00000010);
                            sub_003AD6B8(ctx, ram);
                            ctx->SetS32(4 /*a0*/, 0x004E0000);
                            ctx->SetS32(3 /*v1*/, -1);
                            ctx->SetS32(4 /*a0*/, ctx->GetS32(4 /*a0*/) + 0x5158);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(3 /*v1*/));
                            ctx->SetU64(18 /*s2*/, ctx->GetU64(2 /*v0*/) + ctx->GetU64(0 /*zero*/));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(4 /*a0*/));
                            _clear = true;
                        }
                        else
                        {
                            var _b5_9 = ctx->GetU64(3 /*v1*/) != ctx->GetU64(2 /*v0*/);
                            ctx->SetS32(2 /*v0*/, 0x00000008);
                            if (!_b5_9)
                            {
                                ctx->SetS32(2 /*v0*/, 0x00530000);
                                ctx->SetS32(5 /*a1*/, 0x00000018);
                                ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9818u));
                                ctx->SetU64(31 /*ra*/, 0x00392FF0ul);
                                ctx->SetS32(23 /*s7*/, 0x0000000C);
                                sub_003AD6B8(ctx, ram);
                                ctx->SetS32(4 /*a0*/, 0x004E0000);
                                ctx->SetS32(3 /*v1*/, -1);
                                ctx->SetS32(4 /*a0*/, ctx->GetS32(4 /*a0*/) + 0x5180);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(3 /*v1*/));
                                ctx->SetU64(18 /*s2*/, ctx->GetU64(2 /*v0*/) + ctx->GetU64(0 /*zero*/));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(4 /*a0*/));
                                _clear = true;
                            }
                            else
                            {
                                var _b5_10 = ctx->GetU64(3 /*v1*/) != ctx->GetU64(2 /*v0*/);
                                ctx->SetU64(4 /*a0*/, ctx->GetU64(19 /*s3*/) + ctx->GetU64(0 /*zero*/));
                                if (!_b5_10)
                                {
                                    ctx->SetS32(2 /*v0*/, 0x00530000);
                                    ctx->SetS32(5 /*a1*/, 0x0000001C);
                                    ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9818u));
                                    ctx->SetU64(31 /*ra*/, 0x00393028ul);
                                    ctx->SetS32(23 /*s7*/, 0x00000011);
                                    sub_003AD6B8(ctx, ram);
                                    ctx->SetS32(4 /*a0*/, 0x004E0000);
                                    ctx->SetS32(3 /*v1*/, -1);
                                    ctx->SetS32(4 /*a0*/, ctx->GetS32(4 /*a0*/) + 0x5130);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(3 /*v1*/));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(4 /*a0*/));
                                    ctx->SetU64(18 /*s2*/, ctx->GetU64(2 /*v0*/) + ctx->GetU64(0 /*zero*/));
                                    _clear = true;
                                }
                            }
                        }
                    }
                }
            }
            // v0 still holds the record for the _clear kinds, because none of those branches
            // changes v0 after sub_003AD6B8 returns.
            if (_clear)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0 /*zero*/));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0 /*zero*/));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0 /*zero*/));
            }
            // s1 becomes 1 when sub_003ACD28(s3) returns 13 and sub_003ACE70(s3) returns 0. If
            // that fails, sub_003ACD28 is called again and the same test is made for 18.
            ctx->SetU64(4 /*a0*/, ctx->GetU64(19 /*s3*/) + ctx->GetU64(0 /*zero*/));
            ctx->SetU64(31 /*ra*/, 0x00393058ul);
            ctx->SetU64(17 /*s1*/, ctx->GetU64(0 /*zero*/) + ctx->GetU64(0 /*zero*/));
            sub_003ACD28(ctx, ram);
            ctx->SetS32(3 /*v1*/, 0x0000000D);
            var _b2_11 = ctx->GetU64(2 /*v0*/) != ctx->GetU64(3 /*v1*/);
            ctx->SetU64(16 /*s0*/, ctx->GetU64(0 /*zero*/) + ctx->GetU64(0 /*zero*/));
            if (!_b2_11)
            {
                ctx->SetU64(31 /*ra*/, 0x0039306Cul);
                ctx->SetU64(4 /*a0*/, ctx->GetU64(19 /*s3*/) + ctx->GetU64(0 /*zero*/));
                sub_003ACE70(ctx, ram);
                // s0 is 1 only when sub_003ACE70 returned 0. It was reset to 0 before the test, so
                // a skipped call leaves it at 0.
                ctx->SetU64(16 /*s0*/, (ctx->GetU64(2 /*v0*/) < 1UL ? 1UL : 0UL));
            }
            if (ctx->GetU64(16 /*s0*/) != ctx->GetU64(0 /*zero*/))
            {
                ctx->SetS32(17 /*s1*/, 1);
            }
            else
            {
                ctx->SetU64(4 /*a0*/, ctx->GetU64(19 /*s3*/) + ctx->GetU64(0 /*zero*/));
                ctx->SetU64(31 /*ra*/, 0x00393084ul);
                ctx->SetU64(16 /*s0*/, ctx->GetU64(0 /*zero*/) + ctx->GetU64(0 /*zero*/));
                sub_003ACD28(ctx, ram);
                ctx->SetS32(3 /*v1*/, 0x00000012);
                if (ctx->GetU64(2 /*v0*/) == ctx->GetU64(3 /*v1*/))
                {
                    ctx->SetU64(31 /*ra*/, 0x00393098ul);
                    ctx->SetU64(4 /*a0*/, ctx->GetU64(19 /*s3*/) + ctx->GetU64(0 /*zero*/));
                    sub_003ACE70(ctx, ram);
                    ctx->SetU64(16 /*s0*/, (ctx->GetU64(2 /*v0*/) < 1UL ? 1UL : 0UL));
                }
                if (ctx->GetU64(16 /*s0*/) != ctx->GetU64(0 /*zero*/))
                {
                    ctx->SetS32(17 /*s1*/, 1);
                }
            }
            // With s1 set, record+4 takes the word at +24 of the pointer found at s3+76. Without
            // it, record+4 is -1.
            var _b2_12 = ctx->GetU64(17 /*s1*/) == ctx->GetU64(0 /*zero*/);
            ctx->SetS32(2 /*v0*/, -1);
            if (!_b2_12)
            {
                ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 76));
                ctx->SetS32(3 /*v1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(3 /*v1*/));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2 /*v0*/));
            }
            // A kept object (s4 nonzero) gets the record linked at +76. With no object,
            // sub_00392AE0 builds one from the a0 word, the saved a1, the kind code in s7 and the
            // record (a3), and its return becomes s4.
            if (ctx->GetU64(20 /*s4*/) != ctx->GetU64(0 /*zero*/))
            {
                // The low 17 bits of object+88 are sign-extended by a left shift and an arithmetic
                // right shift of 15, then compared with the saved a1. Example: 0x0001FFFF becomes
                // 0xFFFF8000 and then -1, while 0x00000005 stays 5.
                ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 88));
                ctx->SetS32(3 /*v1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                ctx->SetS32(2 /*v0*/, (int)ctx->GetU32(2 /*v0*/) << 15);
                ctx->SetS32(2 /*v0*/, ctx->GetS32(2 /*v0*/) >> 15);
                if (ctx->GetU64(3 /*v1*/) == ctx->GetU64(2 /*v0*/))
                {
                    // Equal: only the +76 link changes.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 76, ctx->GetU32(18 /*s2*/));
                }
                else
                {
                    // Not equal: the object goes through sub_00392D00. It is then passed, with the
                    // a0 word and the saved a1, to sub_00392C78, and one of its table functions is
                    // called before the record is linked.
                    ctx->SetU64(31 /*ra*/, 0x00393100ul);
                    ctx->SetU64(4 /*a0*/, ctx->GetU64(20 /*s4*/) + ctx->GetU64(0 /*zero*/));
                    sub_00392D00(ctx, ram);
                    ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 0));
                    ctx->SetU64(6 /*a2*/, ctx->GetU64(20 /*s4*/) + ctx->GetU64(0 /*zero*/));
                    ctx->SetU64(31 /*ra*/, 0x00393110ul);
                    ctx->SetS32(5 /*a1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                    sub_00392C78(ctx, ram);
                    ctx->SetS32(2 /*v0*/, 0x004E0000);
                    // Every indirect call here follows one pattern. The word at object+8 points to
                    // a table. A signed halfword in that table is added to the object to form a0,
                    // and the word four bytes further on is the target. a1 = 0x004E4F40, a2 =
                    // 0x004E4EE0, and a3 is a per-site constant. This call uses the entry at
                    // 0x10/0x14.
                    ctx->SetS32(3 /*v1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
                    ctx->SetS32(5 /*a1*/, ctx->GetS32(2 /*v0*/) + 0x4F40);
                    ctx->SetS32(7 /*a3*/, 0x000002D7);
                    ctx->SetS32(2 /*v0*/, 0x004E0000);
                    ctx->SetS32(4 /*a0*/, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10));
                    ctx->SetS32(6 /*a2*/, ctx->GetS32(2 /*v0*/) + 0x4EE0);
                    ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                    var _a0 = ctx->GetU32(2 /*v0*/);
                    ctx->SetU64(31 /*ra*/, 0x00393138ul);
                    ctx->SetS32(4 /*a0*/, ctx->GetS32(20 /*s4*/) + ctx->GetS32(4 /*a0*/));
                    RuntimeDispatcher.CallIndirect(_a0, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 76, ctx->GetU32(18 /*s2*/));
                }
            }
            else
            {
                // a2 carries the kind code and a3 the record, which is zero for unhandled kinds.
                ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 0));
                ctx->SetU64(6 /*a2*/, ctx->GetU64(23 /*s7*/) + ctx->GetU64(0 /*zero*/));
                ctx->SetS32(5 /*a1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                ctx->SetU64(31 /*ra*/, 0x003930DCul);
                ctx->SetU64(7 /*a3*/, ctx->GetU64(18 /*s2*/) + ctx->GetU64(0 /*zero*/));
                sub_00392AE0(ctx, ram);
                ctx->SetU64(20 /*s4*/, ctx->GetU64(2 /*v0*/) + ctx->GetU64(0 /*zero*/));
            }
            // The 13-or-18 test on s3 is repeated to set s1 afresh. The new result chooses how
            // bits 17–30 of object+88 are filled.
            ctx->SetU64(4 /*a0*/, ctx->GetU64(19 /*s3*/) + ctx->GetU64(0 /*zero*/));
            ctx->SetU64(31 /*ra*/, 0x00393148ul);
            ctx->SetU64(17 /*s1*/, ctx->GetU64(0 /*zero*/) + ctx->GetU64(0 /*zero*/));
            sub_003ACD28(ctx, ram);
            ctx->SetS32(3 /*v1*/, 0x0000000D);
            var _b2_14 = ctx->GetU64(2 /*v0*/) != ctx->GetU64(3 /*v1*/);
            ctx->SetU64(16 /*s0*/, ctx->GetU64(0 /*zero*/) + ctx->GetU64(0 /*zero*/));
            if (!_b2_14)
            {
                ctx->SetU64(31 /*ra*/, 0x0039315Cul);
                ctx->SetU64(4 /*a0*/, ctx->GetU64(19 /*s3*/) + ctx->GetU64(0 /*zero*/));
                sub_003ACE70(ctx, ram);
                ctx->SetU64(16 /*s0*/, (ctx->GetU64(2 /*v0*/) < 1UL ? 1UL : 0UL));
            }
            if (ctx->GetU64(16 /*s0*/) != ctx->GetU64(0 /*zero*/))
            {
                ctx->SetS32(17 /*s1*/, 1);
            }
            else
            {
                ctx->SetU64(4 /*a0*/, ctx->GetU64(19 /*s3*/) + ctx->GetU64(0 /*zero*/));
                ctx->SetU64(31 /*ra*/, 0x00393174ul);
                ctx->SetU64(16 /*s0*/, ctx->GetU64(0 /*zero*/) + ctx->GetU64(0 /*zero*/));
                sub_003ACD28(ctx, ram);
                ctx->SetS32(3 /*v1*/, 0x00000012);
                if (ctx->GetU64(2 /*v0*/) == ctx->GetU64(3 /*v1*/))
                {
                    ctx->SetU64(31 /*ra*/, 0x00393188ul);
                    ctx->SetU64(4 /*a0*/, ctx->GetU64(19 /*s3*/) + ctx->GetU64(0 /*zero*/));
                    sub_003ACE70(ctx, ram);
                    ctx->SetU64(16 /*s0*/, (ctx->GetU64(2 /*v0*/) < 1UL ? 1UL : 0UL));
                }
                if (ctx->GetU64(16 /*s0*/) != ctx->GetU64(0 /*zero*/))
                {
                    ctx->SetS32(17 /*s1*/, 1);
                }
            }
            // Bits 17–30 of object+88 form a 14-bit field. Without s1, the field is set to all
            // ones: 0x3FFF << 17 = 0x7FFE0000.
            if (ctx->GetU64(17 /*s1*/) == ctx->GetU64(0 /*zero*/))
            {
                ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 88));
                ctx->SetS32(3 /*v1*/, 0x7FFE0000);
                ctx->SetU64(2 /*v0*/, ctx->GetU64(2 /*v0*/) | ctx->GetU64(3 /*v1*/));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 88, ctx->GetU32(2 /*v0*/));
            }
            else
            {
                // With s1, the field takes the low 14 bits of record+4, and every bit outside it
                // is kept. Example: a word of 0x12345678 with record+4 = 5 gives 0x00005678 |
                // 0x000A0000 = 0x000A5678.
                ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                ctx->SetS32(3 /*v1*/, unchecked((int)0x80010000));
                ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 88));
                // 0x80010000 | 0xFFFF gives the keep mask 0x8001FFFF, which covers bit 31 and bits
                // 0–16.
                ctx->SetU64(3 /*v1*/, ctx->GetU64(3 /*v1*/) | 0x0000FFFFul);
                ctx->SetU64(2 /*v0*/, ctx->GetU64(2 /*v0*/) & 0x00003FFFul);
                ctx->SetU64(4 /*a0*/, ctx->GetU64(4 /*a0*/) & ctx->GetU64(3 /*v1*/));
                ctx->SetS32(2 /*v0*/, (int)ctx->GetU32(2 /*v0*/) << 17);
                ctx->SetU64(4 /*a0*/, ctx->GetU64(4 /*a0*/) | ctx->GetU64(2 /*v0*/));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 88, ctx->GetU32(4 /*a0*/));
            }
            // v0 = code − 13 feeds the test after this block. The block sets the same value again
            // before it ends.
            var _b2_15 = ctx->GetU64(21 /*s5*/) == ctx->GetU64(0 /*zero*/);
            ctx->SetS32(2 /*v0*/, ctx->GetS32(23 /*s7*/) + -13);
            if (!_b2_15)
            {
                // With a nonzero a3 argument, the pointer it holds replaces the object's pointer
                // at +12. The new target's halfword count at +0 is raised first and the old one's
                // is lowered second, so assigning a pointer to itself never drops its count to
                // zero.
                ctx->SetS32(3 /*v1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0));
                ctx->SetZ32(2 /*v0*/, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0));
                ctx->SetS32(2 /*v0*/, ctx->GetS32(2 /*v0*/) + 1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0, (ushort)ctx->GetU32(2 /*v0*/));
                ctx->SetS32(5 /*a1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12));
                ctx->SetZ32(2 /*v0*/, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0));
                ctx->SetS32(2 /*v0*/, ctx->GetS32(2 /*v0*/) + -1);
                // Only the low 16 bits matter. A count of 1 becomes 0 and triggers the release. A
                // count of 0 would wrap to 0xFFFF and trigger nothing.
                ctx->SetU64(3 /*v1*/, ctx->GetU64(2 /*v0*/) & 0x0000FFFFul);
                var _b3 = ctx->GetU64(3 /*v1*/) != ctx->GetU64(0 /*zero*/);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0, (ushort)ctx->GetU32(2 /*v0*/));
                if (!_b3)
                {
                    // Release call: a0 is the same word at 0x00529818 that sub_003AD6B8 receives,
                    // a1 is the old pointer, and a2 is its halfword at +4 plus 9.
                    ctx->SetZ32(6 /*a2*/, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(2 /*v0*/, 0x00530000);
                    ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9818u));
                    ctx->SetU64(31 /*ra*/, 0x00393214ul);
                    ctx->SetS32(6 /*a2*/, ctx->GetS32(6 /*a2*/) + 9);
                    sub_003AD7F8(ctx, ram);
                }
                // 0x004A0000 − 2520 = 0x00499628. When the held pointer equals this value, the
                // sub_003A2AB8 step is skipped.
                ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0));
                ctx->SetS32(3 /*v1*/, 0x004A0000);
                ctx->SetS32(3 /*v1*/, ctx->GetS32(3 /*v1*/) + -2520);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12, ctx->GetU32(2 /*v0*/));
                ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0));
                var _b4_3 = ctx->GetU64(4 /*a0*/) == ctx->GetU64(3 /*v1*/);
                ctx->SetU64(5 /*a1*/, ctx->GetU64(21 /*s5*/) + ctx->GetU64(0 /*zero*/));
                if (!_b4_3)
                {
                    // sub_003A2AB8 receives the word at +12 of the pointer at s3+76, plus the a3
                    // argument. sub_003A26B0 receives those two values and the object; it runs
                    // unless sub_003A2AB8 returned a nonzero pointer whose first word has a
                    // top-7-bit value in the range 12..19.
                    var _b2_16 = false;
                    ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 76));
                    ctx->SetU64(31 /*ra*/, 0x0039323Cul);
                    ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                    sub_003A2AB8(ctx, ram);
                    if (ctx->GetU64(2 /*v0*/) == ctx->GetU64(0 /*zero*/))
                    {
                        ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 76));
                    }
                    else
                    {
                        // The top seven bits minus 12 are compared, unsigned, with 8. Example: 15
                        // gives 3, so the call is skipped. 20 gives 8, and 5 gives a negative
                        // value that reads as huge unsigned, so both make the call.
                        ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                        ctx->SetS32(2 /*v0*/, (int)(ctx->GetU32(2 /*v0*/) >> 25));
                        ctx->SetS32(2 /*v0*/, ctx->GetS32(2 /*v0*/) + -12);
                        ctx->SetU64(2 /*v0*/, (ctx->GetU64(2 /*v0*/) < 8UL ? 1UL : 0UL));
                        _b2_16 = ctx->GetU64(2 /*v0*/) != ctx->GetU64(0 /*zero*/);
                        ctx->SetS32(2 /*v0*/, ctx->GetS32(23 /*s7*/) + -13);
                        if (!_b2_16)
                            ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 76));
                    }
                    if (!_b2_16)
                    {
                        ctx->SetU64(5 /*a1*/, ctx->GetU64(21 /*s5*/) + ctx->GetU64(0 /*zero*/));
                        ctx->SetU64(6 /*a2*/, ctx->GetU64(20 /*s4*/) + ctx->GetU64(0 /*zero*/));
                        ctx->SetU64(31 /*ra*/, 0x00393270ul);
                        ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                        sub_003A26B0(ctx, ram);
                    }
                }
                ctx->SetS32(2 /*v0*/, ctx->GetS32(23 /*s7*/) + -13);
            }
            // The slot-append branch runs for codes 13 and 14 only. Code 12 minus 13 is −1, which
            // is not below 2 as unsigned; code 15 gives 2 and code 17 gives 4, and both fail as
            // well.
            ctx->SetU64(2 /*v0*/, (ctx->GetU64(2 /*v0*/) < 2UL ? 1UL : 0UL));
            var _b2_17 = ctx->GetU64(2 /*v0*/) == ctx->GetU64(0 /*zero*/);
            ctx->SetS32(2 /*v0*/, 0x00530000);
            if (!_b2_17)
            {
                ctx->SetS32(3 /*v1*/, 0x004E0000);
                // The word at 0x00529838 (0x00530000 + 0xFFFF9838) points to a pair: an array base
                // at +0 and a count at +4. The object is stored at base + count×4 and the count
                // goes up by one. Example: a count of 3 writes at base+12 and leaves 4.
                ctx->SetS32(8 /*t0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9838u));
                ctx->SetS32(5 /*a1*/, ctx->GetS32(3 /*v1*/) + 0x4F40);
                ctx->SetS32(2 /*v0*/, 0x004E0000);
                ctx->SetS32(7 /*a3*/, 0x000002F9);
                ctx->SetS32(3 /*v1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4));
                ctx->SetS32(6 /*a2*/, ctx->GetS32(2 /*v0*/) + 0x4EE0);
                ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0));
                ctx->SetS32(2 /*v0*/, (int)ctx->GetU32(3 /*v1*/) << 2);
                ctx->SetS32(2 /*v0*/, ctx->GetS32(2 /*v0*/) + ctx->GetS32(4 /*a0*/));
                ctx->SetS32(3 /*v1*/, ctx->GetS32(3 /*v1*/) + 0x00000001);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(20 /*s4*/));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4, ctx->GetU32(3 /*v1*/));
                // The object's table entry at 8/0xC is then called with a3 = 0x2F9.
                ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
                ctx->SetS32(4 /*a0*/, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x8));
                ctx->SetS32(3 /*v1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xC));
                var _a1 = ctx->GetU32(3 /*v1*/);
                ctx->SetU64(31 /*ra*/, 0x003932C8ul);
                ctx->SetS32(4 /*a0*/, ctx->GetS32(20 /*s4*/) + ctx->GetS32(4 /*a0*/));
                RuntimeDispatcher.CallIndirect(_a1, ctx, ram);
                ctx->SetS32(3 /*v1*/, 0x004E0000);
            }
            else
            {
                // Code 15 (kind 2): s0 is the record at object+76. Its +8 points to a block whose
                // words at +52 and +56 feed the counted fields at record+24 and record+28.
                ctx->SetS32(2 /*v0*/, 0x0000000F);
                var _b5_18 = ctx->GetU64(23 /*s7*/) != ctx->GetU64(2 /*v0*/);
                ctx->SetS32(3 /*v1*/, 0x004E0000);
                if (!_b5_18)
                {
                    ctx->SetS32(16 /*s0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 76));
                    ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                    ctx->SetS32(5 /*a1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
                    // When the source word is 0, sub_003B5168 is given the fixed a1 = 0x004E4C70
                    // instead. Either way, slot sp+0 is read as a pointer afterwards.
                    if (ctx->GetU64(5 /*a1*/) == ctx->GetU64(0 /*zero*/))
                    {
                        ctx->SetS32(5 /*a1*/, 0x004E0000);
                        ctx->SetU64(4 /*a0*/, ctx->GetU64(29 /*sp*/) + ctx->GetU64(0 /*zero*/));
                        ctx->SetU64(31 /*ra*/, 0x0039337Cul);
                        ctx->SetS32(5 /*a1*/, ctx->GetS32(5 /*a1*/) + 0x4C70);
                        sub_003B5168(ctx, ram);
                        // Assignment to record+24 proceeds in four steps. The slot's pointer gets
                        // its count raised. The old field value has its count lowered and is
                        // released through sub_003AD7F8 at zero. The field is stored. Then the
                        // slot's pointer has its count lowered again, with the same release at
                        // zero.
                        ctx->SetS32(3 /*v1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                        ctx->SetZ32(2 /*v0*/, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0));
                        ctx->SetS32(2 /*v0*/, ctx->GetS32(2 /*v0*/) + 1);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0, (ushort)ctx->GetU32(2 /*v0*/));
                        ctx->SetS32(5 /*a1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                        ctx->SetZ32(2 /*v0*/, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0));
                        ctx->SetS32(2 /*v0*/, ctx->GetS32(2 /*v0*/) + -1);
                        ctx->SetU64(3 /*v1*/, ctx->GetU64(2 /*v0*/) & 0x0000FFFFul);
                        var _b3_4 = ctx->GetU64(3 /*v1*/) != ctx->GetU64(0 /*zero*/);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0, (ushort)ctx->GetU32(2 /*v0*/));
                        if (!_b3_4)
                        {
                            ctx->SetZ32(6 /*a2*/, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                            ctx->SetS32(2 /*v0*/, 0x00530000);
                            ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9818u));
                            ctx->SetU64(31 /*ra*/, 0x003933B8ul);
                            ctx->SetS32(6 /*a2*/, ctx->GetS32(6 /*a2*/) + 9);
                            sub_003AD7F8(ctx, ram);
                        }
                        ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(2 /*v0*/));
                        ctx->SetS32(5 /*a1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                        ctx->SetZ32(2 /*v0*/, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0));
                        ctx->SetS32(2 /*v0*/, ctx->GetS32(2 /*v0*/) + -1);
                        ctx->SetU64(3 /*v1*/, ctx->GetU64(2 /*v0*/) & 0x0000FFFFul);
                        var _b3_5 = ctx->GetU64(3 /*v1*/) != ctx->GetU64(0 /*zero*/);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0, (ushort)ctx->GetU32(2 /*v0*/));
                        if (!_b3_5)
                        {
                            ctx->SetZ32(6 /*a2*/, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                            ctx->SetS32(2 /*v0*/, 0x00530000);
                            ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9818u));
                            ctx->SetU64(31 /*ra*/, 0x003933ECul);
                            ctx->SetS32(6 /*a2*/, ctx->GetS32(6 /*a2*/) + 9);
                            sub_003AD7F8(ctx, ram);
                        }
                    }
                    else
                    {
                        // Same assignment sequence, with the nonzero word at +52 passed to
                        // sub_003B5168.
                        ctx->SetU64(31 /*ra*/, 0x003932F8ul);
                        ctx->SetU64(4 /*a0*/, ctx->GetU64(29 /*sp*/) + ctx->GetU64(0 /*zero*/));
                        sub_003B5168(ctx, ram);
                        ctx->SetS32(3 /*v1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                        ctx->SetZ32(2 /*v0*/, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0));
                        ctx->SetS32(2 /*v0*/, ctx->GetS32(2 /*v0*/) + 1);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0, (ushort)ctx->GetU32(2 /*v0*/));
                        ctx->SetS32(5 /*a1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                        ctx->SetZ32(2 /*v0*/, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0));
                        ctx->SetS32(2 /*v0*/, ctx->GetS32(2 /*v0*/) + -1);
                        ctx->SetU64(3 /*v1*/, ctx->GetU64(2 /*v0*/) & 0x0000FFFFul);
                        var _b3_2 = ctx->GetU64(3 /*v1*/) != ctx->GetU64(0 /*zero*/);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0, (ushort)ctx->GetU32(2 /*v0*/));
                        if (!_b3_2)
                        {
                            ctx->SetZ32(6 /*a2*/, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                            ctx->SetS32(2 /*v0*/, 0x00530000);
                            ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9818u));
                            ctx->SetU64(31 /*ra*/, 0x00393334ul);
                            ctx->SetS32(6 /*a2*/, ctx->GetS32(6 /*a2*/) + 9);
                            sub_003AD7F8(ctx, ram);
                        }
                        ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(2 /*v0*/));
                        ctx->SetS32(5 /*a1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                        ctx->SetZ32(2 /*v0*/, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0));
                        ctx->SetS32(2 /*v0*/, ctx->GetS32(2 /*v0*/) + -1);
                        ctx->SetU64(3 /*v1*/, ctx->GetU64(2 /*v0*/) & 0x0000FFFFul);
                        var _b3_3 = ctx->GetU64(3 /*v1*/) != ctx->GetU64(0 /*zero*/);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0, (ushort)ctx->GetU32(2 /*v0*/));
                        if (!_b3_3)
                        {
                            ctx->SetZ32(6 /*a2*/, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                            ctx->SetS32(2 /*v0*/, 0x00530000);
                            ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9818u));
                            ctx->SetU64(31 /*ra*/, 0x00393368ul);
                            ctx->SetS32(6 /*a2*/, ctx->GetS32(6 /*a2*/) + 9);
                            sub_003AD7F8(ctx, ram);
                        }
                    }
                    // The +56 word feeds record+28 through the same sequence.
                    ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                    ctx->SetS32(5 /*a1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56));
                    if (ctx->GetU64(5 /*a1*/) == ctx->GetU64(0 /*zero*/))
                    {
                        ctx->SetS32(5 /*a1*/, 0x004E0000);
                        ctx->SetU64(4 /*a0*/, ctx->GetU64(29 /*sp*/) + ctx->GetU64(0 /*zero*/));
                        ctx->SetU64(31 /*ra*/, 0x00393488ul);
                        ctx->SetS32(5 /*a1*/, ctx->GetS32(5 /*a1*/) + 0x4C70);
                        sub_003B5168(ctx, ram);
                        ctx->SetS32(3 /*v1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                        ctx->SetZ32(2 /*v0*/, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0));
                        ctx->SetS32(2 /*v0*/, ctx->GetS32(2 /*v0*/) + 1);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0, (ushort)ctx->GetU32(2 /*v0*/));
                        ctx->SetS32(5 /*a1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                        ctx->SetZ32(2 /*v0*/, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0));
                        ctx->SetS32(2 /*v0*/, ctx->GetS32(2 /*v0*/) + -1);
                        ctx->SetU64(3 /*v1*/, ctx->GetU64(2 /*v0*/) & 0x0000FFFFul);
                        var _b3_8a = ctx->GetU64(3 /*v1*/) != ctx->GetU64(0 /*zero*/);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0, (ushort)ctx->GetU32(2 /*v0*/));
                        if (!_b3_8a)
                        {
                            ctx->SetZ32(6 /*a2*/, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                            ctx->SetS32(2 /*v0*/, 0x00530000);
                            ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9818u));
                            ctx->SetU64(31 /*ra*/, 0x003934C4ul);
                            ctx->SetS32(6 /*a2*/, ctx->GetS32(6 /*a2*/) + 9);
                            sub_003AD7F8(ctx, ram);
                        }
                        ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(2 /*v0*/));
                        ctx->SetS32(5 /*a1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                        ctx->SetZ32(2 /*v0*/, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0));
                        ctx->SetS32(2 /*v0*/, ctx->GetS32(2 /*v0*/) + -1);
                        ctx->SetU64(3 /*v1*/, ctx->GetU64(2 /*v0*/) & 0x0000FFFFul);
                        var _b3_9a = ctx->GetU64(3 /*v1*/) != ctx->GetU64(0 /*zero*/);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0, (ushort)ctx->GetU32(2 /*v0*/));
                        if (!_b3_9a)
                        {
                            ctx->SetZ32(6 /*a2*/, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                            ctx->SetS32(2 /*v0*/, 0x00530000);
                            ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9818u));
                            ctx->SetU64(31 /*ra*/, 0x003934F8ul);
                            ctx->SetS32(6 /*a2*/, ctx->GetS32(6 /*a2*/) + 9);
                            sub_003AD7F8(ctx, ram);
                        }
                    }
                    else
                    {
                        ctx->SetU64(31 /*ra*/, 0x00393404ul);
                        ctx->SetU64(4 /*a0*/, ctx->GetU64(29 /*sp*/) + ctx->GetU64(0 /*zero*/));
                        sub_003B5168(ctx, ram);
                        ctx->SetS32(3 /*v1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                        ctx->SetZ32(2 /*v0*/, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0));
                        ctx->SetS32(2 /*v0*/, ctx->GetS32(2 /*v0*/) + 1);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0, (ushort)ctx->GetU32(2 /*v0*/));
                        ctx->SetS32(5 /*a1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                        ctx->SetZ32(2 /*v0*/, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0));
                        ctx->SetS32(2 /*v0*/, ctx->GetS32(2 /*v0*/) + -1);
                        ctx->SetU64(3 /*v1*/, ctx->GetU64(2 /*v0*/) & 0x0000FFFFul);
                        var _b3_6 = ctx->GetU64(3 /*v1*/) != ctx->GetU64(0 /*zero*/);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0, (ushort)ctx->GetU32(2 /*v0*/));
                        if (!_b3_6)
                        {
                            ctx->SetZ32(6 /*a2*/, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                            ctx->SetS32(2 /*v0*/, 0x00530000);
                            ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9818u));
                            ctx->SetU64(31 /*ra*/, 0x00393440ul);
                            ctx->SetS32(6 /*a2*/, ctx->GetS32(6 /*a2*/) + 9);
                            sub_003AD7F8(ctx, ram);
                        }
                        ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(2 /*v0*/));
                        ctx->SetS32(5 /*a1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                        ctx->SetZ32(2 /*v0*/, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0));
                        ctx->SetS32(2 /*v0*/, ctx->GetS32(2 /*v0*/) + -1);
                        ctx->SetU64(3 /*v1*/, ctx->GetU64(2 /*v0*/) & 0x0000FFFFul);
                        var _b3_7 = ctx->GetU64(3 /*v1*/) != ctx->GetU64(0 /*zero*/);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0, (ushort)ctx->GetU32(2 /*v0*/));
                        if (!_b3_7)
                        {
                            ctx->SetZ32(6 /*a2*/, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                            ctx->SetS32(2 /*v0*/, 0x00530000);
                            ctx->SetS32(4 /*a0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9818u));
                            ctx->SetU64(31 /*ra*/, 0x00393474ul);
                            ctx->SetS32(6 /*a2*/, ctx->GetS32(6 /*a2*/) + 9);
                            sub_003AD7F8(ctx, ram);
                        }
                    }
                    // After both fields are set, sub_00381CB8 receives the record and s3.
                    ctx->SetU64(4 /*a0*/, ctx->GetU64(16 /*s0*/) + ctx->GetU64(0 /*zero*/));
                    ctx->SetU64(31 /*ra*/, 0x00393504ul);
                    ctx->SetU64(5 /*a1*/, ctx->GetU64(19 /*s3*/) + ctx->GetU64(0 /*zero*/));
                    sub_00381CB8(ctx, ram);
                    ctx->SetS32(2 /*v0*/, 0x00000006);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 108, ctx->GetU32(2 /*v0*/));
                }
            }
        }
        // Common tail, reached on every path. s3's table entry at 8/12 is called with a3 = 0x311.
        // s0 and s1 keep 0x004E4F40 and 0x004E4EE0 for a possible second call.
        ctx->SetS32(3 /*v1*/, 0x004E0000);
        ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
        ctx->SetS32(16 /*s0*/, ctx->GetS32(3 /*v1*/) + 0x4F40);
        ctx->SetS32(7 /*a3*/, 0x00000311);
        ctx->SetS32(3 /*v1*/, 0x004E0000);
        ctx->SetS32(4 /*a0*/, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x8));
        ctx->SetS32(17 /*s1*/, ctx->GetS32(3 /*v1*/) + 0x4EE0);
        ctx->SetU64(5 /*a1*/, ctx->GetU64(16 /*s0*/) + ctx->GetU64(0 /*zero*/));
        ctx->SetS32(3 /*v1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        ctx->SetU64(6 /*a2*/, ctx->GetU64(17 /*s1*/) + ctx->GetU64(0 /*zero*/));
        var _a3 = ctx->GetU32(3 /*v1*/);
        ctx->SetU64(31 /*ra*/, 0x0039353Cul);
        ctx->SetS32(4 /*a0*/, ctx->GetS32(19 /*s3*/) + ctx->GetS32(4 /*a0*/));
        RuntimeDispatcher.CallIndirect(_a3, ctx, ram);
        // If object+72 already points to something, that pointer's table entry at 0x10/0x14 is
        // called with a3 = 0x312. Only then is +72 replaced with s3.
        ctx->SetS32(8 /*t0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 72));
        var _b8 = ctx->GetU64(8 /*t0*/) == ctx->GetU64(0 /*zero*/);
        ctx->SetU64(5 /*a1*/, ctx->GetU64(16 /*s0*/) + ctx->GetU64(0 /*zero*/));
        if (!_b8)
        {
            ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetU64(6 /*a2*/, ctx->GetU64(17 /*s1*/) + ctx->GetU64(0 /*zero*/));
            ctx->SetS32(7 /*a3*/, 0x00000312);
            ctx->SetS32(4 /*a0*/, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x10));
            ctx->SetS32(3 /*v1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x14));
            var _a3_2 = ctx->GetU32(3 /*v1*/);
            ctx->SetU64(31 /*ra*/, 0x00393564ul);
            ctx->SetS32(4 /*a0*/, ctx->GetS32(8 /*t0*/) + ctx->GetS32(4 /*a0*/));
            RuntimeDispatcher.CallIndirect(_a3_2, ctx, ram);
        }
        // The pointer at object+76 receives the a2 argument at its +8 and the saved t2 at its +0.
        ctx->SetS32(3 /*v1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 76));
        ctx->SetS32(4 /*a0*/, 0x00000004);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 72, ctx->GetU32(19 /*s3*/));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(22 /*s6*/));
        ctx->SetS32(3 /*v1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28));
        ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 76));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(3 /*v1*/));
        // A kind word of 4 triggers sub_0038C490(object, 1). v0 is reloaded from sp+32 afterwards
        // because v0 carries the call's return.
        ctx->SetS32(3 /*v1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 0));
        var _b3_8 = ctx->GetU64(3 /*v1*/) != ctx->GetU64(4 /*a0*/);
        ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        if (!_b3_8)
        {
            ctx->SetU64(4 /*a0*/, ctx->GetU64(20 /*s4*/) + ctx->GetU64(0 /*zero*/));
            ctx->SetU64(31 /*ra*/, 0x00393598ul);
            ctx->SetS32(5 /*a1*/, 0x00000001);
            sub_0038C490(ctx, ram);
            ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        }
        // The saved t3 pointer receives the object. The word at sp+208, which is the caller's
        // sp+0, is used as a pointer that receives the flag: 1 when the building stage ran, 0 when
        // a found object was kept as is.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        // s4 is stored before its own restore overwrites it. v0 and v1 are taken from the frame
        // before sp moves back.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(20 /*s4*/));
        ctx->SetS32(2 /*v0*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetS32(3 /*v1*/, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31 /*ra*/, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(3 /*v1*/));
        // Popping 208 bytes returns sp to its value on entry, and OnReturn receives the ra
        // restored from sp+48.
        ctx->SetS32(29 /*sp*/, ctx->GetS32(29 /*sp*/) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Two routines that work on emulated CPU registers and memory. Each takes an object pointer in
 * register 4 and a small record pointer in register 6, and leaves 0, 1 or -1 in register 2. Both
 * first test a global word at 0x514BB0 + 80 (0x510000 plus 19376) and give 0 when it is zero. Next
 * they run two lookups through sub_00235968 that use their own stack frame for outputs, and give 0
 * when either returns -1. Failed checks share one error tail that stores 1 at 0x50A900, stores a
 * code in the object's halfword at +72, calls a function found through the object's word at +80,
 * and gives -1; sub_00239E50 also picks an action using a table in memory indexed by a record
 * byte.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    /// <summary>
    /// Keeps the object in r16 and the record in r17 across every call. Record byte +3 must be
    /// nonzero, and a second lookup must fill a nonzero word at sp+4. A halfword reached through
    /// the object's +232 pointer must equal 2. Only then do sub_001DCF80, sub_002E1C60 and
    /// sub_00238860 run, and the result is 1.
    /// </summary>
    public static unsafe void sub_00239CC8(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true the method returns before building its frame, so no
        // register or memory is changed here.
        if (RuntimeDispatcher.CheckEntry(0x0023_9CC8u, ctx, ram)) return;
        // Reserves 128 bytes on register 29, the stack pointer: offset 0 and 4 receive lookup
        // outputs, 16 holds r31, and 32 to 112 hold the six saved vector registers.
        ctx->SetS32(29, ctx->GetS32(29) + (-128));
        // r2 = 0x510000; adding 19376 on the next lines gives 0x514BB0, kept in r21 so the global
        // can be read again after calls.
        ctx->SetS32(2, unchecked((int)(0x0051_0000u)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        // Register 0 reads as zero, so adding it is a plain 64-bit copy; r16 keeps the object
        // pointer that arrived in r4.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        ctx->SetS32(21, ctx->GetS32(2) + 19376);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // A zero word at 0x514BB0 + 80 skips all work and reaches the exit with result 0.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 80u))));
        bool b_00239CF8 = ctx->GetU64(2) == ctx->GetU64(0);
        // r17 takes the record pointer from r6 before the branch, so it is set on every path.
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        if (!b_00239CF8) {
            // Record byte +3 goes to r20; zero leads to error code 74, nonzero runs the first
            // lookup keyed on byte +6.
            ctx->SetZ32(20, unchecked((uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 3u))));
            if (!(ctx->GetU64(20) == ctx->GetU64(0))) {
                ctx->SetZ32(5, unchecked((uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 6u))));
            } else {
                // Error setup: 1 is written to 0x50A900 (0x510000 minus 22272), code 74 goes in r3
                // and r5, and r2 gets the object's word at +80 for the tail at L_00239D4C.
                ctx->SetS32(4, unchecked((int)(0x0051_0000u)));
                ctx->SetS32(2, (int)(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + unchecked((uint)(-22272)), ctx->GetU32(2));
                ctx->SetS32(3, (int)(74));
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u))));
                bool c_00239D2C = true;
                ctx->SetS32(5, (int)(74));
                if (c_00239D2C) goto L_00239D4C;
            }
            // First lookup: sub_00235968 gets the object, record byte +6, the sign-extended
            // halfword +4, zeros in r7, r8 and r10, and the frame base in r9.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(6, unchecked(((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4u)))));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            // r31 is set to the address where control resumes before each call; the value saved at
            // sp+16 is restored at exit.
            ctx->SetU64(31, (ulong)((uint)(0x0023_9D48u)));
            // r18 = -1 sits in a saved register so both lookup results can be compared with it
            // after the calls.
            ctx->SetS32(18, (int)(-1));
            sub_00235968(ctx, ram);
            bool c_00239D50 = ctx->GetU64(2) == ctx->GetU64(18);
            // r19 = sp + 4, passed in r7 to the second lookup; the word there is tested once it
            // returns.
            ctx->SetS32(19, ctx->GetS32(29) + 4);
            if (c_00239D50) goto L_0023A244;
            // Second lookup keys on record byte +2 and signed halfword +0, with sp+4 in r7 and
            // zeros elsewhere; a -1 result again gives 0.
            ctx->SetZ32(5, unchecked((uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 2u))));
            ctx->SetS32(6, unchecked(((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(17))))));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)((uint)(0x0023_9D70u)));
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00235968(ctx, ram);
            bool c_00239D7A = ctx->GetU64(2) == ctx->GetU64(18);
            // The word at sp+4 is loaded before the -1 test; if it is zero, error code 19 follows.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u))));
            if (c_00239D7A) goto L_0023A244;
            bool b_00239D88 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // r2 = 1 is set before the branch because the error path writes that value to
            // 0x50A900.
            ctx->SetS32(2, (int)(1));
            if (!b_00239D88) {
                ctx->SetS32(4, unchecked((int)(0x0051_0000u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + unchecked((uint)(-22272)), ctx->GetU32(2));
                ctx->SetS32(3, (int)(19));
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u))));
                bool c_00239DB0 = true;
                ctx->SetS32(5, (int)(19));
                if (c_00239DB0) goto L_00239D4C;
            }
            // Loads the object's pointer at +232 and the signed halfword at +18 of its target; XOR
            // with 2 is zero only when that halfword is 2, which continues at L_00239DF0.
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232u))));
            ctx->SetS32(2, unchecked(((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 18u)))));
            ctx->SetU64(2, ctx->GetU64(2) ^ 2ul);
            bool b_00239DC8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, (int)(1));
            if (b_00239DC8) goto L_00239DF0;
            // Any other halfword value takes error code 28, writing r4 = 1 to 0x50A900.
            ctx->SetS32(2, unchecked((int)(0x0051_0000u)));
            ctx->SetS32(3, (int)(28));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(-22272)), ctx->GetU32(4));
            ctx->SetS32(5, (int)(28));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u))));
            // Shared error tail: the low 16 bits of the code in r3 go to the object's halfword at
            // +72, then the block r2 points to supplies a signed offset at +56 and a function
            // address at +60.
            L_00239D4C:;
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 72u, unchecked((ushort)(ctx->GetU32(3))));
            ctx->SetS32(4, unchecked(((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u)))));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u))));
            uint t_0023A19C = ctx->GetU32(3);
            ctx->SetU64(31, (ulong)((uint)(0x0023_9DD4u)));
            // The called function gets the object pointer plus that offset in r4; an offset of 8
            // passes r16 + 8.
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t_0023A19C, ctx, ram);
            bool again_0023A1A4 = true;
            // After the indirect call, r2 is forced to -1 as the result, replacing whatever the
            // callee left there.
            ctx->SetS32(2, (int)(-1));
            if (again_0023A1A4) goto L_0023A24C;
            L_00239DF0:;
            // Success path: the object's word at +4 and zero are passed to sub_001DCF80; a zero
            // result gives 0.
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u))));
            ctx->SetU64(31, (ulong)((uint)(0x0023_9DE8u)));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001DCF80(ctx, ram);
            bool c_00239E14 = ctx->GetU64(2) == ctx->GetU64(0);
            // r5 = record byte +3 is set ahead of the test; it is nonzero here, since zero took
            // the code-74 path.
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            if (!c_00239E14) {
                // sub_002E1C60 gets the global word at 0x514BB0 + 80, byte +3, the signed halfword
                // at sp+0 and zero; a zero result gives 0.
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 80u))));
                ctx->SetS32(6, unchecked(((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))))));
                ctx->SetU64(31, (ulong)((uint)(0x0023_9E00u)));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002E1C60(ctx, ram);
                bool c_00239E30 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!c_00239E30) {
                    // sub_00238860 gets the object, byte +2, signed halfword +0, sp+4 and zero,
                    // the same key pair as the second lookup; its result is replaced by 1.
                    ctx->SetS32(6, unchecked(((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(17))))));
                    ctx->SetZ32(5, unchecked((uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 2u))));
                    ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)((uint)(0x0023_9E1Cu)));
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00238860(ctx, ram);
                    bool again_00239E48 = true;
                    ctx->SetS32(2, (int)(1));
                    if (again_00239E48) goto L_0023A24C;
                }
            }
        }
        // Result 0 when the global word is zero, either lookup returns -1, or sub_001DCF80 or
        // sub_002E1C60 returns zero.
        L_0023A244:;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // Common exit for 0, 1 and -1: registers 16 to 21 and r31 come back from the offsets they
        // were saved at, the 128 bytes are released and r31 goes to OnReturn.
        L_0023A24C:;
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
    /// Keeps the object (r4) in r17, the second argument (r5) in r21 and the record (r6) in r18.
    /// r20 holds 0x510000 so 0x514BB0 can be rebuilt after calls. After two lookups, record byte +7
    /// selects one of four actions.
    /// </summary>
    public static unsafe void sub_00239E50(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0023_9E50u, ctx, ram)) return;
        // 144-byte frame: halfwords at sp+0 and sp+2 and the word at sp+4 hold lookup data, and
        // registers 16 to 22 and r31 are saved from offset 16 up.
        ctx->SetS32(29, ctx->GetS32(29) + (-144));
        ctx->SetS32(2, unchecked((int)(0x0051_0000u)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        ctx->SetS32(2, ctx->GetS32(2) + 19376);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // The global word at 0x514BB0 + 80 gates everything; zero gives 0.
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 80u))));
        bool b_00239EA0 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        if (!b_00239EA0) {
            // First lookup keys on record byte +2 and signed halfword +0, with the frame base in
            // r9; r19 = -1 is the failure marker for both lookups.
            ctx->SetZ32(5, unchecked((uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 2u))));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(6, unchecked(((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(18))))));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)((uint)(0x0023_9EB8u)));
            ctx->SetS32(19, (int)(-1));
            sub_00235968(ctx, ram);
            bool c_00239EE0 = ctx->GetU64(2) == ctx->GetU64(19);
            ctx->SetS32(7, ctx->GetS32(29) + 4);
            if (!c_00239EE0) {
                // Second lookup keys on byte +6 and signed halfword +4, with sp+4 in r7 and sp+2
                // in r9; the halfword at sp+2 is cleared first so it starts as 0.
                ctx->SetS32(16, ctx->GetS32(29) + 2);
                ctx->SetZ32(5, unchecked((uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 6u))));
                // r22 keeps sp+4 across calls for the later sub_00238860 call.
                ctx->SetU64(22, ctx->GetU64(7) + ctx->GetU64(0));
                ctx->SetS32(6, unchecked(((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 4u)))));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2u, unchecked((ushort)(ctx->GetU32(0))));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(9, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)((uint)(0x0023_9EE8u)));
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00235968(ctx, ram);
                bool c_00239F38 = ctx->GetU64(2) == ctx->GetU64(19);
                ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                if (!c_00239F38) {
                    // Record byte +7 picks the action; 8 or more goes to L_0023A040 with error
                    // code 20, so only 0 to 7 index the table.
                    ctx->SetZ32(3, unchecked((uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 7u))));
                    ctx->SetU64(2, ctx->GetU64(3) < 8uL ? (ulong)1 : (ulong)0);
                    bool b_00239F54 = ctx->GetU64(2) == ctx->GetU64(0);
                    // The index times 4 addresses a 32-bit entry in the table at 0x4BB020
                    // (0x4C0000 minus 20448); index 3 reads 0x4BB02C.
                    ctx->SetS32(3, unchecked((int)((uint)(ctx->GetS32(3)) << 2)));
                    if (b_00239F54) goto L_0023A040;
                    ctx->SetS32(2, unchecked((int)(0x004C_0000u)));
                    ctx->SetS32(2, ctx->GetS32(2) + (-20448));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)))));
                    uint t_0023A2C8 = ctx->GetU32(4);
                    // The loaded entry is matched against the four addresses handled here; any
                    // other value goes to RuntimeDispatcher.JumpIndirect and the method returns
                    // without running its exit code.
                    switch (t_0023A2C8) {
                        case (0x0023_9F18):
                            goto L_00239F18;
                        case (0x0023_9F88):
                            goto L_00239F88;
                        case (0x0023_9FAC):
                            goto L_00239FAC;
                        case (0x0023_A074):
                            goto L_0023A074;
                        default:
                            RuntimeDispatcher.JumpIndirect(t_0023A2C8, ctx, ram);
                            return;
                    }
                    // Action at 0x239F18: needs a nonzero word at sp+4, otherwise error code 19.
                    L_00239F18:;
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u))));
                    bool b_00239F9C = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, unchecked((int)(0x0051_0000u)));
                    if (!b_00239F9C) {
                        ctx->SetS32(2, (int)(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + unchecked((uint)(-22272)), ctx->GetU32(2));
                        ctx->SetS32(3, (int)(19));
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u))));
                        bool c_00239FC4 = true;
                        ctx->SetS32(5, (int)(19));
                        if (c_00239FC4) goto L_0023A22C;
                    }
                    // Calls sub_002E1D30 with the global word, record byte +3 and the signed
                    // halfword at sp+0; zero gives 0.
                    ctx->SetS32(2, ctx->GetS32(20) + 19376);
                    ctx->SetZ32(5, unchecked((uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 3u))));
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 80u))));
                    ctx->SetU64(31, (ulong)((uint)(0x0023_9F54u)));
                    ctx->SetS32(6, unchecked(((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))))));
                    sub_002E1D30(ctx, ram);
                    bool c_00239FE4 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u))));
                    if (c_00239FE4) goto L_0023A244;
                    // The word at sp+4 is reloaded after the call; if it is now zero the result is
                    // 1 with no further call.
                    bool b_00239FF0 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetZ32(8, unchecked((uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u))));
                    if (b_00239FF0) goto L_0023A074;
                    // sub_00238860 gets the object, byte +6, signed halfword +4, sp+4 and the sp+2
                    // value; its result is replaced by 1.
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(6, unchecked(((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 4u)))));
                    ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
                    // Shifting left then arithmetic right by 16 sign-extends the halfword from
                    // sp+2, so 0xFFFE becomes -2.
                    ctx->SetS32(8, unchecked((int)((uint)(ctx->GetS32(8)) << 16)));
                    ctx->SetZ32(5, unchecked((uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 6u))));
                    ctx->SetU64(31, (ulong)((uint)(0x0023_9F80u)));
                    ctx->SetS32(8, ctx->GetS32(8) >> 16);
                    sub_00238860(ctx, ram);
                    bool again_0023A034 = true;
                    ctx->SetS32(2, (int)(1));
                    if (again_0023A034) goto L_0023A24C;
                    // Action at 0x239F88: sub_002E1D58 gets the global word, the signed halfword
                    // at sp+0 and the sign-extended halfword at sp+2.
                    L_00239F88:;
                    ctx->SetZ32(6, unchecked((uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u))));
                    ctx->SetS32(2, ctx->GetS32(20) + 19376);
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 80u))));
                    ctx->SetS32(6, unchecked((int)((uint)(ctx->GetS32(6)) << 16)));
                    ctx->SetS32(5, unchecked(((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))))));
                    ctx->SetU64(31, (ulong)((uint)(0x0023_9FA4u)));
                    ctx->SetS32(6, ctx->GetS32(6) >> 16);
                    sub_002E1D58(ctx, ram);
                    goto L_0023A030;
                    // Action at 0x239FAC: the sign-extended halfword at sp+2 must equal 5,
                    // otherwise error code 74.
                    L_00239FAC:;
                    ctx->SetZ32(2, unchecked((uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u))));
                    ctx->SetS32(3, (int)(5));
                    ctx->SetS32(2, unchecked((int)((uint)(ctx->GetS32(2)) << 16)));
                    ctx->SetS32(2, ctx->GetS32(2) >> 16);
                    bool b_0023A0A0 = ctx->GetU64(2) == ctx->GetU64(3);
                    ctx->SetS32(4, unchecked((int)(0x0051_0000u)));
                    if (!b_0023A0A0) {
                        ctx->SetS32(2, (int)(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + unchecked((uint)(-22272)), ctx->GetU32(2));
                        ctx->SetS32(3, (int)(74));
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u))));
                        bool c_0023A0C4 = true;
                        ctx->SetS32(5, (int)(74));
                        if (c_0023A0C4) goto L_0023A22C;
                    }
                    // sub_00255750 gets the object's word at +180 and the signed halfword at +4 of
                    // the block r21 points to; zero gives error code 21.
                    ctx->SetS32(5, unchecked(((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 4u)))));
                    ctx->SetU64(31, (ulong)((uint)(0x0023_9FECu)));
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u))));
                    sub_00255750(ctx, ram);
                    bool b_0023A0CC = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, unchecked((int)(0x0051_0000u)));
                    if (!b_0023A0CC) {
                        ctx->SetS32(2, (int)(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + unchecked((uint)(-22272)), ctx->GetU32(2));
                        ctx->SetS32(3, (int)(21));
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u))));
                        bool c_0023A0F0 = true;
                        ctx->SetS32(5, (int)(21));
                        if (c_0023A0F0) goto L_0023A22C;
                    }
                    // From that result a pointer chain is followed: word +236, then +12, then +4,
                    // then +4. The last word is the second argument to sub_002C6B48, after the
                    // global word and before the object's signed halfword at +114.
                    ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236u))));
                    ctx->SetS32(2, ctx->GetS32(20) + 19376);
                    ctx->SetS32(6, unchecked(((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 114u)))));
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u))));
                    ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 80u))));
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u))));
                    ctx->SetU64(31, (ulong)((uint)(0x0023_A030u)));
                    ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u))));
                    sub_002C6B48(ctx, ram);
                    // Shared by two actions: a nonzero callee result gives 1, zero falls through
                    // to give 0.
                    L_0023A030:;
                    bool b_0023A224 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)(1));
                    if (b_0023A224) goto L_0023A24C;
                }
            }
        }
        // Result 0 for a zero global word, a -1 lookup, a zero sub_002E1D30 result, or a zero
        // result at L_0023A030.
        L_0023A244:;
        bool again_0023A23C = true;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (again_0023A23C) goto L_0023A24C;
        // Out-of-range action byte: error code 20, then falls into the error tail.
        L_0023A040:;
        ctx->SetS32(4, unchecked((int)(0x0051_0000u)));
        ctx->SetS32(2, (int)(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + unchecked((uint)(-22272)), ctx->GetU32(2));
        ctx->SetS32(3, (int)(20));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u))));
        ctx->SetS32(5, (int)(20));
        // Error tail: the code goes to object +72, and the function at +60 of the block named by
        // the object's +80 word is called with the object plus the signed offset at +56; the
        // result is -1.
        L_0023A22C:;
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 72u, unchecked((ushort)(ctx->GetU32(3))));
        ctx->SetS32(4, unchecked(((int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u)))));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u))));
        uint t_0023A2D8 = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)((uint)(0x0023_A06Cu)));
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t_0023A2D8, ctx, ram);
        bool again_0023A2E0 = true;
        ctx->SetS32(2, (int)(-1));
        if (again_0023A2E0) goto L_0023A24C;
        // Action at 0x23A074, also reached when sp+4 is zero after sub_002E1D30: result 1.
        L_0023A074:;
        ctx->SetS32(2, (int)(1));
        // Restores registers 16 to 22 and r31 from the offsets they were saved at and releases the
        // 144-byte frame before OnReturn.
        L_0023A24C:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

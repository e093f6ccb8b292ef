namespace Castaway.Generated {
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

public static unsafe partial class RecompiledFunctions {
/// <summary>
/// Works on the object in r4, kept in r20, and the value in r5, kept in r23. r2 is 0 on every exit
/// except the L_Finish path, which returns 1. The search runs only when the counter at r6+0x2080
/// wraps to zero and sub_002E8BA8 then returns zero.
/// </summary>
public static void sub_00160F0C(CpuContext* ctx, byte* ram) {
    // When CheckEntry returns true the routine leaves before sp moves, so there is nothing to
    // restore. 1445644 is 0x160F0C, the same value as in the method name.
    if (RuntimeDispatcher.CheckEntry(1445644u, ctx, ram)) { return; }
    (*ctx).SetS32(29, (*ctx).GetS32(29) + -496);
    // The frame is 496 bytes. Each save slot here must match the read at the same offset under
    // L_Return. r16–r23 and r30 are saved as 128-bit values, r31 as 64 bits at 0x110, and f20–f26
    // as 32 bits every 8 bytes from 0x1B0.
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(352 /*0x160*/), (*ctx).GetVec(20));
    (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(304 /*0x130*/), (*ctx).GetVec(23));
    {
        // r2 was incremented just above and is divided by r3 here. LO gets the quotient and HI the
        // remainder, both sign-extended to 64 bits.
        var hi = (*ctx).HI;
        var lo = (*ctx).LO;
        {
            var v_b = (*ctx).GetS32(2);
            var v_c = (*ctx).GetS32(3);
            // A zero divisor does not throw. LO becomes −1 for a dividend ≥ 0 and +1 for a
            // negative one, and HI keeps the dividend. Example: 5 / 0 gives LO =
            // 0xFFFFFFFFFFFFFFFF and HI = 5.
            if (v_c == 0) {
                lo = (ulong)(v_b < 0 ? 1UL : unchecked((ulong)-1));
                hi = (ulong)unchecked((long)v_b);
            } else if (v_b == int.MinValue && v_c == -1) {
                lo = 0xFFFFFFFF80000000UL;
                hi = 0x0000000000000000UL;
            } else {
                // C# division truncates toward zero and the remainder takes the dividend's sign.
                // 10 / 4 gives LO 2, HI 2; −7 / 2 gives LO −3, HI −1.
                lo = (ulong)unchecked((long)(v_b / v_c));
                hi = (ulong)unchecked((long)(v_b % v_c));
            }
        };
        (*ctx).HI = hi;
        (*ctx).LO = lo;
    }
    // r20 and r23 are saved before they are overwritten below with copies of r4 and r5. Moving
    // those copies above their saves would lose the caller's values.
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(416 /*0x1a0*/), (*ctx).GetVec(16));
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(400 /*0x190*/), (*ctx).GetVec(17));
    (*ctx).SetU64(20, (*ctx).GetU64(4) + (*ctx).GetU64(0));
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(384 /*0x180*/), (*ctx).GetVec(18));
    (*ctx).SetU64(23, (*ctx).GetU64(5) + (*ctx).GetU64(0));
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(368 /*0x170*/), (*ctx).GetVec(19));
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(336 /*0x150*/), (*ctx).GetVec(21));
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(320 /*0x140*/), (*ctx).GetVec(22));
    Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)(288 /*0x120*/), (*ctx).GetVec(30));
    // r31 holds the caller's return address. Every call in this routine overwrites it, and
    // L_Return reads it back from here for OnReturn.
    Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(272 /*0x110*/), (*ctx).GetU64(31));
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(480 /*0x1e0*/), (*ctx).GetFpuBits(26));
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(472 /*0x1d8*/), (*ctx).GetFpuBits(25));
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(464 /*0x1d0*/), (*ctx).GetFpuBits(24));
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(456 /*0x1c8*/), (*ctx).GetFpuBits(23));
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(448 /*0x1c0*/), (*ctx).GetFpuBits(22));
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(440 /*0x1b8*/), (*ctx).GetFpuBits(21));
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(432 /*0x1b0*/), (*ctx).GetFpuBits(20));
    // The incremented counter is stored first. The remainder stored a little further down replaces
    // it on both paths, so for a positive counter and divisor the value left at r6+0x2080 stays in
    // 0..r3−1.
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + (uint)(8320 /*0x2080*/), (*ctx).GetU32(2));
    // Break code 7 is raised after the division has already taken its zero-divisor branch, so HI
    // still holds the dividend if Break returns.
    if ((*ctx).GetU64(3) == (*ctx).GetU64(0)) {
        RuntimeDispatcher.Break(ctx, ram, (uint)7);
    }
    (*ctx).SetU64(4, (*ctx).HI);
    // A nonzero remainder means the counter has not wrapped, and that path falls straight to
    // L_ReturnZero. Example: counter 9 becomes 10 with r3 = 5, the remainder is 0, so the block
    // below runs and 0 is stored.
    bool taken = !((*ctx).GetU64(4) == (*ctx).GetU64(0));
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + (uint)(8320 /*0x2080*/), (*ctx).GetU32(4));
    if (!taken) {
        (*ctx).SetU64(31, 1445764UL);
        // r31 is set before each call to an address inside this routine (1445764 = 0x160F84, 120
        // bytes past 0x160F0C). A zero result starts the search at L_Main. Any other result stores
        // 12 at r20+0x60, passes the sub_002800F0 result to sub_00280538 with r5 = 0, and returns
        // 0.
        sub_002E8BA8(ctx, ram);
        bool taken_1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, 12);
        // The 12 put in r2 above is used only on the fall-through. L_Main overwrites r2 before
        // reading it.
        if (taken_1) { goto L_Main; }
        (*ctx).SetU64(31, 1445780UL);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + (uint)(96 /*0x60*/), (*ctx).GetU32(2));
        sub_002800F0(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 1445792UL);
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        sub_00280538(ctx, ram);
    }
    // Shared exit for every path that does no work: r2 = 0. branch_taken is always 1, so control
    // never falls from here into L_Main.
    L_ReturnZero: ;
    int branch_taken = 1;
    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    if (branch_taken != 0) { goto L_Return; }
    // r2 and r3 get the same base 0x490000 because each of the two loads uses its own register.
    // The quotients of r20+0x19C and r20+0x1A0 go to sp+0 and sp+4. sp and sp+16 are passed as r5
    // and r6 to sub_0034A460.
    L_Main: ;
    (*ctx).SetS32(3, 4784128);
    (*ctx).SetS32(2, 4784128);
    (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)(412 /*0x19c*/)));
    (*ctx).SetS32(16, 5308416);
    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)(416 /*0x1a0*/)));
    (*ctx).SetS32(16, (*ctx).GetS32(16) + 19760);
    (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(8300 /*0x206c*/)));
    (*ctx).SetS32(6, (*ctx).GetS32(29) + 16);
    (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(8304 /*0x2070*/)));
    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
    (*ctx).F[1] = Ps2Float.Div((*ctx).F[1], (*ctx).F[2]);
    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)(344 /*0x158*/)));
    (*ctx).F[0] = Ps2Float.Div((*ctx).F[0], (*ctx).F[3]);
    (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
    (*ctx).SetU64(2, ((*ctx).GetU64(0) < (*ctx).GetU64(2)) ? (ulong)1 : (ulong)0);
    // sp+0xE8 starts at 0. sp+0xE4 starts at 1 when r20+0x158 is nonzero, else 0, from the
    // unsigned 0 < x test. The two slots later become the r20+0x60 value and the r5 argument of
    // sub_00280538.
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(232 /*0xe8*/), (*ctx).GetU32(0));
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(228 /*0xe4*/), (*ctx).GetU32(2));
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(0 /*0x0*/), (*ctx).GetFpuBits(1));
    (*ctx).SetU64(31, 1445896UL);
    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(4 /*0x4*/), (*ctx).GetFpuBits(0));
    // r4 is 5308416 + 19760 = 5328176 (0x514D30). The same address is passed again to
    // sub_0034A420.
    sub_0034A460(ctx, ram);
    (*ctx).SetU64(31, 1445904UL);
    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
    sub_0034A420(ctx, ram);
    (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
    // A zero result skips the whole block, so L_Return sees the r2 cleared just below and the
    // routine returns 0.
    bool taken_2 = (*ctx).GetU64(19) == (*ctx).GetU64(0);
    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    if (!taken_2) {
        (*ctx).SetU64(31, 1445924UL);
        sub_00346710(ctx, ram);
        (*ctx).SetU64(31, 1445932UL);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // r4 is the sub_00346710 result. The sub_00346758 result is kept at sp+0xEC for
        // sub_00162010. Zero goes to L_ReturnZero, which comes before sub_0034D128, so sp+48 is
        // not passed to sub_003DD0C0 on that path.
        sub_00346758(ctx, ram);
        bool taken_3 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(236 /*0xec*/), (*ctx).GetU32(2));
        if (taken_3) { goto L_ReturnZero; }
        (*ctx).SetS32(16, (*ctx).GetS32(20) + 244);
        (*ctx).SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)(244 /*0xf4*/)));
        (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(4 /*0x4*/)));
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        // sp+0x100 keeps the address r20+0xF4 of a {begin, end, capacity} word triple. The begin
        // and end words are re-read from memory after each call.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(256 /*0x100*/), (*ctx).GetU32(16));
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 1445976UL);
        (*ctx).SetS32(30, (*ctx).GetS32(20) + 260);
        // The pairs at r20+0xF4, r20+0x104 and r20+0x118 are all shortened the same way.
        // sub_00463750 gets r4 = begin, r5 = end and r6 = 0, then end is reduced by the span end −
        // begin read before the call. With an unchanged end word, begin 0x1000 and end 0x1010 give
        // 0x1010 − 0x10 = 0x1000.
        sub_00463750(ctx, ram);
        (*ctx).SetS32(21, (*ctx).GetS32(19) + 640);
        (*ctx).SetS32(3, (*ctx).GetS32(20) + 280);
        (*ctx).SetS32(5, (*ctx).GetS32(29) + 216);
        // sp+0x104 keeps r20+0x118 and sp+0x108 keeps r20+0x134. sp+0xF4, sp+0xF8 and sp+0xFC keep
        // sp+0xD8, sp+0xDC and sp+0xE0. All are reloaded as arguments for sub_00162010 and
        // sub_001625D0 after the node loop.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(260 /*0x104*/), (*ctx).GetU32(3));
        (*ctx).SetS32(6, (*ctx).GetS32(29) + 220);
        (*ctx).SetS32(3, (*ctx).GetS32(29) + 224);
        (*ctx).SetS32(22, (*ctx).GetS32(29) + 48);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(4 /*0x4*/)));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(244 /*0xf4*/), (*ctx).GetU32(5));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(252 /*0xfc*/), (*ctx).GetU32(3));
        (*ctx).SetS32(5, (*ctx).GetS32(20) + 308);
        (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(248 /*0xf8*/), (*ctx).GetU32(6));
        (*ctx).SetU64(2, ((*ctx).GetU64(3) < (*ctx).GetU64(4)) ? (ulong)1 : (ulong)0);
        bool taken_4 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(264 /*0x108*/), (*ctx).GetU32(5));
        if (!taken_4) {
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
            bool loop_again;
            do {
                (*ctx).SetU64(2, ((*ctx).GetU64(3) < (*ctx).GetU64(4)) ? (ulong)1 : (ulong)0);
                loop_again = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
            } while (loop_again);
        }
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(4 /*0x4*/)));
        (*ctx).SetS32(3, (*ctx).GetS32(17) - (*ctx).GetS32(18));
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
        // The new end is the current end − (old end − begin), per the example above sub_00463750.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)(4 /*0x4*/), (*ctx).GetU32(2));
        (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)(260 /*0x104*/)));
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + (uint)(4 /*0x4*/)));
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 1446112UL);
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_00463750(ctx, ram);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + (uint)(4 /*0x4*/)));
        (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(2, ((*ctx).GetU64(3) < (*ctx).GetU64(4)) ? (ulong)1 : (ulong)0);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + (uint)(4 /*0x4*/)));
        } else {
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
            bool loop_again_1;
            do {
                (*ctx).SetU64(2, ((*ctx).GetU64(3) < (*ctx).GetU64(4)) ? (ulong)1 : (ulong)0);
                loop_again_1 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
            } while (loop_again_1);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + (uint)(4 /*0x4*/)));
        }
        (*ctx).SetS32(3, (*ctx).GetS32(16) - (*ctx).GetS32(17));
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(30) + (uint)(4 /*0x4*/), (*ctx).GetU32(2));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(260 /*0x104*/)));
        (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)(280 /*0x118*/)));
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(4 /*0x4*/)));
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 1446204UL);
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_00463750(ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(260 /*0x104*/)));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(4 /*0x4*/)));
        (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(2, ((*ctx).GetU64(3) < (*ctx).GetU64(4)) ? (ulong)1 : (ulong)0);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(260 /*0x104*/)));
        } else {
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
            bool loop_again_2;
            do {
                (*ctx).SetU64(2, ((*ctx).GetU64(3) < (*ctx).GetU64(4)) ? (ulong)1 : (ulong)0);
                loop_again_2 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
            } while (loop_again_2);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(260 /*0x104*/)));
        }
        (*ctx).SetS32(3, (*ctx).GetS32(16) - (*ctx).GetS32(17));
        (*ctx).SetS32(6, 1);
        (*ctx).SetU64(5, (*ctx).GetU64(22) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(4 /*0x4*/)));
        (*ctx).SetU64(4, (*ctx).GetU64(23) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(260 /*0x104*/)));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + (uint)(4 /*0x4*/), (*ctx).GetU32(2));
        // Cleared here. The sub_00162010 result overwrites it after the node loop.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + (uint)(276 /*0x114*/), (*ctx).GetU32(0));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + (uint)(640 /*0x280*/)));
        // sp+0x20..0x28 receives the three floats at r19+0x280 (r21 = r19+0x280). For each node
        // they are copied to sp+0x80 as the start point of the axis test.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(32 /*0x20*/), (*ctx).GetFpuBits(0));
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + (uint)(4 /*0x4*/)));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(36 /*0x24*/), (*ctx).GetFpuBits(1));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + (uint)(8 /*0x8*/)));
        // The record at sp+48 is set to {0, 0, 1} before sub_0034D128 (r4 = r23, r5 = sp+48, r6 =
        // 1) fills it. Its first word is then read as the head of the node list. Every exit after
        // this call passes sp+48 to sub_003DD0C0.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(52 /*0x34*/), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(40 /*0x28*/), (*ctx).GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(48 /*0x30*/), (*ctx).GetU32(0));
        (*ctx).SetU64(31, 1446336UL);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(22) + (uint)(8 /*0x8*/), (*ctx).GetU32(6));
        sub_0034D128(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(104 /*0x68*/), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(100 /*0x64*/), (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(96 /*0x60*/), (*ctx).GetU32(0));
        // A LoadDoubleLeft at +7 paired with a LoadDoubleRight at +0 reads 8 bytes at an address
        // that need not be 8-aligned, and the following word completes 12 bytes. sp+0x60..0x68 is
        // zeroed first, so the boxes at sp+0x40 and sp+0x4C both start at zero.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(29) + (uint)(103 /*0x67*/));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(29) + (uint)(96 /*0x60*/));
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(104 /*0x68*/)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(29) + (uint)(83 /*0x53*/));
        // sp+0x4C is 4 bytes off an 8-byte multiple (76 = 9·8 + 4), which is why these copies use
        // the unaligned pair.
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(29) + (uint)(76 /*0x4c*/));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(84 /*0x54*/), (*ctx).GetU32(5));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (*ctx).GetU32(29) + (uint)(83 /*0x53*/));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (*ctx).GetU32(29) + (uint)(76 /*0x4c*/));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(84 /*0x54*/)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (*ctx).GetU32(29) + (uint)(71 /*0x47*/));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(29) + (uint)(64 /*0x40*/));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(72 /*0x48*/), (*ctx).GetU32(4));
        (*ctx).SetS32(2, 4915200);
        (*ctx).SetS32(23, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(48 /*0x30*/)));
        bool taken_5 = (*ctx).GetU64(23) == (*ctx).GetU64(0);
        (*ctx).SetFpuBits(25, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(1288 /*0x508*/)));
        // An empty list (head 0) skips the node loop. f25, loaded from 0x4B0508 (4915200 =
        // 0x4B0000), is the best distance so far; f26 is the same value kept as the starting far
        // bound. f23 is the half-extent added around a point. sp+0xF0 keeps r20+0xF4 for appends.
        if (!taken_5) {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(256 /*0x100*/)));
            (*ctx).SetFpuBits(26, (*ctx).GetFpuBits(25));
            (*ctx).SetS32(1, 1056964608);
            (*ctx).SetFpuBits(23, (*ctx).GetU32(1));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(240 /*0xf0*/), (*ctx).GetU32(2));
            (*ctx).SetS32(3, 5308416);
            bool more_nodes;
            // Each node is {+0 entity, +8 next}. The entity is parked at sp+0xD4 and reloaded from
            // there after every call, never kept in a register.
            do {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + (uint)(0 /*0x0*/)));
                (*ctx).SetS32(3, (*ctx).GetS32(3) + 19760);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(372 /*0x174*/)));
                // The object at 0x514D30+0x174 is only queried when it is nonzero. Its table sits
                // at +0x50; the signed halfword at +0xB0 is added to the object pointer and the
                // word at +0xB4 is the function called.
                bool taken_6 = (*ctx).GetU64(5) == (*ctx).GetU64(0);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(212 /*0xd4*/), (*ctx).GetU32(2));
                if (!taken_6) {
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + (uint)(80 /*0x50*/)));
                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (uint)(176 /*0xb0*/)));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(180 /*0xb4*/)));
                    var v_t9 = (*ctx).GetU32(2);
                    (*ctx).SetU64(31, 1446480UL);
                    (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                    // The call result is compared with this node's entity. A different value goes
                    // to L_QueryNode.
                    RuntimeDispatcher.CallIndirect(v_t9, ctx, ram);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(212 /*0xd4*/)));
                    bool taken_7 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(212 /*0xd4*/)));
                    // r2 is reloaded with the entity before the jump on both outcomes, because
                    // L_QueryNode reads r2+0x390.
                    if (taken_7) { goto L_QueryNode; }
                    (*ctx).SetS32(5, 5308416);
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 19760);
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + (uint)(372 /*0x174*/)));
                    (*ctx).SetU64(31, 1446512UL);
                    (*ctx).SetS32(5, 11);
                    // Called with r4 = that object and r5 = 11. When its float result is not below
                    // zero, the entity goes to sub_0034D498 with r6 = 0 and flag 1 if r20+0 is
                    // zero, else 8, and the node is finished. Otherwise it goes to L_QueryNode.
                    sub_001DCA68(ctx, ram);
                    (*ctx).SetFpuBits(1, (*ctx).GetU32(0));
                    (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[1], (*ctx).F[0]);
                    bool taken_8 = !(*ctx).Cop1Condition;
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(212 /*0xd4*/)));
                    if (taken_8) { goto L_QueryNode; }
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)(0 /*0x0*/)));
                    bool taken_9 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(212 /*0xd4*/)));
                    if (!taken_9) {
                        int branch_taken_1 = 1;
                        (*ctx).SetS32(5, 1);
                        if (branch_taken_1 != 0) { goto L_FlagChosen; }
                    }
                    (*ctx).SetS32(5, 8);
                    L_FlagChosen: ;
                    (*ctx).SetU64(31, 1446568UL);
                    (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    sub_0034D498(ctx, ram);
                    int branch_taken_2 = 1;
                    (*ctx).SetS32(23, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + (uint)(8 /*0x8*/)));
                    if (branch_taken_2 != 0) { goto L_NextNode; }
                }
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(212 /*0xd4*/)));
                // A nonzero sub_00254090 result for entity+0x390 builds the box around one point.
                // Zero makes the entity's table at +0x18 return a pointer to both box corners.
                L_QueryNode: ;
                (*ctx).SetU64(31, 1446588UL);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(912 /*0x390*/)));
                sub_00254090(ctx, ram);
                bool taken_10 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(212 /*0xd4*/)));
                if (!taken_10) {
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(1904 /*0x770*/)));
                    (*ctx).SetU64(6, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                    bool taken_11 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(1948 /*0x79c*/)));
                    // r5 becomes 1 when either entity+0x770 or entity+0x7A0 is nonzero. r4
                    // (entity+0x79C) was loaded before the branch, so it holds on both paths.
                    if (!taken_11) {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(1952 /*0x7a0*/)));
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) { goto L_FlagsChecked; }
                    }
                    (*ctx).SetS32(5, 1);
                    L_FlagsChecked: ;
                    // The entity is skipped when entity+0x79C is zero or r5 was set.
                    if ((*ctx).GetU64(4) == (*ctx).GetU64(0)) {
                        (*ctx).SetS32(23, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + (uint)(8 /*0x8*/)));
                        goto L_NextNode;
                    }
                    if (!((*ctx).GetU64(5) == (*ctx).GetU64(0))) {
                        (*ctx).SetS32(23, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + (uint)(8 /*0x8*/)));
                        goto L_NextNode;
                    }
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(968 /*0x3c8*/)));
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    } else {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(24 /*0x18*/)));
                    }
                    (*ctx).SetU64(2, ((*ctx).GetS64(2) < 4) ? (ulong)1 : (ulong)0);
                    if (!((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(0 /*0x0*/)));
                    } else {
                        (*ctx).SetS32(4, (*ctx).GetS32(6) + 924);
                        (*ctx).SetS32(5, 3);
                        (*ctx).SetU64(31, 1446692UL);
                        (*ctx).SetS32(6, (*ctx).GetS32(29) + 112);
                        sub_003F4668(ctx, ram);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(29) + (uint)(167 /*0xa7*/));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(29) + (uint)(160 /*0xa0*/));
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(168 /*0xa8*/)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(29) + (uint)(103 /*0x67*/));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(29) + (uint)(96 /*0x60*/));
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(104 /*0x68*/), (*ctx).GetU32(2));
                        int branch_taken_3 = 1;
                        (*ctx).SetS32(16, (*ctx).GetS32(29) + 96);
                        if (branch_taken_3 != 0) { goto L_PositionReady; }
                    }
                    (*ctx).SetS32(5, (*ctx).GetS32(29) + 96);
                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + (uint)(248 /*0xf8*/)));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(252 /*0xfc*/)));
                    var v_t9_1 = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 1446744UL);
                    (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect(v_t9_1, ctx, ram);
                    (*ctx).SetS32(16, (*ctx).GetS32(29) + 96);
                    L_PositionReady: ;
                    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(96 /*0x60*/)));
                    (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(100 /*0x64*/)));
                    (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(104 /*0x68*/)));
                    (*ctx).F[3] = Ps2Float.Add((*ctx).F[0], (*ctx).F[23]);
                    (*ctx).F[4] = Ps2Float.Add((*ctx).F[1], (*ctx).F[23]);
                    (*ctx).F[5] = Ps2Float.Add((*ctx).F[2], (*ctx).F[23]);
                    (*ctx).F[0] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[23]);
                    // The box is the point ± f23 on each axis. The max goes to sp+0xC0 and then
                    // sp+0x4C; the min goes to sp+0xB0 and then sp+0x40. Example: point (10, 2,
                    // −4) with half-extent h gives min (10−h, 2−h, −4−h).
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(192 /*0xc0*/), (*ctx).GetFpuBits(3));
                    (*ctx).F[1] = Ps2Float.Sub((*ctx).F[1], (*ctx).F[23]);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(196 /*0xc4*/), (*ctx).GetFpuBits(4));
                    (*ctx).F[2] = Ps2Float.Sub((*ctx).F[2], (*ctx).F[23]);
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(200 /*0xc8*/), (*ctx).GetFpuBits(5));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(176 /*0xb0*/), (*ctx).GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(180 /*0xb4*/), (*ctx).GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(184 /*0xb8*/), (*ctx).GetFpuBits(2));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (*ctx).GetU32(29) + (uint)(183 /*0xb7*/));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, (*ctx).GetU32(29) + (uint)(176 /*0xb0*/));
                    (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(184 /*0xb8*/)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (*ctx).GetU32(29) + (uint)(71 /*0x47*/));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, (*ctx).GetU32(29) + (uint)(64 /*0x40*/));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(72 /*0x48*/), (*ctx).GetU32(6));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(29) + (uint)(199 /*0xc7*/));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(29) + (uint)(192 /*0xc0*/));
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(200 /*0xc8*/)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(29) + (uint)(83 /*0x53*/));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(29) + (uint)(76 /*0x4c*/));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(84 /*0x54*/), (*ctx).GetU32(5));
                    int branch_taken_4 = 1;
                    (*ctx).SetS32(4, (*ctx).GetS32(29) + 64);
                    // branch_taken_4 is always 1. r4 = sp+0x40 is set before the jump and is the
                    // first argument at L_Transform.
                    if (branch_taken_4 != 0) { goto L_Transform; }
                }
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(212 /*0xd4*/)));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(24 /*0x18*/)));
                (*ctx).SetS32(4, (*ctx).GetS32(4) + 4);
                (*ctx).SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (uint)(32 /*0x20*/)));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(36 /*0x24*/)));
                var v_t9_2 = (*ctx).GetU32(2);
                (*ctx).SetU64(31, 1446892UL);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(5));
                RuntimeDispatcher.CallIndirect(v_t9_2, ctx, ram);
                // The returned pointer addresses 24 bytes, min at +0 and max at +12. They are
                // copied into the same sp+0x40/sp+0x4C slots the point path fills.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (*ctx).GetU32(2) + (uint)(7 /*0x7*/));
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, (*ctx).GetU32(2) + (uint)(0 /*0x0*/));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(8 /*0x8*/)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (*ctx).GetU32(29) + (uint)(71 /*0x47*/));
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(29) + (uint)(64 /*0x40*/));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(72 /*0x48*/), (*ctx).GetU32(4));
                (*ctx).SetS32(16, (*ctx).GetS32(29) + 96);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (*ctx).GetU32(2) + (uint)(19 /*0x13*/));
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, (*ctx).GetU32(2) + (uint)(12 /*0xc*/));
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(20 /*0x14*/)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (*ctx).GetU32(29) + (uint)(83 /*0x53*/));
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(29) + (uint)(76 /*0x4c*/));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(84 /*0x54*/), (*ctx).GetU32(4));
                (*ctx).SetS32(4, (*ctx).GetS32(29) + 64);
                L_Transform: ;
                (*ctx).SetU64(31, 1446956UL);
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // Called with r4 = sp+0x40 and r5 = sp+0x60. Afterwards the float at sp+0x6C is
                // adjusted.
                sub_003C5AA0(ctx, ram);
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(108 /*0x6c*/)));
                (*ctx).SetS32(1, 1065353216);
                (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[1], (*ctx).F[0]);
                bool taken_12 = (*ctx).Cop1Condition;
                (*ctx).SetS32(17, (*ctx).GetS32(29) + 64);
                // A value at sp+0x6C below the constant in f0 (bits 1065353216) is replaced by
                // that constant. Otherwise it becomes f1 + f1·k. k is 1045168128 | 52429, that is
                // 0x3E4C0000 | 0xCCCD = 0x3E4CCCCD. Example: f1 = 3 gives 3 + 3k.
                if (!taken_12) {
                    (*ctx).SetS32(1, 1045168128);
                    (*ctx).SetU64(1, (*ctx).GetU64(1) | 52429UL);
                    (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                    (*ctx).F[0] = Ps2Float.Mul((*ctx).F[1], (*ctx).F[0]);
                    (*ctx).F[0] = Ps2Float.Add((*ctx).F[1], (*ctx).F[0]);
                }
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(108 /*0x6c*/), (*ctx).GetFpuBits(0));
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1447028UL);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // Called with (sp+0x40, sp+0x60). The axis test then walks r16 = direction at
                // sp+0x10, r17 = start at sp+0x80, r18 = max at sp+0x4C and r19 = min at sp+0x40,
                // each advancing 4 bytes per axis.
                sub_003D9498(ctx, ram);
                (*ctx).SetU64(19, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(32 /*0x20*/)));
                (*ctx).SetS32(2, 4915200);
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(36 /*0x24*/)));
                (*ctx).SetS32(22, (*ctx).GetS32(29) + 208);
                (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(40 /*0x28*/)));
                (*ctx).SetFpuBits(20, (*ctx).GetFpuBits(26));
                (*ctx).SetS32(1, 953221120);
                (*ctx).SetU64(1, (*ctx).GetU64(1) | 46871UL);
                (*ctx).SetFpuBits(24, (*ctx).GetU32(1));
                (*ctx).SetU64(21, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // f21 is the near bound from 0x4B050C and f20 the far bound (f26). f22 = 0. f24 is
                // the threshold 0x38D10000 | 0xB717 = 0x38D1B717. r21 is the axis index.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(128 /*0x80*/), (*ctx).GetFpuBits(0));
                (*ctx).SetS32(18, (*ctx).GetS32(29) + 76);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(132 /*0x84*/), (*ctx).GetFpuBits(1));
                (*ctx).SetS32(17, (*ctx).GetS32(29) + 128);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(136 /*0x88*/), (*ctx).GetFpuBits(2));
                (*ctx).SetS32(16, (*ctx).GetS32(29) + 16);
                (*ctx).SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(1292 /*0x50c*/)));
                // Reset for every node. Only a hit writes the far bound it found here.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(208 /*0xd0*/), (*ctx).GetFpuBits(26));
                (*ctx).SetFpuBits(22, (*ctx).GetU32(0));
                bool more_axes;
                do {
                    (*ctx).SetU64(31, 1447120UL);
                    (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                    // f12 carries the direction component. The sub_0035D6E8 result in f0 below f24
                    // treats the axis as parallel: then a start below min, or a max below the
                    // start, is a miss.
                    sub_0035D6E8(ctx, ram);
                    (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[0], (*ctx).F[24]);
                    if (!(*ctx).Cop1Condition) {
                        (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                    } else {
                        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
                        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[1], (*ctx).F[0]);
                        if ((*ctx).Cop1Condition) {
                            (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            goto L_SweepDone;
                        }
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[0], (*ctx).F[1]);
                        goto L_CompareBound;
                    }
                    (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19)));
                    (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
                    (*ctx).F[1] = Ps2Float.Sub((*ctx).F[1], (*ctx).F[3]);
                    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                    (*ctx).F[2] = Ps2Float.Sub((*ctx).F[2], (*ctx).F[3]);
                    (*ctx).F[1] = Ps2Float.Div((*ctx).F[1], (*ctx).F[0]);
                    (*ctx).F[2] = Ps2Float.Div((*ctx).F[2], (*ctx).F[0]);
                    (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[2], (*ctx).F[1]);
                    // Otherwise t1 = (min − start)/d and t2 = (max − start)/d, swapped so t1 ≤ t2;
                    // near = max(near, t1) and far = min(far, t2). Example: start 0, d = 2, min 1,
                    // max 5 gives t1 = 0.5 and t2 = 2.5. With d = −2 they come out −0.5 and −2.5,
                    // and the swap orders them.
                    bool taken_13 = !(*ctx).Cop1Condition;
                    (*ctx).SetFpuBits(0, (*ctx).GetFpuBits(1));
                    if (!taken_13) {
                        (*ctx).SetFpuBits(1, (*ctx).GetFpuBits(2));
                        (*ctx).SetFpuBits(2, (*ctx).GetFpuBits(0));
                    }
                    (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[21], (*ctx).F[1]);
                    if ((*ctx).Cop1Condition) {
                        (*ctx).SetFpuBits(21, (*ctx).GetFpuBits(1));
                    }
                    (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[2], (*ctx).F[20]);
                    if ((*ctx).Cop1Condition) {
                        (*ctx).SetFpuBits(20, (*ctx).GetFpuBits(2));
                    }
                    (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[20], (*ctx).F[22]);
                    // A far bound below zero, or below the near bound, ends the test as a miss
                    // with r17 = 0.
                    if ((*ctx).Cop1Condition) {
                        (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        goto L_SweepDone;
                    }
                    (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[20], (*ctx).F[21]);
                    L_CompareBound: ;
                    // True here means a miss. False moves to the next axis.
                    if (!(*ctx).Cop1Condition) {
                        (*ctx).SetS32(21, (*ctx).GetS32(21) + 1);
                    } else {
                        int branch_taken_5 = 1;
                        (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        if (branch_taken_5 != 0) { goto L_SweepDone; }
                    }
                    (*ctx).SetS32(18, (*ctx).GetS32(18) + 4);
                    (*ctx).SetS32(17, (*ctx).GetS32(17) + 4);
                    (*ctx).SetS32(19, (*ctx).GetS32(19) + 4);
                    (*ctx).SetU64(2, ((*ctx).GetS64(21) < 3) ? (ulong)1 : (ulong)0);
                    // Three axes: r21 counts up to 3.
                    more_axes = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + 4);
                } while (more_axes);
                // A hit stores the far bound t at sp+0xD0, start + d·t at sp+0x90 (also copied to
                // sp+0x70), and d·t at sp+0xA0, then sets r17 = 1.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(22), (*ctx).GetFpuBits(20));
                (*ctx).SetS32(17, 1);
                (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(16 /*0x10*/)));
                (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(20 /*0x14*/)));
                (*ctx).SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(24 /*0x18*/)));
                (*ctx).F[2] = Ps2Float.Mul((*ctx).F[2], (*ctx).F[20]);
                (*ctx).F[4] = Ps2Float.Mul((*ctx).F[4], (*ctx).F[20]);
                (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(128 /*0x80*/)));
                (*ctx).F[5] = Ps2Float.Mul((*ctx).F[5], (*ctx).F[20]);
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(132 /*0x84*/)));
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(136 /*0x88*/)));
                (*ctx).F[3] = Ps2Float.Add((*ctx).F[3], (*ctx).F[2]);
                (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[4]);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(160 /*0xa0*/), (*ctx).GetFpuBits(2));
                (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[5]);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(164 /*0xa4*/), (*ctx).GetFpuBits(4));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(144 /*0x90*/), (*ctx).GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(148 /*0x94*/), (*ctx).GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(152 /*0x98*/), (*ctx).GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(168 /*0xa8*/), (*ctx).GetFpuBits(5));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + (uint)(151 /*0x97*/));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + (uint)(144 /*0x90*/));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(152 /*0x98*/)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + (uint)(119 /*0x77*/));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + (uint)(112 /*0x70*/));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(120 /*0x78*/), (*ctx).GetU32(3));
                // Every node, hit or miss, goes through sub_0034D498(entity, 1, 0) and then
                // sub_003082F8(r20+4 word), whose float becomes f21. f20 is cleared here and
                // reloaded from entity+4 only on a hit.
                L_SweepDone: ;
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(212 /*0xd4*/)));
                (*ctx).SetS32(5, 1);
                (*ctx).SetFpuBits(20, (*ctx).GetU32(0));
                (*ctx).SetU64(31, 1447464UL);
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                sub_0034D498(ctx, ram);
                (*ctx).SetU64(31, 1447472UL);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)(4 /*0x4*/)));
                sub_003082F8(ctx, ram);
                bool taken_14 = (*ctx).GetU64(17) == (*ctx).GetU64(0);
                (*ctx).SetFpuBits(21, (*ctx).GetFpuBits(0));
                if (!taken_14) {
                    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(208 /*0xd0*/)));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(212 /*0xd4*/)));
                    (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[0], (*ctx).F[20]);
                    // A hit distance equal to the just-cleared f20 skips the append checks. f20 is
                    // reloaded from entity+4 on both outcomes.
                    bool taken_15 = (*ctx).Cop1Condition;
                    (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(4 /*0x4*/)));
                    if (!taken_15) {
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(72 /*0x48*/)));
                        // A null function at entity+0x48 counts as a zero result; otherwise it is
                        // called with r4 = the word at entity+0x44. A nonzero result skips the
                        // append.
                        if ((*ctx).GetU64(3) == (*ctx).GetU64(0)) {
                            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        } else {
                            var v_t9_3 = (*ctx).GetU32(3);
                            (*ctx).SetU64(31, 1447524UL);
                            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(68 /*0x44*/)));
                            RuntimeDispatcher.CallIndirect(v_t9_3, ctx, ram);
                        }
                        bool taken_16 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(208 /*0xd0*/)));
                        if (!taken_16) {
                            (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[21], (*ctx).F[0]);
                            // The append needs f21 < distance and f23 < the entity+4 float. After
                            // that, r16 decides.
                            if ((*ctx).Cop1Condition) {
                                (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[23], (*ctx).F[20]);
                                bool taken_17 = !(*ctx).Cop1Condition;
                                (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                                if (!taken_17) {
                                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(212 /*0xd4*/)));
                                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(24 /*0x18*/)));
                                    (*ctx).SetS32(4, (*ctx).GetS32(4) + 4);
                                    (*ctx).SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (uint)(32 /*0x20*/)));
                                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(36 /*0x24*/)));
                                    var v_t9_4 = (*ctx).GetU32(2);
                                    (*ctx).SetU64(31, 1447592UL);
                                    (*ctx).SetS32(4, (*ctx).GetS32(4) + (*ctx).GetS32(5));
                                    // 5963776 − 30624 = 5933152 = 0x5A8860, so the threshold is
                                    // read at 0x5A894C. r16 = 1 when the float at +0x14 of the
                                    // returned pointer is below it.
                                    RuntimeDispatcher.CallIndirect(v_t9_4, ctx, ram);
                                    (*ctx).SetS32(6, 5963776);
                                    (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(20 /*0x14*/)));
                                    (*ctx).SetS32(6, (*ctx).GetS32(6) + -30624);
                                    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(236 /*0xec*/)));
                                    (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[1], (*ctx).F[0]);
                                    if ((*ctx).Cop1Condition) {
                                        (*ctx).SetS32(16, 1);
                                    }
                                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(212 /*0xd4*/)));
                                    (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(912 /*0x390*/)));
                                    bool taken_18 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(212 /*0xd4*/)));
                                    if (!taken_18) {
                                        (*ctx).SetS32(4, (*ctx).GetS32(4) + 132);
                                        (*ctx).SetU64(31, 1447652UL);
                                        (*ctx).SetS32(5, 8);
                                        // Bit 2 of the returned halfword clears r16. Example:
                                        // 0x0004 >> 2 & 1 = 1 clears it; 0x0003 gives 0 and leaves
                                        // it.
                                        sub_00215868(ctx, ram);
                                        (*ctx).SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2)));
                                        (*ctx).SetS32(3, (int)((*ctx).GetU32(3) >> 2));
                                        (*ctx).SetU64(3, ((*ctx).GetU64(3) & 1UL));
                                        if ((*ctx).GetU64(3) != 0UL) {
                                            (*ctx).SetU64(16, (*ctx).GetU64(0));
                                        }
                                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(212 /*0xd4*/)));
                                    }
                                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + (uint)(0 /*0x0*/)));
                                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (uint)(312 /*0x138*/)));
                                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(316 /*0x13c*/)));
                                    var v_t9_5 = (*ctx).GetU32(2);
                                    (*ctx).SetU64(31, 1447692UL);
                                    (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                                    // Only a return of exactly 1 sets r16: 1 ^ 1 = 0 sets it, 2 ^
                                    // 1 = 3 leaves it. This runs after the bit test, so it can set
                                    // r16 again after the bit cleared it.
                                    RuntimeDispatcher.CallIndirect(v_t9_5, ctx, ram);
                                    (*ctx).SetU64(2, (*ctx).GetU64(2) ^ 1UL);
                                    (*ctx).SetS32(3, 1);
                                    if ((*ctx).GetU64(2) == 0UL) {
                                        (*ctx).SetU64(16, (*ctx).GetU64(3));
                                    }
                                    bool taken_19 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
                                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(240 /*0xf0*/)));
                                    if (!taken_19) {
                                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(4 /*0x4*/)));
                                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(8 /*0x8*/)));
                                        (*ctx).SetU64(2, ((*ctx).GetU64(5) < (*ctx).GetU64(2)) ? (ulong)1 : (ulong)0);
                                        bool taken_20 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                                        (*ctx).SetS32(6, (*ctx).GetS32(29) + 212);
                                        // With end < capacity (the words at +4 and +8 of
                                        // r20+0xF4), the entity goes into the old end slot and end
                                        // advances by 4. r3 keeps the old end because the end word
                                        // is written first. Otherwise sub_00174778 gets the
                                        // triple, the old end and sp+0xD4.
                                        if (!taken_20) {
                                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)(248 /*0xf8*/)));
                                            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(212 /*0xd4*/)));
                                            (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                                            (*ctx).SetS32(2, (*ctx).GetS32(2) + 4);
                                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + (uint)(248 /*0xf8*/), (*ctx).GetU32(2));
                                            int branch_taken_6 = 1;
                                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetU32(4));
                                            if (branch_taken_6 != 0) { goto L_Selected; }
                                        }
                                        (*ctx).SetU64(31, 1447768UL);
                                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(256 /*0x100*/)));
                                        sub_00174778(ctx, ram);
                                    }
                                }
                            }
                        }
                    }
                    // From here a hit only updates f25. It needs distance < f25, distance ≠ 0, a
                    // zero entity+0x48 result, f21 < distance and f23 < the entity+4 float. Any
                    // failure moves to the next node.
                    L_Selected: ;
                    bool taken_21 = (*ctx).GetU64(17) == (*ctx).GetU64(0);
                    (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(208 /*0xd0*/)));
                    if (!taken_21) {
                        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[1], (*ctx).F[25]);
                        if (!(*ctx).Cop1Condition) {
                            (*ctx).SetS32(23, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + (uint)(8 /*0x8*/)));
                            goto L_NextNode;
                        }
                        (*ctx).SetFpuBits(0, (*ctx).GetU32(0));
                        (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[1], (*ctx).F[0]);
                        if ((*ctx).Cop1Condition) {
                            (*ctx).SetS32(23, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + (uint)(8 /*0x8*/)));
                            goto L_NextNode;
                        }
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(212 /*0xd4*/)));
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(72 /*0x48*/)));
                        if ((*ctx).GetU64(3) == (*ctx).GetU64(0)) {
                            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        } else {
                            var v_t9_6 = (*ctx).GetU32(3);
                            (*ctx).SetU64(31, 1447840UL);
                            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(68 /*0x44*/)));
                            RuntimeDispatcher.CallIndirect(v_t9_6, ctx, ram);
                        }
                        if (!((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
                            (*ctx).SetS32(23, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + (uint)(8 /*0x8*/)));
                            goto L_NextNode;
                        }
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(208 /*0xd0*/)));
                        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[21], (*ctx).F[0]);
                        if (!(*ctx).Cop1Condition) {
                            (*ctx).SetS32(23, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + (uint)(8 /*0x8*/)));
                            goto L_NextNode;
                        }
                        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[23], (*ctx).F[20]);
                        if ((*ctx).Cop1Condition) {
                            (*ctx).SetFpuBits(25, (*ctx).GetFpuBits(0));
                        }
                    }
                }
                (*ctx).SetS32(23, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + (uint)(8 /*0x8*/)));
                L_NextNode: ;
                // r3 is reset to 0x510000 after the test, so the +19760 at the loop top yields
                // 0x514D30 again instead of accumulating.
                more_nodes = !((*ctx).GetU64(23) == (*ctx).GetU64(0));
                (*ctx).SetS32(3, 5308416);
            } while (more_nodes);
        }
        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)(412 /*0x19c*/)));
        (*ctx).SetS32(10, 1);
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)(416 /*0x1a0*/)));
        (*ctx).SetS32(16, 1);
        (*ctx).SetFpuBits(3, (uint)(int)Ps2Float.CvtWS((*ctx).F[2]));
        (*ctx).SetS32(6, (int)(*ctx).GetFpuBits(3));
        (*ctx).SetS32(1, -1082130432);
        (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
        (*ctx).SetFpuBits(2, (uint)(int)Ps2Float.CvtWS((*ctx).F[0]));
        (*ctx).SetS32(7, (int)(*ctx).GetFpuBits(2));
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(236 /*0xec*/)));
        (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(244 /*0xf4*/)));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(264 /*0x108*/)));
        (*ctx).SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(260 /*0x104*/)));
        (*ctx).SetU64(31, 1447960UL);
        // sub_00162010 gets r4 = r20+0x134, r5 = the sp+0xEC result, r6/r7 = the r20+0x19C/0x1A0
        // floats converted to integers, r8 = sp+0xD8 (preset to bits −1082130432), r9 = r20+0x118
        // and r10 = 1.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(216 /*0xd8*/), (*ctx).GetFpuBits(1));
        sub_00162010(ctx, ram);
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)(412 /*0x19c*/)));
        (*ctx).SetU64(9, (*ctx).GetU64(30) + (*ctx).GetU64(0));
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)(416 /*0x1a0*/)));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(264 /*0x108*/)));
        (*ctx).SetFpuBits(2, (uint)(int)Ps2Float.CvtWS((*ctx).F[0]));
        (*ctx).SetS32(6, (int)(*ctx).GetFpuBits(2));
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(256 /*0x100*/)));
        // r2 is still the sub_00162010 result; the loads in between leave it alone.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + (uint)(276 /*0x114*/), (*ctx).GetU32(2));
        (*ctx).SetFpuBits(0, (uint)(int)Ps2Float.CvtWS((*ctx).F[1]));
        (*ctx).SetS32(7, (int)(*ctx).GetFpuBits(0));
        // sp+0xE0 and sp+0xDC are cleared before sub_001625D0, which gets their addresses in r11
        // and r10, along with r4 = r20+0x134, r5 = r20+0xF4, r8 = r20+0x118 and r9 = r20+0x104.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(224 /*0xe0*/), (*ctx).GetU32(0));
        (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(260 /*0x104*/)));
        (*ctx).SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(248 /*0xf8*/)));
        (*ctx).SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(252 /*0xfc*/)));
        (*ctx).SetU64(31, 1448024UL);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(220 /*0xdc*/), (*ctx).GetU32(0));
        sub_001625D0(ctx, ram);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(228 /*0xe4*/)));
        // If sp+0xE4 is anything other than 1, r20+0xF0 is just cleared. If it is 1, a zero at
        // sp+0xDC turns it to 0. Example: sp+0xE4 = 1 and sp+0xDC = 0 leave 0.
        if (!((*ctx).GetU64(2) == (*ctx).GetU64(16))) {
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + (uint)(240 /*0xf0*/), (*ctx).GetU32(0));
        } else {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(228 /*0xe4*/)));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(220 /*0xdc*/)));
            if ((*ctx).GetU64(2) == 0) {
                (*ctx).SetU64(3, (*ctx).GetU64(0));
            }
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(228 /*0xe4*/), (*ctx).GetU32(3));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + (uint)(240 /*0xf0*/), (*ctx).GetU32(0));
        }
        (*ctx).SetU64(31, 1448064UL);
        (*ctx).SetU64(4, (*ctx).GetU64(30) + (*ctx).GetU64(0));
        // Called with r4 = r20+0x104. A nonzero result stores sp+0xE4 at r20+0x60, passes the
        // sub_002800F0 result to sub_00280538 with r5 = 0, may hand the object at 0x514D30+0x174
        // to sub_0034D498, passes sp+48 to sub_003DD0C0 and returns 0.
        sub_0017BF50(ctx, ram);
        bool taken_22 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, 5308416);
        // The 0x510000 put in r2 above is set on both outcomes. On the zero path it is the base
        // for the read at 0x510000 + 0x4C04 = 0x514C04.
        if (!taken_22) {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)(240 /*0xf0*/)));
            if ((*ctx).GetU64(2) == (*ctx).GetU64(16)) {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + (uint)(240 /*0xf0*/), (*ctx).GetU32(0));
            }
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(228 /*0xe4*/)));
            (*ctx).SetU64(31, 1448096UL);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + (uint)(96 /*0x60*/), (*ctx).GetU32(4));
            sub_002800F0(ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 1448108UL);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            sub_00280538(ctx, ram);
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(228 /*0xe4*/)));
            bool taken_23 = !((*ctx).GetU64(5) == (*ctx).GetU64(0));
            (*ctx).SetS32(6, 5308416);
            // Only when sp+0xE4 is zero. r20+0xF0 becomes 1 whenever the object exists, whichever
            // flag is passed: 1 if r20+0 is zero, else 8.
            if (!taken_23) {
                (*ctx).SetS32(2, (*ctx).GetS32(6) + 19760);
                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(372 /*0x174*/)));
                if (!((*ctx).GetU64(16) == (*ctx).GetU64(0))) {
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(80 /*0x50*/)));
                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (uint)(176 /*0xb0*/)));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(180 /*0xb4*/)));
                    var v_t9_7 = (*ctx).GetU32(2);
                    (*ctx).SetU64(31, 1448156UL);
                    (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect(v_t9_7, ctx, ram);
                    (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)(0 /*0x0*/)));
                    bool taken_24 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(5, 8);
                    if (!taken_24) {
                        (*ctx).SetS32(5, 1);
                        (*ctx).SetU64(31, 1448184UL);
                        (*ctx).SetS32(6, 1);
                        sub_0034D498(ctx, ram);
                        int branch_taken_7 = 1;
                        (*ctx).SetS32(2, 1);
                        if (branch_taken_7 != 0) { goto L_StoreState; }
                    }
                    (*ctx).SetU64(31, 1448200UL);
                    (*ctx).SetS32(6, 1);
                    sub_0034D498(ctx, ram);
                    (*ctx).SetS32(2, 1);
                    L_StoreState: ;
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + (uint)(240 /*0xf0*/), (*ctx).GetU32(2));
                }
            }
            (*ctx).SetU64(31, 1448216UL);
            (*ctx).SetS32(4, (*ctx).GetS32(29) + 48);
            sub_003DD0C0(ctx, ram);
            int branch_taken_8 = 1;
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (branch_taken_8 != 0) { goto L_Return; }
        }
        (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(19460 /*0x4c04*/)));
        // r5 ends as the sub_002DFAF8 result, or 0 when the word at 0x514C04 or its +0x90 word is
        // null.
        bool taken_25 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!taken_25) {
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)(144 /*0x90*/)));
            if (!((*ctx).GetU64(4) == (*ctx).GetU64(0))) {
                (*ctx).SetU64(31, 1448260UL);
                sub_002DFAF8(ctx, ram);
                (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            }
        }
        // With no object the entry loop runs. Otherwise the object's table call decides: zero goes
        // to L_LoadResult, while nonzero is passed to sub_0034D498(result, 1, 1) and L_Finish uses
        // sp+0xE4 unchanged.
        if ((*ctx).GetU64(5) == (*ctx).GetU64(0)) {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + (uint)(4 /*0x4*/)));
        } else {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + (uint)(80 /*0x50*/)));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (uint)(176 /*0xb0*/)));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(180 /*0xb4*/)));
            var v_t9_8 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 1448292UL);
            (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(v_t9_8, ctx, ram);
            bool taken_26 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            if (taken_26) { goto L_LoadResult; }
            (*ctx).SetS32(5, 1);
            (*ctx).SetU64(31, 1448312UL);
            (*ctx).SetS32(6, 1);
            sub_0034D498(ctx, ram);
            int branch_taken_9 = 1;
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(228 /*0xe4*/)));
            if (branch_taken_9 != 0) { goto L_Finish; }
        }
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)(260 /*0x104*/)));
        (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
        (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
        // The entry count is (end − begin) >> 2 over 4-byte pointers. Example: begin 0x2000 and
        // end 0x200C give 12 >> 2 = 3. A zero or negative span skips the loop.
        bool taken_27 = (*ctx).GetS64(2) <= 0;
        (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!taken_27) {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)(260 /*0x104*/)));
            while (true) {
                (*ctx).SetS32(3, (int)(*ctx).GetU32(17) << 2);
                (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(0 /*0x0*/)));
                // A null entry, or a zero result from its table (+0x138 adjustment, +0x13C
                // function), clears r20+0xF0.
                if ((*ctx).GetU64(16) == (*ctx).GetU64(0)) {
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + (uint)(240 /*0xf0*/), (*ctx).GetU32(0));
                } else {
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0 /*0x0*/)));
                    (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (uint)(312 /*0x138*/)));
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)(316 /*0x13c*/)));
                    var v_t9_9 = (*ctx).GetU32(2);
                    (*ctx).SetU64(31, 1448384UL);
                    (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect(v_t9_9, ctx, ram);
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + (uint)(240 /*0xf0*/), (*ctx).GetU32(0));
                    } else {
                        // The first usable entry, tracked by r18, sets sp+0xE4 = 0, sp+0xE8 = 1
                        // and r20+0xF0 = 1. A rejected entry after it puts r20+0xF0 back to 0, and
                        // later usable ones do not restore it. Each usable entry goes to
                        // sub_0034D498 with r6 = 1 and flag 1 if r20+0 is zero, else 8.
                        if (!((*ctx).GetU64(18) == (*ctx).GetU64(0))) {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)(0 /*0x0*/)));
                        } else {
                            (*ctx).SetS32(18, 1);
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(228 /*0xe4*/), (*ctx).GetU32(0));
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + (uint)(240 /*0xf0*/), (*ctx).GetU32(18));
                            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(232 /*0xe8*/), (*ctx).GetU32(18));
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)(0 /*0x0*/)));
                        }
                        bool taken_28 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        if (!taken_28) {
                            int branch_taken_10 = 1;
                            (*ctx).SetS32(5, 1);
                            if (branch_taken_10 != 0) { goto L_ApplyFlag; }
                        }
                        (*ctx).SetS32(5, 8);
                        L_ApplyFlag: ;
                        (*ctx).SetU64(31, 1448448UL);
                        (*ctx).SetS32(6, 1);
                        sub_0034D498(ctx, ram);
                        int branch_taken_11 = 1;
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + (uint)(4 /*0x4*/)));
                        if (branch_taken_11 != 0) { goto L_NextEntry; }
                    }
                }
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(30) + (uint)(4 /*0x4*/)));
                L_NextEntry: ;
                (*ctx).SetS32(17, (*ctx).GetS32(17) + 1);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)(260 /*0x104*/)));
                (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
                (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
                (*ctx).SetU64(2, ((*ctx).GetS64(17) < (*ctx).GetS64(2)) ? (ulong)1 : (ulong)0);
                // The count is recomputed from the current begin and end on every pass, so the
                // bound follows the pair as the calls leave it.
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
                    break;
                }
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + (uint)(260 /*0x104*/)));
            }
        }
        // L_LoadResult loads sp+0xE4 into r2. L_Finish expects r2 already set.
        L_LoadResult: ;
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(228 /*0xe4*/)));
        L_Finish: ;
        (*ctx).SetU64(31, 1448500UL);
        // r20+0x60 gets the result value. The sub_002800F0 result goes to sub_00280538 with r5 =
        // sp+0xE8, then sp+48 is passed to sub_003DD0C0 and the routine returns 1.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + (uint)(96 /*0x60*/), (*ctx).GetU32(2));
        sub_002800F0(ctx, ram);
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(232 /*0xe8*/)));
        (*ctx).SetU64(31, 1448512UL);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        sub_00280538(ctx, ram);
        (*ctx).SetU64(31, 1448520UL);
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 48);
        sub_003DD0C0(ctx, ram);
        (*ctx).SetS32(2, 1);
    }
    // The restores mirror the saves at the top. sp is raised by the same 496 only after every slot
    // has been read.
    L_Return: ;
    (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(416 /*0x1a0*/)));
    (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(400 /*0x190*/)));
    (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(384 /*0x180*/)));
    (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(368 /*0x170*/)));
    (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(352 /*0x160*/)));
    (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(336 /*0x150*/)));
    (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(320 /*0x140*/)));
    (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(304 /*0x130*/)));
    (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(288 /*0x120*/)));
    (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + (uint)(272 /*0x110*/)));
    (*ctx).SetFpuBits(26, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(480 /*0x1e0*/)));
    (*ctx).SetFpuBits(25, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(472 /*0x1d8*/)));
    (*ctx).SetFpuBits(24, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(464 /*0x1d0*/)));
    (*ctx).SetFpuBits(23, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(456 /*0x1c8*/)));
    (*ctx).SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(448 /*0x1c0*/)));
    (*ctx).SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(440 /*0x1b8*/)));
    (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(432 /*0x1b0*/)));
    (*ctx).SetS32(29, (*ctx).GetS32(29) + 496);
    // r31 here is the value read back from 0x110, not any of the addresses set before calls in the
    // body.
    RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
}
}
} // namespace

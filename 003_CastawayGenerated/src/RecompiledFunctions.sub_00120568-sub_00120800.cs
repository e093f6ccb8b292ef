/*
 * Two routines work on an object whose address arrives in register 4 and is copied to register 16,
 * and both share a flag word at offset 1708. Each clears bits 1–4 and 6 of that word, using mask
 * 0xFFFFFFA1. Register 29 serves as the stack pointer and register 31 as the return address; both
 * are saved in a frame and restored before control returns through RuntimeDispatcher.OnReturn.
 * Callees take arguments in registers 4–7 and float registers 12–14, and report results in
 * register 2 or float register 0. sub_00120568 builds a two-component difference vector and stores
 * a float derived from it at offset 352. sub_00120800 consumes a pending bit in offset 1712 or
 * offset 1708 and calls the routines tied to it.
 */
#pragma warning disable 1591

namespace Castaway.Generated {

using global::System;
using global::System.Collections.Generic;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.Intrinsics;
using global::System.Runtime.InteropServices;
using global::Castaway.Core;

public static unsafe partial class RecompiledFunctions {
    /// <summary>
    /// Uses a 48-byte frame: sp+0 and sp+4 hold the float components dx and dy, sp+16 the return
    /// address, and sp+32 the 128-bit register 16.
    /// </summary>
    public static void sub_00120568(CpuContext* ctx, byte* ram) {
        // When the dispatcher's entry check returns true, the whole body is skipped, including the
        // stack adjustment.
        if (RuntimeDispatcher.CheckEntry(0x120568, ctx, ram)) { return; }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetS32(2, -65536);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(16));
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 65441);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetU64(31));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(3, 8);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 448, (*ctx).GetU32(0));
        (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1708)));
        (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 156)));
        (*ctx).SetU64(4, (*ctx).GetU64(4) & (*ctx).GetU64(2));
        // 8 goes to offset 164, so the later test of that field against 4 fails unless a routine
        // called in between rewrites it.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 164, (*ctx).GetU32(3));
        (*ctx).SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1708, (*ctx).GetU32(4));
        // Only a value of exactly 1 at offset 156 continues. Any other value copies the float at
        // offset 200 into offset 352 and jumps straight to the epilogue.
        if ((*ctx).GetU64(5) != (*ctx).GetU64(2)) {
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 200));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 352, (*ctx).GetFpuBits(0));
        goto L_00120738_3;
        }
        (*ctx).SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 160)));
        // Offset 160 is an index n into an array of 8-byte integer pairs reached through the
        // pointer at offset 152. For n == 0 the vector is entry 1 minus entry 0; for any other n
        // it is entry n minus entry n-1.
        if ((*ctx).GetU64(7) != (*ctx).GetU64(0)) {
        (*ctx).SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 152)));
        goto L_001206B0;
        }
        (*ctx).SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 152)));
        (*ctx).SetS32(5, 536870912);
        (*ctx).SetU64(5, (*ctx).GetU64(4) | (*ctx).GetU64(5));
        (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6))));
        (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3))));
        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8)));
        (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(4));
        (*ctx).SetFpuBits(0, (*ctx).GetU32(2));
        (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
        // sp+0 receives entry1.x - entry0.x after integer-to-float conversion, and the y
        // difference follows at sp+4.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetFpuBits(0));
        (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6))));
        (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4)));
        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 12)));
        // In the n == 0 case, bit 29 (536870912) is set in the already masked flags, and no length
        // test is made.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1708, (*ctx).GetU32(5));
        (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(4));
        (*ctx).SetFpuBits(0, (*ctx).GetU32(2));
        (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4, (*ctx).GetFpuBits(0));
        goto L_00120738;
        // Example with n = 3: register 5 becomes 16 and register 7 becomes 24, so dx = base[24] -
        // base[16] and dy = base[28] - base[20].
        L_001206B0:
        (*ctx).SetS32(5, (*ctx).GetS32(7) + -1);
        (*ctx).SetS32(5, (int)((*ctx).GetU32(5) << 3));
        (*ctx).SetS32(7, (int)((*ctx).GetU32(7) << 3));
        (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8))));
        (*ctx).SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16))));
        (*ctx).SetS32(6, (*ctx).GetS32(3) + (*ctx).GetS32(5));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(7));
        (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6))));
        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3))));
        (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(4));
        (*ctx).SetFpuBits(0, (*ctx).GetU32(2));
        (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetFpuBits(0));
        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8))));
        (*ctx).SetS32(5, (*ctx).GetS32(2) + (*ctx).GetS32(5));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(7));
        (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4)));
        (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4)));
        (*ctx).SetS32(3, (*ctx).GetS32(3) - (*ctx).GetS32(4));
        (*ctx).SetFpuBits(0, (*ctx).GetU32(3));
        (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4, (*ctx).GetFpuBits(0));
        (*ctx).SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(9) + 528))));
        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(9) + 532)));
        // The call target is the word at offset 532 of the structure addressed by the object's
        // first word. Register 4 becomes the object address plus the signed 16-bit value at offset
        // 528 of that structure.
        uint callAddr_0 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x00120680);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(callAddr_0, ctx, ram);
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        // A zero result keeps the difference vector as it is and leaves bit 29 unchanged.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) { goto L_00120738; }
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4));
        (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[0]);
        (*ctx).F[1] = Ps2Float.Mul((*ctx).F[1], (*ctx).F[1]);
        (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[1]);
        (*ctx).F[0] = Ps2Float.Sqrt((*ctx).F[0]);
        (*ctx).SetS32(1, 1084227584);
        (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[1], (*ctx).F[0]);
        // The length sqrt(dx*dx + dy*dy) is compared with a constant. When the constant is
        // smaller, the vector is rebuilt at L_00120690; otherwise bit 29 is set at L_00120720.
        if ((*ctx).Cop1Condition) { goto L_00120690; }
        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1708)));
        goto L_00120720;
        // Rebuilds the vector as entry n, converted to float, minus the float pair at offsets 168
        // and 172. The flag word loses bit 29 through mask 0xDFFFFFFF (-536936448 | 65535).
        L_00120690:
        (*ctx).SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 152)));
        (*ctx).SetS32(4, -536936448);
        (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 160)));
        (*ctx).SetU64(4, (*ctx).GetU64(4) | 65535);
        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6))));
        (*ctx).SetS32(5, (int)((*ctx).GetU32(5) << 3));
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 168));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(5));
        (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1708)));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
        (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
        (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 172));
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(4));
        (*ctx).F[0] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[1]);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetFpuBits(0));
        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6))));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(5));
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4));
        (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1708, (*ctx).GetU32(3));
        (*ctx).F[0] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[2]);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4, (*ctx).GetFpuBits(0));
        goto L_00120738;
        L_00120720:
        (*ctx).SetS32(3, 536870912);
        (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(3));
        // Sets bit 29 in the flag word that was loaded just before the jump.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1708, (*ctx).GetU32(2));
        // The two constants built in register 1 differ only in the sign bit, forming a band lo < v
        // < hi around zero.
        L_00120738:
        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(1, -1165819904);
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 4719);
        (*ctx).SetFpuBits(2, (*ctx).GetU32(1));
        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[2], (*ctx).F[0]);
        (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4));
        // The float at offset 200 is stored only when both dx and dy lie strictly inside the band.
        // Every other case reaches L_001209A0 with float register 12 holding -dy.
        if (!(*ctx).Cop1Condition) { goto L_00120998; }
        (*ctx).SetS32(1, 981663744);
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 4719);
        (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[0], (*ctx).F[1]);
        if ((*ctx).Cop1Condition) { goto L_001208F4; }
        (*ctx).F[12] = Ps2Float.Neg((*ctx).F[12]);
        goto L_001209A0;
        L_001208F4:
        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[2], (*ctx).F[12]);
        if ((*ctx).Cop1Condition) { goto L_00120910; }
        (*ctx).F[12] = Ps2Float.Neg((*ctx).F[12]);
        goto L_001209A0;
        L_00120910:
        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[12], (*ctx).F[1]);
        if ((*ctx).Cop1Condition) { goto L_00120928; }
        (*ctx).F[12] = Ps2Float.Neg((*ctx).F[12]);
        goto L_001209A0;
        L_00120928:
        (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 200));
        goto L_00120998_2;
        L_00120998:
        (*ctx).F[12] = Ps2Float.Neg((*ctx).F[12]);
        L_001209A0:
        (*ctx).SetU64(31, 0x001207A0);
        (*ctx).SetFpuBits(13, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        // sub_0035DAE0 gets -dy in float register 12 and dx in float register 13. Its float
        // register 0 result is stored unless offset 164 equals 4.
        sub_0035DAE0(ctx, ram);
        (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 164)));
        (*ctx).SetS32(2, 4);
        (*ctx).SetFpuBits(1, (*ctx).GetFpuBits(0));
        // When offset 164 holds 4, the result is adjusted first: (result + c1) * c2 goes to
        // sub_0035D708 in float register 12, and that routine's result times a third constant is
        // stored instead.
        if ((*ctx).GetU64(3) != (*ctx).GetU64(2)) { goto L_00120998_2; }
        (*ctx).SetS32(1, 1053360128);
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 4059);
        (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
        (*ctx).SetS32(1, 1067581440);
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 63875);
        (*ctx).SetFpuBits(12, (*ctx).GetU32(1));
        (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[0]);
        (*ctx).SetU64(31, 0x001207D4);
        (*ctx).F[12] = Ps2Float.Mul((*ctx).F[1], (*ctx).F[12]);
        sub_0035D708(ctx, ram);
        (*ctx).SetS32(1, 1061748736);
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 4059);
        (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
        (*ctx).F[1] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[1]);
        L_00120998_2:
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 352, (*ctx).GetFpuBits(1));
        L_00120738_3:
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        // Register 16, the return address and the stack pointer are restored before control
        // returns through the dispatcher.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    /// <summary>
    /// Writes 7 to offset 164 and uses a 64-byte frame: registers 16 and 17 are saved at sp+48 and
    /// sp+32, the return address at sp+16, and sp+0 serves as an out slot for sub_001C0238.
    /// </summary>
    public static void sub_00120800(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x120800, ctx, ram)) { return; }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        (*ctx).SetS32(3, 7);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetU64(31));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 164, (*ctx).GetU32(3));
        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1712)));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & 1);
        (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // Bit 0 of offset 1712 selects the path. When it is clear, only bit 12 of offset 1708 is
        // examined.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) { goto L_00120D70; }
        (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 144)));
        (*ctx).SetZ32(5, (byte)(Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(16) + 1640)));
        (*ctx).SetU64(31, 0x0012083C);
        (*ctx).SetU64(7, (*ctx).GetU64(29) | 4);
        // The arguments are the word at offset 144, the zero-extended byte at offset 1640, and the
        // stack addresses sp and sp | 4. The word left at sp is then dereferenced.
        sub_001C0238(ctx, ram);
        (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))));
        (*ctx).SetS32(2, 5767168);
        (*ctx).SetS32(17, (*ctx).GetS32(2) + 21856);
        (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3))));
        (*ctx).SetU64(31, 0x00120854);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // Register 17 keeps the fixed address 0x585560 (5767168 + 21856) across the calls.
        // sub_0040D9C0 gets it along with the first word behind the pointer at sp.
        sub_0040D9C0(ctx, ram);
        // A nonzero result calls sub_0040DD78 and zero calls sub_0040DE70. Both get the same
        // address and word, with 1 as the third argument.
        if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) { goto L_001208B8; }
        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))));
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetS32(6, 1);
        (*ctx).SetU64(31, 0x0012086C);
        (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))));
        sub_0040DE70(ctx, ram);
        (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1712)));
        goto L_001208F0;
        L_001208B8:
        (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))));
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetS32(6, 1);
        (*ctx).SetU64(31, 0x00120884);
        (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2))));
        sub_0040DD78(ctx, ram);
        (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1712)));
        // 0xFFFFFFFE clears bit 0 of offset 1712, and 0xFFFFEFFF (-65536 | 61439) clears bit 12
        // (4096) of offset 1708.
        L_001208F0:
        (*ctx).SetS32(3, -65536);
        (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1708)));
        (*ctx).SetS32(2, -65536);
        (*ctx).SetU64(3, (*ctx).GetU64(3) | 65534);
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 61439);
        (*ctx).SetU64(5, (*ctx).GetU64(5) & (*ctx).GetU64(3));
        (*ctx).SetU64(4, (*ctx).GetU64(4) & (*ctx).GetU64(2));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1712, (*ctx).GetU32(5));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1708, (*ctx).GetU32(4));
        // The byte at offset 1640, passed to sub_001C0238 earlier, is reset to zero.
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16) + 1640, (byte)((*ctx).GetU32(0)));
        goto L_00120D48;
        L_00120D70:
        (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1708)));
        (*ctx).SetU64(2, (*ctx).GetU64(5) & 4096);
        (*ctx).SetS32(3, 4849664);
        // With bit 12 clear, nothing is called and only the final mask runs.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) { goto L_00120D48; }
        (*ctx).SetS32(2, -65536);
        (*ctx).SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 148)));
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 61439);
        (*ctx).SetU64(2, (*ctx).GetU64(5) & (*ctx).GetU64(2));
        (*ctx).SetFpuBits(13, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 30880));
        (*ctx).SetFpuBits(12, (*ctx).GetU32(0));
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 924);
        (*ctx).SetS32(1, 1008926720);
        (*ctx).SetU64(1, (*ctx).GetU64(1) | 55050);
        (*ctx).SetFpuBits(14, (*ctx).GetU32(1));
        (*ctx).SetS32(5, 256);
        (*ctx).SetU64(31, 0x001208F8);
        // Bit 12 is cleared before sub_003F2828 runs. That routine gets the word at offset 148
        // plus 924, the value 256, and float arguments, with float register 13 loaded from address
        // 0x4A78A0 (4849664 + 30880).
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1708, (*ctx).GetU32(2));
        sub_003F2828(ctx, ram);
        // Both paths meet here, where mask 0xFFFFFFA1 clears bits 1–4 and 6 of offset 1708.
        L_00120D48:
        (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1708)));
        (*ctx).SetS32(2, -65536);
        (*ctx).SetU64(2, (*ctx).GetU64(2) | 65441);
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        (*ctx).SetU64(3, (*ctx).GetU64(3) & (*ctx).GetU64(2));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 1708, (*ctx).GetU32(3));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        // Registers 16 and 17 and the return address are restored, and the stack pointer is raised
        // by 64 before returning.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

}

}
#pragma warning restore 1591

/*
 * Takes an object address in register 4, keeps it in register 17, and runs a fixed sequence of
 * calls on the object and on its sub-block at offset 512. One of those calls, sub_00402D30,
 * receives a float built from fields of the object's first-word record and of a global record. It
 * then stores a 16-bit value at +1776, which sub_001DFEA0 may replace, and a 0/1 flag at +1864 set
 * by two lookups through a global table. Unless the mode words at +1780/+1784 or a global check
 * end it early, it takes the planar direction from the point at +1788/+1792 toward the point at
 * +1632/+1636 and writes four three-float points at +1584, +1596, +1608 and +1620 along that
 * direction and its perpendicular. Register 29 frames a 208-byte stack area that holds the saved
 * registers and all scratch vectors.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register state and guest memory arrive as raw pointers; register 4 carries the object
    /// address on entry, and the work shows up as memory writes plus the registers restored before
    /// OnReturn.
    /// </summary>
    public static unsafe void sub_003093E8(Castaway.Core.CpuContext* ctx, byte* ram) {
            // When the dispatcher's entry check returns true the body is skipped outright, so
            // neither the frame nor any saved register is touched on that path.
            if (Castaway.Core.RuntimeDispatcher.CheckEntry(3183592u, ctx, ram)) { return; }
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -208);
        // Register 17 is saved at sp+160 because this body reuses it as the object base; L2
        // reloads it from the same slot.
        var tmp_014 = (*ctx).GetU32(29) + 160u;
        var tmp_015 = (*ctx).GetVec(17);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, tmp_014, tmp_015);
        // Adding register 0, the zero register, is the copy idiom used throughout: register 5
        // becomes the stack pointer, the second argument for sub_00402E88 below.
        var tmp_016 = (*ctx).GetU64(29) + (*ctx).GetU64(0);
        (*ctx).SetU64(5, tmp_016);
        var tmp_017 = (*ctx).GetU32(29) + 200u;
        var tmp_018 = (*ctx).GetFpuBits(21);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_017, tmp_018);
        // The incoming object address moves into register 17 so it survives the calls; nearly
        // every field access below is relative to it.
        var tmp_019 = (*ctx).GetU64(4) + (*ctx).GetU64(0);
        (*ctx).SetU64(17, tmp_019);
        // Register 16 is saved at sp+176; it is reloaded before each jump to L2 rather than at L2
        // itself.
        var tmp_020 = (*ctx).GetU32(29) + 176u;
        var tmp_021 = (*ctx).GetVec(16);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, tmp_020, tmp_021);
        (*ctx).SetS32(1, 1065353216); /* lui */
        (*ctx).SetFpuBits(21, (*ctx).GetU32(1));
        // Register 16 holds the sub-block at object+512, passed as the first argument to
        // sub_00402E88 and sub_00402D30 and as the second to sub_0030D578.
        var tmp_022 = (*ctx).GetS32(17) + 512;
        (*ctx).SetS32(16, tmp_022);
        // F20 is saved at sp+192 because it carries the blended value across calls below.
        var tmp_023 = (*ctx).GetU32(29) + 192u;
        var tmp_024 = (*ctx).GetFpuBits(20);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_023, tmp_024);
        var tmp_025 = (*ctx).GetU64(16) + (*ctx).GetU64(0);
        (*ctx).SetU64(4, tmp_025);
        // Builds a four-word block at sp: words at sp+0 and sp+4 are zero (written further down),
        // words at sp+8 and sp+12 hold the constant just put in F21; register 5 points at it for
        // sub_00402E88.
        var tmp_026 = (*ctx).GetU32(29) + 8u;
        var tmp_027 = (*ctx).GetFpuBits(21);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_026, tmp_027);
        var tmp_028 = (*ctx).GetU32(29) + 12u;
        var tmp_029 = (*ctx).GetFpuBits(21);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_028, tmp_029);
        var tmp_030 = (*ctx).GetU32(29) + 144u;
        var tmp_031 = (*ctx).GetVec(18);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, tmp_030, tmp_031);
        var tmp_032 = (*ctx).GetU32(29) + 128u;
        var tmp_033 = (*ctx).GetVec(19);
        Castaway.Core.Ps2Memory.Write128(ctx, ram, tmp_032, tmp_033);
        // The return address is saved as a 64-bit value because register 31 is overwritten before
        // each call below.
        var tmp_034 = (*ctx).GetU32(29) + 112u;
        var tmp_035 = (*ctx).GetU64(31);
        Castaway.Core.Ps2Memory.Write64(ctx, ram, tmp_034, tmp_035);
        var tmp_036 = (*ctx).GetU32(29);
        var tmp_037 = (*ctx).GetU32(0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_036, tmp_037);
        (*ctx).SetU64(31, 3183668ul);
        var tmp_038 = (*ctx).GetU32(29) + 4u;
        var tmp_039 = (*ctx).GetU32(0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_038, tmp_039);
        // Called with register 4 = object+512 and register 5 = sp once the four-word block is
        // complete; sp+0..8 are overwritten later as scratch, so the block's contents matter only
        // for this call.
        sub_00402E88(ctx, ram);
        (*ctx).SetU64(31, 3183676ul);
        // sub_00308258 takes the object in register 4; its float result in F0 is used straight
        // after.
        var tmp_040 = (*ctx).GetU64(17) + (*ctx).GetU64(0);
        (*ctx).SetU64(4, tmp_040);
        sub_00308258(ctx, ram);
        // The object's first word is read as a pointer to a record whose floats at +92, +96 and
        // +100 feed the blend and sub_00402D30.
        var tmp_041 = (*ctx).GetU32(17);
        var tmp_042 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_041);
        (*ctx).SetS32(2, tmp_042);
        // F21 becomes the constant minus the sub_00308258 result; with the multiplies and add
        // below, F20 ends up as field96 * F0 + field92 * (constant - F0). With F0 = 0.25 and
        // constant c, the weights are 0.25 on field96 and c - 0.25 on field92.
        var tmp_043 = Castaway.Core.Ps2Float.Sub((*ctx).F[21], (*ctx).F[0]);
        (*ctx).F[21] = tmp_043;
        (*ctx).SetS32(3, 4849664); /* lui */
        var tmp_044 = (*ctx).GetU32(2) + 92u;
        var tmp_045 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_044);
        (*ctx).SetFpuBits(1, tmp_045);
        var tmp_046 = (*ctx).GetU32(2) + 96u;
        var tmp_047 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_046);
        (*ctx).SetFpuBits(20, tmp_047);
        var tmp_048 = Castaway.Core.Ps2Float.Mul((*ctx).F[1], (*ctx).F[21]);
        (*ctx).F[1] = tmp_048;
        // Register 4 now holds a pointer read from a global word at a fixed address; its integers
        // at +24 and +28 and its first word are used below.
        var tmp_049 = (*ctx).GetU32(3) + 1832u;
        var tmp_050 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_049);
        (*ctx).SetS32(4, tmp_050);
        var tmp_051 = Castaway.Core.Ps2Float.Mul((*ctx).F[20], (*ctx).F[0]);
        (*ctx).F[20] = tmp_051;
        // The 32-bit integers at +28 and +24 are converted to float in place, CvtSW treating the
        // bits as a signed int, so F2 and F0 then hold numeric values rather than raw bits.
        var tmp_052 = (*ctx).GetU32(4) + 28u;
        var tmp_053 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_052);
        (*ctx).SetFpuBits(2, tmp_053);
        var tmp_054 = Castaway.Core.Ps2Float.CvtSW((int)(*ctx).GetFpuBits(2));
        (*ctx).F[2] = tmp_054;
        // Register 3 is the first word of that global object; it supplies a signed 16-bit
        // adjustment at +336 and a call target at +340.
        var tmp_055 = (*ctx).GetU32(4);
        var tmp_056 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_055);
        (*ctx).SetS32(3, tmp_056);
        var tmp_057 = (*ctx).GetU32(4) + 24u;
        var tmp_058 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_057);
        (*ctx).SetFpuBits(0, tmp_058);
        var tmp_059 = Castaway.Core.Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
        (*ctx).F[0] = tmp_059;
        var tmp_061 = Castaway.Core.Ps2Float.Add((*ctx).F[20], (*ctx).F[1]);
        (*ctx).F[20] = tmp_061;
        // The halfword is sign-extended, so a stored 65528 becomes -8.
        var tmp_062 = (*ctx).GetU32(3) + 336u;
        var tmp_063 = (short)Castaway.Core.Ps2Memory.Read16(ctx, ram, tmp_062);
        var tmp_064 = (int)tmp_063;
        (*ctx).SetS32(2, tmp_064);
        var tmp_065 = (*ctx).GetU32(3) + 340u;
        var tmp_066 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_065);
        (*ctx).SetS32(5, tmp_066);
        // Scales the blend by the ratio int28 / int24: with int28 = 480 and int24 = 640, a blend
        // of 2.0 becomes 2.0 * 480 / 640 = 1.5.
        var tmp_067 = Castaway.Core.Ps2Float.Mul((*ctx).F[20], (*ctx).F[2]);
        (*ctx).F[20] = tmp_067;
        var tmp_068 = Castaway.Core.Ps2Float.Div((*ctx).F[20], (*ctx).F[0]);
        (*ctx).F[20] = tmp_068;
        // The call target is captured before register 5 is reused; register 4 is then offset by
        // the signed halfword, so -8 passes the global object's address minus 8.
        var tmp_069 = (*ctx).GetU32(5);
        (*ctx).SetU64(31, 3183756ul);
        var tmp_071 = (*ctx).GetS32(4) + (*ctx).GetS32(2);
        (*ctx).SetS32(4, tmp_071);
        Castaway.Core.RuntimeDispatcher.CallIndirect(tmp_069, ctx, ram);
        // The indirect call's float result in F0 is parked in F21, a register this body saved, so
        // it survives the next call.
        var tmp_072 = (*ctx).GetFpuBits(0);
        (*ctx).SetFpuBits(21, tmp_072);
        (*ctx).SetU64(31, 3183768ul);
        // sub_003082F8 takes the object in register 4; its F0 result goes to sub_00402D30 next.
        var tmp_073 = (*ctx).GetU64(17) + (*ctx).GetU64(0);
        (*ctx).SetU64(4, tmp_073);
        sub_003082F8(ctx, ram);
        // The first word is read again because the calls since the last read may change register
        // 2.
        var tmp_074 = (*ctx).GetU32(17);
        var tmp_075 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_074);
        (*ctx).SetS32(2, tmp_075);
        (*ctx).SetFpuBits(13, (*ctx).GetFpuBits(21));
        var tmp_076 = (*ctx).GetFpuBits(0);
        (*ctx).SetFpuBits(14, tmp_076);
        var tmp_077 = (*ctx).GetU64(16) + (*ctx).GetU64(0);
        (*ctx).SetU64(4, tmp_077);
        var tmp_078 = (*ctx).GetU32(2) + 100u;
        var tmp_079 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_078);
        (*ctx).SetFpuBits(15, tmp_079);
        (*ctx).SetU64(31, 3183796ul);
        (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
        sub_00402D30(ctx, ram);
        // sub_0030D578 receives the object in register 4 and its +512 sub-block in register 5.
        var tmp_080 = (*ctx).GetU64(16) + (*ctx).GetU64(0);
        (*ctx).SetU64(5, tmp_080);
        (*ctx).SetU64(31, 3183808ul);
        var tmp_081 = (*ctx).GetU64(17) + (*ctx).GetU64(0);
        (*ctx).SetU64(4, tmp_081);
        sub_0030D578(ctx, ram);
        var tmp_082 = (*ctx).GetU64(17) + (*ctx).GetU64(0);
        (*ctx).SetU64(4, tmp_082);
        (*ctx).SetU64(31, 3183820ul);
        // sub_0030D368 receives the object and the address object+1632, where the two floats later
        // used as the direction's far point sit; its integer result in register 2 is used next.
        var tmp_083 = (*ctx).GetS32(17) + 1632;
        (*ctx).SetS32(5, tmp_083);
        sub_0030D368(ctx, ram);
        (*ctx).SetS32(3, 5308416); /* lui */
        // Only the low 16 bits of sub_0030D368's result are stored at +1776; this default stays
        // unless the lookup below succeeds.
        var tmp_084 = (*ctx).GetU32(17) + 1776u;
        var tmp_085 = (ushort)(*ctx).GetU32(2);
        Castaway.Core.Ps2Memory.Write16(ctx, ram, tmp_084, tmp_085);
        // Adding 4294944408 to a 32-bit unsigned wraps around, so the address read is register 3
        // minus 22888, a global pointer word.
        var tmp_086 = (*ctx).GetU32(3) + 4294944408u;
        var tmp_087 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_086);
        (*ctx).SetS32(4, tmp_087);
        // The zero test on the global pointer is taken first; a null pointer skips the lookup and
        // leaves +1776 as just stored.
        var tmp_088 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        var tmp_089 = (*ctx).GetU64(2) & 65535ul;
        (*ctx).SetU64(5, tmp_089);
        if (!tmp_088) {
        // These three steps leave register 2 = 1 when register 5 <= 65530 and 0 otherwise: with
        // 100 the less-than gives 0 and the xor 1; with 65535 it gives 1 and the xor 0. Values
        // above 65530 skip the lookup.
        var tmp_090 = (*ctx).GetU64(0) | 65530ul;
        (*ctx).SetU64(2, tmp_090);
        var tmp_091 = (ulong)((*ctx).GetU64(2) < (*ctx).GetU64(5) ? 1 : 0);
        (*ctx).SetU64(2, tmp_091);
        var tmp_092 = (*ctx).GetU64(2) ^ 1ul;
        (*ctx).SetU64(2, tmp_092);
        var tmp_093 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, 5308416); /* lui */
        // Every route into L0 loads register 2 with the same upper constant first (here, in the
        // zero-return branch and at the fall-through) because L0 builds global bases from it.
        if (tmp_093) { goto L0; }
        (*ctx).SetU64(31, 3183868ul);
        // sub_001DFEA0 is called with the global pointer in register 4 and the 16-bit value in
        // register 5; a zero return keeps the value already at +1776.
        sub_001DFEA0(ctx, ram);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
            (*ctx).SetS32(2, 5308416); /* lui */
            goto L0;
        }
        // For a non-zero return, the unsigned halfword at offset 10 of the returned record
        // replaces the value at +1776.
        var tmp_094 = (*ctx).GetU32(2) + 10u;
        var tmp_095 = (ushort)Castaway.Core.Ps2Memory.Read16(ctx, ram, tmp_094);
        (*ctx).SetZ32(2, tmp_095);
        var tmp_096 = (*ctx).GetU32(17) + 1776u;
        var tmp_097 = (ushort)(*ctx).GetU32(2);
        Castaway.Core.Ps2Memory.Write16(ctx, ram, tmp_096, tmp_097);
        }
        (*ctx).SetS32(2, 5308416); /* lui */
L0:
        var tmp_098 = (*ctx).GetU64(2) + (*ctx).GetU64(0);
        (*ctx).SetU64(19, tmp_098);
        var tmp_099 = (*ctx).GetS32(2) + 19760;
        (*ctx).SetS32(18, tmp_099);
        // A null word at base+376 skips both lookups and writes 0 to +1864 directly.
        var tmp_100 = (*ctx).GetU32(18) + 376u;
        var tmp_102 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_100);
        (*ctx).SetS32(2, tmp_102);
        var tmp_103 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        // Register 16 is the flag's default of 0, kept when sub_003485A8 returns zero.
        var tmp_104 = (*ctx).GetU64(0) + (*ctx).GetU64(0);
        (*ctx).SetU64(16, tmp_104);
        if (!tmp_103) {
        // Arguments for sub_003485A8: register 4 = word at +8 of the table pointer, register 5 =
        // the halfword at +1776 zero-extended, register 6 = 0.
        var tmp_105 = (*ctx).GetU32(2) + 8u;
        var tmp_106 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_105);
        (*ctx).SetS32(4, tmp_106);
        var tmp_107 = (*ctx).GetU32(17) + 1776u;
        var tmp_108 = (ushort)Castaway.Core.Ps2Memory.Read16(ctx, ram, tmp_107);
        (*ctx).SetZ32(5, tmp_108);
        var tmp_109 = (*ctx).GetU64(0) + (*ctx).GetU64(0);
        (*ctx).SetU64(6, tmp_109);
        (*ctx).SetU64(31, 3183924ul);
        sub_003485A8(ctx, ram);
        var tmp_110 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        // Register 6 is zeroed again after the call, since the callee may change it, so
        // sub_00348608 also gets 0 there.
        var tmp_111 = (*ctx).GetU64(0) + (*ctx).GetU64(0);
        (*ctx).SetU64(6, tmp_111);
        if (!tmp_110) {
        // The table pointer and the halfword are reloaded from memory instead of reused, because
        // the first call may have changed registers 2 and 5.
        var tmp_112 = (*ctx).GetU32(18) + 376u;
        var tmp_114 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_112);
        (*ctx).SetS32(2, tmp_114);
        var tmp_115 = (*ctx).GetU32(17) + 1776u;
        var tmp_116 = (ushort)Castaway.Core.Ps2Memory.Read16(ctx, ram, tmp_115);
        (*ctx).SetZ32(5, tmp_116);
        var tmp_117 = (*ctx).GetU32(2) + 8u;
        var tmp_118 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_117);
        (*ctx).SetS32(4, tmp_118);
        (*ctx).SetU64(31, 3183948ul);
        sub_00348608(ctx, ram);
        // Unsigned 0 < result turns any non-zero return into 1: a return of 5 gives flag 1, a
        // return of 0 gives flag 0.
        var tmp_119 = (ulong)((*ctx).GetU64(0) < (*ctx).GetU64(2) ? 1 : 0);
        (*ctx).SetU64(16, tmp_119);
        }
        // +1864 ends up 1 only when the table pointer is non-null and both lookups return
        // non-zero; every other path writes 0.
        var tmp_120 = (*ctx).GetU32(17) + 1864u;
        var tmp_121 = (*ctx).GetU32(16);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_120, tmp_121);
        goto L1_branch;
        }
        var tmp_122 = (*ctx).GetU32(17) + 1864u;
        var tmp_123 = (*ctx).GetU32(0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_122, tmp_123);
L1_branch:
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1780u));
        (*ctx).SetS32(3, 2);
        // The mode word at +1780 is compared with 2; equal sends control straight to L2, so no
        // points are written.
        var tmp_124 = (*ctx).GetU64(2) == (*ctx).GetU64(3);
        // Register 16 is restored here, ahead of the branch, because L2 reloads only registers 17
        // to 19, 31, F20 and F21; the other routes to L2 reload it too.
        var tmp_125 = (*ctx).GetU32(29) + 176u;
        var tmp_126 = Castaway.Core.Ps2Memory.Read128(ctx, ram, tmp_125);
        (*ctx).SetVec(16, tmp_126);
        if (!tmp_124) {
        // A mode of 0 defers to the second word at +1784, which also ends the function when it
        // equals 2; any other mode except 2 goes straight to the global check. Register 2 is set
        // to the same base as register 18 on both paths.
        var tmp_127 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        var tmp_128 = (*ctx).GetS32(19) + 19760;
        (*ctx).SetS32(2, tmp_128);
        if (!tmp_127) {
        var tmp_129 = (*ctx).GetU32(17) + 1784u;
        var tmp_130 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_129);
        (*ctx).SetS32(2, tmp_130);
        var tmp_131 = (*ctx).GetU64(2) == (*ctx).GetU64(3);
        var tmp_132 = (*ctx).GetS32(19) + 19760;
        (*ctx).SetS32(2, tmp_132);
        if (tmp_131) { goto L2; }
        }
        // The word at base+464 gates the work: zero proceeds to the point math, otherwise its word
        // at +688 decides.
        var tmp_133 = (*ctx).GetU32(2) + 464u;
        var tmp_134 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_133);
        (*ctx).SetS32(2, tmp_134);
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
            (*ctx).SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1788u));
        } else {
        // Register 3 becomes 1 only when that word is non-zero and not 8: 0 gives 0, 8 gives 0 (8
        // xor 8 = 0), 3 gives 1. A 1 ends the function via L2.
        var tmp_135 = (*ctx).GetU32(2) + 688u;
        var tmp_136 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_135);
        (*ctx).SetS32(2, tmp_136);
        var tmp_137 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        var tmp_138 = (*ctx).GetU64(0) + (*ctx).GetU64(0);
        (*ctx).SetU64(3, tmp_138);
        if (!tmp_137) {
        var tmp_139 = (*ctx).GetU64(2) ^ 8ul;
        (*ctx).SetU64(2, tmp_139);
        var tmp_140 = (ulong)((*ctx).GetU64(0) < (*ctx).GetU64(2) ? 1 : 0);
        (*ctx).SetU64(3, tmp_140);
        }
        var tmp_141 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
        var tmp_142 = (*ctx).GetU32(29) + 176u;
        var tmp_143 = Castaway.Core.Ps2Memory.Read128(ctx, ram, tmp_142);
        (*ctx).SetVec(16, tmp_143);
        if (tmp_141) { goto L2; }
        (*ctx).SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 1788u));
        }
        // Reads the floats at +1632, +1636 and +1792; F2 already holds the float at +1788 from
        // whichever branch got here.
        var tmp_144 = (*ctx).GetU32(17) + 1632u;
        var tmp_145 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_144);
        (*ctx).SetFpuBits(0, tmp_145);
        var tmp_146 = (*ctx).GetU32(17) + 1636u;
        var tmp_147 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_146);
        (*ctx).SetFpuBits(1, tmp_147);
        var tmp_148 = (*ctx).GetU32(17) + 1792u;
        var tmp_149 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_148);
        (*ctx).SetFpuBits(3, tmp_149);
        // F5 and F4 are (+1632 minus +1788) and (+1636 minus +1792), the direction from the +1788
        // point toward the +1632 point.
        var tmp_150 = Castaway.Core.Ps2Float.Sub((*ctx).F[0], (*ctx).F[2]);
        (*ctx).F[5] = tmp_150;
        // A zero word at sp+8 makes the base point at sp+0..8 equal (+1788, +1792, 0); reading it
        // back into F2 gives the 0.0 used as the direction's third component and as the comparison
        // value below.
        var tmp_151 = (*ctx).GetU32(29) + 8u;
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_151, (*ctx).GetU32(0));
        var tmp_152 = Castaway.Core.Ps2Float.Sub((*ctx).F[1], (*ctx).F[3]);
        (*ctx).F[4] = tmp_152;
        var tmp_153 = (*ctx).GetU32(29);
        var tmp_154 = (*ctx).GetFpuBits(2);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_153, tmp_154);
        var tmp_155 = Castaway.Core.Ps2Float.Mul((*ctx).F[5], (*ctx).F[5]);
        (*ctx).F[1] = tmp_155;
        var tmp_156 = (*ctx).GetU32(29) + 8u;
        var tmp_157 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_156);
        (*ctx).SetFpuBits(2, tmp_157);
        var tmp_158 = (*ctx).GetU32(29) + 4u;
        var tmp_159 = (*ctx).GetFpuBits(3);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_158, tmp_159);
        var tmp_160 = Castaway.Core.Ps2Float.Mul((*ctx).F[4], (*ctx).F[4]);
        (*ctx).F[0] = tmp_160;
        // The unscaled direction (F5, F4, 0) is stored at sp+16..24; the later steps read it from
        // there.
        var tmp_161 = (*ctx).GetU32(29) + 16u;
        var tmp_162 = (*ctx).GetFpuBits(5);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_161, tmp_162);
        var tmp_163 = (*ctx).GetU32(29) + 20u;
        var tmp_164 = (*ctx).GetFpuBits(4);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_163, tmp_164);
        var tmp_165 = (*ctx).GetU32(29) + 24u;
        var tmp_166 = (*ctx).GetFpuBits(2);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_165, tmp_166);
        // Length = sqrt(dx*dx + dz*dz): with differences 3 and 4 the sum is 25 and the length 5.
        var tmp_167 = Castaway.Core.Ps2Float.Add((*ctx).F[1], (*ctx).F[0]);
        (*ctx).F[1] = tmp_167;
        var tmp_168 = Castaway.Core.Ps2Float.Sqrt((*ctx).F[1]);
        (*ctx).F[1] = tmp_168;
        // When the length equals 0.0 the scaling is skipped, so a zero direction stays (0, 0, 0)
        // and no division by zero happens.
        var tmp_169 = Castaway.Core.Ps2Float.CompareEq((*ctx).F[1], (*ctx).F[2]);
        (*ctx).Cop1Condition = tmp_169;
        (*ctx).SetS32(2, 5308416); /* lui */
        if (!(*ctx).Cop1Condition) {
            (*ctx).SetS32(1, 1065353216); /* lui */
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            // Divides the constant put in F0 by the length and multiplies both differences by the
            // quotient, overwriting sp+16 and sp+20; with length 5 and differences 3, 4 they
            // become 3 * (k / 5) and 4 * (k / 5) for constant k.
            var tmp_170 = Castaway.Core.Ps2Float.Div((*ctx).F[0], (*ctx).F[1]);
            (*ctx).F[0] = tmp_170;
            var tmp_171 = Castaway.Core.Ps2Float.Mul((*ctx).F[4], (*ctx).F[0]);
            (*ctx).F[1] = tmp_171;
            var tmp_172 = Castaway.Core.Ps2Float.Mul((*ctx).F[5], (*ctx).F[0]);
            (*ctx).F[0] = tmp_172;
            var tmp_173 = (*ctx).GetU32(29) + 20u;
            var tmp_174 = (*ctx).GetFpuBits(1);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_173, tmp_174);
            var tmp_175 = (*ctx).GetU32(29) + 16u;
            var tmp_176 = (*ctx).GetFpuBits(0);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_175, tmp_176);
        }
        // Register 2 now points at a second global record whose floats at +172 to +188 set the
        // distances; registers 3 and 4 point at the object's point slots +1596 and +1584.
        var tmp_177 = (*ctx).GetU32(29) + 16u;
        var tmp_178 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_177);
        (*ctx).SetFpuBits(1, tmp_178);
        var tmp_179 = (*ctx).GetS32(2) + 14712;
        (*ctx).SetS32(2, tmp_179);
        var tmp_180 = (*ctx).GetU32(29) + 20u;
        var tmp_181 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_180);
        (*ctx).SetFpuBits(2, tmp_181);
        var tmp_182 = (*ctx).GetU32(2) + 176u;
        var tmp_183 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_182);
        (*ctx).SetFpuBits(0, tmp_183);
        var tmp_184 = (*ctx).GetS32(17) + 1596;
        (*ctx).SetS32(3, tmp_184);
        var tmp_185 = (*ctx).GetU32(29) + 24u;
        var tmp_186 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_185);
        (*ctx).SetFpuBits(9, tmp_186);
        var tmp_187 = (*ctx).GetS32(17) + 1584;
        (*ctx).SetS32(4, tmp_187);
        // First pair: the direction is scaled by the float at +176 and by the factor at +172 in
        // F5, then added to the base point; direction (0.6, 0.8, 0) with 10 and 2 adds (12, 16,
        // 0). The result lands at sp+48..56.
        var tmp_188 = Castaway.Core.Ps2Float.Mul((*ctx).F[1], (*ctx).F[0]);
        (*ctx).F[1] = tmp_188;
        var tmp_189 = (*ctx).GetU32(2) + 172u;
        var tmp_190 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_189);
        (*ctx).SetFpuBits(5, tmp_190);
        var tmp_191 = Castaway.Core.Ps2Float.Mul((*ctx).F[9], (*ctx).F[0]);
        (*ctx).F[9] = tmp_191;
        var tmp_192 = (*ctx).GetU32(29);
        var tmp_193 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_192);
        (*ctx).SetFpuBits(3, tmp_193);
        var tmp_194 = Castaway.Core.Ps2Float.Mul((*ctx).F[2], (*ctx).F[0]);
        (*ctx).F[2] = tmp_194;
        var tmp_195 = (*ctx).GetU32(29) + 4u;
        var tmp_196 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_195);
        (*ctx).SetFpuBits(4, tmp_196);
        var tmp_197 = Castaway.Core.Ps2Float.Mul((*ctx).F[1], (*ctx).F[5]);
        (*ctx).F[6] = tmp_197;
        var tmp_198 = (*ctx).GetU32(29) + 8u;
        var tmp_199 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_198);
        (*ctx).SetFpuBits(0, tmp_199);
        var tmp_200 = Castaway.Core.Ps2Float.Mul((*ctx).F[9], (*ctx).F[5]);
        (*ctx).F[7] = tmp_200;
        var tmp_201 = (*ctx).GetU32(29) + 80u;
        var tmp_202 = (*ctx).GetFpuBits(1);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_201, tmp_202);
        var tmp_203 = Castaway.Core.Ps2Float.Mul((*ctx).F[2], (*ctx).F[5]);
        (*ctx).F[8] = tmp_203;
        var tmp_204 = (*ctx).GetU32(29) + 84u;
        var tmp_205 = (*ctx).GetFpuBits(2);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_204, tmp_205);
        var tmp_206 = Castaway.Core.Ps2Float.Add((*ctx).F[3], (*ctx).F[6]);
        (*ctx).F[3] = tmp_206;
        var tmp_207 = (*ctx).GetU32(29) + 64u;
        var tmp_208 = (*ctx).GetFpuBits(6);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_207, tmp_208);
        var tmp_209 = Castaway.Core.Ps2Float.Add((*ctx).F[0], (*ctx).F[7]);
        (*ctx).F[0] = tmp_209;
        var tmp_210 = (*ctx).GetU32(29) + 72u;
        var tmp_211 = (*ctx).GetFpuBits(7);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_210, tmp_211);
        var tmp_212 = Castaway.Core.Ps2Float.Add((*ctx).F[4], (*ctx).F[8]);
        (*ctx).F[4] = tmp_212;
        var tmp_213 = (*ctx).GetU32(29) + 68u;
        var tmp_214 = (*ctx).GetFpuBits(8);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_213, tmp_214);
        var tmp_215 = (*ctx).GetU32(29) + 48u;
        var tmp_216 = (*ctx).GetFpuBits(3);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_215, tmp_216);
        var tmp_217 = (*ctx).GetS32(17) + 1608;
        (*ctx).SetS32(5, tmp_217);
        var tmp_218 = (*ctx).GetU32(29) + 88u;
        var tmp_219 = (*ctx).GetFpuBits(9);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_218, tmp_219);
        var tmp_220 = (*ctx).GetS32(17) + 1620;
        (*ctx).SetS32(6, tmp_220);
        var tmp_221 = (*ctx).GetU32(29) + 52u;
        var tmp_222 = (*ctx).GetFpuBits(4);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_221, tmp_222);
        var tmp_223 = (*ctx).GetU32(29) + 56u;
        var tmp_224 = (*ctx).GetFpuBits(0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_223, tmp_224);
        // LoadDoubleLeft at address+7 and LoadDoubleRight at address together fill the register
        // with the eight bytes at address, aligned or not, and the word at address+8 completes a
        // 12-byte, three-float copy; the Store pair writes the same way. Here sp+48 is copied to
        // sp+32.
        var tmp_225 = (*ctx).GetU32(29) + 55u;
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, tmp_225);
        var tmp_226 = (*ctx).GetU32(29) + 48u;
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, tmp_226);
        var tmp_227 = (*ctx).GetU32(29) + 56u;
        var tmp_228 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_227);
        (*ctx).SetS32(8, tmp_228);
        var tmp_229 = (*ctx).GetU32(29) + 39u;
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, tmp_229);
        var tmp_230 = (*ctx).GetU32(29) + 32u;
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, tmp_230);
        var tmp_231 = (*ctx).GetU32(29) + 40u;
        var tmp_232 = (*ctx).GetU32(8);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_231, tmp_232);
        (*ctx).SetS32(1, 1056964608); /* lui */
        (*ctx).SetFpuBits(10, (*ctx).GetU32(1));
        var tmp_233 = (*ctx).GetU32(29) + 39u;
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, tmp_233);
        var tmp_234 = (*ctx).GetU32(29) + 32u;
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, tmp_234);
        var tmp_235 = (*ctx).GetU32(29) + 40u;
        var tmp_236 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_235);
        (*ctx).SetS32(8, tmp_236);
        // The staged point is copied to +1596, then +1596 is copied to +1584, so both slots of the
        // first pair hold the same point before the sideways offsets.
        var tmp_237 = (*ctx).GetU32(17) + 1603u;
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, tmp_237);
        var tmp_238 = (*ctx).GetU32(17) + 1596u;
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, tmp_238);
        var tmp_239 = (*ctx).GetU32(17) + 1604u;
        var tmp_240 = (*ctx).GetU32(8);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_239, tmp_240);
        var tmp_241 = (*ctx).GetU32(17) + 1603u;
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, tmp_241);
        var tmp_242 = (*ctx).GetU32(17) + 1596u;
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, tmp_242);
        var tmp_243 = (*ctx).GetU32(17) + 1604u;
        var tmp_244 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_243);
        (*ctx).SetS32(8, tmp_244);
        var tmp_245 = (*ctx).GetU32(17) + 1591u;
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, tmp_245);
        var tmp_246 = (*ctx).GetU32(17) + 1584u;
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, tmp_246);
        var tmp_247 = (*ctx).GetU32(17) + 1592u;
        var tmp_248 = (*ctx).GetU32(8);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_247, tmp_248);
        // Second pair: same steps with the float at +184 in place of +176, giving base + direction
        // * (+184) * (+172) for the +1608 and +1620 slots.
        var tmp_249 = (*ctx).GetU32(2) + 184u;
        var tmp_250 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_249);
        (*ctx).SetFpuBits(0, tmp_250);
        var tmp_251 = (*ctx).GetU32(29) + 16u;
        var tmp_252 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_251);
        (*ctx).SetFpuBits(1, tmp_252);
        var tmp_253 = (*ctx).GetU32(29) + 20u;
        var tmp_254 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_253);
        (*ctx).SetFpuBits(2, tmp_254);
        var tmp_255 = (*ctx).GetU32(29) + 24u;
        var tmp_256 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_255);
        (*ctx).SetFpuBits(3, tmp_256);
        var tmp_257 = Castaway.Core.Ps2Float.Mul((*ctx).F[1], (*ctx).F[0]);
        (*ctx).F[1] = tmp_257;
        var tmp_258 = Castaway.Core.Ps2Float.Mul((*ctx).F[2], (*ctx).F[0]);
        (*ctx).F[2] = tmp_258;
        var tmp_259 = (*ctx).GetU32(29);
        var tmp_260 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_259);
        (*ctx).SetFpuBits(6, tmp_260);
        var tmp_261 = Castaway.Core.Ps2Float.Mul((*ctx).F[3], (*ctx).F[0]);
        (*ctx).F[3] = tmp_261;
        var tmp_262 = (*ctx).GetU32(29) + 4u;
        var tmp_263 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_262);
        (*ctx).SetFpuBits(4, tmp_263);
        var tmp_264 = Castaway.Core.Ps2Float.Mul((*ctx).F[1], (*ctx).F[5]);
        (*ctx).F[8] = tmp_264;
        var tmp_265 = (*ctx).GetU32(29) + 8u;
        var tmp_266 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_265);
        (*ctx).SetFpuBits(0, tmp_266);
        var tmp_267 = Castaway.Core.Ps2Float.Mul((*ctx).F[2], (*ctx).F[5]);
        (*ctx).F[9] = tmp_267;
        var tmp_268 = (*ctx).GetU32(29) + 96u;
        var tmp_269 = (*ctx).GetFpuBits(1);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_268, tmp_269);
        var tmp_270 = Castaway.Core.Ps2Float.Mul((*ctx).F[3], (*ctx).F[5]);
        (*ctx).F[7] = tmp_270;
        var tmp_271 = (*ctx).GetU32(29) + 100u;
        var tmp_272 = (*ctx).GetFpuBits(2);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_271, tmp_272);
        var tmp_273 = Castaway.Core.Ps2Float.Add((*ctx).F[6], (*ctx).F[8]);
        (*ctx).F[6] = tmp_273;
        var tmp_274 = (*ctx).GetU32(29) + 104u;
        var tmp_275 = (*ctx).GetFpuBits(3);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_274, tmp_275);
        var tmp_276 = (*ctx).GetU32(29) + 64u;
        var tmp_277 = (*ctx).GetFpuBits(8);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_276, tmp_277);
        var tmp_278 = Castaway.Core.Ps2Float.Add((*ctx).F[4], (*ctx).F[9]);
        (*ctx).F[4] = tmp_278;
        var tmp_279 = Castaway.Core.Ps2Float.Add((*ctx).F[0], (*ctx).F[7]);
        (*ctx).F[0] = tmp_279;
        var tmp_280 = (*ctx).GetU32(29) + 68u;
        var tmp_281 = (*ctx).GetFpuBits(9);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_280, tmp_281);
        var tmp_282 = (*ctx).GetU32(29) + 72u;
        var tmp_283 = (*ctx).GetFpuBits(7);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_282, tmp_283);
        // From here F5 is the factor at +172 times the constant in F10, the scale for both
        // sideways offsets.
        var tmp_284 = Castaway.Core.Ps2Float.Mul((*ctx).F[5], (*ctx).F[10]);
        (*ctx).F[5] = tmp_284;
        var tmp_285 = (*ctx).GetU32(29) + 48u;
        var tmp_286 = (*ctx).GetFpuBits(6);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_285, tmp_286);
        var tmp_287 = (*ctx).GetU32(29) + 52u;
        var tmp_288 = (*ctx).GetFpuBits(4);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_287, tmp_288);
        var tmp_289 = (*ctx).GetU32(29) + 56u;
        var tmp_290 = (*ctx).GetFpuBits(0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_289, tmp_290);
        var tmp_291 = (*ctx).GetU32(29) + 55u;
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, tmp_291);
        var tmp_292 = (*ctx).GetU32(29) + 48u;
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, tmp_292);
        var tmp_293 = (*ctx).GetU32(29) + 56u;
        var tmp_294 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_293);
        (*ctx).SetS32(8, tmp_294);
        var tmp_295 = (*ctx).GetU32(29) + 39u;
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, tmp_295);
        var tmp_296 = (*ctx).GetU32(29) + 32u;
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, tmp_296);
        var tmp_297 = (*ctx).GetU32(29) + 40u;
        var tmp_298 = (*ctx).GetU32(8);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_297, tmp_298);
        // F3 keeps the direction's first component across the copies below; it is negated
        // afterwards.
        var tmp_299 = (*ctx).GetU32(29) + 16u;
        var tmp_300 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_299);
        (*ctx).SetFpuBits(3, tmp_300);
        var tmp_301 = (*ctx).GetU32(29) + 39u;
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, tmp_301);
        var tmp_302 = (*ctx).GetU32(29) + 32u;
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, tmp_302);
        var tmp_303 = (*ctx).GetU32(29) + 40u;
        var tmp_304 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_303);
        (*ctx).SetS32(8, tmp_304);
        // Copies the second-pair point to +1608 and then +1608 to +1620.
        var tmp_305 = (*ctx).GetU32(17) + 1615u;
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, tmp_305);
        var tmp_306 = (*ctx).GetU32(17) + 1608u;
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, tmp_306);
        var tmp_307 = (*ctx).GetU32(17) + 1616u;
        var tmp_308 = (*ctx).GetU32(8);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_307, tmp_308);
        var tmp_309 = (*ctx).GetU32(17) + 1615u;
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, tmp_309);
        var tmp_310 = (*ctx).GetU32(17) + 1608u;
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, tmp_310);
        var tmp_311 = (*ctx).GetU32(17) + 1616u;
        var tmp_312 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_311);
        (*ctx).SetS32(8, tmp_312);
        var tmp_313 = (*ctx).GetU32(17) + 1627u;
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, tmp_313);
        var tmp_314 = (*ctx).GetU32(17) + 1620u;
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, tmp_314);
        var tmp_315 = (*ctx).GetU32(17) + 1628u;
        var tmp_316 = (*ctx).GetU32(8);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_315, tmp_316);
        // Rotates the direction a quarter turn in its plane: sp+16..24 becomes (second, -first,
        // third), so (0.6, 0.8, 0) turns into (0.8, -0.6, 0).
        var tmp_317 = Castaway.Core.Ps2Float.Neg((*ctx).F[3]);
        (*ctx).F[3] = tmp_317;
        // The perpendicular is scaled by the float at +180 and by F5; F4, F6 and F7 read the point
        // at +1596 through register 3, which still holds object+1596.
        var tmp_318 = (*ctx).GetU32(2) + 180u;
        var tmp_319 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_318);
        (*ctx).SetFpuBits(0, tmp_319);
        var tmp_320 = (*ctx).GetU32(29) + 20u;
        var tmp_321 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_320);
        (*ctx).SetFpuBits(8, tmp_321);
        var tmp_322 = (*ctx).GetU32(29) + 24u;
        var tmp_323 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_322);
        (*ctx).SetFpuBits(1, tmp_323);
        var tmp_324 = Castaway.Core.Ps2Float.Mul((*ctx).F[8], (*ctx).F[0]);
        (*ctx).F[2] = tmp_324;
        var tmp_325 = (*ctx).GetU32(3) + 8u;
        var tmp_326 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_325);
        (*ctx).SetFpuBits(7, tmp_326);
        var tmp_327 = Castaway.Core.Ps2Float.Mul((*ctx).F[1], (*ctx).F[0]);
        (*ctx).F[1] = tmp_327;
        var tmp_328 = (*ctx).GetU32(3) + 4u;
        var tmp_329 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_328);
        (*ctx).SetFpuBits(6, tmp_329);
        var tmp_330 = Castaway.Core.Ps2Float.Mul((*ctx).F[3], (*ctx).F[0]);
        (*ctx).F[0] = tmp_330;
        var tmp_331 = (*ctx).GetU32(17) + 1596u;
        var tmp_332 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_331);
        (*ctx).SetFpuBits(4, tmp_332);
        var tmp_333 = Castaway.Core.Ps2Float.Mul((*ctx).F[2], (*ctx).F[5]);
        (*ctx).F[2] = tmp_333;
        var tmp_334 = (*ctx).GetU32(29) + 16u;
        var tmp_335 = (*ctx).GetFpuBits(8);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_334, tmp_335);
        var tmp_336 = Castaway.Core.Ps2Float.Mul((*ctx).F[1], (*ctx).F[5]);
        (*ctx).F[1] = tmp_336;
        var tmp_337 = (*ctx).GetU32(29) + 20u;
        var tmp_338 = (*ctx).GetFpuBits(3);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_337, tmp_338);
        var tmp_339 = Castaway.Core.Ps2Float.Mul((*ctx).F[0], (*ctx).F[5]);
        (*ctx).F[0] = tmp_339;
        // +1596 gets its point minus the perpendicular offset (built at sp+64, staged through
        // sp+32), while sp+48..56 keeps the offset for the plus side.
        var tmp_340 = Castaway.Core.Ps2Float.Sub((*ctx).F[4], (*ctx).F[2]);
        (*ctx).F[4] = tmp_340;
        var tmp_341 = (*ctx).GetU32(29) + 48u;
        var tmp_342 = (*ctx).GetFpuBits(2);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_341, tmp_342);
        var tmp_343 = Castaway.Core.Ps2Float.Sub((*ctx).F[7], (*ctx).F[1]);
        (*ctx).F[7] = tmp_343;
        var tmp_344 = (*ctx).GetU32(29) + 56u;
        var tmp_345 = (*ctx).GetFpuBits(1);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_344, tmp_345);
        var tmp_346 = Castaway.Core.Ps2Float.Sub((*ctx).F[6], (*ctx).F[0]);
        (*ctx).F[6] = tmp_346;
        var tmp_347 = (*ctx).GetU32(29) + 52u;
        var tmp_348 = (*ctx).GetFpuBits(0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_347, tmp_348);
        var tmp_349 = (*ctx).GetU32(29) + 64u;
        var tmp_350 = (*ctx).GetFpuBits(4);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_349, tmp_350);
        var tmp_351 = (*ctx).GetU32(29) + 72u;
        var tmp_352 = (*ctx).GetFpuBits(7);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_351, tmp_352);
        var tmp_353 = (*ctx).GetU32(29) + 68u;
        var tmp_354 = (*ctx).GetFpuBits(6);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_353, tmp_354);
        // This copy out of sp+64 uses register 3, overwriting the +1596 pointer, which is not read
        // again.
        var tmp_355 = (*ctx).GetU32(29) + 71u;
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, tmp_355);
        var tmp_356 = (*ctx).GetU32(29) + 64u;
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, tmp_356);
        var tmp_357 = (*ctx).GetU32(29) + 72u;
        var tmp_358 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_357);
        (*ctx).SetS32(7, tmp_358);
        var tmp_359 = (*ctx).GetU32(29) + 39u;
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, tmp_359);
        var tmp_360 = (*ctx).GetU32(29) + 32u;
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, tmp_360);
        var tmp_361 = (*ctx).GetU32(29) + 40u;
        var tmp_362 = (*ctx).GetU32(7);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_361, tmp_362);
        var tmp_363 = (*ctx).GetU32(29) + 39u;
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 10, tmp_363);
        var tmp_364 = (*ctx).GetU32(29) + 32u;
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 10, tmp_364);
        var tmp_365 = (*ctx).GetU32(29) + 40u;
        var tmp_366 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_365);
        (*ctx).SetS32(3, tmp_366);
        var tmp_367 = (*ctx).GetU32(17) + 1603u;
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 10, tmp_367);
        var tmp_368 = (*ctx).GetU32(17) + 1596u;
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 10, tmp_368);
        var tmp_369 = (*ctx).GetU32(17) + 1604u;
        var tmp_370 = (*ctx).GetU32(3);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_369, tmp_370);
        // +1584 gets its point plus the offset kept at sp+48..56, making the pair symmetric: point
        // (10, 0, 0) and offset (1, -2, 0) give (9, 2, 0) at +1596 and (11, -2, 0) at +1584.
        var tmp_371 = (*ctx).GetU32(29) + 48u;
        var tmp_372 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_371);
        (*ctx).SetFpuBits(4, tmp_372);
        var tmp_373 = (*ctx).GetU32(17) + 1584u;
        var tmp_374 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_373);
        (*ctx).SetFpuBits(0, tmp_374);
        var tmp_375 = (*ctx).GetU32(4) + 8u;
        var tmp_376 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_375);
        (*ctx).SetFpuBits(3, tmp_376);
        var tmp_377 = Castaway.Core.Ps2Float.Add((*ctx).F[0], (*ctx).F[4]);
        (*ctx).F[0] = tmp_377;
        var tmp_378 = (*ctx).GetU32(4) + 4u;
        var tmp_379 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_378);
        (*ctx).SetFpuBits(1, tmp_379);
        var tmp_380 = (*ctx).GetU32(29) + 52u;
        var tmp_381 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_380);
        (*ctx).SetFpuBits(2, tmp_381);
        var tmp_382 = (*ctx).GetU32(29) + 56u;
        var tmp_383 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_382);
        (*ctx).SetFpuBits(4, tmp_383);
        var tmp_384 = Castaway.Core.Ps2Float.Add((*ctx).F[1], (*ctx).F[2]);
        (*ctx).F[1] = tmp_384;
        var tmp_385 = (*ctx).GetU32(29) + 64u;
        var tmp_386 = (*ctx).GetFpuBits(0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_385, tmp_386);
        var tmp_387 = Castaway.Core.Ps2Float.Add((*ctx).F[3], (*ctx).F[4]);
        (*ctx).F[3] = tmp_387;
        var tmp_388 = (*ctx).GetU32(29) + 68u;
        var tmp_389 = (*ctx).GetFpuBits(1);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_388, tmp_389);
        var tmp_390 = (*ctx).GetU32(29) + 72u;
        var tmp_391 = (*ctx).GetFpuBits(3);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_390, tmp_391);
        var tmp_392 = (*ctx).GetU32(29) + 71u;
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 9, tmp_392);
        var tmp_393 = (*ctx).GetU32(29) + 64u;
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 9, tmp_393);
        var tmp_394 = (*ctx).GetU32(29) + 72u;
        var tmp_395 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_394);
        (*ctx).SetS32(10, tmp_395);
        var tmp_396 = (*ctx).GetU32(29) + 39u;
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 9, tmp_396);
        var tmp_397 = (*ctx).GetU32(29) + 32u;
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 9, tmp_397);
        var tmp_398 = (*ctx).GetU32(29) + 40u;
        var tmp_399 = (*ctx).GetU32(10);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_398, tmp_399);
        var tmp_400 = (*ctx).GetU32(29) + 39u;
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 7, tmp_400);
        var tmp_401 = (*ctx).GetU32(29) + 32u;
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 7, tmp_401);
        var tmp_402 = (*ctx).GetU32(29) + 40u;
        var tmp_403 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_402);
        (*ctx).SetS32(8, tmp_403);
        var tmp_404 = (*ctx).GetU32(17) + 1591u;
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 7, tmp_404);
        var tmp_405 = (*ctx).GetU32(17) + 1584u;
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 7, tmp_405);
        var tmp_406 = (*ctx).GetU32(17) + 1592u;
        var tmp_407 = (*ctx).GetU32(8);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_406, tmp_407);
        // Same sideways step for the second pair with the float at +188: the offset is built at
        // sp+64, staged to sp+48 through register 2 (the record pointer is not needed after this
        // load), then subtracted from +1608 read through register 5.
        var tmp_408 = (*ctx).GetU32(2) + 188u;
        var tmp_409 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_408);
        (*ctx).SetFpuBits(0, tmp_409);
        var tmp_410 = (*ctx).GetU32(29) + 16u;
        var tmp_411 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_410);
        (*ctx).SetFpuBits(1, tmp_411);
        var tmp_412 = (*ctx).GetU32(29) + 20u;
        var tmp_413 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_412);
        (*ctx).SetFpuBits(2, tmp_413);
        var tmp_414 = (*ctx).GetU32(29) + 24u;
        var tmp_415 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_414);
        (*ctx).SetFpuBits(3, tmp_415);
        var tmp_416 = Castaway.Core.Ps2Float.Mul((*ctx).F[1], (*ctx).F[0]);
        (*ctx).F[1] = tmp_416;
        var tmp_417 = Castaway.Core.Ps2Float.Mul((*ctx).F[2], (*ctx).F[0]);
        (*ctx).F[2] = tmp_417;
        var tmp_418 = (*ctx).GetU32(5) + 8u;
        var tmp_419 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_418);
        (*ctx).SetFpuBits(6, tmp_419);
        var tmp_420 = Castaway.Core.Ps2Float.Mul((*ctx).F[3], (*ctx).F[0]);
        (*ctx).F[3] = tmp_420;
        var tmp_421 = (*ctx).GetU32(17) + 1608u;
        var tmp_422 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_421);
        (*ctx).SetFpuBits(4, tmp_422);
        var tmp_423 = Castaway.Core.Ps2Float.Mul((*ctx).F[1], (*ctx).F[5]);
        (*ctx).F[7] = tmp_423;
        var tmp_424 = (*ctx).GetU32(29) + 80u;
        var tmp_425 = (*ctx).GetFpuBits(1);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_424, tmp_425);
        var tmp_426 = Castaway.Core.Ps2Float.Mul((*ctx).F[2], (*ctx).F[5]);
        (*ctx).F[0] = tmp_426;
        var tmp_427 = (*ctx).GetU32(29) + 84u;
        var tmp_428 = (*ctx).GetFpuBits(2);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_427, tmp_428);
        var tmp_429 = Castaway.Core.Ps2Float.Mul((*ctx).F[3], (*ctx).F[5]);
        (*ctx).F[5] = tmp_429;
        var tmp_430 = (*ctx).GetU32(29) + 88u;
        var tmp_431 = (*ctx).GetFpuBits(3);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_430, tmp_431);
        var tmp_432 = (*ctx).GetU32(29) + 64u;
        var tmp_433 = (*ctx).GetFpuBits(7);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_432, tmp_433);
        var tmp_434 = (*ctx).GetU32(29) + 68u;
        var tmp_435 = (*ctx).GetFpuBits(0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_434, tmp_435);
        var tmp_436 = (*ctx).GetU32(29) + 72u;
        var tmp_437 = (*ctx).GetFpuBits(5);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_436, tmp_437);
        var tmp_438 = (*ctx).GetU32(29) + 71u;
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, tmp_438);
        var tmp_439 = (*ctx).GetU32(29) + 64u;
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, tmp_439);
        var tmp_440 = (*ctx).GetU32(29) + 72u;
        var tmp_441 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_440);
        (*ctx).SetS32(3, tmp_441);
        var tmp_442 = (*ctx).GetU32(29) + 55u;
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, tmp_442);
        var tmp_443 = (*ctx).GetU32(29) + 48u;
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, tmp_443);
        var tmp_444 = (*ctx).GetU32(29) + 56u;
        var tmp_445 = (*ctx).GetU32(3);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_444, tmp_445);
        var tmp_446 = (*ctx).GetU32(5) + 4u;
        var tmp_447 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_446);
        (*ctx).SetFpuBits(0, tmp_447);
        var tmp_448 = (*ctx).GetU32(29) + 48u;
        var tmp_449 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_448);
        (*ctx).SetFpuBits(1, tmp_449);
        var tmp_450 = (*ctx).GetU32(29) + 52u;
        var tmp_451 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_450);
        (*ctx).SetFpuBits(2, tmp_451);
        var tmp_452 = (*ctx).GetU32(29) + 56u;
        var tmp_453 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_452);
        (*ctx).SetFpuBits(3, tmp_453);
        var tmp_454 = Castaway.Core.Ps2Float.Sub((*ctx).F[4], (*ctx).F[1]);
        (*ctx).F[4] = tmp_454;
        var tmp_455 = Castaway.Core.Ps2Float.Sub((*ctx).F[0], (*ctx).F[2]);
        (*ctx).F[0] = tmp_455;
        var tmp_456 = Castaway.Core.Ps2Float.Sub((*ctx).F[6], (*ctx).F[3]);
        (*ctx).F[6] = tmp_456;
        var tmp_457 = (*ctx).GetU32(29) + 64u;
        var tmp_458 = (*ctx).GetFpuBits(4);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_457, tmp_458);
        var tmp_459 = (*ctx).GetU32(29) + 68u;
        var tmp_460 = (*ctx).GetFpuBits(0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_459, tmp_460);
        var tmp_461 = (*ctx).GetU32(29) + 72u;
        var tmp_462 = (*ctx).GetFpuBits(6);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_461, tmp_462);
        var tmp_463 = (*ctx).GetU32(29) + 71u;
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, tmp_463);
        var tmp_464 = (*ctx).GetU32(29) + 64u;
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, tmp_464);
        var tmp_465 = (*ctx).GetU32(29) + 72u;
        var tmp_466 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_465);
        (*ctx).SetS32(9, tmp_466);
        var tmp_467 = (*ctx).GetU32(29) + 39u;
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, tmp_467);
        var tmp_468 = (*ctx).GetU32(29) + 32u;
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, tmp_468);
        var tmp_469 = (*ctx).GetU32(29) + 40u;
        var tmp_470 = (*ctx).GetU32(9);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_469, tmp_470);
        var tmp_471 = (*ctx).GetU32(29) + 39u;
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, tmp_471);
        var tmp_472 = (*ctx).GetU32(29) + 32u;
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, tmp_472);
        var tmp_473 = (*ctx).GetU32(29) + 40u;
        var tmp_474 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_473);
        (*ctx).SetS32(4, tmp_474);
        var tmp_475 = (*ctx).GetU32(17) + 1615u;
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, tmp_475);
        var tmp_476 = (*ctx).GetU32(17) + 1608u;
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, tmp_476);
        var tmp_477 = (*ctx).GetU32(17) + 1616u;
        var tmp_478 = (*ctx).GetU32(4);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_477, tmp_478);
        // +1620 gets its point plus the same offset, read through register 6, which still holds
        // object+1620.
        var tmp_479 = (*ctx).GetU32(29) + 48u;
        var tmp_480 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_479);
        (*ctx).SetFpuBits(4, tmp_480);
        var tmp_481 = (*ctx).GetU32(17) + 1620u;
        var tmp_482 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_481);
        (*ctx).SetFpuBits(0, tmp_482);
        var tmp_483 = (*ctx).GetU32(6) + 8u;
        var tmp_484 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_483);
        (*ctx).SetFpuBits(3, tmp_484);
        var tmp_485 = Castaway.Core.Ps2Float.Add((*ctx).F[0], (*ctx).F[4]);
        (*ctx).F[0] = tmp_485;
        var tmp_486 = (*ctx).GetU32(6) + 4u;
        var tmp_487 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_486);
        (*ctx).SetFpuBits(1, tmp_487);
        var tmp_488 = (*ctx).GetU32(29) + 52u;
        var tmp_489 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_488);
        (*ctx).SetFpuBits(2, tmp_489);
        var tmp_490 = (*ctx).GetU32(29) + 56u;
        var tmp_491 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_490);
        (*ctx).SetFpuBits(4, tmp_491);
        var tmp_492 = Castaway.Core.Ps2Float.Add((*ctx).F[1], (*ctx).F[2]);
        (*ctx).F[1] = tmp_492;
        var tmp_493 = (*ctx).GetU32(29) + 64u;
        var tmp_494 = (*ctx).GetFpuBits(0);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_493, tmp_494);
        var tmp_495 = Castaway.Core.Ps2Float.Add((*ctx).F[3], (*ctx).F[4]);
        (*ctx).F[3] = tmp_495;
        var tmp_496 = (*ctx).GetU32(29) + 68u;
        var tmp_497 = (*ctx).GetFpuBits(1);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_496, tmp_497);
        var tmp_498 = (*ctx).GetU32(29) + 72u;
        var tmp_499 = (*ctx).GetFpuBits(3);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_498, tmp_499);
        var tmp_500 = (*ctx).GetU32(29) + 71u;
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 8, tmp_500);
        var tmp_501 = (*ctx).GetU32(29) + 64u;
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 8, tmp_501);
        var tmp_502 = (*ctx).GetU32(29) + 72u;
        var tmp_503 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_502);
        (*ctx).SetS32(9, tmp_503);
        var tmp_504 = (*ctx).GetU32(29) + 39u;
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 8, tmp_504);
        var tmp_505 = (*ctx).GetU32(29) + 32u;
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 8, tmp_505);
        var tmp_506 = (*ctx).GetU32(29) + 40u;
        var tmp_507 = (*ctx).GetU32(9);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_506, tmp_507);
        var tmp_508 = (*ctx).GetU32(29) + 39u;
        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, tmp_508);
        var tmp_509 = (*ctx).GetU32(29) + 32u;
        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, tmp_509);
        var tmp_510 = (*ctx).GetU32(29) + 40u;
        var tmp_511 = (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_510);
        (*ctx).SetS32(4, tmp_511);
        var tmp_512 = (*ctx).GetU32(17) + 1627u;
        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, tmp_512);
        var tmp_513 = (*ctx).GetU32(17) + 1620u;
        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, tmp_513);
        var tmp_514 = (*ctx).GetU32(17) + 1628u;
        var tmp_515 = (*ctx).GetU32(4);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, tmp_514, tmp_515);
        // Register 16 is restored before falling into L2, matching the other routes there.
        var tmp_516 = (*ctx).GetU32(29) + 176u;
        var tmp_517 = Castaway.Core.Ps2Memory.Read128(ctx, ram, tmp_516);
        (*ctx).SetVec(16, tmp_517);
        }
// Shared exit: reloads registers 17, 18, 19, the return address, F21 and F20 from the slots
// written at entry, in the frame register 29 still points to.
L2:
        var tmp_518 = (*ctx).GetU32(29) + 160u;
        var tmp_519 = Castaway.Core.Ps2Memory.Read128(ctx, ram, tmp_518);
        (*ctx).SetVec(17, tmp_519);
        var tmp_520 = (*ctx).GetU32(29) + 144u;
        var tmp_521 = Castaway.Core.Ps2Memory.Read128(ctx, ram, tmp_520);
        (*ctx).SetVec(18, tmp_521);
        var tmp_522 = (*ctx).GetU32(29) + 128u;
        var tmp_523 = Castaway.Core.Ps2Memory.Read128(ctx, ram, tmp_522);
        (*ctx).SetVec(19, tmp_523);
        var tmp_524 = (*ctx).GetU32(29) + 112u;
        var tmp_525 = Castaway.Core.Ps2Memory.Read64(ctx, ram, tmp_524);
        (*ctx).SetU64(31, tmp_525);
        var tmp_526 = (*ctx).GetU32(29) + 200u;
        var tmp_527 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_526);
        (*ctx).SetFpuBits(21, tmp_527);
        var tmp_528 = (*ctx).GetU32(29) + 192u;
        var tmp_529 = Castaway.Core.Ps2Memory.Read32(ctx, ram, tmp_528);
        (*ctx).SetFpuBits(20, tmp_529);
        // Closes the frame; OnReturn then receives the restored return address.
        var tmp_530 = (*ctx).GetS32(29) + 208;
        (*ctx).SetS32(29, tmp_530);
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}

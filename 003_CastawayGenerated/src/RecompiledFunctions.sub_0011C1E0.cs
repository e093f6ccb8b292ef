using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;
/// <summary>
/// Recompiled function at 0x0011C1E0 — sub_0011C1E0
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Builds a series of 64-byte blocks in an 896-byte stack frame from fields of the object in a0
    /// (kept in s2) and from helper results for a1 (kept in s3), then copies three of them to
    /// addresses returned by sub_00404108. The incoming a2 and a3 are kept in s1 and s6 and passed
    /// on to sub_0011AFA0. The stack blocks run from sp+0x00 up to sp+0x2F0, where ra is saved, so
    /// a larger block would overwrite the saved registers.
    /// </summary>
    public static unsafe void sub_0011C1E0(CpuContext* ctx, byte* ram)
    {
        // When this returns true, the body is skipped before sp moves or any register is saved, so
        // there is nothing to undo.
        if (RuntimeDispatcher.CheckEntry(0x0011C1E0, ctx, ram)) return;
        // ADDIU - ADDIU sp, sp, 0xFC80
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -896);
        // s0–s6 hold pointers across every helper call, so they are saved here as full 128-bit
        // values at sp+0x300..0x36F and reloaded unchanged before returning.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 864u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 848u, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 832u, (*ctx).GetVec(18));
        // DADDU - DADDU s1, a2, zero
        (*ctx).SetU64(17, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 816u, (*ctx).GetVec(19));
        // DADDU - DADDU s2, a0, zero
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 800u, (*ctx).GetVec(20));
        // DADDU - DADDU s3, a1, zero
        (*ctx).SetU64(19, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 784u, (*ctx).GetVec(21));
        // DADDU - DADDU a0, s3, zero
        (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 768u, (*ctx).GetVec(22));
        // ADDIU - ADDIU s5, s2, 0x40
        (*ctx).SetS32(21, (*ctx).GetS32(18) + 64);
        // SWC1 - SWC1 $f20, 0x370(sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 880u, (*ctx).GetFpuBits(20));
        // DADDU - DADDU s6, a3, zero
        (*ctx).SetU64(22, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        // ra must be saved before the first JAL overwrites it. After this, f20 is saved at
        // sp+0x370 and set to 0x3F800000, which is 1.0f, the value each scale test below compares
        // against.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 752u, (*ctx).GetU64(31));
        // ADDIU - ADDIU s4, s2, 0x1C0
        (*ctx).SetS32(20, (*ctx).GetS32(18) + 448);
        // LUI - LUI at, 0x3F80
        (*ctx).SetS32(1, 1065353216);
        // MTC1 - MTC1 at, $f20
        (*ctx).SetFpuBits(20, (*ctx).GetU32(1));
        // JAL - JAL 0x404240
        (*ctx).SetU64(31, 0x0011C234u);
        // LW - LW a1, 0x280(s2)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 640u));
        // In every JAL group, the instruction written after the JAL runs before the call, as a
        // delay slot would. Here a1 gets the word at s2+0x280 before sub_00404240 runs.
        sub_00404240(ctx, ram); // 0x00404240
        // DADDU - DADDU a2, sp, zero
        (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // DADDU - DADDU a1, v0, zero
        (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // JAL - JAL 0x3F4668
        (*ctx).SetU64(31, 0x0011C244u);
        // DADDU - DADDU a0, s3, zero
        (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        sub_003F4668(ctx, ram); // 0x003F4668
        // ADDIU - ADDIU a0, sp, 0x40
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 64);
        // JAL - JAL 0x3C7878
        (*ctx).SetU64(31, 0x0011C250u);
        // DADDU - DADDU a1, sp, zero
        (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        sub_003C7878(ctx, ram); // 0x003C7878
        // ADDIU - ADDIU a0, sp, 0x80
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 128);
        // ADDIU - ADDIU a2, sp, 0x40
        (*ctx).SetS32(6, (*ctx).GetS32(29) + 64);
        // JAL - JAL 0x3DB2C8
        (*ctx).SetU64(31, 0x0011C260u);
        // DADDU - DADDU a1, s5, zero
        (*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
        sub_003DB2C8(ctx, ram); // 0x003DB2C8
        // ADDIU - ADDIU s0, sp, 0x80
        (*ctx).SetS32(16, (*ctx).GetS32(29) + 128);
        // DADDU - DADDU a2, s1, zero
        (*ctx).SetU64(6, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // DADDU - DADDU a1, s0, zero
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // JAL - JAL 0x11AFA0
        (*ctx).SetU64(31, 0x0011C274u);
        // DADDU - DADDU a0, s2, zero
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        sub_0011AFA0(ctx, ram); // 0x0011AFA0
        // ADDIU - ADDIU a0, sp, 0xC0
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 192);
        // DADDU - DADDU a2, sp, zero
        (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        // JAL - JAL 0x3DB2C8
        (*ctx).SetU64(31, 0x0011C284u);
        // DADDU - DADDU a1, s0, zero
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003DB2C8(ctx, ram); // 0x003DB2C8
        // LW - LW a1, 0x280(s2)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 640u));
        // JAL - JAL 0x404108
        (*ctx).SetU64(31, 0x0011C290u);
        // DADDU - DADDU a0, s3, zero
        (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        // The returned pointer moves into s0 because v0 is not kept across the next call. s0
        // carries it until the 64-byte copy below. The same pattern repeats at 240 and 308, using
        // the index words at s2+0x284 and s2+0x288.
        sub_00404108(ctx, ram); // 0x00404108
        // DADDU - DADDU s0, v0, zero
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // ADDIU - ADDIU a0, sp, 0x100
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 256);
        // JAL - JAL 0x3DB2C8
        (*ctx).SetU64(31, 0x0011C2A4u);
        // DADDU - DADDU a1, s4, zero
        (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        // ADDIU - ADDIU a2, sp, 0xC0
        (*ctx).SetS32(6, (*ctx).GetS32(29) + 192);
        // The four quadwords written at sp+0x100 (64 bytes) are then copied to the address held in
        // s0.
        sub_003DB2C8(ctx, ram); // 0x003DB2C8
        // LQ - LQ v0, 0x100(sp)
        (*ctx).SetVec(2, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 256u));
        // SQ - SQ v0, 0x0(s0)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(16), (*ctx).GetVec(2));
        // LQ - LQ v1, 0x110(sp)
        (*ctx).SetVec(3, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 272u));
        // SQ - SQ v1, 0x10(s0)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(16) + 16u, (*ctx).GetVec(3));
        // LQ - LQ v0, 0x120(sp)
        (*ctx).SetVec(2, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 288u));
        // SQ - SQ v0, 0x20(s0)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetVec(2));
        // LQ - LQ v1, 0x130(sp)
        (*ctx).SetVec(3, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 304u));
        // SQ - SQ v1, 0x30(s0)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(16) + 48u, (*ctx).GetVec(3));
        // LWC1 - LWC1 $f12, 0x60(s3)
        (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 96u));
        // C.EQ.S - C.EQ.S $f12, $f20
        (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[12], (*ctx).F[20]);
        // The scale at s3+0x60 is re-read from memory each time, so a change made by the calls in
        // between is seen. When it equals 1.0 exactly, the extra pass is skipped. The else arm
        // repeats the delay-slot instruction, because it runs on both paths.
        if (!(*ctx).Cop1Condition)
        {
            // DADDU - DADDU a0, s0, zero
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // JAL - JAL 0x3DB1D8
            (*ctx).SetU64(31, 0x0011C2E4u);
            // DADDU - DADDU a1, a0, zero
            (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // The destination block at s0 is passed as both a0 and a1, so sub_003DB1D8 works on it
            // in place. Only that copy is passed, not the block at sp+0x100.
            sub_003DB1D8(ctx, ram); // 0x003DB1D8
            // ADDIU - ADDIU a0, sp, 0x100
            (*ctx).SetS32(4, (*ctx).GetS32(29) + 256);
        }
        else
        {
            (*ctx).SetS32(4, (*ctx).GetS32(29) + 256);
        }
        // DADDU - DADDU a2, s4, zero
        (*ctx).SetU64(6, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        // ADDIU - ADDIU a1, s2, 0x140
        (*ctx).SetS32(5, (*ctx).GetS32(18) + 320);
        // JAL - JAL 0x3DB2C8
        (*ctx).SetU64(31, 0x0011C2F8u);
        // ADDIU - ADDIU s4, s2, 0x80
        (*ctx).SetS32(20, (*ctx).GetS32(18) + 128);
        // a2 picks up s4 (s2+0x1C0) before the delay-slot instruction moves s4 to s2+0x80.
        // Swapping those two lines would pass the wrong block. This call also reuses sp+0x100 as
        // its first argument, replacing the block copied earlier.
        sub_003DB2C8(ctx, ram); // 0x003DB2C8
        // ADDIU - ADDIU s1, s2, 0x200
        (*ctx).SetS32(17, (*ctx).GetS32(18) + 512);
        // ADDIU - ADDIU s0, sp, 0x140
        (*ctx).SetS32(16, (*ctx).GetS32(29) + 320);
        // DADDU - DADDU a1, s5, zero
        (*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
        // JAL - JAL 0x3C7878
        (*ctx).SetU64(31, 0x0011C30Cu);
        // DADDU - DADDU a0, s0, zero
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003C7878(ctx, ram); // 0x003C7878
        // ADDIU - ADDIU a0, sp, 0x180
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 384);
        // DADDU - DADDU a2, s0, zero
        (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // JAL - JAL 0x3DB2C8
        (*ctx).SetU64(31, 0x0011C31Cu);
        // DADDU - DADDU a1, s4, zero
        (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        sub_003DB2C8(ctx, ram); // 0x003DB2C8
        // ADDIU - ADDIU a0, sp, 0x1C0
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 448);
        // JAL - JAL 0x3C8490
        (*ctx).SetU64(31, 0x0011C328u);
        // ADDIU - ADDIU a1, sp, 0x180
        (*ctx).SetS32(5, (*ctx).GetS32(29) + 384);
        // The first arguments of these calls step by 16 bytes: sp+0x1C0 from sp+0x180, then
        // sp+0x1D0 and sp+0x1E0 from sp+0x100.
        sub_003C8490(ctx, ram); // 0x003C8490
        // ADDIU - ADDIU s0, sp, 0x100
        (*ctx).SetS32(16, (*ctx).GetS32(29) + 256);
        // ADDIU - ADDIU a0, sp, 0x1D0
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 464);
        // JAL - JAL 0x3C8490
        (*ctx).SetU64(31, 0x0011C338u);
        // DADDU - DADDU a1, s0, zero
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003C8490(ctx, ram); // 0x003C8490
        // DADDU - DADDU a2, s6, zero
        (*ctx).SetU64(6, (*ctx).GetU64(22) + (*ctx).GetU64(0));
        // DADDU - DADDU a1, s0, zero
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // JAL - JAL 0x11AFA0
        (*ctx).SetU64(31, 0x0011C348u);
        // DADDU - DADDU a0, s2, zero
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        // This repeats the call at 88 with the same object, but passes sp+0x100 and the incoming
        // a3 (s6) in place of sp+0x80 and the incoming a2. s1 no longer holds a2 at this point.
        sub_0011AFA0(ctx, ram); // 0x0011AFA0
        // ADDIU - ADDIU a0, sp, 0x1E0
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 480);
        // JAL - JAL 0x3C8490
        (*ctx).SetU64(31, 0x0011C354u);
        // DADDU - DADDU a1, s0, zero
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // After this call, 12 bytes at sp+0x1E0 are copied over sp+0x1D0. An LDL/LDR pair, which
        // together fill all eight bytes of v0, is followed by a word load. The fourth word at
        // sp+0x1DC keeps what the call at 196 left there.
        sub_003C8490(ctx, ram); // 0x003C8490
        // ADDIU - ADDIU a0, sp, 0x1F0
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 496);
        // ADDIU - ADDIU a2, sp, 0xC0
        (*ctx).SetS32(6, (*ctx).GetS32(29) + 192);
        // LDL - LDL v0, 0x1E7(sp)
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 487u);
        // LDR - LDR v0, 0x1E0(sp)
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 480u);
        // LWU - LWU v1, 0x1E8(sp)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 488u));
        // SDL - SDL v0, 0x1D7(sp)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 471u);
        // SDR - SDR v0, 0x1D0(sp)
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 464u);
        // SW - SW v1, 0x1D8(sp)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 472u, (*ctx).GetU32(3));
        // JAL - JAL 0x3DB2C8
        (*ctx).SetU64(31, 0x0011C37Cu);
        // DADDU - DADDU a1, s0, zero
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // a2 is the block at sp+0xC0 built at 97. The result area at sp+0x1F0 becomes a2 for the
        // next sub_003DB2C8.
        sub_003DB2C8(ctx, ram); // 0x003DB2C8
        // LW - LW a1, 0x284(s2)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 644u));
        // JAL - JAL 0x404108
        (*ctx).SetU64(31, 0x0011C388u);
        // DADDU - DADDU a0, s3, zero
        (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        sub_00404108(ctx, ram); // 0x00404108
        // DADDU - DADDU s0, v0, zero
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // DADDU - DADDU a1, s1, zero
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // ADDIU - ADDIU a0, sp, 0x230
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 560);
        // JAL - JAL 0x3DB2C8
        (*ctx).SetU64(31, 0x0011C39Cu);
        // ADDIU - ADDIU a2, sp, 0x1F0
        (*ctx).SetS32(6, (*ctx).GetS32(29) + 496);
        // a1 is s2+0x200 and a2 is sp+0x1F0. The 64 bytes at sp+0x230 are then copied to the
        // pointer taken from sub_00404108 at 240.
        sub_003DB2C8(ctx, ram); // 0x003DB2C8
        // LQ - LQ v0, 0x230(sp)
        (*ctx).SetVec(2, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 560u));
        // SQ - SQ v0, 0x0(s0)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(16), (*ctx).GetVec(2));
        // LQ - LQ v1, 0x240(sp)
        (*ctx).SetVec(3, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 576u));
        // SQ - SQ v1, 0x10(s0)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(16) + 16u, (*ctx).GetVec(3));
        // LQ - LQ v0, 0x250(sp)
        (*ctx).SetVec(2, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 592u));
        // SQ - SQ v0, 0x20(s0)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetVec(2));
        // LQ - LQ v1, 0x260(sp)
        (*ctx).SetVec(3, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 608u));
        // SQ - SQ v1, 0x30(s0)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(16) + 48u, (*ctx).GetVec(3));
        // LWC1 - LWC1 $f12, 0x60(s3)
        (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 96u));
        // C.EQ.S - C.EQ.S $f12, $f20
        (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[12], (*ctx).F[20]);
        // This is the same scale test as above, for the second destination. a0 ends up as sp+0x230
        // on both paths.
        if (!(*ctx).Cop1Condition)
        {
            // DADDU - DADDU a0, s0, zero
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // JAL - JAL 0x3DB1D8
            (*ctx).SetU64(31, 0x0011C3DCu);
            // DADDU - DADDU a1, a0, zero
            (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            sub_003DB1D8(ctx, ram); // 0x003DB1D8
            // ADDIU - ADDIU a0, sp, 0x230
            (*ctx).SetS32(4, (*ctx).GetS32(29) + 560);
        }
        else
        {
            (*ctx).SetS32(4, (*ctx).GetS32(29) + 560);
        }
        // JAL - JAL 0x3C7878
        (*ctx).SetU64(31, 0x0011C3E8u);
        // DADDU - DADDU a1, s4, zero
        (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        sub_003C7878(ctx, ram); // 0x003C7878
        // ADDIU - ADDIU s1, s2, 0x240
        (*ctx).SetS32(17, (*ctx).GetS32(18) + 576);
        // ADDIU - ADDIU a0, sp, 0x270
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 624);
        // JAL - JAL 0x11D0B8
        (*ctx).SetU64(31, 0x0011C3F8u);
        // DADDU - DADDU a1, s2, zero
        (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        // The block this call builds at sp+0x270 is used again at 319 and as a3 for sub_0011B310,
        // so nothing in between may write to it.
        sub_0011D0B8(ctx, ram); // 0x0011D0B8
        // LW - LW a1, 0x288(s2)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 648u));
        // JAL - JAL 0x404108
        (*ctx).SetU64(31, 0x0011C404u);
        // DADDU - DADDU a0, s3, zero
        (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        sub_00404108(ctx, ram); // 0x00404108
        // DADDU - DADDU s0, v0, zero
        (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // DADDU - DADDU a1, s1, zero
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // ADDIU - ADDIU a0, sp, 0x2B0
        (*ctx).SetS32(4, (*ctx).GetS32(29) + 688);
        // JAL - JAL 0x3DB2C8
        (*ctx).SetU64(31, 0x0011C418u);
        // ADDIU - ADDIU a2, sp, 0x270
        (*ctx).SetS32(6, (*ctx).GetS32(29) + 624);
        sub_003DB2C8(ctx, ram); // 0x003DB2C8
        // LQ - LQ v0, 0x2B0(sp)
        (*ctx).SetVec(2, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 688u));
        // SQ - SQ v0, 0x0(s0)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(16), (*ctx).GetVec(2));
        // LQ - LQ v1, 0x2C0(sp)
        (*ctx).SetVec(3, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 704u));
        // SQ - SQ v1, 0x10(s0)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(16) + 16u, (*ctx).GetVec(3));
        // LQ - LQ v0, 0x2D0(sp)
        (*ctx).SetVec(2, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 720u));
        // SQ - SQ v0, 0x20(s0)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetVec(2));
        // LQ - LQ v1, 0x2E0(sp)
        (*ctx).SetVec(3, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 736u));
        // SQ - SQ v1, 0x30(s0)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(16) + 48u, (*ctx).GetVec(3));
        // LWC1 - LWC1 $f12, 0x60(s3)
        (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 96u));
        // C.EQ.S - C.EQ.S $f12, $f20
        (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[12], (*ctx).F[20]);
        // In this third scale test s0 is reset rather than a0, to sp+0x2B0. That block is passed
        // to sub_003C7878 and again to sub_0011B310.
        if (!(*ctx).Cop1Condition)
        {
            // DADDU - DADDU a0, s0, zero
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // JAL - JAL 0x3DB1D8
            (*ctx).SetU64(31, 0x0011C458u);
            // DADDU - DADDU a1, a0, zero
            (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            sub_003DB1D8(ctx, ram); // 0x003DB1D8
            // ADDIU - ADDIU s0, sp, 0x2B0
            (*ctx).SetS32(16, (*ctx).GetS32(29) + 688);
        }
        else
        {
            (*ctx).SetS32(16, (*ctx).GetS32(29) + 688);
        }
        // ADDIU - ADDIU a1, s2, 0xC0
        (*ctx).SetS32(5, (*ctx).GetS32(18) + 192);
        // JAL - JAL 0x3C7878
        (*ctx).SetU64(31, 0x0011C468u);
        // DADDU - DADDU a0, s0, zero
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_003C7878(ctx, ram); // 0x003C7878
        // DADDU - DADDU a0, s2, zero
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        // DADDU - DADDU a1, s3, zero
        (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        // LW - LW a2, 0x288(a0)
        (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 648u));
        // DADDU - DADDU t0, s0, zero
        (*ctx).SetU64(8, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // DADDU - DADDU t1, s1, zero
        (*ctx).SetU64(9, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // JAL - JAL 0x11B310
        (*ctx).SetU64(31, 0x0011C484u);
        // ADDIU - ADDIU a3, sp, 0x270
        (*ctx).SetS32(7, (*ctx).GetS32(29) + 624);
        // Arguments are: a0 the object, a1 s3, a2 the index word at s2+0x288 (the same one used at
        // 308), a3 sp+0x270, t0 sp+0x2B0, t1 s2+0x240. Nothing after this call touches v0, so its
        // return value is what the caller receives.
        sub_0011B310(ctx, ram); // 0x0011B310
        // LQ - LQ s0, 0x360(sp)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 864u));
        // LQ - LQ s1, 0x350(sp)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 848u));
        // LQ - LQ s2, 0x340(sp)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 832u));
        // LQ - LQ s3, 0x330(sp)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 816u));
        // LQ - LQ s4, 0x320(sp)
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 800u));
        // LQ - LQ s5, 0x310(sp)
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 784u));
        // LQ - LQ s6, 0x300(sp)
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 768u));
        // LD - LD ra, 0x2F0(sp)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 752u));
        // LWC1 - LWC1 $f20, 0x370(sp)
        (*ctx).SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 880u));
        // JR - JR ra
        // ADDIU - ADDIU sp, sp, 0x380
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 896);
        // sp is restored before ra is handed to the dispatcher. At that point s0–s6, ra and f20
        // hold their entry values again.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); // jr $ra
        return;
    }
}

/*
 * Runs one routine of the PS2 program over a CpuContext of MIPS-style registers and the ram byte
 * buffer. It takes a main object in register 4 and a second object in register 5, builds a
 * 320-byte stack frame and saves the callee-saved registers it uses. When the main object's first
 * word is nonzero, it finds a companion object through two helper calls and gets one float from
 * table calls or from a fallback path. It offsets three floats by multiples of that float, then
 * runs four derived floats through a chain of calls. After several guard checks it calls objects
 * taken from eight pointer fields of the main object, and after each one it calls a method of the
 * second object with two float pairs built from those four values. Every exit runs through the
 * restore labels at the bottom, which reload the saved registers, pop the frame and return through
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.RuntimeDispatcher;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers rather than C# parameters: register 4 is the main object and
    /// register 5 the second object. Register 0 is read throughout as the MIPS zero register, so "x
    /// + register 0" is a plain copy. The routine ends through OnReturn with the saved register 31,
    /// not by the C# return alone.
    /// </summary>
    public static unsafe void sub_00339CE8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this routine's address, the body is skipped before the
        // stack frame is built, so nothing needs restoring on that exit.
        if (CheckEntry(0x339CE8, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -320);
        // Register 29 is the stack pointer. These stores save the caller's registers 16 to 23 and
        // 30 as 128-bit values, register 31 as 64 bits and FPU registers 20 and 21 as 32 bits. The
        // restore labels at the end read back exactly these offsets, so a change to any offset
        // here must be mirrored there.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 240, (*ctx).GetVec(19));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 224, (*ctx).GetVec(20));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 288, (*ctx).GetVec(16));
        (*ctx).SetU64(20, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // Register 20 was loaded from register 4 on the line above, after its caller value had
        // already been stored at sp+224, so that value is kept. From here on register 20 holds the
        // main object for the whole routine.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 272, (*ctx).GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 256, (*ctx).GetVec(18));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 208, (*ctx).GetVec(21));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 192, (*ctx).GetVec(22));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176, (*ctx).GetVec(23));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160, (*ctx).GetVec(30));
        // Register 31 carries the return address that OnReturn uses at the end. Every call below
        // overwrites it with the address that follows that call, so it must be saved here.
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 144, (*ctx).GetU64(31));
        // FPU registers 20 and 21 are overwritten at L_00339dd4 and then used as constants across
        // later calls, so their caller values are kept at sp+304 and sp+312.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 312, (*ctx).GetFpuBits(21));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 304, (*ctx).GetFpuBits(20));
        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 0));
        // A zero first word in the main object skips the whole body: control falls to L_0033a4a8,
        // which only restores the saved registers. The test is taken before register 19 receives
        // register 5 on the next line, but that copy runs on both paths, so register 19 holds the
        // second object from here on.
        var branchCond_0 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(19, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // Inside the body, register 2 is set to 0x00510000, and adding 0xFFFFA684 wraps to address
        // 0x0050A684. The word there becomes the first argument of sub_00255750, and the
        // sign-extended halfword at main object + 1156 becomes the second.
        if (!branchCond_0)
        {
            (*ctx).SetS32(2, 0x51 << 16);
            (*ctx).SetS32(5, (int)unchecked((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(20) + 1156)));
            (*ctx).SetU64(31, 0x339d3cul);
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0xFFFFA684u));
            // Register 31 is set just above to the address after this call, as a MIPS
            // jump-and-link would leave it. The result comes back in register 2 and is kept in
            // register 18, which survives later calls by convention.
            sub_00255750(ctx, ram);
            (*ctx).SetU64(18, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            var branchCond_1 = (*ctx).GetU64(18) == (*ctx).GetU64(0);
            // A zero result clears the word at main object + 4 and leaves through L_0033a4a8,
            // skipping everything else.
            if (branchCond_1)
            {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + 4, (*ctx).GetU32(0));
                goto L_0033a4a8;
            }
            (*ctx).SetU64(31, 0x339d50ul);
            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // sub_002535B0 receives the companion object from register 18. A nonzero answer goes
            // to L_00339d68, with register 3 already loaded from the word at companion + 80; that
            // word is used there as a table of call entries.
            sub_002535B0(ctx, ram);
            var branchCond_2 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
            if (branchCond_2)
            {
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 80));
                goto L_00339d68;
            }
            // The condition is constant true, so the store runs and the goto always follows it. A
            // zero answer from sub_002535B0 therefore also clears the word at main object + 4 and
            // leaves. L_00339d68 is reached only from the goto in the nonzero branch.
            var branchCond_3 = 1 != 0;
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20) + 4, (*ctx).GetU32(0));
            if (branchCond_3) { goto L_0033a4a8; }
        L_00339d68:
            (*ctx).SetS32(4, (int)unchecked((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 176)));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 180));
            // Every table call here follows one pattern. The signed halfword at table + n is added
            // to the object pointer to form register 4, and the word at table + n + 4 is the
            // target handed to RuntimeDispatcher.CallIndirect. In this call n is 176 and the table
            // comes from companion + 80.
            var tgt_1 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x339d70ul);
            (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
            // The target is captured in tgt_1 before register 4 is rebuilt on the line above. A
            // negative halfword moves register 4 below the object's address.
            RuntimeDispatcher.CallIndirect(tgt_1, ctx, ram);
            (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // A nonzero result goes to L_00339daC, where the result is used as an object whose
            // first word is its table. A zero result takes the fallback below, which works from
            // the companion object in register 18 alone.
            var branchCond_4 = (*ctx).GetU64(17) != (*ctx).GetU64(0);
            if (branchCond_4)
            {
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                goto L_00339daC;
            }
            (*ctx).SetS32(16, (*ctx).GetS32(29) + 48);
            (*ctx).SetS32(17, (*ctx).GetS32(29) + 32);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x339d90ul);
            (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // In the fallback, sub_00253ED0 receives the stack buffer sp+48 and the companion
            // object. sub_00248A48 then receives sp+32 and sp+48, and the 12 bytes at sp+32 are
            // read right after it.
            sub_00253ED0(ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x339d9cul);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00248A48(ctx, ram);
            // LoadDoubleLeft at sp+39 and LoadDoubleRight at sp+32 together load the 8 bytes at
            // sp+32..39 into register 2 regardless of alignment, and the word at sp+40 follows.
            // The StoreDouble pair and the word store then copy these 12 bytes to sp+16..27, which
            // L_00339dd4 reads as three floats.
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 39);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 32);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 40));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 23);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 16);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 24, (*ctx).GetU32(3));
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x339dc0ul);
            (*ctx).SetS32(5, 2);
            // Register 4 still holds sp+48 here, and register 5 is set to 2 just above.
            sub_00248BE0(ctx, ram);
            (*ctx).SetS32(16, (*ctx).GetS32(29) + 64);
            (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x339dd0ul);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // The same sequence runs a second time with the buffer at sp+64. sub_00248A48 again
            // receives sp+32 first, but this time the 12 bytes read back are copied to sp+0..11
            // instead of sp+16.
            sub_00253ED0(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x339ddcul);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_00248A48(ctx, ram);
            (*ctx).SetS32(5, 2);
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 39);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 32);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 40));
            // This copy fills sp+0..11. The only word near it that this routine reads back later
            // is sp+12, written below.
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 7);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8, (*ctx).GetU32(3));
            (*ctx).SetU64(31, 0x339e00ul);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // After this call, the fallback stores the bit pattern 0x40000000, the
            // single-precision value 2.0, at sp+12, which L_00339dd4 reads as its scale input.
            // Register 5 is set to sp+32, the same value the other path carries into the join.
            sub_00248BE0(ctx, ram);
            (*ctx).SetS32(1, 0x40 << 24);
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            var branchCond_5 = 1 != 0;
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12, (*ctx).GetFpuBits(0));
            // The constant condition makes this goto unconditional, so L_00339daC is reached only
            // from the nonzero branch above.
            if (branchCond_5) { goto L_00339dd4; }
        L_00339daC:
            (*ctx).SetS32(16, (*ctx).GetS32(29) + 32);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, (int)unchecked((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 448)));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 452));
            // Here register 3 holds the word at register 17, used as the table. Entry 448/452 is
            // called with register 4 = sp+32 (kept in register 16) and register 5 = register 17
            // plus the halfword. sp+32 is then read right after the call by the same 12-byte copy
            // to sp+16..27 that the fallback uses.
            var tgt_2 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x339e2cul);
            (*ctx).SetS32(5, (*ctx).GetS32(17) + (*ctx).GetS32(5));
            RuntimeDispatcher.CallIndirect(tgt_2, ctx, ram);
            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 39);
            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 32);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 40));
            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 23);
            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 16);
            // A second table call follows. Its table is the word at register 17 + 24 and it uses
            // entry 40/44, with register 4 = register 17 + 4 plus the halfword, register 5 = the
            // stack pointer itself and register 6 = register 17 + 4. On this path the routine does
            // not write sp+12 before L_00339dd4 reads it.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 24, (*ctx).GetU32(3));
            (*ctx).SetS32(6, (*ctx).GetS32(17) + 4);
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 24));
            (*ctx).SetS32(4, (int)unchecked((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 40)));
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 44));
            var tgt_3 = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 0x339e60ul);
            (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
            // After this call register 5 is reset to sp+32, so both paths enter L_00339dd4 with
            // the same register 5, which sub_00402E40 receives there.
            RuntimeDispatcher.CallIndirect(tgt_3, ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        L_00339dd4:
            (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 12));
            (*ctx).SetS32(1, 0x40 << 24);
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[1], (*ctx).F[0]);
            // The float at sp+12 is clamped from below. CompareLt sets the condition when the
            // value is less than 2.0 (bits 0x40000000), and the conditional move then replaces it
            // with 2.0. So 1.0 becomes 2.0, while 3.0 stays 3.0.
            if ((*ctx).Cop1Condition) { (*ctx).SetFpuBits(1, (*ctx).GetFpuBits(0)); }
            (*ctx).SetS32(1, 0x3f << 24);
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            (*ctx).SetS32(18, (*ctx).GetS32(20) + 304);
            (*ctx).SetS32(1, 0x4170 << 16);
            (*ctx).SetFpuBits(2, (*ctx).GetU32(1));
            (*ctx).SetS32(6, (*ctx).GetS32(29) + 16);
            (*ctx).F[0] = Ps2Float.Mul((*ctx).F[1], (*ctx).F[0]);
            (*ctx).SetS32(1, 0x40f0 << 16);
            (*ctx).SetFpuBits(5, (*ctx).GetU32(1));
            (*ctx).SetFpuBits(4, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16));
            (*ctx).SetS32(7, (*ctx).GetS32(29) + 80);
            (*ctx).SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 20));
            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            (*ctx).F[2] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[2]);
            (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 24));
            (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[5]);
            (*ctx).SetS32(1, 0x3f80 << 16);
            (*ctx).SetFpuBits(21, (*ctx).GetU32(1));
            (*ctx).SetFpuBits(20, (*ctx).GetU32(0));
            (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[2]);
            // The clamped value h is halved (0x3F000000 is 0.5), then scaled by 15.0 (0x41700000)
            // into F2 and by 7.5 (0x40F00000) into F0. The three floats at sp+16..27 become sp+32
            // = x − F0, sp+36 = y − F2 and sp+40 = z + F2. For h = 4.0 that gives x − 15, y − 30
            // and z + 30. F21 and F20 become 1.0 and 0.0, and sp+80..88 receives (0, 0, 1).
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 88, (*ctx).GetFpuBits(21));
            (*ctx).F[4] = Ps2Float.Sub((*ctx).F[4], (*ctx).F[0]);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 84, (*ctx).GetFpuBits(20));
            (*ctx).F[3] = Ps2Float.Sub((*ctx).F[3], (*ctx).F[2]);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 80, (*ctx).GetFpuBits(20));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 40, (*ctx).GetFpuBits(1));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetFpuBits(4));
            (*ctx).SetU64(31, 0x339ef8ul);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 36, (*ctx).GetFpuBits(3));
            // sub_00402E40 receives register 4 = main object + 304, register 5 = sp+32, register 6
            // = sp+16 and register 7 = sp+80. Register 18 now holds main object + 304 for the
            // later calls, no longer the companion object.
            sub_00402E40(ctx, ram);
            (*ctx).SetS32(16, (*ctx).GetS32(29) + 96);
            (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x339f08ul);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // sub_0034DDB8 receives sp+96 and the main object. Each of the four floats at sp+96,
            // +100, +104 and +108 is then passed in F12 with the main object in register 4, and
            // its result in F0 is written back over that same slot.
            sub_0034DDB8(ctx, ram);
            (*ctx).SetFpuBits(12, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 96));
            (*ctx).SetU64(31, 0x339f14ul);
            (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            sub_0034DE68(ctx, ram);
            (*ctx).SetFpuBits(12, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 104));
            (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x339f24ul);
            // Each write-back of F0 comes before the next call, because that call returns its own
            // result in F0; the next argument is already loaded in F12. Slots 96 and 104 go
            // through sub_0034DE68, and slots 100 and 108 go through sub_0034DEB8.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 96, (*ctx).GetFpuBits(0));
            sub_0034DE68(ctx, ram);
            (*ctx).SetFpuBits(12, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 100));
            (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x339f34ul);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 104, (*ctx).GetFpuBits(0));
            sub_0034DEB8(ctx, ram);
            (*ctx).SetFpuBits(12, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 108));
            (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x339f44ul);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 100, (*ctx).GetFpuBits(0));
            sub_0034DEB8(ctx, ram);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 108, (*ctx).GetFpuBits(0));
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x339f54ul);
            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // sub_00402E88 receives main object + 304 and the four converted floats at sp+96.
            sub_00402E88(ctx, ram);
            (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 276));
            (*ctx).SetS32(1, 0x3e80 << 16);
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[1], (*ctx).F[0]);
            var branchCond_6 = (*ctx).Cop1Condition;
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 288));
            // If the float at main object + 276 is below 0.25 (0x3E800000), the routine leaves.
            // Register 16 is restored from sp+288 before the jump because L_0033a4ac skips that
            // restore.
            if (branchCond_6) { goto L_0033a4ac; }
            (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 108));
            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 104));
            (*ctx).SetS32(2, 0x4a << 16 | 0);
            (*ctx).SetS32(1, 0x3b12 << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (18725 & 0xFFFFu));
            (*ctx).SetFpuBits(2, (*ctx).GetU32(1));
            (*ctx).SetS32(3, 0x4a << 16 | 0);
            (*ctx).SetS32(1, 0x3acc << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (52429 & 0xFFFFu));
            (*ctx).SetFpuBits(3, (*ctx).GetU32(1));
            (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            (*ctx).F[1] = Ps2Float.Sub((*ctx).F[1], (*ctx).F[2]);
            (*ctx).SetS32(18, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0xFFFFFE38u));
            (*ctx).F[0] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[3]);
            (*ctx).SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0xFFFFFE3Cu));
            // Otherwise, constants are subtracted in place from sp+108 and sp+104. Registers 18
            // and 17 are loaded with the words at 0x0049FE38 and 0x0049FE3C (0x004A0000 plus the
            // sign-extended offsets), and both are tested for zero after the next calls.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 108, (*ctx).GetFpuBits(1));
            (*ctx).SetU64(31, 0x339fc0ul);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 104, (*ctx).GetFpuBits(0));
            // sub_00402F90 receives main object + 304 and the second object in register 5.
            sub_00402F90(ctx, ram);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 96));
            (*ctx).SetFpuBits(14, (*ctx).GetFpuBits(21));
            (*ctx).SetFpuBits(12, (*ctx).GetFpuBits(20));
            (*ctx).SetFpuBits(15, (*ctx).GetFpuBits(14));
            (*ctx).SetS32(4, (int)unchecked((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 584)));
            (*ctx).SetFpuBits(16, (*ctx).GetFpuBits(14));
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 588));
            (*ctx).SetFpuBits(13, (*ctx).GetFpuBits(12));
            var tgt_4 = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 0x339fe8ul);
            (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
            // This is a table call on the second object: its table is the word at register 19 + 96
            // and it uses entry 584/588. F12..F16 carry 0.0, 0.0, 1.0, 1.0 and 1.0, copied from
            // F20 and F21.
            RuntimeDispatcher.CallIndirect(tgt_4, ctx, ram);
            (*ctx).SetS32(2, 0x5b << 16);
            (*ctx).SetS32(5, 1);
            (*ctx).SetS32(22, (*ctx).GetS32(2) + -30304);
            (*ctx).SetU64(31, 0x339ffcul);
            (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0));
            // Register 22 is set to 0x005B0000 − 30304 = 0x005A89A0 and passed with 1 to
            // sub_004641E0. It is used again at L_00339ff4, so it is kept in a register preserved
            // across calls.
            sub_004641E0(ctx, ram);
            (*ctx).SetS32(2, 0x51 << 16);
            (*ctx).SetS32(21, (*ctx).GetS32(2) + 19760);
            (*ctx).SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 376));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 28));
            var branchCond_7 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            // Register 21 becomes 0x00510000 + 19760 = 0x00514D30, and register 16 becomes the
            // word at its offset 376. When the word at register 16 + 28 is zero, the three calls
            // below are skipped. Otherwise sub_003176B8 runs, then sub_0031DF00 with the word at
            // register 16 + 8 and 0, then sub_001872E8 with the word at register 16 + 28 and the
            // second object.
            if (branchCond_7)
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 376));
                goto L_00339ff4;
            }
            (*ctx).SetU64(31, 0x33a01cul);
            sub_003176B8(ctx, ram);
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 8));
            (*ctx).SetU64(31, 0x33a028ul);
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_0031DF00(ctx, ram);
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 28));
            (*ctx).SetU64(31, 0x33a034ul);
            (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            // Both paths load the word at register 21 + 376 into register 2 before L_00339ff4,
            // because it is read there and register 2 is not preserved across calls by convention.
            sub_001872E8(ctx, ram);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(21) + 376));
        L_00339ff4:
            (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0));
            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 36));
            (*ctx).SetU64(5, (*ctx).GetU64(5) ^ 0x2ul);
            (*ctx).SetU64(31, 0x33a04cul);
            (*ctx).SetU64(5, ((*ctx).GetU64(5) < 0x1ul ? 1UL : 0UL));
            // The second argument is 1 when the word at register 2 + 36 equals 2, and 0 otherwise.
            // XOR with 2 gives zero only for 2, and the unsigned test below 1 turns that zero into
            // 1. For a word of 2 the flag is 1; for 3 it is 0.
            sub_004641E0(ctx, ram);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 96));
            (*ctx).SetS32(4, (int)unchecked((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 248)));
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 252));
            var tgt_5 = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 0x33a060ul);
            (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
            // This calls entry 248/252 of the second object's table, with register 4 = the second
            // object plus the halfword.
            RuntimeDispatcher.CallIndirect(tgt_5, ctx, ram);
            var branchCond_8 = (*ctx).GetU64(17) == (*ctx).GetU64(0);
            (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            // If register 17 (the word from 0x0049FE3C) is nonzero, entry 16/20 of the table at
            // register 17 + 156 is called with register 5 = the second object, and register 18 is
            // never tested. Register 18 is tried the same way only when register 17 is zero. When
            // both are zero, no call is made. Every way through loads the word at main object +
            // 1160 into register 2.
            if (!branchCond_8)
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 156));
                (*ctx).SetS32(4, (int)unchecked((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 16)));
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20));
                var tgt_6 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 0x33a07cul);
                (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(tgt_6, ctx, ram);
                var branchCond_9 = 1 != 0;
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 1160));
                if (branchCond_9) { goto L_0033a0a4; }
            }
            if ((*ctx).GetU64(18) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 1160));
            }
            else
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 156));
                (*ctx).SetS32(4, (int)unchecked((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 16)));
                (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20));
                var tgt_7 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, 0x33a0a0ul);
                (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(tgt_7, ctx, ram);
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 1160));
            }
        L_0033a0a4:
            var branchCond_10 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 288));
            // The eight words at main object + 1160 through + 1188 must all be nonzero to go on;
            // the first zero ends the routine. Registers 16 and 17 are restored before their tests
            // on both paths. When all tests pass, both registers are reused and then restored
            // again through L_0033a4a8.
            if (branchCond_10) { goto L_0033a4ac; }
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 1164));
            var branchCond_11 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 272));
            if (branchCond_11) { goto L_0033a4b0; }
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 1168));
            // The tests for + 1168 through + 1188 each restore register 18 before jumping, since
            // L_0033a4b4 restores only register 19 and above.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 256));
                goto L_0033a4b4;
            }
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 1172));
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 256));
                goto L_0033a4b4;
            }
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 1176));
            // This test uses register 3, so when the chain passes, the word at main object + 1176
            // is still in register 3, and the first object call below starts from it.
            if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
            {
                (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 256));
                goto L_0033a4b4;
            }
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 1180));
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 256));
                goto L_0033a4b4;
            }
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 1184));
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 256));
                goto L_0033a4b4;
            }
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 1188));
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 256));
                goto L_0033a4b4;
            }
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20));
            var branchCond_12 = (*ctx).GetU64(4) != (*ctx).GetU64(0);
            (*ctx).SetU64(7, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // Each of the eight calls chooses its object the same way. It takes the word at field
            // + 20 when that is nonzero. Otherwise, when the word at field + 24 is nonzero, it
            // takes the word at that + 20. Otherwise it uses zero. Register 7 receives the choice,
            // and entry 16/20 of its table (the word at register 7 + 76) is called with register 5
            // = the second object and register 6 = 0.
            if (!branchCond_12)
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 24));
                var branchCond_13 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!branchCond_13)
                {
                    (*ctx).SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20));
                }
            }
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 76));
            (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(17, 0x51 << 16);
            (*ctx).SetS32(4, (int)unchecked((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 16)));
            (*ctx).SetS32(16, 0x51 << 16);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20));
            (*ctx).SetU64(23, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
            var tgt_8 = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 0x33a148ul);
            (*ctx).SetU64(22, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // Registers 16, 17, 22, 23 and 30 all become 0x00510000 here. This block builds
            // registers 7, 8 and 9 from 17, 16 and 9 (+20992, +21000, +21040, giving 0x00515200,
            // 0x00515208 and 0x00515230). Later blocks rebuild them from 23, 22 and 30, which are
            // preserved across calls by convention.
            RuntimeDispatcher.CallIndirect(tgt_8, ctx, ram);
            (*ctx).SetFpuBits(4, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 100));
            (*ctx).SetS32(9, 0x51 << 16);
            (*ctx).SetS32(1, 0x3c36 << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (56174 & 0xFFFFu));
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            (*ctx).SetS32(5, (*ctx).GetS32(29) + 112);
            (*ctx).SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 96));
            (*ctx).SetS32(6, (*ctx).GetS32(29) + 128);
            (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 104));
            (*ctx).F[0] = Ps2Float.Sub((*ctx).F[4], (*ctx).F[0]);
            (*ctx).SetS32(1, 0x3c8c << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (52429 & 0xFFFFu));
            (*ctx).SetFpuBits(5, (*ctx).GetU32(1));
            (*ctx).SetU64(30, (*ctx).GetU64(9) + (*ctx).GetU64(0));
            (*ctx).SetS32(1, 0x3c << 24);
            (*ctx).SetFpuBits(6, (*ctx).GetU32(1));
            (*ctx).SetU64(21, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            (*ctx).SetS32(1, 0x3cc9 << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (9363 & 0xFFFFu));
            (*ctx).SetFpuBits(3, (*ctx).GetU32(1));
            (*ctx).F[2] = Ps2Float.Add((*ctx).F[2], (*ctx).F[5]);
            (*ctx).F[1] = Ps2Float.Sub((*ctx).F[1], (*ctx).F[6]);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 96));
            (*ctx).F[4] = Ps2Float.Add((*ctx).F[4], (*ctx).F[3]);
            // Call the four floats at sp+96, +100, +104 and +108 a, b, c and d. Each block offsets
            // them by constants into two pairs, one at sp+112/116 and one at sp+128/132. For the +
            // 1176 field the pairs are (a + k, b − k) and (c − k, b + k), spanning from a to c at
            // b. Register 21 now points at sp+112 and register 18 at sp+128, and both stay there
            // through every remaining block.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 116, (*ctx).GetFpuBits(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetFpuBits(2));
            (*ctx).SetU64(18, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetFpuBits(1));
            (*ctx).SetS32(7, (*ctx).GetS32(17) + 20992);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 132, (*ctx).GetFpuBits(4));
            (*ctx).SetS32(8, (*ctx).GetS32(16) + 21000);
            (*ctx).SetFpuBits(12, (*ctx).GetU32(0));
            (*ctx).SetS32(9, (*ctx).GetS32(9) + 21040);
            (*ctx).SetS32(4, (int)unchecked((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 408)));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 412));
            var tgt_9 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x33a1dcul);
            (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
            // Entry 408/412 of the second object's table is called with register 5 = sp+112,
            // register 6 = sp+128, registers 7 to 9 as built above and F12 = 0.0. F12 and
            // registers 7 to 9 are set again before every such call, because calls do not preserve
            // them by convention.
            RuntimeDispatcher.CallIndirect(tgt_9, ctx, ram);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 1180));
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20));
            // The same object choice is applied to the field at main object + 1180. Register 2 is
            // reloaded first because the previous call does not preserve it.
            var branchCond_14 = (*ctx).GetU64(4) != (*ctx).GetU64(0);
            (*ctx).SetU64(7, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            if (!branchCond_14)
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 24));
                var branchCond_15 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!branchCond_15)
                {
                    (*ctx).SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20));
                }
            }
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 76));
            (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)unchecked((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16)));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20));
            var tgt_10 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x33a218ul);
            (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(tgt_10, ctx, ram);
            (*ctx).SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 108));
            (*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            (*ctx).SetS32(1, 0x3c5b << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (28088 & 0xFFFFu));
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            (*ctx).SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 96));
            (*ctx).SetS32(7, (*ctx).GetS32(23) + 20992);
            (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 104));
            (*ctx).F[0] = Ps2Float.Sub((*ctx).F[3], (*ctx).F[0]);
            (*ctx).SetS32(1, 0x3c8c << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (52429 & 0xFFFFu));
            (*ctx).SetFpuBits(5, (*ctx).GetU32(1));
            (*ctx).SetS32(8, (*ctx).GetS32(22) + 21000);
            (*ctx).SetS32(1, 0x3c << 24);
            (*ctx).SetFpuBits(6, (*ctx).GetU32(1));
            (*ctx).SetS32(9, (*ctx).GetS32(30) + 21040);
            (*ctx).SetS32(1, 0x3cb6 << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (56174 & 0xFFFFu));
            (*ctx).SetFpuBits(4, (*ctx).GetU32(1));
            (*ctx).F[2] = Ps2Float.Add((*ctx).F[2], (*ctx).F[5]);
            (*ctx).F[1] = Ps2Float.Sub((*ctx).F[1], (*ctx).F[6]);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 96));
            (*ctx).F[3] = Ps2Float.Add((*ctx).F[3], (*ctx).F[4]);
            // For the + 1180 field the pairs are sp+112/116 = (a + k, d − k) and sp+128/132 = (c −
            // k, d + k), spanning from a to c at d.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 116, (*ctx).GetFpuBits(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetFpuBits(2));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetFpuBits(1));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 132, (*ctx).GetFpuBits(3));
            (*ctx).SetFpuBits(12, (*ctx).GetU32(0));
            (*ctx).SetS32(4, (int)unchecked((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 408)));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 412));
            var tgt_11 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x33a29cul);
            (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(tgt_11, ctx, ram);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 1184));
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20));
            // The same object choice is applied to the field at main object + 1184.
            var branchCond_16 = (*ctx).GetU64(4) != (*ctx).GetU64(0);
            (*ctx).SetU64(7, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            if (!branchCond_16)
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 24));
                var branchCond_17 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!branchCond_17)
                {
                    (*ctx).SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20));
                }
            }
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 76));
            (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)unchecked((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16)));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20));
            var tgt_12 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x33a2d8ul);
            (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(tgt_12, ctx, ram);
            (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 96));
            (*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            (*ctx).SetS32(1, 0x3c << 24);
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            (*ctx).SetFpuBits(5, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 100));
            (*ctx).SetS32(7, (*ctx).GetS32(23) + 20992);
            (*ctx).SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 108));
            (*ctx).F[0] = Ps2Float.Sub((*ctx).F[1], (*ctx).F[0]);
            (*ctx).SetS32(1, 0x3c8c << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (52429 & 0xFFFFu));
            (*ctx).SetFpuBits(6, (*ctx).GetU32(1));
            (*ctx).SetS32(8, (*ctx).GetS32(22) + 21000);
            (*ctx).SetS32(1, 0x3cc9 << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (9363 & 0xFFFFu));
            (*ctx).SetFpuBits(3, (*ctx).GetU32(1));
            (*ctx).SetS32(9, (*ctx).GetS32(30) + 21040);
            (*ctx).SetS32(1, 0x3c5b << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (28088 & 0xFFFFu));
            (*ctx).SetFpuBits(4, (*ctx).GetU32(1));
            (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[6]);
            (*ctx).F[5] = Ps2Float.Add((*ctx).F[5], (*ctx).F[3]);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 96));
            (*ctx).F[2] = Ps2Float.Sub((*ctx).F[2], (*ctx).F[4]);
            // For the + 1184 field the pairs are (a − k, b + k) and (a + k, d − k), spanning from
            // b to d at a.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetFpuBits(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetFpuBits(1));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 116, (*ctx).GetFpuBits(5));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 132, (*ctx).GetFpuBits(2));
            (*ctx).SetFpuBits(12, (*ctx).GetU32(0));
            (*ctx).SetS32(4, (int)unchecked((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 408)));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 412));
            var tgt_13 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x33a35cul);
            (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(tgt_13, ctx, ram);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 1188));
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20));
            var branchCond_18 = (*ctx).GetU64(4) != (*ctx).GetU64(0);
            (*ctx).SetU64(7, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            if (!branchCond_18)
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 24));
                var branchCond_19 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!branchCond_19)
                {
                    (*ctx).SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20));
                }
            }
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 76));
            (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)unchecked((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16)));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20));
            var tgt_14 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x33a398ul);
            (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(tgt_14, ctx, ram);
            (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 104));
            (*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            (*ctx).SetS32(1, 0x3c << 24);
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            (*ctx).SetFpuBits(5, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 100));
            (*ctx).SetS32(7, (*ctx).GetS32(23) + 20992);
            (*ctx).SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 108));
            (*ctx).F[0] = Ps2Float.Sub((*ctx).F[1], (*ctx).F[0]);
            (*ctx).SetS32(1, 0x3c8c << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (52429 & 0xFFFFu));
            (*ctx).SetFpuBits(6, (*ctx).GetU32(1));
            (*ctx).SetS32(8, (*ctx).GetS32(22) + 21000);
            (*ctx).SetS32(1, 0x3cc9 << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (9363 & 0xFFFFu));
            (*ctx).SetFpuBits(3, (*ctx).GetU32(1));
            (*ctx).SetS32(9, (*ctx).GetS32(30) + 21040);
            (*ctx).SetS32(1, 0x3c5b << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (28088 & 0xFFFFu));
            (*ctx).SetFpuBits(4, (*ctx).GetU32(1));
            (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[6]);
            (*ctx).F[5] = Ps2Float.Add((*ctx).F[5], (*ctx).F[3]);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 96));
            (*ctx).F[2] = Ps2Float.Sub((*ctx).F[2], (*ctx).F[4]);
            // For the + 1188 field the pairs are (c − k, b + k) and (c + k, d − k), spanning from
            // b to d at c.
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetFpuBits(0));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetFpuBits(1));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 116, (*ctx).GetFpuBits(5));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 132, (*ctx).GetFpuBits(2));
            (*ctx).SetFpuBits(12, (*ctx).GetU32(0));
            (*ctx).SetS32(4, (int)unchecked((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 408)));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 412));
            var tgt_15 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x33a41cul);
            (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(tgt_15, ctx, ram);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 1160));
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20));
            var branchCond_20 = (*ctx).GetU64(4) != (*ctx).GetU64(0);
            (*ctx).SetU64(7, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            if (!branchCond_20)
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 24));
                var branchCond_21 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!branchCond_21)
                {
                    (*ctx).SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20));
                }
            }
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 76));
            (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)unchecked((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16)));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20));
            var tgt_16 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x33a458ul);
            (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(tgt_16, ctx, ram);
            (*ctx).SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 96));
            (*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            (*ctx).SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 100));
            (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            (*ctx).SetS32(1, 0x3c << 24);
            (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
            (*ctx).SetS32(7, (*ctx).GetS32(23) + 20992);
            (*ctx).SetS32(1, 0x3c36 << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (56174 & 0xFFFFu));
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            (*ctx).SetS32(8, (*ctx).GetS32(22) + 21000);
            (*ctx).SetS32(1, 0x3c8c << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (52429 & 0xFFFFu));
            (*ctx).SetFpuBits(5, (*ctx).GetU32(1));
            (*ctx).F[1] = Ps2Float.Sub((*ctx).F[2], (*ctx).F[1]);
            (*ctx).SetS32(1, 0x3cc9 << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (9363 & 0xFFFFu));
            (*ctx).SetFpuBits(4, (*ctx).GetU32(1));
            (*ctx).F[0] = Ps2Float.Sub((*ctx).F[3], (*ctx).F[0]);
            (*ctx).F[2] = Ps2Float.Add((*ctx).F[2], (*ctx).F[5]);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 96));
            (*ctx).F[3] = Ps2Float.Add((*ctx).F[3], (*ctx).F[4]);
            // From the + 1160 field on, each pair brackets one point. Here sp+112/116 = (a − k, b
            // − k) and sp+128/132 = (a + k, b + k), around (a, b).
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetFpuBits(1));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 116, (*ctx).GetFpuBits(0));
            (*ctx).SetS32(9, (*ctx).GetS32(30) + 21040);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetFpuBits(2));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 132, (*ctx).GetFpuBits(3));
            (*ctx).SetFpuBits(12, (*ctx).GetU32(0));
            (*ctx).SetS32(4, (int)unchecked((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 408)));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 412));
            var tgt_17 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x33a4d8ul);
            (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(tgt_17, ctx, ram);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 1164));
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20));
            var branchCond_22 = (*ctx).GetU64(4) != (*ctx).GetU64(0);
            (*ctx).SetU64(7, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            if (!branchCond_22)
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 24));
                var branchCond_23 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!branchCond_23)
                {
                    (*ctx).SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20));
                }
            }
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 76));
            (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)unchecked((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16)));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20));
            var tgt_18 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x33a514ul);
            (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(tgt_18, ctx, ram);
            (*ctx).SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 104));
            (*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            (*ctx).SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 100));
            (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            (*ctx).SetS32(1, 0x3c << 24);
            (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
            (*ctx).SetS32(7, (*ctx).GetS32(23) + 20992);
            (*ctx).SetS32(1, 0x3c36 << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (56174 & 0xFFFFu));
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            (*ctx).SetS32(8, (*ctx).GetS32(22) + 21000);
            (*ctx).SetS32(1, 0x3c8c << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (52429 & 0xFFFFu));
            (*ctx).SetFpuBits(5, (*ctx).GetU32(1));
            (*ctx).F[1] = Ps2Float.Sub((*ctx).F[2], (*ctx).F[1]);
            (*ctx).SetS32(1, 0x3cc9 << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (9363 & 0xFFFFu));
            (*ctx).SetFpuBits(4, (*ctx).GetU32(1));
            (*ctx).F[0] = Ps2Float.Sub((*ctx).F[3], (*ctx).F[0]);
            (*ctx).F[2] = Ps2Float.Add((*ctx).F[2], (*ctx).F[5]);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 96));
            (*ctx).F[3] = Ps2Float.Add((*ctx).F[3], (*ctx).F[4]);
            // For the + 1164 field the pairs bracket (c, b): (c − k, b − k) and (c + k, b + k).
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetFpuBits(1));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 116, (*ctx).GetFpuBits(0));
            (*ctx).SetS32(9, (*ctx).GetS32(30) + 21040);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetFpuBits(2));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 132, (*ctx).GetFpuBits(3));
            (*ctx).SetFpuBits(12, (*ctx).GetU32(0));
            (*ctx).SetS32(4, (int)unchecked((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 408)));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 412));
            var tgt_19 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x33a594ul);
            (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(tgt_19, ctx, ram);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 1168));
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20));
            var branchCond_24 = (*ctx).GetU64(4) != (*ctx).GetU64(0);
            (*ctx).SetU64(7, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            if (!branchCond_24)
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 24));
                var branchCond_25 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!branchCond_25)
                {
                    (*ctx).SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20));
                }
            }
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 76));
            (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)unchecked((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16)));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20));
            var tgt_20 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x33a5d0ul);
            (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(tgt_20, ctx, ram);
            (*ctx).SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 96));
            (*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            (*ctx).SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 108));
            (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            (*ctx).SetS32(1, 0x3c << 24);
            (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
            (*ctx).SetS32(7, (*ctx).GetS32(23) + 20992);
            (*ctx).SetS32(1, 0x3c5b << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (28088 & 0xFFFFu));
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            (*ctx).SetS32(8, (*ctx).GetS32(22) + 21000);
            (*ctx).SetS32(1, 0x3c8c << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (52429 & 0xFFFFu));
            (*ctx).SetFpuBits(5, (*ctx).GetU32(1));
            (*ctx).F[1] = Ps2Float.Sub((*ctx).F[2], (*ctx).F[1]);
            (*ctx).SetS32(1, 0x3cb6 << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (56174 & 0xFFFFu));
            (*ctx).SetFpuBits(4, (*ctx).GetU32(1));
            (*ctx).F[0] = Ps2Float.Sub((*ctx).F[3], (*ctx).F[0]);
            (*ctx).F[2] = Ps2Float.Add((*ctx).F[2], (*ctx).F[5]);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 96));
            (*ctx).F[3] = Ps2Float.Add((*ctx).F[3], (*ctx).F[4]);
            // For the + 1168 field the pairs bracket (a, d): (a − k, d − k) and (a + k, d + k).
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetFpuBits(1));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 116, (*ctx).GetFpuBits(0));
            (*ctx).SetS32(9, (*ctx).GetS32(30) + 21040);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetFpuBits(2));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 132, (*ctx).GetFpuBits(3));
            (*ctx).SetFpuBits(12, (*ctx).GetU32(0));
            (*ctx).SetS32(4, (int)unchecked((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 408)));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 412));
            var tgt_21 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x33a650ul);
            (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(tgt_21, ctx, ram);
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 1172));
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20));
            var branchCond_26 = (*ctx).GetU64(4) != (*ctx).GetU64(0);
            (*ctx).SetU64(7, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            if (!branchCond_26)
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 24));
                var branchCond_27 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!branchCond_27)
                {
                    (*ctx).SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20));
                }
            }
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7) + 76));
            (*ctx).SetU64(5, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(4, (int)unchecked((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 16)));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 20));
            var tgt_22 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x33a68cul);
            (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(tgt_22, ctx, ram);
            (*ctx).SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 104));
            (*ctx).SetU64(5, (*ctx).GetU64(21) + (*ctx).GetU64(0));
            (*ctx).SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 108));
            (*ctx).SetU64(6, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            (*ctx).SetS32(1, 0x3c << 24);
            (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
            (*ctx).SetS32(7, (*ctx).GetS32(23) + 20992);
            (*ctx).SetS32(1, 0x3c5b << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (28088 & 0xFFFFu));
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            (*ctx).SetS32(8, (*ctx).GetS32(22) + 21000);
            (*ctx).SetS32(1, 0x3c8c << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (52429 & 0xFFFFu));
            (*ctx).SetFpuBits(5, (*ctx).GetU32(1));
            (*ctx).F[1] = Ps2Float.Sub((*ctx).F[2], (*ctx).F[1]);
            (*ctx).SetS32(1, 0x3cb6 << 16);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (56174 & 0xFFFFu));
            (*ctx).SetFpuBits(4, (*ctx).GetU32(1));
            (*ctx).F[0] = Ps2Float.Sub((*ctx).F[3], (*ctx).F[0]);
            (*ctx).F[2] = Ps2Float.Add((*ctx).F[2], (*ctx).F[5]);
            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 96));
            (*ctx).F[3] = Ps2Float.Add((*ctx).F[3], (*ctx).F[4]);
            // For the + 1172 field the pairs bracket (c, d): (c − k, d − k) and (c + k, d + k).
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 112, (*ctx).GetFpuBits(1));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 116, (*ctx).GetFpuBits(0));
            (*ctx).SetS32(9, (*ctx).GetS32(30) + 21040);
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 128, (*ctx).GetFpuBits(2));
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 132, (*ctx).GetFpuBits(3));
            (*ctx).SetFpuBits(12, (*ctx).GetU32(0));
            (*ctx).SetS32(4, (int)unchecked((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 408)));
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 412));
            var tgt_23 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x33a70cul);
            (*ctx).SetS32(4, (*ctx).GetS32(19) + (*ctx).GetS32(4));
            // After this last call to entry 408, control falls out of the body into the full
            // restore at L_0033a4a8.
            RuntimeDispatcher.CallIndirect(tgt_23, ctx, ram);
        }
    // Each label restores one more saved register than the label below it. Early exits that have
    // already restored some registers jump further down, so no register is skipped or read from
    // the frame twice on one path.
    L_0033a4a8:
        (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 288));
    L_0033a4ac:
        (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 272));
    L_0033a4b0:
        (*ctx).SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 256));
    // The remaining registers and FPU registers 20 and 21 are restored from their frame offsets,
    // and then the 320-byte frame is popped. The pop must come after these reads, because they are
    // addressed from register 29.
    L_0033a4b4:
        (*ctx).SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 240));
        (*ctx).SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 224));
        (*ctx).SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 208));
        (*ctx).SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 192));
        (*ctx).SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176));
        (*ctx).SetVec(30, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160));
        (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 144));
        (*ctx).SetFpuBits(21, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 312));
        (*ctx).SetFpuBits(20, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 304));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 320);
        // Control goes back through RuntimeDispatcher.OnReturn with register 31 as reloaded from
        // sp+144, which is the caller's return address saved at entry.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}

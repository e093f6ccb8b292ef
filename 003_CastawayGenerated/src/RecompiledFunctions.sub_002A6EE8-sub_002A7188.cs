using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// The frame is 176 bytes. $s0 to $s7 and $fp are stored as 128-bit values at $sp+32 to
    /// $sp+160, and $ra is stored as 64 bits at $sp+16; all are read back from the same slots
    /// before returning. $s1 holds the object from $a0 throughout, and the words at $sp+0, +4, +8
    /// and +12 hold values that must outlive the calls.
    /// </summary>
    public static unsafe void sub_002A6EE8(CpuContext* ctx, byte* ram)
    {
        // Check labels/vtables first
        if (RuntimeDispatcher.CheckEntry(0x2A6EE8, ctx, ram)) return;
        // 002a6ee8: addiu       $sp, $sp, -0xb0
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -176);
        (*ctx).SetS32(2, 5046272);
        // 002a6ef0: sq          $s1, 0x90($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(17));
        (*ctx).SetS32(3, 5046272);
        // 002a6ef8: addu        $s1, $a0, $zero
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 002a6efc: sq          $s0, 0xa0($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(16));
        // 002a6f00: sq          $s2, 0x80($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(18));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + -7176);
        // 002a6f08: sq          $s3, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(19));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -7224);
        // 002a6f10: sq          $s4, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(20));
        // 002a6f14: addu        $s0, $a1, $zero
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // 002a6f18: sq          $s5, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(21));
        // 002a6f1c: sq          $s6, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(22));
        // 002a6f20: sq          $s7, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(23));
        // 002a6f24: sq          $fp, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(30));
        // 002a6f28: sd          $ra, 0x10($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31));
        // 002a6f2c: sw          $v1, 0x84($s1)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 132u, (*ctx).GetU32(3));
        // 002a6f30: jal         0x002800f0
        (*ctx).SetU64(31, 2780984ul);
        // 002a6f34: sw          $v0, 0x118($s1)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 280u, (*ctx).GetU32(2));
        // The store to $s1+280 is listed after the jal but runs before the call, because MIPS
        // executes the branch delay slot first. $ra was set to 2780984, which is the jal at
        // 0x2A6F30 plus 8.
        sub_002800F0(ctx, ram);
        (*ctx).SetS32(6, 5046272);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(6, (*ctx).GetS32(6) + -16320);
        (*ctx).SetU64(31, 2781004ul);
        (*ctx).SetS32(5, (*ctx).GetS32(17) + 128);
        // The $v0 result of sub_002800F0 becomes $a0 here, with $a1 = $s1+128 and $a2 formed as
        // 5046272 − 16320.
        sub_002803B0(ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 416u));
        (*ctx).SetS32(2, 5);
        // The word at $s1+416 is compared with 5, and sub_002BDB98 is called with the object only
        // when they differ. Both paths then load the word at $s1+0, which decides whether the
        // block of calls below runs.
        if ((*ctx).GetU64(3) == (*ctx).GetU64(2))
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
        }
        else
        {
            (*ctx).SetU64(31, 2781028ul);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_002BDB98(ctx, ram);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
        }
        // A zero word at $s1+0 goes straight to loading the slot at $s1+292. Otherwise the calls
        // below run in a fixed order, and that same slot is loaded at their end.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 292u));
        }
        else
        {
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u));
            (*ctx).SetU64(31, 2781052ul);
            (*ctx).SetS32(5, (*ctx).GetS32(17) + 40);
            // Each of these three calls takes a pointer from the object's words at +4, +8 and +12
            // as $a0, and the address of an embedded area at $s1+40, +56 and +72 as $a1.
            sub_0027B450(ctx, ram);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 8u));
            (*ctx).SetU64(31, 2781064ul);
            (*ctx).SetS32(5, (*ctx).GetS32(17) + 56);
            sub_0027B820(ctx, ram);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 12u));
            (*ctx).SetU64(31, 2781076ul);
            (*ctx).SetS32(5, (*ctx).GetS32(17) + 72);
            sub_0027BB08(ctx, ram);
            (*ctx).SetS32(3, (*ctx).GetS32(17) + 88);
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8u));
            // $a0 starts at 0 and becomes 1 when the word at $s1+96 is nonzero or, failing that,
            // the word at $s1+88 is nonzero. The second word is read only when the first is zero.
            bool branch0 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            if (!branch0)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 88u));
            }
            if (branch0 || (*ctx).GetU64(2) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, 1);
            }
            // With $a0 = 1, sub_002807D8 gets the pointer at $s1+16 in $a0 and $s1+88 in $a1,
            // copied from $v1 above. When both words are zero the call is skipped.
            bool branch1 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            (*ctx).SetS32(3, (*ctx).GetS32(17) + 104);
            if (!branch1)
            {
                (*ctx).SetU64(31, 2781128ul);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 16u));
                // $v1 is reloaded with $s1+104 after the call because the callee may change it,
                // and the next test reads through $v1.
                sub_002807D8(ctx, ram);
                (*ctx).SetS32(3, (*ctx).GetS32(17) + 104);
            }
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 8u));
            // The same two-word test repeats for $s1+112 and then $s1+104. $a0 was cleared first
            // so the outcome of the earlier test does not carry over.
            bool branch2 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            if (!branch2)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 104u));
            }
            if (branch2 || (*ctx).GetU64(2) != (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, 1);
            }
            // When that test set $a0, sub_0027C518 receives the pointer at $s1+20 in $a0 and
            // $s1+104 in $a1.
            if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 24u));
            }
            else
            {
                (*ctx).SetU64(31, 2781180ul);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 20u));
                sub_0027C518(ctx, ram);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 24u));
            }
            // The pointers at $s1+24, +28, +32 and +36 are checked in turn. A nonzero pointer is
            // passed as $a0, with the word at $s1+124 as $a1, to sub_00280B68, sub_0027A488,
            // sub_0027A7C8 and sub_0027B058 respectively. A zero pointer skips only its own call.
            if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 28u));
            }
            else
            {
                (*ctx).SetU64(31, 2781200ul);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 124u));
                sub_00280B68(ctx, ram);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 28u));
            }
            if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 32u));
            }
            else
            {
                (*ctx).SetU64(31, 2781220ul);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 124u));
                sub_0027A488(ctx, ram);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 32u));
            }
            if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 36u));
            }
            else
            {
                (*ctx).SetU64(31, 2781240ul);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 124u));
                sub_0027A7C8(ctx, ram);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 36u));
            }
            // Both outcomes of this last check end with the slot at $s1+292 in $a2, ready for the
            // test below.
            if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 292u));
            }
            else
            {
                (*ctx).SetU64(31, 2781260ul);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 124u));
                sub_0027B058(ctx, ram);
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 292u));
            }
        }
        // A nonzero slot at $s1+292 is used as a pointer p. The word at p+8 points to a record
        // whose signed 16-bit value at +8 is added to p to form $a0, and whose word at +12 is the
        // code address called with $a1 = 3.
        bool branch3 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
        (*ctx).SetS32(5, 3);
        if (!branch3)
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 8u));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 8u));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 12u));
            // Worked example: with p = 4096 and a stored 16-bit value of 0xFFF0, sign extension
            // gives −16, so the call receives $a0 = 4080.
            uint call_ra_7064 = (*ctx).GetU32(3);
            (*ctx).SetU64(31, 2781292ul);
            (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(call_ra_7064, ctx, ram);
        }
        (*ctx).SetU64(16, (*ctx).GetU64(16) & 1ul);
        (*ctx).SetS32(2, (*ctx).GetS32(17) + 188);
        // Only bit 0 of the second argument is kept. It is stored at $sp+0 because $s0 is reused
        // below as a loop pointer, and it is read back near the end to decide whether sub_003C0480
        // runs.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(16));
        (*ctx).SetS32(3, (*ctx).GetS32(17) + 184);
        // The slot at $s1+292 is cleared whether or not the indirect call ran.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 292u, (*ctx).GetU32(0));
        (*ctx).SetS32(18, (*ctx).GetS32(17) + 336);
        // $sp+12, +8 and +4 receive $s1+188, +184 and +180 for the calls at the end, because $s2
        // to $s7 and $fp are all given other object addresses here.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12u, (*ctx).GetU32(2));
        (*ctx).SetS32(19, (*ctx).GetS32(17) + 332);
        (*ctx).SetS32(2, (*ctx).GetS32(17) + 180);
        (*ctx).SetS32(20, (*ctx).GetS32(17) + 304);
        (*ctx).SetS32(23, (*ctx).GetS32(17) + 136);
        (*ctx).SetS32(21, 5046272);
        (*ctx).SetS32(22, (*ctx).GetS32(17) + 196);
        (*ctx).SetS32(30, (*ctx).GetS32(17) + 192);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetU32(3));
        bool branch4 = (*ctx).GetU64(18) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(2));
        if (!branch4)
        {
            (*ctx).SetS32(16, (*ctx).GetS32(17) + 368);
            bool branch5 = (*ctx).GetU64(18) == (*ctx).GetU64(16);
            (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            if (!branch5)
            {
                (*ctx).SetS32(16, (*ctx).GetS32(16) + -4);
                bool branch6;
                // The loop walks down from $s1+364 to $s1+336 in steps of 4, calling sub_00261698
                // with $a1 = 0 each time. The exit test uses the address just passed, so $s1+336
                // itself is included, which gives 8 calls: (364 − 336) / 4 + 1.
                do
                {
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 2781388ul);
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    sub_00261698(ctx, ram);
                    branch6 = !((*ctx).GetU64(18) == (*ctx).GetU64(16));
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + -4);
                } while (branch6);
            }
        }
        (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 2781412ul);
        (*ctx).SetS32(5, 2);
        // After the loop, sub_00261698 is called with $a1 = 2 on $s1+332, and then sub_0027CA60 is
        // called with $a1 = 2 on $s1+304.
        sub_00261698(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 2781424ul);
        (*ctx).SetS32(5, 2);
        sub_0027CA60(ctx, ram);
        (*ctx).SetS32(2, (*ctx).GetS32(21) + -6512);
        (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0));
        // $s7 is $s1+136, so this store replaces the word at $s1+280, written at entry, with
        // 5046272 − 6512.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(23) + 144u, (*ctx).GetU32(2));
        (*ctx).SetU64(31, 2781444ul);
        (*ctx).SetS32(5, 2);
        // sub_00261698 with $a1 = 2 then runs, in this order, on $s1+196, $s1+192 and the three
        // addresses kept at $sp+12, +8 and +4, which are $s1+188, +184 and +180.
        sub_00261698(ctx, ram);
        (*ctx).SetU64(4, (*ctx).GetU64(30) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 2781456ul);
        (*ctx).SetS32(5, 2);
        sub_00261698(ctx, ram);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 12u));
        (*ctx).SetU64(31, 2781468ul);
        (*ctx).SetS32(5, 2);
        sub_00261698(ctx, ram);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 8u));
        (*ctx).SetU64(31, 2781480ul);
        (*ctx).SetS32(5, 2);
        sub_00261698(ctx, ram);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
        (*ctx).SetU64(31, 2781492ul);
        (*ctx).SetS32(5, 2);
        sub_00261698(ctx, ram);
        (*ctx).SetS32(3, 4980736);
        (*ctx).SetS32(2, (*ctx).GetS32(3) + -2192);
        // The word at $s1+132, set to 5046272 − 7176 at entry, is replaced with 4980736 − 2192.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 132u, (*ctx).GetU32(2));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
        // $s0 is restored before the branch. sub_003C0480 is called with the object only when the
        // bit saved at $sp+0 is 1.
        bool branch7 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
        if (!branch7)
        {
            (*ctx).SetU64(31, 2781524ul);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_003C0480(ctx, ram);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 176);
        // OnReturn gets the $ra value restored from $sp+16, after $sp has moved back by the 176
        // bytes taken at entry.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }
    /// <summary>
    /// The frame is 64 bytes, holding $ra at $sp+0 and $s2, $s1 and $s0 at +16, +32 and +48. $s2
    /// keeps the first argument, read only for its words at +408 and +412. $s0 keeps the second
    /// argument, which is passed as $a1 to every sub_0047C808 call.
    /// </summary>
    public static unsafe void sub_002A7188(CpuContext* ctx, byte* ram)
    {
        // Check labels/vtables first
        if (RuntimeDispatcher.CheckEntry(0x2A7188, ctx, ram)) return;
        // 002a7188: addiu       $sp, $sp, -0x40
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        // 002a718c: sq          $s2, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));
        // 002a7190: sq          $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
        // 002a7194: addu        $s2, $a0, $zero
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 002a7198: addiu       $a0, $zero, 0x80
        (*ctx).SetS32(4, 128);
        // 002a719c: sq          $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
        // 002a71a0: sd          $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 002a71a4: jal         0x00344028
        (*ctx).SetU64(31, 2781612ul);
        // 002a71a8: addu        $s0, $a1, $zero
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // $s0 is copied from $a1 in the delay slot, so it is set before sub_00344028 runs. $a0 =
        // 128 is the only argument prepared for that call.
        sub_00344028(ctx, ram);
        // 002a71ac: addu        $s1, $v0, $zero
        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetS32(4, 5046272);
        // The result of sub_00344028 stays in $s1 for the rest of the method and is returned in
        // $v0. Its first byte is set to 0 before any case runs, which is the state left when no
        // case matches.
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(17), (byte)(*ctx).GetU32(0));
        // 002a71b8: addiu       $a0, $a0, -0x4200
        (*ctx).SetS32(4, (*ctx).GetS32(4) + -16896);
        // 002a71bc: jal         0x0047c808
        (*ctx).SetU64(31, 2781636ul);
        // 002a71c0: addu        $a1, $s0, $zero
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // Up to six calls to sub_0047C808 follow, each with the second argument as $a1 and $a0 =
        // 5046272 plus −16896, −16864, −16880, −16840, −16816 or −16792. The first call that
        // returns 0 in $v0 selects its case, and the remaining calls are not made.
        sub_0047C808(ctx, ram);
        // 002a71c4: bne         $v0, $zero, 0x002a71e0
        bool branch8 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetS32(4, 5046272);
        if (!branch8)
        {
            (*ctx).SetS32(5, 5046272);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 2781660ul);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -27072);
            // Case 1 calls sub_0047C954 with $a0 = $s1 and $a1 = 5046272 − 27072.
            sub_0047C954(ctx, ram);
        }
        else
        {
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 2781680ul);
            (*ctx).SetS32(4, (*ctx).GetS32(4) + -16864);
            sub_0047C808(ctx, ram);
            bool branch9 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetS32(4, 5046272);
            if (!branch9)
            {
                (*ctx).SetS32(5, 5046272);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetS32(5, (*ctx).GetS32(5) + -23920);
                (*ctx).SetU64(31, 2781708ul);
                (*ctx).SetS32(6, 432);
                // Cases 2 to 6 call sub_003D6990 with $a0 = $s1, $a1 = 5046272 − 23920 and a
                // case-specific $a2. Here it is 432; case 3 uses 2, case 4 a value derived from
                // the word at first argument +408, case 5 uses 0, and case 6 the word at +412.
                sub_003D6990(ctx, ram);
            }
            else
            {
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 2781728ul);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + -16880);
                sub_0047C808(ctx, ram);
                bool branch10 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetS32(4, 5046272);
                if (!branch10)
                {
                    (*ctx).SetS32(5, 5046272);
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + -23920);
                    (*ctx).SetU64(31, 2781756ul);
                    (*ctx).SetS32(6, 2);
                    sub_003D6990(ctx, ram);
                }
                else
                {
                    (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 2781776ul);
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + -16840);
                    sub_0047C808(ctx, ram);
                    bool branch11 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    (*ctx).SetS32(4, 5046272);
                    if (!branch11)
                    {
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 408u));
                        // A negative word at +408 sends −1. Otherwise the word is converted to
                        // float, 32.0 (bit pattern 1107296256) is added, and the sum is converted
                        // back to an integer, so 10 sends 42.
                        bool branch12 = (*ctx).GetS64(4) >= 0L;
                        (*ctx).SetS32(5, 5046272);
                        if (!branch12)
                        {
                            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                            (*ctx).SetS32(5, (*ctx).GetS32(5) + -23920);
                            (*ctx).SetU64(31, 2781812ul);
                            (*ctx).SetS32(6, -1);
                            sub_003D6990(ctx, ram);
                        }
                        else
                        {
                            (*ctx).SetFpuBits(0, (*ctx).GetU32(4));
                            (*ctx).F[0] = Ps2Float.CvtSW((int)(*ctx).GetFpuBits(0));
                            (*ctx).SetS32(1, 1107296256);
                            (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
                            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                            (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[1]);
                            (*ctx).SetFpuBits(1, (uint)Ps2Float.CvtWS((*ctx).F[0]));
                            (*ctx).SetS32(6, (int)(*ctx).GetFpuBits(1));
                            (*ctx).SetU64(31, 2781864ul);
                            (*ctx).SetS32(5, (*ctx).GetS32(5) + -23920);
                            sub_003D6990(ctx, ram);
                        }
                    }
                    else
                    {
                        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 2781884ul);
                        (*ctx).SetS32(4, (*ctx).GetS32(4) + -16816);
                        sub_0047C808(ctx, ram);
                        bool branch13 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                        (*ctx).SetS32(4, 5046272);
                        if (!branch13)
                        {
                            (*ctx).SetS32(5, 5046272);
                            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                            (*ctx).SetS32(5, (*ctx).GetS32(5) + -23920);
                            (*ctx).SetU64(31, 2781912ul);
                            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                            sub_003D6990(ctx, ram);
                        }
                        else
                        {
                            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                            (*ctx).SetU64(31, 2781932ul);
                            (*ctx).SetS32(4, (*ctx).GetS32(4) + -16792);
                            sub_0047C808(ctx, ram);
                            bool branch14 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                            (*ctx).SetS32(5, 5046272);
                            // If this sixth comparison is also nonzero, no case runs, and $s1
                            // reaches sub_0047CA6C with only its first byte cleared.
                            if (!branch14)
                            {
                                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 412u));
                                (*ctx).SetS32(5, (*ctx).GetS32(5) + -23920);
                                (*ctx).SetU64(31, 2781956ul);
                                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                                sub_003D6990(ctx, ram);
                            }
                        }
                    }
                }
            }
        }
        (*ctx).SetU64(31, 2781964ul);
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // Every path ends here: sub_0047CA6C is called with $s1, and $s1 is then copied to $v0 as
        // the method's result.
        sub_0047CA6C(ctx, ram);
        (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        // $sp moves back by the 64 bytes taken at entry before OnReturn gets the restored $ra.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }
}

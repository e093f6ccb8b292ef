/*
 * Computes a small count or position for the object whose address arrives in register 4, returning
 * it in register 2, or 0 when no match is found. The path starts with one of two helper calls,
 * picked by whether the object's first word is zero. It then reads global words near 0x514BB0 and
 * sets a flag in register 16. Two indirect calls follow, through the table whose address is stored
 * at offset 0x20 of the object. Depending on the flag and the word at 0x515140, the routine then
 * either scans an array of 24-byte entries or asks sub_001FAE20 to build a list on the stack and
 * searches that. Every path past the entry check ends at L_0013A5F8, which restores registers 16
 * to 23, 30 and 31 from the 192-byte frame.
 */
using System.Runtime.Intrinsics;
using Castaway;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments and results move through the register file in ctx, and ram is the guest memory
        /// that every Ps2Memory access indexes; callees are invoked with the same pair and leave
        /// their result in register 2.
        /// </summary>
        public static unsafe void sub_0013A378(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher claims this entry, the function returns before the stack pointer
            // or any saved register is touched, so no epilogue runs.
            if (RuntimeDispatcher.CheckEntry(0x0013A378u, ctx, ram)) return;
            // 0x0013A378: addiu $sp, $sp, -0xC0
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -192);
            // 0x0013A37C: sq    $s2, 0x90($sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(18));
            // 0x0013A380: sq    $s0, 0xB0($sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176u, (*ctx).GetVec(16));
            // 0x0013A384: daddu $s2, $a0, $zero
            (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // 0x0013A388: sq    $s1, 0xA0($sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(17));
            // 0x0013A38C: sq    $s3, 0x80($sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(19));
            // 0x0013A390: sq    $s4, 0x70($sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(20));
            // 0x0013A394: sq    $s5, 0x60($sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(21));
            // 0x0013A398: sq    $s6, 0x50($sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(22));
            // 0x0013A39C: sq    $s7, 0x40($sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(23));
            // 0x0013A3A0: sq    $fp, 0x30($sp)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(30));
            // 0x0013A3A4: sd    $ra, 0x20($sp)
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(31));
            // 0x0013A3A8: lw    $a0, 0x0($s2)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18)));
            // The zero test is taken on the loaded word before the next line adds 136, because
            // MIPS executes the instruction after a branch before the branch takes effect.
            bool bcond8 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            // 0x0013A3B0: addiu $a0, $a0, 0x88
            (*ctx).SetS32(4, (*ctx).GetS32(4) + 136);
            // A nonzero first word selects sub_001249A0 with argument word+136, and a zero word
            // selects sub_0014A050 with argument object+30; both receive 0 in register 5, and
            // either result ends up in register 20.
            if (!bcond8)
            {
                // 0x0013A3B4: jal   0x001249A0
                (*ctx).SetU64(31, 1287100ul);
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // Register 31 was set to 0x13A3BC, which is the jal address 0x13A3B4 plus 8, the
                // usual MIPS return point.
                sub_001249A0(ctx, ram);
                // The flag is fixed at 1, so after the delay instruction copies the result into
                // register 20 the jump to L_0013A3D8 is always taken and the other call is
                // skipped.
                int bcond12 = 1;
                (*ctx).SetU64(20, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                if (bcond12 != 0)
                {
                    goto L_0013A3D8;
                }
            }
            (*ctx).SetS32(4, (*ctx).GetS32(18) + 30);
            // 0x0013A3C4: jal   0x0014A050
            (*ctx).SetU64(31, 1287120ul);
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_0014A050(ctx, ram);
            // 0x0013A3CC: daddu $s4, $v0, $zero
            (*ctx).SetU64(20, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // Register 17 keeps 0x510000 for later, while register 3 becomes 0x510000 + 0x4BB0 =
            // 0x514BB0, the base for the two global words at +0x4C and +0x48.
            L_0013A3D8:
            // 0x0013A3D0: lui   $v1, 0x51
            (*ctx).SetS32(3, 5308416);
            (*ctx).SetU64(17, (*ctx).GetU64(3) + (*ctx).GetU64(0));
            // 0x0013A3D8: addiu $v1, $v1, 0x4BB0
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 19376);
            // 0x0013A3DC: lw    $v0, 0x4C($v1)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 76u));
            // Register 16 is cleared here and only becomes 1 in the branches below, so it reads as
            // a flag for the later choice between the scan and the list search.
            bool bcond25 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
            // 0x0013A3E4: daddu $s0, $zero, $zero
            (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!bcond25)
            {
                // 0x0013A3E8: lw    $v0, 0x48($v1)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 72u));
                // When both global words are zero, sub_0027BD20 is not called and the flag stays
                // 0.
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                {
                    // 0x0013A3F0: lw    $v1, 0x20($s2)
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 32u));
                    goto L_0013A490;
                }
            }
            // 0x0013A3FC: lui   $a0, 0x4B
            (*ctx).SetS32(4, 4915200);
            // 0x0013A400: jal   0x0027BD20
            (*ctx).SetU64(31, 1287172ul);
            (*ctx).SetS32(4, (*ctx).GetS32(4) + -28696);
            // The argument is 0x4B0000 - 28696 = 0x4A8FE8.
            sub_0027BD20(ctx, ram);
            (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // A result of 0 sets the flag directly.
            if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(16, 1);
            }
            else
            {
                // Both comparisons use the signed 64-bit value, so a negative result leaves the
                // flag at 0.
                bool bcond72 = (*ctx).GetS64(3) < 0L;
                (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < 10L ? 1 : 0));
                if (!bcond72)
                {
                    // Results of 10 or more leave the flag at 0.
                    bool bcond77 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < 6L ? 1 : 0));
                    if (!bcond77)
                    {
                        // Results 1 to 5 jump ahead with the flag still 0, and results 6 to 9 set
                        // it; for example 7 gives 1 and 3 gives 0.
                        if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                        {
                            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 32u));
                            goto L_0013A490;
                        }
                        (*ctx).SetS32(16, 1);
                    }
                }
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 32u));
            // Register 3 now always holds the table address read from offset 0x20 of the object,
            // whichever path got here.
            L_0013A490:
            // 0x0013A42C: lh    $a0, 0xD0($v1)
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 208u));
            // 0x0013A430: lw    $v0, 0xD4($v1)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 212u));
            // Each table entry used here pairs a signed 16-bit offset, added to the object address
            // to form the first argument, with a 32-bit target at offset +4 that is called
            // indirectly.
            uint callee38 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 1287232ul);
            // 0x0013A438: addu  $a0, $s2, $a0
            (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
            // Register 21 keeps this call's result, which later serves as the element count for
            // the array scan.
            RuntimeDispatcher.CallIndirect(callee38, ctx, ram);
            // 0x0013A43C: lw    $v1, 0x20($s2)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 32u));
            // 0x0013A440: daddu $s5, $v0, $zero
            (*ctx).SetU64(21, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // 0x0013A444: daddu $a1, $s4, $zero
            (*ctx).SetU64(5, (*ctx).GetU64(20) + (*ctx).GetU64(0));
            // 0x0013A448: lh    $a0, 0x180($v1)
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 384u));
            // 0x0013A44C: lw    $v0, 0x184($v1)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 388u));
            // The second call receives the earlier helper result in register 5, and its result
            // goes to register 19.
            uint callee42 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 1287260ul);
            // 0x0013A454: addu  $a0, $s2, $a0
            (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(callee42, ctx, ram);
            // 0x0013A458: daddu $s3, $v0, $zero
            (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // 0x0013A45C: lbu   $v0, 0x18($s2)
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(18) + 24u));
            // If the byte at offset 0x18 equals the second call's result, the whole block is
            // skipped and 0 is returned.
            bool bcond95 = (*ctx).GetU64(2) == (*ctx).GetU64(19);
            // 0x0013A464: daddu $v0, $zero, $zero
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!bcond95)
            {
                // With the flag set, the counter in register 20 starts at 1 and the array scan
                // runs.
                if (!((*ctx).GetU64(16) == (*ctx).GetU64(0)))
                {
                    (*ctx).SetS32(20, 1);
                }
                else
                {
                    (*ctx).SetS32(2, 5308416);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20800u));
                    // A zero word at 0x515140 sends control to the list search; register 3 is
                    // reloaded with 0x514BB0 for that path in the delay step.
                    bool bcond108 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                    (*ctx).SetS32(3, (*ctx).GetS32(17) + 19376);
                    if (bcond108)
                    {
                        goto L_0013A58C;
                    }
                    (*ctx).SetS32(20, 1);
                }
                // A zero count from the first indirect call returns 0 without scanning.
                bool bcond126 = (*ctx).GetU64(21) == (*ctx).GetU64(0);
                (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (bcond126)
                {
                    goto L_0013A5F0;
                }
                (*ctx).SetS32(2, 5308416);
                (*ctx).SetS32(30, 24);
                (*ctx).SetS32(23, (*ctx).GetS32(2) + 19760);
                (*ctx).SetS32(22, 4915200);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
                // Register 30 holds the element size 24, register 23 holds 0x514D30, and register
                // 22 holds 0x4B0000; the array base is reloaded from offset 8 on every pass,
                // because calls may change it.
                while (true)
                {
                    // The element address is base + index*24, so index 2 gives base + 48; LO and
                    // HI are written as a MIPS mult would leave them.
                    long mulResult63 = (long)(*ctx).GetS32(17) * (long)(*ctx).GetS32(30);
                    (*ctx).LO = (ulong)(int)mulResult63; (*ctx).HI = (ulong)(int)(mulResult63 >> 32);
                    (*ctx).SetS32(4, (int)mulResult63);
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3)));
                    bool bcond155 = (*ctx).GetU64(17) == (*ctx).GetU64(19);
                    (*ctx).SetS32(16, (*ctx).GetS32(2) + (*ctx).GetS32(4));
                    // The entry at index register 19, the second call's result, is never examined
                    // or counted.
                    if (!bcond155)
                    {
                        // 0x0013A4B4: lw    $a1, 0x0($s0)
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                        // 0x0013A4B8: addiu $a0, $fp, -0x6CB8
                        (*ctx).SetS32(4, (*ctx).GetS32(22) + -27720);
                        // 0x0013A4BC: jal   0x0047CBB0
                        (*ctx).SetU64(31, 1287368ul);
                        // 0x0013A4C0: ori   $a2, $zero, 0xA
                        (*ctx).SetS32(6, 10);
                        // The arguments are the entry's first word, the address 0x4B0000 - 27720 =
                        // 0x4A93B8, and 10; a zero result skips the entry without counting it.
                        sub_0047CBB0(ctx, ram);
                        bool bcond175 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        // 0x0013A4C8: addiu $v0, $s1, 0x1
                        (*ctx).SetS32(2, (*ctx).GetS32(17) + 1);
                        if (bcond175)
                        {
                            goto L_0013A584;
                        }
                        // 0x0013A4CC: lw    $v0, 0xC($s0)
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 12u));
                        // 0x0013A4D0: andi  $v0, $v0, 0x1
                        (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul);
                        // An entry qualifies when bit 0 of its word at +12 is set, or else when
                        // the global word at 0x514D30 + 1040 = 0x515140 is nonzero.
                        if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
                        {
                            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(18) + 24u));
                        }
                        else
                        {
                            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(23) + 1040u));
                            bool bcond207 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                            (*ctx).SetS32(2, (*ctx).GetS32(17) + 1);
                            if (bcond207)
                            {
                                goto L_0013A584;
                            }
                            // 0x0013A4E8: lbu   $v0, 0x18($s2)
                            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(18) + 24u));
                        }
                        // A qualifying entry whose index equals the byte at offset 0x18 ends the
                        // scan and returns the counter's low 8 bits; other qualifying entries bump
                        // the counter. With index 2 excluded and target 3, entries 0, 1 and 3
                        // qualifying, the counter goes 1→2→3 and 3 is returned.
                        bool bcond219 = (*ctx).GetU64(17) == (*ctx).GetU64(2);
                        (*ctx).SetU64(2, (*ctx).GetU64(20) & 255ul);
                        if (bcond219)
                        {
                            goto L_0013A5F8;
                        }
                        (*ctx).SetS32(20, (*ctx).GetS32(20) + 1);
                    }
                    (*ctx).SetS32(2, (*ctx).GetS32(17) + 1);
                    // The index is masked to 8 bits before being compared, unsigned, against the
                    // count in register 21.
                    L_0013A584:
                    (*ctx).SetU64(17, (*ctx).GetU64(2) & 255ul);
                    (*ctx).SetU64(3, (ulong)((*ctx).GetU64(17) < (*ctx).GetU64(21) ? 1 : 0));
                    if ((*ctx).GetU64(3) == (*ctx).GetU64(0))
                    {
                        break;
                    }
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 8u));
                }
                // Running out of entries without reaching the target index returns 0.
                int bcond243 = 1;
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (bcond243 != 0)
                {
                    goto L_0013A5F8;
                }
                // The list search starts by choosing a key, taken from sub_0027BD20 if either
                // global word at 0x514BB0+0x4C or +0x48 is nonzero, and 0 otherwise.
                L_0013A58C:
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 76u));
                bool bcond249 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!bcond249)
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 72u));
                    bool bcond259 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(2, (int)(*ctx).GetU32(4) << 16);
                    if (bcond259)
                    {
                        goto L_0013A560;
                    }
                }
                (*ctx).SetS32(4, 4915200);
                (*ctx).SetU64(31, 1287484ul);
                (*ctx).SetS32(4, (*ctx).GetS32(4) + -26464);
                // The argument is 0x4B0000 - 26464 = 0x4A98A0.
                sub_0027BD20(ctx, ram);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetS32(2, (int)(*ctx).GetU32(4) << 16);
                // Shifting left then arithmetically right by 16 keeps the sign-extended low half,
                // so 0x12345 becomes 0x2345 and 0x8001 becomes negative.
                L_0013A560:
                (*ctx).SetS32(17, (*ctx).GetS32(2) >> 16);
                // A key of zero or below returns 0.
                bool bcond275 = (*ctx).GetS64(17) <= 0L;
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (bcond275)
                {
                    goto L_0013A5F8;
                }
                (*ctx).SetU64(31, 1287512ul);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // When sub_0024DED8 returns nonzero, that value is used directly; otherwise
                // sub_0024DE80 is tried, and if that also gives zero the function returns 0.
                sub_0024DED8(ctx, ram);
                (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                if (!((*ctx).GetU64(16) == (*ctx).GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
                }
                else
                {
                    (*ctx).SetU64(31, 1287532ul);
                    sub_0024DE80(ctx, ram);
                    (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    if (!((*ctx).GetU64(16) == (*ctx).GetU64(0)))
                    {
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
                    }
                    else
                    {
                        int bcond305 = 1;
                        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        if (bcond305 != 0)
                        {
                            goto L_0013A5F8;
                        }
                    }
                }
                // Together with the store at sp+0, these clear three words at the stack pointer
                // before sub_001FAE20 receives their address in register 5.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetU32(0));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 32u));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 104u));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 108u));
                uint callee283 = (*ctx).GetU32(2);
                (*ctx).SetU64(31, 1287580ul);
                (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
                // The third table entry, at offset 0x68, supplies an argument for sub_001FAE20 in
                // register 6, alongside the chosen value in register 4, the counter in register 7
                // and the key in register 8.
                RuntimeDispatcher.CallIndirect(callee283, ctx, ram);
                (*ctx).SetU64(6, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                (*ctx).SetU64(8, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                (*ctx).SetU64(7, (*ctx).GetU64(20) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 1287604ul);
                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                sub_001FAE20(ctx, ram);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 20u));
                (*ctx).SetS32(8, 1);
                // The match key in register 6 is the signed halfword at the pointer stored at
                // offset 0x14, or 0 when that pointer is zero; register 8 starts the 1-based
                // position at 1.
                bool bcond330 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!bcond330)
                {
                    (*ctx).SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2)));
                }
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
                (*ctx).SetU64(7, (*ctx).GetU64(4) + (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // The words at sp and sp+4 are read back as a start and an end address of 4-byte
                // slots, and equal addresses skip the search.
                bool bcond339 = (*ctx).GetU64(7) == (*ctx).GetU64(5);
                (*ctx).SetU64(3, (*ctx).GetU64(7) + (*ctx).GetU64(0));
                if (!bcond339)
                {
                    bool bcond686;
                    do
                    {
                        // A positive key matches a slot whose pointed-to halfword equals it; a key
                        // of 0 instead matches on the byte at +20 against the object's byte at
                        // 0x18; a negative key never matches.
                        bool bcond347 = (*ctx).GetS64(6) <= 0L;
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
                        if (!bcond347)
                        {
                            (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3)));
                            if ((*ctx).GetU64(2) == (*ctx).GetU64(6))
                            {
                                (*ctx).SetU64(3, (*ctx).GetU64(7) + (*ctx).GetU64(0));
                                goto L_0013A5E8;
                            }
                        }
                        bool bcond365 = !((*ctx).GetU64(6) == (*ctx).GetU64(0));
                        (*ctx).SetS32(4, (*ctx).GetS32(4) + 4);
                        if (bcond365)
                        {
                            goto L_0013A678;
                        }
                        (*ctx).SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(3) + 20u));
                        (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(18) + 24u));
                        bool bcond377 = (*ctx).GetU64(3) == (*ctx).GetU64(2);
                        if (!bcond377)
                        {
                            goto L_0013A678;
                        }
                        (*ctx).SetU64(3, (*ctx).GetU64(7) + (*ctx).GetU64(0));
                        // The position of the match is kept in register 16. For example, if key 5
                        // is found in the second slot, 2 is returned.
                        L_0013A5E8:
                        (*ctx).SetU64(16, (*ctx).GetU64(8) & 255ul);
                        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1 : 0));
                        bool bcond391 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        if (!bcond391)
                        {
                            (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
                            // This loop only moves register 3 to the end address in 4-byte steps
                            // and produces no other result.
                            while (true)
                            {
                                (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1 : 0));
                                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                                {
                                    break;
                                }
                                (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
                            }
                        }
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
                        // A zero start address returns the result without calling sub_003C0540;
                        // otherwise that routine receives the start address first.
                        bool bcond411 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        if (bcond411)
                        {
                            goto L_0013A5F8;
                        }
                        (*ctx).SetU64(31, 1287764ul);
                        sub_003C0540(ctx, ram);
                        int bcond420 = 1;
                        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        if (bcond420 != 0)
                        {
                            goto L_0013A5F8;
                        }
                        // The position advances once per slot examined, and the loop stops when
                        // the slot pointer reaches the end address.
                        L_0013A678:
                        bcond686 = !((*ctx).GetU64(4) == (*ctx).GetU64(5));
                        (*ctx).SetS32(8, (*ctx).GetS32(8) + 1);
                    } while (bcond686);
                    (*ctx).SetU64(3, (*ctx).GetU64(7) + (*ctx).GetU64(0));
                }
                (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1 : 0));
                // After a search with no match, the same release step runs on the start address,
                // and 0 is returned.
                bool bcond454 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                if (!bcond454)
                {
                    (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
                    while (true)
                    {
                        (*ctx).SetU64(2, (ulong)((*ctx).GetU64(3) < (*ctx).GetU64(5) ? 1 : 0));
                        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                        {
                            break;
                        }
                        (*ctx).SetS32(3, (*ctx).GetS32(3) + 4);
                    }
                }
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
                bool bcond474 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (bcond474)
                {
                    goto L_0013A5F8;
                }
                (*ctx).SetU64(31, 1287844ul);
                sub_003C0540(ctx, ram);
                L_0013A5F0:
                (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            }
            // The saved registers are reloaded from the offsets used by the prologue, and the
            // frame is released; register 2, holding the result, is not touched here.
            L_0013A5F8:
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176u));
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
            (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
            (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
            (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
            (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u));
            // 0x0013A704: addiu $sp, $sp, 0xC0
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 192);
            // The dispatcher receives the restored return address in register 31 to continue at
            // the caller.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}

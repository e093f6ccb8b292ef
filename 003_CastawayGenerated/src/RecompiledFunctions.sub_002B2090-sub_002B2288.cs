using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Each method replays one MIPS routine against the emulated registers, indexed by register
    /// number (2 = v0, 4-7 = a0-a3, 16-22 = s0-s6, 29 = sp, 31 = ra). The delay-slot instruction of
    /// a branch or jump runs before control moves. So each condition is read into a local first,
    /// and the delay-slot line comes after it.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Looks up a 24-byte entry for the object passed in a0 (kept in s3). The entry is at
        /// [s3+0xC4] + ([s3+0xBC] * 6 + [s3+0xC0]) * 24 and is bounded by [s3+0xC8]. When the entry
        /// qualifies, it fills up to four words into each 16-byte area at s3+0xD4 and s3+0xE4.
        /// Returns 1 in v0 when that fill ran, otherwise 0. Uses a 224-byte frame that holds s0-s6
        /// and ra.
        /// </summary>
        public static unsafe void sub_002B2090(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, nothing below runs, not even the frame setup, so no
            // epilogue runs either.
            if (RuntimeDispatcher.CheckEntry(0x002B2090, ctx, ram)) return;
            // 0x002B2090: addiu $sp, $sp, -0xe0
            ctx->SetS32(29, (ctx->GetS32(29) + -224));
            // 0x002B2094: daddu $a1, $zero, $zero
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            // 0x002B2098: sq $s3, 0xa0($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(19));
            // 0x002B209C: li $a2, 0x10
            ctx->SetS32(6, 16);
            // 0x002B20A0: daddu $s3, $a0, $zero
            ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
            // 0x002B20A4: sq $s0, 0xd0($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetVec(16));
            // 0x002B20A8: sq $s1, 0xc0($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetVec(17));
            // 0x002B20AC: sq $s2, 0xb0($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(18));
            // 0x002B20B0: sq $s4, 0x90($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(20));
            // 0x002B20B4: sq $s5, 0x80($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(21));
            // 0x002B20B8: sq $s6, 0x70($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(22));
            // 0x002B20BC: sd $ra, 0x60($sp)
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetU64(31));
            // 0x002B20C0: jal 0x0047c480
            ctx->SetU64(31, 0x002B20C8UL);
            // 0x002B20C4: addiu $a0, $s3, 0xd4
            ctx->SetS32(4, (ctx->GetS32(19) + 212));
            // a0 is set by the jal delay slot, so it is assigned after ra and before the call. a1
            // = 0 and a2 = 16 were set in the prologue.
            sub_0047C480(ctx, ram);
            // 0x002B20C8: addiu $a0, $s3, 0xe4
            ctx->SetS32(4, (ctx->GetS32(19) + 228));
            // 0x002B20CC: daddu $a1, $zero, $zero
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            // 0x002B20D0: jal 0x0047c480
            ctx->SetU64(31, 0x002B20D8UL);
            // 0x002B20D4: li $a2, 0x10
            ctx->SetS32(6, 16);
            // Same call on the second 16-byte area at s3+0xE4. a1 and a2 are set again rather than
            // relied on after the first call.
            sub_0047C480(ctx, ram);
            // 0x002B20D8: lw $v1, 0xbc($s3)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 188)));
            // 0x002B20DC: li $a0, 0x6
            ctx->SetS32(4, 6);
            // 0x002B20E0: lw $a1, 0xc0($s3)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 192)));
            // 0x002B20E4: mult $v1, $a0
            { long mt = (long)ctx->GetS32(3) * (long)ctx->GetS32(4); ctx->LO = (ulong)(int)mt; ctx->HI = (ulong)(int)(mt >> 32); ctx->SetS32(3, (int)mt); };
            // 0x002B20E8: lw $v0, 0xc8($s3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 200)));
            // 0x002B20EC: addu $a0, $v1, $a1
            ctx->SetS32(4, (ctx->GetS32(3) + ctx->GetS32(5)));
            // 0x002B20F0: sltu $v0, $a0, $v0
            ctx->SetU64(2, ((ctx->GetU64(4) < ctx->GetU64(2)) ? 1UL : 0));
            // 0x002B20F4: beqz $v0, 0x002b213c
            bool outOfRange = (ctx->GetU64(2) == 0);
            // 0x002B20F8: li $v0, 0x18
            ctx->SetS32(2, 24);
            // Set only when every check below passes and sub_001D9E48 returns non-zero. Every
            // failing path ends with v0 = 0.
            bool runBody = false;
            // Cleared only on the path whose branch target (0x2B2264) lies past the s0 reload,
            // because that path already reloaded s0 in its delay slot.
            bool restoreS0 = true;
            // Example: [0xBC] = 2 and [0xC0] = 3 give index 15. With [0xC8] = 20 it passes, and
            // the entry is [0xC4] + 360. The sltu is unsigned, so with a non-negative count a
            // negative index fails as well.
            if (!outOfRange)
            {
                // 0x002B20FC: lw $v1, 0xc4($s3)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 196)));
                // 0x002B2100: mult $a0, $v0
                { long mt = (long)ctx->GetS32(4) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)mt; ctx->HI = (ulong)(int)(mt >> 32); ctx->SetS32(2, (int)mt); };
                // 0x002B2104: addu $a0, $v1, $v0
                ctx->SetS32(4, (ctx->GetS32(3) + ctx->GetS32(2)));
                // 0x002B2108: beqz $a0, 0x002b213c
                bool noEntry = (ctx->GetU64(4) == 0);
                // 0x002B210C: li $v0, 0x1
                ctx->SetS32(2, 1);
                // A null entry pointer goes to the else branch below, which returns 0.
                if (!noEntry)
                {
                    // 0x002B2110: lw $v1, 0x0($a0)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
                    // 0x002B2114: bne $v1, $v0, 0x002b2260
                    bool notReady = (ctx->GetU64(3) != ctx->GetU64(2));
                    // 0x002B2118: daddu $v0, $zero, $zero
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    // The entry's first word must equal 1. Any other value returns 0, since v0 is
                    // cleared in the delay slot.
                    if (!notReady)
                    {
                        // 0x002B211C: lw $s2, 0x14($a0)
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 20)));
                        // 0x002B2120: beqz $s2, 0x002b2264
                        bool noList = (ctx->GetU64(18) == 0);
                        // 0x002B2124: lq $s0, 0xd0($sp)
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
                        // A zero word at entry+0x14 returns 0. s0 was just reloaded in the delay
                        // slot, so the later reload is skipped.
                        if (noList)
                        {
                            restoreS0 = false;
                        }
                        else
                        {
                            // 0x002B2128: jal 0x001d9e48
                            ctx->SetU64(31, 0x002B2130UL);
                            // 0x002B212C: daddu $a0, $s2, $zero
                            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                            // The result replaces s2, and zero means the routine returns 0. s0 =
                            // sp + 4 runs on both outcomes because it sits in the delay slot of
                            // the test.
                            sub_001D9E48(ctx, ram);
                            // 0x002B2130: daddu $s2, $v0, $zero
                            ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
                            // 0x002B2134: bne $s2, $zero, 0x002b2144
                            runBody = !(ctx->GetU64(18) == 0);
                            // 0x002B2138: addiu $s0, $sp, 0x4
                            ctx->SetS32(16, (ctx->GetS32(29) + 4));
                        }
                    }
                }
            }
            // Stack scratch used below: a zero byte at sp+0 and a 16-byte area at sp+4 (s0). The
            // words at sp+4 and sp+8 both hold the address sp+4, the words at sp+0xC and sp+0x14
            // are zero, and the byte at sp+0x10 is zero. Further records sit at sp+0x20 (s6),
            // sp+0x30, sp+0x40 and sp+0x50 (s5).
            if (runBody)
            {
                // 0x002B2144: daddu $a1, $zero, $zero
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                // 0x002B2148: sb $zero, 0x0($sp)
                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 0), (byte)(ctx->GetU32(0)));
                // 0x002B214C: daddu $a0, $s0, $zero
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                // 0x002B2150: li $a2, 0x10
                ctx->SetS32(6, 16);
                // 0x002B2154: jal 0x0047c480
                ctx->SetU64(31, 0x002B215C);
                // 0x002B2158: daddu $s1, $zero, $zero
                ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
                // The stores to sp+4..sp+0x14 come after this call on the area at sp+4, so the
                // call does not undo them.
                sub_0047C480(ctx, ram);
                // 0x002B215C: sw $s0, 0x8($sp)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), (uint)(ctx->GetU32(16)));
                // 0x002B2160: addiu $s5, $sp, 0x50
                ctx->SetS32(21, (ctx->GetS32(29) + 80));
                // 0x002B2164: sw $s0, 0x4($sp)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), (uint)(ctx->GetU32(16)));
                // 0x002B2168: addiu $s6, $sp, 0x20
                ctx->SetS32(22, (ctx->GetS32(29) + 32));
                // 0x002B216C: sw $zero, 0xc($sp)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), (uint)(ctx->GetU32(0)));
                // 0x002B2170: daddu $a1, $zero, $zero
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                // 0x002B2174: sb $zero, 0x10($sp)
                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 16), (byte)(ctx->GetU32(0)));
                // 0x002B2178: sw $zero, 0x14($sp)
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), (uint)(ctx->GetU32(0)));
                // Runs 18 times with s1 = 0..17. a1 carries s1 into sub_0019EBA8: on the first
                // pass it comes from 0x2B2170, and on later passes from the delay slot at
                // 0x2B21C8, which also runs once after the last pass.
                bool again;
                do
                {
                    // 0x002B2180: jal 0x0019eba8
                    ctx->SetU64(31, 0x002B2188);
                    // 0x002B2184: daddu $a0, $s2, $zero
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_0019EBA8(ctx, ram);
                    // 0x002B2188: daddu $s0, $v0, $zero
                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                    // 0x002B218C: jal 0x002e8b20
                    ctx->SetU64(31, 0x002B2194);
                    // 0x002B2190: daddu $a0, $s1, $zero
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    // If this returns non-zero and s0 is non-zero, s0 becomes 99. A zero s0 stays
                    // zero, and a zero return keeps the value from sub_0019EBA8.
                    sub_002E8B20(ctx, ram);
                    // 0x002B2194: beqz $v0, 0x002b21a0
                    bool noMatch = (ctx->GetU64(2) == 0);
                    // 0x002B2198: li $v0, 0x63
                    ctx->SetS32(2, 99);
                    // 0x002B219C: movn $s0, $v0, $s0
                    if (!noMatch && ctx->GetU64(16) != 0UL)
                    {
                        ctx->SetU64(16, (ctx->GetU64(2)));
                    }
                    // 0x002B21A0: sw $s1, 0x44($sp)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 68), (uint)(ctx->GetU32(17)));
                    // 0x002B21A4: daddu $a1, $sp, $zero
                    ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                    // 0x002B21A8: sw $s0, 0x40($sp)
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64), (uint)(ctx->GetU32(16)));
                    // 0x002B21AC: addiu $a0, $sp, 0x30
                    ctx->SetS32(4, (ctx->GetS32(29) + 48));
                    // 0x002B21B0: addiu $a2, $sp, 0x40
                    ctx->SetS32(6, (ctx->GetS32(29) + 64));
                    // 0x002B21B4: jal 0x002b8c78
                    ctx->SetU64(31, 0x002B21BC);
                    // 0x002B21B8: daddu $a3, $zero, $zero
                    ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                    // a0 = sp+0x30, a1 = the block at sp, a2 = the pair {s0, s1} just stored at
                    // sp+0x40, and a3 = 0.
                    sub_002B8C78(ctx, ram);
                    // 0x002B21BC: addiu $s1, $s1, 0x1
                    ctx->SetS32(17, (ctx->GetS32(17) + 1));
                    // 0x002B21C0: slti $v0, $s1, 0x12
                    ctx->SetU64(2, ((ctx->GetS64(17) < 18L) ? 1UL : 0));
                    // 0x002B21C4: bnez $v0, 0x002b2180
                    again = !(ctx->GetU64(2) == 0);
                    // 0x002B21C8: daddu $a1, $s1, $zero
                    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                } while (again);
                // 0x002B21CC: lw $v1, 0x14($sp)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20)));
                // 0x002B21D0: li $v0, 0x3
                ctx->SetS32(2, 3);
                // 0x002B21D4: lw $a1, 0x8($sp)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
                // 0x002B21D8: li $s4, 0x4
                ctx->SetS32(20, 4);
                // 0x002B21DC: sltu $v0, $v0, $v1
                ctx->SetU64(2, ((ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0));
                // 0x002B21E0: addiu $a0, $sp, 0x20
                ctx->SetS32(4, (ctx->GetS32(29) + 32));
                // 0x002B21E4: movz $s4, $v1, $v0
                if (ctx->GetU64(2) == 0UL)
                {
                    // s4 = min([sp+0x14], 4), compared unsigned, so 2 stays 2 and 7 becomes 4. The
                    // cap matches the four 4-byte slots in each 16-byte area at s3+0xD4 and
                    // s3+0xE4. [sp+0x14] was zeroed before the loop, so any count comes from the
                    // calls made since.
                    ctx->SetU64(20, (ctx->GetU64(3)));
                }
                // 0x002B21E8: jal 0x002564e0
                ctx->SetU64(31, 0x002B21F0);
                // 0x002B21EC: daddu $s1, $zero, $zero
                ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
                // a0 = sp+0x20 and a1 = the word at sp+8. After it, sub_002C1308 gets a0 = sp+0x50
                // and a1 = sp+0x20.
                sub_002564E0(ctx, ram);
                // 0x002B21F0: daddu $a1, $s6, $zero
                ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0)));
                // 0x002B21F4: jal 0x002c1308
                ctx->SetU64(31, 0x002B21FC);
                // 0x002B21F8: daddu $a0, $s5, $zero
                ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                sub_002C1308(ctx, ram);
                // 0x002B21FC: blez $s4, 0x002b2250
                bool noItems = (ctx->GetS64(20) <= 0);
                // 0x002B2200: daddu $s2, $s5, $zero
                ctx->SetU64(18, (ctx->GetU64(21) + ctx->GetU64(0)));
                // With s4 <= 0 nothing is copied. s2 = sp+0x50 is set on both paths by the delay
                // slot.
                if (!noItems)
                {
                    // 0x002B2204: addiu $s5, $s3, 0xe4
                    ctx->SetS32(21, (ctx->GetS32(19) + 228));
                    // 0x002B2208: addiu $s3, $s3, 0xd4
                    ctx->SetS32(19, (ctx->GetS32(19) + 212));
                    // 0x002B220C: daddu $a0, $s2, $zero
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    bool more;
                    // s0 = i * 4 is taken before s1 is incremented, so pass 2 writes at s3+0xD4+8
                    // and s3+0xE4+8. s3 and s5 now point at those two areas; both are restored
                    // from the frame at exit.
                    do {
                        // 0x002B2210: jal 0x002c1348
                        ctx->SetU64(31, 0x002B2218);
                        // 0x002B2214: sll $s0, $s1, 2
                        ctx->SetS32(16, (int)(ctx->GetU32(17)<<2));
                        // sub_002C1348 is called twice on sp+0x50. Word +4 of the first result
                        // goes to the 0xD4 area, and word +0 of the second goes to the 0xE4 area.
                        sub_002C1348(ctx, ram);
                        // 0x002B2218: addiu $s1, $s1, 0x1
                        ctx->SetS32(17, (ctx->GetS32(17) + 1));
                        // 0x002B221C: lw $v1, 0x4($v0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
                        // 0x002B2220: daddu $a0, $s2, $zero
                        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                        // 0x002B2224: addu $v0, $s3, $s0
                        ctx->SetS32(2, (ctx->GetS32(19) + ctx->GetS32(16)));
                        // 0x002B2228: jal 0x002c1348
                        ctx->SetU64(31, 0x002B2230);
                        // 0x002B222C: sw $v1, 0x0($v0)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), (uint)(ctx->GetU32(3)));
                        // This store sits in the jal delay slot and uses v0 as its address, so it
                        // must run before the call replaces v0.
                        sub_002C1348(ctx, ram);
                        // 0x002B2230: lw $v1, 0x0($v0)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0)));
                        // 0x002B2234: addu $s0, $s5, $s0
                        ctx->SetS32(16, (ctx->GetS32(21) + ctx->GetS32(16)));
                        // 0x002B2238: daddu $a0, $s2, $zero
                        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                        // 0x002B223C: jal 0x002c1318
                        ctx->SetU64(31, 0x002B2244);
                        // 0x002B2240: sw $v1, 0x0($s0)
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), (uint)(ctx->GetU32(3)));
                        // Runs after both reads on each pass. The loop ends when s1 reaches s4
                        // (signed compare).
                        sub_002C1318(ctx, ram);
                        // 0x002B2244: slt $v1, $s1, $s4
                        ctx->SetU64(3, ((ctx->GetS64(17) < ctx->GetS64(20)) ? 1UL : 0));
                        // 0x002B2248: bnez $v1, 0x002b2210
                        more = !(ctx->GetU64(3) == 0);
                        // 0x002B224C: daddu $a0, $s2, $zero
                        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    } while (more);
                }
                // 0x002B2250: lw $a1, 0xc($sp)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 12)));
                // 0x002B2254: jal 0x002c1298
                ctx->SetU64(31, 0x002B225C);
                // 0x002B2258: daddu $a0, $sp, $zero
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                // a0 = sp and a1 = the word at sp+0xC. The v0 = 1 that follows marks the fill as
                // done.
                sub_002C1298(ctx, ram);
                // 0x002B225C: li $v0, 0x1
                ctx->SetS32(2, 1);
            }
            else
            {
                // 0x002B213C: b 0x002b2260
                // 0x002B2140: daddu $v0, $zero, $zero
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            if (restoreS0)
            {
                // 0x002B2260: lq $s0, 0xd0($sp)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
            }
            // 0x002B2264: lq $s1, 0xc0($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
            // 0x002B2268: lq $s2, 0xb0($sp)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
            // 0x002B226C: lq $s3, 0xa0($sp)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
            // 0x002B2270: lq $s4, 0x90($sp)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
            // 0x002B2274: lq $s5, 0x80($sp)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
            // 0x002B2278: lq $s6, 0x70($sp)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
            // 0x002B227C: ld $ra, 0x60($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            // 0x002B2280: jr $ra
            // 0x002B2284: addiu $sp, $sp, 0xe0
            ctx->SetS32(29, (ctx->GetS32(29) + 224));
            // The jr delay slot pops the 224-byte frame before control returns, so sp is restored
            // before OnReturn gets ra.
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
            return;
        }
        /// <summary>
        /// Computes the same entry address as sub_002B2090 from the object in a0; an out-of-range
        /// index counts as a null entry, which returns 0. For a non-null entry it returns 1 when
        /// the word at 0x515138 is non-zero. Otherwise it returns 1 only when entry+0xC is zero and
        /// s1 (the result of sub_0034B3F8) &gt;= a limit picked by the entry's first word, and 0
        /// otherwise.
        /// </summary>
        public static unsafe void sub_002B2288(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002B2288, ctx, ram)) return;
            // 0x002B2288: addiu $sp, $sp, -0x30
            ctx->SetS32(29, (ctx->GetS32(29) + -48));
            // 0x002B228C: daddu $a2, $a0, $zero
            ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
            // 0x002B2290: sq $s0, 0x20($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
            // 0x002B2294: li $a0, 0x6
            ctx->SetS32(4, 6);
            // 0x002B2298: sq $s1, 0x10($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
            // 0x002B229C: sd $ra, 0x0($sp)
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
            // 0x002B22A0: lw $v1, 0xbc($a2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 188)));
            // 0x002B22A4: lw $a1, 0xc0($a2)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 192)));
            // 0x002B22A8: mult $v1, $a0
            { long mt = (long)ctx->GetS32(3) * (long)ctx->GetS32(4); ctx->LO = (ulong)(int)mt; ctx->HI = (ulong)(int)(mt >> 32); ctx->SetS32(3, (int)mt); };
            // 0x002B22AC: lw $v0, 0xc8($a2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 200)));
            // 0x002B22B0: addu $a0, $v1, $a1
            ctx->SetS32(4, (ctx->GetS32(3) + ctx->GetS32(5)));
            // 0x002B22B4: sltu $v0, $a0, $v0
            ctx->SetU64(2, ((ctx->GetU64(4) < ctx->GetU64(2)) ? 1UL : 0));
            // 0x002B22B8: bnez $v0, 0x002b22c8
            bool inRange = !(ctx->GetU64(2) == 0);
            // 0x002B22BC: li $v0, 0x18
            ctx->SetS32(2, 24);
            // s0 = 0 makes the next test handle the out-of-range case like a null entry.
            if (!inRange)
            {
                // 0x002B22C0: b 0x002b22d4
                // 0x002B22C4: daddu $s0, $zero, $zero
                ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            else
            {
                // 0x002B22C8: lw $v1, 0xc4($a2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 196)));
                // 0x002B22CC: mult $a0, $v0
                { long mt = (long)ctx->GetS32(4) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)mt; ctx->HI = (ulong)(int)(mt >> 32); ctx->SetS32(2, (int)mt); };
                // 0x002B22D0: addu $s0, $v1, $v0
                ctx->SetS32(16, (ctx->GetS32(3) + ctx->GetS32(2)));
            }
            // 0x002B22D4: beqz $s0, 0x002b236c
            bool noEntry = (ctx->GetU64(16) == 0);
            // 0x002B22D8: daddu $v0, $zero, $zero
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!noEntry) {
                // 0x002B22DC: jal 0x0034b3f8
                ctx->SetU64(31, 0x002B22E4);
                sub_0034B3F8(ctx, ram);
                // 0x002B22E4: lw $v1, 0x0($s0)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
                // 0x002B22E8: daddu $s1, $v0, $zero
                ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                // 0x002B22EC: sltiu $v0, $v1, 0x5
                ctx->SetU64(2, ((ctx->GetU64(3) < 5UL) ? 1UL : 0));
                // 0x002B22F0: beqz $v0, 0x002b2348
                bool outOfTable = (ctx->GetU64(2) == 0);
                // 0x002B22F4: lui $v0, 0x4d
                ctx->SetS32(2, 5046272);
                // True only when the first case already did the compare in its delay slot. Its
                // branch target 0x2B2350 lies past the compare at 0x2B234C.
                bool compared = false;
                // First words of 5 and above (unsigned) give limit 0.
                if (outOfTable)
                {
                    // 0x002B2348: daddu $v0, $zero, $zero
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
                else
                {
                    // 0x002B22F8: sll $v1, $v1, 2
                    ctx->SetS32(3, (int)(ctx->GetU32(3)<<2));
                    // 0x002B22FC: addiu $v0, $v0, -0x2b20
                    ctx->SetS32(2, (ctx->GetS32(2) + -11040));
                    // 0x002B2300: addu $v1, $v1, $v0
                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                    // 0x002B2304: lw $a0, 0x0($v1)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0)));
                    // 0x002B2308: jr $a0
                    uint target = ctx->GetU32(4);
                    // The table base is 0x4D0000 - 0x2B20 = 0x4CD4E0, so a first word of 3 reads
                    // its target at 0x4CD4EC. Only these four targets are handled inline.
                    switch (target)
                    {
                        // The limit is the result of sub_002E8AE0 on the word at entry+0x14.
                        case 0x002B2310:
                            // 0x002B2310: jal 0x002e8ae0
                            ctx->SetU64(31, 0x002B2318);
                            // 0x002B2314: lw $a0, 0x14($s0)
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20)));
                            sub_002E8AE0(ctx, ram);
                            // 0x002B2318: b 0x002b2350
                            // 0x002B231C: slt $v1, $s1, $v0
                            ctx->SetU64(3, ((ctx->GetS64(17) < ctx->GetS64(2)) ? 1UL : 0));
                            compared = true;
                            break;
                        // The limit is word +4 of the record at entry+0x14, or 0 when that pointer
                        // is null.
                        case 0x002B2320:
                        {
                            // 0x002B2320: lw $v1, 0x14($s0)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20)));
                            // 0x002B2324: beqz $v1, 0x002b234c
                            bool noOwner = (ctx->GetU64(3) == 0);
                            // 0x002B2328: daddu $v0, $zero, $zero
                            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                            if (!noOwner)
                            {
                                // 0x002B232C: b 0x002b234c
                                // 0x002B2330: lw $v0, 0x4($v1)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                            }
                            break;
                        }
                        // The limit is word +0 of the record at entry+0x14, or 0 when that pointer
                        // is null.
                        case 0x002B2334:
                        {
                            // 0x002B2334: lw $v1, 0x14($s0)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20)));
                            // 0x002B2338: beqz $v1, 0x002b234c
                            bool noOwner = (ctx->GetU64(3) == 0);
                            // 0x002B233C: daddu $v0, $zero, $zero
                            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                            if (!noOwner)
                            {
                                // 0x002B2340: b 0x002b234c
                                // 0x002B2344: lw $v0, 0x0($v1)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0)));
                            }
                            break;
                        }
                        case 0x002B2348:
                            // 0x002B2348: daddu $v0, $zero, $zero
                            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                            break;
                        // Any other target goes to the dispatcher. This method then returns
                        // without running the compare or the frame restore below.
                        default:
                            RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                            return;
                    }
                }
                // v1 = 1 when s1 < limit (signed), and the xori below flips it.
                if (!compared)
                {
                    // 0x002B234C: slt $v1, $s1, $v0
                    ctx->SetU64(3, ((ctx->GetS64(17) < ctx->GetS64(2)) ? 1UL : 0));
                }
                // 0x002B2350: lw $a1, 0xc($s0)
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
                // 0x002B2354: lui $v0, 0x51
                ctx->SetS32(2, 5308416);
                // 0x002B2358: xori $v1, $v1, 0x1
                ctx->SetU64(3, (ctx->GetU64(3) ^ 1UL));
                // 0x002B235C: lw $a0, 0x5138($v0)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20792)));
                // 0x002B2360: movn $v1, $zero, $a1
                if (ctx->GetU64(5) != 0UL) {
                    // A non-zero word at entry+0xC forces the result to 0 unless the word at
                    // 0x515138 is non-zero.
                    ctx->SetU64(3, (ctx->GetU64(0)));
                }
                // 0x002B2364: li $v0, 0x1
                ctx->SetS32(2, 1);
                // 0x002B2368: movz $v0, $v1, $a0
                if (ctx->GetU64(4) == 0UL) {
                    // Example: with the word at 0x515138 = 0, entry+0xC = 0, s1 = 5 and limit 3,
                    // v1 = 0 ^ 1 = 1 and v0 = 1. With s1 = 2 it returns 0.
                    ctx->SetU64(2, (ctx->GetU64(3)));
                }
            }
            // 0x002B236C: lq $s0, 0x20($sp)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            // 0x002B2370: lq $s1, 0x10($sp)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            // 0x002B2374: ld $ra, 0x0($sp)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            // 0x002B2378: jr $ra
            // 0x002B237C: addiu $sp, $sp, 0x30
            ctx->SetS32(29, (ctx->GetS32(29) + 48));
            // As in sub_002B2090, the delay-slot addiu pops the 48-byte frame before OnReturn gets
            // ra.
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
            return;
        }
    }
}

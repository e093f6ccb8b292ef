/*
 * Writes, skips or reads a 32-bit value in a bit stream as three parts: a 1-bit nonzero flag, then
 * a 2-bit index into a table of 8-byte entries, then as many low bits as that entry's count gives.
 * sub_001B6CE8 drives the sequence, sub_001B6CE0 only moves $29 and falls into it, and
 * sub_001B6E98 moves a given number of bits between the stream and a word, choosing write, skip or
 * read from the mode word at +12 of the stream record. Both routines share that record through
 * $4/$17: +0 holds the buffer base, +8 the count of bytes started, +12 the mode and +40 the mask
 * of the next bit in the current byte, where 0 means a new byte must be started. Each routine
 * saves the callee registers it uses in its own frame, then restores them and $31 before passing
 * the return address to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using System.Numerics;

using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Raises $29 by 160 before running sub_001B6CE8, so the 96-byte frame that function takes sits
    /// 64 bytes above the incoming $29.
    /// </summary>
    public static void sub_001B6CE0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped and control goes straight back to the
        // caller.
        if (RuntimeDispatcher.CheckEntry(0x001B6CE0, ctx, ram)) return;
        // 001B6CE0: daddiu $29, $29, 0xA0
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        // JIT Tail Call Chain - merged functions
        sub_001B6CE8(ctx, ram);
    }

    /// <summary>
    /// Takes $4 = stream record, $5 = pointer to the 32-bit value, $6 = table whose 8-byte entries
    /// hold a bit count at +0 and a mask at +4; $17, $18 and $19 keep these three across every call
    /// to sub_001B6E98.
    /// </summary>
    public static void sub_001B6CE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001B6CE8, ctx, ram)) return;
        // 001B6CE8: daddiu $29, $29, -0x60
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // 001B6CEC: sq $17, 0x40($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // 001B6CF0: sq $18, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        // 001B6CF4: or $17, $4, $0
        ctx->SetU64(17, ctx->GetU64(4) + (ulong)0);
        // 001B6CF8: sq $19, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        // 001B6CFC: or $18, $5, $0
        ctx->SetU64(18, ctx->GetU64(5) + (ulong)0);
        // 001B6D00: sq $16, 0x50($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        // 001B6D04: sd $31, 0x10($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // 001B6D08: lw $2, 0xc($17)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)));
        // 001B6D0C: addiu $2, $2, -0x1
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        // 001B6D10: sltiu $2, $2, 0x2
        ctx->SetU64(2, (ctx->GetU64(2) < 2 ? 1UL : 0UL));
        // 001B6D14: beq $2, $0, 0x1b6e14
        bool bc = ctx->GetU64(2) == (ulong)0;
        // 001B6D18: daddu $19, $6, $0
        ctx->SetU64(19, ctx->GetU64(6) + (ulong)0);
        // The mode minus 1 is compared unsigned against 2, so only modes 1 and 2 take this branch;
        // mode 0 wraps to a huge value and, like every other mode, goes to the read path in the
        // else branch.
        if (!bc) {
            // 001B6D1C: lw $2, 0x0($18)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(18) + 0u)));
            // 001B6D20: daddiu $5, $0, 0x1
            ctx->SetS32(5, 1);
            // 001B6D24: daddu $6, $29, $0
            ctx->SetU64(6, ctx->GetU64(29) + (ulong)0);
            // 001B6D28: sltu $2, $0, $2
            ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL));
            // 001B6D2C: jal 0x1b6e98
            ctx->SetU64(31, 0x001B6D34UL);
            // 001B6D30: sw $2, 0x0($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(2));
            // $4 still equals $17, so this handles one bit taken from sp+0, which is 1 when *$18
            // is nonzero; the delay-slot store just above runs before the call, so the flag is
            // already in memory when it is consumed.
            sub_001B6E98(ctx, ram);
            // 001B6D34: lw $2, 0x0($29)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u)));
            // 001B6D38: beq $2, $0, 0x1b6e7c
            bool bc_1 = ctx->GetU64(2) == (ulong)0;
            // 001B6D3C: lq $16, 0x50($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            // A zero value ends after the single flag bit; the lq in the delay slot has already
            // restored $16 for that exit.
            if (!bc_1) {
                // 001B6D40: lw $4, 0x0($18)
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(18) + 0u)));
                // 001B6D44: lw $2, 0x4($19)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u)));
                // 001B6D48: and $3, $4, $2
                ctx->SetU64(3, (ctx->GetU64(4) & ctx->GetU64(2)));
                // Entry 0 fits when the value's bits under its mask are either all set or all
                // clear; entries 0 to 3 are tried in order using the masks at table +4, +12, +20
                // and +28, and the first that fits gives the index.
                bool bc_2 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(5, (ulong)0 + (ulong)0);
                if (bc_2 || ctx->GetU64(3) == ctx->GetU64(0)) {
                    ctx->SetS32(5, 1);
                }
                if (ctx->GetU64(5) != ctx->GetU64(0)) {
                    // Entry 0 fits, so index 0 is stored at sp+4.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                } else {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 12u)));
                    ctx->SetU64(3, (ctx->GetU64(4) & ctx->GetU64(2)));
                    bool bc_3 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetU64(5, (ulong)0 + (ulong)0);
                    if (bc_3 || ctx->GetU64(3) == ctx->GetU64(0)) {
                        ctx->SetS32(5, 1);
                    }
                    bool bc_4 = ctx->GetU64(5) != ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (!bc_4) {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20u)));
                        ctx->SetU64(3, (ctx->GetU64(4) & ctx->GetU64(2)));
                        bool bc_5 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetU64(5, (ulong)0 + (ulong)0);
                        if (bc_5 || ctx->GetU64(3) == ctx->GetU64(0)) {
                            ctx->SetS32(5, 1);
                        }
                        bool bc_6 = ctx->GetU64(5) != ctx->GetU64(0);
                        ctx->SetS32(2, 2);
                        if (!bc_6) {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28u)));
                            ctx->SetU64(3, (ctx->GetU64(4) & ctx->GetU64(2)));
                            bool bc_7 = ctx->GetU64(3) == ctx->GetU64(2);
                            ctx->SetU64(5, (ulong)0 + (ulong)0);
                            if (bc_7 || ctx->GetU64(3) == ctx->GetU64(0)) {
                                ctx->SetS32(5, 1);
                            }
                            // If none of the four entries fits, the index becomes 4; only bits 1
                            // and 0 are taken by the 2-bit call below, so 4 goes out as 00, while
                            // the count lookup later still reads table +32.
                            bool bc_8 = ctx->GetU64(5) == ctx->GetU64(0);
                            ctx->SetS32(2, 4);
                            if (!bc_8) {
                                ctx->SetS32(2, 3);
                            }
                        }
                    }
                    // The chosen index, from 1 to 4, is stored at sp+4 so the next call can take
                    // its two bits from memory.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
                }
                // 001B6DE0: daddu $4, $17, $0
                ctx->SetU64(4, ctx->GetU64(17) + (ulong)0);
                // 001B6DE4: daddiu $5, $0, 0x2
                ctx->SetS32(5, 2);
                // 001B6DE8: jal 0x1b6e98
                ctx->SetU64(31, 0x001B6DF0UL);
                // 001B6DEC: daddiu $6, $29, 0x4
                ctx->SetU64(6, ctx->GetU64(29) | (ulong)4);
                // Handles the 2-bit index at sp+4; in mode 2 nothing is read into sp+4, so the
                // index computed above is still there for the lookup that follows.
                sub_001B6E98(ctx, ram);
                // 001B6DF0: lw $2, 0x4($29)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
                // 001B6DF4: daddu $4, $17, $0
                ctx->SetU64(4, ctx->GetU64(17) + (ulong)0);
                // 001B6DF8: daddu $6, $18, $0
                ctx->SetU64(6, ctx->GetU64(18) + (ulong)0);
                // 001B6DFC: sll $2, $2, 3
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 3));
                // 001B6E00: addu $2, $19, $2
                ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
                // 001B6E04: jal 0x1b6e98
                ctx->SetU64(31, 0x001B6E0CUL);
                // 001B6E08: lw $5, 0x0($2)
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u)));
                // Handles as many bits of *$18 as the entry's count word gives, so only the low
                // bits of the value travel and the high bits are implied by the index; for
                // example, with count 4 and mask 0xFFFFFFF8, the value 0xFFFFFFFD fits because
                // value & mask equals the mask, and 1101 is written.
                sub_001B6E98(ctx, ram);
                // 001B6E10: lq $16, 0x50($29)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            }
        } else {
            // 001B6E14: daddu $4, $17, $0
            ctx->SetU64(4, ctx->GetU64(17) + (ulong)0);
            // 001B6E18: daddiu $5, $0, 0x1
            ctx->SetS32(5, 1);
            // 001B6E1C: jal 0x1b6e98
            ctx->SetU64(31, 0x001B6E24UL);
            // 001B6E20: daddiu $6, $29, 0x8
            ctx->SetU64(6, ctx->GetU64(29) | (ulong)8);
            // Read path: one flag bit is read into sp+8.
            sub_001B6E98(ctx, ram);
            // 001B6E24: lw $2, 0x8($29)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)));
            // A flag of 0 stores 0 into *$18 and reads nothing more.
            bool bc_9 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(29) | (ulong)12);
            if (!bc_9) {
                ctx->SetU64(4, ctx->GetU64(17) + (ulong)0);
                ctx->SetU64(31, 0x001B6E3CUL);
                ctx->SetS32(5, 2);
                // Reads the 2-bit index into sp+12.
                sub_001B6E98(ctx, ram);
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u)));
                ctx->SetU64(6, ctx->GetU64(18) + (ulong)0);
                ctx->SetU64(4, ctx->GetU64(17) + (ulong)0);
                ctx->SetS32(16, (int)((uint)ctx->GetU32(16) << 3));
                ctx->SetS32(16, ctx->GetS32(19) + ctx->GetS32(16));
                ctx->SetU64(31, 0x001B6E58UL);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u)));
                // Reads the entry's count of bits into *$18; sub_001B6E98 clears the word first,
                // so only the bits read remain.
                sub_001B6E98(ctx, ram);
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(18) + 0u)));
                ctx->SetU64(2, (ctx->GetU64(3) & ctx->GetU64(6)));
                bool bc_10 = ctx->GetU64(2) == (ulong)0;
                ctx->SetU64(2, (ctx->GetU64(3) | ctx->GetU64(6)));
                // If any bit under the entry's mask came back set, every mask bit is set; in the
                // example above 0xD & 0xFFFFFFF8 = 8, so the value becomes 0xFFFFFFFD again, while
                // a result with none set keeps those bits clear.
                if (!bc_10) {
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(18) + 0u, ctx->GetU32(2));
                }
            } else {
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(18) + 0u, ctx->GetU32(0));
            }
            // Restores $16 for both exits of the read path.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        }
        // Restores the saved callee registers and $31, then releases the 96-byte frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Takes $4 = stream record, $5 = bit count, $6 = pointer to the word being written or read;
    /// bits travel from the most significant of the counted bits downward.
    /// </summary>
    public static void sub_001B6E98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001B6E98, ctx, ram)) return;
        // 001B6E98: daddiu $29, $29, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // 001B6E9C: lui $2, 0x49
        ctx->SetS32(2, 4784128);
        // 001B6EA0: sq $17, 0x20($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // 001B6EA4: or $17, $4, $0
        ctx->SetU64(17, ctx->GetU64(4) + (ulong)0);
        // 001B6EA8: sq $16, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // 001B6EAC: sq $18, 0x10($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // 001B6EB0: or $16, $5, $0
        ctx->SetU64(16, ctx->GetU64(5) + (ulong)0);
        // 001B6EB4: lw $4, 0x23bc($2)
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9148u)));
        // 001B6EB8: or $18, $6, $0
        ctx->SetU64(18, ctx->GetU64(6) + (ulong)0);
        // 001B6EBC: beq $4, $0, 0x1b6ee8
        bool bc = ctx->GetU64(4) == ctx->GetU64(0);
        // 001B6EC0: sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // When the word at 0x4923BC and the mode are both nonzero, sub_0047CF40 is called before
        // the transfer, with that word in $4, 0x4B63F0 in $5, the count in $6, *$18 in $7, the
        // byte count in $8 and the mask in $9.
        if (!bc) {
            // 001B6EC4: lw $2, 0xc($17)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)));
            // 001B6EC8: beq $2, $0, 0x1b6ee8
            bool bc_1 = ctx->GetU64(2) == (ulong)0;
            // 001B6ECC: lui $5, 0x4b
            ctx->SetS32(5, 4915200);
            if (!bc_1) {
                // 001B6ED0: lw $7, 0x0($18)
                ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(18) + 0u)));
                // 001B6ED4: lw $8, 0x8($17)
                ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
                // 001B6ED8: addiu $5, $5, 0x63f0
                ctx->SetS32(5, ctx->GetS32(5) + 25584);
                // 001B6EDC: lw $9, 0x28($17)
                ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u)));
                // 001B6EE0: jal 0x47cf40
                ctx->SetU64(31, 0x001B6EE8UL);
                // 001B6EE4: daddu $6, $16, $0
                ctx->SetU64(6, ctx->GetU64(16) + (ulong)0);
                sub_0047CF40(ctx, ram);
            }
        }
        // 001B6EE8: lw $3, 0xc($17)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)));
        // 001B6EEC: daddiu $2, $0, 0x2
        ctx->SetS32(2, 2);
        // 001B6EF0: bne $3, $2
        bool bc_2 = ctx->GetU64(3) != ctx->GetU64(2);
        // 001B6EF4: daddiu $5, $0, 0x1
        ctx->SetS32(5, 1);
        // Mode 2 skips bits: it only advances the byte count and the mask and never touches *$18.
        if (!bc_2) {
            // 001B6EF8: slti $2, $16, 0x8
            ctx->SetU64(2, (ctx->GetS64(16) < 8 ? 1UL : 0UL));
            // Whole bytes are skipped first; for example, a count of 19 steps to 11 and then to 3,
            // adding 2 to the byte count.
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
                bool bc_3;
                do {
                    ctx->SetS32(16, ctx->GetS32(16) + -8);
                    ctx->SetU64(2, (ctx->GetS64(16) < 8 ? 1UL : 0UL));
                    bc_3 = ctx->GetU64(2) == (ulong)0;
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                } while (bc_3);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(3));
            }
            bool bc_4 = ctx->GetS64(16) <= 0;
            ctx->SetS32(4, 128);
            // For each remaining bit, a mask of 0 starts a new byte (byte count + 1, mask 128),
            // then the mask is halved; for example, mask 0 and count 3 give 64, 32 and finally 16,
            // with one byte added.
            if (!bc_4) {
                bool bc_5;
                do {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u)));
                    bool bc_6 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                    if (!bc_6) {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40u, ctx->GetU32(4));
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u)));
                    }
                    ctx->SetS32(3, (int)((uint)ctx->GetU32(2) >> 31));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, ctx->GetS32(2) >> 1);
                    bc_5 = ctx->GetS64(16) > 0;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40u, ctx->GetU32(2));
                } while (bc_5);
            }
        } else {
            // Mode 1 writes bits; every other mode except 2 takes the read branch.
            bool bc_7 = ctx->GetU64(3) != ctx->GetU64(5);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
            if (!bc_7) {
                ctx->SetS32(3, ctx->GetS32(16) + -1);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u)));
                // $3 selects the top bit of the field as 1 << (count − 1); a count of 0 gives a
                // shift of 31, so 32 bits are handled. $4 becomes base + byte count − 1, the byte
                // currently being filled.
                ctx->SetS32(3, (int)((uint)ctx->GetU32(5) << ((int)(ctx->GetU64(3) & 31))));
                ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                bool bc_8 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(2) + -1);
                if (!bc_8) {
                    bool bc_9;
                    do {
                        if (ctx->GetU64(7) != ctx->GetU64(0)) {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(18) + 0u)));
                        } else {
                            ctx->SetS32(4, ctx->GetS32(4) + 1);
                            ctx->SetS32(7, 128);
                            // A newly started byte is zeroed before any bit goes in, so only 1
                            // bits need writing; a byte that was already started keeps its earlier
                            // bits.
                            Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU64(4) + 0u, (byte)ctx->GetU32(0));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(18) + 0u)));
                        }
                        ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
                        bool bc_10 = ctx->GetU64(2) == (ulong)0;
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(3) >> 1));
                        // Example: byte count 1, mask 0x20, count 3, value 5 (101): the first and
                        // third bits OR 0x20 and 0x08 into the byte at the base, leaving mask 4
                        // and byte count 1.
                        if (!bc_10) {
                            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU64(4) + 0u)));
                            ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(7)));
                            Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU64(4) + 0u, (byte)ctx->GetU32(2));
                        }
                        bc_9 = ctx->GetU64(3) != ctx->GetU64(0);
                        ctx->SetS32(7, (int)((uint)ctx->GetU32(7) >> 1));
                    } while (bc_9);
                }
            } else {
                ctx->SetS32(3, ctx->GetS32(16) + -1);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u)));
                ctx->SetS32(3, (int)((uint)ctx->GetU32(5) << ((int)(ctx->GetU64(3) & 31))));
                ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                // The target word is cleared first, so the loop only has to OR in the bits it
                // finds set.
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(18) + 0u, ctx->GetU32(0));
                bool bc_11 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(2) + -1);
                if (!bc_11) {
                    bool bc_12;
                    do {
                        if (ctx->GetU64(7) != ctx->GetU64(0)) {
                            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU64(4) + 0u)));
                        } else {
                            ctx->SetS32(4, ctx->GetS32(4) + 1);
                            ctx->SetS32(7, 128);
                            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU64(4) + 0u)));
                        }
                        ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(7)));
                        // A set stream bit ORs the current selector into *$18, placing the bits
                        // from the top of the field downward.
                        if (ctx->GetU64(2) == ctx->GetU64(0)) {
                            ctx->SetS32(3, (int)((uint)ctx->GetU32(3) >> 1));
                        } else {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0u)));
                            ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
                            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(18) + 0u, ctx->GetU32(2));
                            ctx->SetS32(3, (int)((uint)ctx->GetU32(3) >> 1));
                        }
                        bc_12 = ctx->GetU64(3) != ctx->GetU64(0);
                        ctx->SetS32(7, (int)((uint)ctx->GetU32(7) >> 1));
                    } while (bc_12);
                }
            }
            // Stores the mask back and sets the byte count to $4 − base + 1, so the byte last
            // touched counts as started.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40u, ctx->GetU32(7));
            ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(2));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
        }
        // Restores $16 to $18 and $31, then releases the 64-byte frame before returning.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}

using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Scans the text at a1 up to the first NUL or '&amp;' and splits that span at its last '='.
    /// The slots at a2 and a3 each point to an object with a 16-bit count at offset 0. Both slots
    /// are released and reset to the shared entry at 0x49FF628 (0x4A00000 - 0x9D8) before the scan,
    /// so they hold that entry even when 0 is returned. The result in v0 is the address just past
    /// the '&amp;', the address of the NUL, or 0 when the span has no '='. Example: for
    /// "ab=1&amp;cd=2" at T, the key is T with length 2, the value is T+3 with length 1, and the
    /// result is T+5.
    /// </summary>
    public static void sub_0036A788(CpuContext* ctx, byte* ram) {
        // When the dispatcher reports it has taken this entry, the body is skipped and nothing
        // below runs.
        if (RuntimeDispatcher.CheckEntry(0x36A788u, ctx, ram)) return;
        // addiu $sp, $sp, -0x80
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // sq $s0, 0x70($sp)  [origin: 0x0]
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 112u), ctx->GetVec(16));
        // sq $s2, 0x50($sp)  [origin: 0x4]
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 80u), ctx->GetVec(18));
        // sq $s3, 0x40($sp)  [origin: 0xC]
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 64u), ctx->GetVec(19));
        // dadd $s2, $zero, $zero  [origin: 0x14]
        ctx->SetU64(18, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        // sq $s4, 0x30($sp)  [origin: 0x18]
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 48u), ctx->GetVec(20));
        // dadd $s3, $a2, $zero  [origin: 0x1C]
        ctx->SetU64(19, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        // sq $s6, 0x10($sp)  [origin: 0x20]
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 16u), ctx->GetVec(22));
        // dadd $s4, $a3, $zero  [origin: 0x24]
        ctx->SetU64(20, unchecked(ctx->GetU64(7) + ctx->GetU64(0)));
        // sq $s1, 0x60($sp)  [origin: 0x28]
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 96u), ctx->GetVec(17));
        // dadd $s6, $a1, $zero  [origin: 0x2C]
        ctx->SetU64(22, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        // sq $s5, 0x20($sp)  [origin: 0x30]
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 32u), ctx->GetVec(21));
        // dadd $s0, $s6, $zero  [origin: 0x34]
        ctx->SetU64(16, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
        // sd $ra, 0x0($sp)  [origin: 0x38]
        Ps2Memory.Write64(ctx, ram, unchecked((uint)ctx->GetU32(29)), ctx->GetU64(31));
        // lw $a1, 0x0($s3)  [origin: 0x3C]
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(19))));
        // lhu $v0, 0x0($a1)  [origin: 0x40]
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(5))));
        // addiu $v0, $v0, -0x1  [origin: 0x44]
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        // andi $v1, $v0, 0xFFFF  [origin: 0x48]
        ctx->SetU64(3, ctx->GetU64(2) &  65535u);
        // The count is 16 bits wide, so only a count of 1 reaches zero here. A count of 0 wraps to
        // 0xFFFF and is stored without the call.
        bool branchCond_0 = !(ctx->GetU64(3) == ctx->GetU64(0));
        // sh $v0, 0x0($a1)  [origin: 0x4C]
        Ps2Memory.Write16(ctx, ram, unchecked((uint)ctx->GetU32(5)), unchecked((ushort)ctx->GetU32(2)));
        // The decremented count is already stored, so an object that reaches zero is left with 0
        // in memory when it is handed on.
        if (!branchCond_0) {
            // lhu $a2, 0x4($a1)  [origin: 0x50]
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(5) + 4)));
            // lui $v0, 0x530  [origin: 0x54]
            ctx->SetS32(2, 5439488);
            // lw $a0, -0x8CC0($v0)  [origin: 0x58]
            ctx->SetS32(4,
              (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 4294940952u)));
            // jal 0x3AD7F8  [origin: 0x5C]
            ctx->SetU64(31, 3581932);
            // addiu $a2, $a2, 0x9  [origin: 0x60]
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            // The object goes to sub_003AD7F8 only when its count drops to zero. The call gets a0
            // = the word at 0x52F9918 (0x5300000 - 0x66E8) and a2 = the halfword at object offset
            // 4 plus 9. ra is 0x36A7EC, the instruction after the delay slot.
            sub_003AD7F8(ctx, ram);
        }
        // lui $s1, 0x4A0  [origin: 0x64]
        ctx->SetS32(17, 4849664);
        // addiu $s5, $s1, -0x9D8  [origin: 0x68]
        ctx->SetS32(21, ctx->GetS32(17) + -2520);
        // sw $s5, 0x0($s3)  [origin: 0x70]
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(19)), unchecked((uint)ctx->GetU32(21)));
        // lhu $v0, -0x4D8($s1)  [origin: 0x6C]
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(17) + 4294964776u)));
        // addiu $v0, $v0, 1  [origin: 0x74]
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        // sh $v0, -0x4D8($s1)  [origin: 0x78]
        Ps2Memory.Write16(ctx, ram, unchecked((uint)ctx->GetU32(17) + 4294964776u), unchecked((ushort)ctx->GetU32(2)));
        // lw $a1, 0x0($s4)  [origin: 0x7C]
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(20))));
        // lhu $v0, 0x0($a1)  [origin: 0x80]
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(5))));
        // addiu $v0, $v0, -0x1  [origin: 0x84]
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        // andi $v1, $v0, 0xFFFF  [origin: 0x88]
        ctx->SetU64(3, ctx->GetU64(2) &  65535u);
        // The slot at a3 gets the same release: only a count that reaches zero triggers the call.
        bool branchCond_1 = !(ctx->GetU64(3) == ctx->GetU64(0));
        // sh $v0, 0x0($a1)  [origin: 0x8C]
        Ps2Memory.Write16(ctx, ram, unchecked((uint)ctx->GetU32(5)), unchecked((ushort)ctx->GetU32(2)));
        // As above, the zero count is stored before the call.
        if (!branchCond_1) {
            // lhu $a2, 0x4($a1)  [origin: 0x90]
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(5) + 4)));
            // lui $v0, 0x530  [origin: 0x94]
            ctx->SetS32(2, 5439488);
            // lw $a0, -0x8CC0($v0)  [origin: 0x98]
            ctx->SetS32(4,
              (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 4294940952u)));
            // jal 0x3AD7F8  [origin: 0x9C]
            ctx->SetU64(31, 3582000);
            // addiu $a2, $a2, 0x9  [origin: 0xA0]
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            // The call takes the same arguments as the first release, with ra = 0x36A830.
            sub_003AD7F8(ctx, ram);
        }
        // sw $s5, 0x0($s4)  [origin: 0xA4]
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(20)), unchecked((uint)ctx->GetU32(21)));
        // lhu $v0, -0x4D8($s1)  [origin: 0xA8]
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(17) + 4294964776u)));
        // addiu $v0, $v0, 1  [origin: 0xAC]
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        // sh $v0, -0x4D8($s1)  [origin: 0xB0]
        Ps2Memory.Write16(ctx, ram, unchecked((uint)ctx->GetU32(17) + 4294964776u), unchecked((ushort)ctx->GetU32(2)));
        // A null text pointer skips the scan and leaves s2 = 0, so the routine returns 0.
        bool branchCond_3 = ctx->GetU64(16) == ctx->GetU64(0);
        // beq $s0, $zero, 0x36AA18  [origin: 0xB4]
        if (!branchCond_3) {
            // lb $a0, 0x0($s6)  [origin: 0xB8]
            ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, unchecked((uint)ctx->GetU32(16))));
            // An empty text, whose first byte is NUL, also returns 0.
            bool branchCond_2 = ctx->GetU64(4) == ctx->GetU64(0);
            // lbu $v1, 0x0($s6)  [origin: 0xBC]
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)ctx->GetU32(16))));
            // beq $a0, $zero, 0x36A9F8  [origin: 0xC0]
            if (!branchCond_2) {
                // addiu $v0, $zero, 0x26  [origin: 0xC4]
                ctx->SetS32(2, 38);
                // A text that starts with '&' has an empty first span and also returns 0.
                bool branchCond_4 = ctx->GetU64(4) == ctx->GetU64(2);
                // sll $v0, $v1, 24  [origin: 0xC8]
                ctx->SetS32(2, (int)ctx->GetU32(3) << 24);
                if (!branchCond_4) {
                    // addiu $a0, $zero, 0x26  [origin: 0xCC]
                    ctx->SetS32(4, 38);
                    bool loopCond;
                    // s0 walks the span one byte at a time. v0 holds the current byte shifted to
                    // the top so that the sra below sign-extends it the same way lb does.
                    do {
                        // sra $v0, $v0, 24  [origin: 0xD0]
                        ctx->SetS32(2, ctx->GetS32(2) >> 24);
                        // xori $v0, $v0, 0x3D  [origin: 0xD4]
                        ctx->SetU64(2, ctx->GetU64(2) ^ 61u);
                        // Every '=' overwrites s2, so the last '=' in the span wins: "a=b=c"
                        // splits into "a=b" and "c".
                        if (ctx->GetU64(2) == 0u) {
                            // movz $s2, $s0, $v0  [origin: 0xD8]
                            ctx->SetU64(18, ctx->GetU64(16));
                        }
                        // addiu $s0, $s0, 0x1  [origin: 0xDC]
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        // The scan also stops if the address wraps to zero.
                        bool branchCond_5 = ctx->GetU64(16) == ctx->GetU64(0);
                        // beq $s0, $zero, 0x36AA18  [origin: 0xE0]
                        if (!branchCond_5) {
                            // lb $v0, 0x0($s0)  [origin: 0xE4]
                            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, unchecked((uint)ctx->GetU32(16))));
                            // A NUL ends the text, and s0 is left pointing at it.
                            bool branchCond_6 = ctx->GetU64(2) == ctx->GetU64(0);
                            // lbu $v1, 0x0($s0)  [origin: 0xE8]
                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)ctx->GetU32(16))));
                            // beq $v0, $zero, 0x36AA18  [origin: 0xEC]
                            if (branchCond_6) {
                                // When the loop leaves on a NUL, s2 keeps the last '=' found
                                // before it.
                                break;
                            }
                            // The loop continues until it reaches '&', and s0 then points at the
                            // '&'.
                            loopCond = !(ctx->GetU64(2) == ctx->GetU64(4));
                            // sll $v0, $v1, 24  [origin: 0xF0]
                            ctx->SetS32(2, (int)ctx->GetU32(3) << 24);
                        } else {
                            break;
                        }
                    } while (loopCond);
                }
            }
        }
        // When no '=' was found, the result is 0 and both slots keep the shared entry.
        bool branchCond_7 = ctx->GetU64(18) == ctx->GetU64(0);
        // dadd $a1, $s6, $zero  [origin: 0x168]
        ctx->SetU64(5, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
        // beq $s2, $zero, 0x36AAB0  [origin: 0x16C]
        if (!branchCond_7) {
            // dadd $a0, $s3, $zero  [origin: 0x170]
            ctx->SetU64(4, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
            // jal 0x3B3BE8  [origin: 0x174]
            ctx->SetU64(31, 3582112);
            // subu $a2, $s2, $a1  [origin: 0x178]
            ctx->SetS32(6, ctx->GetS32(18) - ctx->GetS32(5));
            // a2 = s2 - a1 is the key length without the '='. It is zero when '=' is the first
            // byte.
            sub_003B3BE8(ctx, ram);
            // addiu $s2, $s2, 0x1  [origin: 0x17C]
            ctx->SetS32(18, ctx->GetS32(18) + 1);
            // jal 0x36A630  [origin: 0x180]
            ctx->SetU64(31, 3582124);
            // dadd $a0, $s3, $zero  [origin: 0x184]
            ctx->SetU64(4, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
            // sub_0036A630 runs on each slot right after that slot's sub_003B3BE8 call. a0 is
            // reloaded from s3 or s4 each time because a-registers are not kept across calls.
            sub_0036A630(ctx, ram);
            // dadd $a1, $s2, $zero  [origin: 0x188]
            ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
            // dadd $a0, $s4, $zero  [origin: 0x18C]
            ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
            // jal 0x3B3BE8  [origin: 0x190]
            ctx->SetU64(31, 3582140);
            // subu $a2, $s0, $a1  [origin: 0x194]
            ctx->SetS32(6, ctx->GetS32(16) - ctx->GetS32(5));
            // a1 is the byte after the '=' and a2 = s0 - a1 is the value length, which is zero for
            // "ab=&". s0 and s2 keep their values across the calls because callees save
            // s-registers, as this routine does in its prologue.
            sub_003B3BE8(ctx, ram);
            // jal 0x36A630  [origin: 0x198]
            ctx->SetU64(31, 3582148);
            // dadd $a0, $s4, $zero  [origin: 0x19C]
            ctx->SetU64(4, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
            sub_0036A630(ctx, ram);
            // lb $v0, 0x0($s0)  [origin: 0x1A0]
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, unchecked((uint)ctx->GetU32(16))));
            // addiu $v1, $s0, 0x1  [origin: 0x1A4]
            ctx->SetS32(3, ctx->GetS32(16) + 1);
            // xori $v0, $v0, 0x26  [origin: 0x1A8]
            ctx->SetU64(2, ctx->GetU64(2) ^ 38u);
            // The '&' is skipped so that the result starts the next pair. At a NUL the result
            // stays on the NUL.
            if (ctx->GetU64(2) == 0u) {
                // movz $s0, $v1, $v0  [origin: 0x1AC]
                ctx->SetU64(16, ctx->GetU64(3));
            }
        }
        else {
            // dadd $s0, $zero, $zero  [origin: 0x1B0]
            ctx->SetU64(16, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // dadd $v0, $s0, $zero  [origin: 0x1B4]
        ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        // lq $s1, 0x60($sp)  [origin: 0x1B8]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 96u)));
        // lq $s0, 0x70($sp)  [origin: 0x1BC]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 112u)));
        // lq $s2, 0x50($sp)  [origin: 0x1C0]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 80u)));
        // lq $s3, 0x40($sp)  [origin: 0x1C4]
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 64u)));
        // lq $s4, 0x30($sp)  [origin: 0x1C8]
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 48u)));
        // lq $s5, 0x20($sp)  [origin: 0x1CC]
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 32u)));
        // lq $s6, 0x10($sp)  [origin: 0x1D0]
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 16u)));
        // ld $ra, 0x0($sp)  [origin: 0x1D4]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)ctx->GetU32(29))));
        // addiu $sp, $sp, 0x80  [origin: 0x1D8]
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        // v0 holds the result, and ra and sp have been restored from the frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0047CA6C with a0 = the word at 0x49FDF98 (0x4A00000 - 0x2068). It then calls
    /// sub_0047CBB0 with a0 = the caller's a1, a1 = that word again, and a2 = the first result. It
    /// returns 1 when sub_0047CBB0 returns 0, otherwise 0, and the test covers all 64 bits of v0.
    /// </summary>
    public static void sub_0036A908(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x36A908u, ctx, ram)) return;
        // addiu $sp, $sp, -0x30  [origin: 0x0]
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // sq $s0, 0x20($sp)  [origin: 0x8]
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 32u), ctx->GetVec(16));
        // lui $s0, 0x4A0  [origin: 0x4]
        ctx->SetS32(16, 4849664);
        // sq $s1, 0x10($sp)  [origin: 0xC]
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 16u), ctx->GetVec(17));
        // lw $a0, -0x3D58($s0)  [origin: 0x10]
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 4294959000u)));
        // sd $ra, 0x0($sp)  [origin: 0x14]
        Ps2Memory.Write64(ctx, ram, unchecked((uint)ctx->GetU32(29)), ctx->GetU64(31));
        // jal 0x47CA6C  [origin: 0x18]
        ctx->SetU64(31, 3582248);
        // dadd $s1, $a1, $zero  [origin: 0x1C]
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        // The caller's a1 is kept in s1 because a-registers are not preserved across this call.
        sub_0047CA6C(ctx, ram);
        // lw $a1, -0x3D58($s0)  [origin: 0x20]
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 4294959000u)));
        // dadd $a0, $s1, $zero  [origin: 0x24]
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        // jal 0x47CBB0  [origin: 0x28]
        ctx->SetU64(31, 3582264);
        // dadd $a2, $v0, $zero  [origin: 0x2C]
        ctx->SetU64(6, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        // The word at 0x49FDF98 is read again after the first call, so any value that call stored
        // there is the one passed on.
        sub_0047CBB0(ctx, ram);
        // lq $s0, 0x20($sp)  [origin: 0x30]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 32u)));
        // sltiu $v0, $v0, 0x1  [origin: 0x34]
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < (ulong)0x1 ? 1 : 0));
        // lq $s1, 0x10($sp)  [origin: 0x38]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 16u)));
        // ld $ra, 0x0($sp)  [origin: 0x3C]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)ctx->GetU32(29))));
        // addiu $sp, $sp, 0x30  [origin: 0x40]
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0047CA6C with a0 = the word at 0x49FDF98. It then calls the function whose address
    /// is stored at 0x52F9850 (0x5300000 - 0x67B0), passing a0 = a1 + the first result and a1 = the
    /// caller's a2. It always returns 1.
    /// </summary>
    public static void sub_0036A950(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x36A950u, ctx, ram)) return;
        // addiu $sp, $sp, -0x30  [origin: 0x0]
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // lui $v0, 0x4A0  [origin: 0x4]
        ctx->SetS32(2, 4849664);
        // sq $s0, 0x20($sp)  [origin: 0x8]
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 32u), ctx->GetVec(16));
        // sq $s1, 0x10($sp)  [origin: 0xC]
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 16u), ctx->GetVec(17));
        // dadd $s0, $a1, $zero  [origin: 0x10]
        ctx->SetU64(16, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        // lw $a0, -0x3D58($v0)  [origin: 0x14]
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 4294959000u)));
        // sd $ra, 0x0($sp)  [origin: 0x18]
        Ps2Memory.Write64(ctx, ram, unchecked((uint)ctx->GetU32(29)), ctx->GetU64(31));
        // jal 0x47CA6C  [origin: 0x1C]
        ctx->SetU64(31, 3582324);
        // dadd $s1, $a2, $zero  [origin: 0x20]
        ctx->SetU64(17, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        // The sum is a 32-bit add that is then sign-extended. For example, a1 = 0x100000 and a
        // result of 0x20 give a0 = 0x100020.
        sub_0047CA6C(ctx, ram);
        // addu $a0, $s0, $v0  [origin: 0x24]
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(2));
        // lui $v1, 0x530  [origin: 0x28]
        ctx->SetS32(3, 5439488);
        // lw $v0, -0x8F10($v1)  [origin: 0x2C]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(3) + 4294940752u)));
        // dadd $a1, $s1, $zero  [origin: 0x30]
        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        // jalr $v0  [origin: 0x34]
        {
            // The target is read from memory on every call and cut to 32 bits.
            uint __target = (uint)ctx->GetU32(2);
            // ra is 0x36A988, the instruction after the delay slot.
            ctx->SetU64(31, 3582344);
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        }
        // lq $s0, 0x20($sp)  [origin: 0x38]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 32u)));
        // addiu $v0, $zero, 0x1  [origin: 0x3C]
        ctx->SetS32(2, 1);
        // lq $s1, 0x10($sp)  [origin: 0x40]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 16u)));
        // ld $ra, 0x0($sp)  [origin: 0x44]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)ctx->GetU32(29))));
        // addiu $sp, $sp, 0x30  [origin: 0x48]
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // v0 is 1 regardless of what the indirect call returned.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_0036A9A0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x36A9A0u, ctx, ram)) return;
        // No instructions are emulated here, so v0 and every other register reach OnReturn as the
        // caller left them.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the object at a1+4 and the object found at its offset 0x4C. It calls sub_0038C578 with
    /// a0 = the first object and a1 = the word at offset 0x18 of the second object plus 1. It then
    /// clears bit 25 (0x02000000) of the word at offset 0x1C of the object at 0x4C. sub_0036AA48
    /// sets that same bit.
    /// </summary>
    public static void sub_0036A9A8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x36A9A8u, ctx, ram)) return;
        // addiu $sp, $sp, -0x20  [origin: 0x0]
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // sd $ra, 0x0($sp)  [origin: 0x4]
        Ps2Memory.Write64(ctx, ram, unchecked((uint)ctx->GetU32(29)), ctx->GetU64(31));
        // sq $s0, 0x10($sp)  [origin: 0x8]
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 16u), ctx->GetVec(16));
        // lw $s0, 0x4($a1)  [origin: 0xC]
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(5) + 4)));
        // lw $v0, 0x4C($s0)  [origin: 0x10]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 76)));
        // dadd $a0, $s0, $zero  [origin: 0x14]
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        // lw $a1, 0x18($v0)  [origin: 0x18]
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 24)));
        // jal 0x38C578  [origin: 0x1C]
        ctx->SetU64(31, 3582412);
        // addiu $a1, $a1, 0x1  [origin: 0x20]
        ctx->SetS32(5, ctx->GetS32(5) + 1);
        // The pointer at offset 0x4C is read again after the call, so the bit is cleared on
        // whatever object is there at that point. The mask is 0xFDFF0000 | 0xFFFF = 0xFDFFFFFF,
        // sign-extended, so bit 25 is the only bit of the stored word that changes.
        sub_0038C578(ctx, ram);
        // lw $a0, 0x4C($s0)  [origin: 0x24]
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 76)));
        // lui $v1, 0xFE00  [origin: 0x28]
        ctx->SetS32(3, -33619968);
        // ori $v1, $v1, 0xFFFF  [origin: 0x2C]
        ctx->SetU64(3, ctx->GetU64(3) |  65535u);
        // lq $s0, 0x10($sp)  [origin: 0x30]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 16u)));
        // lw $v0, 0x1C($a0)  [origin: 0x34]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 28)));
        // ld $ra, 0x0($sp)  [origin: 0x38]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)ctx->GetU32(29))));
        // and $v0, $v0, $v1  [origin: 0x3C]
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        // sw $v0, 0x1C($a0)  [origin: 0x40]
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 28), unchecked((uint)ctx->GetU32(2)));
        // addiu $sp, $sp, 0x20  [origin: 0x44]
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        // v0 is left holding the masked word rather than a status.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same as sub_0036A9A8, except that a1 is the word at offset 0x18 minus 1 instead of plus 1.
    /// It clears the same bit 25.
    /// </summary>
    public static void sub_0036A9F8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x36A9F8u, ctx, ram)) return;
        // addiu $sp, $sp, -0x20  [origin: 0x0]
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // sd $ra, 0x0($sp)  [origin: 0x4]
        Ps2Memory.Write64(ctx, ram, unchecked((uint)ctx->GetU32(29)), ctx->GetU64(31));
        // sq $s0, 0x10($sp)  [origin: 0x8]
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 16u), ctx->GetVec(16));
        // lw $s0, 0x4($a1)  [origin: 0xC]
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(5) + 4)));
        // lw $v0, 0x4C($s0)  [origin: 0x10]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 76)));
        // dadd $a0, $s0, $zero  [origin: 0x14]
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        // lw $a1, 0x18($v0)  [origin: 0x18]
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 24)));
        // jal 0x38C578  [origin: 0x1C]
        ctx->SetU64(31, 3582492);
        // addiu $a1, $a1, -0x1  [origin: 0x20]
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        // Here too the pointer at offset 0x4C is read again after the call before bit 25 is
        // cleared.
        sub_0038C578(ctx, ram);
        // lw $a0, 0x4C($s0)  [origin: 0x24]
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 76)));
        // lui $v1, 0xFE00  [origin: 0x28]
        ctx->SetS32(3, -33619968);
        // ori $v1, $v1, 0xFFFF  [origin: 0x2C]
        ctx->SetU64(3, ctx->GetU64(3) |  65535u);
        // lq $s0, 0x10($sp)  [origin: 0x30]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 16u)));
        // lw $v0, 0x1C($a0)  [origin: 0x34]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 28)));
        // ld $ra, 0x0($sp)  [origin: 0x38]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)ctx->GetU32(29))));
        // and $v0, $v0, $v1  [origin: 0x3C]
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        // sw $v0, 0x1C($a0)  [origin: 0x40]
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 28), unchecked((uint)ctx->GetU32(2)));
        // addiu $sp, $sp, 0x20  [origin: 0x44]
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works on the object at a1+4. It does nothing unless bit 4 of that object's first word is
    /// set. It also does nothing when sub_003ACD28 returns 19 and sub_003ACE70 then returns 0.
    /// Otherwise it sets bit 25 (0x02000000) at offset 0x1C of the object found at offset 0x4C of
    /// the first qualifying candidate, trying the object at a1+8 before the object at a1+4.
    /// </summary>
    public static void sub_0036AA48(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x36AA48u, ctx, ram)) return;
        // addiu $sp, $sp, -0x40  [origin: 0x0]
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // sq $s0, 0x30($sp)  [origin: 0x4]
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 48u), ctx->GetVec(16));
        // sq $s2, 0x10($sp)  [origin: 0x8]
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 16u), ctx->GetVec(18));
        // dadd $s0, $a1, $zero  [origin: 0xC]
        ctx->SetU64(16, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        // sd $ra, 0x0($sp)  [origin: 0x10]
        Ps2Memory.Write64(ctx, ram, unchecked((uint)ctx->GetU32(29)), ctx->GetU64(31));
        // sq $s1, 0x20($sp)  [origin: 0x14]
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 32u), ctx->GetVec(17));
        // lw $s1, 0x4($s0)  [origin: 0x18]
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 4)));
        // lw $v0, 0x0($s1)  [origin: 0x1C]
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17))));
        // sra $v0, $v0, 4  [origin: 0x20]
        ctx->SetS32(2, ctx->GetS32(2) >> 4);
        // andi $v0, $v0, 0x1  [origin: 0x24]
        ctx->SetU64(2, ctx->GetU64(2) &  1u);
        // xori $v0, $v0, 0x1  [origin: 0x28]
        ctx->SetU64(2, ctx->GetU64(2) ^ 1u);
        // v0 is the inverted bit 4. A nonzero v0 means the bit is clear, and the routine returns
        // at once.
        bool branchCond_3 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // bne $v0, $zero, 0x36AA98  [origin: 0x2C]
        if (!branchCond_3) {
            // dadd $a0, $s1, $zero  [origin: 0x30]
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            // jal 0x3ACD28  [origin: 0x34]
            ctx->SetU64(31, 3582600);
            // dadd $s2, $zero, $zero  [origin: 0x38]
            ctx->SetU64(18, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            // s2 is zeroed before the call, so any result other than 19 lets the routine continue.
            sub_003ACD28(ctx, ram);
            // addiu $v1, $zero, 0x13  [origin: 0x3C]
            ctx->SetS32(3, 19);
            // sub_003ACE70 is consulted only when the result is 19.
            bool branchCond_2 = ctx->GetU64(2) == ctx->GetU64(3);
            // bne $v0, $v1, 0x36AA80  [origin: 0x40]
            if (branchCond_2) {
                // jal 0x3ACE70  [origin: 0x44]
                ctx->SetU64(31, 3582620);
                // dadd $a0, $s1, $zero  [origin: 0x48]
                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                sub_003ACE70(ctx, ram);
                // sltiu $s2, $v0, 0x1  [origin: 0x4C]
                ctx->SetU64(18, (ulong)(ctx->GetU64(2) < ((ulong)0x1) ? 1 : 0));
            }
            // s2 is 1 only when sub_003ACE70 returned 0 across all 64 bits, and that ends the
            // routine.
            bool branchCond_1 = ctx->GetU64(18) == ctx->GetU64(0);
            // bne $s2, $zero, 0x36AA98  [origin: 0x50]
            if (branchCond_1) {
                // lw $v1, 0x8($s0)  [origin: 0x54]
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 8)));
                // A null pointer at a1+8 goes straight to the a1+4 candidate.
                bool branchCond_0 = ctx->GetU64(3) == ctx->GetU64(0);
                // setFlagBit stands for the branch to the shared bit-setting tail. When it is set,
                // a0 holds the object to change.
                bool setFlagBit = false;
                // beq $v1, $zero, 0x36AA1C  [origin: 0x58]
                if (branchCond_0) {
                    // lw $v1, 0x4($s0)  [origin: 0x5C]
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 4)));
                }
                else {
                    // lw $a0, 0x0($v1)  [origin: 0x60]
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(3))));
                    // srl $v0, $a0, 25  [origin: 0x64]
                    ctx->SetS32(2, (int)ctx->GetU32(4) >>> 25);
                    // addiu $v0, $v0, -0xC  [origin: 0x68]
                    ctx->SetS32(2, ctx->GetS32(2) + -12);
                    // sltiu $v0, $v0, 0x8  [origin: 0x6C]
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ((ulong)0x8) ? 1 : 0));
                    // dadd $a1, $zero, $zero  [origin: 0x70]
                    ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    // A candidate qualifies when its top 7 bits (word >> 25) are 12 through 19,
                    // tested by subtracting 12 and checking unsigned below 8. For example, 11
                    // gives -1, which is far above 8 as unsigned and fails, while 19 gives 7 and
                    // passes.
                    bool branchCond_4 = ctx->GetU64(2) == ctx->GetU64(0);
                    // beq $v0, $zero, 0x36AAC0  [origin: 0x74]
                    if (!branchCond_4) {
                        // sra $v0, $a0, 4  [origin: 0x78]
                        ctx->SetS32(2, ctx->GetS32(4) >> 4);
                        // andi $a1, $v0, 0x1  [origin: 0x7C]
                        ctx->SetU64(5, ctx->GetU64(2) &  1u);
                    }
                    // Both the range test and bit 4 must hold. Failing either one falls back to
                    // the a1+4 candidate.
                    bool branchCond_5 = ctx->GetU64(5) == ctx->GetU64(0);
                    // beq $a1, $zero, 0x36AA1C  [origin: 0x80]
                    if (branchCond_5) {
                        // lw $v1, 0x4($s0)  [origin: 0x84]
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 4)));
                    }
                    else {
                        // lw $a0, 0x4C($v1)  [origin: 0x88]
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(3) + 76)));
                        // beq $zero, $zero, 0x36AA3C  [origin: 0x8C]
                        setFlagBit = true;
                    }
                }
                // The fallback runs the same two tests on the object read again from a1+4.
                if (!setFlagBit) {
                    // lw $v1, 0x0($v1)  [origin: 0x90]
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(3))));
                    // srl $v0, $v1, 25  [origin: 0x94]
                    ctx->SetS32(2, (int)ctx->GetU32(3) >>> 25);
                    // addiu $v0, $v0, -0xC  [origin: 0x98]
                    ctx->SetS32(2, ctx->GetS32(2) + -12);
                    // sltiu $v0, $v0, 0x8  [origin: 0x9C]
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ((ulong)0x8) ? 1 : 0));
                    // dadd $a1, $zero, $zero  [origin: 0xA0]
                    ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    // beq $v0, $zero, 0x36AB0C  [origin: 0xA4]
                    if (!(ctx->GetU64(2) == 0u)) {
                        // sra $v0, $v1, 4  [origin: 0xA8]
                        ctx->SetS32(2, ctx->GetS32(3) >> 4);
                        // andi $a1, $v0, 0x1  [origin: 0xAC]
                        ctx->SetU64(5, ctx->GetU64(2) &  1u);
                    }
                    // beq $a1, $zero, 0x36AB18  [origin: 0xB0]
                    if (!(ctx->GetU64(5) == 0u)) {
                        // lw $a0, 0x4C($s1)  [origin: 0xB4]
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17) + 76)));
                        // If this candidate also fails, nothing is written.
                        setFlagBit = true;
                    }
                }
                // Sets bit 25 (0x200 << 16 = 0x02000000), the bit that sub_0036A9A8 and
                // sub_0036A9F8 clear.
                if (setFlagBit) {
                    // lui $v1, 0x200  [origin: 0xB8]
                    ctx->SetS32(3, 33554432);
                    // lw $v0, 0x1C($a0)  [origin: 0xBC]
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 28)));
                    // or $v0, $v0, $v1  [origin: 0xC0]
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                    // sw $v0, 0x1C($a0)  [origin: 0xC4]
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 28), unchecked((uint)ctx->GetU32(2)));
                }
            }
        }
        // lq $s1, 0x20($sp)  [origin: 0xCC]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 32u)));
        // lq $s0, 0x30($sp)  [origin: 0xD0]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 48u)));
        // lq $s2, 0x10($sp)  [origin: 0xD4]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 16u)));
        // ld $ra, 0x0($sp)  [origin: 0xD8]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)ctx->GetU32(29))));
        // addiu $sp, $sp, 0x40  [origin: 0xDC]
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // No result is placed in v0, so it holds whatever the last step left there.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

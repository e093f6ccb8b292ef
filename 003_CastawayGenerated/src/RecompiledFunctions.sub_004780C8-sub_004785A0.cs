using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled function for 48:80C8 (0x004780C8)
    /// </summary>
    public static unsafe void sub_004780C8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped and this routine changes no register
        // or memory itself.
        if (RuntimeDispatcher.CheckEntry(0x004780C8, ctx, ram)) return;

        // addiu r29, r29, -16
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // sll r5, r5, 16
        ctx->SetS32(5, (int)(ctx->GetU32(5) << 16));
        // sll r9, r9, 0x10
        ctx->SetS32(9, (int)(ctx->GetU32(9) << 16));
        // sll r10, r10, 0x10
        ctx->SetS32(10, (int)(ctx->GetU32(10) << 16));
        // sll r11, r11, 0x10
        ctx->SetS32(11, (int)(ctx->GetU32(11) << 16));
        // sra r12, r6, 16
        ctx->SetS32(12, ctx->GetS32(6) >> 16);
        // sra r15, r8, 16
        ctx->SetS32(15, ctx->GetS32(8) >> 16);
        // sd r31, 0x0(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // sra r7, r5, 16
        ctx->SetS32(7, ctx->GetS32(5) >> 16);
        // sra r24, r9, 16
        ctx->SetS32(24, ctx->GetS32(9) >> 16);
        // sra r10, r10, 16
        ctx->SetS32(10, ctx->GetS32(10) >> 16);
        // sra r8, r11, 16
        ctx->SetS32(8, ctx->GetS32(11) >> 16);
        // daddu r14, r4, r0
        ctx->SetU64(14, ctx->GetU64(4) + ctx->GetU64(0));
        // sltiu r2, r13, 59
        ctx->SetU64(2, (ulong)((ctx->GetU64(13) < unchecked((ulong)59)) ? 1 : 0));
        // daddu r6, r0, r0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // r13 is the selector. The compare is unsigned, so only 0 to 58 reach the jump table. Any
        // other value, negative ones included, leaves the count r6 at 0.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // lui r2, 0x51
            ctx->SetS32(2, 5308416);
            // sll r3, r13, 2
            ctx->SetS32(3, (int)(ctx->GetU32(13) << 2));
            // addiu r2, r2, -0x7060
            ctx->SetS32(2, ctx->GetS32(2) + -28768);
            // addu r3, r3, r2
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            // lw r4, 0x0(r3)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // jr r4
            uint target = ctx->GetU32(4);
            // The table base is 0x510000 - 0x7060 = 0x508FA0, and the entry is at base + r13 * 4.
            // Known targets are inlined as cases. Any other target is handed to JumpIndirect, and
            // the rest of this routine does not run.
            switch (target)
            {
                // This target gives product >> 2, an arithmetic shift that rounds toward negative
                // infinity. For example, 100 * 64 = 6400 gives 1600.
                case 0x00478124:
                {
                    // The count r6 is the 32-bit product of r10 and r8 (sign-extended 16-bit
                    // values) scaled by a fixed factor per target. LO and HI are updated because
                    // the multiply instruction writes them.
                    long product = (long)ctx->GetS32(10) * (long)ctx->GetS32(8);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(2, (int)product);
                    ctx->SetS32(6, ctx->GetS32(2) >> 2);
                    break;
                }
                // This target gives product * 3 >> 4. For example, 100 * 64 = 6400, times 3 is
                // 19200, and >> 4 gives 1200.
                case 0x00478130:
                {
                    long product = (long)ctx->GetS32(10) * (long)ctx->GetS32(8);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(3, (int)product);
                    ctx->SetS32(2, (int)(ctx->GetU32(3) << 1));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(6, ctx->GetS32(2) >> 4);
                    break;
                }
                // This target gives product >> 3, so 6400 gives 800.
                case 0x00478144:
                {
                    long product = (long)ctx->GetS32(10) * (long)ctx->GetS32(8);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(2, (int)product);
                    ctx->SetS32(6, ctx->GetS32(2) >> 3);
                    break;
                }
                // This target gives product >> 4, so 6400 gives 400.
                case 0x00478150:
                {
                    long product = (long)ctx->GetS32(10) * (long)ctx->GetS32(8);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(2, (int)product);
                    ctx->SetS32(6, ctx->GetS32(2) >> 4);
                    break;
                }
                // This target gives product >> 5, so 6400 gives 200.
                case 0x0047815C:
                {
                    long product = (long)ctx->GetS32(10) * (long)ctx->GetS32(8);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(2, (int)product);
                    ctx->SetS32(6, ctx->GetS32(2) >> 5);
                    break;
                }
                // This target leaves r6 at 0.
                case 0x00478164:
                    break;
                default:
                    RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                    return;
            }
        }
        // ori r2, r0, 0x7fff
        ctx->SetS32(2, 32767);
        // slt r2, r2, r6
        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(6)) ? 1 : 0));
        // lui r4, 0x51
        ctx->SetS32(4, 5308416);
        // The compare is signed, so only counts above 32,767 take this path, because they do not
        // fit the 15-bit field at offset 0x50. On this path sub_00484B68 is called with r4 =
        // 0x510000 - 0x7090 = 0x508F70, nothing is written to the buffer, and the routine returns
        // 0. The build path returns 6 instead.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // jal 0x00484B68
            ctx->SetU64(31, 0x0047817CUL);
            // addiu r4, r4, -0x7090
            ctx->SetS32(4, ctx->GetS32(4) + -28816);
            // r31 was saved at entry because this call replaces it.
            sub_00484B68(ctx, ram);
            // daddu r2, r0, r0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // The 128-bit value of register 0 is stored at offsets 0x00 and 0x50 first. That way
            // the masked read-modify-write of the words at 0x00, 0x08 and 0x50 starts from it, not
            // from the old buffer contents.
            ctx->SetVec(2, ctx->GetVec(0) | ctx->GetVec(0));
            // andi r3, r6, 0x7fff
            ctx->SetU64(3, ctx->GetU64(6) & unchecked((ulong)32767));
            // sqc2 vf0, 0x50(r14)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(14) + unchecked((uint)(80)), ctx->GetVec(2));
            // dsll r6, r7, 48
            ctx->SetU64(6, ctx->GetU64(7) << 48);
            // sqc2 vf0, 0x0(r14)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(14), ctx->GetVec(2));
            // These steps build the mask 0xF3FFFFFFFFFFFFFF in r7. 0xF3FF0000 sign-extends to
            // 0xFFFFFFFFF3FF0000, and each |0xFFFF followed by <<16 moves it up. Applied to word
            // 0x50, the mask clears bits 58 and 59.
            ctx->SetS32(7, -201392128);
            ctx->SetU64(7, ctx->GetU64(7) | unchecked((ulong)65535));
            // dsll r7, r7, 16
            ctx->SetU64(7, ctx->GetU64(7) << 16);
            ctx->SetU64(7, ctx->GetU64(7) | unchecked((ulong)65535));
            // dsll r7, r7, 16
            ctx->SetU64(7, ctx->GetU64(7) << 16);
            ctx->SetU64(7, ctx->GetU64(7) | unchecked((ulong)65535));
            // ld r4, 0x50(r14)
            ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(14) + unchecked((uint)(80))));
            // -32768 sign-extends to 0xFFFFFFFFFFFF8000. It clears the low 15 bits of words 0x00
            // and 0x50 so that the count (r6 & 0x7FFF) and the constant 4 can be ORed in.
            ctx->SetS32(2, -32768);
            // ld r5, 0x0(r14)
            ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(14)));
            // dsll r12, r12, 48
            ctx->SetU64(12, ctx->GetU64(12) << 48);
            // and r4, r4, r2
            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
            // ld r11, 0x8(r14)
            ctx->SetU64(11, Ps2Memory.Read64(ctx, ram, ctx->GetU32(14) + unchecked((uint)(8))));
            // and r5, r5, r2
            ctx->SetU64(5, ctx->GetU64(5) & ctx->GetU64(2));
            // or r4, r4, r3
            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
            // ori r2, r0, 0x4
            ctx->SetS32(2, 4);
            // Word 0x50 also gets bit 15 set here, and later bit 59 as well.
            ctx->SetU64(3, ctx->GetU64(0) | unchecked((ulong)32768));
            // or r5, r5, r2
            ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(2));
            // or r4, r4, r3
            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(3));
            // -1 >> 4 (logical shift) gives 0x0FFFFFFFFFFFFFFF, which clears the top four bits of
            // word 0x00.
            ctx->SetS32(2, -1);
            // dsrl r2, r2, 4
            ctx->SetU64(2, ctx->GetU64(2) >> 4);
            // -16 is 0xFFFFFFFFFFFFFFF0. It clears the low nibble of word 0x08, which is then set
            // to 14.
            ctx->SetS32(3, -16);
            // and r5, r5, r2
            ctx->SetU64(5, ctx->GetU64(5) & ctx->GetU64(2));
            // and r11, r11, r3
            ctx->SetU64(11, ctx->GetU64(11) & ctx->GetU64(3));
            // and r4, r4, r7
            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(7));
            // dsra r6, r6, 16
            ctx->SetS64(6, ctx->GetS64(6) >> 16);
            // dsll r10, r10, 48
            ctx->SetU64(10, ctx->GetU64(10) << 48);
            // dsll r8, r8, 48
            ctx->SetU64(8, ctx->GetU64(8) << 48);
            // or r6, r6, r12
            ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(12));
            // dsra r8, r8, 16
            ctx->SetS64(8, ctx->GetS64(8) >> 16);
            // 0x8000 << 45 is bit 60, so the top nibble of word 0x00 becomes 1. With a zero
            // pre-fill, word 0x00 ends as 0x1000000000000004.
            ctx->SetU64(2, ctx->GetU64(0) | unchecked((ulong)32768));
            // dsll r2, r2, 45
            ctx->SetU64(2, ctx->GetU64(2) << 45);
            ctx->SetS32(3, 14);
            // 0x8000 << 44 is bit 59. With count 1200 and a zero pre-fill, word 0x50 ends as
            // 0x84B0 | 0x0800000000000000 = 0x08000000000084B0.
            ctx->SetU64(7, ctx->GetU64(0) | unchecked((ulong)32768));
            // dsll r7, r7, 44
            ctx->SetU64(7, ctx->GetU64(7) << 44);
            // dsll r9, r15, 48
            ctx->SetU64(9, ctx->GetU64(15) << 48);
            // dsra r10, r10, 48
            ctx->SetS64(10, ctx->GetS64(10) >> 48);
            // or r5, r5, r2
            ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(2));
            // or r10, r10, r8
            ctx->SetU64(10, ctx->GetU64(10) | ctx->GetU64(8));
            // or r11, r11, r3
            ctx->SetU64(11, ctx->GetU64(11) | ctx->GetU64(3));
            // or r4, r4, r7
            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(7));
            // dsll r13, r13, 56
            ctx->SetU64(13, ctx->GetU64(13) << 56);
            // dsra r9, r9, 16
            ctx->SetS64(9, ctx->GetS64(9) >> 16);
            // dsll r12, r24, 48
            ctx->SetU64(12, ctx->GetU64(24) << 48);
            // or r6, r6, r13
            ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(13));
            // or r9, r9, r12
            ctx->SetU64(9, ctx->GetU64(9) | ctx->GetU64(12));
            // ori r2, r0, 0x50
            ctx->SetS32(2, 80);
            // ori r3, r0, 0x51
            ctx->SetS32(3, 81);
            // ori r7, r0, 0x52
            ctx->SetS32(7, 82);
            // ori r8, r0, 0x53
            ctx->SetS32(8, 83);
            // sd r4, 0x50(r14)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(14) + unchecked((uint)(80)), ctx->GetU64(4));
            // sd r5, 0x0(r14)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(14), ctx->GetU64(5));
            // sd r11, 0x8(r14)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(14) + unchecked((uint)(8)), ctx->GetU64(11));
            // sd r6, 0x10(r14)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(14) + unchecked((uint)(16)), ctx->GetU64(6));
            // sd r2, 0x18(r14)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(14) + unchecked((uint)(24)), ctx->GetU64(2));
            // sd r9, 0x20(r14)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(14) + unchecked((uint)(32)), ctx->GetU64(9));
            // sd r3, 0x28(r14)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(14) + unchecked((uint)(40)), ctx->GetU64(3));
            // sd r10, 0x30(r14)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(14) + unchecked((uint)(48)), ctx->GetU64(10));
            // sd r7, 0x38(r14)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(14) + unchecked((uint)(56)), ctx->GetU64(7));
            // sd r8, 0x48(r14)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(14) + unchecked((uint)(72)), ctx->GetU64(8));
            // sd r0, 0x40(r14)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(14) + unchecked((uint)(64)), ctx->GetU64(0));
            // ori r2, r0, 0x6
            ctx->SetS32(2, 6);
        }
        // ld r31, 0x0(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // daddiu r29, r29, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled function for 48:82A0 (0x004782A0)
    /// </summary>
    public static unsafe void sub_004782A0(CpuContext* ctx, byte* ram)
    {
        // Fills a packet at r4 that ends at offset 0x70 and returns 7 in r2 (7 × 16 = 0x70). There
        // is no failure path and no call, so r31 is not saved. r16 is saved because it is used as
        // scratch.
        if (RuntimeDispatcher.CheckEntry(0x004782A0, ctx, ram)) return;

        // addiu r29, r29, -16
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // This is the same pre-fill as in sub_004780C8. The 128-bit value of register 0 goes to
        // offset 0x10, so words 0x10 and 0x18 are masked starting from it.
        ctx->SetVec(2, ctx->GetVec(0) | ctx->GetVec(0));
        // sd r16, 0x0(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        // sll r5, r5, 16
        ctx->SetS32(5, (int)(ctx->GetU32(5) << 16));
        // sqc2 vf0, 0x10(r4)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + unchecked((uint)(16)), ctx->GetVec(2));
        // sra r5, r5, 16
        ctx->SetS32(5, ctx->GetS32(5) >> 16);
        // In word 0x10 the low 15 bits become 5, bit 15 is set and the top nibble is forced to 1.
        // With a zero pre-fill the word ends as 0x1000000000008005.
        ctx->SetS32(2, -32768);
        // sll r7, r7, 16
        ctx->SetS32(7, (int)(ctx->GetU32(7) << 16));
        // ld r12, 0x10(r4)
        ctx->SetU64(12, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + unchecked((uint)(16))));
        // sll r8, r8, 16
        ctx->SetS32(8, (int)(ctx->GetU32(8) << 16));
        // sll r10, r10, 16
        ctx->SetS32(10, (int)(ctx->GetU32(10) << 16));
        // sll r11, r11, 16
        ctx->SetS32(11, (int)(ctx->GetU32(11) << 16));
        // and r12, r12, r2
        ctx->SetU64(12, ctx->GetU64(12) & ctx->GetU64(2));
        // ld r13, 0x18(r4)
        ctx->SetU64(13, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4) + unchecked((uint)(24))));
        // ori r2, r0, 0x5
        ctx->SetS32(2, 5);
        // sra r7, r7, 16
        ctx->SetS32(7, ctx->GetS32(7) >> 16);
        // or r12, r12, r2
        ctx->SetU64(12, ctx->GetU64(12) | ctx->GetU64(2));
        // sra r8, r8, 16
        ctx->SetS32(8, ctx->GetS32(8) >> 16);
        ctx->SetU64(2, ctx->GetU64(0) | unchecked((ulong)32768));
        // sra r10, r10, 16
        ctx->SetS32(10, ctx->GetS32(10) >> 16);
        // or r12, r12, r2
        ctx->SetU64(12, ctx->GetU64(12) | ctx->GetU64(2));
        // sra r11, r11, 16
        ctx->SetS32(11, ctx->GetS32(11) >> 16);
        // -1 >> 4 (logical shift) gives 0x0FFFFFFFFFFFFFFF, which clears the top four bits of word
        // 0x10.
        ctx->SetS32(2, -1);
        // dsrl r2, r2, 4
        ctx->SetU64(2, ctx->GetU64(2) >> 4);
        // dsll r5, r5, 48
        ctx->SetU64(5, ctx->GetU64(5) << 48);
        // sll r6, r6, 16
        ctx->SetS32(6, (int)(ctx->GetU32(6) << 16));
        // Word 0x18 keeps everything but its low nibble, which becomes 14.
        ctx->SetS32(3, -16);
        // and r12, r12, r2
        ctx->SetU64(12, ctx->GetU64(12) & ctx->GetU64(2));
        // dsra r5, r5, 48
        ctx->SetS64(5, ctx->GetS64(5) >> 48);
        // dsll r7, r7, 48
        ctx->SetU64(7, ctx->GetU64(7) << 48);
        // dsll r8, r8, 48
        ctx->SetU64(8, ctx->GetU64(8) << 48);
        // dsll r10, r10, 48
        ctx->SetU64(10, ctx->GetU64(10) << 48);
        // dsll r11, r11, 48
        ctx->SetU64(11, ctx->GetU64(11) << 48);
        // and r13, r13, r3
        ctx->SetU64(13, ctx->GetU64(13) & ctx->GetU64(3));
        // or r5, r6, r5
        ctx->SetU64(5, ctx->GetU64(6) | ctx->GetU64(5));
        // sll r9, r9, 16
        ctx->SetS32(9, (int)(ctx->GetU32(9) << 16));
        // dsra r7, r7, 24
        ctx->SetS64(7, ctx->GetS64(7) >> 24);
        // dsra r11, r11, 16
        ctx->SetS64(11, ctx->GetS64(11) >> 16);
        ctx->SetU64(2, ctx->GetU64(0) | unchecked((ulong)32768));
        // dsll r2, r2, 45
        ctx->SetU64(2, ctx->GetU64(2) << 45);
        // r14 holds 14 only until word 0x18 is built. It is then reused for the 0x52 stored at
        // offset 0x48.
        ctx->SetS32(14, 14);
        // dsra r8, r8, 48
        ctx->SetS64(8, ctx->GetS64(8) >> 48);
        // dsra r10, r10, 48
        ctx->SetS64(10, ctx->GetS64(10) >> 48);
        // or r5, r5, r7
        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(7));
        // or r8, r9, r8
        ctx->SetU64(8, ctx->GetU64(9) | ctx->GetU64(8));
        // or r10, r10, r11
        ctx->SetU64(10, ctx->GetU64(10) | ctx->GetU64(11));
        // or r12, r12, r2
        ctx->SetU64(12, ctx->GetU64(12) | ctx->GetU64(2));
        // or r13, r13, r14
        ctx->SetU64(13, ctx->GetU64(13) | ctx->GetU64(14));
        // lui r3, 0x600
        ctx->SetS32(3, 100663296);
        // lui r6, 0x5000
        ctx->SetS32(6, 1342177280);
        // 0x06000000 | 0x8000 = 0x06008000 goes to offset 4. Offset 8 gets 0x13000000, and offset
        // 0xC gets 0x50000000 | 6 = 0x50000006.
        ctx->SetU64(3, ctx->GetU64(3) | unchecked((ulong)32768));
        // lui r7, 0x1300
        ctx->SetS32(7, 318767104);
        ctx->SetU64(6, ctx->GetU64(6) | unchecked((ulong)6));
        // ori r9, r0, 0x50
        ctx->SetS32(9, 80);
        // ori r11, r0, 0x51
        ctx->SetS32(11, 81);
        // ori r14, r0, 0x52
        ctx->SetS32(14, 82);
        // ori r15, r0, 0x61
        ctx->SetS32(15, 97);
        // ori r16, r0, 0x1
        ctx->SetS32(16, 1);
        // ori r2, r0, 0x53
        ctx->SetS32(2, 83);
        // sw r3, 0x4(r4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + unchecked((uint)(4)), ctx->GetU32(3));
        // sd r2, 0x68(r4)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + unchecked((uint)(104)), ctx->GetU64(2));
        // sw r7, 0x8(r4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + unchecked((uint)(8)), ctx->GetU32(7));
        // sw r6, 0xc(r4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + unchecked((uint)(12)), ctx->GetU32(6));
        // sd r12, 0x10(r4)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + unchecked((uint)(16)), ctx->GetU64(12));
        // sd r13, 0x18(r4)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + unchecked((uint)(24)), ctx->GetU64(13));
        // sd r5, 0x20(r4)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + unchecked((uint)(32)), ctx->GetU64(5));
        // sd r9, 0x28(r4)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + unchecked((uint)(40)), ctx->GetU64(9));
        // sd r8, 0x30(r4)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + unchecked((uint)(48)), ctx->GetU64(8));
        // sd r11, 0x38(r4)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + unchecked((uint)(56)), ctx->GetU64(11));
        // sd r10, 0x40(r4)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + unchecked((uint)(64)), ctx->GetU64(10));
        // sd r14, 0x48(r4)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + unchecked((uint)(72)), ctx->GetU64(14));
        // sd r15, 0x58(r4)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + unchecked((uint)(88)), ctx->GetU64(15));
        // sd r16, 0x60(r4)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + unchecked((uint)(96)), ctx->GetU64(16));
        // sw r0, 0x0(r4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        // sd r0, 0x50(r4)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + unchecked((uint)(80)), ctx->GetU64(0));
        // ld r16, 0x0(r29)
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // ori r2, r0, 0x7
        ctx->SetS32(2, 7);
        // daddiu r29, r29, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled function for 48:83E0 (0x004783E0)
    /// </summary>
    public static unsafe void sub_004783E0(CpuContext* ctx, byte* ram)
    {
        // r4 is the first buffer address, kept in r7, and r5 is the second, kept in r8. The
        // routine returns 0 once both transfers are started, or -1 after a timeout.
        if (RuntimeDispatcher.CheckEntry(0x004783E0, ctx, ram)) return;

        // addiu r29, r29, -16
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // lui r3, 0x1000
        ctx->SetS32(3, 268435456);
        // sd r31, 0x0(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x10000000 | 0xA000 = 0x1000A000, the register whose bit 0x100 is polled.
        ctx->SetU64(3, ctx->GetU64(3) | unchecked((ulong)40960));
        // daddu r7, r4, r0
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        // daddu r8, r5, r0
        ctx->SetU64(8, ctx->GetU64(5) + ctx->GetU64(0));
        // lw r2, 0x0(r3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetU64(2, ctx->GetU64(2) & unchecked((ulong)256));
        // daddu r6, r0, r0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        bool timedOut = false;
        // The read before the loop is not counted. If it already shows the flag clear, no polling
        // happens and r6 stays 0.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // lui r3, 0x1000
            ctx->SetS32(3, 268435456);
            // lui r4, 0x100
            ctx->SetS32(4, 16777216);
            ctx->SetU64(3, ctx->GetU64(3) | unchecked((ulong)40960));
            // daddu r2, r6, r0
            ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
            // Polls bit 0x100 of 0x1000A000, the busy flag, until it reads clear. The poll budget
            // is r6. It starts at 0 and is shared with the second wait below, so both waits
            // together get 16,777,217 polls. For example, if this loop takes 1,000 polls, the
            // later loop starts counting from 1,000.
            while (true)
            {
                // sltu r2, r4, r2
                ctx->SetU64(2, (ulong)((ctx->GetU64(4) < ctx->GetU64(2)) ? 1 : 0));
                // The limit check uses the poll count that the previous pass left in r2, before
                // the increment and the next read. It trips once more than 0x01000000 (16,777,216)
                // polls have been made.
                bool expired = ctx->GetU64(2) != ctx->GetU64(0);
                // addiu r6, r6, 0x1
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                if (expired)
                {
                    timedOut = true;
                    break;
                }
                // lw r2, 0x0(r3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(2, ctx->GetU64(2) & unchecked((ulong)256));
                bool busy = ctx->GetU64(2) != ctx->GetU64(0);
                // daddu r2, r6, r0
                ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
                if (!busy)
                {
                    break;
                }
            }
        }
        if (!timedOut)
        {
            // lui r2, 0x1000
            ctx->SetS32(2, 268435456);
            // ori r5, r0, 0x6
            ctx->SetS32(5, 6);
            // 0x10000000 | 0xA020 = 0x1000A020. The first transfer always gets the fixed value 6
            // here.
            ctx->SetU64(2, ctx->GetU64(2) | unchecked((ulong)40992));
            // lui r4, 0x7000
            ctx->SetS32(4, 1879048192);
            // sw r5, 0x0(r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
            // and r3, r7, r4
            ctx->SetU64(3, ctx->GetU64(7) & ctx->GetU64(4));
            // The address is rewritten only when bits 28 to 30 are all set. In that case it
            // becomes (r7 & 0x0FFFFFFF) | 0x80000000; otherwise it just loses its top four bits.
            // Examples: 0x70000400 becomes 0x80000400, 0x20123400 becomes 0x00123400, and
            // 0x00123400 is unchanged.
            bool sameRegion = ctx->GetU64(3) == ctx->GetU64(4);
            // lui r2, 0xfff
            ctx->SetS32(2, 268369920);
            if (sameRegion)
            {
                // lui r3, 0x1000
                ctx->SetS32(3, 268435456);
                ctx->SetU64(2, ctx->GetU64(2) | unchecked((ulong)65535));
                // lui r4, 0x8000
                ctx->SetS32(4, int.MinValue);
                // and r2, r7, r2
                ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                // 0x10000000 | 0xA010 = 0x1000A010, which receives the rewritten buffer address.
                ctx->SetU64(3, ctx->GetU64(3) | unchecked((ulong)40976));
                // or r2, r2, r4
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
            }
            else
            {
                // lui r3, 0x1000
                ctx->SetS32(3, 268435456);
                ctx->SetU64(2, ctx->GetU64(2) | unchecked((ulong)65535));
                ctx->SetU64(3, ctx->GetU64(3) | unchecked((ulong)40976));
                // and r2, r7, r2
                ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
            }
            // sw r2, 0x0(r3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            // lui r2, 0x1000
            ctx->SetS32(2, 268435456);
            // ori r4, r0, 0x101
            ctx->SetS32(4, 257);
            // Writing 0x101 to 0x1000A000 starts the transfer. Bit 0x100 of that value is the same
            // bit the waits poll.
            ctx->SetU64(2, ctx->GetU64(2) | unchecked((ulong)40960));
            // sw r4, 0x0(r2)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
            // lw r3, 0x0(r2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(3, ctx->GetU64(3) & unchecked((ulong)256));
            // The register is read back straight after the start. If bit 0x100 is already clear,
            // the wait is skipped and the counter keeps its value.
            bool pending = ctx->GetU64(3) != ctx->GetU64(0);
            // lui r3, 0x1000
            ctx->SetS32(3, 268435456);
            if (pending)
            {
                // lui r4, 0x100
                ctx->SetS32(4, 16777216);
                ctx->SetU64(3, ctx->GetU64(3) | unchecked((ulong)40960));
                // daddu r2, r6, r0
                ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
                // This is the second wait, using the same loop as above. It starts from r6 as the
                // first wait left it, not from zero.
                while (true)
                {
                    // sltu r2, r4, r2
                    ctx->SetU64(2, (ulong)((ctx->GetU64(4) < ctx->GetU64(2)) ? 1 : 0));
                    bool expired = ctx->GetU64(2) != ctx->GetU64(0);
                    // addiu r6, r6, 0x1
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                    if (expired)
                    {
                        timedOut = true;
                        break;
                    }
                    // lw r2, 0x0(r3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetU64(2, ctx->GetU64(2) & unchecked((ulong)256));
                    bool busy = ctx->GetU64(2) != ctx->GetU64(0);
                    // daddu r2, r6, r0
                    ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
                    if (!busy)
                    {
                        break;
                    }
                }
            }
            // The second transfer is set up only if the first wait finished within the shared
            // budget.
            if (!timedOut)
            {
                // ld r2, 0x50(r7)
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(7) + unchecked((uint)(80))));
                // lui r3, 0x1000
                ctx->SetS32(3, 268435456);
                ctx->SetU64(3, ctx->GetU64(3) | unchecked((ulong)40992));
                // lui r5, 0x7000
                ctx->SetS32(5, 1879048192);
                // The second transfer's count is the low 15 bits of the 64-bit word at offset 0x50
                // of the first buffer, so it lies between 0 and 32,767.
                ctx->SetU64(2, ctx->GetU64(2) & unchecked((ulong)32767));
                // and r4, r8, r5
                ctx->SetU64(4, ctx->GetU64(8) & ctx->GetU64(5));
                // dsll r2, r2, 32
                ctx->SetU64(2, ctx->GetU64(2) << 32);
                // dsra r2, r2, 32
                ctx->SetS64(2, ctx->GetS64(2) >> 32);
                // sw r2, 0x0(r3)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                // This is the same address rewrite, applied to r8, the second buffer.
                bool otherRegion = ctx->GetU64(4) != ctx->GetU64(5);
                // lui r2, 0xfff
                ctx->SetS32(2, 268369920);
                if (otherRegion)
                {
                    // lui r3, 0x1000
                    ctx->SetS32(3, 268435456);
                    ctx->SetU64(2, ctx->GetU64(2) | unchecked((ulong)65535));
                    ctx->SetU64(3, ctx->GetU64(3) | unchecked((ulong)40976));
                    // and r2, r8, r2
                    ctx->SetU64(2, ctx->GetU64(8) & ctx->GetU64(2));
                }
                else
                {
                    // lui r3, 0x1000
                    ctx->SetS32(3, 268435456);
                    ctx->SetU64(2, ctx->GetU64(2) | unchecked((ulong)65535));
                    // lui r4, 0x8000
                    ctx->SetS32(4, int.MinValue);
                    // and r2, r8, r2
                    ctx->SetU64(2, ctx->GetU64(8) & ctx->GetU64(2));
                    ctx->SetU64(3, ctx->GetU64(3) | unchecked((ulong)40976));
                    // or r2, r2, r4
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                }
                // sw r2, 0x0(r3)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                // lui r3, 0x1000
                ctx->SetS32(3, 268435456);
                // ori r4, r0, 0x101
                ctx->SetS32(4, 257);
                // No poll follows this start. r2 is 0 on the success path.
                ctx->SetU64(3, ctx->GetU64(3) | unchecked((ulong)40960));
                // daddu r2, r0, r0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                // sw r4, 0x0(r3)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
            }
        }
        // Running out of polls in either wait lands here. sub_00484B68 is called with r4 =
        // 0x510000 - 0x6F70 = 0x509090, and the routine returns -1. A timeout in the first wait
        // means neither transfer was started; a timeout in the second means only the first was.
        if (timedOut)
        {
            // lui r4, 0x51
            ctx->SetS32(4, 5308416);
            // jal 0x00484B68
            ctx->SetU64(31, 0x00478520UL);
            // addiu r4, r4, -0x6f70
            ctx->SetS32(4, ctx->GetS32(4) + -28528);
            sub_00484B68(ctx, ram);
            // addiu r2, r0, -0x1
            ctx->SetS32(2, -1);
        }
        // ld r31, 0x0(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // daddiu r29, r29, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled function for 48:8560 (0x00478560)
    /// </summary>
    public static unsafe void sub_00478560(CpuContext* ctx, byte* ram)
    {
        // Calls sub_00482880 and then sub_004828A0, both with the caller's r4, and returns the
        // first call's r2. r16 and r17 are saved because they carry the argument and the result
        // across the calls.
        if (RuntimeDispatcher.CheckEntry(0x00478560, ctx, ram)) return;

        // addiu r29, r29, -48
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // sd r16, 0x0(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        // sd r17, 0x10(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + unchecked((uint)(16)), ctx->GetU64(17));
        // sd r31, 0x20(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + unchecked((uint)(32)), ctx->GetU64(31));
        // jal 0x00482880
        ctx->SetU64(31, 0x00478578UL);
        // daddu r16, r4, r0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // r4 is copied to r16 before this call, so the second call gets the original argument back
        // from r16.
        sub_00482880(ctx, ram);
        // daddu r17, r2, r0
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // jal 0x004828A0
        ctx->SetU64(31, 0x00478584UL);
        // daddu r4, r16, r0
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The r2 this call produces is replaced by the saved result of the first call.
        sub_004828A0(ctx, ram);
        // daddu r2, r17, r0
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        // ld r31, 0x20(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + unchecked((uint)(32))));
        // ld r17, 0x10(r29)
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + unchecked((uint)(16))));
        // ld r16, 0x0(r29)
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // daddiu r29, r29, 0x30
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled function for 48:85A0 (0x004785A0)
    /// </summary>
    public static unsafe void sub_004785A0(CpuContext* ctx, byte* ram)
    {
        // Forwards to sub_00482880 with the caller's registers unchanged. The frame exists only to
        // keep r31 across the call.
        if (RuntimeDispatcher.CheckEntry(0x004785A0, ctx, ram)) return;

        // addiu r29, r29, -16
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // sd r31, 0x0(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // jal 0x00482880
        ctx->SetU64(31, 0x004785B0UL);
        sub_00482880(ctx, ram);
        // ld r31, 0x0(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // daddiu r29, r29, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}

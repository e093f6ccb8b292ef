using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Wasm;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Clears one field of the object in r4, chosen by r5. Only r5 from 3 to 16 passes: r5 - 3 is
    /// compared unsigned, so r5 = 2 gives -1, which is far above 14 and returns at once. The jump
    /// table sits at (0x4b &lt;&lt; 16) - 0x300 = 0x4AFD00, one word per index; r5 = 5 reads
    /// 0x4AFD08.
    /// </summary>
    public static unsafe void sub_0014DDF0(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true the whole body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x0014DDF0, ctx, ram)) return;
        // 0014dddc    addi r3, r5, -0x3
        ctx->SetS32(3, ctx->GetS32(5) + -0x3);
        // 0014dde0    sltiu r2, r3, 0xe
        ctx->SetU64(2, ctx->GetU64(3) < 0xeUL ? 1UL : 0UL);
        // 0014dde4    beq r2, r0, 0x14de98
        bool __cond0 = ctx->GetU64(2) == ctx->GetU64(0);
        // 0014dde8    addu r6, r4, r0
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // r6 was copied from r4 in the branch delay slot, so it holds the object pointer on both
        // paths.
        if (!__cond0) {
        // 0014ddec    lui r2, 0x4b
        ctx->SetS32(2, 0x4b << 16);
        // 0014ddf0    sll r3, r3, 0x2
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        // 0014ddf4    addiu r2, r2, -0x300
        ctx->SetS32(2, ctx->GetS32(2) + -0x300);
        // 0014ddf8    addu r3, r3, r2
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        // 0014de00    lw r4, 0x0(r3)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0));
        // 0014de10    jr r4
        {
            uint __target = ctx->GetU32(4);
            switch (__target) {
                case 0x0014de1c: goto block_1;
                case 0x0014de24: goto block_2;
                case 0x0014de2c: goto block_3;
                case 0x0014de34: goto block_4;
                case 0x0014de3c: goto block_5;
                case 0x0014de98: goto block_6;
                // A table word naming none of the six known targets leaves through the dispatcher,
                // and nothing after this switch runs.
                default: RuntimeDispatcher.JumpIndirect(__target, ctx, ram); return;
            }
        }
    block_1:
        // 0014de74    sd r0, 0x34(r6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x34, (uint)ctx->GetU64(0));
        // 0014de78    jr ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
        return;
    block_2:
        // 0014de7c    sd r0, 0x38(r6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x38, (uint)ctx->GetU64(0));
        // 0014de80    jr ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
        return;
    block_3:
        // 0014de84    sd r0, 0x3c(r6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x3c, (uint)ctx->GetU64(0));
        // 0014de88    jr ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
        return;
    block_4:
        // 0014de8c    sd r0, 0x40(r6)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x40, (uint)ctx->GetU64(0));
        // 0014de90    jr ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
        return;
    // Tests bit 1 of the byte at 0x18c: 0x02 gives 1 and goes on, 0x01 gives 0 and falls out to
    // the shared return.
    block_5:
        // 0014de1c    lbu r2, 0x18c(r6)
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 0x18c));
        // 0014de20    sra r2, r2, 0x1
        ctx->SetS32(2, (int)ctx->GetU32(2) >> 1);
        // 0014de24    andi r2, r2, 0x1
        ctx->SetU64(2, ctx->GetU64(2) & 0x1UL);
        // 0014de28    bne r2, r0, 0x14de94
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            // 0014de94    ld r5, 0x1cc(r6)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x1cc));
            // 0014de98    bne r5, r0, 0x14deac
            bool __cond1 = ctx->GetU64(5) == ctx->GetU64(0);
            // 0014de9c    sb r0, 0x18c(r6)
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 0x18c, (byte)ctx->GetU64(0));
            // The byte at 0x18c is cleared even when the pointer at 0x1cc is null, because that
            // store sits in the delay slot ahead of this test.
            if (!__cond1) {
            // 0014dea0    lw r4, 0x4(r5)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x4));
            // 0014dea4    lw r3, 0x0(r5)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x0));
            // 0014dea8    addu r6, r4, r0
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            // 0014deac    sltu r2, r3, r4
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
            // 0014deb0    beq r2, r0, 0x14dec4
            bool __cond2 = ctx->GetU64(2) == ctx->GetU64(0);
            // 0014deb4    subu r7, r6, r3
            ctx->SetS32(7, ctx->GetS32(6) - ctx->GetS32(3));
            // r7 = r4 - r3 is taken before the loop and r6 still equals r4, so r6 - r7 is the
            // first r3. The word at +4 therefore ends up equal to the word at +0: with +0 = 0x1000
            // and +4 = 0x1010, +4 becomes 0x1000.
            if (!__cond2) {
            // 0014deb8    addiu r3, r3, 0x8
            ctx->SetS32(3, ctx->GetS32(3) + 0x8);
            bool __cond3;
            // The +8 in the delay slot runs on every pass, including the one that exits. With r3 =
            // 0x1000 and r4 = 0x1010, r3 goes 0x1008, 0x1010, 0x1018.
            do {
                // 0014debc    sltu r2, r3, r4
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                // 0014dec0    bne r2, r0, 0x14debc
                __cond3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // 0014dec4    addiu r3, r3, 0x8
                ctx->SetS32(3, ctx->GetS32(3) + 0x8);
            } while (__cond3);
            }
            // 0014dec8    subu r2, r6, r7
            ctx->SetS32(2, ctx->GetS32(6) - ctx->GetS32(7));
            // 0014decc    sw r2, 0x4(r5)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x4, (uint)ctx->GetU64(2));
            }
        }
        }
    // Shared exit for an out-of-range r5 and for the paths that fall out of block_5.
    block_6:
        // 0014de98    jr ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }
    /// <summary>
    /// Returns 1 or 0 in r2. It checks a flag byte reached through two lookups on r5, then walks a
    /// list filled into the stack buffer. r5 and r6 are kept in r18 and r19 across the calls.
    /// </summary>
    public static unsafe void sub_0014DEA0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0014DEA0, ctx, ram)) return;
        // 0014dea0    addiu r29, r29, -0x60
        ctx->SetS32(29, ctx->GetS32(29) + -0x60);
        // 0014dea4    lui r2, 0x51
        ctx->SetS32(2, 0x51 << 16);
        // 0014dea8    sq r16, 0x50(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(16));
        // 0014deb0    sq r18, 0x30(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(18));
        // 0014deb4    sq r19, 0x20(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(19));
        // 0014deb8    addu r18, r5, r0
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // 0014debc    ld r3, 0xffffa6a0(r2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffffa6a0));
        // 0014dec0    addu r19, r6, r0
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        // 0014dec4    sd r31, 0x10(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(31));
        // 0014dec8    addu r4, r18, r0
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // 0014decc    sq r17, 0x40(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(17));
        // 0014ded0    jal 0x248db8
        ctx->SetU64(31, 1367764UL);
        // 0014ded4    lw r17, 0x20(r3)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x20));
        // r3 came from the word at (0x51 << 16) + 0xffffa6a0, which wraps to 0x50A6A0. The r17
        // load from r3 + 0x20 sits in the delay slot, so it completes before the call.
        sub_00248DB8(ctx, ram);
        // 0014ded8    addu r16, r2, r0
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // 0014dedc    jal 0x248dc0
        ctx->SetU64(31, 1367776UL);
        // 0014dee0    addu r4, r18, r0
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // r16 keeps the first call's result across this call, and r4 is reset to r18 as its
        // argument.
        sub_00248DC0(ctx, ram);
        // 0014dee4    lw r4, 0xc(r17)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xc));
        // 0014dee8    sll r16, r16, 0x2
        ctx->SetS32(16, (int)ctx->GetU32(16) << 2);
        // 0014deec    addu r16, r16, r4
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
        // 0014def0    lw r3, 0x0(r16)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0));
        // 0014def4    addu r3, r3, r2
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        // 0014def8    lbu r2, 0x0(r3)
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0x0));
        // 0014defc    andi r2, r2, 0x21
        ctx->SetU64(2, ctx->GetU64(2) & 0x21UL);
        // 0014df00    xori r2, r2, 0x1
        ctx->SetU64(2, ctx->GetU64(2) ^ 0x1UL);
        // 0014df04    bne r2, r0, 0x14df84
        bool __cond0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // 0014df08    addu r2, r0, r0
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // (byte & 0x21) ^ 1 is zero only when bit 0 is set and bit 5 is clear. 0x01 goes on; 0x21
        // and 0x00 return with r2 = 0, set in the delay slot.
        if (!__cond0) {
        // 0014df0c    beq r19, r0, 0x14df84
        bool __cond1 = ctx->GetU64(19) == ctx->GetU64(0);
        // 0014df10    addu r5, r18, r0
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        if (!__cond1) {
        // 0014df14    addu r4, r29, r0
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // 0014df18    jal 0x254c50
        ctx->SetU64(31, 1367836UL);
        // 0014df1c    addu r6, r0, r0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // r4 = sp hands the bottom of this frame to the callee as a buffer. Its word at sp+4 is
        // read next; r6 = 0 comes from the delay slot.
        sub_00254C50(ctx, ram);
        // 0014df20    lw r2, 0x4(r29)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4));
        // 0014df24    beq r2, r0, 0x14df84
        bool __cond2 = ctx->GetU64(2) == ctx->GetU64(0);
        // 0014df28    addiu r2, r0, 0x1
        ctx->SetS32(2, 1);
        // r2 was set to 1 in the delay slot, so an empty list returns 1.
        if (__cond2) {
            goto block_6;
        }
        // 0014df2c    lw r4, 0x4(r29)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4));
        // Each pass calls sub_00215868 with the buffer word + 0x84 and r5 = 42. r4 is reloaded
        // from sp+4 after sub_00220208 updates the buffer.
        do {
            // 0014df30    addiu r5, r0, 0x2a
            ctx->SetS32(5, 42);
            // 0014df34    jal 0x215868
            ctx->SetU64(31, 1367868UL);
            // 0014df38    addiu r4, r4, 0x84
            ctx->SetS32(4, ctx->GetS32(4) + 0x84);
            sub_00215868(ctx, ram);
            // 0014df3c    lh r3, 0x0(r2)
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x0));
            // 0014df40    xori r3, r3, 0x1
            ctx->SetU64(3, ctx->GetU64(3) ^ 0x1UL);
            // 0014df44    andi r3, r3, 0x1
            ctx->SetU64(3, ctx->GetU64(3) & 0x1UL);
            // 0014df48    bne r3, r0, 0x14df84
            bool __cond3 = !(ctx->GetU64(3) == ctx->GetU64(0));
            // 0014df4c    addu r2, r0, r0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            // A halfword with bit 0 clear returns 0: 0x0003 goes on, 0x0002 stops.
            if (__cond3) {
                goto block_6;
            }
            // 0014df50    jal 0x220208
            ctx->SetU64(31, 1367896UL);
            // 0014df54    addu r4, r29, r0
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00220208(ctx, ram);
            // 0014df58    lw r3, 0x4(r29)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4));
            // 0014df5c    beq r3, r0, 0x14df84
            if (ctx->GetU64(3) == ctx->GetU64(0)) {
                // A zero word at sp+4 ends the walk, and r2 becomes 1.
                break;
            }
            // 0014df60    lw r4, 0x4(r29)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4));
        } while (true);
        }
        // 0014df64    addiu r2, r0, 0x1
        ctx->SetS32(2, 1);
        }
    // These offsets match the prologue stores one for one.
    block_6:
        // 0014df68    lq r16, 0x50(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
        // 0014df6c    lq r17, 0x40(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
        // 0014df70    lq r18, 0x30(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        // 0014df74    lq r19, 0x20(r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        // 0014df78    ld r31, 0x10(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10));
        // 0014df7c    jr ra
        ctx->SetS32(29, ctx->GetS32(29) + 0x60);
        // sp is raised only after every restore, since the loads address the lowered frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }
    /// <summary>
    /// r5, r6 and r7 are kept in r18, r16 and r19; r19 is the base of a word array of counters.
    /// Returns r21, which stays 0 unless one of the paths that set it is taken.
    /// </summary>
    public static unsafe void sub_0014DF88(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x0014DF88, ctx, ram)) return;
        // 0014df88    addiu r29, r29, -0xf0
        ctx->SetS32(29, ctx->GetS32(29) + -0xf0);
        // 0014df8c    sq r16, 0xe0(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xe0, ctx->GetVec(16));
        // 0014df90    sq r18, 0xc0(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xc0, ctx->GetVec(18));
        // 0014df94    addu r16, r6, r0
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        // 0014df98    sq r19, 0xb0(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xb0, ctx->GetVec(19));
        // 0014df9c    addu r18, r5, r0
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // 0014dfa0    sq r21, 0x90(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetVec(21));
        // 0014dfa4    addu r19, r7, r0
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        // 0014dfa8    sq r17, 0xd0(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xd0, ctx->GetVec(17));
        // 0014dfac    sq r20, 0xa0(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xa0, ctx->GetVec(20));
        // 0014dfb0    sd r31, 0x80(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetU64(31));
        // 0014dfb4    jal 0x14dea0
        ctx->SetU64(31, 1367996UL);
        // 0014dfb8    addu r21, r0, r0
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        // r4, r5 and r6 reach sub_0014DEA0 unchanged; r21 = 0 is set in the delay slot before the
        // call.
        sub_0014DEA0(ctx, ram);
        // 0014dfbc    beq r2, r0, 0x14dfe0
        bool __cond0 = ctx->GetU64(2) == ctx->GetU64(0);
        // 0014dfc0    lui r2, 0x51
        ctx->SetS32(2, 0x51 << 16);
        // The condition is taken from sub_0014DEA0's result before the lui reuses r2. r17 is then
        // loaded from the same 0x50A6A0 word that sub_0014DEA0 reads.
        if (!__cond0) {
        // 0014dfc4    addu r4, r29, r0
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // 0014dfc8    ld r17, 0xffffa6a0(r2)
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffffa6a0));
        // 0014dfcc    addu r6, r18, r0
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        // 0014dfd0    jal 0x1c5470
        ctx->SetU64(31, 1368024UL);
        // 0014dfd4    addu r5, r17, r0
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // Arguments are sp (the buffer), r17 and r18.
        sub_001C5470(ctx, ram);
        // 0014dfd8    jal 0x1e2c70
        ctx->SetU64(31, 1368032UL);
        // 0014dfdc    addu r4, r29, r0
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_001E2C70(ctx, ram);
        // 0014dfe0    beq r2, r0, 0x14e06c
        bool __cond1 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // 0014dfe4    addu r4, r29, r0
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (!__cond1) {
        // 0014dfe8    addu r4, r17, r0
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // 0014dfec    addu r5, r18, r0
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        // 0014dff0    jal 0x1e4480
        ctx->SetU64(31, 1368056UL);
        // 0014dff4    addu r6, r16, r0
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        // The result is compared with the r6 argument kept in r16; a match goes straight to the
        // final sub_001E2B20 call.
        sub_001E4480(ctx, ram);
        // 0014dff8    beq r2, r16, 0x14e0f0
        bool __cond2 = ctx->GetU64(2) == ctx->GetU64(16);
        // 0014dffc    addu r4, r29, r0
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (__cond2) {
            goto block_2;
        }
        // 0014e000    beq r2, r0, 0x14e030
        bool __cond3 = ctx->GetU64(2) == ctx->GetU64(0);
        // 0014e004    sll r3, r2, 0x2
        ctx->SetS32(3, (int)ctx->GetU32(2) << 2);
        // A nonzero result indexes the counter array, and a zero result is not counted. A result
        // of 3 bumps the word at r19 + 12.
        if (!__cond3) {
        // 0014e008    addu r3, r3, r19
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(19));
        // 0014e00c    lw r2, 0x0(r3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0));
        // 0014e010    addiu r2, r2, 0x1
        ctx->SetS32(2, ctx->GetS32(2) + 0x1);
        // 0014e014    sw r2, 0x0(r3)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0, (uint)ctx->GetU64(2));
        }
        // 0014e018    addiu r21, r0, 0x1
        ctx->SetS32(21, 1);
        // 0014e01c    j 0x14e0ec
        goto block_1;
        }
        // 0014e024    jal 0x1e2b78
        ctx->SetU64(31, 1368104UL);
        // 0014e028    addiu r5, r0, 0x20
        ctx->SetS32(5, 32);
        // r20 = 1 is set in the delay slot and stands when this call with r5 = 32 returns nonzero;
        // r6 becomes 3.
        sub_001E2B78(ctx, ram);
        // 0014e02c    bne r2, r0, 0x14e050
        bool __cond4 = ctx->GetU64(2) == ctx->GetU64(0);
        // 0014e030    addiu r20, r0, 0x1
        ctx->SetS32(20, 1);
        if (!__cond4) {
        // 0014e034    addiu r6, r0, 0x3
        ctx->SetS32(6, 3);
        // 0014e038    j 0x14e050
        goto block_0;
        }
        // 0014e03c    addu r4, r29, r0
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // 0014e040    jal 0x1e2b78
        ctx->SetU64(31, 1368132UL);
        // 0014e044    addiu r5, r0, 0x10
        ctx->SetS32(5, 16);
        // Fallback call with r5 = 16; r20 becomes 2 and r6 becomes 4.
        sub_001E2B78(ctx, ram);
        // 0014e048    addiu r20, r0, 0x2
        ctx->SetS32(20, 2);
        // 0014e04c    addiu r6, r0, 0x4
        ctx->SetS32(6, 4);
        // r6 here is 3 or 4, depending on which sub_001E2B78 call succeeded.
        block_0:
            // 0014e050    addu r4, r29, r0
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // 0014e054    jal 0x1e30b0
            ctx->SetU64(31, 1368152UL);
            // 0014e058    addu r5, r16, r0
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001E30B0(ctx, ram);
            // 0014e05c    beq r2, r16, 0x14e080
            bool __cond5 = ctx->GetU64(2) == ctx->GetU64(16);
            // 0014e060    addu r6, r20, r0
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            if (!__cond5) {
            // 0014e064    beq r2, r0, 0x14e030
            bool __cond6 = ctx->GetU64(2) == ctx->GetU64(0);
            // 0014e068    sll r3, r2, 0x2
            ctx->SetS32(3, (int)ctx->GetU32(2) << 2);
            if (!__cond6) {
            // 0014e06c    addu r3, r3, r19
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(19));
            // 0014e070    lw r2, 0x0(r3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0));
            // 0014e074    addiu r2, r2, 0x1
            ctx->SetS32(2, ctx->GetS32(2) + 0x1);
            // 0014e078    sw r2, 0x0(r3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0, (uint)ctx->GetU64(2));
            }
            // 0014e07c    addiu r21, r0, 0x1
            ctx->SetS32(21, 1);
            // 0014e07c    addu r6, r20, r0
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            }
                // 0014e080    addu r4, r29, r0
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // 0014e084    jal 0x1e30b0
                ctx->SetU64(31, 1368204UL);
                // 0014e088    addu r5, r16, r0
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // r6 = r20 is set in the delay slot ahead of this call, so this call gets 1 or 2
                // where the previous one got 3 or 4.
                sub_001E30B0(ctx, ram);
                // 0014e098    beq r2, r16, 0x14e0cc
                bool __cond7 = ctx->GetU64(2) == ctx->GetU64(16);
                // 0014e094    addiu r16, r29, 0x40
                ctx->SetS32(16, ctx->GetS32(29) + 0x40);
                // 0014e09c    addu r5, r29, r0
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                // __cond7 was captured before r16 was repointed to sp+0x40. From here on r16 names
                // that second buffer, no longer the argument.
                if (!__cond7) {
                // 0014e0a0    beq r2, r0, 0x14e0b0
                bool __cond8 = ctx->GetU64(2) == ctx->GetU64(0);
                // 0014e0a4    sll r3, r2, 0x2
                ctx->SetS32(3, (int)ctx->GetU32(2) << 2);
                if (!__cond8) {
                // 0014e0a8    addu r3, r3, r19
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(19));
                // 0014e0ac    lw r2, 0x0(r3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0));
                // 0014e0b0    addiu r2, r2, 0x1
                ctx->SetS32(2, ctx->GetS32(2) + 0x1);
                // 0014e0b4    sw r2, 0x0(r3)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x0, (uint)ctx->GetU64(2));
                }
                // 0014e0b8    addiu r21, r0, 0x1
                ctx->SetS32(21, 1);
                // 0014e0bc    addiu r16, r29, 0x40
                ctx->SetS32(16, ctx->GetS32(29) + 0x40);
                }
                // 0014e0c0    addu r4, r0, r16
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // 0014e0c4    jal 0x1e2af0
                ctx->SetU64(31, 1368256UL);
                // The arguments are r4 = sp+0x40 and r5 = sp, the latter set in the delay slot
                // before the branch.
                sub_001E2AF0(ctx, ram);
                // 0014e0cc    addu r6, r16, r0
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                // 0014e0d0    addu r4, r17, r0
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // 0014e0d4    jal 0x1c5910
                ctx->SetU64(31, 1368272UL);
                // 0014e0d8    addu r5, r18, r0
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // Arguments are r17, r18 and the sp+0x40 buffer.
                sub_001C5910(ctx, ram);
                // 0014e0dc    addu r4, r17, r0
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // 0014e0e0    addu r5, r18, r0
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // 0014e0e4    jal 0x1e4480
                ctx->SetU64(31, 1368288UL);
                // 0014e0e8    addiu r6, r0, 0xff
                ctx->SetS32(6, 255);
                // The same call as the first sub_001E4480 call, with 255 in place of the r6
                // argument.
                sub_001E4480(ctx, ram);
        block_1:
        // 0014e0ec    addu r4, r29, r0
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // Entered directly from the r16 match, where r4 = sp was already set in that delay slot.
        block_2:
        // 0014e0f0    jal 0x1e2b20
        ctx->SetU64(31, 1368300UL);
        // 0014e0f4    addiu r5, r0, 0x2
        ctx->SetS32(5, 2);
        // Every path that got past the sub_0014DEA0 check ends with this call on sp with r5 = 2.
        sub_001E2B20(ctx, ram);
        }
        // 0014e0f8    addu r2, r21, r0
        ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
        // 0014e0fc    lq r16, 0xe0(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xe0));
        // 0014e100    lq r17, 0xd0(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xd0));
        // 0014e104    lq r18, 0xc0(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xc0));
        // 0014e108    lq r19, 0xb0(r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xb0));
        // 0014e10c    lq r20, 0xa0(r29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xa0));
        // 0014e110    lq r21, 0x90(r29)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
        // 0014e114    ld r31, 0x80(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x80));
        // 0014e118    jr ra
        ctx->SetS32(29, ctx->GetS32(29) + 0xf0);
        // r2 was copied from r21 before the restores, so the restore of r21 does not change the
        // result.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr $ra
    }
}

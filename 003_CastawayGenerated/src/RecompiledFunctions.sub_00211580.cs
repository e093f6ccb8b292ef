/*
 * Runs one guest routine against the emulated CPU state in `ctx` and guest memory in `ram`. It
 * builds a 336-byte stack frame and saves S0–S8 and Ra there. It copies the arguments into saved
 * registers: A0 to S1, A1 to S8, A2 to S6 and A3 to S5. It then makes a fixed series of calls to
 * other routines in this class, passing values through registers, through fields of the object at
 * S1, and through local buffers in the frame. Two near-identical passes each fill and test a local
 * buffer, first SP+32 and then SP+96, and the second pass's results feed later calls. Before
 * handing control back through OnReturn, it restores every saved register and the stack pointer.
 */
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions {
    public static unsafe void sub_00211580(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true, the method returns at once and leaves the stack and all
        // registers untouched.
        if (RuntimeDispatcher.CheckEntry(0x00211580u, ctx, ram)) return;
        ctx->SetS32(R.SP, ctx->GetS32(R.SP) + -336);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.SP) + 304u, ctx->GetVec(R.S1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.SP) + 240u, ctx->GetVec(R.S5));
        // Adding Zero is a plain 64-bit move. S1 keeps the A0 object pointer, and every field read
        // at S1+offset below uses it.
        ctx->SetU64(R.S1, ctx->GetU64(R.A0) + ctx->GetU64(R.Zero));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.SP) + 224u, ctx->GetVec(R.S6));
        ctx->SetU64(R.S5, ctx->GetU64(R.A3) + ctx->GetU64(R.Zero));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.SP) + 192u, ctx->GetVec(R.S8));
        ctx->SetU64(R.S6, ctx->GetU64(R.A2) + ctx->GetU64(R.Zero));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.SP) + 320u, ctx->GetVec(R.S0));
        ctx->SetU64(R.S8, ctx->GetU64(R.A1) + ctx->GetU64(R.Zero));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.SP) + 288u, ctx->GetVec(R.S2));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.SP) + 272u, ctx->GetVec(R.S3));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.SP) + 256u, ctx->GetVec(R.S4));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.SP) + 208u, ctx->GetVec(R.S7));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(R.SP) + 176u, ctx->GetU64(R.Ra));
        bool branch_7 = ctx->GetU64(R.S5) == ctx->GetU64(R.Zero);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.SP) + 160u, ctx->GetU32(R.T0));
        // When A3 is non-zero, S6 is replaced by the result of sub_00253EC0(A3), so the caller's
        // A2 is only passed on when A3 is zero.
        if (!branch_7) {
            // Each call site first loads Ra with a fixed guest address. This is the same register
            // this method's own exit hands to OnReturn.
            ctx->SetU64(R.Ra, 0x002115CCul);
            ctx->SetU64(R.A0, ctx->GetU64(R.S5) + ctx->GetU64(R.Zero));
            sub_00253EC0(ctx, ram);
            ctx->SetU64(R.S6, ctx->GetU64(R.V0) + ctx->GetU64(R.Zero));
        }
        ctx->SetS32(R.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.S1) + 200u));
        ctx->SetS32(R.A0, ctx->GetS32(R.S1) + 132);
        ctx->SetS32(R.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.S1) + 196u));
        ctx->SetU64(R.S4, ctx->GetU64(R.A0) + ctx->GetU64(R.Zero));
        ctx->SetS32(R.S3, ctx->GetS32(R.V1) >> 4);
        ctx->SetS32(R.A1, 1);
        ctx->SetU64(R.Ra, 0x002115F0ul);
        ctx->SetS32(R.S2, ctx->GetS32(R.V0) >> 4);
        sub_00215868(ctx, ram);
        ctx->SetS32(R.S7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.V0)));
        ctx->SetU64(R.A0, ctx->GetU64(R.SP) + ctx->GetU64(R.Zero));
        ctx->SetU64(R.Ra, 0x00211600ul);
        ctx->SetS32(R.A1, 1);
        // Calls sub_00255968 with A0 set to the buffer at SP+0 and A1 = 1. The word left at SP+0
        // then selects between the two paths below.
        sub_00255968(ctx, ram);
        ctx->SetS32(R.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.SP)));
        bool branch_57 = !(ctx->GetU64(R.V1) == ctx->GetU64(R.Zero));
        // A0 = SP+32 is set before the test, so both paths receive the SP+32 buffer as their first
        // argument.
        ctx->SetS32(R.A0, ctx->GetS32(R.SP) + 32);
        // This path runs when the word at SP+0 is zero. It calls sub_00223D10(SP+32, S1), then
        // sub_00210368(S1), then sub_00255750 with the word at S1+180 and the halfword at offset 4
        // of the block pointed to by S1+240. Only a non-zero result S0 receives the sub_00210368
        // and sub_00210240(S0, SP+32) calls.
        if (!branch_57) {
            ctx->SetU64(R.Ra, 0x00211614ul);
            ctx->SetU64(R.A1, ctx->GetU64(R.S1) + ctx->GetU64(R.Zero));
            sub_00223D10(ctx, ram);
            ctx->SetU64(R.Ra, 0x0021161Cul);
            ctx->SetU64(R.A0, ctx->GetU64(R.S1) + ctx->GetU64(R.Zero));
            sub_00210368(ctx, ram);
            ctx->SetS32(R.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.S1) + 240u));
            ctx->SetS32(R.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.S1) + 180u));
            ctx->SetU64(R.Ra, 0x0021162Cul);
            ctx->SetS32(R.A1, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.V0) + 4u));
            sub_00255750(ctx, ram);
            ctx->SetU64(R.S0, ctx->GetU64(R.V0) + ctx->GetU64(R.Zero));
            if (!(ctx->GetU64(R.S0) == ctx->GetU64(R.Zero))) {
                ctx->SetU64(R.Ra, 0x00211640ul);
                ctx->SetU64(R.A0, ctx->GetU64(R.S0) + ctx->GetU64(R.Zero));
                sub_00210368(ctx, ram);
                ctx->SetU64(R.A0, ctx->GetU64(R.S0) + ctx->GetU64(R.Zero));
                ctx->SetU64(R.Ra, 0x0021164Cul);
                ctx->SetS32(R.A1, ctx->GetS32(R.SP) + 32);
                sub_00210240(ctx, ram);
            }
        } else {
            // This path runs when the word at SP+0 is non-zero. It calls sub_00255A28(SP+32,
            // SP+0), then sub_00210418(S1, SP+32). When the returned S0 equals S1, nothing further
            // happens on this path.
            ctx->SetU64(R.Ra, 0x0021165Cul);
            ctx->SetU64(R.A1, ctx->GetU64(R.SP) + ctx->GetU64(R.Zero));
            sub_00255A28(ctx, ram);
            ctx->SetU64(R.A0, ctx->GetU64(R.S1) + ctx->GetU64(R.Zero));
            ctx->SetU64(R.Ra, 0x00211668ul);
            ctx->SetS32(R.A1, ctx->GetS32(R.SP) + 32);
            sub_00210418(ctx, ram);
            ctx->SetU64(R.S0, ctx->GetU64(R.V0) + ctx->GetU64(R.Zero));
            if (!(ctx->GetU64(R.S0) == ctx->GetU64(R.S1))) {
                bool branch_165 = ctx->GetU64(R.S0) == ctx->GetU64(R.Zero);
                ctx->SetU64(R.A0, ctx->GetU64(R.S1) + ctx->GetU64(R.Zero));
                if (!branch_165) {
                    ctx->SetU64(R.Ra, 0x00211684ul);
                    ctx->SetU64(R.A0, ctx->GetU64(R.S0) + ctx->GetU64(R.Zero));
                    sub_00210368(ctx, ram);
                    ctx->SetU64(R.A0, ctx->GetU64(R.S1) + ctx->GetU64(R.Zero));
                }
                ctx->SetU64(R.Ra, 0x00211690ul);
                ctx->SetS32(R.A1, ctx->GetS32(R.SP) + 32);
                sub_00210240(ctx, ram);
                bool branch_166 = ctx->GetU64(R.S0) == ctx->GetU64(R.Zero);
                // A1 = S1 is loaded ahead of the test, so sub_00255A78 gets (SP+64, S1, SP+36, 0).
                // Its SP+64 buffer is then passed to sub_00210240 with S0.
                ctx->SetU64(R.A1, ctx->GetU64(R.S1) + ctx->GetU64(R.Zero));
                if (!branch_166) {
                    ctx->SetS32(R.A0, ctx->GetS32(R.SP) + 64);
                    ctx->SetS32(R.A2, ctx->GetS32(R.SP) + 36);
                    ctx->SetU64(R.Ra, 0x002116A8ul);
                    ctx->SetU64(R.A3, ctx->GetU64(R.Zero) + ctx->GetU64(R.Zero));
                    sub_00255A78(ctx, ram);
                    ctx->SetU64(R.A0, ctx->GetU64(R.S0) + ctx->GetU64(R.Zero));
                    ctx->SetU64(R.Ra, 0x002116B4ul);
                    ctx->SetS32(R.A1, ctx->GetS32(R.SP) + 64);
                    sub_00210240(ctx, ram);
                }
            }
        }
        ctx->SetU64(R.Ra, 0x002116BCul);
        // sub_0019ECD0 receives the word at S1+236 and returns an object pointer in V0. The first
        // word of that object points to a block whose halfword at +112 is a signed adjustment and
        // whose word at +116 is a code address.
        ctx->SetS32(R.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.S1) + 236u));
        sub_0019ECD0(ctx, ram);
        ctx->SetS32(R.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.V0)));
        ctx->SetS32(R.A1, 26);
        ctx->SetS32(R.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.V1) + 112u));
        ctx->SetS32(R.A2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.V1) + 116u));
        uint branch_184 = ctx->GetU32(R.A2);
        ctx->SetU64(R.Ra, 0x002116D4ul);
        // The adjusted pointer is passed as A0 and 26 as A1 to the routine at the loaded address.
        // For example, V0 = 4096 with an adjustment of -8 gives A0 = 4088.
        ctx->SetS32(R.A0, ctx->GetS32(R.V0) + ctx->GetS32(R.A0));
        RuntimeDispatcher.CallIndirect(branch_184, ctx, ram);
        // The result is tested before V0 is overwritten with the constant on the next line.
        bool branch_187 = ctx->GetU64(R.V0) == ctx->GetU64(R.Zero);
        ctx->SetS32(R.V0, 4784128);
        if (!branch_187) {
            // S7 × 4 indexes two word tables at 4784128+10184 and 4784128+10224. For example, S7 =
            // 3 reads the words at base+10196 and base+10236. These are added to S2 and S3 as A1
            // and A2 for sub_002539B0, along with the words at S1+180 and S1+224.
            ctx->SetS32(R.V1, (int)ctx->GetU32(R.S7) << 2);
            ctx->SetS32(R.A0, 4784128);
            ctx->SetS32(R.V0, ctx->GetS32(R.V0) + 10184);
            ctx->SetS32(R.A0, ctx->GetS32(R.A0) + 10224);
            ctx->SetS32(R.V0, ctx->GetS32(R.V1) + ctx->GetS32(R.V0));
            ctx->SetS32(R.V1, ctx->GetS32(R.V1) + ctx->GetS32(R.A0));
            ctx->SetS32(R.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.V0)));
            ctx->SetS32(R.A2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.V1)));
            ctx->SetS32(R.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.S1) + 180u));
            ctx->SetS32(R.A1, ctx->GetS32(R.S2) + ctx->GetS32(R.A1));
            ctx->SetS32(R.A3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.S1) + 224u));
            ctx->SetU64(R.Ra, 0x00211710ul);
            ctx->SetS32(R.A2, ctx->GetS32(R.S3) + ctx->GetS32(R.A2));
            sub_002539B0(ctx, ram);
        }
        ctx->SetS32(R.S0, ctx->GetS32(R.SP) + 32);
        ctx->SetS32(R.T0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.SP) + 160u));
        ctx->SetU64(R.A1, ctx->GetU64(R.S8) + ctx->GetU64(R.Zero));
        ctx->SetU64(R.A2, ctx->GetU64(R.S6) + ctx->GetU64(R.Zero));
        ctx->SetU64(R.A0, ctx->GetU64(R.S0) + ctx->GetU64(R.Zero));
        ctx->SetU64(R.Ra, 0x0021172Cul);
        ctx->SetU64(R.A3, ctx->GetU64(R.S5) + ctx->GetU64(R.Zero));
        sub_00255978(ctx, ram);
        // Has the same two-way shape as the first pass, but uses the SP+96 and SP+128 buffers.
        // Every path leaves V0 holding the word at SP+44. That word is reread after the calls
        // because they do not keep V0.
        ctx->SetS32(R.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.SP) + 32u));
        bool branch_203 = !(ctx->GetU64(R.V1) == ctx->GetU64(R.Zero));
        // A1 = SP+32 is set before the test, so the non-zero path calls sub_00255A28(SP+96,
        // SP+32).
        ctx->SetU64(R.A1, ctx->GetU64(R.S0) + ctx->GetU64(R.Zero));
        if (!branch_203) {
            ctx->SetS32(R.A0, ctx->GetS32(R.SP) + 96);
            ctx->SetU64(R.Ra, 0x00211744ul);
            ctx->SetU64(R.A1, ctx->GetU64(R.S1) + ctx->GetU64(R.Zero));
            sub_00223D10(ctx, ram);
            ctx->SetU64(R.Ra, 0x0021174Cul);
            ctx->SetU64(R.A0, ctx->GetU64(R.S1) + ctx->GetU64(R.Zero));
            sub_00210368(ctx, ram);
            ctx->SetS32(R.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.S1) + 240u));
            ctx->SetS32(R.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.S1) + 180u));
            ctx->SetU64(R.Ra, 0x0021175Cul);
            ctx->SetS32(R.A1, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.V0) + 4u));
            sub_00255750(ctx, ram);
            ctx->SetU64(R.S0, ctx->GetU64(R.V0) + ctx->GetU64(R.Zero));
            bool branch_218 = ctx->GetU64(R.S0) == ctx->GetU64(R.Zero);
            ctx->SetS32(R.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.SP) + 44u));
            if (!branch_218) {
                ctx->SetU64(R.Ra, 0x00211770ul);
                ctx->SetU64(R.A0, ctx->GetU64(R.S0) + ctx->GetU64(R.Zero));
                sub_00210368(ctx, ram);
                ctx->SetU64(R.A0, ctx->GetU64(R.S0) + ctx->GetU64(R.Zero));
                ctx->SetU64(R.Ra, 0x0021177Cul);
                ctx->SetS32(R.A1, ctx->GetS32(R.SP) + 96);
                sub_00210240(ctx, ram);
                ctx->SetS32(R.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.SP) + 44u));
            }
        } else {
            ctx->SetU64(R.Ra, 0x0021178Cul);
            ctx->SetS32(R.A0, ctx->GetS32(R.SP) + 96);
            sub_00255A28(ctx, ram);
            ctx->SetU64(R.A0, ctx->GetU64(R.S1) + ctx->GetU64(R.Zero));
            ctx->SetU64(R.Ra, 0x00211798ul);
            ctx->SetS32(R.A1, ctx->GetS32(R.SP) + 96);
            sub_00210418(ctx, ram);
            ctx->SetU64(R.S0, ctx->GetU64(R.V0) + ctx->GetU64(R.Zero));
            bool branch_239 = ctx->GetU64(R.S0) == ctx->GetU64(R.S1);
            ctx->SetS32(R.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.SP) + 44u));
            if (!branch_239) {
                bool branch_240 = ctx->GetU64(R.S0) == ctx->GetU64(R.Zero);
                ctx->SetU64(R.A0, ctx->GetU64(R.S1) + ctx->GetU64(R.Zero));
                if (!branch_240) {
                    ctx->SetU64(R.Ra, 0x002117B4ul);
                    ctx->SetU64(R.A0, ctx->GetU64(R.S0) + ctx->GetU64(R.Zero));
                    sub_00210368(ctx, ram);
                    ctx->SetU64(R.A0, ctx->GetU64(R.S1) + ctx->GetU64(R.Zero));
                }
                ctx->SetU64(R.Ra, 0x002117C0ul);
                ctx->SetS32(R.A1, ctx->GetS32(R.SP) + 96);
                sub_00210240(ctx, ram);
                bool branch_241 = ctx->GetU64(R.S0) == ctx->GetU64(R.Zero);
                ctx->SetS32(R.A0, ctx->GetS32(R.SP) + 128);
                if (!branch_241) {
                    ctx->SetU64(R.A1, ctx->GetU64(R.S1) + ctx->GetU64(R.Zero));
                    ctx->SetS32(R.A2, ctx->GetS32(R.SP) + 100);
                    ctx->SetU64(R.Ra, 0x002117D8ul);
                    ctx->SetU64(R.A3, ctx->GetU64(R.Zero) + ctx->GetU64(R.Zero));
                    sub_00255A78(ctx, ram);
                    ctx->SetU64(R.A0, ctx->GetU64(R.S0) + ctx->GetU64(R.Zero));
                    ctx->SetU64(R.Ra, 0x002117E4ul);
                    ctx->SetS32(R.A1, ctx->GetS32(R.SP) + 128);
                    sub_00210240(ctx, ram);
                }
                ctx->SetS32(R.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.SP) + 44u));
            }
        }
        // When the word from SP+44 is non-zero, sub_00215D90(S4, 2, …) gets the halfword at offset
        // 192 of the block it points to. When it is zero, the third argument is 0. Both paths then
        // load the halfword at SP+48 for the next call.
        bool branch_250 = ctx->GetU64(R.V0) == ctx->GetU64(R.Zero);
        ctx->SetU64(R.A0, ctx->GetU64(R.S4) + ctx->GetU64(R.Zero));
        if (!branch_250) {
            ctx->SetS32(R.A2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.V0) + 192u));
            ctx->SetU64(R.Ra, 0x002117FCul);
            ctx->SetS32(R.A1, 2);
            sub_00215D90(ctx, ram);
            ctx->SetS32(R.A2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.SP) + 48u));
        } else {
            ctx->SetS32(R.A1, 2);
            ctx->SetU64(R.Ra, 0x00211810ul);
            ctx->SetU64(R.A2, ctx->GetU64(R.Zero) + ctx->GetU64(R.Zero));
            sub_00215D90(ctx, ram);
            ctx->SetS32(R.A2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.SP) + 48u));
        }
        // Calls sub_00215D90(S4, 3, halfword at SP+48). After that, sub_00212400 gets (S1, SP+36,
        // word at SP+52).
        ctx->SetU64(R.A0, ctx->GetU64(R.S4) + ctx->GetU64(R.Zero));
        ctx->SetU64(R.Ra, 0x00211820ul);
        ctx->SetS32(R.A1, 3);
        sub_00215D90(ctx, ram);
        ctx->SetS32(R.A2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.SP) + 52u));
        ctx->SetS32(R.A1, ctx->GetS32(R.SP) + 36);
        ctx->SetU64(R.Ra, 0x00211830ul);
        ctx->SetU64(R.A0, ctx->GetU64(R.S1) + ctx->GetU64(R.Zero));
        sub_00212400(ctx, ram);
        ctx->SetS32(R.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.S1) + 200u));
        ctx->SetS32(R.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.S1) + 196u));
        ctx->SetS32(R.S3, ctx->GetS32(R.V1) >> 4);
        ctx->SetS32(R.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.S1) + 180u));
        ctx->SetS32(R.S2, ctx->GetS32(R.V0) >> 4);
        ctx->SetS32(R.A3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.S1) + 224u));
        ctx->SetU64(R.A1, ctx->GetU64(R.S2) + ctx->GetU64(R.Zero));
        ctx->SetU64(R.Ra, 0x00211854ul);
        ctx->SetU64(R.A2, ctx->GetU64(R.S3) + ctx->GetU64(R.Zero));
        sub_002539B0(ctx, ram);
        ctx->SetU64(R.Ra, 0x0021185Cul);
        ctx->SetS32(R.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.S1) + 236u));
        sub_0019ECD0(ctx, ram);
        ctx->SetS32(R.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.V0)));
        ctx->SetS32(R.A1, 26);
        ctx->SetS32(R.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.V1) + 112u));
        ctx->SetS32(R.A2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.V1) + 116u));
        uint branch_273 = ctx->GetU32(R.A2);
        ctx->SetU64(R.Ra, 0x00211874ul);
        ctx->SetS32(R.A0, ctx->GetS32(R.V0) + ctx->GetS32(R.A0));
        RuntimeDispatcher.CallIndirect(branch_273, ctx, ram);
        bool branch_276 = ctx->GetU64(R.V0) == ctx->GetU64(R.Zero);
        ctx->SetU64(R.A0, ctx->GetU64(R.S4) + ctx->GetU64(R.Zero));
        // When that call returns non-zero, two sub_00215868(S4, 1) halfwords index the 10184 and
        // 10224 tables. S0 carries S2 plus the first table word across the second call, and A2 =
        // S3 plus the second word goes to sub_002539B0.
        if (!branch_276) {
            ctx->SetU64(R.Ra, 0x00211884ul);
            ctx->SetS32(R.A1, 1);
            sub_00215868(ctx, ram);
            ctx->SetS32(R.V1, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.V0)));
            ctx->SetU64(R.A0, ctx->GetU64(R.S4) + ctx->GetU64(R.Zero));
            ctx->SetS32(R.V0, 4784128);
            ctx->SetS32(R.A1, 1);
            ctx->SetS32(R.V0, ctx->GetS32(R.V0) + 10184);
            ctx->SetS32(R.V1, (int)ctx->GetU32(R.V1) << 2);
            ctx->SetS32(R.V1, ctx->GetS32(R.V1) + ctx->GetS32(R.V0));
            ctx->SetS32(R.S0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.V1)));
            ctx->SetU64(R.Ra, 0x002118ACul);
            ctx->SetS32(R.S0, ctx->GetS32(R.S2) + ctx->GetS32(R.S0));
            sub_00215868(ctx, ram);
            ctx->SetS32(R.V1, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.V0)));
            ctx->SetU64(R.A1, ctx->GetU64(R.S0) + ctx->GetU64(R.Zero));
            ctx->SetS32(R.V0, 4784128);
            ctx->SetS32(R.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.S1) + 180u));
            ctx->SetS32(R.V0, ctx->GetS32(R.V0) + 10224);
            ctx->SetS32(R.V1, (int)ctx->GetU32(R.V1) << 2);
            ctx->SetS32(R.V1, ctx->GetS32(R.V1) + ctx->GetS32(R.V0));
            ctx->SetS32(R.A3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.S1) + 224u));
            ctx->SetS32(R.A2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.V1)));
            ctx->SetU64(R.Ra, 0x002118D8ul);
            ctx->SetS32(R.A2, ctx->GetS32(R.S3) + ctx->GetS32(R.A2));
            sub_002539B0(ctx, ram);
        }
        ctx->SetU64(R.Ra, 0x002118E0ul);
        ctx->SetU64(R.A0, ctx->GetU64(R.S1) + ctx->GetU64(R.Zero));
        // After sub_00214098(S1), the halfword at offset 20 of the block at S1+232 is tested. When
        // it is zero, sub_00253FD8(S1, 9, 0, 0) runs.
        sub_00214098(ctx, ram);
        ctx->SetS32(R.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.S1) + 232u));
        ctx->SetS32(R.V1, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.V0) + 20u));
        bool branch_277 = !(ctx->GetU64(R.V1) == ctx->GetU64(R.Zero));
        ctx->SetU64(R.A0, ctx->GetU64(R.S1) + ctx->GetU64(R.Zero));
        if (!branch_277) {
            ctx->SetS32(R.A1, 9);
            ctx->SetU64(R.A2, ctx->GetU64(R.Zero) + ctx->GetU64(R.Zero));
            ctx->SetU64(R.Ra, 0x00211900ul);
            ctx->SetU64(R.A3, ctx->GetU64(R.Zero) + ctx->GetU64(R.Zero));
            sub_00253FD8(ctx, ram);
        }
        // Only a non-zero original A3 (S5) gets its own sub_00253FD8(S5, 9, 0, 0) call.
        bool branch_280 = ctx->GetU64(R.S5) == ctx->GetU64(R.Zero);
        ctx->SetU64(R.A0, ctx->GetU64(R.S5) + ctx->GetU64(R.Zero));
        if (!branch_280) {
            ctx->SetS32(R.A1, 9);
            ctx->SetU64(R.A2, ctx->GetU64(R.Zero) + ctx->GetU64(R.Zero));
            ctx->SetU64(R.Ra, 0x00211918ul);
            ctx->SetU64(R.A3, ctx->GetU64(R.Zero) + ctx->GetU64(R.Zero));
            sub_00253FD8(ctx, ram);
        }
        // The same halfword is read again, since the calls above come between. When it is zero,
        // the object at S1+80 supplies a signed adjustment at +176, added to S1, and a code
        // address at +180. The indirect call's result is passed to sub_0021A750.
        ctx->SetS32(R.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.S1) + 232u));
        ctx->SetS32(R.V1, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.V0) + 20u));
        bool branch_283 = !(ctx->GetU64(R.V1) == ctx->GetU64(R.Zero));
        ctx->SetVec(R.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.SP) + 320u));
        if (!branch_283) {
            ctx->SetS32(R.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.S1) + 80u));
            ctx->SetS32(R.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.V1) + 176u));
            ctx->SetS32(R.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.V1) + 180u));
            uint branch_284 = ctx->GetU32(R.V0);
            ctx->SetU64(R.Ra, 0x0021193Cul);
            ctx->SetS32(R.A0, ctx->GetS32(R.S1) + ctx->GetS32(R.A0));
            RuntimeDispatcher.CallIndirect(branch_284, ctx, ram);
            ctx->SetU64(R.Ra, 0x00211944ul);
            ctx->SetU64(R.A0, ctx->GetU64(R.V0) + ctx->GetU64(R.Zero));
            sub_0021A750(ctx, ram);
            ctx->SetVec(R.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.SP) + 320u));
        }
        // Restores S1–S8 and Ra from the same offsets they were saved to, then releases the frame
        // and passes the restored Ra to OnReturn.
        ctx->SetVec(R.S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.SP) + 304u));
        ctx->SetVec(R.S2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.SP) + 288u));
        ctx->SetVec(R.S3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.SP) + 272u));
        ctx->SetVec(R.S4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.SP) + 256u));
        ctx->SetVec(R.S5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.SP) + 240u));
        ctx->SetVec(R.S6, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.SP) + 224u));
        ctx->SetVec(R.S7, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.SP) + 208u));
        ctx->SetVec(R.S8, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.SP) + 192u));
        ctx->SetU64(R.Ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(R.SP) + 176u));
        ctx->SetS32(R.SP, ctx->GetS32(R.SP) + 336);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(R.Ra));
    }
}

/*
 * Builds and submits batches of 16-byte entries, pairs of 64-bit words, for the object in register
 * 18, using the companion object in register 17. It uses a per-object count, a flag word and a
 * sprite or slot table, all at fixed offsets. After a frame is set up and the callee-saved
 * registers are spilled, sub_00434698 runs; its result is kept in register 30. Work only goes
 * ahead when the count at offset 412 is nonzero, the pointer at 408 is set and a float threshold
 * is below FPU register 20. Then indirect calls through a table at register 17's offset 96 run,
 * and up to three batches are reserved with sub_00434630 and closed with sub_004346A0. If any
 * reservation returns null, sub_004346A0 gets register 30 instead; otherwise sub_004827E0 ends the
 * sequence. Every path restores the spilled registers and the 272-byte frame before OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using static Castaway.Core.CpuContext;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.Ps2Vu0;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive MIPS-style in ctx registers 4 and 5 and are kept in callee-saved registers
    /// 18 and 17 for the whole body; register 29 is the stack pointer and 31 the return address
    /// read by OnReturn.
    /// </summary>
    public static unsafe void sub_003E8850(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the routine does nothing else, not even the frame setup, so
        // no registers or memory are touched.
        if (CheckEntry(0x003E8850u, ctx, ram)) return;
        // Opens a 272-byte frame; the spill slots below live at 96..256 and offsets 0..95 are
        // scratch for the copied 4x4 block and four saved doublewords.
        ctx->SetS32(29, ctx->GetS32(29) + -272);
        // Each saved register has a fixed slot here that the epilogue reads back; the offsets must
        // stay paired with those at the end or callers see corrupted registers.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(18));
        // Register 17 takes the second argument (register 5) and register 18 the first (register
        // 4); adding register 0, which always reads zero, is a plain move.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(30));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(16));
        // The callee below receives the second argument as its first argument.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(19));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(20));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(21));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(22));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(23));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(31));
        // Only the 32-bit bit pattern of FPU register 20 is saved, because the routine reuses that
        // register as its threshold operand.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256, ctx->GetFpuBits(20));
        // FPU register 20 holds the raw word at offset 340 of the first object; it is compared
        // later and the same word is also written into the second batch.
        ctx->SetFpuBits(20, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 340));
        // Register 31 is set to 4098200, 72 bytes past this routine's entry 0x003E8850, so the
        // callee returns into the code that follows; every later call repeats this with its own
        // address.
        ctx->SetU64(31, 4098200u);
        // The zero-extended halfword at offset 412 is the item count that gates all further work
        // and drives the slot loop's remaining total.
        ctx->SetZ32(19, Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 412));
        sub_00434698(ctx, ram);
        // The test is taken before the return value is moved, mirroring the original instruction
        // order; register 19 is not touched by the move.
        bool cond20 = ctx->GetU64(19) == ctx->GetU64(0);
        // The result of sub_00434698 is parked in register 30 and only used again as the second
        // argument on the failure path near the end.
        ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
        if (!cond20) {
            // A zero word at offset 408 also skips everything; register 16 is reloaded because the
            // skip joins the shared epilogue.
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 408));
            bool cond21 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
            if (!cond21) {
                // The two integer steps assemble a 32-bit pattern that is moved unchanged into FPU
                // register 0 as the threshold.
                ctx->SetS32(1, 1000538112);
                ctx->SetU64(1, ctx->GetU64(1) | 55050);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // Work proceeds only when the threshold is strictly less than the value from
                // offset 340; an equal or smaller value, or a failed comparison, exits.
                ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareLt(ref ctx->F[0], ref ctx->F[20]);
                bool cond22 = !ctx->Cop1Condition;
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cond22) {
                    // Four doublewords of the second object (offsets 256, 208, 192, 160) are
                    // copied to sp+64..88 before any call can change them; the last batch writes
                    // these saved values back out.
                    ctx->SetU64(3, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(17) + 256));
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(3));
                    // The table at the second object's offset 96 supplies pairs: a signed 16-bit
                    // adjustment added to register 17 as the first argument, and a function
                    // address called indirectly.
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 532));
                    // The halfword is sign-extended, so a negative adjustment moves the first
                    // argument below register 17.
                    ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 528));
                    ctx->SetU64(2, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(17) + 208));
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU64(2));
                    ctx->SetU64(2, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(17) + 192));
                    Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(2));
                    ctx->SetU64(2, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(17) + 160));
                    ctx->SetU64(31, 4098308u);
                    Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 88, ctx->GetU64(2));
                    // First indirect call, with second and third arguments zero (registers 5 and
                    // 6).
                    CallIndirect(ctx->GetU32(3), ctx, ram);
                    // The table pointer is fetched again because the call may have changed memory;
                    // this entry sits at offsets 296/300.
                    ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 408));
                    ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 296));
                    // The second argument is the word at offset 20 of the structure referenced at
                    // offset 408 of the first object.
                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 300));
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    ctx->SetU64(31, 4098340u);
                    CallIndirect(ctx->GetU32(3), ctx, ram);
                    ctx->SetS32(2, 4849664);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 4098356u);
                    // Register 2 holds 0x4A0000, so the negative offset reads the absolute word at
                    // 0x4A0000 - 472 as sub_00434320's second argument.
                    ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (unchecked((uint)(-472)))));
                    sub_00434320(ctx, ram);
                    // The object at offset 400 of the first object supplies a flag word at its
                    // offset 76 that picks the next steps.
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 400));
                    ctx->SetS32(2, 1572864);
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
                    // The first split uses mask 0x180000 (1572864): if neither bit is set, control
                    // goes to the mode-4 call below.
                    ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                    bool cond23 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 524288);
                    if (!cond23) {
                        // Inside that split, bit 0x80000 chooses an indirect call through table
                        // entries 248/252 and then jumps to the mode-5 call.
                        ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                        bool cond24 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 1048576);
                        if (!cond24) {
                            // The table pointer is read again before the call, as with the earlier
                            // entries.
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96));
                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 248));
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 252));
                            ctx->SetU64(31, 4098412u);
                            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                            CallIndirect(ctx->GetU32(3), ctx, ram);
                            int cond25 = 1;
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            if (cond25 != 0) goto L0;
                        }
                        // When bit 0x80000 is clear, bit 0x100000 (1048576, already in register 2)
                        // chooses whether the block copy and third call run; either way the mode-5
                        // call follows.
                        ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                        bool cond26 = ctx->GetU64(2) == ctx->GetU64(0);
                        // Register 4 is set to the first object's offset 144 before the test, so
                        // the copy below reads from it.
                        ctx->SetS32(4, ctx->GetS32(18) + 144);
                        if (!cond26) {
                            // Four 16-byte rows from offset 144 are copied to sp+0..63; register 5
                            // points at this copy as the indirect call's second argument.
                            ctx->SetVec(2, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(18) + 144));
                            // 1065353216 is the IEEE-754 pattern of 1.0f, written into the last
                            // word of the copy.
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29), ctx->GetVec(2));
                            ctx->SetS32(6, 1);
                            ctx->SetVec(2, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 16));
                            ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96));
                            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(2));
                            ctx->SetVec(3, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 32));
                            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(3));
                            ctx->SetVec(2, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(4) + 48));
                            Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(2));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetFpuBits(0));
                            // Zeroing words 48..56 after the row copy leaves the fourth row as (0,
                            // 0, 0, 1.0f) while the first three rows keep the source values.
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(0));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(0));
                            ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 240));
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 244));
                            ctx->SetU64(31, 4098516u);
                            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                            // Third indirect call, through table entries 240/244, with second
                            // argument the stack copy and third argument 1.
                            CallIndirect(ctx->GetU32(2), ctx, ram);
                        }
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    L0:
                        ctx->SetU64(31, 4098528u);
                        // sub_00434788 gets 5 whenever any bit of 0x180000 was set; the other path
                        // passes 4. Both then reload the object at offset 400 into register 3.
                        ctx->SetS32(5, 5);
                        sub_00434788(ctx, ram);
                        int cond27 = 1;
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 400));
                        if (cond27 != 0) goto L1;
                    }
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 4098548u);
                    // Reached only when neither bit of 0x180000 is set.
                    ctx->SetS32(5, 4);
                    sub_00434788(ctx, ram);
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 400));
                L1:
                    ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 72));
                    // Bits 128 and 256 of that word select register 21: bit 128 gives low part 72,
                    // else bit 256 gives 66, else 68; each sits on 32768 shifted left by 24.
                    ctx->SetU64(2, ctx->GetU64(3) & 128);
                    bool cond28 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(3) & 256);
                    if (!cond28) {
                        ctx->SetU64(21, ctx->GetU64(0) | 32768);
                        ctx->SetU64(21, ctx->GetU64(21) << 24);
                        ctx->SetU64(21, ctx->GetU64(21) | 72);
                        int cond29 = 1;
                        // The byte at offset 181 is loaded on both paths; L2 loads it again into
                        // register 3 for the zero test.
                        ctx->SetZ32(2, Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 181));
                        if (cond29 != 0) goto L2;
                    }
                    ctx->SetU64(21, ctx->GetU64(0) | 32768);
                    ctx->SetU64(21, ctx->GetU64(21) << 24);
                    ctx->SetU64(21, ctx->GetU64(21) | 68);
                    ctx->SetU64(2, ctx->GetU64(0) | 32768);
                    ctx->SetU64(2, ctx->GetU64(2) << 24);
                    ctx->SetU64(2, ctx->GetU64(2) | 66);
                    if (ctx->GetU64(3) != 0) {
                        ctx->SetU64(21, ctx->GetU64(2));
                    }
                    ctx->SetZ32(2, Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 181));
                L2:
                    ctx->SetZ32(3, Castaway.Core.Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 181));
                    // Register 3 becomes (byte << 4) | (byte ? 11 : 3). For example, byte 2 gives
                    // 32 | 11 = 43, and byte 0 gives 3.
                    ctx->SetU64(4, ctx->GetU64(2) << 4);
                    bool cond30 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, 3);
                    if (!cond30) {
                        ctx->SetS32(2, 11);
                    }
                    ctx->SetU64(3, ctx->GetU64(4) | ctx->GetU64(2));
                    // Bit 8 of the flag word at offset 76 ORs in 114688 (65536|49152) when set or
                    // 98304 (65536|32768) when clear.
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 76));
                    ctx->SetU64(2, ctx->GetU64(2) & 8);
                    if (ctx->GetU64(2) != ctx->GetU64(0)) {
                        ctx->SetS32(2, 65536);
                        ctx->SetU64(2, ctx->GetU64(2) | 49152);
                        int cond31 = 1;
                        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                        if (cond31 != 0) goto L3;
                    }
                    ctx->SetS32(2, 65536);
                    ctx->SetU64(2, ctx->GetU64(2) | 32768);
                    ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                L3:
                    ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 76));
                    // XOR then AND isolates an inverted bit 0: when bit 0 is clear, 262144 is
                    // added; when it is set, 131072.
                    ctx->SetU64(2, ctx->GetU64(2) ^ 1);
                    ctx->SetU64(2, ctx->GetU64(2) & 1);
                    bool cond32 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 262144);
                    if (!cond32) {
                        ctx->SetS32(2, 131072);
                    }
                    // Register 20 collects the result. For example, byte 2, with bits 8 and 0
                    // clear: 43 | 98304 | 262144 = 360491.
                    ctx->SetU64(20, ctx->GetU64(3) | ctx->GetU64(2));
                    // 5832704 + 20432 forms the absolute address 5853136; its words at +24 and +28
                    // are read here and again for the float math in the second batch.
                    ctx->SetS32(2, 5832704);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + 20432);
                    ctx->SetS32(5, 6);
                    ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
                    // Arithmetic right shifts halve both words, rounding toward negative infinity
                    // for negative values.
                    ctx->SetS32(23, ctx->GetS32(6) >> 1);
                    ctx->SetU64(31, 4098756u);
                    ctx->SetS32(22, ctx->GetS32(3) >> 1);
                    // sub_00434630 gets register 17 and the count 6. Exactly six 16-byte entries
                    // are written below, so this looks like the number of entries reserved.
                    sub_00434630(ctx, ram);
                    // A null result skips all three batches and goes to the failure call that
                    // passes register 30.
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    bool cond33 = ctx->GetU64(16) == ctx->GetU64(0);
                    // 71 is preloaded into register 5 and becomes the second word of the fourth
                    // entry.
                    ctx->SetS32(5, 71);
                    if (!cond33) {
                        ctx->SetS32(2, 268435456);
                        ctx->SetU64(2, ctx->GetU64(2) | 5);
                        ctx->SetU64(3, ctx->GetU64(0) | 40960);
                        ctx->SetU64(3, ctx->GetU64(3) << 28);
                        ctx->SetU64(3, ctx->GetU64(3) | 41504);
                        ctx->SetU64(3, ctx->GetU64(3) << 19);
                        // First entry: 268435456|5 paired with a constant built by shifts and ORs.
                        // Register 16 advances 16 bytes after each pair.
                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16), ctx->GetU64(2));
                        ctx->SetU64(4, ctx->GetU64(0) | 32768);
                        ctx->SetU64(4, ctx->GetU64(4) << 45);
                        ctx->SetU64(4, ctx->GetU64(4) | 32772);
                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU64(3));
                        ctx->SetS32(2, 14);
                        ctx->SetS32(16, ctx->GetS32(16) + 16);
                        ctx->SetS32(3, 66);
                        // Second entry: another shifted constant paired with 14.
                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16), ctx->GetU64(4));
                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU64(2));
                        ctx->SetS32(4, 268435456);
                        ctx->SetS32(16, ctx->GetS32(16) + 16);
                        // Third and fourth entries carry the values selected above: register 21
                        // with 66 and register 20 with 71.
                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16), ctx->GetU64(21));
                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU64(3));
                        ctx->SetS32(16, ctx->GetS32(16) + 16);
                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16), ctx->GetU64(20));
                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU64(5));
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 400));
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                        // Bit 0x10000000 of the flag word decides the fifth entry's first word.
                        // When the bit is clear, the doubleword at register 17's offset 256 gets
                        // bit 32 (32768 << 17) set; when it is set, register 3 starts from zero.
                        bool cond34 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(16, ctx->GetS32(16) + 16);
                        if (!cond34) {
                            ctx->SetU64(3, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(17) + 256));
                            ctx->SetU64(2, ctx->GetU64(0) | 32768);
                            ctx->SetU64(2, ctx->GetU64(2) << 17);
                            int cond35 = 1;
                            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                            if (cond35 != 0) goto L4;
                        }
                        // The zero start means the masked value below is the entire result when
                        // the bit is set.
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    L4:
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 400));
                        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetS32(4, 268435456);
                        // The same bit is tested again through a fresh load. When it is set, the
                        // mask's low 32 bits are all ones and bit 32 is clear, so only bit 32 of
                        // the offset-256 doubleword is dropped before ORing into register 5.
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76));
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
                        bool cond36 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(3, 2048);
                        if (!cond36) {
                            ctx->SetU64(2, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(17) + 256));
                            ctx->SetS32(3, unchecked((int)0xbfff0000));
                            ctx->SetU64(3, ctx->GetU64(3) | 65535);
                            ctx->SetU64(3, ctx->GetU64(3) << 2);
                            ctx->SetU64(3, ctx->GetU64(3) | 3);
                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                            ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(2));
                            ctx->SetS32(3, 2048);
                        }
                        // Both paths leave register 3 at 2048, the base the halved words are
                        // subtracted from.
                        ctx->SetS32(4, 78);
                        // Each coordinate is (2048 - half) << 4. For example, +28 = 640 gives
                        // (2048 - 320) << 4 = 27648 in the upper 32 bits, and +24 = 448 gives
                        // (2048 - 224) << 4 = 29184 in the lower bits.
                        ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(23));
                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16), ctx->GetU64(5));
                        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(22));
                        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 4));
                        // Fifth entry is the masked or flagged doubleword with 78. The sixth,
                        // written next, is the packed coordinate pair with 24.
                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU64(4));
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 4));
                        ctx->SetU64(2, ctx->GetU64(2) << 32);
                        ctx->SetS32(16, ctx->GetS32(16) + 16);
                        ctx->SetS32(5, 24);
                        ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(2));
                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU64(5));
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16), ctx->GetU64(2));
                        ctx->SetS32(16, ctx->GetS32(16) + 16);
                        ctx->SetU64(31, 4099032u);
                        // sub_004346A0 receives register 17 and the end pointer just past the
                        // sixth entry.
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_004346A0(ctx, ram);
                        // Register 16 is tested again after the call; if the call leaves it zero,
                        // the remaining batches are skipped for the failure call.
                        bool cond37 = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        if (!cond37) {
                            // The second reservation asks for the halfword at offset 364 plus 13.
                            // Thirteen fixed entries are written below: two headers, an entry with
                            // seven data rows, one more header, and two trailing entries. The slot
                            // loop adds the rest.
                            ctx->SetS32(5, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 364));
                            ctx->SetU64(31, 4099052u);
                            ctx->SetS32(5, ctx->GetS32(5) + 13);
                            sub_00434630(ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            bool cond38 = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetS32(2, 4849664);
                            if (!cond38) {
                                // The header pairs 268435456|9 with zero; the two halfwords at
                                // 0x4A0000 - 476 and - 480 are combined into the third entry's
                                // first word.
                                ctx->SetS32(3, 268435456);
                                ctx->SetU64(3, ctx->GetU64(3) | 9);
                                ctx->SetZ32(4, Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + (unchecked((uint)(-476)))));
                                ctx->SetS32(5, 4849664);
                                Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16), ctx->GetU64(3));
                                ctx->SetS32(2, 33554432);
                                ctx->SetZ32(3, Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + (unchecked((uint)(-480)))));
                                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                                Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU64(0));
                                ctx->SetS32(5, 285212672);
                                ctx->SetS32(16, ctx->GetS32(16) + 16);
                                ctx->SetU64(6, ctx->GetU64(0) | 32768);
                                ctx->SetU64(6, ctx->GetU64(6) << 16);
                                ctx->SetU64(6, ctx->GetU64(6) | 32898);
                                ctx->SetU64(6, ctx->GetU64(6) << 16);
                                ctx->SetU64(6, ctx->GetU64(6) | 32768);
                                ctx->SetU64(6, ctx->GetU64(6) << 9);
                                ctx->SetS32(2, 50331648);
                                Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16), ctx->GetU64(5));
                                Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU64(6));
                                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                                // The first halfword sits in bits 32 and up, and the second, ORed
                                // with 50331648, sits in the low word.
                                ctx->SetU64(4, ctx->GetU64(4) << 32);
                                ctx->SetS32(16, ctx->GetS32(16) + 16);
                                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
                                ctx->SetU64(2, ctx->GetU64(0) | 55310);
                                ctx->SetU64(2, ctx->GetU64(2) << 21);
                                ctx->SetU64(2, ctx->GetU64(2) | 59584);
                                ctx->SetU64(2, ctx->GetU64(2) << 26);
                                Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16), ctx->GetU64(3));
                                // Rows at buffer offsets 16..79 copy the same 64 bytes from the
                                // first object's offset 144 that the stack copy used, this time
                                // unmodified.
                                ctx->SetS32(5, ctx->GetS32(18) + 144);
                                Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU64(2));
                                ctx->SetS32(4, ctx->GetS32(16) + 16);
                                ctx->SetS32(3, 5832704);
                                // The FPU registers get raw IEEE-754 patterns: FPU 2 is 1.0f and
                                // FPU 3 is 0.5f. FPU 1, 0, 5 and 4 take the other constants as
                                // they stand.
                                ctx->SetS32(1, 1157627904);
                                ctx->SetFpuBits(1, ctx->GetU32(1));
                                ctx->SetVec(2, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(18) + 144));
                                ctx->SetS32(9, ctx->GetS32(3) + 20432);
                                ctx->SetS32(1, 1157234688);
                                ctx->SetFpuBits(0, ctx->GetU32(1));
                                ctx->SetS32(6, ctx->GetS32(16) + 80);
                                Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 16, ctx->GetVec(2));
                                ctx->SetS32(7, ctx->GetS32(16) + 96);
                                ctx->SetS32(1, 1157234688);
                                ctx->SetU64(1, ctx->GetU64(1) | 819);
                                ctx->SetFpuBits(5, ctx->GetU32(1));
                                ctx->SetS32(8, ctx->GetS32(16) + 112);
                                ctx->SetVec(2, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 16));
                                ctx->SetS32(10, unchecked((int)0x30000000));
                                ctx->SetU64(10, ctx->GetU64(10) | 12);
                                ctx->SetS32(1, 1056964608);
                                ctx->SetFpuBits(3, ctx->GetU32(1));
                                ctx->SetS32(11, unchecked((int)0xffffffff));
                                Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 16, ctx->GetVec(2));
                                ctx->SetS32(1, 1065353216);
                                ctx->SetFpuBits(2, ctx->GetU32(1));
                                ctx->SetVec(3, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 32));
                                ctx->SetS32(1, 1132396544);
                                ctx->SetFpuBits(4, ctx->GetU32(1));
                                Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 32, ctx->GetVec(3));
                                ctx->SetVec(2, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 48));
                                Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 48, ctx->GetVec(2));
                                // The row at offset 80 holds FPU 1, FPU 1, FPU 5 and the first FPU
                                // 0 constant. FPU 0's store comes before the reload that follows,
                                // so the ordering matters.
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(1));
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, ctx->GetFpuBits(0));
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetFpuBits(1));
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetFpuBits(5));
                                // Both words at the absolute address are converted from signed
                                // integers to floats.
                                ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 24));
                                ctx->F[0] = Castaway.Core.Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 28));
                                ctx->F[1] = Castaway.Core.Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96, ctx->GetFpuBits(2));
                                // The row at offset 96 becomes (1.0, w24 / w28, 0.5 * w24, 0.5 *
                                // w24). The division runs before FPU 0 is scaled, so it uses the
                                // unscaled w24.
                                ctx->F[1] = Castaway.Core.Ps2Float.Div(ref ctx->F[0], ref ctx->F[1]);
                                ctx->F[0] = Castaway.Core.Ps2Float.Mul(ref ctx->F[0], ref ctx->F[3]);
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 12, ctx->GetFpuBits(0));
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8, ctx->GetFpuBits(0));
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetFpuBits(1));
                                // The row at offset 112 holds zero, the FPU 4 constant, the raw
                                // word from offset 340 (the threshold operand) and zero.
                                ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 340));
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112, ctx->GetU32(0));
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4, ctx->GetFpuBits(4));
                                // Advancing by 128 covers the entry written at the old register 16
                                // plus the seven 16-byte data rows.
                                ctx->SetS32(16, ctx->GetS32(16) + 128);
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8, ctx->GetFpuBits(0));
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 12, ctx->GetU32(0));
                                // The word at offset 404 goes in the upper half and 0x3000000C in
                                // the lower half, followed by a zero second word.
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 404));
                                ctx->SetU64(2, ctx->GetU64(2) << 32);
                                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(10));
                                Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16), ctx->GetU64(2));
                                Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU64(0));
                                ctx->SetS32(16, ctx->GetS32(16) + 16);
                                // Register 19 still holds the offset-412 count that was nonzero at
                                // entry. Register 7 starts at the zero-extended index at offset
                                // 414.
                                bool cond39 = ctx->GetU64(19) == ctx->GetU64(0);
                                ctx->SetZ32(7, Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 414));
                                if (!cond39) {
                                    // Loop constants: -1 for the sign test, 16 slots per group, 15
                                    // for the full-group test, and 0x30000030 as each emitted
                                    // entry's low word. Register 11 was set to -1 earlier, so the
                                    // first group never counts as a repeat.
                                    ctx->SetS32(13, -1);
                                    ctx->SetS32(12, 16);
                                    ctx->SetS32(10, 15);
                                    ctx->SetS32(9, unchecked((int)0x30000000));
                                    ctx->SetU64(9, ctx->GetU64(9) | 48);
                                    bool cond40;
                                    do {
                                        // Adding 15 only for negative indices makes the shift
                                        // divide by 16 toward zero. Register 8 is the group number
                                        // and register 6 the slot within the group.
                                        ctx->SetU64(2, (ctx->GetS64(13) < ctx->GetS64(7) ? (ulong)1UL : (ulong)0UL));
                                        ctx->SetS32(3, ctx->GetS32(7) + 15);
                                        if (ctx->GetU64(2) != 0) {
                                            ctx->SetU64(3, ctx->GetU64(7));
                                        }
                                        // The table base at offset 416 is indexed by group * 4,
                                        // and the loaded word becomes the address whose halfwords
                                        // at +4 and +6 are written.
                                        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 416));
                                        ctx->SetS32(8, (int)(ctx->GetS32(3) >> 4));
                                        ctx->SetS32(2, (int)((uint)ctx->GetU32(8) << 4));
                                        ctx->SetS32(3, (int)((uint)ctx->GetU32(8) << 2));
                                        ctx->SetS32(6, ctx->GetS32(7) - ctx->GetS32(2));
                                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                                        // This iteration consumes min(16 - slot, remaining). For
                                        // example, slot 14 with 20 remaining takes 2.
                                        ctx->SetS32(4, ctx->GetS32(12) - ctx->GetS32(6));
                                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                        ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(19) ? (ulong)1UL : (ulong)0UL));
                                        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                                        // A group equal to register 11, the last partly filled
                                        // group, gets only its halfword at +6 updated and emits no
                                        // entry.
                                        bool cond41 = !(ctx->GetU64(8) == ctx->GetU64(11));
                                        if (ctx->GetU64(2) == 0) {
                                            ctx->SetU64(5, ctx->GetU64(19));
                                        }
                                        if (!cond41) {
                                            // The packed halfword is ((slot + taken) << 8) | slot.
                                            // For example, slot 3 taking 5 gives (8 << 8) | 3 =
                                            // 2051.
                                            ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(5));
                                            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 8));
                                            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6));
                                            int cond42 = 1;
                                            Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 6, unchecked((ushort)ctx->GetU32(2)));
                                            if (cond42 != 0) goto L5;
                                        }
                                        // A new group clears its +6 halfword, stores the packed
                                        // range at +4, and emits an entry with the group's word in
                                        // the upper half.
                                        ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(5));
                                        ctx->SetU64(4, ctx->GetU64(3) << 32);
                                        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 8));
                                        Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 6, unchecked((ushort)ctx->GetU32(0)));
                                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6));
                                        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(9));
                                        Castaway.Core.Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 4, unchecked((ushort)ctx->GetU32(2)));
                                        // Register 11 remembers this group only when fewer than 16
                                        // slots were taken. A full group never matches, so the
                                        // next visit starts fresh.
                                        ctx->SetU64(3, (ctx->GetS64(10) < ctx->GetS64(5) ? (ulong)1UL : (ulong)0UL));
                                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16), ctx->GetU64(4));
                                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU64(0));
                                        if (ctx->GetU64(3) == 0) {
                                            ctx->SetU64(11, ctx->GetU64(8));
                                        }
                                        ctx->SetS32(16, ctx->GetS32(16) + 16);
                                    L5:
                                        ctx->SetS32(2, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 366));
                                        ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(5));
                                        ctx->SetS32(19, ctx->GetS32(19) - ctx->GetS32(5));
                                        ctx->SetS32(3, ctx->GetS32(7) - ctx->GetS32(2));
                                        ctx->SetU64(2, (ctx->GetS64(7) < ctx->GetS64(2) ? (ulong)1UL : (ulong)0UL));
                                        // The loop ends when the remaining count hits zero
                                        // exactly, since each step takes at most what remains.
                                        cond40 = !(ctx->GetU64(19) == ctx->GetU64(0));
                                        if (ctx->GetU64(2) == 0) {
                                            ctx->SetU64(7, ctx->GetU64(3));
                                        }
                                    } while (cond40);
                                }
                                // Two trailing entries close the batch: 268435456|1 with
                                // 318767104, then a shifted constant with zero.
                                ctx->SetS32(2, 268435456);
                                ctx->SetU64(2, ctx->GetU64(2) | 1);
                                ctx->SetS32(3, 318767104);
                                Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16), ctx->GetU64(2));
                                ctx->SetU64(5, ctx->GetU64(0) | 32768);
                                ctx->SetU64(5, ctx->GetU64(5) << 17);
                                ctx->SetU64(5, ctx->GetU64(5) | 34561);
                                ctx->SetU64(5, ctx->GetU64(5) << 16);
                                ctx->SetU64(5, ctx->GetU64(5) | 32768);
                                ctx->SetU64(5, ctx->GetU64(5) << 9);
                                ctx->SetU64(5, ctx->GetU64(5) | 73);
                                Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU64(3));
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetS32(16, ctx->GetS32(16) + 16);
                                Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16), ctx->GetU64(5));
                                Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU64(0));
                                ctx->SetS32(16, ctx->GetS32(16) + 16);
                                ctx->SetU64(31, 4099680u);
                                // The end pointer again becomes sub_004346A0's second argument.
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_004346A0(ctx, ram);
                                bool cond43 = ctx->GetU64(16) == ctx->GetU64(0);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                if (!cond43) {
                                    ctx->SetU64(31, 4099696u);
                                    ctx->SetS32(5, 6);
                                    // The third reservation is for six entries, matching the six
                                    // pairs written below.
                                    sub_00434630(ctx, ram);
                                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                    bool cond44 = ctx->GetU64(16) == ctx->GetU64(0);
                                    ctx->SetS32(5, 71);
                                    if (!cond44) {
                                        ctx->SetS32(2, 268435456);
                                        ctx->SetU64(2, ctx->GetU64(2) | 5);
                                        // This header constant differs from the first batch only
                                        // in the OR value, 40960 instead of 41504.
                                        ctx->SetU64(3, ctx->GetU64(0) | 40960);
                                        ctx->SetU64(3, ctx->GetU64(3) << 28);
                                        ctx->SetU64(3, ctx->GetU64(3) | 40960);
                                        ctx->SetU64(3, ctx->GetU64(3) << 19);
                                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16), ctx->GetU64(2));
                                        ctx->SetU64(4, ctx->GetU64(0) | 32768);
                                        ctx->SetU64(4, ctx->GetU64(4) << 45);
                                        ctx->SetU64(4, ctx->GetU64(4) | 32772);
                                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU64(3));
                                        ctx->SetS32(2, 14);
                                        ctx->SetS32(16, ctx->GetS32(16) + 16);
                                        ctx->SetS32(3, 66);
                                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU64(2));
                                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16), ctx->GetU64(4));
                                        ctx->SetS32(6, 78);
                                        // The last four entries reuse the second words 66, 71, 78
                                        // and 24 with the doublewords saved at sp+80, 72, 64 and
                                        // 88. The register 17 values read before the indirect
                                        // calls are emitted again.
                                        ctx->SetU64(4, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
                                        ctx->SetS32(16, ctx->GetS32(16) + 16);
                                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU64(3));
                                        ctx->SetS32(2, 24);
                                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16), ctx->GetU64(4));
                                        ctx->SetS32(16, ctx->GetS32(16) + 16);
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        ctx->SetU64(3, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 72));
                                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU64(5));
                                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16), ctx->GetU64(3));
                                        ctx->SetU64(3, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
                                        ctx->SetS32(16, ctx->GetS32(16) + 16);
                                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU64(6));
                                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16), ctx->GetU64(3));
                                        ctx->SetU64(3, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 88));
                                        ctx->SetS32(16, ctx->GetS32(16) + 16);
                                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU64(2));
                                        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(16), ctx->GetU64(3));
                                        ctx->SetS32(16, ctx->GetS32(16) + 16);
                                        ctx->SetU64(31, 4099860u);
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_004346A0(ctx, ram);
                                        // Only a nonzero register 16 after the final call reaches
                                        // sub_004827E0. Otherwise the routine falls into the
                                        // failure call.
                                        if (!(ctx->GetU64(16) == ctx->GetU64(0))) goto L6;
                                    }
                                }
                            }
                        }
                    }
                    // Failure path for any null reservation or zero register 16: sub_004346A0 gets
                    // register 17 and the value saved from sub_00434698, and sub_004827E0 is
                    // skipped.
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 4099880u);
                    ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                    sub_004346A0(ctx, ram);
                    int cond45 = 1;
                    // Register 16 is restored here, so the jump passes the duplicate restore
                    // below.
                    ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
                    if (cond45 != 0) goto L7;
                L6:
                    ctx->SetU64(31, 4099896u);
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_004827E0(ctx, ram);
                }
            }
        }
        // Every path that bypasses the failure call restores register 16 here, including the early
        // exits.
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
    L7:
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(30, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetFpuBits(20, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256));
        // Releasing exactly 272 bytes keeps the caller's stack pointer unchanged across the call.
        ctx->SetS32(29, ctx->GetS32(29) + 272);
        // Control goes back through the address in register 31, the value the caller supplied, now
        // restored from the frame.
        OnReturn(ctx, ctx->GetU32(31));
    }
}

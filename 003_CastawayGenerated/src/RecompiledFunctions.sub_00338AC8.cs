/*
 * Runs sub_00338AC8 against a CpuContext and a ram buffer. After a dispatcher entry check, it
 * opens a 352-byte stack frame and saves the registers it will reuse. It leaves early unless the
 * word at r4+848 is nonzero and sub_003E40C8 returns zero. On the main path it makes a fixed
 * sequence of direct calls and table-driven indirect calls against the objects passed in r4 and
 * r5, building small float records in the low bytes of the frame and passing their addresses. Two
 * optional seven-pass loops, gated by the words at r4+860 and r4+864, repeat a call triple with
 * per-index values, and an optional tail gated by r4+872 drives a chain of calls on the stack area
 * at sp+0. Every path past the entry check restores the saved registers, pops the frame and hands
 * register 31 to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
namespace Castaway.Generated;
public static partial class RecompiledFunctions {
    /// <summary>PS2 0x00338AC8</summary>
    public static unsafe void sub_00338AC8(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true the method returns at once, before any frame is built or
        // register saved, so OnReturn is not reached from this method on that path.
        if (RuntimeDispatcher.CheckEntry(0x338AC8u, ctx, ram)) return;
        // Register 29 is the stack pointer and 352 bytes are reserved here. Offsets 112 to 336
        // hold saved registers, and offsets 0 to 111 are scratch records passed by address to
        // callees. The matching +352 in the epilogue must stay equal to this amount, or the
        // caller's stack pointer comes back wrong.
        ctx->SetS32(29, ctx->GetS32(29) + (-352));
        // Saves the full 128-bit values of registers 16 through 23 and 30 before any of them is
        // overwritten. Each slot is read back from the same offset in the epilogue, so adding a
        // saved register needs both a store here and a matching load there.
        Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(18));
        // Register 5 is copied into 17 and register 4 into 18; adding register 0, which reads as
        // zero, makes this a plain move. These copies are what the body uses after each call,
        // while registers 4 and 5 are rewritten as arguments before every call.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // FPU register 27 is stored before it is overwritten with F12 further down. Moving this
        // store after that assignment would save the wrong bits, and the epilogue would then hand
        // F27 back changed.
        Write32(ctx, ram, ctx->GetU32(29) + 328u, ctx->GetFpuBits(27));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(20));
        Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(21));
        Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(22));
        Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(23));
        Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(30));
        // Only the low 64 bits of register 31 are kept. Each call below puts its own link value in
        // register 31, and the epilogue reloads this slot so OnReturn gets the value this method
        // was entered with.
        Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(31));
        // Saves FPU registers 20 through 28, each as a 32-bit word in a slot 8 bytes apart, from
        // sp+272 up to sp+336.
        Write32(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetFpuBits(28));
        Write32(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetFpuBits(26));
        Write32(ctx, ram, ctx->GetU32(29) + 312u, ctx->GetFpuBits(25));
        Write32(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetFpuBits(24));
        Write32(ctx, ram, ctx->GetU32(29) + 296u, ctx->GetFpuBits(23));
        Write32(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetFpuBits(22));
        Write32(ctx, ram, ctx->GetU32(29) + 280u, ctx->GetFpuBits(21));
        Write32(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetFpuBits(20));
        // Reads the word at r18+848. If it is zero, the whole body is skipped and the method only
        // restores registers and returns.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 848u));
        // F27 keeps the incoming F12 value for the rest of the body, since F12 itself is rewritten
        // as an argument before many calls. F27 is later stored at sp+76 and sp+28 and passed as
        // F13 to sub_00442670.
        ctx->SetFpuBits(27, ctx->GetFpuBits(12));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            // Builds an address in two steps, a base plus an offset: 5308416 + 6360 = 5314776.
            // That address is the only argument, in r4, for sub_003E40C8.
            ctx->SetS32(4, 5308416);
            ctx->SetU64(31, 3377976u);
            ctx->SetS32(4, ctx->GetS32(4) + 6360);
            sub_003E40C8(ctx, ram);
            // A nonzero r2 from sub_003E40C8 skips the main body. r16 is reloaded from its slot
            // before the branch is taken either way.
            bool hasResult = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 256u));
            if (!hasResult) {
                // r4 becomes the word stored at 4849664+1832. Its int fields at +28 and +24 are
                // converted to float. The +28 value is multiplied by the constant in F1 and
                // divided by the +24 value, giving F20. Example: fields 640 and 480 give F20 = 640
                // × F1 / 480.
                ctx->SetS32(2, 4849664);
                ctx->SetS32(1, 1110704128);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 1832u));
                ctx->SetS32(1, 1065353216);
                // F21 is loaded with a constant bit pattern that serves as a filler for record
                // fields and FPU arguments throughout the body. It is loaded again with the same
                // pattern at several later points.
                ctx->SetFpuBits(21, ctx->GetU32(1));
                ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(4) + 28u));
                ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
                // Table-driven call: the first word of the object in r4 points to a table. The
                // signed 16-bit value at table+336 is added to the object pointer to form the r4
                // argument, and the word at table+340 is the target handed to CallIndirect. Every
                // later CallIndirect uses this halfword-plus-target pattern, with the table found
                // in other places and at other offsets.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 0u));
                ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(4) + 24u));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->SetS32(3, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 336u));
                ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[1]);
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2) + 340u));
                ctx->F[20] = Ps2Float.Div(ctx->F[20], ctx->F[0]);
                uint callTarget = ctx->GetU32(5);
                // Each call is preceded by storing its own link value in register 31. The value
                // this method needs for its own return survives all of these only because it was
                // saved on the stack at the start.
                ctx->SetU64(31, 3378052u);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                // Arguments for sub_00402D30 are assembled here. F15 gets a constant, F13 gets the
                // F0 value left by the indirect call, F14 gets F21, r4 gets the r18 object and F12
                // gets the scaled ratio from F20.
                ctx->SetS32(1, 1128792064);
                ctx->SetFpuBits(15, ctx->GetU32(1));
                ctx->SetFpuBits(13, ctx->GetFpuBits(0));
                ctx->SetFpuBits(14, ctx->GetFpuBits(21));
                // r4 is set to r18 afresh for sub_00402D30, because its previous value was the
                // adjusted pointer built for the indirect call.
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 3378080u);
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                sub_00402D30(ctx, ram);
                // Three addresses 16 bytes apart are built from one base: 5373952 + 21216 =
                // 5395168 in r5, 5373952 + 21232 = 5395184 in r6 and 5373952 + 21248 = 5395200 in
                // r7. They are passed with r18 in r4 to sub_00402E40.
                ctx->SetS32(5, 5373952);
                ctx->SetS32(6, 5373952);
                ctx->SetS32(7, 5373952);
                ctx->SetS32(6, ctx->GetS32(6) + 21232);
                ctx->SetS32(7, ctx->GetS32(7) + 21248);
                ctx->SetS32(5, ctx->GetS32(5) + 21216);
                ctx->SetU64(31, 3378112u);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00402E40(ctx, ram);
                // A 16-byte record at sp+0 is filled as 0, 0, F21, F21 at offsets 0, 4, 8 and 12.
                // Its address goes in r5, with r18 in r4, to sub_00402E88, so all four fields must
                // be written before the call.
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(21));
                Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
                Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                ctx->SetU64(31, 3378140u);
                Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(21));
                sub_00402E88(ctx, ram);
                // The word at r18+156 is the table pointer for this call. r4 becomes r18 plus the
                // table's halfword at +16, and r5 is the r17 object.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 156u));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 16u));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 20u));
                callTarget = ctx->GetU32(3);
                ctx->SetU64(31, 3378164u);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                // Looks up an object through the word at 5328176+432, where 5308416 + 19760 =
                // 5328176. r7 is that object's word at +20 when nonzero. Otherwise the word at +24
                // is followed and its +20 word used, or r7 is 0 when that link is zero too.
                // Example: +20 = 0 and +24 = P give r7 = word at P+20.
                ctx->SetS32(2, 5308416);
                ctx->SetS32(2, ctx->GetS32(2) + 19760);
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 432u));
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 20u));
                ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                if (ctx->GetU64(4) == ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 24u));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    if (ctx->GetU64(2) != ctx->GetU64(0)) {
                        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(2) + 20u));
                    }
                }
                // The word at r7+76 is the table pointer for the next call. r4 is r7 plus the
                // table's halfword, r5 is the r17 object and r6 is zero.
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(7) + 76u));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // F20 takes the zero bits of register 0 and serves as the zero argument and field
                // value below. The first loop's F22 is copied from it.
                ctx->SetFpuBits(20, ctx->GetU32(0));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 16u));
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(21, ctx->GetU32(1));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 20u));
                callTarget = ctx->GetU32(2);
                ctx->SetU64(31, 3378244u);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                // F28 is set once here and stays fixed for both loops. In each pass it is
                // multiplied by another constant to produce the field stored at sp+20.
                ctx->SetS32(1, 1107296256);
                ctx->SetFpuBits(28, ctx->GetU32(1));
                // From here on, most table calls read their table pointer from r17+96 and pass r17
                // plus the table's halfword as r4. This one uses the entry at 480/484, with r5 =
                // 0, r6 = 5, r7 = 0 and F12 set to a constant.
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 96u));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->SetS32(6, 5);
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 480u));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 484u));
                ctx->SetS32(1, 1115684864);
                // F24 is loaded here for both loops. It serves as the per-index step and,
                // multiplied by F23, as the constant term added to the sp+16 field.
                ctx->SetFpuBits(24, ctx->GetU32(1));
                callTarget = ctx->GetU32(2);
                ctx->SetU64(31, 3378300u);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                // F26 is another constant that the loops multiply by the pass index. The second
                // loop also folds it into F25.
                ctx->SetS32(1, 1109393408);
                ctx->SetFpuBits(26, ctx->GetU32(1));
                // Entry 552/556 is called with r5 = 0, r6 = 1, r7 = 0, r8 = 1, r9 = 0 and F12 =
                // F20. The arguments are set in mixed order; only their values at the CallIndirect
                // matter.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 96u));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(8, 1);
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 552u));
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 556u));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                callTarget = ctx->GetU32(3);
                ctx->SetU64(31, 3378352u);
                ctx->SetS32(6, 1);
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                // Entry 328/332 is called with r5 = 64 and r6 = 0.
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 96u));
                ctx->SetS32(5, 64);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 328u));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 332u));
                callTarget = ctx->GetU32(2);
                ctx->SetU64(31, 3378380u);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                // Builds five records in the scratch area and passes their addresses in r5 through
                // r9: sp+0, sp+16, sp+32, sp+48 and sp+64. The sp+16 and sp+32 addresses are also
                // kept in r22 and r30, registers saved on entry, so the loops and the tail can
                // refill and pass the same records.
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 96u));
                ctx->SetS32(6, ctx->GetS32(29) + 16);
                ctx->SetS32(7, ctx->GetS32(29) + 32);
                // Each constant here is built from an upper half in r1, ORed with a lower 16-bit
                // part, then moved as raw bits to an FPU register. F0, F2 and F1 end up at sp+64,
                // sp+68 and sp+72, with F27 at sp+76.
                ctx->SetS32(1, 1062797312);
                ctx->SetU64(1, ctx->GetU64(1) | 55771u);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 408u));
                ctx->SetS32(2, ctx->GetS32(29) + 64);
                Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(20));
                // r9 gets sp+64, the address just computed into r2; r2 is then free to be reused
                // for the call target.
                ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
                Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(20));
                ctx->SetS32(8, ctx->GetS32(29) + 48);
                Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(21));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetFpuBits(21));
                ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
                Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(20));
                ctx->SetU64(30, ctx->GetU64(7) + ctx->GetU64(0));
                Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetFpuBits(21));
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                ctx->SetS32(1, 1062535168);
                ctx->SetU64(1, ctx->GetU64(1) | 54743u);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetS32(1, 1060896768);
                ctx->SetU64(1, ctx->GetU64(1) | 48317u);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(0));
                Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(21));
                Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(20));
                Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(2));
                Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(1));
                Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetFpuBits(27));
                // Entry 408/412 receives the five record addresses with F12 = F20. Every record
                // field is written above, and they must all be in place before this call.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 412u));
                callTarget = ctx->GetU32(2);
                ctx->SetU64(31, 3378520u);
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                // Entry 584/588 takes five float arguments: F12 and F13 are F20, and F14 through
                // F16 are F21. Both loops repeat this call with F22 in place of F20.
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 96u));
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                ctx->SetFpuBits(13, ctx->GetFpuBits(20));
                ctx->SetFpuBits(14, ctx->GetFpuBits(21));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 584u));
                ctx->SetFpuBits(15, ctx->GetFpuBits(21));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 588u));
                ctx->SetFpuBits(16, ctx->GetFpuBits(21));
                callTarget = ctx->GetU32(2);
                ctx->SetU64(31, 3378560u);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                // Entry 472/476 is called with r5 = 1, r6 = 2 and r7 = r8 = 0. The entries at 408,
                // 584 and 472 are called again, in that order, to close each pass of the loops
                // below.
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 96u));
                ctx->SetS32(5, 1);
                ctx->SetS32(6, 2);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 472u));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 476u));
                callTarget = ctx->GetU32(2);
                ctx->SetU64(31, 3378596u);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                // The word at r18+860 decides whether the first loop runs. When it is zero, r2 is
                // loaded from r18+864 directly, so that word reaches the test after this branch on
                // both sides.
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 860u));
                if (ctx->GetU64(3) == ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 864u));
                } else {
                    // First loop setup: F25 and F23 get constants and F22 copies F20. r20 is the
                    // pass index, starting at 0. r23 and r19 point at the sp+80 and sp+96 records,
                    // r21 copies r30 (sp+32), and r16 starts at r18+968.
                    ctx->SetS32(1, -1043333120);
                    ctx->SetFpuBits(25, ctx->GetU32(1));
                    ctx->SetFpuBits(22, ctx->GetFpuBits(20));
                    ctx->SetS32(1, 986447872);
                    ctx->SetU64(1, ctx->GetU64(1) | 52429u);
                    ctx->SetFpuBits(23, ctx->GetU32(1));
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(23, ctx->GetS32(29) + 80);
                    ctx->SetU64(21, ctx->GetU64(30) + ctx->GetU64(0));
                    ctx->SetS32(19, ctx->GetS32(29) + 96);
                    ctx->SetS32(16, ctx->GetS32(18) + 968);
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 860u));
                    // Each pass re-reads the list word at r18+860 and repeats the earlier fallback
                    // to pick r7 through the +20 and +24 links. It then makes the table call
                    // through r7+76, with r5 = r17.
                    while (true) {
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 20u));
                        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                        if (ctx->GetU64(4) == ctx->GetU64(0)) {
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 24u));
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(2) + 20u));
                            }
                        }
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(7) + 76u));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 16u));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 20u));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 3378712u);
                        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        // Converts the pass index i to float. Per pass, with k the constant in F0:
                        // F20 = F28×k + F5 goes to sp+20, sp+0 gets (F25 + i×F24 + i×F26)×F23, and
                        // sp+16 gets that sum plus F24×F23. Example for i = 2: sp+0 = (F25 + 2·F24
                        // + 2·F26)·F23.
                        ctx->SetFpuBits(2, ctx->GetU32(20));
                        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                        ctx->SetS32(1, 991035392);
                        ctx->SetU64(1, ctx->GetU64(1) | 18725u);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->SetS32(1, 1058603008);
                        ctx->SetU64(1, ctx->GetU64(1) | 39322u);
                        ctx->SetFpuBits(5, ctx->GetU32(1));
                        ctx->F[3] = Ps2Float.Mul(ctx->F[24], ctx->F[23]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[28], ctx->F[0]);
                        // r3 is reloaded from r17+96 in each pass, because the list call earlier
                        // in the pass used r3 for a different table.
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 96u));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[24]);
                        // F4 is read from r16, which steps 8 bytes each pass, so passes 0 to 6
                        // read r18+968, +976 and so on up to +1016. The value lands at sp+108, the
                        // last field of the sp+96 record.
                        ctx->SetFpuBits(4, Read32(ctx, ram, ctx->GetU32(16) + 0u));
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[26]);
                        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 408u));
                        ctx->F[20] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
                        Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(5));
                        ctx->F[1] = Ps2Float.Add(ctx->F[25], ctx->F[1]);
                        // Fills the records before the 408/412 call: sp+32 = 0 and sp+36 = F21,
                        // sp+80 = F21 and sp+84 = 0, and sp+96 through sp+104 = F21. r6, r7, r8
                        // and r9 carry sp+16, sp+32, sp+80 and sp+96.
                        Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
                        Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(21));
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(20));
                        ctx->SetU64(9, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                        Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(0));
                        Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(21));
                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                        Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetFpuBits(21));
                        ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[23]);
                        ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetU64(8, ctx->GetU64(23) + ctx->GetU64(0));
                        ctx->SetFpuBits(12, ctx->GetFpuBits(22));
                        // r20 is incremented here, after F2 already took the index, so pass i uses
                        // i itself, 0 through 6.
                        ctx->SetS32(20, ctx->GetS32(20) + 1);
                        ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                        Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(1));
                        Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
                        Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetFpuBits(21));
                        Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetFpuBits(21));
                        Write32(ctx, ram, ctx->GetU32(29) + 108u, ctx->GetFpuBits(4));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 412u));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 3378888u);
                        ctx->SetS32(16, ctx->GetS32(16) + 8);
                        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        // Same 584/588 call as before the loop, but F12 and F13 come from F22
                        // rather than F20, because F20 now holds this pass's sp+20 value.
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 96u));
                        ctx->SetFpuBits(12, ctx->GetFpuBits(22));
                        ctx->SetFpuBits(13, ctx->GetFpuBits(22));
                        ctx->SetFpuBits(14, ctx->GetFpuBits(21));
                        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 584u));
                        ctx->SetFpuBits(15, ctx->GetFpuBits(21));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 588u));
                        ctx->SetFpuBits(16, ctx->GetFpuBits(21));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 3378928u);
                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        // r9 holds the table pointer here instead of r3, but the 472/476 call
                        // takes the same argument values as before the loop.
                        ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(17) + 96u));
                        ctx->SetS32(5, 1);
                        ctx->SetS32(6, 2);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(9) + 472u));
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(9) + 476u));
                        callTarget = ctx->GetU32(3);
                        ctx->SetU64(31, 3378964u);
                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        // r2 is 1 while the incremented index is below 7. The loop breaks when r2
                        // is 0, giving exactly seven passes; otherwise r2 is reloaded with the
                        // list word for the next pass.
                        ctx->SetU64(2, ctx->GetS64(20) < 7L ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 860u));
                    }
                    // After the first loop, r2 gets the word at r18+864, which gates the second
                    // loop just as on the side where the first loop was skipped.
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 864u));
                }
                // r21 is set to r30 (sp+32) here because the second loop passes it as r7 whether
                // or not the first loop ran.
                ctx->SetU64(21, ctx->GetU64(30) + ctx->GetU64(0));
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    // Second loop setup: F25 = (c1×c0 + F26)×c2, built from three constants. F23
                    // and F21 are reloaded, F22 takes the zero bits of register 0, and r20
                    // restarts at 0. r16 points at the sp+64 record and r19 at r18+972.
                    ctx->SetS32(1, 1107296256);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetS32(1, 1073741824);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->SetS32(16, ctx->GetS32(29) + 64);
                    ctx->SetS32(1, 1048576000);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                    ctx->SetS32(1, 986447872);
                    ctx->SetU64(1, ctx->GetU64(1) | 52429u);
                    ctx->SetFpuBits(23, ctx->GetU32(1));
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(21, ctx->GetU32(1));
                    ctx->SetS32(19, ctx->GetS32(18) + 972);
                    ctx->SetFpuBits(22, ctx->GetU32(0));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[26]);
                    ctx->F[25] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 864u));
                    // Same seven-pass structure as the first loop, walking the list word at
                    // r18+864. It differs in three ways: F5 is a different constant, the per-pass
                    // word is read from r19 (r18+972 up to r18+1020 in 8-byte steps) and stored at
                    // sp+76, and r8 and r9 point at sp+48 and sp+64 instead of sp+80 and sp+96.
                    while (true) {
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 20u));
                        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                        if (ctx->GetU64(4) == ctx->GetU64(0)) {
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 24u));
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(2) + 20u));
                            }
                        }
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(7) + 76u));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 16u));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 20u));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 3379120u);
                        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        ctx->SetFpuBits(2, ctx->GetU32(20));
                        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                        ctx->SetS32(1, 991035392);
                        ctx->SetU64(1, ctx->GetU64(1) | 18725u);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->SetS32(1, 1060306944);
                        ctx->SetU64(1, ctx->GetU64(1) | 13107u);
                        ctx->SetFpuBits(5, ctx->GetU32(1));
                        ctx->F[3] = Ps2Float.Mul(ctx->F[24], ctx->F[23]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[28], ctx->F[0]);
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 96u));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[24]);
                        ctx->SetFpuBits(4, Read32(ctx, ram, ctx->GetU32(19) + 0u));
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[26]);
                        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 408u));
                        ctx->F[20] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
                        Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(5));
                        ctx->F[1] = Ps2Float.Add(ctx->F[25], ctx->F[1]);
                        Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetS32(8, ctx->GetS32(29) + 48);
                        Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(20));
                        ctx->SetU64(9, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                        ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetFpuBits(12, ctx->GetFpuBits(22));
                        ctx->SetS32(20, ctx->GetS32(20) + 1);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[23]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                        Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(1));
                        Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
                        // The records are refilled every pass: sp+36 = F21, sp+48 = F21 with sp+52
                        // = 0, and sp+64 through sp+72 = F21, followed by F4 at sp+76.
                        Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetFpuBits(21));
                        Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(21));
                        Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
                        Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(21));
                        Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(21));
                        Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(21));
                        Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetFpuBits(4));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 412u));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 3379296u);
                        ctx->SetS32(19, ctx->GetS32(19) + 8);
                        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 96u));
                        ctx->SetFpuBits(12, ctx->GetFpuBits(22));
                        ctx->SetFpuBits(13, ctx->GetFpuBits(22));
                        ctx->SetFpuBits(14, ctx->GetFpuBits(21));
                        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(3) + 584u));
                        ctx->SetFpuBits(15, ctx->GetFpuBits(21));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 588u));
                        ctx->SetFpuBits(16, ctx->GetFpuBits(21));
                        callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 3379336u);
                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(17) + 96u));
                        ctx->SetS32(5, 1);
                        ctx->SetS32(6, 2);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(9) + 472u));
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(9) + 476u));
                        callTarget = ctx->GetU32(3);
                        ctx->SetU64(31, 3379372u);
                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        ctx->SetU64(2, ctx->GetS64(20) < 7L ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        // r2 is reloaded with the list word at r18+864 only when another pass
                        // follows.
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 864u));
                    }
                }
                // Runs after both loops on every path through the main body. Entry 616/620 is
                // called with F12 = F20, which first gets a constant bit pattern.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 96u));
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(20, ctx->GetU32(1));
                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 616u));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 620u));
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                callTarget = ctx->GetU32(3);
                ctx->SetU64(31, 3379416u);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                // Arguments for sub_003EA4C0: r4 = r18, F12 and F15 get the zero bits of register
                // 0, F13, F14 and F17 get three constants, and F16 = F20.
                ctx->SetFpuBits(12, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(1, 1142947840);
                ctx->SetFpuBits(13, ctx->GetU32(1));
                ctx->SetFpuBits(16, ctx->GetFpuBits(20));
                ctx->SetS32(1, 1139802112);
                ctx->SetFpuBits(14, ctx->GetU32(1));
                ctx->SetS32(1, 1148846080);
                ctx->SetFpuBits(17, ctx->GetU32(1));
                ctx->SetU64(31, 3379460u);
                ctx->SetFpuBits(15, ctx->GetFpuBits(12));
                sub_003EA4C0(ctx, ram);
                // The word at r18+872 gates the tail. r2 is overwritten with 5308416 right after
                // the test, so the flag is kept in hasExtra. Inside the tail, r16 = 5308416 +
                // 19760 = 5328176, and the word at r16+440 is the object passed to several calls.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 872u));
                bool hasExtra = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 5308416);
                if (hasExtra) {
                    // The stack area at sp+0 is passed as r4 to four calls in turn. It goes first
                    // to sub_00261588, then to sub_00261738 together with the r2 result of
                    // sub_00339258(r18), then to sub_00261C50, and last to sub_00261698 with r5 =
                    // 2.
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 3379484u);
                    ctx->SetS32(16, ctx->GetS32(2) + 19760);
                    sub_00261588(ctx, ram);
                    ctx->SetU64(31, 3379492u);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00339258(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 3379504u);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_00261738(ctx, ram);
                    // sub_004537F8 takes the object at r16+440 in r4 and the r17 object in r5.
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 440u));
                    ctx->SetU64(31, 3379516u);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_004537F8(ctx, ram);
                    // Builds the four floats F20, F20, F20 and F27 at sp+16 through sp+28. It then
                    // copies them into the object at r16+440 at offsets 96, 100, 104 and 108; the
                    // last three go through the stack slots.
                    Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(20));
                    ctx->SetFpuBits(13, ctx->GetFpuBits(20));
                    ctx->SetS32(1, 1098907648);
                    ctx->SetFpuBits(12, ctx->GetU32(1));
                    ctx->SetS32(5, 1);
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 440u));
                    ctx->SetFpuBits(0, ctx->GetFpuBits(13));
                    Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetFpuBits(27));
                    Write32(ctx, ram, ctx->GetU32(22) + 4u, ctx->GetFpuBits(20));
                    ctx->SetS32(2, ctx->GetS32(3) + 96);
                    Write32(ctx, ram, ctx->GetU32(22) + 8u, ctx->GetFpuBits(20));
                    Write32(ctx, ram, ctx->GetU32(3) + 96u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 20u));
                    Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 24u));
                    Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 28u));
                    Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(0));
                    // sub_00440560 is called with r4 = the object at r16+440, plus the values set
                    // above: r5 = 1, F12 a constant and F13 = F20.
                    ctx->SetU64(31, 3379596u);
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 440u));
                    sub_00440560(ctx, ram);
                    ctx->SetU64(31, 3379604u);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00261C50(ctx, ram);
                    // Arguments for sub_00442670: r4 is the r16+440 object, r5 = r17 and r6 is the
                    // result of sub_00261C50. r7 = sp+16, whose first two fields are replaced with
                    // constants. r8 = r9 = 2, r10 = 0, r11 = 1, F12 is a constant and F13 = F27.
                    ctx->SetS32(1, 1056964608);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 440u));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(1, 1062797312);
                    ctx->SetU64(1, ctx->GetU64(1) | 39322u);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                    Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
                    ctx->SetS32(11, 1);
                    ctx->SetS32(1, 1073741824);
                    ctx->SetFpuBits(12, ctx->GetU32(1));
                    ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetFpuBits(13, ctx->GetFpuBits(27));
                    ctx->SetS32(8, 2);
                    Write32(ctx, ram, ctx->GetU32(22) + 4u, ctx->GetFpuBits(1));
                    ctx->SetU64(31, 3379680u);
                    ctx->SetS32(9, 2);
                    sub_00442670(ctx, ram);
                    // Repeats the 616/620 table call with F12 = F20 before the closing
                    // sub_00261698 call.
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 96u));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 616u));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 620u));
                    callTarget = ctx->GetU32(3);
                    ctx->SetU64(31, 3379704u);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 3379716u);
                    ctx->SetS32(5, 2);
                    sub_00261698(ctx, ram);
                }
                // r16 is reloaded from its slot here as well, because the loops and the tail reuse
                // it as a pointer.
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 256u));
            }
        } else {
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 256u));
        }
        // Epilogue shared by all paths past the entry check. It restores each saved vector
        // register, r31 and each saved FPU register from the offset it was stored at, pops the
        // 352-byte frame and passes the restored r31 to OnReturn.
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(30, Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetFpuBits(28, Read32(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetFpuBits(27, Read32(ctx, ram, ctx->GetU32(29) + 328u));
        ctx->SetFpuBits(26, Read32(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetFpuBits(25, Read32(ctx, ram, ctx->GetU32(29) + 312u));
        ctx->SetFpuBits(24, Read32(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetFpuBits(23, Read32(ctx, ram, ctx->GetU32(29) + 296u));
        ctx->SetFpuBits(22, Read32(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetFpuBits(21, Read32(ctx, ram, ctx->GetU32(29) + 280u));
        ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetS32(29, ctx->GetS32(29) + 352);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Runs a routine on an emulated MIPS-style register file (ctx) and byte RAM, using the usual
 * register roles: r29 is the stack pointer, r31 the return address, r4–r11 carry arguments,
 * r16–r23 and r30 are callee-saved, and r0 reads as zero. It first clears one word in an indexed
 * 320-byte-stride slot of the object passed in r4. It then runs two stages, gated by bits 8 and 4
 * of the flags in r7. Each stage reads a mode word from the object and branches on the selector in
 * r8. Depending on the branch it makes one, two or four calls to sub_00471BA0, using words from
 * the record at r9, the pointer at r10 and a lookup table built in the frame; selectors a branch
 * does not handle go to sub_00471078. Every path past the entry check restores the saved registers
 * from a 240-byte frame and returns through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_00471248(CpuContext* ctx, byte* ram)
        {
            // 4657736 is 0x471248, the address in this method's name. When CheckEntry reports
            // true, the method returns before any frame is allocated or register changed, so there
            // is nothing to restore.
            if (RuntimeDispatcher.CheckEntry((uint)4657736, ctx, ram)) return;
            // Frame layout: sp+0..31 holds outgoing stack arguments, sp+32..47 a buffer read back
            // after sub_004710C0, sp+48..63 a four-word lookup table, sp+64 the saved flags, and
            // sp+80..231 the saved registers.
            ctx->SetS32(29, ctx->GetS32(29) + -240);
            // 320 is the byte stride multiplied by the index read from object offset 2080.
            ctx->SetS32(3, 320);
            // Each callee-saved register is stored before it is overwritten, and the epilogue
            // reloads each one from the same offset. The saves are interleaved with copying
            // arguments into those registers, so the argument values survive while r4–r11 are
            // rebuilt for every call.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 208, ctx->GetU64(30));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176, ctx->GetU64(22));
            // r30 = incoming r10, a pointer whose words at offsets 0, 4, 8 and 12 are used later
            // as table columns and call arguments.
            ctx->SetU64(30, ctx->GetU64(10) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160, ctx->GetU64(21));
            // r22 = incoming r6; it is passed on as r11 to every sub_00471BA0 call.
            ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144, ctx->GetU64(20));
            // r21 = incoming r5; it is passed on as r10 to every sub_00471BA0 call.
            ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU64(19));
            // r20 = incoming r8, the selector compared against 1, 2 and 3 in both stages.
            ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(18));
            // r19 starts at 1. It serves as the row (0 or 1) for the table at sp+48 and is also
            // pushed at sp+16 on several calls.
            ctx->SetS32(19, 1);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(17));
            // r18 = incoming r9, a record whose words at offsets 0 through 28 supply the stack
            // arguments.
            ctx->SetU64(18, ctx->GetU64(9) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(16));
            // r17 = incoming r4, the object; it is passed as r4 to every call and supplies modes
            // and table words.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 224, ctx->GetU64(31));
            // r16 starts at 0. Every path that finishes the first stage through L7 sets it to 1,
            // so when the second stage pushes r16 at sp+24 it reports whether first-stage calls
            // were made. It stays 0 only when L8 is reached directly.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192, ctx->GetU64(23));
            // The cleared word lies at r17 + index*320 + 1740; for example, index 2 gives r17 +
            // 640 + 1740 = r17 + 2380.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 2080))));
            // The low 32 bits of the flags are kept at sp+64 because r7 is reused as a call
            // argument. They are reloaded into r4 before the second stage.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, (uint)((int)ctx->GetU64(7)));
            long lhs;
            // Computes the full 64-bit signed product. LO and HI receive its low and high 32-bit
            // halves, sign-extended, as this CPU's multiply does; only the low half is used.
            lhs = (long)(ctx->GetS32(2)) * (long)(ctx->GetS32(3));
            ctx->LO = (ulong)((int)(lhs));
            ctx->HI = (ulong)((int)(lhs >> 32));
            ctx->SetS32(4, (int)((uint)lhs));
            // r12 keeps bit 3 (value 8) of the flags. When nonzero, it sends selectors other than
            // 2 (mode 3) or 1 (table modes) to the split paths at L0 and L2.
            ctx->SetU64(12, (ulong)((int)(ctx->GetU64(7) & (ulong)8u)));
            ctx->SetS32(2, (int)((uint)ctx->GetS32(4) + (uint)ctx->GetS32(17)));
            bool bool12;
            bool12 = ctx->GetU64(12) != ctx->GetU64(0);
            // The indexed word is cleared before either stage runs, even when both stages are then
            // skipped.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 1740, (uint)((int)ctx->GetU64(0)));
            // With bit 8 clear, the first stage still runs if object offset 352 holds 2; otherwise
            // control jumps to L8.
            if (!bool12)
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 352))));
                ctx->SetS32(2, 2);
                bool bool13;
                bool13 = ctx->GetU64(3) != ctx->GetU64(2);
                // The flags are reloaded into r4 before the test, so a jump to L8 arrives the same
                // way the L7 route does.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(29) + 64))));
                if (bool13) 
                {
                    goto L8;
                }
            }
            // First stage: the mode at object offset 388 picks the layout. Mode 3 takes the block
            // below; any other mode goes to the table-driven code after it.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 388))));
            ctx->SetS32(2, 3);
            bool bool14;
            bool14 = ctx->GetU64(3) != ctx->GetU64(2);
            // mode ^ 2 is zero only for mode 2; the code after the block uses it to set r23.
            ctx->SetU64(2, ctx->GetU64(3) ^ 2ul);
            if (!bool14)
            {
                ctx->SetS32(2, 2);
                // Selector 2, or any selector while bit 8 is clear, makes one call with record
                // words 0 and 4 unchanged. With bit 8 set, the other selectors go to L0.
                if (ctx->GetU64(20) == ctx->GetU64(2))
                {
                    // Both branches load record word 0; they differ only in whether the bit-8 test
                    // is made first.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18)))));
                }
                else
                {
                    if (ctx->GetU64(12) != ctx->GetU64(0))
                    {
                        goto L0;
                    }
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18)))));
                }
                // Calls to sub_00471BA0 follow one pattern: r4 = object, r5 = a word taken from
                // the object, r6–r8 small flags, r9 = 8 or 16, r10 = r21, r11 = r22, plus stack
                // words at sp+0, +8, +16 and +24.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 4))));
                ctx->SetU64(6, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                // Here r5 comes from object offset 456, as it does on every mode-3 path in the
                // first stage.
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 456))));
                ctx->SetU64(7, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)((int)ctx->GetU64(2)));
                ctx->SetU64(8, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)((int)ctx->GetU64(3)));
                // r9 = 16 on the single-call paths; paths that split the work into several calls
                // pass 8.
                ctx->SetS32(9, 16);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, (uint)((int)ctx->GetU64(0)));
                ctx->SetU64(10, ctx->GetU64(21) + ctx->GetU64(0));
                int branchTaken1;
                // The flag is always 1, so control always jumps to L5. L5 sets r31 and r11, makes
                // the call, sets r16 to 1 and goes to L7.
                branchTaken1 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, (uint)((int)ctx->GetU64(0)));
                if (branchTaken1 != 0)
                {
                    goto L5;
                }
                // L0 is reached only in mode 3 with bit 8 set and a selector other than 2.
                L0:
                bool bool9;
                // In this branch, selector 1 makes two calls (one per half), selector 3 makes
                // four, and any other selector is reported through sub_00471078.
                bool9 = ctx->GetU64(20) != ctx->GetU64(19);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (!bool9)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 4))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18)))));
                    ctx->SetU64(7, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 456))));
                    // The arithmetic shift halves record word 4 and rounds toward minus infinity:
                    // 480 becomes 240, and -5 becomes -3.
                    ctx->SetS32(2, (int)(ctx->GetS32(2)) >> 1);
                    // The first half uses r6 from the word at r30 and r7 = 0. The second half uses
                    // r30+8 and r7 = 1.
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30)))));
                    ctx->SetU64(8, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)((int)ctx->GetU64(3)));
                    ctx->SetS32(9, 8);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)((int)ctx->GetU64(2)));
                    ctx->SetU64(10, ctx->GetU64(21) + ctx->GetU64(0));
                    // sp+16 receives r20, which is 1 on this path.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, (uint)((int)ctx->GetU64(20)));
                    ctx->SetU64(11, ctx->GetU64(22) + ctx->GetU64(0));
                    // r31 holds this call site's return address before each call; the trailing
                    // comment shows it in hex.
                    ctx->SetU64(31, (ulong)4658020); //0x471364;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, (uint)((int)ctx->GetU64(0)));
                    sub_00471BA0(ctx, ram);
                    // For the second half, record words 16 and 20 take the place of 0 and 4, and
                    // the second word is again halved.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 20))));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 16))));
                    ctx->SetS32(7, 1);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 456))));
                    ctx->SetS32(2, (int)(ctx->GetS32(2)) >> 1);
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(30) + 8))));
                    ctx->SetU64(8, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)((int)ctx->GetU64(3)));
                    ctx->SetS32(9, 8);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)((int)ctx->GetU64(2)));
                    ctx->SetU64(10, ctx->GetU64(21) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, (uint)((int)ctx->GetU64(20)));
                    ctx->SetU64(11, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)4658084); //0x4713a4;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, (uint)((int)ctx->GetU64(0)));
                    sub_00471BA0(ctx, ram);
                    int branchTaken2;
                    branchTaken2 = 1;
                    // r16 = 1 records that first-stage calls were made; L7 then reloads the flags.
                    ctx->SetS32(16, 1);
                    if (branchTaken2 != 0)
                    {
                        goto L7;
                    }
                }
                bool bool10;
                // r3 still holds the mode value 3, so this tests whether the selector is 3.
                bool10 = ctx->GetU64(20) != ctx->GetU64(3);
                // r5 gets a constant that, plus the negative offset added just before
                // sub_00471078, forms that call's second argument. The selector-3 block overwrites
                // r5 before using it.
                ctx->SetS32(5, (int)(5308416));
                if (!bool10)
                {
                    // Selector 3 first calls sub_004710C0 with r5 = sp+32, r6 = the incoming r11
                    // (not changed so far on this path), r7 = record word 0 and r8 = half of
                    // record word 4. The words at sp+32, +36, +40 and +44 are read back after it
                    // returns.
                    ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 4))));
                    ctx->SetU64(6, ctx->GetU64(11) + ctx->GetU64(0));
                    ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18)))));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(8, (int)(ctx->GetS32(8)) >> 1);
                    ctx->SetU64(31, (ulong)4658128); //0x4713d0;
                    ctx->SetS32(5, (int)(ctx->GetS32(29) + 32));
                    sub_004710C0(ctx, ram);
                    // Four sub_00471BA0 calls follow, one for each combination of r6 and r7 in
                    // {0,1}, all with r19 = 1 at sp+16 and r9 = 8.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 4))));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18)))));
                    ctx->SetU64(6, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 456))));
                    ctx->SetS32(2, (int)(ctx->GetS32(2)) >> 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)((int)ctx->GetU64(3)));
                    ctx->SetU64(7, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)((int)ctx->GetU64(2)));
                    ctx->SetU64(8, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                    // Call (0,0) uses record word 0 and half of word 4, with sp+24 = 0.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, (uint)((int)ctx->GetU64(19)));
                    ctx->SetS32(9, 8);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, (uint)((int)ctx->GetU64(0)));
                    ctx->SetU64(10, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)4658192); //0x471410;
                    ctx->SetU64(11, ctx->GetU64(22) + ctx->GetU64(0));
                    sub_00471BA0(ctx, ram);
                    // Call (1,0) uses the pair sub_004710C0 left at sp+32/36, with sp+24 = 1.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(29) + 32))));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(29) + 36))));
                    ctx->SetS32(6, 1);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 456))));
                    ctx->SetU64(7, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)((int)ctx->GetU64(2)));
                    ctx->SetU64(8, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)((int)ctx->GetU64(3)));
                    ctx->SetS32(9, 8);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, (uint)((int)ctx->GetU64(19)));
                    ctx->SetU64(10, ctx->GetU64(21) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, (uint)((int)ctx->GetU64(19)));
                    ctx->SetU64(31, (ulong)4658252); //0x47144c;
                    ctx->SetU64(11, ctx->GetU64(22) + ctx->GetU64(0));
                    sub_00471BA0(ctx, ram);
                    // Call (1,1) again uses record word 0 and half of word 4, with sp+24 = 0.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 4))));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18)))));
                    ctx->SetS32(6, 1);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 456))));
                    ctx->SetS32(2, (int)(ctx->GetS32(2)) >> 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)((int)ctx->GetU64(3)));
                    ctx->SetS32(7, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)((int)ctx->GetU64(2)));
                    ctx->SetU64(8, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, (uint)((int)ctx->GetU64(19)));
                    ctx->SetS32(9, 8);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, (uint)((int)ctx->GetU64(0)));
                    ctx->SetU64(10, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)4658316); //0x47148c;
                    ctx->SetU64(11, ctx->GetU64(22) + ctx->GetU64(0));
                    sub_00471BA0(ctx, ram);
                    // Call (0,1) uses the pair at sp+40/44, with sp+24 = 1, then finishes through
                    // L5.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(29) + 40))));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(29) + 44))));
                    ctx->SetU64(6, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 456))));
                    ctx->SetS32(7, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)((int)ctx->GetU64(2)));
                    ctx->SetU64(8, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)((int)ctx->GetU64(3)));
                    ctx->SetS32(9, 8);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, (uint)((int)ctx->GetU64(19)));
                    ctx->SetU64(10, ctx->GetU64(21) + ctx->GetU64(0));
                    int branchTaken3;
                    branchTaken3 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, (uint)((int)ctx->GetU64(19)));
                    if (branchTaken3 != 0)
                    {
                        goto L5;
                    }
                }
                // Unhandled selector: sub_00471078 gets the object in r4, the constant plus -29920
                // in r5 and the selector in r6. The other two reporting sites use offsets -29888
                // and -29856.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + -29920));
                ctx->SetU64(31, (ulong)4658388); //0x4714d4;
                ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                sub_00471078(ctx, ram);
                int branchTaken4;
                branchTaken4 = 1;
                ctx->SetS32(16, 1);
                if (branchTaken4 != 0)
                {
                    goto L7;
                }
            }
            // Modes other than 3: the object words at offsets 472, 488, 476 and 492 are copied to
            // sp+48..60. This forms a 2×2 table read at sp+48 + row*8 + column*4: row 0 holds the
            // copies of 472 and 488, row 1 those of 476 and 492.
            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 472))));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 488))));
            // r23 = 1 exactly when mode ^ 2 is below 1, that is when the mode is 2; otherwise it
            // is 0.
            ctx->SetU64(23, (ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 476))));
            ctx->SetS32(6, 2);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 492))));
            // The row r19 is reset to 0 here.
            ctx->SetU64(19, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 352))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, (uint)((int)ctx->GetU64(7)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, (uint)((int)ctx->GetU64(5)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, (uint)((int)ctx->GetU64(4)));
            bool bool15;
            bool15 = ctx->GetU64(2) != ctx->GetU64(6);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, (uint)((int)ctx->GetU64(3)));
            // If mode 352 is 2 and object offset 304 is nonzero, the row becomes 1 when the word
            // at r30 differs from r23 (their XOR is nonzero). Otherwise it stays 0.
            if (!bool15)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 304))));
                bool bool17;
                bool17 = ctx->GetU64(2) == ctx->GetU64(0);
                // r2 is set to 1 before the test, so a jump to L1 carries the value the selector
                // test needs.
                ctx->SetS32(2, 1);
                if (bool17)
                {
                    goto L1;
                }
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30)))));
                ctx->SetU64(2, (ulong)((uint)((uint)ctx->GetU64(23) ^ (uint)ctx->GetU64(2))));
                ctx->SetU64(19, (ulong)((uint)(((uint)ctx->GetU64(0) < (uint)ctx->GetU64(2)) ? 1 : 0)));
            }
            // Both routes reach L1 with r2 = 1.
            ctx->SetS32(2, 1);
            // Selector 1, or any selector while bit 8 is clear, makes one call whose r5 is a table
            // entry. With bit 8 set, the other selectors go to L2 with r2 = 2.
            L1:
            if (ctx->GetU64(20) == ctx->GetU64(2))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30)))));
            }
            else
            {
                bool bool18;
                bool18 = ctx->GetU64(12) != ctx->GetU64(0);
                ctx->SetS32(2, 2);
                if (bool18)
                {
                    goto L2;
                }
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30)))));
            }
            ctx->SetS32(3, (int)((uint)ctx->GetU32(19) << 3));
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18)))));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 4))));
            // Table lookup with column = word at r30 and row = r19. For example, row 1 and column
            // 1 give 8 + 4 = 12, so r5 is the copy of object offset 492 at sp+60.
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
            // The stack arguments are record words 0 and 4, unchanged, with sp+16 and sp+24 both
            // 0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)((int)ctx->GetU64(6)));
            ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + (uint)ctx->GetS32(3)));
            ctx->SetS32(3, (int)((uint)ctx->GetS32(29) + (uint)ctx->GetS32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)((int)ctx->GetU64(5)));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(3) + 48))));
            ctx->SetU64(6, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, (uint)((int)ctx->GetU64(0)));
            ctx->SetU64(7, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
            int branchTaken5;
            branchTaken5 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, (uint)((int)ctx->GetU64(0)));
            // The jump to L4 completes the arguments with r8 = 0, r9 = 16 and r10 = r21, then
            // falls into L5.
            if (branchTaken5 != 0)
            {
                goto L4;
            }
            // Bit 8 set in table modes: selector 2 makes two table-driven calls, selector 3 uses
            // sub_004710C0 followed by two calls, and other selectors go to L6.
            L2:
            bool bool11;
            bool11 = ctx->GetU64(20) != ctx->GetU64(2);
            ctx->SetS32(2, 3);
            if (!bool11)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30)))));
                ctx->SetS32(5, (int)((uint)ctx->GetU32(19) << 3));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 4))));
                // r16 temporarily holds the table base sp+48; L5 resets it to 1 after the call.
                ctx->SetS32(16, (int)(ctx->GetS32(29) + 48));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18)))));
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + (uint)ctx->GetS32(5)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)((int)ctx->GetU64(4)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)((int)ctx->GetU64(3)));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(16) + (uint)ctx->GetS32(2)));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(6, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                // The first call reads its column from r30 and its row from r19, with record words
                // 0 and 4 and r9 = 8.
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
                ctx->SetU64(7, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, (uint)((int)ctx->GetU64(0)));
                ctx->SetU64(8, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, (uint)((int)ctx->GetU64(0)));
                ctx->SetS32(9, 8);
                ctx->SetU64(10, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)4658648); //0x4715d8;
                ctx->SetU64(11, ctx->GetU64(22) + ctx->GetU64(0));
                sub_00471BA0(ctx, ram);
                // The row is recomputed for the second call. It is 0 by default, and 1 only when
                // mode 352 is 2, offset 304 is nonzero and the word at r30+8 differs from r23.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 352))));
                bool bool19;
                bool19 = ctx->GetU64(2) != ctx->GetU64(20);
                ctx->SetU64(19, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                if (!bool19)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 304))));
                    bool bool21;
                    bool21 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(30) + 8))));
                    if (bool21)
                    {
                        goto L3;
                    }
                    ctx->SetS32(19, 1);
                    ctx->SetU64(2, (ulong)((uint)((uint)ctx->GetU64(23) ^ (uint)ctx->GetU64(3))));
                    int branchTaken6;
                    branchTaken6 = 1;
                    if (ctx->GetU64(2) == (ulong)0)
                    {
                        ctx->SetU64(19, ctx->GetU64(0));
                    }
                    if (branchTaken6 != 0)
                    {
                        goto L3;
                    }
                }
                // r3 = word at r30+8, the column for the second call; every route into L3 loads
                // it.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(30) + 8))));
                // Second call: record words 16 and 20, r8 = 8, and r5 = the table entry at sp+48 +
                // r19*8 + column*4.
                L3:
                ctx->SetS32(2, (int)((uint)ctx->GetU32(3) << 2));
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 16))));
                ctx->SetS32(3, (int)((uint)ctx->GetU32(19) << 3));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + (uint)ctx->GetS32(3)));
                ctx->SetU64(7, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(16) + (uint)ctx->GetS32(2)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 20))));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
                ctx->SetS32(8, 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)((int)ctx->GetU64(6)));
                ctx->SetS32(9, 8);
                ctx->SetU64(6, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)((int)ctx->GetU64(3)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, (uint)((int)ctx->GetU64(0)));
                ctx->SetU64(10, ctx->GetU64(21) + ctx->GetU64(0));
                int branchTaken7;
                branchTaken7 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, (uint)((int)ctx->GetU64(0)));
                if (branchTaken7 != 0)
                {
                    goto L5;
                }
            }
            bool bool12_2;
            // Selector 3 continues below; any other selector jumps to L6.
            bool12_2 = ctx->GetU64(20) != ctx->GetU64(2);
            ctx->SetS32(5, (int)(5308416));
            if (bool12_2)
            {
                goto L6;
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 304))));
            // r19 = 1 unless object offset 304 is zero, in which case the conditional move below
            // clears it.
            ctx->SetS32(19, 1);
            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18)))));
            ctx->SetU64(6, ctx->GetU64(11) + ctx->GetU64(0));
            ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 4))));
            if (ctx->GetU64(2) == (ulong)0)
            {
                ctx->SetU64(19, ctx->GetU64(0));
            }
            // This sub_004710C0 call passes record word 4 unhalved in r8 and the incoming r11 in
            // r6. Only sp+32 and sp+36 are read back afterwards.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)4658808); //0x471678;
            ctx->SetS32(5, (int)(ctx->GetS32(29) + 32));
            sub_004710C0(ctx, ram);
            ctx->SetS32(16, (int)(ctx->GetS32(29) + 48));
            // The first call uses row 0 and column r23: the copy of offset 472 when the mode is
            // not 2, and of 488 when it is.
            ctx->SetS32(2, (int)((uint)ctx->GetU32(23) << 2));
            ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 4))));
            ctx->SetS32(2, (int)((uint)ctx->GetS32(16) + (uint)ctx->GetS32(2)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18)))));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
            ctx->SetU64(6, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)((int)ctx->GetU64(8)));
            ctx->SetU64(7, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)((int)ctx->GetU64(3)));
            ctx->SetU64(8, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, (uint)((int)ctx->GetU64(0)));
            ctx->SetS32(9, 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, (uint)((int)ctx->GetU64(0)));
            ctx->SetU64(10, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)4658880); //0x4716c0;
            ctx->SetU64(11, ctx->GetU64(22) + ctx->GetU64(0));
            sub_00471BA0(ctx, ram);
            // The second call uses row r19 and the other column: offset 4 when r23 is 0, and 0
            // when r23 is 1. For example, r23 = 0 and r19 = 1 give 8 + 4 = 12, the copy of offset
            // 492.
            ctx->SetS32(3, (int)((uint)ctx->GetU32(19) << 3));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(29) + 32))));
            ctx->SetS32(2, (int)((uint)ctx->GetS32(3) + 4));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(29) + 36))));
            if (ctx->GetU64(23) != (ulong)0)
            {
                ctx->SetU64(2, ctx->GetU64(3));
            }
            // Stack words 0 and 8 come from sp+32 and sp+36, and sp+24 is set to 1.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)((int)ctx->GetU64(4)));
            ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + (uint)ctx->GetS32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)((int)ctx->GetU64(5)));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(16)))));
            ctx->SetS32(3, 1);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, (uint)((int)ctx->GetU64(3)));
            ctx->SetU64(6, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, (uint)((int)ctx->GetU64(0)));
            ctx->SetU64(7, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
            // Shared tail of the table-driven paths.
            L4:
            ctx->SetU64(8, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
            ctx->SetS32(9, 16);
            ctx->SetU64(10, ctx->GetU64(21) + ctx->GetU64(0));
            // Common call site for most first-stage paths; afterwards r16 = 1 and control goes to
            // L7.
            L5:
            ctx->SetU64(31, (ulong)4658960); //0x471710;
            ctx->SetU64(11, ctx->GetU64(22) + ctx->GetU64(0));
            sub_00471BA0(ctx, ram);
            int branchTaken8;
            branchTaken8 = 1;
            ctx->SetS32(16, 1);
            if (branchTaken8 != 0)
            {
                goto L7;
            }
            // Unhandled selector in table modes: the same reporting call as before but with offset
            // -29888, then r16 = 1.
            L6:
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -29888));
            ctx->SetU64(31, (ulong)4658984); //0x471728;
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00471078(ctx, ram);
            ctx->SetS32(16, 1);
            // The flags are reloaded from sp+64 because the calls reused r4.
            L7:
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(29) + 64))));
            // The second stage runs only when bit 2 (value 4) of the flags is set; otherwise
            // control just reloads r31 and restores.
            L8:
            ctx->SetU64(2, (ulong)((uint)((uint)ctx->GetU64(4) & (ulong)4u)));
            bool bool13_2;
            bool13_2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 3);
            if (!bool13_2)
            {
                // Mode 388 again. Mode 3 handles selector 2 with one call and every other selector
                // with two halved calls. Other modes handle selectors 1 and 2 and report the rest.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 388))));
                bool bool14_2;
                bool14_2 = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetS32(2, 1);
                if (!bool14_2)
                {
                    ctx->SetS32(2, 2);
                    bool bool15_2;
                    bool15_2 = ctx->GetU64(20) != ctx->GetU64(2);
                    // r19 = 1 is pushed at sp+16 by the two-call path.
                    ctx->SetS32(19, 1);
                    if (!bool15_2)
                    {
                        // Selector 2: one call with record words 8 and 12, r9 = 16 and sp+24 =
                        // r16. r5 is loaded at L9 from object offset 460.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 12))));
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 8))));
                        ctx->SetU64(10, ctx->GetU64(21) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)((int)ctx->GetU64(2)));
                        ctx->SetU64(11, ctx->GetU64(22) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)((int)ctx->GetU64(3)));
                        ctx->SetU64(6, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, (uint)((int)ctx->GetU64(16)));
                        ctx->SetU64(7, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, (uint)((int)ctx->GetU64(0)));
                        ctx->SetU64(8, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                        int branchTaken9;
                        branchTaken9 = 1;
                        ctx->SetS32(9, 16);
                        if (branchTaken9 != 0)
                        {
                            goto L9;
                        }
                    }
                    // Other selectors in mode 3: two calls over record words 8/12 and then 24/28,
                    // each second word halved. r6 comes from r30+4 then r30+12, and r7 is 0 then
                    // 1.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 12))));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 8))));
                    ctx->SetU64(7, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 460))));
                    ctx->SetS32(2, (int)(ctx->GetS32(2)) >> 1);
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(30) + 4))));
                    ctx->SetU64(8, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)((int)ctx->GetU64(3)));
                    ctx->SetS32(9, 8);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)((int)ctx->GetU64(2)));
                    ctx->SetU64(10, ctx->GetU64(21) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, (uint)((int)ctx->GetU64(19)));
                    ctx->SetU64(11, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)4659148); //0x4717cc;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, (uint)((int)ctx->GetU64(16)));
                    sub_00471BA0(ctx, ram);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 28))));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 24))));
                    ctx->SetU64(10, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)(ctx->GetS32(2)) >> 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, (uint)((int)ctx->GetU64(19)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)((int)ctx->GetU64(3)));
                    ctx->SetU64(11, ctx->GetU64(22) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)((int)ctx->GetU64(2)));
                    ctx->SetS32(7, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, (uint)((int)ctx->GetU64(16)));
                    ctx->SetU64(8, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                    ctx->SetS32(9, 8);
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(30) + 12))));
                    L9:
                    ctx->SetU64(31, (ulong)4659212); //0x47180c;
                    // r4 equals r17 on both routes here, so this reads object offset 460.
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(4) + 460))));
                    sub_00471BA0(ctx, ram);
                    int branchTaken10;
                    branchTaken10 = 1;
                    // r31 is reloaded before jumping to the shared epilogue, matching the
                    // fall-through path.
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 224));
                    if (branchTaken10 != 0)
                    {
                        goto L10;
                    }
                }
                bool bool16_2;
                // r2 is 1 here, so this tests for selector 1.
                bool16_2 = ctx->GetU64(20) != ctx->GetU64(2);
                ctx->SetS32(2, 2);
                if (!bool16_2)
                {
                    // r5 is the copy of object offset 476 when the word at r30+4 is zero, and of
                    // 492 otherwise.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(30) + 4))));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 476))));
                    }
                    else
                    {
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 492))));
                    }
                    // One call with record words 8 and 12, r9 = 16 and sp+24 = r16.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 12))));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 8))));
                    ctx->SetU64(10, ctx->GetU64(21) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)((int)ctx->GetU64(2)));
                    ctx->SetU64(11, ctx->GetU64(22) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)((int)ctx->GetU64(3)));
                    ctx->SetU64(6, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, (uint)((int)ctx->GetU64(16)));
                    ctx->SetU64(7, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, (uint)((int)ctx->GetU64(0)));
                    ctx->SetU64(8, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                    ctx->SetU64(31, (ulong)4659300); //0x471864;
                    ctx->SetS32(9, 16);
                    sub_00471BA0(ctx, ram);
                    int branchTaken11;
                    branchTaken11 = 1;
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 224));
                    if (branchTaken11 != 0)
                    {
                        goto L10;
                    }
                }
                bool bool17_2;
                // r2 is 2 here, so this tests for selector 2.
                bool17_2 = ctx->GetU64(20) != ctx->GetU64(2);
                ctx->SetS32(5, (int)(5308416));
                // Selector 2 in other modes: two unhalved calls over record words 8/12 and 24/28.
                // Each picks r5 from offset 476 or 492 by the word at r30+4, then r30+12.
                if (!bool17_2)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(30) + 4))));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 476))));
                    }
                    else
                    {
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 492))));
                    }
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 8))));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 12))));
                    ctx->SetU64(6, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)((int)ctx->GetU64(2)));
                    ctx->SetU64(7, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)((int)ctx->GetU64(3)));
                    ctx->SetU64(8, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, (uint)((int)ctx->GetU64(0)));
                    ctx->SetS32(9, 8);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, (uint)((int)ctx->GetU64(16)));
                    ctx->SetU64(10, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(31, (ulong)4659388); //0x4718bc;
                    ctx->SetU64(11, ctx->GetU64(22) + ctx->GetU64(0));
                    sub_00471BA0(ctx, ram);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(30) + 12))));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 476))));
                    }
                    else
                    {
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(17) + 492))));
                    }
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 28))));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetU32(18) + 24))));
                    ctx->SetU64(10, ctx->GetU64(21) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)((int)ctx->GetU64(2)));
                    ctx->SetU64(11, ctx->GetU64(22) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)((int)ctx->GetU64(3)));
                    ctx->SetU64(6, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, (uint)((int)ctx->GetU64(16)));
                    ctx->SetU64(7, (ulong)((uint)((uint)ctx->GetU64(0) + (uint)ctx->GetU64(0))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, (uint)((int)ctx->GetU64(0)));
                    // The second call passes r8 = 8 where the first passed 0; both use r9 = 8.
                    ctx->SetS32(8, 8);
                    ctx->SetU64(31, (ulong)4659460); //0x471904;
                    ctx->SetS32(9, 8);
                    sub_00471BA0(ctx, ram);
                    int branchTaken12;
                    branchTaken12 = 1;
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 224));
                    if (branchTaken12 != 0)
                    {
                        goto L10;
                    }
                }
                // Any other selector is reported through sub_00471078 with offset -29856.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + -29856));
                ctx->SetU64(31, (ulong)4659484); //0x47191c;
                ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                sub_00471078(ctx, ram);
            }
            // Paths that fall out of the second stage restore r31 here; the jumping paths restore
            // it before L10.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 224));
            // Every callee-saved register is reloaded from its prologue offset, so the caller sees
            // r16–r23 and r30 unchanged.
            L10:
            ctx->SetU64(30, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 208));
            ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 192));
            ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176));
            ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
            // Releasing the 240-byte frame must follow the reloads, because they address the frame
            // through r29.
            ctx->SetS32(29, ctx->GetS32(29) + 240);
            // Control returns through the dispatcher using the restored return address in r31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

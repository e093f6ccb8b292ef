/*
 * Classifies a 60-byte record passed by pointer in register 5 and returns a small numeric code in
 * register 2, working on the MIPS register file in CpuContext and on emulated RAM. It first copies
 * the record into a new 80-byte stack frame. It then takes the word at record offset 56 as an
 * index from 0 to 15 into a table of code addresses and dispatches on the address it reads back.
 * Most branches then test the record word at offset 16, either through further address tables or
 * by direct comparison, and load a fixed code. Values out of range give 0, and every normal exit
 * restores the saved return address and hands control to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes its inputs in guest registers: register 4 is a pointer that is used later, and
        /// register 5 points to the record. The result is left in register 2. Register 0 is read as
        /// the MIPS zero register throughout, so adding it to a value is a plain copy.
        /// </summary>
        public static unsafe void sub_0028BFE8(CpuContext* ctx, byte* ram)
        {
            // 2670568 is this method's own address (0x0028BFE8). If the dispatcher handles the
            // entry itself, nothing below runs.
            if (RuntimeDispatcher.CheckEntry(2670568, ctx, ram)) return;
            // Reserves an 80-byte frame. Offsets 0 to 59 hold the record copy and offset 64 holds
            // the saved return address. Each exit path adds the 80 back before returning.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            // Register 31 is saved because the call path at L_0028c2b8 overwrites it. Every exit
            // reloads it from this slot.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
            // Each Left/Right pair loads one 8-byte doubleword, so the source needs no 8-byte
            // alignment. This first group of four pairs fills registers 2, 3, 6 and 7 with record
            // bytes 0 to 31.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(5) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(5) + 15));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(5) + 8));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(5) + 23));
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(5) + 16));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(5) + 31));
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(5) + 24));
            // Writes bytes 0 to 31 into the frame with the same unaligned pairs. The four
            // registers are reused for the next group only after this store.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 15));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 23));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 16));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 31));
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29) + 24));
            // The second group copies bytes 32 to 55 as three doublewords. Bytes 56 to 59 go
            // across as one 32-bit word below, which makes 60 bytes in all.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(5) + 39));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(5) + 32));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(5) + 47));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(5) + 40));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(5) + 55));
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(5) + 48));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 56));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 39));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 32));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 47));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 40));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 55));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 48));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(7));
            // The dispatch index is read back from the stack copy, so it equals the record's word
            // at offset 56.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
            // Keeps the caller's register 4 pointer in register 6. Register 4 is overwritten by
            // the table loads that follow.
            ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
            // This is an unsigned compare, so a word that would be negative as signed counts as
            // large and is also rejected. For example, an index of 16 or more gives 0 here.
            ctx->SetU64(2, ((ctx->GetU64(3) < 16) ? 1UL : 0UL));
            // The condition is captured first because the next statement models the MIPS
            // branch-delay slot, which runs whether or not the branch is taken. That slot points
            // register 5 at the stack copy, so every later read at register 5 + 16 sees the copied
            // record.
            var branchTaken_14 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            // An out-of-range index goes to L_0028c388 and returns 0.
            if (branchTaken_14) goto L_0028c388;
            // Builds the table address as 4980736 + 27680 + index × 4. For index 3 this is 5008416
            // + 12 = 5008428, and the word stored there picks the branch.
            ctx->SetS32(2, 4980736);
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(2, (ctx->GetS32(2) + 27680));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            var indirectTarget_17 = ctx->GetU32(4);
            // Only known code addresses map to labels. Several table entries may hold the same
            // address.
            switch (indirectTarget_17) {
            case 2670744: goto L_0028c098;
            case 2670824: goto L_0028c0e8;
            case 2670912: goto L_0028c140;
            case 2670984: goto L_0028c188;
            case 2671072: goto L_0028c1e0;
            case 2671152: goto L_0028c230;
            case 2671340: goto L_0028c2ec;
            case 2671376: goto L_0028c310;
            case 2671424: goto L_0028c340;
            case 2671496: goto L_0028c388;
            }
            // A table word that matches no label is passed to the runtime dispatcher. The method
            // then returns at once and skips its own epilogue, including the frame release.
            RuntimeDispatcher.JumpIndirect(indirectTarget_17, ctx, ram);
            return;

            // For this branch, offset-16 values 0 to 4 select codes through a second table at base
            // 4980736 + 27744. Values 5 and up fall into the next branch's test without reloading
            // the value.
            L_0028c098:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16));
            ctx->SetU64(2, ((ctx->GetU64(3) < 5) ? 1UL : 0UL));
            {
                var branchTaken_18 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4980736);
                // Register 2 was set to the table base in the delay slot before this jump.
                // L_0028c0ec relies on that value still being there.
                if (branchTaken_18) goto L_0028c0ec;
            }
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(2, (ctx->GetS32(2) + 27744));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            var indirectTarget_19 = ctx->GetU32(4);
            switch (indirectTarget_19) {
            case 2670784: goto L_0028c0c0;
            case 2670792: goto L_0028c0c8;
            case 2670800: goto L_0028c0d0;
            case 2670808: goto L_0028c0d8;
            case 2670816: goto L_0028c0e0;
            }
            RuntimeDispatcher.JumpIndirect(indirectTarget_19, ctx, ram);
            return;

            // These five targets set the codes 2, 3, 5, 6 and 7. Which code an index gets depends
            // on the table contents, not on the order shown here.
            L_0028c0c0:
            ctx->SetS32(2, 2);
            goto L_0028c38c;
            L_0028c0c8:
            ctx->SetS32(2, 3);
            goto L_0028c38c;
            L_0028c0d0:
            ctx->SetS32(2, 5);
            goto L_0028c38c;
            L_0028c0d8:
            ctx->SetS32(2, 6);
            goto L_0028c38c;
            L_0028c0e0:
            ctx->SetS32(2, 7);
            goto L_0028c38c;

            // Offset-16 values 0 to 5 are looked up at base 4980736 + 27776 and give codes 8 to
            // 13. Values of 6 and up continue at L_0028c140.
            L_0028c0e8:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16));
            // This is also the entry reached from the branch above for values of 5 or more. In
            // that case the value is still in register 3.
            L_0028c0ec:
            ctx->SetU64(2, ((ctx->GetU64(3) < 6) ? 1UL : 0UL));
            {
                var branchTaken_20 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4980736);
                if (branchTaken_20) goto L_0028c140;
            }
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(2, (ctx->GetS32(2) + 27776));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            var indirectTarget_21 = ctx->GetU32(4);
            switch (indirectTarget_21) {
            case 2670864: goto L_0028c110;
            case 2670872: goto L_0028c118;
            case 2670880: goto L_0028c120;
            case 2670888: goto L_0028c128;
            case 2670896: goto L_0028c130;
            case 2670904: goto L_0028c138;
            }
            RuntimeDispatcher.JumpIndirect(indirectTarget_21, ctx, ram);
            return;

            L_0028c110:
            ctx->SetS32(2, 8);
            goto L_0028c38c;
            L_0028c118:
            ctx->SetS32(2, 9);
            goto L_0028c38c;
            L_0028c120:
            ctx->SetS32(2, 10);
            goto L_0028c38c;
            L_0028c128:
            ctx->SetS32(2, 11);
            goto L_0028c38c;
            L_0028c130:
            ctx->SetS32(2, 12);
            goto L_0028c38c;
            L_0028c138:
            ctx->SetS32(2, 13);
            goto L_0028c38c;

            // Tests the offset-16 value directly. The value 1 gives 15, 0 gives 14, 2 gives 16 and
            // 3 gives 17. Any other value goes on to the range test at L_0028c190.
            L_0028c140:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16));
            ctx->SetS32(2, 1);
            {
                // The delay slot loads 15 into register 2 before the jump. When the branch is not
                // taken, the next delay slot overwrites it.
                var branchTaken_23 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 15);
                if (branchTaken_23) goto L_0028c38c;
            }
            {
                // Compares against register 0, so this tests for zero. The delay slot loads 2,
                // which the next compare uses as its operand.
                var branchTaken_24 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, 2);
                if (branchTaken_24) goto L_0028c170;
            }
            {
                var branchTaken_25 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 3);
                if (branchTaken_25) goto L_0028c178;
            }
            {
                // The delay slot here computes the "< 6" flag. L_0028c190 uses that flag when none
                // of the values 0 to 3 matched.
                var branchTaken_26 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(2, ((ctx->GetU64(3) < 6) ? 1UL : 0UL));
                if (branchTaken_26) goto L_0028c180;
            }
            // Only the values 4 and 5 reach the table lookup from this path. Values of 6 and up
            // move on to L_0028c1e0.
            goto L_0028c190;

            L_0028c170:
            ctx->SetS32(2, 14);
            goto L_0028c38c;

            L_0028c178:
            ctx->SetS32(2, 16);
            goto L_0028c38c;

            L_0028c180:
            ctx->SetS32(2, 17);
            goto L_0028c38c;

            // This direct entry loads the offset-16 value and computes the same "< 6" flag that
            // the path above leaves in register 2.
            L_0028c188:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16));
            ctx->SetU64(2, ((ctx->GetU64(3) < 6) ? 1UL : 0UL));
            // Values 0 to 5 index the table at 4980736 + 27808. The six targets set codes 18, 19,
            // 21, 20, 22 and 23.
            L_0028c190:
            {
                var branchTaken_28 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4980736);
                if (branchTaken_28) goto L_0028c1e0;
            }
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(2, (ctx->GetS32(2) + 27808));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            var indirectTarget_29 = ctx->GetU32(4);
            switch (indirectTarget_29) {
            case 2671024: goto L_0028c1b0;
            case 2671032: goto L_0028c1b8;
            case 2671040: goto L_0028c1c0;
            case 2671048: goto L_0028c1c8;
            case 2671056: goto L_0028c1d0;
            case 2671064: goto L_0028c1d8;
            }
            RuntimeDispatcher.JumpIndirect(indirectTarget_29, ctx, ram);
            return;

            L_0028c1b0:
            ctx->SetS32(2, 18);
            goto L_0028c38c;
            L_0028c1b8:
            ctx->SetS32(2, 19);
            goto L_0028c38c;
            L_0028c1c0:
            ctx->SetS32(2, 21);
            goto L_0028c38c;
            L_0028c1c8:
            ctx->SetS32(2, 20);
            goto L_0028c38c;
            L_0028c1d0:
            ctx->SetS32(2, 22);
            goto L_0028c38c;
            L_0028c1d8:
            ctx->SetS32(2, 23);
            goto L_0028c38c;

            // Values 0 to 4 index the table at 4980736 + 27840 and give codes 24 to 28. Larger
            // values continue at L_0028c230.
            L_0028c1e0:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16));
            ctx->SetU64(2, ((ctx->GetU64(3) < 5) ? 1UL : 0UL));
            {
                var branchTaken_30 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4980736);
                if (branchTaken_30) goto L_0028c230;
            }
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(2, (ctx->GetS32(2) + 27840));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            var indirectTarget_31 = ctx->GetU32(4);
            switch (indirectTarget_31) {
            case 2671112: goto L_0028c208;
            case 2671120: goto L_0028c210;
            case 2671128: goto L_0028c218;
            case 2671136: goto L_0028c220;
            case 2671144: goto L_0028c228;
            }
            RuntimeDispatcher.JumpIndirect(indirectTarget_31, ctx, ram);
            return;

            L_0028c208:
            ctx->SetS32(2, 24);
            goto L_0028c38c;
            L_0028c210:
            ctx->SetS32(2, 25);
            goto L_0028c38c;
            L_0028c218:
            ctx->SetS32(2, 26);
            goto L_0028c38c;
            L_0028c220:
            ctx->SetS32(2, 27);
            goto L_0028c38c;
            L_0028c228:
            ctx->SetS32(2, 28);
            goto L_0028c38c;

            // Follows the pointer kept in register 6, then reads the word at offset 136 of that
            // object. The word at offset 44 of the object it points to picks which offset-16 table
            // applies.
            L_0028c230:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 136));
            ctx->SetS32(3, 1);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
            ctx->SetS32(2, 9);
            {
                // If that inner word is 1 or 9, values 0 to 5 use the six-entry table at
                // L_0028c24c. Otherwise values 0 to 4 use the five-entry table at L_0028c27c.
                var branchTaken_32 = ctx->GetU64(4) == ctx->GetU64(3);
                if (branchTaken_32) goto L_0028c24c;
            }
            {
                var branchTaken_33 = ctx->GetU64(4) == ctx->GetU64(2);
                if (branchTaken_33) goto L_0028c24c;
            }
            // The non-matching path reloads the offset-16 value here because L_0028c27c expects it
            // in register 3.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16));
            goto L_0028c27c;

            // Values of 6 and up return 0. The listed targets include code 29, which this path
            // alone can reach.
            L_0028c24c:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16));
            ctx->SetU64(2, ((ctx->GetU64(3) < 6) ? 1UL : 0UL));
            {
                var branchTaken_35 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4980736);
                if (branchTaken_35) goto L_0028c388;
            }
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(2, (ctx->GetS32(2) + 27872));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            var indirectTarget_36 = ctx->GetU32(4);
            switch (indirectTarget_36) {
            case 2671220: goto L_0028c274;
            case 2671264: goto L_0028c2a0;
            case 2671272: goto L_0028c2a8;
            case 2671280: goto L_0028c2b0;
            case 2671288: goto L_0028c2b8;
            case 2671332: goto L_0028c2e4;
            }
            RuntimeDispatcher.JumpIndirect(indirectTarget_36, ctx, ram);
            return;

            L_0028c274:
            ctx->SetS32(2, 29);
            goto L_0028c38c;
            // Values of 5 and up return 0. The listed targets are shared with the table above,
            // except for code 29.
            L_0028c27c:
            ctx->SetU64(2, ((ctx->GetU64(3) < 5) ? 1UL : 0UL));
            {
                var branchTaken_37 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4980736);
                if (branchTaken_37) goto L_0028c388;
            }
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
            ctx->SetS32(2, (ctx->GetS32(2) + 27904));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            var indirectTarget_38 = ctx->GetU32(4);
            switch (indirectTarget_38) {
            case 2671264: goto L_0028c2a0;
            case 2671272: goto L_0028c2a8;
            case 2671280: goto L_0028c2b0;
            case 2671288: goto L_0028c2b8;
            case 2671332: goto L_0028c2e4;
            }
            RuntimeDispatcher.JumpIndirect(indirectTarget_38, ctx, ram);
            return;

            L_0028c2a0:
            ctx->SetS32(2, 30);
            goto L_0028c38c;
            L_0028c2a8:
            ctx->SetS32(2, 31);
            goto L_0028c38c;
            L_0028c2b0:
            ctx->SetS32(2, 33);
            goto L_0028c38c;
            // Loads a pointer from offset 188 of the register 6 object and passes the word it
            // points to as the argument in register 4.
            L_0028c2b8:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 188));
            // Register 31 holds the return address a real MIPS call would leave. This is the
            // reason the original value was saved at frame offset 64.
            ctx->SetU64(31, 2671300);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            sub_00145410(ctx, ram);
            // Passes the first call's result plus 136 as the pointer argument and 0 as the second
            // argument.
            ctx->SetS32(4, (ctx->GetS32(2) + 136));
            ctx->SetU64(31, 2671312);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_001249A0(ctx, ram);
            ctx->SetS32(4, 32);
            ctx->SetS32(3, 34);
            // The result depends on the second call: a nonzero return gives 32 and zero gives 34.
            // The extra add only moves that choice into register 2.
            if (ctx->GetU64(2) != 0) ctx->SetU64(3, ctx->GetU64(4));
            ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
            goto L_0028c38c;
            L_0028c2e4:
            ctx->SetS32(2, 34);
            goto L_0028c38c;

            // For this branch, an offset-16 value of 0 gives 35 and 1 gives 36. Other values go to
            // L_0028c318 with register 2 already set to 1.
            L_0028c2ec:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16));
            {
                var branchTaken_39 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (branchTaken_39) goto L_0028c308;
            }
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetS32(2, 36);
                goto L_0028c38c;
            }
            goto L_0028c318;

            L_0028c308:
            ctx->SetS32(2, 35);
            goto L_0028c38c;

            // For this branch, 1 gives 38, 0 gives 37 and 2 gives 39. Other values reload the
            // offset-16 value and continue at L_0028c344.
            L_0028c310:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16));
            ctx->SetS32(2, 1);
            L_0028c318:
            {
                var branchTaken_40 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 38);
                if (branchTaken_40) goto L_0028c38c;
            }
            {
                var branchTaken_41 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, 2);
                if (branchTaken_41) goto L_0028c338;
            }
            {
                var branchTaken_42 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 39);
                if (branchTaken_42) goto L_0028c38c;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16));
            goto L_0028c344;

            L_0028c338:
            ctx->SetS32(2, 37);
            goto L_0028c38c;

            // For this branch, 1 gives 41, 0 gives 40, 2 gives 42 and 3 gives 43. Any other value
            // returns 0.
            L_0028c340:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16));
            L_0028c344:
            ctx->SetS32(2, 1);
            {
                var branchTaken_44 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 41);
                if (branchTaken_44) goto L_0028c38c;
            }
            {
                var branchTaken_45 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, 2);
                if (branchTaken_45) goto L_0028c370;
            }
            {
                var branchTaken_46 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 3);
                if (branchTaken_46) goto L_0028c378;
            }
            {
                // The delay slot clears register 2 before the test, so a value that matches none
                // of the cases returns 0.
                var branchTaken_47 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (branchTaken_47) goto L_0028c380;
            }
            // This path restores register 31 itself and jumps past L_0028c38c so the restore does
            // not run twice.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
            goto L_0028c390;

            L_0028c370:
            ctx->SetS32(2, 40);
            goto L_0028c38c;

            L_0028c378:
            ctx->SetS32(2, 42);
            goto L_0028c38c;

            L_0028c380:
            ctx->SetS32(2, 43);
            goto L_0028c38c;

            // This is the common result for an out-of-range index or offset-16 value.
            L_0028c388:
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            // Every coded result joins here to reload the return address saved on entry.
            L_0028c38c:
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
            L_0028c390:
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            // Returns to the address in register 31, with the code in register 2 as the result.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

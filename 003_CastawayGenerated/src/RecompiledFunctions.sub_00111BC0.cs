/*
 * Runs one update step on an object whose address arrives in register 4. It works directly on MIPS
 * registers held in the CpuContext and on guest memory in ram. It first clears a pending bit in
 * the object's flag word at offset 0. If the linked object at offset 4 is in state 6 or 7, it
 * resets that object to state 8, derives two deltas from a table of 8-byte entries, passes them to
 * sub_0035DAE0 and stores a float at offset 352. It then checks the object at offset 8, calls
 * handlers through the tables of the objects at offsets 36 and 68, and clears its own fields.
 * Registers 16, 17 and 31 live in a 64-byte stack frame from entry until the final restore.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00111BC0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body is skipped, including the frame setup, so
        // nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x111bc0, ctx, ram))
            return;
        // Register 29 is the stack pointer, and this opens a 64-byte frame. sp+32 and sp+48 hold
        // registers 17 and 16, sp+16 holds the return address, and sp+0 to sp+11 are scratch for
        // the two deltas and a 12-byte zero buffer.
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + unchecked((uint)(-64)))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        // MIPS register 0 always reads zero, which is why every null test below compares against
        // it. Adding it copies the argument in register 4 into register 17, which keeps the main
        // object's address for the rest of the function.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0))));
        // Bit 0x10 of the flag word at offset 0 marks pending work. When it is clear, the linked
        // object at offset 4 is loaded at once and the pending block is skipped.
        ctx->SetU64(2, ctx->GetU64(2) & 0x10);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4))));
        }
        else
        {
            // The word at offset 80 goes to sub_0040DE70 as its second argument, only when it is
            // nonzero. Register 6 is set to 1 before the test, so the call receives it as its
            // third argument.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 80))));
            bool noPending = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(6, 1);
            if (!noPending)
            {
                // The first argument is built as 0x58 << 16 plus 0x5560, which gives 0x585560.
                ctx->SetS32(4, unchecked((int)(uint)(((uint)0x58) << 16)));
                // Before each direct or indirect call, register 31 receives the address inside
                // this function to return to, following the MIPS call convention.
                ctx->SetU64(31, 1121276);
                ctx->SetS32(4, unchecked((int)((uint)ctx->GetS32(4) + unchecked((uint)(0x5560)))));
                sub_0040DE70(ctx, ram);
            }
            // The flag word is reread after the call, so any bits the call changed are kept. The
            // mask 0xFFFFFFEF built on the next two lines clears only bit 0x10. Offset 80 is
            // zeroed, so a later pass with bit 0x10 set skips the call unless offset 80 is filled
            // again.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0))));
            ctx->SetS32(2, unchecked((int)(uint)(((uint)0xffff) << 16)));
            ctx->SetU64(2, ctx->GetU64(2) | 0xffef);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 80, ctx->GetU32(0));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(3));
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4))));
        }
        // Register 16 now holds the linked object from offset 4 and keeps it through the calls
        // below. If the object is nonzero and its state word at offset 164 equals 6, control jumps
        // straight to the reset, with the flag word from offset 1708 in register 3.
        bool noActor = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(2, 6);
        if (!noActor)
        {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 164))));
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1708))));
                goto resetState;
            }
        }
        // This is reached when the linked object is zero or its state is not 6. Any state other
        // than 7 skips the whole reset and delta block and goes to the offset 8 check, with that
        // pointer already in register 4.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 164))));
        ctx->SetS32(2, 7);
        if (ctx->GetU64(3) != ctx->GetU64(2))
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8))));
            goto checkTarget;
        }
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1708))));
        // Shared reset for states 6 and 7. The mask 0xFFFFFFA1 clears bits 0x02, 0x04, 0x08, 0x10
        // and 0x40 of the word at offset 1708 (0x5E in all). The state at 164 becomes 8, and
        // offset 448 is zeroed.
        resetState:
        ctx->SetS32(2, unchecked((int)(uint)(((uint)0xffff) << 16)));
        ctx->SetU64(2, ctx->GetU64(2) | 0xffa1);
        ctx->SetS32(4, 8);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        // Offset 156 selects the mode. Any value other than 1 just copies the float at offset 200
        // into offset 352 and goes on to the offset 8 check.
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 156))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164, ctx->GetU32(4));
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708, ctx->GetU32(3));
        bool singleMode = ctx->GetU64(5) == ctx->GetU64(2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 448, ctx->GetU32(0));
        if (!singleMode)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 352, ctx->GetFpuBits(0));
            goto loadTarget;
        }
        // In mode 1, offset 152 points to a word holding the base of a table of 8-byte entries,
        // each a pair of signed 32-bit values at +0 and +4. Offset 160 is the current index into
        // that table, and index << 3 turns it into a byte offset.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 160))));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 152))));
        }
        else
        {
            // Index 0 has no previous entry, so this branch takes the forward difference, entry 1
            // minus entry 0, for both values. It converts each difference to float with CvtSW and
            // stores them at sp+0 and sp+4.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 152))));
            ctx->SetS32(6, unchecked((int)(uint)(((uint)0x2000) << 16)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0))));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8))));
            ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(2) - (uint)ctx->GetS32(4))));
            ctx->SetFpuBits(0, (uint)ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetFpuBits(0));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 160))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 152))));
            // Example: index 0 gives register 5 = base + 0 and register 3 = base + 8, so the
            // second delta is the word at base+12 minus the word at base+4.
            ctx->SetS32(4, unchecked((int)((uint)ctx->GetS32(5) + unchecked((uint)(1)))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0))));
            ctx->SetS32(5, unchecked((int)((uint)ctx->GetU32(5) << 3)));
            ctx->SetS32(4, unchecked((int)((uint)ctx->GetU32(4) << 3)));
            ctx->SetS32(5, unchecked((int)((uint)ctx->GetS32(3) + (uint)ctx->GetS32(5))));
            ctx->SetS32(3, unchecked((int)((uint)ctx->GetS32(3) + (uint)ctx->GetS32(4))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4))));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4))));
            ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(2) - (uint)ctx->GetS32(4))));
            ctx->SetFpuBits(0, (uint)ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
            // This branch ORs the 0x20000000 loaded into register 6 above into the flags at 1708.
            // It then jumps to the flag store, so it never calls the table handler.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1708))));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6));
            goto storeFlags;
        }
        // A nonzero index takes the backward difference, entry[index] minus entry[index-1].
        // Example: index 3 gives byte offsets 16 and 24 from the base, so the first delta is
        // word[base+24] - word[base+16].
        ctx->SetS32(5, unchecked((int)((uint)ctx->GetS32(4) + unchecked((uint)(-1)))));
        ctx->SetS32(5, unchecked((int)((uint)ctx->GetU32(5) << 3)));
        ctx->SetS32(4, unchecked((int)((uint)ctx->GetU32(4) << 3)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0))));
        ctx->SetS32(5, unchecked((int)((uint)ctx->GetS32(2) + (uint)ctx->GetS32(5))));
        ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(2) + (uint)ctx->GetS32(4))));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0))));
        ctx->SetS32(3, unchecked((int)((uint)ctx->GetS32(3) - (uint)ctx->GetS32(4))));
        ctx->SetFpuBits(0, (uint)ctx->GetU32(3));
        ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetFpuBits(0));
        // The second delta repeats the same address arithmetic from a fresh reload of the index
        // and the table base, this time reading the words at +4 of both entries.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 160))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 152))));
        ctx->SetS32(5, unchecked((int)((uint)ctx->GetS32(4) + unchecked((uint)(-1)))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0))));
        ctx->SetS32(5, unchecked((int)((uint)ctx->GetU32(5) << 3)));
        ctx->SetS32(4, unchecked((int)((uint)ctx->GetU32(4) << 3)));
        ctx->SetS32(5, unchecked((int)((uint)ctx->GetS32(3) + (uint)ctx->GetS32(5))));
        ctx->SetS32(3, unchecked((int)((uint)ctx->GetS32(3) + (uint)ctx->GetS32(4))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4))));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4))));
        ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(2) - (uint)ctx->GetS32(4))));
        ctx->SetFpuBits(0, (uint)ctx->GetU32(2));
        ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
        // The word at offset 0 of the linked object points to a table. A signed 16-bit value at
        // +528 is added to the object address to form the first argument, and the word at +532 is
        // the handler address called through the dispatcher.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0))));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 528)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 532))));
        uint actorHandler = ctx->GetU32(2);
        ctx->SetU64(31, 1121652);
        ctx->SetS32(4, unchecked((int)((uint)ctx->GetS32(16) + (uint)ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(actorHandler, ctx, ram);
        // A zero result leaves the flags at 1708 untouched and goes directly to the band test with
        // the stored deltas.
        bool noResult = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
        if (noResult) { goto computeAngle; }
        // Otherwise the length sqrt(dx*dx + dy*dy) is compared against the constant built in
        // register 1. A length that is not above it falls through to OR bit 0x20000000 into the
        // flags.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
        ctx->SetS32(1, unchecked((int)(uint)(((uint)0x40a0) << 16)));
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        if (!ctx->Cop1Condition)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1708))));
        }
        else
        {
            // When the length exceeds the constant, the deltas are replaced by entry[index]
            // converted to float, minus the object's floats at offsets 168 and 172. Bit 0x20000000
            // is then cleared with the mask 0xDFFFFFFF.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 152))));
            ctx->SetS32(5, unchecked((int)(uint)(((uint)0xdfff) << 16)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 160))));
            ctx->SetU64(5, ctx->GetU64(5) | 0xffff);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0))));
            ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(3) << 3)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 168));
            ctx->SetS32(2, unchecked((int)((uint)ctx->GetS32(2) + (uint)ctx->GetS32(3))));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
            ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetFpuBits(0));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 152))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 160))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0))));
            ctx->SetS32(2, unchecked((int)((uint)ctx->GetU32(2) << 3)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172));
            ctx->SetS32(3, unchecked((int)((uint)ctx->GetS32(3) + (uint)ctx->GetS32(2))));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
            ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 1708))));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(5));
            goto storeFlags;
        }
        ctx->SetS32(3, unchecked((int)(uint)(((uint)0x2000) << 16)));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
        storeFlags:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708, ctx->GetU32(2));
        // Every path reaches this point with the first delta at sp+0 and the second at sp+4.
        computeAngle:
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
        // F2 and F1 get two constants whose bit patterns differ only in the sign bit, so they
        // bound a band that is symmetric about zero. The first delta is tested against the lower
        // bound first.
        ctx->SetS32(1, unchecked((int)(uint)(((uint)0xba83) << 16)));
        ctx->SetU64(1, ctx->GetU64(1) | 0x126f);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
        bool belowMin = !ctx->Cop1Condition;
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        // If both deltas lie strictly inside the band, the call is skipped and the float at offset
        // 200 is stored at 352. If either delta is on or outside a bound, control goes to the call
        // with the second delta negated.
        if (!belowMin)
        {
            ctx->SetS32(1, unchecked((int)(uint)(((uint)0x3a83) << 16)));
            ctx->SetU64(1, ctx->GetU64(1) | 0x126f);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            if (!ctx->Cop1Condition)
            {
                ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
                goto callAngle;
            }
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[12]);
            if (!ctx->Cop1Condition)
            {
                ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
                goto callAngle;
            }
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[1]);
            if (!ctx->Cop1Condition)
            {
                ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
                goto callAngle;
            }
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200));
            goto storeAngle;
        }
        ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
        callAngle:
        ctx->SetU64(31, 1121948);
        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
        sub_0035DAE0(ctx, ram);
        // If the state at offset 164 reads 4 after the call, the result is adjusted before the
        // store. F12 = (result + first constant) * second constant goes to sub_0035D708, and that
        // call's F0 result is multiplied by a third constant.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 164))));
        ctx->SetS32(2, 4);
        bool notTurning = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetFpuBits(1, ctx->GetFpuBits(0));
        if (!notTurning)
        {
            ctx->SetS32(1, unchecked((int)(uint)(((uint)0x3ec9) << 16)));
            ctx->SetU64(1, ctx->GetU64(1) | 0xfdb);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(1, unchecked((int)(uint)(((uint)0x3fa2) << 16)));
            ctx->SetU64(1, ctx->GetU64(1) | 0xf983);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            ctx->SetU64(31, 1122000);
            ctx->F[12] = Ps2Float.Mul(ctx->F[1], ctx->F[12]);
            sub_0035D708(ctx, ram);
            ctx->SetS32(1, unchecked((int)(uint)(((uint)0x3f49) << 16)));
            ctx->SetU64(1, ctx->GetU64(1) | 0xfdb);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        }
        storeAngle:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 352, ctx->GetFpuBits(1));
        loadTarget:
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8))));
        checkTarget:
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0))));
        }
        else
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 76))));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0))));
            }
            else
            {
                ctx->SetU64(31, 1122056);
                ctx->SetS32(5, 1024);
                sub_003ED7E8(ctx, ram);
                bool notVisible = ctx->GetU64(2) == ctx->GetU64(0);
                // A nonzero result triggers sub_003F2828 with the same two arguments, plus F12 =
                // 0, F13 read from guest address 0x4A0000 + 30920 = 0x4A78C8, and a constant in
                // F14.
                ctx->SetS32(2, unchecked((int)(uint)(((uint)0x4a) << 16)));
                if (!notVisible)
                {
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8))));
                    ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30920));
                    ctx->SetFpuBits(12, ctx->GetU32(0));
                    ctx->SetS32(1, unchecked((int)(uint)(((uint)0x3c23) << 16)));
                    ctx->SetU64(1, ctx->GetU64(1) | 0xd70a);
                    ctx->SetFpuBits(14, ctx->GetU32(1));
                    ctx->SetU64(31, 1122096);
                    ctx->SetS32(5, 1024);
                    sub_003F2828(ctx, ram);
                }
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0))));
            }
        }
        // Each branch above rereads the flag word into register 2, so this bit 0x02 test sees the
        // current value.
        ctx->SetU64(2, ctx->GetU64(2) & 2);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 68))));
        }
        else
        {
            // sp+0 to sp+11 are zeroed, then copied as 12 bytes to offsets 40 through 51 of the
            // main object, after which flag bit 0x08 is set.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0));
            // LoadDoubleLeft at +7 and LoadDoubleRight at +0 together read the 8 bytes at sp+0..7
            // into register 2. The store pair at +47 and +40 writes them to offsets 40..47, so
            // offset 40 need not be 8-byte aligned.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 47);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 40);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(3));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0))));
            ctx->SetU64(2, ctx->GetU64(2) | 8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(2));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 68))));
        }
        // Offset 68 of the main object is read as a pointer, and bit 0x40 of the word at its
        // offset 228 is tested. If that bit is clear, bit 0x800 decides instead. With both bits
        // clear, control goes straight to the second test with the offset 36 object in register 5.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 228))));
        ctx->SetU64(3, ctx->GetU64(2) & 0x40);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0))));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(2) & 0x800);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 36))));
                goto checkHeld;
            }
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0))));
        }
        // The first handler call runs only when flag bits 0x80 and 0x800 are both clear and offset
        // 36 is nonzero. A zero at offset 36 jumps directly to the field clearing, with the flags
        // in register 4.
        ctx->SetU64(2, ctx->GetU64(2) & 0x880);
        bool skipRelease = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 36))));
        if (!skipRelease)
        {
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0))));
                goto clearFlags;
            }
            // Both handler calls on the offset 36 object use the same table slot, found through
            // its offset 80. The slot holds a signed 16-bit adjustment at +16, added to the object
            // address, and the handler address at +20.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 80))));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20))));
            uint releaseHandler = ctx->GetU32(2);
            ctx->SetU64(31, 1122236);
            ctx->SetS32(4, unchecked((int)((uint)ctx->GetS32(5) + (uint)ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(releaseHandler, ctx, ram);
            // A nonzero handler result goes in register 4, with the word from offset 68 in
            // register 5, to sub_001DD958. Either way offset 36 is reloaded before the next test
            // reads it.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 36))));
            }
            else
            {
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 68))));
                ctx->SetU64(31, 1122256);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_001DD958(ctx, ram);
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 36))));
            }
        }
        checkHeld:
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0))));
        }
        else
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0))));
            ctx->SetU64(2, ctx->GetU64(2) & 0x8a0);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0))));
            }
            else
            {
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 80))));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20))));
                uint heldHandler = ctx->GetU32(2);
                ctx->SetU64(31, 1122304);
                ctx->SetS32(4, unchecked((int)((uint)ctx->GetS32(5) + (uint)ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(heldHandler, ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0))));
                }
                else
                {
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 68))));
                    ctx->SetU64(31, 1122324);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_001DD988(ctx, ram);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0))));
                }
            }
        }
        clearFlags:
        ctx->SetS32(2, unchecked((int)(uint)(((uint)0xffff) << 16)));
        ctx->SetU64(2, ctx->GetU64(2) | 0xffdf);
        ctx->SetS32(3, unchecked((int)(uint)(((uint)0xffff) << 16)));
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
        ctx->SetU64(3, ctx->GetU64(3) | 0xff7f);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
        ctx->SetS32(2, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32, ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 47);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 40);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(3));
        // If the word at offset 68 is nonzero, the slot at +208 and +212 of the table at its
        // offset 80 is called. The call receives the adjusted address and 0 in register 5, and the
        // result, kept in register 3, points to a record.
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 68))));
        bool noOwner = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!noOwner)
        {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 80))));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 208)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 212))));
            uint ownerHandler = ctx->GetU32(2);
            ctx->SetU64(31, 1122440);
            ctx->SetS32(4, unchecked((int)((uint)ctx->GetS32(6) + (uint)ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(ownerHandler, ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 16))));
            bool noEntry = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 16 is restored before each branch that jumps to the final restore, because
            // that restore reloads only register 17 and the return address.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            if (noEntry) { goto restore; }
            // With the record's word at +16 nonzero, the word at +24 is tested for 903 <= value <
            // 911, as signed integers. For example, 905 is in range, while 902 and 911 are not. In
            // range, or out of range with bit 0x80 of the word at +72 set, that word has 0x28 ORed
            // in.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 24))));
            ctx->SetU64(2, ctx->GetS64(4) < 903 ? 1 : 0u);
            bool belowRange = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!belowRange)
            {
                ctx->SetU64(5, ctx->GetS64(4) < 911 ? 1 : 0u);
            }
            bool inRange = ctx->GetU64(5) != ctx->GetU64(0);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 72))));
            if (!inRange)
            {
                ctx->SetS32(2, (int)ctx->GetS32(4) >> 7);
                ctx->SetU64(2, ctx->GetU64(2) & 1);
                bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                if (flagClear) { goto restore; }
            }
            ctx->SetU64(2, ctx->GetU64(4) | 0x28);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 72, ctx->GetU32(2));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        restore:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, unchecked((int)((uint)ctx->GetS32(29) + unchecked((uint)(64)))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}

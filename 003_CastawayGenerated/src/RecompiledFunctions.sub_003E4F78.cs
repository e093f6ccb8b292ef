/*
 * Processes a run of slots in a block-paged store belonging to the object passed in register 4,
 * for at most the count passed in register 5. For each slot it writes three per-slot floats, two
 * floats in a 32-byte slot record and a packed 16-bit value, and it leaves the number of slots
 * processed in register 2. The start slot comes from two 16-bit fields of the object, wrapped
 * against a signed limit, and the count is clamped so that field 412 plus the count does not
 * exceed that limit. Each iteration picks its formulas by testing flag words of a second
 * structure, reached through the object's pointer at offset 400, and may draw values from a shared
 * table whose cursor lives in global memory. Two helper routines are called per slot, with four
 * vector registers spilled around each call. The object's counters then advance, and the saved
 * registers are restored before control returns through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_003E4F78(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns at once, before the frame is built, so
        // none of the saves, restores or stack adjustments below happen on that path.
        if (RuntimeDispatcher.CheckEntry(0x003E4F78u, ctx, ram)) return;
        // Reserves a 336-byte frame. Offsets 0 to 56 hold scratch floats and pointers, 64 to 127
        // spill vector registers around helper calls, and 128 to 335 keep the registers restored
        // at L15. The same 336 is added back just before OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + -336);
        // Copies the requested count out of register 5 before register 5 is reused. Register 0
        // reads as zero, as on MIPS, so adding it is a plain move. Register 13 stays the loop
        // bound from here on.
        ctx->SetU64(13, ctx->GetU64(5) + ctx->GetU64(0));
        // Each save comes before its register is first overwritten: vector registers 17 and 22 and
        // F25 are stored just ahead of being reassigned. L15 reads the same offsets back, so the
        // save list and the restore list must match.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(22));
        // Register 17 keeps the object pointer from register 4 for the rest of the method. Every
        // object field used below (offsets 144, 208, 336, 356, 366, 400, 404, 412, 414, 416) is
        // read relative to it.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 328u, ctx->GetFpuBits(25));
        // Register 22 keeps the pointer passed in register 6. Its floats at offsets 0, 4 and 8
        // later scale the three components that are packed into each slot's 16-bit value.
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(16));
        // F25 starts as the float argument in F12 and is the value stored into the first per-slot
        // float array. It is replaced below when bit 2 of the second structure's offset-76 word is
        // set.
        ctx->SetFpuBits(25, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetFpuBits(24));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 312u, ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 296u, ctx->GetFpuBits(21));
        // A count of zero or less jumps straight to L15 with register 2 set to 0. That path skips
        // the object-counter updates and only restores the saved registers.
        bool cond0 = ctx->GetS64(13) > 0;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetFpuBits(20));
        if (!cond0)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            goto L15;
        }
        // Register 7 briefly holds the second structure, whose flag words at offsets 72 and 76
        // steer every branch below. Inside the loop this pointer is read again from offset 400
        // after each helper call instead of being kept in a register.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 400u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76u));
        ctx->SetU64(2, ctx->GetU64(2) & 4u);
        bool cond1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 412u));
        // With that bit set, F25 takes the all-zero bit pattern of register 0, which is 0.0f, so
        // every slot's entry in the first float array becomes zero.
        if (!cond1) ctx->SetFpuBits(25, ctx->GetU32(0));
        // The count is converted to float before the clamp below. The step in F23 therefore
        // divides by the requested count even when fewer slots run. For example, with 15 requested
        // and 10 allowed, the tenth slot sees a progress of 9/15 of the numerator, not 9/10.
        ctx->SetFpuBits(0, ctx->GetU32(13));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        // Sets the bit with value 16 in the object's word at offset 336. The store happens a few
        // steps later, after the other loads, and it happens once per call whenever the count is
        // positive.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 336u));
        // Register 25 holds the top bit, 32768, which is ORed into every packed 16-bit value. It
        // is cleared when the signed byte at offset 180 of the second structure is anything but 1,
        // because XOR with 1 gives zero only for 1.
        ctx->SetU64(25, ctx->GetU64(0) | 32768u);
        ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 414u));
        // The next steps find the start slot and clamp the count. Register 18 becomes field 414
        // plus field 412, reduced once by the signed limit at offset 366 if it reaches that limit.
        // If field 412 plus the count exceeds the limit, the count becomes limit minus field 412.
        // Example: limit 100, field 414 = 20, field 412 = 90 and count 15 give 110, wrapped to
        // slot 10; since 105 > 100, only 10 slots are processed.
        ctx->SetS32(5, ctx->GetS32(4) + ctx->GetS32(13));
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 366u));
        ctx->SetU64(3, ctx->GetU64(3) | 16u);
        ctx->SetS32(8, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + 180u));
        ctx->SetS32(18, ctx->GetS32(6) + ctx->GetS32(4));
        ctx->SetS32(4, ctx->GetS32(2) - ctx->GetS32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 336u, ctx->GetU32(3));
        ctx->SetU64(5, (ulong)(ctx->GetS64(2) < ctx->GetS64(5) ? 1 : 0));
        ctx->SetU64(6, (ulong)(ctx->GetS64(18) < ctx->GetS64(2) ? 1 : 0));
        // The bit pattern placed in F1 is the numerator of the step F23. The same bits go to F24
        // inside the loop branch, where F24 serves as the fourth vector element and as the
        // reference value in several formulas.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetU64(8, ctx->GetU64(8) ^ 1u);
        ctx->SetS32(2, ctx->GetS32(18) - ctx->GetS32(2));
        // Stores the address of the object's offset-144 field into a fixed global word. The large
        // unsigned offset wraps the 32-bit sum to an address below the constant base in register
        // 7.
        ctx->SetS32(7, 5767168);
        ctx->SetS32(3, ctx->GetS32(17) + 144);
        ctx->F[23] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
        if (ctx->GetU64(6) == 0) ctx->SetU64(18, ctx->GetU64(2));
        if (ctx->GetU64(5) != 0) ctx->SetU64(13, ctx->GetU64(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294948096u, ctx->GetU32(3));
        if (ctx->GetU64(8) != 0) ctx->SetU64(25, ctx->GetU64(0));
        // Register 30 starts with a fixed packed value, which L13 stores for slots where no
        // packing flag is set. Once a packing branch runs, register 30 keeps that slot's packing,
        // and later L13 slots reuse it.
        ctx->SetS32(30, 16912);
        // F21 is the running progress. It starts at zero and grows by F23 per slot at L14, so with
        // count 4 it takes 0, 1/4, 2/4 and 3/4 of the F1 numerator. Register 21 counts processed
        // slots and becomes the return value.
        ctx->SetFpuBits(21, ctx->GetU32(0));
        // If the clamp left no slots, the loop is skipped, register 21 stays 0, and the counter
        // updates after the loop add nothing.
        bool cond2 = ctx->GetS64(13) <= 0;
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond2)
        {
            ctx->SetS32(2, 5767168);
            // Lays out scratch pointers. Stack 48 and 52 point at the four-float buffers at stack
            // 16 and stack 32 that the interpolation branch fills, and stack 56 holds the address
            // of the object's four-float vector at offset 208.
            ctx->SetS32(4, ctx->GetS32(29) + 32);
            // Register 15 is the base of the value table, and registers 14 and 23 are bases for
            // the global words holding the table size and the cursor. All three stay fixed for the
            // whole loop and are used with wrapping offsets.
            ctx->SetS32(15, ctx->GetS32(2) + -19712);
            ctx->SetS32(6, ctx->GetS32(17) + 208);
            ctx->SetS32(2, ctx->GetS32(29) + 16);
            ctx->SetS32(1, 1098907648);
            // F22 holds a scale applied to each component just before its float-to-int conversion.
            // F24 copies the F1 numerator, so vectors normalized below get length F24.
            ctx->SetFpuBits(22, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(2));
            ctx->SetFpuBits(24, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(4));
            ctx->SetS32(23, 4849664);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(6));
            ctx->SetS32(14, 5242880);
            bool loop;
            do
            {
                // Divides the signed slot index by 16, rounding toward zero: 15 is added only when
                // the index is negative, before the arithmetic shift. Register 19 first names the
                // 16-slot block and later the position inside it.
                ctx->SetS32(2, -1);
                ctx->SetS32(3, ctx->GetS32(18) + 15);
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(18) ? 1 : 0));
                // The object's pointer at offset 416 addresses an array of 4-byte block pointers,
                // one per 16 slots. Register 20 becomes this slot's block, loaded from array +
                // block*4.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 416u));
                if (ctx->GetU64(2) != 0) ctx->SetU64(3, ctx->GetU64(18));
                ctx->SetS32(19, ctx->GetS32(3) >> 4);
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(3, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // Register 19 becomes slot minus block*16, the position 0 to 15, which drives
                // every per-slot address. Floats sit at block+12, +76 and +140 (4 bytes each), the
                // 16-bit value at block+724 (2 bytes each) and the record at block+208 (32 bytes
                // each). For slot 37, position 5 maps to block+32, +96, +160, +734 and a record at
                // block+368.
                ctx->SetS32(19, ctx->GetS32(18) - ctx->GetS32(2));
                ctx->SetS32(2, (int)ctx->GetU32(19) << 2);
                ctx->SetS32(4, (int)ctx->GetU32(19) << 5);
                ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
                ctx->SetS32(4, ctx->GetS32(4) + 208);
                // Writes F25, either the F12 argument or zero, into the first float array for this
                // slot.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(25));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 400u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 72u));
                ctx->SetU64(2, ctx->GetU64(2) & 4096u);
                bool cond3 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(20) + ctx->GetS32(4));
                // When bit 12 (4096) of the offset-72 flags is set, a slot is skipped if its
                // record float at offset 12 differs from the constant placed in F0. Before
                // jumping, the code prepares F9, register 12 and register 11, because L14 copies
                // those three into the progress, slot and count registers; every path into L14
                // prepares them the same way.
                if (!cond3)
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    ctx->F[9] = Ps2Float.Add(ctx->F[21], ctx->F[23]);
                    ctx->SetS32(1, 1149239296);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetS32(12, ctx->GetS32(18) + 1);
                    // CompareEq sets the coprocessor condition, and only an unequal result skips
                    // the slot. An equal value falls through to the full update.
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                    bool cond4 = !ctx->Cop1Condition;
                    ctx->SetS32(11, ctx->GetS32(21) + 1);
                    if (cond4) goto L14;
                }
                // Sets up the first helper call: register 4 is the object, register 5 the slot
                // record, F12 the current progress, F13 the step and F14 the F25 value.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // Registers 13, 14, 15 and 25 hold the loop bound, the table bases and the top-bit
                // flag. They are spilled here and reloaded right after the call so that their
                // values survive it.
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(13));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(14));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(15));
                ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(25));
                ctx->SetFpuBits(13, ctx->GetFpuBits(23));
                // Register 31 receives a return address for this call, as a MIPS jal would set it.
                // The method's own return address was saved in the frame at entry and comes back
                // at L15.
                ctx->SetU64(31, 4084044u);
                ctx->SetFpuBits(14, ctx->GetFpuBits(25));
                sub_003E62A0(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 400u));
                ctx->SetS32(3, 536870912);
                ctx->SetVec(13, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 72u));
                ctx->SetVec(14, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
                // Bit 29 (536870912) of the offset-72 flags enables an extra step. If bit 1 of the
                // offset-76 word is also set, nothing changes and register 5 just gets the second
                // structure for L0. Otherwise the record's first word is altered.
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                ctx->SetVec(15, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                bool cond5 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetVec(25, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
                if (!cond5)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
                    ctx->SetU64(2, ctx->GetU64(2) & 2u);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 400u));
                        goto L0;
                    }
                    // Draws the next table entry. The size word minus one forms a mask, the global
                    // cursor ANDed with the mask picks the entry, and that index plus one is
                    // stored back as the new cursor. Example: size 256 and cursor 300 give index
                    // 44, entry address base+176 and new cursor 45. Every table draw below follows
                    // the same sequence.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 4294965636u));
                    // The two constants combine into a mask with only the low 12 bits clear. The
                    // record's first word therefore keeps its upper 20 bits and takes the low 12
                    // bits of the table entry.
                    ctx->SetS32(5, -65536);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294966808u));
                    ctx->SetU64(5, ctx->GetU64(5) | 61440u);
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    ctx->SetS32(4, ctx->GetS32(2) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4294966808u, ctx->GetU32(4));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(15));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetU64(4, ctx->GetU64(4) & 4095u);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                    ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                }
                // L0 expects register 5 to hold the second structure, and both paths into it load
                // that pointer from offset 400.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 400u));
            L0:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 72u));
                // Bit 14 (16384) of the offset-72 flags selects the direction-based branch.
                // Otherwise bit 0, kept in register 2, chooses how the record's offset-12 float is
                // set.
                ctx->SetU64(2, ctx->GetU64(3) & 16384u);
                bool cond6 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(3) & 1u);
                if (!cond6)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 76u));
                    ctx->SetS32(3, 1073741824);
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    // Bit 30 of the offset-76 word picks the source vector: set, the floats at
                    // record offsets 16 to 24; clear, those at offset 16 of the structure that
                    // object field 404 points to. The masked value is either 0 or that bit, which
                    // is positive, so the signed test acts as a bit test. Register 4 starts at 0,
                    // meaning no vector.
                    bool cond7 = ctx->GetS64(2) <= 0;
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!cond7)
                    {
                        ctx->SetS32(2, ctx->GetS32(16) + 16);
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                        // The length is the square root of the sum of squares. Only a length above
                        // the threshold built in register 1 from two immediates gets normalized;
                        // otherwise the branch to L2 leaves register 4 at 0.
                        ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
                        ctx->SetS32(1, 1008926720);
                        ctx->SetU64(1, ctx->GetU64(1) | 55050u);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
                        if (!ctx->Cop1Condition) goto L2;
                        // Scales each component by F24 divided by the length, giving a vector of
                        // length F24 in stack 0 to 8, and sets register 4 to 1 to mark it valid.
                        // Example: (3, 4, 0) has length 5, so each component is multiplied by
                        // F24/5.
                        ctx->F[2] = Ps2Float.Div(ctx->F[24], ctx->F[2]);
                        ctx->SetS32(4, 1);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                        goto L1;
                    }
                    // Same length test and scaling as the record branch, applied to the vector at
                    // offset 16 of the field-404 structure. The two copies differ only in the base
                    // register.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 404u));
                    ctx->SetS32(2, ctx->GetS32(3) + 16);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                    ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
                    ctx->SetS32(1, 1008926720);
                    ctx->SetU64(1, ctx->GetU64(1) | 55050u);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
                    if (!ctx->Cop1Condition) goto L2;
                    ctx->F[2] = Ps2Float.Div(ctx->F[24], ctx->F[2]);
                    ctx->SetS32(4, 1);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
                // Both normalizing paths finish the third component here.
                L1:
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
                L2:
                    bool cond8 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, 4849664);
                    if (!cond8)
                    {
                        // Register 4 is reused here to hold the loaded pointer, whose rows are
                        // read below.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966844u));
                        bool cond9 = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(4) + 160);
                        if (cond9) goto L7;
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 160u));
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        ctx->SetS32(3, ctx->GetS32(4) + 192);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 192u));
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                        // F20 and F13 become dot products of the vector with two three-float rows
                        // of that structure, at offsets 160 and 192. For the vector (1, 0, 0) they
                        // reduce to the first float of each row. F20 is kept because a branch
                        // below multiplies by it.
                        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[5]);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[6]);
                        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(13));
                        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[4]);
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(14));
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(15));
                        ctx->F[13] = Ps2Float.Mul(ctx->F[13], ctx->F[5]);
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(25));
                        ctx->F[20] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                        ctx->F[13] = Ps2Float.Add(ctx->F[2], ctx->F[13]);
                        ctx->SetU64(31, 4084580u);
                        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                        // Calls the second helper with F12 = F20 and F13, with the same four
                        // vector registers spilled. F0 after the call is negated and stored as the
                        // record's offset-12 float.
                        sub_0035DAE0(ctx, ram);
                        ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 400u));
                        ctx->SetVec(13, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 72u));
                        ctx->SetVec(14, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
                        ctx->SetU64(2, ctx->GetU64(2) & 2u);
                        ctx->SetVec(15, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                        bool cond10 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetVec(25, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
                        // Record offset 28 gets the negated float at offset 4 of the second
                        // structure. It is also multiplied by F20, but only when bit 1 of the
                        // offset-72 flags is clear.
                        if (!cond10)
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                            ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                            goto L3;
                        }
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                        ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                    // The float at offset 104 of the second structure is then added to the
                    // record's offset-12 value, after the helper result was stored there.
                    L3:
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetFpuBits(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 400u));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 104u));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(0));
                        goto L7;
                    }
                    // Without a valid vector, F0 holds zero bits, so record offset 12 becomes zero
                    // here and record offset 28 becomes zero through L6.
                    ctx->SetFpuBits(0, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(0));
                    goto L6;
                }
                // If bit 0 is clear, record offset 12 simply copies the float at offset 104 of the
                // second structure. If it is set, a table draw shapes the value, and bit 26
                // (67108864) picks between two formulas.
                bool cond11 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 67108864);
                if (!cond11)
                {
                    ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                    bool cond12 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 4294965636u));
                    if (!cond12)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294966808u));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                        ctx->SetS32(4, (int)ctx->GetU32(3) << 2);
                        ctx->SetS32(3, ctx->GetS32(3) + 1);
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(15));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4294966808u, ctx->GetU32(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        // Shifting left and then right by 9 keeps the entry's low 23 bits, the
                        // mantissa field of an IEEE single. The constant's bits are ORed above
                        // them, and the same constant is then subtracted as a float, leaving a
                        // value t that depends only on those 23 bits. Every later draw derives t
                        // this way.
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 9);
                        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 9));
                        ctx->SetS32(8, 1065353216);
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(8));
                        ctx->SetFpuBits(3, ctx->GetU32(2));
                        ctx->SetFpuBits(4, ctx->GetU32(8));
                        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[4]);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 124u));
                        // With bit 26 set, offset 12 = base + (c - t) * (m + m). Here base is the
                        // float at offset 104, m the float at offset 124 of the second structure,
                        // and c the constant loaded into F0.
                        ctx->SetS32(1, 1056964608);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 104u));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(2));
                        goto L5;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294966808u));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                    ctx->SetS32(4, (int)ctx->GetU32(3) << 2);
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(15));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4294966808u, ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 9);
                    ctx->SetS32(2, (int)(ctx->GetU32(2) >> 9));
                    ctx->SetS32(8, 1065353216);
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(8));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->SetFpuBits(4, ctx->GetU32(8));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
                    // With bit 26 clear, offset 12 = t times the constant built in register 1 from
                    // two immediates, with no base added.
                    ctx->SetS32(1, 1086914560);
                    ctx->SetU64(1, ctx->GetU64(1) | 4059u);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    goto L4;
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 104u));
            L4:
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(0));
            L5:
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 400u));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 72u));
                ctx->SetU64(2, ctx->GetU64(7) & 2u);
                bool cond13 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 4294965636u));
                if (!cond13)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294966808u));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    ctx->SetS32(5, (int)ctx->GetU32(4) << 2);
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(15));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4294966808u, ctx->GetU32(4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 9);
                    ctx->SetS32(3, (int)(ctx->GetU32(3) >> 9));
                    ctx->SetS32(8, 1065353216);
                    ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(8));
                    ctx->SetFpuBits(1, ctx->GetU32(3));
                    ctx->SetFpuBits(4, ctx->GetU32(8));
                    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
                    ctx->SetS32(2, 4194304);
                    ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                    // With bit 22 (4194304) also set, that float is multiplied by t directly.
                    // Otherwise it is multiplied by F24 - 2t, where t is doubled and then
                    // subtracted from F24.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                    }
                    else
                    {
                        ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
                        ctx->F[1] = Ps2Float.Sub(ctx->F[24], ctx->F[0]);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                    }
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    goto L6;
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
            L6:
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetFpuBits(0));
            L7:
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 400u));
                ctx->SetS32(2, 131072);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 72u));
                ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                bool cond14 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                if (!cond14)
                {
                    // When bit 17 (131072) is set, the value moves toward the float at offset 116
                    // of the field-404 structure in proportion to F21. Example: base 2, target 6
                    // and F21 at 0.25 give 2 + 4 * 0.25 = 3.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 404u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116u));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                    goto L8;
                }
                // Otherwise bit 2 (value 4) adds t times the float at offset 12 of the second
                // structure. With neither bit set, the base goes to L9 unchanged.
                ctx->SetU64(2, ctx->GetU64(3) & 4u);
                bool cond15 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 4294965636u));
                if (cond15) goto L9;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294966808u));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetS32(4, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(15));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4294966808u, ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 9);
                ctx->SetS32(2, (int)(ctx->GetU32(2) >> 9));
                ctx->SetS32(8, 1065353216);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(8));
                ctx->SetFpuBits(1, ctx->GetU32(2));
                ctx->SetFpuBits(4, ctx->GetU32(8));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            L8:
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            L9:
                ctx->SetS32(6, (int)ctx->GetU32(19) << 2);
                ctx->SetS32(3, 2097152);
                ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 76u, ctx->GetFpuBits(2));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 400u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 72u));
                // Bit 21 (2097152) controls the third array. Set, the array gets the float at
                // offset 44 of the field-404 structure plus (F24 - 2t) times the float at offset
                // 100 of the second structure; clear, it gets that offset-44 float unchanged.
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                bool cond16 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 4294965636u));
                if (!cond16)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294966808u));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 404u));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                    ctx->SetS32(4, (int)ctx->GetU32(3) << 2);
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(15));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4294966808u, ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 9);
                    ctx->SetS32(2, (int)(ctx->GetU32(2) >> 9));
                    ctx->SetS32(8, 1065353216);
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(8));
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->SetFpuBits(4, ctx->GetU32(8));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 100u));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 44u));
                    ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(6));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[24], ctx->F[0]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 140u, ctx->GetFpuBits(2));
                    goto L10;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 404u));
                ctx->SetS32(3, ctx->GetS32(20) + ctx->GetS32(6));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 140u, ctx->GetFpuBits(0));
            L10:
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 400u));
                ctx->SetS32(2, 131072);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 72u));
                ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));
                bool cond17 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(8) + 128);
                if (!cond17)
                {
                    // With bit 17 set, two four-float sources are built: stack 16 to 28 from
                    // offsets 128 to 136 of the second structure plus F24, and stack 32 to 44 from
                    // offsets 144 to 152 plus F24. The pointers stored at stack 48 and 52 become
                    // the walking source pointers.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 128u));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                    ctx->SetS32(3, ctx->GetS32(8) + 144);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
                    ctx->F[9] = Ps2Float.Add(ctx->F[21], ctx->F[23]);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                    ctx->SetS32(4, (int)ctx->GetU32(19) << 1);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    ctx->SetS32(5, ctx->GetS32(20) + 724);
                    ctx->SetS32(12, ctx->GetS32(18) + 1);
                    ctx->SetS32(11, ctx->GetS32(21) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
                    ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
                    // Register 10 counts down from 3, and the loop continues while it stays
                    // non-negative, so exactly four elements are processed. Each output at stack 0
                    // to 12 is a + (b - a) * F21; for example, a = 10, b = 20 and F21 = 0.5 give
                    // 15.
                    ctx->SetS32(10, 3);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(24));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 144u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(24));
                    bool cond18;
                    do
                    {
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        ctx->SetS32(10, ctx->GetS32(10) + -1);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                        ctx->SetS32(6, ctx->GetS32(6) + 4);
                        ctx->SetS32(7, ctx->GetS32(7) + 4);
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetFpuBits(1));
                        cond18 = ctx->GetS64(10) >= 0;
                        ctx->SetS32(9, ctx->GetS32(9) + 4);
                    } while (cond18);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
                    // Completes this slot's 16-bit entry address, block + 724 + position*2.
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(4));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[22]);
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                    ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[22]);
                    // The first three components are multiplied by the register-22 factors and by
                    // F22, then truncated to integers by CvtWS; the fourth is scaled only by F22.
                    // The packing is c0 | c1 << 5 | c2 << 10, ORed with register 25. For
                    // components 3, 2 and 1 that gives 3 + 64 + 1024 = 1091, or 33859 with the top
                    // bit.
                    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[2]));
                    ctx->SetS32(3, (int)ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(2));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[22]);
                    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[3]));
                    ctx->SetS32(2, (int)ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(3));
                    ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[22]);
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 5);
                    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                    ctx->SetS32(4, (int)ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 10);
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(4));
                    ctx->SetU64(30, ctx->GetU64(2) | ctx->GetU64(4));
                    ctx->SetU64(2, ctx->GetU64(25) | ctx->GetU64(30));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                    goto L14;
                }
                ctx->SetS32(2, 8388608);
                ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));
                bool cond19 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(8) + 144);
                if (!cond19)
                {
                    // With bit 23 set, each component is a + b * s. Here a comes from offsets 128
                    // to 136 and b from offsets 144 to 152 of the second structure, and s from the
                    // object's vector at offset 208. The result is scaled by the register-22
                    // factors and F22, converted, and packed at L12. The fourth vector element
                    // only reaches stack 12.
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 144u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 208u));
                    ctx->SetS32(3, ctx->GetS32(8) + 128);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(4));
                    ctx->SetS32(5, (int)ctx->GetU32(19) << 1);
                    ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                    ctx->SetS32(5, ctx->GetS32(20) + ctx->GetS32(5));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    ctx->F[9] = Ps2Float.Add(ctx->F[21], ctx->F[23]);
                    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
                    ctx->SetS32(12, ctx->GetS32(18) + 1);
                    ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
                    ctx->SetS32(11, ctx->GetS32(21) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(2));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(24));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(5));
                    ctx->F[3] = Ps2Float.Mul(ctx->F[5], ctx->F[22]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetFpuBits(5));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 128u));
                    ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(4));
                    ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                    ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[22]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(2));
                    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[4]));
                    ctx->SetS32(4, (int)ctx->GetFpuBits(0));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[7]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(3));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(4));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[22]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[8]);
                    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[2]));
                    ctx->SetS32(3, (int)ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(2));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[22]);
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 5);
                    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                    ctx->SetS32(2, (int)ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
                    goto L12;
                }
                // If neither bit 24 nor bit 27 is set, the code skips to L13, which stores
                // register 30 for this slot.
                ctx->SetS32(2, 150994944);
                ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));
                bool cond20 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 4294965636u));
                if (cond20) goto L13;
                // One table draw supplies the components. The raw entry stays in register 4 so
                // that further values can be derived from it.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294966808u));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetS32(4, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(15));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4294966808u, ctx->GetU32(3));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(4, (int)ctx->GetU32(4) << 9);
                ctx->SetS32(4, (int)(ctx->GetU32(4) >> 9));
                ctx->SetS32(8, 1065353216);
                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(8));
                ctx->SetFpuBits(1, ctx->GetU32(4));
                ctx->SetFpuBits(4, ctx->GetU32(8));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
                ctx->SetS32(2, 134217728);
                ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));
                bool cond21 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetFpuBits(0, ctx->GetFpuBits(1));
                // With bit 27 set, the same t fills all three components.
                if (!cond21)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
                    goto L11;
                }
                // With bit 27 clear, the raw entry is rotated left by 8 before the second 23-bit
                // extraction; for example, 0x12345678 becomes 0x34567812. The next rotation acts
                // on the already masked and ORed word, so the third value's low 8 bits come from
                // the top byte of that word.
                ctx->SetS32(3, (int)(ctx->GetU32(4) >> 24));
                ctx->SetS32(2, (int)ctx->GetU32(4) << 8);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 9);
                ctx->SetS32(2, (int)(ctx->GetU32(2) >> 9));
                ctx->SetS32(8, 1065353216);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(8));
                ctx->SetFpuBits(0, ctx->GetU32(2));
                ctx->SetFpuBits(4, ctx->GetU32(8));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
                ctx->SetS32(3, (int)(ctx->GetU32(2) >> 24));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 8);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 9);
                ctx->SetS32(2, (int)(ctx->GetU32(2) >> 9));
                ctx->SetS32(8, 1065353216);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(8));
                ctx->SetFpuBits(0, ctx->GetU32(2));
                ctx->SetFpuBits(4, ctx->GetU32(8));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
            L11:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 400u));
                ctx->SetS32(5, (int)ctx->GetU32(19) << 1);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(5, ctx->GetS32(20) + ctx->GetS32(5));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 144u));
                ctx->SetS32(2, ctx->GetS32(3) + 144);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetS32(6, ctx->GetS32(3) + 128);
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->F[9] = Ps2Float.Add(ctx->F[21], ctx->F[23]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                ctx->SetS32(12, ctx->GetS32(18) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(2));
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
                ctx->SetS32(11, ctx->GetS32(21) + 1);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(3));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 128u));
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[22]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[2]));
                ctx->SetS32(4, (int)ctx->GetFpuBits(0));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[22]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                ctx->SetS32(3, (int)ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[22]);
                ctx->SetS32(3, (int)ctx->GetU32(3) << 5);
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[3]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(3));
            L12:
                ctx->SetS32(2, (int)ctx->GetU32(2) << 10);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                ctx->SetU64(30, ctx->GetU64(2) | ctx->GetU64(4));
                ctx->SetU64(3, ctx->GetU64(25) | ctx->GetU64(30));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 724u, (ushort)ctx->GetU32(3));
                goto L14;
            L13:
                ctx->SetS32(3, (int)ctx->GetU32(19) << 1);
                ctx->SetU64(2, ctx->GetU64(25) | ctx->GetU64(30));
                ctx->SetS32(3, ctx->GetS32(20) + ctx->GetS32(3));
                ctx->F[9] = Ps2Float.Add(ctx->F[21], ctx->F[23]);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 724u, (ushort)ctx->GetU32(2));
                ctx->SetS32(12, ctx->GetS32(18) + 1);
                ctx->SetS32(11, ctx->GetS32(21) + 1);
            L14:
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 366u));
                ctx->SetU64(18, ctx->GetU64(12) + ctx->GetU64(0));
                ctx->SetU64(21, ctx->GetU64(11) + ctx->GetU64(0));
                ctx->SetFpuBits(21, ctx->GetFpuBits(9));
                ctx->SetU64(2, ctx->GetU64(18) ^ ctx->GetU64(2));
                // The loop runs again while the processed count is below the clamped count in
                // register 13.
                ctx->SetU64(3, (ulong)(ctx->GetS64(21) < ctx->GetS64(13) ? 1 : 0));
                loop = !(ctx->GetU64(3) == ctx->GetU64(0));
                if (ctx->GetU64(2) == 0) ctx->SetU64(18, ctx->GetU64(0));
            } while (loop);
        }
        // Register 2 returns the processed count. Both the object's 16-bit field at offset 412 and
        // its word at offset 356 advance by that count, and the 16-bit store keeps only the low 16
        // bits of the sum. A later call therefore computes its start slot after the slots just
        // processed.
        ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 412u));
        ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 356u));
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(21));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(21));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 412u, (ushort)ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 356u, ctx->GetU32(3));
    L15:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetFpuBits(25, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 328u));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 312u));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 296u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetS32(29, ctx->GetS32(29) + 336);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

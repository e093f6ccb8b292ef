/*
 * Builds a three-component float sum in a 160-byte stack frame, stores it into the object whose
 * address is at offset 28 of the second argument, then calls through that object's table. An
 * optional handler at object offset 56 may fill two halfwords at sp+16 and sp+18. When the
 * halfword at sp+18 is zero, the function scans slot pointers in the table at the first argument
 * for the highest float at offset 144 and adds that slot's vector to the sum. When it is nonzero
 * and object field 196 is zero, the function instead adds one 184-byte entry's vector, scaled by a
 * fixed factor. Up to eight records from the null-terminated pointer list in the third argument
 * then each add their vector, weighted by min(value²/distance², cap) relative to the position at
 * the second argument, before the sum is scaled by limit/max(limit, x, y, z).
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>sub_00181950</summary>
    public static void sub_00181950(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports true for this entry address, the whole body is skipped,
        // including frame setup, so nothing is saved or restored on that path.
        if (RuntimeDispatcher.CheckEntry(0x0018_1950u, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + ((int)-160)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)144), ctx->GetVec(16)); // sq $16, 144($29)
        ctx->SetS32(7, (int)((int)ctx->GetS32(29) + ((int)18)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)128), ctx->GetVec(17)); // sq $17, 128($29)
        // Adding $0 is a plain 64-bit copy: $16 keeps the second argument ($5), $17 the first ($4)
        // and $19 the third ($6) across the calls.
        ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(5) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)96), ctx->GetVec(19)); // sq $19, 96($29)
        ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)80), ctx->GetU64(31)); // sd $31, 80($29)
        ctx->SetU64(19, (ulong)((ulong)ctx->GetU64(6) + (ulong)ctx->GetU64(0)));
        // The words at sp+0, sp+4 and sp+8 are zeroed here; they hold the running x, y, z float
        // sum that every later stage adds into, and all-zero bits read as 0.0f.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)8), ctx->GetU32(0)); // sw $0, 8($29)
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)112), ctx->GetVec(18)); // sq $18, 112($29)
        // $18 is the object pointer stored at offset 28 of the second argument; its fields 56, 60,
        // 196, 148..159 and 0 are used below.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)28))); // lw $18, 28($16)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)4), ctx->GetU32(0)); // sw $0, 4($29)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)0), ctx->GetU32(0)); // sw $0, 0($29)
        // Object offset 56 holds an optional handler address; zero means there is no handler.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + (uint)56))); // lw $2, 56($18)
        { bool __cond = ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
        // The test is captured before this assignment because $6 = sp+16 is set on both paths,
        // whether or not the handler runs.
        ctx->SetS32(6, (int)((int)ctx->GetS32(29) + ((int)16)));
        if (!__cond) {
        // The handler is called with $4 = object field 60, $5 = 0, $6 = sp+16 and $7 = sp+18, so
        // it can write the two halfwords the rest of the function reads.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + (uint)60))); // lw $4, 60($18)
        uint __jaddr = (uint)ctx->GetU32(2);
        // $31 is overwritten with a return address inside this function; the caller's value
        // survives only in the sp+80 slot.
        ctx->SetU64(31, (ulong)0x001819a0); // return addr
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        RuntimeDispatcher.CallIndirect(__jaddr, ctx, ram); // jalr $2 (rs=2)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + (uint)196))); // lw $2, 196($18)
        goto L_afterHandler;
        } }
        ctx->SetS32(2, (int)((int)0 + ((int)-1)));
        Ps2Memory.Write16(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)16), (ushort)((uint)ctx->GetU32(2))); // sh $2, 16($29)
        Ps2Memory.Write16(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)18), (ushort)((uint)ctx->GetU32(2))); // sh $2, 18($29)
        // Both paths end with $2 = object field 196, which is tested right after the label.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + (uint)196))); // lw $2, 196($18)
        L_afterHandler: ;
        { bool __taken = ((ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)18))); // lh $2, 18($29)
        // Runs only when field 196 is zero: a nonzero index adds one table entry's scaled vector
        // to the sum, while a zero index jumps to the slot scan.
        if (!__taken) {
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)18))); // lh $4, 18($29)
        bool __zero = ((ulong)ctx->GetU64(4) == (ulong)ctx->GetU64(0));
        ctx->SetZ32(10, (uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)18))); // lhu $10, 18($29)
        if (__zero) goto L_scanSlots;
        // Table entries at $17 are 184 bytes apart, and the mult puts index*184 in $5 (and LO/HI).
        // For index 2 that is 368, so the vector is read at $17+368+24620..24628.
        ctx->SetS32(2, (int)((int)0 + ((int)184)));
        ctx->SetS32(3, (int)4784128);
        { long __prod = (long)(long)ctx->GetS32(4) * (long)(long)ctx->GetS32(2); ctx->LO = (ulong)(int)__prod; ctx->HI = (ulong)(int)((long)__prod >> 32); ctx->SetS32(5, (int)((__prod))); } // mult $5, $4, $2
        // f3 is the float at fixed base $3+8452, the factor applied to each of the entry's three
        // components.
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)8452)));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)4)));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)8)));
        ctx->SetS32(2, (int)((int)ctx->GetS32(5) + ((int)ctx->GetS32(17))));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + ((int)24620)));
        // The entry word at +8 goes to f0 and is added into sp+8, +4 into sp+4, and +0 into sp+0,
        // so each component keeps its position in the sum.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)8)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)4)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)0)));
        { ref float fd = ref ctx->F[0]; float fs = ctx->F[0]; float ft = ctx->F[3]; fd = Ps2Float.Mul(fs, ft); } // mul.s $f0, $f0, $f3
        { ref float fd = ref ctx->F[1]; float fs = ctx->F[1]; float ft = ctx->F[3]; fd = Ps2Float.Mul(fs, ft); } // mul.s $f1, $f1, $f3
        { ref float fd = ref ctx->F[2]; float fs = ctx->F[2]; float ft = ctx->F[3]; fd = Ps2Float.Mul(fs, ft); } // mul.s $f2, $f2, $f3
        { ref float fd = ref ctx->F[4]; float fs = ctx->F[4]; float ft = ctx->F[0]; fd = Ps2Float.Add(fs, ft); } // add.s $f4, $f4, $f0
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)40), ctx->GetFpuBits(0));
        { ref float fd = ref ctx->F[5]; float fs = ctx->F[5]; float ft = ctx->F[1]; fd = Ps2Float.Add(fs, ft); } // add.s $f5, $f5, $f1
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)36), ctx->GetFpuBits(1));
        { ref float fd = ref ctx->F[6]; float fs = ctx->F[6]; float ft = ctx->F[2]; fd = Ps2Float.Add(fs, ft); } // add.s $f6, $f6, $f2
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)32), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)8), ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)4), ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)0), ctx->GetFpuBits(6));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)18))); // lh $2, 18($29)
        } }
        ctx->SetS32(12, (int)4784128);
        ctx->SetZ32(10, (uint)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)18))); // lhu $10, 18($29)
        ctx->SetS32(5, (int)((int)ctx->GetS32(29) + ((int)48)));
        ctx->SetS32(11, (int)((int)ctx->GetS32(16) + ((int)12)));
        { bool __cond = ((ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0));
        ctx->SetS32(8, (int)((int)ctx->GetS32(16) + ((int)16)));
        // A nonzero halfword at sp+18 goes straight to the point weighting; only zero falls
        // through into the slot scan.
        if (__cond) goto L_weighting; }
        // Reached only when the halfword at sp+18 is zero, so the sign-extended index and
        // index*184 are both zero, and the slot table starts at $17+24604.
        L_scanSlots: ;
        // Shifting left and then arithmetically right by 16 sign-extends the low halfword of $10;
        // for example, 0xFFFF becomes -1 and 0x0003 stays 3.
        ctx->SetS32(2, (int)((int)ctx->GetU32(10) << 16));
        ctx->SetS32(3, (int)((int)0 + ((int)184)));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) >> 16));
        // f1 starts from a fixed bit pattern, and a slot wins only if its value is strictly
        // greater than the best so far, so slots not above this starting value are never chosen.
        ctx->SetS32(1, (int)((int)0 + ((int)-1054867456)));
        ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
        { long __prod = (long)(long)ctx->GetS32(2) * (long)(long)ctx->GetS32(3); ctx->LO = (ulong)(int)__prod; ctx->HI = (ulong)(int)((long)__prod >> 32); ctx->SetS32(4, (int)((__prod))); } // mult $4, $2, $3
        ctx->SetS32(12, (int)4784128);
        ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        ctx->SetS32(5, (int)((int)ctx->GetS32(29) + ((int)48)));
        ctx->SetS32(11, (int)((int)ctx->GetS32(16) + ((int)12)));
        ctx->SetS32(8, (int)((int)ctx->GetS32(16) + ((int)16)));
        ctx->SetS32(7, (int)((int)ctx->GetS32(4) + ((int)ctx->GetS32(17))));
        ctx->SetS32(7, (int)((int)ctx->GetS32(7) + ((int)24604)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(7) + (uint)160))); // lw $2, 160($7)
        { bool __cond = unchecked((long)ctx->GetS64(2) <= (long)0L);
        // $4 is the best slot index; -1 means none was found, which makes the check after the loop
        // skip the vector add.
        ctx->SetS32(4, (int)((int)0 + ((int)-1)));
        if (!__cond) {
        ctx->SetU64(9, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
        ctx->SetS32(7, (int)((int)ctx->GetS32(7) + ((int)60)));
        bool __loop;
        do {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(7) + (uint)0))); // lw $2, 0($7)
        // A null slot pointer only advances the counter.
        if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0)) {
        ctx->SetS32(3, (int)((int)ctx->GetS32(3) + ((int)1)));
        } else {
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)144)));
        { float fs = ctx->F[1]; float ft = ctx->F[0]; ctx->Cop1Condition = Ps2Float.CompareLt(fs, ft); } // c.lt.s $f1, $f0
        if (!ctx->Cop1Condition) {
        ctx->SetS32(3, (int)((int)ctx->GetS32(3) + ((int)1)));
        } else {
        ctx->SetFpuBits(1, (uint)(ctx->GetFpuBits(0)));
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(3) + (ulong)ctx->GetU64(0)));
        ctx->SetS32(3, (int)((int)ctx->GetS32(3) + ((int)1)));
        }
        }
        // Example: count 3, slots null, 5 and 2, with a starting value below 2. Slot 0 is skipped,
        // slot 1 sets f1 = 5 and $4 = 1, and slot 2 fails 5 < 2, so $4 ends at 1 after three
        // passes.
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(9) ? 1u : 0u));
        __loop = ((ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0));
        ctx->SetS32(7, (int)((int)ctx->GetS32(7) + ((int)32)));
        } while (__loop);
        } }
        { bool __cond = unchecked((long)ctx->GetS64(4) < (long)0L);
        // $10 still holds the halfword from sp+18, so the index is rebuilt here after the loop has
        // reused $2.
        ctx->SetS32(2, (int)((int)ctx->GetU32(10) << 16));
        if (!__cond) {
        ctx->SetS32(3, (int)((int)0 + ((int)184)));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) >> 16));
        // best<<5 is best*32, matching the slot stride. With index 0 and best 1, the winner's
        // floats are read at $17+24684..24692 and added to sp+0..8.
        ctx->SetS32(4, (int)((int)ctx->GetU32(4) << 5));
        { long __prod = (long)(long)ctx->GetS32(2) * (long)(long)ctx->GetS32(3); ctx->LO = (ulong)(int)__prod; ctx->HI = (ulong)(int)((long)__prod >> 32); ctx->SetS32(6, (int)((__prod))); } // mult $6, $2, $3
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)4)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)8)));
        ctx->SetS32(2, (int)((int)ctx->GetS32(6) + ((int)ctx->GetS32(17))));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + ((int)ctx->GetS32(4))));
        ctx->SetS32(2, (int)((int)ctx->GetS32(2) + ((int)24652)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)0)));
        { ref float fd = ref ctx->F[1]; float fs = ctx->F[1]; float ft = ctx->F[0]; fd = Ps2Float.Add(fs, ft); } // add.s $f1, $f1, $f0
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)4)));
        { ref float fd = ref ctx->F[2]; float fs = ctx->F[2]; float ft = ctx->F[0]; fd = Ps2Float.Add(fs, ft); } // add.s $f2, $f2, $f0
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)4), ctx->GetFpuBits(2));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)8)));
        { ref float fd = ref ctx->F[3]; float fs = ctx->F[3]; float ft = ctx->F[0]; fd = Ps2Float.Add(fs, ft); } // add.s $f3, $f3, $f0
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)8), ctx->GetFpuBits(3));
        } }
        // Every path reaches here with the sum at sp+0..8; the reference position at $16+0..8 is
        // copied to sp+32..40.
        L_weighting: ;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)8)));
        // $3 is the first record pointer from the list at $19; a null first entry skips the
        // weighting entirely.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19))); // lw $3, 0($19)
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)32), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)36), ctx->GetFpuBits(1));
        { bool __noPoints = ((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)40), ctx->GetFpuBits(2));
        if (!__noPoints) {
        ctx->SetFpuBits(11, (uint)(ctx->GetU32(0)));
        ctx->SetFpuBits(10, (uint)(ctx->GetFpuBits(0)));
        ctx->SetS32(1, (int)((int)0 + ((int)1065353216)));
        ctx->SetFpuBits(7, (uint)(ctx->GetU32(1)));
        ctx->SetFpuBits(9, (uint)(ctx->GetFpuBits(1)));
        ctx->SetFpuBits(8, (uint)(ctx->GetFpuBits(2)));
        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(19) + (ulong)ctx->GetU64(0)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
        while (true) {
        // Each record has a position at +0..8, a value at +12 that is squared as the numerator,
        // and a vector at +16..24 that gets weighted.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)4))); // lwc1 $f1, 4($3)
        { ref float fd = ref ctx->F[0]; float fs = ctx->F[0]; float ft = ctx->F[10]; fd = Ps2Float.Sub(fs, ft); } // sub.s $f0, $f0, $f10
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)8)));
        { ref float fd = ref ctx->F[1]; float fs = ctx->F[1]; float ft = ctx->F[9]; fd = Ps2Float.Sub(fs, ft); } // sub.s $f1, $f1, $f9
        { ref float fd = ref ctx->F[2]; float fs = ctx->F[2]; float ft = ctx->F[8]; fd = Ps2Float.Sub(fs, ft); } // sub.s $f2, $f2, $f8
        { ref float fd = ref ctx->F[3]; float fs = ctx->F[0]; float ft = ctx->F[0]; fd = Ps2Float.Mul(fs, ft); } // mul.s $f3, $f0, $f0
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)48), ctx->GetFpuBits(0));
        { ref float fd = ref ctx->F[4]; float fs = ctx->F[1]; float ft = ctx->F[1]; fd = Ps2Float.Mul(fs, ft); } // mul.s $f4, $f1, $f1
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)52), ctx->GetFpuBits(1));
        { ref float fd = ref ctx->F[0]; float fs = ctx->F[2]; float ft = ctx->F[2]; fd = Ps2Float.Mul(fs, ft); } // mul.s $f0, $f2, $f2
        { ref float fd = ref ctx->F[3]; float fs = ctx->F[3]; float ft = ctx->F[4]; fd = Ps2Float.Add(fs, ft); } // add.s $f3, $f3, $f4
        { ref float fd = ref ctx->F[3]; float fs = ctx->F[3]; float ft = ctx->F[0]; fd = Ps2Float.Add(fs, ft); } // add.s $f3, $f3, $f0
        { float fs = ctx->F[3]; float ft = ctx->F[11]; ctx->Cop1Condition = Ps2Float.CompareEq(fs, ft); } // c.eq.s $f3, $f11
        { bool __notZero = !ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)56), ctx->GetFpuBits(2));
        if (!__notZero) {
        ctx->SetS32(1, (int)((int)0 + ((int)953221120)));
        ctx->SetU64(1, (ulong)((ulong)(ctx->GetU64(1)) | (ulong)((ulong)ulong.MaxValue & ((ulong)((ulong)((ulong)0 + ((ulong)46871))))))); // ori $1, $1, 46871
        ctx->SetFpuBits(3, (uint)(ctx->GetU32(1)));
        } }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)12)));
        // $2 = record+16, so the reads at $2+4 and $2+8 fetch record+20 and record+24.
        ctx->SetS32(2, (int)((int)ctx->GetS32(3) + ((int)16)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)8)));
        ctx->SetS32(4, (int)((int)ctx->GetS32(4) + ((int)1)));
        { ref float fd = ref ctx->F[0]; float fs = ctx->F[0]; float ft = ctx->F[0]; fd = Ps2Float.Mul(fs, ft); } // mul.s $f0, $f0, $f0
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)16)));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)4)));
        ctx->SetS32(6, (int)((int)ctx->GetS32(6) + ((int)4)));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < 8L ? 1u : 0u));
        { ref float fd = ref ctx->F[0]; float fs = ctx->F[0]; float ft = ctx->F[3]; fd = Ps2Float.Div(fs, ft); } // div.s $f0, $f0, $f3
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)8)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)4))); // lwc1 $f3, 4($29)
        { ref float fd = ref ctx->F[0]; float fs = ctx->F[0]; float ft = ctx->F[7]; fd = Ps2Float.Min(fs, ft); } // min.s $f0, $f0, $f7
        { ref float fd = ref ctx->F[1]; float fs = ctx->F[0]; float ft = ctx->F[1]; fd = Ps2Float.Mul(fs, ft); } // mul.s $f1, $f0, $f1
        { ref float fd = ref ctx->F[4]; float fs = ctx->F[0]; float ft = ctx->F[4]; fd = Ps2Float.Mul(fs, ft); } // mul.s $f4, $f0, $f4
        { ref float fd = ref ctx->F[0]; float fs = ctx->F[0]; float ft = ctx->F[6]; fd = Ps2Float.Mul(fs, ft); } // mul.s $f0, $f0, $f6
        { ref float fd = ref ctx->F[2]; float fs = ctx->F[2]; float ft = ctx->F[1]; fd = Ps2Float.Add(fs, ft); } // add.s $f2, $f2, $f1
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)72), ctx->GetFpuBits(1));
        { ref float fd = ref ctx->F[5]; float fs = ctx->F[5]; float ft = ctx->F[4]; fd = Ps2Float.Add(fs, ft); } // add.s $f5, $f5, $f4
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)64), ctx->GetFpuBits(4));
        { ref float fd = ref ctx->F[3]; float fs = ctx->F[3]; float ft = ctx->F[0]; fd = Ps2Float.Add(fs, ft); } // add.s $f3, $f3, $f0
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)68), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)8), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)0), ctx->GetFpuBits(5));
        { bool __cond = ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)4), ctx->GetFpuBits(3));
        if (__cond) break; }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6))); // lw $3, 0($6)
        if ((ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(0)) break;
        // f0 preloads the next record's x, so the loop top can subtract the reference from it.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
        }
        } }
        // Three compare-and-move steps make f3 = max(limit, x, y, z), where the limit is the float
        // at base+8448.
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(12) + (uint)8448))); // lwc1 $f3, 8448($12)
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29))); // lwc1 $f2, 0($29)
        { float fs = ctx->F[3]; float ft = ctx->F[2]; ctx->Cop1Condition = Ps2Float.CompareLt(fs, ft); } // c.lt.s $f3, $f2
        if (ctx->Cop1Condition) {
        ctx->SetFpuBits(3, (uint)(ctx->GetFpuBits(2))); // mov.s $f3, $f2
        }
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)4))); // lwc1 $f4, 4($29)
        { float fs = ctx->F[3]; float ft = ctx->F[4]; ctx->Cop1Condition = Ps2Float.CompareLt(fs, ft); } // c.lt.s $f3, $f4
        if (ctx->Cop1Condition) {
        ctx->SetFpuBits(3, (uint)(ctx->GetFpuBits(4))); // mov.s $f3, $f4
        }
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)8))); // lwc1 $f1, 8($29)
        { float fs = ctx->F[3]; float ft = ctx->F[1]; ctx->Cop1Condition = Ps2Float.CompareLt(fs, ft); } // c.lt.s $f3, $f1
        if (ctx->Cop1Condition) {
        ctx->SetFpuBits(3, (uint)(ctx->GetFpuBits(1))); // mov.s $f3, $f1
        }
        // The scale is limit / f3, which is 1 when no component exceeds the limit. Example with
        // limit 1 and sum (2, 1, 0.5): f3 = 2, the scale is 0.5, and the result is (1, 0.5, 0.25).
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(12) + (uint)8448))); // lwc1 $f0, 8448($12)
        ctx->SetU64(7, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(11) + (ulong)ctx->GetU64(0)));
        { ref float fd = ref ctx->F[0]; float fs = ctx->F[0]; float ft = ctx->F[3]; fd = Ps2Float.Div(fs, ft); } // div.s $f0, $f0, $f3
        { ref float fd = ref ctx->F[1]; float fs = ctx->F[1]; float ft = ctx->F[0]; fd = Ps2Float.Mul(fs, ft); } // mul.s $f1, $f1, $f0
        { ref float fd = ref ctx->F[2]; float fs = ctx->F[2]; float ft = ctx->F[0]; fd = Ps2Float.Mul(fs, ft); } // mul.s $f2, $f2, $f0
        { ref float fd = ref ctx->F[0]; float fs = ctx->F[4]; float ft = ctx->F[0]; fd = Ps2Float.Mul(fs, ft); } // mul.s $f0, $f4, $f0
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)8), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)0), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)4), ctx->GetFpuBits(0));
        // The left/right pair loads the 8 bytes at sp+0..7 (x and y) into $9 without requiring
        // alignment; z is loaded separately as a word.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (uint)((uint)ctx->GetU32(29) + (uint)7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (uint)ctx->GetU32(29));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)8))); // lw $2, 8($29)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (uint)((uint)ctx->GetU32(18) + (uint)155));
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (uint)((uint)ctx->GetU32(18) + (uint)148));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(18) + (uint)156), ctx->GetU32(2)); // sw $2, 156($18)
        // The word at object+0 points to a table: the signed halfword at +328 is added to the
        // object address to form $4, and the word at +332 is the call target.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18))); // lw $2, 0($18)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)328))); // lh $4, 328($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)332))); // lw $3, 332($2)
        { uint __jaddr = (uint)ctx->GetU32(3);
        // At the call, $4 is the adjusted object address, $5 = sp+48, $6 = $16+12, $7 = $16 and $8
        // = $16+16.
        ctx->SetU64(31, (ulong)0x00181cc8); // return addr
        ctx->SetS32(4, (int)((int)ctx->GetS32(18) + ((int)ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(__jaddr, ctx, ram); } // jalr $3 (rs=3)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)144))); // lq $16, 144($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)128))); // lq $17, 128($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)112))); // lq $18, 112($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)96))); // lq $19, 96($29)
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)80))); // ld $31, 80($29)
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + ((int)160)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Three routines that each work out one float and return it in a record. sub_0039D6A0 turns the
 * unsigned 32-bit result of sub_003A38A0 into a float scaled by a fixed constant, sub_0039D7A0
 * takes the square root of the float sub_003A8808 returns for the last entry of a table, and
 * sub_0039D898 passes that float through sub_0047AA20 instead. All three share the same tail: they
 * pop a node from a linked list whose head word sits at 0x49F620, set bit value 4 in its first
 * word, and append it to a bounded pointer array when that array has room. Only when the list is
 * empty do they build a record through sub_003AD6B8 and sub_003ACB48. The float goes to record
 * offset 12, and the record address comes back in r2. Registers live in CpuContext by MIPS number
 * (r0 reads as zero, r29 is the stack pointer, r31 the return address), and each routine saves
 * r16, r31 and f20 in a 48-byte frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0039D6A0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the routine exits before building its frame, so this
        // routine itself changes no register or memory.
        if (RuntimeDispatcher.CheckEntry(0x39D6A0u, ctx, ram)) return;
        // Frame layout: r16 as a 128-bit value at sp+16, r31 at sp+0 and the raw bits of f20 at
        // sp+32. The epilogue reads the same offsets, so both must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // r31 becomes 0x39D6B4, the guest address just past this call.
        ctx->SetU64(31, 3790516UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(20));
        sub_003A38A0(ctx, ram);
        // The sign is taken from the full 64-bit r2 before anything else changes it. r3 = r2 >> 1
        // is computed on both paths but read only on the negative one.
        bool _ltz_1 = ctx->GetS64(2) < 0L;
        ctx->SetS32(3, (int)(ctx->GetU32(2) >> 1));
        if (!_ltz_1) 
        {
            ctx->SetFpuBits(1, ctx->GetU32(2));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        }
        else
        {
            // With the top bit set, CvtSW alone would give a negative float. So the value is
            // halved with its dropped low bit ORed back in, so it rounds the same way, then
            // converted and doubled. Example: 0x80000001 becomes 0x40000001, converts to about
            // 1.07e9 and doubles to about 2.15e9.
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetFpuBits(1, ctx->GetU32(2));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[1]);
        }
        // The fixed bit pattern in r1 is moved raw into f0 and multiplied in. The product stays in
        // f20 for the rest of the routine.
        ctx->SetS32(1, 796917760);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(7, 4849664);
        // 0x4A0000 plus 0xFFFFF620 wraps to 0x49F620, the list head. r7 keeps 0x4A0000 so the head
        // can be rewritten below.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0xFFFFF620u));
        // r0 always reads zero, so this is an empty-list test.
        bool _eq_1 = (byte)(ctx->GetU64(16) == ctx->GetU64(0) ? 1 : 0) != 0;
        ctx->F[20] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        if (!_eq_1) 
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            ctx->SetS32(3, 4849664);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            // 0x4A0000 + 0xFFFFDF74 wraps to 0x49DF74, which holds a pointer to an array
            // descriptor: limit at +0, count at +4, element base at +8.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFDF74u));
            ctx->SetU64(6, ctx->GetU64(2) | 4UL);
            // Pop: the head takes the node's link word at +12, and the node's first word gets bit
            // value 4.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0xFFFFF620u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
            // r2 = 1 when count < limit, compared as signed values.
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
            // With room, control falls through to store the node at base + count*4 and raise the
            // count. Without room, the else branch clears bit value 4 again with mask -5 (~4) and
            // skips the append.
            if ((byte)(ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0) == 0) 
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            }
            else
            {
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                int _br_19 = 1;
                // The flag store comes before the jump, so a full array still leaves the node's
                // first word rewritten.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(2));
                if (_br_19 != 0) goto L0;
            }
            // Example: with count 2 and base B, the node address goes to B+8 and the count becomes
            // 3.
            ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + (int)ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
            L0:;
            // Offset 12, which held the list link, now takes the bits of f20. The node address is
            // returned in r2.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(20));
            int _br_23 = 1;
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            if (_br_23 != 0) goto L1;
        }
        // Empty list: r4 is loaded from 0x529918 (0x530000 + 0xFFFF9918) and r5 is set to 16
        // before sub_003AD6B8. Its r2 result becomes the record, which is passed to sub_003ACB48
        // with r5 = 6.
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 16);
        ctx->SetU64(31, 3790696UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918u));
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 6);
        ctx->SetU64(31, 3790712UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 5242880);
        // The record gets f20 at +12 and 0x4F8B98 (0x500000 - 29800) at +8, and r2 returns its
        // address.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(20));
        ctx->SetS32(3, ctx->GetS32(3) + -29800);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        L1:;
        // The epilogue restores r16, r31 and f20 from the frame and pops 48 bytes. OnReturn
        // receives the restored return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Uses the same frame and record tail as sub_0039D6A0. The value stored is the square root of
    /// the f0 result of sub_003A8808.
    /// </summary>
    public static unsafe void sub_0039D7A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x39D7A0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // r5 is tested here and its incoming value is read nowhere else. Zero or negative returns
        // the word at 0x52ABEC (0x530000 + 0xFFFFABEC) in r2, with no record made.
        bool _gtz_1 = ctx->GetS64(5) > 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(20));
        if (!_gtz_1) 
        {
            ctx->SetS32(3, 5439488);
            int _br_5 = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFABECu));
            if (_br_5 != 0) goto L1;
        }
        ctx->SetS32(2, 5439488);
        // 0x529958 holds an entry count and 0x529960 a table base. The word loaded into r4 is
        // base[count - 1], the last entry. Example: count 3 reads base + 8.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9958u));
        ctx->SetS32(2, ctx->GetS32(2) + -26280);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        // r31 becomes 0x39D7E0, the address just past the call.
        ctx->SetU64(31, 3790816UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFCu));
        sub_003A8808(ctx, ram);
        ctx->SetS32(7, 4849664);
        // The square root stays in f20 through the allocation calls and is what the record stores.
        ctx->F[20] = Ps2Float.Sqrt(ctx->F[0]);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0xFFFFF620u));
        bool _eq_2 = (byte)(ctx->GetU64(16) == ctx->GetU64(0) ? 1 : 0) != 0;
        // r3 is set to 0x4A0000 before the branch, and the pop path uses it to reach the
        // descriptor pointer at 0x49DF74.
        ctx->SetS32(3, 4849664);
        if (!_eq_2) 
        {
            // This pop-and-append block matches the one in sub_0039D6A0 step for step.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFDF74u));
            ctx->SetU64(6, ctx->GetU64(2) | 4UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0xFFFFF620u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
            if ((byte)(ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0) == 0) 
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            }
            else
            {
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                int _br_19 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(2));
                if (_br_19 != 0) goto L0;
            }
            ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + (int)ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
            L0:;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(20));
            int _br_23 = 1;
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            if (_br_23 != 0) goto L1;
        }
        // The empty-list fallback is the same as in sub_0039D6A0, with this routine's own return
        // addresses.
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 16);
        ctx->SetU64(31, 3790944UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918u));
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 6);
        ctx->SetU64(31, 3790960UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 5242880);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(20));
        ctx->SetS32(3, ctx->GetS32(3) + -29800);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        L1:;
        // The epilogue mirrors the prologue offsets before OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same as sub_0039D7A0, except the table entry's float goes through sub_0047AA20 instead of a
    /// square root.
    /// </summary>
    public static unsafe void sub_0039D898(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x39D898u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool _gtz_1 = ctx->GetS64(5) > 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(20));
        // r5 zero or negative returns the word at 0x52ABEC without a record.
        if (!_gtz_1) 
        {
            ctx->SetS32(3, 5439488);
            int _br_5 = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFABECu));
            if (_br_5 != 0) goto L1;
        }
        ctx->SetS32(2, 5439488);
        // The last-entry lookup is the same as in sub_0039D7A0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9958u));
        ctx->SetS32(2, ctx->GetS32(2) + -26280);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetU64(31, 3791064UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFCu));
        sub_003A8808(ctx, ram);
        ctx->SetU64(31, 3791072UL);
        // f12 takes the f0 result of sub_003A8808 as the argument to sub_0047AA20. The f0 that
        // call returns, copied raw into f20, is what the record stores.
        ctx->SetFpuBits(12, ctx->GetFpuBits(0));
        sub_0047AA20(ctx, ram);
        ctx->SetS32(7, 4849664);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0xFFFFF620u));
        bool _eq_3 = (byte)(ctx->GetU64(16) == ctx->GetU64(0) ? 1 : 0) != 0;
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        // The pop, flag and append steps are the same as in the two routines above.
        if (!_eq_3) 
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
            ctx->SetS32(3, 4849664);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFDF74u));
            ctx->SetU64(6, ctx->GetU64(2) | 4UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0xFFFFF620u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
            if ((byte)(ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0) == 0) 
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            }
            else
            {
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                int _br_20 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(2));
                if (_br_20 != 0) goto L0;
            }
            ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + (int)ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
            L0:;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(20));
            int _br_25 = 1;
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            if (_br_25 != 0) goto L1;
        }
        // The empty-list fallback builds the record through sub_003AD6B8 and sub_003ACB48, as
        // above.
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 16);
        ctx->SetU64(31, 3791200UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918u));
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 6);
        ctx->SetU64(31, 3791216UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 5242880);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(20));
        ctx->SetS32(3, ctx->GetS32(3) + -29800);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        L1:;
        // The epilogue restores r16, r31 and f20, then pops the 48-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

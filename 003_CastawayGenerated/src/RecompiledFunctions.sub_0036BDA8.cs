/*
 * Pops the top two entries of a word stack reached through the pointer in register 4 and pushes
 * one result entry in their place. The stack keeps its count at offset 0 and its array of 4-byte
 * entries at offset 8. When sub_003636D0 returns 7 and a bit test on the entries allows it, the
 * result is a word loaded from a fixed address. Otherwise a flag is computed: when both entries
 * pass a tag-and-bit test, their offset-12 words are tested, and otherwise both are evaluated
 * through sub_003A8808. The flag is stored in an object taken from a free list or built by
 * sub_003AD6B8 and sub_003ACB48, and indirect calls are then made on both popped entries and on
 * the pushed result.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_0036BDA8(CpuContext* ctx, byte* ram)
        {
            // If the dispatcher handles entry at this address, the function returns at once,
            // before any frame is built or any register is changed.
            if (RuntimeDispatcher.CheckEntry(0x36BDA8u, ctx, ram)) { return; }
            // Reserves 144 bytes of stack through register 29. Registers 16–22 are saved as
            // 128-bit values at offsets 16–112, register 31 at offset 0 and FPU register 20 at
            // 128, and all are restored from the same slots at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -144);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(19));
            // Register 18 keeps the incoming register 4 pointer for the whole function. Register
            // 19, which holds the result entry, starts at zero so a later test can tell whether a
            // result was already found.
            ctx->SetU64(18, (ulong)(((long)(long)ctx->GetU64(4) + (long)(long)ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(16));
            ctx->SetU64(19, (ulong)(((long)(long)ctx->GetU64(0) + (long)(long)ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetFpuBits(20));
            // Example: with count 5 and array base B, register 3 becomes B+16 and register 2
            // becomes B+20. The loads at minus 4 then fetch entry 3 into register 17 and entry 4,
            // the top, into register 16.
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0)));
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8)));
            ctx->SetS32(3, ctx->GetS32(2) + -1);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            ctx->SetS32(17, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + unchecked((uint)-4))));
            // Register 31 receives the return address the callee sees, and each call below is
            // preceded by the same kind of setup.
            ctx->SetU64(31, 3587584ul);
            ctx->SetS32(16, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + unchecked((uint)-4))));
            sub_003636D0(ctx, ram);
            ctx->SetS32(3, 7);
            // Only a result of 7 from sub_003636D0 allows the fixed-address load. Any other value
            // leaves register 19 at zero.
            if (!(ctx->GetU64(2) == ctx->GetU64(3))) { goto L0; }
            // Tests bit 4 of each entry's first word. If either the top entry or the one below has
            // it clear, register 19 is loaded from a fixed base plus a negative offset. If both
            // have it set, register 19 stays zero.
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
            ctx->SetS32(2, (int)ctx->GetS32(2) >> 4);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1ul));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 1ul));
            bool b_730 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)5439488);
            if (b_730) { goto L_002450e0_715; }
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
            ctx->SetS32(2, (int)ctx->GetS32(2) >> 4);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1ul));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 1ul));
            bool c_738 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)5439488);
            if (c_738) { goto L0; }
L_002450e0_715:
            ctx->SetS32(19, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + unchecked((uint)-21524))));
L0:
            if (ctx->GetU64(19) == ctx->GetU64(0)) { goto L_003436cc_710; }
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0)));
            goto L13;
L_003436cc_710:
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
            ctx->SetS32(5, 7);
            ctx->SetS32(2, (int)ctx->GetU32(3) >>> 25);
            bool d_761 = !(ctx->GetU64(2) == ctx->GetU64(5));
            ctx->SetU64(4, (ulong)((long)(long)ctx->GetU64(0) + (long)(long)ctx->GetU64(0)));
            if (d_761) { goto L_00343728_764; }
            ctx->SetS32(2, (int)ctx->GetS32(3) >> 4);
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) & 1ul));
L_00343728_764:
            bool e_769 = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 4 is set to the top entry before the branch, so the evaluation path below
            // receives it as its argument whichever way it is reached.
            ctx->SetU64(4, (ulong)((long)(long)ctx->GetU64(16) + (long)(long)ctx->GetU64(0)));
            if (e_769) { goto L_00343814_825; }
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
            ctx->SetS32(2, (int)ctx->GetU32(3) >>> 25);
            bool f_780 = !(ctx->GetU64(2) == ctx->GetU64(5));
            ctx->SetU64(4, (ulong)((long)(long)ctx->GetU64(0) + (long)(long)ctx->GetU64(0)));
            if (f_780) { goto L_003437a0_799; }
            ctx->SetS32(2, (int)ctx->GetS32(3) >> 4);
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) & 1ul));
L_003437a0_799:
            bool g_788 = ctx->GetU64(4) == ctx->GetU64(0);
            // When both entries qualify, the flag in register 20 stays 0 unless the top entry's
            // offset-12 word is nonzero and the other's is too. The unsigned test 0 < x is simply
            // x != 0.
            ctx->SetU64(20, (ulong)((long)(long)ctx->GetU64(0) + (long)(long)ctx->GetU64(0)));
            if (g_788) { goto L412; }
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
            bool h_800 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12)));
            if (h_800) { goto L_0034377c_805; }
            ctx->SetU64(20, ctx->GetU64(0) < ctx->GetU64(4) ? 1UL : 0UL);
L_0034377c_805:
            ctx->SetS32(7, (int)4849664);
            ctx->SetS32(16, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + unchecked((uint)-2532))));
            bool i_816 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(3, (int)4849664);
            if (i_816) { goto L_00343ab0_1034; }
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
            // The head advances to the popped object's offset-12 word, and bit 2 is set in the
            // object's first word. Offset 12 is overwritten by the flag later.
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
            // Register 5 points to a record holding a limit at offset 0, a count at 4 and an array
            // at 8. If count < limit (signed), the object is stored at array[count] and the count
            // is incremented. Otherwise the bit 2 just set is cleared again with the mask -5,
            // which keeps every bit except bit 2.
            ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + unchecked((uint)-8332))));
            ctx->SetU64(6, (ulong)(ctx->GetU64(2) | 4ul));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + unchecked((uint)-2532)), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetU32(6));
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL));
            bool j_918 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)-5);
            if (j_918) { goto L_00343a64_923; }
            int k_925 = 1;
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
            if (k_925 != 0) { goto L_00343a1c_926; }
L412:
            ctx->SetU64(4, (ulong)((long)(long)ctx->GetU64(16) + (long)(long)ctx->GetU64(0)));
L_00343814_825:
            ctx->SetU64(31, 3587820ul);
            ctx->SetU64(20, (ulong)((long)(long)ctx->GetU64(0) + (long)(long)ctx->GetU64(0)));
            sub_003A8808(ctx, ram);
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            ctx->SetU64(31, 3587832ul);
            ctx->SetU64(4, (ulong)((long)(long)ctx->GetU64(17) + (long)(long)ctx->GetU64(0)));
            sub_003A8808(ctx, ram);
            // FPU register 1 is loaded from register 0, which always reads zero, so both
            // comparisons are against 0.0.
            ctx->SetFpuBits(1, ctx->GetU32(0));
            // The flag in register 20 becomes 1 only when neither float result equals zero. A zero
            // on either side keeps the 0 set before the first call.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[1]);
            bool l_866 = ctx->Cop1Condition;
            ctx->SetS32(7, (int)4849664);
            if (!l_866)
            {
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                if (!ctx->Cop1Condition)
                {
                    ctx->SetS32(20, (int)1);
                }
                else
                {
                    ctx->SetS32(7, (int)4849664);
                }
            }
            // Same free-list pop and record append as above, now carrying the flag from the float
            // comparison.
            ctx->SetS32(16, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + unchecked((uint)-2532))));
            bool m_871 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(3, (int)4849664);
            if (m_871) { goto L_00343ab0_1034; }
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
            ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + unchecked((uint)-8332))));
            ctx->SetU64(6, (ulong)(ctx->GetU64(2) | 4ul));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + unchecked((uint)-2532)), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetU32(6));
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0)));
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
                goto L_00343a1c_926;
            }
            ctx->SetS32(2, (int)-5);
// Reached with register 2 equal to -5 and register 6 holding the first word with bit 2 set, so the
// AND clears bit 2 again.
L_00343a64_923:
            ctx->SetU64(2, (ulong)(ctx->GetU64(6) & ctx->GetU64(2)));
            int n_933 = 1;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetU32(2));
            if (n_933 != 0) { goto L_00343bb8_995; }
L_00343a1c_926:
            ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0), ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4), ctx->GetU32(4));
L_00343bb8_995:
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(20));
            int o_999 = 1;
            ctx->SetU64(19, (ulong)((long)(long)ctx->GetU64(16) + (long)(long)ctx->GetU64(0)));
            if (o_999 != 0) { goto L_00343c60_1064; }
L_00343ab0_1034:
            ctx->SetS32(2, (int)5439488);
            ctx->SetS32(5, 16);
            ctx->SetU64(31, 3587992ul);
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + unchecked((uint)-26344))));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16, (ulong)((long)(long)ctx->GetU64(2) + (long)(long)ctx->GetU64(0)));
            ctx->SetS32(5, 5);
            ctx->SetU64(4, (ulong)((long)(long)ctx->GetU64(16) + (long)(long)ctx->GetU64(0)));
            ctx->SetU64(31, 3588012ul);
            ctx->SetU64(19, (ulong)((long)(long)ctx->GetU64(16) + (long)(long)ctx->GetU64(0)));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3, (int)5242880);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(20));
            ctx->SetS32(3, ctx->GetS32(3) - 32320);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(3));
L_00343c60_1064:
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0)));
L13:
            ctx->SetS32(22, 2);
            ctx->SetS32(17, (int)5111808);
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 2L ? 1UL : 0UL));
            bool p_1090 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(21, (int)5111808);
            if (p_1090) { goto L_0034374c_1093; }
            // Register 16 runs 1 then 2, so the body executes exactly twice: first on index
            // count-1, then on index count-2. It stops once register 16 exceeds register 22 (2).
            // The count is reread from offset 0 after each call, so the index follows any change
            // the call makes to it.
            ctx->SetS32(16, 1);
            ctx->SetS32(20, (int)5111808);
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0)));
            bool r_1102;
            do
            {
                ctx->SetS32(5, ctx->GetS32(20) + -6224);
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8)));
                ctx->SetS32(6, ctx->GetS32(17) + -6424);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                ctx->SetS32(7, (int)180);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                // Indirect call on the entry. Its offset-8 word points to a record: the signed
                // 16-bit field at 16 is added to the entry pointer to form register 4, and the
                // word at 20 is the call target. Registers 5–7 carry two fixed addresses and 180.
                ctx->SetS32(9, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0)));
                ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 8)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
                ctx->SetS32(8, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
                uint q_1116 = ctx->GetU32(8);
                ctx->SetU64(31, 3588120ul);
                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(q_1116, ctx, ram);
                ctx->SetU64(2, (ulong)(ctx->GetS64(22) < ctx->GetS64(16) ? 1UL : 0UL));
                r_1102 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0)));
            } while (r_1102);
            // Both entries are removed by subtracting 2 from the count reread after the second
            // call.
            ctx->SetS32(2, ctx->GetS32(2) - 2);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 0), ctx->GetU32(2));
L_0034374c_1093:
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0)));
            ctx->SetS32(5, ctx->GetS32(21) + -6480);
            ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8)));
            ctx->SetS32(6, ctx->GetS32(17) + -6424);
            ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(7, (int)138);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 0), ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 0), ctx->GetU32(3));
            ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
            ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
            uint s_1157 = ctx->GetU32(3);
            ctx->SetU64(31, 3588200ul);
            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(s_1157, ctx, ram);
            // Restores the saved registers and FPU register 20 from the frame, frees the 144
            // bytes, and reports the return to the address in register 31 to the dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
            ctx->SetS32(29, ctx->GetS32(29) + 144);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
    }
}

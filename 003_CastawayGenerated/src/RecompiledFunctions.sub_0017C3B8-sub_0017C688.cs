/*
 * Three routines work on MIPS-style registers held in CpuContext and on emulated RAM. Each one
 * checks RuntimeDispatcher.CheckEntry first, builds a stack frame below register 29 and saves the
 * callee-saved registers it uses. Before returning, it restores them and passes the return address
 * in register 31 to RuntimeDispatcher.OnReturn. The first routine clamps a float read through its
 * second argument and stores it. It then works out a three-float offset and adds it to the vector
 * at +48 of every element in a counted set. The second routine builds a position-plus-distance
 * record, and the third writes default values into an object.
 */
using static Castaway.Core.Ps2Memory;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Uses a0 (register 4) and a1 (register 5), then reaches the object pointers it reads from
        /// a1+32, +44, +48 and +52 through calls and virtual-style indirect calls.
        /// </summary>
        public static void sub_0017C3B8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the whole body is skipped, frame setup included.
            if (RuntimeDispatcher.CheckEntry(0x17C3B8u, ctx, ram)) return;

            // Sets up a 176-byte frame. Offsets 112 to 160 hold saved s-registers, 32 holds ra,
            // and 0 to 27 are scratch space for two float triples.
            ctx->SetS32(29, ctx->GetS32(29) + -176);
            // Register 0 always reads as zero, so f1 becomes 0.0f, the lower bound for the clamp
            // below.
            ctx->SetFpuBits(1, ctx->GetU32(0));
            Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
            Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
            // s3 keeps a0 for the later reads at +152.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
            Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
            Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
            Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
            Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
            Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
            Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(5) + 44u));
            ctx->SetS32(21, (int)Read32(ctx, ram, ctx->GetU32(5) + 48u));
            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(18, (int)Read32(ctx, ram, ctx->GetU32(5) + 32u));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            bool _f45cmp_2 = ctx->Cop1Condition;
            ctx->SetS32(23, (int)Read32(ctx, ram, ctx->GetU32(5) + 52u));
            // Clamps f0 to the range 0 to 1. For example, -0.5 and 1.7 become 0.0 and 1.0, while
            // 0.4 jumps straight to the store with a0 already set to sp.
            if (!_f45cmp_2)
            {
                // 1065353216 is 0x3F800000, the IEEE-754 single-precision bit pattern for 1.0.
                ctx->SetS32(1, unchecked((int)1065353216u));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                if (!ctx->Cop1Condition)
                {
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    goto L_0017C488;
                }
            }

            ctx->SetFpuBits(0, ctx->GetFpuBits(1));
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        L_0017C488:
            Write32(ctx, ram, ctx->GetU32(18), ctx->GetFpuBits(0));
            ctx->SetU64(31, 0x17C438u);
            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            // Called with a0 = frame base and a1 = s0; the floats at sp+0, +4 and +8 are read
            // after the following calls.
            sub_00338580(ctx, ram);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(22, (int)Read32(ctx, ram, ctx->GetU32(18) + 964u));
            // Virtual-style call: the word at s0 points to a table, a signed 16-bit delta at +440
            // is added to s0 to form a0, and the function address comes from +444.
            ctx->SetS32(4, unchecked((short)Read16(ctx, ram, ctx->GetU32(3) + 440u)));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 444u));
            uint _indcall_2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x17C450u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_indcall_2, ctx, ram);
            ctx->SetU64(31, 0x17C458u);
            // s4 keeps the indirect call's result so it can be passed again to sub_00124440 and
            // sub_00124488.
            ctx->SetU64(20, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_001241A8(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(5, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x17C468u);
            ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
            // Called with a0 = result of sub_001241A8, a1 = s4, a2 = s6, which was read from
            // s2+964. The result in v0 points at three floats.
            sub_00124440(ctx, ram);
            ctx->SetFpuBits(5, Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetFpuBits(4, Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 8u));
            // Offset = triple at sp minus triple at v0, component by component. For example,
            // (5,2,0) minus (1,2,3) gives (4,0,-3), stored at sp+16..24.
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[5]);
            Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(2));
            Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1));
            Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(0));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 748u));
            // A null pointer at s2+748 means a count of zero, so the loop is skipped.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(2) + 24u));
            }
            else
            {
                ctx->SetS32(17, (int)(ctx->GetU64(0) + ctx->GetU64(0)));
            }

            // Shifting left by 4 multiplies by 16. For example, index 3 becomes byte offset 48.
            ctx->SetS32(21, (int)ctx->GetU32(21) << 4);
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            // For each index 0..s1-1, sub_00404108(s2+704, index) returns an element, and the
            // offset at sp+16 is added to its floats at +48, +52 and +56.
            if (ctx->GetU64(17) != ctx->GetU64(0))
            {
            L_0017F6BC:
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x17C4C4u);
                ctx->SetS32(4, unchecked(ctx->GetS32(18) + 704));
                sub_00404108(ctx, ram);
                ctx->SetS32(16, unchecked(ctx->GetS32(16) + 1));
                ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetS32(3, ctx->GetS32(2) + 48);
                ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(2) + 48u));
                // The comparison is unsigned and s0 starts at 0, so the loop runs exactly s1
                // times. A count of 3 visits indices 0, 1 and 2.
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) < ctx->GetU64(17) ? 1 : 0));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                Write32(ctx, ram, ctx->GetU32(2) + 48u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 20u));
                ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(3) + 8u));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 24u));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
                bool _loop_3 = ctx->GetU64(4) != ctx->GetU64(0);
                Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(2));
                // The branch is decided before the z component is written back, but the store
                // still happens on every pass.
                if (_loop_3) goto L_0017F6BC;
            }

            ctx->SetU64(31, 0x17C50Cu);
            sub_001241A8(ctx, ram);
            ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x17C520u);
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            // Passes the frame triple at sp as a1, along with s4 and s6.
            sub_00124488(ctx, ram);
            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(23) + 36u));
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(19) + 152u));
            ctx->SetU64(6, (ctx->GetU64(23) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x17C538u);
            // Address at s7+36 plus the scaled index from a1+48.
            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(21));
            sub_00195988(ctx, ram);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18) + 20u));
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(19) + 152u));
            ctx->SetS32(4, unchecked((short)Read16(ctx, ram, ctx->GetU32(3) + 136u)));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 140u));
            uint _indcall_5 = ctx->GetU32(2);
            ctx->SetU64(31, 0x17C554u);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            // Second virtual-style call through the table at s2+20, using entries at +136 and
            // +140, with a1 = s3+152's word and a2 = s0.
            RuntimeDispatcher.CallIndirect(_indcall_5, ctx, ram);
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(19) + 152u));
            ctx->SetU64(31, 0x17C560u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00195AE8(ctx, ram);
            // Restores the saved registers from the same offsets used at entry before the frame is
            // released.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(29, ctx->GetS32(29) + 176);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Measures the distance between the float triples at a0+904 and a0+916. It then passes
        /// element 0's position together with that distance to sub_003EBB20, unless the word at
        /// a0+4 is 1.
        /// </summary>
        public static void sub_0017C590(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x17C590u, ctx, ram)) return;

            // 112-byte frame. s0 and s1 are saved at 80 and 64, ra at 48, and f20 at 96 because
            // f20 holds the length across the call.
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(20));
            ctx->SetS32(2, ctx->GetS32(16) + 916);
            Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
            ctx->SetS32(3, ctx->GetS32(16) + 904);
            ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
            ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(3) + 4u));
            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetFpuBits(4, Read32(ctx, ram, ctx->GetU32(16) + 904u));
            ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(16) + 916u));
            // Differences (916-904), (920-908) and (924-912) are stored at sp+0, +4 and +8.
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
            ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
            ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->F[4] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
            ctx->F[20] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
            Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(2));
            ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
            ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[4]);
            ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
            // Euclidean length of the difference. For example, (3,4,0) gives sqrt(9+16+0) = 5.
            ctx->F[20] = Ps2Float.Sqrt(ctx->F[20]);
            ctx->SetS32(4, ctx->GetS32(16) + 704);
            ctx->SetU64(31, 0x17C610u);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            // a1 = 0 fetches the first element of the set at +704.
            sub_00404108(ctx, ram);
            ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(2) + 48u));
            ctx->SetS32(3, 1);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(2, ctx->GetS32(2) + 48);
            Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(2) + 4u));
            Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(2) + 8u));
            Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(1));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 23));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 16));
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(29) + 24u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 39));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 32));
            Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(5));
            bool _beq_4 = ctx->GetU64(4) == ctx->GetU64(3);
            // sp+32..44 now holds the element's three floats followed by the length, and a1 points
            // at it for the call.
            Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetFpuBits(20));
            // If the word at a0+4 equals 1, v0 is set to 1 and sub_003EBB20 is not called.
            if (!_beq_4)
            {
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x17C660u);
                ctx->SetS32(5, unchecked(ctx->GetS32(29) + 32));
                sub_003EBB20(ctx, ram);
                int _swcnt_623 = 1;
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80u));
                if (_swcnt_623 != 0)
                    goto L_0017F990;
            }

            ctx->SetS32(2, 1);
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80u));
        L_0017F990:
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Calls sub_0017C920 on the object in a0, then writes fixed fields into it and returns the
        /// same pointer in v0.
        /// </summary>
        public static void sub_0017C688(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x17C688u, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetU64(31, 0x17C69Cu);
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            // The field writes below come after this call, so they overwrite anything it set at
            // the same offsets.
            sub_0017C920(ctx, ram);
            ctx->SetS32(1, unchecked((int)1065353216u));
            // f0 = 1.0f; it is then stored three times at sp+0..8 to form a triple of 1.0 values.
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // Both constants are formed as 0x4B0000 plus an offset, 13568 for v1 and 11936 for a0.
            ctx->SetS32(3, unchecked((int)0x4B0000u));
            ctx->SetS32(4, unchecked((int)0x4B0000u));
            ctx->SetS32(5, 1);
            Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + 13568));
            Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + 11936));
            Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(0));
            ctx->SetS32(6, unchecked((int)0x100000u));
            Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(3));
            ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
            Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(4));
            Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(5));
            Write32(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetU32(5));
            Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetFpuBits(0));
            // Copies the 1.0 triple at sp+0 into the object at +148..+159, using an unaligned
            // 8-byte pair plus one word.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ctx->GetU32(29) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (ctx->GetU32(29) + 0));
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(16) + 155));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx->GetU32(16) + 148));
            Write32(ctx, ram, ctx->GetU32(16) + 156u, ctx->GetU32(4));
            Write32(ctx, ram, ctx->GetU32(16) + 168u, ctx->GetFpuBits(0));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 116u));
            Write32(ctx, ram, ctx->GetU32(16) + 172u, ctx->GetU32(5));
            // ORs bit 20 (0x100000) into the word at +116 and keeps its other bits.
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(6));
            Write32(ctx, ram, ctx->GetU32(16) + 136u, ctx->GetU32(0));
            Write32(ctx, ram, ctx->GetU32(16) + 116u, ctx->GetU32(3));
            Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetFpuBits(0));
            Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetFpuBits(0));
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}

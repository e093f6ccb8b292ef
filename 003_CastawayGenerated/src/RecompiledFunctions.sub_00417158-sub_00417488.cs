/*
 * Builds a 32-bit flag word for an object from a byte record and passes it to sub_004592C0.
 * sub_00417158 takes the object in register 4 and the record in register 5. It inverts a 16-bit
 * value from record bytes 2–3. For each of two byte pairs (6–7, then 4–5) it gets two floats from
 * sub_00417568 and ORs threshold bits into the word. sub_00417488 keeps per-pair state inside the
 * object: the last centred byte pair at 552+8*index, a counter at 568+4*index, and the slot at
 * 536+8*index that sub_00417568 receives for that pair. The routines use the MIPS register roles
 * (29 stack pointer, 31 return address, register 0 reading as zero), and each returns at once when
 * RuntimeDispatcher.CheckEntry reports true.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// The object and record pointers are copied into callee-saved registers 17 and 18 and used for
    /// the whole call; the flag word is built in register 16.
    /// </summary>
    public static unsafe void sub_00417158(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00417158, ctx, ram)) return;
        // Opens a 112-byte frame: registers 16, 17 and 18 are saved as 128-bit values at 80, 64
        // and 48, the return address at 32 and FPU register 20 at 96; the epilogue reads back the
        // same offsets, so both must change together.
        ctx->SetS32(29, (ctx->GetS32(29) + -112));
        Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 64)), ctx->GetVec(17));
        Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Write128(ctx, ram, ((uint)(ctx->GetU32(29) + 80)), ctx->GetVec(16));
        Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 32)), ctx->GetU64(31));
        Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 96)), ctx->GetFpuBits(20));
        // A nonzero word at object offset 580 triggers a call to sub_00462898 with bit 1 of the
        // word at offset 4 as its argument (shift then mask), after which 580 is cleared so the
        // call is not made again until the word is set.
        ctx->SetS32(2, (int)Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 580))));
        bool b_0 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        if (!b_0)
        {
            ctx->SetS32(5, (int)Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 4))));
            ctx->SetS32(5, (ctx->GetS32(5) >> 1));
            ctx->SetU64(31, 4288912ul);
            ctx->SetU64(5, (ctx->GetU64(5) & 1));
            sub_00462898(ctx, ram);
            Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 580)), ((uint)(ctx->GetU32(0))));
        }
        // A zero word at offset 576 skips all flag building and only calls sub_004622B8; register
        // 4 is set to the object before the test so both paths pass it.
        ctx->SetS32(2, (int)Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 576))));
        bool c_1 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        if (!c_1)
        {
            // Bytes 2 and 3 form a big-endian 16-bit value that is XORed with 0xFFFF, so a set bit
            // in the record becomes a clear bit in the word; e.g. 0xFF and 0xFE give 0xFFFE, then
            // 0x0001.
            ctx->SetZ32(2, Read8(ctx, ram, ((uint)(ctx->GetU32(18) + 2))));
            ctx->SetZ32(7, Read8(ctx, ram, ((uint)(ctx->GetU32(18) + 3))));
            ctx->SetS32(5, (ctx->GetS32(18) + 6));
            ctx->SetZ32(6, Read8(ctx, ram, ((uint)(ctx->GetU32(18) + 7))));
            ctx->SetS32(2, ((int)(ctx->GetU32(2) << 8)));
            ctx->SetZ32(3, Read8(ctx, ram, ((uint)(ctx->GetU32(18) + 6))));
            ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(7)));
            Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 20)), ((uint)(ctx->GetU32(6))));
            ctx->SetU64(16, (ctx->GetU64(2) ^ 65535ul));
            Write32(ctx, ram, ((uint)(ctx->GetU32(29) + 16)), ((uint)(ctx->GetU32(3))));
            // sub_00417568 gets the object, the address of record bytes 6–7, the object slot at
            // 536 and the frame base; the frame words at 0 and 4 are read back afterwards as two
            // floats, so the callee must fill them. Record bytes 7 and 6 are also parked at frame
            // offsets 20 and 16.
            ctx->SetS32(6, (ctx->GetS32(17) + 536));
            ctx->SetU64(31, 4288980ul);
            ctx->SetU64(7, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_00417568(ctx, ram);
            // Each float is split into a positive part, kept only above the first constant, and a
            // negative magnitude, kept only below minus the product of both constants; a part that
            // fails its test stays zero. F3/F4 hold the first float's parts, F2/F1 the second's.
            ctx->SetFpuBits(1, Read32(ctx, ram, ((uint)(ctx->GetU32(29)))));
            ctx->SetS32(1, 1035993088);
            ctx->SetFpuBits(5, ctx->GetU32(1));
            ctx->SetS32(1, 1069547520);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = CompareLt(ctx->F[5], ctx->F[1]);
            ctx->SetFpuBits(3, ctx->GetU32(0));
            bool d_2 = !ctx->Cop1Condition;
            ctx->F[20] = Mul(Neg(ctx->F[5]), (ctx->F[0]));
            if (!d_2)
            {
                ctx->SetFpuBits(3, ctx->GetFpuBits(1));
            }
            ctx->Cop1Condition = CompareLt(ctx->F[1], ctx->F[20]);
            ctx->SetFpuBits(4, ctx->GetU32(0));
            if (ctx->Cop1Condition)
            {
                ctx->F[4] = Neg(ctx->F[1]);
            }
            ctx->SetFpuBits(0, Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 4))));
            ctx->SetFpuBits(2, ctx->GetU32(0));
            ctx->Cop1Condition = CompareLt(ctx->F[5], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(2, ctx->GetFpuBits(0));
            }
            ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[20]);
            ctx->SetFpuBits(1, ctx->GetU32(0));
            if (ctx->Cop1Condition)
            {
                ctx->F[1] = Neg(ctx->F[0]);
            }
            // A part is zeroed when a part of the other float exceeds twice it. Example, both
            // passing the threshold: first 0.5, second 0.2; 2*0.5 is not below 0.2 so F3 stays,
            // while 2*0.2 is below 0.5 so F2 is cleared. Equal values such as 0.5 and 0.5 keep
            // both.
            ctx->F[0] = Add(ctx->F[3], (ctx->F[3]));
            ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[2]);
            bool e_3 = !ctx->Cop1Condition;
            ctx->F[0] = Add(ctx->F[4], (ctx->F[4]));
            if (!e_3)
            {
                ctx->SetFpuBits(3, ctx->GetU32(0));
            }
            ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[2]);
            bool f_4 = !ctx->Cop1Condition;
            ctx->F[0] = Add(ctx->F[3], (ctx->F[3]));
            if (!f_4)
            {
                ctx->SetFpuBits(4, ctx->GetU32(0));
            }
            ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[1]);
            bool g_5 = !ctx->Cop1Condition;
            ctx->F[0] = Add(ctx->F[4], (ctx->F[4]));
            if (!g_5)
            {
                ctx->SetFpuBits(3, ctx->GetU32(0));
            }
            ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[1]);
            bool h_6 = !ctx->Cop1Condition;
            ctx->F[0] = Add(ctx->F[2], (ctx->F[2]));
            if (!h_6)
            {
                ctx->SetFpuBits(4, ctx->GetU32(0));
            }
            ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[3]);
            bool i_7 = !ctx->Cop1Condition;
            ctx->F[0] = Add(ctx->F[1], (ctx->F[1]));
            if (!i_7)
            {
                ctx->SetFpuBits(2, ctx->GetU32(0));
            }
            ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[3]);
            bool j_8 = !ctx->Cop1Condition;
            ctx->F[0] = Add(ctx->F[2], (ctx->F[2]));
            if (!j_8)
            {
                ctx->SetFpuBits(1, ctx->GetU32(0));
            }
            ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[4]);
            bool k_9 = !ctx->Cop1Condition;
            ctx->F[0] = Add(ctx->F[1], (ctx->F[1]));
            if (!k_9)
            {
                ctx->SetFpuBits(2, ctx->GetU32(0));
            }
            ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[4]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(1, ctx->GetU32(0));
            }
            // Each nonzero part sets its own bit: second float positive 0x10000, second negative
            // 0x40000, first positive 0x20000, first negative 0x80000.
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->Cop1Condition = CompareEq(ctx->F[2], ctx->F[0]);
            bool l_10 = ctx->Cop1Condition;
            ctx->SetS32(2, 65536);
            if (!l_10)
            {
                ctx->SetU64(16, (ctx->GetU64(16) | ctx->GetU64(2)));
            }
            ctx->Cop1Condition = CompareEq(ctx->F[1], ctx->F[0]);
            bool m_11 = ctx->Cop1Condition;
            ctx->SetS32(2, 262144);
            if (!m_11)
            {
                ctx->SetU64(16, (ctx->GetU64(16) | ctx->GetU64(2)));
            }
            ctx->Cop1Condition = CompareEq(ctx->F[3], ctx->F[0]);
            bool n_12 = ctx->Cop1Condition;
            ctx->SetS32(2, 131072);
            if (!n_12)
            {
                ctx->SetU64(16, (ctx->GetU64(16) | ctx->GetU64(2)));
            }
            ctx->Cop1Condition = CompareEq(ctx->F[4], ctx->F[0]);
            bool o_13 = ctx->Cop1Condition;
            // FPU register 12 carries the float argument: sub_004628B8 gets the object, a pair
            // index in register 5 and a component index in register 6, here (0,0) with the first
            // float and (0,1) with the second.
            ctx->SetFpuBits(12, Read32(ctx, ram, ((uint)(ctx->GetU32(29)))));
            if (!o_13)
            {
                ctx->SetS32(2, 524288);
                ctx->SetU64(16, (ctx->GetU64(16) | ctx->GetU64(2)));
            }
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 4289348ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_004628B8(ctx, ram);
            ctx->SetFpuBits(12, Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 4))));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 4289368ul);
            ctx->SetS32(6, 1);
            sub_004628B8(ctx, ram);
            // Pair index 0 goes with record bytes 6 and 7; sub_00417488 updates slot 536 + 8*0,
            // the same slot passed to sub_00417568 above.
            ctx->SetZ32(6, Read8(ctx, ram, ((uint)(ctx->GetU32(18) + 6))));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetZ32(7, Read8(ctx, ram, ((uint)(ctx->GetU32(18) + 7))));
            ctx->SetU64(31, 4289388ul);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_00417488(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            // The second pair uses record bytes 4–5 and slot 544, which is 536 + 8*1, matching
            // index 1 in sub_00417488.
            ctx->SetS32(5, (ctx->GetS32(18) + 4));
            ctx->SetS32(6, (ctx->GetS32(17) + 544));
            ctx->SetU64(31, 4289408ul);
            ctx->SetU64(7, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_00417568(ctx, ram);
            // Three-way test: above the third constant sets 0x200000; otherwise below the fourth
            // constant (an upper half ORed with low bits 516) sets 0x800000; between the two
            // nothing is set. q_15 starts false, so the above case falls through to the OR.
            ctx->SetFpuBits(1, Read32(ctx, ram, ((uint)(ctx->GetU32(29)))));
            ctx->SetS32(1, 1031798784);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[1]);
            bool p_14 = ctx->Cop1Condition;
            bool q_15 = false;
            ctx->SetS32(2, 2097152);
            if (!p_14)
            {
                ctx->SetS32(1, -1115619328);
                ctx->SetU64(1, (ctx->GetU64(1) | 516));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->Cop1Condition = CompareLt(ctx->F[1], ctx->F[0]);
                q_15 = !ctx->Cop1Condition;
                ctx->SetS32(2, 8388608);
            }
            if (!q_15)
            {
                ctx->SetU64(16, (ctx->GetU64(16) | ctx->GetU64(2)));
            }
            // Same test for the second float, with 0x100000 for above and 0x400000 for below.
            ctx->SetFpuBits(1, Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 4))));
            ctx->SetS32(1, 1031798784);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = CompareLt(ctx->F[0], ctx->F[1]);
            bool r_16 = ctx->Cop1Condition;
            bool s_17 = false;
            ctx->SetS32(2, 1048576);
            if (!r_16)
            {
                ctx->SetS32(1, -1115619328);
                ctx->SetU64(1, (ctx->GetU64(1) | 516));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->Cop1Condition = CompareLt(ctx->F[1], ctx->F[0]);
                s_17 = !ctx->Cop1Condition;
                ctx->SetS32(2, 4194304);
            }
            if (!s_17)
            {
                ctx->SetU64(16, (ctx->GetU64(16) | ctx->GetU64(2)));
            }
            // Index 1 calls to sub_004628B8 and sub_00417488 mirror the index 0 calls, with record
            // bytes 4 and 5.
            ctx->SetFpuBits(12, Read32(ctx, ram, ((uint)(ctx->GetU32(29)))));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(5, 1);
            ctx->SetU64(31, 4289564ul);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_004628B8(ctx, ram);
            ctx->SetFpuBits(12, Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 4))));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(5, 1);
            ctx->SetU64(31, 4289584ul);
            ctx->SetS32(6, 1);
            sub_004628B8(ctx, ram);
            ctx->SetZ32(7, Read8(ctx, ram, ((uint)(ctx->GetU32(18) + 5))));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetZ32(6, Read8(ctx, ram, ((uint)(ctx->GetU32(18) + 4))));
            ctx->SetU64(31, 4289604ul);
            ctx->SetS32(5, 1);
            sub_00417488(ctx, ram);
            // A nonzero word at offset 428 replaces the whole computed word with the word at
            // offset 432 before it is passed to sub_004592C0 in register 5.
            ctx->SetS32(2, (int)Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 428))));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(16, (int)Read32(ctx, ram, ((uint)(ctx->GetU32(17) + 432))));
            }
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 4289628ul);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_004592C0(ctx, ram);
            ctx->SetVec(16, Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 80))));
        }
        else
        {
            ctx->SetU64(31, 4289644ul);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_004622B8(ctx, ram);
            ctx->SetVec(16, Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 80))));
        }
        // Shared epilogue: restores the saved registers, pops the frame and returns through
        // RuntimeDispatcher.OnReturn with the restored return address.
        ctx->SetVec(17, Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 64))));
        ctx->SetVec(18, Read128(ctx, ram, ((uint)(ctx->GetU32(29) + 48))));
        ctx->SetU64(31, Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 32))));
        ctx->SetFpuBits(20, Read32(ctx, ram, ((uint)(ctx->GetU32(29) + 96))));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the object in register 4, a pair index in register 5 and two bytes in registers 6 and
    /// 7, each recentred by subtracting 127; state sits at 552/556 + 8*index (last centred pair),
    /// 568 + 4*index (counter) and 536/540 + 8*index (slot).
    /// </summary>
    public static unsafe void sub_00417488(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00417488, ctx, ram)) return;
        ctx->SetU64(8, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(13, (ctx->GetS32(6) + -127));
        ctx->SetS32(14, (ctx->GetS32(7) + -127));
        ctx->SetU64(12, (ctx->GetU64(5) + ctx->GetU64(0)));
        {
            // Only the low 32 bits of each product are used, with HI and LO set as a MIPS multiply
            // leaves them; centred bytes lie in -127..128, so the squares fit.
            long a_19 = (long)((long)ctx->GetS32(13) * (long)ctx->GetS32(13));
            ctx->LO = ((ulong)((int)a_19));
            ctx->HI = ((ulong)((int)(a_19 >> 32)));
        }
        ctx->SetS32(4, ((int)(ctx->LO)));
        {
            long a_20 = (long)((long)ctx->GetS32(14) * (long)ctx->GetS32(14));
            ctx->LO = ((ulong)((int)a_20));
            ctx->HI = ((ulong)((int)(a_20 >> 32)));
        }
        ctx->SetS32(5, ((int)(ctx->LO)));
        // Index times 8 is the stride of the paired arrays at 552 and 536; the counter array at
        // 568 uses index times 4.
        ctx->SetS32(11, ((int)(ctx->GetU32(12) << 3)));
        ctx->SetS32(2, (ctx->GetS32(8) + 552));
        ctx->SetS32(3, (ctx->GetS32(8) + 556));
        ctx->SetS32(15, (ctx->GetS32(2) + ctx->GetS32(11)));
        ctx->SetS32(24, (ctx->GetS32(3) + ctx->GetS32(11)));
        ctx->SetS32(2, (int)Read32(ctx, ram, ((uint)(ctx->GetU32(15)))));
        ctx->SetS32(3, (int)Read32(ctx, ram, ((uint)(ctx->GetU32(24)))));
        ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(5)));
        ctx->SetS32(6, (ctx->GetS32(13) - ctx->GetS32(2)));
        // Only a centred pair with squared length below 2304 (radius 48) goes on; e.g. bytes 130
        // and 125 give 3 and -2, length squared 13, while 200 and 127 give 73 and 0, 5329, and go
        // straight to the counter reset.
        ctx->SetU64(4, (((ctx->GetS64(4) < 2304) ? 1UL : 0UL)));
        bool b_21 = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetS32(10, (ctx->GetS32(14) - ctx->GetS32(3)));
        bool skip_26 = false;
        if (!b_21)
        {
            {
                long a_22 = (long)((long)ctx->GetS32(6) * (long)ctx->GetS32(6));
                ctx->LO = ((ulong)((int)a_22));
                ctx->HI = ((ulong)((int)(a_22 >> 32)));
            }
            ctx->SetS32(2, ((int)(ctx->LO)));
            {
                long a_23 = (long)((long)ctx->GetS32(10) * (long)ctx->GetS32(10));
                ctx->LO = ((ulong)((int)a_23));
                ctx->HI = ((ulong)((int)(a_23 >> 32)));
            }
            ctx->SetS32(3, ((int)(ctx->LO)));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
            // The step from the stored pair must also be small, squared distance at most 64, or
            // the counter is reset below.
            ctx->SetU64(2, (((ctx->GetS64(2) < 65) ? 1UL : 0UL)));
            bool b_24 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, (ctx->GetS32(8) + 568));
            if (!b_24)
            {
                skip_26 = true;
                // The counter is incremented and stored; when it reaches 9 it is set back to 0 and
                // the slot is moved, so a steady input moves the slot once every nine calls.
                ctx->SetS32(4, ((int)(ctx->GetU32(12) << 2)));
                ctx->SetS32(4, (ctx->GetS32(3) + ctx->GetS32(4)));
                ctx->SetS32(2, (int)Read32(ctx, ram, ((uint)(ctx->GetU32(4)))));
                ctx->SetS32(2, (ctx->GetS32(2) + 1));
                ctx->SetU64(3, (((ctx->GetS64(2) < 9) ? 1UL : 0UL)));
                bool b_25 = !(ctx->GetU64(3) == ctx->GetU64(0));
                Write32(ctx, ram, ((uint)(ctx->GetU32(4))), ((uint)(ctx->GetU32(2))));
                if (!b_25)
                {
                    Write32(ctx, ram, ((uint)(ctx->GetU32(4))), ((uint)(ctx->GetU32(0))));
                    // Adding the sign bit before the arithmetic shift halves toward zero, so -3
                    // gives -1. The slot gets the stored pair plus half the step, the midpoint:
                    // stored 0 and current 3 give 1.
                    ctx->SetS32(2, ((int)(ctx->GetU32(6)) >>> 31));
                    ctx->SetS32(2, (ctx->GetS32(6) + ctx->GetS32(2)));
                    ctx->SetS32(5, (ctx->GetS32(8) + ctx->GetS32(11)));
                    ctx->SetS32(4, (int)Read32(ctx, ram, ((uint)(ctx->GetU32(15)))));
                    ctx->SetS32(2, (ctx->GetS32(2) >> 1));
                    ctx->SetS32(3, ((int)(ctx->GetU32(10)) >>> 31));
                    ctx->SetU64(6, (ctx->GetU64(5) + ctx->GetU64(0)));
                    ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(2)));
                    ctx->SetS32(3, (ctx->GetS32(10) + ctx->GetS32(3)));
                    Write32(ctx, ram, ((uint)(ctx->GetU32(5) + 536)), ((uint)(ctx->GetU32(4))));
                    ctx->SetS32(3, (ctx->GetS32(3) >> 1));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ((uint)(ctx->GetU32(24)))));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                    Write32(ctx, ram, ((uint)(ctx->GetU32(6) + 540)), ((uint)(ctx->GetU32(2))));
                }
            }
        }
        // Any call failing either distance test clears the counter, so only unbroken runs of small
        // steps count.
        if (!skip_26)
        {
            ctx->SetS32(2, ((int)(ctx->GetU32(12) << 2)));
            ctx->SetS32(2, (ctx->GetS32(8) + ctx->GetS32(2)));
            Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 568)), ((uint)(ctx->GetU32(0))));
        }
        // The current centred pair always replaces the stored one, so the next call measures its
        // step from here.
        ctx->SetS32(2, ((int)(ctx->GetU32(12) << 3)));
        ctx->SetS32(3, (ctx->GetS32(8) + ctx->GetS32(2)));
        ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
        Write32(ctx, ram, ((uint)(ctx->GetU32(3) + 552)), ((uint)(ctx->GetU32(13))));
        Write32(ctx, ram, ((uint)(ctx->GetU32(2) + 556)), ((uint)(ctx->GetU32(14))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

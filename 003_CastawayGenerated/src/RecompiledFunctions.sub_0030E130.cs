/*
 * Produces a three-float result in the buffer at argument register 4: the vector at argument
 * register 6 plus an offset, and returns the register 4 pointer in register 2. The offset depends
 * on the object at argument register 5. A scan of up to seven slots picks the object's current
 * index and stores it at object+1844, and every later step reads the index back from there. The
 * index then selects one of four outcomes: a reset that zeroes the object's stored vectors and
 * uses no offset, an update of those vectors that builds the offset from them, a path that asks
 * callees for the offset, or a plain copy. Registers 16 to 21 and the return address are saved in
 * the 256-byte frame and restored before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 is the output pointer, register 5 the object and register 6 the source vector.
    /// The code reads the object's first word as a base pointer for per-slot data, and the object
    /// itself holds vectors at +1668, +1680 and +1692 and floats at +1720 and +1724.
    /// </summary>
    public static unsafe void sub_0030E130(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the body is skipped before any
        // frame is built, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(3203376u, ctx, ram))
        {
            return;
        }
        // Frame layout: sp+0..8 holds the offset that the L5 path adds to the source, and
        // sp+16..72 are scratch vectors. The buffer at sp+80 is passed to callees, the return
        // address is saved at sp+144, and registers 16 to 21 are saved as 128-bit values from
        // sp+160 to sp+240.
        ctx->SetS32(29, ctx->GetS32(29) - 256);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(17));
        // The arguments move into saved registers so they survive the calls below: 21 holds the
        // source, 17 the object and 20 the output. Each saved register is stored to the frame
        // before it is overwritten, which keeps the interleaving correct.
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(20));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(18));
        // Register 6 is the slot index and starts at zero.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(31));
        // Register 5 holds the base pointer. Per slot it indexes gate words at base+208+4i and
        // base+408+4i, floats at base+352+4i and 16-byte records at base+240+16i.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        while (true)
        {
            // The byte offset index*4 stays in register 4 because the second table lookup below
            // reuses it.
            ctx->SetS32(4, (int)ctx->GetU32(6) << 2);
            ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 208u));
            // A zero gate word means the slot is skipped. For example, if slots 0 and 1 are zero
            // and slot 2 is not, the scan stops with index 2.
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(6, ctx->GetS32(6) + 1);
            }
            else
            {
                // The first nonzero slot's index is recorded at object+1844. All later paths read
                // it back from there, because the calls change the registers.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1844u, ctx->GetU32(6));
                // The second gate at base+408+4i is tested next. When it is zero the loop exits to
                // the read of object+1844, which now holds this index, and no calls are made.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 408u));
                bool cond008 = ctx->GetU64(3) == ctx->GetU64(0);
                // Register 18 points at a per-slot word table at object+1736, and register 16 at
                // the object+1360 block passed to the callees. Both are set before the branch
                // takes effect, so every outcome has them.
                ctx->SetS32(18, ctx->GetS32(17) + 1736);
                if (cond008)
                {
                    break;
                }
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(4));
                // A zero entry in the object+1736 table for this slot also leaves the loop without
                // any calls.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool cond009 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(17) + 1360);
                if (cond009)
                {
                    break;
                }
                // sub_003F1458 is called with the object+1360 block and 1. Before each call the
                // guest return address goes into register 31, the same register this function's
                // epilogue hands to OnReturn.
                ctx->SetS32(5, 1);
                ctx->SetU64(31, 3203496ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003F1458(ctx, ram);
                // The slot's table word is fetched again through the stored index and compared
                // with the callee's result in register 2. When they are equal, the remaining calls
                // are skipped and flow goes to the -1 test with the index in register 3.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1844u));
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                if (ctx->GetU64(2) == ctx->GetU64(4))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1844u));
                    goto label_L0;
                }
                ctx->SetU64(31, 3203528ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // Otherwise sub_004037B0 gets the block, then sub_003F19B0 gets the block, 1, the
                // slot's table word, -1 and 0 in registers 4 to 8. Float register 12 is set from
                // the bit pattern -1082130432 for that call.
                sub_004037B0(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1844u));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(1, -1082130432);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->SetS32(5, 1);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(7, -1);
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 3203572ul);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                sub_003F19B0(ctx, ram);
                // This condition is always true, so after the calls flow always continues at the
                // -1 test with register 3 reloaded from object+1844.
                bool cond010 = true;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1844u));
                if (cond010)
                {
                    goto label_L0;
                }
            }
            // Only indexes 0 to 6 are scanned. When the index reaches 7 the loop ends; otherwise
            // the base is read again from the object's first word before the next pass.
            ctx->SetU64(2, ctx->GetS64(6) < 7L ? 1ul : 0ul);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        }
        // Both loop exits arrive here. When all seven slots were zero, nothing was written to
        // object+1844 during this call, so register 3 receives whatever an earlier call left
        // there.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1844u));
    label_L0:
        ctx->SetS32(2, -1);
        // Register 2 holds -1 only for this comparison and is then reused as the upper part of a
        // global address. A stored index of -1 goes straight to the reset.
        bool cond011 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, 5308416);
        if (!cond011)
        {
            ctx->SetU64(31, 3203616ul);
            // sub_001DB320 gets the global word at 5308416-22912. A nonzero result falls through
            // to the reset. A zero result continues at L1 with register 4 holding the index.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 22912u));
            sub_001DB320(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1844u));
                goto label_L1;
            }
        }
        // Reset: three zeroed stack words are copied into object+1668, +1680 and +1692 as 12-byte
        // vectors. Each LoadDouble/StoreDouble left-right pair moves 8 bytes regardless of
        // alignment, and the third word is moved on its own.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 1675u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 1668u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1676u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0u);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + 1687u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(17) + 1680u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1688u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 0u);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(17) + 1699u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(17) + 1692u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1700u, ctx->GetU32(6));
        // The condition is always true. After object+1724 is zeroed, flow always goes to L2.
        bool cond012 = true;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1724u, ctx->GetU32(0));
        if (cond012)
        {
            goto label_L2;
        }
    // L1 clears sp+0..8, so the L4 path returns the source unchanged unless a callee supplies an
    // offset.
    label_L1:
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 408u));
        // A nonzero word at base+408+4i selects L4. Register 17 is advanced to the object+1360
        // block; the original pointer comes back from the frame at return.
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(17, ctx->GetS32(17) + 1360);
            goto label_L4;
        }
        // The slot's 16-byte record starts at base+240+16i. Register 3 becomes 1 only when the
        // record's first three floats compare equal to the zeroed word at sp+8 and its fourth
        // float equals the constant with bits 1065353216.
        ctx->SetS32(2, (int)ctx->GetU32(4) << 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(2) + 240);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
        bool cond013 = !ctx->Cop1Condition;
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond013)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                    // Example: a record of zero, zero, zero and that constant gives 1 and triggers
                    // the reset below. Any nonzero first component leaves 0 and leads to L3.
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetS32(3, 1);
                    }
                }
            }
        }
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1844u));
            goto label_L3;
        }
        // This is the same zeroing of the three object vectors as the reset path, staged through
        // sp+32..40 instead. It falls straight into L2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 39u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 32u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 1675u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 1668u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1676u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 1687u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 1680u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1688u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 1699u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 1692u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1700u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1724u, ctx->GetU32(0));
    label_L2:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1720u, ctx->GetU32(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u));
        bool cond014 = true;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8u, ctx->GetFpuBits(0));
        if (cond014)
        {
            goto label_L6;
        }
    label_L3:
        ctx->SetS32(18, ctx->GetS32(17) + 1668);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(19, ctx->GetS32(17) + 1692);
        ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1720u));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 252u));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
        bool cond015 = !ctx->Cop1Condition;
        ctx->SetS32(16, ctx->GetS32(17) + 1680);
        if (!cond015)
        {
            // C gains A times the scalar at object+1724, componentwise. The scaled A is also
            // staged at sp+16..24, and the products below overwrite it.
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1724u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1668u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1692u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(1));
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1692u, ctx->GetFpuBits(2));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(3));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetFpuBits(0));
            ctx->SetU64(31, 3204176ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetFpuBits(1));
            // sub_003DC1A8 is called three times with unchanged argument registers. Each value
            // left in F0 is multiplied by the record's float at base+240, then +244, then +248,
            // with the index fetched again after each call.
            sub_003DC1A8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1844u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 240u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->SetU64(31, 3204208ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
            sub_003DC1A8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1844u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 244u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->SetU64(31, 3204240ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
            sub_003DC1A8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1844u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1692u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 248u));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            // B becomes the three products minus C. The result is staged at sp+48..56 and then
            // copied into object+1680 as an unaligned 12-byte vector.
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(0));
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[3]);
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 55u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 48u);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + 1687u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(17) + 1680u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1688u, ctx->GetU32(2));
            // The length of B, the square root of x²+y²+z², is stored at object+1724. The same sum
            // is built a second time in F0 for the zero test, reusing x² still held in F2.
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1680u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1724u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
            ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
            // F4 takes the zero register's bits. A zero length skips the division. Otherwise B is
            // scaled by the constant divided by the length; for example, B=(3,0,4) has length 5
            // and is scaled by the constant over 5. Both branches reset the accumulator to zero.
            ctx->SetFpuBits(4, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[4]);
            if (ctx->Cop1Condition)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1720u, ctx->GetFpuBits(4));
            }
            else
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1680u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1720u, ctx->GetFpuBits(4));
            }
        }
        // This runs whether or not the block above did. A gains B times the slot float at
        // base+352+4i; note this table uses a 4-byte stride, not the 16-byte record stride.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1844u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1680u));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 352u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1668u));
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1668u, ctx->GetFpuBits(4));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetFpuBits(2));
        // The length of the updated A is computed. A nonzero length scales A by the constant over
        // that length, the same way as B. F0 ends as object+1724 on both branches.
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1668u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1724u));
        }
        else
        {
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->F[2] = Ps2Float.Div(ctx->F[2], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1668u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1724u));
        }
        // A global float at 4849664-572 is added to the accumulator and the sum is stored back.
        // Meanwhile A times object+1724 is staged at sp+16..24.
        ctx->SetS32(2, 4849664);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1720u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 572u));
        ctx->F[6] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1668u));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
        ctx->F[5] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1844u));
        ctx->F[4] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(6));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(5));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1720u, ctx->GetFpuBits(2));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 252u));
        // The ratio is accumulator divided by the record's fourth float, capped at the constant in
        // F3. For example, an accumulator of 1 and a fourth float of 4 give 0.25, which is kept
        // unless the constant is smaller.
        ctx->F[1] = Ps2Float.Div(ctx->F[2], ctx->F[0]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[1]);
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(1, ctx->GetFpuBits(3));
        }
        // The offset is C plus the staged vector times the ratio. It is built at sp+32..40, with
        // the scaled step kept at sp+64..72, and then copied to sp+0..8 for L5.
        ctx->F[3] = Ps2Float.Mul(ctx->F[6], ctx->F[1]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1692u));
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[1]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(3));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(1));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 39u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 32u);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 0u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(6));
        bool cond016 = true;
        // F2 receives the source's third float because L5 reads only the first two itself.
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u));
        if (cond016)
        {
            goto label_L5;
        }
    label_L4:
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 3204916ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003F1458(ctx, ram);
        bool cond017 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, ctx->GetS32(29) + 80);
        if (!cond017)
        {
            ctx->SetU64(31, 3204932ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // sub_003DB680 receives the buffer at sp+80. sp+16..24 is then filled with the
            // constant and passed in register 7 to sub_003EDC78, with registers 5 and 6 set to
            // zero.
            sub_003DB680(ctx, ram);
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(2, ctx->GetS32(29) + 16);
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 3204976ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
            sub_003EDC78(ctx, ram);
            ctx->SetS32(2, 4849664);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 584u));
            ctx->SetU64(31, 3204996ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_003EED48 gets the block, the sp+80 buffer and a global word at 4849664-584.
            sub_003EED48(ctx, ram);
            // The word at block+24 is a pointer. When it is zero the offset stays zero; otherwise
            // the 12 bytes at that pointer plus 48 become the offset.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24u));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u));
                goto label_L5;
            }
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 55u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 48u);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 56u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 0u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(5));
        }
        // This ensures F2 holds the source's third float on every path into L5.
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u));
    label_L5:
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8u, ctx->GetFpuBits(2));
    label_L6:
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Processes an object whose address arrives in register 4, with bit 0 of register 5 deciding one
 * last call. When the object's first word is nonzero, several helpers each receive one of its
 * members, and a zero pointer or flag skips that helper. A fixed run of calls follows. A counted
 * pointer array is then walked from last to first, calling an indirect routine on each entry, and
 * handed to sub_003C0540. Three calls on embedded fields come next. The object pointer and the
 * saved flag stay in registers 16–23, which are kept in a 144-byte stack frame and restored before
 * returning.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
	public static unsafe void sub_002CAD00(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher handles this entry address itself, the function returns at once,
        // before the stack or any register is touched.
        if (RuntimeDispatcher.CheckEntry(0x002cad00U, ctx, ram)) return;
        // Reserves 144 bytes: the eight 16-byte saves below fill offsets 16 to 143 with registers
        // 16–23, and offset 0 holds the return address; the same slots are read back at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(16));
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + 14400);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(18));
        // Register 17 keeps the object pointer for the whole function, because the argument
        // registers are reused by every call below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(19));
        ctx->SetS32(3, ctx->GetS32(3) + 14424);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(20));
        // Register 16 holds the second argument only until its low bit is copied to register 23;
        // after that it is reused as the array cursor.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Both fields get an address built from the 5046272 base: plus 14400 at +136 and plus
        // 14424 at +132. Field +132 is overwritten again near the end.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136U, ctx->GetU32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool cond_002CAD80 = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132U, ctx->GetU32(3));
        // A zero first word skips every per-member call and goes straight to the shared sequence.
        if (!cond_002CAD80)
        {
            // Each of these three calls takes a0 from a pointer in the object and a1 as the
            // address of an embedded field: +4 with +40, +8 with +56, and +12 with +72.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
            ctx->SetU64(31, (ulong)0x002cad5cU);
            ctx->SetS32(5, ctx->GetS32(17) + 40);
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
            ctx->SetU64(31, (ulong)0x002cad68U);
            ctx->SetS32(5, ctx->GetS32(17) + 56);
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12U));
            ctx->SetU64(31, (ulong)0x002cad74U);
            ctx->SetS32(5, ctx->GetS32(17) + 72);
            sub_0027BB08(ctx, ram);
            // Register 4 becomes 1 when either word of the record at +88 is nonzero, checking +96
            // first and then +88; if both are zero it stays 0 and sub_002807D8 is skipped.
            ctx->SetS32(3, ctx->GetS32(17) + 88);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8U));
            bool cond_002CADD8 = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!cond_002CADD8)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 88U));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, 1);
                }
            }
            else
            {
                ctx->SetS32(4, 1);
            }
            bool cond_002CADF8 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(17) + 104);
            if (!cond_002CADF8)
            {
                // a0 comes from +16, and a1 still points at the +88 record because it was set
                // before the branch.
                ctx->SetU64(31, (ulong)0x002cada8U);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16U));
                sub_002807D8(ctx, ram);
                // Register 3 is rebuilt because the call may have changed it.
                ctx->SetS32(3, ctx->GetS32(17) + 104);
            }
            // The same two-word test repeats for the record at +104, checking +112 and then +104,
            // and it gates sub_0027C518 with a0 loaded from +20.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8U));
            bool cond_002CAE34 = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!cond_002CAE34)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 104U));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, 1);
                }
            }
            else
            {
                ctx->SetS32(4, 1);
            }
            // Both branches leave a0 holding the word at +24, so the next test sees it whether or
            // not the call ran.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24U));
            }
            else
            {
                ctx->SetU64(31, (ulong)0x002caddcU);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20U));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24U));
            }
            // Each of the next three tests makes its call only for a nonzero pointer and passes
            // the word at +124 as a1. Both branches load the next pointer (+28, +32, +36) into a0,
            // so one zero pointer skips only its own call.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28U));
            }
            else
            {
                ctx->SetU64(31, (ulong)0x002cadf0U);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124U));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28U));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32U));
            }
            else
            {
                ctx->SetU64(31, (ulong)0x002cae04U);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124U));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32U));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36U));
            }
            else
            {
                ctx->SetU64(31, (ulong)0x002cae18U);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124U));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36U));
            }
            bool cond_002CAEE0 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!cond_002CAEE0)
            {
                ctx->SetU64(31, (ulong)0x002cae2cU);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124U));
                sub_0027B058(ctx, ram);
            }
        }
        // From here every step runs whether or not the first word was zero.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(5, 71);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256U));
        // Only bit 0 of the second argument is kept, in register 23, to decide the final call.
        ctx->SetU64(23, ctx->GetU64(16) & 1UL);
        // Registers 18–22 take the field addresses +356, +160, +148 and +140 plus a base constant,
        // so these values survive the calls below.
        ctx->SetS32(18, ctx->GetS32(17) + 356);
        ctx->SetU64(31, (ulong)0x002cae48U);
        ctx->SetS32(19, ctx->GetS32(17) + 160);
        sub_00277398(ctx, ram);
        ctx->SetS32(20, ctx->GetS32(17) + 148);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156U));
        ctx->SetS32(21, ctx->GetS32(17) + 140);
        ctx->SetU64(31, (ulong)0x002cae5cU);
        ctx->SetS32(22, 4980736);
        sub_00279AB8(ctx, ram);
        ctx->SetU64(31, (ulong)0x002cae64U);
        // The value in register 2 after sub_002800F0 becomes a0 for sub_002803B0. a1 is the field
        // at +128, and a2 is another address built from the 5046272 base.
        sub_002800F0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + 3688);
        ctx->SetU64(31, (ulong)0x002cae78U);
        ctx->SetS32(5, ctx->GetS32(17) + 128);
        sub_002803B0(ctx, ram);
        // The field at +356 points to an array of words, and its element count sits in the word 16
        // bytes before it. For example, a count of 3 at pointer P gives an end of P+12.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 356U));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967280U));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2)<<2));
            ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(2));
            // An empty array skips the loop, but the block is still released below.
            if (ctx->GetU64(3) == ctx->GetU64(16))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            }
            else
            {
                // The loop starts at the last element and moves down 4 bytes each pass. It stops
                // after handling the element at the array start, and that start is re-read from
                // +356 on every pass.
                ctx->SetS32(16, ctx->GetS32(16) + -4);
                bool cond_002CAFE4;
                do
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    bool cond_002CAF84 = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!cond_002CAF84)
                    {
                        // For a nonzero element, the word at element+4 points to a table. The
                        // signed 16-bit value at +8 of that table is added to the element pointer
                        // to form a0, and its word at +12 is the call target; a1 is 3.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4U));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8U));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12U));
                        uint indirectTarget = ctx->GetU32(3);
                        ctx->SetU64(31, (ulong)0x002caec0U);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(indirectTarget, ctx, ram);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    cond_002CAFE4 = ctx->GetU64(2) != ctx->GetU64(16);
                    ctx->SetS32(16, ctx->GetS32(16) + -4);
                }
                while (cond_002CAFE4);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            }
            ctx->SetU64(31, (ulong)0x002caed8U);
            // The block passed to sub_003C0540 starts at the count word, 16 bytes before the
            // array, and the field is then set to zero.
            ctx->SetS32(4, ctx->GetS32(4) + -16);
            sub_003C0540(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
        }
        else
        {
            // A null field is also written back as zero, so +356 ends zero on both paths.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
        }
        // Three calls, each with a1 = 2, take the fields at +160, +148 and +140 in that order.
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)0x002caee8U);
        ctx->SetS32(5, 2);
        sub_00279E18(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)0x002caef4U);
        ctx->SetS32(5, 2);
        sub_002E86B8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)0x002caf00U);
        ctx->SetS32(5, 2);
        sub_002E86B8(ctx, ram);
        // Field +132 receives 4980736 minus 2192, replacing the value stored at entry.
        ctx->SetS32(2, ctx->GetS32(22) + -2192);
        bool cond_002CB060 = ctx->GetU64(23) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132U, ctx->GetU32(2));
        // The object itself is passed to sub_003C0480 only when bit 0 of the second argument was
        // set, and only after all other work.
        if (!cond_002CB060)
        {
            ctx->SetU64(31, (ulong)0x002caf14U);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        // Restores registers 16–23 and the return address from the slots written at entry, then
        // pops the 144-byte frame before the return address is reported.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}

/*
 * Four routines that work on guest machine state held in CpuContext registers and guest RAM,
 * following MIPS register roles: r4 and r5 carry arguments, r2 the result, r29 the stack, r31 the
 * return address and r0 reads as zero. Each starts with a RuntimeDispatcher.CheckEntry test that
 * can skip the whole body, and each ends by handing r31 to OnReturn. Routines that make calls
 * spill r31 and the callee-saved registers r16 to r19 they use into their stack frame, then reload
 * them before releasing it. They rely on those registers surviving calls, which is how list
 * cursors and object pointers outlive the indirect calls made through per-object function tables.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled PS2 functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Copies four 32-bit floats from the array at r5 to r4+0..12, then for each of the first three
    /// copied values i writes byte indices at r4+16+i and r4+19+i: a value above zero gives i and
    /// 3+i, otherwise 3+i and i. Example: values 2.5, -1 and 0 leave bytes 16..21 as 0, 4, 5, 3, 1,
    /// 2.
    /// </summary>
    public static unsafe void sub_003F5640(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true nothing below runs, not even the stack adjustment.
        if (RuntimeDispatcher.CheckEntry(0x003f5640, ctx, ram)) return;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0));
        // r3 is 0 minus sp, so adding it to sp-based values turns them into sp-relative offsets:
        // r8 becomes 12 and r7 becomes 0.
        ctx->SetS32(3, ctx->GetS32(0) - ctx->GetS32(29));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(29) + 12);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(0));
        ctx->SetS32(8, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(7, ctx->GetS32(29) + ctx->GetS32(3));
        // f1 gets r0's zero bit pattern, making 0.0 the comparison threshold.
        ctx->SetFpuBits(1, ctx->GetU32(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        // r11 walks the copied floats the loop tests; r6 starts at the first byte slot, r4+16.
        ctx->SetU64(11, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
        ctx->SetS32(6, ctx->GetS32(4) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetFpuBits(0));
        ctx->SetU64(10, ctx->GetU64(7) + ctx->GetU64(0));
        // These unaligned 8-byte pairs plus a word copy move the 12 zero bytes built at sp+32 to
        // sp+12, and later on to sp+0.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 19);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 12);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(3));
        ctx->SetU64(9, ctx->GetU64(8) + ctx->GetU64(0));
        // r12 counts 2, 1, 0 and the test follows the decrement, so the loop makes exactly three
        // passes.
        ctx->SetS32(12, 2);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetFpuBits(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 13, ctx->GetU32(29) + 19);
        Ps2Memory.LoadDoubleRight(ctx, ram, 13, ctx->GetU32(29) + 12);
        ctx->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 13, ctx->GetU32(29) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 13, ctx->GetU32(29) + 0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(14));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetFpuBits(0));
        do
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(11)));
            // The test is 0.0 < value, so a zero takes the else path like a negative value.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            bool __exCond = !ctx->Cop1Condition;
            // r2 is set before the branch and kept on the true path; shifting an offset right by 2
            // yields a word index, starting at 3 for r9 and r8 and 0 for r10 and r7.
            ctx->SetS32(2, ctx->GetS32(9) >> 2);
            if (!__exCond)
            {
                ctx->SetS32(3, ctx->GetS32(10) >> 2);
            }
            else
            {
                ctx->SetS32(2, ctx->GetS32(7) >> 2);
                ctx->SetS32(3, ctx->GetS32(8) >> 2);
            }
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 3, (byte)ctx->GetU32(2));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(6), (byte)ctx->GetU32(3));
            ctx->SetS32(6, ctx->GetS32(6) + 1);
            // All four offsets step by 4, so each index rises by one per pass.
            ctx->SetS32(8, ctx->GetS32(8) + 4);
            ctx->SetS32(7, ctx->GetS32(7) + 4);
            ctx->SetS32(10, ctx->GetS32(10) + 4);
            ctx->SetS32(9, ctx->GetS32(9) + 4);
            ctx->SetS32(12, ctx->GetS32(12) + -1);
            // Exit comes once the decremented counter reaches -1.
            bool __exCond1 = ctx->GetS64(12) >= 0L;
            ctx->SetS32(11, ctx->GetS32(11) + 4);
            if (!__exCond1) break;
        } while (true);
        // Only the frame is released here; this routine makes no calls, so nothing was spilled.
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Treats r4 as an object pointer, zeroes 24 bytes in each of eight 48-byte slots starting at
    /// r4+1344, calls sub_004049B0 with the same pointer and returns that pointer in r2.
    /// </summary>
    public static unsafe void sub_003F5720(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003f5720, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 7);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(3, -1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        // Each of these three loops counts r2 down from 6 until it equals the -1 in r3, touching
        // no memory; only r2 ends up changed.
        do
        {
            bool __exCond = ctx->GetU64(2) != ctx->GetU64(3);
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            if (!__exCond) break;
        } while (true);
        ctx->SetS32(2, 7);
        // r4 is set between the countdown loops and becomes the slot base at r2 for the zeroing
        // walk.
        ctx->SetS32(4, ctx->GetS32(16) + 1344);
        ctx->SetS32(3, -1);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        do
        {
            bool __exCond0 = ctx->GetU64(2) != ctx->GetU64(3);
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            if (!__exCond0) break;
        } while (true);
        ctx->SetS32(2, 7);
        ctx->SetS32(3, -1);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        while (ctx->GetU64(2) != ctx->GetU64(3))
        {
            ctx->SetS32(2, ctx->GetS32(2) + -1);
        }
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // r3 runs from 7 against r4's -1 with the decrement before the test, so the body runs
        // eight times while r2 advances 48 per pass: slots at +1344, +1392 up to +1680.
        ctx->SetS32(3, 7);
        ctx->SetS32(4, -1);
        do
        {
            // Builds 12 zero bytes at sp+0..11, copies them to slot+12..23, then copies
            // slot+12..23 to slot+0..11, leaving 24 zero bytes.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 0);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 19);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 12);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(6));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 19);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 12);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(6));
            bool __exCond1 = ctx->GetU64(3) != ctx->GetU64(4);
            ctx->SetS32(2, ctx->GetS32(2) + 48);
            if (!__exCond1) break;
        } while (true);
        // Before each call r31 is loaded with a constant return address, which the callee passes
        // to OnReturn.
        ctx->SetU64(31, 4151304UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_004049B0(ctx, ram);
        // r16 still holds the incoming pointer after the call, so it becomes the result.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in r4, calls sub_003BE388 on r4 and r4+24, calls a table-selected function
    /// for each item in the list at +48, then recurses into the object held by each node of the
    /// list at +60.
    /// </summary>
    public static unsafe void sub_003F5820(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003f5820, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // r16 and r17 hold the list cursor and the object across calls, including the recursive
        // one, so both are spilled here and reloaded at the end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4151352UL);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003BE388(ctx, ram);
        ctx->SetU64(31, 4151360UL);
        ctx->SetS32(4, ctx->GetS32(17) + 24);
        sub_003BE388(ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));
        // Nodes keep their item at +0 and the next node at +8; a null head skips the walk.
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            do
            {
                // A null item is skipped, but the walk still advances to the next node.
                if (ctx->GetU64(5) != ctx->GetU64(0))
                {
                    // The item's table pointer is at +36; that table gives a signed 16-bit offset
                    // at +136, added to the item pointer to form r4, and the function address at
                    // +140.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 36));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 136));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 140));
                    uint __target = ctx->GetU32(3);
                    ctx->SetU64(31, 4151404UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                }
                else
                {
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                }
                if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            } while (true);
            // Both paths load the head of the second list at +60, which uses the same node layout.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60));
        }
        else
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 60));
        }
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        else
        {
            // Each node's item goes through this same routine, so nested objects are handled
            // depth-first, each level taking 48 more stack bytes.
            do
            {
                ctx->SetU64(31, 4151440UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                sub_003F5820(ctx, ram);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            } while (ctx->GetU64(16) != ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes objects in r4 and r5, calls a table function for each item in the list at r4+16, calls
    /// sub_003DAF18 on r4+16 and sub_004056B8 on r4, then, only when a global halfword is zero,
    /// makes three table calls on r5 and calls sub_0040C250 and sub_0040C338.
    /// </summary>
    public static unsafe void sub_003F58B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003f58b8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        // r19 keeps the list head address r4+16 for sub_003DAF18; r16 gets the first node.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
        ctx->SetS32(19, ctx->GetS32(17) + 16);
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            // A node holds its item at +16 and the next node at +4.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
            do
            {
                // The next pointer is read before the call, so the walk does not read the current
                // node again after its item's function runs.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                // The item's first word is its table: the signed 16-bit offset at +8 adjusts the
                // item pointer into r4 and +12 holds the function address.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                uint __target = ctx->GetU32(3);
                ctx->SetU64(31, 4151552UL);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
            } while (true);
        }
        ctx->SetU64(31, 4151568UL);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003DAF18(ctx, ram);
        ctx->SetU64(31, 4151576UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_004056B8(ctx, ram);
        // Two constants form an absolute address; the zero-extended halfword at +22 from it
        // decides whether the tail block runs.
        ctx->SetS32(2, 6029312);
        ctx->SetS32(2, ctx->GetS32(2) + -27880);
        ctx->SetZ32(3, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 22));
        bool __exCond = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        if (__exCond)
        {
            // All three calls use the same slot of the table found at r5+24 (offset at +48,
            // function at +52), passing r17+4, r17+8 and r17+12 in r5 with 4 in r6.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24));
            ctx->SetS32(5, ctx->GetS32(17) + 4);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
            uint __target = ctx->GetU32(2);
            ctx->SetU64(31, 4151624UL);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24));
            ctx->SetS32(5, ctx->GetS32(17) + 8);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
            uint __target0 = ctx->GetU32(2);
            ctx->SetU64(31, 4151652UL);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(__target0, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24));
            ctx->SetS32(5, ctx->GetS32(17) + 12);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
            uint __target1 = ctx->GetU32(2);
            ctx->SetU64(31, 4151680UL);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(__target1, ctx, ram);
            // sub_0040C250 gets the r5 object and r17+16; its r2 result becomes r4 for
            // sub_0040C338 together with r17+32.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 4151692UL);
            ctx->SetS32(5, ctx->GetS32(17) + 16);
            sub_0040C250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 4151704UL);
            ctx->SetS32(5, ctx->GetS32(17) + 32);
            sub_0040C338(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        }
        // Reloads the spilled registers and r31, then releases the 80-byte frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

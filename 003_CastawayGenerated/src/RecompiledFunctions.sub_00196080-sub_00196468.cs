/*
 * Each routine works on a CPU register context and on guest memory held in a byte array, following
 * MIPS register roles: r29 is the stack pointer, r31 the return address, r4 to r6 carry arguments,
 * r2 carries the result and r0 reads as zero. Each routine first calls
 * RuntimeDispatcher.CheckEntry, which can end it at once. The routines that build a stack frame
 * save the callee-saved registers they use, restore them at the end and hand r31 to
 * RuntimeDispatcher.OnReturn. Most treat r4 as a base pointer and reach words at large fixed
 * offsets from it: sub_00196080 and sub_00196148 empty pointer tables from the last entry down,
 * calling a function found through each entry and zeroing each slot before zeroing the count.
 * sub_00196240 and sub_001962B0 fill and release a value at offset 0x7C of the object in r5,
 * sub_00196308 and sub_00196380 also set a flag word to 1, and sub_00196238 and sub_00196468
 * change one register and then continue straight into another routine.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes a base address in r4 and keeps it in r18 for the whole body. It empties the table
        /// of 32-bit entries at r18+0x2B67C, whose count is the word at r18+0x2D67C (0x28000 +
        /// 0x567C). It then zeroes that count and passes the base, or fixed offsets from it, to
        /// four more routines in a fixed order.
        /// </summary>
        public static unsafe void sub_00196080(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the whole body is skipped, frame setup included, so
            // nothing is saved or restored.
            if (RuntimeDispatcher.CheckEntry(0x196080, ctx, ram))
                return;
            // Opens a 64-byte frame: r31 goes at sp+0, and the full 128-bit values of r18, r17 and
            // r16 go at sp+0x10, +0x20 and +0x30; the epilogue reloads them from the same slots
            // before the frame is released.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            // r2 is built in two steps, 0x20000 and then OR 0x8000, giving 0x28000; adding r18 and
            // the 0x567C displacement addresses the count word at r18+0x2D67C.
            ctx->SetS32(2, unchecked((int)0x20000));
            Ps2Memory.Write128(ctx, ram, ((uint)(sbyte)0x10 + ctx->GetU32(29)), ctx->GetVec(18));
            ctx->SetU64(2, ctx->GetU64(2) | 0x8000);
            Ps2Memory.Write128(ctx, ram, ((uint)(sbyte)0x20 + ctx->GetU32(29)), ctx->GetVec(17));
            // Adding r0 makes this a plain copy; r18 must keep its value across the calls below,
            // which relies on each callee preserving it, as these routines do for the registers
            // they use.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ((uint)(sbyte)0x30 + ctx->GetU32(29)), ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
            Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetS32(3, unchecked((int)(uint)Ps2Memory.Read32(ctx, ram, ((uint)(short)0x567C + ctx->GetU32(2)))));
            // r17 becomes the index of the last entry, the count minus one: a count of 3 starts it
            // at 2, and a count of 0 gives -1, so the loop is skipped.
            ctx->SetS32(17, ctx->GetS32(3) + -1);
            bool label0 = ctx->GetS64(17) < 0L;
            ctx->SetS32(2, unchecked((int)0x20000));
            if (!label0)
            {
                // Slot address = r18 + 0x2B67C + 4*r17; for a count of 3 r16 starts at r18+0x2B684
                // and moves down 4 bytes per pass. The count word lies 0x2000 bytes past the table
                // start.
                ctx->SetS32(3, unchecked((int)ctx->GetU32(17) << 2));
                ctx->SetU64(2, ctx->GetU64(2) | 0xB67C);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(18));
                bool doneLoop_L0;
                do
                {
                    // Each slot holds an object address, also passed in r5. The object's first
                    // word points to a record: its signed 16-bit value at +8 is added to the
                    // object address to form r4, and its word at +0xC is the function called.
                    ctx->SetS32(5, unchecked((int)(uint)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16)))));
                    // r17 is decremented before the call, so the exit test sees the next index:
                    // with a count of 3 the passes run at r17 = 2, 1 and 0, and the loop stops at
                    // -1.
                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                    ctx->SetS32(2, unchecked((int)(uint)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(5)))));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)(sbyte)0x8 + ctx->GetU32(2))));
                    ctx->SetS32(3, unchecked((int)(uint)Ps2Memory.Read32(ctx, ram, ((uint)(sbyte)0xC + ctx->GetU32(2)))));
                    uint targetAddr = ctx->GetU32(3);
                    // r31 gets the address to resume at before each call, as in MIPS linkage;
                    // callees save it in their frame and hand it to OnReturn.
                    ctx->SetU64(31, 0x1960E4UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(targetAddr, ctx, ram);
                    // The slot is zeroed only after its call returns, and r16 still addresses it
                    // because the callee keeps r16.
                    Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(16)), (uint)ctx->GetU32(0));
                    // The test uses the already decremented r17, and r16 steps back one slot after
                    // it.
                    doneLoop_L0 = ctx->GetS64(17) >= 0L;
                    ctx->SetS32(16, ctx->GetS32(16) + -4);
                } while (doneLoop_L0);
            }
            // Rebuilds the count address r18+0x2D67C, since r2 was overwritten both inside the
            // loop and on the path that skipped it.
            ctx->SetS32(2, unchecked((int)0x20000));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) | 0x8000);
            ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
            ctx->SetU64(31, 0x196108UL);
            // Zeroing the count leaves the table reading as empty; the slots were already cleared
            // one by one.
            Ps2Memory.Write32(ctx, ram, ((uint)(short)0x567C + ctx->GetU32(2)), (uint)ctx->GetU32(0));
            // sub_00196148 and sub_00186108 receive r18 itself in r4, sub_003DD8C0 gets
            // r18+0x2B640 and sub_003DAF18 gets r18+0x2B630.
            sub_00196148(ctx, ram);
            ctx->SetU64(31, 0x196110UL);
            // r4 is set from r18 again because the previous call may have changed it.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00186108(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x20000));
            ctx->SetU64(4, ctx->GetU64(4) | 0xB640);
            ctx->SetU64(31, 0x196120UL);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            sub_003DD8C0(ctx, ram);
            ctx->SetS32(4, unchecked((int)0x20000));
            ctx->SetU64(4, ctx->GetU64(4) | 0xB630);
            ctx->SetU64(31, 0x196130UL);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            sub_003DAF18(ctx, ram);
            // Epilogue: reloads r16 to r18 and r31 from the frame, releases the 64 bytes and
            // resumes at the restored r31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(sbyte)0x30 + ctx->GetU32(29))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(sbyte)0x20 + ctx->GetU32(29))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(sbyte)0x10 + ctx->GetU32(29))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// Takes the same kind of base in r4, kept in r18. If the word at r18+0x318F0 is zero the
        /// table walk is skipped; otherwise it empties the table at r18+0x2F8E8, whose count is at
        /// r18+0x318E8, from the last slot down as sub_00196080 does. On both paths it then zeroes
        /// that count and the word at r18+0x2D68C.
        /// </summary>
        public static unsafe void sub_00196148(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x196148, ctx, ram))
                return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            ctx->SetS32(2, unchecked((int)0x30000));
            Ps2Memory.Write128(ctx, ram, ((uint)(sbyte)0x10 + ctx->GetU32(29)), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ((uint)(sbyte)0x30 + ctx->GetU32(29)), ctx->GetVec(16));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ((uint)(sbyte)0x20 + ctx->GetU32(29)), ctx->GetVec(17));
            ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
            Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29)), ctx->GetU64(31));
            // r2 is r18+0x30000 here, so this reads r18+0x318F0; a zero value goes straight to the
            // clearing stores.
            ctx->SetS32(3, unchecked((int)(uint)Ps2Memory.Read32(ctx, ram, ((uint)(short)0x18F0 + ctx->GetU32(2)))));
            bool label6 = ctx->GetU64(3) == ctx->GetU64(0);
            if (label6)
            {
                // r2 is set to 0x20000 on this path as well, so both paths meet the OR 0x8000
                // below with the same value.
                ctx->SetS32(2, unchecked((int)0x20000));
            }
            else
            {
                // Reads the count at r18+0x318E8; a count of 0 makes r17 -1 and skips the loop.
                ctx->SetS32(2, unchecked((int)(uint)Ps2Memory.Read32(ctx, ram, ((uint)(short)0x18E8 + ctx->GetU32(2)))));
                ctx->SetS32(17, ctx->GetS32(2) + -1);
                bool label7 = ctx->GetS64(17) < 0L;
                ctx->SetS32(2, unchecked((int)0x20000));
                if (!label7)
                {
                    ctx->SetS32(3, unchecked((int)ctx->GetU32(17) << 2));
                    // 0x20000 OR 0xF8E8 = 0x2F8E8, the table start; the count word lies 0x2000
                    // bytes past it.
                    ctx->SetU64(2, ctx->GetU64(2) | 0xF8E8);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(18));
                    bool doneLoop_L1;
                    do
                    {
                        // Per slot: the object address goes in r5, and the word at object+0x14
                        // points to a record whose signed 16-bit value at +0x50 adjusts the object
                        // address for r4 and whose word at +0x54 is the function called.
                        ctx->SetS32(5, unchecked((int)(uint)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16)))));
                        ctx->SetS32(17, ctx->GetS32(17) + -1);
                        ctx->SetS32(2, unchecked((int)(uint)Ps2Memory.Read32(ctx, ram, ((uint)(sbyte)0x14 + ctx->GetU32(5)))));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)(sbyte)0x50 + ctx->GetU32(2))));
                        ctx->SetS32(3, unchecked((int)(uint)Ps2Memory.Read32(ctx, ram, ((uint)(sbyte)0x54 + ctx->GetU32(2)))));
                        uint targetAddr = ctx->GetU32(3);
                        ctx->SetU64(31, 0x1961B4UL);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(targetAddr, ctx, ram);
                        // The slot is zeroed after its call returns; r17 and r16 count down
                        // exactly as in sub_00196080.
                        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(16)), (uint)ctx->GetU32(0));
                        doneLoop_L1 = ctx->GetS64(17) >= 0L;
                        ctx->SetS32(16, ctx->GetS32(16) + -4);
                    } while (doneLoop_L1);
                }
                ctx->SetS32(2, unchecked((int)0x20000));
            }
            // r3 becomes r18+0x30000 for the count store and r2 becomes r18+0x28000 for the second
            // store.
            ctx->SetS32(3, unchecked((int)0x30000));
            ctx->SetU64(2, ctx->GetU64(2) | 0x8000);
            ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
            // The count at r18+0x318E8 is zeroed whether or not the walk ran.
            Ps2Memory.Write32(ctx, ram, ((uint)(short)0x18E8 + ctx->GetU32(3)), (uint)ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(sbyte)0x30 + ctx->GetU32(29))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(sbyte)0x20 + ctx->GetU32(29))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(sbyte)0x10 + ctx->GetU32(29))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29))));
            // r2 was computed from this routine's r18 before the restore above, so this still
            // targets r18+0x2D68C. Computing it after the restore would use the caller's r18.
            Ps2Memory.Write32(ctx, ram, ((uint)(short)0x568C + ctx->GetU32(2)), (uint)ctx->GetU32(0));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// Keeps r4 and r5 in r16 and r17 and calls sub_001863E0 with the arguments as received. It
        /// then calls sub_001963F0 with the same two values copied back into r4 and r5, since the
        /// first call may change those registers.
        /// </summary>
        public static unsafe void sub_001961F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1961F8, ctx, ram))
                return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ((uint)(sbyte)0x20 + ctx->GetU32(29)), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ((uint)(sbyte)0x10 + ctx->GetU32(29)), ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(31, 0x196214UL);
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            sub_001863E0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x196220UL);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001963F0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(sbyte)0x20 + ctx->GetU32(29))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(sbyte)0x10 + ctx->GetU32(29))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// Has no frame: it flips bit 0 of r2 and continues into sub_00196240 with every other
        /// register unchanged, so the return comes from sub_00196240's OnReturn.
        /// </summary>
        public static unsafe void sub_00196238(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x196238, ctx, ram))
                return;
            // XOR with 1 changes only the lowest bit: 0 becomes 1, 1 becomes 0, and 6 becomes 7.
            ctx->SetU64(2, ctx->GetU64(2) ^ 0x1);
            sub_00196240(ctx, ram);
        }

        /// <summary>
        /// Arguments: r4 is a base (kept in r18), r5 an object (r17) and r6 a value (r16) that only
        /// decides whether a value is stored. It calls sub_001863E0 with all three, then
        /// sub_001963F0 with base and object. If r6 was nonzero, it passes base+0x2B654 and the
        /// object to sub_003DCF30 and stores the result at object+0x7C; otherwise it stores zero
        /// there.
        /// </summary>
        public static unsafe void sub_00196240(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x196240, ctx, ram))
                return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ((uint)(sbyte)0x20 + ctx->GetU32(29)), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ((uint)(sbyte)0x10 + ctx->GetU32(29)), ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ((uint)(sbyte)0x30 + ctx->GetU32(29)), ctx->GetVec(16));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(31, 0x196264UL);
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            sub_001863E0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x196270UL);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001963F0(ctx, ram);
            // The test is on the full 64-bit r16, so any nonzero bit counts.
            bool label16 = ctx->GetU64(16) == (ulong)0L;
            // 0x20000 is loaded before the branch but used only on the nonzero path, where OR
            // 0xB654 makes it 0x2B654.
            ctx->SetS32(4, unchecked((int)0x20000));
            if (!label16)
            {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(4) | 0xB654);
                ctx->SetU64(31, 0x196288UL);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                sub_003DCF30(ctx, ram);
                // r2 holds sub_003DCF30's result; sub_001962B0 later reads this same word.
                Ps2Memory.Write32(ctx, ram, ((uint)(sbyte)0x7C + ctx->GetU32(17)), (uint)ctx->GetU32(2));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ((uint)(sbyte)0x7C + ctx->GetU32(17)), (uint)ctx->GetU32(0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(sbyte)0x30 + ctx->GetU32(29))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(sbyte)0x20 + ctx->GetU32(29))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(sbyte)0x10 + ctx->GetU32(29))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// Undoes what sub_00196240 stores: r4 is the base (r17) and r5 the object (r16). A nonzero
        /// word at object+0x7C goes to sub_003DCE68 together with base+0x2B654, the address
        /// sub_00196240 gives sub_003DCF30. The word is then zeroed and sub_00186B70 is called with
        /// base and object.
        /// </summary>
        public static unsafe void sub_001962B0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1962B0, ctx, ram))
                return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ((uint)(sbyte)0x20 + ctx->GetU32(29)), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ((uint)(sbyte)0x10 + ctx->GetU32(29)), ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29)), ctx->GetU64(31));
            // The word is loaded straight into r5, so on the nonzero path it is already the second
            // argument.
            ctx->SetS32(5, unchecked((int)(uint)Ps2Memory.Read32(ctx, ram, ((uint)(sbyte)0x7C + ctx->GetU32(16)))));
            bool label21 = ctx->GetU64(5) == (ulong)0L;
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            if (!label21)
            {
                ctx->SetS32(4, unchecked((int)0x20000));
                ctx->SetU64(4, ctx->GetU64(4) | 0xB654);
                ctx->SetU64(31, 0x1962E0UL);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                sub_003DCE68(ctx, ram);
            }
            // Zeroed on both paths, so a second call finds 0 and skips sub_003DCE68.
            Ps2Memory.Write32(ctx, ram, ((uint)(sbyte)0x7C + ctx->GetU32(16)), (uint)ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1962F0UL);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00186B70(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(sbyte)0x20 + ctx->GetU32(29))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(sbyte)0x10 + ctx->GetU32(29))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// r4 is the base (r17) and r5 the object (r16). It calls the function found through the
        /// object's first word: the signed 16-bit value at record+0x160 adjusts r4 and the word at
        /// +0x164 is the target. If the result in r2 is anything but 4, it calls sub_003DCF30 with
        /// base+0x2B540 and the object, stores the result at object+0x7C and sets the word at
        /// base+0x2AC10 to 1. A result of 4 leaves both unchanged.
        /// </summary>
        public static unsafe void sub_00196308(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x196308, ctx, ram))
                return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ((uint)(sbyte)0x20 + ctx->GetU32(29)), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ((uint)(sbyte)0x10 + ctx->GetU32(29)), ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(3, unchecked((int)(uint)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16)))));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)(short)0x160 + ctx->GetU32(3))));
            ctx->SetS32(2, unchecked((int)(uint)Ps2Memory.Read32(ctx, ram, ((uint)(short)0x164 + ctx->GetU32(3)))));
            uint targetAddr = ctx->GetU32(2);
            ctx->SetU64(31, 0x196334UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(targetAddr, ctx, ram);
            ctx->SetS32(3, unchecked((int)0x4));
            // Full 64-bit compare of the call's result with 4.
            bool label26 = ctx->GetU64(2) == ctx->GetU64(3);
            // r5 is set to the object before the branch; it is the second argument of
            // sub_003DCF30.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            if (!label26)
            {
                ctx->SetS32(4, unchecked((int)0x20000));
                ctx->SetU64(4, ctx->GetU64(4) | 0xB540);
                ctx->SetU64(31, 0x196350UL);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                sub_003DCF30(ctx, ram);
                ctx->SetS32(3, unchecked((int)0x20000));
                Ps2Memory.Write32(ctx, ram, ((uint)(sbyte)0x7C + ctx->GetU32(16)), (uint)ctx->GetU32(2));
                ctx->SetU64(3, ctx->GetU64(3) | 0x8018);
                ctx->SetS32(2, unchecked((int)0x1));
                // 0x28018 + 0x2BF8 = 0x2AC10, so the flag is the word at base+0x2AC10;
                // sub_00196380 writes 1 to the same word.
                ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
                Ps2Memory.Write32(ctx, ram, ((uint)(short)0x2BF8 + ctx->GetU32(3)), (uint)ctx->GetU32(2));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(sbyte)0x20 + ctx->GetU32(29))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(sbyte)0x10 + ctx->GetU32(29))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// r4 is the base (r18) and r5 the object (r17), and r16 holds base+0x2B540. It calls
        /// sub_003DD150 with that address; a nonzero result goes in r5 to sub_003DCE68 with the
        /// same address, after which object+0x7C is zeroed. The flag word at base+0x2AC10 is set to
        /// 1 on every path.
        /// </summary>
        public static unsafe void sub_00196380(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x196380, ctx, ram))
                return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            ctx->SetS32(2, unchecked((int)0x20000));
            Ps2Memory.Write128(ctx, ram, ((uint)(sbyte)0x10 + ctx->GetU32(29)), ctx->GetVec(18));
            ctx->SetU64(2, ctx->GetU64(2) | 0xB540);
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ((uint)(sbyte)0x30 + ctx->GetU32(29)), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ((uint)(sbyte)0x20 + ctx->GetU32(29)), ctx->GetVec(17));
            ctx->SetS32(16, ctx->GetS32(18) + ctx->GetS32(2));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(31, 0x1963B0UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DD150(ctx, ram);
            // A zero result skips both sub_003DCE68 and the clearing of object+0x7C.
            bool label31 = ctx->GetU64(2) == (ulong)0L;
            // r4 is reloaded with base+0x2B540 because sub_003DD150 may have changed it.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!label31)
            {
                ctx->SetU64(31, 0x1963C0UL);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003DCE68(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ((uint)(sbyte)0x7C + ctx->GetU32(17)), (uint)ctx->GetU32(0));
            }
            ctx->SetS32(2, unchecked((int)0x20000));
            ctx->SetS32(3, unchecked((int)0x1));
            ctx->SetU64(2, ctx->GetU64(2) | 0x8018);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(sbyte)0x30 + ctx->GetU32(29))));
            // The flag address is formed from this routine's r18 before r18 is reloaded below, so
            // the store after the restore still targets base+0x2AC10.
            ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(sbyte)0x20 + ctx->GetU32(29))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(sbyte)0x10 + ctx->GetU32(29))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29))));
            Ps2Memory.Write32(ctx, ram, ((uint)(short)0x2BF8 + ctx->GetU32(2)), (uint)ctx->GetU32(3));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// r4 is a value (kept in r16) and r5 an object (r17). It calls sub_00196690 with both as
        /// received, then stores the value at object+0x1C. It then calls the function found through
        /// the object's first word, with the object adjusted by the signed 16-bit value at
        /// record+0x120 in r4, the value in r5, and the target taken from +0x124.
        /// </summary>
        public static unsafe void sub_001963F0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x1963F0, ctx, ram))
                return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ((uint)(sbyte)0x20 + ctx->GetU32(29)), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ((uint)(sbyte)0x10 + ctx->GetU32(29)), ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(31, 0x19640CUL);
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            sub_00196690(ctx, ram);
            // The store is made only after sub_00196690 returns, using r16 and r17, which survive
            // that call.
            Ps2Memory.Write32(ctx, ram, ((uint)(sbyte)0x1C + ctx->GetU32(17)), (uint)ctx->GetU32(16));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(2, unchecked((int)(uint)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17)))));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)(short)0x120 + ctx->GetU32(2))));
            ctx->SetS32(3, unchecked((int)(uint)Ps2Memory.Read32(ctx, ram, ((uint)(short)0x124 + ctx->GetU32(2)))));
            uint targetAddr = ctx->GetU32(3);
            ctx->SetU64(31, 0x196428UL);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(targetAddr, ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(sbyte)0x20 + ctx->GetU32(29))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(sbyte)0x10 + ctx->GetU32(29))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// Uses a 16-byte frame that holds only r31. It adds 0x2B660 to r4 and calls sub_003DCF30
        /// with r5 and the other registers as received, leaving its r2 result for the caller.
        /// </summary>
        public static unsafe void sub_00196440(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x196440, ctx, ram))
                return;
            // 0x20000 OR 0xB660 gives 0x2B660, the offset added to the incoming r4.
            ctx->SetS32(2, unchecked((int)0x20000));
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetU64(2, ctx->GetU64(2) | 0xB660);
            Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(31, 0x196458UL);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
            sub_003DCF30(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }

        /// <summary>
        /// Saves nothing: it raises r29 by 16, releasing 16 bytes of stack, then continues into
        /// sub_00196470, which performs the return.
        /// </summary>
        public static unsafe void sub_00196468(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x196468, ctx, ram))
                return;
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            sub_00196470(ctx, ram);
        }
    }
}

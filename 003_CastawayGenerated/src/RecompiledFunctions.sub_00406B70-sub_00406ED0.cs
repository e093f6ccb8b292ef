/*
 * Two pairs of routines work on PS2 CPU state held in a CpuContext and on guest memory in ram,
 * reading and writing registers by number and memory through Ps2Memory. sub_00406B70 and
 * sub_00406D10 each pass five inputs, with byte sizes derived from an element count, to
 * sub_00409550 and keep the five returned values. They then raise a counter by that count, get a
 * record through an indirect call, fill it with the count and the five results, and finish with
 * one more indirect call; the two differ in record tag, field order and sizes. sub_00406CD8 and
 * sub_00406E80 forward their arguments, including one stack word, to a target found in a table
 * reached from the object's word at +96. Every method first asks RuntimeDispatcher.CheckEntry and
 * ends by handing register 31 to RuntimeDispatcher.OnReturn, and the last four do nothing in
 * between.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Function at 0x00406B70.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00406B70(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped before any frame is built, so
        // nothing is saved or restored on that path.
        if (RuntimeDispatcher.CheckEntry(0x00406B70u, ctx, ram))
        {
            return;
        }
        // Builds a 144-byte frame in guest memory: registers 16 to 23 are saved as full 128-bit
        // values from +128 down to +16, and register 31 as 64 bits at +0, so the restore block at
        // the end must read the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        // Adding register 0, which reads as zero, is a plain copy. The incoming arguments are
        // parked in saved registers so they survive the calls below: 4 into 17 (the object used
        // for every call), 5 into 18 (the element count), and 6, 7, 8, 9, 10 into 20, 21, 22, 23,
        // 19.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(10) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        ctx->SetU64(23, ctx->GetU64(9) + ctx->GetU64(0));
        // A count of zero skips all calls and writes, leaving only the frame save and restore.
        bool isEmpty = ctx->GetU64(18) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!isEmpty)
        {
            // First sub_00409550 call: register 4 still holds the incoming object, register 5 is
            // the input from argument register 6, and the size is count times 16, while register
            // 16 keeps count times 4 for later calls; for a count of 3 these are 48 and 12 bytes.
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(6, (int)((uint)ctx->GetU32(18) << 4));
            ctx->SetU64(31, 0x00406BC8UL);
            ctx->SetS32(16, (int)((uint)ctx->GetU32(18) << 2));
            sub_00409550(ctx, ram);
            // Offset 144 from the lowered stack pointer is the word just above this frame, at the
            // caller's stack pointer; it acts as a flag choosing the factor for the second size.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetS32(4, (int)(0x00000004));
            ctx->SetS32(6, (int)(0x00000002));
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            // A nonzero flag replaces the factor 2 with the 4 already in register 4, so the second
            // size is count times 16 instead of count times 8 (48 or 24 for a count of 3).
            if (ctx->GetU64(3) != 0)
            {
                ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            }
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            {
                // Signed 32-by-32 multiply whose 64-bit product is split into LO and HI, each
                // sign-extended from 32 bits; only LO is used, as the byte size.
                var p = (long)ctx->GetS32(6) * (long)ctx->GetS32(16);
                ctx->LO = (ulong)(int)p;
                ctx->HI = (ulong)(int)(p >> 32);
            }
            ctx->SetU64(6, ctx->LO);
            ctx->SetU64(31, 0x00406BF0UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00409550(ctx, ram);
            // The last three calls pass the inputs from argument registers 8, 9 and 10 with size
            // count times 4; each result overwrites the register its input came from, so registers
            // 20, 21, 22, 23 and 19 end up holding the five results.
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00406C04UL);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00409550(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00406C18UL);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00409550(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00406C2CUL);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00409550(ctx, ram);
            // Word +96 of the object points to a table whose entries pair a signed 16-bit amount,
            // added to the object pointer to form the new register 4, with a 32-bit call target.
            // This entry, at +712/+716, is called with registers 5 and 6 set to 2 and 1.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96));
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, (int)(0x00000002));
            ctx->SetS32(6, (int)(0x00000001));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 712));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 716));
            uint x0 = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 0x00406C4CUL);
            ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + (uint)ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(x0, ctx, ram);
            // The word at the object's start points to another block whose 32-bit field at +84
            // grows by the element count.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(5, (int)(0x00000004));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84));
            ctx->SetS32(2, (int)((int)(uint)ctx->GetS32(2) + (int)(uint)ctx->GetS32(18)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 84, ctx->GetU32(2));
            // Entry +704/+708 is called with register 5 set to 4 just above, and its result in
            // register 2 is taken as the address of the record to fill.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 704));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 708));
            uint x1 = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 0x00406C74UL);
            ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + (uint)ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(x1, ctx, ram);
            // Record layout: byte 0 is the tag 0x2A, +4 the count, then the results of the first,
            // second, third, fourth and fifth sub_00409550 calls at +8, +12, +16, +20 and +24.
            ctx->SetS32(3, (int)(0x0000002A));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(19));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(23));
            // The table pointer is read again from +96, and entry +720/+724 is called with no new
            // register 5 or 6 set here.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 720));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 724));
            uint x2 = (uint)ctx->GetU32(3);
            ctx->SetU64(31, 0x00406CA8UL);
            ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + (uint)ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(x2, ctx, ram);
        }
        // Restores registers 16 to 23 and 31 from the frame in the layout they were saved in, then
        // releases the 144 bytes; this runs whether or not the count was zero.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + (uint)(0x00000090)));
        // The restored return address is handed to OnReturn; the method itself is void, so any
        // result stays in the context registers.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Function at 0x00406CD8.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00406CD8(CpuContext* ctx, byte* ram)
    {
        // Same early exit as the other routines when CheckEntry returns true.
        if (RuntimeDispatcher.CheckEntry(0x00406CD8u, ctx, ram))
        {
            return;
        }
        // Builds a 32-byte frame with the return address at +16. The word at +32, at the caller's
        // stack pointer, is copied to +0 of this frame so the forwarded call finds it at the same
        // place relative to its own stack pointer.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        // Register 4 is adjusted by the signed halfword at +32 of the table found through the
        // object's word at +96, and the target is the word at +36; registers 5 to 11 pass through
        // untouched.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 96));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(12));
        ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + (uint)ctx->GetS32(2)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
        uint x0 = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 0x00406D00UL);
        RuntimeDispatcher.CallIndirect(x0, ctx, ram);
        // Register 2 is left as the target set it, so its result flows straight back to this
        // routine's caller.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + (uint)(0x00000020)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Function at 0x00406D10.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00406D10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00406D10u, ctx, ram))
        {
            return;
        }
        // Same 144-byte frame layout as sub_00406B70, but arguments are parked differently: 6 into
        // 19, 8, 9, 10 into 20, 21, 22, and 7 into 23, with 4 and 5 again in 17 and 18.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(10) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        ctx->SetU64(23, ctx->GetU64(7) + ctx->GetU64(0));
        // A zero count again skips straight to the restore.
        bool isEmpty = ctx->GetU64(18) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!isEmpty)
        {
            // The first size is count times 8 (24 for a count of 3) for argument register 6's
            // input; register 16 again holds count times 4.
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(6, (int)((uint)ctx->GetU32(18) << 3));
            ctx->SetU64(31, 0x00406D68UL);
            ctx->SetS32(16, (int)((uint)ctx->GetU32(18) << 2));
            sub_00409550(ctx, ram);
            // The flag from the caller's stack word picks factor 2 or 4 for count times 2, giving
            // count times 4 or count times 8 for argument register 7's input (12 or 24 for a count
            // of 3).
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetS32(5, (int)(0x00000004));
            ctx->SetS32(4, (int)(0x00000002));
            ctx->SetS32(6, (int)((uint)ctx->GetU32(18) << 1));
            if (ctx->GetU64(3) != 0)
            {
                ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            }
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            {
                var p = (long)ctx->GetS32(4) * (long)ctx->GetS32(6);
                ctx->LO = (ulong)(int)p;
                ctx->HI = (ulong)(int)(p >> 32);
            }
            // Argument register 7's input, held in 23, goes to the second call and its result
            // replaces register 23; the next three calls handle registers 20, 21 and 22 the same
            // way with size count times 4.
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->LO);
            ctx->SetU64(31, 0x00406D94UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00409550(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00406DA8UL);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00409550(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00406DBCUL);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00409550(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00406DD0UL);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00409550(ctx, ram);
            // The table entries at +712/+716, +704/+708 and +720/+724, and the counter at +84, are
            // used exactly as in sub_00406B70.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96));
            ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, (int)(0x00000002));
            ctx->SetS32(6, (int)(0x00000001));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 712));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 716));
            uint x0 = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 0x00406DF0UL);
            ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + (uint)ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(x0, ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(5, (int)(0x00000004));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 84));
            ctx->SetS32(2, (int)((int)(uint)ctx->GetS32(2) + (int)(uint)ctx->GetS32(18)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 84, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 704));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 708));
            uint x1 = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 0x00406E18UL);
            ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + (uint)ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(x1, ctx, ram);
            // Record layout here: tag 0x38 in byte 0, count at +4, results for argument registers
            // 6, 7, 8, 9 and 10 at +8 through +24 in that order, and a zero word at +28.
            ctx->SetS32(3, (int)(0x00000038));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(18));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(23));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 28, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 720));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 724));
            uint x2 = (uint)ctx->GetU32(3);
            ctx->SetU64(31, 0x00406E50UL);
            ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + (uint)ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(x2, ctx, ram);
        }
        // The restore mirrors the save, as in sub_00406B70.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + (uint)(0x00000090)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Function at 0x00406E80.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00406E80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00406E80u, ctx, ram))
        {
            return;
        }
        // Same forwarding shape as sub_00406CD8, but through the table entry at +48/+52 instead of
        // +32/+36; the caller's stack word is again copied to +0 of the new frame before the call.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 96));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(12));
        ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + (uint)ctx->GetS32(2)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
        uint x0 = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 0x00406EA8UL);
        RuntimeDispatcher.CallIndirect(x0, ctx, ram);
        // Register 2 returns as the target left it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + (uint)(0x00000020)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Function at 0x00406EB8.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00406EB8(CpuContext* ctx, byte* ram)
    {
        // Only the entry check and the return through register 31; no registers or memory are
        // changed here.
        if (RuntimeDispatcher.CheckEntry(0x00406EB8u, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Function at 0x00406EC0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00406EC0(CpuContext* ctx, byte* ram)
    {
        // The body is empty apart from the entry check and return.
        if (RuntimeDispatcher.CheckEntry(0x00406EC0u, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Function at 0x00406EC8.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00406EC8(CpuContext* ctx, byte* ram)
    {
        // The body is empty apart from the entry check and return.
        if (RuntimeDispatcher.CheckEntry(0x00406EC8u, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Function at 0x00406ED0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_00406ED0(CpuContext* ctx, byte* ram)
    {
        // The body is empty apart from the entry check and return.
        if (RuntimeDispatcher.CheckEntry(0x00406ED0u, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * These routines work on an emulated CPU context and a flat RAM buffer. Arguments arrive in
 * registers 4 and 5, results leave in register 2, register 29 is the stack pointer, and register
 * 31 holds the return address given to RuntimeDispatcher.OnReturn. Each routine first passes its
 * own address to RuntimeDispatcher.CheckEntry and stops there when that returns true. sub_003437A0
 * fills a large record with address constants, five 60-byte slots and zeroed words. sub_00343A20
 * and sub_00343AD8 run the same teardown sequence on a record: a buffer step, two handler calls
 * through function pointers and an optional call chosen by bit 0 of the second argument. Routines
 * that call others save register 31 and the registers 16 and 17 they change in their own frame,
 * and restore them before returning.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Initializes the record whose address arrives in register 4 and returns that same address in
    /// register 2. It calls sub_00338260 on the record first. It then sets three header words, lays
    /// out five identical slots from offset 1280 to 1579, and zeroes words at offsets 1704 through
    /// 1816 in steps of 16 and at 1820 and 1824.
    /// </summary>
    public static void sub_003437A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003437A0, ctx, ram)) return;
        // Reserves a 32-byte frame: the return address goes at frame offset 0 and the 128-bit
        // register 16 at offset 16, and both are read back before the frame is released.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 3422132 is the entry address 0x003437A0 plus 20; it is the return point recorded for the
        // call to sub_00338260.
        ctx->SetU64(31, 3422132u);
        // Adding register 0, the MIPS zero register, expresses a plain copy. Register 16 keeps the
        // record pointer because argument registers are not preserved across calls under the MIPS
        // convention.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 4 still holds the record here, so sub_00338260 works on the same record before
        // any of the fields below are written.
        sub_00338260(ctx, ram);
        // Each address is built as an upper constant plus a negative offset: 5111808 - 20104 =
        // 5091704, 5111808 - 20032 = 5091776 and 5111808 - 19976 = 5091832.
        ctx->SetS32(3, 5111808);
        ctx->SetS32(4, 5111808);
        ctx->SetS32(5, 5111808);
        // 1065353216 is the IEEE-754 single-precision bit pattern of 1.0. It is moved into FPU
        // register 0 unchanged and later stored raw at +36 of every slot.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, unchecked((uint)ctx->GetU32(1)));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + -20104));
        ctx->SetS32(4, (int)(ctx->GetS32(4) + -20032));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + -19976));
        // The three constants are stored at record offsets 24, 896 and 0 respectively.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), unchecked((uint)ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 896), unchecked((uint)ctx->GetU32(4)));
        // Slots are 60 bytes apart: registers 2, 3, 4, 5 and 6 end up pointing at offsets 1280,
        // 1340, 1400, 1460 and 1520, and register 9 at 1580, just past the fifth slot. Each slot
        // gets 8192 at +4, the 1.0 bits at +36, and zero in the other thirteen words from +0 to
        // +56.
        ctx->SetS32(2, (int)(ctx->GetS32(16) + 1280));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), unchecked((uint)ctx->GetU32(5)));
        ctx->SetS32(7, 8192);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1280), unchecked((uint)ctx->GetU32(0)));
        ctx->SetS32(3, (int)(ctx->GetS32(16) + 1340));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 56), unchecked((uint)ctx->GetU32(0)));
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 1400));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), unchecked((uint)ctx->GetU32(7)));
        ctx->SetS32(5, (int)(ctx->GetS32(16) + 1460));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), unchecked((uint)ctx->GetU32(0)));
        ctx->SetS32(6, (int)(ctx->GetS32(16) + 1520));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 12), unchecked((uint)ctx->GetU32(0)));
        ctx->SetS32(9, (int)(ctx->GetS32(16) + 1580));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 16), unchecked((uint)ctx->GetU32(0)));
        ctx->SetS32(10, -1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 20), unchecked((uint)ctx->GetU32(0)));
        ctx->SetS32(8, 3);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 24), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 28), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 32), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 36), unchecked((uint)ctx->GetFpuBits(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 40), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 44), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 48), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 52), unchecked((uint)ctx->GetU32(0)));
        // The +0 word of each later slot is cleared through register 16 rather than through the
        // slot's own pointer: offsets 1340, 1400, 1460 and 1520 in turn.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1340), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 56), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), unchecked((uint)ctx->GetU32(7)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 12), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 16), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 20), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 24), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 28), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 32), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 36), unchecked((uint)ctx->GetFpuBits(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 40), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 44), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 48), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 52), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1400), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 56), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4), unchecked((uint)ctx->GetU32(7)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 8), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 12), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 20), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 24), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 28), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 32), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 36), unchecked((uint)ctx->GetFpuBits(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 40), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 44), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 48), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 52), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1460), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 56), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4), unchecked((uint)ctx->GetU32(7)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 8), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 12), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 16), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 20), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 24), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 28), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 32), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 36), unchecked((uint)ctx->GetFpuBits(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 40), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 44), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 48), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 52), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 1520), unchecked((uint)ctx->GetU32(0)));
        // The fifth slot's fields are written in a different order, but its final contents match
        // the other four slots.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 4), unchecked((uint)ctx->GetU32(7)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 8), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 12), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 16), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 36), unchecked((uint)ctx->GetFpuBits(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 56), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 20), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 24), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 28), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 32), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 40), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 44), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 48), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 52), unchecked((uint)ctx->GetU32(0)));
        // Register 8 starts at 3 and is decremented here, then inside the loop until it equals the
        // -1 in register 10. It passes through 2, 1, 0 and -1, so the body runs three times and
        // register 8 ends at -1.
        ctx->SetS32(8, (int)(ctx->GetS32(8) + -1));
        while (!(ctx->GetU64(8) == ctx->GetU64(10)))
        {
            ctx->SetS32(8, (int)(ctx->GetS32(8) + -1));
        }
        // Register 2 starts at record offset 1580 + 112 = 1692 and advances 32 bytes per pass.
        // Register 3 counts 3, 2, 1, 0 down to the -1 in register 4, so the loop makes four
        // passes.
        ctx->SetS32(2, (int)(ctx->GetS32(9) + 112));
        ctx->SetS32(3, 3);
        ctx->SetS32(4, -1);
        bool more;
        do
        {
            // Each pass clears two words 16 bytes apart, so the four passes zero offsets 1704,
            // 1720, 1736, 1752, 1768, 1784, 1800 and 1816.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 12), unchecked((uint)ctx->GetU32(0)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + -1));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 28), unchecked((uint)ctx->GetU32(0)));
            more = !(ctx->GetU64(3) == ctx->GetU64(4));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 32));
        } while (more);
        // The record pointer kept in register 16 becomes the return value before register 16 is
        // restored from the frame.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        // These two clears go through register 9, which still points at offset 1580 after the
        // restores, so they zero record offsets 1824 and 1820.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(9) + 244), unchecked((uint)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(9) + 240), unchecked((uint)ctx->GetU32(0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_003BD250 with the value in register 4. That call's result becomes the first
    /// argument to sub_003BFC60, with the original argument second, 16 third, and zero in registers
    /// 7 and 8. Whatever sub_003BFC60 leaves in register 2 is returned.
    /// </summary>
    public static void sub_00343998(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00343998, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Return points 3422636 and 3422660 are this routine's entry address plus 20 and plus 44.
        ctx->SetU64(31, 3422636u);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, 16);
        // Registers 7 and 8 are cleared by adding register 0 to itself.
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3422660u);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFC60(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns its second argument by copying register 5 into result register 2.
    /// </summary>
    public static void sub_003439D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003439D8, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Has no body beyond the entry check and the return through register 31.
    /// </summary>
    public static void sub_003439E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003439E0, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns in register 2 the 32-bit word at offset 1836 of the address passed in register 4.
    /// </summary>
    public static void sub_003439E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003439E8, ctx, ram)) return;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 1836))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Has no body beyond the entry check and the return through register 31.
    /// </summary>
    public static void sub_00343A10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00343A10, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Alternate entry that raises the stack pointer by 16 and continues into sub_00343A20.
    /// sub_00343A20 releases only the 48 bytes it reserves, so a caller entering here ends with the
    /// stack pointer 16 bytes higher than at entry.
    /// </summary>
    public static void sub_00343A18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00343A18, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        sub_00343A20(ctx, ram);
    }
    /// <summary>
    /// Runs a teardown sequence on the record in register 4, using the flags in register 5. It
    /// stores a fixed address at offset 44. If offset 8 is nonzero, it passes it to sub_003BFF60.
    /// It calls the handler objects at offsets 12 and 16 with the argument 3. Finally it calls
    /// sub_003C0480 on the record when bit 0 of register 5 is set. Registers 16 and 17 carry the
    /// record and the flags across these calls and are saved in the 48-byte frame.
    /// </summary>
    public static void sub_00343A20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00343A20, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        ctx->SetS32(2, 5111808);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        // 5111808 - 20200 = 5091608 is the address written to offset 44 before any call is made.
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -20200));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 44), unchecked((uint)ctx->GetU32(2)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))));
        // The flag is 1 when offset 8 holds zero. The block below runs only when the flag equals
        // register 0, that is, when offset 8 is nonzero.
        ulong bufferIsNull = ctx->GetU64(3) == ctx->GetU64(0) ? 1UL : 0UL;
        // Register 17 keeps the second argument because the bit-0 test at the end comes after
        // calls that need not preserve register 5.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (bufferIsNull == ctx->GetU64(0))
        {
            {
                // 3422804 is the entry address 0x00343A20 plus 52; the later return points are the
                // entry plus 64, 96, 128 and 152.
                ctx->SetU64(31, 3422804u);
                // sub_003BD250 receives the record. Its result becomes the first argument to
                // sub_003BFF60, and the word re-read from offset 8 becomes the second.
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))));
                ctx->SetU64(31, 3422816u);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
            }
        }
        // Register 5 is set to 3 ahead of the test so the handler receives 3 as its second
        // argument. It is set again before the second handler because the first call need not
        // preserve it.
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12))));
        ulong firstIsNull = ctx->GetU64(6) == ctx->GetU64(0) ? 1UL : 0UL;
        ctx->SetS32(5, 3);
        if (firstIsNull == ctx->GetU64(0))
        {
            // The handler object keeps a pointer at its offset 108 to an entry holding a signed
            // 16-bit adjustment at +8 and a function address at +12. The function is called with
            // the object address plus the adjustment; for example, an object at 0x1000 with an
            // adjustment of -8 is passed as 0xFF8.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 108))));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12))));
            uint firstTarget = ctx->GetU32(3);
            ctx->SetU64(31, 3422848u);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            // The target is captured from register 3 before register 31 and register 4 are
            // changed, and CallIndirect dispatches to it by address.
            RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
            // The handler at offset 16 is examined only when the one at offset 12 was present and
            // called; when offset 12 is zero, offset 16 is left untouched.
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16))));
            ulong secondIsNull = ctx->GetU64(6) == ctx->GetU64(0) ? 1UL : 0UL;
            ctx->SetS32(5, 3);
            if (secondIsNull == ctx->GetU64(0))
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 108))));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12))));
                uint secondTarget = ctx->GetU32(3);
                ctx->SetU64(31, 3422880u);
                ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
                // Only offset 16 is cleared after its handler runs; offset 12 keeps its value.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), unchecked((uint)ctx->GetU32(0)));
            }
        }
        // Bit 0 of the saved second argument decides whether sub_003C0480 is called on the record.
        // When the bit is clear, this AND leaves 0 in register 2 as the return value.
        ctx->SetU64(2, ctx->GetU64(17) & 1UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // Both branches restore register 16 from frame offset 32; registers 17 and 31 and the
            // stack pointer are restored in the common code after them.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        }
        else
        {
            ctx->SetU64(31, 3422904u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Alternate entry with the same stack adjustment as sub_00343A18: it pops 16 bytes and
    /// continues into sub_00343AD8, leaving the stack pointer 16 higher on return.
    /// </summary>
    public static void sub_00343AD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00343AD0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        sub_00343AD8(ctx, ram);
    }
    /// <summary>
    /// Performs the same steps as sub_00343A20, with identical offsets, the same fixed address at
    /// offset 44, and the same buffer, handler and flag handling. Only the return points recorded
    /// in register 31 differ; each lies within this routine.
    /// </summary>
    public static void sub_00343AD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00343AD8, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        ctx->SetS32(2, 5111808);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -20200));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 44), unchecked((uint)ctx->GetU32(2)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))));
        ulong bufferIsNull = ctx->GetU64(3) == ctx->GetU64(0) ? 1UL : 0UL;
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (bufferIsNull == ctx->GetU64(0))
        {
            {
                // 3422988 is the entry address 0x00343AD8 plus 52; the later return points are the
                // entry plus 64, 96, 128 and 152, the same distances as in sub_00343A20.
                ctx->SetU64(31, 3422988u);
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))));
                ctx->SetU64(31, 3423000u);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
            }
        }
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12))));
        ulong firstIsNull = ctx->GetU64(6) == ctx->GetU64(0) ? 1UL : 0UL;
        ctx->SetS32(5, 3);
        if (firstIsNull == ctx->GetU64(0))
        {
            // The entry found at the handler's offset 108 supplies the signed 16-bit adjustment at
            // +8, which is added to the handler address, and the function address at +12, which is
            // called with 3 in register 5.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 108))));
            ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12))));
            uint firstTarget = ctx->GetU32(3);
            ctx->SetU64(31, 3423032u);
            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
            // The second handler is reached only when offset 12 was nonzero.
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16))));
            ulong secondIsNull = ctx->GetU64(6) == ctx->GetU64(0) ? 1UL : 0UL;
            ctx->SetS32(5, 3);
            if (secondIsNull == ctx->GetU64(0))
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 108))));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12))));
                uint secondTarget = ctx->GetU32(3);
                ctx->SetU64(31, 3423064u);
                ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
                // Clearing offset 16 after its call is the only field reset made by the handler
                // steps.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), unchecked((uint)ctx->GetU32(0)));
            }
        }
        // When bit 0 of the saved second argument is clear, register 2 holds 0 and sub_003C0480 is
        // skipped.
        ctx->SetU64(2, ctx->GetU64(17) & 1UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        }
        else
        {
            ctx->SetU64(31, 3423088u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

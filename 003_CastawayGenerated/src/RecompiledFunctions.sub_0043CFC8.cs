/*
 * Fills a structure whose address arrives in register 4. It does this by repeatedly calling a
 * routine looked up through the object in register 5: the word at that object's offset 40 points
 * to an entry holding a signed 16-bit offset at +24 and a call target at +28, and each call gets
 * the adjusted object address, a destination inside the structure and a count. Fixed fields are
 * filled in a set order, while three arrays are first set up through helper calls and then filled
 * element by element. Register 6 on entry gates one of those arrays with a threshold of 20, and
 * the integer at offset 20 is finally derived from earlier fields with a float computation. The
 * callee-saved registers are saved on a stack frame at entry and restored before returning.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 is the structure whose field addresses are passed as destinations (kept in 18),
    /// register 5 is the object supplying the call target (kept in 17), and register 6 is the value
    /// compared against 20 (kept in 16). Results go to guest memory and registers, not to a C#
    /// return value.
    /// </summary>
    public static unsafe void sub_0043CFC8(CpuContext* ctx, byte* ram)
    {
        // 4444104 is 0x0043CFC8, this function's own address. When CheckEntry returns true the
        // whole body is skipped, before any stack space is taken, so nothing needs undoing.
        if (RuntimeDispatcher.CheckEntry(4444104u, ctx, ram)) return;
        // Reserves a 208-byte frame. The 128-bit saves of registers 16 to 23 and 30 and the 64-bit
        // save of 31 use offsets 48 to 192, and the epilogue must read back from exactly the same
        // offsets. Slots 0 to 44 serve as scratch for counts and stored addresses.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
        // Adding register 0, which always reads zero, is a plain copy. The same idiom moves 5 into
        // 17 and 4 into 18 so the entry arguments survive the calls below.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(22));
        // First fill: destination offset 24 of the structure with a count of 4. This argument
        // setup is interleaved with the register saves but does not depend on them.
        ctx->SetS32(5, ctx->GetS32(18) + 24);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
        ctx->SetS32(6, 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // This calling pattern repeats throughout. The entry's signed 16-bit value is added to the
        // object address to form register 4, and its word at +28 is the target. Register 31 is set
        // to the guest return address first, as a jump-and-link would. The pointer at offset 40 is
        // reloaded before every call because register 3 is not preserved across calls.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        // The cast through short sign-extends, so an entry holding 0xFFF8 moves the object address
        // by -8 rather than +65528.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint r2_at_1014 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0043d01cUL);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r2_at_1014, ctx, ram);
        // Offsets 28 and 40 each receive a count of 12 through the same routine.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        ctx->SetS32(5, ctx->GetS32(18) + 28);
        ctx->SetS32(6, 12);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint r2_at_1022 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0043d038UL);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r2_at_1022, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        ctx->SetS32(5, ctx->GetS32(18) + 40);
        ctx->SetS32(6, 12);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint r2_at_1030 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0043d054UL);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r2_at_1030, ctx, ram);
        // sub_0043CCC8 receives offset 52 of the structure in register 4 and the object from 17 in
        // register 5.
        ctx->SetS32(4, ctx->GetS32(18) + 52);
        ctx->SetU64(31, 0x0043d060UL);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0043CCC8(ctx, ram);
        // This is an unsigned compare, so register 16 becomes 1 when the entry value of register 6
        // is below 20. With 25 it becomes 0 and the block below runs, and with 5 it becomes 1 and
        // the block is skipped. A negative value reads as a huge unsigned number, so it also runs
        // the block.
        ctx->SetU64(16, (ulong)((ctx->GetU64(16) < 0x14UL) ? 1 : 0));
        // Registers 20 and 22 point at stack slots 4 and 8 before the branch, so both paths have
        // them for the later count reads.
        ctx->SetS32(20, ctx->GetS32(29) + 4);
        bool l_0043d028 = !(ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetS32(22, ctx->GetS32(29) + 8);
        if (!l_0043d028)
        {
            // This call reads a count into stack slot 0 with a count of 4. Afterwards sub_0044BD90
            // is given offset 64 of the structure, that count and 0, and then each element is
            // filled.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(6, 4);
            ctx->SetS32(19, ctx->GetS32(18) + 64);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            // Register 16 is reset to 0 to serve as the loop index, since its flag value is no
            // longer needed.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            uint r2_at_1054 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0043d094UL);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r2_at_1054, ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0043d0a4UL);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0044BD90(ctx, ram);
            // Slot 0 is reread after sub_0044BD90 instead of reusing register 5. A count of zero
            // or below skips the loop entirely.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            l_0043d028 = ctx->GetS64(2) > 0L;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
            if (l_0043d028)
            {
                while (true)
                {
                    // The index is shifted before it is incremented, so element i uses i*8. The
                    // base is reloaded from offset 64 on every pass and 4 is added, so for i = 2
                    // the destination is base + 20.
                    ctx->SetS32(2, (int)ctx->GetU32(16) << 3);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    ctx->SetS32(6, 4);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    uint r2_at_10bc = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0043d0d8UL);
                    ctx->SetS32(5, ctx->GetS32(5) + 4);
                    RuntimeDispatcher.CallIndirect(r2_at_10bc, ctx, ram);
                    // The loop continues while the incremented index is below the count in slot 0,
                    // compared as signed. The count is reread on every pass, and register 3 is
                    // then reloaded with the table pointer for the next call.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetU64(3, (ulong)((ctx->GetS64(16) < ctx->GetS64(3)) ? 1 : 0));
                    if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                }
                // Both paths reach the fixed fills below with register 3 already holding the
                // pointer from offset 40, which the next call uses at once.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
            }
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        }
        // Offset 76 is filled with a count of 4, then a second count is read into stack slot 4.
        // Registers 19, 21, 23 and 30 take offsets 80, 92, 112 and 116 of the structure for later
        // calls.
        ctx->SetS32(5, ctx->GetS32(18) + 76);
        ctx->SetS32(6, 4);
        ctx->SetS32(19, ctx->GetS32(18) + 80);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        ctx->SetS32(21, ctx->GetS32(18) + 92);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        uint r2_at_10f4 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0043d114UL);
        ctx->SetS32(23, ctx->GetS32(18) + 112);
        RuntimeDispatcher.CallIndirect(r2_at_10f4, ctx, ram);
        ctx->SetS32(30, ctx->GetS32(18) + 116);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        // Offsets 130, 132, 136, 140, 144, 128, 129, 152 and 164 are parked in stack slots 28, 32,
        // 36, 40, 44, 20, 24, 12 and 16. They are reloaded later as destinations or helper
        // arguments.
        ctx->SetS32(2, ctx->GetS32(18) + 130);
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        // Register 20 is replaced with offset 120 only after its old value, stack slot 4, was
        // copied into register 5 as the destination. Reversing those two steps would pass the
        // wrong address.
        ctx->SetS32(20, ctx->GetS32(18) + 120);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(18) + 132);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
        ctx->SetS32(3, ctx->GetS32(18) + 136);
        uint r2_at_1124 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0043d150UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(3));
        RuntimeDispatcher.CallIndirect(r2_at_1124, ctx, ram);
        ctx->SetS32(2, ctx->GetS32(18) + 140);
        ctx->SetS32(3, ctx->GetS32(18) + 144);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(2));
        // sub_0044C000 gets offset 80 of the structure, the count from slot 4 and 0, in the same
        // way sub_0044BD90 is called for the first array.
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(18) + 128);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(3));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0043d178UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
        sub_0044C000(ctx, ram);
        ctx->SetS32(3, ctx->GetS32(18) + 129);
        // The count is read again after sub_0044C000, and a count of zero or below skips the
        // second element loop.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(3));
        ctx->SetS32(3, ctx->GetS32(18) + 152);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(3));
        ctx->SetS32(3, ctx->GetS32(18) + 164);
        bool l_0043d188 = ctx->GetS64(2) > 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
        if (l_0043d188)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
            while (true)
            {
                // This loop has the same shape as the first, but with a 4-byte stride and no +4.
                // Element i goes to base + i*4, with the base reloaded from offset 80 on each
                // pass, so a count of 3 gives base, base+4 and base+8.
                ctx->SetS32(7, (int)ctx->GetU32(16) << 2);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(6, 4);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(7));
                uint r2_at_11d0 = ctx->GetU32(2);
                ctx->SetU64(31, 0x0043d1c4UL);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(r2_at_11d0, ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                ctx->SetU64(3, (ulong)((ctx->GetS64(16) < ctx->GetS64(3)) ? 1 : 0));
                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
            }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        // The third count goes into stack slot 8 through register 22.
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint r2_at_1210 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0043d1f0UL);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r2_at_1210, ctx, ram);
        // sub_003C5658 is called twice on offset 92 of the structure: first with 0 and 0, then
        // with the count from slot 8 and 0. sub_003D9318 on the same address then leaves a value
        // in register 2.
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0043d200UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003C5658(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0043d210UL);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_003C5658(ctx, ram);
        ctx->SetU64(31, 0x0043d218UL);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_003D9318(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        // This fill's count is four times the sub_003D9318 result, so a result of 10 gives 40. The
        // destination is the pointer stored at offset 92, read after the three helper calls so it
        // reflects what they left there.
        ctx->SetS32(6, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 92u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint r2_at_12ac = ctx->GetU32(2);
        ctx->SetU64(31, 0x0043d234UL);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r2_at_12ac, ctx, ram);
        // The remaining fixed fills run in this order: offsets 112, 116 and 120 with a count of 4,
        // offset 130 with 1, offsets 132 to 144 with 4, then offsets 128 and 129 with 1.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint r2_at_12c8 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0043d250UL);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r2_at_12c8, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint r2_at_12e4 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0043d26cUL);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r2_at_12e4, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint r2_at_12f8 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0043d288UL);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r2_at_12f8, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        ctx->SetS32(6, 1);
        // A count of 1 is used here and for offsets 128 and 129, while the neighbouring fields use
        // 4.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint r2_at_130c = ctx->GetU32(2);
        ctx->SetU64(31, 0x0043d2a4UL);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r2_at_130c, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        ctx->SetS32(6, 4);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint r2_at_131c = ctx->GetU32(2);
        ctx->SetU64(31, 0x0043d2c0UL);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r2_at_131c, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        ctx->SetS32(6, 4);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint r2_at_132c = ctx->GetU32(2);
        ctx->SetU64(31, 0x0043d2dcUL);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r2_at_132c, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        ctx->SetS32(6, 4);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint r2_at_1338 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0043d2f8UL);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r2_at_1338, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        ctx->SetS32(6, 4);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint r2_at_1354 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0043d314UL);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r2_at_1354, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        ctx->SetS32(6, 1);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint r2_at_1390 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0043d330UL);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r2_at_1390, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
        ctx->SetS32(6, 1);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint r2_at_13b8 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0043d34cUL);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r2_at_13b8, ctx, ram);
        // sub_0043CB98 and sub_0043CE80 receive offsets 152 and 164 of the structure, each paired
        // with the object from 17.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
        ctx->SetU64(31, 0x0043d358UL);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0043CB98(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, 0x0043d364UL);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0043CE80(ctx, ram);
        // Offset 20 becomes the integer at offset 24 converted to float, divided by the float at
        // offset 112, multiplied by the constant bit pattern loaded through register 1, and
        // converted back with Ps2Float.CvtWS. For example, 300 and 2.0 give 150.0 before the
        // constant is applied.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24u));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 112u));
        ctx->SetS32(1, 1148846080);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(5, (int)ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20u, ctx->GetU32(5));
        // The word at offset 156 (the slot-12 address plus 4) is used as a count. When it is zero,
        // offset 20 keeps the computed value.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        bool l_0043d504 = ctx->GetU64(3) == ctx->GetU64(0);
        // The count is decremented before the zero test, but the result is used only when the
        // count was nonzero.
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        if (!l_0043d504)
        {
            ctx->SetS32(4, 12);
            // The multiply also sets LO and HI as the CPU's mult does. A count of 3 gives (3-1)*12
            // = 24, selecting the first word of the last 12-byte element in the array whose base
            // is stored at offset 152.
            long r3_at_0043d520_temp = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
            ctx->LO = (ulong)(int)r3_at_0043d520_temp;
            ctx->HI = (ulong)(int)(r3_at_0043d520_temp >> 32);
            ctx->SetS32(3, (int)r3_at_0043d520_temp);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 152u));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            // This is a signed compare: if the computed value in register 5 is below that word,
            // offset 20 is overwritten with the word. Offset 20 therefore ends as the larger of
            // the two.
            ctx->SetU64(3, (ulong)((ctx->GetS64(5) < ctx->GetS64(2)) ? 1 : 0));
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20u, ctx->GetU32(2));
            }
        }
        // The saved registers are restored from the prologue's slots, then the 208-byte frame is
        // popped and the restored return address is passed to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

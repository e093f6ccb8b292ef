/*
 * Drives an object through a fixed series of calls made through a table that the object itself
 * points to. Each routine takes the object pointer in r4 and keeps it in r16. Before every call it
 * reloads the table pointer from the object at offset 0x60 and reads two table slots: a signed
 * 16-bit adjustment and a 32-bit target. It then passes the object pointer plus that adjustment in
 * r4 to the target through RuntimeDispatcher.CallIndirect. Both routines build a 0xb0-byte stack
 * frame, save the registers they reuse, and hand five stack blocks built from their float
 * arguments to the call at table offset 0x198, then restore everything and report the return to
 * the dispatcher with the saved r31.
 */
using System.Runtime.CompilerServices;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Auto-recompiled from PS2 MIPS at 0x3f82c0.
    /// </summary>
    public static unsafe void sub_003F82C0(Core.CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped before any register or stack change,
        // so the dispatcher's own handling stands in for this whole routine.
        if (Core.RuntimeDispatcher.CheckEntry(0x003f82c0u, ctx, ram)) return;
        // Allocates the frame: unchecked((short)0xff50) is -176, so sp (r29) drops by 0xb0 bytes,
        // matched by the +0xb0 just before OnReturn. Every sp-relative save and local below, up to
        // sp+0xa0 plus 4 bytes, lies inside this range.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((short)0xff50));
        // Argument setup for the first table call is interleaved with the register saves; r5 and
        // r6 become 1 here and are not touched again before that call.
        ctx->SetS32(5, Unsafe.BitCast<ushort, short>((ushort)0x0001));
        // The full 128-bit r16 is saved because this routine overwrites r16 with the object
        // pointer, and the caller gets it back from this slot in the epilogue.
        Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(16));
        ctx->SetS32(6, Unsafe.BitCast<ushort, short>((ushort)0x0001));
        // r31 is saved because every indirect call below overwrites it with a resume address; the
        // saved copy is reloaded at the end and passed to OnReturn.
        Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetU64(31));
        // Copies the incoming object pointer (r4 plus the always-zero r0) into r16, which the MIPS
        // convention requires callees to preserve. It therefore stays valid across each call,
        // while r2, r3 and r4 do not.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        // f20 through f26 are saved at sp+0x70..0xa0 in 8-byte steps and reloaded from the same
        // slots at the end; each one is stored before the line that overwrites it.
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xa0u, ctx->GetFpuBits(26));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x98u, ctx->GetFpuBits(25));
        // The incoming float arguments f12-f15 and f16 are moved into saved registers f23-f26 and
        // f22. This lets them outlive the first calls and be written to the stack blocks for the
        // 0x198 call.
        ctx->SetFpuBits(26, ctx->GetFpuBits(15));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x90u, ctx->GetFpuBits(24));
        ctx->SetFpuBits(25, ctx->GetFpuBits(14));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x88u, ctx->GetFpuBits(23));
        ctx->SetFpuBits(24, ctx->GetFpuBits(13));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetFpuBits(22));
        ctx->SetFpuBits(23, ctx->GetFpuBits(12));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x78u, ctx->GetFpuBits(21));
        ctx->SetFpuBits(22, ctx->GetFpuBits(16));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetFpuBits(20));
        // A float constant is built in integer register r1 and moved bit-for-bit into f21, since
        // MIPS has no immediate load into an FPU register. f21 is then passed in f12 to both calls
        // through table offset 0x1e0.
        ctx->SetS32(1, unchecked((int)0x3f000000));
        ctx->SetFpuBits(21, ctx->GetU32(1));
        // Reads the table pointer stored in the object at +0x60. It is read again before each
        // later call because r2 and r3 are not preserved across calls.
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60u));
        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
        // f20 takes the bits of r0, so it holds zero; it serves as a zero float argument and as
        // the source of zero stack words.
        ctx->SetFpuBits(20, ctx->GetU32(0));
        // The 16-bit slot is sign-extended, so a slot holding 0xfff8 gives -8 and the pointer
        // passed to the target is r16 - 8. The word right after the slot (here +0x1e4) is the call
        // target.
        ctx->SetS32(4, (int)(short)Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x1e0u));
        ctx->SetS32(8, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x1e4u));
        {
            // The target is captured before r4 is rewritten, and r31 is set to the resume address.
            // The r4 adjustment still happens before CallIndirect, so the callee sees the adjusted
            // pointer.
            uint target = ctx->GetU32(8);
            ctx->SetU64(31, 0x003f8330UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // Second call uses the same slot-pair pattern at 0x1d8/0x1dc, with r5 = 1, r6 = 1, r7 = 0
        // and r8 = 0.
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60u));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(5, Unsafe.BitCast<ushort, short>((ushort)0x0001));
        ctx->SetS32(4, (int)(short)Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x1d8u));
        ctx->SetS32(6, Unsafe.BitCast<ushort, short>((ushort)0x0001));
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1dcu));
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x003f8354UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // Call through the pair at 0x158/0x15c with r5 = 0x40 and r6 = 0.
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60u));
        ctx->SetS32(5, unchecked((int)0x40));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x158u));
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x15cu));
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x003f8370UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // Call through 0x228/0x22c with f12 = 0 (from f20), r5 = 0, r6 = 1, r7 = 2, r8 = 1 and r9
        // = 0. Here r4 is adjusted before the block and r6 is set inside it, both still before the
        // call.
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60u));
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->SetS32(7, Unsafe.BitCast<ushort, short>((ushort)0x0002));
        ctx->SetS32(8, Unsafe.BitCast<ushort, short>((ushort)0x0001));
        ctx->SetS32(4, (int)(short)Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x228u));
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x22cu));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x003f839cUL);
            ctx->SetS32(6, Unsafe.BitCast<ushort, short>((ushort)0x0001));
            Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // Two calls follow through the pairs at 0x210 and 0x128, each with r5 = 0 and r6 = 0.
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60u));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x210u));
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x214u));
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x003f83b8UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60u));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x128u));
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x12cu));
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x003f83d4UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // Call through 0x138/0x13c with r5 = 0x20.
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60u));
        ctx->SetS32(5, unchecked((int)0x20));
        ctx->SetS32(4, (int)(short)Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x138u));
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x13cu));
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x003f83ecUL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // The table pointer goes into r10 here because r2 and r3 are about to hold the addresses
        // of the stack blocks at sp+0x40 and sp+0x30.
        ctx->SetS32(10, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60u));
        ctx->SetS32(3, ctx->GetS32(29) + 0x30);
        // A second float constant is placed in f0 through r1 and then written into every word of
        // the blocks at sp+0x30 (two words) and sp+0x40 (four words).
        ctx->SetS32(1, 0x3f800000);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(2, ctx->GetS32(29) + 0x40);
        ctx->SetS32(4, (int)(short)Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(10) + 0x198u));
        ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
        // Builds the blocks for the 0x198 call: sp+0 holds f23 and f24, sp+0x10 holds f25 and f26
        // (the incoming f12-f15), and sp+0x20 holds two zero words. Registers r5-r9 point at sp,
        // sp+0x10, sp+0x20, sp+0x30 and sp+0x40, in that order.
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(23));
        ctx->SetU64(8, ctx->GetU64(3) + ctx->GetU64(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4u, ctx->GetFpuBits(24));
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetFpuBits(25));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x14u, ctx->GetFpuBits(26));
        ctx->SetS32(6, ctx->GetS32(29) + 0x10);
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetFpuBits(20));
        ctx->SetS32(7, ctx->GetS32(29) + 0x20);
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x24u, ctx->GetFpuBits(20));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x4u, ctx->GetFpuBits(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetFpuBits(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xcu, ctx->GetFpuBits(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x8u, ctx->GetFpuBits(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x4u, ctx->GetFpuBits(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetFpuBits(0));
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 0x19cu));
        {
            // f12 for this call is f22, the copy of the incoming f16.
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x003f8458UL);
            ctx->SetFpuBits(12, ctx->GetFpuBits(22));
            Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // The closing pair of calls reuses 0x1e0 with f12 = f21, r5 = 1, r6 = 5 and r7 = 0, then
        // 0x1d8 with r5 = 1, r6 = 2, r7 = 0 and r8 = 0.
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60u));
        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
        ctx->SetS32(5, Unsafe.BitCast<ushort, short>((ushort)0x0001));
        ctx->SetS32(6, Unsafe.BitCast<ushort, short>((ushort)0x0005));
        ctx->SetS32(4, (int)(short)Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x1e0u));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1e4u));
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x003f847cUL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60u));
        ctx->SetS32(5, Unsafe.BitCast<ushort, short>((ushort)0x0001));
        ctx->SetS32(6, Unsafe.BitCast<ushort, short>((ushort)0x0002));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x1d8u));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1dcu));
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x003f84a0UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // Restores r16, r31 and f20-f26 from the slots written on entry, pops the 0xb0-byte frame,
        // and passes the restored return address to OnReturn. Reloading r31 first is required
        // because the last call left its own resume address there.
        ctx->SetVec(16, Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        ctx->SetU64(31, Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetFpuBits(26, Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xa0u));
        ctx->SetFpuBits(25, Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x98u));
        ctx->SetFpuBits(24, Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x90u));
        ctx->SetFpuBits(23, Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x88u));
        ctx->SetFpuBits(22, Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x80u));
        ctx->SetFpuBits(21, Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x78u));
        ctx->SetFpuBits(20, Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x70u));
        ctx->SetS32(29, ctx->GetS32(29) + 0xb0);
        Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Auto-recompiled from PS2 MIPS at 0x3f84d0.
    /// </summary>
    public static unsafe void sub_003F84D0(Core.CpuContext* ctx, byte* ram)
    {
        // As in the routine above, a true result from CheckEntry skips the whole body with no
        // frame built.
        if (Core.RuntimeDispatcher.CheckEntry(0x003f84d0u, ctx, ram)) return;
        // Same 0xb0-byte frame; here both r16 (at sp+0x70) and r17 (at sp+0x60) are saved as
        // 128-bit values, with r31 at sp+0x50.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((short)0xff50));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(16));
        ctx->SetS32(6, Unsafe.BitCast<ushort, short>((ushort)0x0001));
        Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(17));
        // r16 keeps the object pointer from r4, and r17 keeps the second argument from r5 so it
        // survives until it is passed as r7 to the first call through table offset 0x1e8.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetU64(31));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        // Only f20-f24 are saved here (sp+0x80..0xa0). The incoming f12-f15 are moved into f24,
        // f23, f22 and f21 as soon as each register's old value has been stored.
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xa0u, ctx->GetFpuBits(24));
        ctx->SetS32(5, Unsafe.BitCast<ushort, short>((ushort)0x0001));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x98u, ctx->GetFpuBits(23));
        ctx->SetFpuBits(24, ctx->GetFpuBits(15));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x90u, ctx->GetFpuBits(22));
        ctx->SetFpuBits(23, ctx->GetFpuBits(14));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x88u, ctx->GetFpuBits(21));
        ctx->SetFpuBits(22, ctx->GetFpuBits(13));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetFpuBits(20));
        ctx->SetFpuBits(21, ctx->GetFpuBits(12));
        ctx->SetS32(7, Unsafe.BitCast<ushort, short>((ushort)0x0001));
        // The float constant built through r1 lands in f20 and is passed in f12 to both calls
        // through table offset 0x1e0.
        ctx->SetS32(1, unchecked((int)0x3f000000));
        ctx->SetFpuBits(20, ctx->GetU32(1));
        // First call goes through the pair at 0x1d8/0x1dc with r5 = 1, r6 = 1, r7 = 1 and r8 = 0;
        // here the target is taken from r3 rather than r2.
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60u));
        ctx->SetS32(4, (int)(short)Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x1d8u));
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x1dcu));
        {
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x003f8538UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // Call through 0x1e0/0x1e4 with f12 = f20, r5 = 0, r6 = 5 and r7 = 0.
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60u));
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x1e0u));
        ctx->SetS32(6, Unsafe.BitCast<ushort, short>((ushort)0x0005));
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1e4u));
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x003f855cUL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // Call through 0x158/0x15c with r5 = 0x40 and r6 = 0, the same arguments as in the first
        // routine.
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60u));
        ctx->SetS32(5, unchecked((int)0x40));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x158u));
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x15cu));
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x003f8578UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // Call through 0x1e8/0x1ec with r5 = 2, r6 = 0 and r7 = the second argument saved in r17.
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60u));
        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(5, Unsafe.BitCast<ushort, short>((ushort)0x0002));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x1e8u));
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1ecu));
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x003f8598UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // Sets up the 0x198 call: r5-r9 point at sp, sp+0x10, sp+0x20, sp+0x30 and sp+0x40. Unlike
        // the first routine, f12 receives the constant from f0 rather than an incoming argument.
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60u));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(1, 0x3f800000);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(6, ctx->GetS32(29) + 0x10);
        ctx->SetS32(4, (int)(short)Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x198u));
        ctx->SetS32(7, ctx->GetS32(29) + 0x20);
        // Block contents: sp+0 holds f21 and f22 (incoming f12, f13), and sp+0x10 holds f23 and
        // f24 (incoming f14, f15). Both sp+0x20 and sp+0x30 hold two zero words from r0, and
        // sp+0x40 holds f0 followed by three zero words.
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(21));
        ctx->SetFpuBits(12, ctx->GetFpuBits(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4u, ctx->GetFpuBits(22));
        ctx->SetS32(8, ctx->GetS32(29) + 0x30);
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetFpuBits(23));
        ctx->SetS32(9, ctx->GetS32(29) + 0x40);
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x14u, ctx->GetFpuBits(24));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x24u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x34u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetFpuBits(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x44u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x48u, ctx->GetU32(0));
        Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4cu, ctx->GetU32(0));
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x19cu));
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x003f85fcUL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // Call through 0x1e8/0x1ec again, now with r5, r6 and r7 all zero.
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60u));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x1e8u));
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1ecu));
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x003f861cUL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // The last two calls repeat the first routine's closing pair: 0x1e0 with f12 = f20, r5 =
        // 1, r6 = 5 and r7 = 0, then 0x1d8 with r5 = 1, r6 = 2, r7 = 0 and r8 = 0.
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60u));
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->SetS32(5, Unsafe.BitCast<ushort, short>((ushort)0x0001));
        ctx->SetS32(6, Unsafe.BitCast<ushort, short>((ushort)0x0005));
        ctx->SetS32(4, (int)(short)Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x1e0u));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1e4u));
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x003f8640UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetS32(3, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x60u));
        ctx->SetS32(5, Unsafe.BitCast<ushort, short>((ushort)0x0001));
        ctx->SetS32(6, Unsafe.BitCast<ushort, short>((ushort)0x0002));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x1d8u));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1dcu));
        {
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x003f8664UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            Core.RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // Restores r16, r17, r31 and f20-f24 from their entry slots and pops the frame before
        // reporting the return, so the caller gets back every saved register this routine reused.
        ctx->SetVec(16, Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u));
        ctx->SetVec(17, Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        ctx->SetU64(31, Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetFpuBits(24, Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xa0u));
        ctx->SetFpuBits(23, Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x98u));
        ctx->SetFpuBits(22, Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x90u));
        ctx->SetFpuBits(21, Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x88u));
        ctx->SetFpuBits(20, Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x80u));
        ctx->SetS32(29, ctx->GetS32(29) + 0xb0);
        Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

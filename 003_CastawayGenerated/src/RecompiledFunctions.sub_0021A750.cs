/*
 * Runs a guest routine on the shared CPU context and RAM, taking its argument from register 4 and
 * using register 29 as the stack pointer. A zero argument skips all work. Otherwise, when
 * sub_0034D4C0 returns zero, it makes three indirect calls through table entries reached from
 * argument+896. It then walks a chain of objects produced by sub_002537D0 and sub_002457B0,
 * repeating a similar triple of calls between the argument's table and each linked object's table.
 * Every call reads and writes the same ctx and ram and leaves its result in register 2, so values
 * needed afterwards are parked in registers 16–23, which are saved on entry. Every path past the
 * entry check reloads those registers, pops the frame and hands register 31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_0021A750(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true the method returns at once, before it
        // opens a frame.
        if (RuntimeDispatcher.CheckEntry(0x0021A750, ctx, ram)) return;
                // Opens a 144-byte frame: offsets 16 to 128 hold the saved 128-bit registers and
                // offset 0 holds register 31, and all of them are reloaded from the same offsets
                // at the end.
                ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(16));
        // Register 21 keeps the argument so it survives the calls below; adding register 0, which
        // reads as zero, makes this a plain copy.
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(23));
        // Icount: 9
        bool branchTaken0 = (ctx->GetU64(21) == ctx->GetU64(0));
        // Saves the incoming register 31, since every call below overwrites it with its own fixed
        // value.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Lets the shared epilogue reload register 16 only on the paths that have not already
        // reloaded it.
        bool vec16Restored = false;
        // A zero argument jumps straight to the epilogue.
        if (!branchTaken0)
        {
            // Before each call, register 31 is set to a fixed value for that call site; the
            // caller's own value is the one saved at the frame base.
            ctx->SetU64(31, 2205576UL);
            // Icount: 1
            ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 912U))));
            // Register 4 still holds the argument here; register 19 was loaded from argument+912
            // first, so it is ready for the later sub_002537D0 call.
            sub_0034D4C0(ctx, ram);
            // Icount: 1
            bool branchTaken1 = (ctx->GetU64(2) != ctx->GetU64(0));
            // Register 16 is reloaded on both outcomes. When the result is nonzero nothing below
            // changes register 16 again, so vec16Restored spares the epilogue a second reload.
            Vector128<byte> vecTemp5 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U).As<uint, byte>();
            ctx->SetVec(16, vecTemp5);
            vec16Restored = branchTaken1;
            // Only a zero result from sub_0034D4C0 runs the calls below.
            if (!branchTaken1)
            {
                // Icount: 4
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 896U))));
                // Register 17 holds argument+896, the base that each table halfword is added to;
                // register 3 is the table pointer stored at that address.
                ctx->SetS32(17, ctx->GetS32(21) + 896);
                // Each table entry used here is a pair: a signed halfword at offset N is added to
                // a base pointer to form the call's first argument, and the word at N+4 is the
                // call target. Register 16 becomes base plus the halfword at +24, and register 18
                // keeps the entry address so that its word at +28 serves as the second call's
                // target.
                ctx->SetS32(16, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24U))));
                ctx->SetS32(18, ctx->GetS32(3) + 24);
                // Entry 32/36 drives the first call: register 4 becomes base plus the halfword at
                // +32, and register 2 becomes the target read from +36.
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32U))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36U))));
                ctx->SetS32(16, ctx->GetS32(17) + ctx->GetS32(16));
                // Icount: 1
                uint callTempAddressC = ctx->GetU32(2);
                ctx->SetU64(31, 2205620UL);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                // Icount: 1
                RuntimeDispatcher.CallIndirect(callTempAddressC, ctx, ram);
                // Icount: 1
                ctx->SetS32(5, -65536);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4U))));
                // -65536 ORed with 65343 gives the 64-bit mask ending in FF3F. The AND below
                // therefore passes the first call's result on with bits 6 and 7 cleared; for
                // example, 0xC5 becomes 0x05.
                ctx->SetU64(5, ctx->GetU64(5) | (uint)65343UL);
                // Icount: 1
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // Icount: 1
                uint callTempAddressD = ctx->GetU32(3);
                ctx->SetU64(31, 2205644UL);
                ctx->SetU64(5, ctx->GetU64(2) & ctx->GetU64(5));
                // Icount: 1
                RuntimeDispatcher.CallIndirect(callTempAddressD, ctx, ram);
                // Icount: 1
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 896U))));
                // Icount: 3
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 16U))));
                // The table pointer at argument+896 is read again rather than reused from register
                // 3, and entry 16/20 drives the third call with base argument+896.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20U))));
                // Icount: 1
                uint callTempAddressE = ctx->GetU32(3);
                ctx->SetU64(31, 2205664UL);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                // Icount: 1
                RuntimeDispatcher.CallIndirect(callTempAddressE, ctx, ram);
                // Icount: 1
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                // sub_002537D0 gets the word from argument+912 and zero. A nonzero result's
                // halfword at +4 is then passed, together with the same word, to sub_002457B0.
                ctx->SetU64(31, 2205676UL);
                // Icount: 1
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002537D0(ctx, ram);
                // Icount: 1
                bool branchTaken2 = (ctx->GetU64(2) == ctx->GetU64(0));
                // Icount: 1
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                // Register 20 is cleared first, so a zero from sub_002537D0 leaves no chain to
                // walk; otherwise it becomes sub_002457B0's result.
                if (!branchTaken2)
                {
                    // Icount: 1
                    ctx->SetS32(5, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 4U))));
                    ctx->SetU64(31, 2205696UL);
                    // Icount: 1
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_002457B0(ctx, ram);
                    // Icount: 1
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                }
                // Icount: 1
                bool branchTaken3 = (ctx->GetU64(20) == ctx->GetU64(0));
                // Icount: 1
                ctx->SetS32(23, ctx->GetS32(21) + 896);
                // Register 23 holds argument+896 and register 22 the same bit-6/7 clearing mask;
                // both stay fixed on every loop pass.
                if (!branchTaken3)
                {
                    // Icount: 1
                    ctx->SetS32(22, -65536);
                    ctx->SetU64(22, ctx->GetU64(22) | (uint)65343UL);
                    // Icount: 1
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 80U))));
                    // Each pass handles the object in register 20. Its table pointer at +80
                    // supplies entry 176/180, whose call result (register 19) decides whether the
                    // linked calls run. The pass ends by asking sub_002537D0 and sub_002457B0 for
                    // the next object, and a zero ends the loop.
                    while (true)
                    {
                        // Icount: 3
                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 176U))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 180U))));
                        // Icount: 1
                        uint callTempAddressI = ctx->GetU32(2);
                        ctx->SetU64(31, 2205736UL);
                        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                        // Icount: 1
                        RuntimeDispatcher.CallIndirect(callTempAddressI, ctx, ram);
                        // Icount: 1
                        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                        // Icount: 1
                        if (ctx->GetU64(19) == ctx->GetU64(0))
                        {
                            // With a zero result from the entry 176/180 call, only the chain step
                            // runs for this object.
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        }
                        else
                        {
                            // Icount: 6
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 896U))));
                            // The first call here uses the argument's table entry 32/36 with base
                            // argument+896 (register 23). The second and third calls use the table
                            // found at register 19's +896, with entries 24/28 and 16/20 and base
                            // register 19 +896.
                            ctx->SetS32(18, ctx->GetS32(19) + 896);
                            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 896U))));
                            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32U))));
                            ctx->SetS32(17, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 24U))));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36U))));
                            ctx->SetS32(16, ctx->GetS32(16) + 24);
                            ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(17));
                            // Icount: 1
                            uint callTempAddressJ = ctx->GetU32(2);
                            ctx->SetU64(31, 2205788UL);
                            ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4));
                            // Icount: 1
                            RuntimeDispatcher.CallIndirect(callTempAddressJ, ctx, ram);
                            // Icount: 1
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4U))));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            // Icount: 1
                            uint callTempAddressK = ctx->GetU32(3);
                            ctx->SetU64(31, 2205804UL);
                            // The argument-side call's result, with bits 6 and 7 cleared, is
                            // passed to the linked object's second call.
                            ctx->SetU64(5, ctx->GetU64(2) & ctx->GetU64(22));
                            // Icount: 1
                            RuntimeDispatcher.CallIndirect(callTempAddressK, ctx, ram);
                            // Icount: 1
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 896U))));
                            // Icount: 3
                            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 16U))));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20U))));
                            // Icount: 1
                            uint callTempAddressL = ctx->GetU32(3);
                            ctx->SetU64(31, 2205824UL);
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            // Icount: 1
                            RuntimeDispatcher.CallIndirect(callTempAddressL, ctx, ram);
                            // Icount: 1
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        }
                        // Register 4 equals register 20 after either branch, so the chain step
                        // always starts from the current object.
                        ctx->SetU64(31, 2205836UL);
                        // Icount: 1
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_002537D0(ctx, ram);
                        // Icount: 1
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            // A zero from sub_002537D0 clears register 20, which ends the loop at
                            // the break below.
                            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            // Icount: 1
                            ctx->SetS32(5, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 4U))));
                            ctx->SetU64(31, 2205856UL);
                            // Icount: 1
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            sub_002457B0(ctx, ram);
                            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                        }
                        // The next object's table pointer is loaded only when the loop continues.
                        if (ctx->GetU64(20) == ctx->GetU64(0)) break;
                        // Icount: 1
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 80U))));
                    }
                }
            }
        }
        // Reloads register 16 on every path that has not done so, including the zero-argument
        // path.
        if (!vec16Restored)
        {
            // Icount: 3
            Vector128<byte> vecTemp6 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U).As<uint, byte>();
            ctx->SetVec(16, vecTemp6);
        }
        // Icount: 8
        Vector128<byte> vecTemp7 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U).As<uint, byte>();
        // The remaining saved registers and register 31 are reloaded from the offsets they were
        // stored at.
        ctx->SetVec(17, vecTemp7);
        Vector128<byte> vecTemp8 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U).As<uint, byte>();
        ctx->SetVec(18, vecTemp8);
        Vector128<byte> vecTemp9 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U).As<uint, byte>();
        ctx->SetVec(19, vecTemp9);
        Vector128<byte> vecTemp10 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U).As<uint, byte>();
        ctx->SetVec(20, vecTemp10);
        Vector128<byte> vecTemp11 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U).As<uint, byte>();
        ctx->SetVec(21, vecTemp11);
        Vector128<byte> vecTemp12 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U).As<uint, byte>();
        ctx->SetVec(22, vecTemp12);
        Vector128<byte> vecTemp13 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U).As<uint, byte>();
        ctx->SetVec(23, vecTemp13);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Pops the 144-byte frame before passing the restored register 31 to the dispatcher.
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

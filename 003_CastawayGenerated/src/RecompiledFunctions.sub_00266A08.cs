/*
 * Clears a set of pointer fields in the object passed in register 4, calling through each nonzero
 * pointer before zeroing it, then passes the object to two further routines. Register 29 serves as
 * the stack pointer and 31 as the return address, registers 4 to 6 carry arguments, and registers
 * 16 and 17 keep the two incoming arguments across calls in a frame saved on entry and restored on
 * exit. The eight words at 0x110 to 0x12c and the word at 0x130 each go through the same
 * indirect-call pattern. The word at 0x148 goes to sub_004525B8, and 0x144 is only cleared. The
 * method ends by calling sub_002BB530 on the field at 0x7c and sub_0026B728 with both original
 * arguments.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00266A08(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the method returns at once, before the frame is opened and
        // before any register or memory is changed.
        if (RuntimeDispatcher.CheckEntry(0x00266a08u, ctx, ram))
        {
            return;
        }
        // Opens a 0x30-byte frame below register 29 that holds register 31 at +0, the full 128-bit
        // register 17 at +0x10 and the full 128-bit register 16 at +0x20.
        ctx->SetS32(29, (ctx->GetS32(29) + -0x30));
        // 0x004c0000 plus -0xec8 gives 0x004BF138, the word stored at offset 0x18 of the object.
        ctx->SetS32(2, (0x004c0000));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16));
        ctx->SetS32(2, (ctx->GetS32(2) + -0xec8));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17));
        // Adding register 0, which the null tests here treat as zero, copies the first argument
        // into register 16 so the object pointer survives the calls below; register 17 keeps the
        // second argument the same way.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x18u, ctx->GetU32(2));
        // The slots from 0x110 to 0x12c are handled in turn. Only a nonzero slot gets a call, the
        // next slot is read only after that call returns, and each slot is zeroed only after its
        // successor has been read.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x110u));
        var bc0 = (ctx->GetU64(6) == ctx->GetU64(0));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        if (!bc0)
        {
            // The word at pointer+0x84 leads to a record whose signed 16-bit field at +8 is added
            // to the pointer to form register 4, and whose word at +0xc is the call target;
            // register 5 gets 3. Example: slot 0x00100000 and field 0xFFF8 give the argument
            // 0x000FFFF8.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x84u));
            ctx->SetS32(5, (0x00000003));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xcu));
            var t0 = ctx->GetU32(3);
            // Register 31 gets the address just after this call site before control moves to the
            // target, as every call in this method does.
            ctx->SetU64(31, (0x00266a4cu));
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        }
        // Register 6 is read from memory again rather than kept, because the call may have changed
        // it.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x114u));
        var bc1 = (ctx->GetU64(6) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x110u, ctx->GetU32(0));
        if (!bc1)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x84u));
            ctx->SetS32(5, (0x00000003));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xcu));
            var t0 = ctx->GetU32(3);
            ctx->SetU64(31, (0x00266a70u));
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x118u));
        var bc2 = (ctx->GetU64(6) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x114u, ctx->GetU32(0));
        if (!bc2)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x84u));
            ctx->SetS32(5, (0x00000003));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xcu));
            var t0 = ctx->GetU32(3);
            ctx->SetU64(31, (0x00266a94u));
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x11cu));
        var bc3 = (ctx->GetU64(6) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x118u, ctx->GetU32(0));
        if (!bc3)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x84u));
            ctx->SetS32(5, (0x00000003));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xcu));
            var t0 = ctx->GetU32(3);
            ctx->SetU64(31, (0x00266ab8u));
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x120u));
        var bc4 = (ctx->GetU64(6) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x11cu, ctx->GetU32(0));
        if (!bc4)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x84u));
            ctx->SetS32(5, (0x00000003));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xcu));
            var t0 = ctx->GetU32(3);
            ctx->SetU64(31, (0x00266adcu));
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x124u));
        var bc5 = (ctx->GetU64(6) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x120u, ctx->GetU32(0));
        if (!bc5)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x84u));
            ctx->SetS32(5, (0x00000003));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xcu));
            var t0 = ctx->GetU32(3);
            ctx->SetU64(31, (0x00266b00u));
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x128u));
        var bc6 = (ctx->GetU64(6) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x124u, ctx->GetU32(0));
        if (!bc6)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x84u));
            ctx->SetS32(5, (0x00000003));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xcu));
            var t0 = ctx->GetU32(3);
            ctx->SetU64(31, (0x00266b24u));
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x12cu));
        var bc7 = (ctx->GetU64(6) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x128u, ctx->GetU32(0));
        if (!bc7)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x84u));
            ctx->SetS32(5, (0x00000003));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xcu));
            var t0 = ctx->GetU32(3);
            ctx->SetU64(31, (0x00266b48u));
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        }
        // The last slot in the run has no successor to read, so it is zeroed here; the word at
        // 0x144 is cleared with no call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x12cu, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x144u, ctx->GetU32(0));
        // A nonzero word at 0x148 is passed in register 4 to sub_004525B8 and then cleared, while
        // zero skips both steps; either path then loads 0x130 into register 6.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x148u));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x130u));
        }
        else
        {
            ctx->SetU64(31, (0x00266b64u));
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x148u, ctx->GetU32(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x130u));
        }
        var bc8 = (ctx->GetU64(6) == ctx->GetU64(0));
        // Register 5 is set to 3 before the null test, so it holds 3 whether or not the call
        // through the 0x130 slot runs.
        ctx->SetS32(5, (0x00000003));
        if (!bc8)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x84u));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xcu));
            var t0 = ctx->GetU32(3);
            ctx->SetU64(31, (0x00266b8cu));
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        }
        // The 0x130 slot is zeroed whether or not it held a pointer.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x130u, ctx->GetU32(0));
        // sub_002BB530 receives the address 0x7c bytes into the object and the value 2.
        ctx->SetS32(4, (ctx->GetS32(16) + 0x7c));
        ctx->SetU64(31, (0x00266b9cu));
        ctx->SetS32(5, (0x00000002));
        sub_002BB530(ctx, ram);
        // Both arguments come from registers 16 and 17, because the earlier calls may have
        // overwritten registers 4 and 5.
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (0x00266ba8u));
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_0026B728(ctx, ram);
        // Registers 16, 17 and 31 are restored only after the last call, since that call may
        // change them. The frame is then released, and control returns through OnReturn using the
        // restored register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (ctx->GetS32(29) + 0x30));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}

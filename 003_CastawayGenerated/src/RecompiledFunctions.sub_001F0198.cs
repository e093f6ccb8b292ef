/*
 * Runs one guest routine against the emulated CPU state. It reserves a 32-byte stack frame, saves
 * registers 16 and 31, and copies the incoming register 4 into register 16 so the value survives
 * the calls that follow. It then makes 19 indirect calls through RuntimeDispatcher.CallIndirect,
 * and finds each target the same way: it reads the word at the address in register 16, takes a
 * signed 16-bit offset at +80 and a function address at +84 from that block, and passes register
 * 16 plus the offset in register 4, with two small arguments in registers 5 and 6. Afterwards it
 * restores the saved registers, pops the frame and hands control back through
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// All state lives in the ctx registers and the ram buffer, so the routine's only effects are
    /// the changed registers and memory and whatever the called routines do. On entry, register 4
    /// must hold a guest address whose word points at a block with readable fields at +80 and +84.
    /// </summary>
    public static unsafe void sub_001F0198(CpuContext* ctx, byte* ram)
    {
        // CheckEntry gets the first say; when it returns true the whole body is skipped, frame
        // setup included, so no stack or register change happens here.
        if (RuntimeDispatcher.CheckEntry(2032024u, ctx, ram))
            return;
        // Register 29 drops by 32 to reserve the frame, and the +32 at the end must match it. The
        // frame holds register 31 at offset 0 and register 16's full 128 bits at offset 16.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        // Register 0 is the MIPS zero register, so adding it to itself clears register 5, which
        // becomes the 0 second argument of the first call.
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        var vec = ctx->GetVec(16);
        // Register 16 is saved with all 128 bits because the routine overwrites it at once and
        // restores it exactly before returning.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, vec);
        // Third argument of the first call.
        ctx->SetS32(6, 1);
        ulong qw = (ulong)ctx->GetU64(31);
        // Register 31 is saved before any call overwrites it, because the epilogue needs the
        // caller's value to resume.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), qw);
        // Copies the full 64-bit incoming register 4 into register 16. Every later lookup uses
        // register 16, because register 4 is replaced by each call's adjusted pointer.
        ctx->SetU64(16, (ulong)((long)ctx->GetU64(4) + (long)ctx->GetU64(0)));
        // The word at register 16 is loaded again before every call rather than once, so if a
        // callee stores a new address there, the next lookup follows it.
        uint t0 = (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16));
        ctx->SetS32(2, (int)t0);
        uint memAddr = (uint)ctx->GetU32(2);
        // The 16-bit field at +80 is sign-extended through short: a stored 0xFFF8 becomes -8.
        short hw = (short)Ps2Memory.Read16(ctx, ram, memAddr + 80u);
        ctx->SetS32(4, (int)hw);
        memAddr = (uint)ctx->GetU32(2);
        // The word at +84 is the guest address that CallIndirect transfers to.
        t0 = (uint)Ps2Memory.Read32(ctx, ram, memAddr + 84u);
        ctx->SetS32(3, (int)t0);
        uint callTarget = (uint)ctx->GetU32(3);
        // Register 31 is set to a point past this call, which the callee sees as its return
        // address; each later constant of this kind is 28 above the one before.
        ctx->SetU64(31, 2032068u);
        // Register 4 becomes register 16 plus the signed offset, in wrapping 32-bit arithmetic:
        // with register 16 at 0x00100000 and an offset of -8, the callee receives 0x000FFFF8.
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        // After each call the routine relies only on register 16, register 29 and the frame slots;
        // every pointer and argument is set again before the next call.
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16));
        // This lookup holds the block address in register 7 instead of register 3, but register 2
        // still ends up with the call target.
        ctx->SetS32(7, (int)t0);
        // Arguments (0, 2): register 5 is cleared through register 0 again, not set to 1.
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        ctx->SetS32(6, 2);
        memAddr = (uint)ctx->GetU32(7);
        hw = (short)Ps2Memory.Read16(ctx, ram, memAddr + 80u);
        ctx->SetS32(4, (int)hw);
        memAddr = (uint)ctx->GetU32(7);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, memAddr + 84u);
        ctx->SetS32(2, (int)t0);
        callTarget = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 2032096u);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16));
        ctx->SetS32(3, (int)t0);
        // Arguments (1, 21). Across the routine the register 5 and 6 pairs run (0,1), (0,2),
        // (1,21), (1,22), (1,23), (0,3), (1,31), (1,32), (0,4), (1,41), (1,42), (0,5), (1,51),
        // (1,52), (1,53), (0,6), (1,61), (1,62), (1,63), in that order.
        ctx->SetS32(5, 1);
        ctx->SetS32(6, 21);
        memAddr = (uint)ctx->GetU32(3);
        hw = (short)Ps2Memory.Read16(ctx, ram, memAddr + 80u);
        ctx->SetS32(4, (int)hw);
        memAddr = (uint)ctx->GetU32(3);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, memAddr + 84u);
        ctx->SetS32(2, (int)t0);
        callTarget = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 2032124u);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16));
        ctx->SetS32(3, (int)t0);
        ctx->SetS32(5, 1);
        ctx->SetS32(6, 22);
        memAddr = (uint)ctx->GetU32(3);
        hw = (short)Ps2Memory.Read16(ctx, ram, memAddr + 80u);
        ctx->SetS32(4, (int)hw);
        memAddr = (uint)ctx->GetU32(3);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, memAddr + 84u);
        ctx->SetS32(2, (int)t0);
        callTarget = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 2032152u);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16));
        ctx->SetS32(3, (int)t0);
        ctx->SetS32(5, 1);
        ctx->SetS32(6, 23);
        memAddr = (uint)ctx->GetU32(3);
        hw = (short)Ps2Memory.Read16(ctx, ram, memAddr + 80u);
        ctx->SetS32(4, (int)hw);
        memAddr = (uint)ctx->GetU32(3);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, memAddr + 84u);
        ctx->SetS32(2, (int)t0);
        callTarget = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 2032180u);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16));
        ctx->SetS32(3, (int)t0);
        // A new group starts: register 5 is cleared and register 6 is 3. The lookup, offset
        // addition and indirect call stay unchanged.
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        ctx->SetS32(6, 3);
        memAddr = (uint)ctx->GetU32(3);
        hw = (short)Ps2Memory.Read16(ctx, ram, memAddr + 80u);
        ctx->SetS32(4, (int)hw);
        memAddr = (uint)ctx->GetU32(3);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, memAddr + 84u);
        ctx->SetS32(2, (int)t0);
        callTarget = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 2032208u);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16));
        ctx->SetS32(3, (int)t0);
        ctx->SetS32(5, 1);
        ctx->SetS32(6, 31);
        memAddr = (uint)ctx->GetU32(3);
        hw = (short)Ps2Memory.Read16(ctx, ram, memAddr + 80u);
        ctx->SetS32(4, (int)hw);
        memAddr = (uint)ctx->GetU32(3);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, memAddr + 84u);
        ctx->SetS32(2, (int)t0);
        callTarget = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 2032236u);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16));
        ctx->SetS32(3, (int)t0);
        ctx->SetS32(5, 1);
        ctx->SetS32(6, 32);
        memAddr = (uint)ctx->GetU32(3);
        hw = (short)Ps2Memory.Read16(ctx, ram, memAddr + 80u);
        ctx->SetS32(4, (int)hw);
        memAddr = (uint)ctx->GetU32(3);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, memAddr + 84u);
        ctx->SetS32(2, (int)t0);
        callTarget = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 2032264u);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16));
        ctx->SetS32(3, (int)t0);
        // Group start with arguments (0, 4), followed by calls with 41 and 42.
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        ctx->SetS32(6, 4);
        memAddr = (uint)ctx->GetU32(3);
        hw = (short)Ps2Memory.Read16(ctx, ram, memAddr + 80u);
        ctx->SetS32(4, (int)hw);
        memAddr = (uint)ctx->GetU32(3);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, memAddr + 84u);
        ctx->SetS32(2, (int)t0);
        callTarget = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 2032292u);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16));
        ctx->SetS32(3, (int)t0);
        ctx->SetS32(5, 1);
        ctx->SetS32(6, 41);
        memAddr = (uint)ctx->GetU32(3);
        hw = (short)Ps2Memory.Read16(ctx, ram, memAddr + 80u);
        ctx->SetS32(4, (int)hw);
        memAddr = (uint)ctx->GetU32(3);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, memAddr + 84u);
        ctx->SetS32(2, (int)t0);
        callTarget = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 2032320u);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16));
        ctx->SetS32(3, (int)t0);
        ctx->SetS32(5, 1);
        ctx->SetS32(6, 42);
        memAddr = (uint)ctx->GetU32(3);
        hw = (short)Ps2Memory.Read16(ctx, ram, memAddr + 80u);
        ctx->SetS32(4, (int)hw);
        memAddr = (uint)ctx->GetU32(3);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, memAddr + 84u);
        ctx->SetS32(2, (int)t0);
        callTarget = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 2032348u);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16));
        ctx->SetS32(3, (int)t0);
        // Group start with arguments (0, 5), followed by calls with 51, 52 and 53.
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        ctx->SetS32(6, 5);
        memAddr = (uint)ctx->GetU32(3);
        hw = (short)Ps2Memory.Read16(ctx, ram, memAddr + 80u);
        ctx->SetS32(4, (int)hw);
        memAddr = (uint)ctx->GetU32(3);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, memAddr + 84u);
        ctx->SetS32(2, (int)t0);
        callTarget = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 2032376u);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16));
        ctx->SetS32(3, (int)t0);
        ctx->SetS32(5, 1);
        ctx->SetS32(6, 51);
        memAddr = (uint)ctx->GetU32(3);
        hw = (short)Ps2Memory.Read16(ctx, ram, memAddr + 80u);
        ctx->SetS32(4, (int)hw);
        memAddr = (uint)ctx->GetU32(3);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, memAddr + 84u);
        ctx->SetS32(2, (int)t0);
        callTarget = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 2032404u);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16));
        ctx->SetS32(3, (int)t0);
        ctx->SetS32(5, 1);
        ctx->SetS32(6, 52);
        memAddr = (uint)ctx->GetU32(3);
        hw = (short)Ps2Memory.Read16(ctx, ram, memAddr + 80u);
        ctx->SetS32(4, (int)hw);
        memAddr = (uint)ctx->GetU32(3);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, memAddr + 84u);
        ctx->SetS32(2, (int)t0);
        callTarget = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 2032432u);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16));
        ctx->SetS32(3, (int)t0);
        ctx->SetS32(5, 1);
        ctx->SetS32(6, 53);
        memAddr = (uint)ctx->GetU32(3);
        hw = (short)Ps2Memory.Read16(ctx, ram, memAddr + 80u);
        ctx->SetS32(4, (int)hw);
        memAddr = (uint)ctx->GetU32(3);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, memAddr + 84u);
        ctx->SetS32(2, (int)t0);
        callTarget = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 2032460u);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16));
        ctx->SetS32(3, (int)t0);
        // Arguments (0, 6) open the last group, whose final call passes (1, 63).
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0)));
        ctx->SetS32(6, 6);
        memAddr = (uint)ctx->GetU32(3);
        hw = (short)Ps2Memory.Read16(ctx, ram, memAddr + 80u);
        ctx->SetS32(4, (int)hw);
        memAddr = (uint)ctx->GetU32(3);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, memAddr + 84u);
        ctx->SetS32(2, (int)t0);
        callTarget = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 2032488u);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16));
        ctx->SetS32(3, (int)t0);
        ctx->SetS32(5, 1);
        ctx->SetS32(6, 61);
        memAddr = (uint)ctx->GetU32(3);
        hw = (short)Ps2Memory.Read16(ctx, ram, memAddr + 80u);
        ctx->SetS32(4, (int)hw);
        memAddr = (uint)ctx->GetU32(3);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, memAddr + 84u);
        ctx->SetS32(2, (int)t0);
        callTarget = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 2032516u);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16));
        ctx->SetS32(3, (int)t0);
        ctx->SetS32(5, 1);
        ctx->SetS32(6, 62);
        memAddr = (uint)ctx->GetU32(3);
        hw = (short)Ps2Memory.Read16(ctx, ram, memAddr + 80u);
        ctx->SetS32(4, (int)hw);
        memAddr = (uint)ctx->GetU32(3);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, memAddr + 84u);
        ctx->SetS32(2, (int)t0);
        callTarget = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 2032544u);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16));
        ctx->SetS32(3, (int)t0);
        ctx->SetS32(5, 1);
        ctx->SetS32(6, 63);
        memAddr = (uint)ctx->GetU32(3);
        hw = (short)Ps2Memory.Read16(ctx, ram, memAddr + 80u);
        ctx->SetS32(4, (int)hw);
        memAddr = (uint)ctx->GetU32(3);
        t0 = (uint)Ps2Memory.Read32(ctx, ram, memAddr + 84u);
        ctx->SetS32(2, (int)t0);
        callTarget = (uint)ctx->GetU32(2);
        ctx->SetU64(31, 2032572u);
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        // The last call. No lookup follows it, so the word at register 16 is not read again.
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        // Reads register 16's saved 128 bits from register 29 + 16, so this relies on register 29
        // holding the same value it had after the prologue.
        var restoredVec = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u);
        ctx->SetVec(16, restoredVec);
        // Register 31 gets the caller's return address back from offset 0, replacing the constant
        // set for the last call.
        qw = Ps2Memory.Read64(ctx, ram, ctx->GetU32(29));
        ctx->SetU64(31, qw);
        // Pops the 32-byte frame reserved at entry, giving the caller its original stack pointer.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        // OnReturn receives the restored register 31 as the address to resume at.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

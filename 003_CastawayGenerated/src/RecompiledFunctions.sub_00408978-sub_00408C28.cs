/*
 * Five routines work on an object whose 32-bit word at offset 96 points to a table of routine
 * entries. Each entry is a signed 16-bit offset followed by a 32-bit routine address.
 * sub_00408A98, sub_00408B28, sub_00408BB8 and sub_00408C28 follow one sequence: call the entry at
 * 712 with registers 5 and 6 cleared, then call the entry at 704 with register 5 set to 1 and
 * treat register 2 afterwards as a record pointer. They fill that record with a leading constant
 * byte and, except in sub_00408BB8, the caller's arguments, then call the entry at 720.
 * sub_00408978 runs an extended form of this when its second argument is nonzero, and otherwise
 * makes a single call through the entry at 312. All state passes through CpuContext registers and
 * the emulated ram, following MIPS conventions: register 29 is the stack pointer, register 31 the
 * return address, and register 0 reads as zero, so adding it copies a register.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Branches on whether register 5 is zero. If nonzero, it runs the three-call sequence with an
    /// extra call to sub_00409550 and packs flags into the record. If zero, it makes one call
    /// through the entry at 312 whose register 5 argument depends on register 9.
    /// </summary>
    public static void sub_00408978(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the body is skipped entirely, so this method touches
        // neither the stack nor any register.
        if (RuntimeDispatcher.CheckEntry(0x408978, ctx, ram))
        {
            return;
        }
        // Opens a 112-byte frame: registers 16 to 21 go to offsets 96 down to 16 as 128-bit
        // values, and register 31 goes to offset 0 as 64 bits.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)96), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)80), ctx->GetVec(17));
        // Arguments are copied into saved registers so they survive the calls below: register 4
        // into 16, 5 into 17, 9 into 18, 7 into 19, 8 into 20 and 6 into 21.
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)64), ctx->GetVec(18));
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)48), ctx->GetVec(19));
        ctx->SetU64(18, unchecked(ctx->GetU64(9) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)32), ctx->GetVec(20));
        ctx->SetU64(19, unchecked(ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)16), ctx->GetVec(21));
        ctx->SetU64(20, unchecked(ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The zero test uses the copy in register 17, which holds the original register 5.
        var b = ctx->GetU64(17) == unchecked(ctx->GetU64(0));
        ctx->SetU64(21, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        if (!b)
        {
            // Register 3 gets the table pointer, and registers 5 and 6 are cleared as the
            // arguments of the first call.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + (uint)96))));
            ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            // The 16-bit offset is sign-extended, so a stored 0xFFF8 becomes -8 and the callee
            // receives the object pointer minus 8.
            ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(3) + (uint)712)))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(3) + (uint)716))));
            var c = ctx->GetU32(2);
            // Register 31 is set to the address following the call, as a jump-and-link would leave
            // it, before control passes to the table routine.
            ctx->SetU64(31, unchecked((ulong)(int)0x4089d0));
            // The adjusted object pointer is formed only after the routine address is captured,
            // because register 4 held the offset until now.
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(c, ctx, ram);
            // Arguments for sub_00409550: the object pointer in register 4, the original second
            // argument in register 5, and 64 in register 6.
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, unchecked((ulong)(int)0x4089e0));
            ctx->SetS32(6, unchecked(64));
            sub_00409550(ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + (uint)96))));
            // The result of sub_00409550 is kept in register 17, replacing the original second
            // argument, and is later stored at record offset 4.
            ctx->SetU64(17, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(5, unchecked(1));
            // The table pointer is reloaded because the calls above may have changed register 3.
            ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(3) + (uint)704)))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(3) + (uint)708))));
            var d = ctx->GetU32(2);
            ctx->SetU64(31, unchecked((ulong)(int)0x4089fc));
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
            // This callee's register 2 result is used as the record pointer by every write below.
            // That record must have room for at least 8 bytes.
            RuntimeDispatcher.CallIndirect(d, ctx, ram);
            // Register 3 starts at 128 and becomes 256 only when register 18 (original register 9)
            // equals 1, since the XOR with 1 is zero only then.
            ctx->SetS32(4, unchecked(256));
            ctx->SetU64(6, unchecked(ctx->GetU64(18) ^ 1ul));
            ctx->SetS32(3, unchecked(128));
            ctx->SetS32(5, unchecked(16));
            if (ctx->GetU64(6) == unchecked(0))
            {
                ctx->SetU64(3, unchecked(ctx->GetU64(4)));
            }
            // The record's first byte is set to the constant 16 held in register 5.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), unchecked((byte)((uint)ctx->GetU32(5))));
            // Bit 512 is added only if register 19 (original register 7) is nonzero, and bit 1024
            // only if register 20 (original register 8) is nonzero. Each OR is built in register 4
            // and kept only when its condition holds.
            ctx->SetU64(4, unchecked(ctx->GetU64(3) | 512ul));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(2) + (uint)4), ctx->GetU32(17));
            if (ctx->GetU64(19) != unchecked(0))
            {
                ctx->SetU64(3, unchecked(ctx->GetU64(4)));
            }
            // Record byte 1 is the low byte of the original register 6.
            Ps2Memory.Write8(ctx, ram, unchecked((uint)ctx->GetU32(2) + (uint)1), unchecked((byte)((uint)ctx->GetU32(21))));
            ctx->SetU64(4, unchecked(ctx->GetU64(3) | 1024ul));
            if (ctx->GetU64(20) != unchecked(0))
            {
                ctx->SetU64(3, unchecked(ctx->GetU64(4)));
            }
            // Shifting right by 7 maps 128, 256, 512 and 1024 to bits 0 to 3. For example,
            // register 9 equal to 0, register 7 zero and register 8 nonzero give 128 | 1024 =
            // 1152, and 1152 >> 7 = 9.
            ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(3) >> 7)));
            Ps2Memory.Write8(ctx, ram, unchecked((uint)ctx->GetU32(2) + (uint)2), unchecked((byte)((uint)ctx->GetU32(3))));
            // The table pointer is loaded into register 2, since register 3 is now in use. The
            // final call goes through the entry at 720.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + (uint)96))));
            ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(2) + (uint)720)))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + (uint)724))));
            var e = ctx->GetU32(3);
            ctx->SetU64(31, unchecked((ulong)(int)0x408a48));
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(e, ctx, ram);
            // Each branch restores register 16 itself before the shared restore of registers 17 to
            // 21.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)96)));
        }
        else
        {
            // Register 6 receives the table pointer itself. It stays there as the third argument
            // of the call through the entry at 312.
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + (uint)96))));
            ctx->SetS32(3, unchecked(128));
            ctx->SetS32(5, unchecked(256));
            ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(6) + (uint)312)))));
            // Register 5 is 256 by default and 128 when register 18 (original register 9) is zero.
            if (ctx->GetU64(18) == unchecked(0))
            {
                ctx->SetU64(5, unchecked(ctx->GetU64(3)));
            }
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(6) + (uint)316))));
            var g = ctx->GetU32(2);
            ctx->SetU64(31, unchecked((ulong)(int)0x408a70));
            // This branch makes only this one call; no record is written.
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(g, ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)96)));
        }
        // Restores registers 17 to 21 and the return address from the same offsets used when
        // saving, then releases the 112-byte frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)80)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)64)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)48)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)32)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 112));
        // Control leaves through the dispatcher using the restored return address instead of a
        // plain C# return.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Runs the three-call sequence and writes a three-byte record: 37 at offset 0, then the low
    /// bytes of the original registers 5 and 6 at offsets 1 and 2.
    /// </summary>
    public static void sub_00408A98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x408a98, ctx, ram))
        {
            return;
        }
        // Opens a 64-byte frame with registers 16 to 18 at offsets 48, 32 and 16 and register 31
        // at offset 0. Register 4 is copied into 16, 6 into 17 and 5 into 18.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)32), ctx->GetVec(17));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)16), ctx->GetVec(18));
        ctx->SetU64(17, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        // Registers 5 and 6 are cleared after their values are saved, so the first table call
        // receives zero in both.
        ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + (uint)96))));
        ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(3) + (uint)712)))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(3) + (uint)716))));
        var b = ctx->GetU32(2);
        ctx->SetU64(31, unchecked((ulong)(int)0x408ad4));
        // The signed offset read from 712 is added to the object pointer to form the callee's
        // register 4.
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(b, ctx, ram);
        // The table pointer is reloaded after the call, because register 3 may have changed.
        // Register 5 is 1 for the call through the entry at 704.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + (uint)96))));
        ctx->SetS32(5, unchecked(1));
        ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(3) + (uint)704)))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(3) + (uint)708))));
        var c = ctx->GetU32(2);
        ctx->SetU64(31, unchecked((ulong)(int)0x408aec));
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(c, ctx, ram);
        // Register 2, returned by the previous call, addresses the record. The three byte stores
        // hit distinct addresses, so their order does not matter.
        ctx->SetS32(3, unchecked(37));
        Ps2Memory.Write8(ctx, ram, unchecked((uint)ctx->GetU32(2) + (uint)2), unchecked((byte)((uint)ctx->GetU32(17))));
        Ps2Memory.Write8(ctx, ram, unchecked((uint)ctx->GetU32(2) + (uint)1), unchecked((byte)((uint)ctx->GetU32(18))));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), unchecked((byte)((uint)ctx->GetU32(3))));
        // The final call goes through the entry at 720 with the adjusted object pointer.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + (uint)96))));
        ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(2) + (uint)720)))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + (uint)724))));
        var d = ctx->GetU32(3);
        ctx->SetU64(31, unchecked((ulong)(int)0x408b10));
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(d, ctx, ram);
        // Restores the saved registers and return address, then frees the 64 bytes in reverse of
        // the prologue.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same sequence as sub_00408A98, but the record gets 38 at offset 0, the low byte of the
    /// original register 6 at offset 1, and the full 32-bit original register 5 at offset 4. The
    /// record needs 8 bytes.
    /// </summary>
    public static void sub_00408B28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x408b28, ctx, ram))
        {
            return;
        }
        // Register 4 is copied into 16, 6 into 17 and 5 into 18 in a 64-byte frame laid out as in
        // sub_00408A98.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)32), ctx->GetVec(17));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)16), ctx->GetVec(18));
        ctx->SetU64(17, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + (uint)96))));
        ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(3) + (uint)712)))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(3) + (uint)716))));
        var b = ctx->GetU32(2);
        ctx->SetU64(31, unchecked((ulong)(int)0x408b64));
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        // The first table call receives registers 5 and 6 cleared and the object pointer adjusted
        // by the offset at 712.
        RuntimeDispatcher.CallIndirect(b, ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + (uint)96))));
        ctx->SetS32(5, unchecked(1));
        ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(3) + (uint)704)))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(3) + (uint)708))));
        var c = ctx->GetU32(2);
        ctx->SetU64(31, unchecked((ulong)(int)0x408b7c));
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        // The call through the entry at 704 must return in register 2 an address with room for 8
        // bytes.
        RuntimeDispatcher.CallIndirect(c, ctx, ram);
        ctx->SetS32(3, unchecked(38));
        Ps2Memory.Write8(ctx, ram, unchecked((uint)ctx->GetU32(2) + (uint)1), unchecked((byte)((uint)ctx->GetU32(17))));
        // Only the low 32 bits of the original register 5 are stored, at the word-aligned offset
        // 4.
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(2) + (uint)4), ctx->GetU32(18));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), unchecked((byte)((uint)ctx->GetU32(3))));
        // The last call goes through the entry at 720 and passes only the adjusted object pointer
        // anew.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + (uint)96))));
        ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(2) + (uint)720)))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + (uint)724))));
        var d = ctx->GetU32(3);
        ctx->SetU64(31, unchecked((ulong)(int)0x408ba0));
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(d, ctx, ram);
        // Restores registers 16 to 18 and the return address, and releases the frame before
        // handing control back.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// The smallest form of the sequence: it keeps only the object pointer and writes a single
    /// byte, 40, at the record's offset 0.
    /// </summary>
    public static void sub_00408BB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x408bb8, ctx, ram))
        {
            return;
        }
        // The 32-byte frame holds register 16 at offset 16 and register 31 at offset 0. Only
        // register 4 is preserved for the later calls.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
        ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)16), ctx->GetVec(16));
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        // Registers 2 and 3 swap roles here compared with the other routines: the table pointer
        // goes to 2 and the routine address to 3.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + (uint)96))));
        ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(2) + (uint)712)))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + (uint)716))));
        var b = ctx->GetU32(3);
        ctx->SetU64(31, unchecked((ulong)(int)0x408be4));
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(b, ctx, ram);
        // The table pointer is read into register 6 this time. The call through the entry at 704
        // still gets 1 in register 5.
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + (uint)96))));
        ctx->SetS32(5, unchecked(1));
        ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(6) + (uint)704)))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(6) + (uint)708))));
        var c = ctx->GetU32(2);
        ctx->SetU64(31, unchecked((ulong)(int)0x408bfc));
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(c, ctx, ram);
        ctx->SetS32(3, unchecked(40));
        // The record pointer returned in register 2 receives only the constant 40. No caller
        // argument is stored.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), unchecked((byte)((uint)ctx->GetU32(3))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + (uint)96))));
        ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(2) + (uint)720)))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + (uint)724))));
        var d = ctx->GetU32(3);
        ctx->SetU64(31, unchecked((ulong)(int)0x408c18));
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(d, ctx, ram);
        // Restores register 16 and the return address, then adds back 32 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same sequence with a five-argument record: 43 at offset 0, and the low bytes of the original
    /// registers 5, 6 and 7 at offsets 1, 2 and 3. The 32-bit original register 8 goes at offset 4.
    /// </summary>
    public static void sub_00408C28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x408c28, ctx, ram))
        {
            return;
        }
        // Opens a 96-byte frame saving registers 16 to 20 at offsets 80 down to 16 and register 31
        // at offset 0. It copies register 4 into 16, 8 into 17, 7 into 18, 6 into 19 and 5 into
        // 20.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -96));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)64), ctx->GetVec(17));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)48), ctx->GetVec(18));
        ctx->SetU64(17, unchecked(ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)32), ctx->GetVec(19));
        ctx->SetU64(18, unchecked(ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)16), ctx->GetVec(20));
        ctx->SetU64(19, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(20, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        // Registers 5 and 6 are cleared only after being saved, so the first call sees zeros while
        // the record still gets the original values.
        ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + (uint)96))));
        ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(3) + (uint)712)))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(3) + (uint)716))));
        var b = ctx->GetU32(2);
        ctx->SetU64(31, unchecked((ulong)(int)0x408c74));
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(b, ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + (uint)96))));
        ctx->SetS32(5, unchecked(1));
        ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(3) + (uint)704)))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(3) + (uint)708))));
        var c = ctx->GetU32(2);
        ctx->SetU64(31, unchecked((ulong)(int)0x408c8c));
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        // Register 2 after this call is the record base. It must cover 8 bytes for the word at
        // offset 4.
        RuntimeDispatcher.CallIndirect(c, ctx, ram);
        ctx->SetS32(3, unchecked(43));
        // Register 17 holds the original register 8, so offset 4 gets its low 32 bits. Offsets 1
        // to 3 receive registers 20, 19 and 18, the original registers 5, 6 and 7.
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(2) + (uint)4), ctx->GetU32(17));
        Ps2Memory.Write8(ctx, ram, unchecked((uint)ctx->GetU32(2) + (uint)1), unchecked((byte)((uint)ctx->GetU32(20))));
        Ps2Memory.Write8(ctx, ram, unchecked((uint)ctx->GetU32(2) + (uint)2), unchecked((byte)((uint)ctx->GetU32(19))));
        Ps2Memory.Write8(ctx, ram, unchecked((uint)ctx->GetU32(2) + (uint)3), unchecked((byte)((uint)ctx->GetU32(18))));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), unchecked((byte)((uint)ctx->GetU32(3))));
        // The final call goes through the entry at 720, using the same table pointer the record
        // write followed.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + (uint)96))));
        ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(2) + (uint)720)))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + (uint)724))));
        var d = ctx->GetU32(3);
        ctx->SetU64(31, unchecked((ulong)(int)0x408cb8));
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(d, ctx, ram);
        // Restores registers 16 to 20 and the return address from the offsets used in the prologue
        // and releases the 96-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)32)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + (uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

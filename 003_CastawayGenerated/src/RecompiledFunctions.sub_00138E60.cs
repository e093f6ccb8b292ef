/*
 * Runs one guest routine against a register context and guest RAM. Given an object pointer in
 * register 4, it calls a method through the object's table at offset 32. When that call returns
 * nonzero, it scans an array for its first nonzero entry, records that index and two derived bytes
 * in the object, clamps two other byte fields to counts read from tables, and finishes with one
 * more table call. Each table call builds its first argument by adding a signed 16-bit adjustment,
 * stored beside the target, to the object pointer, and goes through
 * RuntimeDispatcher.CallIndirect. Registers 16, 17 and 31 are saved in a 48-byte stack frame on
 * entry and restored before RuntimeDispatcher.OnReturn on both paths.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    // 0x138E60
    public static unsafe void sub_00138E60(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry, the routine returns before
        // touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x00138E60u, ctx, ram))
            return;
        // Register 29 acts as the stack pointer, and the 48-byte frame holds register 31 at offset
        // 0, register 17 at 16 and register 16 at 32. Register 0 reads as zero, so adding it to
        // itself clears a register, as with register 5 here.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(6, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // Register 16 keeps the incoming object pointer for the whole routine, and the object's
        // fields are read and written relative to it.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The word at object offset 32 points to a table of 8-byte entries, each a signed halfword
        // adjustment followed by a call target. The first call uses the entry at 40, with 0 and 1
        // passed in registers 5 and 6.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
        uint r138E88 = ctx->GetU32(2);
        // Register 31 is loaded with a fixed link value before each indirect call, as the callee
        // expects.
        ctx->SetU64(31, 1281680ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r138E88, ctx, ram);
        // A zero result in register 2 skips all remaining work and goes straight to the epilogue.
        // Register 17 starts at 0 as the scan index.
        bool b138E8C = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b138E8C)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            // Register 6 is the array pointer minus 32768, so the load at offset 32764 below reads
            // the word 4 bytes before the array. For an array at 0x1000 it reads 0xFFC, and that
            // word's low byte is the element count.
            ctx->SetS32(6, ctx->GetS32(5) + -32768);
            bool found = false;
            while (true)
            {
                // With a null array pointer the count is taken as 0, so the scan ends at once.
                bool b138EB4 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!b138EB4)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32764u));
                }
                ctx->SetU64(2, ctx->GetU64(2) & 255ul);
                // This is an unsigned test of index < count. Once it fails, the loop exits with
                // found still false and nothing is written to bytes 25 to 27.
                ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(2) ? 1ul : 0ul);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                    break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                // The index times 4 selects a 32-bit element of the array.
                ctx->SetS32(4, (int)((uint)ctx->GetU32(17) << 2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool b138ECC = ctx->GetU64(3) != ctx->GetU64(0);
                // On a nonzero element the loop stops with register 17 still holding that
                // element's index, not the incremented value.
                ctx->SetS32(2, ctx->GetS32(17) + 1);
                if (b138ECC)
                {
                    found = true;
                    break;
                }
                // The incremented index is masked to 8 bits, matching the 8-bit count it is
                // compared against.
                ctx->SetU64(17, ctx->GetU64(2) & 255ul);
            }
            if (found)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // Stores the found index at object byte 26 and passes it in register 5 to the
                // table calls at 424 and 432. The low bytes of their results go to bytes 25 and
                // 27.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 26u, (byte)(ctx->GetU32(17)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 424u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 428u));
                uint r138EF8 = ctx->GetU32(2);
                ctx->SetU64(31, 1281820ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(r138EF8, ctx, ram);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 25u, (byte)(ctx->GetU32(2)));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 432u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 436u));
                uint r138F10 = ctx->GetU32(2);
                ctx->SetU64(31, 1281848ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(r138F10, ctx, ram);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 27u, (byte)(ctx->GetU32(2)));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            // This count comes from the word just before the array pointed to at record offset 8
            // (offset 4294967292 wraps to minus 4), or is 0 when that pointer is null.
            bool b138F58 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 28u));
            if (b138F58)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
            }
            // This is a signed compare: byte 28 is reset to 0 when it is not below the count. With
            // a count of 3, a value of 3 becomes 0 while 2 stays.
            ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1ul : 0ul);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 28u, (byte)(ctx->GetU32(0)));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            // The call at table entry 576 yields an index. Shifted left by 3, it selects an 8-byte
            // record in the array at [object+12]+8, whose word at 4 points to a second array of
            // 8-byte records indexed by byte 27. The byte at offset 4 of that record is a count
            // compared with byte 29.
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 576u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 580u));
            uint r138F8C = ctx->GetU32(2);
            ctx->SetU64(31, 1281892ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r138F8C, ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 3));
            ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 27u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
            ctx->SetS32(4, (int)((uint)ctx->GetU32(4) << 3));
            ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 29u));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 4u));
            // If byte 29 is below the count (unsigned), it stays unchanged. Otherwise the else
            // branch repeats the call and lookup to get the count again and sets byte 29 to count
            // minus 1.
            ctx->SetU64(5, ctx->GetU64(5) < ctx->GetU64(3) ? 1ul : 0ul);
            if (ctx->GetU64(5) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 576u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 580u));
                uint r138FD8 = ctx->GetU32(2);
                ctx->SetU64(31, 1281964ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(r138FD8, ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 3));
                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 27u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                ctx->SetS32(4, (int)((uint)ctx->GetU32(4) << 3));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                // A count of 0 gives -1, which is replaced by 0. Otherwise the call and lookup run
                // a third time and that count minus 1 is stored, so byte 29 at 6 with a count of 4
                // becomes 3.
                if (ctx->GetS64(3) < 0L)
                {
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 576u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 580u));
                    uint r139010 = ctx->GetU32(2);
                    ctx->SetU64(31, 1282032ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(r139010, ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 3));
                    ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 27u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                    ctx->SetS32(4, (int)((uint)ctx->GetU32(4) << 3));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 4u));
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                }
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 29u, (byte)(ctx->GetU32(3)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            }
            // Both branches leave the object's table pointer in register 2, so the final call
            // through entry 464 runs whether or not byte 29 was changed.
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 464u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 468u));
            uint r139054 = ctx->GetU32(3);
            ctx->SetU64(31, 1282096ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(r139054, ctx, ram);
        }
        // Restores the saved registers and the frame in reverse order of the prologue, then hands
        // control back through the link value in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Runs one emulated routine over the register context and RAM buffer, working on the object whose
 * address arrives in register 4 and is kept in register 17 throughout. It opens a 160-byte stack
 * frame, saves registers 16 to 20 and 31, then sets several of the object's fields and calls
 * helper routines in a fixed order, passing arguments in registers 4 to 9. Along the way it either
 * writes a 36-byte record in place or hands the work to sub_001D0388. It then gets a buffer from
 * sub_003C0418 sized at two bytes per count and zeroes it halfword by halfword, before restoring
 * the saved state and reporting the return address to RuntimeDispatcher.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from 0x0020F258
    /// </summary>
    public static unsafe void sub_0020F258(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine stops here, before the stack pointer or any
        // register is touched.
        if (RuntimeDispatcher.CheckEntry(0x20F258u, ctx, ram)) return;
        // Register 29 is the stack pointer. The saves below use offsets 64 to 159 of this frame
        // and are reloaded in mirror order at the end, so registers 16 to 20 keep their values
        // across every call.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        ctx->SetS32(5, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        // Adding register 0 (always zero) is a plain copy, so register 17 holds the object pointer
        // for the whole routine.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        // The large unsigned offsets wrap modulo 2^32. For example, 5308416 + 4294944412 reads the
        // word 22884 bytes below 5308416.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294944412u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966712u));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        // Fields 292, 296 and 300 are cleared, and field 304 takes the global word read into
        // register 6.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 292u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 296u, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 300u, ctx->GetU32(0));
        // Before each call, register 31 gets the address the callee returns to.
        ctx->SetU64(31, 2159272ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 304u, ctx->GetU32(6));
        sub_0021FD00(ctx, ram);
        // The pointer at offset 236 is read again because sub_0021FD00 may have changed it.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(17) + 114);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 56u));
        ctx->SetU64(31, 2159296ul);
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u));
        sub_001E3530(ctx, ram);
        ctx->SetU64(31, 2159304ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_001E1888(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 240);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        // This is an unsigned compare of the words at offsets 244 and 248. The in-place branch
        // runs only when the first is below the second.
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
        bool b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, 4980736);
        if (!b)
        {
            // The word at 244 is advanced by 36 and stored back. A 36-byte record is then built at
            // its old value: first a constant word (4980736 - 32768), then a halfword and seven
            // words copied from the frame base that sub_001E1888 received.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244u));
            ctx->SetS32(3, ctx->GetS32(3) + -32768);
            ctx->SetS32(20, 4980736);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + 36);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 244u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
            ctx->SetZ32(2, (uint)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 4u));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4u, (ushort)ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20u, ctx->GetU32(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, (uint)ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, (uint)ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, (uint)ctx->GetFpuBits(0));
        }
        else
        {
            // When there is no room, sub_001D0388 gets register 4 still at object+240, register 5
            // holding the word from offset 244, and register 6 pointing at the frame base.
            ctx->SetU64(31, 2159432ul);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001D0388(ctx, ram);
            // Register 20 is set on both paths because the epilogue derives a value from it.
            ctx->SetS32(20, 4980736);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232u));
        // This count is sign-extended from a halfword. Zero skips the whole sub_001E1C38 /
        // sub_001C1148 / sub_001E1C48 sequence.
        ctx->SetS32(18, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40u));
        bool d = ctx->GetU64(18) == ctx->GetU64(0);
        // Register 19 points at the 48-byte-offset frame area whether or not the block runs, since
        // sub_00212400 later receives it.
        ctx->SetS32(19, ctx->GetS32(29) + 48);
        if (!d)
        {
            // This is a signed compare. A count of 1000 reads the word at offset 8 through the
            // pointer at 236, while 999 or any negative count reuses the value loaded into
            // register 16 at the start.
            ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 1000L ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            }
            ctx->SetS32(16, ctx->GetS32(29) + 48);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2159492ul);
            ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001E1C38(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // sub_001C1148 gets the frame area, the count, the object itself, and object offsets
            // 240, 256 and 272 in registers 4 to 9.
            ctx->SetS32(7, ctx->GetS32(17) + 256);
            ctx->SetS32(8, ctx->GetS32(17) + 272);
            ctx->SetU64(9, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2159520ul);
            ctx->SetS32(6, ctx->GetS32(17) + 240);
            sub_001C1148(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2159532ul);
            ctx->SetS32(5, 2);
            sub_001E1C48(ctx, ram);
        }
        ctx->SetS32(4, ctx->GetS32(17) + 132);
        ctx->SetU64(31, 2159544ul);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00214FB8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
        ctx->SetS32(2, -65536);
        // Register 2 becomes 0xFFFFFFF0 sign-extended. OR-ing and then AND-ing with -16 forces the
        // word at frame offset 52 to 0xFFFFFFF0 whatever it held, matching the -16 stored at
        // offset 48.
        ctx->SetU64(2, ctx->GetU64(2) | 65520ul);
        ctx->SetS32(4, -16);
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(4));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2159592ul);
        ctx->SetS32(6, 1);
        sub_00212400(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232u));
        ctx->SetZ32(3, (uint)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 130u));
        // The shift pair sign-extends the halfword. For example, 0x8000 becomes -32768, while the
        // raw halfword is what gets stored at offset 112.
        ctx->SetS32(4, (int)(((uint)ctx->GetS32(3)) << 16));
        ctx->SetS32(4, (int)(((int)ctx->GetS32(4)) >> 16));
        bool f = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 112u, (ushort)ctx->GetU32(3));
        if (!f)
        {
            ctx->SetU64(31, 2159624ul);
            // The count is doubled to give a byte size: a count of 5 requests 10 bytes. The
            // returned pointer is kept at offset 108.
            ctx->SetS32(4, (int)(((uint)ctx->GetS32(4)) << 1));
            sub_003C0418(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 108u, ctx->GetU32(2));
        }
        else
        {
            // A zero count leaves the pointer at offset 108 as zero and skips the loop below.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 108u, ctx->GetU32(0));
        }
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 112u));
        bool h = ctx->GetS64(2) <= 0L;
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!h)
        {
            // The loop writes zero to the halfword at pointer + 2*i for i from 0 upward. It
            // reloads both the count and the pointer from the object on each pass. With a count of
            // 3 it clears bytes 0 to 5.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 108u));
            while (true)
            {
                ctx->SetS32(3, (int)(((uint)ctx->GetS32(4)) << 1));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(0));
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 112u));
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 108u));
            }
        }
        ctx->SetU64(31, 2159696ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0021ADA0(ctx, ram);
        // The value written to frame offset 0 is 4980736 - 32736. It is stored just before the
        // frame is popped.
        ctx->SetS32(2, ctx->GetS32(20) + -32736);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        // Register 31 now holds the restored caller return address, not the last call's return
        // address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

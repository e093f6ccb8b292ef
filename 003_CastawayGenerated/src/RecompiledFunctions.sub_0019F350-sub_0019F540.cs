/*
 * Holds two routines that work directly on an emulated PS2 CPU context and RAM. sub_0019F350 opens
 * a 96-byte stack frame and builds a 32-byte descriptor on it. It passes that descriptor to a
 * method reached through the object stored at 4849664 + 1832, and every later call goes through
 * the object that first call returns. Between calls it writes a 32-row pattern into one returned
 * buffer and hands another to sub_0047C480. sub_0019F540 only moves register 29 up by 160 and
 * continues in sub_0019F548.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>Function at 0019F350</summary>
    public static unsafe void sub_0019F350(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped and no register or memory is changed
        // here.
        if (RuntimeDispatcher.CheckEntry(0x19F350u, ctx, ram))
            return;

        // Register 29 serves as the stack pointer; it is lowered before any store into the frame,
        // and the epilogue adds the 96 back.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(6, 256);
        ctx->SetS32(2, 4915200);
        // The stores up to the byte write at sp+24 fill sp+0 to sp+31: words 0 and 4 are zero,
        // word 8 is 2048, halfwords 16 and 18 are 32, 20 is 256, 22 is zero, bytes 24 to 27 are 0,
        // 2, 8, 32, and word 28 is 4915200 + 19776.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 20u, (ushort)ctx->GetU32(6));
        ctx->SetS32(3, 32);
        ctx->SetS32(7, 2048);
        ctx->SetS32(8, 2);
        ctx->SetS32(9, 4849664);
        ctx->SetS32(2, ctx->GetS32(2) + 19776);
        ctx->SetS32(4, 8);
        // Registers 16, 17 and 31 are saved at sp+80, sp+64 and sp+48 because this function
        // overwrites them; they are reloaded just before returning.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        // Adding register 0, which is always zero, makes a plain copy, so register 5 points at the
        // descriptor when the first indirect call runs.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(7));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 26u, (byte)ctx->GetU32(4));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 27u, (byte)ctx->GetU32(3));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 25u, (byte)ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(2));
        // The first word of this object points to a table whose entries hold a signed 16-bit
        // pointer adjustment followed by a 32-bit call target.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 1832u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 22u, (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 18u, (ushort)ctx->GetU32(3));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 16u, (ushort)ctx->GetU32(3));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 24u, (byte)ctx->GetU32(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 200u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 204u));
        uint returnAddress = ctx->GetU32(2);
        ctx->SetU64(31, 1700812ul);
        // Register 4 becomes the object pointer plus the entry's adjustment, so the callee
        // receives that adjusted pointer.
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(returnAddress, ctx, ram);
        // The result is kept in register 17; every later call reads its table pointer from offset
        // 36 of that object.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 2);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
        uint returnAddress_1 = ctx->GetU32(2);
        ctx->SetU64(31, 1700840ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(returnAddress_1, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // Registers 6 and 7 point at the frame slots sp+32 and sp+36; sp+32 is read back after the
        // call and used as the row stride of the buffer returned in register 2.
        ctx->SetS32(6, ctx->GetS32(29) + 32);
        ctx->SetS32(7, ctx->GetS32(29) + 36);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
        uint returnAddress_2 = ctx->GetU32(2);
        ctx->SetU64(31, 1700872ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(returnAddress_2, ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // Rows 0 to 15 each get four zero words at offsets 12, 8, 4 and 0, written as the counter
        // runs 3, 2, 1, 0, and then four all-ones words at offsets 16 to 28. Register 16 then
        // advances by the stride; with a stride of 32, row 1 starts 32 bytes past row 0.
        do
        {
            ctx->SetS32(3, 3);
            ctx->SetS32(2, ctx->GetS32(16) + 12);
            do
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                ctx->SetS32(2, ctx->GetS32(2) + -4);
            } while (ctx->GetS64(3) >= 0L);
            ctx->SetS32(4, -65536);
            ctx->SetS32(2, ctx->GetS32(16) + 16);
            // OR-ing 65535 into the sign-extended -65536 gives all ones, so each word stored below
            // is 0xFFFFFFFF.
            ctx->SetU64(4, ctx->GetU64(4) | 65535ul);
            ctx->SetS32(3, 3);
            do
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                ctx->SetS32(2, ctx->GetS32(2) + 4);
            } while (ctx->GetS64(3) >= 0L);
            ctx->SetS32(5, ctx->GetS32(5) + 1);
            // Register 2 stays 1 while the incremented row count is below 16, so the outer loop
            // runs exactly 16 times.
            ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 16L ? 1 : 0));
            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(6));
        } while (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(6, -65536);
        // The stride is reloaded from sp+32 because register 6 now holds the all-ones value;
        // register 5 continues the row count from 16.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(5, 16);
        ctx->SetU64(6, ctx->GetU64(6) | 65535ul);
        // Rows 16 to 31 invert the pattern, with all ones at offsets 0 to 12 and zeros at 16 to
        // 28, up to a row count of 32.
        do
        {
            ctx->SetS32(2, ctx->GetS32(5) + 1);
            ctx->SetS32(4, 3);
            ctx->SetS32(3, ctx->GetS32(16) + 12);
            do
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(6));
                ctx->SetS32(4, ctx->GetS32(4) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + -4);
            } while (ctx->GetS64(4) >= 0L);
            ctx->SetS32(3, ctx->GetS32(16) + 16);
            ctx->SetS32(4, 3);
            do
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                ctx->SetS32(4, ctx->GetS32(4) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (ctx->GetS64(4) >= 0L);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 32L ? 1 : 0));
            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(7));
        } while (ctx->GetU64(2) != ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
        uint returnAddress_3 = ctx->GetU32(2);
        ctx->SetU64(31, 1701100ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(returnAddress_3, ctx, ram);
        // The pointer returned here goes to sub_0047C480 in register 4, with 85 in register 5 and
        // 1024 in register 6.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 85);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 1701120ul);
        ctx->SetS32(6, 1024);
        sub_0047C480(ctx, ram);
        ctx->SetS32(3, 255);
        ctx->SetS32(2, 16711680);
        // Offset 1020 is the last 4-byte word of the 1024-byte span at register 16; both words are
        // written after sub_0047C480 returns, so they overwrite whatever that call left there.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1020u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 112u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116u));
        uint returnAddress_4 = ctx->GetU32(3);
        ctx->SetU64(31, 1701156ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(returnAddress_4, ctx, ram);
        // The object from the first call is returned in register 2, and the saved registers are
        // reloaded before the frame is released.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Function at 0019F540</summary>
    public static unsafe void sub_0019F540(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x19F540u, ctx, ram))
            return;

        // Control passes straight to sub_0019F548 with the same context, and this routine never
        // calls OnReturn itself.
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        sub_0019F548(ctx, ram);
    }
}

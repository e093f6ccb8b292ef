/*
 * Copies one record in emulated PS2 memory into another. Register 4 gives the destination and
 * register 5 the source, and these are kept in registers 16 and 17 for the whole body. Plain words
 * and doublewords are copied field by field. The words at offsets 44, 48, 64 and 68 are used as
 * pointers, and the data they point to is copied while each destination pointer stays as it was.
 * When the destination's pointer at 68 is zero, sub_003C03B0 is called first and its result
 * becomes that pointer. Registers 16, 17 and 31 are saved in a 48-byte stack frame and restored
 * before control returns through the dispatcher.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00303708(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, including the
        // frame setup.
        if (RuntimeDispatcher.CheckEntry(0x303708, ctx, ram)) return;
        {
            // Opens a 48-byte frame: the two 128-bit saves at sp+32 and sp+16 and the 64-bit
            // return address at sp+0 fill it, and the matching add at the end releases it.
            ctx->SetS32(29, unchecked((int)((int)ctx->GetS32(29) + -48))); /* addiu */
            Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 32)), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 16)), ctx->GetVec(17));
            // Adding register 0, which MIPS always reads as zero, makes this a plain move:
            // register 16 becomes the destination base taken from register 4.
            ctx->SetU64(16, unchecked((ulong)(((long)ctx->GetU64(4) + (long)ctx->GetU64(0)))));
            Ps2Memory.Write64(ctx, ram, unchecked((uint)ctx->GetU32(29)), ctx->GetU64(31));
            ctx->SetU64(17, unchecked((ulong)(((long)ctx->GetU64(5) + (long)ctx->GetU64(0)))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17))));
            // Reads the destination's own pointer at offset 44 before any write, because register
            // 4 later serves as the target of the 16-byte copy of that pointee.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + 44))));
            // Words at offsets 0 through 28 are copied in 4-byte steps, alternating registers 3
            // and 2; offset 32 is not touched.
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16)), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(17) + 4))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + 4)), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(17) + 8))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + 8)), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(17) + 12))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + 12)), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(17) + 16))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + 16)), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(17) + 20))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + 20)), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(17) + 24))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + 24)), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(17) + 28))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + 28)), ctx->GetU32(2));
            // Offsets 36 and 40 pass through floating-point registers 0 and 1 as raw bits, so the
            // values are not converted.
            ctx->SetFpuBits(0, unchecked((uint)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(17) + 36)))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + 36)), unchecked((uint)ctx->GetFpuBits(0)));
            ctx->SetFpuBits(1, unchecked((uint)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(17) + 40)))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + 40)), unchecked((uint)ctx->GetFpuBits(1)));
            // Pointee copy: if src+44 holds Q and dest+44 holds P, the 16 bytes Q..Q+15 are
            // written to P..P+15, and dest+44 still holds P.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(17) + 44))));
            ctx->SetFpuBits(0, unchecked((uint)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2)))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(4)), unchecked((uint)ctx->GetFpuBits(0)));
            ctx->SetFpuBits(1, unchecked((uint)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(2) + 4)))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + 4)), unchecked((uint)ctx->GetFpuBits(1)));
            ctx->SetFpuBits(0, unchecked((uint)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(2) + 8)))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + 8)), unchecked((uint)ctx->GetFpuBits(0)));
            ctx->SetFpuBits(1, unchecked((uint)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(2) + 12)))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + 12)), unchecked((uint)ctx->GetFpuBits(1)));
            // Offset 48 follows the same pattern: both records' pointers are read and 16 bytes are
            // copied from the source target to the destination target.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(17) + 48))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + 48))));
            ctx->SetFpuBits(0, unchecked((uint)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2)))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(3)), unchecked((uint)ctx->GetFpuBits(0)));
            ctx->SetFpuBits(1, unchecked((uint)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(2) + 4)))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(3) + 4)), unchecked((uint)ctx->GetFpuBits(1)));
            ctx->SetFpuBits(0, unchecked((uint)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(2) + 8)))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(3) + 8)), unchecked((uint)ctx->GetFpuBits(0)));
            ctx->SetFpuBits(1, unchecked((uint)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(2) + 12)))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(3) + 12)), unchecked((uint)ctx->GetFpuBits(1)));
            ctx->SetFpuBits(0, unchecked((uint)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(17) + 52)))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + 52)), unchecked((uint)ctx->GetFpuBits(0)));
            // The left/right pair moves the 8 bytes at offsets 56..63 whatever their alignment;
            // the left half uses the highest byte address (base+63) and the right half the lowest
            // (base+56).
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((uint)((uint)ctx->GetU32(17) + 63)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((uint)((uint)ctx->GetU32(17) + 56)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((uint)((uint)ctx->GetU32(16) + 63)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked((uint)((uint)ctx->GetU32(16) + 56)));
            // Offset 64 repeats the 16-byte pointee copy.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(17) + 64))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + 64))));
            ctx->SetFpuBits(0, unchecked((uint)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2)))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(3)), unchecked((uint)ctx->GetFpuBits(0)));
            ctx->SetFpuBits(1, unchecked((uint)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(2) + 4)))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(3) + 4)), unchecked((uint)ctx->GetFpuBits(1)));
            ctx->SetFpuBits(0, unchecked((uint)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(2) + 8)))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(3) + 8)), unchecked((uint)ctx->GetFpuBits(0)));
            ctx->SetFpuBits(1, unchecked((uint)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(2) + 12)))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(3) + 12)), unchecked((uint)ctx->GetFpuBits(1)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(17) + 68))));
            // A zero source pointer at offset 68 skips the pointee copy and leaves the
            // destination's pointer at 68 unchanged.
            if (ctx->GetU64(2) == ctx->GetU64(0) /* beq */)
            {
                // Loads the word at offset 72 in this path too, because the shared tail after the
                // branch stores floating-point register 0 to dest+72.
                ctx->SetFpuBits(0, unchecked((uint)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(17) + 72)))));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + 68))));
                // A non-zero destination pointer is used directly as the copy target.
                if (ctx->GetU64(2) != ctx->GetU64(0) /* bne */)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + 68))));
                }
                else
                {
                    // Register 31 is overwritten with the return address for the call; the
                    // caller's value saved at sp+0 is reloaded before the shared tail.
                    ctx->SetU64(31, 0x303820ul);
                    // The argument 4 matches the four bytes copied from the source target below;
                    // the call's result in register 2 is stored at dest+68 and then read back into
                    // register 3.
                    ctx->SetS32(4, 4);
                    sub_003C03B0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + 68)), unchecked((uint)ctx->GetU32(2)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + 68))));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(17) + 68))));
                // Moves 4 bytes from the source target to the destination target through register
                // 6, with no alignment needed on either address.
                Ps2Memory.LoadWordLeft(ctx, ram, 6, unchecked((uint)((uint)ctx->GetU32(2) + 3)));
                Ps2Memory.LoadWordRight(ctx, ram, 6, unchecked((uint)ctx->GetU32(2)));
                Ps2Memory.StoreWordLeft(ctx, ram, 6, unchecked((uint)((uint)ctx->GetU32(3) + 3)));
                Ps2Memory.StoreWordRight(ctx, ram, 6, unchecked((uint)ctx->GetU32(3)));
                ctx->SetFpuBits(0, unchecked((uint)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(17) + 72)))));
            }
            // The return address is restored here, and no call follows, so register 31 keeps this
            // value until the return.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 0))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + 72)), unchecked((uint)ctx->GetFpuBits(0)));
            // Bytes 76..83 and 92..99 are copied as unaligned doublewords through registers 6 and
            // 4. Each is followed by a plain word copy: offset 84 through register 7 and offset
            // 100 through register 5. The word at 88 goes through floating-point register 0.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, unchecked((uint)((uint)ctx->GetU32(17) + 83)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, unchecked((uint)((uint)ctx->GetU32(17) + 76)));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(17) + 84))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, unchecked((uint)((uint)ctx->GetU32(16) + 83)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, unchecked((uint)((uint)ctx->GetU32(16) + 76)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + 84)), unchecked((uint)ctx->GetU32(7)));
            ctx->SetFpuBits(0, unchecked((uint)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(17) + 88)))));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + 88)), unchecked((uint)ctx->GetFpuBits(0)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked((uint)((uint)ctx->GetU32(17) + 99)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked((uint)((uint)ctx->GetU32(17) + 92)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(17) + 100))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked((uint)((uint)ctx->GetU32(16) + 99)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked((uint)((uint)ctx->GetU32(16) + 92)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + 100)), unchecked((uint)ctx->GetU32(5)));
            // Restores the caller's full 128-bit registers 16 and 17 before the frame is released,
            // matching the saves at the top.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 32))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + 16))));
            ctx->SetS32(29, unchecked((int)((int)ctx->GetS32(29) + 48))); /* addiu */
            // Control leaves through the dispatcher with the restored return address, not through
            // a direct return.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

/*
 * Copies a record from the address in register 5 to the address in register 4 and returns the
 * destination address in register 2. The first 12 bytes are copied directly. The span described by
 * the source words at offsets 12 and 16 is copied into a buffer obtained from sub_001249B0, with
 * sub_00463750 doing the fill. The byte at offset 28 and 16 bytes from offset 30 are then copied.
 * Registers 16 to 20 and 31 are saved in a 96-byte stack frame and restored before returning.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Function: sub_00214EB0
        public static unsafe void sub_00214EB0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the whole body is skipped, including
            // the stack frame setup.
            if (RuntimeDispatcher.CheckEntry(0x214EB0, ctx, ram)) return;

            // Block@00214EB0
            (ctx)->SetS32(29, (ctx)->GetS32(29) + -96);
            // The saved registers go at frame offsets 16 to 80 and register 31 at offset 0; the
            // epilogue reads them back from the same slots, so both sets of offsets must stay
            // matched.
            Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 64u, (ctx)->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 32u, (ctx)->GetVec(19));
            (ctx)->SetU64(17, (ctx)->GetU64(5) + (ctx)->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 48u, (ctx)->GetVec(18));
            (ctx)->SetU64(19, (ctx)->GetU64(4) + (ctx)->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 16u, (ctx)->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (ctx)->GetU32(29) + 80u, (ctx)->GetVec(16));
            (ctx)->SetS32(20, (ctx)->GetS32(17) + 12);
            Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29), (ctx)->GetU64(31));
            // The left and right pair loads 8 bytes from the source into register 2 whatever their
            // alignment; with the word at offset 8, this copies a 12-byte header.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx)->GetU32(17) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx)->GetU32(17));
            (ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(17) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx)->GetU32(19) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx)->GetU32(19));
            // Writes the low word of register 3, which holds source word 8, to destination offset
            // 8.
            Ps2Memory.Write32(ctx, ram, ((uint)((int)((ctx)->GetU32(19) + 8))), (*((uint*)((ctx)->gpr + 3 * 16) + 0)));
            (ctx)->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(20) + 4u));
            (ctx)->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(17) + 12u));
            (ctx)->SetS32(2, (ctx)->GetS32(2) - (ctx)->GetS32(3));
            (ctx)->SetS32(2, (ctx)->GetS32(2) >> 1);
            // Register 2 now holds the source's (word 16 − word 12) shifted right by one, a count
            // of 16-bit elements; for example 0x1000 and 0x1010 give 8, and zero skips the
            // allocation.
            bool isEmpty = (ctx)->GetU64(2) == (ctx)->GetU64(0);
            (ctx)->SetS32(18, (ctx)->GetS32(19) + 12);
            if (!isEmpty)
            {
                (ctx)->SetS32(16, (int)(ctx)->GetU32(2) << 1);
                (ctx)->SetS32(4, (ctx)->GetS32(19) + 24);
                (ctx)->SetU64(5, (ctx)->GetU64(16) + (ctx)->GetU64(0));
                (ctx)->SetS32(6, 2);
                (ctx)->SetU64(31, 0x214F20);
                (ctx)->SetU64(7, (ctx)->GetU64(0) + (ctx)->GetU64(0));
                // Called with register 4 = destination+24, register 5 = that count doubled back to
                // bytes, register 6 = 2 and register 7 = 0; register 31 was set first so the
                // callee comes back here, and its register 2 result becomes the new buffer start.
                sub_001249B0(ctx, ram);
                (ctx)->SetU64(3, (ctx)->GetU64(2) + (ctx)->GetU64(0));
            }
            else
            {
                (ctx)->SetU64(3, (ctx)->GetU64(0) + (ctx)->GetU64(0));
                (ctx)->SetU64(16, (ctx)->GetU64(0) + (ctx)->GetU64(0));
            }
            (ctx)->SetS32(2, (ctx)->GetS32(3) + (ctx)->GetS32(16));
            // Offsets 12 and 16 both get the buffer start and offset 20 gets start plus byte
            // count; on the empty path all three are zero.
            Ps2Memory.Write32(ctx, ram, ((uint)((int)(((ctx)->GetU32(18) + 0)))), (*((uint*)((ctx)->gpr + 3 * 16) + 0)));
            Ps2Memory.Write32(ctx, ram, ((uint)((int)(((ctx)->GetU32(18) + 4)))), (*((uint*)((ctx)->gpr + 3 * 16) + 0)));
            (ctx)->SetU64(4, (ctx)->GetU64(3) + (ctx)->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ((uint)((int)(((ctx)->GetU32(18) + 8)))), (*((uint*)((ctx)->gpr + 2 * 16) + 0)));
            (ctx)->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(20)));
            (ctx)->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(20) + 4u));
            (ctx)->SetS32(16, (ctx)->GetS32(16) - (ctx)->GetS32(5));
            (ctx)->SetU64(31, 0x214F58);
            (ctx)->SetU64(6, (ctx)->GetU64(16) + (ctx)->GetU64(0));
            // Register 4 is the new buffer, register 5 the source start, and register 6 the source
            // byte count.
            sub_00463750(ctx, ram);
            (ctx)->SetS32(2, (ctx)->GetS32(2) + (ctx)->GetS32(16));
            (ctx)->SetS32(4, (ctx)->GetS32(17) + 30);
            // Replaces offset 16 with the call's register 2 result plus the byte count.
            Ps2Memory.Write32(ctx, ram, ((uint)((int)(((ctx)->GetU32(18) + 4)))), (*((uint*)((ctx)->gpr + 2 * 16) + 0)));
            (ctx)->SetS32(3, (ctx)->GetS32(19) + 30);
            (ctx)->SetS32(5, 7);
            (ctx)->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx)->GetU32(17) + 28u));
            Ps2Memory.Write8(ctx, ram, ((uint)((int)((ctx)->GetU32(19) + 28))), (*((byte*)((ctx)->gpr + 2 * 16) + 0)));

            bool continueCopy;
            // Copies eight halfwords from source offset 30 to destination offset 30; the counter
            // starts at 7 and the loop exits once a decrement yields −1, which covers bytes 30 to
            // 45.
            do
            {
                (ctx)->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx)->GetU32(4)));
                (ctx)->SetS32(5, (ctx)->GetS32(5) + -1);
                (ctx)->SetS32(4, (ctx)->GetS32(4) + 2);
                Ps2Memory.Write16(ctx, ram, ((uint)((int)((ctx)->GetU32(3) + 0))), (*((ushort*)((ctx)->gpr + 2 * 16) + 0)));
                continueCopy = (ctx)->GetS64(5) >= 0L;
                (ctx)->SetS32(3, (ctx)->GetS32(3) + 2);
            } while (continueCopy);
            (ctx)->SetU64(2, (ctx)->GetU64(19) + (ctx)->GetU64(0));
            (ctx)->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 80u));
            (ctx)->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 64u));
            (ctx)->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 48u));
            (ctx)->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 32u));
            (ctx)->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx)->GetU32(29) + 16u));
            (ctx)->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29)));
            (ctx)->SetS32(29, (ctx)->GetS32(29) + 96);
            // Control returns through the restored register 31, with the destination address left
            // in register 2.
            RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31));
        }
    }
}

/*
 * Sets up once, then refreshes, a record held by the object in the first argument. While the word
 * at offset 1144 of that object is zero, it gets a value through sub_003C03B0 and sub_003C0A60,
 * stores it there and passes it to sub_003C0C50. It then calls sub_003D87F0 with a byte count
 * built from the words at offsets 24 and 28 and the third argument. On first use it also builds a
 * block that it keeps at offset 1140. Finally it writes two scaled sizes into that block and
 * passes it, with the second argument, to sub_00464478. Registers 16 to 21 and 31 are saved in a
 * 112-byte stack frame and restored before it returns through the dispatcher.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Function: 0x0041b378 -> 0x0041b378
        public static unsafe void sub_0041B378(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports it has taken this entry, the function returns before
            // touching the stack or any register.
            if (RuntimeDispatcher.CheckEntry(0x0041b378u, ctx, ram)) return;
            // Register 29 is the stack pointer; the 112 bytes hold six 128-bit saves at offsets 16
            // to 96 and the 64-bit return address at offset 0, restored in the same layout before
            // return.
            ctx->SetS32(29, ctx->GetS32(29) + -112);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
            // Adding register 0, held at zero under the MIPS convention, is a plain copy. Argument
            // registers 4, 6, 5 and 7 move to registers 17, 19, 20 and 21 so they survive the
            // calls below.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
            ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
            // A zero word at offset 1144 of the first argument's object sends control into the
            // setup below; any nonzero value skips it and sets register 2 to 1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1144));
            bool branchCond0 = ctx->GetU64(2) == ctx->GetU64(0);
            // This copy sits between the comparison and the branch, so it runs on both paths.
            ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
            if (!branchCond0) {
                ctx->SetS32(2, 1);
            }
            else {
                // Register 18 becomes 41943040 + 8192 = 41951232 and register 16 becomes 16777216;
                // both are passed to sub_003C0C50 later.
                ctx->SetS32(2, 41943040);
                ctx->SetS32(3, 16777216);
                ctx->SetS32(16, ctx->GetS32(3));
                bool branchCond2 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(18, ctx->GetS32(2) + 8192);
                if (!branchCond2) {
                    // Each call is preceded by writing its continuation address to register 31,
                    // the register this function hands to OnReturn at its end.
                    ctx->SetU64(31, 0x41b3d4ul);
                    ctx->SetS32(4, 1384);
                    sub_003C03B0(ctx, ram);
                    // The value left in register 2 by sub_003C03B0 becomes the first argument of
                    // sub_003C0A60, with the other argument registers cleared and register 7 set
                    // to 1.
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(7, 1);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x41b3f4ul);
                    ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003C0A60(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    // The result of sub_003C0A60 is stored at offset 1144 before sub_003C0C50
                    // runs, and the refresh block reads it back from there; register 2 is then set
                    // to 1 so that block runs.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1144, unchecked((uint)ctx->GetU64(2)));
                    ctx->SetS32(7, 1);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x41b418ul);
                    ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003C0C50(ctx, ram);
                    ctx->SetS32(2, 1);
                }
                else {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
            bool branchCond4 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 16 is reloaded whether or not the refresh block runs, and reloaded again at
            // the block's end because the block reuses it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            if (!branchCond4) {
                // A nonzero word at offset 1136 triggers sub_003D8790 with the offset-1144 value
                // first; either way register 5 ends with the word at offset 24.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1136));
                bool branchCond5 = ctx->GetU64(5) == ctx->GetU64(0);
                if (branchCond5) {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                }
                else {
                    ctx->SetU64(31, 0x41b440ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1144));
                    sub_003D8790(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                }
                ctx->SetS32(6, 128);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                {
                    // Each of these blocks multiplies two signed 32-bit values into a 64-bit
                    // product, puts its low and high halves, sign-extended, into LO and HI, and
                    // keeps only the low 32 bits in the destination, so larger products wrap.
                    long tmpMul = (long)ctx->GetS32(5) * (long)ctx->GetS32(19);
                    ctx->LO = (ulong)(int)(uint)tmpMul;
                    ctx->HI = (ulong)(int)(uint)(tmpMul >> 32);
                    ctx->SetS32(5, unchecked((int)(uint)tmpMul));
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1144));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                {
                    long tmpMul = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)(uint)tmpMul;
                    ctx->HI = (ulong)(int)(uint)(tmpMul >> 32);
                    ctx->SetS32(5, unchecked((int)(uint)tmpMul));
                }
                ctx->SetU64(31, 0x41b468ul);
                // The count for sub_003D87F0 is word24 × third argument × word28 × 4; for example
                // 640, 1 and 448 give 1146880. Registers 6, 7 and 8 carry 128, 0 and 0.
                ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                sub_003D87F0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1140));
                bool branchCond6 = !(ctx->GetU64(3) == ctx->GetU64(0));
                // What sub_003D87F0 left in register 2 becomes the word at offset 1136 that the
                // refresh block tests on entry.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1136, unchecked((uint)ctx->GetU64(2)));
                // The block at offset 1140 is built only while that word is zero; otherwise the
                // stored one is reused.
                if (!branchCond6) {
                    ctx->SetU64(31, 0x41b47cul);
                    ctx->SetS32(4, 36);
                    // The result of requesting 36 goes to sub_003DE498, then its fields are set
                    // through register 2, which points 4 bytes in, so offset 19 from register 2 is
                    // byte 23 of the block.
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x41b488ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003DE498(ctx, ram);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 4u, unchecked((byte)ctx->GetU64(0)));
                    ctx->SetS32(2, ctx->GetS32(16) + 4);
                    ctx->SetS32(4, 2);
                    ctx->SetS32(5, 32);
                    ctx->SetS32(3, 8);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 2u, unchecked((byte)ctx->GetU32(4)));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 19u, unchecked((byte)ctx->GetU32(3)));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 18u, unchecked((byte)ctx->GetU32(5)));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 1u, unchecked((byte)ctx->GetU64(0)));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4u, unchecked((ushort)ctx->GetU64(0)));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 6u, unchecked((ushort)ctx->GetU64(0)));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 8u, unchecked((byte)ctx->GetU64(0)));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 10u, unchecked((ushort)ctx->GetU64(0)));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 12u, unchecked((ushort)ctx->GetU64(0)));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 14u, unchecked((ushort)ctx->GetU64(0)));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 16u, unchecked((ushort)ctx->GetU64(0)));
                    // The block's address is stored at offset 1140 only after its leading fields
                    // are set.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1140, unchecked((uint)ctx->GetU64(16)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, unchecked((uint)ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, unchecked((uint)ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, unchecked((uint)ctx->GetU64(0)));
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1140));
                {
                    long tmpMul = (long)ctx->GetS32(4) * (long)ctx->GetS32(19);
                    ctx->LO = (ulong)(int)(uint)tmpMul;
                    ctx->HI = (ulong)(int)(uint)(tmpMul >> 32);
                    ctx->SetS32(4, unchecked((int)(uint)tmpMul));
                }
                // Registers 3 and 6 point 4 bytes into the block, so the halfwords written at 14
                // and 16 land at block offsets 18 and 20: word24 × third argument and word28 ×
                // fourth argument, each cut to 16 bits.
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 14u, unchecked((ushort)ctx->GetU32(4)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
                {
                    long tmpMul = (long)ctx->GetS32(2) * (long)ctx->GetS32(21);
                    ctx->LO = (ulong)(int)(uint)tmpMul;
                    ctx->HI = (ulong)(int)(uint)(tmpMul >> 32);
                    ctx->SetS32(2, unchecked((int)(uint)tmpMul));
                }
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 16u, unchecked((ushort)ctx->GetU32(2)));
                ctx->SetU64(31, 0x41b508ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1140));
                // sub_00464478 receives the block, the second argument and the block address plus
                // 4.
                sub_00464478(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            }
            // The saved registers come back from the entry layout, the frame is popped and the
            // return address in register 31 goes to the dispatcher.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetS32(29, ctx->GetS32(29) + 112);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
    }
}

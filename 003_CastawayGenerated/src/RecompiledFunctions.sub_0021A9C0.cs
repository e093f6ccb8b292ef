/*
 * Computes a clamped 16-bit total from three pairs of halfwords and, when it is positive, passes
 * the total's address to an indirect call on the object in register 4. Register 5 points to the
 * second halfword array. The low halfword of register 6, sign-extended and multiplied by 255, is
 * the limit that filters which entries count. A gate call reached through the table of
 * sub_0019ECD0's result must return nonzero low 16 bits before an indirect call on the object is
 * given an 8-byte frame buffer. A second gate call then decides whether the object's table entry
 * 80/84 is called with the total. A 96-byte frame keeps registers 16–18 and 31 across the calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_0021A9C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0021A9C0, ctx, ram)) return;
                // Opens a 96-byte frame: offsets 48 to 80 save registers 16–18, offset 32 saves
                // register 31, and offsets 0 to 31 hold the local buffers.
                ctx->SetS32(29, ctx->GetS32(29) + -96);
        // Shifting left 16 and later arithmetic right 16 sign-extends the low halfword of register
        // 6; for example, 0x18000 becomes 0x80000000 and then -32768.
        ctx->SetS32(6, (int)(ctx->GetU32(6)) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17));
        // Icount: 8
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // Icount: 3
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetU64(31));
        ctx->SetS32(18, (int)((int)(ctx->GetU32(6)) >> 16));
        ctx->SetU64(31, 2206188UL);
        // Icount: 8
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 236U))));
        // Gate call: sub_0019ECD0 gets the word at object+236. Its result's table entry 112/116 is
        // then called with that result plus the halfword at +112 as register 4, and 32 in register
        // 5.
        sub_0019ECD0(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
        ctx->SetS32(5, 32);
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 112U))));
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 116U))));
        // Icount: 2
        uint callTempAddress21 = ctx->GetU32(6);
        ctx->SetU64(31, 2206212UL);
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
        // Icount: 1
        RuntimeDispatcher.CallIndirect(callTempAddress21, ctx, ram);
        // Icount: 1
        ctx->SetS32(2, (int)(ctx->GetU32(2)) << 16);
        // The result is shifted left 16, so the zero test looks only at its low halfword.
        bool branchTaken22 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branchTaken22)
        {
                        // Icount: 36
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2206236UL);
            ctx->SetS32(6, 8);
            // sub_0047C480 is called with the frame base, 0 and 8. The indirect call after it gets
            // the object plus the halfword at table+280, the second argument and that frame base.
            sub_0047C480(ctx, ram);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 80U))));
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 280U))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 284U))));
            // Icount: 1
            uint callTempAddress23 = ctx->GetU32(2);
            ctx->SetU64(31, 2206264UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(callTempAddress23, ctx, ram);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, 16);
            ctx->SetU64(31, 2206280UL);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            // sub_0047C480 is called again with frame+16, 0 and 16; the halfword at frame+16 then
            // serves as the running total.
            sub_0047C480(ctx, ram);
            ctx->SetS32(2, (int)(ctx->GetU32(18)) << 8);
            ctx->SetS32(9, -1);
            // Register 6 is register 18 times 256 minus register 18, that is times 255, so a value
            // of 2 gives a limit of 510.
            ctx->SetS32(6, ctx->GetS32(2) - ctx->GetS32(18));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
            // Register 8 counts 2, 1, 0 and the loop breaks once it drops to -1, so exactly three
            // halfwords are visited. Registers 7 and 5 step 2 bytes at a time through the frame
            // buffer and the second array.
            ctx->SetS32(8, 2);
            do
            {
                // Icount: 18
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7)))));
                // Only buffer halfwords below the limit contribute. The flag is captured before
                // register 2 is reused for the total on the next line.
                ctx->SetU64(2, (uint)((ctx->GetS64(4) < ctx->GetS64(6)) ? 1 : 0));
                bool branchTaken24 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29) + 16U))));
                if (!branchTaken24)
                {
                                        // Icount: 9
                    ctx->SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5)))));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                    // The total grows by the array halfword minus the buffer halfword, and a
                    // negative result is replaced by zero. For example, total 50, array value 20
                    // and buffer value 80 give -10, so 0 is stored.
                    ctx->SetU64(3, (uint)((ctx->GetS64(9) < ctx->GetS64(2)) ? 1 : 0));
                    // Icount: 2
                    if (ctx->GetU64(3) == 0UL)
                    {
                        ctx->SetU64(2, ctx->GetU64(0));
                    }
                    // Only the low 16 bits are written back, and the next pass or the check after
                    // the loop rereads them sign-extended.
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 16U, (ushort)(ctx->GetU32(2)));
                }
                ctx->SetS32(5, ctx->GetS32(5) + 2);
                ctx->SetS32(8, ctx->GetS32(8) + -1);
                // Icount: 3
                bool branchTaken25 = (ctx->GetS64(8) >= 0L);
                ctx->SetS32(7, ctx->GetS32(7) + 2);
                if (!branchTaken25) break;
            }
            while (true);
            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29) + 16U))));
            // Only a positive total leads to the second gate call, which repeats the first one
            // with the same arguments.
            if (ctx->GetS64(2) > 0L)
            {
                ctx->SetU64(31, 2206380UL);
                // Icount: 1
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 236U))));
                sub_0019ECD0(ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
                ctx->SetS32(5, 32);
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 112U))));
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 116U))));
                // Icount: 2
                uint callTempAddress26 = ctx->GetU32(6);
                ctx->SetU64(31, 2206404UL);
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTempAddress26, ctx, ram);
                bool branchTaken27 = (ctx->GetU64(2) == ctx->GetU64(0));
                // Register 7 keeps the second gate's result for the final call.
                ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                // Icount: 7
                if (!branchTaken27)
                {
                    // The final call goes through the object's table entry 80/84 with the object
                    // as base. It also receives the word at offset 12 of the object+236 word in
                    // register 5, zero in register 6, the gate result in register 7, and frame+16,
                    // the total's address, in register 8.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 80U))));
                    ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 236U))));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 80U))));
                    ctx->SetS32(8, ctx->GetS32(29) + 16);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 84U))));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 12U))));
                    // Icount: 2
                    uint callTempAddress28 = ctx->GetU32(2);
                    ctx->SetU64(31, 2206448UL);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(callTempAddress28, ctx, ram);
                }
            }
        }
        // Icount: 2
        Vector128<byte> vecTemp5 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U).As<uint, byte>();
        ctx->SetVec(16, vecTemp5);
        Vector128<byte> vecTemp6 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U).As<uint, byte>();
        ctx->SetVec(17, vecTemp6);
        // Icount: 5
        Vector128<byte> vecTemp7 = Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U).As<uint, byte>();
        ctx->SetVec(18, vecTemp7);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32U));
        // Pops the 96-byte frame after register 31 is reloaded from offset 32, then hands it to
        // the dispatcher.
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Runs the routine at 0x003337D8 on an emulated CPU context, with all loads and stores going
 * through Ps2Memory into guest RAM. It keeps the object pointer from register 4 in register 16. If
 * the pointer at object offset 968 is set, and so is the word at that pointer plus 24, it has
 * sub_0011D0B8 and sub_00333520 fill a 64-byte stack block. That block may be adjusted through
 * sub_0018C4E8, is copied to object offset 208, and is passed to sub_003EED48. It then updates bit
 * 3 in a run of 16-byte records. Finally it calls sub_00334188 when the count at object offset
 * 1416 is positive, and returns through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // => 0x003337D8
    public static void sub_003337D8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the whole body, including the
        // frame setup, is skipped.
        if (RuntimeDispatcher.CheckEntry(0x003337D8u, ctx, ram)) return;
        // Register 29 serves as the stack pointer: this reserves a 128-byte frame, and the frame
        // is released just before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // Registers 16, 17 and 31 are saved here and restored at the end, because this routine
        // reuses them across its calls.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        // Register 0 always reads zero, so adding it copies register 4 into register 16, keeping
        // the object pointer alive across the calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        // Register 2 ends up nonzero only when the pointer at offset 968 is nonzero and the word
        // 24 bytes into its target is also nonzero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 968u));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
        }
        bool ne_8;
        ne_8 = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 8 is set before the branch so the final count check has a valid address even
        // when the main block is skipped.
        ctx->SetS32(8, ctx->GetS32(16) + 1412);
        if (ne_8)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // Before each call, register 31 gets the address to resume at; here the arguments are
            // the stack block in register 4 and object+272 in register 5.
            ctx->SetU64(31, 0x00333810u);
            ctx->SetS32(5, ctx->GetS32(16) + 272);
            sub_0011D0B8(ctx, ram);
            ctx->SetU64(31, 0x00333818u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // A nonzero result in register 2 from this call is what enables the sub_0018C4E8
            // adjustment.
            sub_00333520(ctx, ram);
            bool ne_10;
            ne_10 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(29) + 48);
            if (ne_10)
            {
                // This raw bit pattern goes into FPU register 12 unchanged, alongside the output
                // slot sp+64 and object+1116 as arguments.
                ctx->SetS32(1, 1148846080);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->SetS32(5, ctx->GetS32(29) + 64);
                ctx->SetU64(31, 0x00333834u);
                ctx->SetS32(6, ctx->GetS32(16) + 1116);
                sub_0018C4E8(ctx, ram);
                bool ne_11;
                ne_11 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)));
                if (ne_11)
                {
                    // When the pointer at offset 912 is set, the float at sp+64 is scaled by a
                    // constant bit pattern and stored at that pointer plus 204.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 912u));
                    bool ne_12;
                    ne_12 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                    if (ne_12)
                    {
                        ctx->SetS32(1, 1098907648);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 204u, ctx->GetFpuBits(0));
                    }
                    // The float at sp+64 is then added in place to the float at sp+56 of the
                    // block.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(0));
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)));
                }
            }
            else
            {
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)));
            }
            // The 64-byte stack block, sp+0 to sp+63, is copied quadword by quadword to object
            // offsets 208 to 271.
            ctx->SetS32(6, ctx->GetS32(16) + 208);
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(7, 4849664);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 208u, ctx->GetVec(2));
            ctx->SetS32(17, ctx->GetS32(16) + 924);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(6) + 16u, ctx->GetVec(3));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(6) + 32u, ctx->GetVec(2));
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(6) + 48u, ctx->GetVec(3));
            ctx->SetU64(31, 0x003338A8u);
            // The 32-bit sum wraps, so this reads 584 bytes below 4849664, at address 4849080.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294966712u));
            sub_003EED48(ctx, ram);
            // Bit 3 of the word at object+928 decides which loop runs: shifting right by 3 and
            // masking with 1 turns 0x0C into 1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            // Register 6 walks the records from the pointer at object+372, and register 7 counts
            // them down from the word at object+376.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 372u));
            ctx->SetS32(2, (int)((int)ctx->GetU32(2) >> 3));
            ctx->SetU64(2, ctx->GetU64(2) & 1u);
            bool eq_21;
            eq_21 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 376u));
            if (!eq_21)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                bool eq_22;
                eq_22 = ctx->GetU64(7) == ctx->GetU64(0);
                ctx->SetS32(8, ctx->GetS32(16) + 1412);
                if (!eq_22)
                {
                    // The mask -9 clears only bit 3, and -1 in a record's first halfword means the
                    // record has no table entry.
                    ctx->SetS32(10, -9);
                    ctx->SetS32(9, -1);
                    bool ne_21;
                    do
                    {
                        // Bit 3 of each record's halfword at +2 is cleared and then refilled from
                        // bit 3 at +60 of its 64-byte table entry. For index 2, the entry is at
                        // table+128 and the bit is read at table+188.
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(10));
                        ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 16));
                        bool ne_22;
                        ne_22 = ctx->GetU64(3) != ctx->GetU64(9);
                        ctx->SetS32(5, (int)((int)ctx->GetU32(2) >> 16));
                        if (ne_22)
                        {
                            ctx->SetS32(3, (int)((int)ctx->GetU32(3) << 6));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 60u));
                            ctx->SetU64(2, ctx->GetU64(2) & 8u);
                            ctx->SetU64(2, ctx->GetU64(5) | ctx->GetU64(2));
                            ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 16));
                            ctx->SetS32(5, (int)((int)ctx->GetU32(2) >> 16));
                        }
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 2u, (ushort)ctx->GetU32(5));
                        ctx->SetS32(7, ctx->GetS32(7) + -1);
                        ne_21 = ctx->GetU64(7) != ctx->GetU64(0);
                        ctx->SetS32(6, ctx->GetS32(6) + 16);
                    }
                    while (ne_21);
                }
            }
            // The first loop leaves register 7 at zero. So this loop runs only when bit 3 was
            // clear, and then it clears bit 3 in every record.
            bool ne_26;
            ne_26 = ctx->GetU64(7) != ctx->GetU64(0);
            ctx->SetS32(8, ctx->GetS32(16) + 1412);
            if (ne_26)
            {
                ctx->SetS32(3, -9);
                bool ne_27;
                do
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
                    ctx->SetS32(7, ctx->GetS32(7) + -1);
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 2u, (ushort)ctx->GetU32(2));
                    ne_27 = ctx->GetU64(7) != ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(6) + 16);
                }
                while (ne_27);
            }
        }
        // Only a positive count read here at object+1416 leads to sub_00334188 being called with
        // the object.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4u));
        bool gtz_28;
        gtz_28 = ctx->GetS64(2) > 0;
        if (gtz_28)
        {
            ctx->SetU64(31, 0x0033395Cu);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00334188(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        // Control passes to the restored return address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}

/*
 * Runs one guest routine over the register file in ctx and the guest memory in ram, with register
 * 16 holding the object base passed in register 4 throughout. It copies one word of a record,
 * then, when bit 128 of the flag word at offset 496 is set, picks one of several helper paths from
 * bits 16 and 512 of that word. Each path leaves a result in register 17. It then clears flag bits
 * and, when that result is 1, copies 12 bytes from offset 8 to offset 396 and calls sub_00165B38.
 * Registers 16, 17 and 31 are saved in a 64-byte stack frame and restored on both exits.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00166778(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry for this routine's address skips the whole body, including
        // the frame setup below.
        if (RuntimeDispatcher.CheckEntry(0x166778u, ctx, ram))
        {
            return;
        }
        // The frame holds r16 at +48, r17 at +32 and r31 at +16, and its word at +0 serves as an
        // out-slot for sub_00166130.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        /* sq $16,48($29) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // Adding register 0, which the code treats as zero, is a plain register copy here and in
        // the later calls.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        /* sq $17,32($29) */
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        /* sd $31,16($29) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // r7 points at a record inside the object whose word at +4 is rewritten below.
        ctx->SetS32(7, ctx->GetS32(16) + 420);
        /* lw $3,420($16) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 420u));
        /* lw $4,4($7) */
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
        bool notBelow = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(6, ctx->GetS32(5) - ctx->GetS32(3));
        if (!notBelow)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 8);
            bool more;
            do
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                more = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 8);
            } while (more);
        }
        ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(6));
        /* sw $2,4($7) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetU32(2));
        /* lw $3,496($16) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 496u));
        // When bit 128 is clear, every helper path is skipped and r17 keeps the 0 set just below.
        ctx->SetU64(2, ctx->GetU64(3) & 128UL);
        bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        if (!flagClear)
        {
            ctx->SetU64(2, ctx->GetU64(3) & 16UL);
            bool subFlagClear = ctx->GetU64(2) == ctx->GetU64(0);
            // r2 = flags >> 9 is computed before the bit-16 test but is used only on the else
            // branch, where its low bit selects the path.
            ctx->SetS32(2, ctx->GetS32(3) >> 9);
            if (!subFlagClear)
            {
                // Each call first sets r31 to the address control resumes at, matching the r31
                // handling on return.
                ctx->SetU64(31, 1468404UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00166408(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                bool bitClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!bitClear)
                {
                    // Calls sub_0047C480 with base+576, 0 and 24, then sub_00166CD8 with the base.
                    ctx->SetS32(6, 24);
                    ctx->SetU64(31, 1468436UL);
                    ctx->SetS32(4, ctx->GetS32(16) + 576);
                    sub_0047C480(ctx, ram);
                    ctx->SetU64(31, 1468444UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00166CD8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    /* sw $0,0($29) */
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                    ctx->SetS32(5, ctx->GetS32(16) + 396);
                    ctx->SetS32(6, ctx->GetS32(16) + 32);
                    ctx->SetU64(31, 1468468UL);
                    ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00166130(ctx, ram);
                    // r4 becomes the word at +4 of the pointer at offset 552, or 0 when that
                    // pointer is zero. A zero pointer therefore makes the product below 0.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 552u));
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    bool noEntry = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!noEntry)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(3, 300);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 576u, ctx->GetU32(3));
                    {
                        // Signed 32×32 multiply: LO and HI get the sign-extended low and high
                        // halves, and the low half is stored at 596. For example, a frame word of
                        // 3 and r4 of 5 store 15.
                        long __p = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
                        ctx->LO = (ulong)(int)__p;
                        ctx->HI = (ulong)(int)(__p >> 32);
                        ctx->SetS32(2, (int)__p);
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 596u, ctx->GetU32(2));
                }
                else
                {
                    ctx->SetU64(31, 1468520UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00165F40(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                }
            }
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 564u));
        // A nonzero word at 564 is passed to sub_002E9780. The flags are reloaded in both branches
        // because r2 is not preserved across the call.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 496u));
        }
        else
        {
            ctx->SetU64(31, 1468544UL);
            sub_002E9780(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 496u));
        }
        // The low 32 bits of the mask are 0xFFFFFFDF, so this clears bit value 32 of the flags
        // before storing them back.
        ctx->SetS32(3, -65536);
        ctx->SetU64(3, ctx->GetU64(3) | 65503UL);
        ctx->SetS32(4, 1);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        bool mismatch = ctx->GetU64(17) != ctx->GetU64(4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 496u, ctx->GetU32(2));
        if (!mismatch)
        {
            ctx->SetS32(2, unchecked((int)5308416u));
            ctx->SetU64(31, 1468584UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
            sub_00255410(ctx, ram);
            // The left/right pair loads the 8 bytes at base+8..15 into r2 whatever their
            // alignment. Together with the word at base+16, these 12 bytes are copied to
            // base+396..407.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 15u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 8u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 403u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 396u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 404u, ctx->GetU32(3));
            ctx->SetS32(2, -65536);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 496u));
            // The mask 0xFFFFFFEA clears bit values 1, 4 and 16. Bit 512 is tested on the value
            // read before clearing.
            ctx->SetU64(2, ctx->GetU64(2) | 65514UL);
            ctx->SetU64(4, ctx->GetU64(3) & ctx->GetU64(2));
            ctx->SetU64(3, ctx->GetU64(3) & 512UL);
            bool bitSet = ctx->GetU64(3) != ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 496u, ctx->GetU32(4));
            if (!bitSet)
            {
                // Only when bit 512 was clear does the mask 0xFFFFFFF7 also clear bit value 8.
                ctx->SetS32(2, -65536);
                ctx->SetU64(2, ctx->GetU64(2) | 65527UL);
                ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 496u, ctx->GetU32(2));
            }
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1468664UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00165B38(ctx, ram);
            // Each branch restores r16 from its slot itself, and the shared tail restores r17, r31
            // and the stack pointer.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }
        else
        {
            // When r17 is not 1, sub_002E90C0 runs with a fixed constant in r4 instead of the copy
            // path.
            ctx->SetS32(4, 1848049664);
            ctx->SetU64(31, 1468684UL);
            ctx->SetU64(4, ctx->GetU64(4) | 30903UL);
            sub_002E90C0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // Hands the restored return address in r31 to the dispatcher after the frame is released.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}

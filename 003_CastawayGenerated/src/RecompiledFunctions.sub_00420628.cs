/*
 * Recompiled routine that takes a structure address from register 4 and repacks settings stored in
 * it. It merges a shifted field into the word at offset 112 and builds two 64-bit words at offsets
 * 432 and 448 from twelve 32-bit fields between offsets 1588 and 1632. It then rebuilds the
 * halfword at 144 and clears the top three bits of the doubleword at 112. If the pointer at offset
 * 568 is non-zero and the byte at its offset 95 is nonzero, it also sets bit 61 at offset 272 and
 * bit 1 at offset 512. It then sets bits 0 and 2 at offset 512 and returns through the dispatcher.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    // sub_00420628 (@ 0x00420628)
    public static void sub_00420628(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the method returns at once without
        // touching memory or calling OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x420628u, ctx, ram)) return;
        // Register 14 becomes the base address for every memory access below, taken from register
        // 4 plus register 0.
        ctx->SetU64(14, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, -66125824);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 112u));
        ctx->SetU64(3, ctx->GetU64(3) | 49152u);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 1640u));
        ctx->SetS32(13, -1);
        // All-ones shifted right logically by 3 gives a mask with only the top three bits clear,
        // later applied to the doubleword at 112.
        ctx->SetU64(13, ctx->GetU64(13) >> 3);
        // Keeps only the bits of the word at 112 that are set in the mask in register 3; register
        // 3 is then reused for the first packed word.
        ctx->SetU64(7, ctx->GetU64(7) & ctx->GetU64(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 1612u));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 5);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 1624u));
        ctx->SetU64(7, ctx->GetU64(7) | ctx->GetU64(2));
        ctx->SetZ32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 1588u));
        ctx->SetZ32(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 1592u));
        ctx->SetU64(4, ctx->GetU64(4) << 14);
        ctx->SetZ32(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 1600u));
        ctx->SetU64(5, ctx->GetU64(5) << 14);
        ctx->SetZ32(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 1604u));
        // Register 3 collects the word for offset 432: field 1588 at bit 0, 1612 at bit 14, 1592
        // at bit 20, 1616 at bit 34, 1596 at bit 40 and 1620 at bit 54, OR'd without masking.
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
        ctx->SetU64(8, ctx->GetU64(8) << 20);
        // Register 2 gets the same layout for offset 448 from fields 1600, 1624, 1604, 1628, 1608
        // and 1632.
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
        ctx->SetU64(6, ctx->GetU64(6) << 20);
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(8));
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 1616u));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6));
        ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 1628u));
        // This 32-bit write must come before the 64-bit read of the same offset below, so that
        // read includes the merged word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(14) + 112u, ctx->GetU32(7));
        ctx->SetU64(10, ctx->GetU64(10) << 34);
        ctx->SetZ32(4, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(14) + 144u));
        ctx->SetU64(11, ctx->GetU64(11) << 34);
        ctx->SetZ32(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 1596u));
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(10));
        ctx->SetZ32(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 1608u));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(11));
        ctx->SetZ32(5, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(14) + 1636u));
        ctx->SetU64(12, ctx->GetU64(12) << 40);
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 1620u));
        ctx->SetU64(8, ctx->GetU64(8) << 40);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 1632u));
        // Keeps only bits 1 and 9 to 15 of the halfword from 144, then ORs in the halfword from
        // 1636 shifted left by 2 and the constant 352.
        ctx->SetU64(4, ctx->GetU64(4) & 65026u);
        ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(14) + 112u));
        ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(12));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(8));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(5));
        ctx->SetU64(9, ctx->GetU64(9) << 54);
        ctx->SetU64(6, ctx->GetU64(6) << 54);
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(9));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6));
        ctx->SetU64(7, ctx->GetU64(7) & ctx->GetU64(13));
        ctx->SetU64(4, ctx->GetU64(4) | 352u);
        ctx->SetS32(15, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 568u));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(14) + 432u, ctx->GetU64(3));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(14) + 448u, ctx->GetU64(2));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(14) + 144u, (ushort)ctx->GetU32(4));
        // A zero pointer at offset 568 skips the nested block; otherwise the byte at that pointer
        // plus 95 decides whether it runs.
        bool branch_59 = ctx->GetU64(15) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(14) + 112u, ctx->GetU64(7));
        if (!branch_59)
        {
            ctx->SetZ32(2, (byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(15) + 95u));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(14) + 272u));
                ctx->SetU64(4, ctx->GetU64(0) | 32768u);
                // 32768 shifted left by 46 is bit 61, which is set in the doubleword at 272.
                ctx->SetU64(4, ctx->GetU64(4) << 46);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 512u));
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
                ctx->SetU64(3, ctx->GetU64(3) | 2u);
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(14) + 272u, ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(14) + 512u, ctx->GetU32(3));
            }
        }
        // Re-read after the branch, so bit 1 set inside it is kept when bits 0 and 2 are added.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 512u));
        ctx->SetU64(2, ctx->GetU64(2) | 5u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(14) + 512u, ctx->GetU32(2));
        // Hands control back through the dispatcher with register 31 as the return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}

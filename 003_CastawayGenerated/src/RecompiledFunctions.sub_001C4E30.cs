/*
 * Runs one routine against an emulated CPU context and a flat RAM image. After the dispatcher
 * entry check it saves registers 16–23, 30 and 31, then tries sub_00251FF8 up to three times,
 * using words at offsets 24, 36 and 32 of the incoming register 4 object. The first nonzero
 * register 2 result is returned. Only when all three return zero does it walk a two-level loop of
 * cells, rebuilding each cell's flag byte from three buffer records, and then pass those buffers
 * on and clear their slots. If the sizes read for the loops differ from those cached at offsets 16
 * and 20, it replaces the objects at offsets 28, 40 and 44, including an array of zeroed 16-byte
 * entries, and the routine returns 0.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4 and 5 and the result leaves in register 2. Apart from the
    /// early dispatcher exit, that result is either the first nonzero sub_00251FF8 result or 0.
    /// Every stack slot below is an offset from the lowered register 29.
    /// </summary>
    public static unsafe void sub_001C4E30(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the routine returns before the stack pointer is
        // lowered or any register is saved, so there is nothing to undo.
        if (RuntimeDispatcher.CheckEntry(0x001C4E30u, ctx, ram)) return;
        // Reserves 240 bytes. Register 29 stays at this value until the matching +240 in the
        // epilogue. The save slots (80–224) and the scratch slots (0, 16, 32, 48–68) all sit
        // inside this frame.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked(-240));
        // High half of the address used for the halfword reads at +0x244E, +0x2450 and +0x244C. It
        // is set again before each later try because register 2 receives each call's result.
        ctx->SetS32(2, unchecked((int)0x00490000u));
        // The 128-bit saves are interleaved with argument setup. Each register comes back from the
        // same slot in the epilogue, except register 16, which each exit branch restores itself.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
        ctx->SetS32(6, unchecked((int)0x41720000u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
        // Keeps the incoming register 5 in register 16, so the second and third tries can pass it
        // again as their register 5.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
        // Register 21 holds the incoming register 4 for the whole routine. Its words at 16 through
        // 44 are read, and some are replaced, below.
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
        // Register 6 gets the same constant on every try: the high half set above ORed with 29305.
        // It is rebuilt each time rather than kept in a saved register.
        ctx->SetU64(6, ctx->GetU64(6) | 29305ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
        // Register 0 reads as zero, so adding it to itself writes 0. Likewise, adding register 0
        // to another register is a plain copy throughout.
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(30));
        // Only the low 64 bits of the return-address register are saved. They are reloaded from
        // offset 80 just before OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        // First try: register 7 is the sign-extended halfword at 0x00490000+0x244E, and register 4
        // is the word at offset 24 of the register 21 object.
        ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x244Eu));
        // Register 31 is set before every call to the address the callee returns to, so each
        // callee's own return and OnReturn see that value.
        ctx->SetU64(31, 0x001C4E80ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 24u));
        sub_00251FF8(ctx, ram);
        // A nonzero register 2 ends the routine with that value as its result. Only register 16 is
        // restored here; the shared epilogue restores the rest.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        }
        else
        {
            ctx->SetS32(2, unchecked((int)0x00490000u));
            ctx->SetS32(6, unchecked((int)0x41720000u));
            // Second try follows the same pattern with the word at offset 36 and the halfword at
            // +0x2450, and passes the incoming register 5 again from register 16.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 36u));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x2450u));
            ctx->SetU64(6, ctx->GetU64(6) | 29305ul);
            ctx->SetU64(31, 0x001C4EA8ul);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00251FF8(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            }
            else
            {
                ctx->SetS32(2, unchecked((int)0x00490000u));
                ctx->SetS32(6, unchecked((int)0x41720000u));
                // Third and last try uses the word at offset 32 and the halfword at +0x244C.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 32u));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x244Cu));
                ctx->SetU64(6, ctx->GetU64(6) | 29305ul);
                ctx->SetU64(31, 0x001C4ED0ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00251FF8(ctx, ram);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
                }
                else
                {
                    // All three tries returned zero. Register 4 is reloaded from offset 24, and
                    // its words at 4 and 8 become the loop bounds in registers 23 (inner) and 30
                    // (outer).
                    ctx->SetS32(2, unchecked((int)0x00510000u));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 24u));
                    // The pointer at 0x00510000+0x4EA8, through its field at 28, gives the grid
                    // base. A zero base skips the cell pass but not the size check further down.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4EA8u));
                    ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    // The base is parked at sp+60 because register 3 is reused. It is read back
                    // for register 22 on each outer step and for register 17 after the loops.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(3));
                    var noGrid = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                    if (!noGrid)
                    {
                        // 0x20000 ORed with 0x8000 is 0x28000, so register 5 = base + 0x28000. In
                        // that block, the words at 12608, 12612 and 12616 are the first, second
                        // and third buffer pointers, and bytes 12620–12623 receive a copy below.
                        ctx->SetS32(2, unchecked((int)0x00020000u));
                        ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
                        ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12608u));
                        // The cell pass needs all three pointers to be nonzero. The checks
                        // short-circuit, so when the first is zero the second and third are never
                        // read.
                        var hasBuffers = ctx->GetU64(6) != ctx->GetU64(0);
                        if (hasBuffers)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12612u));
                            hasBuffers = ctx->GetU64(4) != ctx->GetU64(0);
                        }
                        if (hasBuffers)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12616u));
                            hasBuffers = ctx->GetU64(2) != ctx->GetU64(0);
                        }
                        if (hasBuffers)
                        {
                            // The border flag at sp+64 starts at 0. It becomes 1 only if
                            // (byte0+byte2)&255 and (byte1+byte3)&255 of the second buffer are
                            // both nonzero. Example: bytes 3,1,2,0 give 5 and then 1, so the flag
                            // is 1. Bytes 3,1,253,0 give 256&255 = 0, so the flag stays 0.
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 2u));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetU64(2, ctx->GetU64(2) & 255ul);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 3u));
                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1u));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                ctx->SetU64(2, ctx->GetU64(2) & 255ul);
                                // An unsigned 0 < x test, so register 2 becomes 1 exactly when the
                                // wrapped sum is nonzero.
                                ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1ul : 0ul);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(2));
                            }
                            // Bytes 0–3 of the first buffer are copied one-to-one to offsets
                            // 12620–12623 (0→12620, 2→12622, 1→12621, 3→12623). The interleaved
                            // order does not change the result.
                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                            // Register 20 is the outer index and register 19 the inner one. Each
                            // starts at 0 and is kept in the range 0–255 by the &255 masks at the
                            // loop ends.
                            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 12620u, (byte)ctx->GetU32(3));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 2u));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 12622u, (byte)ctx->GetU32(2));
                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 1u));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 12621u, (byte)ctx->GetU32(3));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 3u));
                            // Signed test, so a zero or negative outer bound in register 30 skips
                            // both loops. The buffer pointers are still handed off and cleared
                            // afterwards.
                            var noColumns = ctx->GetS64(30) <= 0L;
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 12623u, (byte)ctx->GetU32(2));
                            if (!noColumns)
                            {
                                // Register 2 carries index+1 into the step. It is parked at sp+68
                                // because the calls in the inner loop overwrite register 2.
                                ctx->SetS32(2, ctx->GetS32(20) + 1);
                                bool moreColumns;
                                do
                                {
                                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                                    // Signed test on register 23. A non-positive inner bound
                                    // leaves this outer step with no cells touched.
                                    var noRows = ctx->GetS64(23) <= 0L;
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(2));
                                    if (!noRows)
                                    {
                                        // Register 22 = grid base + 0x28000, rebuilt from sp+60 on
                                        // each outer step. It addresses the same block that
                                        // register 5 did.
                                        ctx->SetS32(2, unchecked((int)0x00020000u));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                                        ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
                                        ctx->SetS32(22, ctx->GetS32(3) + ctx->GetS32(2));
                                        // The scratch area at sp (below the offset-16 slot) is
                                        // passed as register 4 to every helper in the inner loop.
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        bool moreRows;
                                        do
                                        {
                                            // sub_00248B20 receives the scratch area, register 20
                                            // as register 5, register 19 as register 6, and a zero
                                            // register 7. The two helpers that follow receive only
                                            // the scratch area.
                                            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x001C4FB8ul);
                                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                            sub_00248B20(ctx, ram);
                                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x001C4FC4ul);
                                            // Cell address: the result of sub_00248DB8 indexes the
                                            // 4-byte pointer table at offset 12 of the object at
                                            // [r21+32], and the result of sub_00248DC0 is added as
                                            // a byte offset. Example: results 3 and 5 read the
                                            // word at table+12 and address that word + 5.
                                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 32u));
                                            sub_00248DB8(ctx, ram);
                                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x001C4FD0ul);
                                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                            sub_00248DC0(ctx, ram);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                                            ctx->SetS32(16, (int)((uint)ctx->GetS32(16) << 2));
                                            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                                            var noBorder = ctx->GetU64(2) == ctx->GetU64(0);
                                            // Register 18 holds the cell's flag byte while it is
                                            // rebuilt. The three buffer tests below each own one
                                            // bit group: bits 0x30, bit 0 and bit 7.
                                            ctx->SetZ32(18, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                                            // With the border flag at 0, clearEdge stays true and
                                            // bits 0x30 are simply cleared.
                                            var clearEdge = true;
                                            if (!noBorder)
                                            {
                                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12612u));
                                                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
                                                ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(3) ? 1ul : 0ul);
                                                var beforeStart = ctx->GetU64(2) != ctx->GetU64(0);
                                                // With the border flag set, bits 0x30 are set first.
                                                // They are cleared again only if the second buffer
                                                // reports this cell inside its range with its bit
                                                // set.
                                                ctx->SetU64(18, ctx->GetU64(18) | 48ul);
                                                // The cell is inside only when byte0 <= r19 <
                                                // (byte0+byte2)&255 and byte1 <= r20 <
                                                // (byte1+byte3)&255, all compared unsigned. Any
                                                // failing bound leaves register 4 at 0. Example:
                                                // byte0=2 and byte2=4 accept r19 values 2 through 5.
                                                if (beforeStart)
                                                {
                                                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                                }
                                                else
                                                {
                                                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 2u));
                                                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                                                    ctx->SetU64(2, ctx->GetU64(2) & 255ul);
                                                    ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(2) ? 1ul : 0ul);
                                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                                    {
                                                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                                    }
                                                    else
                                                    {
                                                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1u));
                                                        ctx->SetU64(2, ctx->GetU64(20) < ctx->GetU64(3) ? 1ul : 0ul);
                                                        if (ctx->GetU64(2) != ctx->GetU64(0))
                                                        {
                                                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                                        }
                                                        else
                                                        {
                                                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 3u));
                                                            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                                                            ctx->SetU64(2, ctx->GetU64(2) & 255ul);
                                                            ctx->SetU64(2, ctx->GetU64(20) < ctx->GetU64(2) ? 1ul : 0ul);
                                                            var pastEnd = ctx->GetU64(2) == ctx->GetU64(0);
                                                            // Register 4 takes the buffer pointer here so that,
                                                            // when the last bound passes, it is already the
                                                            // first argument to sub_001D9D78.
                                                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                                            if (pastEnd)
                                                            {
                                                                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                                            }
                                                            else
                                                            {
                                                                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                                                ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                                                                // sub_001D9D78 gets the buffer, r19, r20 and two out
                                                                // slots: a word at sp+48, which is added to the
                                                                // buffer's word at offset 4 to address a byte, and a
                                                                // mask byte at sp+16.
                                                                ctx->SetS32(7, ctx->GetS32(29) + 48);
                                                                ctx->SetU64(31, 0x001C5058ul);
                                                                ctx->SetS32(8, ctx->GetS32(29) + 16);
                                                                sub_001D9D78(ctx, ram);
                                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                                                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 16u));
                                                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                                                                // Register 4 ends as 1 only when every mask bit is
                                                                // set in the addressed byte, because (b & m) ^ m is
                                                                // zero exactly then. Example: m=0x04 with b=0x0C
                                                                // gives 0, so the result is 1. With b=0x08 it gives
                                                                // 0x04, so the result is 0.
                                                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                                                                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                                                                ctx->SetU64(4, ctx->GetU64(4) ^ ctx->GetU64(2));
                                                                ctx->SetU64(4, ctx->GetU64(4) < 1ul ? 1ul : 0ul);
                                                            }
                                                        }
                                                    }
                                                }
                                                clearEdge = ctx->GetU64(4) != ctx->GetU64(0);
                                            }
                                            if (clearEdge)
                                            {
                                                // 207 is 0xCF, which clears bits 4 and 5 and leaves
                                                // every other bit of the flag byte as read.
                                                ctx->SetU64(18, ctx->GetU64(18) & 207ul);
                                            }
                                            // Runs the same range and mask test against the first
                                            // buffer, using out slot sp+52. Bit 0 is cleared first
                                            // and set again only when register 4 ends as 1.
                                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12608u));
                                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
                                            ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(3) ? 1ul : 0ul);
                                            var beforeFirst = ctx->GetU64(2) != ctx->GetU64(0);
                                            ctx->SetU64(18, ctx->GetU64(18) & 254ul);
                                            if (beforeFirst)
                                            {
                                                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                            }
                                            else
                                            {
                                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 2u));
                                                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                                                ctx->SetU64(2, ctx->GetU64(2) & 255ul);
                                                ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(2) ? 1ul : 0ul);
                                                var pastFirst = ctx->GetU64(2) == ctx->GetU64(0);
                                                // Register 4 defaults to 0 here. Only a pass through
                                                // every bound and the mask test replaces it.
                                                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                                if (!pastFirst)
                                                {
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1u));
                                                    ctx->SetU64(2, ctx->GetU64(20) < ctx->GetU64(3) ? 1ul : 0ul);
                                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                                    {
                                                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 3u));
                                                        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                                                        ctx->SetU64(2, ctx->GetU64(2) & 255ul);
                                                        ctx->SetU64(2, ctx->GetU64(20) < ctx->GetU64(2) ? 1ul : 0ul);
                                                        var pastFirstColumn = ctx->GetU64(2) == ctx->GetU64(0);
                                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                                        if (pastFirstColumn)
                                                        {
                                                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                                        }
                                                        else
                                                        {
                                                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                                            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                                                            ctx->SetS32(7, ctx->GetS32(29) + 52);
                                                            ctx->SetU64(31, 0x001C50F4ul);
                                                            ctx->SetS32(8, ctx->GetS32(29) + 16);
                                                            sub_001D9D78(ctx, ram);
                                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                                                            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 16u));
                                                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                                                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                                                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                                                            ctx->SetU64(4, ctx->GetU64(4) ^ ctx->GetU64(2));
                                                            ctx->SetU64(4, ctx->GetU64(4) < 1ul ? 1ul : 0ul);
                                                        }
                                                    }
                                                }
                                            }
                                            if (ctx->GetU64(4) != ctx->GetU64(0))
                                            {
                                                ctx->SetU64(18, ctx->GetU64(18) | 1ul);
                                            }
                                            // Third buffer, using out slot sp+56, drives bit 7:
                                            // 127 clears it and 128 sets it when register 4 ends
                                            // as 1.
                                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12616u));
                                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
                                            ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(3) ? 1ul : 0ul);
                                            var beforeSecond = ctx->GetU64(2) != ctx->GetU64(0);
                                            ctx->SetU64(18, ctx->GetU64(18) & 127ul);
                                            if (beforeSecond)
                                            {
                                                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                            }
                                            else
                                            {
                                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 2u));
                                                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                                                ctx->SetU64(2, ctx->GetU64(2) & 255ul);
                                                ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(2) ? 1ul : 0ul);
                                                var pastSecond = ctx->GetU64(2) == ctx->GetU64(0);
                                                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                                if (!pastSecond)
                                                {
                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1u));
                                                    ctx->SetU64(2, ctx->GetU64(20) < ctx->GetU64(3) ? 1ul : 0ul);
                                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                                    {
                                                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 3u));
                                                        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                                                        ctx->SetU64(2, ctx->GetU64(2) & 255ul);
                                                        ctx->SetU64(2, ctx->GetU64(20) < ctx->GetU64(2) ? 1ul : 0ul);
                                                        var pastSecondColumn = ctx->GetU64(2) == ctx->GetU64(0);
                                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                                        if (pastSecondColumn)
                                                        {
                                                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                                        }
                                                        else
                                                        {
                                                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                                            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                                                            ctx->SetS32(7, ctx->GetS32(29) + 56);
                                                            ctx->SetU64(31, 0x001C518Cul);
                                                            ctx->SetS32(8, ctx->GetS32(29) + 16);
                                                            sub_001D9D78(ctx, ram);
                                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                                                            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 16u));
                                                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                                                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                                                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                                                            ctx->SetU64(4, ctx->GetU64(4) ^ ctx->GetU64(2));
                                                            ctx->SetU64(4, ctx->GetU64(4) < 1ul ? 1ul : 0ul);
                                                        }
                                                    }
                                                }
                                            }
                                            if (ctx->GetU64(4) != ctx->GetU64(0))
                                            {
                                                ctx->SetU64(18, ctx->GetU64(18) | 128ul);
                                            }
                                            // The address is recomputed through the same two
                                            // helpers on the same scratch area, because the buffer
                                            // tests overwrote registers 3 and 16.
                                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x001C51C8ul);
                                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 32u));
                                            sub_00248DB8(ctx, ram);
                                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x001C51D4ul);
                                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                            sub_00248DC0(ctx, ram);
                                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                                            ctx->SetS32(16, (int)((uint)ctx->GetS32(16) << 2));
                                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                            ctx->SetS32(5, 2);
                                            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(6));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                            ctx->SetU64(31, 0x001C51F8ul);
                                            // The rebuilt flag byte is stored before sub_00248BE0
                                            // is called with the scratch area and 2.
                                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(18));
                                            sub_00248BE0(ctx, ram);
                                            // The inner index advances modulo 256. The loop
                                            // continues while it is below register 23 by a signed
                                            // compare.
                                            ctx->SetS32(2, ctx->GetS32(19) + 1);
                                            ctx->SetU64(19, ctx->GetU64(2) & 255ul);
                                            ctx->SetU64(3, ctx->GetS64(19) < ctx->GetS64(23) ? 1ul : 0ul);
                                            moreRows = ctx->GetU64(3) != ctx->GetU64(0);
                                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        } while (moreRows);
                                    }
                                    // The outer index is restored from sp+68 (index+1, saved at
                                    // the top of the step), masked to 0–255, and compared signed
                                    // against register 30.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                                    ctx->SetU64(20, ctx->GetU64(3) & 255ul);
                                    ctx->SetU64(2, ctx->GetS64(20) < ctx->GetS64(30) ? 1ul : 0ul);
                                    moreColumns = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetS32(2, ctx->GetS32(20) + 1);
                                } while (moreColumns);
                            }
                            // After the pass, each buffer pointer in turn goes to sub_00192088 and
                            // then to sub_003C0480 when it is nonzero, and its slot is zeroed. The
                            // next slot is read before the current one is cleared.
                            ctx->SetS32(2, unchecked((int)0x00020000u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                            ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
                            ctx->SetS32(17, ctx->GetS32(3) + ctx->GetS32(2));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12608u));
                            // A zero first pointer skips its two calls. The second pointer is
                            // loaded on both paths so the shared block below can test it.
                            if (ctx->GetU64(16) == ctx->GetU64(0))
                            {
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12612u));
                            }
                            else
                            {
                                ctx->SetU64(31, 0x001C5244ul);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00192088(ctx, ram);
                                ctx->SetU64(31, 0x001C524Cul);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_003C0480(ctx, ram);
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12612u));
                            }
                            {
                                var b = ctx->GetU64(16) == ctx->GetU64(0);
                                // With the slots zeroed, the all-three-nonzero check fails on a
                                // later run until every slot is filled again.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12608u, ctx->GetU32(0));
                                if (!b)
                                {
                                    ctx->SetU64(31, 0x001C5260ul);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_00192088(ctx, ram);
                                    ctx->SetU64(31, 0x001C5268ul);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_003C0480(ctx, ram);
                                }
                            }
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12616u));
                            {
                                var b = ctx->GetU64(16) == ctx->GetU64(0);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12612u, ctx->GetU32(0));
                                if (!b)
                                {
                                    ctx->SetU64(31, 0x001C527Cul);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_00192088(ctx, ram);
                                    ctx->SetU64(31, 0x001C5284ul);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_003C0480(ctx, ram);
                                }
                            }
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12616u, ctx->GetU32(0));
                        }
                    }
                    // The size check runs whether or not the cell pass did. When r30 equals the
                    // word at offset 16 and r23 equals the word at offset 20, the objects at
                    // offsets 28, 40 and 44 are kept unchanged.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 16u));
                    var sameSize = ctx->GetU64(30) == ctx->GetU64(2);
                    if (sameSize)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 20u));
                        sameSize = ctx->GetU64(23) == ctx->GetU64(2);
                    }
                    if (!sameSize)
                    {
                        // The old object at offset 28 is passed with 3 to sub_002521E0 only when
                        // it is nonzero. Its slot is then overwritten with the result of
                        // sub_003C03B0(24).
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 28u));
                        if (ctx->GetU64(4) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 0x001C52B4ul);
                            ctx->SetS32(5, 3);
                            sub_002521E0(ctx, ram);
                        }
                        ctx->SetU64(31, 0x001C52BCul);
                        ctx->SetS32(4, 24);
                        sub_003C03B0(ctx, ram);
                        // Register 5 = 0x004B0000+0x6BE8. The stack area at sp+32 is filled by
                        // sub_00261070, passed to sub_00252140 with the new object, 2, r30 and
                        // r23, and finally given to sub_00261160 with 2.
                        ctx->SetS32(5, unchecked((int)0x004B0000u));
                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001C52D0ul);
                        ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0x6BE8u));
                        sub_00261070(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, 2);
                        ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001C52E8ul);
                        ctx->SetS32(8, ctx->GetS32(29) + 32);
                        sub_00252140(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                        ctx->SetU64(31, 0x001C52F4ul);
                        ctx->SetS32(5, 2);
                        sub_00261160(ctx, ram);
                        // The old offset-40 object is read before offset 28 gets the new one, and
                        // is passed with 3 to sub_0034BFE0 only if it is nonzero.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 40u));
                        {
                            var b = ctx->GetU64(4) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 28u, ctx->GetU32(16));
                            if (!b)
                            {
                                ctx->SetU64(31, 0x001C5308ul);
                                ctx->SetS32(5, 3);
                                sub_0034BFE0(ctx, ram);
                            }
                        }
                        // Register 18 = 0x00490000 is the base of the word at +8932. That word is
                        // set to 0 during teardown and to the new 12-byte object at the end.
                        ctx->SetS32(4, 12);
                        ctx->SetU64(31, 0x001C5314ul);
                        ctx->SetS32(18, unchecked((int)0x00490000u));
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001C5324ul);
                        ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
                        // sub_0034BF60 gets the new 12-byte result together with r30 and r23. It
                        // is stored at offset 40 only after the old offset-44 object has been
                        // read.
                        sub_0034BF60(ctx, ram);
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 44u));
                        {
                            // The offset-44 object holds the two sizes at [0] and [4], and at [8]
                            // a pointer to entries that follow a 16-byte header whose first word
                            // is the entry count. It is torn down only when present.
                            var b = ctx->GetU64(17) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 40u, ctx->GetU32(2));
                            if (!b)
                            {
                                ctx->SetU64(31, 0x001C5338ul);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_001A0380(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                                // A null entries pointer just writes 0 back. Otherwise the header
                                // count shifted left by 4 gives the end address. Example: a count
                                // of 6 at p-16 gives an end of p+96.
                                if (ctx->GetU64(3) == ctx->GetU64(0))
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked(0xfffffff0u)));
                                    ctx->SetS32(2, (int)(uint)ctx->GetS32(2) << 4);
                                    ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(2));
                                    // A count of zero leaves the end equal to the start, so only
                                    // the header block is passed on.
                                    if (ctx->GetU64(3) == ctx->GetU64(16))
                                    {
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                                    }
                                    else
                                    {
                                        // Walks the 16-byte entries from last to first, passing
                                        // each nonzero first word to sub_003C0540. Example: with
                                        // count 6 it visits p+80 down to p, which is six steps.
                                        ctx->SetS32(16, ctx->GetS32(16) + -16);
                                        bool moreEntries;
                                        do
                                        {
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul);
                                            if (ctx->GetU64(2) == ctx->GetU64(0))
                                            {
                                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                            }
                                            else
                                            {
                                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                                                while (true)
                                                {
                                                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul);
                                                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                                                }
                                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                            }
                                            if (ctx->GetU64(4) == ctx->GetU64(0))
                                            {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                                            }
                                            else
                                            {
                                                ctx->SetU64(31, 0x001C53A4ul);
                                                sub_003C0540(ctx, ram);
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                                            }
                                            // The walk stops once the entry just handled is the
                                            // one at the pointer stored at [r17+8].
                                            moreEntries = ctx->GetU64(2) != ctx->GetU64(16);
                                            ctx->SetS32(16, ctx->GetS32(16) + -16);
                                        } while (moreEntries);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                                    }
                                    ctx->SetU64(31, 0x001C53BCul);
                                    // The header block, 16 bytes before the entries, is passed to
                                    // sub_003C0540 last, and then the entries pointer is zeroed.
                                    ctx->SetS32(4, ctx->GetS32(4) + -16);
                                    sub_003C0540(ctx, ram);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));
                                }
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x001C53CCul);
                                // The word at 0x00490000+8932 is cleared before the old object
                                // itself goes to sub_003C0480. It is pointed at the replacement at
                                // the end.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8932u, ctx->GetU32(0));
                                sub_003C0480(ctx, ram);
                            }
                        }
                        ctx->SetU64(31, 0x001C53D4ul);
                        ctx->SetS32(4, 12);
                        sub_003C03B0(ctx, ram);
                        {
                            // Entry count = r30 * r23 as a signed 32-bit multiply. LO and HI get
                            // the sign-extended low and high halves of the 64-bit product, and
                            // register 16 gets the low half. Example: 3 and 2 give 6, with LO 6
                            // and HI 0.
                            var __r = unchecked((long)ctx->GetS32(30) * (long)ctx->GetS32(23));
                            ctx->LO = unchecked((ulong)(int)__r);
                            ctx->HI = unchecked((ulong)(int)(__r >> 32));
                            ctx->SetS32(16, (int)__r);
                        }
                        // The new 12-byte object stores [0]=r30 and [4]=r23 here, and [8]=entries
                        // below, matching the layout torn down above.
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(30));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(23));
                        // Requests count*16+16: one 16-byte header plus one 16-byte entry per
                        // cell. Six entries ask for 112.
                        ctx->SetS32(4, (int)((uint)ctx->GetS32(16) << 4));
                        ctx->SetU64(31, 0x001C53F0ul);
                        ctx->SetS32(4, ctx->GetS32(4) + 16);
                        sub_003C0418(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(2) + 16);
                        // The count goes in the header's first word, and the entries begin 16
                        // bytes in. This is the [p-16] count the teardown reads.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                        ctx->SetS32(3, ctx->GetS32(16) + -1);
                        {
                            // With count 0 the loop is skipped. Otherwise register 3 runs from
                            // count-1 down to -1, so exactly count entries get words 0, 4 and 8
                            // zeroed; word 12 is not written.
                            var b = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                            if (!b)
                            {
                                ctx->SetS32(5, -1);
                                bool moreCells;
                                do
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
                                    moreCells = ctx->GetU64(3) != ctx->GetU64(5);
                                    ctx->SetS32(2, ctx->GetS32(2) + 16);
                                } while (moreCells);
                            }
                        }
                        // Publishes the entries pointer, then the object to the global and to
                        // offset 44. It also caches r23 at offset 20 and r30 at offset 16, so a
                        // later call with the same sizes skips this rebuild.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8932u, ctx->GetU32(17));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 20u, ctx->GetU32(23));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 44u, ctx->GetU32(17));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 16u, ctx->GetU32(30));
                    }
                    ctx->SetU64(31, 0x001C543Cul);
                    // Every path past the three tries ends here: sub_00346980 is called and
                    // register 2 is set to 0 as the result.
                    sub_00346980(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
                }
            }
        }
        // Shared epilogue: reloads registers 17–23 and 30 and the return address from their
        // prologue slots, raises the stack by 240, and passes the return address to OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        RuntimeDispatcher.OnReturn(ctx,ctx->GetU32(31));
    }
}

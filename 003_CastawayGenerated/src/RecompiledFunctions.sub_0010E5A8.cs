/*
 * Walks four slot objects held in a pointer array at offset 1736 of the structure passed in
 * register 4, and for each one either initialises it from, or checks it against, a record in a
 * table of 208-byte records reached through offset 148 of that structure. The structure stays in
 * register 17 and the slot index in register 20 across the loop, and register 22 holds the
 * constant 1. A slot whose field 688 is set and field 692 clear gets a record looked up and 64
 * bytes filled by sub_003F4668, which are copied into the slot before field 692 is set and field
 * 684 is stamped. Any other slot with field 688 set is compared with its current record: on a
 * mismatch it goes to sub_001248B8, otherwise, when a gate word is set, to sub_001248D0 and an
 * indirect call. Every path advances the index, so the loop runs for indexes 0 to 3 before the
 * saved registers are restored.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // 0x0010E5A8
        public static unsafe void sub_0010E5A8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports that it handled this entry address, the body is skipped
            // before any register or stack change.
            if (RuntimeDispatcher.CheckEntry(0x0010E5A8, ctx, ram)) return;
            // Opens a 240-byte frame on register 29; the saves below use offsets 64 to 227, and
            // offsets 0 to 63 are the buffer that sub_003F4668 fills through register 6.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -240));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(17));
            // Register 23 holds a fixed base; that base plus 19760 is the address whose word at
            // offset 1020 gates both branches below, kept in register 30 and recomputed into
            // register 19.
            ctx->SetS32(23, (int)(5308416u));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(20));
            // Register 17 keeps the incoming structure pointer for the whole loop, and register 20
            // starts the slot index at zero.
            ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(21));
            ctx->SetU64(20, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(22));
            // 208 is the record size used to index the table below.
            ctx->SetS32(21, (int)(208u));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(30));
            ctx->SetS32(22, (int)(1u));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(16));
            ctx->SetS32(30, (int)(ctx->GetS32(23) + 19760));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
            // FPU register 20 is saved because the initialise path keeps a value in it across an
            // indirect call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetFpuBits(20));
            // Byte offset of the current slot pointer is the index times 4, so indexes 0 to 3 read
            // offsets 1736, 1740, 1744 and 1748 of the structure.
            ctx->SetS32(2, (int)(ctx->GetU32(20) << 2));
            while (true)
            {
                ctx->SetS32(2, (int)(ctx->GetS32(17) + ctx->GetS32(2)));
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1736u)));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 688u)));
                {
                    // Register 3 becomes 1 only when slot field 688 is nonzero and field 692 is
                    // zero; field 692 = 1 or field 688 = 0 leaves it 0.
                    var cond = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!cond)
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 692u)));
                        ctx->SetU64(3, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
                        if (ctx->GetU64(2) != 0) {
                            ctx->SetU64(3, (ulong)(ctx->GetU64(0)));
                        }
                    }
                }
                do
                {
                    if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                    {
                        // A nonzero word at offset 1040 of the table skips initialisation; the
                        // index is advanced before the break so the loop still moves on.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u)));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1040u)));
                        {
                            var cond = ctx->GetU64(3) != ctx->GetU64(0);
                            ctx->SetS32(2, (int)(ctx->GetS32(20) + 1));
                            if (cond) break;
                        }
                        ctx->SetS32(5, (int)(2u));
                        // Register 31 gets the return address before each direct or indirect call,
                        // following the jump-and-link convention; the copy saved at offset 64 is
                        // what the epilogue returns through.
                        ctx->SetU64(31, 1107516u);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00124898(ctx, ram);
                        // The result of sub_00124898, called with the slot and the value 2, is
                        // kept in register 5 as the second argument to sub_003F4668.
                        ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u)));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + 924));
                        // Reads the record index from offset 8 of the table header, which sits at
                        // the table pointer plus 924.
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)));
                        {
                            // The sign is taken before register 3 is overwritten by the product. A
                            // negative index gives a null record; otherwise the record is the base
                            // at header offset 76 plus index times 208, so index 2 gives base +
                            // 416. LO and HI receive the low and high halves of the product, while
                            // register 3 keeps only the low 32 bits.
                            var negative = ctx->GetS64(3) < 0L;
                            var b = (long)(ctx->GetS32(3)) * (long)(ctx->GetS32(21));
                            ctx->LO = unchecked((ulong)((int)b));
                            ctx->HI = unchecked((ulong)((int)(b >> (int)(32))));
                            ctx->SetS32(3, (int)(b));
                            if (!negative)
                            {
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76u)));
                                ctx->SetS32(18, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                            }
                            else
                            {
                                ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                            }
                        }
                        {
                            // A null record, or one whose pointer at offset 140 is null, ends this
                            // slot's work without changing it.
                            var cond = ctx->GetU64(18) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)(ctx->GetS32(20) + 1));
                            if (cond) break;
                        }
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140u)));
                        {
                            var cond = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(6, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                            if (cond)
                            {
                                ctx->SetS32(2, (int)(ctx->GetS32(20) + 1));
                                break;
                            }
                        }
                        // sub_003F4668 receives the table header, the value from sub_00124898 and
                        // the frame buffer in registers 4, 5 and 6; register 19 holds the gate
                        // address so it survives the call.
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u)));
                        ctx->SetS32(19, (int)(ctx->GetS32(23) + 19760));
                        ctx->SetU64(31, 1107592u);
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 924));
                        sub_003F4668(ctx, ram);
                        // When the gate word is set, the call target is the word at 572 of the
                        // table at the structure's first word, and the signed 16-bit value at 568
                        // is added to the structure pointer to form the first argument; register 5
                        // carries the slot and register 6 the frame buffer.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1020u)));
                        {
                            var cond = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                            if (!cond)
                            {
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                                ctx->SetU64(6, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 568u)));
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 572u)));
                                ctx->SetU64(31, 1107628u);
                                ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                            }
                        }
                        // Copies the 64 bytes at the bottom of the frame into the slot's first 64
                        // bytes, and sets field 692 to 1 so later passes take the check path for
                        // this slot.
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16), ctx->GetVec(2));
                        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetVec(3));
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetVec(2));
                        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 692u, ctx->GetU32(22));
                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetVec(3));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1020u)));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140u)));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                            // With the gate set, FPU register 20 becomes structure field 1752
                            // minus field 1760 and survives the indirect call through entries
                            // 552/556. That difference in f12, and twice FPU register 0 as it
                            // stands after the call in f13, go to sub_0035DAE0.
                            ctx->SetFpuBits(20, (uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1752u)));
                            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 552u)));
                            ctx->SetFpuBits(0, (uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1760u)));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 556u)));
                            ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                            ctx->SetU64(31, 1107708u);
                            ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
                            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                            ctx->F[13] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
                            ctx->SetU64(31, 1107720u);
                            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                            sub_0035DAE0(ctx, ram);
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 704u)));
                            // FPU register 0 after sub_0035DAE0 is passed in f12 to the entry at
                            // offsets 24/28 of the object at slot field 704, with the adjusted
                            // slot pointer as first argument.
                            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u)));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u)));
                            ctx->SetU64(31, 1107744u);
                            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140u)));
                        }
                        // Either way register 2 holds the record's pointer at offset 140, and that
                        // object's word at offset 8 is stored in slot field 684 for the check path
                        // to compare against.
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 684u, ctx->GetU32(3));
                        ctx->SetS32(2, (int)(ctx->GetS32(20) + 1));
                        break;
                    }
                    {
                        // Register 4 still holds slot field 688 from the top of the iteration, so
                        // a slot with a zero field 688 is left alone.
                        var cond = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)(ctx->GetS32(20) + 1));
                        if (cond) break;
                    }
                    // Repeats the record lookup of the initialise path, keeping the table pointer
                    // in register 5; a negative index gives a null record.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u)));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + 924));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)));
                    {
                        var negative = ctx->GetS64(3) < 0L;
                        var c = (long)(ctx->GetS32(3)) * (long)(ctx->GetS32(21));
                        ctx->LO = unchecked((ulong)((int)c));
                        ctx->HI = unchecked((ulong)((int)(c >> (int)(32))));
                        ctx->SetS32(3, (int)(c));
                        if (!negative)
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76u)));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                        }
                        else
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        }
                    }
                    // sameState stays false when the record is null, so a missing record is
                    // handled like a changed one.
                    var sameState = false;
                    {
                        var cond = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        if (!cond)
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 140u)));
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 684u)));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u)));
                            // The comparison of slot field 684 with the word at offset 8 of the
                            // record's object is taken before register 4 is reloaded with the slot
                            // pointer for the call below.
                            sameState = ctx->GetU64(4) == ctx->GetU64(3);
                            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        }
                    }
                    // On a mismatch or a missing record the slot goes to sub_001248B8 with a zero
                    // second argument, and nothing else is done for it this pass.
                    if (!sameState)
                    {
                        ctx->SetU64(31, 1107844u);
                        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_001248B8(ctx, ram);
                        ctx->SetS32(2, (int)(ctx->GetS32(20) + 1));
                        break;
                    }
                    // When the values match and the gate word is set, sub_001248D0 gets the slot
                    // and the table header. Then the entry at offsets 8/12 of the object at slot
                    // field 704 is called with the table header in register 5 and the structure
                    // plus 80 in register 6.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 1020u)));
                    {
                        var cond = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 924));
                        if (!cond)
                        {
                            ctx->SetU64(31, 1107872u);
                            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_001248D0(ctx, ram);
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 704u)));
                            ctx->SetS32(6, (int)(ctx->GetS32(17) + 80));
                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u)));
                            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u)));
                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u)));
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + 924));
                            ctx->SetU64(31, 1107904u);
                            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                        }
                    }
                    ctx->SetS32(2, (int)(ctx->GetS32(20) + 1));
                } while (false);
                // Every path leaves the index plus one in register 2; it is kept to its low byte
                // and the loop repeats while it is below 4, so each of slots 0 to 3 is visited
                // once.
                ctx->SetU64(20, (ulong)(ctx->GetU64(2) & 255u));
                ctx->SetU64(3, (ulong)((ctx->GetU64(20) < 4u ? 1u : 0u)));
                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)(ctx->GetU32(20) << 2));
            }
            // Restores the saved registers, return address and FPU register 20 from the offsets
            // they were stored at, frees the 240 bytes and hands control to the dispatcher with
            // the saved return address.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetFpuBits(20, (uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 240));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    }
}

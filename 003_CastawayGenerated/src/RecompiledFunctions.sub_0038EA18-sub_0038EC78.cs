/*
 * Four translated MIPS routines, each of which can hand back in $2 a record taken from a singly
 * linked free list whose head word sits at a fixed guest address. Popping a node sets bit 2 of its
 * first word. While a count in a shared table stays below its limit, the node pointer is also
 * appended to that table's array; when the table is full, the bit is cleared again. An empty list
 * falls back to sub_003AD6B8 with size 16 and then sub_003ACB48 with 7. The first three routines
 * always return such a record; sub_0038EC78 does so only when $5 is positive, after first calling
 * two helpers on its argument.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 functions.
/// </summary>
public static unsafe partial class RecompiledFunctions {
    /// <summary>
    /// Takes an object pointer in $4 and returns in $2 a record whose offset 12 holds the word at
    /// offset 88 of that object. It reuses a free-list node when one exists and otherwise builds a
    /// fresh one.
    /// </summary>
    public static void sub_0038EA18(CpuContext* ctx, byte* ram) {
        // When the dispatcher's entry check returns true the body is skipped entirely, so no frame
        // is pushed and no register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x38EA18, ctx, ram)) return;
        // Reserves 48 bytes of guest stack: $31 at sp+0, $17 at sp+16 and $16 at sp+32. The
        // registers are saved as full 128-bit values so their upper halves survive too.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(7, (int)4849664u);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // $7 holds 0x4A0000 and the unsigned offset wraps around 2^32, so this reads the word at
        // 0x4A0000 − 2524, the free-list head; zero means the list is empty.
        ctx->SetS32(16, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964772u))));
        var t0 = ctx->GetU64(16) == ctx->GetU64(0);
        // The field is read before anything else because $4 is overwritten below; $17 keeps it
        // across the helper calls.
        ctx->SetS32(17, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 88u))));
        if (!t0) {
            ctx->SetS32(2, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
            ctx->SetS32(3, (int)4849664u);
            ctx->SetS32(4, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u))));
            // Loads a pointer to a table whose offset 0 is used as a limit, offset 4 as a count
            // and offset 8 as the base of an array of 4-byte entries.
            ctx->SetS32(5, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u))));
            // Bit 2 of the node's first word is set before the capacity check; the full-table path
            // below masks it off again with −5, which has every bit set but bit 2.
            ctx->SetU64(6, ctx->GetU64(2) | 4ul);
            // Pops the node: the head word takes the node's offset-12 link, so that link is free
            // to be overwritten at L1.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964772u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
            ctx->SetS32(4, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u))));
            ctx->SetS32(2, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)))));
            // A signed count < limit test decides whether there is room; with limit 4 and count 4
            // the else branch runs and the node is not recorded in the array.
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < (long)ctx->GetS64(2) ? 1 : 0));
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                ctx->SetS32(2, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u))));
            }
            else {
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                {
                goto L1;
                }
            }
            // Entry address is base + count × 4. For example, count 3 and base B store the node at
            // B+12, and the count written back becomes 4.
            ctx->SetS32(3, (int)((uint)(ctx->GetU32(4) << (int)(2 & 31))));
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
            L1: ;
            // Both pop paths replace the old link at offset 12 with the saved argument field.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
            // $2 returns the node; it is nonzero on this path, so control always jumps to the
            // epilogue and skips the allocation.
            var t1 = (ctx->GetU64(16) + ctx->GetU64(0)) != 0 ? 1 : 0;
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            if (0 != t1) goto L2;
        }
        // Reached only when the free list is empty. $4 is the word at 0x530000 − 26344 and $5 is
        // 16; $31 is set to the guest address after the call, as a jal would.
        ctx->SetS32(2, (int)5439488u);
        ctx->SetS32(5, (int)16u);
        ctx->SetU64(31, 3730088u);
        ctx->SetS32(4, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u))));
        sub_003AD6B8(ctx, ram);
        // The $2 result of sub_003AD6B8 becomes the record and is passed on to sub_003ACB48 with
        // $5 = 7.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, (int)7u);
        ctx->SetU64(31, 3730104u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, (int)5242880u);
        // The new record gets the argument field at offset 12 and the fixed address 0x500000 −
        // 27280 at offset 8, and $2 returns it. This record is neither flagged nor added to the
        // table.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
        ctx->SetS32(3, ctx->GetS32(3) + -27280);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        L2: ;
        // Restores $16, $17 and $31 from the frame and pops it; OnReturn receives the restored
        // return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same free-list pop and fallback allocation as sub_0038EA18. Here offset 12 of the returned
    /// record gets the word at offset 68 of the object in $4.
    /// </summary>
    public static void sub_0038EAE0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x38EAE0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(7, (int)4849664u);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(16, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964772u))));
        var t0 = ctx->GetU64(16) == ctx->GetU64(0);
        // Only this field offset differs; every later step matches sub_0038EA18, and the guest
        // return addresses set before each call are exactly 200 higher.
        ctx->SetS32(17, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 68u))));
        if (!t0) {
            ctx->SetS32(2, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
            ctx->SetS32(3, (int)4849664u);
            ctx->SetS32(4, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u))));
            ctx->SetS32(5, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u))));
            ctx->SetU64(6, ctx->GetU64(2) | 4ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964772u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
            ctx->SetS32(4, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u))));
            ctx->SetS32(2, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)))));
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < (long)ctx->GetS64(2) ? 1 : 0));
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                ctx->SetS32(2, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u))));
            }
            else {
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                {
                goto L1;
                }
            }
            ctx->SetS32(3, (int)((uint)(ctx->GetU32(4) << (int)(2 & 31))));
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
            L1: ;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
            var t1 = (ctx->GetU64(16) + ctx->GetU64(0)) != 0 ? 1 : 0;
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            if (0 != t1) goto L2;
        }
        ctx->SetS32(2, (int)5439488u);
        ctx->SetS32(5, (int)16u);
        ctx->SetU64(31, 3730288u);
        ctx->SetS32(4, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u))));
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, (int)7u);
        ctx->SetU64(31, 3730304u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, (int)5242880u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
        ctx->SetS32(3, ctx->GetS32(3) + -27280);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        L2: ;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same pop-or-allocate sequence again. The value stored at the record's offset 12 is the word
    /// at offset 60 of the object in $4, minus 1900.
    /// </summary>
    public static void sub_0038EBA8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x38EBA8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(7, (int)4849664u);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // The saves happen in a different order than in the two routines above, but the slots are
        // the same, so the shared epilogue restores the right values.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(16, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964772u))));
        ctx->SetS32(2, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60u))));
        var t0 = ctx->GetU64(16) == ctx->GetU64(0);
        // The subtraction is done once up front and the result stays in $17 across the calls. For
        // example, a field of 1950 stores 50, and a field below 1900 stores a negative value.
        ctx->SetS32(17, (int)(ctx->GetS32(2) + -1900));
        if (!t0) {
            ctx->SetS32(2, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))));
            ctx->SetS32(3, (int)4849664u);
            ctx->SetS32(4, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u))));
            ctx->SetS32(5, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u))));
            ctx->SetU64(6, ctx->GetU64(2) | 4ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964772u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
            ctx->SetS32(4, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u))));
            ctx->SetS32(2, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)))));
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < (long)ctx->GetS64(2) ? 1 : 0));
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                ctx->SetS32(2, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u))));
            }
            else {
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                {
                goto L1;
                }
            }
            ctx->SetS32(3, (int)((uint)(ctx->GetU32(4) << (int)(2 & 31))));
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
            L1: ;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
            var t1 = (ctx->GetU64(16) + ctx->GetU64(0)) != 0 ? 1 : 0;
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            if (0 != t1) goto L2;
        }
        ctx->SetS32(2, (int)5439488u);
        ctx->SetS32(5, (int)16u);
        ctx->SetU64(31, 3730492u);
        ctx->SetS32(4, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u))));
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, (int)7u);
        ctx->SetU64(31, 3730508u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, (int)5242880u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
        ctx->SetS32(3, ctx->GetS32(3) + -27280);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        L2: ;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in $4 and a signed value in $5. If $5 ≤ 0, it only returns the word at
    /// 0x530000 − 21524. Otherwise it updates the object through two helpers and then returns a
    /// record obtained as in the routines above, with offset 12 set to zero.
    /// </summary>
    public static void sub_0038EC78(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x38EC78, ctx, ram)) return;
        // Uses a smaller 32-byte frame: only $16 (at sp+16) and $31 (at sp+0) are saved, since $17
        // is not used.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The test is on the full 64-bit register, so a $5 of 0 or any negative value takes the
        // early-return branch.
        var t0 = ctx->GetS64(5) > 0L;
        // $16 keeps the object pointer across the two calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (!t0) {
            ctx->SetS32(3, (int)5439488u);
            ctx->SetS32(2, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772u))));
            {
            goto L2;
            }
        }
        ctx->SetS32(2, (int)5439488u);
        // Reads offsets 0 and 8 of the table at 0x530000 − 26280 and loads the array element at
        // index (offset-0 value) − 1. For example, a value of 3 reads base + 12 − 4, which is
        // entry 2.
        ctx->SetS32(3, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941016u))));
        ctx->SetS32(2, ctx->GetS32(2) + -26280);
        ctx->SetS32(4, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u))));
        ctx->SetS32(3, (int)((uint)(ctx->GetU32(3) << (int)(2 & 31))));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetU64(31, 3730616u);
        ctx->SetS32(4, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u))));
        // That element is passed in $4 to sub_003A8700, and its $2 result is stored at offset 52
        // of the object.
        sub_003A8700(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(4) + 36);
        ctx->SetS32(6, ctx->GetS32(4) + 68);
        ctx->SetU64(31, 3730640u);
        ctx->SetS32(7, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 100u))));
        // Calls sub_0038D6D8 with the object in $4, pointers to its offsets 36 and 68 in $5 and
        // $6, and the word at its offset 100 in $7.
        sub_0038D6D8(ctx, ram);
        ctx->SetS32(8, (int)4849664u);
        // From here the pop-or-allocate logic matches the other routines. The node is kept in $5
        // instead of $16 and the table in $6, because $16 still holds the object at this point.
        ctx->SetS32(5, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4294964772u))));
        var t1 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(3, (int)4849664u);
        if (!t1) {
            ctx->SetS32(2, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)))));
            ctx->SetS32(4, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u))));
            ctx->SetS32(6, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u))));
            ctx->SetU64(7, ctx->GetU64(2) | 4ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4294964772u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(7));
            ctx->SetS32(4, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u))));
            ctx->SetS32(2, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)))));
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < (long)ctx->GetS64(2) ? 1 : 0));
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                ctx->SetS32(2, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u))));
            }
            else {
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                {
                goto L0;
                }
            }
            ctx->SetS32(3, (int)((uint)(ctx->GetU32(4) << (int)(2 & 31))));
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(4));
            L0: ;
            // Offset 12 is written from $0, which is zero, instead of from an argument field; the
            // nonzero node in $2 again sends control to the epilogue.
            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
            var t2 = (ctx->GetU64(5) + ctx->GetU64(0)) != 0 ? 1 : 0;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(0));
            if (0 != t2) goto L2;
        }
        // Same allocation fallback as above. The fresh record also gets zero at offset 12 and the
        // fixed address at offset 8, and $16 is overwritten because the object pointer is not used
        // after this point.
        ctx->SetS32(2, (int)5439488u);
        ctx->SetS32(5, (int)16u);
        ctx->SetU64(31, 3730764u);
        ctx->SetS32(4, (int)((uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u))));
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, (int)7u);
        ctx->SetU64(31, 3730780u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, (int)5242880u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
        ctx->SetS32(3, ctx->GetS32(3) + -27280);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        L2: ;
        // Restores $16 and $31, releases the 32-byte frame and hands the return address to the
        // dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

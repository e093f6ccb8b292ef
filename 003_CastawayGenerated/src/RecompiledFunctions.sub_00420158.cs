/*
 * Attaches up to two items to two parallel 64-bit fields of a base record and keeps a shared
 * running offset in step with them. The base record comes in register 4 and a second argument in
 * register 5. The first item is read from +552 when bit 4 of +484 is set. The second is read from
 * +564 when bit 5 of +480 and bit 4 of +488 are both set. When both match the pair stored at
 * +556/+568, it returns early. Otherwise it checks the items' sizes against the shared record's
 * remaining amount and, when short, writes a 16-byte entry and calls two helpers before
 * recounting. It then assigns offsets, rebuilds the fields at +112 and +272, and may finish with
 * two more calls on the first item.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: 0x00420158
    public static unsafe void sub_00420158(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry, the method returns before building its frame, so
        // nothing below runs and no register is saved or restored.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x420158u, ctx, ram))
        {
            return;
        }
        // Register 29 acts as the stack pointer: a 160-byte frame holds 16-byte saves of registers
        // 16–23 and 30 at offsets 16–144 and a 64-bit save of register 31 at offset 0, all undone
        // at L12.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        ctx->SetS32(2, -33);
        Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        // Register 0 reads as zero throughout, so adding it is a plain copy: register 16 keeps the
        // base record and register 30 keeps the second argument for the whole method.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(30));
        // Register 18 (first item) and register 19 (second item) default to zero, meaning "no
        // item", and every later step tests them against zero.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The word at +512 is ANDed with -33, which clears only bit 5 (value 32). It is written
        // back before anything else, and bit 5 is set again only on the flush path.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 512u));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 484u));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        ctx->SetU64(4, ctx->GetU64(4) & 16UL);
        // Only bit 4 of the word at +484 decides whether the first item is loaded; with it clear
        // the item stays zero.
        bool __branch_cond_0 = (ctx->GetU64(4) == ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(16) + 512u, ctx->GetU32(3));
        if (!__branch_cond_0)
        {
            ctx->SetS32(18, (int)Read32(ctx, ram, ctx->GetU32(16) + 552u));
        }
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 480u));
        ctx->SetU64(2, ctx->GetU64(2) & 32UL);
        // The second item needs two flags: bit 5 of +480 and then bit 4 of +488. If either is
        // clear, register 19 stays zero.
        bool __branch_cond_2 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        if (!__branch_cond_2)
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 488u));
            ctx->SetU64(2, ctx->GetU64(2) & 16UL);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(19, (int)Read32(ctx, ram, ctx->GetU32(16) + 564u));
            }
        }
        // +556 and +568 remember the item pair from the last run. The early exit is taken only
        // when both items match, e.g. stored pair (A, 0) and new pair (A, 0).
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 556u));
        if (ctx->GetU64(18) != ctx->GetU64(2))
        {
            Write32(ctx, ram, ctx->GetU32(16) + 556u, ctx->GetU32(18));
        }
        else
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 568u));
            if (ctx->GetU64(19) == ctx->GetU64(2))
            {
                // The early exit restores register 16 here because L12 restores only registers 17
                // onward; every path into L12 must do the same.
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 144u));
                goto L12;
            }
            // Reached when only the second item changed, so storing the unchanged first item again
            // is harmless and keeps both stores on one path.
            Write32(ctx, ram, ctx->GetU32(16) + 556u, ctx->GetU32(18));
        }
        bool __branch_cond_14 = !(ctx->GetU64(18) == ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(16) + 568u, ctx->GetU32(19));
        // With neither item present there is nothing to place, so the method restores and leaves
        // after recording the zero pair.
        if (!__branch_cond_14 && (ctx->GetU64(19) == ctx->GetU64(0)))
        {
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 144u));
        }
        else
        {
        // Register 20 sums the sizes (word +96) of items needing placement, and registers 21 and
        // 22 mark whether the first and second item take part.
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        bool __branch_cond_25 = (ctx->GetU64(18) == ctx->GetU64(0));
        // Register 23 plus 27984 is the address of the shared record used below. Its word +36 is a
        // running offset, +40 a remaining amount, and +112 a 64-bit value compared with each
        // item's +80.
        ctx->SetS32(23, 5832704);
        if (!__branch_cond_25)
        {
            // An item takes part only when its byte +90 is nonzero and its 64-bit value at +80
            // differs from the shared record's +112; otherwise it adds nothing to the total.
            ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(18) + 90u));
            bool __branch_cond_28 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(23) + 27984);
            if (!__branch_cond_28)
            {
                ctx->SetU64(4, Read64(ctx, ram, ctx->GetU32(18) + 80u));
                ctx->SetU64(3, Read64(ctx, ram, ctx->GetU32(2) + 112u));
                if (!(ctx->GetU64(4) == ctx->GetU64(3)))
                {
                    ctx->SetS32(20, (int)Read32(ctx, ram, ctx->GetU32(18) + 96u));
                    ctx->SetS32(21, 1);
                }
            }
        }
        bool __branch_cond_37 = (ctx->GetU64(19) == ctx->GetU64(0));
        ctx->SetS32(17, ctx->GetS32(23) + 27984);
        if (!__branch_cond_37)
        {
            // A second item equal to the first is not counted twice; the jump goes straight to the
            // comparison with the shared record's +40 already loaded.
            if (ctx->GetU64(19) == ctx->GetU64(18))
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 40u));
                goto L0;
            }
            ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(19) + 90u));
            bool __branch_cond_40 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(23) + 27984);
            if (!__branch_cond_40)
            {
                ctx->SetU64(4, Read64(ctx, ram, ctx->GetU32(19) + 80u));
                ctx->SetU64(3, Read64(ctx, ram, ctx->GetU32(2) + 112u));
                if (ctx->GetU64(4) == ctx->GetU64(3))
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 40u));
                    goto L0;
                }
                // Sizes add up, e.g. first item 200 and second item 300 give register 20 = 500,
                // with both markers set to 1.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(19) + 96u));
                ctx->SetS32(22, 1);
                ctx->SetS32(20, ctx->GetS32(20) + ctx->GetS32(2));
                ctx->SetS32(17, ctx->GetS32(23) + 27984);
            }
        }
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 40u));
        // Unsigned compare: the flush path runs only when the remaining amount at +40 is smaller
        // than the summed size, e.g. 400 < 500.
        L0:
            ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(20)) ? 1UL : 0UL);
        bool __branch_cond_48 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 268435456);
        if (!__branch_cond_48)
        {
            // The word at +1572 is a write pointer. Two words are stored through it, it is
            // advanced by 16, and two more words are stored through the old value, giving one
            // 16-byte entry of 268435456, 0, 285212672, 0.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            ctx->SetS32(5, 285212672);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            ctx->SetS32(2, ctx->GetS32(3) + 16);
            Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(2));
            Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(5));
            // Register 31 is set to a fixed value before each call, the same register this method
            // itself passes to OnReturn at its exit.
            ctx->SetU64(31, 4326068UL);
            Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(0));
            // Called with the base record in register 4 and 285212672 in register 5, then the next
            // call gets the shared record in register 4.
            sub_0041D198(ctx, ram);
            ctx->SetU64(31, 4326076UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_004285D8(ctx, ram);
            // After the two calls bit 5 of +512 is set again, +1580 becomes 1, +1576 becomes
            // 16368, and both +1568 and the write pointer +1572 are set to 1879048192.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 512u));
            ctx->SetS32(5, 1879048192);
            ctx->SetS32(3, 1);
            ctx->SetS32(4, 16368);
            ctx->SetU64(2, ctx->GetU64(2) | 32UL);
            Write32(ctx, ram, ctx->GetU32(16) + 1580u, ctx->GetU32(3));
            Write32(ctx, ram, ctx->GetU32(16) + 512u, ctx->GetU32(2));
            Write32(ctx, ram, ctx->GetU32(16) + 1568u, ctx->GetU32(5));
            Write32(ctx, ram, ctx->GetU32(16) + 1576u, ctx->GetU32(4));
            Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(5));
            // The item pair is stored again after the calls, keeping +556/+568 equal to the items
            // this run places.
            Write32(ctx, ram, ctx->GetU32(16) + 556u, ctx->GetU32(18));
            bool __branch_cond_74 = (ctx->GetU64(18) == ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(16) + 568u, ctx->GetU32(19));
            if (!__branch_cond_74)
            {
                // The recount drops the +80 comparison, so after a flush every present item with
                // nonzero byte +90 is counted, and register 20 starts again from zero.
                ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(18) + 90u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(20, (int)Read32(ctx, ram, ctx->GetU32(18) + 96u));
                    ctx->SetS32(21, 1);
                }
            }
            if (!(ctx->GetU64(19) == ctx->GetU64(0)) && !(ctx->GetU64(19) == ctx->GetU64(18)))
            {
                ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(19) + 90u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(19) + 96u));
                    ctx->SetS32(22, 1);
                    ctx->SetS32(20, ctx->GetS32(20) + ctx->GetS32(2));
                }
            }
        }
        // When the total is zero no offsets are handed out, and the shared offset and remaining
        // amount stay unchanged.
        bool __branch_cond_84 = (ctx->GetU64(20) == ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(23) + 27984);
        if (!__branch_cond_84)
        {
            bool __branch_cond_86 = (ctx->GetU64(21) == ctx->GetU64(0));
            // Register 17 takes the shared running offset at +36 and moves forward by each placed
            // item's size. Example: offset 1000, sizes 200 and 300 give 1000 and 1200 as the
            // items' start values.
            ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(2) + 36u));
            if (!__branch_cond_86)
            {
                // The first item's start value at +64 is written only when its word +40 is
                // nonzero; the offset still advances by its size either way.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 40u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    Write32(ctx, ram, ctx->GetU32(18) + 64u, ctx->GetU32(17));
                }
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 96u));
                ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(18) + 95u));
                bool __branch_cond_96 = (ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                if (!__branch_cond_96)
                {
                    // When byte +95 is nonzero, +68 receives the end offset minus 4 (1196 for
                    // start 1000 and size 200); otherwise +68 is zeroed.
                    ctx->SetS32(2, ctx->GetS32(17) + -4);
                    bool __branch_cond_99 = true;
                    Write32(ctx, ram, ctx->GetU32(18) + 68u, ctx->GetU32(2));
                    if (__branch_cond_99) goto L1;
                }
                Write32(ctx, ram, ctx->GetU32(18) + 68u, ctx->GetU32(0));
                L1:
                    ctx->SetS32(4, ctx->GetS32(23) + 27984);
                ctx->SetU64(31, 4326260UL);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // Each placed item is passed in register 5 with the shared record in register 4.
                sub_00436798(ctx, ram);
            }
            bool __branch_cond_107 = (ctx->GetU64(22) == ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(23) + 27984);
            if (!__branch_cond_107)
            {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19) + 96u));
                // Unlike the first item, the second item's +64 is written without checking its
                // +40.
                Write32(ctx, ram, ctx->GetU32(19) + 64u, ctx->GetU32(17));
                ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(19) + 95u));
                bool __branch_cond_110 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(3));
                if (!__branch_cond_110)
                {
                    ctx->SetS32(2, ctx->GetS32(17) + -4);
                    bool __branch_cond_113 = true;
                    Write32(ctx, ram, ctx->GetU32(19) + 68u, ctx->GetU32(2));
                    if (__branch_cond_113) goto L2;
                }
                Write32(ctx, ram, ctx->GetU32(19) + 68u, ctx->GetU32(0));
                L2:
                    ctx->SetS32(4, ctx->GetS32(23) + 27984);
                ctx->SetU64(31, 4326316UL);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00436798(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(23) + 27984);
            }
            // The shared offset grows by the total and the remaining amount shrinks by it, e.g.
            // 1000/900 become 1500/400 for a total of 500.
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 36u));
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 40u));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(20));
            ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(20));
            Write32(ctx, ram, ctx->GetU32(2) + 36u, ctx->GetU32(3));
            Write32(ctx, ram, ctx->GetU32(2) + 40u, ctx->GetU32(4));
        }
        // With no first item, the field at +112 only has bit 61 cleared by the code after this
        // block; the else branch rebuilds it from the item.
        if (ctx->GetU64(18) == ctx->GetU64(0))
        {
            ctx->SetU64(2, Read64(ctx, ram, ctx->GetU32(16) + 112u));
        }
        else
        {
            // The new value is the item's +72 ORed with its word +64 and with its word +68 shifted
            // left 37, plus bits 35 and 36 kept from the old field: 49152 << 21 selects exactly
            // those two bits.
            ctx->SetU64(4, Read64(ctx, ram, ctx->GetU32(18) + 72u));
            ctx->SetU64(6, ctx->GetU64(0) | 49152UL);
            ctx->SetU64(6, ctx->GetU64(6) << 21);
            ctx->SetZ32(5, Read32(ctx, ram, ctx->GetU32(18) + 64u));
            ctx->SetZ32(2, Read32(ctx, ram, ctx->GetU32(18) + 68u));
            ctx->SetU64(3, Read64(ctx, ram, ctx->GetU32(16) + 112u));
            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(5));
            ctx->SetU64(2, ctx->GetU64(2) << 37);
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
            ctx->SetU64(4, ctx->GetU64(3) | ctx->GetU64(4));
            Write64(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetU64(4));
            // Bytes +89 and +88 of the item are copied to the base record's word +144 and byte
            // +128.
            ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(18) + 89u));
            Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(2));
            ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(18) + 88u));
            Write8(ctx, ram, ctx->GetU32(16) + 128u, (byte)ctx->GetU32(3));
            ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(18) + 95u));
            // 32768 << 46 is bit 61. It is set when byte +95 is nonzero, and ANDing with -1
            // shifted right by 3 clears it otherwise.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(2, ctx->GetU64(0) | 32768UL);
                ctx->SetU64(2, ctx->GetU64(2) << 46);
                bool __branch_cond_140 = true;
                ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(2));
                if (__branch_cond_140) goto L3;
            }
            ctx->SetS32(2, -1);
            ctx->SetU64(2, ctx->GetU64(2) >> 3);
            ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(2));
            L3:
                Write64(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetU64(2));
            // Bit 34 (32768 << 19) is set when bit 6 of +484 is set, or else when bit 2 of byte
            // +14 is set in the object reached through +572 and then +48.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 484u));
            ctx->SetU64(2, ctx->GetU64(2) & 64UL);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(2, Read64(ctx, ram, ctx->GetU32(16) + 112u));
            }
            else
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 572u));
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 48u));
                ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(4) + 14u));
                ctx->SetU64(3, ctx->GetU64(3) & 4UL);
                bool __branch_cond_154 = (ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetU64(2, Read64(ctx, ram, ctx->GetU32(16) + 112u));
                if (__branch_cond_154)
                {
                    goto L4;
                }
            }
            ctx->SetU64(3, ctx->GetU64(0) | 32768UL);
            ctx->SetU64(3, ctx->GetU64(3) << 19);
            bool __branch_cond_160 = true;
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            if (__branch_cond_160) goto L5;
            L4:
                ctx->SetS32(3, -1073807360);
            ctx->SetU64(3, ctx->GetU64(3) | 65535UL);
            ctx->SetU64(3, ctx->GetU64(3) << 4);
            ctx->SetU64(3, ctx->GetU64(3) | 15UL);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            L5:
                Write64(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetU64(2));
            // Bit 0 of +512 records that the +112 field was rebuilt from an item.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 512u));
            ctx->SetU64(2, ctx->GetU64(2) | 1UL);
            bool __branch_cond_164 = true;
            Write32(ctx, ram, ctx->GetU32(16) + 512u, ctx->GetU32(2));
            if (__branch_cond_164) goto L6;
        }
        ctx->SetS32(3, -1);
        ctx->SetU64(3, ctx->GetU64(3) >> 3);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        Write64(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetU64(2));
        L6:
            if (ctx->GetU64(19) == ctx->GetU64(0))
            {
                ctx->SetU64(2, Read64(ctx, ram, ctx->GetU32(16) + 272u));
            }
            else
            {
                ctx->SetU64(4, Read64(ctx, ram, ctx->GetU32(19) + 72u));
                ctx->SetU64(6, ctx->GetU64(0) | 49152UL);
                ctx->SetU64(6, ctx->GetU64(6) << 21);
                ctx->SetZ32(5, Read32(ctx, ram, ctx->GetU32(19) + 64u));
                ctx->SetZ32(2, Read32(ctx, ram, ctx->GetU32(19) + 68u));
                ctx->SetU64(3, Read64(ctx, ram, ctx->GetU32(16) + 272u));
                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(5));
                ctx->SetU64(2, ctx->GetU64(2) << 37);
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                ctx->SetU64(4, ctx->GetU64(3) | ctx->GetU64(4));
                Write64(ctx, ram, ctx->GetU32(16) + 272u, ctx->GetU64(4));
                ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(19) + 89u));
                Write32(ctx, ram, ctx->GetU32(16) + 304u, ctx->GetU32(2));
                ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(19) + 88u));
                Write8(ctx, ram, ctx->GetU32(16) + 288u, (byte)ctx->GetU32(3));
                ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(19) + 95u));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(2, Read64(ctx, ram, ctx->GetU32(16) + 272u));
                }
                else
                {
                    // For the second field, bit 61 is set only when the second item's +95 is
                    // nonzero and the first item is absent or has +95 zero; otherwise it is
                    // cleared.
                    if (!(ctx->GetU64(18) == ctx->GetU64(0)))
                    {
                        ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(18) + 95u));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetU64(2, Read64(ctx, ram, ctx->GetU32(16) + 272u));
                            goto L7;
                        }
                    }
                    ctx->SetU64(2, ctx->GetU64(0) | 32768UL);
                    ctx->SetU64(2, ctx->GetU64(2) << 46);
                    bool __branch_cond_200 = true;
                    ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(2));
                    if (__branch_cond_200) goto L8;
                }
                L7:
                    ctx->SetS32(3, -1);
                ctx->SetU64(3, ctx->GetU64(3) >> 3);
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                L8:
                    Write64(ctx, ram, ctx->GetU32(16) + 272u, ctx->GetU64(2));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 488u));
                ctx->SetU64(2, ctx->GetU64(2) & 64UL);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(2, Read64(ctx, ram, ctx->GetU32(16) + 272u));
                }
                else
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 572u));
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 48u));
                    ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(4) + 70u));
                    ctx->SetU64(3, ctx->GetU64(3) & 4UL);
                    bool __branch_cond_220 = (ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetU64(2, Read64(ctx, ram, ctx->GetU32(16) + 272u));
                    if (__branch_cond_220)
                    {
                        goto L9;
                    }
                }
                ctx->SetU64(3, ctx->GetU64(0) | 32768UL);
                ctx->SetU64(3, ctx->GetU64(3) << 19);
                bool __branch_cond_226 = true;
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                if (__branch_cond_226) goto L10;
                L9:
                    ctx->SetS32(3, -1073807360);
                ctx->SetU64(3, ctx->GetU64(3) | 65535UL);
                ctx->SetU64(3, ctx->GetU64(3) << 4);
                ctx->SetU64(3, ctx->GetU64(3) | 15UL);
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                L10:
                    Write64(ctx, ram, ctx->GetU32(16) + 272u, ctx->GetU64(2));
                // Bit 1 of +512 records that the +272 field was rebuilt from the second item.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 512u));
                ctx->SetU64(2, ctx->GetU64(2) | 2UL);
                bool __branch_cond_230 = true;
                Write32(ctx, ram, ctx->GetU32(16) + 512u, ctx->GetU32(2));
                if (__branch_cond_230) goto L11;
            }
            // With no second item, +272 only loses bit 61.
            ctx->SetS32(3, -1);
            ctx->SetU64(3, ctx->GetU64(3) >> 3);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            Write64(ctx, ram, ctx->GetU32(16) + 272u, ctx->GetU64(2));
            L11:
                if (ctx->GetU64(18) == ctx->GetU64(0))
                {
                    ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 144u));
                }
                else
                {
                    ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(18) + 91u));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 144u));
                    }
                    else if (!(ctx->GetU64(30) == ctx->GetU64(0)))
                    {
                        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 144u));
                    }
                    else
                    {
                        // With a second item the check against +1584 follows directly. Without
                        // one, bit 5 of the first item's word +8 must be set, or the method exits.
                        if (!(ctx->GetU64(19) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 1584u));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 8u));
                            ctx->SetU64(2, ctx->GetU64(2) & 32UL);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 144u));
                                goto L12;
                            }
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 1584u));
                        }
                        // The first of the two calls runs only when the first item differs from
                        // the word at +1584; the second call always follows. Both get the base
                        // record and the first item.
                        bool __branch_cond_255 = (ctx->GetU64(18) == ctx->GetU64(2));
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        if (!__branch_cond_255)
                        {
                            ctx->SetU64(31, 4326892UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00420748(ctx, ram);
                        }
                        ctx->SetU64(31, 4326900UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00420628(ctx, ram);
                        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 144u));
                    }
                }
        }
        // Registers 17–23, 30 and 31 are restored from the frame; register 16 was restored on each
        // path before reaching here.
        L12:
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(30, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        // Releasing the 160 bytes returns register 29 to its value at entry.
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        // The return goes through the dispatcher with the restored register 31 rather than falling
        // off the method.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Translated processor code runs against a register context and an emulated RAM block, and each
 * method first lets the runtime dispatcher claim its entry address. sub_00183A60 works through a
 * large object whose base arrives in register 4: it calls helpers on embedded parts at fixed
 * offsets, passes non-null pointer fields to helpers and zeroes them, and makes one extra call
 * when bit 0 of register 5 is set. sub_00183D20 copies 12 bytes out of an object and then runs
 * straight into sub_00183D38. sub_00183D38 scans a table of 32-byte entries for the largest float
 * and fills 24 bytes at register 6 from the winner, or with a default block. Both sub_00183A60 and
 * sub_00183D38 end by handing register 31 to the dispatcher.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// The base in register 4 is copied to register 18, and every later offset is formed from it.
    /// The low bit of register 5 is kept in register 19 and chooses the final extra call. The
    /// 80-byte frame holds registers 16 to 19 as 128-bit values and register 31 as a 64-bit value,
    /// all reloaded from the same slots before return.
    /// </summary>
    public static unsafe void sub_00183A60(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this address the whole body is skipped, frame setup included,
        // so nothing is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x183A60u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(3, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetS32(2, 131072);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // Word 0 of the object becomes 4915200 + 10304 = 4925504 before any helper runs.
        ctx->SetS32(3, ctx->GetS32(3) + 10304);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        // The first helper gets register 4 still equal to the base and register 5 = base + (131072
        // | 63144) = base + 194216. The next two use base + 194404 and base + 194580, so the three
        // parts sit 188 and 176 bytes apart.
        ctx->SetU64(2, ctx->GetU64(2) | 63144ul);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(18) + ctx->GetS32(2));
        // Register 31 is set to the address after each call before making it, matching how this
        // method itself ends with OnReturn on register 31. The same pattern recurs before every
        // call below.
        ctx->SetU64(31, 1587868ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
        sub_00196380(ctx, ram);
        ctx->SetS32(5, 131072);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(5) | 63332ul);
        ctx->SetU64(31, 1587888ul);
        ctx->SetS32(5, ctx->GetS32(18) + ctx->GetS32(5));
        sub_00196380(ctx, ram);
        ctx->SetS32(5, 131072);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(5) | 63508ul);
        ctx->SetU64(31, 1587908ul);
        ctx->SetS32(5, ctx->GetS32(18) + ctx->GetS32(5));
        sub_00196380(ctx, ram);
        ctx->SetU64(31, 1587916ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_00196080(ctx, ram);
        ctx->SetS32(2, 4849664);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 1587932ul);
        // Register 4 is loaded from the global word at 4849664 + 1800, and register 5 carries the
        // base.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1800u));
        sub_003E44E8(ctx, ram);
        ctx->SetS32(2, 131072);
        ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
        // Register 17 = base + (131072 | 32768) = base + 163840; the pointer fields below are
        // addressed from it, so +13900 lands at base + 177740.
        ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 13900u));
        // Each of the pointers at +13900 and +13904 goes to sub_003C0540 only when non-zero, and
        // its slot is zeroed whether or not the call ran.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 13904u));
        }
        else
        {
            ctx->SetU64(31, 1587964ul);
            sub_003C0540(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 13904u));
        }
        var tmp = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 13900u, ctx->GetU32(0));
        if (!tmp)
        {
            ctx->SetU64(31, 1587984ul);
            sub_003C0540(ctx, ram);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 13904u, ctx->GetU32(0));
        ctx->SetS32(3, 4784128);
        ctx->SetS32(2, 1);
        // The fields at +12608, +12612 and +12616 follow the same rule. Each non-null one is
        // passed to sub_00192088 and then to sub_003C0480, and then zeroed. Each next field is
        // loaded before the current one is cleared.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12608u));
        var tmp2 = ctx->GetU64(16) == ctx->GetU64(0);
        // The global word at 4784128 + 7828 is set to 1 between the field checks.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 7828u, ctx->GetU32(2));
        if (!tmp2)
        {
            ctx->SetU64(31, 1588016ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00192088(ctx, ram);
            ctx->SetU64(31, 1588024ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12612u));
        var tmp3 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12608u, ctx->GetU32(0));
        if (!tmp3)
        {
            ctx->SetU64(31, 1588044ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00192088(ctx, ram);
            ctx->SetU64(31, 1588052ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12616u));
        var tmp4 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12612u, ctx->GetU32(0));
        if (!tmp4)
        {
            ctx->SetU64(31, 1588072ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00192088(ctx, ram);
            ctx->SetU64(31, 1588080ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetS32(2, 196608);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12616u, ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(2) | 6388ul);
        // Register 4 = base + (196608 | 6388) = base + 202996; it holds a start word, with an end
        // word at +4.
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
        var tmp5 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(19) & 1ul);
        // When start < end (unsigned), the loop only steps register 3 in 60-byte strides until it
        // is no longer below end, and memory is neither read nor written. For start 0 and end 100
        // it stops with register 3 at 180.
        if (!tmp5)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 60);
            bool tmp6;
            do
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                tmp6 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 60);
            } while (tmp6);
        }
        // The start word itself, if non-zero, goes to sub_003C0540.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        var tmp7 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 131072);
        if (!tmp7)
        {
            ctx->SetU64(31, 1588164ul);
            sub_003C0540(ctx, ram);
            // Register 2 is reset after the call, so the OR below starts from 131072 on both
            // paths.
            ctx->SetS32(2, 131072);
        }
        // The three parts handled at the start are visited again in reverse order: 194580, 194404,
        // then 194216. Each gets word 0 = 4927136 and word 24 = 4928768, then a call to
        // sub_00193000 with register 5 = 2.
        ctx->SetS32(17, 4915200);
        ctx->SetU64(2, ctx->GetU64(2) | 63508ul);
        ctx->SetS32(16, 4915200);
        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
        ctx->SetS32(16, ctx->GetS32(16) + 11936);
        ctx->SetS32(17, ctx->GetS32(17) + 13568);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 1588212ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, ctx->GetU32(17));
        sub_00193000(ctx, ram);
        ctx->SetS32(2, 131072);
        ctx->SetS32(5, 2);
        ctx->SetU64(2, ctx->GetU64(2) | 63332ul);
        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        ctx->SetU64(31, 1588244ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, ctx->GetU32(17));
        sub_00193000(ctx, ram);
        ctx->SetS32(2, 131072);
        ctx->SetS32(5, 2);
        ctx->SetU64(2, ctx->GetU64(2) | 63144ul);
        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        ctx->SetU64(31, 1588276ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24u, ctx->GetU32(17));
        sub_00193000(ctx, ram);
        // Further helpers run on parts at falling offsets, from base + 177772 down to base +
        // 176624. sub_003DAB20 receives register 5 = 2 and sub_0040B620 receives register 5 = 0.
        ctx->SetS32(4, 131072);
        ctx->SetU64(4, ctx->GetU64(4) | 46700ul);
        ctx->SetU64(31, 1588292ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        sub_003DD0C0(ctx, ram);
        ctx->SetS32(4, 131072);
        ctx->SetU64(4, ctx->GetU64(4) | 46688ul);
        ctx->SetU64(31, 1588308ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        sub_003DD0C0(ctx, ram);
        ctx->SetS32(4, 131072);
        ctx->SetU64(4, ctx->GetU64(4) | 46676ul);
        ctx->SetU64(31, 1588324ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        sub_003DD0C0(ctx, ram);
        ctx->SetS32(4, 131072);
        ctx->SetU64(4, ctx->GetU64(4) | 46656ul);
        ctx->SetU64(31, 1588340ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        sub_003DD8C0(ctx, ram);
        ctx->SetS32(4, 131072);
        ctx->SetS32(5, 2);
        ctx->SetU64(4, ctx->GetU64(4) | 46640ul);
        ctx->SetU64(31, 1588360ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        sub_003DAB20(ctx, ram);
        ctx->SetS32(4, 131072);
        ctx->SetU64(4, ctx->GetU64(4) | 46400ul);
        ctx->SetU64(31, 1588376ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        sub_003DD0C0(ctx, ram);
        ctx->SetS32(4, 131072);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(4) | 45552ul);
        ctx->SetU64(31, 1588396ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        sub_0040B620(ctx, ram);
        // The part at base + 176460 has its word at +12 set to 4925800 before sub_00197440 and to
        // 4925824 before sub_00192130.
        ctx->SetS32(16, 131072);
        ctx->SetS32(2, 4915200);
        ctx->SetU64(16, ctx->GetU64(16) | 45388ul);
        ctx->SetS32(2, ctx->GetS32(2) + 10600);
        ctx->SetS32(16, ctx->GetS32(18) + ctx->GetS32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
        ctx->SetU64(31, 1588428ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00197440(ctx, ram);
        ctx->SetS32(2, 4915200);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 10624);
        ctx->SetU64(31, 1588448ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
        sub_00192130(ctx, ram);
        // sub_00452460 gets the base with register 5 = 0.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 1588460ul);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00452460(ctx, ram);
        // sub_00412CE0 runs only when bit 0 of the incoming register 5 was set, with register 4 =
        // 5308416 - 21344 = 5287072 and register 5 = base.
        var tmp8 = ctx->GetU64(19) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        if (!tmp8)
        {
            ctx->SetS32(4, 5308416);
            ctx->SetU64(31, 1588480ul);
            ctx->SetS32(4, ctx->GetS32(4) + -21344);
            sub_00412CE0(ctx, ram);
        }
        // Saved registers come back from the same frame slots they were stored to, then the 80
        // bytes are released before control passes to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies the 12 bytes at register 4 + 24644 to the address in register 5: the first 8 through
    /// an unaligned left/right doubleword pair, the last 4 as a word. It then continues into
    /// sub_00183D38 with registers 4 and 6 unchanged. The value left in register 5 is not used
    /// there, because sub_00183D38 sets it to -1 at once.
    /// </summary>
    public static unsafe void sub_00183D20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x183D20u, ctx, ram)) return;
        // The left half at +24651 and the right half at +24644 together fill register 2 with bytes
        // 24644 to 24651 whatever their alignment.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 24651u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 24644u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24652u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(3));
        sub_00183D38(ctx, ram);
    }

    /// <summary>
    /// Register 4 is the object base and register 6 the 24-byte destination. Register 5 ends as the
    /// chosen entry index, or -1 when none qualifies.
    /// </summary>
    public static unsafe void sub_00183D38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x183D38u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Register 8 keeps base + 24 because register 4 is advanced inside the loop, and the copy
        // below still needs the original base.
        ctx->SetS32(8, ctx->GetS32(4) + 24);
        // F1 starts from this fixed bit pattern and serves as the threshold that an entry's float
        // must strictly exceed.
        ctx->SetS32(1, -1054867456);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // The entry count at +24788 is read as signed. A count of zero or less skips the loop,
        // leaving register 5 at -1, so the default path is taken.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24788u));
        ctx->SetS32(5, -1);
        var tmp = ctx->GetS64(2) <= 0L;
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!tmp)
        {
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            // The pointer word of entry i sits at base + 24688 + 32*i.
            ctx->SetS32(4, ctx->GetS32(4) + 24688);
            bool tmp2;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                // A null pointer only advances the index.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                }
                else
                {
                    // The float at offset 144 of the pointed-to record is compared. A strictly
                    // greater value becomes the new threshold and its index is kept, so ties go to
                    // the earlier entry: with values 2, 5, 5 above the start threshold, index 1
                    // wins.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 144u));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    if (!ctx->Cop1Condition)
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 1);
                    }
                    else
                    {
                        ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + 1);
                    }
                }
                // The loop continues while the index is below the count (signed compare), and
                // register 4 is stepped by 32 after the test.
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(7) ? 1 : 0));
                tmp2 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(4) + 32);
            } while (tmp2);
        }
        var tmp3 = ctx->GetS64(5) < 0L;
        // Register 2 = index * 32; adding register 8 gives base + 24 + 32*i, which is base + 88
        // for index 2.
        ctx->SetS32(2, (int)ctx->GetU32(5) << 5);
        if (!tmp3)
        {
            // The 12 bytes just before entry i's pointer word, at base + 24676 + 32*i, go to
            // register 6 + 0. The 12 bytes starting 28 bytes before that pointer word go to
            // register 6 + 12.
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 24659u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 24652u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24660u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(2) + 24643u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(2) + 24636u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24644u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(6) + 19u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(6) + 12u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 20u, ctx->GetU32(3));
        }
        else
        {
            // The 16-byte frame serves as scratch. Three zero words are staged there and copied to
            // register 6 + 0. The frame is then refilled with two zero words and the bit pattern
            // from F0 in the last word, which goes to register 6 + 12; register 5 is reused as
            // scratch.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(6) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetU32(9));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(6) + 19u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(6) + 12u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 20u, ctx->GetU32(5));
        }
        // The frame is released and control returns through the dispatcher with register 31, which
        // this method never changes.
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Two routines run against an emulated CPU register file (`ctx`) and guest memory (`ram`), using
 * MIPS conventions: r29 is the stack pointer, r31 the return address and r0 the zero register.
 * Each one first passes its own address to `RuntimeDispatcher.CheckEntry` and leaves through
 * `OnReturn` with r31. sub_002FF368 spills argument registers into a short-lived frame.
 * sub_002FF3A0 fills a frame buffer through two helpers and gets a base pointer from sub_00453138.
 * It then turns offset fields of that block into absolute addresses and records each table entry
 * in an array of 8-byte slots held by its second argument.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Its only effect after the entry check is the memory written in the 128 bytes below the
    /// caller's stack pointer, because the frame is released again before returning.
    /// </summary>
    public static void sub_002FF368(CpuContext* ctx, byte* ram)
    {
        // 3142504 is 0x002FF368, this routine's own address; when CheckEntry returns true the
        // whole body is skipped, including the stack adjustment.
        if (RuntimeDispatcher.CheckEntry(3142504u, ctx, ram))
        {
            return;
        }
        // Every store below is addressed from this lowered r29, and the matching +128 before
        // returning restores the caller's value.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // Integer registers r5 through r11 fill consecutive 8-byte slots at offsets 72 to 120,
        // keeping all 64 bits of each.
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 72u, ctx->GetU64(5));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 80u, ctx->GetU64(6));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 88u, ctx->GetU64(7));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 96u, ctx->GetU64(8));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 104u, ctx->GetU64(9));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 112u, ctx->GetU64(10));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 120u, ctx->GetU64(11));
        // Register saves: $f12, $f14, $f16, $f18
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 56), ctx->GetFpuBits(12));
        // Only the raw 32-bit patterns of the float registers are written, in 4-byte steps from
        // offset 56, so no conversion takes place.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 60), ctx->GetFpuBits(14));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 64), ctx->GetFpuBits(16));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29) + 68), ctx->GetFpuBits(18));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        // r31 is not changed here, so control returns to whatever address the caller set.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// r5 points to an object whose words at +4, +8, +12 and +16 are read or written; r4 is
    /// forwarded to sub_0047C954.
    /// </summary>
    public static void sub_002FF3A0(CpuContext* ctx, byte* ram)
    {
        // 3142560 is 0x002FF3A0, this routine's own address; a true result skips the body
        // entirely.
        if (RuntimeDispatcher.CheckEntry(3142560u, ctx, ram))
        {
            return;
        }
        // The area from offset 0 serves as a buffer for the helpers, 256..263 as an 8-byte scratch
        // value, 272 holds r31 and 288..399 hold seven 16-byte register saves.
        ctx->SetS32(29, ctx->GetS32(29) + -400);
        // Prologue: sq $19, 336($29)
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 336u, ctx->GetVec(19));
        // Adding r0 is a plain copy: the object pointer moves into saved register r19 so it
        // survives the calls.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        // Prologue: sq $16, 384($29)
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 384u, ctx->GetVec(16));
        // The first argument becomes the second argument of sub_0047C954, whose first argument is
        // the frame buffer.
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        // Prologue: sq $17, 368($29)
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 368u, ctx->GetVec(17));
        // Prologue: sq $18, 352($29)
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 352u, ctx->GetVec(18));
        // Prologue: sq $20, 320($29)
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 320u, ctx->GetVec(20));
        // Prologue: sq $21, 304($29)
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 304u, ctx->GetVec(21));
        // Prologue: sq $22, 288($29)
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 288u, ctx->GetVec(22));
        // Prologue: sd $31, 272($29)
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 272u, ctx->GetU64(31));
        // Each value put in r31 before a call is the address that callee hands to OnReturn.
        ctx->SetU64(31, 3142612uL); // sub_0047C954 return address
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0047C954(ctx, ram);
        // This argument is built in two steps, 5046272 here plus 27992 after r31 is set, giving
        // 5074264.
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 3142628uL); // sub_0047C538 return address
        ctx->SetS32(5, ctx->GetS32(5) + 27992);
        sub_0047C538(ctx, ram);
        // sub_00453138 gets the word at object+4 and the frame buffer.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19) + 4u));
        ctx->SetU64(31, 3142640uL); // sub_00453138 return address
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00453138(ctx, ram);
        // The result in r2 is kept in r16 as the base address; it is stored at object+8 before the
        // null test, so a zero result is recorded too.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(19) + 8u, ctx->GetU32(16));
        if (!isNull)
        {
            // The fields at +28, +36 and +40 each hold an offset replaced by base+offset, e.g.
            // base 0x00200000 with 0x30 gives 0x00200030; the sum is formed first but written only
            // when the field was nonzero, so zero stays zero.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 28u));
            bool skip = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
            if (!skip)
            {
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 28u, ctx->GetU32(2));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 36u));
            skip = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
            if (!skip)
            {
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 36u, ctx->GetU32(2));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 40u));
            skip = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
            if (!skip)
            {
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + 40u, ctx->GetU32(2));
            }
            // The entry count sits at +24; zero or a negative value skips the whole pass, and r17,
            // the entry index, starts at 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 24u));
            bool noEntries = ctx->GetS64(2) <= 0L;
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noEntries)
            {
                // r21 is the 12-byte stride of the entry table at +28, r18 points to the begin/end
                // pair at object+12 and object+16, and r22 is the constant 1 written into each
                // slot.
                ctx->SetS32(21, 12);
                ctx->SetS32(18, ctx->GetS32(19) + 12);
                ctx->SetS32(22, 1);
                // As with MULT, the low and high 32 bits go to LO and HI sign-extended, and r2
                // gets index*12, e.g. index 3 gives 36.
                long mulResult = (long)ctx->GetS32(17) * (long)ctx->GetS32(21);
                ctx->LO = (ulong)(int)mulResult;
                ctx->HI = (ulong)(int)(mulResult >> 32);
                ctx->SetS32(2, (int)mulResult);
                bool more;
                do
                {
                    // Adding the relocated table pointer gives the entry address, whose first word
                    // is a slot number.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 28u));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 4u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19) + 12u));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                    // The slot count is (end - begin) >> 3; e.g. begin 0x1000 and end 0x1028 give
                    // 5.
                    ctx->SetS32(3, ctx->GetS32(7) - ctx->GetS32(5));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(3, ctx->GetS32(3) >> 3);
                    // This test is signed: a slot number below the count needs no change to the
                    // array.
                    ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(3) ? 1UL : 0UL);
                    bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
                    // r20 holds the next index, which becomes r17 at the bottom of the loop.
                    ctx->SetS32(20, ctx->GetS32(17) + 1);
                    if (!inRange)
                    {
                        // The needed length, slot+1, is compared unsigned against the count.
                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(6) ? 1UL : 0UL);
                        bool fits = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        if (!fits)
                        {
                            // Two zero words at sp+256 form an 8-byte zero value, and sub_0033FAD0
                            // gets object+12, the current end, needed minus count and a pointer to
                            // that value; e.g. slot 7 with count 5 passes 3.
                            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 256u, ctx->GetU32(0));
                            ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(3));
                            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 260u, ctx->GetU32(0));
                            ctx->SetS32(7, ctx->GetS32(29) + 256);
                            ctx->SetU64(31, 3142808uL); // sub_0033FAD0 return address
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18) + 4u));
                            sub_0033FAD0(ctx, ram);
                        }
                        else
                        {
                            // The new end is begin + needed*8; e.g. begin 0x1000 and needed 4 give
                            // 0x1020.
                            ctx->SetS32(2, (int)ctx->GetU32(6) << 3);
                            ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(5));
                            ctx->SetU64(3, ctx->GetU64(7) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                            ctx->SetU64(2, ctx->GetU64(6) < ctx->GetU64(3) ? 1UL : 0UL);
                            bool atEnd = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(5, ctx->GetS32(4) - ctx->GetS32(6));
                            if (!atEnd)
                            {
                                ctx->SetS32(6, ctx->GetS32(6) + 8);
                                bool below;
                                do
                                {
                                    ctx->SetU64(2, ctx->GetU64(6) < ctx->GetU64(3) ? 1UL : 0UL);
                                    below = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetS32(6, ctx->GetS32(6) + 8);
                                } while (below);
                            }
                            // r4 - (r4 - r6) equals the new end computed above, which is written
                            // to object+16.
                            ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(5));
                            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18) + 4u, ctx->GetU32(2));
                        }
                    }
                    // The entry offset is computed again because r6 was overwritten above.
                    long mulResult3 = (long)ctx->GetS32(17) * (long)ctx->GetS32(21);
                    ctx->LO = (ulong)(int)mulResult3;
                    ctx->HI = (ulong)(int)(mulResult3 >> 32);
                    ctx->SetS32(6, (int)mulResult3);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 28u));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(19) + 12u));
                    ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    // Entry address at sp+260 and 1 at sp+256 form a little-endian 8-byte value;
                    // the LDL/LDR pair loads it into r2 and SDL/SDR store it at begin + slot*8
                    // without needing 8-byte alignment.
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 260u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 3);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 256u, ctx->GetU32(22));
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                    // LDL/LDR
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 263u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 256u);
                    // SDL/SDR
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 28u));
                    ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(2));
                    // The word at entry+8 is relocated by the base, zero left alone.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 8u));
                    skip = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                    if (!skip)
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + 8u, ctx->GetU32(2));
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 28u));
                    ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(4));
                    // The item count at entry+4 is read; zero or negative skips the item loop, and
                    // r5 counts items from 0.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 4u));
                    bool noItems = ctx->GetS64(3) <= 0L;
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!noItems)
                    {
                        ctx->SetS32(2, 12);
                        long mulResult4 = (long)ctx->GetS32(17) * (long)ctx->GetS32(2);
                        ctx->LO = (ulong)(int)mulResult4;
                        ctx->HI = (ulong)(int)(mulResult4 >> 32);
                        ctx->SetS32(6, (int)mulResult4);
                        ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(4));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 8u));
                        while (true)
                        {
                            // Items are 4-byte words in the list at entry+8; each item pointer is
                            // relocated, then the word at +8 of the object it points to.
                            ctx->SetS32(4, (int)ctx->GetU32(5) << 2);
                            ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(2));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                            skip = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                            if (!skip)
                            {
                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3), ctx->GetU32(2));
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 28u));
                            ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(2));
                            // The entry and list addresses are re-read from the table because r2
                            // and r3 are reused.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 8u));
                            ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 8u));
                            skip = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                            if (!skip)
                            {
                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + 8u, ctx->GetU32(2));
                            }
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 28u));
                            // The signed compare ends the loop once r5 reaches the item count.
                            ctx->SetS32(5, ctx->GetS32(5) + 1);
                            ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(4));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 4u));
                            ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1UL : 0UL);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                break;
                            }
                            // The list pointer is reloaded for the next item.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 8u));
                        }
                    }
                    // The count at +24 is re-read on every pass, and the loop repeats while the
                    // next index is below it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + 24u));
                    ctx->SetU64(17, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1UL : 0UL);
                    more = ctx->GetU64(2) != ctx->GetU64(0);
                    // The next entry offset is computed in advance for the top of the loop, just
                    // as before the loop began.
                    long mulResult5 = (long)ctx->GetS32(17) * (long)ctx->GetS32(21);
                    ctx->LO = (ulong)(int)mulResult5;
                    ctx->HI = (ulong)(int)(mulResult5 >> 32);
                    ctx->SetS32(2, (int)mulResult5);
                } while (more);
            }
        }
        // All seven saved registers come back at full 128 bits, with r31, before the frame is
        // released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 384u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 368u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 352u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 336u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 320u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 304u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 288u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 272u));
        ctx->SetS32(29, ctx->GetS32(29) + 400);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Two routines run over an emulated CPU context and a flat ram buffer read and written through
 * Ps2Memory. In the context, register 29 is the stack pointer, register 31 is the return address
 * and register 0 reads as zero. sub_002B1840 takes an object in register 4 and scans a
 * length-prefixed pointer array for elements that match a key taken from the object. It counts the
 * matches into the object's word at +200, gets a count*24-byte buffer from sub_003C0418, fills one
 * 24-byte record per match, stores the buffer at +196 and may pass it to sub_0047D228.
 * sub_002B1A80 takes an object, picks one of those records by index and uses the record's first
 * word to set flags at +204 and +208; these flags steer its later helper calls. Both methods save
 * the registers they use in a stack frame and report the return address to
 * RuntimeDispatcher.OnReturn, except on the JumpIndirect path.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from function at 0x002B1840
    /// </summary>
    public static unsafe void sub_002B1840(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the method returns before building its
        // frame, so no register is saved, changed or restored.
        if (RuntimeDispatcher.CheckEntry(0x002B1840u, ctx, ram))
        {
            return;
        }

        // Builds an 80-byte frame: registers 16 to 19 are saved as 128-bit values at +64, +48, +32
        // and +16, and the return address as 64 bits at +0. The epilogue reloads these same slots.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(19));
        // Register 17 keeps the object pointer passed in register 4 for the whole method, because
        // register 4 is reused as a multiplier and as a call argument.
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(16));
        ctx->SetS32(4, 20);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Reads an index at +184 and a table base at +176, then computes base + index*20. For
        // example, index 3 with base 0x1000 gives the entry address 0x103C in register 19.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 184u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 176u)));
        // LO and HI receive the low and high halves of the 64-bit product, so later reads of those
        // registers see the multiply result. Only the low 32 bits become the offset.
        long temp_0 = (long)(ctx->GetS32(2)) * (long)(ctx->GetS32(4));
        ctx->LO = (ulong)(int)(temp_0);
        ctx->HI = (ulong)(int)(temp_0 >> 32);
        ctx->SetS32(2, (int)temp_0);
        ctx->SetS32(19, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
        // If the entry address is zero, the method skips all the work and returns 0 in register 2.
        // Every other path ends with register 2 set to 1.
        bool c_0 = ctx->GetU64(19) == ctx->GetU64(0);
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!c_0)
        {
            {
                // Register 18 gets a pointer loaded from a fixed global address; the word it
                // points to is the start of a pointer array and is re-read at every loop test.
                // Register 7 counts element positions from zero.
                ctx->SetS32(2, 5308416);
                ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 20148u)));
                // The match count at +200 is reset before the first pass, so each call recounts
                // from zero rather than adding to an earlier total.
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 200u), ctx->GetU32(0));
                if (true)
                {
                    // Register 6 is the cursor into the pointer array and starts at its first
                    // slot. The jump enters the loop at its end test, so an empty array runs no
                    // body.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    goto L_002B19C0;
                }
                L_002B1960:
                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(19) + 4u)));
                bool c_1 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 836u)));
                // An element is rejected, leaving register 2 at 0, if it is null, if it is at
                // position 0, or if its word at +12 equals the object's +836. Otherwise its word
                // at +16 goes on to the key test.
                if (!c_1)
                {
                    bool c_2 = ctx->GetU64(7) == ctx->GetU64(0);
                    ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (c_2)
                    {
                        goto L_002B19D0;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 12u)));
                    if (!(ctx->GetU64(2) == ctx->GetU64(4)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 16u)));
                        goto L_002B1910;
                    }
                }
                if (true)
                {
                    ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    goto L_002B19D0;
                }
                L_002B1910:
                bool c_3 = !(ctx->GetU64(2) == ctx->GetU64(5));
                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!c_3)
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(3) + 20u)));
                    ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
                }
                L_002B19D0:
                bool c_4 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(6, unchecked(ctx->GetS32(6) + 4));
                if (!c_4)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 200u)));
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 200u), ctx->GetU32(2));
                }
                ctx->SetS32(7, unchecked(ctx->GetS32(7) + 1));
                L_002B19C0:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                bool c_5 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!c_5)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4294967292u)));
                }
                ctx->SetS32(2, (int)((uint)(ctx->GetU32(2)) << 2));
                ctx->SetS32(2, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                if (!(ctx->GetU64(6) == ctx->GetU64(2)))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    goto L_002B1960;
                }
                // With no matches, the method returns 1 without calling sub_003C0418 and without
                // writing +196.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 200u)));
                bool c_6 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!c_6)
                {
                    // Register 4 becomes count*24, the size of one 24-byte record per match. As
                    // before every call here, register 31 is loaded with a return address first.
                    ctx->SetS32(4, 24);
                    ctx->SetU64(31, 2824472UL);
                    long temp_1 = (long)(ctx->GetS32(16)) * (long)(ctx->GetS32(4));
                    ctx->LO = (ulong)(int)(temp_1);
                    ctx->HI = (ulong)(int)(temp_1 >> 32);
                    ctx->SetS32(4, (int)temp_1);
                    sub_003C0418(ctx, ram);
                    // The pointer returned in register 2 is copied to register 3, and six zero
                    // words are written per record. Register 4 counts down from count-1 and the
                    // loop stops once it reaches -1, so a count of 3 clears the records at +0, +24
                    // and +48.
                    ctx->SetS32(4, unchecked(ctx->GetS32(16) + -1));
                    bool c_7 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetU64(3, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    if (!c_7)
                    {
                        ctx->SetS32(5, -1);
                        bool c_8;
                        do
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                            ctx->SetS32(4, unchecked(ctx->GetS32(4) + -1));
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 4u), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 8u), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 12u), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 16u), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 20u), ctx->GetU32(0));
                            c_8 = !(ctx->GetU64(4) == ctx->GetU64(5));
                            ctx->SetS32(3, unchecked(ctx->GetS32(3) + 24));
                        } while (c_8);
                    }
                    // The buffer is stored at +196, the offset that sub_002B1A80 later indexes.
                    // The count remains at +200.
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 196u), ctx->GetU32(2));
                    // Register 8 is built from an upper half and an OR of low bits; it is the
                    // fallback written into a record whose element has zero at +12. Register 9
                    // holds the byte offset of the next record, register 10 the number of records
                    // written, register 7 the position and register 11 the value stored in each
                    // record's first word.
                    ctx->SetS32(8, -711196672);
                    ctx->SetU64(10, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetS32(11, 4);
                    ctx->SetU64(8, (ctx->GetU64(8) | 31669UL));
                    if (true)
                    {
                        ctx->SetU64(9, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        goto L_002B1AD0;
                    }
                    // The second pass repeats the first pass's tests with registers 3 and 4
                    // swapped: register 4 holds the element and register 3 holds the object's +836
                    // word.
                    L_002B1A30:
                    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(19) + 4u)));
                    bool c_9 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 836u)));
                    if (!c_9)
                    {
                        bool c_10 = ctx->GetU64(7) == ctx->GetU64(0);
                        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (c_10)
                        {
                            goto L_002B1AE0;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 12u)));
                        if (!(ctx->GetU64(2) == ctx->GetU64(3)))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 16u)));
                            goto L_002B1A80;
                        }
                    }
                    if (true)
                    {
                        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        goto L_002B1AE0;
                    }
                    L_002B1A80:
                    bool c_11 = !(ctx->GetU64(2) == ctx->GetU64(5));
                    ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!c_11)
                    {
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(4) + 20u)));
                        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
                    }
                    L_002B1AE0:
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 4));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 196u)));
                        bool c_12 = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(3, unchecked(ctx->GetS32(9) + ctx->GetS32(2)));
                        if (!c_12)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(11));
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 20u), ctx->GetU32(4));
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 4u), ctx->GetU32(7));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 12u)));
                            bool c_13 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 8u), ctx->GetU32(2));
                            if (!c_13)
                            {
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 8u), ctx->GetU32(8));
                            }
                        }
                        // The record offset advances by 24 and the written count by one only on a
                        // pass, which keeps records packed. The position in register 7 advances
                        // for every element.
                        ctx->SetS32(9, unchecked(ctx->GetS32(9) + 24));
                        ctx->SetS32(10, unchecked(ctx->GetS32(10) + 1));
                        ctx->SetS32(6, unchecked(ctx->GetS32(6) + 4));
                    }
                    ctx->SetS32(7, unchecked(ctx->GetS32(7) + 1));
                    L_002B1AD0:
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    bool c_14 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!c_14)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4294967292u)));
                    }
                    ctx->SetS32(2, (int)((uint)(ctx->GetU32(2)) << 2));
                    ctx->SetS32(2, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                    // Besides stopping at the array end, the second pass stops once the written
                    // count reaches the count at +200. This means it writes at most as many
                    // records as the buffer was sized for.
                    if (ctx->GetU64(6) == ctx->GetU64(2))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 164u)));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 200u)));
                        ctx->SetU64(2, ctx->GetU64(10) < ctx->GetU64(2) ? 1UL : 0UL);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            goto L_002B1A30;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 164u)));
                    }
                    // The object's word at +164 selects a follow-up. Values 1 and 2 each pick a
                    // fixed address built from a shared base; any other value leaves register 7 at
                    // 0 and skips the call.
                    ctx->SetS32(2, 1);
                    bool c_15 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!c_15)
                    {
                        ctx->SetS32(2, 2);
                        bool c_16 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(2, 2883584);
                        if (c_16)
                        {
                            goto L_002B1BA8;
                        }
                        else
                        {
                            if (true)
                            {
                                goto L_002B1BB0;
                            }
                        }
                    }
                    else
                    {
                        ctx->SetS32(2, 2883584);
                        if (true)
                        {
                            ctx->SetS32(7, unchecked(ctx->GetS32(2) + -2424));
                            goto L_002B1BB0;
                        }
                    }
                    L_002B1BA8:
                    ctx->SetS32(7, unchecked(ctx->GetS32(2) + -2344));
                    L_002B1BB0:
                    bool c_17 = ctx->GetU64(7) == ctx->GetU64(0);
                    ctx->SetS32(6, 24);
                    if (!c_17)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 200u)));
                        ctx->SetU64(31, 2824800UL);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 196u)));
                        sub_0047D228(ctx, ram);
                    }
                    ctx->SetS32(2, 1);
                }
            }
        }
        // Reloads registers 16 to 19 and the return address from the frame, then pops 80 bytes.
        // Register 2 still holds the 0 or 1 result.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from function at 0x002B1A80
    /// </summary>
    public static unsafe void sub_002B1A80(CpuContext* ctx, byte* ram)
    {
        // As in sub_002B1840, a true result from CheckEntry returns before any frame is built.
        if (RuntimeDispatcher.CheckEntry(0x002B1A80u, ctx, ram))
        {
            return;
        }

        // Builds a 96-byte frame that saves registers 16 to 20 and the return address. Register 16
        // keeps the object pointer from register 4, and register 19 starts at 0 as the loop index.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(16));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(20));
        ctx->SetU64(19, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2824876UL);
        // Register 17 is set to object+212, the area the loop walks, before sub_002B2090 is called
        // with the object still in register 4.
        ctx->SetS32(17, unchecked(ctx->GetS32(16) + 212));
        sub_002B2090(ctx, ram);
        // Register 20 is the address of a fixed table of 4-byte words; the loop indexes it with a
        // value read from the object.
        ctx->SetS32(3, 5046272);
        ctx->SetS32(20, unchecked(ctx->GetS32(3) + 11080));
        bool c_2;
        // Runs exactly four times, for index 0 to 3, with register 17 stepping by 4. For index 2
        // it reads the flag at object+236 and the table index at object+220. A zero flag skips
        // that slot's work, but the slot is still counted.
        do
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 16u)));
            bool c_0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
            if (!c_0)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 0u)));
                // sub_002E8688 gets object+144 in register 4 and the slot index in register 5. Its
                // result becomes register 5 for the next call, and the table word is kept in
                // register 18 across the call.
                ctx->SetS32(4, unchecked(ctx->GetS32(16) + 144));
                ctx->SetS32(2, (int)((uint)(ctx->GetU32(2)) << 2));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(20)));
                ctx->SetU64(31, 2824924UL);
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0u)));
                sub_002E8688(ctx, ram);
                ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u)));
                // If the object's first word is zero, the slot ends after that call. The index is
                // bumped on this branch instead of at the shared increment, so each iteration adds
                // exactly one.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(19, unchecked(ctx->GetS32(19) + 1));
                    goto L_002B1B20;
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 28u)));
                bool c_1 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(6, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                // sub_0027A1D0 runs only when the word at +28 is nonzero. It receives that word,
                // the sub_002E8688 result, the table word, the word at +124, and zero in register
                // 8.
                if (!c_1)
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 124u)));
                    ctx->SetU64(31, 2824964UL);
                    ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_0027A1D0(ctx, ram);
                }
            }
            ctx->SetS32(19, unchecked(ctx->GetS32(19) + 1));
            L_002B1B20:
            ctx->SetU64(2, ctx->GetU64(19) < 4UL ? 1UL : 0UL);
            c_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(17, unchecked(ctx->GetS32(17) + 4));
        } while (c_2);
        // The record index is +188*6 + +192; with values 1 and 2 that gives 8. Only if it is below
        // the count at +200 (unsigned) does register 17 point into the buffer at +196, at 8*24 =
        // 192 bytes in; otherwise register 17 is 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 188u)));
        ctx->SetS32(4, 6);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 192u)));
        long temp_0 = (long)(ctx->GetS32(3)) * (long)(ctx->GetS32(4));
        ctx->LO = (ulong)(int)(temp_0);
        ctx->HI = (ulong)(int)(temp_0 >> 32);
        ctx->SetS32(3, (int)temp_0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 200u)));
        ctx->SetS32(4, unchecked(ctx->GetS32(3) + ctx->GetS32(5)));
        ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(2) ? 1UL : 0UL);
        bool c_3 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 24);
        if (!c_3)
        {
            if (true)
            {
                ctx->SetU64(17, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                goto L_002B1BEC;
            }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 196u)));
        long temp_1 = (long)(ctx->GetS32(4)) * (long)(ctx->GetS32(2));
        ctx->LO = (ulong)(int)(temp_1);
        ctx->HI = (ulong)(int)(temp_1 >> 32);
        ctx->SetS32(2, (int)temp_1);
        ctx->SetS32(17, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
        L_002B1BEC:
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 204u), ctx->GetU32(0));
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2825052UL);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 208u), ctx->GetU32(0));
        sub_002B1F78(ctx, ram);
        bool c_4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5046272);
        if (!c_4)
        {
            // The record is examined only when sub_002B1F78 returned nonzero and a record was
            // found. A first word of 6 or more leaves both flags at 0.
            bool c_5 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            if (c_5)
            {
                goto L_002B1C70;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(2, ctx->GetU64(3) < 6UL ? 1UL : 0UL);
            bool c_6 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!c_6)
            {
                // The record's first word indexes a six-entry table of 4-byte code addresses, so
                // value 3 reads the entry 12 bytes in. Of the three known addresses, one sets
                // +208, one sets +204 and one sets neither.
                ctx->SetS32(3, (int)((uint)(ctx->GetU32(3)) << 2));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + -11200));
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 0u)));
                switch (ctx->GetU32(4))
                {
                    case 2825108:
                        goto L_002B1C54;
                    case 2825120:
                        goto L_002B1C60;
                    case 2825128:
                        goto L_002B1C68;
                }
                // Any other address is passed to RuntimeDispatcher.JumpIndirect, and this method
                // returns at once, skipping its epilogue and every call below.
                RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                return;
                L_002B1C54:
                ctx->SetS32(2, 1);
                if (true)
                {
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 208u), ctx->GetU32(2));
                    goto L_002B1C68;
                }
                L_002B1C60:
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 204u), ctx->GetU32(2));
            }
            L_002B1C68:
            ctx->SetS32(2, 5046272);
        }
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        L_002B1C70:
        ctx->SetU64(31, 2825144UL);
        // Register 17 becomes a fixed address built from the same base as the table. It is passed
        // in register 5 to the helpers that follow.
        ctx->SetS32(17, unchecked(ctx->GetS32(2) + -18880));
        sub_002B2288(ctx, ram);
        // The result of sub_002B2288 is stored at +564. sub_002BFD58 then receives the object, the
        // fixed address and the +204 flag.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 204u)));
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 564u), ctx->GetU32(2));
        ctx->SetU64(31, 2825164UL);
        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_002BFD58(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 204u)));
        // When the +204 flag is clear, sub_0027A4F8 runs with the word at +28. If it returns
        // nonzero and both the object's first word and +28 are nonzero, sub_0027A3C0 runs too.
        bool c_7 = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(2, 5046272);
        if (!c_7)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 28u)));
            ctx->SetU64(31, 2825188UL);
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_0027A4F8(ctx, ram);
            bool c_8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!c_8)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u)));
                bool c_9 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 5046272);
                if (!c_9)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 28u)));
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        // When +28 is zero, this branch reads the +208 flag itself and jumps past
                        // the common read, reaching the same state.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 208u)));
                        goto L_002B1D24;
                    }
                    ctx->SetU64(31, 2825228UL);
                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_0027A3C0(ctx, ram);
                    ctx->SetS32(2, 5046272);
                }
            }
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 208u)));
        L_002B1D24:
        ctx->SetS32(17, unchecked(ctx->GetS32(2) + -11224));
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2825252UL);
        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_002BFD58(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 208u)));
        // Every path below reloads register 16 from its frame slot, because the shared restore
        // after this block does not reload it.
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
        }
        else
        {
            // With +208 clear, sub_0027A8F0 is tried with the word at +32. sub_00272FD8 follows
            // only if that returns nonzero and both the object's first word and +32 are nonzero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 32u)));
            ctx->SetU64(31, 2825276UL);
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_0027A8F0(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 32u)));
                    bool c_10 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
                    if (!c_10)
                    {
                        ctx->SetU64(31, 2825316UL);
                        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_00272FD8(ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
                    }
                }
            }
        }
        // On this exit register 2 is always 1. The remaining saved registers and the return
        // address are reloaded and the 96-byte frame is popped before OnReturn.
        ctx->SetS32(2, 1);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Replaces the two topmost pointers of an entry array (register 4 on entry: word count at +0, word
 * base at +8) with one result object whose word at +12 is 1 when the lower entry compares less
 * than the top one, and 0 otherwise. When both header words have kind 1 or 42 with bit 4 set, the
 * entries are compared through sub_0047C808. Otherwise each entry must first pass a numeric-form
 * check, which scans the text for kinds 1 and 42; sub_003A8808 or sub_003A8700 then convert both
 * entries and the values are compared. If sub_003636D0 returns 7 at the start and either header
 * lacks bit 4, or if either entry fails the numeric check, the pair is replaced by the word stored
 * at 5439488 - 21524 instead. Each popped and each pushed entry gets an indirect call through the
 * table reached from its word at +8, and every saved register is restored before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 must point at the array header on entry. Entries count-2 and count-1 are read
    /// without any test of the count, so callers must supply at least two entries. Registers 16 to
    /// 22, 31 and FPU register 20 are saved on entry and restored at restore. Register 2 is the
    /// working flag throughout: it holds a header word, then the accepted/rejected mark of the
    /// numeric check, then the comparison outcome.
    /// </summary>
    public static unsafe void sub_00370C30(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this entry address, the method returns at once, before
        // the frame is reserved or any register is changed.
        if (RuntimeDispatcher.CheckEntry(0x00370C30, ctx, ram)) return;
        bool branch;
        // Reserves a 176-byte frame. sp+32 to sp+163 hold the saved registers. sp+0 holds the text
        // object during a numeric check, and sp+16 and sp+20 are the slots filled by sub_00480E50
        // for the top and the lower entry.
        ctx->SetS32(29, (int)(((long)ctx->GetS32(29) + (long)-176)));
        Ps2Memory.Write128(ctx, ram, (uint)(((long)ctx->GetU32(29) + 112L)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(((long)ctx->GetU32(29) + 144L)), ctx->GetVec(16));
        // Register 18 keeps the array header pointer for the whole method. The count is always
        // re-read through it after a call rather than kept in a register, so any count change made
        // by the called code is picked up.
        ctx->SetU64(18, (ulong)(((ctx->GetU64(4)) + (ctx->GetU64(0)))));
        Ps2Memory.Write128(ctx, ram, (uint)(((long)ctx->GetU32(29) + 128L)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(((long)ctx->GetU32(29) + 96L)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(((long)ctx->GetU32(29) + 80L)), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(((long)ctx->GetU32(29) + 64L)), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(((long)ctx->GetU32(29) + 48L)), ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, (uint)(((long)ctx->GetU32(29) + 32L)), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)(((long)ctx->GetU32(29) + 160L)), ctx->GetFpuBits(20));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(18)))));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(18) + 8L))));
        // Worked example with count 5: register 3 becomes (5-1)*4 + base = base+16 and register 2
        // becomes 5*4 + base = base+20. The loads at offset -4 then fetch entry 3 into register 16
        // (the lower entry) and entry 4 into register 17 (the top entry).
        ctx->SetS32(3, (int)((long)ctx->GetS32(2) + (long)-1));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(3, (int)(((long)ctx->GetS32(3) + (long)ctx->GetS32(4))));
        ctx->SetS32(2, (int)(((long)ctx->GetS32(2) + (long)ctx->GetS32(4))));
        // Adding 4294967292 and truncating to 32 bits subtracts 4. Every other large offset in
        // this method works the same way: 4294940952 subtracts 26344, 4294945772 subtracts 21524,
        // 4294964776 subtracts 2520, 4294964764 subtracts 2532 and 4294958964 subtracts 8332.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(3) + 4294967292L))));
        // Register 31 receives a fixed value before every call in this method. The caller's own
        // value, saved at sp+32, is reloaded only at restore and passed to OnReturn.
        ctx->SetU64(31, (ulong)3607684L);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(2) + 4294967292L))));
        // sub_003636D0 is called here with register 4 holding the array base. Only a return value
        // of exactly 7 leads into the bit-4 tests below; any other value sends the top header
        // straight to check_types.
        sub_003636D0(ctx, ram);
        ctx->SetS32(3, (int)((long)0 + (long)7));
        // The branch flag is taken from the call's return before register 2 is overwritten with
        // the top entry's header word. check_types expects that header word in register 2, so
        // these two steps must keep this order.
        branch = !(ctx->GetU64(2) == ctx->GetU64(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(17))));
        // Reached only when sub_003636D0 returned 7. If either entry's header has bit 4 (value 16)
        // clear, the pair is popped and replaced by the stored word. Only when both headers have
        // it set does control continue to check_types.
        if (!branch)
        {
            // Shifting right by 4, masking with 1 and XOR-ing with 1 yields 1 exactly when bit 4
            // is clear. Header 0x10 gives 0 and header 0x00 gives 1.
            ctx->SetS32(2, (int)(((long)ctx->GetS32(2)) >> 4));
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
            if (!(((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0))))
            {
                // The top header lacks bit 4, so register 2 is reloaded with the count. The code
                // after this block tests the count before it pops.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(18)))));
            }
            else
            {
                // The top header has bit 4 set, so the same test is applied to the lower entry's
                // header.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(16)))));
                ctx->SetS32(2, (int)(((long)ctx->GetS32(2)) >> 4));
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
                if (((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0)))
                {
                    // Both headers have bit 4 set, so the top header word goes to check_types in
                    // register 2. This matches the path taken when sub_003636D0 returned something
                    // other than 7.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(17)))));
                    goto check_types;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(18)))));
            }
            // Registers 22, 19 and 21 receive base values. The pop loop and push_result later
            // combine them with fixed negative offsets to form call arguments and the address of
            // the replacement word. Register 17 becomes the loop limit 2.
            ctx->SetS32(17, (int)2);
            ctx->SetS32(22, (int)5111808);
            ctx->SetS32(19, (int)5439488);
            // With fewer than two entries nothing is popped and the count is not rewritten.
            // push_result then appends onto the existing count.
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 2L ? 1 : 0));
            branch = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(21, (int)5111808);
            if (branch)
            {
                goto push_result;
            }
            // Register 16 is the pop index and starts at 1. The loop ends once register 16 exceeds
            // register 17, which holds 2, so indexes 1 and 2 are handled.
            ctx->SetS32(16, (int)1);
            ctx->SetS32(20, (int)5111808);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(18)))));
            // Each pass pops one entry from the top. The count comes from register 18's header,
            // re-read after the previous call. With count 5, pass 1 takes entry 5-1 = 4 and pass 2
            // takes entry 5-2 = 3.
            do
            {
                ctx->SetS32(5, (int)((long)ctx->GetS32(20) + (long)-6224));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(18) + 8L))));
                ctx->SetS32(6, (int)((long)ctx->GetS32(22) + (long)-6424));
                ctx->SetS32(2, (int)((long)ctx->GetS32(2) - (long)ctx->GetS32(16)));
                ctx->SetS32(7, (int)180);
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(16, (int)((long)ctx->GetS32(16) + (long)1));
                ctx->SetS32(2, (int)(((long)ctx->GetS32(2) + (long)ctx->GetS32(3))));
                // Register 9 is the popped entry. Its word at +8 points to a block: the signed
                // halfword at +16 of that block is added to the entry pointer to form register 4,
                // and the word at +20 of that block is the call target.
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(2)))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(9) + 8L))));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(3) + 16L))));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(3) + 20L))));
                var callTarget = ctx->GetU32(8);
                ctx->SetU64(31, (ulong)3607840L);
                ctx->SetS32(4, (int)(((long)ctx->GetS32(9) + (long)ctx->GetS32(4))));
                // Besides register 4, the target receives register 5 = register 20 minus 6224,
                // register 6 = register 22 minus 6424 and register 7 = 180.
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                // The loop continues while 2 is not less than the incremented index. After index 1
                // the value is 2 and the loop goes on; after index 2 the value is 3 and it stops.
                ctx->SetS32(2, (int)(ctx->GetS64(17) < ctx->GetS64(16) ? 1 : 0));
                branch = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(18)))));
            } while (branch);
            // The count re-read after the second call is reduced by 2 and stored, which drops both
            // entries. Any count change made by the called code is therefore kept.
            ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)-2));
            goto store_count;
        }
        // Register 2 holds the top entry's header word here, and register 3 keeps a copy of it for
        // the numeric check further down. Register 5 becomes 1 only when the kind (header >> 25,
        // the top 7 bits) is 1 or 42 and bit 4 is set.
        check_types:
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, (int)1);
        // Example: header 0x54000010 >> 25 is 42 and bit 4 is set, so register 5 becomes 1. Header
        // 0x02000000 has kind 1 but bit 4 is clear, so register 5 stays 0.
        ctx->SetS32(4, (int)(ctx->GetU32(2) >> 25));
        branch = ctx->GetU64(4) == ctx->GetU64(6);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        if (!branch)
        {
            // Kinds other than 1 and 42 skip the bit test and leave register 5 at 0.
            ctx->SetS32(2, (int)42);
            if (!(ctx->GetU64(4) == ctx->GetU64(2)))
            {
                goto first_kind_done;
            }
        }
        ctx->SetS32(2, (int)(((long)ctx->GetS32(3)) >> 4));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        if (ctx->GetU64(2) != 0UL)
        {
            ctx->SetU64(5, ctx->GetU64(6));
        }
        first_kind_done:
        branch = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branch)
        {
            // Register 4 keeps the lower header so that its kind can be read again once both tests
            // are done.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(16)))));
            ctx->SetS32(7, (int)1);
            ctx->SetS32(5, (int)(ctx->GetU32(2) >> 25));
            branch = ctx->GetU64(5) == ctx->GetU64(7);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            if (!branch)
            {
                ctx->SetS32(2, (int)42);
                if (!(ctx->GetU64(5) == ctx->GetU64(2)))
                {
                    goto second_kind_done;
                }
            }
            ctx->SetS32(2, (int)(((long)ctx->GetS32(4)) >> 4));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            if (ctx->GetU64(2) != 0UL)
            {
                ctx->SetU64(6, ctx->GetU64(7));
            }
            second_kind_done:
            branch = ctx->GetU64(6) == ctx->GetU64(0);
            // Register 2 takes the lower entry's kind now, because the next step uses it to decide
            // where that entry's text pointer is read.
            ctx->SetS32(2, (int)(ctx->GetU32(4) >> 25));
            if (!branch)
            {
                // For kind 1 the entry itself holds the text pointer. For the other passing kind,
                // 42, the holder is the word at +36. In both cases the word at +12 of the holder,
                // plus 8, is what gets compared.
                ctx->SetS32(6, (int)1);
                branch = ctx->GetU64(2) == ctx->GetU64(6);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!branch)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(16) + 36L))));
                }
                // Register 3 becomes the top entry's kind, and it picks the holder for the top
                // entry in the same way as for the lower one.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(4) + 12L))));
                ctx->SetS32(3, (int)(ctx->GetU32(3) >> 25));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                branch = ctx->GetU64(3) == ctx->GetU64(6);
                ctx->SetS32(4, (int)((long)ctx->GetS32(2) + (long)8));
                if (!branch)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(17) + 36L))));
                }
                // Registers 22 and 21 are set here because this path jumps to build_result and
                // never passes reset_bases. The pop and push code needs them.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(5) + 12L))));
                ctx->SetS32(22, (int)5111808);
                ctx->SetS32(21, (int)5111808);
                ctx->SetU64(31, (ulong)3608032L);
                ctx->SetS32(5, (int)((long)ctx->GetS32(5) + (long)8));
                // sub_0047C808 receives the lower entry's text in register 4 and the top entry's
                // text in register 5.
                sub_0047C808(ctx, ram);
                // Only the sign bit is kept, giving 1 for a negative return and 0 otherwise. A
                // return of -3 (0xFFFFFFFD) yields 1; a return of 0 or 5 yields 0.
                ctx->SetS32(2, (int)(ctx->GetU32(2) >> 31));
                goto build_result;
            }
        }
        // Numeric check of the top entry; register 2 = 0 marks it accepted. Kind 7 or 6 with bit 4
        // set is accepted at once. Kind 1 or 42 with bit 4 set goes through the text scan. Any
        // other kind with bit 4 set is rejected unless it is 3. Every remaining case is decided by
        // sub_003636D0.
        ctx->SetS32(4, (int)(ctx->GetU32(3) >> 25));
        ctx->SetS32(2, (int)7);
        branch = !(ctx->GetU64(4) == ctx->GetU64(2));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // For kind 7 with bit 4 set, register 5 becomes 1. That makes register 2 = 0 and skips
        // every further test.
        if (!branch)
        {
            ctx->SetS32(2, (int)(((long)ctx->GetS32(3)) >> 4));
            ctx->SetU64(5, (ulong)(((ctx->GetU64(2)) & ((ulong)(ulong)1L))));
        }
        branch = !(ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branch)
        {
            // Kind 6 with bit 4 set is handled the same way as kind 7.
            ctx->SetS32(2, (int)(((long)0 + (long)6)));
            branch = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!branch)
            {
                ctx->SetS32(2, (int)(((long)ctx->GetS32(3)) >> 4));
                ctx->SetU64(5, (ulong)(((ctx->GetU64(2)) & ((ulong)(ulong)1L))));
            }
            branch = !(ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!branch)
            {
                // This reuses the kind-1-or-42-with-bit-4 test from check_types, so only text-like
                // entries reach the scan.
                ctx->SetS32(6, (int)1);
                branch = ctx->GetU64(4) == ctx->GetU64(6);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!branch)
                {
                    ctx->SetS32(2, (int)((long)0 + (long)42));
                    if (!(ctx->GetU64(4) == ctx->GetU64(2)))
                    {
                        goto num_check_done;
                    }
                }
                ctx->SetS32(2, (int)(((long)ctx->GetS32(3)) >> 4));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                if (((ulong)ctx->GetU64(2)) != ((ulong)(ulong)0L))
                {
                    ctx->SetU64(5, (ulong)ctx->GetU64(6));
                }
                num_check_done:
                branch = ctx->GetU64(5) == ctx->GetU64(0);
                // Register 6 holds the base of the halfword counter at 4849664 - 2520.
                ctx->SetS32(6, (int)4849664);
                if (!branch)
                {
                    // The counter's address is stored at sp+0 and the counter is raised by one
                    // before sub_003A8AC8 is called. The call receives the entry in register 4 and
                    // sp in register 5. Everything after the call reads the object from sp+0, not
                    // from a register.
                    ctx->SetU64(5, (ulong)(((ctx->GetU64(29)) + (ctx->GetU64(0)))));
                    ctx->SetS32(3, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(6) + 4294964776L))));
                    ctx->SetS32(2, (int)((long)ctx->GetS32(6) + (long)-2520));
                    ctx->SetU64(4, (ulong)(((ctx->GetU64(17)) + (ctx->GetU64(0)))));
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU64(29))), (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)1));
                    ctx->SetU64(31, (ulong)3608180L);
                    Ps2Memory.Write16(ctx, ram, (uint)(((long)ctx->GetU32(6) + 4294964776L)), (ushort)ctx->GetU32(3));
                    sub_003A8AC8(ctx, ram);
                    // The object now at sp+0 is read with this layout: a halfword count at +0, a
                    // halfword byte length at +2, a halfword at +4 used when the object is handed
                    // back, and the text bytes from +8 onward.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(29)))));
                    ctx->SetS32(6, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 2L))));
                    // A nonzero length continues with the first byte. A zero length rejects the
                    // entry (register 2 = 1) whether or not the count at +0 reaches 0.
                    if (!(((ulong)ctx->GetU64(6)) == ((ulong)ctx->GetU64(0))))
                    {
                        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(((long)ctx->GetU32(5) + 8L))));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU64(5)))));
                        // Every exit from the text checks does this step. It lowers the halfword
                        // at +0 and, only when that reaches 0, calls sub_003AD7F8 with three
                        // arguments: the word at 5439488 - 26344, the object, and its +4 halfword
                        // plus 9. A +4 value of 20 passes 29.
                        ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)-1));
                        ctx->SetU64(3, (ulong)(((ctx->GetU64(2)) & ((ulong)(ulong)65535L))));
                        branch = !(ctx->GetU64(3) == ctx->GetU64(0));
                        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU64(5))), (ushort)ctx->GetU32(2));
                        if (branch)
                        {
                            goto set_true;
                        }
                        ctx->SetS32(6, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 4L))));
                        ctx->SetS32(2, (int)5439488);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(2) + 4294940952L))));
                        ctx->SetU64(31, (ulong)3608236L);
                        ctx->SetS32(6, (int)((long)ctx->GetS32(6) + (long)9));
                        sub_003AD7F8(ctx, ram);
                        ctx->SetS32(2, (int)1);
                        goto reset_bases;
                    }
                    // The bytes are compared with ASCII codes. A leading '0' (48) in text of
                    // length 3 or more, with 'x' (120) as the second byte, goes to sub_00480E50;
                    // any other start goes to the general scan at parse_string.
                    ctx->SetS32(2, (int)48);
                    branch = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(4, (int)((long)ctx->GetS32(5) + (long)8));
                    if (!branch)
                    {
                        // Length 1 or 2, such as "0" or "0x", skips the hex attempt, so the hex
                        // call always has at least one byte after the prefix.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(6) < 3L ? 1 : 0));
                        branch = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(29)))));
                        if (branch)
                        {
                            goto parse_string;
                        }
                        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(((long)ctx->GetU32(5) + 9L))));
                        ctx->SetS32(2, (int)120);
                        branch = !(ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(29)))));
                        if (branch)
                        {
                            goto parse_string;
                        }
                        // sub_00480E50 receives the text start in register 4, the slot sp+16 in
                        // register 5 and 16 in register 6. After the call, the word at sp+16 is
                        // read as an address.
                        ctx->SetS32(5, (int)((long)ctx->GetS32(29) + (long)16));
                        ctx->SetU64(31, (ulong)3608296L);
                        ctx->SetS32(6, (int)16);
                        sub_00480E50(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(29) + 16L))));
                        // If the byte at that address is nonzero, the text is checked again by the
                        // general scan. If it is zero, the object's count is lowered and the entry
                        // is accepted with register 2 = 0.
                        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU64(3)))));
                        branch = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(29)))));
                        if (branch)
                        {
                            goto parse_string;
                        }
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(29)))));
                        ctx->SetS32(2, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU64(5)))));
                        ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)-1));
                        ctx->SetU64(3, (ulong)(((ctx->GetU64(2)) & ((ulong)(ulong)65535L))));
                        branch = !(ctx->GetU64(3) == ctx->GetU64(0));
                        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU64(5))), (ushort)ctx->GetU32(2));
                        if (!branch)
                        {
                            ctx->SetS32(6, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 4L))));
                            ctx->SetS32(2, (int)5439488);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(2) + 4294940952L))));
                            ctx->SetU64(31, (ulong)3608356L);
                            ctx->SetS32(6, (int)((long)ctx->GetS32(6) + (long)9));
                            sub_003AD7F8(ctx, ram);
                        }
                        ctx->SetU64(2, (ulong)(((ctx->GetU64(0)) + (ctx->GetU64(0)))));
                        goto reset_bases;
                    }
                    // Register 2 holds the text object, as parse_string expects on every path that
                    // reaches it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(29)))));
                    // Register 13 starts at 0 and is set to 1 at the first '.' found during the
                    // scan.
                    parse_string:
                    ctx->SetU64(13, (ulong)(((ctx->GetU64(0)) + (ctx->GetU64(0)))));
                    ctx->SetS32(4, (int)45);
                    // The last byte sits at object + length + 7, because the text starts at +8.
                    // With length 4 that is +11, the byte at index 3.
                    ctx->SetS32(3, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(2) + 2L))));
                    ctx->SetS32(3, (int)(((long)ctx->GetS32(3) + (long)ctx->GetS32(2))));
                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(((long)ctx->GetU32(3) + 7L))));
                    branch = ctx->GetU64(3) == ctx->GetU64(4);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    // The last byte passes if it is '-', '+', 'e' or '.' (45, 43, 101, 46), or if
                    // its byte in the table at 5308416 - 27607 has bit value 4 set. The byte is
                    // read signed, so codes above 127 index below the table start.
                    if (!branch)
                    {
                        ctx->SetS32(2, (int)43);
                        branch = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(2, (int)101);
                        if (!branch)
                        {
                            branch = ctx->GetU64(3) == ctx->GetU64(2);
                            ctx->SetS32(2, (int)46);
                            if (!branch)
                            {
                                branch = ctx->GetU64(3) == ctx->GetU64(2);
                                ctx->SetS32(2, (int)5308416);
                                if (!branch)
                                {
                                    ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)-27607));
                                    ctx->SetS32(2, (int)(((long)ctx->GetS32(3) + (long)ctx->GetS32(2))));
                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU64(2)))));
                                    ctx->SetU64(3, ctx->GetU64(3) & 4UL);
                                    // A table byte with value 4 set sends the first byte to
                                    // check_sign. Any other last byte rejects the entry with
                                    // register 2 = 1.
                                    if (!(((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(0))))
                                    {
                                        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(((long)ctx->GetU32(5) + 8L))));
                                        goto check_sign;
                                    }
                                    ctx->SetS32(2, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU64(5)))));
                                    ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)-1));
                                    ctx->SetU64(3, (ulong)(((ctx->GetU64(2)) & ((ulong)(ulong)65535L))));
                                    branch = !(ctx->GetU64(3) == ctx->GetU64(0));
                                    Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU64(5))), (ushort)ctx->GetU32(2));
                                    if (branch)
                                    {
                                        goto set_true;
                                    }
                                    ctx->SetS32(6, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 4L))));
                                    ctx->SetS32(2, (int)5439488);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(2) + 4294940952L))));
                                    ctx->SetU64(31, (ulong)3608488L);
                                    ctx->SetS32(6, (int)((long)ctx->GetS32(6) + (long)9));
                                    sub_003AD7F8(ctx, ram);
                                    ctx->SetS32(2, (int)1);
                                    goto reset_bases;
                                }
                            }
                        }
                    }
                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(((long)ctx->GetU32(5) + 8L))));
                    // The first byte passes if it is '.', '-' or '+', or if its table byte has
                    // value 4 set. Passing starts the scan at index 1, so the first byte is never
                    // checked again. Any other first byte lowers the count and rejects the entry.
                    check_sign:
                    ctx->SetS32(2, (int)46);
                    branch = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, (int)45);
                    if (!branch)
                    {
                        branch = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(2, (int)43);
                        if (!branch)
                        {
                            branch = ctx->GetU64(3) == ctx->GetU64(2);
                            ctx->SetS32(2, (int)5308416);
                            if (!branch)
                            {
                                ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)-27607));
                                ctx->SetS32(2, (int)(((long)ctx->GetS32(3) + (long)ctx->GetS32(2))));
                                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU64(2)))));
                                ctx->SetU64(3, ctx->GetU64(3) & 4UL);
                                if (((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(0)))
                                {
                                    ctx->SetS32(2, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU64(5)))));
                                    goto release_string;
                                }
                            }
                        }
                    }
                    // Register 7 is the scan index.
                    ctx->SetS32(7, (int)1);
                    goto scan_digits;
                    // Rejection after the first-byte test. The count is lowered and released at 0,
                    // and register 2 = 1 on both branches.
                    release_string:
                    ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)-1));
                    ctx->SetU64(3, (ulong)(((ctx->GetU64(2)) & ((ulong)(ulong)65535L))));
                    branch = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU64(5))), (ushort)ctx->GetU32(2));
                    if (branch)
                    {
                        goto set_true;
                    }
                    ctx->SetS32(6, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 4L))));
                    ctx->SetS32(2, (int)5439488);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(2) + 4294940952L))));
                    ctx->SetU64(31, (ulong)3608596L);
                    ctx->SetS32(6, (int)((long)ctx->GetS32(6) + (long)9));
                    sub_003AD7F8(ctx, ram);
                    ctx->SetS32(2, (int)1);
                    goto reset_bases;
                    // The scan visits indexes 1 to length-1, so text of length 1 is accepted
                    // without a loop. Registers 22 and 21 are set before the loop because its
                    // exits jump straight to test_first_result, past reset_bases.
                    scan_digits:
                    ctx->SetS32(2, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 2L))));
                    ctx->SetS32(22, (int)5111808);
                    ctx->SetS32(2, (int)(ctx->GetS64(7) < ctx->GetS64(2) ? 1 : 0));
                    branch = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(21, (int)5111808);
                    if (!branch)
                    {
                        // Register 6 and the sum of registers 12 and 7 both address the byte at
                        // the current index. Register 10 is the table address, and registers 9 and
                        // 8 hold '+' and '-'.
                        ctx->SetS32(2, (int)5308416);
                        ctx->SetS32(3, (int)((long)ctx->GetS32(7) + (long)8));
                        ctx->SetS32(10, (int)((long)ctx->GetS32(2) + (long)-27607));
                        ctx->SetS32(6, (int)(((long)ctx->GetS32(3) + (long)ctx->GetS32(5))));
                        ctx->SetS32(12, (int)((long)ctx->GetS32(5) + (long)8));
                        ctx->SetS32(9, (int)43);
                        ctx->SetS32(8, (int)45);
                        ctx->SetS32(11, (int)5439488);
                        do
                        {
                            // A '.' is accepted once and only sets register 13. A second '.' is
                            // judged like any other byte, by its table byte.
                            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU64(6)))));
                            ctx->SetS32(2, (int)46);
                            branch = !(ctx->GetU64(3) == ctx->GetU64(2));
                            ctx->SetS32(2, (int)(((long)ctx->GetS32(12) + (long)ctx->GetS32(7))));
                            if (!branch)
                            {
                                branch = !(ctx->GetU64(13) == ctx->GetU64(0));
                                ctx->SetS32(4, (int)101);
                                if (branch)
                                {
                                    goto check_exponent;
                                }
                                ctx->SetS32(13, (int)1);
                                goto next_char_load;
                            }
                            ctx->SetS32(4, (int)101);
                            // An 'e' at index 1 is judged by its table byte. An 'e' at index 2
                            // rejects when the first byte is '+' or '-'. An 'e' as the last byte
                            // is accepted and the loop ends. Any other 'e' needs a following '-',
                            // '+' or table-marked byte, and the index skips over that byte.
                            check_exponent:
                            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU64(2)))));
                            if (!(((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(4))))
                            {
                                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU64(6)))));
                            }
                            else
                            {
                                // Register 2 = 1 and 2 are the special indexes tested for an 'e'.
                                ctx->SetS32(2, (int)1);
                                branch = ctx->GetU64(7) == ctx->GetU64(2);
                                ctx->SetS32(2, (int)2);
                                if (!branch)
                                {
                                    if (!(((ulong)ctx->GetU64(7)) == ((ulong)ctx->GetU64(2))))
                                    {
                                        ctx->SetS32(3, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 2L))));
                                    }
                                    else
                                    {
                                        // Example: "+.e" (length 3). The last byte 'e' and the
                                        // first byte '+' pass, and index 1 '.' sets the flag. The
                                        // 'e' at index 2 then follows a leading '+', so the entry
                                        // is rejected.
                                        ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(((long)ctx->GetU32(5) + 8L))));
                                        if (((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(9)))
                                        {
                                            ctx->SetS32(2, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU64(5)))));
                                            goto release_in_loop;
                                        }
                                        if (((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(8)))
                                        {
                                            ctx->SetS32(2, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU64(5)))));
                                            goto release_in_loop;
                                        }
                                        ctx->SetS32(3, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 2L))));
                                    }
                                    // Example: "..e" (length 3). At index 2, index+1 = 3 is not
                                    // below the length 3, so the trailing 'e' is accepted and the
                                    // loop ends with register 2 = 0.
                                    ctx->SetS32(2, (int)((long)ctx->GetS32(7) + (long)1));
                                    ctx->SetU64(2, (ulong)(((ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0))));
                                    if (((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0)))
                                    {
                                        ctx->SetS32(2, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 2L))));
                                        goto next_char;
                                    }
                                    // The byte after the 'e' is examined, and register 6 advances
                                    // past it. Register 7 is advanced as well, so the two stay on
                                    // the same byte.
                                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(((long)ctx->GetU32(6) + 1L))));
                                    if (((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(8)))
                                    {
                                        ctx->SetS32(6, (int)((long)ctx->GetS32(6) + (long)1));
                                    }
                                    else
                                    {
                                        branch = ctx->GetU64(3) == ctx->GetU64(9);
                                        ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)ctx->GetS32(10)));
                                        if (!branch)
                                        {
                                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU64(3)))));
                                            ctx->SetU64(2, ctx->GetU64(2) & 4UL);
                                            if (((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0)))
                                            {
                                                ctx->SetS32(2, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU64(5)))));
                                                goto release_in_loop;
                                            }
                                        }
                                        // A '+' skips the table lookup, a '-' is accepted earlier,
                                        // and any other byte must have table value 4 set.
                                        ctx->SetS32(6, (int)(((long)ctx->GetS32(6) + (long)1)));
                                    }
                                    ctx->SetS32(7, (int)((long)ctx->GetS32(7) + (long)1));
                                    goto next_char_load;
                                }
                                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU64(6)))));
                            }
                            // An ordinary byte, including an 'e' at index 1 or a second '.', is
                            // accepted only when its table byte has value 4 set.
                            ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(10)));
                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU64(2)))));
                            ctx->SetU64(3, ctx->GetU64(3) & 4UL);
                            if (!(((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(0))))
                            {
                                ctx->SetS32(2, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 2L))));
                                goto next_char;
                            }
                            ctx->SetS32(2, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU64(5)))));
                            // Rejection inside the scan. The count is lowered and released at 0,
                            // then register 2 = 1 goes straight to test_first_result.
                            release_in_loop:
                            ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)-1));
                            ctx->SetU64(3, (ulong)(((ctx->GetU64(2)) & ((ulong)(ulong)65535L))));
                            branch = !(ctx->GetU64(3) == ctx->GetU64(0));
                            Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU64(5))), (ushort)ctx->GetU32(2));
                            if (!branch)
                            {
                                ctx->SetS32(6, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 4L))));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(11) + 4294940952L))));
                                ctx->SetU64(31, (ulong)3608872L);
                                ctx->SetS32(6, (int)((long)ctx->GetS32(6) + (long)9));
                                sub_003AD7F8(ctx, ram);
                            }
                            ctx->SetS32(2, (int)1);
                            goto test_first_result;
                            // Accepted bytes reload the length, because the loop bound is re-read
                            // from the object on each pass.
                            next_char_load:
                            ctx->SetS32(2, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 2L))));
                            // Both cursors move together. The loop runs while the index is below
                            // the length.
                            next_char:
                            ctx->SetS32(7, (int)((long)ctx->GetS32(7) + (long)1));
                            ctx->SetU64(2, (ulong)(ctx->GetS64(7) < ctx->GetS64(2) ? 1 : 0));
                            branch = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(6, (int)((long)ctx->GetS32(6) + (long)1));
                        } while (branch);
                    }
                    // The scan ended without rejecting anything. The count is lowered and released
                    // at 0, and the entry is accepted with register 2 = 0.
                    ctx->SetS32(2, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU64(5)))));
                    // Example: "-." (length 2). The last byte '.' and the first byte '-' pass, and
                    // index 1 only sets the '.' flag, so this path is reached.
                    ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)-1));
                    ctx->SetU64(3, (ulong)(((ctx->GetU64(2)) & ((ulong)(ulong)65535L))));
                    branch = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU64(5))), (ushort)ctx->GetU32(2));
                    if (!branch)
                    {
                        ctx->SetS32(6, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 4L))));
                        ctx->SetS32(2, (int)5439488);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(2) + 4294940952L))));
                        ctx->SetU64(31, (ulong)3608940L);
                        ctx->SetS32(6, (int)((long)ctx->GetS32(6) + (long)9));
                        sub_003AD7F8(ctx, ram);
                    }
                    ctx->SetU64(2, (ulong)(((ctx->GetU64(0)) + (ctx->GetU64(0)))));
                    goto test_first_result;
                }
                // This is reached for entries that are not kinds 7, 6, 1 or 42 with bit 4 set.
                // With bit 4 set, any kind other than 3 is rejected at once.
                ctx->SetS32(2, (int)(((long)ctx->GetS32(3)) >> 4));
                ctx->SetU64(2, (ulong)(((ctx->GetU64(2)) & ((ulong)(ulong)1L))));
                ctx->SetU64(2, (ulong)(((ctx->GetU64(2)) ^ ((ulong)(ulong)1L))));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
                    ctx->SetU64(2, (ulong)(((ctx->GetU64(2)) ^ ((ulong)(ulong)3L))));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)1);
                        goto reset_bases;
                    }
                }
                // With bit 4 clear, or for kind 3, sub_003636D0 decides the outcome. Register 4
                // still holds the top entry's kind at this call.
                ctx->SetU64(31, (ulong)3608992L);
                ctx->SetS32(22, (int)5111808);
                sub_003636D0(ctx, ram);
                // A return of 7 becomes 1 (rejected): 7 ^ 7 = 0, and 0 < 1 unsigned gives 1. Any
                // other return becomes 0 (accepted).
                ctx->SetU64(2, (ulong)(((ctx->GetU64(2)) ^ ((ulong)(ulong)7L))));
                ctx->SetS32(21, (int)5111808);
                ctx->SetU64(2, (ulong)(((ctx->GetU64(2) < (ulong)1L ? 1 : 0))));
                goto test_first_result;
                // Reached when the count at +0 stayed above 0 after a rejected text. Register 2 =
                // 1 marks the rejection.
                set_true:
                ctx->SetS32(2, (int)1);
            }
        }
        // Paths that skipped the scan set registers 22 and 21 here, because the pop and push code
        // below forms argument addresses from them.
        reset_bases:
        ctx->SetS32(22, (int)5111808);
        ctx->SetS32(21, (int)5111808);
        // Register 2 = 0 means the top entry was accepted. A rejection joins the pop-and-replace
        // path with the count in register 2; an acceptance repeats the checks on the lower entry.
        test_first_result:
        if (!(((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0))))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(18)))));
        }
        else
        {
            // The lower entry's check mirrors the top entry's, using register 4 for its header
            // word. It uses sp+20 rather than sp+16 as the slot for sub_00480E50 and exits to
            // test_second_result.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(16)))));
            ctx->SetU64(6, (ulong)(((ctx->GetU64(0)) + (ctx->GetU64(0)))));
            ctx->SetS32(3, (int)7);
            ctx->SetS32(5, (int)(ctx->GetU32(2) >> 25));
            branch = !(ctx->GetU64(5) == ctx->GetU64(3));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            if (!branch)
            {
                ctx->SetS32(2, (int)(((long)ctx->GetS32(4)) >> 4));
                ctx->SetU64(6, (ulong)(((ctx->GetU64(2)) & ((ulong)(ulong)1L))));
            }
            branch = !(ctx->GetU64(6) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!branch)
            {
                // Kind 6 with bit 4 set is accepted immediately, as for the top entry.
                ctx->SetS32(2, (int)(((long)0 + (long)6)));
                branch = !(ctx->GetU64(5) == ctx->GetU64(2));
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (!branch)
                {
                    ctx->SetS32(2, (int)(((long)ctx->GetS32(4)) >> 4));
                    ctx->SetU64(3, (ulong)(((ctx->GetU64(2)) & ((ulong)(ulong)1L))));
                }
                branch = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!branch)
                {
                    // Kind 1 or 42 with bit 4 set sends the lower entry into the text scan.
                    ctx->SetS32(6, (int)1);
                    branch = ctx->GetU64(5) == ctx->GetU64(6);
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!branch)
                    {
                        ctx->SetS32(2, (int)((long)0 + (long)42));
                        if (!(((ulong)ctx->GetU64(5)) == ((ulong)ctx->GetU64(2))))
                        {
                            goto second_num_check_done;
                        }
                    }
                    ctx->SetS32(2, (int)(((long)ctx->GetS32(4)) >> 4));
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                    if (((ulong)ctx->GetU64(2)) != ((ulong)(ulong)0L))
                    {
                        ctx->SetU64(3, (ulong)ctx->GetU64(6));
                    }
                    second_num_check_done:
                    branch = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(6, (int)4849664);
                    if (!branch)
                    {
                        // The same counter increment and call to sub_003A8AC8 are made as for the
                        // top entry, now passing the lower entry.
                        ctx->SetU64(5, (ulong)(((ctx->GetU64(29)) + (ctx->GetU64(0)))));
                        ctx->SetS32(3, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(6) + 4294964776L))));
                        ctx->SetS32(2, (int)((long)ctx->GetS32(6) + (long)-2520));
                        ctx->SetU64(4, (ulong)(((ctx->GetU64(16)) + (ctx->GetU64(0)))));
                        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU64(29))), (uint)ctx->GetU32(2));
                        ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)1));
                        ctx->SetU64(31, (ulong)3609176L);
                        Ps2Memory.Write16(ctx, ram, (uint)(((long)ctx->GetU32(6) + 4294964776L)), (ushort)ctx->GetU32(3));
                        sub_003A8AC8(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(29)))));
                        ctx->SetS32(6, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 2L))));
                        if (!(((ulong)ctx->GetU64(6)) == ((ulong)ctx->GetU64(0))))
                        {
                            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(((long)ctx->GetU32(5) + 8L))));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU64(5)))));
                            ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)-1));
                            ctx->SetU64(3, (ulong)(((ctx->GetU64(2)) & ((ulong)(ulong)65535L))));
                            branch = !(ctx->GetU64(3) == ctx->GetU64(0));
                            Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU64(5))), (ushort)ctx->GetU32(2));
                            if (branch)
                            {
                                goto set_true_2;
                            }
                            ctx->SetS32(6, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 4L))));
                            ctx->SetS32(2, (int)5439488);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(2) + 4294940952L))));
                            ctx->SetU64(31, (ulong)3609232L);
                            ctx->SetS32(6, (int)((long)ctx->GetS32(6) + (long)9));
                            sub_003AD7F8(ctx, ram);
                            ctx->SetS32(2, (int)1);
                            goto test_second_result;
                        }
                        // The hex attempt follows the same rules as for the top entry. When the
                        // resulting address holds a zero byte, control goes to
                        // release_after_scan_2, which lowers the count and accepts the entry with
                        // register 2 = 0.
                        ctx->SetS32(2, (int)48);
                        branch = !(ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetS32(4, (int)((long)ctx->GetS32(5) + (long)8));
                        if (!branch)
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetS64(6) < 3L ? 1 : 0));
                            branch = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(29)))));
                            if (branch)
                            {
                                goto parse_string_2;
                            }
                            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(((long)ctx->GetU32(5) + 9L))));
                            ctx->SetS32(2, (int)120);
                            branch = !(ctx->GetU64(3) == ctx->GetU64(2));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(29)))));
                            if (branch)
                            {
                                goto parse_string_2;
                            }
                            ctx->SetS32(5, (int)((long)ctx->GetS32(29) + (long)20));
                            ctx->SetU64(31, (ulong)3609292L);
                            ctx->SetS32(6, (int)16);
                            sub_00480E50(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(29) + 20L))));
                            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU64(3)))));
                            branch = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(29)))));
                            if (branch)
                            {
                                goto parse_string_2;
                            }
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(29)))));
                            goto release_after_scan_2;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(29)))));
                        // The last byte is tested against '-', '+', 'e', '.' and the table,
                        // exactly as in the top entry's scan.
                        parse_string_2:
                        ctx->SetU64(13, (ulong)(((ctx->GetU64(0)) + (ctx->GetU64(0)))));
                        ctx->SetS32(4, (int)45);
                        ctx->SetS32(3, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(2) + 2L))));
                        ctx->SetS32(3, (int)(((long)ctx->GetS32(3) + (long)ctx->GetS32(2))));
                        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(((long)ctx->GetU32(3) + 7L))));
                        branch = ctx->GetU64(3) == ctx->GetU64(4);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        if (!branch)
                        {
                            ctx->SetS32(2, (int)43);
                            branch = ctx->GetU64(3) == ctx->GetU64(2);
                            ctx->SetS32(2, (int)101);
                            if (!branch)
                            {
                                branch = ctx->GetU64(3) == ctx->GetU64(2);
                                ctx->SetS32(2, (int)46);
                                if (!branch)
                                {
                                    branch = ctx->GetU64(3) == ctx->GetU64(2);
                                    ctx->SetS32(2, (int)5308416);
                                    if (!branch)
                                    {
                                        ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)-27607));
                                        ctx->SetS32(2, (int)(((long)ctx->GetS32(3) + (long)ctx->GetS32(2))));
                                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU64(2)))));
                                        ctx->SetU64(3, ctx->GetU64(3) & 4UL);
                                        if (!(((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(0))))
                                        {
                                            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(((long)ctx->GetU32(5) + 8L))));
                                            goto check_sign_2;
                                        }
                                        ctx->SetS32(2, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU64(5)))));
                                        ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)-1));
                                        ctx->SetU64(3, (ulong)(((ctx->GetU64(2)) & ((ulong)(ulong)65535L))));
                                        branch = !(ctx->GetU64(3) == ctx->GetU64(0));
                                        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU64(5))), (ushort)ctx->GetU32(2));
                                        if (branch)
                                        {
                                            goto set_true_2;
                                        }
                                        ctx->SetS32(6, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 4L))));
                                        ctx->SetS32(2, (int)5439488);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(2) + 4294940952L))));
                                        ctx->SetU64(31, (ulong)3609440L);
                                        ctx->SetS32(6, (int)((long)ctx->GetS32(6) + (long)9));
                                        sub_003AD7F8(ctx, ram);
                                        ctx->SetS32(2, (int)1);
                                        goto test_second_result;
                                    }
                                }
                            }
                        }
                        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(((long)ctx->GetU32(5) + 8L))));
                        // The same first-byte rule applies: '.', '-', '+' or a table-marked byte
                        // starts the scan at index 1, and anything else rejects.
                        check_sign_2:
                        ctx->SetS32(2, (int)46);
                        branch = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(2, (int)45);
                        if (!branch)
                        {
                            branch = ctx->GetU64(3) == ctx->GetU64(2);
                            ctx->SetS32(2, (int)43);
                            if (!branch)
                            {
                                branch = ctx->GetU64(3) == ctx->GetU64(2);
                                ctx->SetS32(2, (int)5308416);
                                if (!branch)
                                {
                                    ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)-27607));
                                    ctx->SetS32(2, (int)(((long)ctx->GetS32(3) + (long)ctx->GetS32(2))));
                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU64(2)))));
                                    ctx->SetU64(3, ctx->GetU64(3) & 4UL);
                                    if (((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(0)))
                                    {
                                        ctx->SetS32(2, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU64(5)))));
                                        goto release_string_2;
                                    }
                                }
                            }
                        }
                        ctx->SetS32(7, (int)1);
                        goto scan_digits_2;
                        release_string_2:
                        ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)-1));
                        ctx->SetU64(3, (ulong)(((ctx->GetU64(2)) & ((ulong)(ulong)65535L))));
                        branch = !(ctx->GetU64(3) == ctx->GetU64(0));
                        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU64(5))), (ushort)ctx->GetU32(2));
                        if (branch)
                        {
                            goto set_true_2;
                        }
                        ctx->SetS32(6, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 4L))));
                        ctx->SetS32(2, (int)5439488);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(2) + 4294940952L))));
                        ctx->SetU64(31, (ulong)3609548L);
                        ctx->SetS32(6, (int)((long)ctx->GetS32(6) + (long)9));
                        sub_003AD7F8(ctx, ram);
                        ctx->SetS32(2, (int)1);
                        goto test_second_result;
                        // Registers 22 and 21 are not set again here. Every path into
                        // test_first_result has already set them.
                        scan_digits_2:
                        ctx->SetS32(2, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 2L))));
                        ctx->SetU64(2, (ulong)(((ctx->GetS64(7) < ctx->GetS64(2) ? 1 : 0))));
                        branch = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)5308416);
                        if (!branch)
                        {
                            ctx->SetS32(3, (int)((long)ctx->GetS32(7) + (long)8));
                            ctx->SetS32(10, (int)((long)ctx->GetS32(2) + (long)-27607));
                            ctx->SetS32(6, (int)(((long)ctx->GetS32(3) + (long)ctx->GetS32(5))));
                            ctx->SetS32(12, (int)((long)ctx->GetS32(5) + (long)8));
                            ctx->SetS32(9, (int)43);
                            ctx->SetS32(8, (int)45);
                            ctx->SetS32(11, (int)5439488);
                            do
                            {
                                ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU64(6)))));
                                ctx->SetS32(2, (int)46);
                                branch = !(ctx->GetU64(3) == ctx->GetU64(2));
                                ctx->SetS32(2, (int)(((long)ctx->GetS32(12) + (long)ctx->GetS32(7))));
                                if (!branch)
                                {
                                    branch = !(ctx->GetU64(13) == ctx->GetU64(0));
                                    ctx->SetS32(4, (int)101);
                                    if (branch)
                                    {
                                        goto check_exponent_2;
                                    }
                                    ctx->SetS32(13, (int)1);
                                    goto next_char_load_2;
                                }
                                ctx->SetS32(4, (int)101);
                                check_exponent_2:
                                ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU64(2)))));
                                if (!(((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(4))))
                                {
                                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU64(6)))));
                                }
                                else
                                {
                                    // An 'e' at index 2 after a leading '+' or '-' is rejected
                                    // here. The decrement is done inline rather than at a shared
                                    // label, with the same outcome as the top entry's scan:
                                    // register 2 = 1.
                                    ctx->SetS32(2, (int)1);
                                    branch = ctx->GetU64(7) == ctx->GetU64(2);
                                    ctx->SetS32(2, (int)2);
                                    if (!branch)
                                    {
                                        if (!(((ulong)ctx->GetU64(7)) == ((ulong)ctx->GetU64(2))))
                                        {
                                            ctx->SetS32(3, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 2L))));
                                        }
                                        else
                                        {
                                            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(((long)ctx->GetU32(5) + 8L))));
                                            if (((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(9)))
                                            {
                                                ctx->SetS32(2, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU64(5)))));
                                            }
                                            else
                                            {
                                                if (!(((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(8))))
                                                {
                                                    ctx->SetS32(3, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 2L))));
                                                    goto check_next_2;
                                                }
                                                ctx->SetS32(2, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU64(5)))));
                                            }
                                            ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)-1));
                                            ctx->SetU64(3, (ulong)(((ctx->GetU64(2)) & ((ulong)(ulong)65535L))));
                                            branch = !(ctx->GetU64(3) == ctx->GetU64(0));
                                            Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU64(5))), (ushort)ctx->GetU32(2));
                                            if (branch)
                                            {
                                                goto set_true_2;
                                            }
                                            ctx->SetS32(6, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 4L))));
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(11) + 4294940952L))));
                                            ctx->SetU64(31, (ulong)3609724L);
                                            ctx->SetS32(6, (int)((long)ctx->GetS32(6) + (long)9));
                                            sub_003AD7F8(ctx, ram);
                                            ctx->SetS32(2, (int)1);
                                            goto test_second_result;
                                        }
                                        // This applies the same last-position and following-byte
                                        // rules for an 'e' as the top entry's scan.
                                        check_next_2:
                                        ctx->SetS32(2, (int)((long)ctx->GetS32(7) + (long)1));
                                        ctx->SetU64(2, (ulong)(((ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0))));
                                        if (((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0)))
                                        {
                                            ctx->SetS32(2, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 2L))));
                                            goto next_char_2;
                                        }
                                        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(((long)ctx->GetU32(6) + 1L))));
                                        if (((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(8)))
                                        {
                                            ctx->SetS32(6, (int)((long)ctx->GetS32(6) + (long)1));
                                        }
                                        else
                                        {
                                            branch = ctx->GetU64(3) == ctx->GetU64(9);
                                            ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)ctx->GetS32(10)));
                                            if (!branch)
                                            {
                                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU64(3)))));
                                                ctx->SetU64(2, ctx->GetU64(2) & 4UL);
                                                if (((ulong)ctx->GetU64(2)) == ((ulong)ctx->GetU64(0)))
                                                {
                                                    ctx->SetS32(2, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU64(5)))));
                                                    goto release_in_loop_2;
                                                }
                                            }
                                            ctx->SetS32(6, (int)(((long)ctx->GetS32(6) + (long)1)));
                                        }
                                        ctx->SetS32(7, (int)((long)ctx->GetS32(7) + (long)1));
                                        goto next_char_load_2;
                                        release_in_loop_2:
                                        ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)-1));
                                        ctx->SetU64(3, (ulong)(((ctx->GetU64(2)) & ((ulong)(ulong)65535L))));
                                        branch = !(ctx->GetU64(3) == ctx->GetU64(0));
                                        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU64(5))), (ushort)ctx->GetU32(2));
                                        if (branch)
                                        {
                                            goto set_true_2;
                                        }
                                        ctx->SetS32(6, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 4L))));
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(11) + 4294940952L))));
                                        ctx->SetU64(31, (ulong)3609828L);
                                        ctx->SetS32(6, (int)((long)ctx->GetS32(6) + (long)9));
                                        sub_003AD7F8(ctx, ram);
                                        ctx->SetS32(2, (int)1);
                                        goto test_second_result;
                                    }
                                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU64(6)))));
                                }
                                // This is the table test for ordinary bytes; failing it lowers the
                                // count and rejects.
                                ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)ctx->GetS32(10)));
                                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)((ctx->GetU64(2)))));
                                ctx->SetU64(3, ctx->GetU64(3) & 4UL);
                                if (!(((ulong)ctx->GetU64(3)) == ((ulong)ctx->GetU64(0))))
                                {
                                    ctx->SetS32(2, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 2L))));
                                    goto next_char_2;
                                }
                                ctx->SetS32(2, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU64(5)))));
                                ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)-1));
                                ctx->SetU64(3, (ulong)(((ctx->GetU64(2)) & ((ulong)(ulong)65535L))));
                                branch = !(ctx->GetU64(3) == ctx->GetU64(0));
                                Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU64(5))), (ushort)ctx->GetU32(2));
                                if (branch)
                                {
                                    goto set_true_2;
                                }
                                ctx->SetS32(6, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 4L))));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(11) + 4294940952L))));
                                ctx->SetU64(31, (ulong)3609896L);
                                ctx->SetS32(6, (int)((long)ctx->GetS32(6) + (long)9));
                                sub_003AD7F8(ctx, ram);
                                ctx->SetS32(2, (int)1);
                                goto test_second_result;
                                next_char_load_2:
                                ctx->SetS32(2, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 2L))));
                                next_char_2:
                                ctx->SetS32(7, (int)((long)ctx->GetS32(7) + (long)1));
                                ctx->SetU64(2, (ulong)(ctx->GetS64(7) < ctx->GetS64(2) ? 1 : 0));
                                branch = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(6, (int)((long)ctx->GetS32(6) + (long)1));
                            } while (branch);
                        }
                        // Normal end of the lower entry's scan, also reached from the hex path.
                        // The count is lowered and the entry is accepted.
                        release_after_scan_2:
                        ctx->SetS32(2, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU64(5)))));
                        ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)-1));
                        ctx->SetU64(3, (ulong)(((ctx->GetU64(2)) & ((ulong)(ulong)65535L))));
                        branch = !(ctx->GetU64(3) == ctx->GetU64(0));
                        Ps2Memory.Write16(ctx, ram, (uint)((ctx->GetU64(5))), (ushort)ctx->GetU32(2));
                        if (!branch)
                        {
                            ctx->SetS32(6, (int)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(5) + 4L))));
                            ctx->SetS32(2, (int)5439488);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(2) + 4294940952L))));
                            ctx->SetU64(31, (ulong)3609964L);
                            ctx->SetS32(6, (int)((long)ctx->GetS32(6) + (long)9));
                            sub_003AD7F8(ctx, ram);
                        }
                        ctx->SetU64(2, (ulong)(((ctx->GetU64(0)) + (ctx->GetU64(0)))));
                        goto test_second_result;
                    }
                    // For other kinds, the same bit-4, kind-3 and sub_003636D0 rules as for the
                    // top entry decide the outcome.
                    ctx->SetS32(2, (int)(((long)ctx->GetS32(4)) >> 4));
                    ctx->SetU64(2, (ulong)(((ctx->GetU64(2)) & ((ulong)(ulong)1L))));
                    ctx->SetU64(2, (ulong)(((ctx->GetU64(2)) ^ ((ulong)(ulong)1L))));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)(ctx->GetU32(4) >> 25));
                        ctx->SetU64(2, (ulong)(((ctx->GetU64(2)) ^ ((ulong)(ulong)3L))));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)1);
                            goto test_second_result;
                        }
                    }
                    ctx->SetU64(31, (ulong)3610016L);
                    sub_003636D0(ctx, ram);
                    ctx->SetU64(2, (ulong)(((ctx->GetU64(2)) ^ ((ulong)(ulong)7L))));
                    ctx->SetU64(2, (ulong)(((ctx->GetU64(2) < (ulong)1L ? 1 : 0))));
                    goto test_second_result;
                    set_true_2:
                    ctx->SetS32(2, (int)1);
                }
            }
            // Both entries were accepted only if register 2 is 0 here. The top header is then
            // loaded into register 3 for compare_pair.
            test_second_result:
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(17)))));
                goto compare_pair;
            }
            // Either entry was rejected, so register 2 takes the count for the pop-and-replace
            // sequence below.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(18)))));
        }
        // Both a rejection from the numeric check and the early sub_003636D0 result of 7 arrive
        // here with the count in register 2.
        ctx->SetS32(17, (int)2);
        ctx->SetU64(2, (ulong)(((ctx->GetS64(2) < 2L ? 1 : 0))));
        branch = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(19, (int)5439488);
        if (branch)
        {
            goto push_result;
        }
        // This is the same two-pass pop as the earlier loop, with the same arguments and index
        // rule.
        ctx->SetS32(16, (int)1);
        ctx->SetS32(20, (int)5111808);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(18)))));
        do
        {
            ctx->SetS32(5, (int)((long)ctx->GetS32(20) + (long)-6224));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(18) + 8L))));
            ctx->SetS32(6, (int)((long)ctx->GetS32(22) + (long)-6424));
            ctx->SetS32(2, (int)(((long)ctx->GetS32(2) - (long)ctx->GetS32(16))));
            ctx->SetS32(7, (int)180);
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
            ctx->SetS32(16, (int)((long)ctx->GetS32(16) + (long)1));
            ctx->SetS32(2, (int)(((long)ctx->GetS32(2) + (long)ctx->GetS32(3))));
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(2)))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(9) + 8L))));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(3) + 16L))));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(3) + 20L))));
            var callTarget100 = ctx->GetU32(8);
            ctx->SetU64(31, (ulong)3610128L);
            ctx->SetS32(4, (int)(((long)ctx->GetS32(9) + (long)ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(callTarget100, ctx, ram);
            ctx->SetS32(2, (int)(ctx->GetS64(17) < ctx->GetS64(16) ? 1 : 0));
            branch = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(18)))));
        } while (branch);
        // The count is reduced by 2 and written back, removing the two operands.
        ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)-2));
        store_count:
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU64(18))), (uint)ctx->GetU32(2));
        // Appends the word stored at 5439488 - 21524 at index count and stores count+1. For
        // example, count 3 writes base+12 and makes the count 4.
        push_result:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(18)))));
        ctx->SetS32(5, (int)((long)ctx->GetS32(21) + (long)-6480));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(18) + 8L))));
        ctx->SetS32(6, (int)((long)ctx->GetS32(22) + (long)-6424));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(19) + 4294945772L))));
        ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(2, (int)(((long)ctx->GetS32(2) + (long)ctx->GetS32(4))));
        ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)1));
        // The entry is stored before the count is raised, so the slot written is always at the old
        // count.
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU64(2))), (uint)ctx->GetU32(8));
        ctx->SetS32(7, (int)138);
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU64(18))), (uint)ctx->GetU32(3));
        // The pushed entry's +8 block supplies a signed halfword at +8 as the pointer adjustment
        // and the call target at +12. Registers 5 to 7 carry register 21 minus 6480, register 22
        // minus 6424 and 138.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(8) + 8L))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(2) + 8L))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(2) + 12L))));
        var callTarget101 = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)3610212L);
        ctx->SetS32(4, (int)(((long)ctx->GetS32(8) + (long)ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(callTarget101, ctx, ram);
        // Both push sequences reload register 16 themselves, because restore starts with register
        // 17.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(((long)ctx->GetU32(29) + 144L))));
        goto restore;
        // If either entry has kind 6 with bit 4 set, both are converted with sub_003A8808 and
        // compared as floats. Otherwise both go through sub_003A8700 and are compared as signed
        // integers. In either case register 4 receives the lower entry first.
        compare_pair:
        ctx->SetS32(5, (int)6);
        ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
        branch = !(ctx->GetU64(2) == ctx->GetU64(5));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branch)
        {
            ctx->SetS32(2, (int)(((long)ctx->GetS32(3)) >> 4));
            ctx->SetU64(4, ctx->GetU64(2) & 1UL);
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(16)))));
            ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
            branch = !(ctx->GetU64(2) == ctx->GetU64(5));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!branch)
            {
                ctx->SetS32(2, (int)(((long)ctx->GetS32(3)) >> 4));
                ctx->SetU64(4, ctx->GetU64(2) & 1UL);
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                goto compare_ints;
            }
        }
        ctx->SetU64(31, (ulong)3610292L);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003A8808(ctx, ram);
        // The lower entry's value is kept in FPU register 20, which is why that register was saved
        // at sp+160. The second call returns the top entry's value in FPU register 0.
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        ctx->SetU64(31, (ulong)3610304L);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003A8808(ctx, ram);
        // Register 2 is 1 when the lower value is less than the top value; equal values give 0.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
        branch = ctx->Cop1Condition;
        ctx->SetS32(2, (int)1);
        if (branch)
        {
            goto build_result;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        goto build_result;
        compare_ints:
        ctx->SetU64(31, (ulong)3610336L);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Register 16 is overwritten with the lower entry's integer, so the entry pointer is gone;
        // build_result reuses register 16.
        sub_003A8700(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)3610348L);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003A8700(ctx, ram);
        // The comparison is signed: -1 against 2 gives 1, while 2 against 2 gives 0.
        ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
        // Register 19 becomes 1 for any nonzero register 2 and 0 otherwise; this flag is stored at
        // +12 of the result object. The object is taken from the list whose head is at 4849664 -
        // 2532 when that head is nonzero.
        build_result:
        ctx->SetS32(7, (int)4849664);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(7) + 4294964764L))));
        branch = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(19, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
        if (!branch)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(16)))));
            ctx->SetS32(3, (int)4849664);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(16) + 12L))));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(3) + 4294958964L))));
            // The head advances to the taken object's word at +12. Value 4 is set in the object's
            // header while it is appended to the array at 4849664 - 8332, which holds a limit at
            // +0, a count at +4 and a word base at +8.
            ctx->SetU64(6, ctx->GetU64(2) | 4UL);
            Ps2Memory.Write32(ctx, ram, (uint)(((long)ctx->GetU32(7) + 4294964764L)), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU64(16))), ctx->GetU32(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(5) + 4L))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(5)))));
            // The object is appended only while count < limit. With limit 8 and count 3, it is
            // stored at base+12 and the count becomes 4.
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(5) + 8L))));
            }
            else
            {
                // When the limit is reached, ANDing with -5 (~4) clears value 4 again, so the
                // header shows the object was not appended.
                ctx->SetS32(2, (int)-5);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU64(16))), ctx->GetU32(2));
                goto store_flag;
            }
            ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
            ctx->SetS32(4, (int)((long)ctx->GetS32(4) + (long)1));
            ctx->SetS32(3, (int)(((long)ctx->GetS32(3) + (long)ctx->GetS32(2))));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU64(3))), ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, (uint)(((long)ctx->GetU32(5) + 4L)), ctx->GetU32(4));
            // Writing the flag at +12 replaces the link word that was read from there above.
            store_flag:
            Ps2Memory.Write32(ctx, ram, (uint)(((long)ctx->GetU32(16) + 12L)), ctx->GetU32(19));
            // Register 17 holds the result object on both paths.
            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
            goto have_result;
        }
        // With an empty list, sub_003AD6B8 is called with the word at 5439488 - 26344 and 16, and
        // its return value is used as the object. sub_003ACB48 then receives the object and 5.
        ctx->SetS32(2, (int)5439488);
        ctx->SetS32(5, (int)16);
        ctx->SetU64(31, (ulong)3610480L);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(2) + 4294940952L))));
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, (int)5);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)3610500L);
        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, (int)5242880);
        Ps2Memory.Write32(ctx, ram, (uint)(((long)ctx->GetU32(16) + 12L)), ctx->GetU32(19));
        ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)-32320));
        // A newly obtained object gets 5242880 - 32320 at +8, which the push code reads its call
        // block from. A reused object keeps its existing +8.
        Ps2Memory.Write32(ctx, ram, (uint)(((long)ctx->GetU32(16) + 8L)), ctx->GetU32(3));
        // The operands are popped only now, after the comparison. Register 19 is reused as the
        // loop limit 2 because the flag has already been stored.
        have_result:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(18)))));
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 2L ? 1 : 0));
        branch = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(19, (int)2);
        if (!branch)
        {
            ctx->SetS32(16, (int)1);
            ctx->SetS32(20, (int)5111808);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(18)))));
            do
            {
                ctx->SetS32(5, (int)((long)ctx->GetS32(20) + (long)-6224));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(18) + 8L))));
                ctx->SetS32(6, (int)((long)ctx->GetS32(22) + (long)-6424));
                ctx->SetS32(2, (int)(((long)ctx->GetS32(2) - (long)ctx->GetS32(16))));
                ctx->SetS32(7, (int)180);
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(16, (int)((long)ctx->GetS32(16) + (long)1));
                ctx->SetS32(2, (int)(((long)ctx->GetS32(2) + (long)ctx->GetS32(3))));
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(2)))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(9) + 8L))));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(3) + 16L))));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(3) + 20L))));
                var callTarget102 = ctx->GetU32(8);
                ctx->SetU64(31, (ulong)3610600L);
                ctx->SetS32(4, (int)(((long)ctx->GetS32(9) + (long)ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(callTarget102, ctx, ram);
                ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(16) ? 1 : 0));
                branch = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(18)))));
            } while (branch);
            // The count re-read after the last pop call is reduced by 2.
            ctx->SetS32(2, (int)((long)ctx->GetS32(2) + (long)-2));
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU64(18))), (uint)ctx->GetU32(2));
        }
        // The result object is appended at index count and the count is raised by one, as in
        // push_result.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU64(18)))));
        ctx->SetS32(5, (int)((long)ctx->GetS32(21) + (long)-6480));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(18) + 8L))));
        ctx->SetS32(6, (int)((long)ctx->GetS32(22) + (long)-6424));
        ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(7, (int)138);
        ctx->SetS32(2, (int)(((long)ctx->GetS32(2) + (long)ctx->GetS32(4))));
        ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)1));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU64(2))), (uint)ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU64(18))), (uint)ctx->GetU32(3));
        // The same indirect call as in push_result is made, with the adjustment at +8 and the
        // target at +12 of the object's +8 block.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(17) + 8L))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(((long)ctx->GetU32(2) + 8L))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(2) + 12L))));
        var callTarget103 = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)3610680L);
        ctx->SetS32(4, (int)(((long)ctx->GetS32(17) + (long)ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(callTarget103, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(((long)ctx->GetU32(29) + 144L))));
        // Registers 17 to 22, register 31 and FPU register 20 are reloaded from the offsets they
        // were saved to.
        restore:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(((long)ctx->GetU32(29) + 128L))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(((long)ctx->GetU32(29) + 112L))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(((long)ctx->GetU32(29) + 96L))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(((long)ctx->GetU32(29) + 80L))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(((long)ctx->GetU32(29) + 64L))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(((long)ctx->GetU32(29) + 48L))));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(((long)ctx->GetU32(29) + 32L)))));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(((long)ctx->GetU32(29) + 160L))));
        // The 176-byte frame is released before OnReturn receives the restored register 31.
        ctx->SetS32(29, (int)(((long)ctx->GetS32(29) + (long)176)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Runs a group of PS2 guest routines against a shared CpuContext and guest RAM: registers are
 * indexed by number, with 29 used as the stack pointer, 31 as the return address and 0 as a
 * constant zero, and memory goes through Ps2Memory. Each routine first asks
 * RuntimeDispatcher.CheckEntry whether to skip its body. Most finish by passing r31 to OnReturn,
 * while sub_00489AA0, sub_00489AA8 and sub_00489AF0 end by calling another routine instead.
 * Callers load r4-r6 and r31 right before each call and read results from r2. The routines include
 * small syscall wrappers, byte and word copy loops, a routine that writes a counted list of items
 * behind a table of four-byte slots, and two setup sequences that walk fixed tables of eight-byte
 * entries.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // fn sub_00489820 @ 0x00489820
    public static unsafe void sub_00489820(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body, OnReturn included, is skipped; every
        // routine here opens the same way.
        if (RuntimeDispatcher.CheckEntry(0x00489820u, ctx, ram)) return;
        // Opens a 48-byte frame; r16 and r31 are saved at sp+16 and sp+32 and restored just before
        // the frame is released, since r16 is reused below and each call overwrites r31.
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + -48));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(31));
        // r31 gets 4757556, which is 0x489834, 20 bytes past this routine's entry, just after the
        // call; each later r31 constant in these routines follows the same pattern.
        ctx->SetU64(31, 4757556ul);
        // Adding r0, which reads as zero, copies sp into r4, so sub_00482610 receives the address
        // of the word slot at sp.
        ctx->SetU64(4, (ulong)((ulong)(ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
        // jal to sub_00482610
        sub_00482610(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
        // Builds a modified copy of the word left at sp: -65536|8191 is the mask 0xFFFF1FFF, which
        // clears bits 13-15, and the later OR with 8192 sets bit 13, so a field value of 5
        // (0xA000) becomes 1 (0x2000).
        ctx->SetS32(2, -65536);
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 8191ul));
        // r16 = sp+4 is kept across the following calls as the address of the modified word's
        // slot.
        ctx->SetS32(16, (int)(uint)(ctx->GetS32(29) + 4));
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) & ctx->GetU64(2)));
        ctx->SetU64(4, (ulong)((ulong)(ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) | 8192ul));
        ctx->SetU64(31, 4757592ul);
        // After this store the calls run as sub_00482600(sp+4), sub_00482610(sp+4),
        // sub_00482600(sp), so the modified slot is used first and the slot holding the first read
        // word is used last.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(3));
        // jal to sub_00482600
        sub_00482600(ctx, ram);
        ctx->SetU64(31, 4757600ul);
        ctx->SetU64(4, (ulong)((ulong)(ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        // jal to sub_00482610
        sub_00482610(ctx, ram);
        ctx->SetU64(31, 4757608ul);
        ctx->SetU64(4, (ulong)((ulong)(ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
        // jal to sub_00482600
        sub_00482600(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        // Returns 1 in r2 when bits 13-15 of the word at sp+4, as left by the second sub_00482610
        // call, are all zero, and 0 otherwise; e.g. 0x2000 gives field 1 and a result of 0.
        ctx->SetS32(2, (int)((uint)(ctx->GetU32(2)) >> (13 & 31)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 7ul));
        // The unsigned compare with 1 is a zero test on the three-bit field.
        ctx->SetU64(2, ((ulong)ctx->GetU64(2) < (ulong)1) ? 1u : 0u);
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // fn sub_00489888 @ 0x00489888
    public static unsafe void sub_00489888(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00489888u, ctx, ram)) return;
        // 64-byte frame saving r31, r18, r17 and r16, all of which the setup path below
        // overwrites.
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + -64));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(17));
        ctx->SetU64(31, 4757664ul);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(16));
        // jal to sub_00489820
        sub_00489820(ctx, ram);
        {
            // Everything below runs only when sub_00489820 returned nonzero in r2.
            bool cond = ctx->GetU64(2) == ctx->GetU64(0);
            // r2 is set to 0x4A0000 before the test takes effect, so it holds this value on both
            // paths; on the taken path it then serves as the table base.
            ctx->SetS32(2, 4849664);
            if (!cond)
            {
                ctx->SetS32(18, 2);
                // r16 points at a table at 0x4A0000+23632 whose entries are pairs of words; the
                // first pair, offsets 0 and 4, goes to sub_004897B8.
                ctx->SetS32(16, (int)(uint)(ctx->GetS32(2) + 23632));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 23632)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                ctx->SetU64(31, 4757696ul);
                // r17 starts at the third pair, offset 16, for the loop below.
                ctx->SetS32(17, (int)(uint)(ctx->GetS32(16) + 16));
                // jal to sub_004897B8
                sub_004897B8(ctx, ram);
                ctx->SetS32(5, 4849664);
                // r4 becomes -2147024896|16384, i.e. 0x80074000, and is passed with r5 =
                // 0x4A0000+21672 and r6 = 1960 to sub_004897C8.
                ctx->SetS32(4, -2147024896);
                ctx->SetS32(6, 1960);
                ctx->SetS32(5, (int)(uint)(ctx->GetS32(5) + 21672));
                ctx->SetU64(31, 4757720ul);
                ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 16384ul));
                // jal to sub_004897C8
                sub_004897C8(ctx, ram);
                ctx->SetU64(31, 4757728ul);
                // sub_004827E0 is called twice, first with 0 and then with 2.
                ctx->SetU64(4, (ulong)((ulong)(ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                // jal to sub_004827E0
                sub_004827E0(ctx, ram);
                ctx->SetU64(31, 4757736ul);
                ctx->SetS32(4, 2);
                // jal to sub_004827E0
                sub_004827E0(ctx, ram);
                // The second pair, offsets 8 and 12, goes to sub_004897B8.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                ctx->SetU64(31, 4757748ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
                // jal to sub_004897B8
                sub_004897B8(ctx, ram);
                // The first word of the pair at r17 is loaded before the loop and again at the end
                // of each pass, so r4 holds it on entry to sub_00489810.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                while (true)
                {
                    ctx->SetU64(31, 4757760ul);
                    // r18 counts pairs handled, starting at 2 for the two already done; after this
                    // increment it is 3, the test 3 < 3 fails, and the loop makes exactly one
                    // pass, for the pair at offset 16.
                    ctx->SetS32(18, (int)(uint)(ctx->GetS32(18) + 1));
                    // jal to sub_00489810
                    sub_00489810(ctx, ram);
                    // The same word is reloaded after the call rather than relied on in r4, and is
                    // paired with sub_00489810's result as r5 for sub_004897B8 before r17 steps to
                    // the next pair.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                    ctx->SetU64(5, (ulong)((ulong)(ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                    ctx->SetU64(31, 4757776ul);
                    ctx->SetS32(17, (int)(uint)(ctx->GetS32(17) + 8));
                    // jal to sub_004897B8
                    sub_004897B8(ctx, ram);
                    ctx->SetU64(2, ((ulong)ctx->GetU64(18) < (ulong)3) ? 1u : 0u);
                    {
                        bool loopCond = ctx->GetU64(2) == ctx->GetU64(0);
                        if (loopCond) break;
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                }
            }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // fn sub_00489938 @ 0x00489938
    public static unsafe void sub_00489938(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00489938u, ctx, ram)) return;
        // Puts 90 in r3 and issues syscall 0, leaving r4-r6 as the caller set them; sub_00489B30
        // does the same.
        ctx->SetS32(3, 90);
        RuntimeDispatcher.Syscall(ctx, ram, 0u);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // fn sub_00489948 @ 0x00489948
    public static unsafe void sub_00489948(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00489948u, ctx, ram)) return;
        {
            // Copies r6 bytes from r5 to r4, one byte at a time and forward; r7 is cleared to 0 on
            // both paths and counts bytes, and r6 == 0 skips the loop.
            bool cond = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetU64(7, (ulong)((ulong)(ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            if (!cond)
            {
                while (true)
                {
                    ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(5)))));
                    ctx->SetS32(7, (int)(uint)(ctx->GetS32(7) + 1));
                    ctx->SetS32(5, (int)(uint)(ctx->GetS32(5) + 1));
                    // Unsigned compare: the loop runs while the count r7 is below r6, e.g. r6 = 3
                    // copies bytes 0, 1 and 2 and stops when r7 reaches 3.
                    ctx->SetU64(2, ((ulong)ctx->GetU64(7) < (ulong)ctx->GetU64(6)) ? 1u : 0u);
                    // Each byte is written before the next is read, so a destination that starts
                    // inside the source range rereads bytes already written.
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(4)), unchecked((byte)(ctx->GetU32(3))));
                    ctx->SetS32(4, (int)(uint)(ctx->GetS32(4) + 1));
                    {
                        bool loopCond = ctx->GetU64(2) == ctx->GetU64(0);
                        if (loopCond) break;
                    }
                }
            }
        }
        // Returns 0 in r2 on every path.
        ctx->SetU64(2, (ulong)((ulong)(ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // fn sub_00489978 @ 0x00489978
    public static unsafe void sub_00489978(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00489978u, ctx, ram)) return;
        // Syscall 116 with the caller's r4-r6; sub_00489B20 is identical.
        ctx->SetS32(3, 116);
        RuntimeDispatcher.Syscall(ctx, ram, 0u);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // fn sub_00489988 @ 0x00489988
    public static unsafe void sub_00489988(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00489988u, ctx, ram)) return;
        // 128-byte frame; the word at sp serves as a running cursor, while r16-r21 and r31 are
        // saved above it at sp+16 through sp+112.
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + -128));
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU64(19));
        ctx->SetS32(3, 4849664);
        // r19 is loaded from the word at 0x4A0000+26552 and is the base of a table of four-byte
        // slots, advancing by 4 per slot used.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 26552)));
        ctx->SetS32(7, (int)(uint)(ctx->GetS32(3) + 23656));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetU64(20));
        // The cursor starts at r19+64, and the same value is kept in r21 as the return value.
        ctx->SetS32(2, (int)(uint)(ctx->GetS32(19) + 64));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU64(18));
        ctx->SetU64(21, (ulong)((ulong)(ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(17));
        // Incoming r5 is the item count (r18), r6 points at an array of four-byte entries (r20),
        // and r4 is the first item (r16), later passed to sub_0047CA6C.
        ctx->SetU64(18, (ulong)((ulong)(ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(16));
        ctx->SetU64(20, (ulong)((ulong)(ulong)(ctx->GetU64(6) + ctx->GetU64(0))));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetU64(31));
        ctx->SetU64(16, (ulong)((ulong)(ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        // The pair of words at 0x4A0000+23656 is passed to syscall 116 before any slot is used.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 23656)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4)));
        ctx->SetU64(31, 4757980ul);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(2));
        // jal to sub_00489978
        sub_00489978(ctx, ram);
        // Clamps the count: signed r18 >= 16 is replaced by 15, e.g. 20 becomes 15 and 3 stays 3;
        // with the first slot that gives at most 16 slots, r19 through r19+60, all below the
        // cursor start at r19+64.
        ctx->SetU64(3, ((long)ctx->GetS64(18) < (long)16) ? 1u : 0u);
        ctx->SetS32(2, 15);
        ctx->SetU64(4, (ulong)((ulong)(ulong)(ctx->GetU64(19) + ctx->GetU64(0))));
        if (ctx->GetU64(3) == 0ul)
        {
            ctx->SetU64(18, (ulong)(ctx->GetU64(2)));
        }
        // Syscall 90 gets the current slot in r4, the address of the cursor word at sp in r5 and 4
        // in r6.
        ctx->SetU64(5, (ulong)((ulong)(ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
        ctx->SetU64(31, 4758008ul);
        ctx->SetS32(6, 4);
        // jal to sub_00489938
        sub_00489938(ctx, ram);
        ctx->SetS32(19, (int)(uint)(ctx->GetS32(19) + 4));
        ctx->SetU64(31, 4758020ul);
        ctx->SetU64(4, (ulong)((ulong)(ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        // jal to sub_0047CA6C
        sub_0047CA6C(ctx, ram);
        // sub_0047CA6C's result plus one is the size r17 for this item; the cursor, the item and
        // r17 go to syscall 90, and the cursor then advances by r17.
        ctx->SetS32(17, (int)(uint)(ctx->GetS32(2) + 1));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetU64(5, (ulong)((ulong)(ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        ctx->SetU64(31, 4758040ul);
        ctx->SetU64(6, (ulong)((ulong)(ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
        // jal to sub_00489938
        sub_00489938(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(3, (int)(uint)(ctx->GetS32(3) + ctx->GetS32(17)));
        {
            // A count of zero or below skips the list; a negative count passes the clamp
            // unchanged, so it also ends up here.
            bool cond = (long)ctx->GetS64(18) <= (long)0L;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(3));
            if (!cond)
            {
                // r16 walks the array from r6, one four-byte entry per pass.
                ctx->SetU64(16, (ulong)((ulong)(ulong)(ctx->GetU64(20) + ctx->GetU64(0))));
                while (true)
                {
                    ctx->SetU64(4, (ulong)((ulong)(ulong)(ctx->GetU64(19) + ctx->GetU64(0))));
                    ctx->SetU64(5, (ulong)((ulong)(ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
                    ctx->SetS32(6, 4);
                    ctx->SetU64(31, 4758084ul);
                    ctx->SetS32(19, (int)(uint)(ctx->GetS32(19) + 4));
                    // jal to sub_00489938
                    sub_00489938(ctx, ram);
                    // Each pass uses the next slot, sizes the entry at r16 with sub_0047CA6C,
                    // passes cursor, entry and size to syscall 90 and advances the cursor; e.g.
                    // results of 4 and 9 move a cursor of base+64 to base+69 and then base+79.
                    ctx->SetS32(18, (int)(uint)(ctx->GetS32(18) + -1));
                    ctx->SetU64(31, 4758096ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                    // jal to sub_0047CA6C
                    sub_0047CA6C(ctx, ram);
                    ctx->SetS32(17, (int)(uint)(ctx->GetS32(2) + 1));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                    ctx->SetU64(6, (ulong)((ulong)(ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
                    ctx->SetU64(31, 4758120ul);
                    ctx->SetS32(16, (int)(uint)(ctx->GetS32(16) + 4));
                    // jal to sub_00489938
                    sub_00489938(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                    ctx->SetS32(3, (int)(uint)(ctx->GetS32(3) + ctx->GetS32(17)));
                    {
                        // The exit test is r18 == 0, which is always reached because r18 entered
                        // positive and drops by one per pass.
                        bool loopCond = ctx->GetU64(18) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(3));
                        if (loopCond) break;
                    }
                }
            }
        }
        // Returns r19's original value plus 64, where the cursor started, not where it ended.
        ctx->SetU64(2, (ulong)((ulong)(ulong)(ctx->GetU64(21) + ctx->GetU64(0))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // fn sub_00489AA0 @ 0x00489AA0
    public static unsafe void sub_00489AA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00489AA0u, ctx, ram)) return;
        // Forwards straight to sub_0048AF00; no OnReturn is issued here.
        sub_0048AF00(ctx, ram);
    }

    // fn sub_00489AA8 @ 0x00489AA8
    public static unsafe void sub_00489AA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00489AA8u, ctx, ram)) return;
        // Saves r16, r17 and r31 in a 48-byte frame; r17 keeps the caller's r5 across both calls.
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + -48));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(31));
        ctx->SetU64(31, 4758208ul);
        ctx->SetU64(17, (ulong)((ulong)(ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        // jal to sub_00489988
        sub_00489988(ctx, ram);
        ctx->SetU64(31, 4758216ul);
        // r16 keeps sub_00489988's result, the cursor's starting address, and sub_00489AA0 is then
        // called without fresh arguments being set.
        ctx->SetU64(16, (ulong)((ulong)(ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        // jal to sub_00489AA0
        sub_00489AA0(ctx, ram);
        // Arguments for sub_004821A0: r4 that starting address, r5 the caller's original r5, r6
        // the word at 0x4A0000+26552 plus 4, the same base sub_00489988 read, one slot in.
        ctx->SetS32(2, 4849664);
        ctx->SetU64(4, (ulong)((ulong)(ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 26552)));
        ctx->SetU64(5, (ulong)((ulong)(ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(6, (int)(uint)(ctx->GetS32(6) + 4));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        // The frame is released and r31 restored before the jump, so sub_004821A0 runs with the
        // caller's stack pointer and r31, and no OnReturn follows here.
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + 48));
        // J (sibling tail call) to sub_004821A0
        sub_004821A0(ctx, ram);
        return;
    }

    // fn sub_00489AF0 @ 0x00489AF0
    public static unsafe void sub_00489AF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00489AF0u, ctx, ram)) return;
        // Keeps the caller's r4 in r16 across sub_00489AA0, restores it, releases the frame and
        // jumps to sub_00482180 with that r4 and the caller's r31.
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + -32));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetU64(31, 4758276ul);
        ctx->SetU64(16, (ulong)((ulong)(ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        // jal to sub_00489AA0
        sub_00489AA0(ctx, ram);
        ctx->SetU64(4, (ulong)((ulong)(ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + 32));
        // J (sibling tail call) to sub_00482180
        sub_00482180(ctx, ram);
        return;
    }

    // fn sub_00489B20 @ 0x00489B20
    public static unsafe void sub_00489B20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00489B20u, ctx, ram)) return;
        ctx->SetS32(3, 116);
        RuntimeDispatcher.Syscall(ctx, ram, 0u);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // fn sub_00489B30 @ 0x00489B30
    public static unsafe void sub_00489B30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00489B30u, ctx, ram)) return;
        ctx->SetS32(3, 90);
        RuntimeDispatcher.Syscall(ctx, ram, 0u);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // fn sub_00489B40 @ 0x00489B40
    public static unsafe void sub_00489B40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00489B40u, ctx, ram)) return;
        // r6 is a byte count turned into a word count by a logical shift right by 2, so 10 copies
        // 2 words and leaves the last 2 bytes, and counts 0-3 copy nothing.
        ctx->SetS32(6, (int)((uint)(ctx->GetU32(6)) >> (2 & 31)));
        {
            bool cond = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetU64(7, (ulong)((ulong)(ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            if (!cond)
            {
                while (true)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                    ctx->SetS32(7, (int)(uint)(ctx->GetS32(7) + 1));
                    ctx->SetS32(5, (int)(uint)(ctx->GetS32(5) + 4));
                    // Copies one 32-bit word per pass from r5 to r4, advancing both by 4 while the
                    // unsigned count r7 is below r6.
                    ctx->SetU64(2, ((ulong)ctx->GetU64(7) < (ulong)ctx->GetU64(6)) ? 1u : 0u);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetU32(3));
                    ctx->SetS32(4, (int)(uint)(ctx->GetS32(4) + 4));
                    {
                        bool loopCond = ctx->GetU64(2) == ctx->GetU64(0);
                        if (loopCond) break;
                    }
                }
            }
        }
        // Returns 0 in r2 on every path.
        ctx->SetU64(2, (ulong)((ulong)(ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // fn sub_00489B78 @ 0x00489B78
    public static unsafe void sub_00489B78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00489B78u, ctx, ram)) return;
        // Syscall 91 with the caller's r4; sub_00489B88 uses its r2 result.
        ctx->SetS32(3, 91);
        RuntimeDispatcher.Syscall(ctx, ram, 0u);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // fn sub_00489B88 @ 0x00489B88
    public static unsafe void sub_00489B88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00489B88u, ctx, ram)) return;
        // 64-byte frame saving r31 and r16-r18.
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + -64));
        ctx->SetS32(2, 268435456);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU64(31));
        // r2 becomes 268435456|6160, i.e. 0x10001810; bit 8 (value 256) of the word read there
        // decides whether the setup runs.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 6160ul));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(16));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) & 256ul));
        {
            // When bit 8 is set the whole body is skipped; r31 is reloaded from sp+48 before the
            // test so both paths return through it.
            bool cond = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            if (!cond)
            {
                ctx->SetS32(2, 4849664);
                ctx->SetS32(18, 2);
                // r16 points at a table of word pairs at 0x4A0000+25560, walked like the one in
                // sub_00489888; the first pair goes to sub_00489B20.
                ctx->SetS32(16, (int)(uint)(ctx->GetS32(2) + 25560));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 25560)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                ctx->SetU64(31, 4758480ul);
                ctx->SetS32(17, (int)(uint)(ctx->GetS32(16) + 16));
                // jal to sub_00489B20
                sub_00489B20(ctx, ram);
                ctx->SetS32(5, 4849664);
                // Two syscall-90 calls follow: 0x80076000 (-2147024896|24576) with 0x4A0000+23664
                // and 1856, then 0x82000 (524288|8192) with 0x4A0000+25520 and 40.
                ctx->SetS32(4, -2147024896);
                ctx->SetS32(5, (int)(uint)(ctx->GetS32(5) + 23664));
                ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 24576ul));
                ctx->SetU64(31, 4758504ul);
                ctx->SetS32(6, 1856);
                // jal to sub_00489B30
                sub_00489B30(ctx, ram);
                ctx->SetS32(5, 4849664);
                ctx->SetS32(4, 524288);
                ctx->SetS32(5, (int)(uint)(ctx->GetS32(5) + 25520));
                ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 8192ul));
                ctx->SetU64(31, 4758528ul);
                ctx->SetS32(6, 40);
                // jal to sub_00489B30
                sub_00489B30(ctx, ram);
                ctx->SetU64(31, 4758536ul);
                ctx->SetU64(4, (ulong)((ulong)(ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
                // jal to sub_004827E0
                sub_004827E0(ctx, ram);
                ctx->SetU64(31, 4758544ul);
                ctx->SetS32(4, 2);
                // jal to sub_004827E0
                sub_004827E0(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                ctx->SetU64(31, 4758556ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
                // jal to sub_00489B20
                sub_00489B20(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                while (true)
                {
                    ctx->SetU64(31, 4758568ul);
                    // r18 starts at 2, so passes end with r18 at 3 through 8: six passes over
                    // pairs at offsets 16, 24, ..., 56, where sub_00489888 makes only one.
                    ctx->SetS32(18, (int)(uint)(ctx->GetS32(18) + 1));
                    // jal to sub_00489B78
                    sub_00489B78(ctx, ram);
                    // Each pass calls sub_00489B78 with a pair's first word, then passes that word
                    // and the result to sub_00489B20.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                    ctx->SetU64(5, (ulong)((ulong)(ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
                    ctx->SetU64(31, 4758584ul);
                    ctx->SetS32(17, (int)(uint)(ctx->GetS32(17) + 8));
                    // jal to sub_00489B20
                    sub_00489B20(ctx, ram);
                    ctx->SetU64(2, ((ulong)ctx->GetU64(18) < (ulong)8) ? 1u : 0u);
                    {
                        bool loopCond = ctx->GetU64(2) == ctx->GetU64(0);
                        if (loopCond) break;
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                }
                // r31 is reloaded because the calls above overwrote it with their own return
                // points.
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            }
        }
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(uint)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}

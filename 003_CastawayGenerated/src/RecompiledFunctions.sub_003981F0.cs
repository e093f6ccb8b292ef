/*
 * Runs one routine of the guest program against the emulated MIPS registers in ctx and guest RAM,
 * with its 544-byte frame addressed through register 29. It takes one pointer argument, saved at
 * sp+368, whose word 0 heads a linked list and whose header at +4 describes a pointer array: count
 * at +4, data pointer at +12, and two inline slots from +16. When a global word is non-zero it
 * first checks a global 8-byte entry table and returns early unless every entry's +4 word is 2 or
 * 3. It then walks the array; for each element it searches the list for an unmarked record that
 * points back to the element, rewrites and dispatches data for each match through helper calls and
 * guest function pointers, and restarts the walk whenever the array's count changes. Afterwards it
 * empties the entry table and the argument's array by swapping each into a stack local that is
 * then torn down, and every path after CheckEntry ends at L16.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_003981F0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this guest address the body does not run at all, so no
        // frame is allocated and OnReturn is not called from here.
        if (RuntimeDispatcher.CheckEntry(0x3981F0, ctx, ram)) return;
        // Allocates the 544-byte frame; offsets 384 to 543 hold register 31 and the 128-bit
        // registers 16 to 23 and 30, which L16 restores from the same slots before adding 544
        // back.
        ctx->SetS32(29, ctx->GetS32(29) + -544);
        ctx->SetS32(2, 5439488);
        // Register 4 is reused for almost every call below, so the argument is kept at sp+368 and
        // reloaded from there each time it is needed.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 368, ctx->GetU32(4));
        // 4294940992 is 2^32 minus 26304, so in 32-bit arithmetic this reads the word 26304 bytes
        // below 5439488; that word is passed to sub_00397BD8 in register 4.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940992));
        // Saves the callee-saved registers this body overwrites, and register 31, before the first
        // call changes it.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 432, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 528, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 512, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 496, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 480, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 464, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 448, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 416, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 384, ctx->GetU64(31));
        // Register 31 is set to the guest address following the call, as a MIPS jump-and-link
        // would; the same step comes before every direct call below.
        ctx->SetU64(31, 0x398230);
        sub_00397BD8(ctx, ram);
        ctx->SetS32(3, 5439488);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940960));
        // Adding register 0, which reads as zero, is how this code copies a register; register 22
        // keeps the base 5439488 so the same global word, 26336 below it, can be read again after
        // the array walk.
        ctx->SetU64(22, ctx->GetU64(3) + ctx->GetU64(0));
        // When that global word is zero the entry-table check is skipped and processing starts
        // directly at L1.
        if (ctx->GetU64(2) == ctx->GetU64(0))
            goto L1;
        ctx->SetS32(2, 5439488);
        ctx->SetS32(7, 3);
        // Register 5 points to a table whose word 0 is an entry count and word 8 the start of
        // 8-byte entries; the end is start + count*8, so 3 entries starting at 0x1000 end at
        // 0x1018.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941000));
        ctx->SetS32(6, 2);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(2));
        // Register 4 is the cursor over the entries and starts at the first one; sp+0 mirrors it
        // on the stack.
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));
        // Count and start are read again and the end recomputed; the loop repeats this on every
        // pass, so its bound always reflects the table's current fields.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(2));
        // An empty table, where start equals end, skips the loop and passes the check.
        if (ctx->GetU64(4) != ctx->GetU64(2))
        {
            for (; ; )
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                // Each entry's word at +4 must be 3 or 2 to move on; any other value jumps to L5,
                // which sets register 2 to 0 so that L0 goes straight to the epilogue without
                // touching the argument.
                if (ctx->GetU64(2) == ctx->GetU64(7))
                { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); }
                else if (ctx->GetU64(2) != ctx->GetU64(6))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    goto L5;
                }
                else
                { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); }
                // Advances the cursor by one 8-byte entry and stores it back at sp+0.
                ctx->SetS32(2, ctx->GetS32(2) + 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(2));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                ctx->SetS32(3, (int)ctx->GetU32(3) << 3);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(3));
                // The walk stops once the cursor reaches the end recomputed in this pass.
                if (ctx->GetU64(4) == ctx->GetU64(3))
                    break;
            }
        }
        // Register 2 = 1 records that all entries passed; L0 tests it, while the 0 set at L5 sends
        // control to L16.
        ctx->SetS32(2, 1);
    L0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 528));
        // Register 16 is reloaded from its save slot on both paths before the test.
        if (ctx->GetU64(2) == ctx->GetU64(0))
            goto L16;
    L1:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 368));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->SetS32(4, ctx->GetS32(2) + 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 372, ctx->GetU32(3));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 372));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));
        ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        // sp+0 is the array cursor; L4 compares it with the end and the code after the list walk
        // advances it by 4.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(2));
        var flag0 = 1;
        // sp+376 keeps arg+4, the address of the array header, so count (+0) and data (+8) can be
        // reread after calls that may change them.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 376, ctx->GetU32(4));
        // flag0 is always 1, so the first pass goes to L3 and tests the cursor against the end
        // before any element is read.
        if (flag0 != 0)
            goto L3;
    L2:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // Register 20 is the restart flag and is cleared for each element; only a count change
        // sets it.
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(4));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(4));
            ctx->SetU64(31, 0x398348);
            sub_00399D88(ctx, ram);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 368));
        // Word 0 of the argument is the head of a singly linked list; each node's word 0 is a
        // record pointer and word 4 the next node. sp+48 holds the current record and is zeroed
        // first, so an empty list leaves nothing to drop.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
            // Loop constants: register 18 = 1 is the mark written into a handled record, register
            // 21 = 603979776 is ORed into an object's word 0, and register 19 = sp+96 is the block
            // passed to the second function pointer.
            ctx->SetS32(18, 1);
            ctx->SetS32(21, 603979776);
            ctx->SetS32(19, ctx->GetS32(29) + 96);
            for (; ; )
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(4));
                }
                else
                {
                    // The node's record is kept at sp+48 after sub_00399E28 is called on it; when
                    // the walk moves past the node it goes to sub_00399E38, and to sub_00399E48 if
                    // that returned 0.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(4));
                    ctx->SetU64(31, 0x398380);
                    sub_00399E28(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                // The record's +4 word is also held at sp+64 with sub_00399D88 and dropped with
                // the sub_00399D98 / sub_00399DA8 pair right after the comparison.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(4));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(4));
                    ctx->SetU64(31, 0x39839C);
                    sub_00399D88(ctx, ram);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                // Register 16 becomes 1 only when the record's +4 word equals the current element
                // and its +12 word is zero; a record already marked with 1 at +12 is skipped even
                // when it matches.
                if (ctx->GetU64(4) == ctx->GetU64(2))
                {
                    ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                    if (ctx->GetU64(2) != 0)
                        ctx->SetU64(16, ctx->GetU64(0));
                }
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x3983C8);
                    sub_00399D98(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x3983D8);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                        sub_00399DA8(ctx, ram);
                    }
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                // Handling a match: the element is copied to sp+80, with sub_00399D88 if non-null,
                // and sub_0037C320 is called with that slot's address and the result of
                // sub_003AD6B8, which receives the word 26344 below 5439488 and 56.
                if (ctx->GetU64(16) != ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(4));
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x3983F0);
                        sub_00399D88(ctx, ram);
                    }
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(5, 56);
                    ctx->SetU64(31, 0x398400);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
                    sub_003AD6B8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x39840C);
                    ctx->SetS32(5, ctx->GetS32(29) + 80);
                    sub_0037C320(ctx, ram);
                    // Register 17 keeps the result of sub_0037C320 across the following calls.
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                    ctx->SetU64(31, 0x39841C);
                    // Register 16 takes the record's +8 word; that object is the one rewritten
                    // below and passed to sub_00389DB0 and sub_0038CE30.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                    sub_003636D0(ctx, ram);
                    ctx->SetS32(5, 1);
                    // When sub_003636D0 returns zero, sub_0037C438 is called on the object from
                    // sub_0037C320, and its result is passed to sub_003636C0.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x39842C);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_0037C438(ctx, ram);
                        ctx->SetU64(31, 0x398434);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_003636C0(ctx, ram);
                        ctx->SetS32(5, 1);
                    }
                    ctx->SetU64(31, 0x398440);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00389DB0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    // Word 0 of the object keeps its low 25 bits through the mask 0x01FFFFFF built
                    // from 33488896 and 65535, then gets 603979776 and 16 ORed in; 0xFE000123
                    // becomes 0x24000133.
                    ctx->SetS32(2, 33488896);
                    ctx->SetU64(2, ctx->GetU64(2) | 65535);
                    // The object from sub_0037C320 is stored at +76 of this object; that object's
                    // +24 word is then set to -1 and 16777216 is ORed into its +28 word.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(17));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                    ctx->SetS32(5, -1);
                    ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(21));
                    ctx->SetS32(6, 16777216);
                    ctx->SetU64(3, ctx->GetU64(3) | 16);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24, ctx->GetU32(5));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6));
                    ctx->SetU64(31, 0x398484);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 28, ctx->GetU32(2));
                    // sub_0038CE30 receives the object in register 4, with -1 and 16777216 still
                    // in registers 5 and 6.
                    sub_0038CE30(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                    ctx->SetS32(2, 5439488);
                    // Register 17 now points 26592 bytes below 5439488; its +44 word is called
                    // through CallIndirect when non-zero, and its +24 word when the global checked
                    // further down is non-zero.
                    ctx->SetS32(17, ctx->GetS32(2) + -26592);
                    // Marks the record by writing 1 at +12, so the match test rejects it on any
                    // later pass.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(18));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    if (ctx->GetU64(3) != ctx->GetU64(0))
                    {
                        // Arguments for the first function pointer: register 5 is the object's +12
                        // word plus 8, and register 4 is the element's +4 word plus 8.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                        ctx->SetS32(5, ctx->GetS32(5) + 8);
                        var target = ctx->GetU32(3);
                        ctx->SetU64(31, 0x3984B4);
                        ctx->SetS32(4, ctx->GetS32(4) + 8);
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    // 4294958956 is 2^32 minus 8340, so this reads the word 8340 bytes below
                    // 4849664; only whether it is non-zero matters here.
                    ctx->SetS32(2, 4849664);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294958956));
                    var hasHandler = ctx->GetU64(3) != ctx->GetU64(0);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    if (hasHandler)
                    {
                        // Builds a block at sp+96: the word 26316 below 5439488, then the byte 6
                        // at sp+100; sub_0047C954 is then called with sp+101, the element's +4
                        // word plus 8, and 6.
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940980));
                        ctx->SetS32(6, 6);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                        ctx->SetS32(4, ctx->GetS32(29) + 101);
                        // Register 16 is the zero-extended 16-bit value at +2 of the element's +4
                        // block; the function pointer at +24 gets sp+96 in register 4 and that
                        // value plus 6 in register 5.
                        ctx->SetZ32(16, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(5));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 100, (byte)(ctx->GetU32(6)));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                        ctx->SetU64(31, 0x3984F0);
                        ctx->SetS32(5, ctx->GetS32(5) + 8);
                        sub_0047C954(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                        ctx->SetS32(5, ctx->GetS32(16) + 6);
                        var target = ctx->GetU32(3);
                        ctx->SetU64(31, 0x398500);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    // Compares the count cached at sp+372 with the current count at arg+4; a
                    // difference means the calls above changed the array.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 368));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 372));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 376));
                    if (ctx->GetU64(2) != ctx->GetU64(4))
                    {
                        // On a change the new count is cached and the cursor is reset to the array
                        // start: the doubleword built at sp+80..87 (start, start) is moved into
                        // sp+0..7 with unaligned load and store pairs, and the new end goes to
                        // sp+8.
                        ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 372, ctx->GetU32(4));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(3));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 87);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 80);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                        // Register 20 = 1 keeps the cursor from advancing after the list walk, so
                        // the next pass starts again at the first element; the record at sp+48 is
                        // dropped before leaving the list loop.
                        ctx->SetS32(20, 1);
                        if (ctx->GetU64(4) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 0x398564);
                            sub_00399E38(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetU64(31, 0x398574);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                                sub_00399E48(ctx, ram);
                            }
                        }
                        break;
                    }
                }
                // Normal step: the record at sp+48 goes to sub_00399E38, and to sub_00399E48 if
                // that returned 0, before the node's +4 link is followed.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x398590);
                    sub_00399E38(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                        ctx->SetU64(31, 0x3985A0);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                        sub_00399E48(ctx, ram);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                }
                // The finished node is kept at sp+64 and sp+48 is cleared; a null next link ends
                // the list walk.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(3));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                    break;
            }
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        // Without a restart the cursor moves on to the next 4-byte element.
        if (ctx->GetU64(20) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 368));
        // The element held at sp+16 is dropped now that its list walk is over; a null element
        // skips the pair.
        if (ctx->GetU64(4) == ctx->GetU64(0))
            goto L4;
        ctx->SetU64(31, 0x3985E0);
        sub_00399D98(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 368));
        if (ctx->GetU64(2) != ctx->GetU64(0))
            goto L4;
        ctx->SetU64(31, 0x3985F0);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        sub_00399DA8(ctx, ram);
    // L3 reloads the argument pointer; L4 is the head of the array walk.
    L3:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 368));
    L4:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 376));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(2));
        // While elements remain, control returns to L2; otherwise the array walk is finished.
        if (ctx->GetU64(4) != ctx->GetU64(2))
            goto L2;
        // Rereads, through register 22, the global word tested at the start; when it is zero the
        // table is left as is and control goes to L11 with the cached count in register 5.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294940960));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 372));
        if (ctx->GetU64(2) == ctx->GetU64(0))
            goto L11;
        // Empties the 8-byte entry table by exchanging it with a stack local: sp+16 word 0, sp+20
        // word 1, sp+24 data pointer, and sp+28..43 two inline 8-byte elements, all starting empty
        // with the data pointer at the inline area.
        ctx->SetS32(2, 5439488);
        ctx->SetS32(3, ctx->GetS32(29) + 28);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
        // Register 18 reloads the table pointer stored 26296 below 5439488, the same table the
        // entry check scanned.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941000));
        ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
        ctx->SetS32(17, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(3));
        ctx->SetS32(20, ctx->GetS32(29) + 48);
        ctx->SetS32(19, -1);
        // Constructs the two inline elements with sub_00364268 and zeroes word 4 of each; register
        // 17 counts 1, 0 and stops at -1, so exactly two are done.
        for (; ; )
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x39866C);
            ctx->SetS32(17, ctx->GetS32(17) + -1);
            sub_00364268(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
            ctx->SetS32(16, ctx->GetS32(16) + 8);
            if (ctx->GetU64(17) == ctx->GetU64(19))
                break;
        }
        // Swaps words 0 and 4 between the table and the local, which leaves both of the table's
        // words at 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(4, ctx->GetS32(18) + 12);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(5, ctx->GetS32(29) + 28);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 380, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(3));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
        // Register 4 becomes 1 when the table's data pointer equals its own inline area at +12,
        // and register 5 when the local's does; these flags choose which pointer each side takes
        // and whether the inline elements are exchanged.
        ctx->SetU64(4, ctx->GetU64(6) ^ ctx->GetU64(4));
        ctx->SetU64(2, ctx->GetU64(3) ^ ctx->GetU64(5));
        ctx->SetU64(5, (ulong)(ctx->GetU64(2) < 1UL ? 1 : 0));
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            ctx->SetU64(4, (ulong)(ctx->GetU64(4) < 1UL ? 1 : 0));
            goto L6;
        }
        ctx->SetU64(4, (ulong)(ctx->GetU64(4) < 1UL ? 1 : 0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 380));
        var flag1 = 1;
        // The table's data pointer is set to its inline area at +12.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(2));
        if (flag1 != 0)
            goto L7;
    L5:
        var flag2 = 1;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (flag2 != 0)
            goto L0;
    L6:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(3));
    L7:
        ctx->SetS32(2, ctx->GetS32(29) + 28);
        // The local takes its own inline area when the table was inline; otherwise it takes the
        // table's outside buffer.
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(2));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(6));
        }
        // Register 21 is table+28, the end of the table's two inline elements.
        ctx->SetS32(21, ctx->GetS32(18) + 28);
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
            if (ctx->GetU64(4) == ctx->GetU64(0))
                goto L9;
        }
        // Exchanges the inline elements through a temporary at sp+48..63. Three passes copy table
        // to temporary, local to table, and temporary to local; each element is copied with
        // sub_00364340, the destination in register 4 and the source in register 5, and then its
        // word 4 is copied.
        ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(17, 1);
        ctx->SetS32(30, ctx->GetS32(29) + 28);
        ctx->SetS32(22, ctx->GetS32(29) + 44);
        ctx->SetS32(23, ctx->GetS32(29) + 64);
        ctx->SetS32(18, -1);
        for (; ; )
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x398724);
            ctx->SetS32(17, ctx->GetS32(17) + -1);
            sub_00364268(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
            ctx->SetS32(16, ctx->GetS32(16) + 8);
            if (ctx->GetU64(17) == ctx->GetU64(18))
                break;
        }
        // An extra element at sp+64 is constructed, copied into sp+56 together with its word 4,
        // and then destroyed with sub_003642D0 and 2 before the copy passes.
        ctx->SetS32(4, ctx->GetS32(29) + 64);
        ctx->SetU64(31, 0x39873C);
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 380));
        sub_00364268(ctx, ram);
        ctx->SetU64(19, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(29) + 56);
        ctx->SetS32(5, ctx->GetS32(29) + 64);
        ctx->SetU64(31, 0x398750);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(0));
        sub_00364340(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
        ctx->SetS32(4, ctx->GetS32(29) + 64);
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 0x398764);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetU32(3));
        sub_003642D0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 380));
        if (ctx->GetU64(3) == ctx->GetU64(21))
        {
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 380));
        }
        else
        {
            for (; ; )
            {
                ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x398784);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00364340(ctx, ram);
                ctx->SetS32(18, ctx->GetS32(18) + 8);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetS32(19, ctx->GetS32(19) + 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
                if (ctx->GetU64(18) == ctx->GetU64(21))
                    break;
            }
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 380));
        }
        ctx->SetU64(18, ctx->GetU64(30) + ctx->GetU64(0));
        if (ctx->GetU64(30) != ctx->GetU64(22))
        {
            for (; ; )
            {
                ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3987BC);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00364340(ctx, ram);
                ctx->SetS32(18, ctx->GetS32(18) + 8);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetS32(19, ctx->GetS32(19) + 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
                if (ctx->GetU64(18) == ctx->GetU64(22))
                    break;
            }
        }
        ctx->SetU64(19, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
        if (ctx->GetU64(20) != ctx->GetU64(23))
        {
            for (; ; )
            {
                ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x3987F4);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00364340(ctx, ram);
                ctx->SetS32(18, ctx->GetS32(18) + 8);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetS32(19, ctx->GetS32(19) + 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
                if (ctx->GetU64(18) == ctx->GetU64(23))
                    break;
            }
        }
        // Destroys the temporaries from sp+56 back to sp+48 with sub_003642D0 and 2.
        ctx->SetU64(16, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
        if (ctx->GetU64(20) != ctx->GetU64(16))
        {
            ctx->SetS32(16, ctx->GetS32(16) + -8);
            for (; ; )
            {
                ctx->SetS32(5, 2);
                ctx->SetU64(31, 0x398824);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003642D0(ctx, ram);
                if (ctx->GetU64(20) == ctx->GetU64(16))
                    break;
                ctx->SetS32(16, ctx->GetS32(16) + -8);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
        }
    L9:
        ctx->SetS32(4, ctx->GetS32(29) + 28);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(4))
        {
            if (ctx->GetU64(17) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294967280));
            }
            else
            {
                ctx->SetU64(31, 0x39884C);
                ctx->SetS32(4, 16);
                sub_003C0418(ctx, ram);
                var flag3 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(0));
                if (flag3 != 0)
                    goto L10;
            }
            ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
            ctx->SetS32(16, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(18, ctx->GetS32(17) + -16);
            if (ctx->GetU64(17) != ctx->GetU64(16))
            {
                ctx->SetS32(16, ctx->GetS32(16) + -8);
                for (; ; )
                {
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x39887C);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003642D0(ctx, ram);
                    if (ctx->GetU64(17) == ctx->GetU64(16))
                        break;
                    ctx->SetS32(16, ctx->GetS32(16) + -8);
                }
            }
            ctx->SetU64(31, 0x39888C);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003C0540(ctx, ram);
        }
    L10:
        ctx->SetS32(17, ctx->GetS32(29) + 28);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 372));
        if (ctx->GetU64(17) != ctx->GetU64(0))
        {
            ctx->SetS32(16, ctx->GetS32(29) + 44);
            if (ctx->GetU64(17) != ctx->GetU64(16))
            {
                ctx->SetS32(16, ctx->GetS32(16) + -8);
                for (; ; )
                {
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 0x3988B4);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003642D0(ctx, ram);
                    if (ctx->GetU64(17) == ctx->GetU64(16))
                        break;
                    ctx->SetS32(16, ctx->GetS32(16) + -8);
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 372));
            }
        }
    L11:
        if (ctx->GetS64(5) <= 0L)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 528));
            goto L16;
        }
        // Exchanges the argument's array header (count at arg+4, word at arg+8, data at arg+12,
        // inline slots at arg+16..23) with an empty local at sp+16 whose inline slots are
        // sp+28..35; the argument ends empty and the local holds the old contents.
        ctx->SetS32(2, ctx->GetS32(29) + 28);
        ctx->SetS32(3, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
        ctx->SetS32(20, ctx->GetS32(29) + 48);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(2));
        ctx->SetS32(30, ctx->GetS32(29) + 36);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 368));
        ctx->SetS32(2, 1);
        ctx->SetS32(9, ctx->GetS32(3) + 16);
        ctx->SetS32(3, -1);
        // Zeroes the local's two inline pointer slots; register 2 counts 1, 0 and stops at -1.
        for (; ; )
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetS32(4, ctx->GetS32(4) + 4);
            if (ctx->GetU64(2) == ctx->GetU64(3))
                break;
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 368));
        ctx->SetS32(3, ctx->GetS32(29) + 28);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(2));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 376));
        // Register 2 is 1 when the local's data pointer is its inline area, and register 3 is 1
        // when the argument's data pointer is arg+16; each side's new data pointer is the other's
        // outside buffer or its own inline area.
        ctx->SetU64(2, ctx->GetU64(7) ^ ctx->GetU64(3));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 376));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1UL ? 1 : 0));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
        ctx->SetU64(3, ctx->GetU64(8) ^ ctx->GetU64(9));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(4));
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) < 1UL ? 1 : 0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 376));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(5));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(9));
        }
        else
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 376));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(7));
        }
        ctx->SetS32(4, ctx->GetS32(29) + 28);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(4));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(8));
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 376));
        // Inline slots are exchanged only when at least one side uses its inline area; otherwise
        // register 2 is simply set to the global base for the next call.
        if (ctx->GetU64(2) == ctx->GetU64(0) && ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetS32(2, 5439488);
        }
        else
        {
            // Temporary pointer slots at sp+48 and sp+52 are zeroed; the exchange then goes
            // argument inline to temporary, local inline to argument inline, and temporary to
            // local inline, each copy dropping the destination's old pointer and taking the new
            // one with sub_00399D88.
            ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(3, 1);
            ctx->SetS32(23, ctx->GetS32(29) + 56);
            ctx->SetS32(22, ctx->GetS32(5) + 20);
            ctx->SetS32(21, ctx->GetS32(5) + 12);
            ctx->SetS32(4, -1);
            for (; ; )
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                ctx->SetS32(2, ctx->GetS32(2) + 4);
                if (ctx->GetU64(3) == ctx->GetU64(4))
                    break;
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(0));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x3989E0);
                sub_00399D98(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                    goto L14;
                ctx->SetU64(31, 0x3989F0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                sub_00399DA8(ctx, ram);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        L14:
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(4));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(4));
                ctx->SetU64(31, 0x398A04);
                sub_00399D88(ctx, ram);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x398A18);
                sub_00399D98(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x398A28);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
                    sub_00399DA8(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0));
                }
            }
            ctx->SetU64(19, ctx->GetU64(20) + ctx->GetU64(0));
            if (ctx->GetU64(21) != ctx->GetU64(22))
            {
                ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                // Registers 17 and 18 walk the source slots and registers 16 and 19 the
                // destination slots; a slot is skipped when source and destination are the same
                // address.
                for (; ; )
                {
                    ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                    ctx->SetS32(19, ctx->GetS32(16) + 4);
                    if (ctx->GetU64(18) != ctx->GetU64(16))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        if (ctx->GetU64(4) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 0x398A5C);
                            sub_00399D98(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetU64(31, 0x398A6C);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                sub_00399DA8(ctx, ram);
                            }
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
                        if (ctx->GetU64(4) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 0x398A80);
                            sub_00399D88(ctx, ram);
                        }
                    }
                    if (ctx->GetU64(17) == ctx->GetU64(22))
                        break;
                    ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                }
            }
            ctx->SetS32(17, ctx->GetS32(29) + 28);
            ctx->SetU64(19, ctx->GetU64(21) + ctx->GetU64(0));
            if (ctx->GetU64(17) != ctx->GetU64(30))
            {
                ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                for (; ; )
                {
                    ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                    ctx->SetS32(19, ctx->GetS32(16) + 4);
                    if (ctx->GetU64(18) != ctx->GetU64(16))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        if (ctx->GetU64(4) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 0x398ABC);
                            sub_00399D98(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetU64(31, 0x398ACC);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                sub_00399DA8(ctx, ram);
                            }
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
                        if (ctx->GetU64(4) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 0x398AE0);
                            sub_00399D88(ctx, ram);
                        }
                    }
                    var more = ctx->GetU64(17) != ctx->GetU64(30);
                    ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                    if (!more)
                        break;
                }
            }
            ctx->SetU64(17, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(19, ctx->GetS32(29) + 28);
            if (ctx->GetU64(20) != ctx->GetU64(23))
            {
                ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                for (; ; )
                {
                    ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                    ctx->SetS32(19, ctx->GetS32(16) + 4);
                    if (ctx->GetU64(18) != ctx->GetU64(16))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        if (ctx->GetU64(4) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 0x398B1C);
                            sub_00399D98(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetU64(31, 0x398B2C);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                sub_00399DA8(ctx, ram);
                            }
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
                        if (ctx->GetU64(4) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 0x398B40);
                            sub_00399D88(ctx, ram);
                        }
                    }
                    var more = ctx->GetU64(17) != ctx->GetU64(23);
                    ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                    if (!more)
                        break;
                }
            }
            // Drops the temporaries from sp+52 down to sp+48.
            ctx->SetU64(16, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetS32(2, 5439488);
            if (ctx->GetU64(20) != ctx->GetU64(16))
            {
                ctx->SetS32(16, ctx->GetS32(16) + -4);
                for (; ; )
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x398B6C);
                        sub_00399D98(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 0x398B7C);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            sub_00399DA8(ctx, ram);
                        }
                    }
                    if (ctx->GetU64(20) == ctx->GetU64(16))
                        break;
                    ctx->SetS32(16, ctx->GetS32(16) + -4);
                }
                ctx->SetS32(2, 5439488);
            }
        }
        // sub_0037D5A0 is called with the word 26312 below 5439488 while the old array contents
        // are still held by the local.
        ctx->SetU64(31, 0x398B90);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940984));
        sub_0037D5A0(ctx, ram);
        // If the local now holds an outside buffer, its count is at data-16; each pointer is
        // dropped from last to first and the block at data-16 goes to sub_003639D0. With count 2
        // at 0x4010 that means 0x4014, 0x4010, then the block at 0x4000.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
        ctx->SetS32(2, ctx->GetS32(29) + 28);
        ctx->SetU64(16, ctx->GetU64(30) + ctx->GetU64(0));
        if (ctx->GetU64(17) != ctx->GetU64(2))
        {
            if (ctx->GetU64(17) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294967280));
            }
            else
            {
                ctx->SetU64(31, 0x398BB0);
                ctx->SetS32(4, 16);
                sub_00363998(ctx, ram);
                var flag5 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(0));
                if (flag5 != 0)
                    goto L18;
            }
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(16, ctx->GetS32(17) + ctx->GetS32(2));
            ctx->SetS32(18, ctx->GetS32(17) + -16);
            if (ctx->GetU64(17) != ctx->GetU64(16))
            {
                ctx->SetS32(16, ctx->GetS32(16) + -4);
                for (; ; )
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x398BE4);
                        sub_00399D98(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 0x398BF4);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            sub_00399DA8(ctx, ram);
                        }
                    }
                    var more = ctx->GetU64(17) != ctx->GetU64(16);
                    ctx->SetS32(16, ctx->GetS32(16) + -4);
                    if (!more)
                        break;
                }
            }
            ctx->SetU64(31, 0x398C04);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003639D0(ctx, ram);
        L18:
            ctx->SetU64(16, ctx->GetU64(30) + ctx->GetU64(0));
        }
        // Drops the local's two inline pointers, sp+32 and then sp+28, and restores register 16.
        ctx->SetS32(3, ctx->GetS32(29) + 28);
        if (ctx->GetU64(3) == ctx->GetU64(16))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 528));
        }
        else
        {
            ctx->SetS32(16, ctx->GetS32(16) + -4);
            for (; ; )
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x398C2C);
                    sub_00399D98(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x398C3C);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        sub_00399DA8(ctx, ram);
                    }
                }
                ctx->SetS32(4, ctx->GetS32(29) + 28);
                var more = ctx->GetU64(4) != ctx->GetU64(16);
                ctx->SetS32(16, ctx->GetS32(16) + -4);
                if (!more)
                    break;
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 528));
        }
    L16:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 512));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 496));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 480));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 448));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 432));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 384));
        ctx->SetS32(29, ctx->GetS32(29) + 544);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

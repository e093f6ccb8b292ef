/*
 * Reads a block of packed words located through a lookup call, turns two kinds of tagged entries
 * into objects collected in linked records on the stack, and then merges those items into the
 * structure passed in register 5. The code works on the register file in CpuContext and on the
 * memory in ram: register 29 is the stack pointer, register 31 holds the address to resume at,
 * registers 4 to 7 carry call arguments and register 2 carries call results. Work runs in fixed
 * phases: scan the entry block; gather list payloads into a buffer at sp+96; find the minimum and
 * maximum of two values over that buffer; store the extents in the target; add unmatched items to
 * the target's array at +48; then shift every list payload and hand it on with one of the target's
 * records. The stack records and the buffer are released in the order shown before the saved
 * registers come back. Register 2 ends as 0 when the lookup finds nothing, and as 1 after a full
 * run.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// On entry, register 5 holds the target structure, which stays in register 22 for the whole
    /// run. Register 6 holds a value that is saved at sp+128 and passed to both sub_004127D8 and
    /// sub_0040DD78. The incoming value of register 4 is overwritten before it is ever read.
    /// Register 23 later holds the target plus 48, the record of the array that is matched and
    /// trimmed.
    /// </summary>
    public static void sub_002EE150(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address it has already handled the call, so none
        // of the body runs.
        if (RuntimeDispatcher.CheckEntry(0x002EE150u, ctx, ram)) return;
        // Reserves a 304-byte frame; every sp-relative slot below lies inside it, and the same 304
        // is added back just before OnReturn.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -304));
        ctx->SetS32(4, (int)5767168);
        // Only the low 32 bits of register 6 are kept. The slot at sp+128 is reloaded for the
        // sub_0040DD78 call because register 6 is reused as an argument in between.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 128), ((uint)ctx->GetU64(6)));
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 28624));
        // Registers 16–23, 30 and 31 are stored because this method uses them as long-lived locals
        // across calls; the epilogue reloads each one from the same offset.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetVec(22));
        ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // Moves the incoming register 5 (the target) into register 22 before register 5 is reused
        // as an argument.
        ctx->SetU64(22, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 288), ctx->GetVec(16));
        ctx->SetU64(5, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 272), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 256), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 144), ((ulong)(ctx->GetU64(31))));
        // Register 31 is loaded with the resume address before every call, matching how this
        // method itself returns through OnReturn with register 31, so each call site below repeats
        // this step.
        ctx->SetU64(31, (ulong)3072412);
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // Called with a fixed address in register 4, the saved register-6 value in register 5 and
        // zero in registers 6 and 7. Its result in register 2 is the header of the entry block
        // used below.
        sub_004127D8(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        // Register 2 is cleared first, so a null header skips all the work and leaves 0 as the
        // return value.
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {

        // Header word +24 is a byte length and header word +20 is the data start. The shift pair
        // clears the two low bits, so a length of 0x1F becomes 0x1C, and register 30 = start +
        // 0x1C marks the end of the scan.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 24)));
        ctx->SetS32(3, (int)1);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 20)));
        // sp+64 is a scratch item (register 20). It is reused by the scan, the min/max pass and
        // the matching pass.
        ctx->SetS32(20, (int)(ctx->GetS32(29) + 64));
        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) >> 2));
        // The four 16-byte records at sp+0, +16, +32 and +48 are set up the same way: two zero
        // words followed by a 1. Later code walks each record through its first word as the head
        // node. In each node, word +0 is the payload and word +8 is the next node.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 56), ((uint)ctx->GetU64(3)));
        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ((uint)ctx->GetU64(0)));
        ctx->SetS32(30, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ((uint)ctx->GetU64(0)));
        ctx->SetS32(2, (int)(ctx->GetS32(29) + 96));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ((uint)ctx->GetU64(3)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ((uint)ctx->GetU64(0)));
        ctx->SetU64(19, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // Stores the address of the buffer record at sp+96 in sp+136, so it can be reloaded as an
        // argument for sub_00175138.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 136), ((uint)ctx->GetU64(2)));
        // Register 23 = target + 48; its words at +0, +4 and +8 are used as the array's start, end
        // and limit.
        ctx->SetS32(23, (int)(ctx->GetS32(22) + 48));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ((uint)ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ((uint)ctx->GetU64(3)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ((uint)ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ((uint)ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ((uint)ctx->GetU64(3)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52), ((uint)ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48), ((uint)ctx->GetU64(0)));
        // The scan handles an entry before it tests the bound, so the first word is read and
        // processed even when the rounded length is zero.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));

        while (true) {
        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        // Each entry's first word packs a count in its low byte (register 21) and a tag in its top
        // byte. The tag is taken with an arithmetic shift, so top bytes of 0x80 and above become
        // negative.
        ctx->SetU64(21, (ulong)(ctx->GetU64(16) & 255));
        ctx->SetU64(31, (ulong)3072536);
        ctx->SetS32(16, (int)(ctx->GetS32(16) >> 24));
        // sp+64 goes to sub_00248AC0 at the start of every entry and to sub_00248BE0 with 2 at L3,
        // which brackets each handler's use of it.
        sub_00248AC0(ctx, ram);
        ctx->SetS32(3, (int)(ctx->GetS32(16) + -100));
        // Subtracting 100 and comparing unsigned against 20 accepts tags 100 through 119. A tag
        // below 100, or a negative one, wraps to a large value and is treated as out of range; it
        // only advances the cursor.
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 20) ? 1 : 0));
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)5046272);
        if (!outOfRange)
        {

        // An in-range tag indexes a table of 32-bit words at the fixed address 5046272 + 20240.
        // For example, tag 101 gives index 1 and reads the word 4 bytes into the table.
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 20240));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
        uint idx5 = (uint)(ctx->GetU32(4));
        // Three table values map to the local handlers. Any other value is handed to
        // RuntimeDispatcher.JumpIndirect, and this method returns at once.
        switch (idx5) {
        case 3072576:
            goto L0;
        case 3072704:
            goto L1;
        case 3072808:
            goto L2;
        }
        RuntimeDispatcher.JumpIndirect(idx5, ctx, ram);
        return;

        L0:
        ctx->SetS32(16, (int)(ctx->GetS32(29) + 80));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8)));
        ctx->SetS32(7, (int)1);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        // Registers 17 and 18 hold entry words +12 and +16 across the calls below, until they are
        // stored into the new object.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12)));
        ctx->SetU64(31, (ulong)3072608);
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 16)));
        sub_00248B20(ctx, ram);
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)3072620);
        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        sub_00248C08(ctx, ram);
        ctx->SetS32(5, (int)2);
        ctx->SetU64(31, (ulong)3072632);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00248BE0(ctx, ram);
        ctx->SetU64(31, (ulong)3072640);
        // The result of sub_003C03B0 for 16 becomes the new object in register 16. This handler
        // stores directly to +4, +8 and +12, while the second handler asks for 8 and stores
        // directly only at +4.
        ctx->SetS32(4, (int)16);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(3, (int)5046272);
        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 25256));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)3072664);
        // A fixed address goes into word +12 before sub_00248AC0 and sub_00248C08 set the object
        // up from sp+64. Words +4 and +8 receive the entry's +12 and +16 values afterwards.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ((uint)ctx->GetU64(3)));
        sub_00248AC0(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)3072676);
        ctx->SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        sub_00248C08(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ((uint)ctx->GetU64(17)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ((uint)ctx->GetU64(18)));
        ctx->SetU64(31, (ulong)3072696);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 32));
        // The finished object goes to sub_003DCF30 with the record at sp+32; the second handler
        // uses the record at sp+48 instead.
        sub_003DCF30(ctx, ram);
        // cursor6 is always 1, so this handler jumps straight to L3 and never falls into the
        // second handler. Register 2 gets the payload size first, just as L2 would set it.
        var cursor6 = 1;
        ctx->SetS32(2, (int)(ctx->GetU32(21) << 2));
        if (cursor6 != 0) goto L3;

        // The second handler repeats the first one's setup using entry words +4 and +8 only, then
        // falls through L2 into L3.
        L1:
        ctx->SetS32(16, (int)(ctx->GetS32(29) + 80));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8)));
        ctx->SetS32(7, (int)1);
        ctx->SetU64(31, (ulong)3072728);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00248B20(ctx, ram);
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)3072740);
        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        sub_00248C08(ctx, ram);
        ctx->SetS32(5, (int)2);
        ctx->SetU64(31, (ulong)3072752);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00248BE0(ctx, ram);
        ctx->SetU64(31, (ulong)3072760);
        ctx->SetS32(4, (int)8);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(3, (int)5046272);
        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 25232));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)3072784);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ((uint)ctx->GetU64(3)));
        sub_00248AC0(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)3072796);
        ctx->SetU64(5, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        sub_00248C08(ctx, ram);
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)3072808);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 48));
        sub_003DCF30(ctx, ram);
        }

        // The third table value, out-of-range tags and the second handler all arrive here. The
        // count in register 21 times 4 is the payload size in bytes.
        L2:
        ctx->SetS32(2, (int)(ctx->GetU32(21) << 2));

        // The cursor advances by a 4-byte header plus the payload, so a low byte of 3 moves it 16
        // bytes. The scan stops once the cursor, compared unsigned, is no longer below register
        // 30.
        L3:
        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 4));
        ctx->SetS32(5, (int)2);
        ctx->SetU64(31, (ulong)3072832);
        ctx->SetS32(19, (int)(ctx->GetS32(19) + ctx->GetS32(2)));
        sub_00248BE0(ctx, ram);
        ctx->SetU64(2, (ulong)((ctx->GetU64(19) < ctx->GetU64(30)) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
        }
        // After the scan, sub_0040DD78 receives the same fixed address given to sub_004127D8, the
        // saved register-6 value, and 1.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetS32(3, (int)5767168);
        ctx->SetS32(4, (int)(ctx->GetS32(3) + 28624));
        ctx->SetU64(31, (ulong)3072864);
        ctx->SetS32(6, (int)1);
        sub_0040DD78(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // In the buffer record at sp+96, +96 is the start, +100 the end and +104 the limit, all
        // zeroed here. Later code adds an item by writing at the end and moving the end by 3 while
        // the end is below the limit, and calls sub_00175280 otherwise.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96), ((uint)ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 100), ((uint)ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)3072884);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 104), ((uint)ctx->GetU64(0)));
        // sub_003DD120 is queried for sp+0, sp+16 and sp+48. The sum of the three results is
        // passed with the buffer record to sub_00175138 before any item is added. sp+32 is not
        // part of this sum.
        sub_003DD120(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
        ctx->SetU64(31, (ulong)3072896);
        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_003DD120(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 48));
        ctx->SetU64(31, (ulong)3072908);
        ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_003DD120(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 136)));
        ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(17)));
        ctx->SetU64(31, (ulong)3072924);
        ctx->SetS32(5, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
        sub_00175138(ctx, ram);
        ctx->SetU64(31, (ulong)3072932);
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        sub_003DD120(ctx, ram);
        // Each of the three copy passes runs only when sub_003DD120 returns a positive value for
        // its record and the record's head node is non-null.
        if (ctx->GetS64(2) > 0)
        {

        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 100)));
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {

        // For each node, the payload pointer at node +0 is copied into the buffer. If there is
        // room, the end moves by 3 and sub_00248AD0 writes the payload into the old end slot.
        // Otherwise sub_00175280 receives the buffer record, the current end and the payload.
        do {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 104)));
        ctx->SetU64(2, (ulong)((ctx->GetU64(4) < ctx->GetU64(2)) ? 1 : 0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {

        ctx->SetS32(2, (int)(ctx->GetS32(4) + 3));
        ctx->SetU64(5, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)3072984);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 100), ((uint)ctx->GetU64(2)));
        sub_00248AD0(ctx, ram);
        var cursor7 = 1;
        // cursor7 is always 1, so the in-room path skips the sub_00175280 call. Both paths follow
        // the node's +8 link and reload the end into register 4 at L4.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
        if (cursor7 != 0) goto L4;
        }

        ctx->SetU64(5, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)3073004);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 96));
        sub_00175280(ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));

        L4:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 100)));
        } while (ctx->GetU64(16) != ctx->GetU64(0));
        }
        }

        // This is the same copy pass, run for the record at sp+16.
        ctx->SetU64(31, (ulong)3073024);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
        sub_003DD120(ctx, ram);
        if (ctx->GetS64(2) > 0)
        {

        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 100)));
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {

        do {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 104)));
        ctx->SetU64(2, (ulong)((ctx->GetU64(4) < ctx->GetU64(2)) ? 1 : 0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {

        ctx->SetS32(2, (int)(ctx->GetS32(4) + 3));
        ctx->SetU64(5, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)3073080);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 100), ((uint)ctx->GetU64(2)));
        sub_00248AD0(ctx, ram);
        var cursor8 = 1;
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
        if (cursor8 != 0) goto L5;
        }

        ctx->SetU64(5, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)3073100);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 96));
        sub_00175280(ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));

        L5:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 100)));
        } while (ctx->GetU64(16) != ctx->GetU64(0));
        }
        }

        // This is the same copy pass, run for the record at sp+48.
        ctx->SetU64(31, (ulong)3073120);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 48));
        sub_003DD120(ctx, ram);
        bool hasThirdList = ctx->GetS64(2) > 0;
        // The end word is read into register 2 before the branch, on both paths, because the span
        // computation below subtracts the start from it.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 100)));
        if (hasThirdList)
        {

        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 100)));
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {

        do {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 104)));
        ctx->SetU64(2, (ulong)((ctx->GetU64(4) < ctx->GetU64(2)) ? 1 : 0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {

        ctx->SetS32(2, (int)(ctx->GetS32(4) + 3));
        ctx->SetU64(5, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)3073176);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 100), ((uint)ctx->GetU64(2)));
        sub_00248AD0(ctx, ram);
        var cursor9 = 1;
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
        if (cursor9 != 0) goto L6;
        }

        ctx->SetU64(5, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)3073196);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 96));
        sub_00175280(ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));

        L6:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 100)));
        } while (ctx->GetU64(16) != ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 100)));
        }
        }

        // The constant built from these two halves multiplies the buffer's byte span (end minus
        // start). Only the low 32 bits in LO are kept, and they go with register 23 to
        // sub_00175138.
        ctx->SetS32(5, (int)-1431699456);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(5) | 43691));
        ctx->SetS32(6, (int)128);
        ctx->SetU64(4, (ulong)(ctx->GetU64(23) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 132), ((uint)ctx->GetU64(6)));
        { long p10 = (long)ctx->GetS32(2) * (long)ctx->GetS32(5); ctx->LO = (ulong)(int)p10; ctx->HI = (ulong)(int)(p10 >> 32); }
        // Register 19 (the sub_00248DB8 maximum) and register 17 (the sub_00248DC0 maximum) start
        // at 0, while sp+132 and register 30 (their minima) start at 128. Comparisons are signed,
        // so a minimum stays at 128 if every value is larger, and a maximum stays at 0 if every
        // value is negative.
        ctx->SetU64(19, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(30, (int)128);
        ctx->SetU64(5, (ulong)(ctx->LO));
        ctx->SetU64(31, (ulong)3073264);
        ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00175138(ctx, ram);
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 100)));
        ctx->SetU64(16, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        // The min/max pass copies each buffer item into sp+64 with sub_00248AD0 and compares
        // sub_00248DB8 and sub_00248DC0 results against the four bounds. When a value beats a
        // bound, the getter is called again to fetch the value that is stored. For example, DB8
        // values of 40 and 90 leave sp+132 at 40 and register 19 at 90.
        if (ctx->GetU64(18) != ctx->GetU64(2))
        {

        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));

        do {
        ctx->SetU64(31, (ulong)3073296);
        ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        sub_00248AD0(ctx, ram);
        ctx->SetU64(31, (ulong)3073304);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00248DB8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 132)));
        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(3)) ? 1 : 0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {

        ctx->SetU64(31, (ulong)3073328);
        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        sub_00248DB8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 132), ((uint)ctx->GetU64(2)));
        }

        ctx->SetU64(31, (ulong)3073340);
        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        sub_00248DB8(ctx, ram);
        ctx->SetU64(2, (ulong)((ctx->GetS64(19) < ctx->GetS64(2)) ? 1 : 0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {

        ctx->SetU64(31, (ulong)3073360);
        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        sub_00248DB8(ctx, ram);
        ctx->SetU64(19, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        }

        ctx->SetU64(31, (ulong)3073372);
        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        sub_00248DC0(ctx, ram);
        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(30)) ? 1 : 0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {

        ctx->SetU64(31, (ulong)3073392);
        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        sub_00248DC0(ctx, ram);
        ctx->SetU64(30, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        }

        ctx->SetU64(31, (ulong)3073404);
        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        sub_00248DC0(ctx, ram);
        ctx->SetU64(2, (ulong)((ctx->GetS64(17) < ctx->GetS64(2)) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {

        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        } else
        {

        ctx->SetU64(31, (ulong)3073424);
        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        sub_00248DC0(ctx, ram);
        ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        }

        ctx->SetU64(31, (ulong)3073440);
        ctx->SetS32(5, (int)2);
        sub_00248BE0(ctx, ram);
        // The buffer cursor steps by 3 and the end is reread on every round; an empty buffer
        // (start equal to end) skips this pass entirely.
        ctx->SetS32(18, (int)(ctx->GetS32(18) + 3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 100)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        } while (ctx->GetU64(18) != ctx->GetU64(2));
        }

        // Extents are stored as inclusive spans. With a minimum of 40 and a maximum of 90, target
        // +68 gets 90 − 40 + 1 = 51; target +72 gets the same span for the sub_00248DC0 values.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 132)));
        ctx->SetS32(3, (int)(ctx->GetS32(17) - ctx->GetS32(30)));
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
        ctx->SetS32(2, (int)(ctx->GetS32(19) - ctx->GetS32(6)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 100)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
        // Register 21 counts the items added to the target's array during the matching pass.
        ctx->SetU64(21, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 68), ((uint)ctx->GetU64(2)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 72), ((uint)ctx->GetU64(3)));
        if (ctx->GetU64(18) != ctx->GetU64(4))
        {

        ctx->SetU64(19, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));

        // Each buffer item is copied to sp+64, then shifted relative to the minima. sub_00248DE8
        // receives the DB8 value minus sp+132, and sub_00248DF8 receives the DC0 value minus
        // register 30; a DB8 value of 55 with a minimum of 40 passes 15.
        do {
        ctx->SetU64(31, (ulong)3073520);
        ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        sub_00248AD0(ctx, ram);
        ctx->SetU64(31, (ulong)3073528);
        ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        sub_00248DB8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 132)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)3073544);
        ctx->SetS32(5, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
        sub_00248DE8(ctx, ram);
        ctx->SetU64(31, (ulong)3073552);
        ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(5, (int)(ctx->GetS32(2) - ctx->GetS32(30)));
        ctx->SetU64(31, (ulong)3073564);
        ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        sub_00248DF8(ctx, ram);
        // The search walks the target array from its start (target +48) to its end (target +52) in
        // steps of 3. It stops at the first entry for which sub_00248C28 with sp+64 returns
        // non-zero.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 4)));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 48)));
        ctx->SetS32(18, (int)(ctx->GetS32(18) + 3));

        while (true) {
        ctx->SetU64(4, (ulong)(ctx->GetU64(17)));
        if (ctx->GetU64(17) == ctx->GetU64(16))
        {

        break;
        }

        ctx->SetU64(31, (ulong)3073592);
        ctx->SetS32(5, (int)(ctx->GetS32(29) + 64));
        sub_00248C28(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {

        break;
        }

        ctx->SetS32(17, (int)(ctx->GetS32(17) + 3));
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 4)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        // Only an item with no match is added. It is written at the end if the end is below the
        // limit at target +56; otherwise it goes to sub_00175280 with the array and the end.
        // Either way, register 21 grows by 1.
        if (ctx->GetU64(17) == ctx->GetU64(2))
        {

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 8)));
        ctx->SetU64(2, (ulong)((ctx->GetU64(17) < ctx->GetU64(2)) ? 1 : 0));
        ctx->SetU64(5, (ulong)(ctx->GetU64(17)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 52)));
        ctx->SetS32(5, (int)(ctx->GetS32(29) + 64));
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 3));
        ctx->SetU64(31, (ulong)3073652);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 52), ((uint)ctx->GetU64(2)));
        sub_00248AD0(ctx, ram);
        // cursor11 is always 1, so the in-room path skips the sub_00175280 call.
        var cursor11 = 1;
        ctx->SetS32(21, (int)(ctx->GetS32(21) + 1));
        if (cursor11 != 0) goto L7;
        }

        ctx->SetU64(4, (ulong)(ctx->GetU64(23) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)3073672);
        ctx->SetS32(6, (int)(ctx->GetS32(29) + 64));
        sub_00175280(ctx, ram);
        ctx->SetS32(21, (int)(ctx->GetS32(21) + 1));

        L7:
        ctx->SetU64(4, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
        }

        ctx->SetU64(31, (ulong)3073688);
        ctx->SetS32(5, (int)2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 100)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        } while (ctx->GetU64(18) != ctx->GetU64(2));
        }

        // After matching, the array's byte span is multiplied by the same constant (low 32 bits)
        // and compared unsigned with register 21.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 4)));
        ctx->SetS32(2, (int)-1431699456);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 48)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 43691));
        ctx->SetS32(3, (int)(ctx->GetS32(5) - ctx->GetS32(16)));
        { long p12 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)p12; ctx->HI = (ulong)(int)(p12 >> 32); }
        ctx->SetS32(2, (int)(ctx->LO));
        ctx->SetU64(4, (ulong)((ctx->GetU64(2) < ctx->GetU64(21)) ? 1 : 0));
        bool needsGrow = ctx->GetU64(4) != ctx->GetU64(0);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 112));
        // When that value is below register 21, sub_002F8B90 receives the array, its end, the
        // difference and the temporary at sp+112. sub_00248AC0 prepares that temporary first, and
        // sub_00248BE0 with 2 is called on it afterwards. The trimming step is then skipped.
        if (needsGrow)
        {

        ctx->SetU64(31, (ulong)3073744);
        ctx->SetS32(16, (int)(ctx->GetS32(21) - ctx->GetS32(2)));
        sub_00248AC0(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(23) + ctx->GetU64(0)));
        ctx->SetU64(6, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
        ctx->SetU64(31, (ulong)3073764);
        ctx->SetS32(7, (int)(ctx->GetS32(29) + 112));
        sub_002F8B90(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 112));
        ctx->SetU64(31, (ulong)3073776);
        ctx->SetS32(5, (int)2);
        sub_00248BE0(ctx, ram);
        var cursor13 = 1;
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 100)));
        if (cursor13 != 0) goto L8;
        }

        // Otherwise the array is cut back to start + 3 × register 21; with a start of 1000 and two
        // added items, the kept range ends at 1006. Each entry from there to the old end is passed
        // to sub_00248BE0 with 2, and the end word drops by the removed span.
        ctx->SetS32(2, (int)(ctx->GetU32(21) << 1));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(21)));
        ctx->SetS32(16, (int)(ctx->GetS32(2) + ctx->GetS32(16)));
        ctx->SetU64(17, (ulong)(ctx->GetU64(5)));
        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(17)) ? 1 : 0));
        ctx->SetS32(18, (int)(ctx->GetS32(17) - ctx->GetS32(16)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {

        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));

        do {
        ctx->SetU64(31, (ulong)3073824);
        ctx->SetS32(5, (int)2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(16, (int)(ctx->GetS32(16) + 3));
        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(17)) ? 1 : 0));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        } while (ctx->GetU64(2) != ctx->GetU64(0));
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 4)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(18)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(23) + 4), ((uint)ctx->GetU64(2)));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 100)));

        // Every buffer item is passed to sub_00248BE0 with 2, and the end is set back to the
        // start. This leaves the buffer empty while its start and limit stay as they were.
        L8:
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(17)) ? 1 : 0));
        ctx->SetS32(18, (int)(ctx->GetS32(17) - ctx->GetS32(16)));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {

        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));

        do {
        ctx->SetU64(31, (ulong)3073888);
        ctx->SetS32(5, (int)2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(16, (int)(ctx->GetS32(16) + 3));
        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(17)) ? 1 : 0));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        } while (ctx->GetU64(2) != ctx->GetU64(0));
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 100)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(18)));
        ctx->SetU64(31, (ulong)3073924);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 100), ((uint)ctx->GetU64(2)));
        sub_003DD120(ctx, ram);
        // The next three passes walk the records at sp+0, sp+16 and sp+32. Each payload is shifted
        // by the same minima as the array items, then passed to sub_003DCF30 with the target's
        // record at +0, +12 and +24 respectively.
        if (ctx->GetS64(2) > 0)
        {

        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
        if (ctx->GetU64(17) != ctx->GetU64(0))
        {

        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));

        while (true) {
        ctx->SetU64(31, (ulong)3073960);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00248DB8(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 132)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)3073976);
        ctx->SetS32(5, (int)(ctx->GetS32(2) - ctx->GetS32(6)));
        sub_00248DE8(ctx, ram);
        ctx->SetU64(31, (ulong)3073984);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(5, (int)(ctx->GetS32(2) - ctx->GetS32(30)));
        ctx->SetU64(31, (ulong)3073996);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00248DF8(ctx, ram);
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)3074008);
        ctx->SetU64(4, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
        sub_003DCF30(ctx, ram);
        // The node's +8 link is followed; a null link ends the pass.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
        if (ctx->GetU64(17) == ctx->GetU64(0))
        {

        break;
        }

        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
        }
        }
        }

        ctx->SetU64(31, (ulong)3074028);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
        sub_003DD120(ctx, ram);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        // The positive count and the non-null head are both required, just as in the nested checks
        // of the other two passes.
        if (ctx->GetS64(2) > 0 && ctx->GetU64(17) != ctx->GetU64(0))
        {

        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));

        while (true) {
        ctx->SetU64(31, (ulong)3074056);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00248DB8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 132)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)3074072);
        ctx->SetS32(5, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
        sub_00248DE8(ctx, ram);
        ctx->SetU64(31, (ulong)3074080);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(5, (int)(ctx->GetS32(2) - ctx->GetS32(30)));
        ctx->SetU64(31, (ulong)3074092);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00248DF8(ctx, ram);
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)3074104);
        ctx->SetS32(4, (int)(ctx->GetS32(22) + 12));
        sub_003DCF30(ctx, ram);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
        if (ctx->GetU64(17) == ctx->GetU64(0))
        {

        break;
        }

        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
        }
        }

        ctx->SetU64(31, (ulong)3074124);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 32));
        sub_003DD120(ctx, ram);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        if (ctx->GetS64(2) > 0)
        {

        if (ctx->GetU64(17) != ctx->GetU64(0))
        {

        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));

        while (true) {
        ctx->SetU64(31, (ulong)3074152);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00248DB8(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 132)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)3074168);
        ctx->SetS32(5, (int)(ctx->GetS32(2) - ctx->GetS32(6)));
        sub_00248DE8(ctx, ram);
        ctx->SetU64(31, (ulong)3074176);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00248DC0(ctx, ram);
        ctx->SetS32(5, (int)(ctx->GetS32(2) - ctx->GetS32(30)));
        ctx->SetU64(31, (ulong)3074188);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00248DF8(ctx, ram);
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)3074200);
        ctx->SetS32(4, (int)(ctx->GetS32(22) + 24));
        sub_003DCF30(ctx, ram);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
        if (ctx->GetU64(17) == ctx->GetU64(0))
        {

        break;
        }

        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
        }
        }
        }

        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 96)));

        ctx->SetS32(3, (int)1);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 100)));
        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(17)) ? 1 : 0));
        // Target +64 is set to 1 once the lists have been passed on.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22) + 64), ((uint)ctx->GetU64(3)));
        // This loop runs only if the buffer still holds items between its start and its end; each
        // one is passed to sub_00248BE0 with 2.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {

        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));

        do {
        ctx->SetU64(31, (ulong)3074248);
        ctx->SetS32(5, (int)2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(16, (int)(ctx->GetS32(16) + 3));
        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(17)) ? 1 : 0));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        } while (ctx->GetU64(2) != ctx->GetU64(0));
        }

        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        // A non-null buffer start is passed to sub_003C0540; a buffer that never received storage
        // is skipped.
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {

        ctx->SetU64(31, (ulong)3074284);
        sub_003C0540(ctx, ram);
        }

        // The four stack records go to sub_003DD0C0 in reverse order of their layout, from sp+48
        // down to sp+0.
        ctx->SetU64(31, (ulong)3074292);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 48));
        sub_003DD0C0(ctx, ram);
        ctx->SetU64(31, (ulong)3074300);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 32));
        sub_003DD0C0(ctx, ram);
        ctx->SetU64(31, (ulong)3074308);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
        sub_003DD0C0(ctx, ram);
        ctx->SetU64(31, (ulong)3074316);
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        sub_003DD0C0(ctx, ram);
        // Register 2 = 1 reports a completed run; the null-header path keeps the 0 set earlier.
        ctx->SetS32(2, (int)1);
        }

        // Reloads the saved registers from their frame slots, releases the 304 bytes, and returns
        // through RuntimeDispatcher.OnReturn to the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 288)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 272)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 256)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetU64(31, ((ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 144))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 304));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

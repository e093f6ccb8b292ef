/*
 * Clears six 4-byte counts and six 36-byte rows in the object passed in r4, then walks a chain of
 * nodes from the one read from a global into r30 to pick a start node. It asks the object returned
 * by sub_00250DE8 for an item count through a virtual call and builds one row per item. For each
 * item it resolves a record through sub_002515B8 and fills two stack buffers and a stack object.
 * It calls sub_0027A268 or sub_0027A1D0 with an entry from a fixed table of 36-byte rows, stores a
 * new 36-byte record from sub_003C03B0 in the grid, and picks a lookup key from the item's flag
 * bit or 16-bit type for sub_002D9A48. All state lives in the CPU context and guest RAM: r19 holds
 * the object, stack slots hold the loop index and cached pointers, and r31 gets a return address
 * before every call. Last it searches the built rows for one whose first record starts with r30,
 * restores the saved registers and returns through the dispatcher.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in MIPS registers: r4 is the object pointer, copied into r19 for the whole
    /// body. r29 is the stack pointer, r31 the return address and r2 the result of each call. r16
    /// to r23 and r30 belong to the caller, so they are spilled in the prologue and reloaded in the
    /// epilogue.
    /// </summary>
    public static unsafe void sub_002D9BE8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher returns true the body is skipped, so no frame is opened and no
        // register is spilled.
        if (RuntimeDispatcher.CheckEntry(0x002D9BE8u, ctx, ram)) return;
        // Opens a 240-byte frame. Saved registers use sp+80 to sp+239, and sp+0 to sp+79 hold the
        // stack object, two buffers, the loop index and cached pointers. The same 240 is added
        // back just before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        // r6 = 36 is the multiplier for the multiply-add in the clearing loop: each grid row at
        // r19+208 is 36 bytes, nine 4-byte words.
        ctx->SetS32(6, 36);
        // Callee-saved registers are stored as full 128-bit values because guest general registers
        // are 128 bits wide; the epilogue reloads them from the same offsets.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
        // Adding register 0, which always reads as zero on MIPS, is a plain register copy: r19
        // takes the object pointer from r4 and keeps it across every call below.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
        // r2 is the base of six 4-byte counts at r19+176 and r3 the base of the six-row grid at
        // r19+208. 208 + 6*36 = 424, so the grid ends where the word at r19+424 begins.
        ctx->SetS32(2, ctx->GetS32(19) + 176);
        ctx->SetS32(3, ctx->GetS32(19) + 208);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
        // r4 is the row index for the clearing loop and starts at 0.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
        // r5 keeps the count array base (r19+176) because r2 is reused as the inner counter.
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
        // r22 holds a base constant for the whole function; base + 19760 is a global address
        // passed to the chain walk and to every key lookup.
        ctx->SetS32(22, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(30));
        // Only the low 64 bits of r31 are saved, which matches the 64-bit reload in the epilogue.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        // Both bases go to the stack, sp+72 for the counts and sp+68 for the grid, because calls
        // later overwrite r2 and r3. The grid base is read back at once to seed the loop.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
        bool moreSlots;
        do
        {
            // LO is preloaded with the grid base, so the multiply-add gives r3 = base + r4*36, the
            // start of row r4; for r4 = 2 that is r19+208+72.
            ctx->LO = ctx->GetU64(2);
            Ps2Mmi.Madd(ctx,3,4,6);
            // Count entry r4 at r19+176 + r4*4 is zeroed before r4 is advanced; for r4 = 3 the
            // word at r19+188 is cleared.
            ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            // r2 counts nine words and r3 starts at the row's last word (offset 32), so the inner
            // loop clears the 36 bytes from the end down.
            ctx->SetS32(2, 8);
            ctx->SetS32(3, ctx->GetS32(3) + 32);
            bool bcnd;
            do
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                // The test reads r2 after the decrement. The loop runs for r2 = 8 down to 0 and
                // stops when it becomes -1, which makes nine stores.
                bcnd = ctx->GetS64(2) >= 0;
                ctx->SetS32(3, ctx->GetS32(3) + -4);
            } while (bcnd);
            // r4 has already been incremented, so the outer loop stops once it reaches 6: six rows
            // and six counts are cleared.
            ctx->SetU64(2, ctx->GetS64(4) < 6 ? 1u : 0u);
            moreSlots = ctx->GetU64(2) != ctx->GetU64(0);
            // The grid base is read again because r2 served as the inner counter and the next pass
            // needs the base in LO.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
        } while (moreSlots);
        // r3 = base + 19760. Its +372 word goes into r30, which is the first node of the chain
        // walk, the fallback node and the value matched in the final search.
        ctx->SetS32(3, ctx->GetS32(22) + 19760);
        ctx->SetS32(2, 5308416);
        ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 372u));
        // r2 = base + 19376; its +172 word becomes r5, the second argument of sub_002517A8.
        ctx->SetS32(2, ctx->GetS32(2) + 19376);
        ctx->SetS32(3, 5308416);
        // r16 is the match flag for the chain walk and is set to 1 only when a node's +1424 word
        // equals r18.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        // The offset 4294944428 wraps in 32-bit unsigned addition, so it works as a negative
        // displacement from the base. The same word is read again before each sub_002515B8 call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944428u));
        // r17 limits the chain walk to six passes.
        ctx->SetS32(17, 6);
        // The node in r30 is also stored in the object's +152 word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 152u, ctx->GetU32(30));
        // r31 gets the guest return address before each call, as a MIPS jal would set it. OnReturn
        // at the end uses the value reloaded from the frame, not these.
        ctx->SetU64(31, 2989232ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 172u));
        sub_002517A8(ctx, ram);
        // The object returned by sub_002517A8 is kept in r23; its first word points to a table of
        // call entries.
        ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // Virtual call: the table is read from the object's first word. The entry at +72 holds a
        // signed 16-bit adjustment added to the object pointer to form r4, and +76 holds the
        // target. r5 = 0 is the argument.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
        uint r31 = ctx->GetU32(2);
        ctx->SetU64(31, 2989260ul);
        ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4));
        // CallIndirect jumps to a guest address known only at run time; the result comes back in
        // r2.
        RuntimeDispatcher.CallIndirect(r31, ctx, ram);
        // The result is a pointer. The word it points to becomes r5, and r4 is the global read
        // through the wrapped offset, for sub_002515B8.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(2, 5308416);
        ctx->SetU64(31, 2989276ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
        sub_002515B8(ctx, ram);
        // r18 is the result of sub_002515B8; the chain walk looks for a node whose +1424 word
        // equals it.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        // r5 is the current node, starting at r30, and r2 is its +1424 word.
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1424u));
        while (true)
        {
            // If the current node's +1424 word equals r18, the match flag is set. Otherwise
            // sub_0032AD88 is called with r4 = base + 19760, r5 = current node and r6 = 1, and its
            // result becomes the next node.
            bool differs = ctx->GetU64(2) != ctx->GetU64(18);
            ctx->SetS32(4, ctx->GetS32(22) + 19760);
            if (differs)
            {
                ctx->SetU64(31, 2989312ul);
                ctx->SetS32(6, 1);
                sub_0032AD88(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(16, 1);
            }
            bool found = ctx->GetU64(16) != ctx->GetU64(0);
            // r17 is decremented on every pass, the matching one included, before any exit is
            // tested.
            ctx->SetS32(17, ctx->GetS32(17) + -1);
            if (found) break;
            // The walk exits on a match, on a null next node, on a next node equal to r30 (the
            // chain has come round), or when six passes are used. Otherwise the next node's +1424
            // word is fetched and compared. Example: if the third node matches, r16 = 1 and r17 =
            // 3 at exit.
            ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
            if (ctx->GetU64(5) == ctx->GetU64(0)) break;
            if (ctx->GetU64(5) == ctx->GetU64(30)) break;
            if (ctx->GetU64(17) == ctx->GetU64(0)) break;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1424u));
        }
        // r5 is the matching node only when r16 is 1. Without a match the node in r30 is used
        // instead.
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        // sp+52 is the item index for the main loop and starts at 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
        if (ctx->GetU64(16) == 0) ctx->SetU64(2, ctx->GetU64(30));
        // The chosen node is stored at r19+424, and its +1424 word is passed to sub_00250DE8. The
        // result, in r23, is the collection queried by the main loop.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 424u, ctx->GetU32(2));
        ctx->SetU64(31, 2989372ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1424u));
        sub_00250DE8(ctx, ram);
        // Pointers to the stack areas at sp+16 and sp+32 and to the stack object at sp are cached
        // at sp+56, sp+60 and sp+64. This lets them be reloaded as arguments after calls overwrite
        // r3 and r4.
        ctx->SetS32(3, ctx->GetS32(29) + 16);
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(3));
        ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(29));
        // r19+160 is the current row index. It starts at 0, rises once per item, and indexes the
        // grid, the counts, the fixed table and the per-row slots at r19+436.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 160u, ctx->GetU32(0));
        while (true)
        {
            // Each pass first makes a virtual call on r23 through table entries +64 (signed
            // adjustment) and +68 (target), which returns the item count in r2.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
            uint countTarget = ctx->GetU32(2);
            ctx->SetU64(31, 2991168ul);
            ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(countTarget, ctx, ram);
            // The loop ends once the index at sp+52 is no longer below that count. The count is
            // fetched on every pass, so a count of 0 ends the loop before any row is built.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1u : 0u);
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));

            // A second virtual call, through entries +72 and +76, takes the item index in r5. The
            // word at the returned address is resolved by sub_002515B8 into r21, the item record,
            // which may be null.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
            uint itemTarget = ctx->GetU32(2);
            ctx->SetU64(31, 2989428ul);
            ctx->SetS32(4, ctx->GetS32(23) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(itemTarget, ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(2, 5308416);
            ctx->SetU64(31, 2989444ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
            sub_002515B8(ctx, ram);
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            bool noItem = ctx->GetU64(21) == ctx->GetU64(0);
            // r19+424 is cleared for this item and set to the record's +24 word only when r21 is
            // non-null. Later code stores this value in the new grid record and tests it for zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 424u, ctx->GetU32(0));
            if (!noItem)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 24u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 424u, ctx->GetU32(2));
            }
            ctx->SetU64(31, 2989472ul);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // sub_00261588 prepares the stack object at sp, which later goes to sub_00261950,
            // sub_002618F8, sub_0025EB10 and sub_00261698.
            sub_00261588(ctx, ram);
            // sp+48 receives sub_0019E6C0's output. It starts at 0, so an item without a record
            // leaves it 0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(0));
            noItem = ctx->GetU64(21) == ctx->GetU64(0);
            // r19+164 is the column within the current row and is reset to 0 for each item.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 164u, ctx->GetU32(0));
            if (!noItem)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12u));
                ctx->SetU64(31, 2989496ul);
                ctx->SetS32(5, ctx->GetS32(29) + 48);
                // sub_0019E6C0 gets the record's +12 word in r4 and the address sp+48 in r5 to
                // write its result.
                sub_0019E6C0(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                // Whether that result is non-zero chooses between sub_0027A268, which gets it in
                // r6, and sub_0027A1D0, which gets a fixed constant in r6.
                bool noModel = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(4, 36);
                if (!noModel)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 164u));
                    // The product is formed in 64 bits and split into LO and HI, as the MIPS mult
                    // instruction does; only the low 32 bits are used afterwards.
                    long b = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
                    ctx->LO = (ulong)(int)b;
                    ctx->HI = (ulong)(int)(b >> 32);
                    ctx->SetS32(3, (int)b);
                    // Table entry address = column*4 + row*36 + (4849664 - 25480), a fixed table
                    // with 36-byte rows. For row 1, column 0 that is the table start plus 36.
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(3, 4849664);
                    ctx->SetS32(3, ctx->GetS32(3) + -25480);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    // The call runs only when the object's first word and its +28 word are both
                    // non-zero. r4 then becomes the +28 word, r5 the table entry, r7 the object's
                    // +124 word and r8 = 0.
                    bool noOwner = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    if (!noOwner)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28u));
                        if (ctx->GetU64(4) != ctx->GetU64(0))
                        {
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 124u));
                            ctx->SetU64(31, 2989576ul);
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            // r6 still holds the sp+48 result loaded before the branch, since
                            // nothing in between writes r6.
                            sub_0027A268(ctx, ram);
                        }
                    }
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 164u));
                    long c = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
                    ctx->LO = (ulong)(int)c;
                    ctx->HI = (ulong)(int)(c >> 32);
                    ctx->SetS32(3, (int)c);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(3, 4849664);
                    ctx->SetS32(3, ctx->GetS32(3) + -25480);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    bool noOwner = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    if (!noOwner)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28u));
                        if (ctx->GetU64(4) != ctx->GetU64(0))
                        {
                            // The upper half is loaded first and the low 16 bits are ORed in,
                            // forming one constant passed in r6.
                            ctx->SetS32(6, -1617756160);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 124u));
                            ctx->SetU64(6, ctx->GetU64(6) | 65396ul);
                            ctx->SetU64(31, 2989660ul);
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0027A1D0(ctx, ram);
                        }
                    }
                }
                ctx->SetU64(31, 2989668ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12u));
                // The record's +12 word is passed to sub_001D9F78, and its result is written into
                // the buffer at sp+16 by sub_0025E8B0 with r6 = 0 and r7 = -1.
                sub_001D9F78(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                ctx->SetS32(7, -65536);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2989692ul);
                // -65536 ORed with 65535 sets every bit, so r7 = -1.
                ctx->SetU64(7, ctx->GetU64(7) | 65535ul);
                sub_0025E8B0(ctx, ram);
                ctx->SetU64(31, 2989700ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12u));
                // Same pattern with sub_001DA068, this time filling the buffer at sp+32.
                sub_001DA068(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                ctx->SetS32(7, -65536);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2989724ul);
                ctx->SetU64(7, ctx->GetU64(7) | 65535ul);
                sub_0025E8B0(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                ctx->SetS32(7, -65536);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2989748ul);
                ctx->SetU64(7, ctx->GetU64(7) | 65535ul);
                // The stack object at sp is then passed, in this order, with the sp+16 buffer, a
                // fixed address (5046272 + 7592) and the sp+32 buffer.
                sub_00261950(ctx, ram);
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2989764ul);
                ctx->SetS32(5, ctx->GetS32(5) + 7592);
                sub_002618F8(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                ctx->SetS32(7, -65536);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2989788ul);
                ctx->SetU64(7, ctx->GetU64(7) | 65535ul);
                sub_00261850(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                ctx->SetU64(31, 2989800ul);
                ctx->SetS32(5, 2);
                // Both buffers are passed to sub_00261698 with 2 once their use ends.
                sub_00261698(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                ctx->SetU64(31, 2989812ul);
                ctx->SetS32(5, 2);
                sub_00261698(ctx, ram);
            }
            else
            {
                // Without an item record the table is read at column 0, which was just reset. LO
                // holds the table start, so the multiply-add gives table start + row*36. The same
                // first-word and +28 checks gate a sub_0027A1D0 call with the same constant as the
                // zero-result branch.
                ctx->SetS32(4, 4849664);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                ctx->SetS32(4, ctx->GetS32(4) + -25480);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->LO = ctx->GetU64(4);
                ctx->SetS32(4, 36);
                Ps2Mmi.Madd(ctx,2,2,4);
                bool noOwner = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                if (!noOwner)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28u));
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        ctx->SetS32(6, -1617756160);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 124u));
                        ctx->SetU64(6, ctx->GetU64(6) | 65396ul);
                        ctx->SetU64(31, 2989888ul);
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0027A1D0(ctx, ram);
                    }
                }
            }
            ctx->SetU64(31, 2989896ul);
            ctx->SetS32(4, 36);
            // sub_003C03B0 is called with 36 and returns r18, a 36-byte record that this pass
            // fills and stores in the grid.
            sub_003C03B0(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // r20 keeps the sp+48 result and r16 the r19+424 value across the calls below.
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            // r17 = r18+12 is prepared by sub_00261588 and then passed with the stack object (the
            // pointer cached at sp+64) to sub_0025EB10.
            ctx->SetS32(17, ctx->GetS32(18) + 12);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 424u));
            ctx->SetU64(31, 2989920ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00261588(ctx, ram);
            // Record layout written here: +0 the r19+424 value, +20 the sp+48 result, and +4, +8,
            // +16, +28 and +32 zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(16));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32u, ctx->GetU32(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(0));
            ctx->SetU64(31, 2989948ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(0));
            sub_0025EB10(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20u, ctx->GetU32(20));
            bool noModelRef = ctx->GetU64(20) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 28u, ctx->GetU32(0));
            // A non-zero sp+48 result is passed to sub_00452638 after it has been stored in the
            // record.
            if (!noModelRef)
            {
                ctx->SetU64(31, 2989972ul);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                sub_00452638(ctx, ram);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            // A non-zero sp+48 value is also passed to sub_004525B8 and the slot cleared. Both
            // branches end with r3 = current row.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
            }
            else
            {
                ctx->SetU64(31, 2989992ul);
                sub_004525B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
            }
            ctx->SetS32(4, 36);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 164u));
            // Grid slot address = row*36 + column*4 + grid base from sp+68, and the new record
            // pointer is stored there. Example: row 2, column 0 stores at r19+208+72.
            long d = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
            ctx->LO = (ulong)(int)d;
            ctx->HI = (ulong)(int)(d >> 32);
            ctx->SetS32(3, (int)d);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(18));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 164u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 424u));
            // The column is advanced and written back before the r19+424 test.
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            bool noTarget = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 164u, ctx->GetU32(2));
            // sub_001DD060 is called with the r19+424 value only when that value is non-zero.
            if (!noTarget)
            {
                ctx->SetU64(31, 2990060ul);
                sub_001DD060(ctx, ram);
            }
            // Key selection runs only while the column is below 9, the number of words in a row.
            // r3 = item index is reloaded because it is incremented after this block.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 164u));
            ctx->SetU64(2, ctx->GetS64(2) < 9 ? 1u : 0u);
            bool full = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            if (!full)
            {
                // haveEffect means r4, r5 and r6 are ready for the shared sub_002D9A48 call. done
                // skips both that call and the fallback.
                bool haveEffect = false;
                bool done = false;
                // With no item record, r4 takes the r19+424 value, which the fallback tests.
                if (ctx->GetU64(21) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 424u));
                }
                else
                {
                    // Bit 2 of the record's 16-bit field at +192 is isolated by a right shift of 2
                    // and a mask with 1. Field values 4 or 6 set it, 3 does not.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 192u));
                    ctx->SetS32(2, (int)ctx->GetU32(2) >>> 2);
                    ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                    bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, 5046272);
                    if (!flagClear)
                    {
                        // Lookup pattern shared by every branch: r16 = r19 + 436 + row*4 is the
                        // per-row slot. sub_0034A810 or sub_0034A8F8 is called with base + 19760
                        // and a key address in r5 (5046272 plus a branch-specific offset).
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                        ctx->SetS32(5, ctx->GetS32(5) + 10472);
                        ctx->SetS32(4, ctx->GetS32(22) + 19760);
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + 436);
                        ctx->SetU64(31, 2990136ul);
                        ctx->SetS32(16, ctx->GetS32(19) + ctx->GetS32(2));
                        sub_0034A810(ctx, ram);
                        // A null result stores 0, otherwise the word it points to; sub_00261738
                        // writes that value into the per-row slot in r16.
                        bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!notFound)
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        }
                        ctx->SetU64(31, 2990156ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00261738(ctx, ram);
                        // r4 = object, r5 = row and r6 = a branch-specific constant are set for
                        // the sub_002D9A48 call.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                        ctx->SetS32(6, -807206912);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(6) | 24321ul);
                        haveEffect = true;
                    }
                    else
                    {
                        // With the bit clear, the record's signed 16-bit type at +172 chooses the
                        // path. Type 0 goes to the fallback with the r19+424 value in r4.
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 172u));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 424u));
                        }
                        else
                        {
                            // A zero +24 word ends key selection for this item with no call.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 24u));
                            bool noHandle = ctx->GetU64(4) == ctx->GetU64(0);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                            if (noHandle)
                            {
                                done = true;
                            }
                            else
                            {
                                ctx->SetU64(31, 2990208ul);
                                // sub_001B15B8 gets the record's +24 word. A zero result also ends
                                // selection, with the index reloaded into r3.
                                sub_001B15B8(ctx, ram);
                                bool skip = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, 2);
                                if (skip)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                                    done = true;
                                }
                                else
                                {
                                    // Type dispatch: 2 takes the last branch below, and 4 and 5
                                    // take their own branches. Any other non-zero value, such as
                                    // 1, 3, 6 or a negative value, takes the branch after isFive.
                                    // belowThree skips the comparisons with 4 and 5, which could
                                    // not match.
                                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 172u));
                                    bool isTwo = ctx->GetU64(3) == ctx->GetU64(2);
                                    ctx->SetU64(2, ctx->GetS64(3) < 3 ? 1u : 0u);
                                    if (!isTwo)
                                    {
                                        bool belowThree = ctx->GetU64(2) != ctx->GetU64(0);
                                        ctx->SetS32(2, 4);
                                        bool isFour = false;
                                        bool isFive = false;
                                        if (!belowThree)
                                        {
                                            isFour = ctx->GetU64(3) == ctx->GetU64(2);
                                            ctx->SetS32(2, 5);
                                            if (!isFour) isFive = ctx->GetU64(3) == ctx->GetU64(2);
                                        }
                                        if (isFour)
                                        {
                                            ctx->SetU64(31, 2990540ul);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 24u));
                                            // sub_001DD550 on the record's +24 word picks one of
                                            // two key offsets for this type: a non-zero result
                                            // gives 10552, zero gives 10568.
                                            sub_001DD550(ctx, ram);
                                            bool plain = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetS32(4, ctx->GetS32(22) + 19760);
                                            if (!plain)
                                            {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                                                ctx->SetS32(5, 5046272);
                                                ctx->SetS32(5, ctx->GetS32(5) + 10552);
                                                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                                                ctx->SetS32(2, ctx->GetS32(2) + 436);
                                                ctx->SetU64(31, 2990576ul);
                                                ctx->SetS32(16, ctx->GetS32(19) + ctx->GetS32(2));
                                                sub_0034A8F8(ctx, ram);
                                                bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                                if (!notFound)
                                                {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                }
                                                ctx->SetU64(31, 2990596ul);
                                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                                sub_00261738(ctx, ram);
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                                            }
                                            else
                                            {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                                                ctx->SetS32(5, 5046272);
                                                ctx->SetS32(5, ctx->GetS32(5) + 10568);
                                                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                                                ctx->SetS32(2, ctx->GetS32(2) + 436);
                                                ctx->SetU64(31, 2990632ul);
                                                ctx->SetS32(16, ctx->GetS32(19) + ctx->GetS32(2));
                                                sub_0034A8F8(ctx, ram);
                                                bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                                if (!notFound)
                                                {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                }
                                                ctx->SetU64(31, 2990652ul);
                                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                                sub_00261738(ctx, ram);
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                                            }
                                            // The r6 constant depends only on the type, not on the
                                            // sub_001DD550 result.
                                            ctx->SetS32(6, -1482883072);
                                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                            ctx->SetU64(6, ctx->GetU64(6) | 38282ul);
                                        }
                                        else if (isFive)
                                        {
                                            // Type 5: key offset 10584 when sub_001DD550 returns
                                            // non-zero, 10600 otherwise.
                                            ctx->SetU64(31, 2990680ul);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 24u));
                                            sub_001DD550(ctx, ram);
                                            bool plain = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetS32(4, ctx->GetS32(22) + 19760);
                                            if (!plain)
                                            {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                                                ctx->SetS32(5, 5046272);
                                                ctx->SetS32(5, ctx->GetS32(5) + 10584);
                                                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                                                ctx->SetS32(2, ctx->GetS32(2) + 436);
                                                ctx->SetU64(31, 2990716ul);
                                                ctx->SetS32(16, ctx->GetS32(19) + ctx->GetS32(2));
                                                sub_0034A8F8(ctx, ram);
                                                bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                                if (!notFound)
                                                {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                }
                                                ctx->SetU64(31, 2990736ul);
                                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                                sub_00261738(ctx, ram);
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                                            }
                                            else
                                            {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                                                ctx->SetS32(5, 5046272);
                                                ctx->SetS32(5, ctx->GetS32(5) + 10600);
                                                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                                                ctx->SetS32(2, ctx->GetS32(2) + 436);
                                                ctx->SetU64(31, 2990772ul);
                                                ctx->SetS32(16, ctx->GetS32(19) + ctx->GetS32(2));
                                                sub_0034A8F8(ctx, ram);
                                                bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                                if (!notFound)
                                                {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                }
                                                ctx->SetU64(31, 2990792ul);
                                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                                sub_00261738(ctx, ram);
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                                            }
                                            ctx->SetS32(6, 1376387072);
                                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                            ctx->SetU64(6, ctx->GetU64(6) | 3460ul);
                                        }
                                        else
                                        {
                                            // Every other non-zero type: key offset 10488 or
                                            // 10504.
                                            ctx->SetU64(31, 2990260ul);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 24u));
                                            sub_001DD550(ctx, ram);
                                            bool plain = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetS32(4, ctx->GetS32(22) + 19760);
                                            if (!plain)
                                            {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                                                ctx->SetS32(5, 5046272);
                                                ctx->SetS32(5, ctx->GetS32(5) + 10488);
                                                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                                                ctx->SetS32(2, ctx->GetS32(2) + 436);
                                                ctx->SetU64(31, 2990296ul);
                                                ctx->SetS32(16, ctx->GetS32(19) + ctx->GetS32(2));
                                                sub_0034A8F8(ctx, ram);
                                                bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                                if (!notFound)
                                                {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                }
                                                ctx->SetU64(31, 2990316ul);
                                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                                sub_00261738(ctx, ram);
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                                            }
                                            else
                                            {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                                                ctx->SetS32(5, 5046272);
                                                ctx->SetS32(5, ctx->GetS32(5) + 10504);
                                                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                                                ctx->SetS32(2, ctx->GetS32(2) + 436);
                                                ctx->SetU64(31, 2990352ul);
                                                ctx->SetS32(16, ctx->GetS32(19) + ctx->GetS32(2));
                                                sub_0034A8F8(ctx, ram);
                                                bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                                if (!notFound)
                                                {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                                }
                                                ctx->SetU64(31, 2990372ul);
                                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                                sub_00261738(ctx, ram);
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                                            }
                                            ctx->SetS32(6, 1635450880);
                                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                            ctx->SetU64(6, ctx->GetU64(6) | 40787ul);
                                        }
                                    }
                                    else
                                    {
                                        // Type 2: key offset 10520 or 10536.
                                        ctx->SetU64(31, 2990400ul);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 24u));
                                        sub_001DD550(ctx, ram);
                                        bool plain = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetS32(4, ctx->GetS32(22) + 19760);
                                        if (!plain)
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                                            ctx->SetS32(5, 5046272);
                                            ctx->SetS32(5, ctx->GetS32(5) + 10520);
                                            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                                            ctx->SetS32(2, ctx->GetS32(2) + 436);
                                            ctx->SetU64(31, 2990436ul);
                                            ctx->SetS32(16, ctx->GetS32(19) + ctx->GetS32(2));
                                            sub_0034A8F8(ctx, ram);
                                            bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                            if (!notFound)
                                            {
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                            }
                                            ctx->SetU64(31, 2990456ul);
                                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                            sub_00261738(ctx, ram);
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                                        }
                                        else
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                                            ctx->SetS32(5, 5046272);
                                            ctx->SetS32(5, ctx->GetS32(5) + 10536);
                                            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                                            ctx->SetS32(2, ctx->GetS32(2) + 436);
                                            ctx->SetU64(31, 2990492ul);
                                            ctx->SetS32(16, ctx->GetS32(19) + ctx->GetS32(2));
                                            sub_0034A8F8(ctx, ram);
                                            bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                            if (!notFound)
                                            {
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                            }
                                            ctx->SetU64(31, 2990512ul);
                                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                            sub_00261738(ctx, ram);
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                                        }
                                        ctx->SetS32(6, -1806106624);
                                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                        ctx->SetU64(6, ctx->GetU64(6) | 35933ul);
                                    }
                                    // Set only after one of the four type branches, so r5 and r6
                                    // are ready.
                                    haveEffect = true;
                                }
                            }
                        }
                    }
                }
                // Fallback when no key was chosen and selection was not ended. Every path that
                // reaches here has left the r19+424 value in r4.
                if (!haveEffect && !done)
                {
                    bool useDefault = false;
                    // A zero value goes straight to the default key.
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                        useDefault = true;
                    }
                    else
                    {
                        ctx->SetU64(31, 2990828ul);
                        ctx->SetS32(5, 5);
                        // sub_001DCA68 is called with the value and 5 and leaves a float in F0.
                        // The bit pattern in r1 is moved into F1, and the condition flag is set
                        // when F0 <= F1.
                        sub_001DCA68(ctx, ram);
                        ctx->SetS32(1, -1027211264);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
                        bool notClose = !ctx->Cop1Condition;
                        ctx->SetS32(3, 5046272);
                        // When F0 is above F1, the default key is used unless sub_001B0898 and
                        // then sub_002535B0 both return non-zero for the r19+424 value. In that
                        // case no key is set for this item.
                        if (notClose)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 424u));
                            if (ctx->GetU64(4) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                                useDefault = true;
                            }
                            else
                            {
                                ctx->SetU64(31, 2990972ul);
                                sub_001B0898(ctx, ram);
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                                    useDefault = true;
                                }
                                else
                                {
                                    ctx->SetU64(31, 2990988ul);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 424u));
                                    sub_002535B0(ctx, ram);
                                    bool handled = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                                    if (!handled)
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                                        useDefault = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // When F0 <= F1, the key at offset 10616 is looked up with r6 = 0 and
                            // its own r6 constant is set, then the shared call runs.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                            ctx->SetS32(5, ctx->GetS32(3) + 10616);
                            ctx->SetS32(4, ctx->GetS32(22) + 19760);
                            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(2, ctx->GetS32(2) + 436);
                            ctx->SetU64(31, 2990888ul);
                            ctx->SetS32(16, ctx->GetS32(19) + ctx->GetS32(2));
                            sub_0034A810(ctx, ram);
                            bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!notFound)
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            }
                            ctx->SetU64(31, 2990908ul);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00261738(ctx, ram);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                            ctx->SetS32(6, 1123811328);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(6) | 30461ul);
                            haveEffect = true;
                        }
                    }
                    // The default uses the same key offset 10616 as the F0 <= F1 case but a
                    // different r6 constant, and it makes its own sub_002D9A48 call instead of the
                    // shared one.
                    if (useDefault)
                    {
                        // r2 holds the row on every path into here, since each one sets it from
                        // r19+160 before setting useDefault.
                        ctx->SetS32(3, 5046272);
                        ctx->SetS32(5, ctx->GetS32(3) + 10616);
                        ctx->SetS32(4, ctx->GetS32(22) + 19760);
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + 436);
                        ctx->SetU64(31, 2991032ul);
                        ctx->SetS32(16, ctx->GetS32(19) + ctx->GetS32(2));
                        sub_0034A810(ctx, ram);
                        bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!notFound)
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        }
                        ctx->SetU64(31, 2991052ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00261738(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
                        ctx->SetS32(6, -336789504);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(6) | 16014ul);
                        // r5 is turned from the row into the per-row slot address r19 + 436 +
                        // row*4, and r7 = 0.
                        ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(5, ctx->GetS32(5) + 436);
                        ctx->SetU64(31, 2991088ul);
                        ctx->SetS32(5, ctx->GetS32(19) + ctx->GetS32(5));
                        sub_002D9A48(ctx, ram);
                        // The index is reloaded into r3 because the call may change r3 and the
                        // increment below needs it.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                    }
                }
                if (haveEffect)
                {
                    // Shared call: r4 = object and r6 = constant come from the chosen branch, r5
                    // becomes the per-row slot address and r7 = 0.
                    ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(5) + 436);
                    ctx->SetU64(31, 2990944ul);
                    ctx->SetS32(5, ctx->GetS32(19) + ctx->GetS32(5));
                    sub_002D9A48(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                }
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
            ctx->SetS32(5, 2);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 164u));
            // End of pass: the item index is advanced and stored at sp+52.
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(3));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            // The column count is stored at r19+176 + row*4 through the base cached at sp+72.
            // Example: row 3 with column 1 writes 1 to r19+188.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(6));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            ctx->SetU64(31, 2991148ul);
            // The row index is advanced only after the count is stored, then sub_00261698 is
            // called on the stack object at sp with 2.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 160u, ctx->GetU32(3));
            sub_00261698(ctx, ram);
        }
        // r19+200 keeps the number of rows built and r19+204 is a cursor starting at 0. r6 = grid
        // base and r7 = 36, the row size.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160u));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
        ctx->SetS32(7, 36);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 204u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 200u, ctx->GetU32(2));
        while (true)
        {
            // Each pass reads the record pointer in column 0 of the cursor's row. The first word
            // of that record is what was at r19+424 when the record was built, and it is compared
            // with r30.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 204u));
            long e = (long)ctx->GetS32(5) * (long)ctx->GetS32(7);
            ctx->LO = (ulong)(int)e;
            ctx->HI = (ulong)(int)(e >> 32);
            ctx->SetS32(3, (int)e);
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(6));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            bool matches = ctx->GetU64(30) == ctx->GetU64(4);
            ctx->SetS32(2, ctx->GetS32(5) + 1);
            // A match sets r16 and leaves the cursor on the matching row; otherwise the cursor is
            // advanced before the exits are tested.
            if (matches)
            {
                ctx->SetS32(16, 1);
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 204u, ctx->GetU32(2));
            }
            if (ctx->GetU64(16) != ctx->GetU64(0)) break;
            // The search stops when the cursor reaches 6 or the number of rows built.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 204u));
            ctx->SetU64(2, ctx->GetS64(3) < 6 ? 1u : 0u);
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 200u));
            ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1u : 0u);
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            long f = (long)ctx->GetS32(3) * (long)ctx->GetS32(7);
            ctx->LO = (ulong)(int)f;
            ctx->HI = (ulong)(int)(f >> 32);
            ctx->SetS32(3, (int)f);
            ctx->SetS32(2, ctx->GetS32(3) + 208);
            ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
            bool more = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(3));
            if (!more) break;
            // It also stops when the next row's column-0 pointer is null or that record's first
            // word is zero. Example: with 4 rows built and a match in row 2, r19+204 ends at 2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
        }
        // The epilogue reloads the registers saved in the prologue from the same offsets, releases
        // the 240-byte frame and returns to the address now in r31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

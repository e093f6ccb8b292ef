/*
 * Gathers the payloads found through three keyed lookups on the object passed in register 4, packs
 * them into one buffer and hands that buffer to sub_0045D858, which writes into a second buffer.
 * The packed buffer has a 28-byte header, then a table of 14 bytes per entry, then the payloads. A
 * first pass repeats the same walks as the later fill pass to total the entry count and the
 * 4-byte-aligned payload size, and that total sizes the buffer, so the two passes must stay in
 * step. Stack slots sp+4 to sp+24 hold write cursors shared by every fill walk. Field +304 of the
 * object is set to each section index before the per-section lookups and restored at the end. The
 * function returns 1 when a target pointer was passed, the result of sub_00206EB0 when none was,
 * or -4 when sub_0045D858 returns zero or less.
 */
namespace Castaway.Generated;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object pointer in register 4 and an optional target pointer in register 5, and
    /// leaves its result in register 2. It uses a 224-byte frame: saved registers sit at
    /// sp+64..sp+208, and count and cursor slots at sp+0..sp+56.
    /// </summary>
    public static unsafe void sub_00209DC8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the function returns before the frame is set up, so nothing
        // below runs and nothing needs undoing.
        if (RuntimeDispatcher.CheckEntry(0x00209DC8u, ctx, ram)) return;
        // Allocates the 224-byte frame. Every sp-relative address below depends on this size and
        // on the matching +224 at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        // Callee-saved registers are stored as full 128-bit values because the context keeps
        // 128-bit registers. Each one is reloaded from the same slot before returning.
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 112), (System.Runtime.Intrinsics.Vector128<uint>)ctx->GetVec(22));
        // The second argument is parked at sp+28 because register 5 is reused for key values. It
        // is read back only at the end, to choose how the result is delivered.
        Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 28), (uint)(ctx->GetU32(5)));
        // Register 22 keeps the object pointer across all calls. It is the first argument to every
        // sub_002086C0 lookup and the base for fields +304 and +332.
        ctx->SetU64(22, (ctx->GetU64(4) + ctx->GetU64(0)));
        // Register 5 is built from two 16-bit halves into the first lookup key, called tag A here.
        // The same value is later written into the tag array for each entry of that list.
        ctx->SetS32(5, unchecked((int)((uint)21569 << 16)));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 176), (System.Runtime.Intrinsics.Vector128<uint>)ctx->GetVec(18));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 96), (System.Runtime.Intrinsics.Vector128<uint>)ctx->GetVec(23));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 80), (System.Runtime.Intrinsics.Vector128<uint>)ctx->GetVec(30));
        ctx->SetU64(5, (ctx->GetU64(5) | 21588));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 208), (System.Runtime.Intrinsics.Vector128<uint>)ctx->GetVec(16));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 192), (System.Runtime.Intrinsics.Vector128<uint>)ctx->GetVec(17));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 160), (System.Runtime.Intrinsics.Vector128<uint>)ctx->GetVec(19));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 144), (System.Runtime.Intrinsics.Vector128<uint>)ctx->GetVec(20));
        Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 128), (System.Runtime.Intrinsics.Vector128<uint>)ctx->GetVec(21));
        // The return address is saved as 64 bits at sp+64 and reloaded just before OnReturn.
        Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 64), (ulong)(ctx->GetU64(31)));
        // Before each call, register 31 is set to the address after the call, acting as the link
        // register for the callee's return.
        ctx->SetU64(31, 0x00209E0CUL);
        // Clears the count slot at sp+0 before the first lookup.
        Write32(ctx, ram, ctx->GetU32(29), (uint)(ctx->GetU32(0)));
        // Looks up tag A on the object. The returned register 2 points to a word holding the head
        // of a singly linked list; each node has next at +0, a data pointer at +4 and a halfword
        // at +8.
        sub_002086C0(ctx, ram);
        // These are stack addresses of the cursor slots. sp+48, sp+44 and sp+52 keep pointers to
        // sp+8, sp+4 and sp+12, so the fill loops can reach the cursors by indirection after
        // registers 3, 4 and 6 are reused.
        ctx->SetS32(4, ctx->GetS32(29) + 8);
        ctx->SetS32(3, ctx->GetS32(29) + 4);
        ctx->SetS32(6, ctx->GetS32(29) + 12);
        Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), (uint)(ctx->GetU32(4)));
        Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 44), (uint)(ctx->GetU32(3)));
        // Register 8 points at the count slot sp+0, where the number of tag A nodes with data is
        // stored after the walk.
        ctx->SetU64(8, (ctx->GetU64(29) + ctx->GetU64(0)));
        Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 52), (uint)(ctx->GetU32(6)));
        // Registers 30, 18 and 23 point at the 16-bit-array cursor (sp+16), the payload offset
        // (sp+20) and the running table length (sp+24). All three are used throughout the fill
        // pass.
        ctx->SetS32(30, ctx->GetS32(29) + 16);
        ctx->SetS32(18, ctx->GetS32(29) + 20);
        ctx->SetS32(23, ctx->GetS32(29) + 24);
        // Register 5 takes the list head. Register 4 accumulates payload bytes from zero, and
        // register 7 counts the nodes whose data pointer is non-null.
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
        bool headEmpty = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!headEmpty)
        {
            ctx->SetS32(6, unchecked((int)((uint)65535 << 16)));
            ctx->SetU64(6, (ctx->GetU64(6) | 65532));
            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
            // For each node with a non-null data pointer, the running size is rounded up to a
            // multiple of 4 and the 32-bit size stored at the data pointer is added. Example: a
            // running size of 5 and a node size of 10 give (5+3)&~3 = 8, then 18.
            while (true)
            {
                bool noData = ctx->GetU64(3) == ctx->GetU64(0);
                // The +3 is computed before the test, but it is used only when the node has data.
                ctx->SetS32(2, ctx->GetS32(4) + 3);
                if (!noData)
                {
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetU64(4, (ctx->GetU64(2) & ctx->GetU64(6)));
                    ctx->SetS32(7, ctx->GetS32(7) + 1);
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                }
                // Advances through the word at +0. A null next pointer ends the walk.
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(5)));
                if (ctx->GetU64(5) == ctx->GetU64(0)) break;
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
            }
        }
        // Stores the tag A entry count into sp+0.
        Write32(ctx, ram, ctx->GetU32(8), (uint)(ctx->GetU32(7)));
        ctx->SetS32(2, unchecked((int)((uint)65535 << 16)));
        // Register 6 is set to 0x00490000 so that the word at 0x004927BC can be read next. That
        // word bounds both per-section loops.
        ctx->SetS32(6, unchecked((int)((uint)73 << 16)));
        ctx->SetS32(4, ctx->GetS32(4) + 3);
        // Field +304 plus one is kept at sp+32, and one is subtracted later. As a result sp+40
        // holds the value read here, and that value is written back to +304 before the function
        // ends.
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(22) + 304)));
        ctx->SetU64(2, (ctx->GetU64(2) | 65532));
        ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(ctx->GetU32(6) + 10172)));
        // The tag A total, rounded up to 4, starts register 17. Register 17 then accumulates every
        // list's aligned payload size.
        ctx->SetU64(17, (ctx->GetU64(4) & ctx->GetU64(2)));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        // Register 21 starts the total entry count with the tag A count.
        ctx->SetS32(21, (int)Read32(ctx, ram, ctx->GetU32(29)));
        Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), (uint)(ctx->GetU32(3)));
        // When the word at 0x004927BC is zero, this sizing loop is skipped, so field +304 is left
        // as it was.
        bool noSections = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!noSections)
        {
            ctx->SetS32(19, unchecked((int)((uint)65535 << 16)));
            ctx->SetU64(20, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(19, (ctx->GetU64(19) | 65532));
            bool moreSections;
            // For each section index from 0, stores the index in field +304 and looks up tags B
            // and C. The do-while runs at least once, which the non-zero check above allows.
            // Example: a bound of 3 stores indexes 0, 1 and 2.
            do
            {
                Write32(ctx, ram, (uint)((int)ctx->GetU32(22) + 304), (uint)(ctx->GetU32(16)));
                // Builds the second lookup key, tag B, from two halves in the same way as tag A.
                ctx->SetS32(5, unchecked((int)((uint)21321 << 16)));
                ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x00209ECCUL);
                ctx->SetU64(5, (ctx->GetU64(5) | 19785));
                sub_002086C0(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                // This walk matches the tag A walk, except that the size accumulates from zero in
                // register 2 and is added to register 17 afterwards.
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                bool firstListEmpty = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!firstListEmpty)
                {
                    ctx->SetS32(5, unchecked((int)((uint)65535 << 16)));
                    ctx->SetU64(5, (ctx->GetU64(5) | 65532));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
                    while (true)
                    {
                        bool noData = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(4)));
                        if (!noData)
                        {
                            ctx->SetS32(2, ctx->GetS32(2) + 3);
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(5)));
                            ctx->SetS32(6, ctx->GetS32(6) + 1);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        }
                        if (ctx->GetU64(4) == ctx->GetU64(0)) break;
                        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
                    }
                }
                // Register 20 equals sp here, so the tag B node count goes to sp+0. It is read
                // back and added to the entry total in register 21.
                Write32(ctx, ram, ctx->GetU32(20), (uint)(ctx->GetU32(6)));
                // Adds this list's size, then rounds the combined total up to 4 before the tag C
                // list is added. Example: 18 + 9 = 27 becomes 28.
                ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                ctx->SetS32(2, ctx->GetS32(17) + 3);
                // Builds the third lookup key, tag C.
                ctx->SetS32(5, unchecked((int)((uint)18511 << 16)));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
                ctx->SetU64(17, (ctx->GetU64(2) & ctx->GetU64(19)));
                ctx->SetU64(5, (ctx->GetU64(5) | 21843));
                ctx->SetU64(31, 0x00209F3CUL);
                ctx->SetS32(21, ctx->GetS32(21) + ctx->GetS32(3));
                sub_002086C0(ctx, ram);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(7, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                bool secondListEmpty = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!secondListEmpty)
                {
                    ctx->SetS32(5, unchecked((int)((uint)65535 << 16)));
                    ctx->SetU64(5, (ctx->GetU64(5) | 65532));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
                    while (true)
                    {
                        bool noData = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(4)));
                        if (!noData)
                        {
                            ctx->SetS32(2, ctx->GetS32(2) + 3);
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(5)));
                            ctx->SetS32(6, ctx->GetS32(6) + 1);
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        }
                        if (ctx->GetU64(4) == ctx->GetU64(0)) break;
                        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
                    }
                }
                Write32(ctx, ram, ctx->GetU32(7), (uint)(ctx->GetU32(6)));
                // After the tag C list, the total is rounded up to 4 again. The tag C count,
                // stored at sp+0 through register 7, joins the entry total.
                ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                ctx->SetS32(3, unchecked((int)((uint)73 << 16)));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(3) + 10172)));
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(3, ctx->GetS32(17) + 3);
                ctx->SetU64(17, (ctx->GetU64(3) & ctx->GetU64(19)));
                // Unsigned comparison of the already incremented index with the word at
                // 0x004927BC, which is reread on every round.
                ctx->SetU64(2, ((ctx->GetU64(16) < ctx->GetU64(2)) ? 1u : 0u));
                moreSections = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(21, ctx->GetS32(21) + ctx->GetS32(4));
            } while (moreSections);
        }
        // The table takes 14 bytes per entry: three 32-bit arrays plus one 16-bit array. The
        // product is also placed in LO and HI as a mult does. Example: 5 entries give 70 bytes,
        // rounded to 72.
        ctx->SetS32(2, 14);
        ctx->SetS32(6, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        long product = (long)ctx->GetS32(21) * (long)ctx->GetS32(2);
        ctx->LO = (ulong)(int)product;
        ctx->HI = (ulong)(int)(product >> 32);
        ctx->SetS32(19, (int)product);
        ctx->SetS32(3, unchecked((int)((uint)65535 << 16)));
        ctx->SetS32(4, unchecked((int)((uint)21569 << 16)));
        ctx->SetU64(3, (ctx->GetU64(3) | 65532));
        ctx->SetS32(6, ctx->GetS32(6) + -1);
        ctx->SetU64(4, (ctx->GetU64(4) | 21588));
        // sp+40 receives the field +304 value saved at sp+32, minus the one that was added there.
        Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 40), (uint)(ctx->GetU32(6)));
        ctx->SetS32(2, ctx->GetS32(19) + 3);
        // Tag A is kept at sp+36 so the tag A fill loop can write it after register 4 is reused.
        Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 36), (uint)(ctx->GetU32(4)));
        ctx->SetU64(31, 0x00209FE0UL);
        ctx->SetU64(19, (ctx->GetU64(2) & ctx->GetU64(3)));
        // The result of sub_003BD250 becomes the first argument to sub_003BFC60.
        sub_003BD250(ctx, ram);
        // The requested size is the 28-byte header plus the rounded table plus the payload total,
        // followed by the arguments 64, 0 and 0. Example: a 72-byte table and 40 payload bytes
        // give 140.
        ctx->SetS32(16, ctx->GetS32(19) + 28);
        ctx->SetS32(5, ctx->GetS32(17) + ctx->GetS32(16));
        ctx->SetS32(6, 64);
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x00209FFCUL);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        // The pointer returned in register 2 is kept in register 20 as the first buffer and filled
        // below.
        sub_003BFC60(ctx, ram);
        ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(10, 28);
        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(19));
        // Header layout: +0 is zero, +4 is the header length 28, +8 is table plus payload size,
        // +12 is set after sub_0045D858, +16 is zero, +20 is the first word of the object at +332,
        // and +24 is the entry count.
        Write32(ctx, ram, ctx->GetU32(20), (uint)(ctx->GetU32(0)));
        Write32(ctx, ram, (uint)((int)ctx->GetU32(20) + 8), (uint)(ctx->GetU32(2)));
        // Array starts for n entries: tags at +28, offsets at +28+4n, sizes at +28+8n, and 16-bit
        // fields at +28+12n. Example: n=5 puts them at 28, 48, 68 and 88.
        ctx->SetS32(3, (int)ctx->GetU32(21) << 2);
        Write32(ctx, ram, (uint)((int)ctx->GetU32(20) + 4), (uint)(ctx->GetU32(10)));
        ctx->SetS32(9, ctx->GetS32(20) + 28);
        Write32(ctx, ram, (uint)((int)ctx->GetU32(20) + 16), (uint)(ctx->GetU32(0)));
        ctx->SetS32(7, ctx->GetS32(9) + ctx->GetS32(3));
        ctx->SetS32(8, ctx->GetS32(7) + ctx->GetS32(3));
        ctx->SetS32(5, unchecked((int)((uint)21569 << 16)));
        ctx->SetS32(6, (int)Read32(ctx, ram, (uint)(ctx->GetU32(22) + 332)));
        ctx->SetS32(3, ctx->GetS32(8) + ctx->GetS32(3));
        ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(5) | 21588));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6)));
        Write32(ctx, ram, (uint)((int)ctx->GetU32(20) + 24), (uint)(ctx->GetU32(21)));
        Write32(ctx, ram, (uint)((int)ctx->GetU32(20) + 20), (uint)(ctx->GetU32(2)));
        // The payload offset starts after the header and the rounded table, so each payload offset
        // is relative to the buffer base.
        Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 20), (uint)(ctx->GetU32(16)));
        // sp+24 starts at 28 and grows by 14 for each row written.
        Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 24), (uint)(ctx->GetU32(10)));
        Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), (uint)(ctx->GetU32(3)));
        Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 4), (uint)(ctx->GetU32(9)));
        Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 8), (uint)(ctx->GetU32(7)));
        ctx->SetU64(31, 0x0020A064UL);
        Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 12), (uint)(ctx->GetU32(8)));
        // Fill pass: looks up tag A again and writes one table row and one payload for each node
        // with data.
        sub_002086C0(ctx, ram);
        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(2)));
        bool noEntries = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(3, unchecked((int)((uint)73 << 16)));
        if (!noEntries)
        {
            ctx->SetS32(17, unchecked((int)((uint)65535 << 16)));
            ctx->SetU64(17, (ctx->GetU64(17) | 65532));
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
            // For each node with data, the loop appends the tag and aligns the payload offset and
            // appends it. It calls sub_00463750 with buffer+offset, the word at data+4 and the
            // size at data+0, then advances the offset by the size. It appends the size and the
            // node's +8 halfword to their arrays, and adds 14 to sp+24.
            while (true)
            {
                bool noEntryData = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 44)));
                if (!noEntryData)
                {
                    // Register 6 defaults to 0 and is set to the size only when the data pointer
                    // is non-null. Each later size read follows the same default-to-zero pattern.
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3)));
                    // Appends the tag through the cursor stored at sp+4, then advances that cursor
                    // by 4.
                    Write32(ctx, ram, ctx->GetU32(2), (uint)(ctx->GetU32(4)));
                    ctx->SetS32(2, ctx->GetS32(2) + 4);
                    Write32(ctx, ram, ctx->GetU32(3), (uint)(ctx->GetU32(2)));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetS32(3, ctx->GetS32(3) + 3);
                    // Aligning the offset before it is recorded keeps every payload on a multiple
                    // of 4, matching the rounding the sizing pass used. Example: offset 106
                    // becomes 108.
                    ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(17)));
                    Write32(ctx, ram, ctx->GetU32(18), (uint)(ctx->GetU32(3)));
                    ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4)));
                    Write32(ctx, ram, ctx->GetU32(2), (uint)(ctx->GetU32(3)));
                    ctx->SetS32(2, ctx->GetS32(2) + 4);
                    Write32(ctx, ram, ctx->GetU32(4), (uint)(ctx->GetU32(2)));
                    ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18)));
                    ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                    bool noSource = ctx->GetU64(3) == ctx->GetU64(0);
                    // The destination is the buffer base plus the aligned offset.
                    ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(2));
                    if (!noSource)
                    {
                        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(3)));
                    }
                    ctx->SetU64(31, 0x0020A0E4UL);
                    sub_00463750(ctx, ram);
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                    bool noSize = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!noSize)
                    {
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18)));
                    // Advances the payload offset by this entry's size, so the next entry starts
                    // after it, before alignment.
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    Write32(ctx, ram, ctx->GetU32(18), (uint)(ctx->GetU32(2)));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                    bool noValue = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!noValue)
                    {
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    ctx->SetS32(6, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 52)));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6)));
                    // Appends the size to the array whose cursor is at sp+12.
                    Write32(ctx, ram, ctx->GetU32(2), (uint)(ctx->GetU32(4)));
                    ctx->SetS32(2, ctx->GetS32(2) + 4);
                    Write32(ctx, ram, ctx->GetU32(6), (uint)(ctx->GetU32(2)));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(30)));
                    // Copies the halfword at node+8 into the 16-bit array and advances that cursor
                    // by 2.
                    ctx->SetZ32(2, (uint)Read16(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                    Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
                    ctx->SetS32(3, ctx->GetS32(3) + 2);
                    Write32(ctx, ram, ctx->GetU32(30), (uint)(ctx->GetU32(3)));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(23)));
                    ctx->SetS32(2, ctx->GetS32(2) + 14);
                    Write32(ctx, ram, ctx->GetU32(23), (uint)(ctx->GetU32(2)));
                }
                // Moves to the next node. A null pointer ends this list.
                ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(16)));
                if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
            }
            // Register 3 is overwritten inside the loop, so the 0x00490000 base is reloaded before
            // the section count is read.
            ctx->SetS32(3, unchecked((int)((uint)73 << 16)));
        }
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(3) + 10172)));
        bool noSectionsToWrite = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!noSectionsToWrite)
        {
            // Register 21 now holds tag B for the row writes, since the entry total is no longer
            // needed once the buffer is sized. Field +304 is set to 0 for the first section.
            ctx->SetS32(21, unchecked((int)((uint)21321 << 16)));
            ctx->SetU64(21, (ctx->GetU64(21) | 19785));
            Write32(ctx, ram, (uint)((int)ctx->GetU32(22) + 304), (uint)(ctx->GetU32(16)));
            while (true)
            {
                ctx->SetS32(5, unchecked((int)((uint)21321 << 16)));
                ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0020A180UL);
                ctx->SetU64(5, (ctx->GetU64(5) | 19785));
                sub_002086C0(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                // The incremented index is kept at sp+56 across the calls and walks, because
                // register 16 is reused as the node pointer.
                Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 56), (uint)(ctx->GetU32(16)));
                ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(2)));
                // For an empty tag B list only the high half of tag C is loaded here. The low half
                // is ORed in below on both paths.
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    ctx->SetS32(5, unchecked((int)((uint)18511 << 16)));
                }
                else
                {
                    ctx->SetS32(17, unchecked((int)((uint)65535 << 16)));
                    ctx->SetU64(17, (ctx->GetU64(17) | 65532));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                    while (true)
                    {
                        bool noEntryData = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 44)));
                        if (!noEntryData)
                        {
                            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4)));
                            // Writes tag B as the row's tag. The rest of the row follows the tag A
                            // fill exactly.
                            Write32(ctx, ram, ctx->GetU32(3), (uint)(ctx->GetU32(21)));
                            ctx->SetS32(3, ctx->GetS32(3) + 4);
                            Write32(ctx, ram, ctx->GetU32(4), (uint)(ctx->GetU32(3)));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18)));
                            ctx->SetS32(2, ctx->GetS32(2) + 3);
                            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(17)));
                            Write32(ctx, ram, ctx->GetU32(18), (uint)(ctx->GetU32(2)));
                            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4)));
                            Write32(ctx, ram, ctx->GetU32(3), (uint)(ctx->GetU32(2)));
                            ctx->SetS32(3, ctx->GetS32(3) + 4);
                            Write32(ctx, ram, ctx->GetU32(4), (uint)(ctx->GetU32(3)));
                            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18)));
                            ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                            bool noSource = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(2));
                            if (!noSource)
                            {
                                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(3)));
                            }
                            ctx->SetU64(31, 0x0020A200UL);
                            sub_00463750(ctx, ram);
                            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                            bool noSize = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                            if (!noSize)
                            {
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2)));
                            }
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18)));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            Write32(ctx, ram, ctx->GetU32(18), (uint)(ctx->GetU32(2)));
                            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                            bool noValue = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                            if (!noValue)
                            {
                                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2)));
                            }
                            ctx->SetS32(6, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 52)));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6)));
                            Write32(ctx, ram, ctx->GetU32(2), (uint)(ctx->GetU32(4)));
                            ctx->SetS32(2, ctx->GetS32(2) + 4);
                            Write32(ctx, ram, ctx->GetU32(6), (uint)(ctx->GetU32(2)));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(30)));
                            ctx->SetZ32(2, (uint)Read16(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                            Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
                            ctx->SetS32(3, ctx->GetS32(3) + 2);
                            Write32(ctx, ram, ctx->GetU32(30), (uint)(ctx->GetU32(3)));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(23)));
                            ctx->SetS32(2, ctx->GetS32(2) + 14);
                            Write32(ctx, ram, ctx->GetU32(23), (uint)(ctx->GetU32(2)));
                        }
                        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(16)));
                        if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                    }
                    ctx->SetS32(5, unchecked((int)((uint)18511 << 16)));
                }
                ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(5) | 21843));
                ctx->SetU64(31, 0x0020A280UL);
                // Register 19 is built into tag C and written as the tag for each row of this
                // list.
                ctx->SetS32(19, unchecked((int)((uint)18511 << 16)));
                sub_002086C0(ctx, ram);
                ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(2)));
                bool noSecondEntries = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetU64(19, (ctx->GetU64(19) | 21843));
                if (!noSecondEntries)
                {
                    ctx->SetS32(17, unchecked((int)((uint)65535 << 16)));
                    ctx->SetU64(17, (ctx->GetU64(17) | 65532));
                    ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                    while (true)
                    {
                        bool noEntryData = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 44)));
                        if (!noEntryData)
                        {
                            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2)));
                            Write32(ctx, ram, ctx->GetU32(3), (uint)(ctx->GetU32(19)));
                            ctx->SetS32(3, ctx->GetS32(3) + 4);
                            Write32(ctx, ram, ctx->GetU32(2), (uint)(ctx->GetU32(3)));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18)));
                            ctx->SetS32(2, ctx->GetS32(2) + 3);
                            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(17)));
                            Write32(ctx, ram, ctx->GetU32(18), (uint)(ctx->GetU32(2)));
                            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4)));
                            Write32(ctx, ram, ctx->GetU32(3), (uint)(ctx->GetU32(2)));
                            ctx->SetS32(3, ctx->GetS32(3) + 4);
                            Write32(ctx, ram, ctx->GetU32(4), (uint)(ctx->GetU32(3)));
                            ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18)));
                            ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                            bool noSource = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(2));
                            if (!noSource)
                            {
                                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(3)));
                            }
                            ctx->SetU64(31, 0x0020A2F8UL);
                            sub_00463750(ctx, ram);
                            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                            bool noSize = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                            if (!noSize)
                            {
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2)));
                            }
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18)));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            Write32(ctx, ram, ctx->GetU32(18), (uint)(ctx->GetU32(2)));
                            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                            bool noValue = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                            if (!noValue)
                            {
                                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2)));
                            }
                            ctx->SetS32(6, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 52)));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(6)));
                            Write32(ctx, ram, ctx->GetU32(2), (uint)(ctx->GetU32(4)));
                            ctx->SetS32(2, ctx->GetS32(2) + 4);
                            Write32(ctx, ram, ctx->GetU32(6), (uint)(ctx->GetU32(2)));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(30)));
                            ctx->SetZ32(2, (uint)Read16(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                            Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
                            ctx->SetS32(3, ctx->GetS32(3) + 2);
                            Write32(ctx, ram, ctx->GetU32(30), (uint)(ctx->GetU32(3)));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(23)));
                            ctx->SetS32(2, ctx->GetS32(2) + 14);
                            Write32(ctx, ram, ctx->GetU32(23), (uint)(ctx->GetU32(2)));
                        }
                        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(16)));
                        if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                    }
                }
                // Reloads the index from sp+56 and stops once it is no longer below the count.
                // Otherwise the index is stored in field +304 for the next round's lookups.
                ctx->SetS32(3, unchecked((int)((uint)73 << 16)));
                ctx->SetS32(16, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 56)));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(3) + 10172)));
                ctx->SetU64(2, ((ctx->GetU64(16) < ctx->GetU64(2)) ? 1u : 0u));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                Write32(ctx, ram, (uint)((int)ctx->GetU32(22) + 304), (uint)(ctx->GetU32(16)));
            }
        }
        // Restores field +304 to the value saved at sp+40.
        ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40)));
        ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(22) + 332)));
        Write32(ctx, ram, (uint)((int)ctx->GetU32(22) + 304), (uint)(ctx->GetU32(4)));
        // Register 18 takes the word at +60 of the structure reached through object+332 and then
        // +4. That word sizes the second buffer.
        ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
        ctx->SetU64(31, 0x0020A394UL);
        ctx->SetS32(18, (int)Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60)));
        sub_003BD250(ctx, ram);
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0020A3ACUL);
        ctx->SetS32(6, 64);
        // The second buffer is requested with the same 64, 0, 0 arguments. Its pointer is kept in
        // register 16.
        sub_003BFC60(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0020A3C0UL);
        ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
        // sub_0047C480 receives the second buffer, 0 and the buffer's size.
        sub_0047C480(ctx, ram);
        // sub_0045D858 receives four values: the region past the first buffer's header, the length
        // from header +8, the second buffer past its own 28 bytes, and the space left there (size
        // minus 28).
        ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4)));
        ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(ctx->GetU32(20) + 8)));
        ctx->SetS32(17, ctx->GetS32(16) + ctx->GetS32(4));
        ctx->SetS32(7, ctx->GetS32(18) - ctx->GetS32(4));
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
        ctx->SetU64(31, 0x0020A3DCUL);
        ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_0045D858(ctx, ram);
        bool failed = false;
        // A positive return is kept as the output length. Zero or a negative value takes the
        // failure path.
        if (ctx->GetS64(2) > 0L)
        {
            ctx->SetS32(4, (int)Read32(ctx, ram, (uint)(ctx->GetU32(20) + 4)));
        }
        else
        {
            // On failure, both buffers go back through sub_003BFF60, each paired with a new result
            // of sub_003BD250, and the function returns -4.
            ctx->SetU64(31, 0x0020A3ECUL);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0020A3F8UL);
            ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            ctx->SetU64(31, 0x0020A400UL);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0020A40CUL);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            ctx->SetS32(2, -4);
            failed = true;
        }
        if (!failed)
        {
            ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
            // The length from sub_0045D858 goes into header +12 of the first buffer before that
            // header is copied.
            Write32(ctx, ram, (uint)((int)ctx->GetU32(20) + 12), (uint)(ctx->GetU32(2)));
            ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0020A428UL);
            // Register 4 becomes register 17 minus 28, which is the second buffer's start.
            // sub_00463750 gets that start, the first buffer and 28, so the header is placed ahead
            // of the output.
            ctx->SetS32(4, ctx->GetS32(17) - ctx->GetS32(4));
            sub_00463750(ctx, ram);
            ctx->SetU64(31, 0x0020A430UL);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0020A43CUL);
            ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            // Header +16 of the second buffer is zeroed before sub_003D9878 runs over 28 plus the
            // stored length. The call's result is then written into +16, so it is computed with
            // that field at zero.
            ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
            Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 16), (uint)(ctx->GetU32(0)));
            ctx->SetU64(31, 0x0020A454UL);
            ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
            sub_003D9878(ctx, ram);
            Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 16), (uint)(ctx->GetU32(2)));
            // With a non-null target from sp+28, sub_00463750 gets the target, the second buffer
            // and its full size, and the function returns 1.
            ctx->SetS32(6, (int)Read32(ctx, ram, (uint)(ctx->GetU32(29) + 28)));
            bool noTarget = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetU64(4, (ctx->GetU64(6) + ctx->GetU64(0)));
            if (!noTarget)
            {
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0020A474UL);
                ctx->SetS32(17, 1);
                sub_00463750(ctx, ram);
            }
            else
            {
                // With no target, sub_00206EB0 gets five arguments: the result of sub_0020E748 on
                // the object, the object at +332, the second buffer, the word at +56 behind +332
                // and then +4, and the used length of 28 plus the stored length.
                ctx->SetU64(31, 0x0020A484UL);
                ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
                sub_0020E748(ctx, ram);
                ctx->SetS32(5, (int)Read32(ctx, ram, (uint)(ctx->GetU32(22) + 332)));
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(3, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
                ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetS32(2, (int)Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                ctx->SetS32(8, (int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                ctx->SetS32(7, (int)Read32(ctx, ram, (uint)(ctx->GetU32(2) + 56)));
                ctx->SetU64(31, 0x0020A4A8UL);
                ctx->SetS32(8, ctx->GetS32(3) + ctx->GetS32(8));
                sub_00206EB0(ctx, ram);
                ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
            }
            // Both success paths release the second buffer the same way and return the value kept
            // in register 17.
            ctx->SetU64(31, 0x0020A4B4UL);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0020A4C0UL);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
        }
        // Reloads the callee-saved registers and the return address from the slots written at
        // entry, pops the frame, and passes the restored address to OnReturn.
        ctx->SetVec(16, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
        ctx->SetVec(17, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
        ctx->SetVec(18, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
        ctx->SetVec(19, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetVec(20, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetVec(21, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(22, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(23, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(30, Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetU64(31, Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

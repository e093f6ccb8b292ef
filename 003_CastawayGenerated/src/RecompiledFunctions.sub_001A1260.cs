/*
 * Searches three circular doubly linked lists belonging to the structure passed in register 4. It
 * looks for a node whose payload holds, at offset 4, the key passed in register 5, and then acts
 * on what it finds. Each node keeps its next link at +0, its previous link at +4 and a payload
 * pointer at +8, and the list heads sit at structure +0, +12 and +24. A search therefore stops
 * either on a matching node or back at the head. A match in the first or second list is passed to
 * sub_001A01E0 and then sub_001A00B8. The third list drives the rest: depending on sub_002535B0's
 * answer, a match is either emptied or unlinked, and a missing entry is built and appended.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in context registers 4 (the structure) and 5 (the key); the work is done
    /// through side effects on emulated memory, and search cursors are kept in stack slots and
    /// reread after each call.
    /// </summary>
    public static void sub_001A1260(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has handled entry at this address, the body is skipped
        // before any frame exists, so nothing needs unwinding.
        if (RuntimeDispatcher.CheckEntry(0x001A1260u, ctx, ram)) return;
        // Reserves a 288-byte frame on stack pointer register 29. Callee-saved registers 16 to 21
        // get 128-bit slots at 192 to 272 and the return address gets the 64-bit slot at 176,
        // while offsets 0 to 160 hold cursors and temporaries.
        ctx->SetS32(29, ctx->GetS32(29) + -288);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(19));
        // Adding register 0, the zero register, makes this a plain copy. Register 18 keeps the
        // structure pointer and register 19 the key for the whole function, which is why both were
        // saved first.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176, ctx->GetU64(31));
        // r2 starts at the first node of the list whose head is the structure itself.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // Stops at the head when there is no match, or at a node whose payload word at +4 equals
        // the key; slot 0 then holds the stopping node. Example: for head→A→B→head where B's
        // payload +4 equals the key, A fails, r2 becomes B, B matches and slot 0 holds B.
        while (true)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(18));
            var bc_c1 = ctx->GetU64(2) == ctx->GetU64(18);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            if (bc_c1) break;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            var bc_d1 = ctx->GetU64(3) != ctx->GetU64(19);
            // Reloads the current node before the break, so that on a match r2 holds the node
            // rather than its payload.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (!bc_d1) break;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        // A node equal to the head means the walk wrapped around without a match, and only a real
        // match is handed on.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        var bc_e1 = ctx->GetU64(2) == ctx->GetU64(18);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(18));
        if (!bc_e1)
        {
            // r16 gets a fixed address whose word at +8932 is the first argument to both calls,
            // with the node's payload as the second. Register 31 receives the return address value
            // that each callee returns through.
            ctx->SetS32(16, 4784128);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetU64(31, 1708752);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8932));
            sub_001A01E0(ctx, ram);
            // Rereads the node from slot 0 because sub_001A01E0 may overwrite r2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8932));
            ctx->SetU64(31, 1708768);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            sub_001A00B8(ctx, ram);
        }
        // Second search, over the list headed at structure +12. Register 5 keeps that head address
        // as the not-found sentinel, and register 21 is loaded with the third head at +24 for the
        // last search.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
        ctx->SetS32(2, (int)(ctx->GetS32(18) + 12));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
        var bc_f1 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(21, (int)(ctx->GetS32(18) + 24));
        // In an empty list the first node is the head itself, so r2 becomes the head and the calls
        // below are skipped.
        if (bc_f1)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            var bc_g1 = ctx->GetU64(3) == ctx->GetU64(19);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            if (!bc_g1)
            {
                // Same walk as the first loop, but the cursor lives in slot 16. The walk ends when
                // the next link returns to the head or when a payload's +4 word matches the key.
                ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                bool bc_i1;
                do {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(4));
                    var bc_h1 = ctx->GetU64(2) == ctx->GetU64(4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
                    if (bc_h1) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                    bc_i1 = ctx->GetU64(3) != ctx->GetU64(19);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                } while (bc_i1);
                // r2 ends as either the matching node or the head.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            }
        }
        // As with the first list, a match gets sub_001A01E0 and then sub_001A00B8, each with the
        // global word and the payload.
        var bc_j1 = ctx->GetU64(2) == ctx->GetU64(5);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(5));
        if (!bc_j1)
        {
            ctx->SetS32(16, 4784128);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetU64(31, 1708880);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8932));
            sub_001A01E0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8932));
            ctx->SetU64(31, 1708896);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            sub_001A00B8(ctx, ram);
        }
        // Third search, over the list at structure +24 (register 21), with the cursor in slot 48.
        // Its result chooses among the three branches below.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(21));
        var bc_k1 = ctx->GetU64(2) == ctx->GetU64(21);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(2));
        if (!bc_k1)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            var bc_l1 = ctx->GetU64(3) == ctx->GetU64(19);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            if (!bc_l1)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                bool bc_n1;
                do {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(4));
                    var bc_m1 = ctx->GetU64(2) == ctx->GetU64(4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(2));
                    if (bc_m1) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                    bc_n1 = ctx->GetU64(3) != ctx->GetU64(19);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                } while (bc_n1);
            }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
        var bc_o1 = ctx->GetU64(2) == ctx->GetU64(21);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(21));
        var earlyExit = false;
        // On a match, sub_002535B0 is asked about the key. A nonzero reply clears the payload's
        // contents, while a zero reply unlinks and releases the node.
        if (!bc_o1)
        {
            ctx->SetU64(31, 1708992);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_002535B0(ctx, ram);
            var bc_p1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(16, 4784128);
            if (!bc_p1)
            {
                // Moves the words at payload +8, +12 and +16 into stack slots 112, 116 and 120,
                // which were zeroed first, and leaves zeros in the payload. Example: payload words
                // (P, Q, R) become (0, 0, 0), and the slots then hold P, Q and R.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(3));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116));
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL);
                var bc_q1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                if (!bc_q1)
                {
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
                    bool bc_r1;
                    do {
                        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL);
                        bc_r1 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
                    } while (bc_r1);
                }
                // The moved first word is kept in r4; when it is nonzero it is passed to
                // sub_003C0540, and a zero word skips that call.
                var bc_s1 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                if (!bc_s1)
                {
                    ctx->SetU64(31, 1709128);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                }
                // The payload, still linked in the list, is then passed with the global word at
                // fixed address +8932 to sub_001DB3D8.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8932));
                ctx->SetU64(31, 1709144);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                sub_001DB3D8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
            }
            else
            {
                // Unlinks the matching node. r4 is loaded as the next node's prev link, which is
                // the node itself in a consistent list; then prev.next is set to node.next and
                // next.prev to node.prev. The payload stays in r16 and the following node goes to
                // slot 144.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(3));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetU32(3));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                var bc_u1 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));
                // The unlinked node in r4 is passed to sub_003C0540 unless it is zero.
                if (!bc_u1)
                {
                    ctx->SetU64(31, 1709236);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));
                }
                var bc_v1 = ctx->GetU64(16) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU32(2));
                // A zero payload skips the indirect call, leaving only the frame restore.
                if (bc_v1)
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
                }
                else
                {
                    // Calls through the table whose address is the payload's first word. The word
                    // at table +36 is the target, register 4 is the payload plus the signed 16-bit
                    // value at table +32, and register 5 is 3. Example: payload 4096 with offset
                    // -8 passes 4088.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36));
                    var bc_w1 = ctx->GetU32(3);
                    ctx->SetU64(31, 1709272);
                    ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(bc_w1, ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
                }
            }
        }
        else
        {
            // With no match in the third list, a new entry is created only when sub_002535B0
            // returns exactly 1 for the key.
            ctx->SetU64(31, 1709288);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_002535B0(ctx, ram);
            ctx->SetS32(3, 1);
            var bc_z1 = ctx->GetU64(2) != ctx->GetU64(3);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
            if (!bc_z1)
            {
                // The key's word at +232 points to a record whose signed 16-bit field at +10 is
                // kept in r20. Only the values 43, 27 and 62 go on; any other value restores
                // register 17 here and sets earlyExit, so the shared restore of 17 is skipped.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 232));
                ctx->SetS32(3, 43);
                ctx->SetS32(20, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 10));
                var bc_aa1 = ctx->GetU64(20) == ctx->GetU64(3);
                ctx->SetS32(2, 27);
                if (!bc_aa1)
                {
                    var bc_ab1 = ctx->GetU64(20) == ctx->GetU64(2);
                    ctx->SetS32(2, 62);
                    if (!bc_ab1)
                    {
                        var bc_ac1 = ctx->GetU64(20) != ctx->GetU64(2);
                        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
                        if (bc_ac1) earlyExit = true;
                    }
                }
                if (!earlyExit)
                {
                    // Passes 40 in register 4 to sub_003C03B0 and uses the returned r2 as the base
                    // of a new payload in r16. Its first word is set to a fixed address, and the
                    // words at +8, +12 and +16 are zeroed.
                    ctx->SetU64(31, 1709344);
                    ctx->SetS32(4, 40);
                    sub_003C03B0(ctx, ram);
                    ctx->SetS32(3, 4915200);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 29712));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                    // Calls sub_0047C480 with (payload+28, 0, 8), then sets both +28 and +32 to
                    // point at +28. This leaves an empty circular head of the same shape as the
                    // lists searched above.
                    ctx->SetS32(17, (int)(ctx->GetS32(16) + 28));
                    ctx->SetS32(2, (int)(ctx->GetS32(16) + 8));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(6, 8);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
                    ctx->SetU64(31, 1709396);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0047C480(ctx, ram);
                    ctx->SetS32(2, 4784128);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(17));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8932));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(17));
                    // Stores the key at +4, the field every search compares, and the matched
                    // 16-bit value truncated to a byte at +24. The payload is then passed with the
                    // global word to sub_001DB3D8.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(19));
                    ctx->SetU64(31, 1709428);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 24, (byte)ctx->GetU32(20));
                    sub_001DB3D8(ctx, ram);
                    // Gets a node from sub_001249B0 with (structure+32, 12, 4, 0) and appends it
                    // before the third list's head. The new node's payload is set, its next is the
                    // head and its prev is the old tail, then the old tail's next and the head's
                    // prev point to it. Example: head↔A becomes head↔A↔N.
                    ctx->SetS32(4, (int)(ctx->GetS32(18) + 32));
                    ctx->SetS32(5, 12);
                    ctx->SetS32(6, 4);
                    ctx->SetU64(31, 1709448);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001249B0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(21));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(3));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4, ctx->GetU32(2));
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
                }
            }
        }
        // The earlyExit path has already reloaded register 17, so it is restored here only on the
        // other paths.
        if (!earlyExit)
        {
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
        }
        // Restores the other callee-saved registers and the return address, pops the 288-byte
        // frame, and leaves through OnReturn with the saved return address.
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetS32(29, ctx->GetS32(29) + 288);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

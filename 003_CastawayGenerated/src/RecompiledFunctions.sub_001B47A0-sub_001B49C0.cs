/*
 * Moves list nodes between two sentinel-headed doubly linked lists inside the structure passed in
 * r4. The first routine walks the list at +0x388C and moves every node whose payload short at
 * +0x10 equals the 16-bit key in r5 into the list at +0x25B4. The second walks +0x25B4 and moves
 * back into +0x388C only the first node whose payload short at +0 equals the key. Each move takes
 * a fresh 12-byte node from sub_001E58D8, given the free chain word beside the destination list,
 * and pushes the unlinked source node onto the free chain beside the source list (+0x3894 or
 * +0x25BC). Both routines also run the same lookup-and-insert call sequence, then write 1 (first
 * routine) or 0 (second) into the word at offset 4 of the entry sub_001E5780 yields.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>Recompiled from EE ELF for execution by Castaway.</summary>
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the structure base in r4, a key in the low 16 bits of r5 and a flag in r6. Returns
        /// 1 in r2 when at least one node was moved, else 0. When r6 is zero and a move happened,
        /// it also makes sure the object cached at guest address 0x0049292C exists and calls
        /// sub_002737C8 on it.
        /// </summary>
        public static unsafe void sub_001B47A0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports this entry as handled, the body is skipped and no
            // register or stack slot is touched.
            if (RuntimeDispatcher.CheckEntry(0x001B47A0u, ctx, ram))
                return;
            // Reserves a 256-byte frame: sp+0x00 to 0x6F hold locals, 0x70 the return address and
            // 0x80 to 0xFF s0-s7, restored in mirror order at the end.
            ctx->SetS32(29, (int)(ctx->GetU32(29) + unchecked((uint)(-256))));
            // First half of a sign extension of the key; the arithmetic shift below completes it
            // into r22.
            ctx->SetS32(5, (int)(((uint)(int)(ctx->GetS32(5))) << (int)(((uint)(16)) & 31)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x000000E0u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x00000090u), ctx->GetVec(22));
            // r0 always reads zero on this CPU, so adding it is a plain copy; r17 holds the
            // structure base for the rest of the routine.
            ctx->SetU64(17, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x00000080u), ctx->GetVec(23));
            // r3 is the source list's sentinel address; the list is empty when its first link
            // points back at it.
            ctx->SetS32(3, (int)(ctx->GetS32(17) + 0x388C));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x000000F0u), ctx->GetVec(16));
            // Shift right 16 restores the low half with its sign, e.g. r5 = 0x0001FFFF becomes
            // 0xFFFF0000 and then -1, matching a signed short read from memory.
            ctx->SetS32(22, (int)(((int)(ctx->GetS32(5)) >> ((int)((16) & 31)))));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x000000D0u), ctx->GetVec(18));
            // r23 keeps the third argument so it survives the calls; it decides at the end whether
            // the cached object is touched.
            ctx->SetU64(23, ((ctx->GetU64(6)) + (ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x000000C0u), ctx->GetVec(19));
            // r5 doubles as the moved flag: the non-matching path never writes it and the matching
            // path sets it to 1 after its last call, so it is nonzero at exit exactly when some
            // node was moved.
            ctx->SetU64(5, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x000000B0u), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x000000A0u), ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0x00000070u), ctx->GetU64(31));
            // sp+0 tracks the current node and sp+0x10 the node behind it (the sentinel at first).
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000388Cu)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000010u), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000000u), ctx->GetU32(2));
            // An empty list skips the walk, leaving r5 at 0 and the result at 0.
            if ((ctx->GetU64(2)) != (ctx->GetU64(3)))
            {
                // r20 keeps the sentinel for the loop's end test, r19 the destination sentinel at
                // +0x25B4 and r21 the buffer at sp+0x40 that sub_001E58A0 fills.
                ctx->SetU64(20, ((ctx->GetU64(3)) + (ctx->GetU64(0))));
                ctx->SetS32(19, (int)(ctx->GetS32(17) + 0x25B4));
                ctx->SetS32(21, (int)(ctx->GetS32(29) + 0x40));
                bool __cond;
                do
                {
                    // Node layout used throughout: word 0 is the next link, word 4 the previous
                    // link and word 8 a payload pointer.
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000u)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000008u)));
                    // The key compared here is the signed short at payload+0x10.
                    ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x00000010u))));
                    if ((ctx->GetU64(3)) != (ctx->GetU64(22)))
                    {
                        // No match: record the node behind and advance sp+0 to its next link.
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000020u), ctx->GetU32(16));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000000u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000010u), ctx->GetU32(16));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000000u), ctx->GetU32(2));
                    }
                    else
                    {
                        // Match: takes a new node pointer in r2 from sub_001E58D8, passing the
                        // free chain word at +0x25BC and 12, 4 and 0; 12 bytes covers the
                        // three-word node layout.
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + 0x25BC));
                        ctx->SetS32(5, (int)((0) + (12)));
                        ctx->SetS32(6, (int)((0) + (4)));
                        ctx->SetU64(31, 0x001B4828UL);
                        ctx->SetU64(7, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
                        RecompiledFunctions.sub_001E58D8(ctx, ram);
                        // Copies the payload pointer, then appends before the destination
                        // sentinel: new.next = sentinel, new.prev = old tail, old tail.next = new,
                        // sentinel.prev = new. The old tail has to be read before sentinel.prev is
                        // overwritten.
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000008u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0x00000008u), ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0x00000000u), ctx->GetU32(19));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0x00000004u), ctx->GetU32(3));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000004u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0x00000000u), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 0x00000004u), ctx->GetU32(2));
                        // s0 switches from the node to its payload, which the lookup below uses;
                        // r18 is the insert flag, starting at 0.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000u)));
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 0x20));
                        ctx->SetU64(5, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
                        ctx->SetU64(18, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
                        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000008u)));
                        ctx->SetU64(31, 0x001B4864UL);
                        ctx->SetU64(6, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                        // sub_001E5860 gets the result slot sp+0x20, the structure and the
                        // payload; sub_001E5700 then fills sp+0x30 from the structure plus 4, and
                        // the two words are compared.
                        RecompiledFunctions.sub_001E5860(ctx, ram);
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 0x30));
                        ctx->SetU64(31, 0x001B4870UL);
                        ctx->SetS32(5, (int)(ctx->GetS32(17) + 0x4));
                        RecompiledFunctions.sub_001E5700(ctx, ram);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000020u)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000030u)));
                        // Equal words set the insert flag without resolving sp+0x20 at all.
                        if ((ctx->GetU64(3)) == (ctx->GetU64(2)))
                        {
                            ctx->SetS32(18, (int)((0) + (1)));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x001B4888UL);
                            ctx->SetS32(4, (int)(ctx->GetS32(29) + 0x20));
                            // Otherwise sub_001E5780 turns the slot at sp+0x20 into a pointer in
                            // r2, and the flag is set only when the payload's first signed short
                            // is below the short it points to: payload 5 against 7 sets it, 7
                            // against 5 or 7 does not.
                            RecompiledFunctions.sub_001E5780(ctx, ram);
                            ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x00000000u))));
                            ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x00000000u))));
                            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(3)) ? 1 : 0));
                            if ((ctx->GetU64(2)) != ((ulong)((long)0)))
                            {
                                ctx->SetS32(18, (int)((0) + (1)));
                            }
                        }
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 0x50));
                        // When flagged, sub_001E5710 fills sp+0x50 from sp+0x20. sub_001E58A0 then
                        // gets sp+0x40, the structure, sp+0x50 and an 8-byte record at sp+0x60
                        // holding the payload's first halfword and a zero word at +4. Its output
                        // at sp+0x40 replaces the slot at sp+0x20.
                        if ((ctx->GetU64(18)) != ((ulong)((long)0)))
                        {
                            ctx->SetU64(31, 0x001B48ACUL);
                            ctx->SetS32(5, (int)(ctx->GetS32(29) + 0x20));
                            RecompiledFunctions.sub_001E5710(ctx, ram);
                            ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x00000000u)));
                            ctx->SetU64(4, ((ctx->GetU64(21)) + (ctx->GetU64(0))));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000064u), ctx->GetU32(0));
                            ctx->SetU64(5, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
                            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 0x00000060u), (ushort)(ctx->GetU32(3)));
                            ctx->SetS32(6, (int)(ctx->GetS32(29) + 0x50));
                            ctx->SetU64(31, 0x001B48CCUL);
                            ctx->SetS32(7, (int)(ctx->GetS32(29) + 0x60));
                            RecompiledFunctions.sub_001E58A0(ctx, ram);
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000040u)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000020u), ctx->GetU32(2));
                        }
                        ctx->SetU64(31, 0x001B48DCUL);
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 0x20));
                        // With sp+0x20 now naming the found or inserted entry, the word at offset
                        // 4 of what sub_001E5780 returns is set to 1.
                        RecompiledFunctions.sub_001E5780(ctx, ram);
                        ctx->SetS32(3, (int)((0) + (1)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0x00000004u), ctx->GetU32(3));
                        // Reloads the current node and reaches it again through its successor's
                        // previous link, leaving the successor in sp+0x20 so the walk resumes
                        // there.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000020u), ctx->GetU32(2));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000000u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000020u), ctx->GetU32(3));
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000004u)));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000004u)));
                        // Unlinks the node: prev.next = next, then next.prev = prev.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000000u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0x00000000u), ctx->GetU32(2));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000000u)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000004u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0x00000004u), ctx->GetU32(2));
                        // Pushes the unlinked node onto the singly linked free chain at +0x3894:
                        // its word 0 takes the old head, then it becomes the head.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00003894u)));
                        // Written after every call in this branch, so no callee can clobber the
                        // flag before the loop ends.
                        ctx->SetS32(5, (int)((0) + (1)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0x00000000u), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0x00003894u), ctx->GetU32(4));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000020u)));
                        // Both cursor slots move to the successor, so the next pass examines the
                        // node after the one just removed.
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000010u), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000000u), ctx->GetU32(2));
                    }

                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000u)));
                    // The walk stops once the cursor is back at the source sentinel; the sp+0x10
                    // store after it does not affect the test.
                    __cond = !((ctx->GetU64(2)) == (ctx->GetU64(20)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000010u), ctx->GetU32(20));
                } while (__cond);
            }
            // Default result 0, for the case where nothing was moved.
            ctx->SetU64(2, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
            if ((ctx->GetU64(5)) != ((ulong)((long)0)))
            {
                ctx->SetS32(2, (int)((0) + (1)));
                // The cached-object step runs only when the third argument was zero.
                if ((ctx->GetU64(23)) == ((ulong)((long)0)))
                {
                    // Upper half of the global's address; with offset 0x292C the word sits at
                    // 0x0049292C.
                    ctx->SetS32(16, unchecked((int)0x00490000));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000292Cu)));
                    // On first use, while the word is still 0, calls sub_003C03B0 with 0x8C and
                    // passes its r2 result to sub_00273678. The r2 left by that second call is
                    // cached in the global word.
                    if ((ctx->GetU64(2)) == ((ulong)((long)0)))
                    {
                        ctx->SetU64(31, 0x001B4970UL);
                        ctx->SetS32(4, (int)((0) + (0x8C)));
                        RecompiledFunctions.sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 0x001B4978UL);
                        ctx->SetU64(4, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
                        RecompiledFunctions.sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0x0000292Cu), ctx->GetU32(2));
                    }
                    // r5 gets a 32-bit constant built from an upper half and an ORed lower half;
                    // the cached object goes in r4 for sub_002737C8.
                    ctx->SetS32(5, unchecked((int)0x83350000u));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000292Cu)));
                    ctx->SetU64(31, 0x001B498CUL);
                    ctx->SetU64(5, ((ctx->GetU64(5)) | 0x000000000000FCBBUL));
                    RecompiledFunctions.sub_002737C8(ctx, ram);
                    // The calls overwrite r2, so the result 1 is set again after them.
                    ctx->SetS32(2, (int)((0) + (1)));
                }
            }
            // Restores s0-s7 and the return address from the frame before it is released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x000000F0u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x000000E0u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x000000D0u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x000000C0u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x000000B0u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x000000A0u)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x00000090u)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x00000080u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0x00000070u)));
            ctx->SetS32(29, (int)(ctx->GetU32(29) + 256));
            // Hands the restored return address to the dispatcher to continue at the caller.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Walks the list at +0x25B4 for a node whose payload's first signed short equals the
        /// sign-extended key in r5, moves only the first such node into +0x388C and stops. r2 at
        /// exit holds the +0x25B4 sentinel when the list was empty or nothing matched, otherwise
        /// the node that followed the moved one.
        /// </summary>
        public static unsafe void sub_001B49C0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001B49C0u, ctx, ram))
                return;
            // A 208-byte frame: locals at sp+0x00 to 0x6F, the return address at 0x70 and s0-s4 at
            // 0x80 to 0xC0.
            ctx->SetS32(29, (int)(ctx->GetU32(29) + unchecked((uint)(-208))));
            ctx->SetS32(5, (int)(((uint)(int)(ctx->GetS32(5))) << (int)(((uint)(16)) & 31)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x000000B0u), ctx->GetVec(17));
            // The key is sign-extended in place and stays in r5. That works because the
            // non-matching path makes no calls and the matching path leaves the loop.
            ctx->SetS32(5, (int)(((int)(ctx->GetS32(5)) >> ((int)((16) & 31)))));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x000000C0u), ctx->GetVec(16));
            ctx->SetU64(17, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x000000A0u), ctx->GetVec(18));
            ctx->SetS32(3, (int)(ctx->GetS32(17) + 0x25B4));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x00000090u), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 0x00000080u), ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0x00000070u), ctx->GetU64(31));
            // sp+0 holds the current node and sp+0x10 the sentinel.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x000025B4u)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000010u), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000000u), ctx->GetU32(2));
            // An empty list skips the walk, and r2 already equals the sentinel.
            if ((ctx->GetU64(2)) != (ctx->GetU64(3)))
            {
                // r4 holds the sentinel for the end test, r20 the buffer at sp+0x40 and r18 the
                // destination sentinel at +0x388C.
                ctx->SetU64(4, ((ctx->GetU64(3)) + (ctx->GetU64(0))));
                ctx->SetS32(20, (int)(ctx->GetS32(29) + 0x40));
                ctx->SetS32(18, (int)(ctx->GetS32(17) + 0x388C));
                bool __cond;
                do
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000u)));
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000008u)));
                    // This key is the payload's first signed short, not the +0x10 field the first
                    // routine tests.
                    ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x00000000u))));
                    if ((ctx->GetU64(2)) != (ctx->GetU64(5)))
                    {
                        // No match: the node is recorded and the walk advances at the bottom of
                        // the loop.
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000020u), ctx->GetU32(3));
                    }
                    else
                    {
                        // Match: runs the same lookup-and-insert sequence as sub_001B47A0, with
                        // r19 as the insert flag.
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 0x20));
                        ctx->SetU64(5, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
                        ctx->SetU64(6, ((ctx->GetU64(16)) + (ctx->GetU64(0))));
                        ctx->SetU64(31, 0x001B4A30UL);
                        ctx->SetU64(19, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
                        RecompiledFunctions.sub_001E5860(ctx, ram);
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 0x30));
                        ctx->SetU64(31, 0x001B4A3CUL);
                        ctx->SetS32(5, (int)(ctx->GetS32(17) + 0x4));
                        RecompiledFunctions.sub_001E5700(ctx, ram);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000020u)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000030u)));
                        if ((ctx->GetU64(3)) == (ctx->GetU64(2)))
                        {
                            ctx->SetS32(19, (int)((0) + (1)));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x001B4A54UL);
                            ctx->SetS32(4, (int)(ctx->GetS32(29) + 0x20));
                            RecompiledFunctions.sub_001E5780(ctx, ram);
                            ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x00000000u))));
                            ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x00000000u))));
                            // Sets the flag when the payload's short is below the one the resolved
                            // slot points to.
                            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(3)) ? 1 : 0));
                            if ((ctx->GetU64(2)) != ((ulong)((long)0)))
                            {
                                ctx->SetS32(19, (int)((0) + (1)));
                            }
                        }
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 0x50));
                        // When flagged, inserts the 8-byte record from sp+0x60 and stores the
                        // result from sp+0x40 into sp+0x20.
                        if ((ctx->GetU64(19)) != ((ulong)((long)0)))
                        {
                            ctx->SetU64(31, 0x001B4A78UL);
                            ctx->SetS32(5, (int)(ctx->GetS32(29) + 0x20));
                            RecompiledFunctions.sub_001E5710(ctx, ram);
                            ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x00000000u)));
                            ctx->SetU64(4, ((ctx->GetU64(20)) + (ctx->GetU64(0))));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000064u), ctx->GetU32(0));
                            ctx->SetU64(5, ((ctx->GetU64(17)) + (ctx->GetU64(0))));
                            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 0x00000060u), (ushort)(ctx->GetU32(3)));
                            ctx->SetS32(6, (int)(ctx->GetS32(29) + 0x50));
                            ctx->SetU64(31, 0x001B4A98UL);
                            ctx->SetS32(7, (int)(ctx->GetS32(29) + 0x60));
                            RecompiledFunctions.sub_001E58A0(ctx, ram);
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000040u)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000020u), ctx->GetU32(2));
                        }
                        ctx->SetU64(31, 0x001B4AA8UL);
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 0x20));
                        // The word at offset 4 of the resolved entry is cleared to 0 here;
                        // sub_001B47A0 sets that word to 1.
                        RecompiledFunctions.sub_001E5780(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0x00000004u), ctx->GetU32(0));
                        // Takes the new node from the free chain at +0x3894, the chain that
                        // sub_001B47A0 pushes freed nodes onto.
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + 0x3894));
                        ctx->SetS32(5, (int)((0) + (12)));
                        ctx->SetS32(6, (int)((0) + (4)));
                        // r16 switches back to the current node so its payload pointer can be
                        // copied after the allocation.
                        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000u)));
                        ctx->SetU64(31, 0x001B4AC4UL);
                        ctx->SetU64(7, ((ctx->GetU64(0)) + (ctx->GetU64(0))));
                        RecompiledFunctions.sub_001E58D8(ctx, ram);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000008u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0x00000008u), ctx->GetU32(3));
                        // Appends the new node before the +0x388C sentinel, in the same four-store
                        // order as the first routine.
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0x00000000u), ctx->GetU32(18));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000004u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 0x00000004u), ctx->GetU32(3));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000004u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0x00000000u), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 0x00000004u), ctx->GetU32(2));
                        // Unlinks the current node through its successor's previous link and keeps
                        // the successor in sp+0x20.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000020u), ctx->GetU32(2));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000000u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000020u), ctx->GetU32(3));
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000004u)));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000004u)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000000u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0x00000000u), ctx->GetU32(2));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000000u)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x00000004u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 0x00000004u), ctx->GetU32(2));
                        // Frees the unlinked node onto the +0x25BC chain, which sub_001B47A0 takes
                        // nodes from.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x000025BCu)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0x00000000u), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0x000025BCu), ctx->GetU32(4));
                        // r2 ends as the successor node and becomes the return value.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000020u)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000010u), ctx->GetU32(2));
                        // Only the first matching node is moved; later matches stay in the list.
                        break;
                    }

                    // Advances to the next link; the loop ends on reaching the sentinel, which
                    // then stays in r2.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000000u)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000010u), ctx->GetU32(4));
                    __cond = !((ctx->GetU64(2)) == (ctx->GetU64(4)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0x00000000u), ctx->GetU32(2));
                } while (__cond);
            }

            // Restores s0-s4 and the return address, releases the frame and returns through the
            // dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x000000C0u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x000000B0u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x000000A0u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x00000090u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 0x00000080u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0x00000070u)));
            ctx->SetS32(29, (int)(ctx->GetU32(29) + 208));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

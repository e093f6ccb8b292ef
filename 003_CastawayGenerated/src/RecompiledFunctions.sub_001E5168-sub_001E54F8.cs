/*
 * Emulated MIPS routines that work on a CpuContext register file and a byte RAM image through
 * Ps2Memory. They take arguments in r4–r7 (two of them also clear r8), return a value in r2, use
 * r29 as the stack pointer and r31 as the return address. Each routine first lets
 * RuntimeDispatcher.CheckEntry claim its address and skip the body, and ends by passing r31 to
 * RuntimeDispatcher.OnReturn. Several store or copy one word through r4 and return r4. Others
 * search a linked node structure whose root word sits at offset 12 of the object in r5, compare
 * each node's key word at offset 16, follow the links at offsets 0 and 4, and write either the
 * chosen node or the end value (object address plus 4) into *r4. Two walk that structure
 * recursively and pass each node to sub_003C0540, two replace a stored word with the result of
 * sub_0046BDF8, and two forward a stack copy of *r6 to sub_001CFA90 or sub_001CFF58, restoring r31
 * and any of r16–r18 from their frame below r29 before returning.
 */
using System;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // ---- Recompiled function implementations ----

        // fn sub_001E5168
                public static unsafe void sub_001E5168(CpuContext* ctx, byte* ram)
                {
                    // Writes the constant 0x4B77F8, built by the lui/addiu pair as 0x4B0000 +
                    // 0x77F8, into the first word of the object at r4. When bit 0 of r5 is set it
                    // then calls sub_003C0480 with r4 still holding that object's address. The
                    // 16-byte frame exists only to keep r31, which the call overwrites. If
                    // CheckEntry returns true, the routine returns before touching any register.
                    if (RuntimeDispatcher.CheckEntry(0x001E5168, ctx, ram)) return;
                    // lui r2, 0x4B
                    ctx->SetS32(2, unchecked((int)(0x4B << 16)));
                    // addiu r29, r29, -16
                    ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)(-16)))));
                    // addiu r2, r2, 0x77F8
                    ctx->SetS32(2, unchecked((int)ctx->GetS32(2) + unchecked((int)0x77F8)));
                    // sd r31, 0x0(r29)
                    Ps2Memory.Write64(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)0)))), unchecked((ulong)ctx->GetU64(31)));
                    // andi r5, r5, 0x1
                    ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(5) & (ulong)((ushort)0x1))));
                    // bne r5, r0, 0x1E518C
                    bool _cond_bne_1 = unchecked((ulong)(ctx->GetU64(5))) != unchecked((ulong)(ctx->GetU64(0)));
                    // sw r2, 0x0(r4)
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + unchecked((uint)((int)0)))), unchecked((uint)ctx->GetU32(2)));
                    // The store to *r4 runs before this test whatever r5 holds, so r5 = 0 still
                    // leaves the constant written. Only values with bit 0 set reach the call; for
                    // example, r5 = 3 masks to 1, while r5 = 2 masks to 0.
                    if (_cond_bne_1) // bne
                    {
                        // jal 0x3C0480
                        ctx->SetU64(31, unchecked((ulong)(1986956)));
                        // r31 now holds 0x1E518C, the address just past the call, so sub_003C0480
                        // hands that to OnReturn. The caller's own r31 is reloaded from sp+0
                        // afterwards so this routine returns to the right place.
                        sub_003C0480(ctx, ram);
                    }
                    // ld r31, 0x0(r29)
                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)0))))));
                    // addiu r29, r29, 16
                    ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)((short)16)))));
                    // By this point r29 is back at its entry value and r31 holds the caller's
                    // address reloaded from the frame.
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }

        // fn sub_001E5198
        public static unsafe void sub_001E5198(CpuContext* ctx, byte* ram)
        {
            // Stores the low 32 bits of r5 into the word at address r4 and returns r4 in r2. r4 is
            // not tested, so a zero r4 passes address 0 straight to Ps2Memory.Write32.
            if (RuntimeDispatcher.CheckEntry(0x001E5198, ctx, ram)) return;
            // addu r2, r4, r0
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            // sw r5, 0x0(r2)
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(2) + unchecked((uint)((int)0)))), unchecked((uint)ctx->GetU32(5)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // fn sub_001E51A8
        public static unsafe void sub_001E51A8(CpuContext* ctx, byte* ram)
        {
            // Copies the word at address r5 into the word at address r4 and returns r4 in r2. The
            // read completes before the write, so when r4 equals r5 the word is left unchanged.
            if (RuntimeDispatcher.CheckEntry(0x001E51A8, ctx, ram)) return;
            // lw r3, 0x0(r5)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(5) + unchecked((uint)((int)0)))))));
            // addu r2, r4, r0
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            // sw r3, 0x0(r4)
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + unchecked((uint)((int)0)))), unchecked((uint)ctx->GetU32(3)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // fn sub_001E51B8
        public static unsafe void sub_001E51B8(CpuContext* ctx, byte* ram)
        {
            // Exact-match search with signed keys. r5 is the object: the root node address is read
            // from r5+12, and the end value is r5+4. The key is the word at address r6. The walk
            // keeps in r7 the last node whose key was not below the search key, and afterwards
            // writes that node to *r4 only if its key equals the search key; otherwise it writes
            // r5+4. Example: root key 5 links through offset 0 to a node with key 10. Searching 7
            // stops at 10, and 7 < 10 gives the end value. Searching 10 gives the key-10 node.
            if (RuntimeDispatcher.CheckEntry(0x001E51B8, ctx, ram)) return;
            // lw r3, 0xC(r5)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(5) + unchecked((uint)((int)12)))))));
            // beq r3, r0, 0x1E51E4
            bool _cond_beq_3 = unchecked((ulong)(ctx->GetU64(3))) == unchecked((ulong)(ctx->GetU64(0)));
            // addiu r7, r5, 4
            ctx->SetS32(7, unchecked((int)(ctx->GetS32(5) + unchecked((int)((short)4)))));
            // The key and the root's key are loaded only for a non-empty structure. When the root
            // is null, r8 and r2 are never read, because the loop breaks on its first null test.
            if (!_cond_beq_3)
            {
                // lw r8, 0x0(r6)
                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(6) + unchecked((uint)((int)0)))))));
                // lw r2, 0x10(r3)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(3) + unchecked((uint)((int)16)))))));
            }
            // Each pass compares one node and moves to a child. The loop's exit is the null test
            // on r3, so the walk ends when it reaches a null link, after at most one pass per
            // level of the structure.
            while (true)
            {
                // _cond_beq_3 carries the null test from the previous step. Inside the loop it is
                // false whenever execution gets here, so only the very first pass of an empty
                // structure skips the comparison.
                if (!_cond_beq_3)
                {
                    // slt r2, r2, r8
                    ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(2) < ctx->GetS64(8)) ? 1 : 0)));
                    // beql r2, r0, 0x1E51F4
                    bool _cond_beql_5 = unchecked((ulong)(ctx->GetU64(2))) == unchecked((ulong)(ctx->GetU64(0)));
                    // A node key below the search key sends the walk along the offset-0 link and
                    // leaves r7 alone. A node key equal to or above it records that node in r7 and
                    // follows the offset-4 link, so r7 ends up as the first node not below the
                    // key.
                    if (!_cond_beql_5)
                    {
                        // lw r3, 0x0(r3)
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(3) + unchecked((uint)((int)0)))))));
                    }
                    else
                    {
                        // addu r7, r3, r0
                        ctx->SetU64(7, unchecked((ulong)(ctx->GetU64(3) + ctx->GetU64(0))));
                        // lw r3, 0x4(r7)
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(7) + unchecked((uint)((int)4)))))));
                    }
                }
                // The test is recomputed from the newly loaded r3, so a null link at either offset
                // ends the walk.
                _cond_beq_3 = unchecked((ulong)(ctx->GetU64(3))) == unchecked((ulong)(ctx->GetU64(0)));
                if (_cond_beq_3) // beq
                {
                    break;
                }
                // lw r2, 0x10(r3)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(3) + unchecked((uint)((int)16)))))));
            }
            // addiu r5, r5, 4
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + unchecked((int)((short)4)))));
            // bne r7, r5, 0x1E51D4
            bool _cond_bne_6 = unchecked((ulong)(ctx->GetU64(7))) != unchecked((ulong)(ctx->GetU64(5)));
            // r5 has just become r5+4, the same value r7 started with. Equality therefore means no
            // node had a key at or above the search key, and the end value is stored.
            if (_cond_bne_6)
            {
                // lw r2, 0x0(r6)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(6) + unchecked((uint)((int)0)))))));
                // lw r3, 0x10(r7)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(7) + unchecked((uint)((int)16)))))));
                // slt r2, r2, r3
                ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(2) < ctx->GetS64(3)) ? 1 : 0)));
                // bnel r2, r0, 0x1E51F4
                bool _cond_bnel_7 = unchecked((ulong)(ctx->GetU64(2))) != unchecked((ulong)(ctx->GetU64(0)));
                // This second signed test checks whether the search key is below the candidate's
                // key. If so, the candidate is only a larger key, and the end value (r5) is
                // written. Otherwise the keys are equal and the candidate node (r7) is written.
                if (_cond_bnel_7)
                {
                    // sw r5, 0x0(r4)
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + unchecked((uint)((int)0)))), unchecked((uint)ctx->GetU32(5)));
                }
                else
                {
                    // sw r7, 0x0(r4)
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + unchecked((uint)((int)0)))), unchecked((uint)ctx->GetU32(7)));
                }
            }
            else // beq
            {
                // sw r5, 0x0(r4)
                Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + unchecked((uint)((int)0)))), unchecked((uint)ctx->GetU32(5)));
            }
            // addu r2, r4, r0
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            // The result is returned through the slot: r2 gets r4, the address that now holds
            // either a node or the end value.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // fn sub_001E5218
        public static unsafe void sub_001E5218(CpuContext* ctx, byte* ram)
        {
            // Lower-bound search with signed keys over the same layout as sub_001E51B8. It writes
            // to *r4 the first node whose key is not below the word at r6, or r5+4 if every key is
            // smaller, and returns r4. Example: with keys 5 and 10, a search for 7 yields the
            // key-10 node and a search for 12 yields r5+4. Unlike sub_001E51B8, there is no
            // equality check afterwards.
            if (RuntimeDispatcher.CheckEntry(0x001E5218, ctx, ram)) return;
            // lw r3, 0xC(r5)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(5) + unchecked((uint)((int)12)))))));
            // beq r3, r0, 0x1E5248
            bool _cond_beq_8 = unchecked((ulong)(ctx->GetU64(3))) == unchecked((ulong)(ctx->GetU64(0)));
            // addiu r5, r5, 4
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + unchecked((int)((short)4)))));
            // r6 is overwritten with the key value itself, so the caller's pointer in r6 is not
            // preserved. r5 already holds r5+4, the value kept if no node qualifies.
            if (!_cond_beq_8)
            {
                // lw r6, 0x0(r6)
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(6) + unchecked((uint)((int)0)))))));
                // lw r2, 0x10(r3)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(3) + unchecked((uint)((int)16)))))));
            }
            while (true)
            {
                if (!_cond_beq_8)
                {
                    // slt r2, r2, r6
                    ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(2) < ctx->GetS64(6)) ? 1 : 0)));
                    // beql r2, r0, 0x1E5258
                    bool _cond_beql_9 = unchecked((ulong)(ctx->GetU64(2))) == unchecked((ulong)(ctx->GetU64(0)));
                    // A node not below the key becomes the current answer in r5 before the walk
                    // moves along its offset-4 link. A smaller node moves along offset 0 without
                    // changing r5.
                    if (!_cond_beql_9)
                    {
                        // lw r3, 0x0(r3)
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(3) + unchecked((uint)((int)0)))))));
                    }
                    else
                    {
                        // addu r5, r3, r0
                        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(3) + ctx->GetU64(0))));
                        // lw r3, 0x4(r5)
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(5) + unchecked((uint)((int)4)))))));
                    }
                }
                // A null child at either offset ends the walk with r5 holding the best node found
                // so far.
                _cond_beq_8 = unchecked((ulong)(ctx->GetU64(3))) == unchecked((ulong)(ctx->GetU64(0)));
                if (_cond_beq_8) // beq
                {
                    break;
                }
                // lw r2, 0x10(r3)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(3) + unchecked((uint)((int)16)))))));
            }
            // sw r5, 0x0(r4)
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + unchecked((uint)((int)0)))), unchecked((uint)ctx->GetU32(5)));
            // addu r2, r4, r0
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // fn sub_001E5258
        public static unsafe void sub_001E5258(CpuContext* ctx, byte* ram)
        {
            // Returns in r2 the pointer stored at r4 plus 16, which is the offset the search
            // routines read as a node's key. Nothing is written. The stored pointer is not tested,
            // so a stored 0 yields 16.
            if (RuntimeDispatcher.CheckEntry(0x001E5258, ctx, ram)) return;
            // lw r2, 0x0(r4)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + unchecked((uint)((int)0)))))));
            // addiu r2, r2, 16
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + unchecked((int)((short)16)))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // fn sub_001E5268
        public static unsafe void sub_001E5268(CpuContext* ctx, byte* ram)
        {
            // Calls sub_001CFA90 with r4, r5 and r7 unchanged, r6 replaced by the address of a
            // stack word holding a copy of *r6, and r8 set to 0. It then returns the original r4
            // in r2, regardless of what the callee leaves there. r16 carries r4 across the call
            // and is saved in the 48-byte frame first.
            if (RuntimeDispatcher.CheckEntry(0x001E5268, ctx, ram)) return;
            // addiu r29, r29, -48
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)((short)-48)))));
            // addu r8, r0, r0
            ctx->SetU64(8, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            // sq r16, 0x20(r29)
            Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)32)))), unchecked(ctx->GetVec(16)));
            // sd r31, 0x10(r29)
            Ps2Memory.Write64(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)16)))), unchecked((ulong)ctx->GetU64(31)));
            // addu r16, r4, r0
            ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            // lw r2, 0x0(r6)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(6) + unchecked((uint)((int)0)))))));
            // addu r6, r29, r0
            ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
            // jal 0x1CFA90
            ctx->SetU64(31, unchecked((ulong)(1987212)));
            // sw r2, 0x0(r29)
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)0)))), unchecked((uint)ctx->GetU32(2)));
            // The copy of *r6 is stored at sp+0 before the call. The callee therefore reads the
            // value through the new r6, and any writes it makes through r6 land in this frame, not
            // in the caller's word.
            sub_001CFA90(ctx, ram);
            // addu r2, r16, r0
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            // ld r31, 0x10(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)16))))));
            // lq r16, 0x20(r29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)32))))));
            // addiu r29, r29, 48
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)((short)48)))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // fn sub_001E52A0
        public static unsafe void sub_001E52A0(CpuContext* ctx, byte* ram)
        {
            // Recursive walk over the node structure that starts at the node in r5 and passes each
            // node reached to sub_003C0540. r4 is kept in r18 only so it can be passed unchanged
            // to every recursive call. The 64-byte frame saves r16–r18 and r31, which each
            // recursion level depends on. Nesting deepens along offset-0 links, while offset-4
            // links are handled by the loop at the same depth. Example: a node A with offset-0
            // child B and offset-4 child C is processed in this order: B's subtree, then B, then
            // A, then C's subtree.
            if (RuntimeDispatcher.CheckEntry(0x001E52A0, ctx, ram)) return;
            // addiu r29, r29, -64
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)((short)-64)))));
            // sq r16, 0x30(r29)
            Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)48)))), unchecked(ctx->GetVec(16)));
            // sq r18, 0x10(r29)
            Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)16)))), unchecked(ctx->GetVec(18)));
            // addu r16, r5, r0
            ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
            // sq r17, 0x20(r29)
            Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)32)))), unchecked(ctx->GetVec(17)));
            // addu r18, r4, r0
            ctx->SetU64(18, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            // beq r16, r0, 0x1E534C
            bool _cond_beq_10 = unchecked((ulong)(ctx->GetU64(16))) == unchecked((ulong)(ctx->GetU64(0)));
            // sd r31, 0x0(r29)
            Ps2Memory.Write64(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)0)))), unchecked((ulong)ctx->GetU64(31)));
            // A null r5 skips all work and just restores the frame. This is also how each
            // recursive call stops at an empty link.
            if (!_cond_beq_10)
            {
                // lw r5, 0x0(r16)
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + unchecked((uint)((int)0)))))));
                // Each pass handles one node in r16. It first recurses into the node's offset-0
                // link, then hands the node to sub_003C0540, then moves r16 along the node's
                // offset-4 link.
                while (true)
                {
                    // jal 0x1E52A0
                    ctx->SetU64(31, unchecked((ulong)(1987280)));
                    // addu r4, r18, r0
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
                    // r4 is reloaded from r18 because the previous pass set r4 to a node for
                    // sub_003C0540. The recursive call restores r16–r18 from its own frame, so r16
                    // still names this level's node when it returns.
                    sub_001E52A0(ctx, ram);
                    // beq r16, r0, 0x1E5350
                    bool _cond_beq_11 = unchecked((ulong)(ctx->GetU64(16))) == unchecked((ulong)(ctx->GetU64(0)));
                    // lw r17, 0x4(r16)
                    ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + unchecked((uint)((int)4)))))));
                    // r17 reads the offset-4 link before the node is passed to sub_003C0540, so
                    // moving to the next node does not depend on the node's contents after that
                    // call.
                    if (!_cond_beq_11)
                    {
                        // jal 0x3C0540
                        ctx->SetU64(31, unchecked((ulong)(1987296)));
                        // addu r4, r16, r0
                        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                        sub_003C0540(ctx, ram);
                    }
                    // addu r16, r17, r0
                    ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
                    // bnel r16, r0, 0x1E5298
                    bool _cond_bnel_12 = unchecked((ulong)(ctx->GetU64(16))) != unchecked((ulong)(ctx->GetU64(0)));
                    // The loop continues while the offset-4 link is non-null, reading the next
                    // node's offset-0 link for the next recursion. A null link ends this level.
                    if (!_cond_bnel_12)
                    {
                        break;
                    }
                    // lw r5, 0x0(r16)
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + unchecked((uint)((int)0)))))));
                }
            }
            // lq r16, 0x30(r29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)48))))));
            // lq r17, 0x20(r29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)32))))));
            // lq r18, 0x10(r29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)16))))));
            // ld r31, 0x0(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)0))))));
            // addiu r29, r29, 64
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)((short)64)))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // fn sub_001E5308
        public static unsafe void sub_001E5308(CpuContext* ctx, byte* ram)
        {
            // Same walk as sub_001E52A0 with the same frame layout, but it recurses into itself:
            // the offset-0 subtree first, then the node passed to sub_003C0540, then iteration
            // along the offset-4 link. A null r5 returns without any calls.
            if (RuntimeDispatcher.CheckEntry(0x001E5308, ctx, ram)) return;
            // addiu r29, r29, -64
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)((short)-64)))));
            // sq r16, 0x30(r29)
            Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)48)))), unchecked(ctx->GetVec(16)));
            // sq r18, 0x10(r29)
            Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)16)))), unchecked(ctx->GetVec(18)));
            // addu r16, r5, r0
            ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
            // sq r17, 0x20(r29)
            Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)32)))), unchecked(ctx->GetVec(17)));
            // addu r18, r4, r0
            ctx->SetU64(18, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            // beq r16, r0, 0x1E538C
            bool _cond_beq_13 = unchecked((ulong)(ctx->GetU64(16))) == unchecked((ulong)(ctx->GetU64(0)));
            // sd r31, 0x0(r29)
            Ps2Memory.Write64(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)0)))), unchecked((ulong)ctx->GetU64(31)));
            if (!_cond_beq_13)
            {
                // lw r5, 0x0(r16)
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + unchecked((uint)((int)0)))))));
                while (true)
                {
                    // jal 0x1E5308
                    ctx->SetU64(31, unchecked((ulong)(1987384)));
                    // addu r4, r18, r0
                    ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
                    // r4 comes from r18 for every level. r16 survives the call because the
                    // recursive invocation saves and restores it at sp+48 of its own frame.
                    sub_001E5308(ctx, ram);
                    // beq r16, r0, 0x1E5390
                    bool _cond_beq_14 = unchecked((ulong)(ctx->GetU64(16))) == unchecked((ulong)(ctx->GetU64(0)));
                    // lw r17, 0x4(r16)
                    ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + unchecked((uint)((int)4)))))));
                    // The offset-4 link is captured in r17 before sub_003C0540 receives the node,
                    // and r17 is saved on entry by each level that overwrites it.
                    if (!_cond_beq_14)
                    {
                        // jal 0x3C0540
                        ctx->SetU64(31, unchecked((ulong)(1987400)));
                        // addu r4, r16, r0
                        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
                        sub_003C0540(ctx, ram);
                    }
                    // addu r16, r17, r0
                    ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
                    // bnel r16, r0, 0x1E5338
                    bool _cond_bnel_15 = unchecked((ulong)(ctx->GetU64(16))) != unchecked((ulong)(ctx->GetU64(0)));
                    if (!_cond_bnel_15)
                    {
                        break;
                    }
                    // lw r5, 0x0(r16)
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + unchecked((uint)((int)0)))))));
                }
            }
            // lq r16, 0x30(r29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)48))))));
            // lq r17, 0x20(r29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)32))))));
            // lq r18, 0x10(r29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)16))))));
            // ld r31, 0x0(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)0))))));
            // addiu r29, r29, 64
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)((short)64)))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // fn sub_001E5370
        public static unsafe void sub_001E5370(CpuContext* ctx, byte* ram)
        {
            // Replaces the word at r5 with the result of sub_0046BDF8 called on that word, writes
            // the word's earlier value into *r4, and returns r4. Example: if *r5 is 0x100 and the
            // call returns 0x180, then *r5 becomes 0x180 and *r4 receives 0x100.
            if (RuntimeDispatcher.CheckEntry(0x001E5370, ctx, ram)) return;
            // addiu r29, r29, -64
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)((short)-64)))));
            // sq r16, 0x30(r29)
            Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)48)))), unchecked(ctx->GetVec(16)));
            // sq r17, 0x20(r29)
            Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)32)))), unchecked(ctx->GetVec(17)));
            // addu r16, r5, r0
            ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
            // sd r31, 0x10(r29)
            Ps2Memory.Write64(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)16)))), unchecked((ulong)ctx->GetU64(31)));
            // addu r17, r4, r0
            ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            // lw r2, 0x0(r16)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + unchecked((uint)((int)0)))))));
            // addu r4, r2, r0
            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
            // jal 0x46BDF8
            ctx->SetU64(31, unchecked((ulong)(1987480)));
            // sw r2, 0x0(r29)
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)0)))), unchecked((uint)ctx->GetU32(2)));
            // The old value was stored at sp+0 before the call because r2 is overwritten by the
            // callee's result. It is read back into r3 afterwards so that both values are
            // available for the two stores.
            sub_0046BDF8(ctx, ram);
            // lw r3, 0x0(r29)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)0)))))));
            // sw r2, 0x0(r16)
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + unchecked((uint)((int)0)))), unchecked((uint)ctx->GetU32(2)));
            // sw r3, 0x0(r17)
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(17) + unchecked((uint)((int)0)))), unchecked((uint)ctx->GetU32(3)));
            // addu r2, r17, r0
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
            // lq r16, 0x30(r29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)48))))));
            // lq r17, 0x20(r29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)32))))));
            // ld r31, 0x10(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)16))))));
            // addiu r29, r29, 64
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)((short)64)))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // fn sub_001E53C0
        public static unsafe void sub_001E53C0(CpuContext* ctx, byte* ram)
        {
            // Same as sub_001E5198: stores the low word of r5 at address r4 and returns r4, with
            // no check of r4.
            if (RuntimeDispatcher.CheckEntry(0x001E53C0, ctx, ram)) return;
            // addu r2, r4, r0
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            // sw r5, 0x0(r2)
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(2) + unchecked((uint)((int)0)))), unchecked((uint)ctx->GetU32(5)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // fn sub_001E53D0
        public static unsafe void sub_001E53D0(CpuContext* ctx, byte* ram)
        {
            // Same as sub_001E51A8: copies the word at r5 to the word at r4, reading before
            // writing, and returns r4.
            if (RuntimeDispatcher.CheckEntry(0x001E53D0, ctx, ram)) return;
            // lw r3, 0x0(r5)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(5) + unchecked((uint)((int)0)))))));
            // addu r2, r4, r0
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            // sw r3, 0x0(r4)
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + unchecked((uint)((int)0)))), unchecked((uint)ctx->GetU32(3)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // fn sub_001E53E0
        public static unsafe void sub_001E53E0(CpuContext* ctx, byte* ram)
        {
            // Lower-bound search with the same steps and layout as sub_001E5218, but the key
            // comparison uses sltu on GetU64 values instead of slt on GetS64. It writes to *r4 the
            // first node whose key is not below the word at r6, or r5+4 if none qualifies, and
            // returns r4.
            if (RuntimeDispatcher.CheckEntry(0x001E53E0, ctx, ram)) return;
            // lw r3, 0xC(r5)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(5) + unchecked((uint)((int)12)))))));
            // beq r3, r0, 0x1E5418
            bool _cond_beq_16 = unchecked((ulong)(ctx->GetU64(3))) == unchecked((ulong)(ctx->GetU64(0)));
            // addiu r5, r5, 4
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + unchecked((int)((short)4)))));
            if (!_cond_beq_16)
            {
                // lw r6, 0x0(r6)
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(6) + unchecked((uint)((int)0)))))));
                // lw r2, 0x10(r3)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(3) + unchecked((uint)((int)16)))))));
            }
            while (true)
            {
                if (!_cond_beq_16)
                {
                    // sltu r2, r2, r6
                    ctx->SetU64(2, unchecked((ulong)((ctx->GetU64(2) < ctx->GetU64(6)) ? 1 : 0)));
                    // beql r2, r0, 0x1E5428
                    bool _cond_beql_17 = unchecked((ulong)(ctx->GetU64(2))) == unchecked((ulong)(ctx->GetU64(0)));
                    // The branch decision matches sub_001E5218, except that the comparison here is
                    // the unsigned one computed just above.
                    if (!_cond_beql_17)
                    {
                        // lw r3, 0x0(r3)
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(3) + unchecked((uint)((int)0)))))));
                    }
                    else
                    {
                        // addu r5, r3, r0
                        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(3) + ctx->GetU64(0))));
                        // lw r3, 0x4(r5)
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(5) + unchecked((uint)((int)4)))))));
                    }
                }
                // A null link at offset 0 or 4 ends the walk. r5 keeps the last node that was not
                // below the key, or r5+4 if there was none.
                _cond_beq_16 = unchecked((ulong)(ctx->GetU64(3))) == unchecked((ulong)(ctx->GetU64(0)));
                if (_cond_beq_16) // beq
                {
                    break;
                }
                // lw r2, 0x10(r3)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(3) + unchecked((uint)((int)16)))))));
            }
            // sw r5, 0x0(r4)
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + unchecked((uint)((int)0)))), unchecked((uint)ctx->GetU32(5)));
            // addu r2, r4, r0
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // fn sub_001E5420
        public static unsafe void sub_001E5420(CpuContext* ctx, byte* ram)
        {
            // Same as sub_001E5258: returns the stored pointer at r4 plus 16 (the key word's
            // address) without writing memory.
            if (RuntimeDispatcher.CheckEntry(0x001E5420, ctx, ram)) return;
            // lw r2, 0x0(r4)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + unchecked((uint)((int)0)))))));
            // addiu r2, r2, 16
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + unchecked((int)((short)16)))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // fn sub_001E5430
        public static unsafe void sub_001E5430(CpuContext* ctx, byte* ram)
        {
            // Replaces the word at r4 with the result of sub_0046BDF8 called on that word, and
            // returns r4. Unlike sub_001E5370, the earlier value is not kept anywhere. The 32-byte
            // frame saves r16, which holds r4 across the call, and r31.
            if (RuntimeDispatcher.CheckEntry(0x001E5430, ctx, ram)) return;
            // addiu r29, r29, -32
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)((short)-32)))));
            // sq r16, 0x10(r29)
            Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)16)))), unchecked(ctx->GetVec(16)));
            // sd r31, 0x0(r29)
            Ps2Memory.Write64(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)0)))), unchecked((ulong)ctx->GetU64(31)));
            // addu r16, r4, r0
            ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            // jal 0x46BDF8
            ctx->SetU64(31, unchecked((ulong)(1987656)));
            // lw r4, 0x0(r16)
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + unchecked((uint)((int)0)))))));
            // r4 was loaded with *r16 before the call, so the callee receives the stored value,
            // not the slot's address. Its r2 result is written back into the slot afterwards.
            sub_0046BDF8(ctx, ram);
            // sw r2, 0x0(r16)
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(16) + unchecked((uint)((int)0)))), unchecked((uint)ctx->GetU32(2)));
            // addu r2, r16, r0
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            // ld r31, 0x0(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)0))))));
            // lq r16, 0x10(r29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)16))))));
            // addiu r29, r29, 32
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)((short)32)))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // fn sub_001E5460
        public static unsafe void sub_001E5460(CpuContext* ctx, byte* ram)
        {
            // Same steps as sub_001E5268, but the callee is sub_001CFF58. r6 points to a stack
            // copy of *r6, r8 is set to 0, r4, r5 and r7 pass through, and the original r4 is
            // returned in r2.
            if (RuntimeDispatcher.CheckEntry(0x001E5460, ctx, ram)) return;
            // addiu r29, r29, -48
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)((short)-48)))));
            // addu r8, r0, r0
            ctx->SetU64(8, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
            // sq r16, 0x20(r29)
            Ps2Memory.Write128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)32)))), unchecked(ctx->GetVec(16)));
            // sd r31, 0x10(r29)
            Ps2Memory.Write64(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)16)))), unchecked((ulong)ctx->GetU64(31)));
            // addu r16, r4, r0
            ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            // lw r2, 0x0(r6)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(6) + unchecked((uint)((int)0)))))));
            // addu r6, r29, r0
            ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
            // jal 0x1CFF58
            ctx->SetU64(31, unchecked((ulong)(1987716)));
            // sw r2, 0x0(r29)
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)0)))), unchecked((uint)ctx->GetU32(2)));
            // The callee sees only the copy at sp+0, so any writes it makes through r6 stay in
            // this frame.
            sub_001CFF58(ctx, ram);
            // addu r2, r16, r0
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            // ld r31, 0x10(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)16))))));
            // lq r16, 0x20(r29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)((uint)ctx->GetU32(29) + unchecked((uint)((int)32))))));
            // addiu r29, r29, 48
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + unchecked((int)((short)48)))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // fn sub_001E5498
        public static unsafe void sub_001E5498(CpuContext* ctx, byte* ram)
        {
            // Exact-match search with the same steps as sub_001E51B8, but both the descent
            // comparison and the final equality check use unsigned comparisons (sltu on GetU64).
            // It writes to *r4 the node whose key equals the word at r6, or the end value r5+4 if
            // there is none, and returns r4.
            if (RuntimeDispatcher.CheckEntry(0x001E5498, ctx, ram)) return;
            // lw r3, 0xC(r5)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(5) + unchecked((uint)((int)12)))))));
            // beq r3, r0, 0x1E54C4
            bool _cond_beq_18 = unchecked((ulong)(ctx->GetU64(3))) == unchecked((ulong)(ctx->GetU64(0)));
            // addiu r7, r5, 4
            ctx->SetS32(7, unchecked((int)(ctx->GetS32(5) + unchecked((int)((short)4)))));
            if (!_cond_beq_18)
            {
                // lw r8, 0x0(r6)
                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(6) + unchecked((uint)((int)0)))))));
                // lw r2, 0x10(r3)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(3) + unchecked((uint)((int)16)))))));
            }
            while (true)
            {
                if (!_cond_beq_18)
                {
                    // sltu r2, r2, r8
                    ctx->SetU64(2, unchecked((ulong)((ctx->GetU64(2) < ctx->GetU64(8)) ? 1 : 0)));
                    // beql r2, r0, 0x1E54D4
                    bool _cond_beql_19 = unchecked((ulong)(ctx->GetU64(2))) == unchecked((ulong)(ctx->GetU64(0)));
                    // A node key not below the search key becomes the candidate in r7, and the
                    // walk follows its offset-4 link. Smaller keys send the walk along offset 0.
                    if (!_cond_beql_19)
                    {
                        // lw r3, 0x0(r3)
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(3) + unchecked((uint)((int)0)))))));
                    }
                    else
                    {
                        // addu r7, r3, r0
                        ctx->SetU64(7, unchecked((ulong)(ctx->GetU64(3) + ctx->GetU64(0))));
                        // lw r3, 0x4(r7)
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(7) + unchecked((uint)((int)4)))))));
                    }
                }
                _cond_beq_18 = unchecked((ulong)(ctx->GetU64(3))) == unchecked((ulong)(ctx->GetU64(0)));
                if (_cond_beq_18) // beq
                {
                    break;
                }
                // lw r2, 0x10(r3)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(3) + unchecked((uint)((int)16)))))));
            }
            // addiu r5, r5, 4
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + unchecked((int)((short)4)))));
            // bne r7, r5, 0x1E54B4
            bool _cond_bne_20 = unchecked((ulong)(ctx->GetU64(7))) != unchecked((ulong)(ctx->GetU64(5)));
            // r7 still equal to r5+4 means no candidate was found, so the end value is written.
            if (_cond_bne_20)
            {
                // lw r2, 0x0(r6)
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(6) + unchecked((uint)((int)0)))))));
                // lw r3, 0x10(r7)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(7) + unchecked((uint)((int)16)))))));
                // sltu r2, r2, r3
                ctx->SetU64(2, unchecked((ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1 : 0)));
                // bnel r2, r0, 0x1E54D4
                bool _cond_bnel_21 = unchecked((ulong)(ctx->GetU64(2))) != unchecked((ulong)(ctx->GetU64(0)));
                // If the search key is below the candidate's key, there is no exact match and the
                // end value in r5 is stored. Otherwise the candidate node in r7 is stored.
                if (_cond_bnel_21)
                {
                    // sw r5, 0x0(r4)
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + unchecked((uint)((int)0)))), unchecked((uint)ctx->GetU32(5)));
                }
                else
                {
                    // sw r7, 0x0(r4)
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + unchecked((uint)((int)0)))), unchecked((uint)ctx->GetU32(7)));
                }
            }
            else // beq
            {
                // sw r5, 0x0(r4)
                Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + unchecked((uint)((int)0)))), unchecked((uint)ctx->GetU32(5)));
            }
            // addu r2, r4, r0
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // fn sub_001E54F8
        public static unsafe void sub_001E54F8(CpuContext* ctx, byte* ram)
        {
            // Same as sub_001E51A8: copies the word at r5 into the word at r4 and returns r4 in
            // r2.
            if (RuntimeDispatcher.CheckEntry(0x001E54F8, ctx, ram)) return;
            // lw r3, 0x0(r5)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(5) + unchecked((uint)((int)0)))))));
            // addu r2, r4, r0
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
            // sw r3, 0x0(r4)
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((uint)ctx->GetU32(4) + unchecked((uint)((int)0)))), unchecked((uint)ctx->GetU32(3)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}

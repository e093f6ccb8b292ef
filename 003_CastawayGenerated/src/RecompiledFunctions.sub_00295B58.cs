/*
 * Works on an object whose address arrives in register 4 and stays in register 17 for the whole
 * call; if the word at offset 208 is zero, nothing happens beyond the entry check and frame setup.
 * It first queries two helpers and, from their results and the words at offsets 212, 216 and 220,
 * calls sub_002B8FE0 or sub_002B8FF0. It may also run a setup sequence on a scratch record at
 * sp+16 that sets the word at 216 to 1. It then drains a circular doubly linked list anchored at
 * offset 1684: while sub_002B9000 returns nonzero and the list is not empty, it unlinks the first
 * node, passes it to sub_003C0540 and dispatches on the node's payload. Callee-saved registers 16
 * to 20 and the return address are kept in a 176-byte frame and restored before returning.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes the register file and guest memory; the object address is read from register 4,
        /// and every effect lands in guest memory and registers.
        /// </summary>
        public static unsafe void sub_00295B58(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, the body is skipped before the stack pointer moves, so
            // there is no frame to undo.
            if (RuntimeDispatcher.CheckEntry(0x00295B58u, ctx, ram)) return;
            // Reserves 176 bytes: offsets 96 to 160 hold saved 128-bit registers 16 to 20, offset
            // 80 holds the return address, and offsets 0, 16, 48 and 64 are scratch slots used
            // below.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -176));
            Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
            Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
            // Keeps the object pointer in register 17, which survives every call below; adding
            // register 0 is how plain register copies are written throughout.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
            Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
            Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
            Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 208u));
            // A zero word at offset 208 sends control straight to the epilogue.
            bool bc1 = ctx->GetU64(2) == ctx->GetU64(0);
            // Reloads register 16 from its save slot; on the early-exit path this is its only
            // restore, because the epilogue does not reload register 16.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 160u));
            if (!bc1) {
                // Register 31 is set to the return address before each call, as the register
                // convention requires; its entry value was saved at sp+80.
                ctx->SetU64(31, 0x00295b8cu);
                // Called with register 4 still holding the object; its result in register 2
                // becomes the argument to sub_00178030.
                sub_00177FC8(ctx, ram);
                ctx->SetU64(31, 0x00295b94u);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00178030(ctx, ram);
                // A nonzero result leads to the offset-212 check, and zero leads to sub_002B8FF0;
                // either way register 2 ends up holding the word at offset 220.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 212u));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 220u));
                        goto L_00295c48;
                    }
                    ctx->SetU64(31, 0x00295bb0u);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // Reached only when the word at 212 is zero.
                    sub_002B8FE0(ctx, ram);
                    // This branch is unconditional, so the sub_002B8FF0 call below is skipped on
                    // this path.
                    bool bc3 = true;
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 220u));
                    if (bc3) goto L_00295c48;
                }
                ctx->SetU64(31, 0x00295bc0u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002B8FF0(ctx, ram);
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 220u));
                L_00295c48:
                bool bc5 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 2 is overwritten with a fixed base right after the compare. The test
                // therefore uses the offset-220 word, while the call below reads its argument at
                // base+19460.
                ctx->SetS32(2, (int)5308416);
                if (!bc5)
                {
                    ctx->SetU64(31, 0x00295bd4u);
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 19460u));
                    sub_002A0318(ctx, ram);
                    ctx->SetS32(3, 1);
                    // A result of 1 skips the extra sub_002B8FF0 call; any other result, including
                    // 0, makes it.
                    if (ctx->GetU64(2) == ctx->GetU64(3))
                    {
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 216u));
                        goto L_00295c6c;
                    }
                    ctx->SetU64(31, 0x00295be8u);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_002B8FF0(ctx, ram);
                }
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 216u));
                L_00295c6c:
                bool bc6 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Preloads register 2 with the list anchor address obj+1684, which label
                // L_00295e5c expects. The setup blocks below run only when the word at offset 216
                // is zero.
                ctx->SetS32(2, (int)(ctx->GetS32(17) + 1684));
                if (!bc6)
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 220u));
                    bool bc7 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 212u));
                    // Chooses by the pair (220, 212). With 220 nonzero and 212 zero, the first
                    // setup runs. With 220 zero and 212 nonzero, the second runs. When both are
                    // nonzero or both are zero, nothing runs here.
                    if (!bc7)
                    {
                        bool bc8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, (int)(ctx->GetS32(17) + 1684));
                        if (bc8) goto L_00295e5c;
                        ctx->SetU64(31, 0x00295c10u);
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                        // Prepares the scratch record at sp+16, which every following call in this
                        // block receives in register 4; sub_0027CA60 called with 2 ends the
                        // sequence.
                        sub_0027CA40(ctx, ram);
                        ctx->SetS32(16, (int)5046272);
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                        // Overwrites callee-saved register 16 with a fixed address that is passed
                        // as register 5 to two calls; this is why register 16 is reloaded before
                        // the list loop.
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + -27080));
                        ctx->SetS32(6, 1);
                        ctx->SetU64(31, 0x00295c28u);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0027CD58(ctx, ram);
                        ctx->SetS32(8, (int)5046272);
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                        ctx->SetS32(8, (int)(ctx->GetS32(8) + -28368));
                        ctx->SetS32(6, 275);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00295c44u);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        // Besides the record and the address in register 5, this call gets 275 in
                        // register 6, zero in register 7 and a second fixed address in register 8.
                        // The second setup passes 200 and a different address instead.
                        sub_00275C98(ctx, ram);
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                        ctx->SetU64(31, 0x00295c50u);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0027D268(ctx, ram);
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                        ctx->SetU64(31, 0x00295c5cu);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0027D3D8(ctx, ram);
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                        ctx->SetU64(31, 0x00295c68u);
                        ctx->SetS32(5, 255);
                        sub_00276218(ctx, ram);
                        ctx->SetU64(31, 0x00295c70u);
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                        sub_0027D190(ctx, ram);
                        ctx->SetS32(2, 1);
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                        // Sets the words at 216 and 212 to 1, so a later call that finds them
                        // still set skips this block through the 216 test.
                        Write32(ctx, ram, ctx->GetU32(17) + 216u, ctx->GetU32(2));
                        ctx->SetS32(5, 2);
                        ctx->SetU64(31, 0x00295c88u);
                        Write32(ctx, ram, ctx->GetU32(17) + 212u, ctx->GetU32(2));
                        sub_0027CA60(ctx, ram);
                        bool bc9 = true;
                        ctx->SetS32(2, (int)(ctx->GetS32(17) + 1684));
                        if (bc9) goto L_00295e5c;
                    }
                    bool bc10 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)(ctx->GetS32(17) + 1684));
                    // Runs when 220 is zero and 212 is nonzero. It differs from the first setup by
                    // skipping sub_0027CD58, passing 128 to sub_0027D3D8 and 0 to sub_00276218,
                    // and setting only the word at 216.
                    if (!bc10)
                    {
                        ctx->SetU64(31, 0x00295ca0u);
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                        sub_0027CA40(ctx, ram);
                        ctx->SetS32(5, (int)5046272);
                        ctx->SetS32(8, (int)5046272);
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                        ctx->SetS32(8, (int)(ctx->GetS32(8) + -28344));
                        ctx->SetS32(6, 200);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00295cc0u);
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + -27080));
                        sub_00275C98(ctx, ram);
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                        ctx->SetU64(31, 0x00295cccu);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0027D268(ctx, ram);
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                        ctx->SetU64(31, 0x00295cd8u);
                        ctx->SetS32(5, 128);
                        sub_0027D3D8(ctx, ram);
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                        ctx->SetU64(31, 0x00295ce4u);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00276218(ctx, ram);
                        ctx->SetU64(31, 0x00295cecu);
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                        sub_0027D190(ctx, ram);
                        ctx->SetS32(2, 1);
                        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                        Write32(ctx, ram, ctx->GetU32(17) + 216u, ctx->GetU32(2));
                        ctx->SetU64(31, 0x00295d00u);
                        ctx->SetS32(5, 2);
                        sub_0027CA60(ctx, ram);
                        ctx->SetS32(2, (int)(ctx->GetS32(17) + 1684));
                    }
                }
                L_00295e5c:
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 1684u));
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                bool bc12 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                if (!bc12)
                {
                    bool bc13;
                    do {
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(3)));
                        bc13 = !(ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
                    } while (bc13);
                }
                bool bc14 = ctx->GetU64(4) == ctx->GetU64(0);
                // Restores register 16, which a setup block may have overwritten.
                ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 160u));
                if (!bc14)
                {
                    ctx->SetS32(2, (int)5308416);
                    // Register 20 holds a fixed address whose word at offset 372 is compared with
                    // each payload's first word below.
                    ctx->SetS32(20, (int)(ctx->GetS32(2) + 19760));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 1684u));
                    while (true)
                    {
                        // Each pass starts again from the anchor's first node; the node pointer is
                        // parked at sp+16 because the call may change register 2.
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00295d54u);
                        Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
                        // A zero result from sub_002B9000 leaves the node in place and ends the
                        // loop after the recount.
                        sub_002B9000(ctx, ram);
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                        bool bc15 = ctx->GetU64(18) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 16u));
                        if (!bc15)
                        {
                            // Register 16 takes the payload pointer at node offset 8 before the
                            // node is unlinked.
                            ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(2) + 8u));
                            Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(2));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2)));
                            Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(3));
                            // Finds the node to remove through offset 4 of the following node,
                            // which is the current node when the back links agree. The
                            // predecessor's offset 0 and the successor's offset 4 are then
                            // rewritten to skip it.
                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3) + 4u));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 4u));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4)));
                            Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4)));
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 4u));
                            Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
                            bool bc16 = ctx->GetU64(4) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 64u));
                            // sub_003C0540 receives the removed node in register 4 and is skipped
                            // when that pointer is zero.
                            if (!bc16)
                            {
                                ctx->SetU64(31, 0x00295d9cu);
                                sub_003C0540(ctx, ram);
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(29) + 64u));
                            }
                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(20) + 372u));
                            Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(2));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16)));
                            // sub_00296030 is called only when the payload's first word equals
                            // that word. Its arguments are the object, the sub_002B9000 result,
                            // payload words 4, 8, 0, 16 and 20, and the address payload+12, with
                            // payload word 24 passed in the stack slot at sp+0.
                            bool bc17 = !(ctx->GetU64(4) == ctx->GetU64(3));
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            if (!bc17)
                            {
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetS32(9, (int)(ctx->GetS32(16) + 12));
                                Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(2));
                                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(16) + 8u));
                                ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(16) + 0u));
                                ctx->SetS32(10, (int)Read32(ctx, ram, ctx->GetU32(16) + 16u));
                                ctx->SetU64(31, 0x00295ddcu);
                                ctx->SetS32(11, (int)Read32(ctx, ram, ctx->GetU32(16) + 20u));
                                sub_00296030(ctx, ram);
                            }
                            bool bc18 = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetS32(5, 3);
                            // For a nonzero payload, makes an indirect call through the table at
                            // payload offset 28. Entry offset 8 holds a signed 16-bit adjustment
                            // added to the payload pointer for register 4, entry offset 12 holds
                            // the target, and register 5 carries 3.
                            if (!bc18)
                            {
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 28u));
                                ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 8u));
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 12u));
                                uint bc19 = (uint)ctx->GetU32(3);
                                ctx->SetU64(31, 0x00295df8u);
                                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(bc19, ctx, ram);
                            }
                        }
                        // Recounts the list from the anchor. An empty list exits at once;
                        // otherwise a zero sub_002B9000 result breaks out, so the loop stops at
                        // the latest when the list is empty.
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 1684u));
                        bool bc20 = ctx->GetU64(2) == ctx->GetU64(19);
                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!bc20)
                        {
                            ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0));
                            bool bc21;
                            do {
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2)));
                                bc21 = !(ctx->GetU64(2) == ctx->GetU64(3));
                                ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
                            } while (bc21);
                        }
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            // Register 16 is reloaded here and after the break because the loop
                            // overwrites it with payload pointers.
                            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 160u));
                            goto L_00295f68;
                        }
                        if (ctx->GetU64(18) == ctx->GetU64(0)) break;
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 1684u));
                    }
                    ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 160u));
                }
            }
            L_00295f68:
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 176));
            // Hands the return to the dispatcher with the restored register 31 after the frame has
            // been released.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

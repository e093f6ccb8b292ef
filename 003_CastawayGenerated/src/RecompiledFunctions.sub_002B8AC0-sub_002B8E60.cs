/*
 * Runs MIPS-style routines against a CpuContext register file and a ram byte array, addressing
 * registers by number: r29 is the stack pointer, r31 the return address, r4–r9 the arguments and
 * r2 the result. Each method first gives RuntimeDispatcher.CheckEntry the chance to end it early,
 * and always leaves through RuntimeDispatcher.OnReturn with r31. Registers from r16 to r22 that
 * must survive calls are saved in the method's own stack frame and reloaded before return. The
 * methods share nothing but registers and memory reached through Ps2Memory. One releases an
 * object's fields, one walks linked nodes by key and links in a new node, and one clears slots
 * chosen by an index.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes an object pointer in r4. It sets the word at +140 to 4, then passes nonzero words
        /// at +144 and +148 to their callees and zeroes them. Only when the word at +136 is nonzero
        /// does it run the longer teardown below, clear +136 and return 1 in r2; when +136 is
        /// already zero it returns that zero. A 32-byte frame holds r31 at sp+0 and r16 at sp+16.
        /// </summary>
        public static unsafe void sub_002B8AC0(CpuContext* ctx, byte* ram)
        {
            // Returning here, before the stack adjustment, leaves r29 as the caller had it, so no
            // frame needs unwinding.
            if (RuntimeDispatcher.CheckEntry(0x002B8AC0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);  // addiu $r29, $r29, -0x20
            ctx->SetS32(2, 4);  // addiu $r2, $r0, 0x4
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // r16 keeps the object pointer for the whole method, because r4 is reused as an
            // argument for every call.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // ori $r16, $r4, 0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(2));
            // A nonzero word at +144 goes in r4 to sub_00279AB8 and is then zeroed, so a second
            // run finds zero and skips the call.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
            if (ctx->GetU64(4) == ctx->GetU64(0))  // beq $r4, $r0, $+4
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
            }
            else
            {
                // Each call first puts the address after its call site in r31 for the callee's
                // OnReturn. This method's own r31 was saved at sp+0 and is reloaded at the end.
                ctx->SetU64(31, 0x002B8AEC);  // jal 0x00279AB8
                sub_00279AB8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
            }
            if (ctx->GetU64(2) == ctx->GetU64(0))  // beq $r2, $r0, $+4
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u));
            }
            else
            {
                ctx->SetU64(31, 0x002B8B04);  // jal 0x002A0268
                // sub_002A0268 receives zero in r4, not the field's value; the word at +148 is
                // only tested and then zeroed.
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));  // ori $r4, $r0, 0x0
                sub_002A0268(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u));
            }
            // A zero at +136 skips the teardown, and r2 then holds that zero as the result.
            if (ctx->GetU64(2) == ctx->GetU64(0))  // beq $r2, $r0, $++
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            }
            else
            {
                // The word at +0 decides whether the per-field calls run. Either way control
                // reaches the sub_00277398 call and the zeroing of +136.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));  // lw $r2, 0x0($r16)
                {
                    bool b = ctx->GetU64(2) == ctx->GetU64(0);
                    // r2 gets the high part of an address before the branch, so the read feeding
                    // sub_00277398 has its base even when the field calls are skipped.
                    ctx->SetS32(2, 5308416);  // lui $r2, 0x00510000
                    if (!b)
                    {
                        // Three calls follow one pattern: the word at +4, +8 or +12 goes in r4,
                        // and the address r16+40, +56 or +72 goes in r5, 16 bytes apart.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));

                        ctx->SetU64(31, 0x002B8B2C);  // jal 0x0027B450
                        ctx->SetS32(5, ctx->GetS32(16) + 40);  // addiu $r5, $r16, 0x28
                        sub_0027B450(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));

                        ctx->SetU64(31, 0x002B8B38);  // jal 0x0027B820
                        ctx->SetS32(5, ctx->GetS32(16) + 56);  // addiu $r5, $r16, 0x38
                        sub_0027B820(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));

                        ctx->SetU64(31, 0x002B8B44);  // jal 0x0027BB08
                        ctx->SetS32(5, ctx->GetS32(16) + 72);  // addiu $r5, $r16, 0x48
                        sub_0027BB08(ctx, ram);
                        // r4 becomes 1 when either the word at +96 (r3+8) or the word at +88 is
                        // nonzero. Only then does sub_002807D8 run, with the word at +16 in r4 and
                        // r16+88 in r5. For example, +96 = 0 and +88 = 7 gives r4 = 1, so the call
                        // is made.
                        ctx->SetS32(3, ctx->GetS32(16) + 88);  // addiu $r3, $r16, 0x58
                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));  // ori $r4, $r0, 0x0
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));

                        bool c = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));  // ori $r5, $r3, 0x0
                        if (!c)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
                        }
                        if (ctx->GetU64(2) != ctx->GetU64(0))  // beq $r2, $r0, $+16
                        {
                            ctx->SetS32(4, 1);  // addiu $r4, $r0, 0x1
                        }
                        bool d = ctx->GetU64(4) == ctx->GetU64(0);
                        // r3 is set to r16+104 before the branch and again after the call, because
                        // a call can change r3 and the next test reads r3+8.
                        ctx->SetS32(3, ctx->GetS32(16) + 104);  // addiu $r3, $r16, 0x68
                        if (!d)
                        {
                            ctx->SetU64(31, 0x002B8B78);  // jal 0x002807D8
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));

                            sub_002807D8(ctx, ram);
                            ctx->SetS32(3, ctx->GetS32(16) + 104);  // addiu $r3, $r16, 0x68
                        }
                        // Same test for the block at +104: r4 becomes 1 if +112 or +104 is
                        // nonzero, and then sub_0027C518 gets the word at +20 in r4 and r16+104 in
                        // r5.
                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));  // ori $r4, $r0, 0x0
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));

                        bool e = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));  // ori $r5, $r3, 0x0
                        if (!e)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104u));
                        }
                        if (ctx->GetU64(2) != ctx->GetU64(0))  // beq $r2, $r0, $+16
                        {
                            ctx->SetS32(4, 1);  // addiu $r4, $r0, 0x1
                        }
                        if (ctx->GetU64(4) == ctx->GetU64(0))  // beq $r4, $r0, $+28
                        {
                            // Both branches load the word at +24 into r4, so the next test sees
                            // that field whether or not the call ran.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x002B8BAC);  // jal 0x0027C518
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                            sub_0027C518(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                        }
                        if (ctx->GetU64(4) == ctx->GetU64(0))  // beq $r4, $r0, $+28
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                        }
                        else
                        {
                            // Fields +24, +28, +32 and +36 each go in r4 to their own callee when
                            // nonzero, with the word at +124 in r5. That word is reread for each
                            // call because calls can change r5.
                            ctx->SetU64(31, 0x002B8BC0);  // jal 0x00280B68
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                            sub_00280B68(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                        }
                        if (ctx->GetU64(4) == ctx->GetU64(0))  // beq $r4, $r0, $+28
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x002B8BD4);  // jal 0x0027A488
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                            sub_0027A488(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                        }
                        if (ctx->GetU64(4) == ctx->GetU64(0))  // beq $r4, $r0, $++
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x002B8BE8);  // jal 0x0027A7C8
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                            sub_0027A7C8(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                        }
                        {
                            bool f = ctx->GetU64(4) == ctx->GetU64(0);
                            // r2 is set to 0x00510000 again after sub_0027B058, because the call
                            // may replace r2 and the following read uses r2 as its base.
                            ctx->SetS32(2, 5308416);  // lui $r2, 0x00510000
                            if (!f)
                            {
                                ctx->SetU64(31, 0x002B8BFC);  // jal 0x0027B058
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                                sub_0027B058(ctx, ram);
                                ctx->SetS32(2, 5308416);  // lui $r2, 0x00510000
                            }
                        }
                    }
                    // sub_00277398 receives 66 in r5, and in r4 the word read from 0x00510000 +
                    // 20256 = 0x00514F20.
                    ctx->SetS32(5, 66);  // addiu $r5, $r0, 0x42
                    ctx->SetU64(31, 0x002B8C0C);  // jal 0x00277398
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20256u));

                    sub_00277398(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136u, ctx->GetU32(0));
                    ctx->SetS32(2, 5308416);  // lui $r2, 0x00510000
                    // The word at 0x00510000 + 19460 = 0x00514C04 is used as a pointer; when it is
                    // nonzero, 1 is stored at its offset +200. r2 is set to 1 either way, and that
                    // is the return value.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19460u));

                    {
                        bool g = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(2, 1);  // addiu $r2, $r0, 0x1
                        if (!g)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 200u, (uint)ctx->GetS32(2));
                        }
                    }
                }
                // r16 is reloaded from sp+16 on both paths before r31 and r29 are restored, so the
                // caller gets r16 as it was on entry.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);  // addiu $r29, $r29, 0x20
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $r31
        }

        /// <summary>
        /// Takes an output pointer in r4, a header in r5 and a key pointer in r6. It walks linked
        /// nodes by the key's first word and gets a new block from sub_003C0748. It copies the
        /// key's 8 bytes into that block at +16 and passes the block with the last node visited to
        /// sub_0046B658. Finally it increments the word at header+20, stores the block in [r4] and
        /// returns r4 in r2.
        /// </summary>
        public static unsafe void sub_002B8C78(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002B8C78, ctx, ram)) return;
            // The 128-byte frame holds r31 at sp+0 and r16–r22 as full 128-bit values from sp+16
            // to sp+112, since each is needed again after the calls.
            ctx->SetS32(29, ctx->GetS32(29) + -128);  // addiu $r29, $r29, -0x80
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));  // ori $r18, $r5, 0x0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));  // ori $r19, $r6, 0x0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
            ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));  // ori $r22, $r4, 0x0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // The word at header+12 is the first node. When it is zero, r17 stays at header+4, and
            // the later test treats the chain as empty.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetS32(17, ctx->GetS32(18) + 4);  // addiu $r17, $r18, 0x4
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // The key's first word is loaded once into r3. Each node's word at +16 is compared
                // against it as a signed value.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));  // ori $r17, $r2, 0x0
                while (true)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                    // A node key less than the search key moves to the link at +4; otherwise the
                    // walk follows the link at +0. The loop stops at a zero link, leaving r17 on
                    // the last node visited. For example, with key 5, a node key 3 follows +4 and
                    // a node key 9 follows +0.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))  // beq $r2, $r0, $+12
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    }
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;  // beq $r2, $r0, $-44
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                }
            }
            // r21 is the side flag passed in r7. It stays 0 when r17 is still header+4, and
            // becomes 1 only when the last node's key is not less than the search key, which
            // matches the +0 link the walk took.
            ctx->SetS32(20, ctx->GetS32(18) + 4);  // addiu $r20, $r18, 0x4
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));  // ori $r21, $r0, 0x0
            if (ctx->GetU64(17) != ctx->GetU64(20))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))  // beq $r2, $r0, $+8
                {
                    ctx->SetS32(21, 1);
                }
            }
            // The call's fixed arguments are r4 = 24, r6 = r7 = 0, r9 = 209, r5 = 0x004D0000 −
            // 0x7100 = 0x004C8F00 and r8 = 0x004C8F08. Its result arrives in r2 and is kept in
            // r16.
            ctx->SetS32(5, 5046272);  // lui $r5, 0x004D0000
            ctx->SetS32(8, 5046272);  // lui $r8, 0x004D0000
            ctx->SetS32(8, ctx->GetS32(8) + -28920);  // addiu $r8, $r8, -0x70F8
            ctx->SetS32(9, 209);  // addiu $r9, $r0, 0xD1
            ctx->SetS32(5, ctx->GetS32(5) + -28928);  // addiu $r5, $r5, -0x7100
            ctx->SetS32(4, 24);  // addiu $r4, $r0, 0x18
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // ori $r6, $r0, 0x0
            ctx->SetU64(31, 0x002B8D20);  // jal 0x003C0748
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));  // ori $r7, $r0, 0x0
            sub_003C0748(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // ori $r16, $r2, 0x0
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));  // ori $r5, $r17, 0x0
            // The LoadDoubleLeft/Right pair reads 8 bytes from the key pointer at any alignment,
            // and the StoreDoubleLeft/Right pair writes them to r16+16 through r16+23.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(19));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 16u);

            // sub_0046B658 gets the new block in r4, the last node visited in r5, header+4 in r6
            // and the side flag in r7.
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));  // ori $r6, $r20, 0x0
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));  // ori $r7, $r21, 0x0
            ctx->SetU64(31, 0x002B8D48);  // jal 0x0046B658
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // ori $r4, $r16, 0x0
            sub_0046B658(ctx, ram);
            // Reloads are interleaved with the last writes, so order matters. The word at
            // header+20 is incremented and stored before r18 is reloaded, and the block is written
            // to [r22] before r16 and r22 are reloaded.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
            ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));  // ori $r2, $r22, 0x0
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetS32(3, ctx->GetS32(3) + 1);  // addiu $r3, $r3, 0x1
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20u, (uint)ctx->GetS32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(16));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 128);  // addiu $r29, $r29, 0x80
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $r31
        }

        /// <summary>
        /// Stores 255 into the words at r4 and r4+4, and r2 also ends as 255. No frame is built
        /// because no call is made.
        /// </summary>
        public static unsafe void sub_002B8D88(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002B8D88, ctx, ram)) return;
            ctx->SetS32(2, 255);  // addiu $r2, $r0, 0xFF
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $r31
        }

        /// <summary>
        /// Nothing happens past the entry check: no register or memory changes before control
        /// returns through r31.
        /// </summary>
        public static unsafe void sub_002B8DA0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002B8DA0, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $r31
        }

        /// <summary>
        /// Same empty body: it returns through r31 with nothing changed.
        /// </summary>
        public static unsafe void sub_002B8DA8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002B8DA8, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $r31
        }

        /// <summary>
        /// Same empty body: it returns through r31 with nothing changed.
        /// </summary>
        public static unsafe void sub_002B8DB0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002B8DB0, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $r31
        }

        /// <summary>
        /// Takes an object in r4 and flags in r5. It writes an address into the object's word at
        /// +28 and passes a nonzero word at +20 to sub_004525B8. It then calls sub_00261698 with
        /// r16+12 and 2, and passes the object itself to sub_003C0480 only if bit 0 of the flags is
        /// set.
        /// </summary>
        public static unsafe void sub_002B8DD0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002B8DD0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);  // addiu $r29, $r29, -0x30
            // The stored address is 0x004D0000 − 0x1A08 = 0x004CE5F8, written before any call
            // runs.
            ctx->SetS32(2, 5046272);  // lui $r2, 0x004D0000
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(2) + -6664);  // addiu $r2, $r2, -0x1A08
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // ori $r16, $r4, 0x0
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));

            // The flags move to r17, saved at sp+16, because r5 is used for call arguments and the
            // bit test comes after two calls.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));  // ori $r17, $r5, 0x0
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x002B8E04);  // jal 0x004525B8
                sub_004525B8(ctx, ram);
            }

            ctx->SetS32(4, ctx->GetS32(16) + 12);  // addiu $r4, $r16, 0xC
            ctx->SetU64(31, 0x002B8E10);  // jal 0x00261698
            ctx->SetS32(5, 2);  // addiu $r5, $r0, 0x2
            sub_00261698(ctx, ram);
            // For example, flags 3 have bit 0 set, so sub_003C0480 is called; flags 2 do not.
            ctx->SetU64(2, ctx->GetU64(17) & 1ul);  // andi $r2, $r17, 0x1

            // Either branch reloads r16 from sp+32, and r17 and r31 are reloaded after that,
            // before the frame is popped.
            if (ctx->GetU64(2) == ctx->GetU64(0))  // beq $r2, $r0, $+32
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            }
            else
            {
                ctx->SetU64(31, 0x002B8E24);  // jal 0x003C0480
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // ori $r4, $r16, 0x0
                sub_003C0480(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);  // addiu $r29, $r29, 0x30
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $r31
        }

        /// <summary>
        /// Takes an object in r4 (kept in r17) and a second pointer in r5 (kept in r16), and tests
        /// the second pointer with sub_0047CBB0 against a fixed address and 14. A zero result has
        /// sub_003D6C98 fill a word at sp+32 from r5+14; for a value below 18 it clears fields in
        /// the 80-byte slot of that index. A nonzero result tests r5 with sub_0047C808 against two
        /// more fixed addresses and clears +216, and possibly +212, according to the results.
        /// </summary>
        public static unsafe void sub_002B8E60(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002B8E60, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -96);  // addiu $r29, $r29, -0x60
            ctx->SetS32(6, 14);  // addiu $r6, $r0, 0xE
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));  // ori $r17, $r4, 0x0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));  // ori $r16, $r5, 0x0
            // r4 = 0x004D0000 − 0x69E0 = 0x004C9620, r5 still holds the second argument, and r6 =
            // 14.
            ctx->SetS32(4, 5046272);  // lui $r4, 0x004D0000
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));

            ctx->SetU64(31, 0x002B8E88);  // jal 0x0047CBB0
            ctx->SetS32(4, ctx->GetS32(4) + -27104);  // addiu $r4, $r4, -0x69E0
            sub_0047CBB0(ctx, ram);

            bool c = !(ctx->GetU64(2) == ctx->GetU64(0));
            // r4 is set to 0x004D0000 before the branch, and the nonzero path adds its own offset
            // to it.
            ctx->SetS32(4, 5046272);  // lui $r4, 0x004D0000
            if (!c)
            {
                ctx->SetS32(5, 5046272);  // lui $r5, 0x004D0000
                ctx->SetS32(4, ctx->GetS32(16) + 14);  // addiu $r4, $r16, 0xE
                ctx->SetS32(5, ctx->GetS32(5) + -27088);  // addiu $r5, $r5, -0x69D0
                // The word at sp+32 is zeroed and its address passed in r6, so index 0 is used if
                // sub_003D6C98 leaves it untouched.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));

                ctx->SetU64(31, 0x002B8EA8);  // jal 0x003D6C98
                ctx->SetS32(6, ctx->GetS32(29) + 32);  // addiu $r6, $r29, 0x20
                sub_003D6C98(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                // The unsigned compare admits only 0 through 17. A negative word, sign-extended to
                // 64 bits, becomes a huge unsigned value and is skipped like 18 or more.
                ctx->SetU64(2, (ulong)(ctx->GetU64(4) < 18ul ? 1 : 0));
                bool d = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 80);  // addiu $r2, $r0, 0x50
                if (!d)
                {
                    ctx->SetS32(3, ctx->GetS32(17) + 240);  // addiu $r3, $r17, 0xF0
                    {
                        // The product fills LO and HI as the multiply does. Only the low 32 bits
                        // serve as the byte offset, at most 17 × 80 = 1360.
                        long b = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                        ctx->LO = (ulong)(int)b;
                        ctx->HI = (ulong)(int)(b >> 32);
                        ctx->SetS32(4, (int)b);
                    }
                    // With base r17 + index×80, the word at +268 is always cleared; if the word at
                    // +240 is nonzero, the words at +236, +240 and +244 are cleared too. For
                    // example, index 2 gives offset 160: it clears r17+428, tests r17+400, and may
                    // clear r17+396, r17+400 and r17+404.
                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(4));

                    ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 268u, ctx->GetU32(0));

                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));  // lw $r3, 0x0($r5)
                    bool e = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));  // ori $r3, $r2, 0x0
                    if (!e)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 236u, ctx->GetU32(0));

                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));

                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 244u, ctx->GetU32(0));
                    }
                }
                // This path reloads only r16 here; r17 and r31 are reloaded at the shared exit.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            }
            else
            {
                // The first alternative calls sub_0047C808 with r4 = 0x004D0000 − 0x6ED0 =
                // 0x004C9130 and the second pointer in r5. A zero result clears the word at
                // object+216 and ends.
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // ori $r5, $r16, 0x0

                ctx->SetU64(31, 0x002B8EF4);  // jal 0x0047C808
                ctx->SetS32(4, ctx->GetS32(4) + -28368);  // addiu $r4, $r4, -0x6ED0
                sub_0047C808(ctx, ram);

                bool g = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 5046272);  // lui $r4, 0x004D0000
                if (!g)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 216u, ctx->GetU32(0));
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // ori $r5, $r16, 0x0
                    ctx->SetU64(31, 0x002B8F10);  // jal 0x0047C808
                    // The second test uses 0x004C9148. Only a zero result clears object+216 and
                    // goes on to the buffer calls; a nonzero result does nothing more.
                    ctx->SetS32(4, ctx->GetS32(4) + -28344);  // addiu $r4, $r4, -0x6EB8
                    sub_0047C808(ctx, ram);

                    bool i = !(ctx->GetU64(2) == ctx->GetU64(0));

                    // r16 can be reloaded before the test because nothing left in this branch
                    // reads it.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));

                    if (!i)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 216u, ctx->GetU32(0));

                        ctx->SetU64(31, 0x002B8F24);  // jal 0x0027CA40
                        // The area starting at sp is passed as r4 to three calls in turn:
                        // sub_0027CA40, then sub_0027CD58 with r5 = 0x004C9638 and r6 = 0, then
                        // sub_0027CA60 with r5 = 2. The saved registers start at sp+48, so the
                        // first 48 bytes of this area do not overlap them.
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // ori $r4, $r29, 0x0
                        sub_0027CA40(ctx, ram);

                        ctx->SetS32(5, 5046272);  // lui $r5, 0x004D0000
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // ori $r4, $r29, 0x0
                        ctx->SetS32(5, ctx->GetS32(5) + -27080);  // addiu $r5, $r5, -0x69C8
                        ctx->SetU64(31, 0x002B8F38);  // jal 0x0027CD58
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // ori $r6, $r0, 0x0
                        sub_0027CD58(ctx, ram);

                        // The word at object+212 is cleared through r17 between the second and
                        // third buffer calls.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 212u, ctx->GetU32(0));

                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // ori $r4, $r29, 0x0
                        ctx->SetU64(31, 0x002B8F48);  // jal 0x0027CA60
                        ctx->SetS32(5, 2);  // addiu $r5, $r0, 0x2
                        sub_0027CA60(ctx, ram);

                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
                    }
                }
            }
            // All paths meet here to reload r17 and r31 and pop the 96-byte frame.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetS32(29, ctx->GetS32(29) + 96);  // addiu $r29, $r29, 0x60
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $r31
        }
    }
}

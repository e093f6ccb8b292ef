/*
 * Two routines work on objects held in emulated PS2 memory through a CpuContext register file,
 * using register 29 as the stack pointer, register 31 as the return address, registers 4–6 for
 * arguments and register 2 for the result. Most of the work is done through per-object function
 * tables. For an object, the word at object+80 points to a table in which offset N holds a signed
 * 16-bit adjustment and N+4 holds a function address. Each call passes the object plus that
 * adjustment in register 4. sub_0015D0D8 passes a byte value to an object, to an object it
 * returns, and to a linked chain of objects. sub_0015D1F0 gets an object from sub_00255750, fills
 * a caller-supplied buffer from it and makes several follow-up calls.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes an object pointer in register 5 and a value in register 6, of which only the low
        /// byte is kept. It returns 0 in register 2 when the object is null and 1 otherwise.
        /// </summary>
        public static unsafe void sub_0015D0D8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true the routine exits at once, before any
            // stack or register change, so there is nothing to undo.
            if (RuntimeDispatcher.CheckEntry(0x0015D0D8u, ctx, ram)) return;
            // Reserves 48 bytes: registers 16 and 17 are saved as full 128-bit values at sp+32 and
            // sp+16, and the return address at sp+0. The epilogue reads them back from the same
            // offsets, so this layout and the +48 at the end must change together.
            ctx->SetS32(29, (int)((ctx)->GetS32(29) + -48));
            Ps2Memory.Write128(ctx, ram, ((ctx)->GetU32(29) + 32U), (ctx)->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ((ctx)->GetU32(29) + 16U), (ctx)->GetVec(17));
            // Register 0 reads as zero, so adding it is a plain copy. The object moves into
            // register 16 because the indirect calls may overwrite registers 2–6.
            ctx->SetU64(16, (ctx)->GetU64(5) + (ctx)->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29), (ctx)->GetU64(31));
            bool cond_B1 = ((ctx)->GetU64(16) == (ctx)->GetU64(0));
            // Masking with 255 keeps only the low byte, so 0x1234 becomes 0x34. Register 17 holds
            // it across every call and it is copied into register 5 before the calls that take it.
            ctx->SetU64(17, (ctx)->GetU64(6) & 255);
            if (cond_B1)
            {
                // Null object: the result is 0 and control goes straight to the epilogue.
                ctx->SetU64(2, (ctx)->GetU64(0) + (ctx)->GetU64(0));
            }
            else
            {
                // Entry 176/180 is called on the object. A non-null result is treated as a second
                // object whose table pointer is its first word, not the word at +80.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(16) + 80)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx)->GetU32(3) + 176)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(3) + 180)));
                // Register 31 is loaded with a distinct resume address before each indirect call;
                // each value belongs to its own call site.
                ctx->SetU64(31, 1429776UL);
                ctx->SetS32(4, (int)((ctx)->GetS32(16) + (ctx)->GetS32(4)));
                RuntimeDispatcher.CallIndirect((ctx)->GetU32(2), ctx, ram);
                ctx->SetU64(6, (ctx)->GetU64(2) + (ctx)->GetU64(0));
                bool cond_B23 = ((ctx)->GetU64(6) == (ctx)->GetU64(0));
                // Register 5 gets the byte before the test so the entry 272/276 call on the
                // returned object receives it.
                ctx->SetU64(5, (ctx)->GetU64(17) + (ctx)->GetU64(0));
                if (!cond_B23)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(6)));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx)->GetU32(2) + 272)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(2) + 276)));
                    ctx->SetU64(31, 1429808UL);
                    ctx->SetS32(4, (int)((ctx)->GetS32(6) + (ctx)->GetS32(4)));
                    RuntimeDispatcher.CallIndirect((ctx)->GetU32(3), ctx, ram);
                }
                // The table pointer and register 5 are reloaded because the preceding calls may
                // have changed registers 3 and 5.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(16) + 80)));
                ctx->SetU64(5, (ctx)->GetU64(17) + (ctx)->GetU64(0));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx)->GetU32(3) + 400)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(3) + 404)));
                ctx->SetU64(31, 1429832UL);
                ctx->SetS32(4, (int)((ctx)->GetS32(16) + (ctx)->GetS32(4)));
                RuntimeDispatcher.CallIndirect((ctx)->GetU32(2), ctx, ram);
                // Entry 24/28 is called on the object, and its result becomes the new working
                // object in register 16.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(16) + 80)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx)->GetU32(3) + 24)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(3) + 28)));
                ctx->SetU64(31, 1429852UL);
                ctx->SetS32(4, (int)((ctx)->GetS32(16) + (ctx)->GetS32(4)));
                RuntimeDispatcher.CallIndirect((ctx)->GetU32(2), ctx, ram);
                ctx->SetU64(16, (ctx)->GetU64(2) + (ctx)->GetU64(0));
                bool cond_B2 = ((ctx)->GetU64(16) == (ctx)->GetU64(0));
                // The result is preset to 1, so every exit from here on returns 1, including a
                // null result from that call.
                ctx->SetS32(2, 1);
                if (!cond_B2)
                {
                    // A non-zero word at +320 replaces the working object; zero keeps the call's
                    // result.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(16) + 320)));
                    if ((ctx)->GetU64(2) != 0)
                    {
                        ctx->SetU64(16, (ctx)->GetU64(2));
                    }
                    bool cond_B16 = ((ctx)->GetU64(16) == (ctx)->GetU64(0));
                    ctx->SetS32(2, 1);
                    if (!cond_B16)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(16) + 80)));
                        // Walks a linked chain. For each node it calls entry 400/404 with the
                        // byte, then entry 176/180, then entry 272/276 on the returned object when
                        // that is non-null, and then follows the link at node+316. With nodes
                        // A→B→null the body runs twice.
                        while (true)
                        {
                            ctx->SetU64(5, (ctx)->GetU64(17) + (ctx)->GetU64(0));
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx)->GetU32(3) + 400)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(3) + 404)));
                            ctx->SetU64(31, 1429908UL);
                            ctx->SetS32(4, (int)((ctx)->GetS32(16) + (ctx)->GetS32(4)));
                            RuntimeDispatcher.CallIndirect((ctx)->GetU32(2), ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(16) + 80)));
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx)->GetU32(3) + 176)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(3) + 180)));
                            ctx->SetU64(31, 1429928UL);
                            ctx->SetS32(4, (int)((ctx)->GetS32(16) + (ctx)->GetS32(4)));
                            RuntimeDispatcher.CallIndirect((ctx)->GetU32(2), ctx, ram);
                            ctx->SetU64(6, (ctx)->GetU64(2) + (ctx)->GetU64(0));
                            bool cond_B14 = ((ctx)->GetU64(6) == (ctx)->GetU64(0));
                            ctx->SetU64(5, (ctx)->GetU64(17) + (ctx)->GetU64(0));
                            if (!cond_B14)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(6)));
                                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx)->GetU32(2) + 272)));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(2) + 276)));
                                ctx->SetU64(31, 1429960UL);
                                ctx->SetS32(4, (int)((ctx)->GetS32(6) + (ctx)->GetS32(4)));
                                RuntimeDispatcher.CallIndirect((ctx)->GetU32(3), ctx, ram);
                            }
                            // The link at +316 is tested before the next node's table pointer is
                            // read, so a zero link ends the loop without touching address 80.
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(16) + 316)));
                            bool cond_B26 = ((ctx)->GetU64(16) == (ctx)->GetU64(0));
                            if (cond_B26) break;
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(16) + 80)));
                        }
                        // The calls inside the loop overwrote register 2, so the result is set
                        // back to 1.
                        ctx->SetS32(2, 1);
                    }
                }
            }
            // Restores registers 16, 17 and 31 from the frame, releases its 48 bytes and returns
            // to the address in register 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx)->GetU32(29) + 32U)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx)->GetU32(29) + 16U)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29)));
            ctx->SetS32(29, (int)((ctx)->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31));
        }
        /// <summary>
        /// Takes a buffer address in register 4 and a 16-bit value in register 5. It returns 1 in
        /// register 2 once the buffer is filled, and 0 when no object is found or the object's
        /// entry 344/348 returns zero.
        /// </summary>
        public static unsafe void sub_0015D1F0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0015D1F0u, ctx, ram)) return;
            // Uses a 64-byte frame: registers 18, 17 and 16 are saved as 128-bit values at sp+16,
            // sp+32 and sp+48, with the return address at sp+0, and all are restored from the same
            // offsets.
            ctx->SetS32(29, (int)((ctx)->GetS32(29) + -64));
            // Register 2 gets a base constant. Adding the large unsigned offset wraps in 32 bits
            // to an address below that base, and the word there becomes the first argument to
            // sub_00255750.
            ctx->SetS32(2, +5308416);
            Ps2Memory.Write128(ctx, ram, ((ctx)->GetU32(29) + 16U), (ctx)->GetVec(18));
            ctx->SetS32(5, (int)(ctx)->GetU32(5) << 16);
            // The buffer pointer stays in register 18 until its last use after sub_001C64E8.
            ctx->SetU64(18, (ctx)->GetU64(4) + (ctx)->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ((ctx)->GetU32(29) + 32U), (ctx)->GetVec(17));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(2) + 4294944388U)));
            Ps2Memory.Write128(ctx, ram, ((ctx)->GetU32(29) + 48U), (ctx)->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (ctx)->GetU32(29), (ctx)->GetU64(31));
            ctx->SetU64(31, 1430044UL);
            ctx->SetS32(5, (int)((ctx)->GetS32(5) >> 16));
            sub_00255750(ctx, ram);
            // This is the object from sub_00255750. A zero leaves the preset result 0 to be
            // returned.
            ctx->SetU64(17, (ctx)->GetU64(2) + (ctx)->GetU64(0));
            bool cond_B0 = ((ctx)->GetU64(17) == (ctx)->GetU64(0));
            ctx->SetU64(2, (ctx)->GetU64(0) + (ctx)->GetU64(0));
            if (!cond_B0)
            {
                // The half-word at +20 of the block pointed to by object+232 is checked. If it is
                // non-zero, the object is replaced by the +320 word of entry 24/28's result, or by
                // that result itself when the word is zero. If both are zero the object stays.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(17) + 232)));
                ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx)->GetU32(2) + 20)));
                bool cond_B1 = ((ctx)->GetU64(3) == (ctx)->GetU64(0));
                if (!cond_B1)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(17) + 80)));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx)->GetU32(3) + 24)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(3) + 28)));
                    ctx->SetU64(31, 1430092UL);
                    ctx->SetS32(4, (int)((ctx)->GetS32(17) + (ctx)->GetS32(4)));
                    RuntimeDispatcher.CallIndirect((ctx)->GetU32(2), ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(2) + 320)));
                    if ((ctx)->GetU64(3) == 0)
                    {
                        ctx->SetU64(3, (ctx)->GetU64(2));
                    }
                    if ((ctx)->GetU64(3) != 0)
                    {
                        ctx->SetU64(17, (ctx)->GetU64(3));
                    }
                }
                // The result is preset to 0 again for the null-object exit.
                bool cond_B5 = ((ctx)->GetU64(17) == (ctx)->GetU64(0));
                ctx->SetU64(2, (ctx)->GetU64(0) + (ctx)->GetU64(0));
                if (!cond_B5)
                {
                    // Entry 344/348 decides the path. A non-zero result fills the buffer; zero
                    // takes the else branch.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(17) + 80)));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx)->GetU32(3) + 344)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(3) + 348)));
                    ctx->SetU64(31, 1430132UL);
                    ctx->SetS32(4, (int)((ctx)->GetS32(17) + (ctx)->GetS32(4)));
                    RuntimeDispatcher.CallIndirect((ctx)->GetU32(2), ctx, ram);
                    bool cond_B3 = ((ctx)->GetU64(2) == (ctx)->GetU64(0));
                    ctx->SetS32(5, 1);
                    if (!cond_B3)
                    {
                        // Builds the buffer: word 0 holds the object, bytes 8–15 hold 8 bytes
                        // copied from object+196, bytes 24–31 hold a copy of bytes 8–15, and the
                        // half-word at 16 is filled below. Each left/right pair moves 8 bytes from
                        // p to p+7 that need not be 8-byte aligned.
                        Ps2Memory.Write32(ctx, ram, (ctx)->GetU32(18), (uint)(ctx)->GetU32(17));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx)->GetU32(17) + 203U);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx)->GetU32(17) + 196U);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx)->GetU32(18) + 15U);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx)->GetU32(18) + 8U);
                        // Register 16 = buffer+8, which is passed later as the second argument to
                        // sub_0015D380.
                        ctx->SetS32(16, (int)((ctx)->GetS32(18) + 8));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx)->GetU32(18) + 15U);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx)->GetU32(18) + 8U);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx)->GetU32(18) + 31U);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx)->GetU32(18) + 24U);
                        // The object is read back from buffer word 0 and offset by 132 for
                        // sub_00215868, with register 5 still 1. The half-word at the returned
                        // pointer is zero-extended and stored at buffer+16.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(18)));
                        ctx->SetU64(31, 1430192UL);
                        ctx->SetS32(4, (int)((ctx)->GetS32(4) + 132));
                        sub_00215868(ctx, ram);
                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (ctx)->GetU32(2)));
                        ctx->SetU64(6, (ctx)->GetU64(17) + (ctx)->GetU64(0));
                        ctx->SetU64(5, (ctx)->GetU64(16) + (ctx)->GetU64(0));
                        ctx->SetU64(4, (ctx)->GetU64(18) + (ctx)->GetU64(0));
                        ctx->SetU64(31, 1430216UL);
                        Ps2Memory.Write16(ctx, ram, ((ctx)->GetU32(18) + 16U), (ushort)(ctx)->GetU32(3));
                        // Called with register 4 = buffer, register 5 = buffer+8 and register 6 =
                        // object.
                        sub_0015D380(ctx, ram);
                        ctx->SetS32(2, +5308416);
                        // Register 16 is reloaded from buffer word 0 after sub_0015D380, so later
                        // calls use whatever that call left there.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx)->GetU32(18)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(2) + 4294944416U)));
                        ctx->SetU64(31, 1430236UL);
                        ctx->SetU64(5, (ctx)->GetU64(0) + (ctx)->GetU64(0));
                        // Called with the word at a second base-relative address and register 5 =
                        // 0.
                        sub_001C64E8(ctx, ram);
                        ctx->SetS32(2, +5308416);
                        // Register 18 now holds a base address instead of the buffer. Register 17
                        // = the word at base+376, and sub_0034D250 runs only when the word at its
                        // +4 is non-zero, receiving that word and 0.
                        ctx->SetS32(18, (int)((ctx)->GetS32(2) + 19760));
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(18) + 376)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(17) + 4)));
                        bool cond_B6 = ((ctx)->GetU64(4) == (ctx)->GetU64(0));
                        if (cond_B6)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(16) + 80)));
                        }
                        else
                        {
                            ctx->SetU64(31, 1430268UL);
                            ctx->SetU64(5, (ctx)->GetU64(0) + (ctx)->GetU64(0));
                            sub_0034D250(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(16) + 80)));
                        }
                        // Entry 8/12 is called on the object from buffer word 0. Register 4 is
                        // then preset to object+132 for the sub_00215868 call with register 5 = 16
                        // that runs only when the entry returns zero.
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx)->GetU32(3) + 8)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(3) + 12)));
                        ctx->SetU64(31, 1430288UL);
                        ctx->SetS32(4, (int)((ctx)->GetS32(16) + (ctx)->GetS32(4)));
                        RuntimeDispatcher.CallIndirect((ctx)->GetU32(2), ctx, ram);
                        bool cond_B7 = ((ctx)->GetU64(2) == (ctx)->GetU64(0));
                        ctx->SetS32(4, (int)((ctx)->GetS32(16) + 132));
                        bool cond_B10 = false;
                        if (cond_B7)
                        {
                            ctx->SetU64(31, 1430304UL);
                            ctx->SetS32(5, 16);
                            sub_00215868(ctx, ram);
                            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, (ctx)->GetU32(2)));
                            ctx->SetS32(2, 1);
                            // A signed half-word equal to 1 at the returned pointer skips
                            // sub_0034B200. Otherwise sub_0034B200 runs with the base and the
                            // object.
                            bool cond_B8 = ((ctx)->GetU64(3) == (ctx)->GetU64(2));
                            ctx->SetU64(4, (ctx)->GetU64(18) + (ctx)->GetU64(0));
                            if (!cond_B8)
                            {
                                ctx->SetU64(31, 1430328UL);
                                ctx->SetU64(5, (ctx)->GetU64(16) + (ctx)->GetU64(0));
                                sub_0034B200(ctx, ram);
                                cond_B10 = ((ctx)->GetU64(2) == (ctx)->GetU64(0));
                                ctx->SetS32(2, 1);
                            }
                        }
                        // cond_B10 is true only when sub_0034B200 ran and returned 0. In every
                        // other case sub_00317F78 is called with the word from base+376. Either
                        // way the result is 1.
                        if (!cond_B10)
                        {
                            ctx->SetU64(31, 1430344UL);
                            ctx->SetU64(4, (ctx)->GetU64(17) + (ctx)->GetU64(0));
                            sub_00317F78(ctx, ram);
                            ctx->SetS32(2, 1);
                        }
                    }
                    else
                    {
                        // When entry 344/348 returns zero, it is called once more on the same
                        // object with register 5 = 1. The routine then returns 0 without touching
                        // the buffer.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(17) + 80)));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx)->GetU32(3) + 344)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx)->GetU32(3) + 348)));
                        ctx->SetU64(31, 1430372UL);
                        ctx->SetS32(4, (int)((ctx)->GetS32(17) + (ctx)->GetS32(4)));
                        RuntimeDispatcher.CallIndirect((ctx)->GetU32(2), ctx, ram);
                        ctx->SetU64(2, (ctx)->GetU64(0) + (ctx)->GetU64(0));
                    }
                }
            }
            // Restores registers 16–18 and 31 and releases the 64-byte frame before returning.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx)->GetU32(29) + 48U)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx)->GetU32(29) + 32U)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((ctx)->GetU32(29) + 16U)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx)->GetU32(29)));
            ctx->SetS32(29, (int)((ctx)->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, (ctx)->GetU32(31));
        }
    }
}

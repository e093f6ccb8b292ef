/*
 * Two routines resize an array whose three-word header address arrives in register 4. The word at
 * +0 holds the element buffer, +4 the element count and +8 the capacity; elements are 80 bytes in
 * sub_00101AA8 and 96 bytes in sub_00101CD8. Register 5 gives the new count, and register 6, when
 * nonzero, gives the capacity. When both are zero, the buffer goes to sub_003BFF60 and the header
 * is zeroed. When the capacity differs from the stored one, a buffer is taken from sub_003BFC60,
 * the kept elements are copied, the old buffer goes to sub_003BFF60 and the header is rewritten.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // =====================================================================
        // entry=0x00101AA8  (frame=128, leaf=False)

        public static unsafe void sub_00101AA8(CpuContext* ctx, byte* ram)
        {
            // When the entry check returns true the body is not run here, so neither the frame
            // setup nor any header write happens on that call.
            if (RuntimeDispatcher.CheckEntry(0x101AA8u, ctx, ram)) return;
            // Opens a 128-byte frame: registers 16 to 22 are saved as 128-bit values at 0x10..0x70
            // and register 31 at offset 0, and the epilogue reloads the same slots, so an offset
            // changed here must change there too.
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000060u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000050u, ctx->GetVec(18));
            // Register 17 keeps the header address for the whole routine, because register 4 is
            // reused as a call argument.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000040u, ctx->GetVec(19));
            // Register 18 keeps the requested count; register 19 starts as the same value and
            // becomes the target capacity.
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000070u, ctx->GetVec(16));
            ctx->SetU64(19, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000000u, ctx->GetU64(31));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetVec(21));
            // Register 21 is the current count from header +4, compared with the request both
            // before and after the resize.
            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004u));
            // Register 2 becomes 1 when shrinking (request below current count); the signed 64-bit
            // compare works on the sign-extended 32-bit counts.
            ctx->SetU64(2, (ctx->GetS64(18) <  ctx->GetS64(21)) ? 1UL : 0UL);
            bool cs = ctx->GetU64(2) == ctx->GetU64(0);
            // A nonzero third argument replaces the capacity, so the capacity can exceed the count
            // being set; zero leaves capacity equal to the count.
            if ((ctx->GetU64(6) != 0)) ctx->SetU64(19, ctx->GetU64(6));
            if (!cs)
            {
                // When shrinking, this loop steps once per dropped element with no memory access:
                // count 5 and request 2 give 5-2-1=2, which reaches -1 after 3 decrements, leaving
                // registers 2 and 3 at -1.
                ctx->SetS32(3, ctx->GetS32(21) - ctx->GetS32(18));
                ctx->SetS32(2, -1);
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                while (ctx->GetU64(3) != ctx->GetU64(2))
                {
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                }
            }

            // Set only on the zero-capacity path, so the resize block is passed over and control
            // goes to the growth loop and epilogue.
            bool toEpilogue = false;
            // Zero capacity, which needs both the count and the third argument to be zero, takes
            // the else branch; anything else goes on to the resize.
            if (!(ctx->GetU64(19) ==  ctx->GetU64(0)))
            {
                // Register 2 is the stored capacity from header +8, compared below with the target
                // capacity.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000008u));
            }
            else
            {
                // The buffer word is kept in register 16 because that register survives the first
                // call and becomes the second argument of sub_003BFF60.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000000u));
                // Register 31 is loaded with the address following the call site before each call,
                // the value the callee sees as its return address.
                ctx->SetU64(31, 0x101B24u);
                // Register 22 flags growth (stored count below request) for the loop after the
                // resize; the request is zero here, so it is set only if the stored count is
                // negative.
                ctx->SetU64(22, (ctx->GetS64(21) <  ctx->GetS64(18)) ? 1UL : 0UL);
                // call sub_003BD250
                sub_003BD250(ctx, ram);
                // The result of sub_003BD250 in register 2 becomes the first argument of
                // sub_003BFF60, with the buffer word as the second.
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x101B30u);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // call sub_003BFF60
                sub_003BFF60(ctx, ram);
                // Afterwards count, buffer and capacity are all zero, so the header describes an
                // empty array.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000004u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000000u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000008u, ctx->GetU32(0));
                toEpilogue = true;
            }

            if (!toEpilogue)
            {
                // An unchanged capacity needs no new buffer; only the count at +4 is rewritten.
                bool ct = !(ctx->GetU64(2) ==  ctx->GetU64(19));
                // 80 is the element size in bytes, multiplied by the capacity to get the request
                // size.
                ctx->SetS32(16, 80);
                if (!ct)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000004u, ctx->GetU32(18));
                    ctx->SetU64(22, (ctx->GetS64(21) <  ctx->GetS64(18)) ? 1UL : 0UL);
                }
                else
                {
                    ctx->SetU64(22, (ctx->GetS64(21) <  ctx->GetS64(18)) ? 1UL : 0UL);
                    // The 64-bit product is split into LO and HI as 32-bit halves, and only its
                    // low 32 bits are used as the size: capacity 3 gives 240 bytes.
                    long product = (long)ctx->GetS32(19) * (long)ctx->GetS32(16);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(16, (int)product);
                    // Shifting left then right by 32 zero-extends the low word of the size held in
                    // register 16.
                    ctx->SetU64(16, (ctx->GetU64(16) <<  32));
                    ctx->SetU64(31, 0x101B68u);
                    ctx->SetU64(16, (ctx->GetU64(16) >>  32));
                    // call sub_003BD250
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    // The size is passed sign-extended from its low 32 bits as the second
                    // argument.
                    ctx->SetU64(5, (ctx->GetU64(16) <<  32));
                    ctx->SetS64(5, (ctx->GetS64(5) >>  32));
                    // The remaining arguments to sub_003BFC60 are 16 in register 6 and zero in
                    // registers 7 and 8.
                    ctx->SetS32(6, 16);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x101B84u);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    // call sub_003BFC60
                    sub_003BFC60(ctx, ram);
                    // Register 20 holds the returned buffer; a zero result leaves the header and
                    // the old buffer untouched.
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!(ctx->GetU64(20) ==  ctx->GetU64(0)))
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000000u));
                        // With no old buffer there is nothing to copy or pass to sub_003BFF60;
                        // only the capacity is stored before the buffer and count writes below.
                        if (ctx->GetU64(16) ==  ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000008u, ctx->GetU32(19));
                        }
                        else
                        {
                            // Register 3 becomes the number of elements to keep, the smaller of
                            // the stored count and the request: count 5, request 2 keeps 2.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004u));
                            ctx->SetU64(2, (ctx->GetS64(3) <  ctx->GetS64(18)) ? 1UL : 0UL);
                            if (ctx->GetU64(2) == 0UL) ctx->SetU64(3, ctx->GetU64(18));
                            bool cv = ctx->GetU64(3) ==  ctx->GetU64(0);
                            // When any element is kept, a loop steps over them with no memory
                            // access and ends with registers 2 and 4 at -1.
                            ctx->SetS32(2, ctx->GetS32(3) + -1);
                            if (!cv)
                            {
                                ctx->SetS32(4, -1);
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                bool cw;
                                do
                                {
                                    cw = ctx->GetU64(2) !=  ctx->GetU64(4);
                                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                                } while (cw);
                            }
                            bool cx = ctx->GetU64(3) ==  ctx->GetU64(0);
                            ctx->SetS32(6, ctx->GetS32(3) + -1);
                            if (!cx)
                            {
                                // Both cursors start 64 bytes before their buffers so the +80 at
                                // the top of each pass puts them at element start + 16; register 6
                                // counts down from keep-1 and the loop ends once it reaches -1,
                                // giving exactly keep passes (keep 2: 1, 0, -1).
                                ctx->SetS32(5, ctx->GetS32(16) + -64);
                                ctx->SetS32(7, -1);
                                ctx->SetS32(4, ctx->GetS32(20) + -64);
                                bool da;
                                do
                                {
                                    ctx->SetS32(5, ctx->GetS32(5) + 80);
                                    ctx->SetS32(4, ctx->GetS32(4) + 80);
                                    // Each pass copies one element: the word at offset 0, the
                                    // possibly unaligned doubleword at 4..11 through the
                                    // left/right load and store pair, the word at 12, and four
                                    // 16-byte blocks covering 16..79.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0xFFFFFFF0u));
                                    ctx->SetS32(6, ctx->GetS32(6) + -1);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xFFFFFFF0u, ctx->GetU32(2));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 0xFFFFFFFBu);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 0xFFFFFFF4u);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0xFFFFFFFCu));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 0xFFFFFFFBu);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 0xFFFFFFF4u);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xFFFFFFFCu, ctx->GetU32(3));
                                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 0x00000000u));
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 0x00000000u, ctx->GetVec(2));
                                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 0x00000010u));
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 0x00000010u, ctx->GetVec(3));
                                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 0x00000020u));
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 0x00000020u, ctx->GetVec(2));
                                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 0x00000030u));
                                    // The loop condition is taken before the last store, but that
                                    // store still happens in the final pass.
                                    da = !(ctx->GetU64(6) ==  ctx->GetU64(7));
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 0x00000030u, ctx->GetVec(3));
                                } while (da);
                            }
                            // The count and old buffer are reloaded from the header because the
                            // copy reused the registers; the loop that follows steps once per old
                            // element with no memory access.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004u));
                            ctx->SetS32(2, -1);
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000000u));
                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                            bool dd;
                            do
                            {
                                dd = ctx->GetU64(3) !=  ctx->GetU64(2);
                                ctx->SetS32(3, ctx->GetS32(3) + -1);
                            } while (dd);
                            // The old buffer is passed to sub_003BFF60 only after its contents
                            // were copied into the new one.
                            ctx->SetU64(31, 0x101C68u);
                            // call sub_003BD250
                            sub_003BD250(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x101C74u);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            // call sub_003BFF60
                            sub_003BFF60(ctx, ram);
                            // The new capacity is recorded only after the old buffer has been
                            // handed off.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000008u, ctx->GetU32(19));
                        }
                        // The header now points at the new buffer with the requested count; a
                        // failed request skips both writes.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000000u, ctx->GetU32(20));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000004u, ctx->GetU32(18));
                    }
                }
            }

            // On growth this loop steps once per added element (request minus old count) with no
            // memory access, so added elements are left unwritten.
            if (ctx->GetU64(22) !=  ctx->GetU64(0))
            {
                ctx->SetS32(5, ctx->GetS32(18) - ctx->GetS32(21));
                ctx->SetS32(2, -1);
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                while (ctx->GetU64(5) != ctx->GetU64(2))
                {
                    ctx->SetS32(5, ctx->GetS32(5) + -1);
                }
            }
            // The epilogue reloads the saved registers from the prologue slots, pops the frame and
            // passes the restored return address to the dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000070u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000060u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000050u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000000u));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }



        // =====================================================================
        // entry=0x00101CD8  (frame=128, leaf=False)

        public static unsafe void sub_00101CD8(CpuContext* ctx, byte* ram)
        {
            // Runs the same steps as sub_00101AA8 for 96-byte elements, using the same header
            // offsets and calls; only the size, the cursor bias and the copy width differ.
            if (RuntimeDispatcher.CheckEntry(0x101CD8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000060u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000050u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000040u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000070u, ctx->GetVec(16));
            ctx->SetU64(19, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010u, ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000000u, ctx->GetU64(31));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020u, ctx->GetVec(21));
            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004u));
            ctx->SetU64(2, (ctx->GetS64(18) <  ctx->GetS64(21)) ? 1UL : 0UL);
            bool en = ctx->GetU64(2) == ctx->GetU64(0);
            // As before, a nonzero third argument replaces the capacity taken from the count.
            if ((ctx->GetU64(6) != 0)) ctx->SetU64(19, ctx->GetU64(6));
            if (!en)
            {
                // Dropped elements are stepped over without touching memory, leaving registers 2
                // and 3 at -1.
                ctx->SetS32(3, ctx->GetS32(21) - ctx->GetS32(18));
                ctx->SetS32(2, -1);
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                while (ctx->GetU64(3) != ctx->GetU64(2))
                {
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                }
            }

            bool toEpilogue = false;
            if (!(ctx->GetU64(19) ==  ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000008u));
            }
            else
            {
                // On this zero-capacity path the buffer is handed to sub_003BFF60 and the header
                // is zeroed, with this routine's own return addresses.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000000u));
                ctx->SetU64(31, 0x101D54u);
                ctx->SetU64(22, (ctx->GetS64(21) <  ctx->GetS64(18)) ? 1UL : 0UL);
                // call sub_003BD250
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x101D60u);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // call sub_003BFF60
                sub_003BFF60(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000004u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000000u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000008u, ctx->GetU32(0));
                toEpilogue = true;
            }

            if (!toEpilogue)
            {
                bool ep = !(ctx->GetU64(2) ==  ctx->GetU64(19));
                // 96 is the element size here: capacity 3 asks for 288 bytes.
                ctx->SetS32(16, 96);
                if (!ep)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000004u, ctx->GetU32(18));
                    ctx->SetU64(22, (ctx->GetS64(21) <  ctx->GetS64(18)) ? 1UL : 0UL);
                }
                else
                {
                    ctx->SetU64(22, (ctx->GetS64(21) <  ctx->GetS64(18)) ? 1UL : 0UL);
                    // Only the low 32 bits of the product become the size, zero-extended in
                    // register 16 and sign-extended as the argument.
                    long product = (long)ctx->GetS32(19) * (long)ctx->GetS32(16);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(16, (int)product);
                    ctx->SetU64(16, (ctx->GetU64(16) <<  32));
                    ctx->SetU64(31, 0x101D98u);
                    ctx->SetU64(16, (ctx->GetU64(16) >>  32));
                    // call sub_003BD250
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, (ctx->GetU64(16) <<  32));
                    ctx->SetS64(5, (ctx->GetS64(5) >>  32));
                    ctx->SetS32(6, 16);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x101DB4u);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    // call sub_003BFC60
                    sub_003BFC60(ctx, ram);
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!(ctx->GetU64(20) ==  ctx->GetU64(0)))
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000000u));
                        if (ctx->GetU64(16) ==  ctx->GetU64(0))
                        {
                            // Without an old buffer there is nothing to copy or hand off.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000008u, ctx->GetU32(19));
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004u));
                            ctx->SetU64(2, (ctx->GetS64(3) <  ctx->GetS64(18)) ? 1UL : 0UL);
                            // The kept count is the smaller of the stored count and the request.
                            if (ctx->GetU64(2) == 0UL) ctx->SetU64(3, ctx->GetU64(18));
                            bool er = ctx->GetU64(3) ==  ctx->GetU64(0);
                            ctx->SetS32(2, ctx->GetS32(3) + -1);
                            if (!er)
                            {
                                ctx->SetS32(4, -1);
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                bool es;
                                do
                                {
                                    es = ctx->GetU64(2) !=  ctx->GetU64(4);
                                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                                } while (es);
                            }
                            bool et = ctx->GetU64(3) ==  ctx->GetU64(0);
                            ctx->SetS32(6, ctx->GetS32(3) + -1);
                            if (!et)
                            {
                                // Biasing both cursors by -80 makes the +96 step land at element
                                // start + 16, and the loop again runs once per kept element.
                                ctx->SetS32(5, ctx->GetS32(16) + -80);
                                ctx->SetS32(7, -1);
                                ctx->SetS32(4, ctx->GetS32(20) + -80);
                                bool ew;
                                do
                                {
                                    ctx->SetS32(5, ctx->GetS32(5) + 96);
                                    ctx->SetS32(4, ctx->GetS32(4) + 96);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0xFFFFFFF0u));
                                    ctx->SetS32(6, ctx->GetS32(6) + -1);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xFFFFFFF0u, ctx->GetU32(2));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 0xFFFFFFFBu);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5) + 0xFFFFFFF4u);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0xFFFFFFFCu));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 0xFFFFFFFBu);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 0xFFFFFFF4u);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xFFFFFFFCu, ctx->GetU32(3));
                                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 0x00000000u));
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 0x00000000u, ctx->GetVec(2));
                                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 0x00000010u));
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 0x00000010u, ctx->GetVec(3));
                                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 0x00000020u));
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 0x00000020u, ctx->GetVec(2));
                                    ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5) + 0x00000030u));
                                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 0x00000030u, ctx->GetVec(3));
                                    // Beyond the first 80 bytes, the words at element offsets
                                    // 80..95 are copied through floating-point registers 0 and 1
                                    // as raw bits, so the values pass through unchanged.
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000040u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000040u, ctx->GetFpuBits(0));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000044u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000044u, ctx->GetFpuBits(1));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x00000048u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x00000048u, ctx->GetFpuBits(0));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x0000004Cu));
                                    // The exit test is taken before the last word is stored; the
                                    // store still runs in the final pass.
                                    ew = !(ctx->GetU64(6) ==  ctx->GetU64(7));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x0000004Cu, ctx->GetFpuBits(1));
                                } while (ew);
                            }
                            // The count and old buffer are reloaded from the header before the old
                            // buffer is handed to sub_003BFF60.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000004u));
                            ctx->SetS32(2, -1);
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000000u));
                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                            bool ez;
                            do
                            {
                                ez = ctx->GetU64(3) !=  ctx->GetU64(2);
                                ctx->SetS32(3, ctx->GetS32(3) + -1);
                            } while (ez);
                            ctx->SetU64(31, 0x101EB8u);
                            // call sub_003BD250
                            sub_003BD250(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x101EC4u);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            // call sub_003BFF60
                            sub_003BFF60(ctx, ram);
                            // Capacity is written after the old buffer is handed off, then the
                            // buffer and count below.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000008u, ctx->GetU32(19));
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000000u, ctx->GetU32(20));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000004u, ctx->GetU32(18));
                    }
                }
            }

            // Growth again steps once per added element with no memory access.
            if (ctx->GetU64(22) !=  ctx->GetU64(0))
            {
                ctx->SetS32(5, ctx->GetS32(18) - ctx->GetS32(21));
                ctx->SetS32(2, -1);
                ctx->SetS32(5, ctx->GetS32(5) + -1);
                while (ctx->GetU64(5) != ctx->GetU64(2))
                {
                    ctx->SetS32(5, ctx->GetS32(5) + -1);
                }
            }
            // The saved registers are restored from the prologue offsets before the frame is
            // popped and control returns through the dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000070u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000060u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000050u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000000u));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


    }
}

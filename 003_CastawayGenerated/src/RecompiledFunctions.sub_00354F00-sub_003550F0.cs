/*
 * Two routines that emulate MIPS code on a CpuContext register file and byte-addressed RAM. Each
 * takes an object pointer in register 4 and gates its work on sub_001249A0, called with object+76
 * and a selector (5 or 6). sub_00354F00 empties the 8-byte record range whose begin and end words
 * sit at object+1204 and +1208, then refills it from a temporary buffer filled by sub_00186930. It
 * also sets bit 32 in the flag word at +76 and may store a value from sub_0040D9C0 at +1224 while
 * setting bit 64. sub_003550F0 can walk the same records, passing each to sub_003F19B0 and
 * sub_00403EC8 with a float scaled from its second word, then hands +1224 to sub_004525B8, zeroes
 * it and clears bit 64.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Function: sub_00354F00 (0x00354F00 - 0x003550F0)
        public static unsafe void sub_00354F00(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true for this entry address the function returns at
            // once, before register 29 (the stack pointer) moves, so nothing is saved or restored.
            if (RuntimeDispatcher.CheckEntry(0x00354F00, ctx, ram)) { return; } // sub_00354F00
            // Opens a 144-byte frame: full 128-bit registers 16 to 20 go to sp+64..sp+128 and the
            // return address (register 31) to sp+48, all read back just before the frame is
            // released.
            ctx->SetS32(29, ctx->GetS32(29) + -144);
            ctx->SetS32(5, 5);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
            // Adding register 0, the zero register, copies the object pointer from register 4 into
            // register 17; its old value was saved just above, which is why that store comes
            // first.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
            // Register 31 is set to the address after the call site before each call, and register
            // 4 becomes object+76, with register 5 = 5 as the second argument to sub_001249A0.
            ctx->SetU64(31, 0x354F4C);
            ctx->SetS32(4, ctx->GetS32(17) + 76);
            sub_001249A0(ctx, ram);
            bool checkPending = true;
            // A nonzero result in register 2 skips all list work and goes straight to the final
            // check with the word at object+1220 in register 5.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1220));
            }
            else
            {
                // Builds an absolute address in two steps: 0x4A0000 + 1800 is read for a pointer,
                // and the word at that pointer +32 becomes register 16.
                ctx->SetS32(2, 0x4A0000);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1800));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 32));
                // A zero word here means nothing is processed, and the final check on object+1220
                // is skipped entirely.
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    checkPending = false;
                }
                else
                {
                    ctx->SetU64(31, 0x354F50);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_001970C0(ctx, ram);
                    // Register 5 points at object+1204, the base of three words used below: +1204
                    // begin, +1208 end and +1212 limit of 8-byte records.
                    ctx->SetS32(5, ctx->GetS32(17) + 1204);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        // Register 20 is callee-saved, so object+1204 kept there survives the
                        // calls below and is passed again as an argument.
                        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1204));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
                        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                        ctx->SetS32(7, ctx->GetS32(6) - ctx->GetS32(3));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(3, ctx->GetS32(3) + 8);
                            do
                            {
                                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                                ctx->SetS32(3, ctx->GetS32(3) + 8);
                            }
                            while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                        }
                        // Register 7 = end - begin and register 2 = end - register 7 = begin, so
                        // the write to object+1208 resets end to begin and empties the range; e.g.
                        // begin 0x1000, end 0x1018 gives 0x18 and then 0x1000.
                        ctx->SetS32(2, ctx->GetS32(6) - ctx->GetS32(7));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(2));
                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetS32(5, 9);
                        // Zeroes the three-word buffer at sp..sp+8 before sub_00186930 runs with
                        // register 4 = the word read at object-independent address +32, register 5
                        // = 9 and register 6 = sp; afterwards the words at sp and sp+4 serve as
                        // begin and end of 4-byte entries.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
                        ctx->SetU64(31, 0x354FB4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
                        sub_00186930(ctx, ram);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                        // Equal begin and end mean the buffer came back empty, so no records are
                        // added and only the flag word is loaded.
                        if (ctx->GetU64(16) == ctx->GetU64(2))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                        }
                        else
                        {
                            // Register 19 = 10 is the divisor and register 18 the record
                            // container; each 8-byte record is built at sp+32 (first word) and
                            // sp+36 (second word).
                            ctx->SetS32(19, 10);
                            ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
                            while (true)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                ctx->SetU64(31, 0x354FE0);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(2));
                                sub_0047DC18(ctx, ram);
                                // Emulates MIPS signed division into LO (quotient) and HI
                                // (remainder); a zero divisor and int.MinValue / -1 produce fixed
                                // LO/HI values instead of a C# exception.
                                int dividend = ctx->GetS32(2);
                                int divisor = ctx->GetS32(19);
                                if (divisor == 0)
                                {
                                    ctx->LO = (ulong)(dividend < 0 ? 1L : -1L);
                                    ctx->HI = (ulong)dividend;
                                }
                                else if (dividend == int.MinValue && divisor == -1)
                                {
                                    ctx->LO = 0xFFFFFFFF80000000UL;
                                    ctx->HI = 0;
                                }
                                else
                                {
                                    // C# truncates toward zero, so 1234 gives LO 123 and HI 4,
                                    // while -7 gives HI -7: the remainder keeps the dividend's
                                    // sign.
                                    ctx->LO = (ulong)(dividend / divisor);
                                    ctx->HI = (ulong)(dividend % divisor);
                                }
                                if (ctx->GetU64(19) == ctx->GetU64(0))
                                {
                                    RuntimeDispatcher.Break(ctx, ram, 7);
                                }
                                // Only the remainder is kept; it becomes the record's second word
                                // at sp+36, next to the buffer entry stored at sp+32.
                                ctx->SetU64(3, ctx->HI);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(3));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                                // Compares the container's end (object+1208) with its limit
                                // (object+1212) as unsigned 64-bit values; room for one more
                                // record takes the inline path.
                                ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2)) ? 1 : 0));
                                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    // Inline append: end is advanced by 8 and stored first, then
                                    // the 8 bytes at sp+32..sp+39 are copied to the old end with
                                    // paired left/right doubleword accesses, which tolerate an
                                    // unaligned destination.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1208));
                                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetS32(2, ctx->GetS32(2) + 8);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1208, ctx->GetU32(2));
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                                }
                                else
                                {
                                    // Without room, sub_00356208 receives the container (register
                                    // 4 = object+1204), the current end (register 5) and the
                                    // record's address (register 6 = sp+32).
                                    ctx->SetU64(31, 0x355038);
                                    ctx->SetS32(6, ctx->GetS32(29) + 32);
                                    sub_00356208(ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                                }
                                // Steps to the next 4-byte buffer entry; the loop ends when
                                // register 16 equals the end reloaded from sp+4, so a non-empty
                                // buffer yields at least one record.
                                ctx->SetS32(16, ctx->GetS32(16) + 4);
                                if (ctx->GetU64(16) == ctx->GetU64(2))
                                {
                                    break;
                                }
                                // The record's first word is cleared before the next pass rebuilds
                                // it.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
                            }
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                        }
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                        // Sets bit 32 (0x20) in the flag word at object+76 whether or not records
                        // were added, since register 3 was loaded from +76 on both branches.
                        ctx->SetU64(3, ctx->GetU64(3) | 32);
                        ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(6)) ? 1 : 0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 76, ctx->GetU32(3));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(5, ctx->GetS32(5) + 4);
                            do
                            {
                                ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(6)) ? 1 : 0));
                                ctx->SetS32(5, ctx->GetS32(5) + 4);
                            }
                            while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                        }
                        // The buffer's begin word at sp goes to sub_003C0540 only when nonzero;
                        // both branches then load object+1220 for the final check.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1220));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x35509C);
                            sub_003C0540(ctx, ram);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1220));
                        }
                    }
                    else
                    {
                        checkPending = false;
                    }
                }
            }
            // Register 16 is restored here so paths that skip the final check still leave with the
            // caller's value; the check path reloads it after its call.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            // Runs only when processing was not skipped and the word at object+1220 is nonzero.
            if (checkPending && !(ctx->GetU64(5) == ctx->GetU64(0)))
            {
                // 0x580000 + 21856 = 0x585560 is formed in two steps as the argument to
                // sub_0040D9C0, whose result is stored at object+1224 even when zero.
                ctx->SetS32(4, 0x580000);
                ctx->SetU64(31, 0x3550B4);
                ctx->SetS32(4, ctx->GetS32(4) + 21856);
                sub_0040D9C0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1224, ctx->GetU32(2));
                // A nonzero result clears object+1220 and sets bit 64 (0x40) in the flag word;
                // sub_003550F0 later clears that bit and zeroes object+1224.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1220, ctx->GetU32(0));
                    ctx->SetU64(2, ctx->GetU64(2) | 64);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 76, ctx->GetU32(2));
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            }
            // Restores registers 17 to 20 and the return address, releases the 144-byte frame and
            // reports the return address to the dispatcher.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetS32(29, ctx->GetS32(29) + 144);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }


        // Function: sub_003550F0 (0x003550F0 - 0x00355208)
        public static unsafe void sub_003550F0(CpuContext* ctx, byte* ram)
        {
            // Same entry gate as above: a true result returns before any frame is built.
            if (RuntimeDispatcher.CheckEntry(0x003550F0, ctx, ram)) { return; } // sub_003550F0
            // Opens a 96-byte frame: registers 16 to 19 at sp+64..sp+16, the return address at
            // sp+0 and the raw bits of FPU register 20 at sp+80, since the loop overwrites that
            // register.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            ctx->SetS32(5, 6);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
            // Calls sub_001249A0 with object+76 and selector 6; register 16 already holds the
            // object pointer.
            ctx->SetS32(4, ctx->GetS32(16) + 76);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x35511C);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(20));
            sub_001249A0(ctx, ram);
            // A zero result means nothing to do; only register 16 is restored.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            }
            else
            {
                // The word at object+1224, stored by sub_00354F00, must be nonzero for any work;
                // zero skips to the exit without touching the flag word.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1224));
                ctx->SetS32(4, ctx->GetS32(16) + 264);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 0x355138);
                    ctx->SetS32(5, 1);
                    // Second gate on object+264 with selector 1; a nonzero result skips the record
                    // walk but still passes +1224 to sub_004525B8 and clears bit 64.
                    sub_001249A0(ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1224));
                    }
                    else
                    {
                        // Register 17 walks the 8-byte records from begin (object+1204); register
                        // 19 keeps object+1204 so end at +1208 is reread each pass.
                        ctx->SetS32(3, ctx->GetS32(16) + 1204);
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1204));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                        ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
                        if (!(ctx->GetU64(17) == ctx->GetU64(2)))
                        {
                            // 1036779520 is 0x3DCC0000; OR-ing 52429 (0xCCCD) gives 0x3DCCCCCD,
                            // the IEEE-754 single nearest 0.1, loaded as raw bits into FPU
                            // register 20 as the scale factor.
                            ctx->SetS32(1, 1036779520);
                            ctx->SetU64(1, ctx->GetU64(1) | 52429);
                            ctx->SetFpuBits(20, ctx->GetU32(1));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
                            do
                            {
                                // Arguments for sub_003F19B0: register 4 = first record word +
                                // 704, register 5 = 1, register 6 = word at (value at object+1224)
                                // + 8, registers 7 and 8 zero and FPU register 12 zero; +1224 is
                                // reread every pass.
                                ctx->SetS32(5, 1);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1224));
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(18, ctx->GetS32(2) + 704);
                                ctx->SetFpuBits(12, ctx->GetU32(0));
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x35518C);
                                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_003F19B0(ctx, ram);
                                // Register 18 survives the call, so register 4 is reloaded from it
                                // to pass the same address again.
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    // The record's second word is converted to float and
                                    // multiplied by 0.1 (7 gives about 0.7), then sub_00403EC8
                                    // receives the address, the prior result in register 5, 1 in
                                    // register 6 and the product in FPU register 12; records
                                    // written by sub_00354F00 hold a remainder of division by 10
                                    // there, so the factor lies between -0.9 and 0.9.
                                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                                    ctx->F[12] = Ps2Float.CvtSW((int)ctx->GetFpuBits(12));
                                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetS32(6, 1);
                                    ctx->SetU64(31, 0x3551AC);
                                    ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]);
                                    sub_00403EC8(ctx, ram);
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                                ctx->SetS32(17, ctx->GetS32(17) + 8);
                                if (ctx->GetU64(17) == ctx->GetU64(2))
                                {
                                    break;
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
                            }
                            while (true);
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1224));
                    }
                    // Register 4 holds the word at object+1224 on both branches; when nonzero it
                    // goes to sub_004525B8 and the field is zeroed afterwards.
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x3551D0);
                        sub_004525B8(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1224, ctx->GetU32(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76));
                    }
                    // -65 is 0xFFFFFFBF, so the AND clears only bit 64 (0x40) of the flag word,
                    // the bit sub_00354F00 sets.
                    ctx->SetS32(3, -65);
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(2));
                }
                // Restoring register 16 on this path and the one above means every exit leaves it
                // unchanged for the caller.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            }
            // Restores the remaining registers, the return address and FPU register 20's bits,
            // then frees the 96-byte frame before reporting the return to the dispatcher.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

    }
}

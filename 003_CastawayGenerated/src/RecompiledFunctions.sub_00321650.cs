/*
 * Runs one routine against an emulated MIPS register file (ctx) and memory (ram). Its first
 * argument, kept in register 16, is a base object, and its second, kept in register 18, is a
 * second object. Nothing past the frame set-up happens when the word at base+1948 is zero or an
 * early helper check fails. Otherwise it fills the 248-byte block at base+1580 from one of two
 * sources and may rescale and extend vector lists. It then updates flag words and block pointers
 * in the base object and passes base-relative blocks to sub_001931C8 or to stored function
 * pointers. Every exit restores the saved registers.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4 and 5, and helper calls take theirs in registers 4 to 8,
    /// with results read back from register 2, as in the MIPS convention. Register 29 is the stack
    /// pointer, and register 0 is the MIPS zero register, so an add with it acts as a plain move
    /// and a store of it writes zero.
    /// </summary>
    public static unsafe void sub_00321650(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handles entry at this address, the routine returns
        // at once, before the stack pointer or any memory is touched.
        if (RuntimeDispatcher.CheckEntry(0x321650, ctx, ram)) return;
        // Opens a 256-byte frame. Offsets 144 to 255 hold saved 128-bit registers 16 to 22 and
        // offset 128 holds register 31. The low 128 bytes are scratch for small vectors and for
        // the buffer passed to sub_003DB8E8.
        ctx->SetS32(29, ctx->GetS32(29) + -256);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(18));
        // Register 16 holds the first argument for the rest of the routine, and every base+offset
        // access below goes through it.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU64(31));
        // A zero word at base+1948 skips straight to the register restore at the end, so none of
        // the writes below happen.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1948));
        bool b1 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 18 keeps the second argument for the later updates of that object and for the
        // calls made through it.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        if (!b1)
        {
            // Register 31 is loaded with a resume address before each call. Because these loads
            // overwrite it, the copy saved at stack+128 is what the final OnReturn uses.
            ctx->SetU64(31, 0x32168cul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1828));
            sub_002535B0(ctx, ram);
            // sub_002535B0 receives the word at base+1828. A zero result ends the routine early,
            // and register 16 is restored here because the jump lands past the general restore.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
                goto L5;
            }
            // sub_00215868 is called with the word at base+1828 plus 132 and the value 34. Its
            // result is used as an address, and a nonzero signed 16-bit value there also ends the
            // routine early.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1828));
            ctx->SetS32(5, 34);
            ctx->SetU64(31, 0x3216a4ul);
            ctx->SetS32(4, ctx->GetS32(4) + 132);
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0));
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
                goto L5;
            }
            // Chooses the copy source. Register 2 ends up 0 when the signed halfword at offset
            // 1376 of the object at base+1828 is zero. Otherwise it is bit 1 of the halfword at
            // offset 192 of the object whose address sits at offset 1424. For example, a halfword
            // of 6 (binary 110) shifts to 3 and masks to 1, which takes the first path below.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1828));
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1424));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192));
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) >> 1));
                ctx->SetU64(2, ctx->GetU64(2) & 1);
            }
            bool b2 = ctx->GetU64(2) == ctx->GetU64(0);
            // A nonzero bit takes the first path, which copies from a block at a fixed offset from
            // the constant in registers 4 and 5 and then jumps to L0. A zero bit falls through to
            // the path that builds its source with sub_0017D2A0.
            ctx->SetS32(5, 5308416);
            if (!b2)
            {
                ctx->SetS32(4, 5308416);
                ctx->SetS32(2, ctx->GetS32(5) + 18984);
                // Registers 2 and 8 both point at the same block, constant+18984. The next six
                // calls fill its first 12 bytes from the block 16 bytes earlier (constant+18968),
                // using an unaligned 8-byte load/store pair followed by one 32-bit word.
                ctx->SetS32(9, ctx->GetS32(4) + 18968);
                ctx->SetS32(8, ctx->GetS32(5) + 18984);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(9) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(9));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(8) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8, ctx->GetU32(7));
                // Register 6 is the destination base+1580 and register 17 the source. Register 21
                // keeps the destination and register 17 keeps the source for the pointer stores
                // made after L2.
                ctx->SetS32(6, ctx->GetS32(16) + 1580);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(6) | ctx->GetU64(17));
                // Zeroes the words at source offsets 240 and 244 before copying. Both fall inside
                // the 24-byte tail copied after the loop (offsets 224 to 247), so the destination
                // receives them cleared too.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 240, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 244, ctx->GetU32(0));
                // OR-ing the two addresses and keeping the low three bits tests whether both are
                // 8-byte aligned. A result of 0 picks the loop with plain 64-bit reads and writes;
                // anything else picks the loop built from left/right partial loads and stores,
                // which work at any alignment. For instance, addresses ending in 0x08 and 0x2C
                // give 0x2C & 7 = 4, so the partial-access loop runs.
                ctx->SetU64(3, ctx->GetU64(3) & 7);
                bool b3 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
                if (!b3)
                {
                    // Each loop stops when the source pointer reaches source+224, so it copies 224
                    // bytes in 7 passes of 32. Being do-while loops, they run at least once.
                    // Registers 19 (stack+16) and 22 (the constant) are set here because code
                    // after L0 reads them on this path.
                    ctx->SetS32(3, ctx->GetS32(17) + 224);
                    ctx->SetS32(19, ctx->GetS32(29) + 16);
                    ctx->SetS32(22, 5308416);
                    do
                    {
                        // All four 8-byte values are read before any is written, and each uses a
                        // left/right pair, so no alignment of either address is assumed.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 15);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 8);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 23);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 16);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 31);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 24);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(6) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(6));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(6) + 15);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(6) + 8);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(6) + 23);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(6) + 16);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 31);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(6) + 24);
                        // Source and destination advance together by 32, but only the source
                        // pointer is compared with the end address.
                        ctx->SetS32(2, ctx->GetS32(2) + 32);
                        bool b4 = !(ctx->GetU64(2) == ctx->GetU64(3));
                        ctx->SetS32(6, ctx->GetS32(6) + 32);
                        if (!b4) break;
                    }
                    while (true);
                }
                else
                {
                    ctx->SetS32(3, ctx->GetS32(17) + 224);
                    ctx->SetS32(19, ctx->GetS32(29) + 16);
                    ctx->SetS32(22, 5308416);
                    do
                    {
                        // Same 32-byte step as the partial-access loop, using plain 64-bit
                        // accesses, which this branch reaches only when both addresses passed the
                        // alignment test.
                        ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2) + 0));
                        ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2) + 8));
                        ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2) + 16));
                        ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(2) + 24));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(6) + 0, ctx->GetU64(9));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU64(4));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(6) + 16, ctx->GetU64(5));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(6) + 24, ctx->GetU64(7));
                        ctx->SetS32(2, ctx->GetS32(2) + 32);
                        bool b5 = !(ctx->GetU64(2) == ctx->GetU64(3));
                        ctx->SetS32(6, ctx->GetS32(6) + 32);
                        if (!b5) break;
                    }
                    while (true);
                }
                // Copies the remaining 24 bytes, offsets 224 to 247, for 248 in total. The loops
                // leave registers 2 and 6 pointing at those offsets.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(2) + 15);
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(2) + 8);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 23);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 16);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(6));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(6) + 15);
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(6) + 8);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 23);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(6) + 16);
                // Skips the second path. Control resumes at L0 with registers 17, 19, 21 and 22
                // set as the later code expects.
                goto L0;
            }
            // Second path: sub_0017D2A0 is called with the base, base+336, base+388 and two zero
            // arguments in registers 4 to 8. Register 17 keeps base+388, which is both the copy
            // source and the vector block worked on below.
            ctx->SetS32(17, ctx->GetS32(16) + 388);
            ctx->SetS32(5, ctx->GetS32(16) + 336);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x321808ul);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0017D2A0(ctx, ram);
            // Uses the same alignment choice and 224-byte loop as the first path, here from
            // base+388 to base+1580, ending when the source reaches base+612; register 21 keeps
            // base+1580. Register 4 is set to stack+32 in the loop set-up and still holds it when
            // sub_003DB8E8 is called. Register 20 holds the constant whose nearby words are read
            // below.
            ctx->SetS32(5, ctx->GetS32(16) + 1580);
            ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(17) | ctx->GetU64(5));
            ctx->SetU64(2, ctx->GetU64(2) & 7);
            bool b6 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
            if (!b6)
            {
                ctx->SetS32(2, ctx->GetS32(16) + 612);
                ctx->SetS32(20, 5308416);
                ctx->SetS32(19, ctx->GetS32(29) + 16);
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                ctx->SetS32(22, 5308416);
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 15);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 8);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 23);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 16);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 31);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 24);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(5));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(5) + 15);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(5) + 8);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 23);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(5) + 16);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(5) + 31);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(5) + 24);
                    ctx->SetS32(3, ctx->GetS32(3) + 32);
                    bool b7 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(5, ctx->GetS32(5) + 32);
                    if (!b7) break;
                }
                while (true);
            }
            else
            {
                ctx->SetS32(2, ctx->GetS32(16) + 612);
                ctx->SetS32(20, 5308416);
                ctx->SetS32(19, ctx->GetS32(29) + 16);
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                ctx->SetS32(22, 5308416);
                do
                {
                    ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 0));
                    ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 8));
                    ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 16));
                    ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 24));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 0, ctx->GetU64(6));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU64(7));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 16, ctx->GetU64(8));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(5) + 24, ctx->GetU64(9));
                    ctx->SetS32(3, ctx->GetS32(3) + 32);
                    bool b8 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(5, ctx->GetS32(5) + 32);
                    if (!b8) break;
                }
                while (true);
            }
            // Copies the 24-byte tail, completing 248 bytes as in the first path.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 15);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 8);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 23);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 16);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 15);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(5) + 8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(5) + 23);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(5) + 16);
            // Register 2 is register 20 minus 17680. The words at its offsets 0 and 12 give the
            // scale factor and the threshold used below, and the float bit patterns built in F2,
            // F4 and F3 act as weights.
            ctx->SetS32(2, ctx->GetS32(20) + -17680);
            ctx->SetS32(1, 1050214400);
            ctx->SetU64(1, ctx->GetU64(1) | 39322);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(1, 1058471936);
            ctx->SetU64(1, ctx->GetU64(1) | 2621);
            ctx->SetFpuBits(4, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(6));
            ctx->SetS32(1, 1038155776);
            ctx->SetU64(1, ctx->GetU64(1) | 18350);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(5));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(1));
            // Adding 4294949616 wraps in 32-bit unsigned arithmetic to register 20 minus 17680,
            // the same address as register 2. The three floats from base+388 are each multiplied
            // by this word, and the scaled vector sits at stack+0, +4 and +8.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294949616));
            ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
            ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            // F2 becomes the weighted sum F6·F2 + F5·F4 + F1·F3 of the scaled components, which is
            // then compared with F7, the word at offset 12.
            ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(6));
            ctx->F[4] = Ps2Float.Mul(ctx->F[5], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(5));
            ctx->F[3] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
            // The vector is changed only when the weighted sum is below F7; otherwise the scaled
            // copy already on the stack is kept.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[7]);
            bool b12 = !ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(1));
            if (!b12)
            {
                ctx->SetS32(1, 897974272);
                ctx->SetU64(1, ctx->GetU64(1) | 14269);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // A sum that is also below the constant now in F0 replaces all three components
                // with F7. The value is written to stack+16..24 and then copied 12 bytes down to
                // stack+0 through registers 9 and 2.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(7));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(7));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(7));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 23);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 16);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 7);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
                }
                else
                {
                    // Otherwise every component is multiplied by F7/sum. Because the sum is linear
                    // in the components, it then equals F7 up to rounding: a sum of 0.5 with F7 =
                    // 2 gives a factor of 4. Results go to stack+0, +4 and +8.
                    ctx->F[0] = Ps2Float.Div(ctx->F[7], ctx->F[2]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                    ctx->F[2] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
                }
            }
            // Writes the resulting three floats back over the first 12 bytes at base+388.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(17));
            ctx->SetS32(3, ctx->GetS32(20) + -17680);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(7));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // The word at base+388+240 counts 24-byte entries starting at base+388+16. The first
            // three floats of each entry are multiplied by F3, the word at offset 4 of the
            // register-20 region. A count of zero or below skips the loop, and the count is reread
            // from memory on every pass.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240));
            bool b15 = ctx->GetS64(2) <= 0;
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
            if (!b15)
            {
                ctx->SetS32(3, ctx->GetS32(17) + 16);
                do
                {
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(1));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240));
                    ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1u : 0u);
                    bool b16 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + 24);
                    if (!b16) break;
                }
                while (true);
            }
            // Applies the same scaling to the list counted by the word at base+388+244, whose
            // entries start at base+388+128 and lie 32 bytes apart.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            bool b17 = ctx->GetS64(2) <= 0;
            if (!b17)
            {
                ctx->SetS32(3, ctx->GetS32(17) + 128);
                do
                {
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(1));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244));
                    ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1u : 0u);
                    bool b18 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + 32);
                    if (!b18) break;
                }
                while (true);
            }
            // Builds a point at stack+16..24. The words at +16 and +20 take register 0's value and
            // +24 takes the constant in F0. sub_003DB8E8 is then called with another constant in
            // F12 and the stack+32 buffer in register 4.
            ctx->SetS32(1, -1082130432);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
            ctx->SetS32(1, -1077346304);
            ctx->SetU64(1, ctx->GetU64(1) | 4059);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(31, 0x321abcul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetFpuBits(0));
            sub_003DB8E8(ctx, ram);
            // Applies what sub_003DB8E8 left at stack+32 (four rows 16 bytes apart, three floats
            // used per row) to the point. Each result component is x·row0 + y·row1 + z·row2 +
            // row3, an affine transform with row 3 as the translation. Results go to stack+96..104
            // and are copied back to stack+16..24.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(4, 4);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
            ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
            ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
            ctx->F[7] = Ps2Float.Mul(ctx->F[5], ctx->F[7]);
            ctx->F[6] = Ps2Float.Mul(ctx->F[5], ctx->F[6]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
            ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[9]);
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68));
            ctx->F[8] = Ps2Float.Mul(ctx->F[4], ctx->F[8]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
            ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[9]);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 156));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
            ctx->SetS32(2, ctx->GetS32(3) + 224);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetFpuBits(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 103);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 96);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(6));
            // Transforms that point again with the 3×3 block at offset 224 of the object whose
            // address sits at offset 156 of the second argument. Rows lie at +0, +16 and +32 of
            // the block, and there is no translation term. The result is stored at stack+96..104.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            ctx->F[7] = Ps2Float.Mul(ctx->F[6], ctx->F[7]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 224));
            ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            ctx->F[8] = Ps2Float.Mul(ctx->F[6], ctx->F[8]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
            ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
            ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[5]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 40));
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36));
            ctx->F[4] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
            ctx->F[5] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[8]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[9]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetFpuBits(0));
            // Register 4 still holds 4 from the earlier call set-up. A count of exactly 4 at
            // base+388+240 is therefore lowered to 3 before appending, and the append raises it
            // back to 4.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240));
            bool b19 = !(ctx->GetU64(2) == ctx->GetU64(4));
            ctx->SetS32(4, 24);
            if (!b19)
            {
                ctx->SetS32(2, 3);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 240, ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240));
            }
            ctx->SetS32(5, ctx->GetS32(20) + -17680);
            // The entry offset is count·24, and LO and HI are filled as the MIPS multiply does.
            // With a count of 2, entry 2 starts at base+388+64, and its bytes 12..23 (reached as
            // +28..+39 from base+388+48) receive the transformed point.
            long mult_r_19 = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
            ctx->LO = (ulong)(int)mult_r_19;
            ctx->HI = (ulong)(int)(mult_r_19 >> 32);
            ctx->SetS32(3, (int)mult_r_19);
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(17));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 103);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 96);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 35);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 28);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36, ctx->GetU32(7));
            // Bytes 0..11 of the same entry receive three copies of the float at register 20 minus
            // 17680 plus 8, staged through stack+112..120. The count is then incremented and
            // stored.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            long mult_r_27 = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
            ctx->LO = (ulong)(int)mult_r_27;
            ctx->HI = (ulong)(int)(mult_r_27 >> 32);
            ctx->SetS32(2, (int)mult_r_27);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116, ctx->GetFpuBits(0));
            ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(17));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 119);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 112);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 23);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 24, ctx->GetU32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 240, ctx->GetU32(2));
        // Both paths meet here. The word at base+1932 is set to 1 first. If the word at base+1944
        // equals 1, or the word at base+1916 is zero, the words at 1944 and 1932 both end up
        // cleared.
        L0:
            ctx->SetS32(2, 1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1944));
            bool b20 = ctx->GetU64(3) == ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1932, ctx->GetU32(2));
            if (!b20)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1916));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1944, ctx->GetU32(0));
                    goto L1;
                }
                // Otherwise sub_00348D30 is called with the base. A zero result, or a nonzero
                // result with a nonzero word at base+1904, leaves 1932 at 1 and 1944 unchanged and
                // goes to L2. Only a nonzero result with a zero word at base+1904 falls through to
                // clearing both.
                ctx->SetU64(31, 0x321c94ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00348D30(ctx, ram);
                bool b22 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(22) + 19760);
                if (b22)
                {
                    goto L2;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1904));
                bool b23 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(22) + 19760);
                if (b23)
                {
                    goto L2;
                }
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1944, ctx->GetU32(0));
        L1:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1932, ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(22) + 19760);
        L2:
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1828));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 384));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(5, 3);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 1639);
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 1632);
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1640));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(9));
            // Indirect call through a table. The object's first word addresses the table, the
            // signed halfword at table+224 is added to the object address to form register 4, and
            // the word at table+228 is the target.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1520));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 224));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 228));
            uint t0_2601 = ctx->GetU32(3);
            ctx->SetU64(31, 0x321cf4ul);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t0_2601, ctx, ram);
            // After the call, stack+24 receives a constant float and F1 takes the float at base+4.
            ctx->SetS32(1, 1073741824);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1828));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(0));
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1374));
            bool b26 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            // When the halfword at offset 1374 of the object at base+1828 is nonzero, a float at
            // base+4 that is not equal to register 0's bits but is below the constant in F0 is
            // overwritten with register 0's bits, and F1 is reloaded.
            if (!b26)
            {
                ctx->SetFpuBits(2, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[2]);
                if (!ctx->Cop1Condition)
                {
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    if (ctx->Cop1Condition)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetFpuBits(2));
                    }
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                }
            }
            // These pointer stores happen on every route past L2. base+1488 gets the block at
            // base+1580 (register 21), and base+1308, base+1368 and base+1548 get the source block
            // held in register 17.
            ctx->SetFpuBits(0, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1488, ctx->GetU32(21));
            // A float at base+4 equal to register 0's bits ends the routine here, and no block is
            // handed on.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1308, ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1548, ctx->GetU32(17));
            bool b27 = ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1368, ctx->GetU32(17));
            if (!b27)
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // When the float is below the constant in F0, the blocks at base+1280, base+1460
                // and, at L4, base+1400 each go to sub_001931C8 with the base in register 4, in
                // that order.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                bool b30 = !ctx->Cop1Condition;
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (!b30)
                {
                    ctx->SetU64(31, 0x321d88ul);
                    ctx->SetS32(5, ctx->GetS32(16) + 1280);
                    sub_001931C8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x321d94ul);
                    ctx->SetS32(5, ctx->GetS32(16) + 1460);
                    sub_001931C8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    goto L4;
                }
                // Otherwise the second argument's object is updated. When its word at offset 184
                // differs from register 17, that word is set to it. A table method of the object
                // at offset 152 is then called with register 17, the table being reached through
                // that object's word at offset 96, with entries at +368 and +372.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 184));
                bool b31 = ctx->GetU64(2) == ctx->GetU64(17);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                if (!b31)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 184, ctx->GetU32(17));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 152));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 96));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 368));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372));
                    uint t0_2638 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x321dc4ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(t0_2638, ctx, ram);
                }
                // The function pointer stored at base+1320 is called with the second argument and
                // base+1280, after which offset 176 of the second argument is zeroed.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1320));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                uint t0_2645 = ctx->GetU32(2);
                ctx->SetU64(31, 0x321dd4ul);
                ctx->SetS32(5, ctx->GetS32(16) + 1280);
                RuntimeDispatcher.CallIndirect(t0_2645, ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 176, ctx->GetU32(0));
                // sub_00120278 receives the word at offset 1520 of the object at base+1828. A
                // nonzero result passes base+1460 to sub_001931C8. A zero result instead points
                // offset 184 of the second argument at the block stored at base+1488, calling the
                // same table method when that changes it, then calls the function pointer at
                // base+1500 with base+1460 and zeroes offset 176 again.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1828));
                ctx->SetU64(31, 0x321de4ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1520));
                sub_00120278(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1488));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 184));
                    if (ctx->GetU64(2) == ctx->GetU64(5))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1500));
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 184, ctx->GetU32(5));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 152));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 96));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 368));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372));
                        uint t0_2675 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x321e18ul);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(t0_2675, ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1500));
                    }
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    uint t0_2682 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x321e28ul);
                    ctx->SetS32(5, ctx->GetS32(16) + 1460);
                    RuntimeDispatcher.CallIndirect(t0_2682, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 176, ctx->GetU32(0));
                    goto L3;
                }
                ctx->SetU64(31, 0x321e38ul);
                ctx->SetS32(5, ctx->GetS32(16) + 1460);
                sub_001931C8(ctx, ram);
            // Both routes then pass base+1340 and, at L4, base+1400 to sub_001931C8. Every jump to
            // L4 sets register 4 to the base first, so base+1400 is computed from it.
            L3:
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x321e44ul);
                ctx->SetS32(5, ctx->GetS32(16) + 1340);
                sub_001931C8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            L4:
                ctx->SetU64(31, 0x321e50ul);
                ctx->SetS32(5, ctx->GetS32(4) + 1400);
                sub_001931C8(ctx, ram);
            }
        }
        // Restores register 16 on the normal path; the two early exits restore it themselves
        // before jumping to L5.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
    L5:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

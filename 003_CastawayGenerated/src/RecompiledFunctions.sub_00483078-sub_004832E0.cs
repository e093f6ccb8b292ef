/*
 * Runs a queue of two-byte records held in a 512-slot ring, with one method that starts things up,
 * one producer and one endless consumer. Registers follow the MIPS convention: r29 is the stack
 * pointer, r31 the return address, r4–r6 the arguments, r2 the result and r16–r22 callee-saved.
 * sub_00483150 runs once: it obtains a handle from sub_00482560 and stores it at 0x5AFEB0, calls
 * sub_00482360, and records that result at 0x4A53D0. sub_00483240 appends records and then passes
 * the 0x5AFEB0 word to sub_00482590, while sub_00483078 passes that word to sub_004825A0 before
 * each read. sub_004832E0 also gets a handle from sub_00482560 and passes it to sub_00482570
 * before it returns.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Entry point: 0x00483078
    public static unsafe void sub_00483078(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true the whole body is skipped, and the same
        // guard opens every method here.
        if (RuntimeDispatcher.CheckEntry(0x00483078, ctx, ram)) return;
        // Uses a 128-byte frame; r17 keeps the argument as the ring base, with the read counter at
        // +0 and record pairs starting at +8.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(17));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(21));
        ctx->SetS32(22, 5963776);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(20));
        ctx->SetS32(21, 5308416);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(19));
        ctx->SetS32(20, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(18));
        ctx->SetS32(19, 2);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(16));
        // r18 and r16 point at the type byte (+8) and the value byte (+9) of slot 0, so slot i
        // sits at offset 2*i from each.
        ctx->SetS32(18, ctx->GetS32(17) + 8);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(31));
        ctx->SetS32(16, ctx->GetS32(17) + 9);
        // The loop has no exit in this method, so the registers saved above are never restored
        // here.
        for (;;)
        {
            ctx->SetU64(31, 0x004830C0);
            // The unsigned 32-bit add wraps, so 0x5B0000 + 0xFFFFFEB0 gives 0x5AFEB0; the word
            // read there is the value sub_00483150 stored.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294966960));
            sub_004825A0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
            // Masks the counter to 0..511 and stores masked+1, so it wraps without overflow: a
            // counter of 511 reads slot 511 (offset 1022) and stores 512, and the next pass reads
            // slot 0.
            ctx->SetU64(3, ctx->GetU64(3) & 511);
            ctx->SetS32(4, ctx->GetS32(3) + 1);
            ctx->SetS32(3, (int)ctx->GetU32(3) << (int)1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(4));
            ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(3));
            ctx->SetS32(6, ctx->GetS32(16) + ctx->GetS32(3));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 0));
            bool b0 = ctx->GetU64(2) == ctx->GetU64(20);
            // r5 = 1 when the type byte is below 2; the byte is zero-extended, so that means type
            // 0 or 1.
            ctx->SetU64(5, (ulong)(ctx->GetS64(2) < 2 ? 1 : 0));
            // Type 1 passes its value byte to sub_00482410.
            if (b0)
            {
                ctx->SetU64(31, 0x00483128);
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 0));
                sub_00482410(ctx, ram);
                continue;
            }
            bool b1 = ctx->GetU64(5) == ctx->GetU64(0);
            // This a0 (0x510000 − 25824 = 0x509B20) survives only on the fall-through path; each
            // dispatch branch overwrites it.
            ctx->SetS32(4, ctx->GetS32(21) + -25824);
            if (!b1)
            {
                // Type 1 was already taken, so in this branch only type 0 remains and it goes to
                // sub_00482490.
                bool b2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                if (b2)
                {
                    ctx->SetU64(31, 0x00483118);
                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0));
                    sub_00482490(ctx, ram);
                    continue;
                }
            }
            else
            {
                // Type 2 passes its value byte to sub_004824D0.
                bool b3 = ctx->GetU64(2) == ctx->GetU64(19);
                ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));
                if (b3)
                {
                    ctx->SetU64(31, 0x00483138);
                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0));
                    sub_004824D0(ctx, ram);
                    continue;
                }
            }
            // Types 3 to 255 call sub_00484BE8 with a0 = 0x509B20, and the record's value byte is
            // not used.
            ctx->SetU64(31, 0x00483148);
            sub_00484BE8(ctx, ram);
        }
    }

    // Entry point: 0x00483150
    public static unsafe void sub_00483150(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00483150, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(16));
        ctx->SetS32(16, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU64(31));
        // Reads the word at 0x4A53D0 (0x4A0000 + 21456); if it is positive the method does nothing
        // and returns -1, while zero or a negative earlier result allows another attempt.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 21456));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(18));
        bool b0 = ctx->GetS64(2) > 0L;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(17));
        bool opened = false;
        if (!b0)
        {
            // Builds a block at sp+48 for sub_00482560: +4 = 255, +8 = 0, +20 = 0x509B48 (0x510000
            // − 25784).
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, 255);
            ctx->SetS32(17, ctx->GetS32(2) + -25784);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(29) + 48);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(17));
            ctx->SetU64(31, 0x00483194);
            ctx->SetS32(18, 5963776);
            sub_00482560(ctx, ram);
            bool b1 = ctx->GetS64(2) < 0L;
            // The result is stored at 0x5AFEB0 before its sign is checked.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294966960, ctx->GetU32(2));
            if (!b1)
            {
                // Builds a block at sp for sub_00482360: +4 = 0x483078 (0x480000 + 12408), the
                // entry of sub_00483078; +8 = 0x5AFAB0; +12 = 1024, the exact distance from
                // 0x5AFAB0 to 0x5AFEB0; +16 = 0x512670; +20 = 0; +32 = 0x509B48.
                ctx->SetS32(2, 4718592);
                ctx->SetS32(3, 5963776);
                ctx->SetS32(5, 5308416);
                ctx->SetS32(2, ctx->GetS32(2) + 12408);
                ctx->SetS32(3, ctx->GetS32(3) + -1360);
                ctx->SetS32(5, ctx->GetS32(5) + 9840);
                ctx->SetS32(6, 1024);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(17));
                ctx->SetU64(31, 0x004831D8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
                sub_00482360(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                bool b2 = ctx->GetS64(4) >= 0L;
                // The result is stored whatever its sign, so a negative value leaves 0x4A53D0
                // non-positive and the guard at the top lets a later call retry.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 21456, ctx->GetU32(4));
                if (b2)
                {
                    opened = true;
                }
                else
                {
                    // On failure, the handle saved at 0x5AFEB0 is passed to sub_00482570.
                    ctx->SetU64(31, 0x004831EC);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294966960));
                    sub_00482570(ctx, ram);
                }
            }
        }
        if (opened)
        {
            ctx->SetS32(2, 5963776);
            ctx->SetS32(3, ctx->GetS32(2) + -328);
            // Clears the read and write counters at 0x5AFEB8 and 0x5AFEBC, then passes 0x5AFEB8 as
            // a1 while a0 still holds the sub_00482360 result.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294966968, ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0048320C);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
            sub_004833A8(ctx, ram);
            ctx->SetU64(31, 0x00483214);
            sub_00482450(ctx, ram);
            // The result of sub_00482450 becomes a0 for sub_004823F0, with a1 = 1.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00483220);
            ctx->SetS32(5, 1);
            sub_004823F0(ctx, ram);
            // Re-reads 0x4A53D0, so success returns the non-negative result of sub_00482360.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 21456));
        }
        else
        {
            // Covers the three cases: a value already present, a failure in sub_00482560 and a
            // failure in sub_00482360.
            ctx->SetS32(2, -1);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // Entry point: 0x00483240
    public static unsafe void sub_00483240(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00483240, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(16));
        // Makes the syscall with r3 = -47, then keeps r2 in s0 and compares it with the caller's
        // a0.
        ctx->SetS32(3, -47);
        RuntimeDispatcher.Syscall(ctx, ram, (uint)0x00000000);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool b0 = ctx->GetU64(16) == ctx->GetU64(4);
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) < 256 ? 1 : 0));
        if (!b0)
        {
            ctx->SetU64(31, 0x00483268);
            // On a mismatch nothing is queued, and r2 is left as sub_004824A0 returns it.
            sub_004824A0(ctx, ram);
        }
        else
        {
            // Queues only if the value is below 256 (unsigned), so it fits the byte slot, and the
            // word at 0x4A53D0 is nonzero.
            bool b1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4849664);
            bool b2 = false;
            if (!b1)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 21456));
                b2 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(3, 5963776);
            }
            if (b2)
            {
                ctx->SetS32(5, 5963776);
                ctx->SetS32(3, ctx->GetS32(3) + -328);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294966960));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                // Applies the same mask-then-store-plus-one scheme to the write counter at
                // 0x5AFEBC; with a counter of 3 the record lands at 0x5AFEC6 (type) and 0x5AFEC7
                // (value).
                ctx->SetU64(2, ctx->GetU64(2) & 511);
                ctx->SetS32(6, (int)ctx->GetU32(2) << (int)1);
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
                // Type 0 is written, which sub_00483078 routes to sub_00482490.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 8, (byte)ctx->GetU32(0));
                ctx->SetU64(31, 0x004832c0);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 9, (byte)ctx->GetU32(16));
                // Passes the 0x5AFEB0 word to sub_00482590 after the record is in place.
                sub_00482590(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(2, -1);
            }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // Entry point: 0x004832D8
    public static unsafe void sub_004832D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004832D8, ctx, ram)) return;
        // Gives back 32 bytes of stack and then enters sub_004832E0, whose 80-byte frame leaves
        // the net frame 48 bytes below the caller's sp.
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_004832E0(ctx, ram);
    }

    // Entry point: 0x004832E0
    public static unsafe void sub_004832E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004832E0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(16));
        // Tests bit 16 (0x10000) of Cop0 register 12; when it is clear the method returns
        // 0x80008008 without doing anything more.
        ctx->SetS32(2, (int)ctx->Cop0[12]);
        ctx->SetS32(3, 65536);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // Builds a block at sp for sub_00482560: +4 = 1, +8 = 0, +20 = 0x509B60 (0x510000 −
            // 25760).
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, 1);
            ctx->SetS32(2, ctx->GetS32(2) + -25760);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(2));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00483330);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
            sub_00482560(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            bool b0 = ctx->GetS64(16) >= 0L;
            // a1 receives the saved argument before the branch, so it reaches sub_0048A830.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (!b0)
            {
                // SetS32 sign-extends, so the result is 0xFFFFFFFF80008003, a negative 64-bit
                // value.
                ctx->SetS32(2, unchecked((int)0x80000000));
                ctx->SetU64(2, ctx->GetU64(2) | 32771);
            }
            else
            {
                ctx->SetU64(31, 0x00483350);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0048A830(ctx, ram);
                ctx->SetS32(5, 4718592);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // Calls sub_0048A960 with a0 = the sub_0048A830 result, a1 = 0x483520 (0x480000 +
                // 13600) and a2 = the handle.
                ctx->SetS32(5, ctx->GetS32(5) + 13600);
                ctx->SetU64(31, 0x00483364);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0048A960(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                bool b1 = ctx->GetS64(17) < 0L;
                // On a negative result the handle goes to sub_00482570 and that negative value is
                // returned.
                if (b1)
                {
                    ctx->SetU64(31, 0x00483378);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00482570(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(31, 0x00483388);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // Otherwise the handle is passed to sub_004825A0 and then to sub_00482570, and
                    // 0 is returned.
                    sub_004825A0(ctx, ram);
                    ctx->SetU64(31, 0x00483390);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00482570(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
        }
        else
        {
            // Sign-extended like the other error code, this gives 0xFFFFFFFF80008008.
            ctx->SetS32(2, unchecked((int)0x80000000));
            ctx->SetU64(2, ctx->GetU64(2) | 32776);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}

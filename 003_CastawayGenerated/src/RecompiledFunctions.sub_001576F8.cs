/*
 * Runs a guest routine on the emulated CPU context. It builds a 288-byte stack frame, saves
 * callee-saved registers, and keeps its two incoming arguments in registers 21 and 18 across
 * calls. When sub_0015A078 yields zero, it leaves 3 in register 2 and returns. Otherwise it gives
 * sub_00166308 a stack buffer that later loops read as four 12-byte entries. It then picks one of
 * two constants from flag bits of the second argument and passes it to sub_00151AE8; a nonzero
 * result leads to walking the entries as pairs (i, (i+1) % 4), through sub_00157960 when enabled
 * and then through sub_001572B8.
 */
using System.Buffers.Binary;
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_001576F8
    public static unsafe void sub_001576F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001576F8, ctx, ram)) return;
        // Frame layout: sp+0 and sp+16 take 12-byte copies, sp+32..79 holds four 12-byte entries,
        // sp+80 and sp+96 hold per-edge copies, sp+112 the return address, sp+128..271 saved
        // vectors, sp+272 float register 20.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -288));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(21));
        // Register 18 keeps incoming argument 1 and register 21 keeps argument 0, because the
        // saved registers survive the nested calls below.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(31));
        // Register 31 gets the guest return address before each call, since callees end by handing
        // register 31 to RuntimeDispatcher.OnReturn.
        ctx->SetU64(31, 0x00157734);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 272, ctx->GetFpuBits(20));
        // Called with the incoming argument registers 4 and 5 unchanged; its result in register 2
        // is kept in register 16.
        sub_0015A078(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool b1 = ctx->GetU64(16) == ctx->GetU64(0);
        // The epilogue never writes register 2, so this 3 is the return value when register 16 is
        // zero.
        ctx->SetS32(2, 3);
        if (!b1)
        {
            // Register 5 points at the stack buffer at sp+32, which sub_00166308 receives as its
            // second argument.
            ctx->SetS32(5, (int)(ctx->GetS32(29) + 32));
            ctx->SetS32(3, -1);
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
            bool more;
            do
            {
                more = !(ctx->GetU64(2) == ctx->GetU64(3));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
            } while (more);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00157774);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00166308(ctx, ram);
            // Bits 7 and 3 of the word at offset 496 choose the constant and whether the first
            // edge loop runs. Example: 0x88 gives 0x899BA3EB with register 17 = 1, 0x80 gives the
            // same constant with register 17 = 0, and 0x08 gives 0x7604C163.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 496));
            ctx->SetS32(2, ctx->GetS32(3) >> 7);
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            bool b2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(3) >> 3);
            if (!b2)
            {
                ctx->SetU64(2, ctx->GetU64(2) & 1);
                bool b3 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // The constant is built in two steps, upper 16 bits first and then OR-ing in the
                // lower 16, so its low 32 bits are 0x899BA3EB.
                ctx->SetS32(5, unchecked((int)0x899B0000));
                ctx->SetU64(5, ctx->GetU64(5) | 0xa3eb);
                if (!b3)
                {
                    ctx->SetS32(17, 1);
                }
            }
            else
            {
                ctx->SetS32(5, 0x76040000);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(5) | 0xc163);
            }
            ctx->SetU64(31, 0x001577C4);
            // Called with register 4 = the value from sub_0015A078 and register 5 = the chosen
            // constant; a zero result skips all remaining work and leaves 0 in register 2 as the
            // return value.
            sub_00151AE8(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            bool b4 = ctx->GetU64(19) == ctx->GetU64(0);
            // Register 16 is reloaded here on both paths; the continuing path reuses it as a loop
            // counter, and the epilogue reloads it again.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
            if (!b4)
            {
                bool b5 = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (!b5)
                {
                    // Setup for the first edge loop: register 22 and register 20 point at the two
                    // 12-byte copy areas, register 30 is the 12-byte stride, and register 17 walks
                    // the entries.
                    ctx->SetS32(22, (int)(ctx->GetS32(29) + 80));
                    ctx->SetS32(20, (int)(ctx->GetS32(29) + 96));
                    ctx->SetS32(30, 12);
                    ctx->SetS32(23, -1);
                    ctx->SetS32(17, (int)(ctx->GetS32(29) + 32));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    while (true)
                    {
                        ctx->SetS32(16, (int)(ctx->GetS32(3) + 1));
                        ctx->SetS32(2, (int)(ctx->GetS32(3) + 4));
                        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                        // With register 16 = i + 1 always at least 1, this test is always true, so
                        // register 2 becomes i + 1 rather than i + 4.
                        ctx->SetU64(3, ctx->GetS64(23) < ctx->GetS64(16) ? 1UL : 0UL);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(0));
                        if (!(ctx->GetU64(3) == 0))
                        {
                            ctx->SetU64(2, ctx->GetU64(16));
                        }
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        // Shifting right and then left by 2 clears the low two bits, so
                        // subtracting gives (i + 1) % 4. For i = 3: 4 - 4 = 0, and the next entry
                        // wraps back to entry 0.
                        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)(ctx->GetS32(16) - ctx->GetS32(2)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetFpuBits(0));
                        { long __p = (long)ctx->GetS32(2) * (long)ctx->GetS32(30); ctx->LO = (ulong)(int)__p; ctx->HI = (ulong)(int)(__p >> 32); ctx->SetS32(3, (int)__p); }
                        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                        // Advancing by 12 moves the current-entry pointer through sp+32, 44, 56
                        // and 68.
                        ctx->SetS32(17, (int)(ctx->GetS32(17) + 12));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetFpuBits(0));
                        ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(29)));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + 32));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetFpuBits(1));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                        ctx->SetU64(31, 0x0015785C);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetFpuBits(0));
                        // Called with register 4 = argument 0, register 5 = argument 1, register 6
                        // = sp+80 (copy of entry i) and register 7 = sp+96 (copy of entry next).
                        sub_00157960(ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetS64(3) < 4L ? 1UL : 0UL);
                        // Stops once the counter reaches 4, so edges 0..3 each get one call.
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        // Preloads the first float of the next entry for the following pass.
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    }
                }
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00157878);
                ctx->SetS32(17, 12);
                sub_0017B408(ctx, ram);
                ctx->SetS32(22, -1);
                // The float result of sub_0017B408 is kept in callee-saved float register 20 and
                // later passed as float register 12 on each call in the second loop.
                ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                ctx->SetU64(31, 0x00157888);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0017B1D8(ctx, ram);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                // The left/right load pair reads 8 bytes at argument1+32 without needing 8-byte
                // alignment; with the following word, 12 bytes are copied to sp+16.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(18) + 39);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(18) + 32);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(6));
                ctx->SetU64(31, 0x001578AC);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0017B3F8(ctx, ram);
                // Register 2 holds the address returned by sub_0017B3F8; 12 bytes from it are
                // copied to sp+0 in the same unaligned way.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(5));
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(16, (int)(ctx->GetS32(3) + 1));
                do
                {
                    // Same wrap-around as the first loop: register 7 ends as (i + 1) % 4, and
                    // register 4 = i * 12 is the offset of entry i.
                    ctx->SetS32(7, (int)(ctx->GetS32(3) + 4));
                    ctx->SetU64(2, ctx->GetS64(22) < ctx->GetS64(16) ? 1UL : 0UL);
                    { long __p = (long)ctx->GetS32(3) * (long)ctx->GetS32(17); ctx->LO = (ulong)(int)__p; ctx->HI = (ulong)(int)(__p >> 32); ctx->SetS32(4, (int)__p); }
                    if (!(ctx->GetU64(2) == 0))
                    {
                        ctx->SetU64(7, ctx->GetU64(16));
                    }
                    // This bit pattern is single-precision 1.0, passed as float register 13.
                    ctx->SetS32(1, 0x3f800000);
                    ctx->SetFpuBits(13, ctx->GetU32(1));
                    ctx->SetS32(7, (int)(ctx->GetS32(7) >> 2));
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(7, (int)(ctx->GetU32(7) << 2));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    ctx->SetS32(7, (int)(ctx->GetS32(16) - ctx->GetS32(7)));
                    ctx->SetS32(6, (int)(ctx->GetS32(4) + ctx->GetS32(29)));
                    { long __p = (long)ctx->GetS32(7) * (long)ctx->GetS32(17); ctx->LO = (ulong)(int)__p; ctx->HI = (ulong)(int)(__p >> 32); ctx->SetS32(2, (int)__p); }
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetS32(6, (int)(ctx->GetS32(6) + 32));
                    ctx->SetU64(8, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetS32(7, (int)(ctx->GetS32(2) + ctx->GetS32(29)));
                    ctx->SetU64(31, 0x0015791C);
                    ctx->SetS32(7, (int)(ctx->GetS32(7) + 32));
                    // Called with register 4 = argument 0, register 5 = the sub_00151AE8 result,
                    // registers 6 and 7 = the buffer addresses of entries i and next, register 8 =
                    // the sub_0017B1D8 result, and float registers 12 and 13.
                    sub_001572B8(ctx, ram);
                    ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetS64(3) < 4L ? 1UL : 0UL);
                    ctx->SetS32(16, (int)(ctx->GetS32(3) + 1));
                } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            }
        }
        // Restores saved registers from the same slots the prologue used; every path reaches this
        // point.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 288));
        // Control returns to the guest address just restored into register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Blends a target object's state toward a second source by a factor passed in FPU register 12,
 * starting from the values at [obj+112]: first two four-float vectors, then per-element floats and
 * bytes in a loop. The object arrives in register 4 and is kept in register 16, and the factor is
 * kept in FPU register 20, so both are saved in a 160-byte frame alongside registers 17–20 and 31
 * and restored before OnReturn. The target and the second source are each found through the same
 * null-checked chain: field +20, or else the +20 field of the object at +24. The target chain is
 * re-read before every write. Between writes the method makes indirect calls through a table
 * reached from the target's +76, and afterwards it re-reads from memory everything it needs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments come in the context registers, not C# parameters: register 4 holds the object, FPU
    /// register 12 the factor, and register 29 serves as the stack pointer into ram.
    /// </summary>
    public static void sub_00448630(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address, the body is skipped, so no frame is
        // pushed and nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x00448630u, ctx, ram)) return;
        // Reserves 160 bytes. Saved registers sit at 48..144, and the scratch area at 0..44 is
        // reused by both vector blends.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        // FPU register 20 is overwritten with the factor below, so the caller's bits are saved
        // here and restored at the end.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetFpuBits(20));
        // Keeps the object in register 16 because register 4 is reused as an argument and scratch
        // register throughout.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        // Resolves the second source into register 18. It takes the +20 field of the object at
        // [obj+28]; if that is zero, it follows that object's +24 pointer and takes the +20 field
        // there; if both are zero, register 18 ends as zero. Reads through register 18 below are
        // made without a further check.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        bool condDelay = ctx->GetU64(2) == ctx->GetU64(0);
        // This copy runs before the branch so the factor is set on both paths. Every blend below
        // computes base + (other - base) * factor.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        if (!condDelay)
        {
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24));
            condDelay = ctx->GetU64(2) == ctx->GetU64(0);
            // Cleared before the load so that a zero +24 pointer leaves register 18 at zero.
            ctx->SetU64(18, 0 + ctx->GetU64(0));
            if (!condDelay)
            {
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            }
        }
        // Resolves the target from the object itself in the same way: +20 if non-zero, else the
        // +20 field of the object at +24, else zero in register 6.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
        condDelay = !(ctx->GetU64(5) == ctx->GetU64(0));
        // Copied before the test so the non-zero path needs no extra step; the zero path
        // overwrites it.
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        if (!condDelay)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            condDelay = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(6, 0 + ctx->GetU64(0));
            if (!condDelay)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            }
        }
        // Register 4 is the base source at [obj+112]. Its four floats at +64..+76 are the start
        // point, and register 18's floats at +32..+44 are the end point.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 112));
        ctx->SetS32(2, ctx->GetS32(18) + 32);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32));
        ctx->SetS32(5, ctx->GetS32(6) + 32);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64));
        ctx->SetS32(3, ctx->GetS32(4) + 64);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[4]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        ctx->F[8] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        ctx->F[6] = Ps2Float.Sub(ctx->F[6], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(3));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(0));
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[20]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(8));
        ctx->F[5] = Ps2Float.Mul(ctx->F[6], ctx->F[20]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetFpuBits(6));
        ctx->F[7] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(7));
        // Base components are reloaded from memory because the registers holding them were
        // overwritten by the differences.
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        // Each component becomes base + step. With factor 0.25, base 2.0 and other 6.0, the
        // difference is 4.0, the step 1.0 and the result 3.0.
        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[8]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[7]);
        // The blended vector is staged in the frame at +0..+12 and then written to the target's
        // +32 vector: x straight from FPU register 4, and y, z, w copied back through FPU
        // registers 0 and 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 32, ctx->GetFpuBits(4));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetFpuBits(0));
        // The target is resolved again before the second blend, so its +20 and +24 links are read
        // fresh.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
        condDelay = !(ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        if (!condDelay)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            condDelay = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(6, 0 + ctx->GetU64(0));
            if (!condDelay)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            }
        }
        // Repeats the blend for the vector at +16: the base comes from [obj+112]+48, the other
        // from register 18 +16, and the result goes to target +16, reusing the same frame slots.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 112));
        ctx->SetS32(2, ctx->GetS32(18) + 16);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
        ctx->SetS32(5, ctx->GetS32(6) + 16);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48));
        ctx->SetS32(3, ctx->GetS32(4) + 48);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[4]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        ctx->F[8] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        ctx->F[6] = Ps2Float.Sub(ctx->F[6], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(3));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(0));
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[20]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(8));
        ctx->F[5] = Ps2Float.Mul(ctx->F[6], ctx->F[20]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44, ctx->GetFpuBits(6));
        ctx->F[7] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetFpuBits(7));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[8]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[7]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 16, ctx->GetFpuBits(4));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetFpuBits(0));
        // Resolves the target a third time, this time into register 5 for the call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
        condDelay = !(ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        if (!condDelay)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            condDelay = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, 0 + ctx->GetU64(0));
            if (!condDelay)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            }
        }
        // The target's +76 pointer leads to a table. A signed 16-bit adjustment at +104 is added
        // to the target address to form the call's first argument, and the routine address is read
        // from +108.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 76));
        // Register 17 becomes the element index for the loop and counts up from zero.
        ctx->SetU64(17, 0 + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 104));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108));
        uint jalAddr;
        jalAddr = ctx->GetU32(3);
        // Sets register 31 to the continuation address before the indirect call, as a call
        // instruction would.
        ctx->SetU64(31, 0x00448860ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jalAddr, ctx, ram);
        // The first byte of the second source is the element count. A zero count skips the loop;
        // because the loop tests at its end, a non-zero count runs at least one element.
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
        condDelay = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 19 is the byte offset of the current 56-byte record in both record arrays, and
        // register 20, cleared next, is the offset into a 4-byte float array.
        ctx->SetU64(19, 0 + ctx->GetU64(0));
        if (!condDelay)
        {
            ctx->SetU64(20, 0 + ctx->GetU64(0));
            do
            {
                // The target is re-resolved at the start of every element and again before each
                // write, so each step uses the links as they stand in memory at that moment.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                condDelay = !(ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
                if (!condDelay)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                    condDelay = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(8, 0 + ctx->GetU64(0));
                    if (!condDelay)
                    {
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                    }
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 112));
                // Element i's base float is word i of the array whose address is the first word of
                // [obj+112]. The shift turns the index into a byte offset; for example, i = 3
                // gives offset 12.
                ctx->SetS32(7, (int)ctx->GetU32(17) << 2);
                // The other value is the float at +16 of record i in the second source's record
                // array at +48, found at array + i * 56.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 48));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(19));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 76));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // The routine comes from +100 and the adjustment from +96 of the target's table.
                // The call receives the adjusted target in register 4, the index in register 5 and
                // the blended float in FPU register 12.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 96));
                ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[0]);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 100));
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]);
                jalAddr = ctx->GetU32(2);
                ctx->SetU64(31, 0x004488D0ul);
                // Finishes the blend in FPU register 12 just before the call that takes it as an
                // argument.
                ctx->F[12] = Ps2Float.Add(ctx->F[0], ctx->F[12]);
                RuntimeDispatcher.CallIndirect(jalAddr, ctx, ram);
                // After the call, blends float i of the array at [obj+112]+12 toward the +20 float
                // of record i, and stores the result at +20 of the target's record i at
                // [target+48] + i * 56.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                condDelay = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                if (!condDelay)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                    condDelay = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, 0 + ctx->GetU64(0));
                    if (!condDelay)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                    }
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 112));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 48));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 48));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(20));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(19));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetFpuBits(1));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                condDelay = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                if (!condDelay)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                    condDelay = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, 0 + ctx->GetU64(0));
                    if (!condDelay)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                    }
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 112));
                // Steps the float-array offset by 4 for the next element.
                ctx->SetS32(20, ctx->GetS32(20) + 4);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 48));
                // The byte blend takes byte i of the array at [obj+112]+24 as the base and the +24
                // byte of record i as the other value, so the difference ranges from -255 to 255
                // before scaling.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 48));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 24));
                ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(19));
                ctx->SetS32(17, ctx->GetS32(17) + 1);
                // With factor 0.5, base 100 and other 200 give difference 100, scaled 50, result
                // 150. Only the low 8 bits of the sum are stored.
                ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(5));
                ctx->SetFpuBits(0, ctx->GetU32(4));
                // The difference is converted to float, scaled, and converted back to an integer
                // before being added to the base byte.
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 24, (byte)ctx->GetU32(5));
                // The count is re-read from memory after each element, and the index comparison is
                // signed.
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
                ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(2)) ? 1ul : 0ul);
                condDelay = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Advances the record offset by the 56-byte stride. This step runs whether or not
                // the loop continues.
                ctx->SetS32(19, ctx->GetS32(19) + 56);
            }
            while (condDelay);
        }
        // Restores every register the prologue saved, including the caller's FPU register 20 and
        // register 31, which holds the return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        // Hands control back through the dispatcher, with the restored return address taken from
        // register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

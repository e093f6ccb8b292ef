/*
 * Implements a group of routines that work on the MIPS-style register file in CpuContext and on
 * the byte array ram. Each routine first calls a RuntimeDispatcher.CheckEntry guard with its own
 * address, then takes a stack frame from register 29 and saves the return address (register 31)
 * plus any of registers 16–18 it uses. It ends by restoring them and passing the saved return
 * address to RuntimeDispatcher.OnReturn. Arguments travel in registers 4–7 and results in register
 * 2. sub_0038A3D8 is the shared lookup: sub_0038A2F0 and two small wrappers call it, one passing
 * its result through and one reducing it to 0 or 1. The other routines either shift their
 * arguments down one register before calling on, or test packed bit fields to decide whether to
 * call.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in a0, keeps it in s0 throughout, and calls a series of routines on
    /// it. Registers s0–s2 are saved because they carry values across those calls.
    /// </summary>
    public static unsafe void sub_0038A2F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0u + 3711728u, ctx, ram)) return;
        // Reserves 64 bytes: s0, s1 and s2 as 128-bit values at offsets 48, 32 and 16, and ra as
        // 64-bit at offset 0. The restores at the end read the same offsets.
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, 48u + ctx->GetU32(29), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, 32u + ctx->GetU32(29), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, 16u + ctx->GetU32(29), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, 0u + ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3711756u);  // ra = call site return (jal sub_0038A3D8)
        // s0 takes the argument a0 so it survives the call below, which reuses argument registers.
        // Adding register 0, the zero register, makes this a plain copy.
        ctx->SetU64(16, ((ulong)(0ul + (ulong)(ctx->GetU64(4) + ctx->GetU64(0)))));
        sub_0038A3D8(ctx, ram);
        // a1 is the word at offset 72 of the object, and it stays in a1 as the second argument of
        // the indirect call.
        ctx->SetS32(5, ((int)(Ps2Memory.Read32(ctx, ram, 72u + ctx->GetU32(16)))));
        var a1NonZero = !((ulong)(ctx->GetU64(5)) == ctx->GetU64(0));
        // s1 keeps the result of sub_0038A3D8 for the test after the optional indirect call.
        ctx->SetU64(17, ((ulong)(0ul + (ulong)(ctx->GetU64(2) + ctx->GetU64(0)))));
        if (a1NonZero)
        {
            ctx->SetS32(2, 4849664);
            ctx->SetS32(6, 5111808);
            // Loads a function pointer from a fixed address formed from v0 plus a negative offset
            // (the uint addition wraps). The call then gets a0 = the object, a1 = the offset-72
            // word and a2 = a fixed constant.
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, 4294964652u + ctx->GetU32(2)))));
            ctx->SetS32(6, (int)((int)ctx->GetS32(6) + 13072));
            var target_a = (uint)(((uint)(ctx->GetU32(3))));
            ctx->SetU64(31, 3711792u);  // ra = call site return (jalr $v1)
            ctx->SetU64(4, ((ulong)(0ul + (ulong)(ctx->GetU64(16) + ctx->GetU64(0)))));
            RuntimeDispatcher.CallIndirect(target_a, ctx, ram);
        }

        // When the lookup returned nonzero, sub_003A35A8 gets that value as a0 and the object as
        // a1. a0 is set before the test either way.
        var s1NonZero = !((ulong)(ctx->GetU64(17)) == ctx->GetU64(0));
        ctx->SetU64(4, ((ulong)(0ul + (ulong)(ctx->GetU64(17) + ctx->GetU64(0)))));
        if (s1NonZero)
        {
            ctx->SetU64(31, 3711808u);  // ra = call site return (jal sub_003A35A8)
            ctx->SetU64(5, ((ulong)(0ul + (ulong)(ctx->GetU64(16) + ctx->GetU64(0)))));
            sub_003A35A8(ctx, ram);
        }

        ctx->SetU64(4, ((ulong)(0ul + (ulong)(ctx->GetU64(16) + ctx->GetU64(0)))));
        ctx->SetU64(31, 3711820u);  // ra = call site return (jal sub_003ACD28)
        // s2 is the flag that decides the final step: it starts at 0 and is set to 1 by either of
        // the two checks below.
        ctx->SetU64(18, ((ulong)(0ul + (ulong)(ctx->GetU64(0) + ctx->GetU64(0)))));
        sub_003ACD28(ctx, ram);
        // First check: when sub_003ACD28 returns 13, s1 becomes 1 only if sub_003ACE70 then
        // returns 0 (unsigned v0 < 1). Any other result leaves s1 at 0.
        ctx->SetS32(3, 13);
        var typeDiffers = !(((ctx->GetU64(2) == ctx->GetU64(3))));
        ctx->SetU64(17, ((ulong)(0ul + (ulong)(ctx->GetU64(0) + ctx->GetU64(0)))));
        if (!typeDiffers)
        {
            ctx->SetU64(31, 3711840u);  // ra = call site return (jal sub_003ACE70)
            ctx->SetU64(4, ((ulong)(0ul + (ulong)(ctx->GetU64(16) + ctx->GetU64(0)))));
            sub_003ACE70(ctx, ram);
            ctx->SetU64(17, (ulong)((ctx->GetU64(2) < 1ul) ? 1L : 0L));
        }

        if (!((ulong)(ctx->GetU64(17)) == ctx->GetU64(0)))
        {
            ctx->SetS32(18, 1);
        }
        else
        {
            // The second check repeats the pattern with 18 and calls sub_003ACD28 afresh. For
            // example, results 18 and then 0 set s2 to 1.
            ctx->SetU64(4, ((ulong)(0ul + (ulong)(ctx->GetU64(16) + ctx->GetU64(0)))));
            ctx->SetU64(31, 3711864u);  // ra = call site return (jal sub_003ACD28)
            ctx->SetU64(17, ((ulong)(0ul + (ulong)(ctx->GetU64(0) + ctx->GetU64(0)))));
            sub_003ACD28(ctx, ram);
            ctx->SetS32(3, 18);
            if ((ctx->GetU64(2) == ctx->GetU64(3)))
            {
                ctx->SetU64(31, 3711884u);  // ra = call site return (jal sub_003ACE70)
                ctx->SetU64(4, ((ulong)(0ul + (ulong)(ctx->GetU64(16) + ctx->GetU64(0)))));
                sub_003ACE70(ctx, ram);
                ctx->SetU64(17, (ulong)((ctx->GetU64(2) < 1ul) ? 1L : 0L));
            }

            if (!((ulong)(ctx->GetU64(17)) == ctx->GetU64(0)))
            {
                ctx->SetS32(18, 1);
            }
        }

        if (((ulong)(ctx->GetU64(18)) == ctx->GetU64(0)))
        {
            // s0 is restored inside each branch rather than once afterward, because the last
            // branch still needs the object in s0 to pass as a1.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, 48u + ctx->GetU32(29)));
        }
        else
        {
            // With the flag set, the word at offset 76 is used only when nonzero. sub_00394EB8
            // gets that word plus 36, and its result goes to sub_00392970 with the object as a1.
            ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, 76u + ctx->GetU32(16)))));
            if ((ulong)(ctx->GetU64(4)) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, 48u + ctx->GetU32(29)));
            }
            else
            {
                ctx->SetU64(31, 3711924u);  // ra = call site return (jal sub_00394EB8)
                ctx->SetS32(4, (int)((int)ctx->GetS32(4) + 36));
                sub_00394EB8(ctx, ram);
                ctx->SetU64(4, ((ulong)(0ul + (ulong)(ctx->GetU64(2) + ctx->GetU64(0)))));
                ctx->SetU64(31, 3711936u);  // ra = call site return (jal sub_00392970)
                ctx->SetU64(5, ((ulong)(0ul + (ulong)(ctx->GetU64(16) + ctx->GetU64(0)))));
                sub_00392970(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, 48u + ctx->GetU32(29)));
            }
        }

        // Restores s1, s2 and ra from the offsets saved at entry, then releases the 64-byte frame
        // before control passes back through OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, 32u + ctx->GetU32(29)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, 16u + ctx->GetU32(29)));
        ctx->SetU64(31, ((ulong)(Ps2Memory.Read64(ctx, ram, 0u + ctx->GetU32(29)))));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    /// <summary>
    /// Returns in v0 the word at offset 12 of the pointer stored at offset 76 of the object in a0.
    /// It returns 0 instead when sub_003ACD28 gives 19 and sub_003ACE70 then gives 0, when that
    /// pointer is 0, or when the pointer equals a fixed marker constant.
    /// </summary>
    public static unsafe void sub_0038A3D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0u + 3711960u, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, 32u + ctx->GetU32(29), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, 16u + ctx->GetU32(29), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, 0u + ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3711984u);  // ra = call site return (jal sub_003ACD28)
        ctx->SetU64(16, ((ulong)(0ul + (ulong)(ctx->GetU64(4) + ctx->GetU64(0)))));
        sub_003ACD28(ctx, ram);
        // s1 starts at 0 and becomes 1 only when the result is 19 and sub_003ACE70 then returns 0.
        ctx->SetS32(3, 19);
        var typeDiffers = !(((ctx->GetU64(2) == ctx->GetU64(3))));
        ctx->SetU64(17, ((ulong)(0ul + (ulong)(ctx->GetU64(0) + ctx->GetU64(0)))));
        if (!typeDiffers)
        {
            ctx->SetU64(31, 3712004u);  // ra = call site return (jal sub_003ACE70)
            ctx->SetU64(4, ((ulong)(0ul + (ulong)(ctx->GetU64(16) + ctx->GetU64(0)))));
            sub_003ACE70(ctx, ram);
            ctx->SetU64(17, (ulong)((ctx->GetU64(2) < 1ul) ? 1L : 0L));
        }

        var s1NonZero = !((ulong)(ctx->GetU64(17)) == ctx->GetU64(0));
        // v0 is preset to 0 so that each early exit below returns 0 without another write.
        ctx->SetU64(2, ((ulong)(0ul + (ulong)(ctx->GetU64(0) + ctx->GetU64(0)))));
        if (s1NonZero)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, 32u + ctx->GetU32(29)));
        }
        else
        {
            ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, 76u + ctx->GetU32(16)))));
            var a0IsZero = (((ulong)(ctx->GetU64(4)) == ctx->GetU64(0)));
            // s0 is restored before the tests on a0, because the object is no longer needed and a0
            // now holds the offset-76 pointer.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, 32u + ctx->GetU32(29)));
            if (!a0IsZero)
            {
                // Builds the marker from a sign-extended upper half OR'd with a lower half. The
                // word loaded into a0 is sign-extended too, so the 64-bit comparison matches
                // exactly when the 32-bit values are equal.
                ctx->SetS32(2, -1163067392);
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 61453u));
                var a0IsMarker = ((ctx->GetU64(4) == ctx->GetU64(2)));
                ctx->SetU64(2, ((ulong)(0ul + (ulong)(ctx->GetU64(0) + ctx->GetU64(0)))));
                if (!a0IsMarker)
                {
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, 12u + ctx->GetU32(4)))));
                }
            }
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, 16u + ctx->GetU32(29)));
        ctx->SetU64(31, ((ulong)(Ps2Memory.Read64(ctx, ram, 0u + ctx->GetU32(29)))));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    /// <summary>
    /// Calls sub_0038A3D8 with the same a0 and returns its v0 unchanged. Only ra needs saving, in a
    /// 16-byte frame.
    /// </summary>
    public static unsafe void sub_0038A448(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0u + 3712072u, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, 0u + ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3712088u);  // ra = call site return (jal sub_0038A3D8)
        sub_0038A3D8(ctx, ram);
        ctx->SetU64(31, ((ulong)(Ps2Memory.Read64(ctx, ram, 0u + ctx->GetU32(29)))));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    public static unsafe void sub_0038A468(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0u + 3712104u, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, 0u + ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3712120u);  // ra = call site return (jal sub_0038A3D8)
        sub_0038A3D8(ctx, ram);
        ctx->SetU64(31, ((ulong)(Ps2Memory.Read64(ctx, ram, 0u + ctx->GetU32(29)))));
        // Turns the lookup result into 0 or 1 with an unsigned compare. v0 = 5 gives 1, v0 = 0
        // gives 0, and a value with the top bit set still gives 1.
        ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1L : 0L));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    /// <summary>
    /// Drops a0 and moves a1 and a2 down into a0 and a1 before calling sub_00386160, so the callee
    /// sees the caller's second and third arguments.
    /// </summary>
    public static unsafe void sub_0038A488(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0u + 3712136u, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -16));
        ctx->SetU64(4, ((ulong)(0ul + (ulong)(ctx->GetU64(5) + ctx->GetU64(0)))));
        Ps2Memory.Write64(ctx, ram, 0u + ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3712156u);  // ra = call site return (jal sub_00386160)
        ctx->SetU64(5, ((ulong)(0ul + (ulong)(ctx->GetU64(6) + ctx->GetU64(0)))));
        sub_00386160(ctx, ram);
        ctx->SetU64(31, ((ulong)(Ps2Memory.Read64(ctx, ram, 0u + ctx->GetU32(29)))));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    /// <summary>
    /// Same shift with three arguments: a1, a2 and a3 become a0, a1 and a2 for sub_00384FF0.
    /// </summary>
    public static unsafe void sub_0038A4A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0u + 3712168u, ctx, ram)) return;
        ctx->SetU64(4, ((ulong)(0ul + (ulong)(ctx->GetU64(5) + ctx->GetU64(0)))));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -16));
        ctx->SetU64(5, ((ulong)(0ul + (ulong)(ctx->GetU64(6) + ctx->GetU64(0)))));
        Ps2Memory.Write64(ctx, ram, 0u + ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3712192u);  // ra = call site return (jal sub_00384FF0)
        ctx->SetU64(6, ((ulong)(0ul + (ulong)(ctx->GetU64(7) + ctx->GetU64(0)))));
        sub_00384FF0(ctx, ram);
        ctx->SetU64(31, ((ulong)(Ps2Memory.Read64(ctx, ram, 0u + ctx->GetU32(29)))));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    /// <summary>
    /// Calls sub_003AC5C8 with the object in a0 unless two packed fields both equal 1. When it
    /// skips the call, v0 is left holding 1.
    /// </summary>
    public static unsafe void sub_0038A4D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0u + 3712208u, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + -16));
        // t0 keeps the object because a0 is reused as the constant 1 for the comparison.
        ctx->SetU64(8, ((ulong)(0ul + (ulong)(ctx->GetU64(4) + ctx->GetU64(0)))));
        Ps2Memory.Write64(ctx, ram, 0u + ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, 1);
        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, 0u + ctx->GetU32(8)))));
        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, 92u + ctx->GetU32(8)))));
        // v0 becomes bits 6–17 of the word at offset 0, and v1 bits 18–19 of the word at offset
        // 92. For example, 0x40040 at offset 0 gives (0x40040>>6)&4095 = 1, and 0x40000 at offset
        // 92 gives 1.
        ctx->SetS32(2, (int)((uint)(ctx->GetS32(2)) >> 6));
        ctx->SetS32(3, (int)((uint)(ctx->GetS32(3)) >> 18));
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) & 3u));
        var modeDiffers = !((ctx->GetU64(3) == ctx->GetU64(4)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 4095u));
        var skipCall = false;
        if (!modeDiffers)
        {
            // skipCall is true only when both fields are 1, since v1 already equals 1 on this
            // path. ra is restored here so that the skip path needs no further work.
            skipCall = ((ctx->GetU64(2) == ctx->GetU64(3)));
            ctx->SetU64(31, ((ulong)(Ps2Memory.Read64(ctx, ram, 0u + ctx->GetU32(29)))));
        }

        if (!skipCall)
        {
            ctx->SetU64(31, 3712268u);  // ra = call site return (jal sub_003AC5C8)
            ctx->SetU64(4, ((ulong)(0ul + (ulong)(ctx->GetU64(8) + ctx->GetU64(0)))));
            sub_003AC5C8(ctx, ram);
            // ra is reloaded after the call because sub_003AC5C8 overwrites it.
            ctx->SetU64(31, ((ulong)(Ps2Memory.Read64(ctx, ram, 0u + ctx->GetU32(29)))));
        }

        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

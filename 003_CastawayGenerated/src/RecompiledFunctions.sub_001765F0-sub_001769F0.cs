/*
 * Runs a set of routines against a CpuContext register file and a flat byte array of guest RAM.
 * Each routine reads its arguments from registers 4 and 5, returns a value in register 2, and
 * treats register 0 as zero. Each method first calls RuntimeDispatcher.CheckEntry with the address
 * its name spells in hex, and stops at once if that returns true. Most methods reserve a frame by
 * lowering register 29, save registers 16–18 and the return address (register 31) there, and
 * restore them before passing register 31 to RuntimeDispatcher.OnReturn. The methods share fields
 * of the objects passed in register 4 and words in a block based at 5308416. For example,
 * sub_00176880 fills offset 484 of its object, and sub_001768F0 passes that same field to
 * sub_003C0540 and then clears it.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Resets fields of the object in register 4 at offsets 88 and 140. It then may set offset 348
    /// of an object reached through the global word at 5328176 + 372. It returns early without
    /// touching the object when that global word is nonzero, sub_001DD450 returns nonzero for it,
    /// and the word at 5328176 + 996 is zero.
    /// </summary>
    public static unsafe void sub_001765F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1533424, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // Register 16 keeps the object pointer for the whole method, because register 4 is reused
        // as an argument and as a scratch register below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        // 5308416 + 19760 = 5328176, the base whose words at +372 and +996 are read. Register 18,
        // set just below, keeps 5308416 so the same base can be rebuilt later from a saved
        // register.
        ctx->SetS32(17, ctx->GetS32(2) + 19760);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 372));
        var cr12 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        var skipToRestore = false;
        if (!cr12)
        {
            ctx->SetU64(31, 1533476);
            sub_001DD450(ctx, ram);
            // When sub_001DD450 returns zero in register 2, the method skips the +996 test and
            // does the full reset below.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 996));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // Early exit path: only register 16 is restored here, and the shared tail
                    // restores registers 17, 18 and 31.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                    skipToRestore = true;
                }
            }
        }
        var vec17Restored = false;
        if (!skipToRestore)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140));
            var cr13 = ctx->GetU64(2) == ctx->GetU64(0);
            // Offset 88 is cleared every time. Offset 140 is only written when it is nonzero, so
            // either way it ends as zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88, (uint)(ctx->GetU64(0)));
            if (!cr13)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140, (uint)(ctx->GetU64(0)));
            }
            // Rebuilds 5328176 from register 18 and reads the word at +372 again. The follow-on
            // pointer at +1520 comes from this fresh read.
            ctx->SetS32(2, ctx->GetS32(18) + 19760);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372));
            var cr17 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            if (!cr17)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1520));
                var cr18 = ctx->GetU64(4) == ctx->GetU64(0);
                // Register 2 holds the compare value. If the word at +196 of the +1520 object is
                // 10, then 9 is written at its +348. A value of 11 leaves +348 untouched.
                ctx->SetS32(2, 10);
                if (!cr18)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 196));
                    var cr20 = ctx->GetU64(3) != ctx->GetU64(2);
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                    if (cr20)
                    {
                        // The flag records that register 17 has already been reloaded, so the
                        // shared tail does not reload it again.
                        vec17Restored = true;
                    }
                    else
                    {
                        ctx->SetS32(2, 9);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 348, (uint)(ctx->GetU64(2)));
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                    }
                }
            }
        }
        if (!vec17Restored)
        {
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        // Shared tail for all paths: restores register 18 and the return address, then releases
        // the 64-byte frame.
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears offset 204 of the object in register 4. Then, when the pointer stored at 5308416 +
    /// 19580 is nonzero, it clears four consecutive words of the object it points to. This method
    /// uses no stack frame.
    /// </summary>
    public static unsafe void sub_00176698(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1533592, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 204, (uint)(ctx->GetU64(0)));
        ctx->SetS32(2, 5308416);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19580));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, (uint)(ctx->GetU64(0)));
            // After this step register 2 points 8 bytes in. The following writes at +12, +4 and +8
            // therefore land at pointer offsets 20, 12 and 16, so with the write above, offsets 8
            // through 20 are all zeroed.
            ctx->SetS32(2, ctx->GetS32(2) + 8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, (uint)(ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, (uint)(ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, (uint)(ctx->GetU64(0)));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores 4915200 + 5872 = 4921072 at offset 8 of the object in register 4. It then calls
    /// sub_003C0480 with the same object still in register 4, but only when bit 0 of register 5 is
    /// set.
    /// </summary>
    public static unsafe void sub_001766C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1533640, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 5872);
        // Only bit 0 decides: a register 5 value of 3 leads to the call, while 2 does not.
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        var cr16 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, (uint)(ctx->GetU64(2)));
        if (!cr16)
        {
            ctx->SetU64(31, 1533676);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same pattern as sub_001766C8, but it writes 4915200 + 5848 = 4921048 at offset 16 and gates
    /// the sub_003C0480 call on bit 0 of register 5.
    /// </summary>
    public static unsafe void sub_001766F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1533688, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 5848);
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        var cr16 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, (uint)(ctx->GetU64(2)));
        if (!cr16)
        {
            ctx->SetU64(31, 1533724);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Initialises the object in register 4 without a frame or calls. It stores 6 in the first word
    /// and 4915200 + 5144 = 4920344 at offset 16, then zeroes the five words at offsets 20 through
    /// 36.
    /// </summary>
    public static unsafe void sub_00176738(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1533752, ctx, ram)) return;
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, 6);
        ctx->SetS32(2, ctx->GetS32(2) + 5144);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), (uint)(ctx->GetU64(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, (uint)(ctx->GetU64(2)));
        // Returns the object pointer itself in register 2.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28, (uint)(ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32, (uint)(ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36, (uint)(ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, (uint)(ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, (uint)(ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns a quotient in register 2. When the word at 5308416 + 20792 is zero and the argument
    /// in register 4 is nonzero, the result is sub_0034B3F8's return value divided by that
    /// argument. Otherwise the result is 2147483647.
    /// </summary>
    public static unsafe void sub_00176768(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1533800, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20792));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // A nonzero global word skips the call and goes straight to the fixed 2147483647 result.
        var cr16 = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        var divided = false;
        if (!cr16)
        {
            ctx->SetU64(31, 1533836);
            sub_0034B3F8(ctx, ram);
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                // Signed division truncates toward zero. For example, 100 / 7 puts 14 in LO and 2
                // in HI, and -7 / 2 puts -3 in LO and -1 in HI.
                int _divS = ctx->GetS32(2);
                int _divT = ctx->GetS32(16);
                // These branches fix LO and HI for a zero divisor (LO 1 or -1, HI the dividend)
                // and for int.MinValue / -1. In C#, that second case would otherwise throw
                // OverflowException.
                if (_divT == 0) { ctx->LO = (ulong)(_divS < 0 ? 1L : -1L); ctx->HI = (ulong)_divS; }
                else if (_divS == int.MinValue && _divT == -1) { ctx->LO = 0xFFFFFFFF80000000ul; ctx->HI = 0; }
                else { ctx->LO = (ulong)(_divS / _divT); ctx->HI = (ulong)(_divS % _divT); }
                if (ctx->GetU64(16) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 7); }
                ctx->SetU64(2, ctx->LO);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
                divided = true;
            }
        }
        if (!divided)
        {
            // 2147418112 | 65535 = 2147483647, which is int.MaxValue. This path runs when the
            // global word is nonzero or the argument is zero.
            ctx->SetS32(2, 2147418112);
            ctx->SetU64(2, ctx->GetU64(2) | 65535);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Prepares the object in register 4 and then hands it to sub_0016E5D8 together with the
    /// original second argument. Along the way it stores 4920120 at +104 and, if the global word at
    /// 5285536 is nonzero, passes it to sub_001E4C38. It also passes a nonzero word at +468 to
    /// sub_003C0540 and stores 4921048 at +444.
    /// </summary>
    public static unsafe void sub_001767C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1533896, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(3, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetS32(3, ctx->GetS32(3) + 4920);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 18 keeps the second argument across the nested calls for the final sub_0016E5D8
        // call.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // The 32-bit address addition wraps, so adding 4294944416 to 5308416 reads the word 22880
        // bytes lower, at 5285536. sub_00176938 reads this same word.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416));
        var cr20 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104, (uint)(ctx->GetU64(3)));
        if (!cr20)
        {
            ctx->SetU64(31, 1533956);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_001E4C38(ctx, ram);
        }
        // Register 4 holds the address of offset 468, and register 5 gets the word at offset 472.
        // Register 17 points at the embedded part starting at offset 428.
        ctx->SetS32(4, ctx->GetS32(16) + 468);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 468));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1uL : 0uL);
        var cr23 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(17, ctx->GetS32(16) + 428);
        if (!cr23)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 8);
            bool more;
            do
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1uL : 0uL);
                more = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 8);
            } while (more);
        }
        // Register 4 still holds the address of offset 468, so this reads that field. A nonzero
        // value is passed to sub_003C0540.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        var cr25 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 4915200);
        if (!cr25)
        {
            ctx->SetU64(31, 1534028);
            sub_003C0540(ctx, ram);
            // Register 2 is rebuilt because sub_003C0540 may return a value in it.
            ctx->SetS32(2, 4915200);
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 5848);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 1534052);
        // Offset 428 + 16 = 444 receives 4921048, the same value sub_001766F8 stores at offset 16
        // of its object.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, (uint)(ctx->GetU64(2)));
        sub_0016E5D8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00178020 and passes its result with the object to sub_001547A0. It then stores two
    /// fixed 32-bit patterns at offsets 80 and 84. Finally it stores at offset 484 the result of
    /// sub_003C0418, called with four times a count taken from a global pointer.
    /// </summary>
    public static unsafe void sub_00176880(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1534080, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1534100);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00178020(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 1534112);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001547A0(ctx, ram);
        // Each pattern is built in register 1 from an upper constant ORed with low bits, then
        // moved bit-for-bit into FPU registers 1 and 0. The raw bits are stored unchanged.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(3, 5308416);
        ctx->SetS32(1, 1036779520);
        ctx->SetU64(1, ctx->GetU64(1) | 52429);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84, ctx->GetFpuBits(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20148));
        // Double indirection: the word at 5308416 + 20148 is a pointer, and this loads the word it
        // points at. A zero result gives a count of 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Adding 4294967292 wraps to -4, so the count is the word just before the pointed-to
            // item. For example, a pointer of 4096 reads address 4092.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
        }
        ctx->SetU64(31, 1534172);
        // The count is multiplied by 4 before the call. For example, a count of 5 passes 20 in
        // register 4.
        ctx->SetS32(4, (int)ctx->GetU32(2) << 2);
        sub_003C0418(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 484, (uint)(ctx->GetU64(2)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00178020 and passes its result with the object to sub_00178788. It then empties
    /// offset 484, the field sub_00176880 fills.
    /// </summary>
    public static unsafe void sub_001768F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1534192, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1534212);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00178020(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 1534224);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00178788(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 484));
        // Both branches end with offset 484 set to zero. A nonzero value is passed to sub_003C0540
        // first.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 484, (uint)(ctx->GetU64(0)));
        }
        else
        {
            ctx->SetU64(31, 1534244);
            sub_003C0540(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 484, (uint)(ctx->GetU64(0)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs a fixed sequence of calls for the object in register 4. The call to sub_001E4C38 is
    /// made only when the word at 5285536 is nonzero, and sub_0017B868 only when the word at
    /// 4784128 + 8332 is nonzero. The chain ends with sub_00151968, sub_002800F0 and sub_00280418
    /// only when sub_0015A078 returns nonzero.
    /// </summary>
    public static unsafe void sub_00176938(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1534264, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416));
        var cr16 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 4784128);
        if (!cr16)
        {
            ctx->SetU64(31, 1534304);
            sub_001E4C38(ctx, ram);
            // Register 2 is rebuilt after the call because the callee may return a value in it.
            ctx->SetS32(2, 4784128);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8332));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 1534328);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0017B868(ctx, ram);
        }
        ctx->SetU64(31, 1534336);
        // Arguments are rebuilt from register 16 before each call, since register 16 is the only
        // copy of the object pointer kept across calls.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        sub_00178640(ctx, ram);
        ctx->SetU64(31, 1534344);
        sub_00178010(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(31, 1534356);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00177850(ctx, ram);
        ctx->SetU64(31, 1534364);
        sub_00178020(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 1534376);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0015A078(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // The nonzero result of sub_0015A078 stays in register 4 as the first argument to
        // sub_00151968. Its second argument is the word at +12 of the pointer stored at +448.
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 448));
            ctx->SetU64(31, 1534400);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            sub_00151968(ctx, ram);
            ctx->SetU64(31, 1534408);
            sub_002800F0(ctx, ram);
            // The arguments for sub_00280418 are sub_002800F0's result, the object address plus
            // 100, and 4915200 - 912 = 4914288.
            ctx->SetS32(6, 4915200);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(16) + 100);
            ctx->SetU64(31, 1534428);
            ctx->SetS32(6, ctx->GetS32(6) + -912);
            sub_00280418(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the low byte of register 2 at offset 396 of the object in register 4.
    /// </summary>
    public static unsafe void sub_001769F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1534448, ctx, ram)) return;
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 396, (byte)ctx->GetU64(2));
        // Control passes straight into sub_001769F8 with the same context and registers. This
        // method makes no OnReturn call of its own.
        sub_001769F8(ctx, ram);
    }
}

/*
 * Runs a block of PS2 routines against a CpuContext register file and a flat ram buffer. Inputs
 * arrive in registers 4 to 9, results leave in register 2, register 29 is the stack pointer and
 * register 31 the return address. Most methods build a stack frame in ram, save the registers 16
 * to 19 and 31 they change, and restore them before handing register 31 to
 * RuntimeDispatcher.OnReturn. Direct calls go to other sub_ methods; calls through tables in
 * memory go through RuntimeDispatcher.CallIndirect after register 31 is set to the resume address.
 * The routines cover a table lookup returning 1 or 0, an increment and a decrement of the word at
 * offset 16 of an object, a ratio calculation clamped to 0..1024, and short fixed sequences of
 * helper calls on one object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    // func_00246860 @ 0x246860
    public static void sub_00246860(CpuContext* ctx, byte* ram)
    {
        // RuntimeDispatcher gets the first chance at this function's address (0x246860); when
        // CheckEntry returns true the whole body is skipped, so no frame is built or torn down.
        if (RuntimeDispatcher.CheckEntry(2386016u, ctx, ram)) return;
        // Reserves 48 bytes: registers 16 and 17 are saved as 128-bit values at sp+32 and sp+16
        // and register 31 at sp, so the indirect call below cannot lose them.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // Adding register 0, used as zero throughout, makes these plain copies: register 16 keeps
        // the object pointer from a0 and register 17 the output pointer from a2.
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        // The null test on the output pointer is taken before v0 is cleared, so a null a2 returns
        // 0 without touching memory.
        bool branchCond0 = unchecked(ctx->GetU64(17) == ctx->GetU64(0));
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!branchCond0)
        {
            ctx->SetS32(2, 1);
            bool matched = true;
            // a1 is matched against two keys, the value 1 and a constant built from a high half
            // OR'ed with a low half; either match loads the table pointer held in the object's
            // first word into v1, anything else returns 0.
            if (unchecked(ctx->GetU64(5) == ctx->GetU64(2)))
            {
                ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            }
            else
            {
                ctx->SetS32(2, -1624571904);
                ctx->SetU64(2, unchecked(ctx->GetU64(2) | 49436ul));
                if (unchecked(ctx->GetU64(5) == ctx->GetU64(2)))
                {
                    ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                }
                else
                {
                    ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    matched = false;
                }
            }
            if (matched)
            {
                // The signed halfword at table+16 is added to the object pointer to form the
                // callee's a0, and the word at table+20 is the function address; e.g. an offset of
                // -8 on an object at 0x1000 passes 0x0FF8.
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 16u))));
                ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 20u))));
                uint calleeTmp0 = ctx->GetU32(2);
                ctx->SetU64(31, 2386096ul);
                ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
                // Register 31 was set to 0x2468B0 so the callee resumes here; afterwards the
                // unadjusted object pointer is written through the output pointer and v0 = 1
                // reports the match.
                RuntimeDispatcher.CallIndirect(calleeTmp0, ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
                ctx->SetS32(2, 1);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_002468D0 @ 0x2468D0
    public static void sub_002468D0(CpuContext* ctx, byte* ram)
    {
        // Increments the 32-bit word at a0+16 and returns the new value in v0; no frame is needed
        // because nothing is called, and the addition wraps at 32 bits.
        if (RuntimeDispatcher.CheckEntry(2386128u, ctx, ram)) return;
        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 16u))));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 16u), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_002468E0 @ 0x2468E0
    public static void sub_002468E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2386144u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16));
        // Register 6 keeps the object pointer because a0 is replaced before the indirect call.
        ctx->SetU64(6, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The decremented count is stored back on every path; when it is nonzero it is also the
        // result, e.g. 3 becomes 2 and 2 is returned.
        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 16u))));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
        bool branchCond0 = !unchecked(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 16u), ctx->GetU32(2));
        if (!branchCond0)
        {
            // Reached only when the count hits zero; the null test on the object guards only the
            // indirect call, and v0 is 0 afterwards either way.
            bool branchCond1 = unchecked(ctx->GetU64(6) == ctx->GetU64(0));
            ctx->SetS32(5, 3);
            if (!branchCond1)
            {
                // Same table layout as sub_00246860 but with the offset halfword at +32 and the
                // function at +36, called with a1 = 3.
                ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 32u))));
                ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 36u))));
                uint calleeTmp0 = ctx->GetU32(3);
                ctx->SetU64(31, 2386200ul);
                ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(calleeTmp0, ctx, ram);
            }
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_00246928 @ 0x246928
    public static void sub_00246928(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2386216u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
        // v0 = 1 when a1, as a signed value, is below 21; e.g. 20 passes and 21 fails. a0 and a1
        // are left untouched so sub_001E81F0 receives them as its own arguments.
        ctx->SetU64(2, unchecked(ctx->GetS64(5) < 21L ? 1ul : 0ul));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool branchCond0 = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(16, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        if (!branchCond0)
        {
            ctx->SetU64(31, 2386248ul);
            // The callee's v0 is stored through the saved a2 (held in register 16) and the method
            // returns 1; an a1 of 21 or more returns 0 without calling or storing.
            sub_001E81F0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            ctx->SetS32(2, 1);
        }
        else
        {
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        };
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_00246968 @ 0x246968
    public static void sub_00246968(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2386280u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        // A fixed constant, built from a high part plus an addition, is stored at s0+112 before
        // anything else.
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -14832));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, 4784128);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 112u), ctx->GetU32(2));
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)(int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 96u))));
        bool branchCond0 = unchecked(ctx->GetU64(4) == ctx->GetU64(0));
        // Clears the word at a fixed RAM address (register 3 plus 9324) on every call, whatever
        // the object.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 9324u), ctx->GetU32(0));
        // When the pointer at s0+96 is nonzero it is passed to sub_004525B8 and the field is
        // zeroed afterwards, so a repeated call skips this step.
        if (!branchCond0)
        {
            ctx->SetU64(31, 2386340ul);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 96u), ctx->GetU32(0));
        }
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + 8));
        ctx->SetU64(31, 2386356ul);
        // a1 is read from (s0+8)+12, that is s0+20, before the call, so sub_001E55B8 gets a0 =
        // s0+8 and that field as a1.
        ctx->SetS32(5, (int)(int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 12u))));
        sub_001E55B8(ctx, ram);
        // Bit 0 of the second argument, kept in register 17, decides whether the object is also
        // passed to sub_003C0480; e.g. 1 or 3 calls it, 0 or 2 does not.
        ctx->SetU64(2, unchecked(ctx->GetU64(17) & 1ul));
        if (unchecked(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        else
        {
            ctx->SetU64(31, 2386376ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        };
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_002469E0 @ 0x2469E0
    public static void sub_002469E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2386400u, ctx, ram)) return;
        // Returns at once; registers and memory are left as they were.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_002469E8 @ 0x2469E8
    public static void sub_002469E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2386408u, ctx, ram)) return;
        // Inputs are two signed values a0 and a1, a pair a2 and a3 compared to choose a mirrored
        // result, and output pointers in registers 8 and 9; register 8's word gets the larger of
        // a0 and a1 clamped to 0..1024, register 9's word a value around 512 from the
        // smaller-to-larger ratio.
        ctx->SetS32(2, unchecked(ctx->GetS32(4) + ctx->GetS32(5)));
        bool branchCond0 = !unchecked(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, unchecked(ctx->GetS64(4) < ctx->GetS64(5) ? 1ul : 0ul));
        // When a0 + a1 is zero the outputs are fixed at 0 and 512, and the +512 shift and clamping
        // below are skipped.
        if (!branchCond0)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(0));
            ctx->SetS32(2, 512);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(2));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        if (!unchecked(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // a0 < a1: the word at register 8 gets a1 and register 9's word gets 512 * (1 - a0/a1)
            // using the FPU constants 1.0f and 512.0f, turned back into an integer by
            // Ps2Float.CvtWS; e.g. a0 = 1, a1 = 4 gives 512 * 0.75 = 384.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(5));
            ctx->SetFpuBits(1, ctx->GetU32(4));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(2, ctx->GetU32(5));
            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
            ctx->SetS32(1, 1140850688);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            ctx->SetU64(2, unchecked(ctx->GetS64(6) < ctx->GetS64(7) ? 1ul : 0ul));
            ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[2]);
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(4, (int)ctx->GetFpuBits(1));
            bool branchCond3 = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(4));
            // If a2 < a3 the value is mirrored to 1024 minus it, so 384 becomes 640.
            if (!branchCond3)
            {
                ctx->SetS32(2, 1024);
                ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(4)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(2));
            }
        }
        else
        {
            // a0 >= a1: the same formula with the ratio a1/a0, register 8's word gets a0, and the
            // result is negated; e.g. a0 = 4, a1 = 1 gives -384.
            ctx->SetFpuBits(1, ctx->GetU32(5));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(2, ctx->GetU32(4));
            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
            ctx->SetS32(1, 1140850688);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(4));
            ctx->SetU64(3, unchecked(ctx->GetS64(6) < ctx->GetS64(7) ? 1ul : 0ul));
            ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[2]);
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(2, (int)ctx->GetFpuBits(1));
            ctx->SetS32(5, unchecked(ctx->GetS32(0) - ctx->GetS32(2)));
            bool branchCond1 = unchecked(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(5));
            // If a2 < a3 the negative value is mirrored to -1024 minus it, so -384 becomes -640.
            if (!branchCond1)
            {
                ctx->SetS32(2, -1024);
                ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(5)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(2));
            }
        }
        // Every nonzero-sum path then shifts register 9's word by 512, so the four examples above
        // end as 896, 1152, 128 and -128.
        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(9))));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 512));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(2));
        // Register 8's word is clamped: 1025 and up become 1024, negatives become 0; v0 keeps the
        // value read before any zeroing.
        ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8))));
        ctx->SetU64(3, unchecked(ctx->GetS64(3) < 1025L ? 1ul : 0ul));
        if (!unchecked(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8))));
        }
        else
        {
            ctx->SetS32(2, 1024);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(2));
            ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8))));
        }
        if (unchecked(ctx->GetS64(2) < 0L))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(0));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_00246B10 @ 0x246B10
    public static void sub_00246B10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2386704u, ctx, ram)) return;
        // Loads the word at v0+20 into v0 and continues straight into sub_00246B18, which has its
        // own frame and OnReturn, so that return ends both.
        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 20u))));
        sub_00246B18(ctx, ram);
    }

    // func_00246B18 @ 0x246B18
    public static void sub_00246B18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2386712u, ctx, ram)) return;
        // The 128-byte frame keeps registers 16 to 19 and 31 in its upper part and three scratch
        // areas below: sp+0 and sp+16, passed as a0 to the two helpers, and sp+32, holding the
        // incoming a1.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -128));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        ctx->SetU64(19, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        // Register 16 = object+8 and register 17 = sp+32 are passed as a1 and a2 to both
        // sub_001E5508 and sub_001E5548, with a0 = sp for the first and a0 = sp+16 for the second.
        ctx->SetS32(16, unchecked(ctx->GetS32(19) + 8));
        ctx->SetS32(17, unchecked(ctx->GetS32(29) + 32));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(5));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2386768ul);
        ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_001E5508(ctx, ram);
        ctx->SetS32(18, unchecked(ctx->GetS32(29) + 16));
        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 2386788ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        sub_001E5548(ctx, ram);
        // Compares the first words at sp and sp+16 after both calls; a0 is set to the saved object
        // pointer before branching, which only the unequal path uses.
        ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(2, (int)(int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 16u))));
        bool branchCond0 = !unchecked(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetU64(4, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
        if (!branchCond0)
        {
            // Equal words: a pointer read at a fixed address plus 1424 leads to the word at its
            // +88, which becomes a0 for sub_001A60F0 with the saved a1 and a2 = 0; a nonzero
            // result is passed on to sub_001DB990.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(5, (int)(int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u))));
            ctx->SetS32(3, (int)(int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 1424u))));
            ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 2386828ul);
            ctx->SetS32(4, (int)(int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 88u))));
            sub_001A60F0(ctx, ram);
            bool branchCond1 = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            if (!branchCond1)
            {
                ctx->SetU64(31, 2386844ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                sub_001DB990(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            }
        }
        else
        {
            // Unequal words: sub_001EB408 gets the object, sp and sp+16 as a0, a1 and a2.
            ctx->SetU64(6, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(31, 2386864ul);
            ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            sub_001EB408(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        };
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_00246BD0 @ 0x246BD0
    public static void sub_00246BD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2386896u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2386916ul);
        // Runs sub_00246D10, sub_00246C40 and sub_00246DB0 in that order on one object, reloading
        // a0 from register 16 before each call so a callee that changes a0 cannot redirect the
        // next; v0 is whatever the last call left.
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        sub_00246D10(ctx, ram);
        ctx->SetU64(31, 2386924ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00246C40(ctx, ram);
        ctx->SetU64(31, 2386932ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00246DB0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_00246C08 @ 0x246C08
    public static void sub_00246C08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2386952u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2386972ul);
        // Same pattern as sub_00246BD0 with sub_001EB850, sub_00246CA8 and sub_00246DF8 in that
        // order, each given the original a0.
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        sub_001EB850(ctx, ram);
        ctx->SetU64(31, 2386980ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00246CA8(ctx, ram);
        ctx->SetU64(31, 2386988ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00246DF8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Two routines act on an object whose address arrives in register 4 and stays in register 18 for
 * the whole body. Each one first asks RuntimeDispatcher.CheckEntry whether to run, moves register
 * 29 down to make a frame and saves the saved registers and register 31 there, then restores them
 * in reverse before handing register 31 to RuntimeDispatcher.OnReturn. The first routine either
 * builds or releases three values kept at offsets 32, 36 and 40 of the object, depending on
 * whether its first word is 3 and on two helper checks. The second advances a counter at offset
 * 52, looks up a word for it in a table and passes that word to a shared object found at
 * 4849664+1648. Indirect calls read a table pointer from an object, add a signed halfword from a
 * table slot to the object pointer to form register 4, and jump to the word that follows that
 * halfword.
 */
using Castaway.Core;

#pragma warning disable CS8605

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>sub_001EC1E8 at 0x001EC1E8</summary>
    public static void sub_001EC1E8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports the entry as handled, the body is skipped before any frame is
        // built, so there is nothing to restore.
        if (RuntimeDispatcher.CheckEntry(0x001EC1E8u, ctx, ram)) return;
        // The 144-byte frame holds vec18, vec17 and vec16 at offsets 80, 96 and 112, register 31
        // at 64 and the f20 bits at 128. The bottom bytes serve as scratch and argument space.
        // Every exit reads these same offsets back, so the offsets here and in the restore code
        // must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        ctx->SetS32(3, 3);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        // Adding register 0, which reads as zero, copies the object pointer into register 18,
        // which keeps it across the calls below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(20));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        if (!(ctx->GetU64(2) == ctx->GetU64(3))) { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u)); }
        else
        {
            // In state 3, the fixed address 5308416+6360 is passed in register 4 to two check
            // routines in turn. A nonzero result from either one sends control to the release tail
            // instead of the build path.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(16, ctx->GetS32(2) + 6360);
            // Register 31, the link register, is loaded before each direct or indirect call in
            // this pattern throughout both routines.
            ctx->SetU64(31, 2015780ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003E40B8(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u)); }
            else
            {
                ctx->SetU64(31, 2015796ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003E40C8(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u)); }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u)); }
                    else
                    {
                        // The shared object pointer sits at 4849664+1648. Its first word points to
                        // the slot table, and this call uses the slot at 144/148.
                        ctx->SetS32(16, 4849664);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1648u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 144u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 148u));
                        var callTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 2015844ul);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                        var dslt = ctx->GetU64(2) == ctx->GetU64(0);
                        // Register 3 becomes 48 on both paths, but it is stored only when the
                        // preceding call returned nonzero.
                        ctx->SetS32(3, 48);
                        // A nonzero result sets offsets 4 and 16 to 1 and offsets 12 and 28 to 48.
                        if (!dslt)
                        {
                            ctx->SetS32(2, 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16u, ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 28u, ctx->GetU32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetU32(3));
                        }
                        // The slot at 152/156 produces the value stored at offset 32. If that
                        // value is zero, the routine ends through L_9468 without touching offset
                        // 40.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1648u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 152u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156u));
                        var cTarget = ctx->GetU32(2);
                        ctx->SetU64(31, 2015896ul);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(cTarget, ctx, ram);
                        var eSlt = ctx->GetU64(2) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32u, ctx->GetU32(2));
                        if (eSlt) goto L_9468;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
                        // If offset 40 is already set, vec16 is restored and the routine returns.
                        // Otherwise offset 40 is built below.
                        if (!(ctx->GetU64(2) == ctx->GetU64(0))) { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u)); goto L_9588; }
                        else
                        {
                            ctx->SetS32(16, 4980736);
                            ctx->SetU64(31, 2015928ul);
                            ctx->SetS32(16, ctx->GetS32(16) + -28760);
                            sub_0047DC18(ctx, ram);
                            ctx->SetS32(4, -1);
                            ctx->SetS32(3, ctx->GetS32(2) + 3);
                            ctx->SetU64(4, ctx->GetS64(4) < ctx->GetS64(2) ? 1u : 0u);
                            ctx->SetS32(5, 4980736);
                            if (!(ctx->GetU64(4) == 0)) { ctx->SetU64(3, ctx->GetU64(2)); }
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(3, ctx->GetS32(3) >> 2);
                            // Only the remainder of the division by 10, held in HI, is used. For
                            // example, 14 leaves HI at 4, so register 7 becomes 5, and any
                            // nonnegative result yields 1 to 10.
                            ctx->SetS32(2, 10);
                            var divA = ctx->GetS32(3);
                            var divB = ctx->GetS32(2);
                            // The division is emulated: a zero divisor and int.MinValue/-1 get
                            // fixed LO/HI values instead of throwing.
                            if (divB == 0)                                 { ctx->LO = (divA < 0) ? unchecked((ulong)(long)1) : unchecked((ulong)(long)-1); ctx->HI = (ulong)divA; }                             else if (divA == int.MinValue && divB == -1)          { ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0; }                             else                                                  { ctx->LO = (ulong)(divA / divB); ctx->HI = (ulong)(divA % divB); }
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetS32(5, ctx->GetS32(5) + -28728);
                            // This break cannot fire, because register 2 was set to 10 just above.
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                                RuntimeDispatcher.Break(ctx, ram, 7);
                            ctx->SetU64(7, ctx->HI);
                            ctx->SetU64(31, 2015992ul);
                            ctx->SetS32(7, ctx->GetS32(7) + 1);
                            sub_003D6990(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 2016004ul);
                            ctx->SetS32(5, 1);
                            // sub_00412B08 is given that same stack area and 1. Its result is
                            // stored at offset 40 and also passed in register 5 to the next
                            // indirect call.
                            sub_00412B08(ctx, ram);
                            ctx->SetS32(4, 5832704);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 40u, ctx->GetU32(2));
                            // The object at 5832704+28656 keeps its slot table pointer at offset
                            // 3380 rather than at its first word. This call uses the slot at
                            // 32/36.
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28656u));
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 3380u));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                            var fTarget = ctx->GetU32(2);
                            ctx->SetU64(31, 2016040ul);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(fTarget, ctx, ram);
                            var gSlt = 1;
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
                            if (gSlt != 0) { goto L_9588; }
                        }
                    }
                    {
                        // If offset 36 is already nonzero, there is nothing to build and the
                        // routine returns.
                        var hSlt = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
                        if (hSlt) { goto L_9588; }
                        ctx->SetS32(2, 5832704);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
                        ctx->SetU64(31, 2016072ul);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28656u));
                        // sub_0040D9C0 receives the object at 5832704+28656 and the value at
                        // offset 40. Its result goes to offset 36, and a zero result ends the
                        // routine through L_9468.
                        sub_0040D9C0(ctx, ram);
                        var iSlt = ctx->GetU64(2) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 36u, ctx->GetU32(2));
                        if (iSlt) goto L_9468;
                        ctx->SetS32(17, 4849664);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u));
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1648u));
                        ctx->SetS32(16, 5308416);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                        // f20 is loaded with a raw bit pattern that scales both floats computed
                        // below. The caller's f20 was saved at frame offset 128 and is restored at
                        // exit.
                        ctx->SetS32(1, 981467136);
                        ctx->SetFpuBits(20, ctx->GetU32(1));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 168u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 172u));
                        var jTarget = ctx->GetU32(3);
                        ctx->SetU64(31, 2016128ul);
                        // The slot at 168/172 is called with offset 32 in register 5 and offset 40
                        // in register 6.
                        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(jTarget, ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1424u));
                        ctx->SetS32(5, 1);
                        // Offset 40 is cleared here. The word at sp+0 is zeroed because it is
                        // built up below by OR into a flag word.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 40u, ctx->GetU32(0));
                        ctx->SetU64(31, 2016148ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                        sub_001A3218(ctx, ram);
                        ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1424u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetS32(5, 1);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                        ctx->SetU64(2, ctx->GetU64(2) | 1u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                        ctx->SetU64(31, 2016188ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
                        sub_001A3218(ctx, ram);
                        ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        ctx->SetS32(3, 1);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        // Register 6 points to the stack block (the flag word, two floats, and 1
                        // at sp+16), which is passed as the third argument.
                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
                        ctx->SetU64(2, ctx->GetU64(2) | 0xau);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1648u));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196u));
                        var kTarget = ctx->GetU32(3);
                        ctx->SetU64(31, 2016256ul);
                        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                        // The slot at 192/196 receives offset 32 and the stack block. lSlt is
                        // always 1, so the routine then returns.
                        RuntimeDispatcher.CallIndirect(kTarget, ctx, ram);
                        var lSlt = 1;
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
                        if (lSlt != 0) goto L_9588;
                    }
                }
            }
        }
        var mSlt = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(16, 4849664);
        if (!mSlt)
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1648u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 176u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 180u));
            var nTarget = ctx->GetU32(3);
            ctx->SetU64(31, 2016296ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(nTarget, ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1648u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 160u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 164u));
            var oTarget = ctx->GetU32(3);
            ctx->SetU64(31, 2016324ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(oTarget, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32u, ctx->GetU32(0));
        }
        // If offset 36 is nonzero, it is passed to sub_004525B8 and cleared, and the routine
        // returns without looking at offset 40. Otherwise offset 40 is loaded into register 5.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));
        if (ctx->GetU64(4) == ctx->GetU64(0)) { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40u)); }
        else
        {
            ctx->SetU64(31, 2016348ul);
            sub_004525B8(ctx, ram);
            var pSlt = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 36u, ctx->GetU32(0));
            if (pSlt != 0) goto L_9468;
        }
        // If offset 40 is nonzero, it is passed to sub_0040DE70 together with the object at
        // 5832704+28656 and 1, and then cleared.
        var qSlt = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 5832704);
        if (!qSlt)
        {
            ctx->SetS32(6, 1);
            ctx->SetU64(31, 2016376ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28656u));
            sub_0040DE70(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 40u, ctx->GetU32(0));
        }
    // L_9468 restores vec16 and falls through to L_9588. Paths that jump straight to L_9588
    // restore vec16 themselves first.
    L_9468:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
    L_9588:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        // The frame is released only after every saved value has been read back from it.
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_001EC498 at 0x001EC498</summary>
    public static void sub_001EC498(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001EC498u, ctx, ram)) return;
        // The 112-byte frame saves vec19, vec18, vec17 and vec16 at offsets 48, 64, 80 and 96, and
        // register 31 at 32. The bottom 32 bytes are a scratch area passed to the calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // Subtracting 1 and comparing unsigned against 4 tests 1 <= value <= 4 in one step,
        // because 0 and negative values wrap to large unsigned numbers.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 52u));
        ctx->SetS32(2, ctx->GetS32(3) + -1);
        ctx->SetU64(2, ctx->GetU64(2) < 4ul ? 1u : 0u);
        // An in-range counter is incremented. Values 2 to 4 are stored directly, while 5 fails the
        // <5 test and is replaced by 1, giving the cycle 1→2→3→4→1.
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) { ctx->SetS32(2, ctx->GetS32(3) + 1); }
        else
        {
            // For a value out of range, such as 0 or 9, the new counter is 1 plus the low bit of
            // the word 584 bytes below 4849664. The offset wraps around 32 bits, so the counter
            // becomes 1 or 2.
            ctx->SetS32(3, 4849664);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294966712u));
            ctx->SetU64(2, ctx->GetU64(2) & 1u);
            // skip is always 1, so this path always stores through L_996C.
            var skip = 1;
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            if (skip != 0) goto L_996C;
        }
        ctx->SetU64(3, ctx->GetS64(2) < 5L ? 1u : 0u);
        var slt = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 52u, ctx->GetU32(2));
        if (slt) goto L_99F8;
        ctx->SetS32(2, 1);
    L_996C:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 52u, ctx->GetU32(2));
    L_99F8:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 52u));
        ctx->SetS32(2, 4784128);
        ctx->SetS32(2, ctx->GetS32(2) + 9336);
        ctx->SetS32(19, 4849664);
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1648u));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // Offset 4 is cleared before the calls below.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(0));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 64u));
        // Register 16 keeps the address of slot 64 in the shared object's table, so its function
        // word can still be read at offset 4 after sub_004315C8 returns.
        ctx->SetS32(16, ctx->GetS32(16) + 64);
        ctx->SetU64(31, 2016560ul);
        ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
        // sub_004315C8 fills the stack area from the table word with register 6 set to 0. The slot
        // function then receives the adjusted object and that stack area.
        sub_004315C8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        var callTarget = ctx->GetU32(3);
        ctx->SetU64(31, 2016576ul);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        var esltm = !(ctx->GetU64(2) == ctx->GetU64(0));
        // vec16 is restored before the test because both paths need it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        if (!esltm)
        {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1648u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20264u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            // The signed byte at offset 33 of the object at 5308416+20264 is converted to float
            // and multiplied by the constant in f0. The product is passed in f12 to the slot at
            // 112/116.
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 33u));
            ctx->SetS32(1, 1036779520);
            ctx->SetU64(1, ctx->GetU64(1) | 52429u);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(12, ctx->GetU32(2));
            ctx->F[12] = Ps2Float.CvtSW((int)ctx->GetFpuBits(12));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 112u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 116u));
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            var pTarget = ctx->GetU32(2);
            ctx->SetU64(31, 2016652ul);
            ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
            RuntimeDispatcher.CallIndirect(pTarget, ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        // The frame is released after all saved values have been reloaded, and control returns
        // through register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

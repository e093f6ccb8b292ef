/*
 * Three routines that work on a CpuContext register file and a flat RAM buffer through Ps2Memory.
 * Each is entered through RuntimeDispatcher.CheckEntry with its own address and ends by handing
 * register 31 to RuntimeDispatcher.OnReturn. sub_00134AE8 and sub_00134BD0 both reach a record
 * table from the object in register 4 (the word at +8, then the word at +24) and test FPU register
 * 12 against float bounds there, writing results through caller-given pointers in registers 6–9 or
 * 5–8. sub_00134D38 fills a fixed-layout block at register 4 with constants, zeroed fields and
 * three 12-byte triples copied from fixed addresses. The two routines that make calls keep
 * callee-saved registers in a frame below register 29.
 */
#pragma warning disable CS0219 // Variable assigned but never used
#pragma warning disable CS8500 // Taking address of managed type
#pragma warning disable CS8600 // Converting null literal to non-nullable type
#pragma warning disable IDE0059 // Unnecessary assignment

using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Picks record number register 5 from a table of 28-byte records and compares F12 with it: the
    /// bound at +16, the bound at +20 and the float pointed to by +24, here called the value.
    /// Example: index 2, F12 = 5, bound +16 = 3, value 8 gives flag 1 and 8 - 5 = 3. With value 4
    /// and bound +20 = 6 it gives flag 0 and 5 - 4 = 1. If neither case holds, the defaults stay.
    /// </summary>
    public static void sub_00134AE8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, including the closing OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x134AE8, ctx, ram)) return;
        // Defaults are written before any test so every exit leaves defined outputs: flag 0
        // through register 7, bits 0 through registers 6 and 8, and -1 through register 9.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(0));
        ctx->SetS32(2, -1);
        // This store must come before the next line, which reuses register 9 for a copy of the
        // object pointer; after that the caller's register 9 address is lost.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(0));
        ctx->SetU64(9, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(0));
        // 28 is the record stride. HI/LO get the high and low halves of the signed 64-bit product
        // and only LO is kept, so index 2 becomes byte offset 56 in register 4.
        ctx->SetS32(2, 28);
        { long _p = (long)ctx->GetS32(5) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)_p; ctx->HI = (ulong)(int)(_p >> 32); }
        ctx->SetS32(4, (int)ctx->LO);
        // Register 2 gets the word at object+8, register 3 the word at that+24 (the table base),
        // and adding the offset gives the record address.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(9) + 8u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 24u)));
        { long _r = (long)ctx->GetS32(3) + (long)ctx->GetS32(4); ctx->SetS32(3, (int)_r); }
        // The bound at record+16 is loaded as raw bits and tested as bound ≤ F12.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 16u)));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[12]);
        if (!ctx->Cop1Condition)
        {
            // F12 is below the lower bound, so the first case is skipped. Register 3 gets 28
            // because the tail recomputes the offset, register 4 being reloaded there.
            ctx->SetS32(3, 28);
        }
        else
        {
            // The record's +24 word is a pointer; the value it points at must be strictly greater
            // than F12 for the first case.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 24u)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
            bool notBelow = !ctx->Cop1Condition;
            // Set on both outcomes so the shared tail can use register 3 as the stride.
            ctx->SetS32(3, 28);
            if (!notBelow)
            {
                // First case (bound+16 ≤ F12 < value): writes flag 1, walks the chain to the same
                // record again using the offset still in register 4, stores value - F12 through
                // register 6 and returns early.
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7)), ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(9) + 8u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 24u)));
                { long _r = (long)ctx->GetS32(2) + (long)ctx->GetS32(4); ctx->SetS32(2, (int)_r); }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 24u)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[12]);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6)), ctx->GetFpuBits(0));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        // Shared tail: reloads the table base and recomputes index times 28 into register 5, since
        // register 4 now holds the word at object+8.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(9) + 8u)));
        { long _p = (long)ctx->GetS32(5) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)_p; ctx->HI = (ulong)(int)(_p >> 32); }
        ctx->SetS32(5, (int)ctx->LO);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 24u)));
        { long _r = (long)ctx->GetS32(2) + (long)ctx->GetS32(5); ctx->SetS32(2, (int)_r); }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 24u)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
        // Second case needs value ≤ F12 and F12 ≤ the bound at record+20. If both hold it writes
        // flag 0 again and stores F12 - value through register 6; otherwise the defaults remain.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[12]);
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20u)));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[12], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7)), ctx->GetU32(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(9) + 8u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 24u)));
                { long _r = (long)ctx->GetS32(2) + (long)ctx->GetS32(5); ctx->SetS32(2, (int)_r); }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 24u)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                ctx->F[0] = Ps2Float.Sub(ctx->F[12], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6)), ctx->GetFpuBits(0));
            }
        }
        // Reached after the second case or when neither case applied.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the object in register 4, a float in F12 and output pointers in registers 6, 5, 8 and
    /// 7. If F12 lies within the bounds at +16 and +20 of the table-base record, it calls
    /// sub_0035D708 twice to derive two integers and two floats, then adjusts both integers against
    /// a limit word.
    /// </summary>
    public static void sub_00134BD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x134BD0, ctx, ram)) return;
        // Opens a 128-byte frame. Registers 16–21 are saved as full 128-bit values, FPU register
        // 20's bits at +112 and register 31 at +0; the epilogue reads the same offsets, so the two
        // must stay in step.
        ctx->SetS32(29, ctx->GetS32(29) + (-128));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29)) + 96u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29)) + 16u), ctx->GetVec(21));
        // Arguments are moved into saved registers so they survive the calls: 16←6, 17←5, 18←4,
        // 19←8, 20←7. Register 21 holds -1 for later stores.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29)) + 80u), ctx->GetVec(17));
        ctx->SetS32(21, -1);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29)) + 64u), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29)) + 48u), ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29)) + 32u), ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(29)) + 112u), ctx->GetFpuBits(20));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetS32(29)), ctx->GetU64(31));
        // F12 is kept in FPU register 20, which is saved, so the input survives both calls.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        // Defaults: -1 through registers 16 and 19 (the integer outputs) and 0 through 17 and 20
        // (the float outputs). These stay when F12 is out of range.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(0));
        // Reaches the table base through object+8 then +24; its +16 and +20 floats are the lower
        // and upper bounds tested below.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 24u)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 16u)));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
            // F12 below the lower bound: only register 16 is restored here, and the shared
            // epilogue restores the rest.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29)) + 96u)));
        }
        else
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 20u)));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
            if (ctx->Cop1Condition)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29)) + 96u)));
            }
            else
            {
                // Register 31 is loaded with the continuation address before each call, in the
                // same convention these routines use for OnReturn.
                ctx->SetU64(31, (ulong)1264728);
                sub_0035D708(ctx, ram);
                // The first result is converted to a word integer by Ps2Float.CvtWS and stored as
                // the first integer output.
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(1));
                ctx->SetU64(31, (ulong)1264744);
                // F12 is reset from the saved copy before the second call so both calls see the
                // same input.
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                sub_0035D708(ctx, ram);
                // With second result r, computes K - (F20 - r), where K is a constant bit pattern
                // passed through register 1. This goes to the first float output.
                ctx->F[0] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
                ctx->SetS32(1, (int)1065353216);
                ctx->SetFpuBits(1, (uint)ctx->GetS32(1));
                ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(0));
                // If the first integer is below the word at table base+8 (signed 64-bit compare),
                // the second integer becomes first+1. The second float becomes K minus the first
                // float, that is F20 - r up to rounding. Example: first 3, limit 5 gives second 4.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8u)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 24u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 8u)));
                ctx->SetU64(2, (ulong)((ctx->GetS64(5) < ctx->GetS64(2)) ? 1 : 0));
                bool notLess = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(ctx->GetS32(5) + 1));
                if (!notLess)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetFpuBits(0));
                }
                // The first integer is checked against the word pointed to by table base+12. If
                // equal it becomes -1, if greater it drops by one, and if less it is unchanged.
                // Example: limit 7, value 7 gives -1; 9 gives 8; 4 stays 4.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8u)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 24u)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 12u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4))));
                bool firstDiffers = !(ctx->GetU64(5) == ctx->GetU64(2));
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(5)) ? 1 : 0));
                if (!firstDiffers)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(21));
                }
                else
                {
                    bool notAbove = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)(ctx->GetS32(5) + -1));
                    if (!notAbove)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                    }
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8u)));
                // The same check for the second integer. If it was never set it is still -1, and
                // that default is what gets compared.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 24u)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 12u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4))));
                bool secondDiffers = !(ctx->GetU64(5) == ctx->GetU64(2));
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(5)) ? 1 : 0));
                if (!secondDiffers)
                {
                    ctx->SetS32(2, (int)(-1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
                }
                else
                {
                    bool notAbove = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)(ctx->GetS32(5) + -1));
                    if (!notAbove)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
                    }
                }
                // Restores register 16 here too, so all three paths reach the common epilogue with
                // it reloaded.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29)) + 96u)));
            }
        }
        // Restores the other saved registers, register 31 and FPU register 20. Register 29 is
        // adjusted last because every offset is relative to it.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29)) + 80u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29)) + 64u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29)) + 48u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29)) + 32u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29)) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetS32(29))));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(29)) + 112u)));
        { long _r = (long)ctx->GetS32(29) + 128L; ctx->SetS32(29, (int)_r); }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Initialises a block at register 4 that spans offsets 0 to 507: header words, a call to
    /// sub_003ED128 on base+20, cleared slots, three copied triples and trailing constants. It
    /// returns with the block's address in register 2.
    /// </summary>
    public static void sub_00134D38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x134D38, ctx, ram)) return;
        // A 32-byte frame holds register 16 as 128 bits at +16 and register 31 at +0.
        ctx->SetS32(29, ctx->GetS32(29) + (-32));
        ctx->SetS32(2, (int)4915200);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29)) + 16u), ctx->GetVec(16));
        ctx->SetS32(3, (int)32);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetS32(29)), ctx->GetU64(31));
        { long _r = (long)ctx->GetS32(2) + (long)-19480; ctx->SetS32(2, (int)_r); }
        ctx->SetS32(5, (int)8);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(16)) + 12u), ctx->GetU32(0));
        { long _r = (long)ctx->GetS32(16) + (long)20L; ctx->SetS32(4, (int)_r); }
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(16)) + 16u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(16)) + 4u), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(16)) + 504u), ctx->GetU32(2));
        ctx->SetU64(31, (ulong)1265016);
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(16)) + 8u), ctx->GetU32(5));
        // The arguments are register 4 = base+20 and register 5 = 8; register 31 already holds the
        // continuation address.
        sub_003ED128(ctx, ram);
        ctx->SetS32(2, (int)1);
        // After the call +200 = 0 and +196 = 1. Register 4 becomes base+204 for the offsets that
        // follow.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(16)) + 200u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(16)) + 196u), ctx->GetU32(2));
        { long _r = (long)ctx->GetS32(16) + (long)204L; ctx->SetS32(4, (int)_r); }
        // Registers 10–12 share one base value; each later gets a different negative offset to
        // reach one source triple.
        ctx->SetS32(10, (int)5308416);
        ctx->SetS32(11, (int)5308416);
        ctx->SetS32(12, (int)5308416);
        ctx->SetS32(3, (int)-1);
        ctx->SetS32(2, (int)3);
        { long _r = (long)ctx->GetS32(2) + (long)-1; ctx->SetS32(2, (int)_r); }
        // Counts register 2 down from 2 to -1 in three steps without touching memory; register 2
        // is reassigned right after.
        while (ctx->GetU64(2) != ctx->GetU64(3))
        {
            { long _r = (long)ctx->GetS32(2) + (long)-1; ctx->SetS32(2, (int)_r); }
        }
        { long _r = (long)ctx->GetS32(4) + (long)112L; ctx->SetS32(2, (int)_r); }
        // The loop clears two words per 32-byte step from base+316. Register 3 goes 3→2→1→0→-1 and
        // the loop stops at -1, so four passes clear base+328, 344, 360, 376, 392, 408, 424 and
        // 440.
        ctx->SetS32(3, (int)3);
        { long _r = (long)ctx->GetS32(16) + (long)452L; ctx->SetS32(7, (int)_r); }
        { long _r = (long)ctx->GetS32(16) + (long)464L; ctx->SetS32(8, (int)_r); }
        { long _r = (long)ctx->GetS32(16) + (long)476L; ctx->SetS32(9, (int)_r); }
        ctx->SetS32(5, (int)-1);
        bool more;
        do
        {
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(2)) + 12u), ctx->GetU32(0));
            { long _r = (long)ctx->GetS32(3) + (long)-1; ctx->SetS32(3, (int)_r); }
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(2)) + 28u), ctx->GetU32(0));
            more = !(ctx->GetU64(3) == ctx->GetU64(5));
            { long _r = (long)ctx->GetS32(2) + (long)32L; ctx->SetS32(2, (int)_r); }
        } while (more);
        // Register 4 is still base+204, so these clear base+448 and base+444.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(4)) + 244u), ctx->GetU32(0));
        { long _r = (long)ctx->GetS32(10) + (long)-21840; ctx->SetS32(3, (int)_r); }
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(4)) + 240u), ctx->GetU32(0));
        { long _r = (long)ctx->GetS32(12) + (long)-21808; ctx->SetS32(5, (int)_r); }
        { long _r = (long)ctx->GetS32(11) + (long)-21824; ctx->SetS32(4, (int)_r); }
        ctx->SetS32(2, (int)4915200);
        // Adding 4294945456u wraps modulo 2^32 and so subtracts 21840, reading the first word of
        // the register 3 triple. Likewise 4294944400u subtracts 22896 from 4915200 to fetch the
        // word later stored at +492.
        ctx->SetFpuBits(1, (uint)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(10) + 4294945456u)));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(2)) + 4294944400u)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(16)) + 452u), ctx->GetFpuBits(1));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // A constant bit pattern goes through register 1 into FPU register 2; it is stored at
        // +488.
        ctx->SetS32(1, (int)1096810496);
        ctx->SetFpuBits(2, (uint)ctx->GetS32(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(3)) + 4u)));
        // Register 31 is restored mid-sequence; no call follows, so the remaining stores cannot
        // disturb it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetS32(29))));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(7)) + 4u), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(3)) + 8u)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(7)) + 8u), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(11)) + 4294945472u)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(16)) + 464u), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(4)) + 4u)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(8)) + 4u), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(4)) + 8u)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(8)) + 8u), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(12)) + 4294945488u)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(16)) + 476u), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(5)) + 4u)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(9)) + 4u), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(5)) + 8u)));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(9)) + 8u), ctx->GetFpuBits(1));
        // Closing fields: +488 gets the constant, +492 the word loaded earlier, and +496 and +500
        // zero. Register 2 was set to the base above and holds it at return.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(16)) + 488u), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(16)) + 492u), ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(16)) + 496u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(16)) + 500u), ctx->GetU32(0));
        // Restores register 16 before releasing the frame, since its save slot is addressed from
        // register 29.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29)) + 16u)));
        { long _r = (long)ctx->GetS32(29) + 32L; ctx->SetS32(29, (int)_r); }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

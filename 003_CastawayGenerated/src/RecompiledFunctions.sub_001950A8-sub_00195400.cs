/*
 * Five routines walk arrays of fixed-size records reached from one base pointer passed in GPR 4
 * (A0). sub_001951B8 drives them in a fixed order. It reads index ranges from base+16/+20 and
 * base+8/+12 and runs sub_001950A8 and sub_00195400 over 32-byte records at base+24. It then runs
 * sub_001952D0, which hands each 184-byte entry from base+24604 to sub_00195330, and finally
 * sub_00195208, which copies 12-byte fields of the first entry into a packed area past
 * base+163840. Several loops call through an object pointer stored at record+28, whose first word
 * points to a table holding a signed 16-bit pointer adjustment at +328 and a target address at
 * +332. Each routine with a frame saves the callee-saved registers it uses and RA, sets RA to the
 * original return address before every call, and restores them before OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>C# recompilation of R5900 functions from the PS2 ELF.</summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from 0x001950A8.
    /// Contains a loop.
    /// </summary>
    public static unsafe void sub_001950A8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped before the stack pointer moves, so no
        // frame is left behind.
        if (RuntimeDispatcher.CheckEntry(0x001950A8u, ctx, ram)) return;
        // Reserves a 112-byte frame: S0–S3 go to +80, +64, +48 and +32 as 128-bit values, RA to
        // +16, and the raw bits of F20 and F21 to +96 and +104; the frame base itself is passed to
        // each indirect call in A1.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
        // A3 takes the exclusive end index from A2 before A2 is overwritten with the base pointer;
        // S1 takes the start index from A1.
        ctx->SetU64(7, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        // A signed start < end decides whether any record is visited; an empty or reversed range,
        // such as start 5 and end 5, goes straight to the restore.
        ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(7) ? 1 : 0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 104), ctx->GetFpuBits(21));
        var branch = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetFpuBits(20));
        if (!(branch))
        {
            // Records are 32 bytes, so start*32 locates the first one; with start 3 the pointers
            // below become base+120, base+132 and base+136.
            ctx->SetS32(2, (int)(ctx->GetU32(17) << 5));
            // F21 receives all-zero bits (0.0f) and F20 the bit pattern 1073741824; both are
            // bounds for the compare and Min steps after each call.
            ctx->SetFpuBits(21, ctx->GetU32(0));
            ctx->SetS32(3, (int)(ctx->GetS32(2) + 24));
            ctx->SetS32(4, (int)(ctx->GetS32(2) + 40));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 36));
            ctx->SetS32(1, 1073741824);
            ctx->SetFpuBits(20, ctx->GetU32(1));
            // S0, S2 and S3 point at offsets 24, 36 and 40 of the current record, so S2 = S0+12
            // and S3 = S0+16; all three advance by 32 per pass.
            ctx->SetS32(16, (int)(ctx->GetS32(3) + ctx->GetS32(6)));
            ctx->SetS32(19, (int)(ctx->GetS32(4) + ctx->GetS32(6)));
            ctx->SetS32(18, (int)(ctx->GetS32(2) + ctx->GetS32(6)));
            // S1 becomes the pass count end-start, at least 1 here, and the do-while counts it
            // down to zero.
            ctx->SetS32(17, (int)(ctx->GetS32(7) - ctx->GetS32(17)));
            bool branch2;
            do
            {
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28)));
                // Call arguments: A1 is the frame base, A2 is S0+12, A3 is S0 and T0 is S0+16.
                ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(6, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(7, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                // The object's first word locates a table; the signed halfword at +328 is added to
                // the object pointer to form A0, and the word at +332 is the call target.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                ctx->SetU64(8, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 328)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 332)));
                var target = ctx->GetU32(3);
                // RA holds the original return address so the callee's OnReturn receives the
                // expected value.
                ctx->SetU64(31, 0x00195130ul);
                ctx->SetS32(4, (int)(ctx->GetS32(9) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // The three words at S0+16, +20 and +24 (the T0 area) are processed in turn: F1
                // starts at 0.0 and becomes Ps2Float.Min(value, F20) only when CompareLe(0.0,
                // value) holds, so a value failing that test is written back as 0.0.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16)));
                ctx->SetFpuBits(1, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[21], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    ctx->F[1] = Ps2Float.Min(ctx->F[0], ctx->F[20]);
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), ctx->GetFpuBits(1));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[21], ctx->F[0]);
                // F1 is reset to 0.0 after the compare so the previous word's result is not
                // carried into this one.
                ctx->SetFpuBits(1, ctx->GetU32(0));
                if (ctx->Cop1Condition)
                {
                    ctx->F[1] = Ps2Float.Min(ctx->F[0], ctx->F[20]);
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetFpuBits(1));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[21], ctx->F[0]);
                ctx->SetFpuBits(1, ctx->GetU32(0));
                if (ctx->Cop1Condition)
                {
                    ctx->F[1] = Ps2Float.Min(ctx->F[0], ctx->F[20]);
                }
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetFpuBits(1));
                // All record pointers step 32 bytes together; S0 is advanced after the exit test,
                // which looks only at S1.
                ctx->SetS32(19, (int)(ctx->GetS32(19) + 32));
                ctx->SetS32(18, (int)(ctx->GetS32(18) + 32));
                ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
                branch2 = ctx->GetU64(17) != ctx->GetU64(0);
                ctx->SetS32(16, (int)(ctx->GetS32(16) + 32));
            }
            while (branch2);
        }
        // Restores S0–S3, RA, F21 and F20 from the frame and pops 112 bytes before OnReturn gets
        // the caller's return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 104)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from 0x001951B8.
    /// </summary>
    public static unsafe void sub_001951B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001951B8u, ctx, ram)) return;
        // A 32-byte frame saves S0 at +16 and RA at +0; S0 keeps the base pointer across the four
        // calls.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // The range for sub_001950A8 is start index from base+16 and exclusive end from base+20,
        // with A0 still the base.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16)));
        ctx->SetU64(31, 0x001951D4ul);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20)));
        RecompiledFunctions.sub_001950A8(ctx, ram);
        ctx->SetU64(31, 0x001951DCul);
        // sub_001950A8 overwrites A0, so A0 is reloaded from S0 before this and every later call.
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        RecompiledFunctions.sub_001952D0(ctx, ram);
        // The range for sub_00195400 comes from base+8 and base+12.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x001951ECul);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
        RecompiledFunctions.sub_00195400(ctx, ram);
        ctx->SetU64(31, 0x001951F4ul);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        // sub_00195208 runs last, after sub_001952D0 has passed each 184-byte entry to
        // sub_00195330.
        RecompiledFunctions.sub_00195208(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from 0x00195208.
    /// Contains a loop.
    /// </summary>
    public static unsafe void sub_00195208(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00195208u, ctx, ram)) return;
        // Leaf routine with no frame and no RA save. A zero word at base+24600 skips all work,
        // including the trailing store at +11252.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 24600)));
        var branch3 = ctx->GetU64(2) == ctx->GetU64(0);
        // 131072 | 32768 = 163840, so V1 = base+163840; the store offsets below are relative to
        // it.
        ctx->SetS32(2, (int)131072);
        if (!(branch3))
        {
            // T1 = base+24604, the first 184-byte entry that sub_001952D0 also starts from.
            ctx->SetS32(9, (int)(ctx->GetS32(4) + 24604));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 32768));
            ctx->SetS32(3, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
            // The left/right pair reads 8 bytes at base+24620 without needing alignment; with the
            // word at +24628 this copies 12 bytes (entry+16..+27) to base+174848..174859.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(4) + 24627));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(4) + 24620));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 24628)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 11015));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(3) + 11008));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 11016), ctx->GetU32(5));
            // Zeroes the counter at base+175088 (163840+11248) that the loop increments once per
            // pass.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 11248), ctx->GetU32(0));
            // The pass count is the entry's word at +160; zero or less leaves the counter at 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 160)));
            var branch4 = ctx->GetS64(2) <= 0;
            ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!(branch4))
            {
                ctx->SetS32(2, (int)131072);
                ctx->SetU64(7, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
                // 131072 | 43804 = 174876, so A1 = base+174876. Each pass writes 12 bytes at A1-12
                // and 12 at A1, then moves A1 by 24: pass 0 fills base+174864..174887, pass 1
                // base+174888..174911.
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 43804));
                // A2 walks the entry's 32-byte sub-records. Each 24-byte output pair holds offsets
                // 16..27 and then 0..11 of sub-record i at entry+32+32i.
                ctx->SetU64(6, (ulong)(ctx->GetU64(9) + ctx->GetU64(0)));
                ctx->SetS32(5, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
                bool branch5;
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(6) + 55));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(6) + 48));
                    ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 56)));
                    // The large constants wrap as 32-bit unsigned adds: 4294967284, 4294967291 and
                    // 4294967292 act as -12, -5 and -4.
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(5) + 4294967291));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(5) + 4294967284));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 4294967292), ctx->GetU32(11));
                    ctx->SetS32(8, (int)(ctx->GetS32(8) + 1));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(6) + 39));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(6) + 32));
                    ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 40)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 10, (uint)(ctx->GetU32(5) + 7));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 10, (uint)(ctx->GetU32(5) + 0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 8), ctx->GetU32(11));
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 24));
                    // The counter is read, incremented and written back in memory on every pass,
                    // so afterwards it equals the number of passes.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 11248)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 11248), ctx->GetU32(2));
                    // The bound is re-read from entry+160 each pass, so the loop follows whatever
                    // value memory holds then.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 160)));
                    ctx->SetU64(3, (ulong)(ctx->GetS64(8) < ctx->GetS64(3) ? 1 : 0));
                    branch5 = ctx->GetU64(3) != ctx->GetU64(0);
                    ctx->SetS32(6, (int)(ctx->GetS32(6) + 32));
                }
                while (branch5);
            }
            // Recomputes base+163840 and zeroes the word at +11252 (base+175092).
            ctx->SetS32(2, (int)131072);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 32768));
            ctx->SetS32(2, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 11252), ctx->GetU32(0));
        }
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from 0x001952D0.
    /// Contains a loop.
    /// </summary>
    public static unsafe void sub_001952D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001952D0u, ctx, ram)) return;
        // A 64-byte frame saves S0–S2 and RA; S2 keeps the base and S1 the index across calls.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        // The entry count is at base+24600; zero or negative skips the loop, whereas sub_00195208
        // tests only for zero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 24600)));
        var branch6 = ctx->GetS64(2) <= 0;
        ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!(branch6))
        {
            // S0 = base+24604 advances 184 bytes per pass, so entry i lies at base+24604+184i;
            // entry 2 is at base+24972.
            ctx->SetS32(16, (int)(ctx->GetS32(18) + 24604));
            bool branch7;
            do
            {
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x00195304ul);
                // The index is incremented before the call and compared afterwards with a freshly
                // read count, so with a fixed count the loop runs count times.
                ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));
                RecompiledFunctions.sub_00195330(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 24600)));
                ctx->SetU64(2, (ulong)(ctx->GetS64(17) < ctx->GetS64(2) ? 1 : 0));
                branch7 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(16, (int)(ctx->GetS32(16) + 184));
            }
            while (branch7);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from 0x00195330.
    /// Contains a loop.
    /// </summary>
    public static unsafe void sub_00195330(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00195330u, ctx, ram)) return;
        // A 112-byte frame saves S0–S4 and RA; S1 holds the entry pointer, and the frame base is
        // passed in A3 to the sub-record calls.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(16));
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        // The entry's own object pointer is at +28; when it is zero the head call is skipped, but
        // the sub-records are still visited.
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 28)));
        var branch8 = ctx->GetU64(9) == ctx->GetU64(0);
        ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        if (!(branch8))
        {
            // Head call arguments: A1 and A3 are the entry itself, A2 is entry+12 and T0 is
            // entry+16; target and A0 adjustment come from the table's +332 and +328 words.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
            ctx->SetS32(6, (int)(ctx->GetS32(17) + 12));
            ctx->SetU64(7, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 328)));
            ctx->SetS32(8, (int)(ctx->GetS32(17) + 16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 332)));
            var target2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0019537Cul);
            ctx->SetS32(4, (int)(ctx->GetS32(9) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target2, ctx, ram);
        }
        // The sub-record count is at entry+160; zero or less skips the loop.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 160)));
        var branch9 = ctx->GetS64(2) <= 0;
        ctx->SetU64(20, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!(branch9))
        {
            // Sub-record i starts at entry+32+32i: S0 points at it, S2 at its +12 and S3 at its
            // +16.
            ctx->SetS32(19, (int)(ctx->GetS32(17) + 48));
            ctx->SetS32(18, (int)(ctx->GetS32(17) + 44));
            ctx->SetS32(16, (int)(ctx->GetS32(17) + 32));
            bool branch11;
            do
            {
                // A zero object pointer at sub-record+28 skips only that record's call.
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28)));
                var branch10 = ctx->GetU64(9) == ctx->GetU64(0);
                ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                if (!(branch10))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                    ctx->SetU64(6, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                    // Here A3 is the frame base rather than the record, and A1 is the record.
                    ctx->SetU64(7, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 328)));
                    ctx->SetU64(8, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 332)));
                    var target3 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x001953C4ul);
                    ctx->SetS32(4, (int)(ctx->GetS32(9) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target3, ctx, ram);
                }
                // The count is re-read after each record, and the index S4 and all pointers
                // advance together.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 160)));
                ctx->SetS32(20, (int)(ctx->GetS32(20) + 1));
                ctx->SetS32(19, (int)(ctx->GetS32(19) + 32));
                ctx->SetS32(18, (int)(ctx->GetS32(18) + 32));
                ctx->SetU64(2, (ulong)(ctx->GetS64(20) < ctx->GetS64(2) ? 1 : 0));
                branch11 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(16, (int)(ctx->GetS32(16) + 32));
            }
            while (branch11);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from 0x00195400.
    /// Contains a loop.
    /// </summary>
    public static unsafe void sub_00195400(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00195400u, ctx, ram)) return;
        // An 80-byte frame saves S0–S3 and RA; S3 keeps the base pointer from A0.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(19));
        ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17));
        ctx->SetU64(19, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18));
        // The loop runs only when start (A1) is below end (A2), compared signed.
        ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(6) ? 1 : 0));
        var branch12 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        if (!(branch12))
        {
            // Two parallel arrays are indexed by start: S1 = base+24+32*start and S2 =
            // base+16408+32*start, 16384 bytes apart; with start 2 and end 5 there are 3 calls,
            // beginning at base+88 and base+16472.
            ctx->SetS32(2, (int)(ctx->GetU32(16) << 5));
            ctx->SetS32(3, (int)(ctx->GetS32(2) + 24));
            // S0 becomes end-start, at least 1 here, and counts down to zero.
            ctx->SetS32(16, (int)(ctx->GetS32(6) - ctx->GetS32(16)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 16408));
            ctx->SetS32(17, (int)(ctx->GetS32(3) + ctx->GetS32(19)));
            ctx->SetS32(18, (int)(ctx->GetS32(2) + ctx->GetS32(19)));
            bool branch13;
            do
            {
                ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(6, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x00195454ul);
                // S2 is advanced right after being copied into A2, so the call still receives the
                // current element.
                ctx->SetS32(18, (int)(ctx->GetS32(18) + 32));
                // Called with A0 = base, A1 = the record in the first array and A2 = the matching
                // record in the second.
                RecompiledFunctions.sub_00181950(ctx, ram);
                ctx->SetS32(16, (int)(ctx->GetS32(16) + -1));
                branch13 = ctx->GetU64(16) != ctx->GetU64(0);
                ctx->SetS32(17, (int)(ctx->GetS32(17) + 32));
            }
            while (branch13);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}

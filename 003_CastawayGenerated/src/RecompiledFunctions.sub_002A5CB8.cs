/*
 * Builds a result area and returns its address in V0, filling it from a lookup chosen by testing
 * the argument in A1 against fixed addresses. The caller's A0 is kept in S0 and A1 in S1, and a
 * working area from sub_00344028 with a request of 8192 is kept in S2 with its first 16 bits
 * cleared. When the word at S0+160 is zero, that working area itself is returned. Otherwise up to
 * four tests choose a key for sub_0034A810, whose hit is written into the working area by
 * sub_003DFCA0. The working area then passes through sub_003DFC40 and sub_002753B8, is copied by
 * sub_003DFCA0 into a second area sized from the last sub_003DFC40 result, and is given to
 * sub_00344060; the second area is returned.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated;

/// <summary>
/// Register indices for ctx in the MIPS numbering, limited to those this method touches.
/// </summary>
file static class Reg
{
    public const int Zero = 0;
    public const int V0 = 2;
    public const int V1 = 3;
    public const int A0 = 4;
    public const int A1 = 5;
    public const int A2 = 6;
    public const int S0 = 16;
    public const int S1 = 17;
    public const int S2 = 18;
    public const int Sp = 29;
    public const int Ra = 31;
}

public static partial class RecompiledFunctions
{

    // CreateMapName
    // Address: 0x002A5CB8
    public static unsafe void sub_002A5CB8(CpuContext* ctx, byte* ram)
    {
        // A true result means the dispatcher handled this entry, and the method leaves before
        // touching the frame.
        if (RuntimeDispatcher.CheckEntry(0x002A5CB8, ctx, ram)) return;
        // The 64-byte frame holds S0 at 48, S1 at 32, S2 at 16 and Ra at 0, and the end reloads
        // them from the same offsets.
        ctx->SetS32(Reg.Sp, ctx->GetS32(Reg.Sp) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 48u, ctx->GetVec(Reg.S0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 32u, ctx->GetVec(Reg.S1));
        ctx->SetU64(Reg.S0, ctx->GetU64(Reg.A0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 16u, ctx->GetVec(Reg.S2));
        ctx->SetU64(Reg.S1, ctx->GetU64(Reg.A1));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Reg.Sp), ctx->GetU64(Reg.Ra));
        ctx->SetU64(Reg.Ra, 0x002A5CDC);
        ctx->SetS32(Reg.A0, 8192);
        sub_00344028(ctx, ram);
        ctx->SetU64(Reg.S2, ctx->GetU64(Reg.V0));
        // Clearing the first 16 bits leaves the working area empty, which is all it holds when the
        // S0+160 gate or every test below fails.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(Reg.S2), 0);
        ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0) + 160u));
        // A zero word at S0+160 returns the working area directly. This is the only case where the
        // caller gets the 8192 request rather than a second area.
        if (ctx->GetU64(Reg.V0) == 0)
        {
            ctx->SetU64(Reg.V0, ctx->GetU64(Reg.S2));
        }
        else
        {
            ctx->SetS32(Reg.A0, 0x4D0000);
            ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S1));
            ctx->SetU64(Reg.Ra, 0x002A5D04);
            ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) + -17608);
            // The tests run in order, and the first zero V0 from sub_0047C808 wins.
            sub_0047C808(ctx, ram);
            bool lookUp = false;
            if (ctx->GetU64(Reg.V0) == 0)
            {
                // The key comes from a table. The word at S0+156 times 16 plus the word at S0+148
                // gives the entry address, so 3 and 0x1000 give 0x1030, and the first word of that
                // entry is the key.
                ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0) + 156u));
                ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0) + 148u));
                ctx->SetS32(Reg.V0, (int)(ctx->GetU32(Reg.V0) << 4));
                ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + ctx->GetS32(Reg.V1));
                ctx->SetS32(Reg.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0)));
                // A zero key skips the lookup and leaves the working area empty.
                bool noEntry = ctx->GetU64(Reg.A1) == 0;
                ctx->SetS32(Reg.A0, 0x510000);
                if (!noEntry)
                {
                    ctx->SetU64(Reg.A2, 0);
                    // 0x510000 plus 19760 gives 0x514D30, the first argument of every sub_0034A810
                    // call here, always with A2 = 0.
                    ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) + 19760);
                    lookUp = true;
                }
            }
            else
            {
                ctx->SetS32(Reg.A0, 0x4D0000);
                ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S1));
                ctx->SetU64(Reg.Ra, 0x002A5D40);
                ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) + -17248);
                sub_0047C808(ctx, ram);
                bool matched = ctx->GetU64(Reg.V0) == 0;
                ctx->SetS32(Reg.A0, 0x4D0000);
                // The later tests use a fixed key address instead: 0x4D0000-17224, 0x4D0000-17200
                // and, in the last test, 0x4D0000-17184.
                if (matched)
                {
                    ctx->SetS32(Reg.A0, 0x510000);
                    ctx->SetS32(Reg.A1, 0x4D0000);
                    ctx->SetS32(Reg.A1, ctx->GetS32(Reg.A1) + -17224);
                    ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) + 19760);
                    ctx->SetU64(Reg.A2, 0);
                    lookUp = true;
                }
                else
                {
                    ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S1));
                    ctx->SetU64(Reg.Ra, 0x002A5D64);
                    ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) + -17592);
                    sub_0047C808(ctx, ram);
                    matched = ctx->GetU64(Reg.V0) == 0;
                    ctx->SetS32(Reg.A0, 0x4D0000);
                    if (matched)
                    {
                        ctx->SetS32(Reg.A0, 0x510000);
                        ctx->SetS32(Reg.A1, 0x4D0000);
                        ctx->SetS32(Reg.A1, ctx->GetS32(Reg.A1) + -17200);
                        ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) + 19760);
                        ctx->SetU64(Reg.A2, 0);
                        lookUp = true;
                    }
                    else
                    {
                        ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S1));
                        ctx->SetU64(Reg.Ra, 0x002A5DB0);
                        ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) + -17576);
                        sub_0047C808(ctx, ram);
                        matched = ctx->GetU64(Reg.V0) == 0;
                        ctx->SetS32(Reg.A0, 0x510000);
                        if (matched)
                        {
                            // This branch repeats the shared lookup inline with its own return
                            // addresses instead of setting lookUp.
                            ctx->SetS32(Reg.A1, 0x4D0000);
                            ctx->SetS32(Reg.A1, ctx->GetS32(Reg.A1) + -17184);
                            ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) + 19760);
                            ctx->SetU64(Reg.Ra, 0x002A5DCC);
                            ctx->SetU64(Reg.A2, 0);
                            sub_0034A810(ctx, ram);
                            // A zero result from sub_0034A810 gives 0 in A1; otherwise A1 is the
                            // word that result points to.
                            bool notFound = ctx->GetU64(Reg.V0) == 0;
                            ctx->SetU64(Reg.A1, 0);
                            if (!notFound)
                                ctx->SetS32(Reg.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0)));
                            ctx->SetU64(Reg.Ra, 0x002A5DE0);
                            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S2));
                            sub_003DFCA0(ctx, ram);
                        }
                    }
                }
            }
            // Shared lookup for the first three matching tests. A0, A1 and A2 are already loaded
            // by whichever branch set lookUp.
            if (lookUp)
            {
                ctx->SetU64(Reg.Ra, 0x002A5D88);
                sub_0034A810(ctx, ram);
                bool notFound = ctx->GetU64(Reg.V0) == 0;
                ctx->SetU64(Reg.A1, 0);
                if (!notFound)
                    ctx->SetS32(Reg.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0)));
                ctx->SetU64(Reg.Ra, 0x002A5D9C);
                ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S2));
                sub_003DFCA0(ctx, ram);
            }
            // Of the three sub_003DFC40 calls below, only the result of the last feeds the size
            // computation.
            ctx->SetU64(Reg.Ra, 0x002A5DE8);
            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S2));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(Reg.Ra, 0x002A5DF0);
            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S2));
            sub_002753B8(ctx, ram);
            ctx->SetU64(Reg.Ra, 0x002A5DF8);
            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S2));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(Reg.Ra, 0x002A5E00);
            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S2));
            sub_003DFC40(ctx, ram);
            // The second area's request is twice one more than that result: a result of 10 gives
            // (10 + 1) << 1 = 22.
            ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + 1);
            ctx->SetU64(Reg.Ra, 0x002A5E0C);
            ctx->SetS32(Reg.A0, (int)(ctx->GetU32(Reg.V0) << 1));
            sub_00344028(ctx, ram);
            // S0 is reused for the new area because the caller's A0 is no longer needed.
            ctx->SetU64(Reg.S0, ctx->GetU64(Reg.V0));
            ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S2));
            ctx->SetU64(Reg.Ra, 0x002A5E1C);
            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S0));
            // The working area goes in as A1 to fill the new area in A0. It is then handed to
            // sub_00344060, and the new area is returned.
            sub_003DFCA0(ctx, ram);
            ctx->SetU64(Reg.Ra, 0x002A5E24);
            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S2));
            sub_00344060(ctx, ram);
            ctx->SetU64(Reg.V0, ctx->GetU64(Reg.S0));
        }
        // V0 already holds whichever area is returned, so the epilogue only reloads the saved
        // registers and releases the 64-byte frame.
        ctx->SetVec(Reg.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 48u));
        ctx->SetVec(Reg.S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 32u));
        ctx->SetVec(Reg.S2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 16u));
        ctx->SetU64(Reg.Ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Reg.Sp)));
        ctx->SetS32(Reg.Sp, ctx->GetS32(Reg.Sp) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Reg.Ra));
    }
}

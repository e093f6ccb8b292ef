/*
 * Runs an update on the object passed in r4, held in r16, steered by the state word at its offset
 * 0. Nothing happens unless the global word at 5308416 + 19496 is nonzero. Otherwise it calls
 * sub_001EBBD8, sub_001EBF28 and sub_001EC1E8 in that order on the object. Depending on the state
 * left afterwards, it makes indirect calls through a global object's offset and function pairs. It
 * may also clear fields +4, +8 and +24 and pass the object to sub_00246F88, sub_001EC5A8 or
 * sub_001EC498. r16 and r31 are kept in a 32-byte frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001EC6B8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the body is skipped before the frame is built.
        if (RuntimeDispatcher.CheckEntry(0x001EC6B8u, ctx, ram)) return;
        // The 32-byte frame holds r31 at sp+0 and r16 at sp+16.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 19496u));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // A zero global word sends control straight to the epilogue.
        bool inactive = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!inactive)
        {
            ctx->SetS32(2, 5308416);
            // The large constant wraps in uint arithmetic, so this reads the word at 5308416 -
            // 22892.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944404u));
            // The three update calls are skipped only when three conditions all hold: the global
            // pointer is nonzero, its word at +12 is nonzero, and the object's state is not 6. If
            // the pointer or its +12 word is zero, or the state is 6, the update runs.
            bool skipUpdate = false;
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                bool noEntry = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 6);
                if (!noEntry)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    skipUpdate = ctx->GetU64(3) != ctx->GetU64(2);
                }
            }
            if (!skipUpdate)
            {
                // Each call gets the object in a0, copied from r16 because r4 is not preserved
                // between calls. r31 holds that site's return value.
                ctx->SetU64(31, 2017028UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001EBBD8(ctx, ram);
                ctx->SetU64(31, 2017036UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001EBF28(ctx, ram);
                ctx->SetU64(31, 2017044UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001EC1E8(ctx, ram);
                // The state is read again after the three calls, so the value they leave is what
                // picks the branch. Only state 5 takes the first branch.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(2, 5);
                bool otherState = ctx->GetU64(3) != ctx->GetU64(2);
                ctx->SetS32(2, 5308416);
                if (!otherState)
                {
                    // r16 now holds the global base 4849664 instead of the object; the object is
                    // not used again on this path.
                    ctx->SetS32(16, 4849664);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1648u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    // The call target comes from +148 of the block the global object points to. a0
                    // is the global object plus the signed 16-bit value at +144.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 144u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 148u));
                    { uint _ct = ctx->GetU32(2); ctx->SetU64(31, 2017088UL); ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(_ct, ctx, ram); }
                    // A nonzero r2 from that call leads to a second call through the +72/+76 pair.
                    // The global pointer is re-read first, since r5 is not preserved across the
                    // first call.
                    bool noResult = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1648u));
                    if (!noResult)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 72u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76u));
                        { uint _ct = ctx->GetU32(3); ctx->SetU64(31, 2017116UL); ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(_ct, ctx, ram); }
                    }
                }
                else
                {
                    // For any state other than 5, the signed byte at +33 of the structure pointed
                    // to by the word at 5308416 + 20264 gates the rest. A zero byte ends the
                    // function.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20264u));
                    ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 33u));
                    bool flagClear = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, 4849664);
                    if (!flagClear)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1648u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 144u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 148u));
                        { uint _ct = ctx->GetU32(2); ctx->SetU64(31, 2017164UL); ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(_ct, ctx, ram); }
                        // Only a zero r2 from the +144/+148 call resets the object. The state is
                        // read before fields +8, +4 and +24 are cleared, and the state word itself
                        // is left unchanged.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetS32(2, 2);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
                            bool isStateTwo = ctx->GetU64(3) == ctx->GetU64(2);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
                            if (!isStateTwo)
                            {
                                // States 0 and 1, and negatives, fall out here with no further
                                // call. From 3 upward only 4 and 6 have a handler, so 3 and 7 or
                                // more also do nothing; 5 cannot reach this point.
                                ctx->SetU64(2, ctx->GetS64(3) < 3L ? 1UL : 0UL);
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, 4);
                                    bool isStateFour = ctx->GetU64(3) == ctx->GetU64(2);
                                    ctx->SetS32(2, 6);
                                    if (isStateFour)
                                    {
                                        // State 4 re-runs the counter and table step in
                                        // sub_001EC5A8 on the same object.
                                        ctx->SetU64(31, 2017276UL);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_001EC5A8(ctx, ram);
                                    }
                                    else if (ctx->GetU64(3) == ctx->GetU64(2))
                                    {
                                        // State 6 passes the object to sub_001EC498.
                                        ctx->SetU64(31, 2017292UL);
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        sub_001EC498(ctx, ram);
                                    }
                                }
                            }
                            else
                            {
                                // For state 2, f12 receives a fixed bit pattern, a1 the word at
                                // 4784128 + 9336, and a0 the object for sub_00246F88.
                                ctx->SetS32(2, 4784128);
                                ctx->SetS32(1, 1056964608);
                                ctx->SetFpuBits(12, ctx->GetU32(1));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9336u));
                                ctx->SetU64(31, 2017260UL);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00246F88(ctx, ram);
                            }
                        }
                    }
                }
            }
        }
        // r16 and r31 are restored, the frame is popped, and OnReturn receives r31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn( ctx, ctx->GetU32(31));
        return;
    }
}

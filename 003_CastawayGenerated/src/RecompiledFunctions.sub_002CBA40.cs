/*
 * Acts only while the word at +340 of the object in r4 is zero, and sets it to 1 on entry. It
 * clears two global values, then, depending on table calls on the object cached at +396, fills
 * them from a computed result or from a halfword read through a returned pointer. It ends by
 * writing a flag derived from the second argument and the constant 10 into two more globals. r2 =
 * 1 is returned on every path, and the frame handling matches sub_002CB870.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_002CBA40(CpuContext* ctx, byte* ram)
    {
        // A true result from the dispatcher skips both the body and the frame.
        if (RuntimeDispatcher.CheckEntry(0x002CBA40u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        // r16 keeps the object pointer and r19 the second argument, so both survive the calls for
        // the tail writes.
        ctx->SetU64(16, ((ctx->GetU64(4)) + (ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 340u))));
        // A nonzero word at +340 skips to the epilogue, still returning 1.
        bool pred_3668 = !((ctx->GetU64(2)) == (ctx->GetU64(0))); ctx->SetU64(19, ((ctx->GetU64(5)) + (ctx->GetU64(0))));
        if (!pred_3668)
        {
            ctx->SetS32(2, (1));
            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 396u))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 340u, unchecked((uint)ctx->GetU32(2)));
            ctx->SetS32(18, 4849664);
            ctx->SetS32(17, 4849664);
            // Both globals are reset before any call, so a path that fills neither leaves them
            // zero; the wrapped offsets address memory below the bases in r18 and r17.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294941348u, ctx->GetU32(0));
            // A null object at +396 skips every table call and goes straight to the tail writes.
            bool pred_3696 = ((ctx->GetU64(5)) == (ctx->GetU64(0))); Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 4294941356u, (ushort)ctx->GetU32(0));
            if (!pred_3696)
            {
                // Table call at slots 128/132 with the same adjust-then-call pattern as
                // sub_002CB870; its result picks one of the two branches below.
                ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u))));
                ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 128u)))));
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 132u))));
                uint target_3740 = ctx->GetU32(2);
                ctx->SetU64(31, 2931356u);
                ctx->SetS32(4, ((ctx->GetS32(5)) + (ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(target_3740, ctx, ram);
                bool pred_3744 = ((ctx->GetU64(2)) == (ctx->GetU64(0)));
                if (pred_3744)
                {
                    ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 396u))));
                    ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u))));
                    ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80u)))));
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u))));
                    uint target_3856 = ctx->GetU32(2);
                    ctx->SetU64(31, 2931468u);
                    ctx->SetS32(4, ((ctx->GetS32(5)) + (ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(target_3856, ctx, ram);
                    // r2 is set to 1 after the test; the nested call runs only when slot 80/84
                    // returns nonzero and the word at +348 is also nonzero.
                    bool pred_3860 = ((ctx->GetU64(2)) == (ctx->GetU64(0))); ctx->SetS32(2, (1));
                    if (!pred_3860)
                    {
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 348u))));
                        bool pred_3876 = ((ctx->GetU64(2)) == (ctx->GetU64(0))); ctx->SetS32(2, (1));
                        if (!pred_3876)
                        {
                            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 396u))));
                            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u))));
                            ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80u)))));
                            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u))));
                            uint target_3900 = ctx->GetU32(2);
                            ctx->SetU64(31, 2931512u);
                            ctx->SetS32(4, ((ctx->GetS32(5)) + (ctx->GetS32(4))));
                            RuntimeDispatcher.CallIndirect(target_3900, ctx, ram);
                            // The repeated slot 80/84 call returns a pointer; the halfword it
                            // points to is zero-extended and copied to the 16-bit global.
                            ctx->SetZ32(3, unchecked((uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)))));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 4294941356u, (ushort)ctx->GetU32(3));
                        }
                    }
                }
                else
                {
                    ctx->SetU64(31, 2931372u);
                    // A zero result from sub_002E8E60 leaves the word global at zero.
                    sub_002E8E60(ctx, ram);
                    bool pred_3756 = ((ctx->GetU64(2)) == (ctx->GetU64(0)));
                    ctx->SetU64(4, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
                    if (!pred_3756)
                    {
                        // r5 becomes the count of 4-byte entries between the words at +4 and +8,
                        // minus one. Example: +4 = 0x100 and +8 = 0x110 give (0x10 >> 2) - 1 = 3.
                        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u))));
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u))));
                        ctx->SetS32(6, (1));
                        ctx->SetS32(5, ((ctx->GetS32(5)) - (ctx->GetS32(2))));
                        ctx->SetS32(5, ((ctx->GetS32(5))) >> (int)(((int)((uint)(2)))));
                        ctx->SetU64(31, 2931408u);
                        ctx->SetS32(5, ((ctx->GetS32(5)) + (-1)));
                        sub_001FA390(ctx, ram);
                        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 396u))));
                        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u))));
                        ctx->SetS32(4, unchecked((int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u)))));
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u))));
                        uint target_3828 = ctx->GetU32(2);
                        ctx->SetU64(31, 2931432u);
                        ctx->SetS32(4, ((ctx->GetS32(5)) + (ctx->GetS32(4))));
                        // The slot 72/76 result goes through sub_001D9E90, and that result is
                        // stored in the word global through r18, which the callees must preserve.
                        RuntimeDispatcher.CallIndirect(target_3828, ctx, ram);
                        ctx->SetU64(31, 2931440u);
                        ctx->SetU64(4, ((ctx->GetU64(2)) + (ctx->GetU64(0))));
                        sub_001D9E90(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294941348u, ctx->GetU32(2));
                    }
                }
            }
            ctx->SetS32(2, (1));
            ctx->SetS32(4, 4784128);
            // r2 starts at 1 and becomes 0 only when the second argument is zero, so the 16-bit
            // global gets 1 or 0; sub_002CB870 passes 0.
            bool pred_3916 = ((ctx->GetU64(19)) == 0UL);
            if (pred_3916) ctx->SetU64(2, ctx->GetU64(0));
            ctx->SetS32(5, (10));
            ctx->SetU64(2, (((ctx->GetU64(2))) & (65535u)));
            ctx->SetS32(3, 4784128);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 10408u, (ushort)ctx->GetU32(2));
            // The constant 10 is stored on every path that reaches the tail.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10504u, unchecked((uint)ctx->GetU32(5)));
        }
        // The skipped path and the completed path both return 1.
        ctx->SetS32(2, (1));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

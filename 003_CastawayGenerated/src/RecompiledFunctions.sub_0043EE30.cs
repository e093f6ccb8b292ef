/*
 * Handles an object passed in r4, with six further arguments in r5–r10. A first indirect call
 * through the object's table picks the path: if it returns non-zero, all arguments go unchanged to
 * sub_0043F788 and its result is returned. If it returns zero, the function obtains a 44-byte
 * record from sub_003C03B0, fills it, and may derive record+40 from an object reached through r20.
 * It then passes the record with r4+84 to sub_0043EA10. When the r10 flag is set or forced, a
 * refresh sequence supplies the return value; otherwise the function returns 0.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0043EE30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0043EE30, ctx, ram)) return;
        // The 176-byte frame holds r31 at sp+16 and the 128-bit r16–r23 and r30 at sp+32 through
        // sp+160. The words at sp+0, +4 and +8 are used as scratch.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        // Arguments move into saved registers so they survive calls: r4→r19, r5→r20, r6→r21,
        // r7→r17, r8→r22, r9→r23 and r10→r18. r30, the eventual result, starts at 0.
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(10) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        ctx->SetU64(23, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // The call uses slot +40/+44 of r19's table, with a0 = r19 + the sign-extended halfword;
        // a1–a3 still hold the incoming r5–r7.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
        uint lookupTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x0043EE90);
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(lookupTarget, ctx, ram);
        // On a non-zero result, r4–r10 are set to the original arguments for sub_0043F788, and its
        // r2 is returned via r30.
        bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        if (!notFound)
        {
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0043EEB0);
            ctx->SetU64(9, ctx->GetU64(23) + ctx->GetU64(0));
            sub_0043F788(ctx, ram);
            ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(30) + ctx->GetU64(0));
        }
        else
        {
            // On a zero result, r19+84 is kept at sp+8 because every later branch rebuilds r4 from
            // it; the word read next is r19+152.
            ctx->SetS32(3, ctx->GetS32(19) + 84);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
            // This is a signed range test on that word v. For 244 ≤ v < 1500 the flag r18 is
            // forced to 1; for v = 300 it becomes 1, while for v = 100 or v = 2000 it keeps the
            // caller's value.
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 1500L ? 1 : 0));
            bool atLeast1500 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(3, (ulong)(ctx->GetS64(3) < 244L ? 1 : 0));
            if (!atLeast1500)
            {
                ctx->SetS32(2, 1);
                if (ctx->GetU64(3) == 0ul)
                {
                    ctx->SetU64(18, ctx->GetU64(2));
                }
            }
            ctx->SetU64(31, 0x0043EEE0);
            // sub_003C03B0 receives 44 in a0, and the pointer it returns (kept in r16) is filled
            // as an 11-word record.
            ctx->SetS32(4, 44);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, 3);
            ctx->SetS32(2, -65536);
            // The record is filled as +0 = 3, +4 = r20, +8 = r21, +12 = r17, +16 = r22, +20 = r23,
            // +24 = 0, +32 = r18 and +36 = 1. +40 defaults to 0xFFFFFFFF, and +28 is not written.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
            ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(2));
            ctx->SetS32(3, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(23));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(3));
            // This calls slot +48/+52 of the table referenced at r20+3380, with a0 = r20 +
            // adjustment; the returned r2 is examined next.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 3380u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
            uint ownerTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x0043EF30);
            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ownerTarget, ctx, ram);
            // r5 ends as that result when r18 is zero or r21 is not 1, and 0 otherwise.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(3, ctx->GetU64(21) ^ 1ul);
            if (ctx->GetU64(18) == 0ul)
            {
                ctx->SetU64(5, ctx->GetU64(2));
            }
            if (ctx->GetU64(3) != 0ul)
            {
                ctx->SetU64(5, ctx->GetU64(2));
            }
            // Taken together, the adjustment block runs only when r18 is zero and r5 is non-zero;
            // the other two arms just reload r4.
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            }
            else if (ctx->GetU64(18) != ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            }
            else
            {
                // This calls slot +80/+84 of the table at r5+40; a zero result leaves record+40 at
                // its default.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 40u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u));
                uint baseTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x0043EF64);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(baseTarget, ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                bool noBase = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                if (!noBase)
                {
                    // Two stack words are zeroed and passed by address as a2 = sp and a3 = sp | 4,
                    // which equals sp+4 when sp is 8-byte aligned.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0043EF88);
                    ctx->SetU64(7, ctx->GetU64(29) | 4ul);
                    sub_0040D4C8(ctx, ram);
                    // record+40 = base + (sp+0 word >> 11), using a logical shift; for example,
                    // base 0x2000 and a word of 0x1800 give 0x2003.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetS32(3, (int)(ctx->GetU32(3) >> 11));
                    ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(3));
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            }
            // sub_0043EA10 is called with r19+84, the record and 1 on every path that reaches
            // here.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0043EFA8);
            ctx->SetS32(6, 1);
            sub_0043EA10(ctx, ram);
            // With r18 zero the function returns r30, which is still 0.
            bool skipRefresh = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(30) + ctx->GetU64(0));
            if (!skipRefresh)
            {
                // The refresh calls slot +56/+60 of r19's table, then sub_0040D9C0(r20, r21),
                // whose r2 is kept in r30 as the return value.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u));
                uint refreshTarget = ctx->GetU32(3);
                ctx->SetU64(31, 0x0043EFC4);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(refreshTarget, ctx, ram);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0043EFD0);
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                sub_0040D9C0(ctx, ram);
                ctx->SetS32(3, 0x004A0000);
                // 0x004A0000 + 0xFFFFFDB0 wraps to 0x0049FDB0. A non-zero word there is passed as
                // a0 to sub_003E24E0, and r30 carries the return value across that call.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFDB0u));
                bool flagClear = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
                if (!flagClear)
                {
                    ctx->SetU64(31, 0x0043EFE8);
                    sub_003E24E0(ctx, ram);
                }
                ctx->SetU64(2, ctx->GetU64(30) + ctx->GetU64(0));
            }
        }
        // All saved registers are reloaded, the 176 bytes are released and the dispatcher returns
        // to the reloaded r31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

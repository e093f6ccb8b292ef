/*
 * Rebuilds a list of 32-bit pointers whose header (begin at +0, end at +4, capacity at +8) comes
 * in r6, using MIPS register roles: r29 stack, r31 return address, r0 zero, r4–r7 arguments, r2
 * result. It first pulls the list's end back by its original span. It then walks items returned
 * one at a time by sub_00251738, keeping an item only when the sub_00251578 result for it is
 * non-null, differs from a reference value and passes an indirect call returning a positive
 * number. Kept results are appended in place or handed to sub_00241720, and a list of two or more
 * entries goes to sub_00340A80.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0032D2B0(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports it took over this entry address, the body is skipped and
        // control returns at once.
        if (RuntimeDispatcher.CheckEntry(0x0032D2B0u, ctx, ram))
            return;

        // Reserves a 160-byte frame; each save at offsets 48–144 is paired with a load after the
        // loop, so offsets must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        // Copies the arguments into saved registers (r16 list header, r20 first argument, r21
        // second) because the calls below overwrite r4–r6.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // The original begin and end are kept in r18 and r17 and passed as the two arguments to
        // sub_00463750.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // Each call is preceded by loading r31 with the address execution resumes at, which the
        // dispatcher uses as the return target.
        ctx->SetU64(31, 3330804u);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00463750(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        // The loop steps r3 in 4-byte slots until it is no longer below end; it touches no memory,
        // and end is reloaded afterwards on both paths.
        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            bool below;
            do
            {
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u));
                below = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (below);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        }

        ctx->SetS32(4, ctx->GetS32(17) - ctx->GetS32(18));
        ctx->SetS32(2, 5308416);
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        // The large constant wraps in 32-bit addition, acting as a negative offset from the base
        // in r2; the loaded word stays in r17 as the first argument of every iterator call below.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
        // New end is current end minus original span; with begin 0x1000 and end 0x1010 the span is
        // 16, so an unchanged end falls back to 0x1000.
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // The second argument's word at +232 is read at +28 to give sub_002515B8 its second
        // argument; the result, r18, is the value excluded in the loop.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 232u));
        ctx->SetU64(31, 3330900u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
        sub_002515B8(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        // r19 starts at zero, so the first iterator call gets no previous item; every path back to
        // the loop top reloads r5 from r19 so each call continues from the last item.
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));

        while (true)
        {
            ctx->SetU64(31, 3331056u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00251738(ctx, ram);
            bool hasNext = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            if (!hasNext)
                break;

            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 3330924u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00251578(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            bool isNull = ctx->GetU64(3) == ctx->GetU64(0);
            // The result is spilled to sp+32 because later calls clobber r2 and r3, and that
            // slot's address is passed to sub_00241720.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
            if (isNull)
            {
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                continue;
            }

            bool isSame = ctx->GetU64(3) == ctx->GetU64(18);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            if (isSame)
                continue;

            ctx->SetU64(31, 3330952u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            sub_001D9E90(ctx, ram);
            ctx->SetU64(31, 3330960u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00250DD0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            // The object from sub_00250DD0 holds a table pointer; the table's word at +36 is the
            // call target and its signed halfword at +32 is added to the object pointer in r4,
            // while r5 gets the signed halfword at +4 of the spilled result.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 32u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36u));
            var indirectTarget_3 = ctx->GetU32(3);
            ctx->SetU64(31, 3330988u);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(indirectTarget_3, ctx, ram);
            // Only a strictly positive 64-bit result keeps the item; zero or negative skips it.
            bool notPositive = ctx->GetS64(2) <= 0L;
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            if (notPositive)
                continue;

            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2) ? 1u : 0u));
            // end below capacity means a free slot, so the value is stored at end and end advances
            // by 4.
            bool isFull = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, ctx->GetS32(29) + 32);
            if (!isFull)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetS32(2, ctx->GetS32(5) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0u, ctx->GetU32(3));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                continue;
            }

            // With no free slot, the header, the current end and sp+32 go to sub_00241720.
            ctx->SetU64(31, 3331044u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00241720(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        }

        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(4));
        // The byte span shifted right by 2 is the entry count; 12 bytes gives 3 entries, which
        // passes the test.
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(2, (ctx->GetU64(2) < 2ul ? 1u : 0u));
        bool fewEntries = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        if (!fewEntries)
        {
            ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
            // begin, end and r20 travel in r4–r6, and r20 is also stored at sp+0 and sp+16.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(20));
            ctx->SetU64(31, 3331108u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(20));
            sub_00340A80(ctx, ram);
            // r16 is reloaded after the call since the callee may change it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        // Releases the frame and returns to the caller's address just restored into r31.
        ctx->SetS32(29, ctx->GetS32(29) + 160);

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

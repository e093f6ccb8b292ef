/*
 * Makes sure the global object at 0x50A6B0 exists and that its word at +364 equals a1, then
 * returns the global pointer in v0, or 0 if it could not be created. Creation uses the same
 * sequence as the lookup routine: sub_003C03B0(500), sub_0033A898, a store to the global, then
 * sub_0034E5E0 on the new object. readOwner decides whether the current +364 value is read, and
 * restoreS0 controls whether the shared tail reloads s0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0034EB28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry((uint)(0x34EB28), ctx, ram))
        {
            return;
        }

        ctx->SetS32(RegisterMap.sp, ctx->GetS32(RegisterMap.sp) + -48);
        ctx->SetS32(RegisterMap.v1, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 32, ctx->GetVec(RegisterMap.s0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 16, ctx->GetVec(RegisterMap.s1));
        // s0 keeps 0x510000 across the calls, so every later access at s0 + 4294944432 (wrapping
        // to 0x50A6B0) still reaches the global.
        ctx->SetU64(RegisterMap.s0, ctx->GetU64(RegisterMap.v1) + ctx->GetU64(RegisterMap.zero));
        ctx->SetS32(RegisterMap.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.v1) + 4294944432));
        // a1 is the wanted value; it stays in s1 across all calls and is what gets written to
        // +364.
        ctx->SetU64(RegisterMap.s1, ctx->GetU64(RegisterMap.a1) + ctx->GetU64(RegisterMap.zero));
        bool bc_0x20 = !(ctx->GetU64(RegisterMap.v0) == ctx->GetU64(RegisterMap.zero));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(RegisterMap.sp), ctx->GetU64(RegisterMap.ra));
        bool readOwner = true;
        if (!bc_0x20)
        {
            ctx->SetU64(RegisterMap.ra, (ulong)(0x34EB54));
            ctx->SetS32(RegisterMap.a0, 500);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(RegisterMap.ra, (ulong)(0x34EB5C));
            ctx->SetU64(RegisterMap.a0, ctx->GetU64(RegisterMap.v0) + ctx->GetU64(RegisterMap.zero));
            sub_0033A898(ctx, ram);
            bool bc_0x44 = (ctx->GetU64(RegisterMap.v0) == ctx->GetU64(RegisterMap.zero));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterMap.s0) + 4294944432, ctx->GetU32(RegisterMap.v0));
            // If creation fails, v0 is 0 and the +364 read is skipped, so the compare below treats
            // a missing object as holding 0.
            if (bc_0x44)
            {
                readOwner = false;
                ctx->SetU64(RegisterMap.v0, ctx->GetU64(RegisterMap.zero) + ctx->GetU64(RegisterMap.zero));
            }
            else
            {
                ctx->SetU64(RegisterMap.ra, (ulong)(0x34EB6C));
                ctx->SetU64(RegisterMap.a0, ctx->GetU64(RegisterMap.v0) + ctx->GetU64(RegisterMap.zero));
                sub_0034E5E0(ctx, ram);
                ctx->SetS32(RegisterMap.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.s0) + 4294944432));
                bool bc_0x5c = (ctx->GetU64(RegisterMap.v0) == ctx->GetU64(RegisterMap.zero));
                if (bc_0x5c)
                {
                    ctx->SetU64(RegisterMap.v0, ctx->GetU64(RegisterMap.zero) + ctx->GetU64(RegisterMap.zero));
                    readOwner = false;
                }
            }
        }

        if (readOwner)
        {
            ctx->SetS32(RegisterMap.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.s0) + 4294944432));
            ctx->SetS32(RegisterMap.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.v0) + 364));
        }

        // When the value already matches, nothing is written, and the global is reloaded into v0
        // as the result. For example, with a1 = 0 and creation failing, 0 == 0 holds, so no retry
        // happens and 0 is returned.
        bool bc_0x78 = (ctx->GetU64(RegisterMap.v0) == ctx->GetU64(RegisterMap.s1));
        ctx->SetS32(RegisterMap.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.s0) + 4294944432));
        bool restoreS0 = true;
        if (!bc_0x78)
        {
            // On a mismatch, an existing object simply gets a1 written at +364. With no object,
            // creation is tried once more before the write.
            bool bc_0x7c = (ctx->GetU64(RegisterMap.v0) == ctx->GetU64(RegisterMap.zero));
            if (!bc_0x7c)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterMap.v0) + 364, ctx->GetU32(RegisterMap.s1));
            }
            else
            {
                ctx->SetU64(RegisterMap.ra, (ulong)(0x34EBA0));
                ctx->SetS32(RegisterMap.a0, 500);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(RegisterMap.ra, (ulong)(0x34EBA8));
                ctx->SetU64(RegisterMap.a0, ctx->GetU64(RegisterMap.v0) + ctx->GetU64(RegisterMap.zero));
                sub_0033A898(ctx, ram);
                bool bc_0x98 = (ctx->GetU64(RegisterMap.v0) == ctx->GetU64(RegisterMap.zero));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterMap.s0) + 4294944432, ctx->GetU32(RegisterMap.v0));
                if (!bc_0x98)
                {
                    ctx->SetU64(RegisterMap.ra, (ulong)(0x34EBB8));
                    ctx->SetU64(RegisterMap.a0, ctx->GetU64(RegisterMap.v0) + ctx->GetU64(RegisterMap.zero));
                    sub_0034E5E0(ctx, ram);
                    ctx->SetS32(RegisterMap.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(RegisterMap.s0) + 4294944432));
                    bool bc_0xb0 = (ctx->GetU64(RegisterMap.v0) == ctx->GetU64(RegisterMap.zero));
                    // s0 is reloaded from the frame here. On the branch where the reread global is
                    // zero, restoreS0 is cleared so the tail skips its reload; the branch that
                    // writes +364 reloads the same saved value again below.
                    ctx->SetVec(RegisterMap.s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 32));
                    if (bc_0xb0)
                    {
                        restoreS0 = false;
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(RegisterMap.v0) + 364, ctx->GetU32(RegisterMap.s1));
                    }
                }
            }
        }

        if (restoreS0)
        {
            ctx->SetVec(RegisterMap.s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 32));
        }

        ctx->SetVec(RegisterMap.s1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(RegisterMap.sp) + 16));
        ctx->SetU64(RegisterMap.ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(RegisterMap.sp)));
        ctx->SetS32(RegisterMap.sp, ctx->GetS32(RegisterMap.sp) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RegisterMap.ra));
    }
}

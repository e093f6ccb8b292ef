/*
 * Walks a list of records held at offset 1652 of the object in register 20 and makes a series of
 * calls that all take the object in register 19 as their first argument. Arguments go in registers
 * 4, 5 and 6, and register 29 is the stack pointer. The element count comes from the list's begin
 * and end pointers and is passed through sub_001DF0D0, and the value read back bounds the loop. On
 * each pass a key read from a frame slot selects the record whose first word matches it, and that
 * record's array of 16-bit entries is resized and handed to sub_001B71B8. Registers 16 to 23 and
 * the return address are spilled to a 176-byte frame and restored before returning through the
 * dispatcher.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0021F470(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this address, the body is skipped before any frame
        // is built, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x0021F470u, ctx, ram))
        {
            return;
        }
        // The frame holds spilled registers from offset 32 upward, plus scratch words at offsets
        // 0, 4, 8, 12 and 16 that callees receive by address.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        ctx->SetS32(2, (int)(uint)1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)112, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)96, ctx->GetVec(20));
        // Register 0 is read as zero throughout, so adding it is a plain copy. Register 19 keeps
        // the incoming register 5 and register 20 the incoming register 4, and both survive the
        // calls below.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        // The word 1 is placed at frame offset 0 before sub_001B7058 gets that address. The word
        // read back afterwards decides whether sub_001DEF68 runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)160, ctx->GetVec(16));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)144, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)128, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetU64(31));
        // Register 31 is loaded with the address following each call site before the call. The
        // value saved at offset 32 is reloaded for the dispatcher at the end.
        ctx->SetU64(31, 0x0021F4B4UL);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_001B7058(ctx,ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        var t0 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 3 is set to the list header address, object plus 1652, on both paths, because
        // the call on the non-zero path may overwrite it.
        ctx->SetS32(3, ctx->GetS32(20) + (int)(uint)1652);
        if (!t0)
        {
            ctx->SetU64(31, 0x0021F4C8UL);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_001DEF68(ctx,ram);
            ctx->SetS32(3, ctx->GetS32(20) + (int)(uint)1652);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)1652));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)4));
        ctx->SetU64(22, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) | 4UL);
        // The header holds a begin pointer at +0 and an end pointer at +4. For example, begin
        // 0x1000 and end 0x1010 give (0x10) >> 2 = 4 entries of 4 bytes.
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
        // Register 23 is the element index used when keys come from the list, and register 16
        // counts passes; both start at zero.
        ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetS32(6, (int)(uint)1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4, ctx->GetU32(2));
        ctx->SetU64(31, 0x0021F4FCUL);
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001DF0D0(ctx,ram);
        // The count is reloaded from frame offset 4 after sub_001DF0D0 returns, so the loop bound
        // is whatever that call leaves there.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
        var t1 = ctx->GetS64(2) <= 0L;
        if (t1)
        {
            // Register 16 is restored on each path separately because the shared restore sequence
            // below starts at register 17.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)160));
        }
        else
        {
            // The word at offset 12 of the register 19 object is re-read before every pass and
            // selects how the key in frame offset 8 is prepared.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)12));
            LoopStart:
            var t2 = ctx->GetU64(2) == ctx->GetU64(0);
            // The key slot defaults to zero. When the offset-12 word is non-zero, it is preset to
            // the first word of the record pointed to by list element number register 23, and
            // sub_001B7348 then receives the slot.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)8, ctx->GetU32(0));
            if (!t2)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)1652));
                ctx->SetS32(3, (int)ctx->GetU32(23) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)8, ctx->GetU32(3));
            }
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(29) + (int)(uint)8);
            ctx->SetS32(6, (int)(uint)1);
            ctx->SetU64(31, 0x0021F544UL);
            // Register 21 holds the pass count plus one, and register 16 takes that value at the
            // loop test.
            ctx->SetS32(21, ctx->GetS32(16) + (int)(uint)1);
            sub_001B7348(ctx,ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)12));
            // With a non-zero offset-12 word, the first search is skipped and control goes
            // straight to the second search, with register 2 holding the next index.
            var t3 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(23) + (int)(uint)1);
            if (t3)
            {
                goto LBranchTrampoline4;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)1652));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + (uint)4));
            var t4 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)8));
            // In the first search, each element pointer from begin to end is followed and the
            // record's first word is compared with the key. A hit jumps to LBranchTrampoline3, and
            // a full scan leaves register 2 at zero.
            if (!t4)
            {
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                while (true)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    var t5 = ctx->GetU64(2) == ctx->GetU64(6);
                    ctx->SetS32(3, ctx->GetS32(3) + (int)(uint)4);
                    if (t5)
                    {
                        goto LBranchTrampoline3;
                    }
                    var t6 = ctx->GetU64(3) == ctx->GetU64(5);
                    if (t6)
                    {
                        break;
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                }
            }
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            LBranchTrampoline:
            var t7 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(23) + (int)(uint)1);
            if (t7)
            {
                goto LBranchTrampoline4;
            }
            // No record matches the key. A length n is obtained through frame offset 12,
            // sub_003C0418 is called with 2n, and sub_001B71B8 receives its result and n. A
            // non-zero result then goes to sub_003C0540, while a zero length skips to the loop
            // test. Register 23 is not advanced on this path.
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)12, ctx->GetU32(0));
            ctx->SetS32(5, ctx->GetS32(29) + (int)(uint)12);
            ctx->SetU64(31, 0x0021F5A0UL);
            ctx->SetS32(6, (int)(uint)1);
            sub_001DF0D0(ctx,ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)12));
            var t8 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
            if (t8)
            {
                goto LBranchTrampoline5;
            }
            ctx->SetU64(31, 0x0021F5B4UL);
            ctx->SetS32(4, (int)ctx->GetU32(4) << 1);
            sub_003C0418(ctx,ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)12));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0021F5C8UL);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001B71B8(ctx,ram);
            var t9 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
            if (t9)
            {
                goto LBranchTrampoline5;
            }
            ctx->SetU64(31, 0x0021F5D8UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0540(ctx,ram);
            var t10 = true;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
            if (t10)
            {
                goto LBranchTrampoline5;
            }
            // This block is entered only from a first-search hit. It copies the record address
            // into register 2 so the test at LBranchTrampoline treats it as found.
            LBranchTrampoline3:
            var t11 = true;
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            if (t11)
            {
                goto LBranchTrampoline;
            }
            // This block is entered only from a second-search hit, and register 17 takes the
            // matching record's address.
            LBranchTrampoline2:
            var t12 = true;
            ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
            if (t12)
            {
                goto LBranchTrampoline6;
            }
            LBranchTrampoline4:
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + (uint)1652));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + (uint)4));
            // The next index is kept to 16 bits, so an index of 0xFFFF plus one wraps to 0.
            ctx->SetU64(23, ctx->GetU64(2) & 65535UL);
            // The second search has the same shape as the first, comparing against the key re-read
            // from frame offset 8. Register 17 ends as the matching record or zero.
            var t13 = ctx->GetU64(4) == ctx->GetU64(5);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)8));
            if (!t13)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                while (true)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    var t14 = ctx->GetU64(2) == ctx->GetU64(6);
                    ctx->SetS32(4, ctx->GetS32(4) + (int)(uint)4);
                    if (t14)
                    {
                        goto LBranchTrampoline2;
                    }
                    var t15 = ctx->GetU64(4) == ctx->GetU64(5);
                    if (t15)
                    {
                        break;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                }
            }
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            LBranchTrampoline6:
            var t16 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            if (!t16)
            {
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)4));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)8));
                ctx->SetS32(5, ctx->GetS32(29) + (int)(uint)16);
                // The stored count is offered through frame offset 16, and the value read back
                // after sub_001DF0D0 is the new count.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU32(18));
                ctx->SetU64(31, 0x0021F644UL);
                ctx->SetS32(6, (int)(uint)1);
                sub_001DF0D0(ctx,ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)16));
                // When the new count exceeds the stored one, a non-zero old pointer goes to
                // sub_003C0540. The record then takes the new count, and the result of
                // sub_003C0418 becomes its pointer. For example, stored 3 and new 5 means
                // sub_003C0418 is called with 10.
                ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(2)) ? (ulong)1 : (ulong)0);
                var t17 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)16));
                if (!t17)
                {
                    var t18 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)16));
                    if (!t18)
                    {
                        ctx->SetU64(31, 0x0021F664UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_003C0540(ctx,ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)16));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)4, ctx->GetU32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)16));
                    ctx->SetU64(31, 0x0021F678UL);
                    ctx->SetS32(4, (int)ctx->GetU32(4) << 1);
                    sub_003C0418(ctx,ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)8, ctx->GetU32(16));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)16));
                }
                // sub_001B71B8 receives the array pointer and the new count whether or not the
                // array was replaced.
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0021F690UL);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001B71B8(ctx,ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)16));
                // When the new count is below the stored one, the entries between them are zeroed,
                // and the count at +4 is left unchanged. For example, stored 5 and new 2 clears
                // the halfwords at byte offsets 4, 6 and 8.
                ctx->SetU64(2, (ctx->GetS64(3) < ctx->GetS64(18)) ? (ulong)1 : (ulong)0);
                var t19 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)ctx->GetU32(3) << 1);
                if (!t19)
                {
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                    ctx->SetS32(3, ctx->GetS32(18) - ctx->GetS32(3));
                    bool t20;
                    do
                    {
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(0));
                        ctx->SetS32(3, ctx->GetS32(3) + -1);
                        t20 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(2) + (int)(uint)2);
                    }
                    while(!t20);
                }
            }
            // The loop bound is reloaded from frame offset 4 because the calls above overwrite
            // register 2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)4));
            LBranchTrampoline5:
            ctx->SetU64(16, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(2)) ? (ulong)1 : (ulong)0);
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto LoopEnd;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)12));
            goto LoopStart;
            LoopEnd:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)160));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)112));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)32));
        // Releasing the frame returns register 29 to its entry value before the dispatcher
        // receives the saved return address.
        ctx->SetS32(29, ctx->GetS32(29) + (int)(uint)176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

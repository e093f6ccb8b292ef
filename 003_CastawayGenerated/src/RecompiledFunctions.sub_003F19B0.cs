using Castaway.Core;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Recompiled from MIPS function: sub_003F19B0
    // Entry: 0x003F19B0
    public static unsafe void sub_003F19B0(CpuContext* ctx, byte* ram)
    {
        // CheckEntry is given this function's own entry address 0x003F19B0; when it returns true,
        // the body is skipped before any frame is built.
        if (RuntimeDispatcher.CheckEntry(4135344u, ctx, ram)) return;
        bool taken;
        long product;
        // Reserves a 192-byte frame; Epilogue adds the same 192 back, so a new exit has to pass
        // through Epilogue to keep r29 and the saved registers balanced. The JumpIndirect exit at
        // the jump table returns without it.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        // Callee-saved r16 to r23, r30, r31 and f20 are stored here, interleaved with copying the
        // incoming arguments into some of r16 to r23; each offset must match its reload in
        // Epilogue.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        // r16 keeps the r7 argument: it is compared with 5, and r16 plus one indexes the jump
        // table that picks the handler call.
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        // r18 keeps r4, the owning object; its words at +8 (current index), +44, +64 (search
        // bound), +76 (record array base), +116 (list count) and +120 (list pointer) are read
        // throughout.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        // r19 keeps r5, the flag word that selects the record and is later stored into the
        // record's +56 word with 0x40000 added.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        // r20 keeps r8, an optional out pointer; every store through it is guarded by a zero test.
        ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        // r23 keeps r6: it becomes the allocator's second argument, is compared with the +8 word
        // of attached objects, and is stored at record +200.
        ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetFpuBits(20));
        // r30 starts as 0 and may later hold a record that is reported through the out pointer at
        // the end.
        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        // f20 keeps the float argument f12; on the r16 != 5 path it is compared with -1.0 to
        // choose the value left in f13 for the handlers.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // r4 = record array base; record i lives at base + i*208, so index 3 with base 0x100000 is
        // at 0x100270.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u));
        // The frame word at sp+0 is a local flag, cleared here and set to 1 only when the flag
        // word hits mask 0x200FF; it later gates the list bookkeeping, the 0x20000 bit and [r18+8]
        // update, and the closing sub_00403940 call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // With no array base there is nothing to choose from, so the function returns 0; r2 is
        // cleared just below, before the branch.
        taken = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (taken)
        {
            goto Epilogue;
        }
        // 0x20000 | 0xFF builds mask 0x200FF in two steps; any overlap with the flag word means
        // the current record at [r18+8] is wanted.
        ctx->SetS32(2, 131072);
        ctx->SetU64(2, ctx->GetU64(2) | 255UL);
        ctx->SetU64(2, ctx->GetU64(19) & ctx->GetU64(2));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // No mask bit: r2 = 4096 seeds the exact-value search that follows the else block.
            ctx->SetS32(2, 4096);
        }
        else
        {
            // The current index comes from [r18+8]; a negative index yields record 0, meaning
            // none.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            taken = ctx->GetS64(3) < 0L;
            ctx->SetS32(2, 208);
            if (taken)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // Index times 208 plus the base still in r4 gives the record; e.g. index 2 with
                // base 0x200000 gives 0x2001A0.
                product = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                // LO and HI are set as a hardware multiply would set them, so any later read of
                // them sees this product.
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(5, (int)product);
                ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(4));
            }
            // The local flag becomes 1 on this path, and the chosen record (possibly 0) goes
            // straight to SlotSelected.
            ctx->SetS32(6, 1);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
            goto SlotSelected;
        }
        // Exact-value binary search: 256, 512, 1024, 2048, 4096, 8192, 16384, 32768 and 65536 map
        // to k = 0..8, and the index becomes [r18+64] + k; any other value gives -1, meaning no
        // record. E.g. flag 2048 with [r18+64] = 10 selects index 13, address base + 2704.
        taken = ctx->GetU64(19) == ctx->GetU64(2);
        // The search splits at 4096: values below 4097 go to the 512 branch, larger ones to the
        // 16384 branch, and 4096 itself lands after the inner block with k = 4.
        ctx->SetU64(2, ctx->GetS64(19) < 4097L ? 1UL : 0UL);
        if (!taken)
        {
            taken = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 512);
            if (!taken)
            {
                taken = ctx->GetU64(19) == ctx->GetU64(2);
                // Below 4097, 512 itself means k = 1, and values below 513 are tested only against
                // 256.
                ctx->SetU64(2, ctx->GetS64(19) < 513L ? 1UL : 0UL);
                if (taken)
                {
                    goto SlotOffset1;
                }
                taken = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 256);
                if (!taken)
                {
                    taken = ctx->GetU64(19) == ctx->GetU64(2);
                    // r4 = -1 is preset so an unmatched value reaches SlotIndexReady with r4 equal
                    // to the -1 in r2, producing no record.
                    ctx->SetS32(4, -1);
                    if (taken)
                    {
                        goto SlotOffset0;
                    }
                    ctx->SetS32(2, -1);
                    goto SlotIndexReady;
                }
                // Values 513..4096 are tested against 1024 (k = 2) and 2048 (k = 3).
                ctx->SetS32(2, 1024);
                taken = ctx->GetU64(19) == ctx->GetU64(2);
                ctx->SetS32(2, 2048);
                if (taken)
                {
                    goto SlotOffset2;
                }
                taken = ctx->GetU64(19) == ctx->GetU64(2);
                ctx->SetS32(4, -1);
                if (taken)
                {
                    goto SlotOffset3;
                }
                ctx->SetS32(2, -1);
                goto SlotIndexReady;
            }
            // Above 4096: 16384 means k = 6; below 16385 only 8192 (k = 5) matches, and above it
            // 32768 (k = 7) and 65536 (k = 8).
            ctx->SetS32(2, 16384);
            taken = ctx->GetU64(19) == ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetS64(19) < 16385L ? 1UL : 0UL);
            if (taken)
            {
                goto SlotOffset6;
            }
            taken = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 8192);
            if (!taken)
            {
                taken = ctx->GetU64(19) == ctx->GetU64(2);
                ctx->SetS32(4, -1);
                if (taken)
                {
                    goto SlotOffset5;
                }
                ctx->SetS32(2, -1);
                goto SlotIndexReady;
            }
            ctx->SetU64(2, ctx->GetU64(0) | 32768UL);
            taken = ctx->GetU64(19) == ctx->GetU64(2);
            ctx->SetS32(2, 65536);
            if (taken)
            {
                goto SlotOffset7;
            }
            taken = ctx->GetU64(19) == ctx->GetU64(2);
            ctx->SetS32(4, -1);
            if (taken)
            {
                goto SlotOffset8;
            }
            ctx->SetS32(2, -1);
            goto SlotIndexReady;
        // Each SlotOffsetN label reads [r18+64] and adds N; the result in r4 is the record index
        // tested at SlotIndexReady.
        SlotOffset0:
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64u));
            goto SlotOffsetDone;
        SlotOffset1:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64u));
            ctx->SetS32(4, ctx->GetS32(2) + 1);
            goto SlotOffsetDone;
        SlotOffset2:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64u));
            ctx->SetS32(4, ctx->GetS32(2) + 2);
            goto SlotOffsetDone;
        SlotOffset3:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64u));
            ctx->SetS32(4, ctx->GetS32(2) + 3);
            goto SlotOffsetDone;
        }
        // Flag value 4096 arrives here with k = 4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64u));
        ctx->SetS32(4, ctx->GetS32(2) + 4);
        goto SlotOffsetDone;
    SlotOffset5:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64u));
        ctx->SetS32(4, ctx->GetS32(2) + 5);
        goto SlotOffsetDone;
    SlotOffset6:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64u));
        ctx->SetS32(4, ctx->GetS32(2) + 6);
        goto SlotOffsetDone;
    SlotOffset7:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64u));
        ctx->SetS32(4, ctx->GetS32(2) + 7);
        goto SlotOffsetDone;
    SlotOffset8:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64u));
        ctx->SetS32(4, ctx->GetS32(2) + 8);
    // r2 = -1, so the test below treats only a computed index of -1 as no record.
    SlotOffsetDone:
        ctx->SetS32(2, -1);
    // An index other than -1 becomes base + index*208, with the base re-read from [r18+76].
    SlotIndexReady:
        taken = ctx->GetU64(4) == ctx->GetU64(2);
        ctx->SetS32(2, 208);
        if (!taken)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u));
            product = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)product;
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(2, (int)product);
            ctx->SetS32(17, ctx->GetS32(3) + ctx->GetS32(2));
            goto SlotSelected;
        }
        // Index -1 leaves r17 = 0, which SlotSelected sends to allocation and then to the record
        // search.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
    // A nonzero record is reused as-is only if its state at +196 is 1, its attached object at +140
    // is nonzero with a +8 word equal to r23, and its +192 word is 0; failing any test leads to
    // allocation.
    SlotSelected:
        taken = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!taken)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
            taken = ctx->GetU64(3) != ctx->GetU64(2);
            // r4 = 0x580000 here, and 21856 is added on every path into Allocate, so the
            // allocator's first argument is 0x585560.
            ctx->SetS32(4, 5767168);
            if (taken)
            {
                goto AllocSetArg;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
            taken = ctx->GetU64(2) == ctx->GetU64(0);
            // r5 = r23 is set before the branch so that AllocAddBase and Allocate both see it.
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            if (taken)
            {
                goto AllocAddBase;
            }
            // An attached object whose +8 word differs from r23 forces a new allocation.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            if (ctx->GetU64(2) != ctx->GetU64(23))
            {
                ctx->SetS32(4, ctx->GetS32(4) + 21856);
                goto Allocate;
            }
            // A nonzero +192 word also forces allocation.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192u));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, ctx->GetS32(4) + 21856);
                goto Allocate;
            }
            // Every test passed: the record is returned unchanged, and the out pointer, when
            // given, receives 0.
            taken = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            if (taken)
            {
                goto Epilogue;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(0));
            goto Epilogue;
        }
        // No record chosen yet: the allocation comes first, and the search picks a record only
        // after it succeeds.
        ctx->SetS32(4, 5767168);
    AllocSetArg:
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
    AllocAddBase:
        ctx->SetS32(4, ctx->GetS32(4) + 21856);
    // sub_004127D8 gets r4 = 0x585560, r5 = r23, r6 = 0 and r7 = 0; its r2 result is the object
    // later attached at +140.
    Allocate:
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // r31 is loaded with the guest address that follows the call, as a jump-and-link would set
        // it.
        ctx->SetU64(31, 4135868UL);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // jal: target=sub_004127D8
        sub_004127D8(ctx, ram);
        // r21 keeps the allocation result across the calls below; a zero result ends the function
        // with r2 = 0.
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        taken = ctx->GetU64(21) != ctx->GetU64(0);
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (taken)
        {
            goto Allocated;
        }
    // AllocFailed returns 0 without touching the out pointer; the [r18+44] check clears the out
    // pointer before jumping here.
    AllocFailed:
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        goto Epilogue;
    Allocated:
        ctx->SetS32(2, 1);
        taken = ctx->GetU64(7) != ctx->GetU64(2);
        // r22 = 1 when r21 is nonzero, as an unsigned 0 < r21 test; since r21 is nonzero here, r22
        // is 1, and it is recomputed the same way before later jumps toward SlotChosen.
        ctx->SetU64(22, ctx->GetU64(0) < ctx->GetU64(21) ? 1UL : 0UL);
        // Only local flag 1 with a nonzero record enters the bookkeeping below; otherwise control
        // goes to the search block after it.
        if (!taken)
        {
            taken = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(2, 262144);
            if (!taken)
            {
                // Bit 0x40000 in the record's +56 word is the bit this function sets when it
                // prepares a record; with it set, the list head is looked up, sub_003F4828 is
                // called and the record is refilled in place.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
                ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(2));
                taken = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, -1);
                if (!taken)
                {
                    // The first byte of the list at [r18+120] is a signed record index; -1 means
                    // no head record and leaves r2 = 0.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 120u));
                    ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                    taken = ctx->GetU64(4) == ctx->GetU64(3);
                    ctx->SetS32(2, 208);
                    if (!taken)
                    {
                        // Head record address = base + head index*208.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u));
                        product = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                        ctx->LO = (ulong)(int)product;
                        ctx->HI = (ulong)(int)(product >> 32);
                        ctx->SetS32(2, (int)product);
                        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                        goto OwnerResolved;
                    }
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                // r30 remembers the head record (or 0) for the out pointer; sub_003F4828 gets r4 =
                // r18, r5 = r17 and r6 = 0, and the record then goes to SlotChosen without a
                // search.
                OwnerResolved:
                    ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 4135980UL);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    // jal: target=sub_003F4828
                    sub_003F4828(ctx, ram);
                    ctx->SetU64(22, ctx->GetU64(0) < ctx->GetU64(21) ? 1UL : 0UL);
                    goto SlotChosen;
                }
                // r16 == 5 skips the handler calls: the code after this block clears bit 0x20000,
                // sets 0x4000000 (kept in r3) in the +56 word, and goes to PickSlot.
                ctx->SetS32(2, 5);
                taken = ctx->GetU64(16) == ctx->GetU64(2);
                ctx->SetS32(3, 67108864);
                if (!taken)
                {
                    // 0xBF800000 is the bit pattern of -1.0f; it reaches f0 through r1 for the
                    // equality test.
                    ctx->SetS32(1, -1082130432);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    // 0xFFFD0000 | 0xFFFF = 0xFFFDFFFF, a mask that clears only bit 0x20000 of the
                    // +56 word, which is stored before the branch.
                    ctx->SetS32(2, -196608);
                    ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[0]);
                    ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(2));
                    taken = ctx->Cop1Condition;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56u, ctx->GetU32(2));
                    if (taken)
                    {
                        // When f20 equals -1.0, f13 is loaded from the word at 0x4A0000 - 464 =
                        // 0x49FE30; otherwise f13 is f20 itself, and it stays in f13 for the
                        // handler calls.
                        ctx->SetS32(2, 4849664);
                        ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966832u));
                        goto ScaleLoaded;
                    }
                    ctx->SetFpuBits(13, ctx->GetFpuBits(20));
                // r16 + 1 is compared unsigned with 6, so r16 from -1 to 4 gives a table entry
                // 0..5; r16 = -2 wraps to a huge value and, like values above 5, skips the table
                // and falls to loc_003F1CD4.
                ScaleLoaded:
                    ctx->SetS32(3, ctx->GetS32(16) + 1);
                    ctx->SetU64(2, ctx->GetU64(3) < 6UL ? 1UL : 0UL);
                    taken = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 5242880);
                    if (!taken)
                    {
                        // Entry address = 0x500000 - 208 + 4*(r16 + 1) = 0x4FFF30 + 4*(r16 + 1);
                        // e.g. r16 = 2 reads 0x4FFF3C.
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + -208);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        // jr: jump table
                        uint jumpTarget = ctx->GetU32(4);
                        // The loaded word is a code address; the six known targets map to labels,
                        // and any other address goes to JumpIndirect, after which this function
                        // returns without Epilogue.
                        switch (jumpTarget)
                        {
                            case 4136088u: goto loc_003F1C98;
                            case 4136120u: goto loc_003F1CB8;
                            case 4136148u: goto loc_003F1CD4;
                            case 4136180u: goto loc_003F1CF4;
                            case 4136204u: goto loc_003F1D0C;
                            case 4136256u: goto loc_003F1D40;
                        }
                        RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram);
                        return;
                    // f12 is zeroed from r0's bits and f14 and f15 copy it, so sub_00403C98 gets
                    // three 0.0 floats with r4 = r18 and r5 = r17.
                    loc_003F1C98:
                        ctx->SetFpuBits(12, ctx->GetU32(0));
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetFpuBits(14, ctx->GetFpuBits(12));
                        ctx->SetU64(31, 4136112UL);
                        ctx->SetFpuBits(15, ctx->GetFpuBits(12));
                        // jal: target=sub_00403C98
                        sub_00403C98(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                        goto StateRead;
                    // sub_00403940 gets f12 = 0.0, r4 = r18, r5 = r17 and r6 = 1, with f13 still
                    // holding the value chosen before ScaleLoaded.
                    loc_003F1CB8:
                        ctx->SetFpuBits(12, ctx->GetU32(0));
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 4136140UL);
                        ctx->SetS32(6, 1);
                        // jal: target=sub_00403940
                        sub_00403940(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                        goto StateRead;
                    }
                // When the attached object's +8 word equals r23, SameOwner repeats the
                // loc_003F1CB8 call; r4 = r18 is set before the branch for both outcomes.
                loc_003F1CD4:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    taken = ctx->GetU64(3) == ctx->GetU64(23);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    if (taken)
                    {
                        goto SameOwner;
                    }
                    // Otherwise bit 0x400 of the record's +8 word picks the handler: set runs
                    // sub_00403B38, clear runs sub_00403C28.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    ctx->SetU64(2, ctx->GetU64(2) & 1024UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        goto loc_003F1D0C;
                    }
                // sub_00403B38 receives f12 = 0.0, r4 = r18 and r5 = r17.
                loc_003F1CF4:
                    ctx->SetFpuBits(12, ctx->GetU32(0));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 4136196UL);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // jal: target=sub_00403B38
                    sub_00403B38(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                    goto StateRead;
                loc_003F1D0C:
                    ctx->SetFpuBits(12, ctx->GetU32(0));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    // 0x3C230000 | 0xD70A = 0x3C23D70A, the bit pattern of about 0.01f, goes to
                    // f14 alongside f12 = 0.0 for sub_00403C28.
                    ctx->SetS32(1, 1008926720);
                    ctx->SetU64(1, ctx->GetU64(1) | 55050UL);
                    ctx->SetFpuBits(14, ctx->GetU32(1));
                    ctx->SetU64(31, 4136232UL);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // jal: target=sub_00403C28
                    sub_00403C28(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                    goto StateRead;
                // r4 already holds r18 from before the branch into SameOwner.
                SameOwner:
                    ctx->SetFpuBits(12, ctx->GetU32(0));
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 4136256UL);
                    ctx->SetS32(6, 1);
                    // jal: target=sub_00403940
                    sub_00403940(ctx, ram);
                // This table target calls no handler and only reads the state.
                loc_003F1D40:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                // Each handler path arrives with the record's state from +196 in r2; a nonzero
                // state sets bit 0x80000 in the +56 word, which the compaction walk below
                // requires, together with state 1, to keep a listed record.
                StateRead:
                    taken = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, 524288);
                    if (!taken)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56u, ctx->GetU32(2));
                    }
                    // From here r30 is the record itself; a record whose state is not 1 skips the
                    // list work and goes to PickSlot.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                    ctx->SetU64(30, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(2, 1);
                    taken = ctx->GetU64(3) != ctx->GetU64(2);
                    ctx->SetU64(22, ctx->GetU64(0) < ctx->GetU64(21) ? 1UL : 0UL);
                    if (taken)
                    {
                        goto PickSlot;
                    }
                    // r6 walks list positions from 0 and r7 holds the count; an empty list goes to
                    // CompactList with count 0.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 116u));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    taken = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!taken)
                    {
                        // r8 = 208 record size, r9 = -1 empty marker, r3 = list pointer.
                        ctx->SetS32(8, 208);
                        ctx->SetS32(9, -1);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 120u));
                        while (true)
                        {
                            // List byte i is a signed record index; r5 becomes that record and r4
                            // its attached object from +140.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
                            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                            product = (long)ctx->GetS32(2) * (long)ctx->GetS32(8);
                            ctx->LO = (ulong)(int)product;
                            ctx->HI = (ulong)(int)(product >> 32);
                            ctx->SetS32(2, (int)product);
                            ctx->SetS32(5, ctx->GetS32(4) + ctx->GetS32(2));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 140u));
                            // An entry whose record has nothing attached is overwritten with 0xFF
                            // and the count is cut to i, ending the scan; e.g. count 4 with entry
                            // 2 empty leaves count 2.
                            if (ctx->GetU64(4) == ctx->GetU64(0))
                            {
                                Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(9));
                            }
                            else
                            {
                                // Otherwise the +8 words of this entry's attached object and of
                                // r17's attached object are compared; r6 is advanced first.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                                taken = ctx->GetU64(4) != ctx->GetU64(3);
                                ctx->SetS32(6, ctx->GetS32(6) + 1);
                                if (taken)
                                {
                                    goto NextEntry;
                                }
                                // A matching +8 word sends that entry's record to
                                // sub_003F0B48(r18, record) and ends the scan, reloading the count
                                // for CompactList.
                                ctx->SetU64(31, 4136388UL);
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                // jal: target=sub_003F0B48
                                sub_003F0B48(ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 116u));
                                goto CompactList;
                            }
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 116u, ctx->GetU32(6));
                            break;
                        // No match: the scan continues while the next position is below the
                        // original count in r7, re-reading the list pointer each round.
                        NextEntry:
                            ctx->SetU64(2, ctx->GetU64(6) < ctx->GetU64(7) ? 1UL : 0UL);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 120u));
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 116u));
                    }
                // CompactList walks positions i from count-1 down to 0 in r16; count 0 gives -1
                // and goes straight to the insertion step with r4 = [r17+56].
                CompactList:
                    ctx->SetS32(16, ctx->GetS32(2) + -1);
                    if (ctx->GetS64(16) < 0L)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 120u));
                        while (true)
                        {
                            ctx->SetS32(5, 208);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u));
                            ctx->SetS32(4, 524288);
                            // r8 keeps the list base, r3 points at entry i, r5 is its record, r6
                            // its +56 word, and r7 = i + 1, the position the entry moves to.
                            ctx->SetU64(8, ctx->GetU64(3) + ctx->GetU64(0));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(16));
                            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                            product = (long)ctx->GetS32(2) * (long)ctx->GetS32(5);
                            ctx->LO = (ulong)(int)product;
                            ctx->HI = (ulong)(int)(product >> 32);
                            ctx->SetS32(2, (int)product);
                            ctx->SetS32(5, ctx->GetS32(6) + ctx->GetS32(2));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 56u));
                            ctx->SetU64(4, ctx->GetU64(6) & ctx->GetU64(4));
                            taken = ctx->GetU64(4) == ctx->GetU64(0);
                            ctx->SetS32(7, ctx->GetS32(16) + 1);
                            // Entries with bit 0x80000 and state 1 at +196 move up one place; all
                            // others go to ClearEntry with r3 pointing at list byte i + 1.
                            if (!taken)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 196u));
                                ctx->SetS32(2, 1);
                                taken = ctx->GetU64(3) != ctx->GetU64(2);
                                ctx->SetS32(3, ctx->GetS32(8) + ctx->GetS32(7));
                                if (taken)
                                {
                                    goto ClearEntry;
                                }
                                // Moving requires i + 1 < [r18+64] - 1, compared signed; e.g. with
                                // [r18+64] = 8, i = 5 moves to 6, but for i = 6 the record goes to
                                // sub_003F0B48 instead.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64u));
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                ctx->SetU64(2, ctx->GetS64(7) < ctx->GetS64(2) ? 1UL : 0UL);
                                taken = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(3, 1073676288);
                                if (!taken)
                                {
                                    // The new position goes in the top two bits of the record's
                                    // +56 word: (i + 1) << 30 is ORed into the word masked with
                                    // 0x3FFFFFFF, so position 2 sets 0x80000000, and positions
                                    // repeat every 4.
                                    ctx->SetS32(2, (int)(ctx->GetU32(7) << 30));
                                    ctx->SetU64(3, ctx->GetU64(3) | 65535UL);
                                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 68u));
                                    ctx->SetU64(3, ctx->GetU64(6) & ctx->GetU64(3));
                                    ctx->SetS32(8, ctx->GetS32(16) + -1);
                                    ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 56u, ctx->GetU32(3));
                                    // List byte i + 1 receives the record's byte at +68, so the
                                    // entry now sits one place higher.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 120u));
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(4));
                                    goto NextCompact;
                                }
                                // An entry that cannot move is handed to sub_003F0B48(r18,
                                // record), and the walk continues at i - 1.
                                ctx->SetU64(31, 4136576UL);
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                // jal: target=sub_003F0B48
                                sub_003F0B48(ctx, ram);
                                ctx->SetS32(8, ctx->GetS32(16) + -1);
                                goto NextCompact;
                            }
                            // ClearEntry writes 0xFF into list byte i + 1, zeroes the record's +56
                            // word and decrements the list count.
                            ctx->SetS32(3, ctx->GetS32(8) + ctx->GetS32(7));
                        ClearEntry:
                            ctx->SetS32(2, -1);
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(2));
                            // If count - 2 >= i (unsigned, using the count before the decrement),
                            // the loop below shifts the following bytes down by one; e.g. count 5
                            // and i = 1 shift positions 1 through 3.
                            ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 56u, ctx->GetU32(0));
                            ctx->SetS32(8, ctx->GetS32(7) + -1);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 116u));
                            ctx->SetS32(3, ctx->GetS32(2) + -2);
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            ctx->SetU64(3, ctx->GetU64(3) < ctx->GetU64(7) ? 1UL : 0UL);
                            taken = ctx->GetU64(3) != ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 116u, ctx->GetU32(2));
                            if (!taken)
                            {
                                // r6 = 0x3FFFFFFF position mask, r9 = -1 empty marker, r10 = 208
                                // record size.
                                ctx->SetS32(6, 1073676288);
                                ctx->SetS32(9, -1);
                                ctx->SetS32(10, 208);
                                ctx->SetU64(6, ctx->GetU64(6) | 65535UL);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 120u));
                                while (true)
                                {
                                    // Byte j + 1 is read signed to test for the 0xFF marker and
                                    // unsigned to copy it.
                                    ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(2));
                                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 1u));
                                    taken = ctx->GetU64(2) == ctx->GetU64(9);
                                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 1u));
                                    if (!taken)
                                    {
                                        // A non-empty byte moves down to j, its record's top two
                                        // +56 bits become j (j = 1 gives 0x40000000), and byte j +
                                        // 1 becomes 0xFF.
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(4));
                                        ctx->SetS32(5, (int)(ctx->GetU32(7) << 30));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 120u));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u));
                                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                                        ctx->SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                                        product = (long)ctx->GetS32(4) * (long)ctx->GetS32(10);
                                        ctx->LO = (ulong)(int)product;
                                        ctx->HI = (ulong)(int)(product >> 32);
                                        ctx->SetS32(4, (int)product);
                                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56u));
                                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(6));
                                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, ctx->GetU32(2));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 120u));
                                        ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(3));
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 1u, (byte)ctx->GetU32(9));
                                    }
                                    // The shift ends once j passes the decremented count minus
                                    // one.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 116u));
                                    ctx->SetS32(7, ctx->GetS32(7) + 1);
                                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                                    ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(7) ? 1UL : 0UL);
                                    if (ctx->GetU64(2) != ctx->GetU64(0))
                                    {
                                        break;
                                    }
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 120u));
                                }
                            }
                        // NextCompact takes the next position from r8, which each branch set to i
                        // - 1; a negative value ends the walk.
                        NextCompact:
                            ctx->SetU64(16, ctx->GetU64(8) + ctx->GetU64(0));
                            if (ctx->GetS64(16) < 0L)
                            {
                                break;
                            }
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 120u));
                        }
                        // r4 = r17's +56 word for the insertion step, as in the empty-list case.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56u));
                    }
                    // Insertion: r17 takes position 0 by clearing its top two +56 bits, list byte
                    // 0 becomes its +68 byte, and the count grows by one.
                    ctx->SetS32(2, 1073676288);
                    ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
                    ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 68u));
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56u, ctx->GetU32(4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 120u));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)ctx->GetU32(5));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 116u));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 116u, ctx->GetU32(2));
                    goto PickSlot;
                }
                // r16 == 5 path: r4 still holds the +56 word read before the bit 0x40000 test; bit
                // 0x20000 is cleared and 0x4000000 set.
                ctx->SetS32(2, -196608);
                ctx->SetU64(2, ctx->GetU64(2) | 65535UL);
                ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(2));
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56u, ctx->GetU32(2));
            // PickSlot scans indices 0..[r18+64]-1: f1 = 2.0 (0x40000000) is the score to beat, r9
            // = -1 the best index, r5 walks record addresses and r8 their byte offsets.
            PickSlot:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64u));
                ctx->SetS32(9, -1);
                ctx->SetS32(1, 1073741824);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                taken = ctx->GetS64(2) < 0L;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u));
                // A count below 1 goes directly to EvictDefault with r9 still -1.
                if (taken)
                {
                    goto EvictDefault;
                }
                ctx->SetU64(10, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                do
                {
                    // The record at the current index [r18+8], re-read each round, is skipped by
                    // both the list lookup and the score test.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                    taken = ctx->GetU64(6) == ctx->GetU64(2);
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!taken)
                    {
                        // The list is searched for index r6; when found, the record's float at +96
                        // is its score.
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 116u));
                        do
                        {
                            ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(7) ? 1UL : 0UL);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                // Not in the list: the state word at +196 decides whether the
                                // record is free.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 196u));
                                goto CheckSlotState;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 120u));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                            taken = ctx->GetU64(3) != ctx->GetU64(6);
                            ctx->SetS32(4, ctx->GetS32(4) + 1);
                        } while (taken);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 96u));
                        goto CompareScore;
                    // State 0, or a nonzero state with nothing attached at +140, makes the record
                    // free: its state is stored as 0, its +56 word is cleared through base + r8,
                    // and the search stops with r6 on it.
                    CheckSlotState:
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 196u, ctx->GetU32(0));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 140u));
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                // Unlisted records that have a nonzero state and an attached
                                // object still compete by score.
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 96u));
                                goto CompareScore;
                            }
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 196u, ctx->GetU32(0));
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u));
                        ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 56u, ctx->GetU32(0));
                        break;
                    // Only a score strictly below the best so far wins, so ties keep the earlier
                    // index and scores of 2.0 or more never win; e.g. scores 1.5, 0.5, 0.5 pick
                    // index 1.
                    CompareScore:
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                        if (!ctx->Cop1Condition)
                        {
                            ctx->SetS32(6, ctx->GetS32(6) + 1);
                            goto NextCandidate;
                        }
                        ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                        ctx->SetU64(9, ctx->GetU64(6) + ctx->GetU64(0));
                    }
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                NextCandidate:
                    ctx->SetS32(5, ctx->GetS32(5) + 208);
                    // The loop runs while r6 <= count - 1, compared signed; r5 and r8 advance by
                    // one record per round.
                    ctx->SetU64(2, ctx->GetS64(10) < ctx->GetS64(6) ? 1UL : 0UL);
                    taken = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(8, ctx->GetS32(8) + 208);
                } while (taken);
                // A break leaves r6 at most count - 1, meaning a free record was found; finishing
                // the loop leaves r6 = count, so the best-scoring record is evicted.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64u));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(6) ? 1UL : 0UL);
                taken = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(16, 208);
                if (taken)
                {
                    goto EvictBest;
                }
                ctx->SetS32(2, 208);
                goto UseFreeSlot;
            }
            // Same search as PickSlot, reached when the local flag is not 1 or no record was
            // chosen, with the same 2.0 threshold, skipped index, free test and tie rule.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64u));
            ctx->SetS32(9, -1);
            ctx->SetS32(1, 1073741824);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            taken = ctx->GetS64(2) < 0L;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u));
            if (!taken)
            {
                ctx->SetU64(10, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                    taken = ctx->GetU64(6) == ctx->GetU64(2);
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!taken)
                    {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 116u));
                        do
                        {
                            ctx->SetU64(2, ctx->GetU64(4) < ctx->GetU64(7) ? 1UL : 0UL);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 196u));
                                goto CheckFreeSlotState;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 120u));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                            taken = ctx->GetU64(3) != ctx->GetU64(6);
                            ctx->SetS32(4, ctx->GetS32(4) + 1);
                        } while (taken);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 96u));
                        goto CompareFreeScore;
                    CheckFreeSlotState:
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 196u, ctx->GetU32(0));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 140u));
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 96u));
                                goto CompareFreeScore;
                            }
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 196u, ctx->GetU32(0));
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u));
                        ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 56u, ctx->GetU32(0));
                        break;
                    CompareFreeScore:
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                        if (!ctx->Cop1Condition)
                        {
                            ctx->SetS32(6, ctx->GetS32(6) + 1);
                            goto NextFreeCandidate;
                        }
                        ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                        ctx->SetU64(9, ctx->GetU64(6) + ctx->GetU64(0));
                    }
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                NextFreeCandidate:
                    ctx->SetS32(5, ctx->GetS32(5) + 208);
                    ctx->SetU64(2, ctx->GetS64(10) < ctx->GetS64(6) ? 1UL : 0UL);
                    taken = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(8, ctx->GetS32(8) + 208);
                } while (taken);
                // r6 within range means a free record; otherwise control falls into EvictDefault.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64u));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(6) ? 1UL : 0UL);
                taken = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 208);
                if (taken)
                {
                    goto UseFreeSlot;
                }
            }
        // EvictDefault sets the r16 = 208 multiplier that EvictBest expects.
        EvictDefault:
            ctx->SetS32(16, 208);
        // The best record at base + r9*208 goes to sub_003F0B48(r18, record); afterwards r17 is
        // rebuilt from a fresh read of [r18+76] plus the offset kept in r16.
        EvictBest:
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u));
            product = (long)ctx->GetS32(9) * (long)ctx->GetS32(16);
            ctx->LO = (ulong)(int)product;
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(16, (int)product);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 4137280UL);
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(16));
            // jal: target=sub_003F0B48
            sub_003F0B48(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u));
            ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(16));
            goto SlotChosen;
        // r17 = base + r6*208, the free record found by the search.
        UseFreeSlot:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76u));
            product = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)product;
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(2, (int)product);
            ctx->SetS32(17, ctx->GetS32(3) + ctx->GetS32(2));
        }
    // Any object already attached at +140 is passed to sub_004525B8 in r4, and the field is
    // cleared before r21 is stored there.
    SlotChosen:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 4137324UL);
            // jal: target=sub_004525B8
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140u, ctx->GetU32(0));
        }
        // A zero r22 would hand the record to sub_003F0B48 and return it with the out pointer
        // cleared; otherwise setup continues.
        taken = ctx->GetU64(22) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140u, ctx->GetU32(21));
        if (!taken)
        {
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 4137348UL);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // jal: target=sub_003F0B48
            sub_003F0B48(ctx, ram);
            taken = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            if (taken)
            {
                goto Epilogue;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(0));
            goto Epilogue;
        }
        // Setup begins: state +196 = 0, and the +56 word becomes the flag word OR 0x40000, the bit
        // that triggers in-place refill on the 0x200FF path.
        ctx->SetS32(2, 262144);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 196u, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(19) | ctx->GetU64(2));
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56u, ctx->GetU32(4));
        // With local flag 1, the +56 word also gets 0x20000, and [r18+8] takes the record's word
        // at +68, the index the 0x200FF path reads on later calls.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (ctx->GetU64(8) != ctx->GetU64(3))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
        }
        else
        {
            ctx->SetS32(2, 131072);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68u));
            ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
        }
        // r2 is the new attached object; r3 = 0x4A0000 for the global read below, and r4 = -1 and
        // f1 = -1.0 (0xBF800000) are for the fields set after the copy.
        ctx->SetS32(3, 4849664);
        ctx->SetS32(1, -1082130432);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(4, -1);
        // Each Left/Right pair at +7 and +0 moves one 8-byte value without needing alignment; four
        // pairs copy the attached object's bytes 112..143 into record bytes 0..31, with all loads
        // done before any store.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 119u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 112u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 127u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 120u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 135u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(2) + 128u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 143u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 136u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(17) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(17));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + 15u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(17) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(17) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(17) + 16u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(17) + 31u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(17) + 24u);
        // A fifth pair copies bytes 144..151 to record bytes 32..39, completing a 40-byte copy.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 151u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 144u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(17) + 39u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(17) + 32u);
        // 0x3F800000 is 1.0f, placed in f0; r5 = 2 is for the flag test below.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(5, 2);
        // The word at 0x4A0000 - 584 = 0x49FDB8, minus one, is stored at +72.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294966712u));
        // Remaining fields: +84 and +88 to -1.0, +92 and +204 to 1.0, +132 to -1, +200 to r23, and
        // +40, +44, +76, +80, +96, +108, +136, +184, +192 and the byte at +188 to zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 88u, ctx->GetFpuBits(1));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 200u, ctx->GetU32(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 204u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 44u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 76u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 80u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 84u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 92u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 192u, ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 188u, (byte)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 108u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 96u, ctx->GetU32(0));
        // Flag word 2 clears byte +17, overriding the value just copied from the attached object.
        taken = ctx->GetU64(19) != ctx->GetU64(5);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 184u, ctx->GetU32(0));
        if (!taken)
        {
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 17u, (byte)ctx->GetU32(0));
        }
        // A nonzero object at [r18+44] adds a check: its +24 word must equal the attached object's
        // +56 word, or the record is handed to sub_003F0B48 and 0 is returned.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44u));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 140u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
            taken = ctx->GetU64(3) == ctx->GetU64(4);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            if (!taken)
            {
                ctx->SetU64(31, 4137652UL);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // jal: target=sub_003F0B48
                sub_003F0B48(ctx, ram);
                // The out pointer is cleared before the AllocFailed exit; without an out pointer,
                // the code returns 0 directly.
                if (ctx->GetU64(20) != ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(0));
                    goto AllocFailed;
                }
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                goto Epilogue;
            }
            // On a match with local flag 1, sub_00403940(r18, r17, 1) runs with f12 taken from
            // record +4, which the copy filled from the attached object's +116.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            taken = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (!taken)
            {
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetU64(31, 4137692UL);
                ctx->SetS32(6, 1);
                // jal: target=sub_00403940
                sub_00403940(ctx, ram);
            }
        }
        // Out pointer result: 0 when r30 is 0, r30 when its state at +196 is 1, else 0; r2 returns
        // r17 in each case.
        taken = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        if (!taken)
        {
            taken = ctx->GetU64(30) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (taken)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 196u));
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(30));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(0));
                }
            }
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        }
    // Epilogue reloads the saved registers from the same frame offsets, pops 192 bytes and returns
    // through OnReturn with the restored r31, while r2 carries the result.
    Epilogue:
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
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

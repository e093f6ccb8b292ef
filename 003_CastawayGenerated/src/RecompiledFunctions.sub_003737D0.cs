/*
 * Carries out one guest routine over an emulated CPU context and RAM. The structure passed in A0
 * is used as a stack of object pointers: a count word sits at offset 0 and an array base at offset
 * 8. The routine replaces the top two entries, and bit 4 plus the top seven bits of each entry's
 * header word decide how. One branch calls a handler on both entries, pops them and pushes a word
 * read from a fixed address. The other branches build a result through direct or indirect calls,
 * and DispatchAndStoreTop then puts that result in place of the pair. S0–S6 and RA are saved in
 * the prologue and restored in the single shared epilogue at the end.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Recompiled from 0x003737D0
    public static void sub_003737D0(CpuContext* ctx, byte* ram)
    {
        const uint fnAddr = 0x003737D0;
        // When CheckEntry returns true for this address, the function leaves at once, before the
        // frame is allocated or any register is saved, so no epilogue runs on that exit.
        if (RuntimeDispatcher.CheckEntry(fnAddr, ctx, ram)) return;

        // 003737D0  addiu     $sp, $sp, -$90
        ctx->SetS32(Reg.SP, ctx->GetS32(Reg.SP) + -144);

        // 003737D4  sq        $s1, $70($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 112, ctx->GetVec(Reg.S1));

        // 003737D8  sq        $s0, $80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 128, ctx->GetVec(Reg.S0));

        // 003737DC  daddu     $s1, $a0, $zero
        ctx->SetU64(Reg.S1, ctx->GetU64(Reg.A0) + ctx->GetU64(Reg.ZERO));

        // 003737E0  sq        $s2, $60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 96, ctx->GetVec(Reg.S2));

        // 003737E4  sq        $s3, $50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 80, ctx->GetVec(Reg.S3));

        // 003737E8  sq        $s4, $40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 64, ctx->GetVec(Reg.S4));

        // 003737EC  sq        $s5, $30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 48, ctx->GetVec(Reg.S5));

        // 003737F0  sq        $s6, $20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.SP) + 32, ctx->GetVec(Reg.S6));

        // 003737F4  sd        $ra, $10($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Reg.SP) + 16, ctx->GetU64(Reg.RA));

        // 003737F8  lw        $a2, $0($s1)
        ctx->SetS32(Reg.A2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1)));

        // 003737FC  lw        $a0, $8($s1)
        ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1) + 8));

        // 00373800  addiu     $v0, $a2, -$1
        ctx->SetS32(Reg.V0, ctx->GetS32(Reg.A2) + -1);

        // 00373804  sll       $v1, $a2, 2
        ctx->SetS32(Reg.V1, (int)ctx->GetU32(Reg.A2) << 2);

        // 00373808  sll       $v0, $v0, 2
        ctx->SetS32(Reg.V0, (int)ctx->GetU32(Reg.V0) << 2);

        // 0037380C  addu      $v1, $v1, $a0
        ctx->SetS32(Reg.V1, ctx->GetS32(Reg.V1) + ctx->GetS32(Reg.A0));

        // 00373810  addu      $v0, $v0, $a0
        ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + ctx->GetS32(Reg.A0));

        // 00373814  lw        $s0, -$4($v0)
        ctx->SetS32(Reg.S0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0) + 4294967292u));

        // 00373818  lw        $a1, $0($s0)
        ctx->SetS32(Reg.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0)));

        // 0037381C  sra       $v0, $a1, 4
        ctx->SetS32(Reg.V0, ctx->GetS32(Reg.A1) >> 4);

        // 00373820  andi      $v0, $v0, 1
        ctx->SetU64(Reg.V0, ctx->GetU64(Reg.V0) & 1);

        // 00373824  xori      $v0, $v0, 1
        ctx->SetU64(Reg.V0, ctx->GetU64(Reg.V0) ^ 1);

        // The lines above set A2 to the count, A0 to the array base and S0 to the entry at index
        // count-2, with A1 holding its header word. For count 3 that entry is arr[1] at base+4. V0
        // is 1 when bit 4 of that header is clear, so bVar1 means "second entry lacks bit 4".
        var bVar1 = !(ctx->GetU64(Reg.V0) == ctx->GetU64(Reg.ZERO));
        // V1 was set to base + count*4, so subtracting 4 gives the top entry, arr[count-1]. It is
        // loaded before the branch because every path uses A3.
        ctx->SetS32(Reg.A3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V1) + 4294967292u));

        // This stays false unless both the second entry's header and the top entry's header have
        // bit 4 set.
        bool takeSecondPath = false;
        if (!bVar1)
        {
            // A0 keeps a copy of the top entry's header word. The second path later reads its type
            // field from this copy, and the type check at the end also relies on it.
            ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.A3)));
            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.V0) + ctx->GetU64(Reg.ZERO));
            ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) >> 4);
            ctx->SetU64(Reg.V0, ctx->GetU64(Reg.V0) & 1);
            ctx->SetU64(Reg.V0, ctx->GetU64(Reg.V0) ^ 1);
            var bVar2 = ctx->GetU64(Reg.V0) == ctx->GetU64(Reg.ZERO);
            // The unsigned shift keeps only the top seven bits of the second entry's header, a
            // value from 0 to 127. The second path compares it with 22.
            ctx->SetS32(Reg.V1, (int)ctx->GetU32(Reg.A1) >>> 25);
            takeSecondPath = bVar2;
        }

        if (!takeSecondPath)
        {
            // V0 becomes 1 when the count is below 2 (signed compare). In that case the handler
            // loop is skipped and only the push below runs.
            ctx->SetU64(Reg.V0, (ulong)(ctx->GetS64(Reg.A2) < 2 ? 1 : 0));
            // S5 = 2 is the loop's upper bound. S6, S4 and S3 hold constant bases that are later
            // offset to form argument values and a fixed read address.
            ctx->SetS32(Reg.S5, 2);
            ctx->SetS32(Reg.S6, 5111808);
            ctx->SetS32(Reg.S4, 5439488);
            var bVar3 = !(ctx->GetU64(Reg.V0) == ctx->GetU64(Reg.ZERO));
            ctx->SetS32(Reg.S3, 5111808);

            if (!bVar3)
            {
                // S0 is reused as a loop counter running 1 and then 2. Its saved value is reloaded
                // at the end of this branch.
                ctx->SetS32(Reg.S0, 1);
                ctx->SetS32(Reg.S2, 5111808);
                // The count is reread from memory at the end of every pass, so each index is
                // computed from the count as it stands after the previous handler returned.
                ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1)));

                bool bVar4;
                do
                {
                    // A1, A2 and A3 are set again on every pass because the call may leave the
                    // argument registers changed.
                    ctx->SetS32(Reg.A1, ctx->GetS32(Reg.S2) + -6224);
                    ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1) + 8));
                    ctx->SetS32(Reg.A2, ctx->GetS32(Reg.S6) + -6424);
                    // The index is count - S0, so pass 1 reaches the top entry and pass 2 the one
                    // below it. For count 3 this means arr[2] and then arr[1], at byte offsets 8
                    // and 4.
                    ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) - ctx->GetS32(Reg.S0));
                    ctx->SetS32(Reg.A3, 180);
                    ctx->SetS32(Reg.V0, (int)ctx->GetU32(Reg.V0) << 2);
                    ctx->SetS32(Reg.S0, ctx->GetS32(Reg.S0) + 1);
                    ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + ctx->GetS32(Reg.V1));
                    ctx->SetS32(Reg.T1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0)));
                    // The entry's word at +8 points to a table. There, a signed 16-bit value at
                    // +16 is added to the entry pointer to form A0, and the word at +20 is the
                    // call target.
                    ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.T1) + 8));
                    ctx->SetS32(Reg.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.V1) + 16));
                    ctx->SetS32(Reg.T0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V1) + 20));
                    uint t0 = ctx->GetU32(Reg.T0);
                    // RA receives a fixed value before the indirect call. The epilogue reloads RA
                    // from the stack, so this value does not outlast the function.
                    ctx->SetU64(Reg.RA, 3618984UL);
                    ctx->SetS32(Reg.A0, ctx->GetS32(Reg.T1) + ctx->GetS32(Reg.A0));
                    RuntimeDispatcher.CallIndirect(t0, ctx, ram);
                    // The loop continues while S0 is not greater than 2, which gives exactly two
                    // passes.
                    ctx->SetU64(Reg.V0, (ulong)(ctx->GetS64(Reg.S5) < ctx->GetS64(Reg.S0) ? 1 : 0));
                    bVar4 = ctx->GetU64(Reg.V0) == ctx->GetU64(Reg.ZERO);
                    ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1)));
                }
                while (bVar4);

                // Both handled entries are popped by storing count - 2, using the count read after
                // the last call. A count of 3 becomes 1.
                ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + -2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S1), ctx->GetU32(Reg.V0));
            }

            // This pushes a word read from S4 + 4294945772u. Unsigned 32-bit wrap makes that S4 -
            // 21524. The word goes into arr[count] and the count goes up by one, so count 1 stores
            // at base+4 and becomes 2.
            ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1)));
            ctx->SetS32(Reg.A1, ctx->GetS32(Reg.S3) + -6480);
            ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1) + 8));
            ctx->SetS32(Reg.A2, ctx->GetS32(Reg.S6) + -6424);
            ctx->SetS32(Reg.T0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S4) + 4294945772u));
            ctx->SetS32(Reg.V0, (int)ctx->GetU32(Reg.V1) << 2);
            ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + ctx->GetS32(Reg.A0));
            ctx->SetS32(Reg.V1, ctx->GetS32(Reg.V1) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.V0), ctx->GetU32(Reg.T0));
            ctx->SetS32(Reg.A3, 138);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S1), ctx->GetU32(Reg.V1));
            // The pushed object's table supplies a signed 16-bit adjustment at +8 and a call
            // target at +12. The object is then called with A3 = 138.
            ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.T0) + 8));
            ctx->SetS32(Reg.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.V0) + 8));
            ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0) + 12));
            uint v10 = ctx->GetU32(Reg.V1);
            ctx->SetU64(Reg.RA, 3619068UL);
            ctx->SetS32(Reg.A0, ctx->GetS32(Reg.T0) + ctx->GetS32(Reg.A0));
            RuntimeDispatcher.CallIndirect(v10, ctx, ram);
            // S0 served as the loop counter and held the second entry, so it is reloaded from its
            // save slot.
            ctx->SetVec(Reg.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 128));
        }
        else
        {
            // This is reached only when both headers have bit 4 set. A2 ends up 1 exactly when the
            // second entry's type field is 22, because the & only keeps a bit that is already
            // known to be set.
            ctx->SetS32(Reg.V0, 22);
            var bVar5 = !(ctx->GetU64(Reg.V1) == ctx->GetU64(Reg.V0));
            ctx->SetU64(Reg.A2, ctx->GetU64(Reg.ZERO) + ctx->GetU64(Reg.ZERO));
            if (!bVar5)
            {
                ctx->SetS32(Reg.V0, ctx->GetS32(Reg.A1) >> 4);
                ctx->SetU64(Reg.A2, ctx->GetU64(Reg.V0) & 1);
            }

            var bVar6 = ctx->GetU64(Reg.A2) == ctx->GetU64(Reg.ZERO);
            // V1 is now the top entry's type field, taken from the header copy made into A0
            // earlier.
            ctx->SetS32(Reg.V1, (int)ctx->GetU32(Reg.A0) >>> 25);

            bool reachTypeCheck = true;
            bool restoreS0 = true;

            // When the second entry is type 22 and the top entry is type 7 or 6, the release path
            // runs. Any other top type falls through to the type check.
            if (!bVar6)
            {
                ctx->SetS32(Reg.V0, 7);
                var bVar7 = !(ctx->GetU64(Reg.V1) == ctx->GetU64(Reg.V0));
                ctx->SetU64(Reg.A1, ctx->GetU64(Reg.ZERO) + ctx->GetU64(Reg.ZERO));
                if (!bVar7)
                {
                    ctx->SetS32(Reg.V0, ctx->GetS32(Reg.A0) >> 4);
                    ctx->SetU64(Reg.A1, ctx->GetU64(Reg.V0) & 1);
                }

                // skipRelease is set only when the second entry is type 22 and the top entry is
                // neither type 7 nor type 6.
                bool skipRelease = false;
                if (!(ctx->GetU64(Reg.A1) == ctx->GetU64(Reg.ZERO)))
                {
                    ctx->SetU64(Reg.A0, ctx->GetU64(Reg.A3) + ctx->GetU64(Reg.ZERO));
                }
                else
                {
                    ctx->SetS32(Reg.V0, 6);
                    var bVar8 = !(ctx->GetU64(Reg.V1) == ctx->GetU64(Reg.V0));
                    ctx->SetU64(Reg.A1, ctx->GetU64(Reg.ZERO) + ctx->GetU64(Reg.ZERO));
                    if (!bVar8)
                    {
                        ctx->SetS32(Reg.V0, ctx->GetS32(Reg.A0) >> 4);
                        ctx->SetU64(Reg.A1, ctx->GetU64(Reg.V0) & 1);
                    }

                    if (ctx->GetU64(Reg.A1) == ctx->GetU64(Reg.ZERO))
                    {
                        skipRelease = true;
                    }
                    else
                    {
                        ctx->SetU64(Reg.A0, ctx->GetU64(Reg.A3) + ctx->GetU64(Reg.ZERO));
                    }
                }

                if (!skipRelease)
                {
                    // Clearing this keeps the type check below from also running for this pair.
                    reachTypeCheck = false;

                    ctx->SetU64(Reg.RA, 3619172UL);
                    // S4 = 2 is read by DispatchAndStoreTop as its loop bound.
                    ctx->SetS32(Reg.S4, 2);
                    // sub_003A8700 receives the top entry in A0. Its V0 result is then passed as
                    // A1 to sub_0037F780, together with the second entry in A0.
                    sub_003A8700(ctx, ram);

                    ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S0) + ctx->GetU64(Reg.ZERO));
                    ctx->SetU64(Reg.RA, 3619184UL);
                    ctx->SetU64(Reg.A1, ctx->GetU64(Reg.V0) + ctx->GetU64(Reg.ZERO));
                    sub_0037F780(ctx, ram);

                    // S2 holds the result that DispatchAndStoreTop writes back into the stack.
                    ctx->SetU64(Reg.S2, ctx->GetU64(Reg.V0) + ctx->GetU64(Reg.ZERO));
                    ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1)));
                    ctx->SetU64(Reg.V0, (ulong)(ctx->GetS64(Reg.V0) < 2 ? 1 : 0));
                    var bVar9 = !(ctx->GetU64(Reg.V0) == ctx->GetU64(Reg.ZERO));
                    // S0 is reloaded here. If the count is below 2, nothing changes S0 afterwards,
                    // so restoreS0 is cleared. Otherwise DispatchAndStoreTop overwrites S0, and
                    // the reload at the end is required.
                    ctx->SetVec(Reg.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 128));

                    if (bVar9)
                    {
                        restoreS0 = false;
                    }
                    else
                    {
                        DispatchAndStoreTop(ctx, ram, 3619252UL, 3619320UL);
                    }
                }
            }

            // This is reached when the second entry is not type 22, or when the top entry is
            // neither type 7 nor type 6. In both cases A0 still holds the top entry's header.
            if (reachTypeCheck)
            {
                // A second entry of type 11 takes the indirect-call branch. Any other type goes
                // through sub_003A8AC8 and sub_00367848.
                ctx->SetS32(Reg.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S0)));
                ctx->SetS32(Reg.V1, 11);
                ctx->SetS32(Reg.V0, (int)ctx->GetU32(Reg.A1) >>> 25);
                var bVar10 = !(ctx->GetU64(Reg.V0) == ctx->GetU64(Reg.V1));
                ctx->SetU64(Reg.A2, ctx->GetU64(Reg.ZERO) + ctx->GetU64(Reg.ZERO));
                if (!bVar10)
                {
                    ctx->SetS32(Reg.V0, ctx->GetS32(Reg.A1) >> 4);
                    ctx->SetU64(Reg.A2, ctx->GetU64(Reg.V0) & 1);
                }

                var bVar11 = ctx->GetU64(Reg.A2) == ctx->GetU64(Reg.ZERO);
                ctx->SetS32(Reg.V0, 5439488);

                if (bVar11)
                {
                    // V1 reads the unsigned 16-bit value at A2 + 4294964776u, which wraps to A2 -
                    // 2520. That value is incremented and written back, and the stack slot at SP
                    // receives the same address.
                    ctx->SetS32(Reg.A2, 4849664);
                    ctx->SetU64(Reg.A0, ctx->GetU64(Reg.A3) + ctx->GetU64(Reg.ZERO));
                    ctx->SetZ32(Reg.V1, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.A2) + 4294964776u));
                    ctx->SetS32(Reg.V0, ctx->GetS32(Reg.A2) + -2520);
                    ctx->SetU64(Reg.A1, ctx->GetU64(Reg.SP) + ctx->GetU64(Reg.ZERO));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.SP), ctx->GetU32(Reg.V0));
                    ctx->SetS32(Reg.V1, ctx->GetS32(Reg.V1) + 1);
                    ctx->SetS32(Reg.S4, 2);
                    ctx->SetU64(Reg.RA, 3619640UL);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(Reg.A2) + 4294964776u, (ushort)ctx->GetU32(Reg.V1));
                    // sub_003A8AC8 receives the top entry in A0 and the stack slot's address in
                    // A1.
                    sub_003A8AC8(ctx, ram);

                    // sub_00367848 gets the stack structure, the second entry, 0, the SP slot
                    // address, 1, 0 and 1 in A0, A1, A2, A3, T0, T1 and T2.
                    ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S0) + ctx->GetU64(Reg.ZERO));
                    ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S1) + ctx->GetU64(Reg.ZERO));
                    ctx->SetU64(Reg.A2, ctx->GetU64(Reg.ZERO) + ctx->GetU64(Reg.ZERO));
                    ctx->SetU64(Reg.A3, ctx->GetU64(Reg.SP) + ctx->GetU64(Reg.ZERO));
                    ctx->SetS32(Reg.T0, 1);
                    ctx->SetU64(Reg.T1, ctx->GetU64(Reg.ZERO) + ctx->GetU64(Reg.ZERO));
                    ctx->SetU64(Reg.RA, 3619672UL);
                    ctx->SetS32(Reg.T2, 1);
                    sub_00367848(ctx, ram);

                    ctx->SetU64(Reg.S2, ctx->GetU64(Reg.V0) + ctx->GetU64(Reg.ZERO));
                    ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1)));
                    ctx->SetU64(Reg.V0, (ulong)(ctx->GetS64(Reg.V0) < 2 ? 1 : 0));
                    var bVar14 = !(ctx->GetU64(Reg.V0) == ctx->GetU64(Reg.ZERO));
                    // A1 is taken from the SP slot. It is read again after DispatchAndStoreTop
                    // because that call changes A1.
                    ctx->SetS32(Reg.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.SP)));

                    if (!bVar14)
                    {
                        DispatchAndStoreTop(ctx, ram, 3619740UL, 3619808UL);
                        ctx->SetS32(Reg.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.SP)));
                    }

                    // The 16-bit value at [A1] is decremented, and only its low 16 bits are
                    // tested. A value of 1 becomes 0 and takes the branch, while 0 wraps to 0xFFFF
                    // and does not.
                    ctx->SetZ32(Reg.V0, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.A1)));
                    ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + -1);
                    ctx->SetU64(Reg.V1, ctx->GetU64(Reg.V0) & 65535);
                    var bVar15 = !(ctx->GetU64(Reg.V1) == ctx->GetU64(Reg.ZERO));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(Reg.A1), (ushort)ctx->GetU32(Reg.V0));

                    if (!bVar15)
                    {
                        // On zero, A2 becomes the unsigned 16-bit value at A1+4 plus 9. A0 is read
                        // from V0 + 4294940952u, a wrapping offset, and sub_003AD7F8 is called.
                        ctx->SetZ32(Reg.A2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.A1) + 4));
                        ctx->SetS32(Reg.V0, 5439488);
                        ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0) + 4294940952u));
                        ctx->SetU64(Reg.RA, 3619896UL);
                        ctx->SetS32(Reg.A2, ctx->GetS32(Reg.A2) + 9);
                        sub_003AD7F8(ctx, ram);
                    }
                }
                else
                {
                    // A0 becomes the top entry's type field. A type of 1 passes the top entry
                    // itself as A1; any other type loads A1 from the word at top+36.
                    ctx->SetS32(Reg.A0, (int)ctx->GetU32(Reg.A0) >>> 25);
                    ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + -26592);
                    ctx->SetS32(Reg.V1, 1);
                    var bVar12 = ctx->GetU64(Reg.A0) == ctx->GetU64(Reg.V1);
                    ctx->SetU64(Reg.A1, ctx->GetU64(Reg.A3) + ctx->GetU64(Reg.ZERO));
                    if (!bVar12)
                    {
                        ctx->SetS32(Reg.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.A3) + 36));
                    }

                    // A0 becomes the word at A1+12 plus 8. The call target is read from V0+64,
                    // where V0 was set to the constant base minus 26592.
                    ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.A1) + 12));
                    ctx->SetS32(Reg.S4, 2);
                    ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0) + 64));
                    uint v20 = ctx->GetU32(Reg.V0);
                    ctx->SetU64(Reg.RA, 3619420UL);
                    ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) + 8);
                    RuntimeDispatcher.CallIndirect(v20, ctx, ram);

                    // This step follows the same pattern as the release path. S2 takes the result,
                    // and when the count is at least 2, DispatchAndStoreTop writes it back.
                    ctx->SetU64(Reg.S2, ctx->GetU64(Reg.V0) + ctx->GetU64(Reg.ZERO));
                    ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1)));
                    ctx->SetU64(Reg.V0, (ulong)(ctx->GetS64(Reg.V0) < 2 ? 1 : 0));
                    var bVar13 = !(ctx->GetU64(Reg.V0) == ctx->GetU64(Reg.ZERO));
                    ctx->SetVec(Reg.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 128));

                    if (bVar13)
                    {
                        restoreS0 = false;
                    }
                    else
                    {
                        DispatchAndStoreTop(ctx, ram, 3619488UL, 3619552UL);
                    }
                }
            }

            // This is false only where S0 was already reloaded and then left unchanged.
            if (restoreS0)
            {
                ctx->SetVec(Reg.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 128));
            }
        }

        // The shared epilogue restores S1–S6 and RA from the frame, releases the 144 bytes and
        // hands RA to OnReturn.
        ctx->SetVec(Reg.S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 112));
        ctx->SetVec(Reg.S2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 96));
        ctx->SetVec(Reg.S3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 80));
        ctx->SetVec(Reg.S4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 64));
        ctx->SetVec(Reg.S5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 48));
        ctx->SetVec(Reg.S6, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.SP) + 32));
        ctx->SetU64(Reg.RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Reg.SP) + 16));
        ctx->SetS32(Reg.SP, ctx->GetS32(Reg.SP) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Reg.RA));
    }

    /// <summary>
    /// This helper expects S1 to hold the stack structure, S2 the result object and S4 the loop
    /// bound, and the count to be at least 2. It first calls S2's handler, then the handlers of the
    /// top S4 entries, then writes S2 in place of the top two entries. headerReturn and loopReturn
    /// are placed in RA before the respective calls.
    /// </summary>
    private static void DispatchAndStoreTop(CpuContext* ctx, byte* ram, ulong headerReturn, ulong loopReturn)
    {
        // S2's table provides a signed 16-bit adjustment at +8 and a call target at +12. The call
        // is made with A3 = 211.
        ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S2) + 8));
        ctx->SetS32(Reg.S0, 5111808);
        ctx->SetS32(Reg.T0, 5111808);
        ctx->SetS32(Reg.A1, ctx->GetS32(Reg.S0) + -6328);
        ctx->SetS32(Reg.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.V0) + 8));
        ctx->SetS32(Reg.A2, ctx->GetS32(Reg.T0) + -6424);
        ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0) + 12));
        ctx->SetS32(Reg.A3, 211);
        ctx->SetS32(Reg.A0, ctx->GetS32(Reg.S2) + ctx->GetS32(Reg.A0));
        // S6 and S3 take their constants before the first call, so the loop below can derive A1
        // and A2 from them on each pass.
        ctx->SetU64(Reg.S6, ctx->GetU64(Reg.T0) + ctx->GetU64(Reg.ZERO));
        uint header = ctx->GetU32(Reg.V1);
        ctx->SetU64(Reg.RA, headerReturn);
        ctx->SetU64(Reg.S3, ctx->GetU64(Reg.S0) + ctx->GetU64(Reg.ZERO));
        RuntimeDispatcher.CallIndirect(header, ctx, ram);

        // S0 counts from 1, and V0 starts as the current count.
        ctx->SetS32(Reg.S0, 1);
        ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1)));

        bool more;
        do
        {
            ctx->SetS32(Reg.A1, ctx->GetS32(Reg.S3) + -6328);
            ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1) + 8));
            ctx->SetS32(Reg.A2, ctx->GetS32(Reg.S6) + -6424);
            // The index is count - S0, the same scheme as the loop in sub_003737D0, but with A3 =
            // 220 and the table slot pair +16/+20.
            ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) - ctx->GetS32(Reg.S0));
            ctx->SetS32(Reg.A3, 220);
            ctx->SetS32(Reg.V0, (int)ctx->GetU32(Reg.V0) << 2);
            ctx->SetS32(Reg.S0, ctx->GetS32(Reg.S0) + 1);
            ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + ctx->GetS32(Reg.V1));
            ctx->SetS32(Reg.T1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0)));
            ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.T1) + 8));
            ctx->SetS32(Reg.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Reg.V1) + 16));
            ctx->SetS32(Reg.T0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V1) + 20));
            uint entry = ctx->GetU32(Reg.T0);
            ctx->SetU64(Reg.RA, loopReturn);
            ctx->SetS32(Reg.A0, ctx->GetS32(Reg.T1) + ctx->GetS32(Reg.A0));
            RuntimeDispatcher.CallIndirect(entry, ctx, ram);
            // The loop repeats while S0 is not greater than S4. Callers set S4 to 2, which gives
            // two passes.
            ctx->SetU64(Reg.V0, (ulong)(ctx->GetS64(Reg.S4) < ctx->GetS64(Reg.S0) ? 1 : 0));
            more = ctx->GetU64(Reg.V0) == ctx->GetU64(Reg.ZERO);
            ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1)));
        }
        while (more);

        // V0 is the count read after the last call. S2 is stored at arr[count-2] and the count
        // drops by one. For count 4, arr[2] receives S2 and the count becomes 3.
        ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1) + 8));
        ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + -2);
        ctx->SetS32(Reg.V0, (int)ctx->GetU32(Reg.V0) << 2);
        ctx->SetS32(Reg.V0, ctx->GetS32(Reg.V0) + ctx->GetS32(Reg.V1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.V0), ctx->GetU32(Reg.S2));
        ctx->SetS32(Reg.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S1)));
        ctx->SetS32(Reg.V1, ctx->GetS32(Reg.V1) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.S1), ctx->GetU32(Reg.V1));
    }
}

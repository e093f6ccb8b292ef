/*
 * Both routines fetch two three-float triples (24 bytes) from an indirect call on an object and
 * then compare them or merge them. For each object they read a table pointer at +24. They form the
 * argument as object+4 plus the signed halfword at table+32, and call the address stored at
 * table+36; the returned v0 points at the two triples. sub_00186D88 compares the 24 bytes at a2
 * with the returned ones. If any float differs, it copies a2's bytes into a1+84 and then tests
 * them against the record pointed to by a1+80. sub_00186F18 walks a counted pointer array under
 * a1+0x28000, folds each returned pair into a running per-component minimum and maximum on its
 * stack, and writes that 24-byte result to a0. Each routine saves its s-registers and ra in its
 * own stack frame and restores them before RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>Function at 0x00186d88</summary>
    public static unsafe void sub_00186D88(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the whole body is skipped, including the
        // frame setup, and no register or memory below is touched.
        if (RuntimeDispatcher.CheckEntry(0x186d88, ctx, ram)) return;
        // Opens a 48-byte frame with s0 at sp+32, s1 at sp+16 and ra at sp+0. The reloads at the
        // end use the same offsets, so both must change together.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));

        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));

        // s0 keeps a2, the 24-byte source (triples at offsets 0 and 12), and s1 keeps a1, so both
        // survive the indirect call; that is why their old values were saved first.
        ctx->SetU64(16, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));

        ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        // a1 = s1+4 is the base that the signed halfword at table+32 is added to. For example, a
        // halfword of -4 makes the call argument s1 itself.
        ctx->SetS32(5, (int)(ctx->GetS32(17) + 4));
        // lw $v1,24($s1)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 24))); // load 0x00000018

        // lh $a0,32($v1)
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32))));

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36))); // load 0x00000024

        uint call_target = (uint)(ctx->GetU32(2));
        // ra = 0x186DB8 (0x186D88 + 48), the return address the called code sees.
        ctx->SetU64(31, (ulong)(0x186d88 + 48));
        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));

        RuntimeDispatcher.CallIndirect(call_target, ctx, ram);
        // After the call v0 points at the returned triples, and s0[i] is compared with v0[i] at
        // offsets 0, 4 and 8.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
        // a1 is the "differs" result, cleared first and set to 1 when any of the six floats
        // differ.
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));

        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);

        bool branch_eq = !ctx->Cop1Condition;
        // v1 ends up 0 only when the first triples match at offsets 0, 4 and 8; the first mismatch
        // stops the checks and sets it to 1.
        ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!branch_eq)
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));

            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetS32(3, (int)(ctx->GetS32(0) + 1));
            }
            else
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));

                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(3, 0);
                }
                else
                {
                    ctx->SetS32(3, (int)(ctx->GetS32(0) + 1));
                }
            }
        }
        else
        {
            ctx->SetS32(3, (int)(ctx->GetS32(0) + 1));
        }
        // A mismatch in the first triple skips the second triple entirely and sets a1 = 1
        // directly.
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)(ctx->GetS32(0) + 1));
        }
        else
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
            // v1 and v0 are moved to the second triples (offset 12), so the +4 and +8 loads below
            // read bytes 16 and 20 of each record.
            ctx->SetS32(3, (int)(ctx->GetS32(16) + 12));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 12));

            // The operands are in the opposite order from the other tests; equality does not
            // depend on order.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);

            bool branch_ne = !ctx->Cop1Condition;
            // a0 plays for the second triple the role v1 played for the first.
            ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!branch_ne)
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));

                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                if (!ctx->Cop1Condition)
                {
                    ctx->SetS32(4, (int)(ctx->GetS32(0) + 1));
                }
                else
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetS32(4, 0);
                    }
                    else
                    {
                        ctx->SetS32(4, (int)(ctx->GetS32(0) + 1));
                    }
                }
            }
            else
            {
                ctx->SetS32(4, (int)(ctx->GetS32(0) + 1));
            }
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)(ctx->GetS32(0) + 1));
            }
        }
        // When all six floats match, nothing is written: s0 is restored and control goes straight
        // to the shared epilogue.
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        }
        else
        {
            // Copies s0[0..12) to s1+84..96: bytes 0–7 move through v0 with the LDL/LDR pair and
            // bytes 8–11 move through v1 as one word.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(16) + 7)); 
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(16)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))); // load 0x00000008

            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(17) + 91)); 
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(17) + 84));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 92), ctx->GetU32(3)); // store 0x0000005c
            // ldl $v0,19($s0)
            // ldr $v0,12($s0)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(16) + 19)); // load 0x00000013
            // The second triple, s0[12..24), goes to s1+96..108, directly after the first.
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(16) + 12));

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20))); // load 0x00000014
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(17) + 103)); // store 0x00000067
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(17) + 96));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 104), ctx->GetU32(3)); // store 0x00000068

            // a1 = pointer stored at s1+80. If it is null, the function ends with the copy done
            // and no tests run.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80))); // load 0x00000050
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            }
            else
            {
                // Four ordered tests run, and each failure exits: record[4] <= s0[0], then s0[12]
                // <= record[16], then record[8] <= s0[4], then s0[16] <= record[20]. The floats at
                // s0+8 and s0+20 are not read here.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));

                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
                if (!ctx->Cop1Condition)
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                }
                else
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 16)));

                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                    if (!ctx->Cop1Condition)
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                    }
                    else
                    {
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));

                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
                        if (!ctx->Cop1Condition)
                        {
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                        }
                        else
                        {
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16)));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 20)));
                            // The last test's result is left in Cop1Condition; no branch in this
                            // function depends on it.
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                        }
                    }
                }
            }
        }
        // Shared epilogue: restores s1 and ra from the frame and pops 48 bytes before handing ra
        // to OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>Function at 0x00186f18</summary>
    public static unsafe void sub_00186F18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x186f18, ctx, ram)) return;
        // v0 = 0x20000 | 0x8000 = 0x28000 (163840), which is added to a1. The count at +22140 and
        // the pointer array at +13948 are both read relative to this shifted base.
        ctx->SetS32(2, 131072); // lui $v0, 0x2

        // Opens a 160-byte frame: s0–s5 at sp+144 down to sp+64, ra at sp+48, a 12-byte zero
        // scratch at sp+32, and the running result at sp+0..24.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -160));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 32768));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(16));

        ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(2)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(20));

        // s3 keeps a0, the caller's 24-byte output buffer, which is also returned in v0.
        ctx->SetU64(19, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(17));

        // s4 = 1 marks that no item has been merged yet, so the first item is copied whole instead
        // of being compared.
        ctx->SetS32(20, 1);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(18));

        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU64(31));
        // Zeroes sp+32..44 and copies it to sp+12, then from there to sp+0. Both result triples
        // therefore start at 0.0, and an empty list returns six zero floats.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetU32(0));

        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(0));

        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 39)); 
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 32));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40))); // load 0x00000028

        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 19)); // store 0x00000013
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 12));

        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetU32(3)); // store 0x00000014

        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 19)); // load 0x00000013
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 12));

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20))); // load 0x00000014

        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7)); // store 0x00000007
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29)));

        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(3)); // store 0x00000008
        // Item count at base+22140, taken as signed; a count of zero or less skips the loop.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 22140))); // lw $v0,22140($a1)

        bool branch_lez = ctx->GetS64(2) <= 0;
        // s0 is the item index, starting at 0.
        ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!branch_lez)
        {
            ctx->SetU64(18, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));

            // s1 = sp, the address of the running minimum triple.
            ctx->SetU64(17, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            // s5 = base+13948, an array of 4-byte item pointers; index 3, for example, reads
            // s5+12.
            ctx->SetS32(21, (int)(ctx->GetS32(18) + 13948));
            ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
            bool more_items;
            do
            {
                ctx->SetS32(2, (int)(ctx->GetS32(21) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                // Same call pattern as sub_00186D88: table pointer at item+24, argument item+4
                // plus the halfword at table+32, target at table+36.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 24)));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 4));
                ctx->SetS32(5, (int)(short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32)))); // load 0x00000020
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36))); // load 0x00000024

                uint call_target = (uint)(ctx->GetU32(2));
                // ra = 0x186FC8 (0x186F18 + 176), the return address the called code sees.
                ctx->SetU64(31, (ulong)(0x186f18 + 176));

                ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(5)));

                RuntimeDispatcher.CallIndirect(call_target, ctx, ram);

                bool branch_eq = ctx->GetU64(20) == ctx->GetU64(0);

                // t0 = index+1, computed here and moved into s0 at the bottom of the loop.
                ctx->SetS32(8, (int)(ctx->GetS32(16) + 1));

                if (!branch_eq)
                {
                    // First item: its returned 24 bytes are copied to sp+0..24 unchanged, and s4
                    // is cleared at the end of this branch.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(2) + 7)); 
                    Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(2)));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)))); // load 0x00000008

                    Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(29) + 7)); 
                    Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(29)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(3)); // store 0x00000008

                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(2) + 19)); // load 0x00000013
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(2) + 12));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20))); // load 0x00000014

                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)(ctx->GetU32(29) + 19)); // store 0x00000013
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)(ctx->GetU32(29) + 12));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetU32(7)); // store 0x00000014

                    ctx->SetU64(20, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                }
                else
                {
                    // Later items: a1 walks the returned first triple and a2 the second, with a3 =
                    // v0+12 as the end bound for a1; v1 and a0 walk sp+0 and sp+12. For example,
                    // items returning (1,2,3 | 5,6,7) then (0,4,2 | 4,8,9) give (0,2,2 | 5,8,9).
                    ctx->SetS32(6, (int)(ctx->GetS32(2) + 12));
                    ctx->SetU64(7, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    // OR with 12 gives the same address as adding 12 only while the low four bits
                    // of sp are zero.
                    ctx->SetU64(4, (ulong)(ctx->GetU64(17) | 12));
                    ctx->SetU64(3, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));

                    bool more_floats;
                    do
                    {
                        // lwc1 $f0,0($a1)
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));

                        // Keeps the smaller value: if sp[i] < result[i], F2 takes sp[i]; otherwise
                        // result[i] is written, so ties write the returned value.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        {
                            bool cond = !ctx->Cop1Condition;
                            ctx->SetFpuBits(2, ctx->GetFpuBits(0));
                            if (!cond)
                            {
                                ctx->SetFpuBits(2, ctx->GetFpuBits(1));
                            }
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetFpuBits(2));
                        }

                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6))));

                        // Keeps the larger value: if result[12+i] < sp[12+i], the current value is
                        // written back; otherwise the returned value replaces it.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                        {
                            bool cond = ctx->Cop1Condition;
                            if (cond)
                            {
                                ctx->SetFpuBits(0, ctx->GetFpuBits(1));
                            }
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetFpuBits(0));
                        }

                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 4));
                        ctx->SetS32(6, (int)(ctx->GetS32(6) + 4));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 4));

                        // a1 starts at v0 and a3 is v0+12, so exactly three passes run, for
                        // offsets 0, 4 and 8. v1 advances after the test so all four walkers stay
                        // in step.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(7) ? 1 : 0));

                        more_floats = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                    }
                    while (more_floats);
                }

                // The count is read from base+22140 again on every pass, so the loop bound follows
                // whatever that word holds after each call.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 22140)));
                ctx->SetU64(16, (ulong)(ctx->GetU64(8) + ctx->GetU64(0)));
                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                more_items = !(ctx->GetU64(2) == ctx->GetU64(0));
                // v0 = next index * 4, the byte offset of the next array slot.
                ctx->SetS32(2, (int)(ctx->GetU32(16) << 2));
            }
            while (more_items);
        }

        // Copies the 24-byte result from sp+0 to the caller's buffer at s3. v0 is set to s3
        // between the two halves, so the buffer address is what the function returns.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(29) + 7)); 
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(29)));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8))); // load 0x00000008

        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(19) + 7)); 
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(19)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 8), ctx->GetU32(6));

        ctx->SetU64(2, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));

        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 19)); 
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 12));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20))); // load 0x00000014

        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(19) + 19)); // store 0x00000013
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(19) + 12));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 20), ctx->GetU32(4)); // store 0x00000014
        // Restores s0–s5 and ra from the same slots used at entry and pops the 160-byte frame
        // before OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 160));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}

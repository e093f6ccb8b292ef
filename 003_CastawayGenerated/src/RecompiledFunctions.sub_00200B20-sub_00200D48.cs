/*
 * Two routines work on guest records in emulated memory through a CpuContext register file and a
 * ram buffer, following MIPS conventions: $29 is the stack pointer, $4/$5/$6 carry arguments, $2
 * carries the result and $31 holds the return address handed to RuntimeDispatcher.OnReturn.
 * sub_00200B20 takes a record and reads the pair of words at its offset 196. It probes four
 * offsets around that pair through sub_00254C50, and for matching list entries it makes an
 * indirect call and passes the result with the record to sub_00200620. It then calls sub_00200900
 * for each record in a chain. sub_00200D48 walks the same chain (head at +320, next at +316) and
 * writes the averaged pair to a caller buffer.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    #region Recompiled Functions

    // Function: sub_00200B20 (0x00200B20 - 0x00200D48)
    public static void sub_00200B20(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped entirely, so none of
        // the frame setup below happens.
        if (RuntimeDispatcher.CheckEntry(0x200B20u, ctx, ram)) return;
        // Reserves a 208-byte frame; $16-$21 are saved as full 128-bit values and $31 as 64 bits,
        // and frame_restore reads them back before the frame is released.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        // $31 is loaded with a fixed return value before each direct call, the value the callee
        // hands to OnReturn; the same pattern repeats at every call below.
        ctx->SetU64(31, 2100040);
        // $17 keeps the record pointer from $4 for the whole routine, since $4 is reused as an
        // argument register; sub_002535B0 still receives that pointer in $4.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        sub_002535B0(ctx, ram);
        {
            // A zero result from sub_002535B0 skips all the work and goes straight to restoring
            // $16 and returning; $18, zeroed in the same step, counts passes of the outer loop.
            bool cmp = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cmp)
            {
                // $21 and $20 are read once from the record at +224 and +236; the low byte of $21
                // goes into every probe and $20 is the value list entries are matched against.
                ctx->SetS32(21, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 224u)));
                ctx->SetS32(20, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u)));
                ctx->SetS32(16, ctx->GetS32(29) + 36);
                // The unaligned load/store pair copies the 8 bytes at record+196 into the frame at
                // sp+0, giving two words (sp+0, sp+4) that are the base pair for every probe.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 203u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 196u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                // $16 points at sp+36 and $19 at sp+64, so the direction code can reach the second
                // offset slot and the probe argument block through registers.
                ctx->SetS32(19, ctx->GetS32(29) + 64);
                do
                {
                    // Each pass starts from a fresh copy of the base pair at sp+16, so offsets are
                    // applied to the record's own pair rather than accumulated from the previous
                    // pass.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
                    // The direction index is the counter masked to 0..7, so the unsigned compare
                    // with 8 is always true and the jump table is always used; both offset slots
                    // at sp+32 and sp+36 start at zero.
                    ctx->SetU64(3, ctx->GetU64(18) & 7ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
                    ctx->SetU64(2, (ctx->GetU64(3) < 8ul) ? 1UL : 0UL);
                    {
                        bool cmpCase = ctx->GetU64(2) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
                        if (!cmpCase)
                        {
                            // The two constants add up to the jump table base and the index times
                            // 4 selects a 32-bit target; a target outside the eight listed cases
                            // goes to JumpIndirect and ends this routine.
                            ctx->SetS32(2, 4980736);
                            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                            ctx->SetS32(2, ctx->GetS32(2) + -25968);
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                            uint jt_target = ctx->GetU32(4);
                            switch (jt_target)
                            {
                                case 0x200BB0: goto case_0x200BB0;
                                case 0x200BBC: goto case_0x200BBC;
                                case 0x200BCC: goto case_0x200BCC;
                                case 0x200BD8: goto case_0x200BD8;
                                case 0x200BE4: goto case_0x200BE4;
                                case 0x200BF0: goto case_0x200BF0;
                                case 0x200C00: goto case_0x200C00;
                                case 0x200C0C: goto case_0x200C0C;
                            }
                            RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
                            // The case bodies fall through into one another, so each target yields
                            // one (x, y) unit offset in sp+32/sp+36: 0x200BB0 gives (+1,-1),
                            // 0x200BBC (0,-1), 0x200BCC (+1,+1), 0x200BD8 (+1,0), 0x200BE4
                            // (-1,+1), 0x200BF0 (0,+1), 0x200C00 (-1,-1), 0x200C0C (-1,0). Which
                            // index reaches which target depends on the table in memory.
                            case_0x200BB0:
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u)));
                                ctx->SetS32(2, ctx->GetS32(2) + 1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                            case_0x200BBC:
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                                goto after_switch;
                            case_0x200BCC:
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                                ctx->SetS32(2, ctx->GetS32(2) + 1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                            case_0x200BD8:
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u)));
                                ctx->SetS32(2, ctx->GetS32(2) + 1);
                                goto store_slot;
                            case_0x200BE4:
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u)));
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                            case_0x200BF0:
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                                ctx->SetS32(2, ctx->GetS32(2) + 1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                                goto after_switch;
                            case_0x200C00:
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                            case_0x200C0C:
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u)));
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                            store_slot:
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                        }
                        // Offsets are multiplied by 16 before being added to the base words, so
                        // the pair is kept in sixteenths: base x 40 with offset +1 becomes 56, and
                        // 56 >> 4 gives 3, stored as a byte at sp+64. The shifts are arithmetic,
                        // so negative sums round toward minus infinity.
                        after_switch:
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u)));
                        ctx->SetS32(4, ctx->GetS32(29) + 80);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u)));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 4));
                        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)));
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                        ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(2));
                        ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(3));
                        ctx->SetS32(2, ctx->GetS32(7) >> 4);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 64u, (byte)ctx->GetU32(2));
                        ctx->SetS32(9, ctx->GetS32(8) >> 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(3));
                        // The 3-byte block at sp+64 holds the two shifted values and the low byte
                        // of $21; sub_00254C50 is called with $4 = sp+80 as its output area, $5 =
                        // sp+64 and $6 = 0.
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(7));
                        // The counter grows by 2 per pass, so passes run with $18 = 0, 2, 4, 6
                        // (direction indices 0, 2, 4, 6), and the outer loop stops at 8 after four
                        // probes.
                        ctx->SetS32(18, ctx->GetS32(18) + 2);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(8));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 1u, (byte)ctx->GetU32(9));
                        ctx->SetU64(31, 2100336);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 2u, (byte)ctx->GetU32(21));
                        sub_00254C50(ctx, ram);
                        // The 12 bytes written at sp+80 are copied to sp+48; the word at sp+52 is
                        // the current list entry, and zero means the probe returned nothing.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 87u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 80u);
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u)));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 55u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 48u);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(2));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u)));
                        {
                            bool cmpList = ctx->GetU64(2) == ctx->GetU64(0);
                            // The outer loop condition is computed before the list check, so an
                            // empty result still decides whether another pass runs; the list walk
                            // overwrites $2, so it is computed again after the walk.
                            ctx->SetU64(2, (ctx->GetS64(18) < 8L) ? 1UL : 0UL);
                            if (!cmpList)
                            {
                                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u)));
                                do
                                {
                                    // Only entries whose word at +236 equals the record's value in
                                    // $20 are acted on; all others are just stepped past.
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 236u)));
                                    if (ctx->GetU64(2) == ctx->GetU64(20))
                                    {
                                        // The entry's word at +80 points to a table whose signed
                                        // halfword at +24 is added to the entry address and whose
                                        // word at +28 is the function called with that adjusted
                                        // address in $4.
                                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80u)));
                                        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)));
                                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
                                        uint jt_target = ctx->GetU32(2);
                                        ctx->SetU64(31, 2100408);
                                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(jt_target, ctx, ram);
                                        // The indirect call's result in $2 becomes $4 and the
                                        // record becomes $5 for sub_00200620.
                                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                        ctx->SetU64(31, 2100420);
                                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                        sub_00200620(ctx, ram);
                                    }
                                    // sub_00220208 receives the 12-byte state at sp+48; the walk
                                    // ends only when the word at sp+52 reads zero afterwards, so
                                    // that call is what moves the walk forward.
                                    ctx->SetU64(31, 2100428);
                                    ctx->SetS32(4, ctx->GetS32(29) + 48);
                                    sub_00220208(ctx, ram);
                                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u)));
                                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u)));
                                } while (ctx->GetU64(3) != ctx->GetU64(0));
                                ctx->SetU64(2, (ctx->GetS64(18) < 8L) ? 1UL : 0UL);
                            }
                        }
                    }
                } while (ctx->GetU64(2) != ctx->GetU64(0));
                // After the four probes sub_002535B0 is called again on the record, and a zero
                // result again skips the chain step.
                ctx->SetU64(31, 2100460);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002535B0(ctx, ram);
                {
                    bool cmpChain = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!cmpChain)
                    {
                        // The chain starts at the pointer in record+320 when that is non-zero,
                        // otherwise at the record itself; a zero start restores $16 and jumps
                        // straight to the shared epilogue.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 320u)));
                        if (ctx->GetU64(2) != 0)
                        {
                            ctx->SetU64(16, ctx->GetU64(2));
                        }
                        if (ctx->GetU64(16) == ctx->GetU64(0))
                        {
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
                            goto frame_restore;
                        }
                        do
                        {
                            // sub_00200900 is called once for each chain element, following the
                            // next pointer at +316 until it reads zero.
                            ctx->SetU64(31, 2100496);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00200900(ctx, ram);
                            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316u)));
                        } while (ctx->GetU64(16) != ctx->GetU64(0));
                    }
                }
            }
            {
                // $16 is restored here on both the early-exit and the normal path; the goto above
                // restores it itself because it jumps past this block.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            }
        }
        // The other saved registers come back from the same slots they were written to, then the
        // frame is released and control returns through the saved $31.
        frame_restore:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00200D48 (0x00200D48 - 0x00200E50)
    public static void sub_00200D48(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped, including the frame
        // adjustment.
        if (RuntimeDispatcher.CheckEntry(0x200D48u, ctx, ram)) return;
        // The 32-byte frame holds the running sums at sp+0 and sp+4, both zeroed before the walk,
        // and a scratch copy of each element's pair at sp+16.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // $6 takes the record from $5 and $8 keeps the destination pointer from $4, because $4 is
        // reused inside the loop.
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 320u)));
        {
            // The chain starts as in sub_00200B20, at record+320 when that is non-zero and
            // otherwise at the record itself; $7 counts visited elements from zero.
            ctx->SetU64(6, (ctx->GetU64(2) != 0) ? ctx->GetU64(2) : ctx->GetU64(6));
            bool cmp = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cmp)
            {
                do
                {
                    // Each element's 8 bytes at +196 are copied out unaligned and its two words
                    // are added into the x and y sums; the walk ends when the next pointer at +316
                    // is zero.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 203u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(6) + 196u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16u);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 316u)));
                    ctx->SetS32(7, ctx->GetS32(7) + 1);
                } while (ctx->GetU64(6) != ctx->GetU64(0));
            }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
            // An empty walk leaves the count at zero, and the dispatcher's Break is invoked before
            // either division uses it.
            if (ctx->GetU64(7) == ctx->GetU64(0))
            {
                RuntimeDispatcher.Break(ctx, ram, 7u);
            }
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
            // $2 returns the destination pointer that receives the result.
            ctx->SetU64(2, ctx->GetU64(8) + ctx->GetU64(0));
            {
                // Signed division with a register-pair result: LO gets the quotient sign-extended
                // to 64 bits and HI the remainder. A zero divisor sets LO to 1 for a negative
                // dividend or all ones otherwise, with HI = dividend, and int.MinValue / -1 gives
                // LO = int.MinValue with HI = 0 instead of throwing. Example: a sum of 63 over 3
                // elements gives 21; a sum of -7 over 2 truncates to -3.
                int a = ctx->GetS32(3);
                int b = ctx->GetS32(7);
                if (b == 0) { ctx->LO = (a < 0) ? 1UL : ~0UL; ctx->HI = (ulong)a; }
                else if (a == int.MinValue && b == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0; }
                else { ctx->LO = (ulong)(a / b); ctx->HI = (ulong)(a % b); }
            }
            // The first quotient has to be read from LO before the second division overwrites it.
            ctx->SetU64(3, ctx->LO);  // mflo $3
            {
                int a = ctx->GetS32(4);
                int b = ctx->GetS32(7);
                if (b == 0) { ctx->LO = (a < 0) ? 1UL : ~0UL; ctx->HI = (ulong)a; }
                else if (a == int.MinValue && b == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0; }
                else { ctx->LO = (ulong)(a / b); ctx->HI = (ulong)(a % b); }
            }
            // The averaged pair goes back to sp+0/sp+4 and is then copied as 8 unaligned bytes to
            // the destination held in $8.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
            ctx->SetU64(4, ctx->LO);  // mflo $4
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(8) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(8));
            // Releases the 32-byte frame and returns through $31, which this routine never
            // changed.
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    #endregion
}

/*
 * Two routines that work on an object passed in A0 (kept in S0) and on a pointer to halfwords
 * passed in A2. They use emulated registers in CpuContext and guest memory in ram. Each saves
 * S0–S2 and RA in a 64-byte stack frame, restores them on exit and passes the restored RA to
 * RuntimeDispatcher.OnReturn. sub_00230B40 checks a signed index against a byte limit, then clamps
 * and decrements a halfword counter in a table, returning -1, 1 or 2 in V0. sub_00230CC0 turns a
 * halfword pair into a selector for a five-entry jump table and returns 1 from the handled cases
 * or -1 after a state change. Their rejection paths share one shape: write 1 to the same fixed
 * word, store a state code at offset 72, then call a function found through the object's pointer
 * at offset 80.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled functions
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled function: 0x00230B40
    /// </summary>
    public static void sub_00230B40(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so no register, stack slot or
        // memory word is touched on that path.
        if (RuntimeDispatcher.CheckEntry(0x00230B40, ctx, ram))
        {
            return;
        }

        // Reserves a 64-byte frame: S0, S1 and S2 go at offsets 48, 32 and 16 as full 128-bit
        // values, RA goes at offset 0 as 64 bits. The exit code reads them back from the same
        // slots before adding 64 back to SP.
        ctx->SetS32((int)REG.SP, ctx->GetS32((int)REG.SP) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)REG.SP) + 48, ctx->GetVec((int)REG.S0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)REG.SP) + 32, ctx->GetVec((int)REG.S1));
        // S0 keeps the object from A0 and S1 the halfword pointer from A2 for the whole routine,
        // since the calls below overwrite the argument registers.
        ctx->SetU64((int)REG.S0, ctx->GetU64((int)REG.A0) + ctx->GetU64((int)REG.ZERO));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)REG.SP) + 16, ctx->GetVec((int)REG.S2));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32((int)REG.SP), ctx->GetU64((int)REG.RA));
        ctx->SetU64((int)REG.S1, ctx->GetU64((int)REG.A2) + ctx->GetU64((int)REG.ZERO));
        // The index is sign-extended, so a stored 0xFFFF reads as -1 and fails the check without
        // the limit ever being read.
        ctx->SetS32((int)REG.V1, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)REG.S1)));
        bool isNegative = ctx->GetS64((int)REG.V1) < 0;
        ctx->SetU64((int)REG.A0, ctx->GetU64((int)REG.A1) + ctx->GetU64((int)REG.ZERO));
        bool inRange = false;
        // The index is valid only when 0 <= index < limit, with the limit an unsigned byte at
        // offset 7 of the A1 argument. For example, index 3 with limit 5 passes and index 5 with
        // limit 5 fails.
        if (!isNegative)
        {
            ctx->SetZ32((int)REG.V0, Ps2Memory.Read8(ctx, ram, ctx->GetU32((int)REG.A0) + 7));
            ctx->SetU64((int)REG.V0, (ctx->GetS64((int)REG.V1) < ctx->GetS64((int)REG.V0) ? 1UL : 0UL));
            inRange = ctx->GetU64((int)REG.V0) != ctx->GetU64((int)REG.ZERO);
        }

        if (!inRange)
        {
            // Rejection path: writes 1 to a fixed word whose address is the constant plus
            // 4294945024 wrapped to 32 bits, which is the constant minus 22272. It then records
            // state 8 at offset 72 of the object.
            ctx->SetS32((int)REG.A0, 5308416);
            ctx->SetS32((int)REG.V0, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)REG.A0) + 4294945024, ctx->GetU32((int)REG.V0));
            ctx->SetS32((int)REG.V1, 8);
            ctx->SetS32((int)REG.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.S0) + 80));
            ctx->SetS32((int)REG.A1, 8);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32((int)REG.S0) + 72, (ushort)ctx->GetU32((int)REG.V1));
            // Calls through the object's pointer at offset 80. The signed halfword at +56 is added
            // to the object to form A0, the word at +60 is the target, and A1 = 8 carries the
            // state code.
            ctx->SetS32((int)REG.A0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)REG.V0) + 56));
            ctx->SetS32((int)REG.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.V0) + 60));
            uint callAddr_00230b98 = ctx->GetU32((int)REG.V1);
            // RA is loaded with the address after the call site before each call, and callees hand
            // it to OnReturn.
            ctx->SetU64((int)REG.RA, 0x230ba4);
            ctx->SetS32((int)REG.A0, ctx->GetS32((int)REG.S0) + ctx->GetS32((int)REG.A0));
            RuntimeDispatcher.CallIndirect(callAddr_00230b98, ctx, ram);
            // -1 in V0 marks a rejected index.
            ctx->SetS32((int)REG.V0, -1);
        }
        else
        {
            // A0 and A1 both hold the original A1 argument here, and A2 still holds the halfword
            // pointer when sub_001E38C8 runs.
            ctx->SetU64((int)REG.RA, 0x230bb4);
            sub_001E38C8(ctx, ram);
            // The index is read again after the call and doubled because table elements are
            // halfwords. If sub_001E38C8 returns base 0x1000 and the index is 3, S1 becomes
            // 0x1006.
            ctx->SetS32((int)REG.V1, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)REG.S1)));
            ctx->SetS32((int)REG.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.S0) + 180));
            ctx->SetS32((int)REG.V1, (int)ctx->GetU32((int)REG.V1) << 1);
            ctx->SetS32((int)REG.A1, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)REG.S0) + 192));
            ctx->SetU64((int)REG.RA, 0x230bcc);
            ctx->SetS32((int)REG.S1, ctx->GetS32((int)REG.V0) + ctx->GetS32((int)REG.V1));
            // sub_002556F8 gets the word at offset 180 and the signed halfword at offset 192. If
            // it returns zero, the counter is cleared and sub_00255710 is called with the same two
            // values and A2 = -1 before the counter is read back.
            sub_002556F8(ctx, ram);
            if (ctx->GetU64((int)REG.V0) != ctx->GetU64((int)REG.ZERO))
            {
                ctx->SetS32((int)REG.V0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)REG.S1)));
            }
            else
            {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32((int)REG.S1), (ushort)ctx->GetU32((int)REG.ZERO));
                ctx->SetS32((int)REG.A2, -1);
                ctx->SetS32((int)REG.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.S0) + 180));
                ctx->SetU64((int)REG.RA, 0x230be8);
                ctx->SetS32((int)REG.A1, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)REG.S0) + 192));
                sub_00255710(ctx, ram);
                ctx->SetS32((int)REG.V0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)REG.S1)));
            }

            // A negative counter, whichever branch produced it, is clamped to zero before the zero
            // test.
            if (ctx->GetS64((int)REG.V0) < 0)
            {
                Ps2Memory.Write16(ctx, ram, ctx->GetU32((int)REG.S1), (ushort)ctx->GetU32((int)REG.ZERO));
            }

            ctx->SetS32((int)REG.V0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)REG.S1)));
            bool hasCount = ctx->GetU64((int)REG.V0) != ctx->GetU64((int)REG.ZERO);
            ctx->SetS32((int)REG.V0, ctx->GetS32((int)REG.S0) + 272);
            // A zero counter returns 1 with nothing else changed.
            if (!hasCount)
            {
                ctx->SetS32((int)REG.V0, 1);
            }
            else
            {
                // The words at offsets 272 and 276 act as begin and end of an array of 108-byte
                // records. S2 starts at 0 and becomes 1 when a record with a nonzero word at +16
                // is found.
                ctx->SetS32((int)REG.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.S0) + 272));
                ctx->SetS32((int)REG.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.V0) + 4));
                ctx->SetU64((int)REG.A1, ctx->GetU64((int)REG.V0) + ctx->GetU64((int)REG.ZERO));
                ctx->SetU64((int)REG.S2, ctx->GetU64((int)REG.ZERO) + ctx->GetU64((int)REG.ZERO));
                bool isEmpty = ctx->GetU64((int)REG.A0) == ctx->GetU64((int)REG.V1);
                ctx->SetS32((int)REG.A2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.S0) + 232));
                if (!isEmpty)
                {
                    ctx->SetS32((int)REG.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.A0) + 16));
                    // The end word is re-read through A1 on every pass, and the walk stops at the
                    // first flagged record or when A0 reaches the end. For example, begin 0x2000
                    // and end 0x20D8 check only the records at 0x2000 and 0x206C.
                    while (true)
                    {
                        if (ctx->GetU64((int)REG.V0) != ctx->GetU64((int)REG.ZERO))
                        {
                            ctx->SetS32((int)REG.S2, 1);
                            break;
                        }
                        ctx->SetS32((int)REG.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.A1) + 4));
                        ctx->SetS32((int)REG.A0, ctx->GetS32((int)REG.A0) + 108);
                        if (ctx->GetU64((int)REG.A0) == ctx->GetU64((int)REG.V0))
                        {
                            break;
                        }
                        ctx->SetS32((int)REG.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.A0) + 16));
                    }
                }

                // A2 holds the object's pointer from offset 232. A halfword of 2 at its +18 skips
                // the lookup and chooses the direct decrement.
                ctx->SetS32((int)REG.V1, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)REG.A2) + 18));
                ctx->SetS32((int)REG.V0, 2);
                bool isTwo = ctx->GetU64((int)REG.V1) == ctx->GetU64((int)REG.V0);
                ctx->SetS32((int)REG.A0, ctx->GetS32((int)REG.S0) + 132);
                if (!isTwo)
                {
                    // Looks up entry 25 through sub_00215868 on the object's field at offset 132
                    // (A0 was set just above). The halfword at the returned address decides the
                    // path.
                    ctx->SetU64((int)REG.RA, 0x230c5c);
                    ctx->SetS32((int)REG.A1, 25);
                    sub_00215868(ctx, ram);
                    ctx->SetS32((int)REG.V1, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)REG.V0)));
                    bool nonZero = ctx->GetU64((int)REG.V1) != ctx->GetU64((int)REG.ZERO);
                    ctx->SetU64((int)REG.V0, ctx->GetU64((int)REG.ZERO) + ctx->GetU64((int)REG.ZERO));
                    // The flag in V0 ends as 1 only when that halfword is zero and no record was
                    // flagged; in every other case it stays 0.
                    if (!nonZero)
                    {
                        bool noneFound = ctx->GetU64((int)REG.S2) == ctx->GetU64((int)REG.ZERO);
                        ctx->SetS32((int)REG.V0, 1);
                        if (!noneFound)
                        {
                            ctx->SetU64((int)REG.V0, ctx->GetU64((int)REG.ZERO) + ctx->GetU64((int)REG.ZERO));
                        }
                    }
                }
                else
                {
                    ctx->SetU64((int)REG.V0, ctx->GetU64((int)REG.ZERO) + ctx->GetU64((int)REG.ZERO));
                }

                // Flag 0 decrements the counter in place as an unsigned halfword, so 1 becomes 0.
                // Flag 1 instead passes counter minus 1 as A2 to sub_00255710, together with the
                // offset 180 and 192 values. Both paths return 2.
                if (ctx->GetU64((int)REG.V0) == ctx->GetU64((int)REG.ZERO))
                {
                    ctx->SetZ32((int)REG.V1, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)REG.S1)));
                    ctx->SetS32((int)REG.V0, 2);
                    ctx->SetS32((int)REG.V1, ctx->GetS32((int)REG.V1) + -1);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32((int)REG.S1), (ushort)ctx->GetU32((int)REG.V1));
                }
                else
                {
                    ctx->SetS32((int)REG.A2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)REG.S1)));
                    ctx->SetS32((int)REG.A1, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)REG.S0) + 192));
                    ctx->SetS32((int)REG.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.S0) + 180));
                    ctx->SetU64((int)REG.RA, 0x230c90);
                    ctx->SetS32((int)REG.A2, ctx->GetS32((int)REG.A2) + -1);
                    sub_00255710(ctx, ram);
                    ctx->SetS32((int)REG.V0, 2);
                }
            }
        }

        // Exit: restores S0–S2 and RA from the frame, pops 64 bytes and passes the restored RA to
        // OnReturn.
        ctx->SetVec((int)REG.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)REG.SP) + 48));
        ctx->SetVec((int)REG.S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)REG.SP) + 32));
        ctx->SetVec((int)REG.S2, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)REG.SP) + 16));
        ctx->SetU64((int)REG.RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32((int)REG.SP)));
        ctx->SetS32((int)REG.SP, ctx->GetS32((int)REG.SP) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)REG.RA));
        return;
    }

    /// <summary>
    /// Recompiled function: 0x00230CC0
    /// </summary>
    public static void sub_00230CC0(CpuContext* ctx, byte* ram)
    {
        // Same early exit as in sub_00230B40: a true result from CheckEntry skips the frame setup
        // and the whole body.
        if (RuntimeDispatcher.CheckEntry(0x00230CC0, ctx, ram))
        {
            return;
        }

        // The frame layout matches sub_00230B40 (S0 at 48, S1 at 32, S2 at 16, RA at 0), though
        // the stores are issued in a different order.
        ctx->SetS32((int)REG.SP, ctx->GetS32((int)REG.SP) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)REG.SP) + 48, ctx->GetVec((int)REG.S0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)REG.SP) + 16, ctx->GetVec((int)REG.S2));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32((int)REG.SP), ctx->GetU64((int)REG.RA));
        ctx->SetU64((int)REG.S2, ctx->GetU64((int)REG.A2) + ctx->GetU64((int)REG.ZERO));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32((int)REG.SP) + 32, ctx->GetVec((int)REG.S1));
        // S2 keeps the pointer from A2. Its first halfword, sign-extended into S1, picks one of
        // three paths: 0, 1, or anything else.
        ctx->SetS32((int)REG.S1, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)REG.S2)));
        bool isZero = ctx->GetU64((int)REG.S1) == ctx->GetU64((int)REG.ZERO);
        ctx->SetU64((int)REG.S0, ctx->GetU64((int)REG.A0) + ctx->GetU64((int)REG.ZERO));
        if (!isZero)
        {
            ctx->SetS32((int)REG.V0, 1);
            bool isOne = ctx->GetU64((int)REG.S1) == ctx->GetU64((int)REG.V0);
            ctx->SetS32((int)REG.A0, 5308416);
            // Values other than 0 and 1, negatives included, write 1 to the fixed word and end in
            // state 3.
            if (!isOne)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)REG.A0) + 4294945024, ctx->GetU32((int)REG.V0));
                goto L_SetStateThree;
            }

            // For value 1, sub_00255750 gets the word at offset 180 and the signed halfword at
            // offset 4 of the A1 argument. A nonzero result becomes A2, the operand for the
            // jump-table cases.
            ctx->SetS32((int)REG.A1, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)REG.A1) + 4));
            ctx->SetU64((int)REG.RA, 0x230d0c);
            ctx->SetS32((int)REG.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.S0) + 180));
            sub_00255750(ctx, ram);
            ctx->SetU64((int)REG.A2, ctx->GetU64((int)REG.V0) + ctx->GetU64((int)REG.ZERO));
            // A zero result writes S1, which is 1 here, to the fixed word. It then jumps to the
            // state-setting tail with state 21 in both V1 and A1.
            if (ctx->GetU64((int)REG.A2) == ctx->GetU64((int)REG.ZERO))
            {
                ctx->SetS32((int)REG.V0, 5308416);
                ctx->SetS32((int)REG.V1, 21);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)REG.V0) + 4294945024, ctx->GetU32((int)REG.S1));
                ctx->SetS32((int)REG.A1, 21);
                ctx->SetS32((int)REG.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.S0) + 80));
                goto L_SetState;
            }
            // The second halfword of the pair becomes the selector.
            ctx->SetS32((int)REG.V1, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)REG.S2) + 2));
        }
        else
        {
            // For value 0, the object itself is the case operand in A2, and the second halfword is
            // again the selector.
            ctx->SetU64((int)REG.A2, ctx->GetU64((int)REG.S0) + ctx->GetU64((int)REG.ZERO));
            bool hasObject = ctx->GetU64((int)REG.S0) != ctx->GetU64((int)REG.ZERO);
            ctx->SetS32((int)REG.A0, 5308416);
            if (!hasObject)
            {
                ctx->SetS32((int)REG.V0, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)REG.A0) + 4294945024, ctx->GetU32((int)REG.V0));
                ctx->SetS32((int)REG.V1, 3);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32((int)REG.S0) + 72, (ushort)ctx->GetU32((int)REG.V1));
                ctx->SetS32((int)REG.A1, 3);
                ctx->SetS32((int)REG.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.S0) + 80));
                ctx->SetS32((int)REG.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.V1) + 60));
                uint callAddr_00230cc0 = ctx->GetU32((int)REG.V0);
                ctx->SetU64((int)REG.RA, 0x230d5c);
                ctx->SetS32((int)REG.A0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)REG.V1) + 56));
                RuntimeDispatcher.CallIndirect(callAddr_00230cc0, ctx, ram);
                ctx->SetS32((int)REG.V0, -1);
                goto L_Epilogue;
            }
            ctx->SetS32((int)REG.V1, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)REG.S2) + 2));
        }

        // The selector is compared as an unsigned 64-bit value, so negative halfwords count as out
        // of range. Values 0 to 4 are scaled by 4 to index a table of 32-bit targets; selector 2,
        // for example, reads the word 8 bytes past the table base.
        unchecked { ctx->SetU64((int)REG.V0, (ctx->GetU64((int)REG.V1) < 5UL ? 1UL : 0UL)); }
        bool outOfRange = ctx->GetU64((int)REG.V0) == ctx->GetU64((int)REG.ZERO);
        ctx->SetS32((int)REG.V1, (int)ctx->GetU32((int)REG.V1) << 2);
        if (!outOfRange)
        {
            // The table base is 4980736 minus 22000, and the word read there is matched against
            // the known targets.
            ctx->SetS32((int)REG.V0, 4980736);
            ctx->SetS32((int)REG.V0, ctx->GetS32((int)REG.V0) + -22000);
            ctx->SetS32((int)REG.V1, ctx->GetS32((int)REG.V1) + ctx->GetS32((int)REG.V0));
            ctx->SetS32((int)REG.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.V1)));
            uint jumpTarget = ctx->GetU32((int)REG.A0);
            switch (jumpTarget)
            {
                // Walks a linked list whose head word sits at a fixed address, passing each node
                // to a handler found through that node.
                case 0x230d90:
                {
                    ctx->SetS32((int)REG.V0, 4784128);
                    ctx->SetS32((int)REG.A3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.V0) + 9384));
                    bool noEntries = ctx->GetU64((int)REG.A3) == ctx->GetU64((int)REG.ZERO);
                    // S1 holds the signed halfword at offset 192 of A2. With an empty list the
                    // case just returns 1.
                    ctx->SetS32((int)REG.S1, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)REG.A2) + 192));
                    if (noEntries)
                    {
                        ctx->SetS32((int)REG.V0, 1);
                        break;
                    }
                    ctx->SetS32((int)REG.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.A3) + 12));
                    while (true)
                    {
                        // Each node's next link (the word at +0) is saved in S0 before the call,
                        // so the walk follows the link as it stood before the handler ran. The
                        // handler is the word at +20 of the node's table at +12. It gets A0 = node
                        // plus that table's halfword at +16, A1 = 141 and A2 = S1.
                        ctx->SetS32((int)REG.A1, 141);
                        ctx->SetS32((int)REG.S0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.A3)));
                        ctx->SetU64((int)REG.A2, ctx->GetU64((int)REG.S1) + ctx->GetU64((int)REG.ZERO));
                        ctx->SetS32((int)REG.A0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)REG.V1) + 16));
                        ctx->SetS32((int)REG.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.V1) + 20));
                        uint callAddr_00230db0 = ctx->GetU32((int)REG.V0);
                        ctx->SetU64((int)REG.RA, 0x230dc4);
                        ctx->SetS32((int)REG.A0, ctx->GetS32((int)REG.A3) + ctx->GetS32((int)REG.A0));
                        RuntimeDispatcher.CallIndirect(callAddr_00230db0, ctx, ram);
                        ctx->SetU64((int)REG.A3, ctx->GetU64((int)REG.S0) + ctx->GetU64((int)REG.ZERO));
                        if (ctx->GetU64((int)REG.A3) == ctx->GetU64((int)REG.ZERO))
                        {
                            break;
                        }
                        ctx->SetS32((int)REG.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.A3) + 12));
                    }
                    ctx->SetS32((int)REG.V0, 1);
                    break;
                }
                case 0x230dd8:
                {
                    // Looks up entry 29 of the field at offset 132. A halfword of 65531 at the
                    // returned address ends the case with 1.
                    ctx->SetS32((int)REG.S0, ctx->GetS32((int)REG.A2) + 132);
                    ctx->SetS32((int)REG.A1, 29);
                    ctx->SetU64((int)REG.RA, 0x230de8);
                    ctx->SetU64((int)REG.A0, ctx->GetU64((int)REG.S0) + ctx->GetU64((int)REG.ZERO));
                    sub_00215868(ctx, ram);
                    ctx->SetZ32((int)REG.V1, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)REG.V0)));
                    ctx->SetU64((int)REG.V0, ctx->GetU64((int)REG.ZERO) | 65531UL);
                    bool isSkipped = ctx->GetU64((int)REG.V1) == ctx->GetU64((int)REG.V0);
                    // A0 is reloaded from S0 before S0 is overwritten with the fixed-address word,
                    // so the second sub_00215868 call sees the same field as the first.
                    ctx->SetU64((int)REG.A0, ctx->GetU64((int)REG.S0) + ctx->GetU64((int)REG.ZERO));
                    if (isSkipped)
                    {
                        ctx->SetS32((int)REG.V0, 1);
                        break;
                    }
                    ctx->SetS32((int)REG.V0, 4784128);
                    ctx->SetS32((int)REG.S0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.V0) + 9172));
                    ctx->SetU64((int)REG.RA, 0x230e08);
                    ctx->SetS32((int)REG.A1, 29);
                    sub_00215868(ctx, ram);
                    // sub_001DFCA8 gets the halfword from the second lookup in A1 and the
                    // fixed-address word in A0.
                    ctx->SetZ32((int)REG.A1, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)REG.V0)));
                    ctx->SetU64((int)REG.RA, 0x230e14);
                    ctx->SetU64((int)REG.A0, ctx->GetU64((int)REG.S0) + ctx->GetU64((int)REG.ZERO));
                    sub_001DFCA8(ctx, ram);
                    ctx->SetS32((int)REG.V0, 1);
                    break;
                }
                case 0x230e1c:
                {
                    // Two chained calls through function tables. The first uses the pointer at
                    // offset 80 of A2, with an adjust at +176 and a target at +180. If that
                    // returns nonzero, the second uses the table at +896 of the returned object,
                    // with an adjust at +16 and a target at +20.
                    ctx->SetS32((int)REG.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.A2) + 80));
                    ctx->SetS32((int)REG.A0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)REG.V1) + 176));
                    ctx->SetS32((int)REG.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.V1) + 180));
                    uint callAddr_00230e1c = ctx->GetU32((int)REG.V0);
                    ctx->SetU64((int)REG.RA, 0x230e30);
                    ctx->SetS32((int)REG.A0, ctx->GetS32((int)REG.A2) + ctx->GetS32((int)REG.A0));
                    RuntimeDispatcher.CallIndirect(callAddr_00230e1c, ctx, ram);
                    ctx->SetU64((int)REG.A1, ctx->GetU64((int)REG.V0) + ctx->GetU64((int)REG.ZERO));
                    bool noResult = ctx->GetU64((int)REG.A1) == ctx->GetU64((int)REG.ZERO);
                    ctx->SetS32((int)REG.V0, 1);
                    if (noResult)
                    {
                        break;
                    }
                    ctx->SetS32((int)REG.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.A1) + 896));
                    ctx->SetS32((int)REG.A1, ctx->GetS32((int)REG.A1) + 896);
                    ctx->SetS32((int)REG.A0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)REG.V0) + 16));
                    ctx->SetS32((int)REG.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.V0) + 20));
                    uint callAddr_00230e40 = ctx->GetU32((int)REG.V1);
                    ctx->SetU64((int)REG.RA, 0x230e54);
                    ctx->SetS32((int)REG.A0, ctx->GetS32((int)REG.A1) + ctx->GetS32((int)REG.A0));
                    RuntimeDispatcher.CallIndirect(callAddr_00230e40, ctx, ram);
                    ctx->SetS32((int)REG.V0, 1);
                    break;
                }
                case 0x230e5c:
                {
                    // Calls sub_001F5058, with the word read from the fixed address as A0, only
                    // when that word is nonzero.
                    ctx->SetS32((int)REG.V0, 5308416);
                    ctx->SetS32((int)REG.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.V0) + 4294944436));
                    bool noHandler = ctx->GetU64((int)REG.A0) == ctx->GetU64((int)REG.ZERO);
                    ctx->SetS32((int)REG.V0, 1);
                    if (noHandler)
                    {
                        break;
                    }
                    ctx->SetU64((int)REG.RA, 0x230e74);
                    sub_001F5058(ctx, ram);
                    ctx->SetS32((int)REG.V0, 1);
                    break;
                }
                // This target does no work and just returns 1.
                case 0x230eb0:
                    ctx->SetS32((int)REG.V0, 1);
                    break;
                // Any other target is handed to JumpIndirect, and the method returns at once
                // without running the exit code below.
                default:
                    RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram);
                    return;
            }
            // All handled cases leave 1 in V0 and leave through the shared exit.
            goto L_Epilogue;
        }

        // Selector 5 or above: writes 1 to the fixed word, then falls into the state-3 tail.
        ctx->SetS32((int)REG.A0, 5308416);
        ctx->SetS32((int)REG.V0, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32((int)REG.A0) + 4294945024, ctx->GetU32((int)REG.V0));

        // Reached from here and from pair values other than 0 and 1. It sets state 3 in V1 and A1
        // and loads the object's pointer at offset 80.
        L_SetStateThree:
        ctx->SetS32((int)REG.V1, 3);
        ctx->SetS32((int)REG.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.S0) + 80));
        ctx->SetS32((int)REG.A1, 3);

        // Shared tail: stores the state at offset 72 and calls the function whose address is at
        // +60 of the pointer from offset 80. A0 is the object plus the signed halfword at +56, and
        // V0 ends as -1.
        L_SetState:
        Ps2Memory.Write16(ctx, ram, ctx->GetU32((int)REG.S0) + 72, (ushort)ctx->GetU32((int)REG.V1));
        ctx->SetS32((int)REG.A0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32((int)REG.V0) + 56));
        ctx->SetS32((int)REG.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32((int)REG.V0) + 60));
        uint callAddr_00230e70 = ctx->GetU32((int)REG.V1);
        ctx->SetU64((int)REG.RA, 0x230ea8);
        ctx->SetS32((int)REG.A0, ctx->GetS32((int)REG.S0) + ctx->GetS32((int)REG.A0));
        RuntimeDispatcher.CallIndirect(callAddr_00230e70, ctx, ram);
        ctx->SetS32((int)REG.V0, -1);

        // Restores S0–S2 and RA from the frame, pops 64 bytes and passes RA to OnReturn. The
        // default jump-table case returns without reaching this.
        L_Epilogue:
        ctx->SetVec((int)REG.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)REG.SP) + 48));
        ctx->SetVec((int)REG.S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)REG.SP) + 32));
        ctx->SetVec((int)REG.S2, Ps2Memory.Read128(ctx, ram, ctx->GetU32((int)REG.SP) + 16));
        ctx->SetU64((int)REG.RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32((int)REG.SP)));
        ctx->SetS32((int)REG.SP, ctx->GetS32((int)REG.SP) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32((int)REG.RA));
        return;
    }
}

/*
 * Runs one routine against an emulated register context and RAM. It saves r16–r19 and r31 in a
 * 112-byte frame, then looks up an object through sub_00255750. It asks that object for an entry
 * through a function address stored in its table at offset 80. For a found entry it fetches a
 * 12-byte record through sub_001E3AA0 and sub_001E85F8, copies it to the stack and branches on its
 * low 15-bit kind: kinds 0 and 17 clear a 16-bit slot, and kind 64 makes a second table call.
 * Failures go through SetStateAndNotify and return -1 in r2, every other path returns 1, and both
 * local helpers depend on r4, r16, r17 and r29 as the main body leaves them.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using V128 = System.Runtime.Intrinsics.Vector128<uint>;
using V128F = System.Runtime.Intrinsics.Vector128<float>;

namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// On entry r4 holds the caller's object pointer (kept in r16) and r5 points to data whose
    /// signed halfword at offset 4 is passed on to the lookup.
    /// </summary>
    public static void sub_00233678(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, nothing below runs, not even the frame
        // setup.
        if (RuntimeDispatcher.CheckEntry(0x00233678U, ctx, ram)) return;
        // addiu r29, r29, -112
        ctx->SetS32(29, ctx->GetS32(29) + (int)-112);
        // sq r16,96(r29); sq r18,64(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)96), ctx->GetVec(16));
        // The save slots at 32 and 48–111 must match the restores in the epilogue, and the frame
        // is exactly 112 bytes.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)64), ctx->GetVec(18));
        // addu r16, r4, r0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // sq r17,80(r29); sq r19,48(r29)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)80), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)48), ctx->GetVec(19));
        // sd r31,32(r29)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + (uint)32), ctx->GetU64(31));
        // lh r5,4(r5)
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)+4U));
        // jal 0x255750
        ctx->SetU64(31, (ulong)0x2336A0);
        // lw r4,180(r16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+180U));
        // The lookup receives r4 = word at r16+180 and r5 = the sign-extended halfword. r31 is set
        // beforehand so the callee's return address is 0x2336A0.
        sub_00255750(ctx, ram);
        // addu r18,r2,r0
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        // The looked-up object stays in r18, which is saved and restored by this routine, so it is
        // still valid after later calls.
        bool hasObject = ctx->GetU64(18) != ctx->GetU64(0);
        // addiu r2,r0,0x1
        ctx->SetS32(2, (int)1);
        if (!hasObject)
        {
            // lui r4,0x51
            ctx->SetS32(4, 0x510000);
            // A null object records state 21 and makes the routine return -1.
            SetStateAndNotify(ctx, ram, 21);
        }
        else
        {
            // lw r3,80(r18)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+80U));
            // lh r4,120(r3)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+120U));
            // lw r2,124(r3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+124U));
            // jalr r2
            ctx->SetU64(31, (ulong)0x2336DC);
            // The target is taken from r2, and r4 becomes r18 plus the signed adjustment read from
            // the table at offset 120. For example, an adjustment of -8 passes r18-8.
            uint sub_00233678_tgt0 = ctx->GetU32(2);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(sub_00233678_tgt0, ctx, ram);
            // addu r17,r2,r0
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            bool hasEntry = ctx->GetU64(17) != ctx->GetU64(0);
            // addiu r2,r0,0x1
            ctx->SetS32(2, (int)1);
            // A null entry skips straight to the epilogue with r2 = 1.
            if (hasEntry)
            {
                // jal 0x1E3AA0
                ctx->SetU64(31, (ulong)0x2336F0);
                // addu r4,r17,r0
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001E3AA0(ctx, ram);
                // lh r6,2(r17)
                ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)+2U));
                // addu r5,r2,r0
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                // lw r4,16(r17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)+16U));
                // addiu r7,r29,16
                ctx->SetS32(7, ctx->GetS32(29) + 16);
                // jal 0x1E85F8
                ctx->SetU64(31, (ulong)0x233708);
                // sw r0,16(r29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+16U, ctx->GetU32(0));
                // r7 points at the stack word at sp+16, which is zeroed before the call. The word
                // read back from that slot afterwards is used as the record address.
                sub_001E85F8(ctx, ram);
                // addu r3,r2,r0
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                bool found = ctx->GetU64(3) != ctx->GetU64(0);
                // lw r2,16(r29)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)+16U));
                // When the call returns zero, the word just loaded is discarded and the routine
                // returns 1.
                if (!found)
                {
                    ctx->SetS32(2, (int)1);
                }
                else
                {
                    // ldl/ldr r4,0(r2); lwl/lwr r5,8(r2)
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7U);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                    Ps2Memory.LoadWordLeft(ctx, ram, 5, ctx->GetU32(2) + 11U);
                    Ps2Memory.LoadWordRight(ctx, ram, 5, ctx->GetU32(2) + 8U);
                    // sdl/sdr r4,0(r29); swl/swr r5,8(r29)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7U);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29));
                    Ps2Memory.StoreWordLeft(ctx, ram, 5, ctx->GetU32(29) + 11U);
                    Ps2Memory.StoreWordRight(ctx, ram, 5, ctx->GetU32(29) + 8U);
                    // lhu r2,0(r29)
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                    // andi r3,r2,0x7FFF
                    ctx->SetU64(3, ctx->GetU64(2) & 0x7FFFUL);
                    // The mask drops bit 15, so a stored 0x8011 is treated as kind 0x11 (17).
                    bool isZeroKind = ctx->GetU64(3) == ctx->GetU64(0);
                    // addiu r19,r29,4
                    ctx->SetS32(19, ctx->GetS32(29) + 4);
                    if (isZeroKind)
                    {
                        // The slot index is the halfword at sp+4, which is also the address held
                        // in r19.
                        if (IsSlotIndexValid(ctx, ram))
                        {
                            // jal 0x1E38C8
                            ctx->SetU64(31, (ulong)0x233790);
                            // addu r4,r17,r0
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            // Its return value in r2 is the base of a 16-bit array indexed by the
                            // slot.
                            sub_001E38C8(ctx, ram);
                            // lh r3,0(r19)
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19)+0U));
                            // addu r6,r0,r0
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            // sll r3,r3,1
                            ctx->SetS32(3, unchecked((int)(unchecked((uint)ctx->GetS32(3)) << 1)));
                            // addu r3,r3,r2
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                            // sh r0,0x0(r3)
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)(ctx->GetU32(0)));
                            // lh r5,192(r18)
                            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18)+192U));
                            // jal 0x255710
                            ctx->SetU64(31, (ulong)0x2337B0);
                            // lw r4,180(r18)
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+180U));
                            // Called with r4 = word at r18+180 and r5 = halfword at r18+192, which
                            // is the found object's counterpart of the first lookup's argument. r6
                            // was zeroed earlier.
                            sub_00255710(ctx, ram);
                            // addiu r2,r0,0x1
                            ctx->SetS32(2, (int)1);
                        }
                        else
                        {
                            // An out-of-range index records state 8. r4 already holds 0x510000,
                            // set by IsSlotIndexValid.
                            SetStateAndNotify(ctx, ram, 8);
                        }
                    }
                    else
                    {
                        // r2 is reused as the comparison constant: first 17, then 64 for the next
                        // test.
                        ctx->SetS32(2, (int)0x11);
                        bool isKind17 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(2, (int)64);
                        if (isKind17)
                        {
                            if (IsSlotIndexValid(ctx, ram))
                            {
                                // jal 0x1E38C8
                                ctx->SetU64(31, (ulong)0x233808);
                                // addu r4,r17,r0
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_001E38C8(ctx, ram);
                                // lh r3,0(r19)
                                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19)+0U));
                                // sll r3,r3,1
                                ctx->SetS32(3, unchecked((int)(unchecked((uint)ctx->GetS32(3)) << 1)));
                                // addu r3,r3,r2
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                // sh r0,0x0(r3)
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)(ctx->GetU32(0)));
                                // Kind 17 clears the slot like kind 0 but makes no sub_00255710
                                // call.
                                ctx->SetS32(2, (int)1);
                            }
                            else
                            {
                                SetStateAndNotify(ctx, ram, 8);
                            }
                        }
                        else
                        {
                            bool isKind64 = ctx->GetU64(3) == ctx->GetU64(2);
                            // Any kind other than 0, 17 or 64 returns 1 with no other effect.
                            ctx->SetS32(2, (int)1);
                            if (isKind64)
                            {
                                // lw r3,80(r18)
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)+80U));
                                // lh r4,16(r3)
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+16U));
                                // lw r2,20(r3)
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+20U));
                                // jalr r2
                                uint sub_00233678_tgt1 = ctx->GetU32(2);
                                ctx->SetU64(31, (ulong)0x233838);
                                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                                // This second table call uses the entries at offsets 16
                                // (adjustment) and 20 (address) of the found object's table.
                                RuntimeDispatcher.CallIndirect(sub_00233678_tgt1, ctx, ram);
                                bool handled = ctx->GetU64(2) != ctx->GetU64(0);
                                // lui r4,0x51
                                ctx->SetS32(4, 0x510000);
                                // r4 is loaded on both branches, but only SetStateAndNotify reads
                                // it.
                                if (handled)
                                {
                                    // sh r0,1524(r2)
                                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2)+1524U, (ushort)(ctx->GetU32(0)));
                                    ctx->SetS32(2, (int)1);
                                }
                                else
                                {
                                    // A zero result from the second table call records state 28.
                                    SetStateAndNotify(ctx, ram, 28);
                                }
                            }
                        }
                    }
                }
            }
        }
        // lq r16,96(r29); lq r17,80(r29); lq r18,64(r29); lq r19,48(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        // The restores read back the same offsets the prologue wrote, so r16–r19 hold the caller's
        // values again.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        // ld r31,32(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+32U));
        // jr r31
        // addiu r29,r29,112
        ctx->SetS32(29, ctx->GetS32(29) + (int)112);
        // r29 is popped before control returns to the address restored into r31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;

        // Validates the copied record's slot index: it must be non-negative and smaller than the
        // byte count at r17+7.
        static bool IsSlotIndexValid(CpuContext* ctx, byte* ram)
        {
            // lhu r2,4(r29)
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 4U));
            // sll r2,r2,16; sra r3,r2,16
            ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
            // The shift pair sign-extends the halfword. For example, 0xFFFE becomes -2 and is
            // rejected.
            ctx->SetS32(3, ctx->GetS32(2) >> 16);
            bool negative = ctx->GetS64(3) < 0L;
            // lui r4,0x51
            ctx->SetS32(4, 0x510000);
            // r4 is set to 0x510000 before either return, so a following SetStateAndNotify finds
            // it ready.
            if (negative)
            {
                return false;
            }
            // lbu r2,7(r17)
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 7U));
            // slt r2,r3,r2
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
            // slt gives 1 when the index is below the count. For example, index 3 with count 5 is
            // valid, and index 5 with count 5 is not.
            return ctx->GetU64(2) != ctx->GetU64(0);
        }

        // Writes 1 to the word at r4+0xFFFFA900, which wraps to 0x50A900 when r4 is 0x510000. It
        // stores the state at r16+72, calls through r16's table entries at offsets 56 and 60, and
        // leaves -1 in r2.
        static void SetStateAndNotify(CpuContext* ctx, byte* ram, int state)
        {
            // addiu r2,r0,0x1
            ctx->SetS32(2, (int)1);
            // sw r2,-0x5700(r4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4)+0xFFFFA900U, ctx->GetU32(2));
            ctx->SetS32(3, state);
            // lw r2,80(r16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+80U));
            // The state is also passed to the table call as its second argument in r5.
            ctx->SetS32(5, state);
            // sh r3,72(r16)
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16)+72U, (ushort)ctx->GetU32(3));
            // lh r4,56(r2)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)+56U));
            // lw r3,60(r2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)+60U));
            // jalr r3
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, (ulong)0x23386C);
            // As in the other table calls, the object pointer is adjusted by the signed halfword
            // read from the table before the call.
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // addiu r2,r0,-1
            ctx->SetS32(2, -1);
        }
    }
}

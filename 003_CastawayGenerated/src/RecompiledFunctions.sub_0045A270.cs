/*
 * Updates two float timers in each of two 68-byte records belonging to the object whose address
 * arrives in register 4, and runs follow-up routines for them. If the runtime dispatcher lets the
 * call go ahead, the routine saves its callee-saved registers in a 176-byte stack frame. It
 * returns 0 at once if the object's first word is zero, and returns 1 with no other work if its
 * second word is nonzero. Otherwise, for slots 0 and 1, it asks sub_00349648 whether to skip the
 * slot, steps the floats at record offsets 8 and 32, and records in register 18 which of them were
 * already at or below zero. That flag pair selects sub_00418668, sub_004183A8 or sub_00418508, or
 * resets a timer, after which registers are restored and control returns through OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Guest registers live in ctx and guest memory in ram. Register 29 is the stack pointer,
    /// register 31 the return address and register 0 always reads as zero, so "x + GetU64(0)" is a
    /// plain move and "GetU64(0) + GetU64(0)" loads zero.
    /// </summary>
    public static void sub_0045A270(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has dealt with this entry address, the body is
        // skipped completely, including the frame setup and the OnReturn call.
        if (RuntimeDispatcher.CheckEntry(0x0045A270u, ctx, ram)) return;
        // Reserves 176 bytes. The save area runs from sp to sp+171, and the epilogue reads back
        // from the same offsets, so both places must change together if the frame layout does.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        // Full 128-bit values are saved for registers 16 to 23 and 30, which the body uses for
        // loop state and base addresses. This keeps the caller's values intact.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        // Register 16 keeps the object base for the whole call, because register 4 is overwritten
        // as the argument for every callee.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(30));
        // Only 64 bits of the return address are saved. They are restored at sp+0 before OnReturn
        // uses them.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // FPU registers 20 and 21 are used below as comparison constants, so the caller's bit
        // patterns are saved at sp+168 and sp+160.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(20));
        // A zero first word sends control to the else branch, where the result is 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // The busy test is taken before register 2 is overwritten with 1. Both the busy exit
            // and the normal path after the loop therefore return 1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            bool busy = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (!busy)
            {
                // The high half is set and 3670 is ORed into the low bits to build a 32-bit
                // pattern that goes into f20. A timer equal to this value is treated as idle: it
                // is neither stepped nor flagged.
                ctx->SetS32(1, -1068957696);
                ctx->SetU64(1, ctx->GetU64(1) | 3670ul);
                ctx->SetFpuBits(20, ctx->GetU32(1));
                // Register 17 is the slot index, starting at 0. f21 gets all-zero bits, which is
                // +0.0 in IEEE single precision and serves as the "run out" threshold.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetFpuBits(21, ctx->GetU32(0));
                // Each slot's record is 68 bytes long, so slot i's fields sit at base + 68*i +
                // offset.
                ctx->SetS32(19, 68);
                // Register 20 points at the per-slot word at offset 56. If that word is zero, the
                // slot counts as empty.
                ctx->SetS32(20, ctx->GetS32(16) + 56);
                // Registers 30 and 23 hold fixed base addresses. Register 30 minus 572 gives the
                // step amount, and register 23 plus 19960 gives the first argument to the three
                // follow-up routines.
                ctx->SetS32(30, 4849664);
                ctx->SetS32(23, 5832704);
                // Register 18 collects bit 1 for the first timer and bit 2 for the second. It is
                // cleared here and again at the end of every iteration, so the flags always belong
                // to a single slot.
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                bool branchTaken;
                do
                {
                    // The return address is written before each call because callees may read
                    // register 31. The arguments are the object in register 4 and the slot index
                    // in register 5.
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0045A2FCu);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // A nonzero result in register 2 means the slot is skipped. Register 2 is then
                    // forced to 0, which makes empty1 true.
                    sub_00349648(ctx, ram);
                    bool found1 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!found1)
                    {
                        // The product is mirrored into LO and HI so that the guest multiply state
                        // matches. Only its low 32 bits, 68*index, are used as the offset.
                        long prod1 = (long)ctx->GetS32(17) * (long)ctx->GetS32(19);
                        ctx->LO = (ulong)(int)prod1;
                        ctx->HI = (ulong)(int)(prod1 >> 32);
                        ctx->SetS32(3, (int)prod1);
                        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(20));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    // The slot is processed only when the callee returned 0 and the slot word at
                    // offset 56 is nonzero. The 68*index offset in register 3 is computed either
                    // way.
                    bool empty1 = ctx->GetU64(2) == ctx->GetU64(0);
                    long prod2 = (long)ctx->GetS32(17) * (long)ctx->GetS32(19);
                    ctx->LO = (ulong)(int)prod2;
                    ctx->HI = (ulong)(int)(prod2 >> 32);
                    ctx->SetS32(3, (int)prod2);
                    if (!empty1)
                    {
                        // Register 22 keeps base+8, and the float read here comes from base + 8 +
                        // 68*index. For example, slot 1 reads base+76.
                        ctx->SetS32(2, ctx->GetS32(16) + 8);
                        ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        // A timer equal to the idle pattern in f20 skips both the flag and the
                        // subtraction, so it stays unchanged.
                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[20]);
                        bool firstIdle = ctx->Cop1Condition;
                        long prod3 = (long)ctx->GetS32(17) * (long)ctx->GetS32(19);
                        ctx->LO = (ulong)(int)prod3;
                        ctx->HI = (ulong)(int)(prod3 >> 32);
                        ctx->SetS32(3, (int)prod3);
                        if (!firstIdle)
                        {
                            // The comparison uses the value from before the subtraction. The flag
                            // is therefore set only when the timer was already at or below zero
                            // when this pass began, and a timer that crosses zero now is flagged
                            // on the next pass.
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[21]);
                            if (ctx->Cop1Condition)
                            {
                                ctx->SetS32(18, 1);
                            }
                            // Subtracts the float stored at register 30 minus 572 and writes the
                            // result back in place, so every active timer drops by the same step
                            // on each call.
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) - 572u));
                            ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
                            long prod4 = (long)ctx->GetS32(17) * (long)ctx->GetS32(19);
                            ctx->LO = (ulong)(int)prod4;
                            ctx->HI = (ulong)(int)(prod4 >> 32);
                            ctx->SetS32(3, (int)prod4);
                        }
                        // The second timer at base + 32 + 68*index follows the same rules, and
                        // register 21 keeps base+32 for the reset write further on.
                        ctx->SetS32(2, ctx->GetS32(16) + 32);
                        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[20]);
                        // Register 2 is set to 3 on both paths. It is the value register 18 is
                        // compared with, meaning both timers flagged.
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetS32(2, 3);
                        }
                        else
                        {
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[21]);
                            if (ctx->Cop1Condition)
                            {
                                ctx->SetU64(18, ctx->GetU64(18) | 2ul);
                            }
                            // Same step read and write-back as for the first timer, applied to the
                            // second field.
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) - 572u));
                            ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
                            ctx->SetS32(2, 3);
                        }
                        // When both flags are set, sub_00418668 handles the slot. Otherwise the
                        // single-flag cases below are checked, starting with bit 1.
                        bool notBoth = !(ctx->GetU64(18) == ctx->GetU64(2));
                        ctx->SetU64(2, ctx->GetU64(18) & 1ul);
                        if (!notBoth)
                        {
                            // Before the follow-up call, the object's first word, the index bound
                            // and the skip query are checked again, because the calls made earlier
                            // in this pass may have changed that state.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            bool inactive2 = ctx->GetU64(2) == ctx->GetU64(0);
                            // With the index limited to 0 or 1 by the loop, this bound test always
                            // passes inside it. It is a guard for the call that follows.
                            ctx->SetU64(2, ctx->GetU64(17) < 2ul ? 1ul : 0ul);
                            if (!inactive2)
                            {
                                ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                                bool outOfRange2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(2, ctx->GetS32(17) + 1);
                                if (!outOfRange2)
                                {
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x0045A3C4u);
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    sub_00349648(ctx, ram);
                                    bool found2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (!found2)
                                    {
                                        long prod5 = (long)ctx->GetS32(17) * (long)ctx->GetS32(19);
                                        ctx->LO = (ulong)(int)prod5;
                                        ctx->HI = (ulong)(int)(prod5 >> 32);
                                        ctx->SetS32(3, (int)prod5);
                                        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(20));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    }
                                    bool empty2 = ctx->GetU64(2) == ctx->GetU64(0);
                                    // The first argument is register 23 plus 19960, the same in
                                    // all three follow-up calls.
                                    ctx->SetS32(4, ctx->GetS32(23) + 19960);
                                    if (!empty2)
                                    {
                                        // The second argument points at the slot's first timer,
                                        // base + 8 + 68*index. For example, slot 1 passes base+76.
                                        long prod6 = (long)ctx->GetS32(17) * (long)ctx->GetS32(19);
                                        ctx->LO = (ulong)(int)prod6;
                                        ctx->HI = (ulong)(int)(prod6 >> 32);
                                        ctx->SetS32(5, (int)prod6);
                                        ctx->SetS32(5, ctx->GetS32(5) + 8);
                                        ctx->SetU64(31, 0x0045A3F0u);
                                        ctx->SetS32(5, ctx->GetS32(16) + ctx->GetS32(5));
                                        sub_00418668(ctx, ram);
                                        ctx->SetS32(2, ctx->GetS32(17) + 1);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // This is reached when fewer than both flags are set. If bit 1 is set,
                            // the first timer is handled. Otherwise bit 2 is tested in the nested
                            // else.
                            bool noFirst = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(18) & 2ul);
                            if (!noFirst)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                bool inactive3 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(17) < 2ul ? 1ul : 0ul);
                                if (!inactive3)
                                {
                                    ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                                    bool outOfRange3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetS32(2, ctx->GetS32(17) + 1);
                                    if (!outOfRange3)
                                    {
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x0045A424u);
                                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                        sub_00349648(ctx, ram);
                                        bool found3 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                        if (!found3)
                                        {
                                            long prod7 = (long)ctx->GetS32(17) * (long)ctx->GetS32(19);
                                            ctx->LO = (ulong)(int)prod7;
                                            ctx->HI = (ulong)(int)(prod7 >> 32);
                                            ctx->SetS32(3, (int)prod7);
                                            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(20));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                        }
                                        bool empty3 = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetS32(2, ctx->GetS32(17) + 1);
                                        if (!empty3)
                                        {
                                            long prod8 = (long)ctx->GetS32(17) * (long)ctx->GetS32(19);
                                            ctx->LO = (ulong)(int)prod8;
                                            ctx->HI = (ulong)(int)(prod8 >> 32);
                                            ctx->SetS32(5, (int)prod8);
                                            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(5));
                                            // The byte at base + 68*index + 63 decides the
                                            // outcome. If it is nonzero, sub_004183A8 is called.
                                            // If it is zero, the first timer is reset to the idle
                                            // pattern and stops being stepped.
                                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 63u));
                                            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                                            {
                                                ctx->SetS32(5, ctx->GetS32(5) + 8);
                                                ctx->SetS32(4, ctx->GetS32(23) + 19960);
                                                ctx->SetU64(31, 0x0045A46Cu);
                                                ctx->SetS32(5, ctx->GetS32(16) + ctx->GetS32(5));
                                                // Called with the shared base in register 4 and the
                                                // first timer's address in register 5, built as
                                                // before.
                                                sub_004183A8(ctx, ram);
                                                ctx->SetS32(2, ctx->GetS32(17) + 1);
                                            }
                                            else
                                            {
                                                // Register 5 still holds 68*index, so the address is
                                                // base + 8 + 68*index, the first timer.
                                                ctx->SetS32(2, ctx->GetS32(22) + ctx->GetS32(5));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(20));
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Bit 2 alone set, meaning only the second timer is at or below
                                // zero. With neither bit set, the slot needs nothing more.
                                bool noSecond = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, ctx->GetS32(17) + 1);
                                if (!noSecond)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    bool inactive4 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(2, ctx->GetU64(17) < 2ul ? 1ul : 0ul);
                                    if (!inactive4)
                                    {
                                        ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                                        bool outOfRange4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetS32(2, ctx->GetS32(17) + 1);
                                        if (!outOfRange4)
                                        {
                                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                            ctx->SetU64(31, 0x0045A4A0u);
                                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                            sub_00349648(ctx, ram);
                                            bool found4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                            if (!found4)
                                            {
                                                long prod9 = (long)ctx->GetS32(17) * (long)ctx->GetS32(19);
                                                ctx->LO = (ulong)(int)prod9;
                                                ctx->HI = (ulong)(int)(prod9 >> 32);
                                                ctx->SetS32(3, (int)prod9);
                                                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(20));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                            }
                                            bool empty4 = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetS32(2, ctx->GetS32(17) + 1);
                                            if (!empty4)
                                            {
                                                long prod10 = (long)ctx->GetS32(17) * (long)ctx->GetS32(19);
                                                ctx->LO = (ulong)(int)prod10;
                                                ctx->HI = (ulong)(int)(prod10 >> 32);
                                                ctx->SetS32(5, (int)prod10);
                                                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(5));
                                                // For the second timer, the byte at base + 68*index
                                                // + 64 selects between sub_00418508 and a reset.
                                                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 64u));
                                                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                                                {
                                                    ctx->SetS32(5, ctx->GetS32(5) + 8);
                                                    ctx->SetS32(4, ctx->GetS32(23) + 19960);
                                                    ctx->SetU64(31, 0x0045A4E8u);
                                                    ctx->SetS32(5, ctx->GetS32(16) + ctx->GetS32(5));
                                                    sub_00418508(ctx, ram);
                                                }
                                                else
                                                {
                                                    // Writes the idle pattern into base + 32 + 68*index,
                                                    // the second timer, so it is skipped from then on.
                                                    ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(5));
                                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(20));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The index is incremented and masked to 8 bits, and the loop runs while it is
                    // below 2. Slots 0 and 1 are therefore each visited exactly once.
                    ctx->SetS32(2, ctx->GetS32(17) + 1);
                    ctx->SetU64(17, ctx->GetU64(2) & 0xFFul);
                    ctx->SetU64(3, ctx->GetU64(17) < 2ul ? 1ul : 0ul);
                    branchTaken = ctx->GetU64(3) != ctx->GetU64(0);
                    // Clears the flags for the next slot. This is why the loop condition is
                    // captured in branchTaken before this line.
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                } while (branchTaken);
                // After both slots, the result is 1, the same as the busy exit.
                ctx->SetS32(2, 1);
            }
        }
        else
        {
            // A zero first word returns 0 with no timers touched.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Restores from the same offsets used by the saves at entry. This must come before the
        // stack pointer is released below.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        // Releases the 176-byte frame, so the caller sees its own stack pointer again.
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        // Return goes through the dispatcher with the restored register 31, not through a direct
        // C# return to a guest caller.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}

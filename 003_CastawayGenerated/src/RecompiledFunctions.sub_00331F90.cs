/*
 * Runs an update for the object passed in register 4. It first picks a scale in F21 and resolves a
 * target in register 19. When that target differs from the one stored at offset 1352, or register
 * 6 is nonzero, and the word at offset 1000 is nonzero, it resets a stepping state and a list of
 * 4-byte entries held in the object. It then calls sub_003F19B0 with mode 3 or 0, or calls
 * sub_004037B0 when the target is zero. Next it resolves a second target, turns a scaled increment
 * plus a stored fractional remainder into whole steps, advances a counter at offset 1456 and
 * applies a limit taken from a 208-byte table element. Every callee shares the same CpuContext, so
 * arguments go in registers 4 to 8 and F12, and results come back in register 2.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4, 5 and 6 of ctx, following the MIPS convention: register 29
    /// is the stack pointer, register 31 the return address and register 0 always reads zero.
    /// </summary>
    public static void sub_00331F90(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has taken this entry address, the method returns
        // before touching the stack, so no frame is ever left half-built.
        if (RuntimeDispatcher.CheckEntry(0x00331F90, ctx, ram)) return;
        // Reserves a 192-byte frame. Registers 16, 22 and 23 are each saved before they are
        // overwritten, and the epilogue reloads every saved register from the same offsets.
        ctx->SetS32(29, (ctx->GetS32(29) + -192));
        Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        // Register 16 holds the object pointer for the whole method; every field offset below
        // (912, 1344, 1452 and so on) is relative to it.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
        // Register 22 holds the third argument: zero lets an unchanged target skip the reset.
        // Later, register 22 is reused for the second resolved target.
        ctx->SetU64(22, (ctx->GetU64(6) + ctx->GetU64(0)));
        Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
        Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        Write32(ctx, ram, ctx->GetU32(29) + 184, ctx->GetFpuBits(21));
        Write32(ctx, ram, ctx->GetU32(29) + 176, ctx->GetFpuBits(20));
        // A nonzero word at offset 1472 forces the scale in F21 to 0.0; otherwise the scale comes
        // from a global object.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 1472));
        // Register 23 keeps the second argument; the word at its offset 8 is the fallback target
        // whenever the owner lookup does not produce one.
        ctx->SetU64(23, (ctx->GetU64(5) + ctx->GetU64(0)));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetFpuBits(21, ctx->GetU32(0));
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 912));
        }
        else
        {
            // Loads a pointer from a global word: 5308416 plus 4294944384 wraps modulo 2^32 to
            // 5308416 − 22912 = 5285504.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, 1);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + 4294944384u));
            // 1065353216 is the single-precision bit pattern of 1.0, so the default scale is 1.0.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(21, ctx->GetU32(1));
            ctx->SetS32(2, (short)Read16(ctx, ram, ctx->GetU32(4) + 94));
            // The scale is replaced by the float at offset 152 of that global object only when the
            // signed halfword at its offset 94 equals 1.
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetFpuBits(21, Read32(ctx, ram, ctx->GetU32(4) + 152));
            }
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 912));
        }
        // With no owner pointer at offset 912, the target is simply the word at offset 8 of the
        // second argument.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(19, (int)Read32(ctx, ram, ctx->GetU32(23) + 8));
        }
        else
        {
            // Each call first puts the address of its return point in register 31, as a
            // jump-and-link would, so the callee and OnReturn see the expected return address.
            ctx->SetU64(31, (ulong)3350552);
            ctx->SetS32(5, 56);
            // sub_00245680 is asked about the owner with 56 in register 5; only bit 0 of its
            // result decides the path.
            sub_00245680(ctx, ram);
            ctx->SetU64(2, (ctx->GetU64(2) & 1));
            ctx->SetS32(5, 35);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 912));
                ctx->SetU64(31, (ulong)3350576);
                ctx->SetS32(4, ctx->GetS32(4) + 132);
                // sub_00215868 gets the address owner + 132. Its result is read as a pointer to a
                // signed halfword, which becomes register 5 for sub_00334348; register 6 gets the
                // global word at 4849664 − 21028.
                sub_00215868(ctx, ram);
                ctx->SetS32(3, 4849664);
                ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(3) + 4294946268u));
                ctx->SetU64(31, (ulong)3350596);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_00334348(ctx, ram);
                // The result of sub_00334348 becomes the target in register 19.
                ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
            }
            else
            {
                ctx->SetS32(19, (int)Read32(ctx, ram, ctx->GetU32(23) + 8));
            }
        }
        // Register 30 keeps the record at offset 1344. Its word at offset 8 holds the target
        // stored by an earlier pass, and it is compared here with the new target.
        ctx->SetS32(3, ctx->GetS32(16) + 1344);
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 8));
        bool sameTarget = ctx->GetU64(2) == ctx->GetU64(19);
        ctx->SetU64(30, (ctx->GetU64(3) + ctx->GetU64(0)));
        bool ownerReloaded = false;
        // Nothing is reset when the target matches and the third argument is zero. Register 21 is
        // set to the sub-object at offset 924 on both paths because the final store to its offset
        // 92 needs it.
        if (sameTarget && ctx->GetU64(22) == ctx->GetU64(0))
        {
            ctx->SetS32(21, ctx->GetS32(16) + 924);
        }
        else
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 1000));
            ctx->SetS32(21, ctx->GetS32(16) + 924);
            // A zero word at offset 1000 also skips the reset, which leaves the stored target and
            // the state at offset 1296 unchanged.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // Resets the stepping state: the fractional remainder at 1452 and the step counter
                // at 1456 go to zero, the limit switch at 1464 goes to 1, and the limit flag at
                // 1468 goes to zero.
                ctx->SetS32(2, 1);
                Write32(ctx, ram, ctx->GetU32(16) + 1452, ctx->GetU32(0));
                Write32(ctx, ram, ctx->GetU32(16) + 1464, ctx->GetU32(2));
                ctx->SetS32(17, ctx->GetS32(16) + 1476);
                Write32(ctx, ram, ctx->GetU32(16) + 1456, ctx->GetU32(0));
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                Write32(ctx, ram, ctx->GetU32(16) + 1468, ctx->GetU32(0));
                // Registers 20 and 18 take the begin and end words of the list at offset 1476.
                // sub_00463750 gets them in registers 4 and 5, with register 6 zero, and returns a
                // position in register 2.
                ctx->SetS32(20, (int)Read32(ctx, ram, ctx->GetU32(16) + 1476));
                ctx->SetS32(18, (int)Read32(ctx, ram, ctx->GetU32(17) + 4));
                ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)3350692);
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                sub_00463750(ctx, ram);
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 4));
                ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL));
                // If the returned position is below the current end, register 3 is stepped in
                // 4-byte units until it reaches the end; either way, register 2 then holds the
                // current end word.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 4));
                }
                else
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    bool scanning;
                    do
                    {
                        ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL));
                        scanning = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                    } while (scanning);
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 4));
                }
                // Moves the end word back by the byte span the list had before the call, so an end
                // left unchanged by sub_00463750 lands on the begin word and empties the list. For
                // example, begin 4096 and end 4112 give 4112 − 16 = 4096.
                ctx->SetS32(3, ctx->GetS32(18) - ctx->GetS32(20));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
                // Clears the word at the bottom of the frame. Its address is passed to
                // sub_00253F20, and the word is later loaded into F20 for the ratio computation.
                Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                if (!(ctx->GetU64(19) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 912));
                    if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                    {
                        // A nonzero word at owner offset 292 enables the sub_00253F20 check and
                        // the callback.
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 292));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetU64(31, (ulong)3350800);
                            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                            sub_00253F20(ctx, ram);
                            // When sub_00253F20 returns zero, the owner is called through a table.
                            // The pointer at offset 80 leads to a signed halfword at 432, which is
                            // added to the owner address to form register 4, and to a function
                            // address at 436, which CallIndirect runs.
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 912));
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 80));
                                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 432));
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 436));
                                uint callbackAddress = ctx->GetU32(3);
                                ctx->SetU64(31, (ulong)3350832);
                                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(callbackAddress, ctx, ram);
                                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 912));
                                // The owner is already reloaded into register 4, so ownerReloaded
                                // skips the rest of the reset branch, including the store of the
                                // new target at record offset 8, and also skips the reload further
                                // down.
                                ownerReloaded = true;
                            }
                        }
                    }
                }
                if (!ownerReloaded)
                {
                    ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                    ctx->SetS32(5, 1);
                    ctx->SetU64(31, (ulong)3350856);
                    ctx->SetS32(6, ctx->GetS32(16) + 272);
                    // sub_00404368 gets the sub-object at 924, the value 1 and the address of
                    // object offset 272.
                    sub_00404368(ctx, ram);
                    ctx->SetU64(2, (ulong)Read64(ctx, ram, ctx->GetU32(16) + 1264));
                    // Builds a mask by OR-ing 65535 into the constant, shifting left by two and
                    // OR-ing 3 back in, then ANDs it into the 64-bit word at offset 1264, so the
                    // low two bits of that word are kept. The word at 1300 restarts at zero.
                    ctx->SetS32(3, -1073807360);
                    ctx->SetU64(3, (ctx->GetU64(3) | 65535));
                    ctx->SetU64(3, (ctx->GetU64(3) << 2));
                    ctx->SetU64(3, (ctx->GetU64(3) | 3));
                    Write32(ctx, ram, ctx->GetU32(16) + 1300, ctx->GetU32(0));
                    ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
                    Write64(ctx, ram, ctx->GetU32(16) + 1264, ctx->GetU64(2));
                    // Register 4 becomes 1 only when the previous target at record offset 8 and
                    // the new target in register 19 are both nonzero; otherwise it stays 0.
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(30) + 8));
                    ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(4, ((ctx->GetU64(0) < ctx->GetU64(19)) ? 1UL : 0UL));
                    }
                    ctx->SetS32(2, 1);
                    bool stateWritten = false;
                    // Both targets nonzero with a zero third argument take the mode-3 path. Every
                    // other case falls through to the stateWritten check below.
                    if (ctx->GetU64(4) == ctx->GetU64(2))
                    {
                        ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                        if (ctx->GetU64(22) == ctx->GetU64(0))
                        {
                            // −1082130432 is the bit pattern of −1.0, passed in F12 to
                            // sub_003F19B0 together with the sub-object, 1, the target, 3 and 0 in
                            // registers 4 to 8. F20 takes the frame word cleared earlier.
                            ctx->SetS32(1, -1082130432);
                            ctx->SetFpuBits(12, ctx->GetU32(1));
                            ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(29)));
                            ctx->SetS32(5, 1);
                            ctx->SetU64(6, (ctx->GetU64(19) + ctx->GetU64(0)));
                            ctx->SetS32(7, 3);
                            ctx->SetU64(31, (ulong)3350956);
                            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                            sub_003F19B0(ctx, ram);
                            // A zero result, or a zero pointer at offset 140 of the result, skips
                            // sub_00403EC8 but still records state 2 at offset 1296.
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, 2);
                            }
                            else
                            {
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 140));
                                if (ctx->GetU64(3) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, 2);
                                }
                                else
                                {
                                    // Computes F1 = (float at sub-object offset 92 × F20) /
                                    // (integer at offset 20 of that pointer, converted to float, ×
                                    // a float constant built in register 1). F12 starts at 0.0 and
                                    // becomes min(F1, 1.0) only when F1 is at least 0.0, so a
                                    // ratio of 1.5 passes 1.0, 0.25 passes 0.25 and −0.5 passes
                                    // 0.0.
                                    ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(3) + 20));
                                    ctx->F[0] = CvtSW(unchecked((int)ctx->GetFpuBits(0)));
                                    ctx->SetS32(1, 981663744);
                                    ctx->SetU64(1, (ctx->GetU64(1) | 4719));
                                    ctx->SetFpuBits(2, ctx->GetU32(1));
                                    ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(21) + 92));
                                    ctx->SetFpuBits(12, ctx->GetU32(0));
                                    ctx->F[0] = Mul(ctx->F[0], ctx->F[2]);
                                    ctx->F[1] = Mul(ctx->F[1], ctx->F[20]);
                                    ctx->F[1] = Div(ctx->F[1], ctx->F[0]);
                                    ctx->Cop1Condition = CompareLe(ctx->F[12], ctx->F[1]);
                                    ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                                    if (ctx->Cop1Condition)
                                    {
                                        ctx->SetS32(1, 1065353216);
                                        ctx->SetFpuBits(0, ctx->GetU32(1));
                                        ctx->F[12] = Min(ctx->F[1], ctx->F[0]);
                                    }
                                    ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                                    ctx->SetU64(31, (ulong)3351064);
                                    ctx->SetS32(6, 1);
                                    // sub_00403EC8 receives the sub-object, the result of
                                    // sub_003F19B0 and 1, with the clamped value in F12.
                                    sub_00403EC8(ctx, ram);
                                    ctx->SetS32(2, 2);
                                }
                            }
                            Write32(ctx, ram, ctx->GetU32(16) + 1296, ctx->GetU32(2));
                            stateWritten = true;
                        }
                    }
                    if (!stateWritten)
                    {
                        // Register 3 is set to 1 here for the zero-target comparison further down.
                        ctx->SetS32(3, 1);
                        if (!(ctx->GetU64(19) == ctx->GetU64(0)))
                        {
                            // A nonzero new target runs the same computation as the mode-3 path,
                            // but with mode 0 in register 7 and 0.0 in F12, and stores state 1 at
                            // offset 1296.
                            ctx->SetFpuBits(12, ctx->GetU32(0));
                            ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                            ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(29)));
                            ctx->SetS32(5, 1);
                            ctx->SetU64(6, (ctx->GetU64(19) + ctx->GetU64(0)));
                            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                            ctx->SetU64(31, (ulong)3351116);
                            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                            sub_003F19B0(ctx, ram);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, 1);
                            }
                            else
                            {
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 140));
                                if (ctx->GetU64(3) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, 1);
                                }
                                else
                                {
                                    ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(3) + 20));
                                    ctx->F[0] = CvtSW(unchecked((int)ctx->GetFpuBits(0)));
                                    ctx->SetS32(1, 981663744);
                                    ctx->SetU64(1, (ctx->GetU64(1) | 4719));
                                    ctx->SetFpuBits(2, ctx->GetU32(1));
                                    ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(21) + 92));
                                    ctx->SetFpuBits(12, ctx->GetU32(0));
                                    ctx->F[0] = Mul(ctx->F[0], ctx->F[2]);
                                    ctx->F[1] = Mul(ctx->F[1], ctx->F[20]);
                                    ctx->F[1] = Div(ctx->F[1], ctx->F[0]);
                                    ctx->Cop1Condition = CompareLe(ctx->F[12], ctx->F[1]);
                                    ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                                    if (ctx->Cop1Condition)
                                    {
                                        ctx->SetS32(1, 1065353216);
                                        ctx->SetFpuBits(0, ctx->GetU32(1));
                                        ctx->F[12] = Min(ctx->F[1], ctx->F[0]);
                                    }
                                    ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                                    ctx->SetU64(31, (ulong)3351224);
                                    ctx->SetS32(6, 1);
                                    sub_00403EC8(ctx, ram);
                                    ctx->SetS32(2, 1);
                                }
                            }
                            Write32(ctx, ram, ctx->GetU32(16) + 1296, ctx->GetU32(2));
                        }
                        else
                        {
                            // With a zero target, register 2 becomes 1 and matches register 3.
                            // sub_004037B0 is called on the sub-object and state 0 is stored.
                            ctx->SetU64(2, ((ctx->GetU64(19) < 1UL) ? 1UL : 0UL));
                            if (ctx->GetU64(2) == ctx->GetU64(3))
                            {
                                ctx->SetU64(31, (ulong)3351256);
                                ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                                sub_004037B0(ctx, ram);
                                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + 1492));
                                Write32(ctx, ram, ctx->GetU32(16) + 1296, ctx->GetU32(0));
                                // A nonzero word at offset 1492 is handed to sub_0040DE70 with the
                                // global address 5767168 + 21856 and 1, then cleared so a later
                                // pass does not hand it over again.
                                if (!(ctx->GetU64(5) == ctx->GetU64(0)))
                                {
                                    ctx->SetS32(4, 5767168);
                                    ctx->SetS32(6, 1);
                                    ctx->SetU64(31, (ulong)3351284);
                                    ctx->SetS32(4, ctx->GetS32(4) + 21856);
                                    sub_0040DE70(ctx, ram);
                                    Write32(ctx, ram, ctx->GetU32(16) + 1492, ctx->GetU32(0));
                                }
                            }
                        }
                    }
                    // Stores the new target at record offset 8, a zero target included, so the
                    // next pass compares against it.
                    Write32(ctx, ram, ctx->GetU32(30) + 8, ctx->GetU32(19));
                }
            }
        }
        if (!ownerReloaded)
        {
            // Reloads the owner pointer for the second lookup; after the callback path it is
            // already in register 4.
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 912));
        }
        // Register 22 now holds the second resolved target and starts at zero.
        ctx->SetU64(22, (ctx->GetU64(0) + ctx->GetU64(0)));
        // Repeats the owner lookup from the start of the method to get a candidate in register 2.
        // The candidate is the sub_00334348 result when bit 0 from sub_00245680 is set, and
        // otherwise the word at offset 8 of the second argument.
        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, (ulong)3351312);
            ctx->SetS32(5, 56);
            sub_00245680(ctx, ram);
            ctx->SetU64(2, (ctx->GetU64(2) & 1));
            ctx->SetS32(5, 35);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 912));
                ctx->SetU64(31, (ulong)3351336);
                ctx->SetS32(4, ctx->GetS32(4) + 132);
                sub_00215868(ctx, ram);
                ctx->SetS32(3, 4849664);
                ctx->SetS32(5, (short)Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(3) + 4294946268u));
                ctx->SetU64(31, (ulong)3351356);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_00334348(ctx, ram);
            }
            else
            {
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(23) + 8));
            }
        }
        else
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(23) + 8));
        }
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        // A nonzero candidate is passed, together with the global address 5767168 + 21856, to
        // sub_0040D9C0, whose result becomes register 22. A zero candidate leaves register 22 zero
        // and skips stepping.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, 5767168);
            ctx->SetU64(31, (ulong)3351388);
            ctx->SetS32(4, ctx->GetS32(4) + 21856);
            sub_0040D9C0(ctx, ram);
            ctx->SetU64(22, (ctx->GetU64(2) + ctx->GetU64(0)));
        }
        ctx->SetS32(2, 4849664);
        if (!(ctx->GetU64(22) == ctx->GetU64(0)))
        {
            // The increment is F21 × a float constant × the global float at 4849664 − 572. Adding
            // the remainder at offset 1452 and converting gives the whole steps in register 17,
            // and the leftover fraction is written back. For example, 0.4 + 2.3 = 2.7 gives 2
            // steps with 0.7 kept, when the conversion drops the fraction.
            ctx->SetS32(1, 1148846080);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
            ctx->F[1] = Mul(ctx->F[21], ctx->F[1]);
            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(16) + 1452));
            ctx->F[2] = Mul(ctx->F[2], ctx->F[1]);
            ctx->F[0] = Add(ctx->F[0], ctx->F[2]);
            ctx->SetFpuBits(1, (uint)CvtWS(ctx->F[0]));
            ctx->SetS32(17, (int)ctx->GetFpuBits(1));
            ctx->SetFpuBits(1, ctx->GetU32(17));
            ctx->F[1] = CvtSW(unchecked((int)ctx->GetFpuBits(1)));
            ctx->F[0] = Sub(ctx->F[0], ctx->F[1]);
            // Zero whole steps still store the updated remainder but skip the counter update and
            // the limit check.
            bool noWholeSteps = ctx->GetU64(17) == ctx->GetU64(0);
            Write32(ctx, ram, ctx->GetU32(16) + 1452, ctx->GetFpuBits(0));
            if (!noWholeSteps)
            {
                // sub_00334610 gets the object, the second target, the counter from offset 1456,
                // the whole steps and 0 in registers 4 to 8.
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(16) + 1456));
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0)));
                ctx->SetU64(7, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)3351484);
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00334610(ctx, ram);
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 1476));
                ctx->SetS32(2, ctx->GetS32(16) + 1476);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 4));
                // (end − begin) >> 2 counts the 4-byte entries in the list at offset 1476, so 12
                // bytes give 3. Register 18 keeps the list address for the later emptying.
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
                ctx->SetS32(3, (ctx->GetS32(3) >> 2));
                bool listEmpty = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
                // A nonempty list sets the counter to the sub_00334610 result plus one. An empty
                // list instead adds the whole steps to the stored counter, so 5 + 2 gives 7.
                if (!listEmpty)
                {
                    ctx->SetS32(2, ctx->GetS32(5) + 1);
                }
                else
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 1456));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(17)));
                }
                Write32(ctx, ram, ctx->GetU32(16) + 1456, ctx->GetU32(2));
                ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
                // The limit is the word at offset 20 of the second target; register 22 is nonzero
                // on this path, so the word is always read.
                if (ctx->GetU64(22) != ctx->GetU64(0))
                {
                    ctx->SetS32(20, (int)Read32(ctx, ram, ctx->GetU32(22) + 20));
                }
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 1464));
                // A zero limit switch at offset 1464, or a counter not above the limit by signed
                // compare, ends the pass here.
                bool limitOff = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4849664);
                if (!limitOff)
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 1456));
                    ctx->SetU64(2, ((ctx->GetS64(20) < ctx->GetS64(2)) ? 1UL : 0UL));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, 4849664);
                    }
                    else
                    {
                        // Element address = the word at sub-object offset 76 + the index at offset
                        // 8 × 208, or 0 for a negative index; index 3 gives base + 624. LO and HI
                        // receive the product halves as the multiply unit would.
                        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(21) + 8));
                        ctx->SetS32(2, 208);
                        if (!(ctx->GetS64(4) < 0L))
                        {
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(21) + 76));
                            {
                                long result = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                                ctx->LO = (ulong)unchecked((int)result);
                                ctx->HI = (ulong)unchecked((int)(result >> 32));
                                ctx->SetS32(2, (int)result);
                            }
                            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                        }
                        else
                        {
                            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                        }
                        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                        // A zero element skips the limit handling. Otherwise the list is emptied
                        // as in the reset branch, and the element address is computed again
                        // because that call overwrote registers 2 to 4.
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(19, (int)Read32(ctx, ram, ctx->GetU32(16) + 1476));
                            ctx->SetS32(17, (int)Read32(ctx, ram, ctx->GetU32(18) + 4));
                            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                            ctx->SetU64(31, (ulong)3351636);
                            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                            sub_00463750(ctx, ram);
                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(18) + 4));
                            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4));
                            }
                            else
                            {
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                                bool scanning;
                                do
                                {
                                    ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL));
                                    scanning = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                                } while (scanning);
                                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + 4));
                            }
                            ctx->SetS32(3, ctx->GetS32(17) - ctx->GetS32(19));
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                            Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2));
                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(21) + 8));
                            ctx->SetS32(2, 208);
                            if (!(ctx->GetS64(4) < 0L))
                            {
                                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(21) + 76));
                                {
                                    long result = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                                    ctx->LO = (ulong)unchecked((int)result);
                                    ctx->HI = (ulong)unchecked((int)(result >> 32));
                                    ctx->SetS32(2, (int)result);
                                }
                                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                            }
                            else
                            {
                                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                            }
                            // The byte at element offset 17 picks the action. A value of 1 clamps
                            // the counter to the limit and sets the flag at 1468, and 2 only sets
                            // the flag. Any other value subtracts the limit and calls sub_00334610
                            // again with the excess as step count: with limit 10 and counter 13,
                            // that stores 3 and passes 3.
                            ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(2) + 17));
                            ctx->SetS32(2, 1);
                            bool isFirstKind = ctx->GetU64(3) == ctx->GetU64(2);
                            ctx->SetS32(2, 2);
                            if (isFirstKind)
                            {
                                Write32(ctx, ram, ctx->GetU32(16) + 1456, ctx->GetU32(20));
                                ctx->SetS32(2, 1);
                                Write32(ctx, ram, ctx->GetU32(16) + 1468, ctx->GetU32(2));
                            }
                            else
                            {
                                bool isSecondKind = ctx->GetU64(3) == ctx->GetU64(2);
                                ctx->SetS32(2, 1);
                                if (isSecondKind)
                                {
                                    Write32(ctx, ram, ctx->GetU32(16) + 1468, ctx->GetU32(2));
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 1456));
                                    ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0)));
                                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                                    ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(20)));
                                    ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                                    ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
                                    ctx->SetU64(31, (ulong)3351816);
                                    Write32(ctx, ram, ctx->GetU32(16) + 1456, ctx->GetU32(2));
                                    sub_00334610(ctx, ram);
                                }
                            }
                        }
                    }
                }
            }
        }
        // The word at offset 1300 gains the same global float used in the increment on every pass,
        // and restarts from zero whenever the reset branch clears it.
        ctx->SetS32(2, 4849664);
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(16) + 1300));
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->F[0] = Add(ctx->F[0], ctx->F[1]);
        Write32(ctx, ram, ctx->GetU32(16) + 1300, ctx->GetFpuBits(0));
        ctx->SetU64(31, (ulong)3351848);
        // Stores the current scale at sub-object offset 92, which the ratio computation reads on a
        // later pass, before sub_00331E20 runs with the object in register 4.
        Write32(ctx, ram, ctx->GetU32(21) + 92, ctx->GetFpuBits(21));
        sub_00331E20(ctx, ram);
        // Restores the saved registers from the offsets used in the prologue, releases the
        // 192-byte frame and returns through the address in register 31.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(30, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetFpuBits(21, Read32(ctx, ram, ctx->GetU32(29) + 184));
        ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetS32(29, (ctx->GetS32(29) + 192));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Moves an object's position, the floats at +168/+172, toward a target x,y pair that a2 points to,
 * using a speed stored at +448 and a float that a1 points to as a step budget. Two indirect calls
 * through a table named by the object's first word give a limit, their product in F23. The
 * distance to the target in F24 decides the path: within a small threshold the function only
 * clears state; otherwise the stored speed is ramped or reshaped toward F23, the position is
 * stepped or snapped, and the leftover budget is written back. Flag bit 8 of the word at +1708 and
 * the ratio at +444 are updated along the way. Registers 16–18, the return address and F20–F26
 * live in a 176-byte frame for the whole call.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00106EA0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the function exits before the stack pointer is changed, so
        // nothing is saved or restored on that path.
        if (RuntimeDispatcher.CheckEntry(0x00106EA0, ctx, ram)) return;
        // Offsets 0–39 of the frame hold locals: the direction at 0/4, the step vector at 16/20
        // and a scratch pair at 32/36. Offsets 48–160 hold the saved registers that are restored
        // at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        // Adding register 0, the MIPS zero register, copies a0, a1 and a2 into 16, 17 and 18 so
        // they survive the calls below. Register 16 is the object, 17 points to the budget float
        // and 18 points to the target x,y.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetFpuBits(24));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136, ctx->GetFpuBits(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetFpuBits(26));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152, ctx->GetFpuBits(25));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(20));
        // The indirect call reads the object's first word as a table. The signed 16-bit value at
        // table+432 is added to the object pointer to form a0, and the word at table+436 is the
        // function that gets called.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // The object's own word at +436 goes into a1 for the first call; the same word later
        // selects the F3 factor.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 432));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 436));
        {
            // The target is captured in a local before a0 is rewritten, and register 31 receives
            // the address after the call site.
            uint __target = ctx->GetU32(2);
            ctx->SetU64(31, 0x00106EF4);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // The first result is saved in F23 because the second call returns its result in F0 as
        // well.
        ctx->SetFpuBits(23, ctx->GetFpuBits(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 424));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 428));
        {
            uint __target = ctx->GetU32(2);
            ctx->SetU64(31, 0x00106F0C);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        }
        // F23, the product of both results, becomes the limit that the stored speed is ramped
        // toward and clamped at.
        ctx->F[23] = Ps2Float.Mul(ctx->F[23], ctx->F[0]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 168));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        // dx = target x − position x and dy = target y − position y. They are stored at sp+0/sp+4
        // so F1/F0 can be reused for the squares.
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));
        ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(2));
        // F24 is the Euclidean distance: dx 3 and dy 4 give sqrt(9+16) = 5. Every later comparison
        // uses it.
        ctx->F[24] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        ctx->F[24] = Ps2Float.Sqrt(ctx->F[24]);
        // The threshold is built in r1 from a shifted upper half ORed with a lower 16 bits, then
        // moved bitwise into F0. The test is distance < threshold.
        ctx->SetS32(1, 953221120);
        ctx->SetU64(1, ctx->GetU64(1) | 46871);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[24], ctx->F[0]);
        // r2 = 1 is set before the branch and still holds 1 when the else branch compares the word
        // at +436 against it.
        ctx->SetS32(2, 1);
        if (ctx->Cop1Condition)
        {
            // If the word at +1720 is nonzero, sub_00403C28 is called with the word at +148 plus
            // 924, F12 = 0, F13 read from a global word and a constant in F14. +1720 is then
            // zeroed, so the call does not repeat until that word is set again.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1720));
            ctx->SetS32(2, 4849664);
            if (!(ctx->GetU64(5) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30928));
                ctx->SetFpuBits(12, ctx->GetU32(0));
                ctx->SetS32(1, 1008926720);
                ctx->SetU64(1, ctx->GetU64(1) | 55050);
                ctx->SetFpuBits(14, ctx->GetU32(1));
                ctx->SetU64(31, 0x00106F94);
                ctx->SetS32(4, ctx->GetS32(4) + 924);
                sub_00403C28(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1720, ctx->GetU32(0));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708));
            // -65536 | 65527 gives a mask with every bit set except the bit of value 8, so only
            // that flag is cleared in +1708. The ratio at +444 is zeroed.
            ctx->SetS32(2, -65536);
            ctx->SetU64(2, ctx->GetU64(2) | 65527);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 444, ctx->GetU32(0));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708, ctx->GetU32(3));
        }
        else
        {
            // Away from the target, F0 = F4 / distance scales dx and dy. The scaled pair replaces
            // the raw differences at sp+0/sp+4 and later serves as the movement direction.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(4, ctx->GetU32(1));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436));
            ctx->F[0] = Ps2Float.Div(ctx->F[4], ctx->F[24]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            // F3 is chosen from the word at +436 (r3) compared with r2, which is still 1. A value
            // of 1 picks F4's constant, 2 picks the constant built at 107, and any other value
            // keeps the one built at 102.
            if (!(ctx->GetU64(3) == ctx->GetU64(2)))
            {
                ctx->SetS32(2, 2);
                ctx->SetS32(1, 1036779520);
                ctx->SetU64(1, ctx->GetU64(1) | 52429);
                ctx->SetFpuBits(3, ctx->GetU32(1));
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    ctx->SetS32(1, 1050214400);
                    ctx->SetU64(1, ctx->GetU64(1) | 39322);
                    ctx->SetFpuBits(3, ctx->GetU32(1));
                }
            }
            else
            {
                ctx->SetFpuBits(3, ctx->GetFpuBits(4));
            }
            // If the float at +424 is exactly zero, F25 and F3 both take a fixed constant.
            // Otherwise F25 = constant / (+424 × +432), and F3 is divided by that same product.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 424));
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[0]);
            if (ctx->Cop1Condition)
            {
                ctx->F[0] = Ps2Float.Neg(ctx->F[23]);
                ctx->SetS32(1, 1399324672);
                ctx->SetU64(1, ctx->GetU64(1) | 54437);
                ctx->SetFpuBits(25, ctx->GetU32(1));
                ctx->SetFpuBits(3, ctx->GetFpuBits(25));
            }
            else
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 432));
                ctx->SetS32(1, 1036779520);
                ctx->SetU64(1, ctx->GetU64(1) | 52429);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                ctx->F[25] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
                ctx->F[3] = Ps2Float.Div(ctx->F[3], ctx->F[0]);
                ctx->F[0] = Ps2Float.Neg(ctx->F[23]);
            }
            // With K the constant loaded here, F22 = −F23 / F3. F20 = F23·F3 + F22·(F3·K)·F3,
            // which simplifies to F23·F3·(1 − K). F26 keeps −F23.
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[2] = Ps2Float.Mul(ctx->F[23], ctx->F[3]);
            // F21 and F5 both take the stored speed from +448, and F4 takes the budget float that
            // register 17 points to.
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 448));
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->F[22] = Ps2Float.Div(ctx->F[0], ctx->F[3]);
            ctx->SetFpuBits(26, ctx->GetFpuBits(0));
            ctx->SetFpuBits(5, ctx->GetFpuBits(21));
            // r4 and r5 hold the words at +152 and +160. r4 points to a begin/end pointer pair
            // that is turned into a count below.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152));
            ctx->F[1] = Ps2Float.Mul(ctx->F[22], ctx->F[1]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
            ctx->F[20] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[24], ctx->F[20]);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160));
            bool speedResolved = false;
            if (ctx->Cop1Condition)
            {
                // count = ((end − begin) >> 3) − 2; for example begin 0x100 and end 0x140 give 8 −
                // 2 = 6. The special rule runs only when distance < F20 and r5 is not less than
                // that count.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                ctx->SetS32(2, ctx->GetS32(2) >> 3);
                ctx->SetS32(2, ctx->GetS32(2) + -2);
                ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // sub_00215868 receives the word at +144 plus 132, together with 9. The signed
                    // 16-bit value at the pointer it returns in r2 chooses between the two
                    // formulas below.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                    ctx->SetS32(5, 9);
                    ctx->SetU64(31, 0x001070EC);
                    ctx->SetS32(4, ctx->GetS32(4) + 132);
                    sub_00215868(ctx, ram);
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        // Because F26 = −F23, F21 = (F23 + F26 + sqrt(F23² + 2·F22·(F20 − F24))) ×
                        // constant, which reduces to sqrt(F23² + 2·F22·(F20 − F24)) × constant.
                        ctx->F[1] = Ps2Float.Add(ctx->F[22], ctx->F[22]);
                        ctx->F[2] = Ps2Float.Sub(ctx->F[20], ctx->F[24]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[23], ctx->F[23]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                        ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[26], ctx->F[0]);
                        ctx->SetS32(1, 1065353216);
                        ctx->SetU64(1, ctx->GetU64(1) | 8389);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        // r4 and r5 are reloaded from +152 and +160 because they were overwritten
                        // with the arguments to sub_00215868.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160));
                        ctx->F[21] = Ps2Float.Add(ctx->F[23], ctx->F[0]);
                        ctx->F[21] = Ps2Float.Mul(ctx->F[21], ctx->F[1]);
                    }
                    else
                    {
                        // F0 = sqrt(distance / F20), raised to the constant built at 191 whenever
                        // it falls below that value. For example, distance 1 and F20 4 give 0.5
                        // before that floor.
                        ctx->F[0] = Ps2Float.Div(ctx->F[24], ctx->F[20]);
                        ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                        ctx->SetS32(1, 1050214400);
                        ctx->SetU64(1, ctx->GetU64(1) | 39322);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetFpuBits(0, ctx->GetFpuBits(1));
                        }
                        // When the signed byte at +1636 is 1, F21 stays equal to F23; any other
                        // value scales F23 by F0.
                        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1636));
                        ctx->SetS32(2, 1);
                        ctx->SetFpuBits(21, ctx->GetFpuBits(23));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160));
                        if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                        {
                            ctx->F[21] = Ps2Float.Mul(ctx->F[0], ctx->F[23]);
                        }
                    }
                    // The ramp below is skipped on this path, and only the F23 cap at 235 applies.
                    speedResolved = true;
                }
            }
            bool compareAgain = true;
            if (!speedResolved)
            {
                // If the stored speed is at most F23, it rises by −F22·F4. Otherwise it falls by
                // K·F4·|F22| and is floored at F23 instead of capped, which is why compareAgain is
                // cleared. For example, stored 8, F23 10, F22 −4 and F4 1 give 8 + 4 = 12, which
                // is then capped to 10.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[23], ctx->F[21]);
                if (!ctx->Cop1Condition)
                {
                    ctx->F[0] = Ps2Float.Neg(ctx->F[22]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
                    ctx->F[21] = Ps2Float.Add(ctx->F[5], ctx->F[0]);
                }
                else
                {
                    ctx->SetS32(1, 1056964608);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[22], ctx->F[0]);
                    ctx->F[21] = Ps2Float.Add(ctx->F[5], ctx->F[0]);
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[23]);
                    compareAgain = false;
                }
            }
            if (compareAgain)
            {
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[23], ctx->F[21]);
            }
            // This applies whichever test is left in Cop1Condition: a cap at F23 after a rise or
            // the special rule, or a floor at F23 after a fall.
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(21, ctx->GetFpuBits(23));
            }
            // The count test is recomputed from r4/r5 to decide bit 8 of +1708. If r5 is below the
            // count, the bit is cleared; if r5 is above it, the byte at +1636 decides. If r5
            // equals the count, the bit is cleared unless the estimate below is under F4's
            // constant.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
            ctx->SetS32(3, ctx->GetS32(3) >> 3);
            ctx->SetS32(3, ctx->GetS32(3) + -2);
            ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(3) ? 1 : 0));
            bool clearFlag = false;
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708));
                clearFlag = true;
            }
            else
            {
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(5) ? 1 : 0));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1636));
                }
                else
                {
                    // The estimate is F0 = distance / (K·F25²·(F26/F25) + F23·F25). Since F26 =
                    // −F23, this equals distance / (F23·F25·(1 − K)).
                    ctx->F[2] = Ps2Float.Div(ctx->F[26], ctx->F[25]);
                    ctx->SetS32(1, 1056964608);
                    ctx->SetFpuBits(3, ctx->GetU32(1));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[25], ctx->F[25]);
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(4, ctx->GetU32(1));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[23], ctx->F[25]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Div(ctx->F[24], ctx->F[0]);
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[4]);
                    if (!ctx->Cop1Condition)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708));
                        clearFlag = true;
                    }
                    else
                    {
                        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1636));
                    }
                }
                // When not clearing, a byte at +1636 other than 1 makes the indirect call through
                // table slots 528/532, and a nonzero result sets bit 8 in +1708. A byte equal to 1
                // leaves the word unchanged.
                if (!clearFlag)
                {
                    ctx->SetS32(2, 1);
                    if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 528));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 532));
                        {
                            uint __target = ctx->GetU32(2);
                            ctx->SetU64(31, 0x0010727C);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                        }
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708));
                            ctx->SetU64(2, ctx->GetU64(2) | 8);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708, ctx->GetU32(2));
                        }
                    }
                }
            }
            // The same mask as at 83 clears only bit 8. It is applied to the +1708 value that
            // whichever clearing path read into r3.
            if (clearFlag)
            {
                ctx->SetS32(2, -65536);
                ctx->SetU64(2, ctx->GetU64(2) | 65527);
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708, ctx->GetU32(3));
            }
            // The new speed is stored, and F20 becomes the step length: speed times the budget
            // float.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 448, ctx->GetFpuBits(21));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->F[20] = Ps2Float.Mul(ctx->F[21], ctx->F[1]);
            // If the step does not pass the target, or is not positive, the budget is written as
            // zero and the position is stepped below. Otherwise the leftover F1·(F20 −
            // distance)/F20 is written back and the position snaps to the target. For example,
            // budget 1, step 10 and distance 4 leave 0.6.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[24], ctx->F[20]);
            bool arrived = false;
            if (!ctx->Cop1Condition)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
            }
            else
            {
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                if (!ctx->Cop1Condition)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
                }
                else
                {
                    ctx->F[0] = Ps2Float.Sub(ctx->F[20], ctx->F[24]);
                    ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[20]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168, ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172, ctx->GetFpuBits(0));
                    arrived = true;
                }
            }
            if (!arrived)
            {
                // The step vector at sp+16/20 is zeroed first. The indirect call through slots
                // 528/532 is then repeated to choose how the vector gets filled.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 528));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 532));
                {
                    uint __target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0010731C);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                }
                // The scaled direction at sp+0/4 is used when the call returns zero, or when the
                // word at +1708 has a bit in common with the mask in r3. Otherwise the two helper
                // calls fill the step vector.
                ctx->SetS32(3, 536870912);
                bool useDirection = true;
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708));
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) useDirection = false;
                }
                if (useDirection)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                    // Direction times step length is written to sp+32/36. The unaligned left/right
                    // load and store pair then copies those 8 bytes through r2 to sp+16..23, where
                    // F2/F3 read the vector as in the other branch.
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(1));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                }
                else
                {
                    ctx->SetU64(31, 0x0010736C);
                    // sub_0035D600 receives the float at +200 in F12, and sub_0035D7F0 receives
                    // its negation. Each F0 result times the step length fills sp+16 or sp+20.
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200));
                    sub_0035D600(ctx, ram);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                    ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
                    ctx->SetU64(31, 0x00107380);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(0));
                    sub_0035D7F0(ctx, ram);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                }
                // The step vector is added to the position at +168/+172.
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 168));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172, ctx->GetFpuBits(1));
            }
            // +444 receives speed / F23; for example 5 / 10 gives 0.5. It keeps that value only
            // when the word at +164 is 3, and any other value overwrites it with zero.
            ctx->F[0] = Ps2Float.Div(ctx->F[21], ctx->F[23]);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 164));
            ctx->SetS32(2, 3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 444, ctx->GetFpuBits(0));
            if (!(ctx->GetU64(3) == ctx->GetU64(2)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 444, ctx->GetU32(0));
            }
        }
        // Registers 16–18, the return address and F20–F26 are restored from the frame, 176 bytes
        // are released, and control returns through OnReturn with the saved address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetFpuBits(26, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetFpuBits(25, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 152));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

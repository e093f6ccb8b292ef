/*
 * Computes a float from several objects reached through the first two arguments and passes it,
 * scaled, to a method found through a table of the second argument. It runs on an emulated
 * register context. Arguments arrive in registers 4 to 6 and are kept in callee-saved registers 17
 * to 19. Every call, direct or through RuntimeDispatcher.CallIndirect, shares the same ctx and
 * ram. A chain of calls may leave a positive gap in float register 20. A scan of four floats at
 * offset 0x6d8 of the first argument, plus flags at 0x2b8 to 0x2c0 of the second, then decides
 * what is added to that gap.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00114758(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the function returns before
        // touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x00114758, ctx, ram)) return;
        // Holds the address for each indirect call, read from a table just before the call.
        uint target;
        // Opens a 96-byte frame. Registers 16 to 19 are saved as 128-bit values at 0x10 to 0x40,
        // register 31 at 0, and f20 and f21 at 0x50 and 0x58; all of them are restored in reverse
        // before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -96); // addiu $29, $29, -0x60
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17)); // sq $17, 0x30($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18)); // sq $18, 0x20($29)
        // The arguments are copied into registers 17, 18 and 19 so they survive the calls below,
        // which may overwrite registers 4 to 6.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // daddu $17, $4, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19)); // sq $19, 0x10($29)
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0)); // daddu $18, $5, $0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(20)); // swc1 $f20, 0x50($29)
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0)); // daddu $19, $6, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16)); // sq $16, 0x40($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); // sd $31, 0($29)
        // f20 starts at zero and stays zero unless the call chain below finds a positive
        // difference.
        ctx->SetFpuBits(20, ctx->GetU32(0)); // mtc1 $0, $f20
        // Register 31 is set before each call to the address execution resumes at afterwards.
        ctx->SetU64(31, 0x0011478C);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetFpuBits(21)); // swc1 $f21, 0x58($29)
        sub_00121230(ctx, ram);
        // A zero result from the first call skips the whole chain, leaving f20 at zero.
        bool noResult = ctx->GetU64(2) == ctx->GetU64(0);
        // f6 is refreshed from f20 on every path out of this section, so f6 and f20 hold the same
        // bits when the branches further down read f6.
        ctx->SetFpuBits(6, ctx->GetFpuBits(20)); // mov.s $f6, $f20
        if (!noResult)
        {
            ctx->SetU64(31, 0x0011479C);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144)); // lw $4, 0x90($17)
            sub_001DCBA0(ctx, ram);
            ctx->SetU64(31, 0x001147A4);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // daddu $4, $2, $0
            sub_0024D730(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // daddu $16, $2, $0
            bool noObject = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetFpuBits(6, ctx->GetFpuBits(20)); // mov.s $f6, $f20
            if (!noObject)
            {
                // Method lookup pattern: the word at 0x50 points to a table. The entry's signed
                // halfword at +0x10 is added to the object pointer to form register 4, and the
                // word at +0x14 is the call target.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80)); // lw $3, 0x50($16)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)); // lh $4, 0x10($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)); // lw $2, 0x14($3)
                target = ctx->GetU32(2);
                ctx->SetU64(31, 0x001147C4);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // daddu $4, $16, $4
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                bool noFirst = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetFpuBits(6, ctx->GetFpuBits(20)); // mov.s $f6, $f20
                if (!noFirst)
                {
                    // Same pattern through the first argument's own table at entry 0x230/0x234.
                    // The float this call returns in f0 is kept in f21.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)); // lw $2, 0x0($17)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 560)); // lh $4, 0x230($2)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 564)); // lw $3, 0x234($2)
                    target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x001147E0);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4)); // daddu $4, $17, $4
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80)); // lw $3, 0x50($16)
                    ctx->SetFpuBits(21, ctx->GetFpuBits(0)); // mov.s $f21, $f0
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16)); // lh $4, 0x10($3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)); // lw $2, 0x14($3)
                    target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x001147F8);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // daddu $4, $16, $4
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    bool noSecond = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetFpuBits(6, ctx->GetFpuBits(20)); // mov.s $f6, $f20
                    if (!noSecond)
                    {
                        // The second call's nonzero result supplies a pointer at 0x5f0, whose
                        // table entry 0x230/0x234 returns the second float.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1520)); // lw $5, 0x5f0($2)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0)); // lw $2, 0x0($5)
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 560)); // lh $4, 0x230($2)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 564)); // lw $3, 0x234($2)
                        target = ctx->GetU32(3);
                        ctx->SetU64(31, 0x00114818);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // daddu $4, $5, $4
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        // Only a strict drop gives a gap. For example, f21 = 10 and f0 = 4 makes
                        // f20 = 6, while f0 = 12 leaves f20 at zero.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[21]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->F[20] = Ps2Float.Sub(ctx->F[21], ctx->F[0]); // sub.s $f20, $f21, $f0
                        }
                        ctx->SetFpuBits(6, ctx->GetFpuBits(20)); // mov.s $f6, $f20
                    }
                }
            }
        }
        ctx->SetS32(1, 1106247680); // lui $1, 0x41f0
        ctx->SetFpuBits(1, ctx->GetU32(1)); // mtc1 $1, $f1
        // Register 5, the third argument plus 0x30, is left in place for the final indirect call.
        ctx->SetS32(5, ctx->GetS32(19) + 48); // addiu $5, $19, 0x30
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1756)); // lwc1 $f5, 0x6dc($17)
        ctx->SetS32(4, ctx->GetS32(17) + 1752); // addiu $4, $17, 0x6d8
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1764)); // lwc1 $f4, 0x6e4($17)
        // Register 7 will hold the index of the smallest of four floats; it stays 0 when none is
        // below the bound loaded into f1.
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $7, $0, $0
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1752)); // lwc1 $f3, 0x6d8($17)
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $3, $0, $0
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1760)); // lwc1 $f2, 0x6e0($17)
        // Three words from the second argument: register 6 and register 9 act as flags in the
        // branch choice, and register 8 points to the method entry used at the end.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 700)); // lw $6, 0x2bc($18)
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 696)); // lw $9, 0x2b8($18)
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 704)); // lw $8, 0x2c0($18)
        bool more;
        // Runs exactly four times as register 3 goes 1 to 4, reading the floats at 0x6d8, 0x6dc,
        // 0x6e0 and 0x6e4. The strict comparison keeps the earlier index on ties; values 5, 2, 2,
        // 9 give index 1.
        do
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0)); // lwc1 $f0, 0x0($4)
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetS32(3, ctx->GetS32(3) + 1); // addiu $3, $3, 0x1
            }
            else
            {
                ctx->SetFpuBits(1, ctx->GetFpuBits(0)); // mov.s $f1, $f0
                ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0)); // daddu $7, $3, $0
                ctx->SetS32(3, ctx->GetS32(3) + 1); // addiu $3, $3, 0x1
            }
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 4UL ? 1 : 0)); // slti $2, $3, 0x4
            more = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(4) + 4); // addiu $4, $4, 0x4
        } while (more);
        // Register 2 is 1 when the minimum sits at index 0 or 2, the floats at 0x6d8 or 0x6e0. It
        // gates every addition of f1 below.
        if (ctx->GetU64(7) == 0UL || ctx->GetU64(7) == 2UL)
        {
            ctx->SetS32(2, 1); // addiu $2, $0, 0x1
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $2, $0, $0
        }
        // f0 becomes the absolute difference of the floats at 0x6dc and 0x6e4, and f1 the absolute
        // difference of those at 0x6d8 and 0x6e0.
        ctx->F[0] = Ps2Float.Sub(ctx->F[5], ctx->F[4]); // sub.s $f0, $f5, $f4
        ctx->F[1] = Ps2Float.Sub(ctx->F[3], ctx->F[2]); // sub.s $f1, $f3, $f2
        ctx->F[0] = Ps2Float.Abs(ctx->F[0]); // abs.s $f0, $f0
        bool hasR6 = ctx->GetU64(6) != ctx->GetU64(0);
        ctx->F[1] = Ps2Float.Abs(ctx->F[1]); // abs.s $f1, $f1
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[5], ctx->F[4]);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $3, $0, $0
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(3, 1); // addiu $3, $0, 0x1
        }
        bool r3Set = ctx->GetU64(3) != ctx->GetU64(0);
        bool r9Set = ctx->GetU64(9) != ctx->GetU64(0);
        // Only the register 31 value seen by the final callee depends on the branch taken. The
        // return at the end uses the value restored from the frame.
        ulong returnAddress = 0x001149FC;
        // When the register 6 flag differs from whether 0x6dc is below 0x6e4, the 0x6dc/0x6e4
        // difference is added to the gap.
        if (hasR6 != r3Set)
        {
            ctx->F[0] = Ps2Float.Add(ctx->F[20], ctx->F[0]); // add.s $f0, $f20, $f0
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[2]);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $2, $0, $0
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(2, 1); // addiu $2, $0, 0x1
                }
                // f1 is added when the register 9 flag is set and 0x6d8 is not below 0x6e0, or
                // when the flag is clear and it is below.
                if (r9Set == (ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]); // add.s $f0, $f0, $f1
                }
            }
        }
        else if (r9Set || hasR6)
        {
            ctx->SetFpuBits(0, ctx->GetFpuBits(20)); // mov.s $f0, $f20
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[2]);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $2, $0, $0
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(2, 1); // addiu $2, $0, 0x1
                }
                if (r9Set == (ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->F[0] = Ps2Float.Add(ctx->F[20], ctx->F[1]); // add.s $f0, $f20, $f1
                }
            }
        }
        else
        {
            ctx->SetFpuBits(0, ctx->GetFpuBits(20)); // mov.s $f0, $f20
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[2]);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu $2, $0, $0
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(2, 1); // addiu $2, $0, 0x1
                }
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->F[0] = Ps2Float.Add(ctx->F[6], ctx->F[1]); // add.s $f0, $f6, $f1
                }
            }
            returnAddress = 0x00114A44;
        }
        // The chosen sum in f0 is scaled by a fixed constant into f12, which the final callee
        // receives.
        ctx->SetS32(1, 1031798784); // lui $1, 0x3d80
        ctx->SetFpuBits(12, ctx->GetU32(1)); // mtc1 $1, $f12
        // Same table-entry pattern as above, applied to the entry that register 8 points to, with
        // the second argument as the base pointer.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 16)); // lh $4, 0x10($8)
        ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[12]); // mul.s $f12, $f0, $f12
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 20)); // lw $2, 0x14($8)
        target = ctx->GetU32(2);
        ctx->SetU64(31, returnAddress);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4)); // daddu $4, $18, $4
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // Restores the saved registers from the frame and releases it. OnReturn then receives the
        // caller's register 31, not the value set for the last call.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $16, 0x40($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $17, 0x30($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $18, 0x20($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $19, 0x10($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)); // ld $31, 0($29)
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88)); // lwc1 $f21, 0x58($29)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80)); // lwc1 $f20, 0x50($29)
        ctx->SetS32(29, ctx->GetS32(29) + 96); // addiu $29, $29, 0x60
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

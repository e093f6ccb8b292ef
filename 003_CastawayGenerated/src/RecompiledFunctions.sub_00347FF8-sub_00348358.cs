/*
 * Works on a structure held in emulated PS2 memory through a CpuContext register file and a RAM
 * buffer. r4, r5 and r6 carry arguments, r2 carries the result, r29 is the stack pointer and r31
 * the return address, and r0 reads as zero by the MIPS convention. Several functions read the
 * float pair at offsets 988 and 992, either testing a signed value against zero or deriving points
 * from it. Bit 0 of the word at offset 116 is written by sub_003482F0 and read by sub_00348318.
 * The pointer slot at offset 1024 is filled by sub_00348218, passed to sub_004525B8 and zeroed by
 * sub_00348158 and sub_00348218, and read first by sub_003482A8. Each method starts with
 * RuntimeDispatcher.CheckEntry and ends by passing r31 to OnReturn, and those that call others
 * save r31 in their frame first.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00347FF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x347FF8, ctx, ram)) return;
        // Reserves a 48-byte frame holding r31 at offset 0, r17 at 16 and r16 at 32; the same
        // offsets are read back before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // r16 keeps the second argument and r17 the first, because r4 and r5 are reused for the
        // calls below.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // Computes f0 = [a1+640]*[a0+988] + [a1+644]*[a0+992] - [a0+996], with the loads
        // interleaved between the multiplies; for example 2*3 + 1*4 - 5 gives 5.
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 988));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 640));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 644));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 992));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 996));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        // f2 takes the bits of r0, which is 0.0f, so the comparison tests whether f0 is negative.
        ctx->SetFpuBits(2, ctx->GetU32(0));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
        var branch_taken = ctx->Cop1Condition;
        // Set before the branch so that r4 holds the first argument on both paths; the negative
        // path relies on it when calling sub_003482F0.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (!branch_taken)
        {
            // Reads the table pointer at [a0+24], then a signed 16-bit adjustment at table+32 and
            // a call target at table+36; the callee gets a0+4 plus that adjustment in r4.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
            ctx->SetS32(5, ctx->GetS32(17) + 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
            var target = ctx->GetU32(2);
            ctx->SetU64(31, 3440736);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // The second argument and the indirect call's result go to sub_003EBC80, whose result
            // becomes this function's return value.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3440748);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003EBC80(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // r5 becomes 1 when the result differs from 1 and 0 otherwise (xor, then unsigned
            // compare against zero); result 1 clears bit 0 of [a0+116], while result 0 or 2 sets
            // it.
            ctx->SetU64(5, ctx->GetU64(16) ^ 1);
            ctx->SetU64(31, 3440768);
            ctx->SetU64(5, ctx->GetU64(0) < ctx->GetU64(5) ? 1UL : 0UL);
            sub_003482F0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else
        {
            // Negative case: skips the indirect call, clears bit 0 of [a0+116] and returns 1.
            ctx->SetU64(31, 3440784);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003482F0(ctx, ram);
            ctx->SetS32(2, 1);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_003480A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3480A8, ctx, ram)) return;
        // Returns right after the entry check without changing any register or memory.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_003480B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3480B0, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_003480B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3480B8, ctx, ram)) return;
        // Scales the pair x=[a0+988], y=[a0+992] by a factor c held in f4. It writes
        // ([a0+1000]-c*x, [a0+1004]-c*y) to the 8 bytes at a1, then ([a0+1012]-c*x, [a0+1016]-c*y)
        // to the 8 bytes at a2.
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 988));
        // The 16 stack bytes serve only as scratch for moving two float words into r2 as one
        // 64-bit value; nothing is saved there.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 992));
        // c is built from an upper half in r1 plus OR'd low bits, then moved raw into f4; f4 is
        // not written again, so both output pairs use the same factor.
        ctx->SetS32(1, 1028390912);
        ctx->SetU64(1, ctx->GetU64(1) | 52429);
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1000));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1004));
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[2]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(0));
        // The LoadDoubleLeft/Right pair at +7 and +0 gathers 8 bytes whatever the alignment, and
        // the StoreDouble pair writes them the same way, so the output address needs no 8-byte
        // alignment.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        // x and y are reloaded because f1 and f2 were overwritten while computing the first pair.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 988));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 992));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1016));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1012));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(6) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(6));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00348140(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x348140, ctx, ram)) return;
        // Copies the 8 bytes at [a0+988..995], the same x/y pair that sub_003480B8 reads, to a1;
        // the left load addresses the last byte, hence +995.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 995);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 988);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00348158(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x348158, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // r2 and r3 become 5111808-17424 = 5094384 and 5111808-17352 = 5094456. They are stored to
        // [a0+24] and [a0] on every path, and [a0+24] is the table that sub_00347FF8 reads for its
        // indirect call.
        ctx->SetS32(2, 5111808);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(3, 5111808);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + -17424);
        ctx->SetS32(3, ctx->GetS32(3) + -17352);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1036));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(2));
        // The zero test acts on the [a0+1036] value already loaded into r4, before the store to
        // [a0].
        var cmp_eq = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        if (!cmp_eq)
        {
            // A nonzero [a0+1036] is passed to sub_004525B8, and the field is then set to zero, so
            // a later check at this offset sees zero.
            ctx->SetU64(31, 3441048);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1036, ctx->GetU32(0));
        }
        // A nonzero [a0+28] is passed to sub_001962B0 with a0 as the second argument; both paths
        // then load [a0+1024].
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1024));
        }
        else
        {
            ctx->SetU64(31, 3441072);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001962B0(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1024));
        }
        // A nonzero [a0+1024] goes to sub_004525B8 and is zeroed the same way; sub_00348218 fills
        // this slot and sub_003482A8 reads it.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, ctx->GetS32(16) + 904);
        }
        else
        {
            ctx->SetU64(31, 3441096);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1024, ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(16) + 904);
        }
        // sub_00248BE0(a0+904, 2) and then sub_00193E10(a0, 0) run on every path.
        ctx->SetU64(31, 3441112);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3441124);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00193E10(ctx, ram);
        // Only when bit 0 of the second argument is set does it run the sub_003BD250 /
        // sub_003BFF60 pair also used by sub_00348358, with a0 as the second argument of the
        // latter.
        ctx->SetU64(2, ctx->GetU64(17) & 1);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        else
        {
            ctx->SetU64(31, 3441144);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 3441156);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00348218(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x348218, ctx, ram)) return;
        // The 64-byte frame saves r31 at 0, r18 at 16, r17 at 32 and r16 at 48, because three
        // values must outlive the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // r6 and r7 are zeroed and r5 still holds the second argument, so sub_004127D8 receives
        // (5832704-6384, a1, 0, 0).
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(4, 5832704);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3441224);
        ctx->SetS32(4, ctx->GetS32(4) + -6384);
        sub_004127D8(ctx, ram);
        ctx->SetS32(5, 729677824);
        // r18 keeps the result of sub_004127D8 until it is stored into [a0+1024] at the end.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        // sub_001942D8 runs twice with a0 in r4, a1 in r6 and a different constant in r5, each
        // built from an upper half plus OR'd low bits; r4 and r6 are set again before the second
        // call because argument registers are not kept across a call.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3441248);
        ctx->SetU64(5, ctx->GetU64(5) | 62066);
        sub_001942D8(ctx, ram);
        ctx->SetS32(5, -1033043968);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 3441268);
        ctx->SetU64(5, ctx->GetU64(5) | 22842);
        sub_001942D8(ctx, ram);
        // A nonzero old [a0+1024] is passed to sub_004525B8 and zeroed before the new value is
        // written; when it is zero, the new value is stored directly.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1024));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1024, ctx->GetU32(18));
        }
        else
        {
            ctx->SetU64(31, 3441288);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1024, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1024, ctx->GetU32(18));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_003482A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3482A8, ctx, ram)) return;
        // Returns [a0+1024] in r2 when it is nonzero; otherwise it follows a pointer chain and
        // returns 0 if any tested link is zero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1024));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // With p = [a0+380], the chain requires p and [p+80] to be nonzero and then sets q =
            // [p+76]. If [q+4] is nonzero, the result is [[q]+8], which may itself be zero. [p+80]
            // is only tested, never used.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 380));
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 80));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // r3 is replaced before the next read, so the +4 offset applies to q, not to
                    // p.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                }
            }
            // Reached when p, [p+80] or [q+4] is zero.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_003482F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3482F0, ctx, ram)) return;
        // Sets bit 0 of the word at [a0+116] when a1 is nonzero and clears it when a1 is zero,
        // leaving the other bits as they are; sub_00348318 with a1 = 0 reads this bit back.
        var cmp_eq = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 116));
        if (!cmp_eq)
        {
            ctx->SetU64(3, ctx->GetU64(3) | 1);
        }
        else
        {
            // -65536 OR 65534 sign-extends to all ones except bit 0, so the AND clears only that
            // bit; for example 0x7 becomes 0x6.
            ctx->SetS32(2, -65536);
            ctx->SetU64(2, ctx->GetU64(2) | 65534);
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 116, ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00348318(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x348318, ctx, ram)) return;
        // Returns bit a1 of [a0+116] when a1 is 0 or 1, and 0 for any other a1. With the word
        // 0b10, a1 = 1 gives 1, a1 = 0 gives 0 and a1 = 2 gives 0.
        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
        {
            // r2 = 1 is the constant that a1 is compared against next.
            ctx->SetS32(2, 1);
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 116));
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        if (ctx->GetU64(5) == ctx->GetU64(2))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 116));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // The shift moves bit 1 down to bit 0 before masking.
        ctx->SetS32(2, ctx->GetS32(2) >> 1);
        ctx->SetU64(2, ctx->GetU64(2) & 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00348358(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x348358, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3441516);
        // r16 keeps a0 across sub_003BD250; r4 is not changed before that call, so it also
        // receives a0.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3441528);
        // sub_003BFF60 is then called with the first call's result and a0.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

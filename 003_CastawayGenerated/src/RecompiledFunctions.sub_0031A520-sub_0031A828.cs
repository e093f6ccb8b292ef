/*
 * Two routines that set up an object whose address arrives in R4, working on the emulated
 * registers in ctx and on guest memory in ram. sub_0031A520 first has sub_0031A828 reset the
 * object's fields. It then overwrites two header words and bumps a global counter. Next it picks a
 * value through a jump-table switch keyed on its R7 argument, and it runs a fixed series of helper
 * calls that fill stack buffers, transform them and store results into the object. Both routines
 * use MIPS register roles (arguments in R4–R7, result in R2, stack pointer R29, return address
 * R31, R0 read as zero) and save and restore R31 and their callee-saved registers. Each returns
 * the object address in R2 through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0031A520(CpuContext* ctx, byte* ram)
    {
        // Returns at once when CheckEntry reports true for this entry address; otherwise the whole
        // body runs.
        if (RuntimeDispatcher.CheckEntry(0x31A520, ctx, ram)) return;
        // 288-byte frame: saved registers sit at sp+160 to sp+287, while sp+0 to sp+159 hold the
        // scratch buffers (sp, sp+64, sp+96, sp+112, sp+128, sp+144) that later helper calls fill
        // and read.
        ctx->SetS32(R29, ctx->GetS32(R29) + -288);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(R29) + 256), ctx->GetVec(R17));
        // Arguments move into callee-saved registers so they survive the calls below: R17 holds
        // the object (R4), R19 the pointer from R5, R18 the pointer from R6, and R16 the value
        // from R7.
        ctx->SetU64(R17, (ctx->GetU64(R4) + ctx->GetU64(R0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(R29) + 272), ctx->GetVec(R16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(R29) + 240), ctx->GetVec(R18));
        ctx->SetU64(R16, (ctx->GetU64(R7) + ctx->GetU64(R0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(R29) + 224), ctx->GetVec(R19));
        ctx->SetU64(R18, (ctx->GetU64(R6) + ctx->GetU64(R0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(R29) + 208), ctx->GetVec(R20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(R29) + 192), ctx->GetVec(R21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(R29) + 176), ctx->GetVec(R22));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(R29) + 160), ctx->GetU64(R31));
        // R31 is loaded before each call with the address that follows it, so the callee's
        // OnReturn has a resume point.
        ctx->SetU64(R31, 0x31A558);
        ctx->SetU64(R19, (ctx->GetU64(R5) + ctx->GetU64(R0)));
        // R4 still holds the object here, so sub_0031A828 resets that same object.
        sub_0031A828(ctx, ram);
        ctx->SetS32(R6, 0x4A0000);
        ctx->SetS32(R2, 0x4E0000);
        // Read, add one and write back of a global counter word at 0x4A0000 - 21904.
        ctx->SetS32(R5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R6) + unchecked((uint)-21904))));
        ctx->SetS32(R3, 0x4E0000);
        ctx->SetS32(R3, ctx->GetS32(R3) + -17792);
        ctx->SetS32(R2, ctx->GetS32(R2) + -17864);
        ctx->SetS32(R5, ctx->GetS32(R5) + 1);
        // These stores replace the words at +0 and +24 that sub_0031A828 has just written, so they
        // must stay after that call.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R17)), ctx->GetU32(R3));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R17) + 24), ctx->GetU32(R2));
        ctx->SetS32(R4, (ctx->GetS32(R17) + 904));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R6) + unchecked((uint)-21904)), ctx->GetU32(R5));
        ctx->SetU64(R31, 0x31A58C);
        ctx->SetU64(R5, (ctx->GetU64(R18) + ctx->GetU64(R0)));
        // sub_00248C08 receives obj+904 in R4 and the R6-argument pointer in R5.
        sub_00248C08(ctx, ram);
        ctx->SetS32(R3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R19))));
        ctx->SetS32(R2, 16);
        // Both paths leave R3 = R7 argument - 2. R6 becomes 1 only when the word at the
        // R5-argument pointer is 16 or 32. Example: word 32 with R7 = 5 gives R6 = 1 and R3 = 3.
        var b1 = (ctx->GetU64(R3) == ctx->GetU64(R2));
        ctx->SetU64(R6, (ctx->GetU64(R0) + ctx->GetU64(R0)));
        var b2 = true;
        if (!b1)
        {
            ctx->SetS32(R2, 32);
            b2 = (ctx->GetU64(R3) == ctx->GetU64(R2));
            ctx->SetS32(R3, ctx->GetS32(R16) + -2);
        }
        if (b2)
        {
            ctx->SetS32(R6, 1);
            ctx->SetS32(R3, ctx->GetS32(R16) + -2);
        }
        // The unsigned compare admits only indexes 0 to 14, that is R7 from 2 to 16; a smaller R7
        // makes R3 negative and fails. Out of range, R5 stays 0 and the switch is skipped.
        ctx->SetU64(R2, ((ctx->GetU64(R3) < 15) ? 1UL : 0));
        var b3 = (ctx->GetU64(R2) == ctx->GetU64(R0));
        ctx->SetU64(R5, (ctx->GetU64(R0) + ctx->GetU64(R0)));
        if (!b3)
        {
            // Table entry address = 0x4E0000 - 27744 + index * 4; index 3 reads the word at base +
            // 12.
            ctx->SetS32(R2, 0x4E0000);
            ctx->SetS32(R3, ((int)(ctx->GetU32(R3) << 2)));
            ctx->SetS32(R2, ctx->GetS32(R2) + -27744);
            ctx->SetS32(R3, ctx->GetS32(R3) + ctx->GetS32(R2));
            ctx->SetS32(R4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R3))));
            // The loaded word is matched against known code addresses, and an unmatched word hands
            // control to JumpIndirect and leaves without the epilogue. Each case builds two 32-bit
            // values, upper half first and then the low 16 bits ORed in: R5 is the normal pick and
            // R2 the alternate. Cases 0x31A5D8 and 0x31A614 yield the same pair.
            var switchVal0 = ctx->GetU32(R4);
            var selectAlternate = true;
            switch (switchVal0)
            {
                case 0x31A5D8:
                    ctx->SetS32(R5, -737542144);
                    ctx->SetS32(R2, -1133838336);
                    ctx->SetU64(R5, (ctx->GetU64(R5) | 19235));
                    ctx->SetU64(R2, (ctx->GetU64(R2) | 246));
                    break;
                case 0x31A5EC:
                    ctx->SetS32(R5, -792788992);
                    ctx->SetS32(R2, -1800863744);
                    ctx->SetU64(R5, (ctx->GetU64(R5) | 50738));
                    ctx->SetU64(R2, (ctx->GetU64(R2) | 26800));
                    break;
                case 0x31A600:
                    ctx->SetS32(R5, 1050542080);
                    ctx->SetS32(R2, 1409024000);
                    ctx->SetU64(R5, (ctx->GetU64(R5) | 26734));
                    ctx->SetU64(R2, (ctx->GetU64(R2) | 9740));
                    break;
                case 0x31A614:
                    ctx->SetS32(R5, -737542144);
                    ctx->SetS32(R2, -1133838336);
                    ctx->SetU64(R5, (ctx->GetU64(R5) | 19235));
                    ctx->SetU64(R2, (ctx->GetU64(R2) | 246));
                    break;
                case 0x31A628:
                    ctx->SetS32(R5, -471334912);
                    ctx->SetS32(R2, -367198208);
                    ctx->SetU64(R5, (ctx->GetU64(R5) | 21353));
                    ctx->SetU64(R2, (ctx->GetU64(R2) | 5731));
                    break;
                // This case keeps R5 at zero whatever R6 holds.
                case 0x31A63C:
                    selectAlternate = false;
                    break;
                default:
                    RuntimeDispatcher.JumpIndirect(switchVal0, ctx, ram);
                    return;
            }
            // When the word was 16 or 32 (R6 = 1), the alternate value in R2 replaces R5.
            if (selectAlternate && ctx->GetU64(R6) != 0) ctx->SetU64(R5, ctx->GetU64(R2));
        }
        // sub_001940B0 gets the object, the chosen R5 and zeros in R6, R7 and R8.
        ctx->SetU64(R7, (ctx->GetU64(R0) + ctx->GetU64(R0)));
        ctx->SetU64(R8, (ctx->GetU64(R0) + ctx->GetU64(R0)));
        ctx->SetU64(R6, (ctx->GetU64(R0) + ctx->GetU64(R0)));
        ctx->SetU64(R31, 0x31A650);
        ctx->SetU64(R4, (ctx->GetU64(R17) + ctx->GetU64(R0)));
        sub_001940B0(ctx, ram);
        ctx->SetS32(R16, 0x510000);
        // Word +1036 is cleared here and read back later to form a flag for sub_00196240.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R17) + 1036), ctx->GetU32(R0));
        ctx->SetU64(R22, (ctx->GetU64(R16) + ctx->GetU64(R0)));
        ctx->SetS32(R21, 0x510000);
        ctx->SetU64(R31, 0x31A668);
        ctx->SetS32(R4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R19))));
        // sub_00349268 takes the word at the R5-argument pointer. Its R2 result, shifted left by
        // 4, indexes 16-byte entries at 0x510000 + 19280; result 3 selects base + 48. sub_00463750
        // then gets the stack buffer sp+64, that entry address and 16.
        sub_00349268(ctx, ram);
        ctx->SetS32(R5, 0x510000);
        ctx->SetS32(R2, ((int)(ctx->GetU32(R2) << 4)));
        ctx->SetS32(R5, ctx->GetS32(R5) + 19280);
        ctx->SetS32(R4, ctx->GetS32(R29) + 64);
        ctx->SetS32(R5, ctx->GetS32(R2) + ctx->GetS32(R5));
        ctx->SetU64(R31, 0x31A684);
        ctx->SetS32(R6, 16);
        sub_00463750(ctx, ram);
        // The word at 0x510000 + 19760 + 376 is followed as a pointer, and its words at +52 and
        // +56 are parked at sp+80 and sp+84 for the sums below.
        ctx->SetS32(R16, ctx->GetS32(R16) + 19760);
        ctx->SetU64(R4, (ctx->GetU64(R29) + ctx->GetU64(R0)));
        ctx->SetS32(R2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R16) + 376)));
        ctx->SetFpuBits(0, (Ps2Memory.Read32(ctx, ram, ctx->GetU32(R2) + 52)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R29) + 80), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, (Ps2Memory.Read32(ctx, ram, ctx->GetU32(R2) + 56)));
        ctx->SetU64(R31, 0x31A6A4);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R29) + 84), ctx->GetFpuBits(1));
        sub_003DB680(ctx, ram);
        // After sub_003DB680(sp), the float at sp+72 times the constant built in R1 (upper half,
        // then low bits ORed) is left in F12 when sub_003DB990(sp) runs.
        ctx->SetFpuBits(0, (Ps2Memory.Read32(ctx, ram, ctx->GetU32(R29) + 72)));
        ctx->SetU64(R4, (ctx->GetU64(R29) + ctx->GetU64(R0)));
        ctx->SetS32(R1, 0x3F490000);
        ctx->SetU64(R1, (ctx->GetU64(R1) | 4059));
        ctx->SetFpuBits(12, (ctx->GetU32(R1)));
        ctx->SetU64(R31, 0x31A6C0);
        ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
        sub_003DB990(ctx, ram);
        // Two signed bytes from the R6-argument pointer become floats: sp+96 = byte0 + [sp+68] +
        // [sp+80], sp+100 = byte1 + [sp+64] + [sp+84], and sp+104 = 0. Example: byte0 = 2 and
        // byte1 = -1, with all four words 1.0, give sp+96 = 4.0 and sp+100 = 1.0.
        ctx->SetS32(R3, ((sbyte)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(R18) + 1)))));
        ctx->SetS32(R5, ctx->GetS32(R29) + 96);
        ctx->SetS32(R2, ((sbyte)(Ps2Memory.Read8(ctx, ram, (ctx->GetU32(R18))))));
        ctx->SetU64(R20, (ctx->GetU64(R5) + ctx->GetU64(R0)));
        ctx->SetFpuBits(1, (ctx->GetU32(R3)));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->SetFpuBits(4, (Ps2Memory.Read32(ctx, ram, ctx->GetU32(R29) + 68)));
        ctx->SetFpuBits(0, (ctx->GetU32(R2)));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetFpuBits(2, (Ps2Memory.Read32(ctx, ram, ctx->GetU32(R29) + 64)));
        ctx->SetFpuBits(5, (Ps2Memory.Read32(ctx, ram, ctx->GetU32(R29) + 80)));
        ctx->SetU64(R4, (ctx->GetU64(R29) + ctx->GetU64(R0)));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
        ctx->SetFpuBits(3, (Ps2Memory.Read32(ctx, ram, ctx->GetU32(R29) + 84)));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R29) + 104), ctx->GetU32(R0));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[3]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R29) + 100), ctx->GetFpuBits(1));
        ctx->SetU64(R31, 0x31A71C);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R29) + 96), ctx->GetFpuBits(0));
        // R5 still points at sp+96, so sub_003DBDE0 receives sp and that three-word result.
        sub_003DBDE0(ctx, ram);
        ctx->SetS32(R16, ctx->GetS32(R29) + 112);
        ctx->SetS32(R18, ctx->GetS32(R29) + 128);
        ctx->SetS32(R19, ctx->GetS32(R29) + 144);
        // R3 counts 3 down to -1, so the loop runs four times and swaps the first two words of
        // each 16-byte row at sp, sp+16, sp+32 and sp+48.
        ctx->SetU64(R2, (ctx->GetU64(R29) + ctx->GetU64(R0)));
        ctx->SetS32(R3, 3);
        bool loopAgain;
        do
        {
            ctx->SetFpuBits(1, (Ps2Memory.Read32(ctx, ram, ctx->GetU32(R2))));
            ctx->SetS32(R3, ctx->GetS32(R3) + -1);
            ctx->SetFpuBits(0, (Ps2Memory.Read32(ctx, ram, ctx->GetU32(R2) + 4)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R2) + 4), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R2)), ctx->GetFpuBits(0));
            loopAgain = (ctx->GetS64(R3) >= 0);
            ctx->SetS32(R2, ctx->GetS32(R2) + 16);
        } while (loopAgain);
        ctx->SetU64(R5, (ctx->GetU64(R29) + ctx->GetU64(R0)));
        ctx->SetU64(R31, 0x31A758);
        ctx->SetU64(R4, (ctx->GetU64(R17) + ctx->GetU64(R0)));
        // sub_0031AD98 gets the object and the row block at sp.
        sub_0031AD98(ctx, ram);
        ctx->SetU64(R31, 0x31A760);
        ctx->SetU64(R4, (ctx->GetU64(R20) + ctx->GetU64(R0)));
        // sub_00248AC0 runs on sp+96, then on sp+112 (R16).
        sub_00248AC0(ctx, ram);
        ctx->SetU64(R31, 0x31A768);
        ctx->SetU64(R4, (ctx->GetU64(R16) + ctx->GetU64(R0)));
        sub_00248AC0(ctx, ram);
        ctx->SetS32(R7, 1);
        ctx->SetU64(R6, (ctx->GetU64(R16) + ctx->GetU64(R0)));
        ctx->SetU64(R4, (ctx->GetU64(R17) + ctx->GetU64(R0)));
        ctx->SetU64(R31, 0x31A77C);
        ctx->SetU64(R5, (ctx->GetU64(R20) + ctx->GetU64(R0)));
        // sub_0031B508 takes the object, sp+96, sp+112 and 1.
        sub_0031B508(ctx, ram);
        ctx->SetU64(R4, (ctx->GetU64(R18) + ctx->GetU64(R0)));
        ctx->SetU64(R31, 0x31A788);
        ctx->SetU64(R5, (ctx->GetU64(R20) + ctx->GetU64(R0)));
        // sub_00248D78 pairs sp+128 with sp+96, then sp+144 with sp+112.
        sub_00248D78(ctx, ram);
        ctx->SetU64(R4, (ctx->GetU64(R19) + ctx->GetU64(R0)));
        ctx->SetU64(R31, 0x31A794);
        ctx->SetU64(R5, (ctx->GetU64(R16) + ctx->GetU64(R0)));
        sub_00248D78(ctx, ram);
        // sub_001CA2F8 gets the word at 0x510000 - 22880, sp+128 and 1.
        ctx->SetS32(R4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R21) + unchecked((uint)-22880))));
        ctx->SetU64(R5, (ctx->GetU64(R18) + ctx->GetU64(R0)));
        ctx->SetU64(R31, 0x31A7A4);
        ctx->SetS32(R6, 1);
        sub_001CA2F8(ctx, ram);
        ctx->SetS32(R4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R21) + unchecked((uint)-22880))));
        ctx->SetU64(R5, (ctx->GetU64(R19) + ctx->GetU64(R0)));
        ctx->SetS32(R6, 1);
        ctx->SetU64(R31, 0x31A7B8);
        // This store comes before the second call, so +952 receives the low 16 bits of the first
        // call's result and +954 those of the second.
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(R17) + 952), ((ushort)(ctx->GetU32(R2))));
        sub_001CA2F8(ctx, ram);
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(R17) + 954), ((ushort)(ctx->GetU32(R2))));
        ctx->SetU64(R31, 0x31A7C4);
        ctx->SetU64(R4, (ctx->GetU64(R17) + ctx->GetU64(R0)));
        // sub_00347F40 runs on the object before the final flag and pointer are read.
        sub_00347F40(ctx, ram);
        ctx->SetS32(R2, ctx->GetS32(R22) + 19760);
        // R6 becomes 1 when word +1036 is nonzero, else 0. R4 is the word at +28 of the pointer
        // stored at 0x510000 + 19760 + 376, read again here.
        ctx->SetS32(R6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R17) + 1036)));
        ctx->SetS32(R3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R2) + 376)));
        ctx->SetU64(R5, (ctx->GetU64(R17) + ctx->GetU64(R0)));
        ctx->SetU64(R6, ((ctx->GetU64(R0) < ctx->GetU64(R6)) ? 1UL : 0));
        ctx->SetU64(R31, 0x31A7E0);
        ctx->SetS32(R4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R3) + 28)));
        sub_00196240(ctx, ram);
        ctx->SetU64(R4, (ctx->GetU64(R16) + ctx->GetU64(R0)));
        ctx->SetU64(R31, 0x31A7EC);
        ctx->SetS32(R5, 2);
        // sub_00248BE0 runs with 2 on sp+112, then on sp+96.
        sub_00248BE0(ctx, ram);
        ctx->SetU64(R4, (ctx->GetU64(R20) + ctx->GetU64(R0)));
        ctx->SetU64(R31, 0x31A7F8);
        ctx->SetS32(R5, 2);
        sub_00248BE0(ctx, ram);
        // R2 returns the object. Restores use the same offsets as the saves, and the frame is
        // released before OnReturn.
        ctx->SetU64(R2, (ctx->GetU64(R17) + ctx->GetU64(R0)));
        ctx->SetVec(R16, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(R29) + 272)));
        ctx->SetVec(R17, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(R29) + 256)));
        ctx->SetVec(R18, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(R29) + 240)));
        ctx->SetVec(R19, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(R29) + 224)));
        ctx->SetVec(R20, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(R29) + 208)));
        ctx->SetVec(R21, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(R29) + 192)));
        ctx->SetVec(R22, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(R29) + 176)));
        ctx->SetU64(R31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(R29) + 160)));
        ctx->SetS32(R29, ctx->GetS32(R29) + 288);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(R31));
    }
    /// <summary>
    /// Gives the object in R4 its base values and returns it in R2, after letting sub_0017E4B8 act
    /// on it first.
    /// </summary>
    public static void sub_0031A828(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x31A828, ctx, ram)) return;
        // 32-byte frame: R31 at sp+0, R16 at sp+16.
        ctx->SetS32(R29, ctx->GetS32(R29) + -32);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(R29) + 16), ctx->GetVec(R16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(R29)), ctx->GetU64(R31));
        ctx->SetU64(R31, 0x31A83C);
        ctx->SetU64(R16, (ctx->GetU64(R4) + ctx->GetU64(R0)));
        sub_0017E4B8(ctx, ram);
        ctx->SetS32(R3, 0x4E0000);
        ctx->SetS32(R2, 0x4E0000);
        ctx->SetS32(R3, ctx->GetS32(R3) + -17424);
        ctx->SetS32(R2, ctx->GetS32(R2) + -17352);
        // The words at +24 and +0 get addresses near 0x4E0000; sub_0031A520 overwrites both after
        // this returns.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R16) + 24), ctx->GetU32(R3));
        ctx->SetS32(R4, (ctx->GetS32(R16) + 904));
        ctx->SetU64(R31, 0x31A85C);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R16)), ctx->GetU32(R2));
        // sub_00248AC0 runs on obj+904, the same sub-area sub_0031A520 later passes to
        // sub_00248C08.
        sub_00248AC0(ctx, ram);
        // The halfword at +952 is zeroed and then read back sign-extended, so +64 receives that
        // value (zero).
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(R16) + 952), ((ushort)(ctx->GetU32(R0))));
        ctx->SetS32(R3, 0x340000);
        ctx->SetS32(R5, 255);
        ctx->SetS32(R3, ctx->GetS32(R3) + 32464);
        ctx->SetS32(R4, ((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(R16) + 952))));
        ctx->SetS32(R2, 1);
        // 255 goes to +912 and +908, 1 to +40 and 0x340000 + 32464 to +52.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R16) + 912), ctx->GetU32(R5));
        ctx->SetS32(R7, (ctx->GetS32(R16) + 936));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R16) + 64), ctx->GetU32(R4));
        ctx->SetU64(R6, (ctx->GetU64(R0) + ctx->GetU64(R0)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R16) + 40), ctx->GetU32(R2));
        ctx->SetS32(R4, (ctx->GetS32(R16) + 916));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R16) + 52), ctx->GetU32(R3));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R16) + 908), ctx->GetU32(R5));
        // The remaining fields are zeroed; sub_0031A520 later fills +952 and +954.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R16) + 900), ctx->GetU32(R0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R16) + 896), ctx->GetU32(R0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R16) + 1024), ctx->GetU32(R0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R16) + 944), ctx->GetU32(R0));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(R16) + 954), ((ushort)(ctx->GetU32(R0))));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R16) + 1036), ctx->GetU32(R0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R16) + 1044), ctx->GetU32(R0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R16) + 960), ctx->GetU32(R0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R16) + 956), ctx->GetU32(R0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R16) + 968), ctx->GetU32(R0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R16) + 964), ctx->GetU32(R0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R16) + 976), ctx->GetU32(R0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R16) + 972), ctx->GetU32(R0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R16) + 984), ctx->GetU32(R0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R16) + 980), ctx->GetU32(R0));
        bool loopAgain;
        do
        {
            // Five passes (R6 from 0 to 4): each clears the word at +916 + 4*R6 and the byte at
            // +936 + R6, covering words +916 to +932 and bytes +936 to +940.
            ctx->SetS32(R2, ctx->GetS32(R7) + ctx->GetS32(R6));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(R4)), ctx->GetU32(R0));
            ctx->SetS32(R6, ctx->GetS32(R6) + 1);
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(R2)), ((byte)(ctx->GetU32(R0))));
            ctx->SetU64(R2, ((ctx->GetS64(R6) < 5) ? 1UL : 0));
            loopAgain = !(ctx->GetU64(R2) == ctx->GetU64(R0));
            ctx->SetS32(R4, ctx->GetS32(R4) + 4);
        } while (loopAgain);
        // R2 returns the object pointer, which the caller does not read.
        ctx->SetU64(R2, (ctx->GetU64(R16) + ctx->GetU64(R0)));
        ctx->SetU64(R31, (Ps2Memory.Read64(ctx, ram, ctx->GetU32(R29))));
        ctx->SetVec(R16, (Ps2Memory.Read128(ctx, ram, ctx->GetU32(R29) + 16)));
        ctx->SetS32(R29, ctx->GetS32(R29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(R31));
    }

}

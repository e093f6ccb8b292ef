/*
 * Updates a record whose pointer arrives in register 4, using the MIPS-style register layout kept
 * in CpuContext. It returns 0 in register 2 when a word reached through the record's +148 pointer
 * is zero. Otherwise it runs a sequence of helper calls and field updates and returns 1. Flags in
 * the word at +1708, checks on +1624 and +1628, and the word at +384 decide which helpers run. A
 * float ratio is clamped below at zero, capped by a constant and then passed on. Callee-saved
 * registers and f20/f21 sit in a 176-byte stack frame and are restored before control goes back
 * through RuntimeDispatcher.OnReturn with register 31.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    // func_0010bbd8 (0x0010BBD8)
    public static unsafe void sub_0010BBD8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as handled, the method returns before touching
        // register 29, so no frame is built and nothing is restored.
        if (RuntimeDispatcher.CheckEntry(0x0010bbd8u, ctx, ram)) return;
        // Reserves 176 bytes below register 29. The saves that follow put registers 16–23 and 30
        // in 128-bit slots, register 31 at the frame base, and the raw bits of f20 and f21 at +160
        // and +168. The restore sequence reads the same slots, so the offsets must stay in step.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        // Incoming arguments are copied into callee-saved registers because the calls below
        // overwrite registers 4–9: 16 takes 5, 17 takes 4, 20 takes 7, 21 takes 9, 22 takes 8 and
        // 23 takes 6. Adding register 0, which reads as zero, is a plain move.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168, ctx->GetFpuBits(21));
        ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160, ctx->GetFpuBits(20));
        // Register 17 holds the record pointer from here on. Its +148 field is itself a pointer,
        // and the word at +1000 behind it decides whether any work is done.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1000));
        bool inactive = ctx->GetU64(2) == ctx->GetU64(0);
        // The float argument in f12 is kept in f21 because f12 is reused as an argument to later
        // calls.
        ctx->SetFpuBits(21, ctx->GetFpuBits(12));
        if (inactive)
        {
            // Zero in register 2 is the return value for this short path, and the restore sequence
            // below still runs.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Sets bit 16 (65536) in the flags word at +1708 before any other work.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708));
            ctx->SetS32(3, 65536);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1628));
            ctx->SetS32(4, 1);
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            // The second comparison runs only when +1628 holds 1. The matching branch therefore
            // needs both +1628 == 1 and +1624 equal to the word that register 16 points to.
            bool pending = ctx->GetU64(5) == ctx->GetU64(4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1708, ctx->GetU32(2));
            bool sameTarget = false;
            if (pending)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1624));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                sameTarget = ctx->GetU64(5) == ctx->GetU64(2);
            }
            // This is a fixed base address. Both branches copy it into register 30, and later
            // calls build their first argument as register 30 plus 21856.
            ctx->SetS32(2, 5767168);
            if (sameTarget)
            {
                // This call receives base + 21856 in register 4, the matched word in register 5,
                // and zero in registers 6 and 7.
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(2) + 21856);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                // Register 31 is loaded with a fixed value before each call, matching how this
                // method ends by handing register 31 to the dispatcher.
                ctx->SetU64(31, 1096828ul);
                ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
                sub_004127D8(ctx, ram);
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // This branch passes the word behind register 16 as register 5 and the same base +
                // 21856 as register 4, with no other arguments.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, ctx->GetS32(2) + 21856);
                ctx->SetU64(31, 1096856ul);
                ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0040D9C0(ctx, ram);
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Register 18 ends as zero, or as the word at +20 of a nonzero pointer left in
            // register 2 by the call. It is the divisor used further down.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            }
            // When the record already holds a nonzero word at +384, the helper receives the
            // record, that word and the address of field +372. Only after this is +384 replaced
            // with the pointer in register 16.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 384));
            bool noCurrent = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!noCurrent)
            {
                ctx->SetU64(31, 1096888ul);
                ctx->SetS32(6, ctx->GetS32(17) + 372);
                sub_0011FD40(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1628));
            // Register 19 starts at 1 and is cleared only when a ratio is computed below; later
            // steps test it to decide whether to derive f20 themselves. f20 starts from the zero
            // bit pattern.
            ctx->SetS32(19, 1);
            ctx->SetFpuBits(20, ctx->GetU32(0));
            bool started = ctx->GetU64(2) == ctx->GetU64(19);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 384, ctx->GetU32(16));
            // Unless both checks below match, fields +372, +380 and +1628 are zeroed.
            bool reset = true;
            if (started)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1624));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    reset = false;
                    // f12 is set to zero first. It serves as the lower bound in the comparison and
                    // as the result when the ratio falls below it.
                    bool noDuration = ctx->GetU64(18) == ctx->GetU64(0);
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    if (!noDuration)
                    {
                        ctx->SetFpuBits(1, ctx->GetU32(18));
                        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 372));
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        // The ratio is the integer at +372 divided by the integer in register 18,
                        // both converted to float. Example: 10 and 40 give 0.25; zero is not
                        // greater than 0.25, so f20 becomes the smaller of 0.25 and the constant
                        // loaded next. A negative ratio leaves f20 at zero.
                        ctx->F[20] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[12], ctx->F[20]);
                        if (!ctx->Cop1Condition)
                        {
                            ctx->SetFpuBits(20, ctx->GetFpuBits(12));
                        }
                        else
                        {
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            ctx->F[12] = Ps2Float.Min(ctx->F[20], ctx->F[0]);
                            ctx->SetFpuBits(20, ctx->GetFpuBits(12));
                        }
                        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    // Passes base + 21856, the word behind register 16 and 1 to the helper, then
                    // clears +1628.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(4, ctx->GetS32(30) + 21856);
                    ctx->SetU64(31, 1097012ul);
                    ctx->SetS32(6, 1);
                    sub_0040DD78(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1628, ctx->GetU32(0));
                }
            }
            if (reset)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 372, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 380, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1628, ctx->GetU32(0));
            }
            ctx->SetS32(2, -1);
            // Clears +1624 and stores the word behind register 16 at +1620.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1624, ctx->GetU32(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // Register 3 points 924 bytes into the object behind +148. Its +8 word is an entry
            // index, and -1 means there is no entry.
            ctx->SetS32(3, ctx->GetS32(3) + 924);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1620, ctx->GetU32(4));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            bool noEntry = ctx->GetU64(4) == ctx->GetU64(2);
            ctx->SetS32(2, 208);
            if (!noEntry)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
                // Entries are 208 bytes apart, so index 3 gives offset 624, which is added to the
                // table base read from +76. The entry's +56 word is then read. The multiply also
                // fills LO and HI, but only the low 32 bits of the product are used.
                long product = (long)ctx->GetS32(4) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(2, (int)product);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Only bits 0 and 5 (mask 33) of the entry word are tested. With no entry the value is
            // zero, which takes the path where both bits are clear.
            ctx->SetU64(2, ctx->GetU64(2) & 33ul);
            bool plainSpeed = ctx->GetU64(2) == ctx->GetU64(0);
            // The next call's f12 is the word at this fixed base + 30900 when either bit is set,
            // and a constant bit pattern otherwise.
            ctx->SetS32(2, 4849664);
            if (!plainSpeed)
            {
                // The call receives the object at +148 plus 924 in register 4 and the saved
                // register 7 argument in register 5. Register 6 gets the word behind register 16,
                // register 7 gets -1 and register 8 gets 0.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30900));
                ctx->SetS32(4, ctx->GetS32(4) + 924);
                ctx->SetS32(7, -1);
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(7, -1);
                ctx->SetS32(1, -1082130432);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->SetS32(4, ctx->GetS32(4) + 924);
            }
            ctx->SetU64(31, 1097168ul);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003F19B0(ctx, ram);
            // The call's result replaces register 16, so every later use of register 16 refers to
            // that result rather than the incoming pointer. When the saved register 9 argument is
            // nonzero, bit 29 is set in the word at +56 of that result.
            bool noFlag = ctx->GetU64(21) == ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            if (!noFlag)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
                ctx->SetS32(3, 536870912);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(2));
            }
            // Passes the record, the new result and the saved register 8 argument.
            ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1097208ul);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00120F60(ctx, ram);
            bool keepSpeed = ctx->GetU64(19) == ctx->GetU64(0);
            // Register 2 is set to 1 here and again at the end of the block. This lets the
            // comparison after the block see 1 on every path.
            ctx->SetS32(2, 1);
            if (!keepSpeed && !(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                // This block runs only when no ratio was computed earlier and the result is
                // nonzero. It derives f20 from the block at +140 when that pointer is nonzero.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140));
                bool noInfo = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (!noInfo)
                {
                    ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                    ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
                    ctx->SetS32(1, 981663744);
                    ctx->SetU64(1, ctx->GetU64(1) | 4719ul);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetU64(31, 1097264ul);
                    // f20 becomes the integer at +20 of that block, converted to float and scaled
                    // by a constant built by OR-ing a low 16-bit part into an upper half.
                    ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                    sub_00120CC8(ctx, ram);
                    // The float at +92 of the helper's result is scaled by the saved f21 argument
                    // and divided by f20. The result is then clamped: below zero gives zero,
                    // otherwise it is capped by the constant loaded next.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 92));
                    ctx->SetFpuBits(1, ctx->GetU32(0));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                    ctx->F[20] = Ps2Float.Div(ctx->F[0], ctx->F[20]);
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[20]);
                    bool below = !ctx->Cop1Condition;
                    ctx->SetFpuBits(12, ctx->GetFpuBits(1));
                    if (!below)
                    {
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->F[12] = Ps2Float.Min(ctx->F[20], ctx->F[0]);
                    }
                    ctx->SetFpuBits(20, ctx->GetFpuBits(12));
                }
                ctx->SetS32(2, 1);
            }
            // Register 2 holds 1 here, so this branch is taken when the saved register 6 argument
            // equals 1.
            bool reverse = ctx->GetU64(23) == ctx->GetU64(2);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
            if (reverse)
            {
                // Both branches call the same two helpers with the object at +148 plus 924 and the
                // result. This branch negates the float at +424 for the first call, gives the
                // second call a constant, and sets bit 8 (256) in +1708.
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 424));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
                ctx->SetU64(31, 1097352ul);
                ctx->SetS32(4, ctx->GetS32(4) + 924);
                sub_00403F40(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 1097380ul);
                ctx->SetS32(4, ctx->GetS32(4) + 924);
                sub_00403EC8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
                ctx->SetU64(2, ctx->GetU64(2) | 256ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1708, ctx->GetU32(2));
                ctx->SetS32(3, ctx->GetS32(3) + 924);
                // This is the same entry lookup as before, but with a sign test, so any negative
                // index selects address zero. Bit 27 is then set in the +56 word of the chosen
                // entry.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                bool negative = ctx->GetS64(4) < 0L;
                ctx->SetS32(2, 208);
                if (!negative)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
                    long entryOffset = (long)ctx->GetS32(4) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)entryOffset; ctx->HI = (ulong)(int)(entryOffset >> 32);
                    ctx->SetS32(2, (int)entryOffset);
                    ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(2));
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56));
                ctx->SetS32(3, 134217728);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56, ctx->GetU32(2));
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // Here +424 is passed unnegated and the second helper gets f20. Bit 8 of +1708 is
                // then cleared, since -65536 OR 65279 gives 0xFFFFFEFF.
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 424));
                ctx->SetU64(31, 1097468ul);
                ctx->SetS32(4, ctx->GetS32(4) + 924);
                sub_00403F40(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 1097492ul);
                ctx->SetS32(4, ctx->GetS32(4) + 924);
                sub_00403EC8(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708));
                ctx->SetS32(2, -65536);
                ctx->SetU64(2, ctx->GetU64(2) | 65279ul);
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1708, ctx->GetU32(3));
            }
            // Register 2 ends as the +1708 flags word on every path. The extra work runs only when
            // register 19 is still 1 and f21 is not equal to zero.
            if (ctx->GetU64(19) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708));
            }
            else
            {
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[21], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708));
                }
                else
                {
                    ctx->SetU64(31, 1097552ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00120CC8(ctx, ram);
                    // The float at +92 of the helper's result is multiplied by f21 and by a
                    // constant, then converted to an integer. After the next call that integer is
                    // stored in +372, the same field read above as the ratio numerator.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 92));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(1, 1148846080);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 384));
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    // Bit 8 of +1708, set or cleared just above, is taken by shifting right 8 and
                    // masking with 1, and is passed in register 8. Register 5 carries the word at
                    // +384, register 7 the integer, and registers 6 and 9 are zero.
                    ctx->SetS32(8, ctx->GetS32(8) >> 8);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    ctx->SetU64(8, ctx->GetU64(8) & 1ul);
                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                    ctx->SetS32(16, (int)ctx->GetFpuBits(1));
                    ctx->SetU64(31, 1097616ul);
                    ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0010B348(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 372, ctx->GetU32(16));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708));
                }
            }
            // Tests bit 20 (1048576) of the flags word.
            ctx->SetS32(3, 1048576);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144));
            }
            else
            {
                // When that bit is set and the word at +188 is nonzero, the helper gets base +
                // 21856, that word and 1. Then +188 is zeroed and bit 20 is cleared with -1114112
                // OR 65535, which is 0xFFEFFFFF.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188));
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144));
                }
                else
                {
                    ctx->SetS32(4, ctx->GetS32(30) + 21856);
                    ctx->SetU64(31, 1097664ul);
                    ctx->SetS32(6, 1);
                    sub_0040DE70(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708));
                    ctx->SetS32(2, -1114112);
                    ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 188, ctx->GetU32(0));
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1708, ctx->GetU32(3));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144));
                }
            }
            // Every path arrives with register 4 holding the word at +144. The call receives that
            // value plus 132, and 1, and its result is read as the address of a signed 16-bit
            // value.
            ctx->SetS32(5, 1);
            ctx->SetU64(31, 1097704ul);
            ctx->SetS32(4, ctx->GetS32(4) + 132);
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            // The halfword is converted to float, a constant is subtracted and the difference is
            // scaled by another constant. Each constant is built by OR-ing a low 16-bit part into
            // an upper half.
            ctx->SetS32(1, 1073741824);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            ctx->SetFpuBits(0, ctx->GetU32(3));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetS32(1, -1085734912);
            ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetS32(1, -1068957696);
            ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->F[3] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
            // A result below the lower bound has one step added. The upper-bound test then runs on
            // the possibly adjusted value, and a result above it has the same step subtracted
            // once. The final raw bits are stored at +200.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[2]);
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(1, 1086914560);
                ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
            }
            ctx->SetS32(1, 1078525952);
            ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[3]);
            if (!ctx->Cop1Condition)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 200, ctx->GetFpuBits(3));
            }
            else
            {
                ctx->SetS32(1, 1086914560);
                ctx->SetU64(1, ctx->GetU64(1) | 4059ul);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 200, ctx->GetFpuBits(3));
            }
            // The return value 1 marks that the full path ran.
            ctx->SetS32(2, 1);
        }
        // Restores from the same frame slots used on entry and pops the 176 bytes, then hands
        // register 31 to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

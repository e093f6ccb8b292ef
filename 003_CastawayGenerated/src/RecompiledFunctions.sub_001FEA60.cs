/*
 * Works on a record whose address arrives in register 4 and is kept in register 18. It adds scaled
 * entries of a float array in that record into several float fields, using one of two groups of
 * entries chosen by the sign of the field at offset 112. It then builds two factors in F20 and F22
 * from global lookups and helper calls, and uses them with F23 to grow the field at offset 92
 * before passing the record to sub_00250048. All state moves through CpuContext registers and
 * emulated RAM: register 29 is the stack pointer, register 31 holds return addresses and register
 * 0 is read as the MIPS zero register. A 128-byte frame saves registers 16–19, 31 and F20–F23 on
 * entry and restores them before OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_001FEA60(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this entry address, the whole body is skipped,
        // including the frame setup and the OnReturn call.
        if (RuntimeDispatcher.CheckEntry(0x1fea60u, ctx, ram)) return;
        // Opens the 128-byte frame. Offsets 16 to 127 hold the saved registers below, and the
        // bytes at offsets 0 and 1 are read later, after sub_00253ED0 has been given the frame
        // address.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // F1 takes the bit pattern of register 0, which is 0.0, and serves as the bound for the
        // sign test on offset 112.
        ctx->SetFpuBits(1, (uint)ctx->GetU32(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        ctx->SetS32(2, unchecked((int)5308416u));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        // Register 16 starts at 0 and selects the first group of array entries; the negative
        // branch below changes it to 8.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        // The record address is copied into register 18, which this function saves, because
        // register 4 is reused for call arguments.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 120), ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 104), ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetFpuBits(20));
        // The (uint) cast keeps only the low 32 bits, so adding this large constant reads a global
        // word below the base in register 2; that pointer feeds the indirect call.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944428)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 112)));
        // The condition is true when the float at record offset 112 is below 0.0.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        bool T_0025_000A = ctx->Cop1Condition == false;
        ctx->SetS32(8, ctx->GetS32(2) + 196);
        // A negative value selects the second group (register 16 = 8) and skips the indirect call;
        // otherwise register 16 stays 0 and the call runs.
        if (T_0025_000A == false)
        {
            int T_0025_000B = 1;
            ctx->SetS32(16, 8);
            if (T_0025_000B != 0) goto L_0022_0058;
        }
        // The first argument is register 8 (global pointer + 196) plus a signed 16-bit adjustment
        // read at offset 72 of the block it points to. The target address comes from offset 76 of
        // that block, and registers 5 to 7 carry 2, 3 and 2.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 196)));
        ctx->SetS32(5, 2);
        ctx->SetS32(6, 3);
        ctx->SetS32(7, 2);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 72)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76)));
        uint T_0025_000E = ctx->GetU32(2);
        // Register 31 receives the address the callee returns to; the same is done before each
        // direct call below.
        ctx->SetU64(31, unchecked((ulong)(long)(int)2091736u));
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(T_0025_000E, ctx, ram);
        L_0022_0058:
        ctx->SetS32(2, ctx->GetS32(16) + 3);
        // The upper and lower halves form one float bit pattern, and F3 keeps it as the scale for
        // the next terms.
        ctx->SetS32(1, unchecked((int)985006080u));
        ctx->SetU64(1, ctx->GetU64(1) | 2913ul);
        ctx->SetFpuBits(3, (uint)ctx->GetU32(1));
        ctx->SetS32(2, unchecked((int)(uint)ctx->GetU32(2) << 2));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 88)));
        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 64)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        ctx->SetS32(5, 1);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        // Field 88 is increased by entry 3 × F3.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 88), ctx->GetFpuBits(1));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 1424)));
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 188)));
        // A signed 16-bit value is reached through the record pointer at offset 64, then offset
        // 1424, then offset 188, and compared with the 1 in register 5. Equal values take the next
        // block.
        bool T_0025_0015 = ctx->GetU64(3) != ctx->GetU64(5);
        ctx->SetS32(2, unchecked((int)(uint)ctx->GetU32(16) << 2));
        if (T_0025_0015 == false)
        {
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 96)));
            ctx->SetS32(1, -1028390912);
            ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
            // With that value equal to 1, field 96 is tested against a constant. At or below it,
            // entry 0 is scaled by a second constant instead of F3.
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx ->F[0]);
            bool T_0025_0017 = ctx->Cop1Condition == false;
            ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
            if (T_0025_0017 == false)
            {
                ctx->SetS32(1, 957415424);
                ctx->SetU64(1, ctx->GetU64(1) | 41652ul);
                ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                int T_0025_0019 = 1;
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                // The flag is a constant 1, so this jump is always taken, after the multiply
                // above.
                if (T_0025_0019 != 0) goto L_0022_01DC;
            }
            ctx->SetS32(2, unchecked((int)(uint)ctx->GetU32(16) << 2));
            ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
            // Both scale choices meet here: field 96 is increased by the scaled entry 0, and the
            // jump then skips the clamped update.
            L_0022_01DC:
            ctx->F[0] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            int T_0025_001B = 1;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 96), ctx->GetFpuBits(0));
            if (T_0025_001B != 0) goto L_0022_0254;
        }
        // For any other value, field 96 is increased by entry 0 × F3 and then clamped from below
        // by the constant in F2.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 96)));
        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
        ctx->SetS32(1, -1030356992);
        ctx->SetFpuBits(2, (uint)ctx->GetU32(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx ->F[2]);
        bool T_0025_0027 = ctx->Cop1Condition == false;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 96), ctx->GetFpuBits(1));
        // If the sum is at or below F2, the store just made is overwritten with F2, so field 96
        // never ends this path below that bound.
        if (T_0025_0027 == false)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 96), ctx->GetFpuBits(2));
        }
        L_0022_0254:
        ctx->SetS32(2, ctx->GetS32(16) + 4);
        ctx->SetS32(1, unchecked((int)985006080u));
        ctx->SetU64(1, ctx->GetU64(1) | 2913ul);
        ctx->SetFpuBits(5, (uint)ctx->GetU32(1));
        ctx->SetS32(2, unchecked((int)(uint)ctx->GetU32(2) << 2));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 100)));
        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
        ctx->SetS32(3, ctx->GetS32(16) + 2);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        ctx->SetS32(3, unchecked((int)(uint)ctx->GetU32(3) << 2));
        ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 104)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
        // Register 7 gets the global base again and is copied to register 19, so the global
        // pointer can be re-read after each call.
        ctx->SetS32(7, 5308416);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4294944420)));
        ctx->SetS32(5, ctx->GetS32(16) + 5);
        ctx->SetS32(5, unchecked((int)(uint)ctx->GetU32(5) << 2));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 124)));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        ctx->SetS32(5, ctx->GetS32(18) + ctx->GetS32(5));
        ctx->SetS32(6, ctx->GetS32(16) + 6);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 128)));
        ctx->SetS32(6, unchecked((int)(uint)ctx->GetU32(6) << 2));
        ctx->SetS32(2, ctx->GetS32(16) + 1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 100), ctx->GetFpuBits(1));
        ctx->SetS32(6, ctx->GetS32(18) + ctx->GetS32(6));
        ctx->SetS32(2, unchecked((int)(uint)ctx->GetU32(2) << 2));
        // F20 and F22 start at 0.0 and stay zero on any path that never loads them.
        ctx->SetFpuBits(20, (uint)ctx->GetU32(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetFpuBits(22, ctx->GetFpuBits(20));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 104), ctx->GetFpuBits(3));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 124), ctx->GetFpuBits(4));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 128), ctx->GetFpuBits(2));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        ctx->SetU64(31, unchecked((ulong)(long)(int)2092120u));
        ctx->F[23] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
        // The result in register 2 decides whether F20 is loaded from the word at offset 156 of
        // the re-read global pointer.
        sub_00356908(ctx, ram);
        bool T_0025_000F = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4294944420)));
        if (T_0025_000F == false)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 156)));
            bool T_0025_0030 = ctx->GetS64(2) < ctx->GetS64(0);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4294944420)));
            // A non-negative word converts directly to float; a negative one is handled as an
            // unsigned value above the int range.
            if (T_0025_0030 == false)
            {
                ctx->SetFpuBits(20, (uint)ctx->GetU32(2));
                ctx->F[20] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(20)));
                int T_0025_0033 = 1;
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                if (T_0025_0033 != 0) goto L_0022_0390;
            }
            // For the unsigned case, halving keeps the value in int range, ORing back the low bit
            // keeps rounding right, and the converted float is then doubled. For example,
            // 0x80000001 becomes 0x40000001, converts, and doubles to about 2^31.
            ctx->SetS32(3, unchecked((int)(ctx->GetU32(2) >> 1)));
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetFpuBits(20, (uint)ctx->GetU32(2));
            ctx->F[20] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(20)));
            ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[20]);
        }
        // Register 16 holds the same global pointer and register 17 is cleared on every path that
        // reaches the label.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4294944420)));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        L_0022_0390:
        ctx->SetU64(31, unchecked((ulong)(long)(int)2092204u));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00123C70(ctx, ram);
        // Register 17 becomes 1 if sub_00123C70 returns nonzero. Failing that, it becomes 1 if
        // sub_001249A0 (pointer + 264, 0) returns nonzero; otherwise it stays 0.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, ctx->GetS32(16) + 264);
            ctx->SetU64(31, unchecked((ulong)(long)(int)2092224u));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001249A0(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(17, 1);
            }
        }
        else
        {
            ctx->SetS32(17, 1);
        }
        bool T_0025_0010 = ctx->GetU64(17) != ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4294944420)));
        // F22 is loaded from the word at pointer offset 128 only when both calls returned zero,
        // using the same unsigned conversion as F20.
        if (T_0025_0010 == false)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 128)));
            bool T_0025_003B = ctx->GetS64(2) < ctx->GetS64(0);
            ctx->SetS32(3, unchecked((int)(ctx->GetU32(2) >> 1)));
            if (T_0025_003B == false)
            {
                ctx->SetFpuBits(22, (uint)ctx->GetU32(2));
                ctx->F[22] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(22)));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                ctx->SetFpuBits(22, (uint)ctx->GetU32(2));
                ctx->F[22] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(22)));
                ctx->F[22] = Ps2Float.Add(ctx->F[22], ctx->F[22]);
            }
        }
        // F21 is 0.0. The next block runs when F22 or F20 is positive, with register 4 set to the
        // record's pointer at offset 64; otherwise both factors go unchanged to the test at the
        // label.
        ctx->SetFpuBits(21, (uint)ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx ->F[22]);
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 64)));
        }
        else
        {
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx ->F[20]);
            if (ctx->Cop1Condition == false) goto L_0022_05AC;
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 64)));
        }
        ctx->SetS32(5, 29);
        ctx->SetU64(31, unchecked((ulong)(long)(int)2092352u));
        ctx->SetS32(4, ctx->GetS32(4) + 132);
        sub_00215868(ctx, ram);
        // sub_00215868 is called with that pointer + 132 and 29. The unsigned 16-bit value at the
        // address it returns decides whether the next lookup runs.
        ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2)));
        bool T_0025_003E = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 5308416);
        if (T_0025_003E == false)
        {
            ctx->SetU64(31, unchecked((ulong)(long)(int)2092372u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944408)));
            // If sub_001DFEA0 returns a nonzero address whose first word is positive, its second
            // word decides the outcome. A positive second word clears both F20 and F22; zero or
            // negative scales F22 by a constant.
            sub_001DFEA0(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                bool T_0025_0041 = ctx->GetS64(2) > ctx->GetS64(0);
                if (T_0025_0041)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                    bool T_0025_0044 = ctx->GetS64(2) > ctx->GetS64(0);
                    if (T_0025_0044)
                    {
                        ctx->SetFpuBits(20, ctx->GetFpuBits(21));
                        int T_0025_0046 = 1;
                        ctx->SetFpuBits(22, ctx->GetFpuBits(20));
                        if (T_0025_0046 != 0) goto L_0022_05AC;
                    }
                    ctx->SetS32(1, unchecked((int)1056964608u));
                    ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
                    ctx->F[22] = Ps2Float.Mul(ctx->F[22], ctx ->F[0]);
                }
            }
        }
        L_0022_05AC:
        ctx->SetFpuBits(0, (uint)ctx->GetU32(0));
        // From this point on, F20 must be positive for the checks on the frame bytes and the table
        // bit to run.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx ->F[20]);
        bool T_0025_0025 = ctx->Cop1Condition == false;
        ctx->SetS32(3, 1);
        if (T_0025_0025 == false)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 64)));
            ctx->SetU64(31, unchecked((ulong)(long)(int)2092472u));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00253ED0(ctx, ram);
            ctx->SetS32(2, 5308416);
            // The bytes at stack offsets 0 and 1 are sign-extended and checked against the words
            // at offsets 16 and 20 of a global block. Register 2 ends as 0 only when 0 < byte0 <
            // word16 - 1 and 0 < byte1 < word20 - 1, and as 1 otherwise; for example, word16 = 10
            // accepts byte0 from 1 to 8.
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            bool T_0025_0056 = ctx->GetS64(3) <= ctx->GetS64(0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944416)));
            if (T_0025_0056 == false)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 16)));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                bool T_0025_005A = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 1)));
                if (T_0025_005A == false)
                {
                    // Shifting left by 24 and then arithmetically right by 24 sign-extends the
                    // second byte.
                    ctx->SetS32(2, unchecked((int)(uint)ctx->GetU32(2) << 24));
                    ctx->SetS32(3, ctx->GetS32(2) >> 24);
                    bool T_0025_005E = ctx->GetS64(3) <= ctx->GetS64(0);
                    ctx->SetS32(2, 1);
                    if (T_0025_005E) goto L_0022_0664;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 20)));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                    bool T_0025_0063 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (T_0025_0063) goto L_0022_0664;
                }
            }
            ctx->SetS32(2, 1);
            L_0022_0664:
            bool T_0025_006E = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4294944416)));
            if (T_0025_006E == false)
            {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, unchecked((ulong)(long)(int)2092572u));
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 32)));
                sub_00248DB8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, unchecked((ulong)(long)(int)2092584u));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00248DC0(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12)));
                ctx->SetS32(16, unchecked((int)(uint)ctx->GetU32(16) << 2));
                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(3)));
                // If bit 3 of the selected byte is set, F20 is zeroed.
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) >> 3)));
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                bool T_0025_0077 = ctx->GetU64(2) != ctx->GetU64(0);
                if (T_0025_0077)
                {
                    ctx->SetFpuBits(20, (uint)ctx->GetU32(0));
                }
            }
            ctx->SetFpuBits(0, (uint)ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx ->F[20]);
            bool T_0025_002D = ctx->Cop1Condition == false;
            ctx->SetS32(3, 1);
            // If F20 is still positive, the value at offset 536 of the pointer-64 object selects a
            // scale. The values 1 and 2 each multiply F20 by their own constant, and any other
            // value leaves it unchanged.
            if (T_0025_002D == false)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 64)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 536)));
                bool T_0025_0050 = ctx->GetU64(4) == ctx->GetU64(3);
                ctx->SetS32(2, 2);
                if (T_0025_0050)
                {
                    ctx->SetS32(1, unchecked((int)1061158912u));
                    ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
                    int T_0025_0053 = 1;
                    ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx ->F[0]);
                    if (T_0025_0053 != 0) goto L_0022_06A4;
                }
                bool T_0025_0036 = ctx->GetU64(4) != ctx->GetU64(2);
                if (T_0025_0036 == false)
                {
                    ctx->SetS32(1, 1056964608);
                    ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
                    ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx ->F[0]);
                    goto L_0022_06A4;
                }
                // Every path into the following block computes F0 = F20 + F22.
                ctx->F[0] = Ps2Float.Add(ctx->F[20], ctx->F[22]);
                goto L_0022_06A8;
            }
        }
        L_0022_06A4:
        ctx->F[0] = Ps2Float.Add(ctx->F[20], ctx->F[22]);
        L_0022_06A8:
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 92)));
        // Field 84 gets the final F20, and field 92 grows by F23 × (1 + F20 + F22). For example,
        // F23 = 2, F20 = 0.5 and F22 = 0 add 3.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 84), ctx->GetFpuBits(20));
        ctx->SetU64(3, ctx->GetU64(0) | 65531ul);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 64)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[23], ctx->F[0]);
        ctx->F[0] = Ps2Float.Add(ctx->F[23], ctx->F[0]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 92), ctx->GetFpuBits(1));
        // The unsigned 16-bit value at offset 1508 of the pointer-64 object is compared with
        // 65531, built by ORing with register 0. Field 120 is rewritten only for other values.
        ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 1508)));
        bool T_0025_0088 = ctx->GetU64(5) == ctx->GetU64(3);
        ctx->SetS32(2, 4784128);
        if (T_0025_0088 == false)
        {
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 9172)));
            ctx->SetU64(31, unchecked((ulong)(long)(int)2092768u));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001DFEA0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                ctx->SetU64(31, unchecked((ulong)(long)(int)2092788u));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // Field 120 takes the float at offset 132 of the found object when sub_001BA7E8
                // returns zero, and the float at offset 64 from the address given to sub_001DFEA0
                // when it returns nonzero. It takes 0.0 when sub_001DFEA0 returns zero.
                sub_001BA7E8(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 132)));
                }
                else
                {
                    int T_0025_0093 = 1;
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 64)));
                    if (T_0025_0093 != 0) goto L_0022_07D8;
                }
            }
            else
            {
                ctx->SetFpuBits(0, (uint)ctx->GetU32(0));
            }
            L_0022_07D8:
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 120), ctx->GetFpuBits(0));
        }
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 68)));
        ctx->SetS32(1, -1029701632);
        ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
        // While field 68 is above a constant bound, it drops by a global float times another
        // constant. A single step can carry it below the bound.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx ->F[2]);
        bool T_0025_0009 = ctx->Cop1Condition == false;
        ctx->SetS32(2, 5308416);
        if (T_0025_0009 == false)
        {
            ctx->SetS32(1, 1004142592);
            ctx->SetU64(1, ctx->GetU64(1) | 29711ul);
            ctx->SetFpuBits(1, (uint)ctx->GetU32(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 2400)));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 68), ctx->GetFpuBits(0));
        }
        ctx->SetU64(31, unchecked((ulong)(long)(int)2092884u));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // The updated record is passed to sub_00250048 before the saved registers are restored.
        sub_00250048(ctx, ram);
        // Restores what the prologue saved, at the same offsets, then frees the frame; OnReturn
        // receives the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 120)));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 104)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

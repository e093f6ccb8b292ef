/*
 * Works on a vector through the emulated CPU registers in ctx and the emulated RAM. Arguments
 * arrive in registers 4 to 7 and are kept in registers 16 to 19, whose full 128-bit values are
 * saved in the frame and restored before returning. A working vector at sp+0..11 starts as the
 * first two floats at the register-5 pointer with a zero third. It passes through sub_00152390, is
 * rescaled when its length is nonzero, and is transformed by a buffer that sub_003DB990 receives,
 * unless its first two components are both zero. The register-7 value then chooses how the three
 * floats at the register-4 pointer are adjusted, and every path ends with a call to sub_0030D118.
 * When register 6 is zero, only the frame setup and teardown run.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00152A80(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true the method returns before the stack
        // pointer moves, so that path has no frame or saved register to undo.
        if (RuntimeDispatcher.CheckEntry(1387136u, ctx, ram)) return;
        // Register 29 is the stack pointer; this reserves a 224-byte frame. Layout used below:
        // sp+0..11 the working vector, sp+16..75 the buffer given to sub_003DB990, sp+80..139
        // scratch vectors, sp+144 the saved return address, and sp+160..223 the four saved 128-bit
        // registers.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        // Register 0 always reads zero on this CPU, so adding it makes each of these a plain copy.
        // Register 3 keeps the register-5 pointer before register 5 is reused as a call argument.
        ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 208), (ctx->GetVec(16)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 192), (ctx->GetVec(17)));
        // Each of registers 16 to 19 is overwritten only after its old 128-bit value is in the
        // frame. Registers 16, 17 and 19 then carry arguments 4, 6 and 7 across the calls, because
        // registers 4 to 7 are reloaded for every call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160), (ctx->GetVec(19)));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176), (ctx->GetVec(18)));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        // A zero register-6 pointer, tested through its copy in register 17, skips all work and
        // goes straight to the frame restore.
        var veq = ctx->GetU64(17) == ctx->GetU64(0);
        // The incoming return address is stored before any call changes register 31. It is read
        // back at the end and handed to OnReturn.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 144), (ctx->GetU64(31)));
        if (!veq)
        {
            // Register 18 becomes 1 only when the word at offset 1780 of the register-6 object is
            // 3. XOR with 3 gives zero exactly then, and the unsigned test against 1 turns zero
            // into 1. Example: 3 ^ 3 = 0 gives 1, while 2 ^ 3 = 1 gives 0.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 1780))));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4)));
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
            ctx->SetU64(2, ctx->GetU64(2) ^ 3UL);
            // The source's first two floats go to sp+4 and sp+0, and a zero word from register 0
            // goes to sp+8, so the working vector starts as (x, y, 0).
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4), (ctx->GetFpuBits(1)));
            ctx->SetU64(18, (ctx->GetU64(2) < 1UL ? 1UL : 0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (ctx->GetFpuBits(0)));
            ctx->SetU64(6, (ctx->GetU64(19) + ctx->GetU64(0)));
            // Register 31 gets the resume address before each call.
            ctx->SetU64(31, 1387224);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8), (ctx->GetU32(0)));
            // At this call registers 4 and 5 both hold the first argument, since register 4 is
            // still unchanged from entry, and register 6 holds the register-7 value.
            sub_00152390(ctx, ram);
            // The working vector is reread after the call, and its squared components are summed
            // and square-rooted into a Euclidean length in F1.
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
            // F9 takes register 0's bits, which is 0.0. It serves as the zero for the comparisons
            // until it is reloaded from the buffer further down.
            ctx->SetFpuBits(9, (ctx->GetU32(0)));
            // Rescaling happens only for a nonzero length, so a zero-length vector is never
            // divided by.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[9]);
            var vcond = ctx->Cop1Condition == true;
            // F0 is reloaded from sp+0 on both paths, so after the branch it holds the first
            // component, scaled or not.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
            if (!vcond)
            {
                // Each constant is built by loading an upper half, with 16 lower bits ORed in
                // where present. Here the constant is divided by the length, and each component is
                // multiplied by the quotient in place. The vector keeps its direction and gets a
                // length equal to that constant.
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, (ctx->GetU32(1)));
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8), (ctx->GetFpuBits(1)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (ctx->GetFpuBits(2)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4), (ctx->GetFpuBits(0)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
            }
            // When the first component is nonzero, the second test is bypassed. When it is zero
            // and the second component is zero too, skipToCall jumps straight to sub_0030D118 with
            // register 4 already set. Example: (0, 0, z) skips, while (0, 0.5, z) and (0.2, 0, z)
            // go on.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[9]);
            var vcond_4 = ctx->Cop1Condition != true;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
            var skipToCall = false;
            if (!vcond_4)
            {
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[9]);
                var veq_5 = ctx->Cop1Condition == true;
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                skipToCall = veq_5;
            }
            if (!skipToCall)
            {
                // Both paths give sub_003DB990 the buffer at sp+16 in register 4. They differ only
                // in how the float argument in F12 is formed.
                var veq_6 = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetS32(4, (ctx->GetS32(29) + 16));
                if (!veq_6)
                {
                    // When register 18 is set, F12 is the float at offset 1804 of the register-6
                    // object, minus one built constant and then times another.
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 1804)));
                    ctx->SetS32(1, 1119092736);
                    ctx->SetFpuBits(0, (ctx->GetU32(1)));
                    ctx->SetS32(1, 1015939072);
                    ctx->SetU64(1, ctx->GetU64(1) | 64054UL);
                    ctx->SetFpuBits(1, (ctx->GetU32(1)));
                    ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[0]);
                    ctx->SetU64(31, 1387412);
                    ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[1]);
                    sub_003DB990(ctx, ram);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
                }
                else
                {
                    // Otherwise the float triples at offsets 1632 and 1788 are copied to sp+80 and
                    // sp+96. Their difference, second minus first, goes to sp+128, with F8, F7 and
                    // F6 holding its components.
                    ctx->SetS32(2, (ctx->GetS32(17) + 1632));
                    ctx->SetS32(3, (ctx->GetS32(17) + 1788));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 1632)));
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4)));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 1788)));
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4)));
                    ctx->F[8] = Ps2Float.Sub(ctx->F[4], ctx->F[0]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8)));
                    ctx->F[7] = Ps2Float.Sub(ctx->F[5], ctx->F[2]);
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80), (ctx->GetFpuBits(0)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 84), (ctx->GetFpuBits(2)));
                    ctx->F[6] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[8], ctx->F[8]);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 88), (ctx->GetFpuBits(1)));
                    ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[7]);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 96), (ctx->GetFpuBits(4)));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 100), (ctx->GetFpuBits(5)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 104), (ctx->GetFpuBits(3)));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 128), (ctx->GetFpuBits(8)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 132), (ctx->GetFpuBits(7)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 136), (ctx->GetFpuBits(6)));
                    ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    // The difference is rescaled the same way as the working vector, and only when
                    // its length is nonzero. F12 is reloaded from sp+128 on both paths, so it
                    // holds the first component either way.
                    ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[9]);
                    var vcond_2 = ctx->Cop1Condition == true;
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 128)));
                    if (!vcond_2)
                    {
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(0, (ctx->GetU32(1)));
                        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
                        ctx->F[2] = Ps2Float.Mul(ctx->F[8], ctx->F[0]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 136), (ctx->GetFpuBits(1)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 128), (ctx->GetFpuBits(2)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 132), (ctx->GetFpuBits(0)));
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 128)));
                    }
                    ctx->SetS32(2, ctx->GetS32(29) + 128);
                    // The difference is copied to sp+112..123, and its first two components go to
                    // sub_0035DAE0 in F12 and F13.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 112), (ctx->GetFpuBits(12)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 116), (ctx->GetFpuBits(1)));
                    ctx->SetFpuBits(13, (ctx->GetFpuBits(1)));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8)));
                    ctx->SetU64(31, 1387624);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 120), (ctx->GetFpuBits(0)));
                    sub_0035DAE0(ctx, ram);
                    // The float result returns in F0, and its negation becomes F12. Register 4 is
                    // set again because sub_0035DAE0 need not preserve it.
                    ctx->F[12] = Ps2Float.Neg(ctx->F[0]);
                    ctx->SetU64(31, 1387636);
                    ctx->SetS32(4, (ctx->GetS32(29) + 16));
                    sub_003DB990(ctx, ram);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
                }
                // Register 2 is loaded with 2 for the test further down. Nothing in this method
                // writes sp+16..75, so the values read here come from the sub_003DB990 call. They
                // are read as four rows of three floats at a 16-byte stride (sp+16, +32, +48,
                // +64). Each output is x*row0 + y*row1 + z*row2 + row3, so the first output is
                // x*[sp+16] + y*[sp+32] + z*[sp+48] + [sp+64].
                ctx->SetS32(2, 2);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 20)));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
                ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24)));
                ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 36)));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 40)));
                ctx->F[8] = Ps2Float.Mul(ctx->F[5], ctx->F[8]);
                ctx->F[6] = Ps2Float.Mul(ctx->F[5], ctx->F[6]);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8)));
                ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[9]);
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48)));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 56)));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
                ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 52)));
                ctx->F[7] = Ps2Float.Mul(ctx->F[4], ctx->F[7]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);
                ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64)));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 68)));
                ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[9]);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 72)));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
                // The three results land in sp+80..91, overwriting whatever was there.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80), (ctx->GetFpuBits(2)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 88), (ctx->GetFpuBits(0)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 84), (ctx->GetFpuBits(1)));
                // The result is copied back over the working vector. The left/right load and store
                // pairs move the first 8 bytes through register 3 as one doubleword, and the last
                // 4 bytes go through register 4.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ctx->GetU32(29) + 87));
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, (ctx->GetU32(29) + 80));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 88))));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(29) + 7));
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx->GetU32(29)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8), (ctx->GetU32(4)));
                // Register 19 picks the final adjustment: 2 runs the threshold tests in the else
                // branch, 1 runs the scaled add below, and any other value only sets register 4
                // for the last call.
                if (ctx->GetU64(19) != ctx->GetU64(2))
                {
                    ctx->SetS32(2, 1);
                    var veq_9 = ctx->GetU64(19) != ctx->GetU64(2);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    if (!veq_9)
                    {
                        // When register 19 is 1, each working component is multiplied by another
                        // built constant and written back to sp+0..11. The scaled vector is also
                        // added into the three floats at the register-16 pointer, so a stored (1,
                        // 2, 3) plus a scaled (0.5, 0, 0) becomes (1.5, 2, 3).
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8)));
                        ctx->SetS32(6, 1);
                        ctx->SetS32(1, 1068826624);
                        ctx->SetU64(1, ctx->GetU64(1) | 49807UL);
                        ctx->SetFpuBits(1, (ctx->GetU32(1)));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
                        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4)));
                        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[1]);
                        ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[1]);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8)));
                        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), (ctx->GetFpuBits(3)));
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4), (ctx->GetFpuBits(4)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), (ctx->GetFpuBits(2)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4), (ctx->GetFpuBits(0)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), (ctx->GetFpuBits(1)));
                        ctx->SetU64(31, 1388160);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8), (ctx->GetFpuBits(5)));
                        // This call gets the register-16 pointer in registers 4 and 5 and 1 in
                        // register 6. Register 4 is reset to the register-6 object afterwards.
                        sub_00152390(ctx, ram);
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    }
                }
                else
                {
                    // When register 19 is 2, the first component is tested against two built
                    // thresholds. Above the first, the first float at the register-16 pointer
                    // gains the same constant used as the rescaling numerator. Below the second,
                    // it loses that constant, and in between it is left unchanged. At most one of
                    // the two updates happens per component.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29))));
                    ctx->SetS32(1, 1052966912);
                    ctx->SetU64(1, ctx->GetU64(1) | 61761UL);
                    ctx->SetFpuBits(0, (ctx->GetU32(1)));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                    if (ctx->Cop1Condition == true)
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(1, (ctx->GetU32(1)));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), (ctx->GetFpuBits(0)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
                    }
                    else
                    {
                        ctx->SetS32(1, -1094516736);
                        ctx->SetU64(1, ctx->GetU64(1) | 61761UL);
                        ctx->SetFpuBits(0, (ctx->GetU32(1)));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        var vcond_3 = ctx->Cop1Condition != true;
                        // F1 is reloaded with the second component on every path, including when
                        // neither test fires, so the next pair of tests always sees it.
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
                        if (!vcond_3)
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(1, (ctx->GetU32(1)));
                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), (ctx->GetFpuBits(0)));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
                        }
                    }
                    // The second component goes through the same pair of tests and adjusts the
                    // float at offset 4 of the register-16 pointer. Every path also sets register
                    // 4 to the register-6 object.
                    ctx->SetS32(1, 1052966912);
                    ctx->SetU64(1, ctx->GetU64(1) | 61761UL);
                    ctx->SetFpuBits(0, (ctx->GetU32(1)));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                    if (ctx->Cop1Condition == true)
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4)));
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(1, (ctx->GetU32(1)));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4), (ctx->GetFpuBits(0)));
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    }
                    else
                    {
                        ctx->SetS32(1, -1094516736);
                        ctx->SetU64(1, ctx->GetU64(1) | 61761UL);
                        ctx->SetFpuBits(0, (ctx->GetU32(1)));
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        var vcond_7 = ctx->Cop1Condition != true;
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        if (!vcond_7)
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4)));
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(1, (ctx->GetU32(1)));
                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4), (ctx->GetFpuBits(0)));
                        }
                    }
                }
            }
            // Every path that reaches here has register 4 holding the register-6 object. Register
            // 5 gets the register-16 pointer for sub_0030D118.
            ctx->SetU64(31, 1388172);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0030D118(ctx, ram);
        }
        // The four 128-bit registers and the return address are restored from the frame, and the
        // 224 bytes are released. OnReturn therefore receives the caller's return address, not the
        // one set for the last call.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 208)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 192)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 144)));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

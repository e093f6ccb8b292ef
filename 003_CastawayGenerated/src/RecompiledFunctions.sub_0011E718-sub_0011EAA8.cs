/*
 * Both routines run guest MIPS code against the CpuContext register file and the ram byte array,
 * using the usual MIPS register roles: 29 is the stack pointer, 31 the return address, 4 and 5 the
 * first arguments, 2 and F0 the results, and 16 and 17 are callee-saved. sub_0011E718 takes an
 * object pointer in register 4, reads fields such as +164, +156, +144 and +148, and builds a new
 * code in register 16 through a chain of comparisons and helper calls. Only when that code differs
 * from the value stored at +196 does it call sub_0010AD18 with the object and the new code, and
 * then store it. sub_0011EAA8 turns the integer in register 5 into a float result in F0, giving
 * zero for a zero input. Each method saves the registers it overwrites in a 48-byte stack frame
 * and restores them before handing the return address to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// C# reconstruction of native Ratchet &amp; Clank code, recompiled from MIPS R5900 to C#.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from R&C2 0x0011e718
    /// </summary>
    public static void sub_0011E718(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry, the body is skipped entirely, so
        // no frame is pushed.
        if (RuntimeDispatcher.CheckEntry(0x0011E718, ctx, ram)) return;
        // Builds a 48-byte frame with the return address at offset 0, register 17 at 16 and
        // register 16 at 32; all three are restored at the end before the stack pointer is moved
        // back.
        ctx->S32(29) = (ctx->S32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (ctx->U32(29) + 16u), (ctx->V128(17)));
        Ps2Memory.Write128(ctx, ram, (ctx->U32(29) + 32u), (ctx->V128(16)));
        // Register 17 keeps the object pointer from argument register 4 for the whole method,
        // because register 4 is reused as a call argument.
        ctx->U64(17) = (ctx->U64(4) + ctx->U64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->U32(29) + 0u), (ctx->U64(31)));
        // Field +164 selects the branch: 6 and above take the block below, and smaller values fall
        // through to the +156 test.
        ctx->S32(3) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(17) + 164u));
        ctx->U64(2) = (ulong)((ctx->S64(3) < 6L) ? 1 : 0);
        bool condition = !((ctx->U64(2) == ctx->U64(0)));
        // Register 16 starts as the current value at +196. Every path ends at L4 or L5, which
        // compare it against +196, so only a change is reported and stored.
        ctx->S32(16) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(17) + 196u));
        if (!condition) 
        {
            // Within this block +164 maps 6 to 15, 7 to 16 and 8 to 17. Any other value reloads
            // +196 into register 2 and jumps to L5, where it equals register 16, so nothing
            // changes.
            ctx->S32(2) = 7;
            bool condition1 = ((ctx->U64(3) == ctx->U64(2)));
            ctx->U64(2) = (ulong)((ctx->S64(3) < 8L) ? 1 : 0);
            if (!condition1) 
            {
                bool condition2 = ((ctx->U64(2) == ctx->U64(0)));
                ctx->S32(2) = 6;
                if (!condition2) 
                {
                    if (((ctx->U64(3) == ctx->U64(2))))
                    {
                        ctx->S32(16) = 15;
                        goto L4;
                    }
                    else
                    {
                        // The constant flag makes the goto unconditional. The load above it still
                        // runs first, which gives L5 an unchanged value to compare.
                        const int condition3 = 1;
                        ctx->S32(2) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(17) + 196u));
                        if (condition3 != 0) goto L5;
                    }
                }
                ctx->S32(2) = 8;
                if (((ctx->U64(3) == ctx->U64(2))))
                {
                    ctx->S32(16) = 17;
                    goto L4;
                }
                else
                {
                    const int condition4 = 1;
                    ctx->S32(2) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(17) + 196u));
                    if (condition4 != 0) goto L5;
                }
            }
            const int condition5 = 1;
            ctx->S32(16) = 16;
            if (condition5 != 0) goto L4;
        }
        // Below 6, a +156 value of 1 runs the helper-driven mapping; any other value goes on to
        // test whether the current code is 10.
        ctx->S32(3) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(17) + 156u));
        ctx->S32(2) = 1;
        bool condition6 = !((ctx->U64(3) == ctx->U64(2)));
        ctx->S32(2) = 10;
        if (!condition6) 
        {
            // Register 31 is loaded with the guest return address before each call, which matches
            // a jump-and-link; the callee hands it back through OnReturn.
            ctx->U64(31) = 1173396uL;
            ctx->S32(4) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(17) + 144u));
            // Called with the word at +144. A zero result skips the indirect call and just rereads
            // +164.
            sub_001DD520(ctx, ram);
            if (((ctx->U64(2) == ctx->U64(0))))
            {
                ctx->S32(3) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(17) + 164u));
            }
            else
            {
                // Dispatches through a table reached from the object's first word. The signed
                // 16-bit value at +520 is added to the object pointer to form the argument, and
                // the word at +524 is the call target. For example, an adjustment of 8 passes the
                // object address plus 8.
                ctx->S32(3) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(17) + 0u));
                ctx->S32(4) = (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->U32(3) + 520u));
                ctx->S32(2) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(3) + 524u));
                var temp = ctx->U32(2);
                ctx->U64(31) = 1173424uL;
                ctx->S32(4) = (ctx->S32(17) + ctx->S32(4));
                RuntimeDispatcher.CallIndirect(temp, ctx, ram);
                bool condition7 = ((ctx->U64(2) == ctx->U64(0)));
                // A nonzero result from the indirect call forces code 18 and also stores it at
                // +348. Register 2 can be set to 18 before the test because the test uses the flag
                // already computed above.
                ctx->S32(2) = 18;
                if (!condition7) 
                {
                    ctx->S32(16) = 18;
                    const int condition8 = 1;
                    Ps2Memory.Write32(ctx, ram, (ctx->U32(17) + 348u), (ctx->U32(2)));
                    if (condition8 != 0) goto L4;
                }
                ctx->S32(3) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(17) + 164u));
            }
            // Each test compares +164 in register 3 against the value the previous step left in
            // register 2, then loads the next value. The mapping is 3 to 1, 1 to 2, 2 to 4 and 4
            // to 3. Any value other than 5 leaves the code unchanged.
            ctx->S32(2) = 3;
            bool condition9 = !((ctx->U64(3) == ctx->U64(2)));
            ctx->S32(2) = 1;
            if (!condition9) 
            {
                const int condition10 = 1;
                ctx->S32(16) = 1;
                if (condition10 != 0) goto L4;
            }
            bool condition11 = !((ctx->U64(3) == ctx->U64(2)));
            ctx->S32(2) = 2;
            if (!condition11) 
            {
                const int condition12 = 1;
                ctx->S32(16) = 2;
                if (condition12 != 0) goto L4;
            }
            bool condition13 = !((ctx->U64(3) == ctx->U64(2)));
            ctx->S32(2) = 4;
            if (!condition13) 
            {
                const int condition14 = 1;
                ctx->S32(16) = 4;
                if (condition14 != 0) goto L4;
            }
            bool condition15 = ((ctx->U64(3) == ctx->U64(2)));
            ctx->S32(2) = 5;
            if (!condition15) 
            {
                bool condition16 = !((ctx->U64(3) == ctx->U64(2)));
                if (condition16)
                {
                    ctx->S32(2) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(17) + 196u));
                    goto L5;
                }
                // For a +164 value of 5, the helper is called with the word at +144 plus 132, and
                // with 1. The signed 16-bit value at the returned address drives the float test
                // below.
                ctx->S32(4) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(17) + 144u));
                ctx->S32(5) = 1;
                ctx->U64(31) = 1173532uL;
                ctx->S32(4) = (ctx->S32(4) + 132);
                sub_00215868(ctx, ram);
                ctx->S32(3) = (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->U32(2)));
                // Each float constant is built by setting the upper bits and ORing 4059 into the
                // low bits. It is then moved into an FPU register as raw bits, not converted.
                ctx->S32(1) = 1073741824;
                ctx->FpuBits(3) = (ctx->U32(1));
                ctx->FpuBits(0) = (ctx->U32(3));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->FpuBits(0));
                ctx->S32(1) = -1085734912;
                ctx->U64(1) = ctx->U64(1) | 4059UL;
                ctx->FpuBits(1) = ctx->U32(1);
                ctx->S32(1) = -1068957696;
                ctx->U64(1) = ctx->U64(1) | 4059UL;
                ctx->FpuBits(2) = ctx->U32(1);
                // F3 becomes (value − F3 constant) × F1. If F3 is below F2, the first branch adds
                // the constant it builds. If F3 exceeds the constant loaded into F0 between the
                // branches, the second branch subtracts the same bit pattern. This brings F3 into
                // one range before the comparison.
                ctx->F[3] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
                ctx->Cop1Condition = (Ps2Float.CompareLt(ctx->F[3], ctx->F[2]));
                if ((ctx->Cop1Condition))
                {
                    ctx->S32(1) = 1086914560;
                    ctx->U64(1) = ctx->U64(1) | 4059UL;
                    ctx->FpuBits(0) = ctx->U32(1);
                    ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                }
                ctx->S32(1) = 1078525952;
                ctx->U64(1) = ctx->U64(1) | 4059UL;
                ctx->FpuBits(0) = ctx->U32(1);
                ctx->Cop1Condition = (Ps2Float.CompareLt(ctx->F[0], ctx->F[3]));
                if (!(ctx->Cop1Condition))
                {
                    // Both branches end by loading the float at +200 as raw bits. An exact match
                    // leaves the code unchanged, and any other result sets code 3.
                    ctx->FpuBits(0) = (Ps2Memory.Read32(ctx, ram, (ctx->U32(17) + 200u)));
                }
                else
                {
                    ctx->S32(1) = 1086914560;
                    ctx->U64(1) = ctx->U64(1) | 4059UL;
                    ctx->FpuBits(0) = ctx->U32(1);
                    ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
                    ctx->FpuBits(0) = (Ps2Memory.Read32(ctx, ram, (ctx->U32(17) + 200u)));
                }
                ctx->Cop1Condition = (Ps2Float.CompareEq(ctx->F[0], ctx->F[3]));
                if ((ctx->Cop1Condition))
                {
                    ctx->S32(2) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(17) + 196u));
                    goto L5;
                }
            }
            const int condition17 = 1;
            ctx->S32(16) = 3;
            if (condition17 != 0) goto L4;
        }
        // Reached when +164 is below 6 and +156 is not 1. With a current code of 10, the 16-bit
        // value at +1352 of the +144 object is tested. Subtracting 1 and comparing unsigned
        // against 2 accepts only 1 and 2; for example, 0 wraps to a huge unsigned value and fails.
        if (((ctx->U64(16) == ctx->U64(2))))
        {
            ctx->S32(4) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(17) + 144u));
            ctx->S32(2) = (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->U32(4) + 1352u));
            ctx->S32(2) = (ctx->S32(2) + -1);
            ctx->U64(2) = (ulong)((ctx->U64(2) < 2UL) ? 1 : 0);
            bool condition18 = ((ctx->U64(2) == ctx->U64(0)));
            ctx->S32(2) = 9;
            if (condition18)
            {
                goto L4;
            }
            // On acceptance, 9 is stored at both +196 and +348 before sub_001DD808 runs, with the
            // +144 object still in register 4. +196 is then reread, so L5 compares whatever it now
            // holds with register 16.
            Ps2Memory.Write32(ctx, ram, (ctx->U32(17) + 196u), (ctx->U32(2)));
            ctx->U64(31) = 1173748uL;
            Ps2Memory.Write32(ctx, ram, (ctx->U32(17) + 348u), (ctx->U32(2)));
            sub_001DD808(ctx, ram);
            const int condition19 = 1;
            ctx->S32(2) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(17) + 196u));
            if (condition19 != 0) goto L5;
        }
        // sub_00120B38 receives the object. A zero result checks a second helper value, and a
        // nonzero result checks flag bits of an entry reached through +148.
        ctx->U64(31) = 1173764uL;
        ctx->U64(4) = (ctx->U64(17) + ctx->U64(0));
        sub_00120B38(ctx, ram);
        bool condition20 = !((ctx->U64(2) == ctx->U64(0)));
        if (!condition20) 
        {
            ctx->S32(4) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(17) + 144u));
            ctx->S32(5) = 2;
            ctx->U64(31) = 1173788uL;
            ctx->S32(4) = (ctx->S32(4) + 132);
            // Same helper as above, but with 2 as the second argument. A nonzero 16-bit value
            // gives code 8. A zero value gives 9 unless the code is already above 8; for example,
            // 3 becomes 9 while 12 stays 12.
            sub_00215868(ctx, ram);
            ctx->S32(3) = (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->U32(2)));
            bool condition21 = !((ctx->U64(3) == ctx->U64(0)));
            if (condition21) 
            {
                ctx->S32(16) = 8;
                goto L4;
            }
            ctx->S32(2) = 8;
            ctx->S32(3) = 9;
            ctx->U64(2) = (ulong)((ctx->S64(2) < ctx->S64(16)) ? 1 : 0);
            const int condition22 = 1;
            if ((ctx->U64(2) == 0UL))
            {
                ctx->U64(16) = (ctx->U64(3));
            }
            if (condition22 != 0) goto L4;
        }
        else
        {
            ctx->S32(2) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(17) + 148u));
        }
        // The entry index is the word at +924 plus 8 of the +148 object, and −1 means there is no
        // entry, so the flags count as 0. Otherwise the flags are the word at offset 56 of the
        // entry found at index × 208 past the base pointer held at +924 plus 76. For example,
        // index 2 reads base + 416 + 56.
        ctx->S32(3) = -1;
        ctx->S32(4) = (ctx->S32(2) + 924);
        ctx->S32(5) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(4) + 8u));
        bool condition23 = ((ctx->U64(5) == ctx->U64(3)));
        ctx->U64(6) = (ctx->U64(2) + ctx->U64(0));
        if (!condition23) 
        {
            ctx->S32(2) = 208;
            ctx->S32(3) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(4) + 76u));
            // Only the low 32 bits of the product are used as the offset; LO and HI are set to
            // mirror the multiply unit.
            long product = (long)ctx->S32(5) * (long)ctx->S32(2);
            ctx->LO = (ulong)(int)product;
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->S32(2) = (int)product;
            ctx->S32(2) = (ctx->S32(2) + ctx->S32(3));
            const int condition24 = 1;
            ctx->S32(3) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(2) + 56u));
            if (condition24 != 0) goto L0;
        }
        ctx->U64(3) = (ctx->U64(0) + ctx->U64(0));
        // If bit 131072 is clear, the code becomes 0. If it is set, the flags are fetched again
        // and bit 0 is tested, and a set bit 0 also gives 0.
        L0:
        ctx->S32(2) = 131072;
        ctx->U64(2) = (ctx->U64(3) & ctx->U64(2));
        bool condition25 = ((ctx->U64(2) == ctx->U64(0)));
        // Register 6 keeps the +148 pointer so each lookup can rebuild the +924 base. Every later
        // read repeats the same index and multiply.
        ctx->S32(3) = (ctx->S32(6) + 924);
        if (!condition25) 
        {
            ctx->S32(2) = -1;
            ctx->S32(4) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(3) + 8u));
            bool condition26 = ((ctx->U64(4) == ctx->U64(2)));
            ctx->S32(2) = 208;
            if (!condition26) 
            {
                ctx->S32(3) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(3) + 76u));
                long product = (long)ctx->S32(4) * (long)ctx->S32(2);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->S32(2) = (int)product;
                ctx->S32(2) = (ctx->S32(2) + ctx->S32(3));
                const int condition27 = 1;
                ctx->S32(2) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(2) + 56u));
                if (condition27 != 0) goto L1;
            }
            ctx->U64(2) = (ctx->U64(0) + ctx->U64(0));
            L1:
            ctx->U64(2) = (ctx->U64(2) & 1UL);
            bool condition28 = ((ctx->U64(2) == ctx->U64(0)));
            ctx->S32(3) = (ctx->S32(6) + 924);
            if (condition28) goto L2;
        }
        const int condition29 = 1;
        ctx->U64(16) = (ctx->U64(0) + ctx->U64(0));
        if (condition29 != 0) goto L4;
        L2:
        ctx->S32(2) = -1;
        ctx->S32(4) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(3) + 8u));
        bool condition30 = ((ctx->U64(4) == ctx->U64(2)));
        ctx->S32(2) = 208;
        if (!condition30) 
        {
            ctx->S32(3) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(3) + 76u));
            long product = (long)ctx->S32(4) * (long)ctx->S32(2);
            ctx->LO = (ulong)(int)product;
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->S32(2) = (int)product;
            ctx->S32(2) = (ctx->S32(2) + ctx->S32(3));
            const int condition31 = 1;
            ctx->S32(2) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(2) + 56u));
            if (condition31 != 0) goto L3;
        }
        ctx->U64(2) = (ctx->U64(0) + ctx->U64(0));
        L3:
        ctx->U64(3) = (ctx->U64(2) & 32UL);
        ctx->S32(16) = 5;
        ctx->S32(2) = 7;
        if ((ctx->U64(3) != 0UL))
        {
            ctx->U64(16) = (ctx->U64(2));
        }
        L4:
        ctx->S32(2) = (int)Ps2Memory.Read32(ctx, ram, (ctx->U32(17) + 196u));
        L5:
        bool condition32 = ((ctx->U64(2) == ctx->U64(16)));
        ctx->U64(4) = (ctx->U64(17) + ctx->U64(0));
        if (!condition32) 
        {
            ctx->U64(31) = 1174020uL;
            ctx->U64(5) = (ctx->U64(16) + ctx->U64(0));
            sub_0010AD18(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->U32(17) + 196u), (ctx->U32(16)));
        }
        // Restores registers 16, 17 and 31 from the frame, pops it and returns through the
        // dispatcher with the saved return address.
        ctx->V128(16) = (Ps2Memory.Read128(ctx, ram, (ctx->U32(29) + 32u)));
        ctx->V128(17) = (Ps2Memory.Read128(ctx, ram, (ctx->U32(29) + 16u)));
        ctx->U64(31) = (Ps2Memory.Read64(ctx, ram, (ctx->U32(29) + 0u)));
        ctx->S32(29) = (ctx->S32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->U32(31));
    }

    /// <summary>
    /// Recompiled from R&C2 0x0011eaa8
    /// </summary>
    public static void sub_0011EAA8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry, the body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x0011EAA8, ctx, ram)) return;
        // The frame holds the return address at 0, register 16 at 16 and the raw bits of F20 at
        // 32. F20 must be saved because it is reused for the converted argument and has to be kept
        // for the caller.
        ctx->S32(29) = (ctx->S32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (ctx->U32(29) + 16u), (ctx->V128(16)));
        Ps2Memory.Write64(ctx, ram, (ctx->U32(29) + 0u), (ctx->U64(31)));
        ctx->U64(16) = (ctx->U64(5) + ctx->U64(0));
        // A zero argument returns F0 as raw zero bits, which is positive zero, and skips the
        // helper call.
        bool condition = !((ctx->U64(16) == ctx->U64(0)));
        Ps2Memory.Write32(ctx, ram, (ctx->U32(29) + 32u), (ctx->FpuBits(20)));
        if (!condition) 
        {
            ctx->FpuBits(0) = (ctx->U32(0));
            const int condition1 = 1;
            ctx->V128(16) = (Ps2Memory.Read128(ctx, ram, (ctx->U32(29) + 16u)));
            if (condition1 != 0) goto L1;
        }
        // The integer argument is converted to float in F20 and also passed in F12, the first
        // float argument register, to sub_0035D6E8, whose result comes back in F0.
        ctx->FpuBits(20) = (ctx->U32(16));
        ctx->F[20] = Ps2Float.CvtSW((int)ctx->FpuBits(20));
        ctx->U64(31) = 1174240uL;
        ctx->FpuBits(12) = (ctx->FpuBits(20));
        sub_0035D6E8(ctx, ram);
        ctx->S32(1) = 1065353216;
        ctx->FpuBits(1) = (ctx->U32(1));
        // When F0 exceeds the constant just loaded into F1, the integer is stepped one toward zero
        // and scaled by the constant built inside the branch. Otherwise, F20 is scaled by the
        // constant built after the branch.
        ctx->Cop1Condition = (Ps2Float.CompareLt(ctx->F[1], ctx->F[0]));
        bool condition2 = !(ctx->Cop1Condition);
        // Register 4 flags arguments below 1: those use argument + 1, and the rest use argument −
        // 1. So 5 becomes 4 and −3 becomes −2 before conversion.
        ctx->U64(4) = (ulong)((ctx->S64(16) < 1L) ? 1 : 0);
        if (!condition2) 
        {
            ctx->S32(2) = (ctx->S32(16) + 1);
            ctx->S32(3) = (ctx->S32(16) + -1);
            // This is the same bit pattern as the F1 multiplier in sub_0011E718.
            ctx->S32(1) = -1085734912;
            ctx->U64(1) = ctx->U64(1) | 4059UL;
            ctx->FpuBits(1) = ctx->U32(1);
            if ((ctx->U64(4) == 0UL))
            {
                ctx->U64(2) = (ctx->U64(3));
            }
            ctx->FpuBits(0) = (ctx->U32(2));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->FpuBits(0));
            const int condition3 = 1;
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            if (condition3 != 0) goto L0;
        }
        ctx->S32(1) = -1094123520;
        ctx->U64(1) = ctx->U64(1) | 4059UL;
        ctx->FpuBits(0) = ctx->U32(1);
        ctx->F[0] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
        L0:
        ctx->V128(16) = (Ps2Memory.Read128(ctx, ram, (ctx->U32(29) + 16u)));
        L1:
        ctx->U64(31) = (Ps2Memory.Read64(ctx, ram, (ctx->U32(29) + 0u)));
        // F20 gets back the caller's raw bits, while F0 keeps the result as the stack frame is
        // popped.
        ctx->FpuBits(20) = (Ps2Memory.Read32(ctx, ram, (ctx->U32(29) + 32u)));
        ctx->S32(29) = (ctx->S32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->U32(31));
    }
}

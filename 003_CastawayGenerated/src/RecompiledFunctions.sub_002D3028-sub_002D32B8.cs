/*
 * These three routines work on one object whose address arrives in register 4. They operate on a
 * register file in CpuContext and a flat ram buffer through Ps2Memory, following MIPS conventions:
 * register 0 reads as zero, register 29 is the stack pointer, register 31 holds the return address
 * and register 2 the result. sub_002D32B8 sets the object up: it fills the word at +184, runs a
 * fixed series of calls on the sub-part at +136, and sets +164 and +172 to 1. sub_002D3190 checks
 * +164, +192 and +188 and returns 0 or 1. sub_002D3028 adjusts the signed word at +188. All three
 * share a global word at 4784128 + 10540, which is filled on first need and then passed to
 * sub_002737C8 together with a constant.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Changes the signed word at object+188 in one of four ways. A negative value is reset to 0.
    /// If its product with the global at 4849664 - 25496 is above a sub_0034B468 result, it is
    /// replaced by a second sub_0034B468 result divided by that global. If it is above the global
    /// at 4849664 - 25500, it is clamped to that global. Otherwise it is left unchanged. Each path
    /// first calls sub_002737C8.
    /// </summary>
    public static unsafe void sub_002D3028(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the stack frame.
        if (RuntimeDispatcher.CheckEntry(0x002D3028, ctx, ram)) return;
        // Opens a 64-byte frame: register 31 is saved at offset 0 and registers 18, 17 and 16 at
        // 16, 32 and 48, and they are read back in the same layout at L_002D3178.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), (ctx->GetVec(17)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), (ctx->GetVec(16)));
        // Register 17 keeps the object address across calls because register 4 is reused for
        // arguments; adding register 0 is a plain copy.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), (ctx->GetVec(18)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), (ctx->GetU64(31)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 188)));
        ctx->SetS32(18, 4849664);
        // A negative field takes this path and ends with the field set to 0.
        if (!(ctx->GetS64(2) >= 0L)) {
            ctx->SetS32(16, 4784128);
            // The shared word is read into register 2, which decides whether it needs filling, and
            // into register 4, the first argument to sub_002737C8.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540)));
            // A zero word is filled once: sub_003C03B0 gets 140, its register-2 result goes to
            // sub_00273678, and that call's register-2 result is stored back, so later calls skip
            // this step.
            if (!(ctx->GetU64(2) != ctx->GetU64(0))) {
                // Register 31 is set to the resume address before every call, which is why its
                // incoming value was saved at entry.
                ctx->SetU64(31, (ulong)(0x002D3064));
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, (ulong)(0x002D306C));
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 10540), (ctx->GetU32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540)));
            }
            ctx->SetS32(5, 939786240);
            ctx->SetU64(31, (ulong)(0x002D3080));
            ctx->SetU64(5, (ctx->GetU64(5) | 8607UL));
            sub_002737C8(ctx, ram);
            // Storing register 0 sets the field to exactly 0.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 188), (ctx->GetU32(0)));
            goto L_002D3178;
        }
        // Adding 4294941800 to a uint wraps modulo 2^32, so the address is 4849664 - 25496 =
        // 4824168.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294941800)));
        ctx->SetU64(31, (ulong)(0x002D3094));
        {
            // LO and HI get the full 64-bit product, but register 16 keeps only the low 32 bits:
            // 70000 * 70000 = 4,900,000,000 leaves 605,032,704.
            long __result = ((long)ctx->GetS32(2)) * ((long)ctx->GetS32(16));
            ctx->LO = (ulong)(int)(__result);
            ctx->HI = (ulong)(int)(__result >> 32);
            ctx->SetS32(16, (int)(__result));
        }
        // The product survives this call in register 16, which MIPS callers expect callees to
        // preserve.
        sub_0034B468(ctx, ram);
        // Register 2 becomes 1 when the call result is below the product. For example, a result of
        // 50 against a field of 3 and a global of 20 (product 60) gives 1.
        ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(16) ? 1UL : 0UL));
        // Register 16 is reset to the base of the shared word because the product is no longer
        // needed.
        ctx->SetS32(16, 4784128);
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540)));
            if (!(ctx->GetU64(2) != ctx->GetU64(0))) {
                ctx->SetU64(31, (ulong)(0x002D30B4));
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, (ulong)(0x002D30BC));
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 10540), (ctx->GetU32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540)));
            }
            ctx->SetS32(5, 939786240);
            ctx->SetU64(31, (ulong)(0x002D30D0));
            ctx->SetU64(5, (ctx->GetU64(5) | 8607UL));
            sub_002737C8(ctx, ram);
            ctx->SetU64(31, (ulong)(0x002D30D8));
            // The dividend is the result of this second sub_0034B468 call, not the first.
            sub_0034B468(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294941800)));
            {
                // Division follows MIPS results, not C# exceptions. A zero divisor leaves LO at -1
                // or 1 and HI at the dividend, and int.MinValue / -1 gives int.MinValue with
                // remainder 0. Otherwise the quotient truncates toward zero: 7 / -2 gives -3
                // remainder 1.
                int __a = ctx->GetS32(2);
                int __b = ctx->GetS32(3);
                if (__b == 0)
                {
                    ctx->LO = (ulong)((__a >= 0) ? -1 : 1);
                    ctx->HI = (ulong)__a;
                }
                else if (__a == int.MinValue && __b == -1)
                {
                    ctx->LO = 0xFFFFFFFF80000000UL;
                    ctx->HI = 0;
                }
                else
                {
                    ctx->LO = (ulong)(__a / __b);
                    ctx->HI = (ulong)(__a % __b);
                }
            }
            // The zero-divisor check runs only after LO and HI have already been set.
            if (ctx->GetU64(3) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 0x007);
            ctx->SetU64(2, ctx->LO);
            // The field becomes the quotient, e.g. 450 / 20 = 22.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 188), (ctx->GetU32(2)));
            goto L_002D3178;
        }
        ctx->SetS32(18, 4849664);
        // The field is compared with the global at 4849664 - 25500 = 4824164. With a global of 100
        // and a field of 150, the field is clamped to 100.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 188)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294941796)));
        ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL));
        bool isBelowLimit = ctx->GetU64(2) != ctx->GetU64(0);
        // The shared word is loaded before the branch because both paths below test it in register
        // 2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540)));
        if (isBelowLimit) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540)));
            if (!(ctx->GetU64(2) != ctx->GetU64(0))) {
                ctx->SetU64(31, (ulong)(0x002D311C));
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, (ulong)(0x002D3124));
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 10540), (ctx->GetU32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540)));
            }
            ctx->SetS32(5, 939786240);
            ctx->SetU64(31, (ulong)(0x002D3138));
            ctx->SetU64(5, (ctx->GetU64(5) | 8607UL));
            sub_002737C8(ctx, ram);
            // The global is read again because the calls in between may change register 2.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294941796)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 188), (ctx->GetU32(2)));
            goto L_002D3178;
        }
        // A field within the limit is not written, but sub_002737C8 still runs, with a different
        // constant.
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540)));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            // Register 5 gets its upper part in both arms, after the fill calls, since those calls
            // may change it.
            ctx->SetS32(5, 6553600);
        } else {
            ctx->SetU64(31, (ulong)(0x002D315C));
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)(0x002D3164));
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 10540), (ctx->GetU32(2)));
            ctx->SetS32(5, 6553600);
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540)));
        ctx->SetU64(31, (ulong)(0x002D3178));
        ctx->SetU64(5, (ctx->GetU64(5) | 44053UL));
        sub_002737C8(ctx, ram);
    // Every path joins here and restores registers in the layout saved at entry.
    L_002D3178:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 in register 2 only when the word at object+164 is zero, and 1 on every other path.
    /// The word at +192 chooses the extra calls: 1 checks +188, 2 calls sub_002737C8 and then
    /// sub_002E67C8, and any other value makes no calls.
    /// </summary>
    public static unsafe void sub_002D3190(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002D3190, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), (ctx->GetVec(17)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), (ctx->GetVec(16)));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), (ctx->GetU64(31)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 164)));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 192)));
        } else {
            // A zero at +164 returns 0 at once.
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            goto L_002D32A4;
        }
        ctx->SetS32(2, 1);
        // Both comparisons are made before branching. isOne selects the +188 path, and the
        // less-than-2 result sends 0 and negative values straight to return 1.
        bool isOne = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(2, (ctx->GetS64(3) < 2L ? 1UL : 0UL));
        if (!isOne) {
            bool isBelowTwo = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (isBelowTwo) {
                goto L_002D32A4;
            }
            ctx->SetS32(2, 2);
            // Values of 3 or more return 1 with no calls. Register 16 is restored here, so
            // L_002D32A8 skips the duplicate restore.
            if (ctx->GetU64(3) != ctx->GetU64(2)) {
                ctx->SetS32(2, 1);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
                goto L_002D32A8;
            }
            ctx->SetS32(2, 1);
            goto L_002D3264;
        }
        // Reads the field that sub_002D3028 maintains. Zero leads only to a sub_002737C8 call,
        // with the constant sub_002D3028 uses outside its within-limit path. A nonzero value uses
        // another constant and then calls sub_002E67C8.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 188)));
        ctx->SetS32(16, 4784128);
        if (!(ctx->GetU64(2) != ctx->GetU64(0))) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540)));
            // Register 5's upper part is set both before and inside the fill step, because the
            // calls there may change it.
            ctx->SetS32(5, 939786240);
            if (!(ctx->GetU64(2) != ctx->GetU64(0))) {
                ctx->SetU64(31, (ulong)(0x002D3200));
                ctx->SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, (ulong)(0x002D3208));
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 10540), (ctx->GetU32(2)));
                ctx->SetS32(5, 939786240);
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540)));
            ctx->SetU64(31, (ulong)(0x002D321C));
            ctx->SetU64(5, (ctx->GetU64(5) | 8607UL));
            sub_002737C8(ctx, ram);
            ctx->SetS32(2, 1);
            goto L_002D32A4;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540)));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540)));
        } else {
            ctx->SetU64(31, (ulong)(0x002D3238));
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)(0x002D3240));
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 10540), (ctx->GetU32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540)));
        }
        ctx->SetS32(5, -812056576);
        ctx->SetU64(31, (ulong)(0x002D3254));
        ctx->SetU64(5, (ctx->GetU64(5) | 56094UL));
        sub_002737C8(ctx, ram);
        ctx->SetU64(31, (ulong)(0x002D325C));
        // Register 17 still holds the object, so sub_002E67C8 receives it as its first argument.
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_002E67C8(ctx, ram);
        ctx->SetS32(2, 1);
        goto L_002D32A4;
    // Reached only when +192 is 2.
    L_002D3264:;
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540)));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540)));
        } else {
            ctx->SetU64(31, (ulong)(0x002D327C));
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)(0x002D3284));
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 10540), (ctx->GetU32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540)));
        }
        ctx->SetS32(5, 716111872);
        ctx->SetU64(31, (ulong)(0x002D3298));
        ctx->SetU64(5, (ctx->GetU64(5) | 62296UL));
        sub_002737C8(ctx, ram);
        ctx->SetU64(31, (ulong)(0x002D32A0));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_002E67C8(ctx, ram);
        ctx->SetS32(2, 1);
    L_002D32A4:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
    L_002D32A8:;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Prepares the object and marks it. Afterwards +164 and +172 hold 1 and register 2 returns 1,
    /// so sub_002D3190 skips its zero-return path while +164 stays set.
    /// </summary>
    public static unsafe void sub_002D32B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002D32B8, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), (ctx->GetVec(16)));
        // Register 16 holds the base of the shared word only until the fill step is done.
        ctx->SetS32(16, 4784128);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), (ctx->GetVec(18)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540)));
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), (ctx->GetVec(17)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), (ctx->GetU64(31)));
        if (!(ctx->GetU64(2) != ctx->GetU64(0))) {
            ctx->SetU64(31, (ulong)(0x002D32E4));
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)(0x002D32EC));
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 10540), (ctx->GetU32(2)));
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 10540)));
        ctx->SetS32(5, -1367343104);
        ctx->SetU64(31, (ulong)(0x002D3304));
        ctx->SetU64(5, (ctx->GetU64(5) | 63784UL));
        // Register 16 switches to object+136. From sub_0027D850 on, every call gets this address
        // as its first argument, and it survives each call because register 16 is preserved.
        ctx->SetS32(16, (int)(ctx->GetS32(18) + 136));
        sub_002737C8(ctx, ram);
        ctx->SetS32(4, 5046272);
        ctx->SetU64(31, (ulong)(0x002D3310));
        ctx->SetS32(4, (ctx->GetS32(4) + 6160));
        // The register-2 result of sub_00279B18 is kept at object+184.
        sub_00279B18(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 184), (ctx->GetU32(2)));
        ctx->SetU64(31, (ulong)(0x002D331C));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0027D850(ctx, ram);
        ctx->SetS32(17, 5046272);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        // Register 17 keeps 5046272 + 6720 = 5052992, so sub_0027DA00 and sub_00275C98 both get
        // the same second argument.
        ctx->SetS32(17, (int)(ctx->GetS32(17) + 6720));
        ctx->SetU64(31, (ulong)(0x002D3330));
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_0027DA00(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(0x002D333C));
        ctx->SetS32(5, 1);
        sub_00276758(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(0x002D3348));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0027E2A0(ctx, ram);
        ctx->SetU64(31, (ulong)(0x002D3350));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0027D910(ctx, ram);
        // sub_00275C98 receives five arguments: the sub-part, 5052992, 250, 0, and 5046272 + 6336
        // = 5052608 in register 8.
        ctx->SetS32(8, 5046272);
        ctx->SetS32(6, 250);
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(8, (int)(ctx->GetS32(8) + 6336));
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(0x002D336C));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00275C98(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(0x002D3378));
        ctx->SetS32(5, 255);
        sub_00276218(ctx, ram);
        ctx->SetU64(31, (ulong)(0x002D3380));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0027D190(ctx, ram);
        // The value 1 serves both as the return value and as the value written to both flags.
        ctx->SetS32(2, 1);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 164), (ctx->GetU32(2)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 172), (ctx->GetU32(2)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

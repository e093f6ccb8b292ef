/*
 * Adjusts three signed values and, when register 6 ends up nonzero, passes them on through
 * sub_001A3350 calls. The structure pointer arrives in register 4. Two values come from word +4 of
 * the results of sub_001A3218 with selectors 1 and 3 (registers 18 and 17). A third value
 * (register 16) comes from word +0x14 of the object reached through the pointer at 0x005108F0 and
 * then its +0x5C field. A nonzero +0x10 word in the structure subtracts its +0x1C word from all
 * three values and clamps each at zero. Otherwise +0x14 chooses between adding +0x1C up to a
 * byte-derived cap and resetting each value to that cap.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001EBF28(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has taken this entry address, the function returns
        // at once, before any frame is built or any register is changed.
        if (RuntimeDispatcher.CheckEntry(0x001EBF28u, ctx, ram)) return;
        // Opens a 0x70-byte frame (0xFFFFFF90 is -112). Registers 16 to 21 are saved as 128-bit
        // values at +0x10 to +0x60, and register 31 is saved as 64 bits at +0. All of them are
        // restored at the end, so the body may overwrite them.
        ctx->SetS32(29, ctx->GetS32(29) + (unchecked((int)0xFFFFFF90) - 0));
        // Second argument 1 for the first sub_001A3218 call. Register 0 is used as the constant
        // zero throughout, so adding it is a plain copy.
        ctx->SetS32(5, (int)((0 < 1) ? 1 : 0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + ((uint)0x00000060u)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + ((uint)0x00000030u)), ctx->GetVec(19));
        // (81 << 16) is 0x00510000, the base to which +0x590, +0x8F0 and +0x4F28 are added below.
        ctx->SetS32(16, (int)((81 << 16) | (0 & 0xFFFF)));
        // Keeps the incoming structure pointer in register 19, because register 4 is reused for
        // call arguments.
        ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + ((uint)0x00000050u)), ctx->GetVec(17));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + ((uint)0x00000590u))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + ((uint)0x00000040u)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + ((uint)0x00000020u)), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + ((uint)0x00000010u)), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        // Register 31 is loaded with the address following the call, as is done before every call
        // here.
        ctx->SetU64(31, ((ulong)0x001EBF60u));
        // A second copy of 0x00510000 goes in register 21, which is used after the calls to reload
        // the word at 0x00510590.
        ctx->SetU64(21, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_001A3218(ctx, ram);
        // Register 4 is reloaded instead of being reused after the call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + ((uint)0x00000590u))));
        ctx->SetS32(5, (int)((0 + 3) & 0xFFFFFFFF));
        ctx->SetU64(31, ((ulong)0x001EBF70u));
        // This runs after register 31 is set but before the second call, so register 2 still holds
        // the first call's result. Its word at +4 becomes the first value.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + ((uint)0x00000004u))));
        sub_001A3218(ctx, ram);
        ctx->SetS32(3, (int)((81 << 16) | (0 & 0xFFFF)));
        // Word +4 of the second call's result becomes the second value.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + ((uint)0x00000004u))));
        // Follows the pointer at 0x005108F0 to its +0x5C field. Register 20 keeps 0x00510000 so
        // the same chain can be walked again later.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + ((uint)0x000008F0u))));
        ctx->SetU64(20, (ctx->GetU64(3) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + ((uint)0x0000005Cu))));
        // Register 16 is zeroed before the test, so a null +0x5C field leaves the third value at 0
        // and nothing is read through it.
        var _cmp_0 = (ctx->GetU64(2) == ctx->GetU64(0) ? 1UL : 0UL);
        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (_cmp_0 == 0)
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + ((uint)0x00000014u))));
        }
        // The structure's +0x10 word selects subtract mode. Register 6 starts at 0, and if it is
        // still 0 at the end the write-back is skipped.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + ((uint)0x00000010u))));
        var _cmp_1 = (ctx->GetU64(2) == ctx->GetU64(0) ? 1UL : 0UL);
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (_cmp_1 == 0)
        {
            // Subtract mode takes the structure's +0x1C word from all three values, keeping only
            // the low 32 bits of each result.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + ((uint)0x0000001Cu))));
            ctx->SetS32(17, (int)((long)((long)ctx->GetS32(17) - (long)ctx->GetS32(2))));
            ctx->SetS32(18, (int)((long)((long)ctx->GetS32(18) - (long)ctx->GetS32(2))));
            ctx->SetS32(16, (int)((long)((long)ctx->GetS32(16) - (long)ctx->GetS32(2))));
            // Values that are zero or negative become 0. For example, with +0x1C = 4, the values
            // 3, 5 and 2 in registers 18, 17 and 16 become 0, 1 and 0.
            ctx->SetU64(3, (ulong)((ctx->GetS64(0) < ctx->GetS64(17)) ? 1 : 0));
            ctx->SetU64(2, (ulong)((ctx->GetS64(0) < ctx->GetS64(16)) ? 1 : 0));
            if (ctx->GetU64(3) == 0)
            {
                ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            if (ctx->GetU64(2) == 0)
            {
                ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            ctx->SetU64(3, (ulong)((ctx->GetS64(0) < ctx->GetS64(18)) ? 1 : 0));
            // The weight is twice the second value plus the third. In the example it is 2*1 + 0 =
            // 2, which is positive, so no call is made. Once both values are 0 the weight is 0.
            ctx->SetS32(2, (int)((((uint)(ctx->GetU32(17))) << 1) & 0xFFFFFFFF));
            ctx->SetS32(2, (int)((long)((long)ctx->GetS32(2) + (long)ctx->GetS32(16))));
            var _cmp_7 = ((ctx->GetS64(2) > ctx->GetS64(0)) ? 1UL : 0UL);
            if (ctx->GetU64(3) == 0)
            {
                ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            // When the weight is not positive, the +0x10 word is cleared. sub_001EA458 is then
            // called with the word at 0x005108F0 and 20 as arguments, plus zeros in registers 6 to
            // 9 and FPU register 12.
            if (_cmp_7 == 0)
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + ((uint)0x00000010u)), ((uint)(ctx->GetU64(0))));
                ctx->SetS32(5, (int)((0 + 20) & 0xFFFFFFFF));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + ((uint)0x000008F0u))));
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetFpuBits(12, ((uint)(ctx->GetU64(0))));
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(31, ((ulong)0x001EBFF0u));
                ctx->SetU64(9, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_001EA458(ctx, ram);
            }
            // Subtract mode always requests the write-back, whether or not any value changed.
            ctx->SetS32(6, (int)((0 + 1) & 0xFFFFFFFF));
        }
        else
        {
            // The +0x14 word picks between adding toward a cap (nonzero) and resetting to the cap
            // (zero). Register 2 is overwritten with 0x00510000 only after its value has been
            // captured for the test.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + ((uint)0x00000014u))));
            var _cmp_17 = (ctx->GetU64(2) == ctx->GetU64(0) ? 1UL : 0UL);
            ctx->SetS32(2, (int)((81 << 16) | (0 & 0xFFFF)));
            if (_cmp_17 == 0)
            {
                ctx->SetS32(5, (int)((0 + 10) & 0xFFFFFFFF));
                // Pointer read from 0x00514F28. Its signed bytes at +0x20, +0x2C and +0x2D give
                // the caps for the first, second and third values.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + ((uint)0x00004F28u))));
                // Break code 7 is raised only on a zero divisor. Register 5 was just set to 10,
                // and the same guard precedes each division below.
                if (ctx->GetU64(5) == 0)
                {
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                }
                // Here register 6 holds the +0x1C increment that is added to each value. It
                // becomes the change flag only at the end of this branch.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + ((uint)0x0000001Cu))));
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)((uint)(ctx->GetU32(7) + ((uint)0x00000020u)))));
                ctx->SetS32(18, (int)((long)((long)ctx->GetS32(18) + (long)ctx->GetS32(6))));
                // Cap = sign-extended byte * 1024 / 10, truncated toward zero. Byte 5 gives 5120 /
                // 10 = 512, and byte -1 gives -1024 / 10 = -102.
                ctx->SetS32(2, (int)(((uint)(ctx->GetU32(2))) << 10));
                {
                    // Signed division puts the quotient in LO and the remainder in HI. A zero
                    // divisor gives -1 or 1 in LO by the dividend's sign, with the dividend in HI.
                    // int.MinValue / -1 gives int.MinValue, so no .NET exception is thrown.
                    int _n = ctx->GetS32(2), _d = ctx->GetS32(5);
                    if (_d == 0) { ctx->LO = (_n >= 0) ? unchecked((ulong)(long)(-1L)) : 1UL; ctx->HI = (ulong)(int)_n; }
                    else if (_n == int.MinValue && _d == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0; }
                    else { ctx->LO = (ulong)(long)(_n / _d); ctx->HI = (ulong)(long)(_n % _d); }
                }
                ctx->SetU64(4, ctx->LO);
                // Register 8 gathers one bit per capped value (1, 2 and 4). A value at or above
                // its cap, such as 400 + 200 = 600 against a cap of 512, is set to 512 and records
                // bit 1.
                ctx->SetU64(3, (ulong)((ctx->GetS64(18) < ctx->GetS64(4)) ? 1 : 0));
                var _cmp_33 = ((ctx->GetU64(3) == ctx->GetU64(0)) ? 1UL : 0UL);
                ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (_cmp_33 != 0)
                {
                    ctx->SetS32(2, (int)((0 + 10) & 0xFFFFFFFF));
                    ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
                    if (ctx->GetU64(2) == 0)
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7u);
                    }
                    ctx->SetS32(8, (int)((0 + 1) & 0xFFFFFFFF));
                }
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)((uint)(ctx->GetU32(7) + ((uint)0x0000002Cu)))));
                ctx->SetS32(3, (int)((0 + 10) & 0xFFFFFFFF));
                ctx->SetS32(17, (int)((long)((long)ctx->GetS32(17) + (long)ctx->GetS32(6))));
                if (ctx->GetU64(3) == 0)
                {
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                }
                ctx->SetS32(2, (int)(((uint)(ctx->GetU32(2))) << 10));
                {
                    int _n = ctx->GetS32(2), _d = ctx->GetS32(5);
                    if (_d == 0) { ctx->LO = (_n >= 0) ? unchecked((ulong)(long)(-1L)) : 1UL; ctx->HI = (ulong)(int)_n; }
                    else if (_n == int.MinValue && _d == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0; }
                    else { ctx->LO = (ulong)(long)(_n / _d); ctx->HI = (ulong)(long)(_n % _d); }
                }
                ctx->SetU64(4, ctx->LO);
                ctx->SetU64(3, (ulong)((ctx->GetS64(17) < ctx->GetS64(4)) ? 1 : 0));
                // Below the cap, the second value is kept. Otherwise it is set to the cap and bit
                // 2 is recorded. Both paths then read byte +0x2D for the third cap.
                if (ctx->GetU64(3) != 0)
                {
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)((uint)(ctx->GetU32(7) + ((uint)0x0000002Du)))));
                }
                else
                {
                    ctx->SetS32(2, (int)((0 + 10) & 0xFFFFFFFF));
                    ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
                    if (ctx->GetU64(2) == 0)
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7u);
                    }
                    ctx->SetU64(8, (ctx->GetU64(8) | ((uint)(2))));
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)((uint)(ctx->GetU32(7) + ((uint)0x0000002Du)))));
                }
                ctx->SetS32(3, (int)((0 + 10) & 0xFFFFFFFF));
                ctx->SetS32(16, (int)((long)((long)ctx->GetS32(16) + (long)ctx->GetS32(6))));
                if (ctx->GetU64(3) == 0)
                {
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                }
                ctx->SetS32(2, (int)(((uint)(ctx->GetU32(2))) << 10));
                {
                    int _n = ctx->GetS32(2), _d = ctx->GetS32(5);
                    if (_d == 0) { ctx->LO = (_n >= 0) ? unchecked((ulong)(long)(-1L)) : 1UL; ctx->HI = (ulong)(int)_n; }
                    else if (_n == int.MinValue && _d == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0; }
                    else { ctx->LO = (ulong)(long)(_n / _d); ctx->HI = (ulong)(long)(_n % _d); }
                }
                ctx->SetU64(4, ctx->LO);
                ctx->SetU64(3, (ulong)((ctx->GetS64(16) < ctx->GetS64(4)) ? 1 : 0));
                var _cmp_49 = ((ctx->GetU64(3) == ctx->GetU64(0)) ? 1UL : 0UL);
                // Register 2 becomes 7, the mask holding all three bits, for the test after the
                // third cap.
                ctx->SetS32(2, (int)((0 + 7) & 0xFFFFFFFF));
                if (_cmp_49 != 0)
                {
                    ctx->SetS32(2, (int)((0 + 10) & 0xFFFFFFFF));
                    ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
                    if (ctx->GetU64(2) == 0)
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7u);
                    }
                    ctx->SetU64(8, (ctx->GetU64(8) | ((uint)(4))));
                    ctx->SetS32(2, (int)((0 + 7) & 0xFFFFFFFF));
                }
                // The +0x14 word is cleared only when all three values were capped.
                if (ctx->GetU64(8) == ctx->GetU64(2))
                {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + ((uint)0x00000014u)), ((uint)(ctx->GetU64(0))));
                }
                // After adding, the write-back is always requested.
                ctx->SetS32(6, (int)((0 + 1) & 0xFFFFFFFF));
            }
            else
            {
                // Reset mode puts divisor 10 in register 4 and the 0x00514F28 pointer in register
                // 5. Each value is then replaced by its cap.
                ctx->SetS32(4, (int)((0 + 10) & 0xFFFFFFFF));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + ((uint)0x00004F28u))));
                if (ctx->GetU64(4) == 0)
                {
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                }
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)((uint)(ctx->GetU32(5) + ((uint)0x00000020u)))));
                ctx->SetS32(2, (int)(((uint)(ctx->GetU32(2))) << 10));
                {
                    int _n = ctx->GetS32(2), _d = ctx->GetS32(4);
                    if (_d == 0) { ctx->LO = (_n >= 0) ? unchecked((ulong)(long)(-1L)) : 1UL; ctx->HI = (ulong)(int)_n; }
                    else if (_n == int.MinValue && _d == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0; }
                    else { ctx->LO = (ulong)(long)(_n / _d); ctx->HI = (ulong)(long)(_n % _d); }
                }
                ctx->SetU64(3, ctx->LO);
                // Register 6 is set only when a cap differs from the current value. If all three
                // already equal their caps, the write-back is skipped.
                var _cmp_65 = ((ctx->GetU64(18) == ctx->GetU64(3)) ? 1UL : 0UL);
                ctx->SetS32(2, (int)((0 + 10) & 0xFFFFFFFF));
                if (_cmp_65 == 0)
                {
                    ctx->SetU64(18, (ctx->GetU64(3) + ctx->GetU64(0)));
                    if (ctx->GetU64(2) == 0)
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7u);
                    }
                    ctx->SetS32(6, (int)((0 + 1) & 0xFFFFFFFF));
                }
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)((uint)(ctx->GetU32(5) + ((uint)0x0000002Cu)))));
                ctx->SetS32(3, (int)((0 + 10) & 0xFFFFFFFF));
                if (ctx->GetU64(3) == 0)
                {
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                }
                ctx->SetS32(2, (int)(((uint)(ctx->GetU32(2))) << 10));
                {
                    int _n = ctx->GetS32(2), _d = ctx->GetS32(4);
                    if (_d == 0) { ctx->LO = (_n >= 0) ? unchecked((ulong)(long)(-1L)) : 1UL; ctx->HI = (ulong)(int)_n; }
                    else if (_n == int.MinValue && _d == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0; }
                    else { ctx->LO = (ulong)(long)(_n / _d); ctx->HI = (ulong)(long)(_n % _d); }
                }
                ctx->SetU64(3, ctx->LO);
                var _cmp_73 = ((ctx->GetU64(17) == ctx->GetU64(3)) ? 1UL : 0UL);
                ctx->SetS32(2, (int)((0 + 10) & 0xFFFFFFFF));
                if (_cmp_73 == 0)
                {
                    ctx->SetU64(17, (ctx->GetU64(3) + ctx->GetU64(0)));
                    if (ctx->GetU64(2) == 0)
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7u);
                    }
                    ctx->SetS32(6, (int)((0 + 1) & 0xFFFFFFFF));
                }
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)((uint)(ctx->GetU32(5) + ((uint)0x0000002Du)))));
                ctx->SetS32(3, (int)((0 + 10) & 0xFFFFFFFF));
                if (ctx->GetU64(3) == 0)
                {
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                }
                ctx->SetS32(2, (int)(((uint)(ctx->GetU32(2))) << 10));
                {
                    int _n = ctx->GetS32(2), _d = ctx->GetS32(4);
                    if (_d == 0) { ctx->LO = (_n >= 0) ? unchecked((ulong)(long)(-1L)) : 1UL; ctx->HI = (ulong)(int)_n; }
                    else if (_n == int.MinValue && _d == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0; }
                    else { ctx->LO = (ulong)(long)(_n / _d); ctx->HI = (ulong)(long)(_n % _d); }
                }
                ctx->SetU64(3, ctx->LO);
                var _cmp_81 = ((ctx->GetU64(16) == ctx->GetU64(3)) ? 1UL : 0UL);
                ctx->SetS32(2, (int)((0 + 10) & 0xFFFFFFFF));
                if (_cmp_81 == 0)
                {
                    ctx->SetU64(16, (ctx->GetU64(3) + ctx->GetU64(0)));
                    if (ctx->GetU64(2) == 0)
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7u);
                    }
                    ctx->SetS32(6, (int)((0 + 1) & 0xFFFFFFFF));
                }
            }
        }
        // The write-back runs only if register 6 is nonzero. Register 4 is loaded from 0x00510590
        // through register 21 before the test, so the first call already has its argument.
        var _cmp_85 = ((ctx->GetU64(6) == ctx->GetU64(0)) ? 1UL : 0UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + ((uint)0x00000590u))));
        if (_cmp_85 == 0)
        {
            ctx->SetU64(31, ((ulong)0x001EC190u));
            ctx->SetS32(5, (int)((0 + 1) & 0xFFFFFFFF));
            // Each sub_001A3218 result (selector 1, then selector 3) is passed as the first
            // argument to sub_001A3350. The second argument is the matching value, the same
            // pairing used when the +4 words were read at the start.
            sub_001A3218(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, ((ulong)0x001EC19Cu));
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_001A3350(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + ((uint)0x00000590u))));
            ctx->SetU64(31, ((ulong)0x001EC1A8u));
            ctx->SetS32(5, (int)((0 + 3) & 0xFFFFFFFF));
            sub_001A3218(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, ((ulong)0x001EC1B4u));
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_001A3350(ctx, ram);
            // The 0x005108F0 and +0x5C chain is walked again rather than reusing the earlier read.
            // If +0x5C is null the third value is not stored; otherwise it goes back to that
            // object's +0x14 word.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + ((uint)0x000008F0u))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + ((uint)0x0000005Cu))));
            var _cmp_88 = (ctx->GetU64(3) == ctx->GetU64(0) ? 1UL : 0UL);
            if (_cmp_88 == 0)
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + ((uint)0x00000014u)), ((uint)(ctx->GetU64(16))));
            }
        }
        // Restores the saved registers and the return address from the frame, then releases the
        // 0x70 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + ((uint)0x00000060u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + ((uint)0x00000050u))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + ((uint)0x00000040u))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + ((uint)0x00000030u))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + ((uint)0x00000020u))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + ((uint)0x00000010u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x00000070);
        // Control leaves through the dispatcher with the restored return address.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}

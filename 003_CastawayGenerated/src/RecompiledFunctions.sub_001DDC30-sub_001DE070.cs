/*
 * Helpers over records and arrays in guest memory, working through the CpuContext register file
 * and the ram byte array under MIPS register conventions: arguments in $a0/$a1 (registers 4 and
 * 5), the result in $v0 (register 2), the stack pointer in 29 and the return address in 31.
 * Several readers share one layout: a pointer field in the object points at an array whose element
 * count is the word just before it, and any index not below that count gives 0. sub_001DDC30 calls
 * sub_001DDC80 with a count of 0, which passes each nonzero buffer word to sub_003C0540 and clears
 * the record's fields; it then may call sub_003C0480 on the same record. Each method starts with
 * RuntimeDispatcher.CheckEntry and returns at once when that reports true; most end by handing $ra
 * to OnReturn, and table lookups pass any unrecognised word to JumpIndirect.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001DDC30(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, and no register or memory in this
        // method is touched.
        if (RuntimeDispatcher.CheckEntry(1956912u, ctx, ram)) {
            return;
        }
        // Opens a 48-byte frame with $s0 at sp+32, $s1 at sp+16 and $ra at sp+0; the restores
        // below read the same offsets, so they must stay in step.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // $a1 is kept in $s0 because only its bit 0 is needed after the call, and $a0 is kept in
        // $s1 so it can be passed on to sub_003C0480.
        ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));  // move $s0, $a1
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));  // move $s1, $a0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // $ra is set to the return point before each nested call, because the callee ends with
        // OnReturn on register 31.
        ctx->SetU64(31, (ulong)(1956944u));
        // A count of 0 makes sub_001DDC80 take its non-positive path: the words at +0, +4 and +8
        // are cleared, +12 becomes 0, and sub_003C0418 is not called.
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // move $a1, $zero
        sub_001DDC80(ctx, ram);
        // Only bit 0 of the caller's $a1 decides the second call: $a1 = 3 calls sub_003C0480,
        // while $a1 = 2 does not.
        ctx->SetU64(16, (ulong)(ctx->GetU64(16) & 1ul));
        // The test is captured before $s0 is restored from the frame, because that restore
        // overwrites the masked flag.
        bool branchTaken = (ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        if (!branchTaken) {
            ctx->SetU64(31, (ulong)(1956964u));
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));  // move $a0, $s1
            sub_003C0480(ctx, ram);
            // $s0 is reloaded again after the call, so it holds the saved value on both paths.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        // The frame is popped only after $ra is reloaded, since that load reads through the stack
        // pointer.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_001DDC78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1956984u, ctx, ram)) {
            return;
        }
        // Stores zero into the word at $a0+8; no other field changes and $v0 is not set.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, (uint)(ctx->GetU32(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Resets a record at $a0 with words at +0, +4, +8 and +12, using a count in $a1. Each nonzero
    /// word at +0 and +4 is passed to sub_003C0540, and all four words are rewritten. A positive
    /// count gets two new results from sub_003C0418, stored at +0 and +4.
    /// </summary>
    public static unsafe void sub_001DDC80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1956992u, ctx, ram)) {
            return;
        }
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));  // move $s0, $a0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Word +0 is read and tested before anything is cleared; sub_003C0540 receives it in $a0
        // only when it is nonzero.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool firstIsNull = (ctx->GetU64(4) == ctx->GetU64(0));
        // $a1 goes to callee-saved $s1 so the count survives the calls to sub_003C0540.
        ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));  // move $s1, $a1
        if (!firstIsNull) {
            ctx->SetU64(31, (ulong)(1957032u));
            sub_003C0540(ctx, ram);
        }
        // Word +4 is loaded into $a0 before +0 is zeroed; that store does not change the value
        // already held for the call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        bool secondIsNull = (ctx->GetU64(4) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)(ctx->GetU32(0)));
        if (!secondIsNull) {
            ctx->SetU64(31, (ulong)(1957052u));
            sub_003C0540(ctx, ram);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, (uint)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, (uint)(ctx->GetU32(0)));
        // This is a signed 64-bit test, so zero and negative counts both skip the sub_003C0418
        // calls.
        bool notPositive = (ctx->GetS64(17) <= 0L);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, (uint)(ctx->GetU32(17)));
        if (!notPositive) {
            ctx->SetU64(31, (ulong)(1957076u));
            // The first request is count*8, so a count of 5 passes 40.
            ctx->SetS32(4, (int)(ctx->GetU32(17) << 3));
            sub_003C0418(ctx, ram);
            // The count is reread from +12 rather than taken from $s1; it was stored there before
            // the first call.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            // $v0 from the first sub_003C0418 call is saved at +0 before $a0 is rebuilt for the
            // second call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)(ctx->GetU32(2)));
            // The second request is (count-1)*4: a count of 5 passes 16, and a count of 1 passes
            // 0.
            ctx->SetS32(4, (int)(ctx->GetS32(4) + -1));
            ctx->SetU64(31, (ulong)(1957096u));
            ctx->SetS32(4, (int)(ctx->GetU32(4) << 2));
            sub_003C0418(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, (uint)(ctx->GetU32(2)));
        } else {
            // Overwrites the count just stored, so +12 never keeps a negative value; a count of -2
            // is recorded as 0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, (uint)(ctx->GetU32(0)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_001DDD08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1957128u, ctx, ram)) {
            return;
        }
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // $s0 holds the base of a global block; the word at base+9128 is filled once and returned
        // on later calls.
        ctx->SetS32(16, (int)4784128);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A nonzero slot is returned directly in $v0 with no calls.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9128u));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        } else {
            ctx->SetU64(31, (ulong)(1957164u));
            // When the slot is empty, sub_003C03B0 is called with $a0 = 24156, and its $v0 is
            // handed as $a0 to sub_001B3138.
            ctx->SetS32(4, (int)24156);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, (ulong)(1957172u));
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));  // move $a0, $v0
            sub_001B3138(ctx, ram);
            // The $v0 from sub_001B3138 is stored in the slot and read back into $v0, so later
            // calls take the direct path whenever that value is nonzero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 9128u, (uint)(ctx->GetU32(2)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9128u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        }
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_001DDDD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1957336u, ctx, ram)) {
            return;
        }
        // $a0 is copied to $a2 because $a0 is reused below to hold the jump-table word.
        ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));  // move $a2, $a0
        // Field +40 points at an array whose element count is the word at pointer-4; the
        // 4294967292 offset wraps to -4. A null pointer counts as 0 elements.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 40u));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // move $v0, $zero
        } else {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
        }
        // Signed compare: with a count of 4, an index of 2 passes, and any index at or above the
        // count returns 0.
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
        bool inRange = !(ctx->GetU64(2) == ctx->GetU64(0));
        // A second, unsigned test (index < 5) is computed before the first result is acted on. A
        // negative index passes the signed check but fails this one: -1 becomes a huge unsigned
        // value and the result is 0.
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < 5ul ? 1 : 0));
        if (!inRange) {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // move $v0, $zero
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        bool outOfTable = (ctx->GetU64(2) == ctx->GetU64(0));
        // $v1 starts at 0, so an index of 5 or more that is still below the count returns 0.
        ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // move $v1, $zero
        if (!outOfTable) {
            // The table address is built from two constants plus index*4, and the word loaded
            // there picks which field to read.
            ctx->SetS32(2, 4980736);
            ctx->SetS32(3, (int)(ctx->GetU32(5) << 2));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -31440));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint caseKey = ctx->GetU32(4);
            // Each recognised table word loads one of the object's fields +20, +24, +28, +32 or
            // +36 into $v1. Any other word goes to JumpIndirect, and this method then returns
            // without calling OnReturn.
            switch (caseKey) {
            case 1957412:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u));
                break;
            case 1957420:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24u));
                break;
            case 1957428:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 28u));
                break;
            case 1957436:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32u));
                break;
            case 1957444:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36u));
                break;
            default:
                RuntimeDispatcher.JumpIndirect(caseKey, ctx, ram);
                return;
            }
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));  // move $v0, $v1
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_001DDE50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1957456u, ctx, ram)) {
            return;
        }
        // Uses the same bounds rule as sub_001DDDD8 on field +40: the count is the word before the
        // array, a null pointer means 0, and the index compare is signed.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40u));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // move $v0, $zero
        } else {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
        }
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            // The array pointer is reloaded into $v1 because $v0 now holds the compare result.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40u));
        } else {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // move $v0, $zero
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // Elements are 16 bits wide: index 3 reads offset 6, and the value is returned
        // zero-extended.
        ctx->SetS32(2, (int)(ctx->GetU32(5) << 1));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_001DDE88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1957512u, ctx, ram)) {
            return;
        }
        // Reads a byte array behind field +52, guarded by the count word at pointer-4;
        // out-of-range indices return 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52u));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // move $v0, $zero
        } else {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
        }
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52u));
        } else {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // move $v0, $zero
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(5)));
        // The index is added unscaled, so index 7 reads the byte at array+7, zero-extended into
        // $v0.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_001DDEB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1957560u, ctx, ram)) {
            return;
        }
        // Reads a byte from the array behind field +56, with the same count guard, and maps its
        // value to a code; an index at or beyond the count returns 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56u));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // move $v0, $zero
        } else {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
        }
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56u));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(5)));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            // Subtracting 5 and testing unsigned < 11 admits bytes 5 through 15 in one compare. A
            // byte of 3 goes negative, fails the test and gives 5, as does a byte of 16 or more.
            ctx->SetS32(3, (int)(ctx->GetS32(3) + -5));
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 11ul ? 1 : 0));
            bool outOfTable = (ctx->GetU64(2) == ctx->GetU64(0));
            // $v0 gets the table's high constant before the branch; on the out-of-table path it is
            // overwritten with 5.
            ctx->SetS32(2, 4980736);
            if (!outOfTable) {
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + -31408));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint caseKey = ctx->GetU32(4);
                // Seven recognised table words return the fixed codes 4, 1, 0, 2, 3, 6 or 17. One
                // more word falls through to the shared result 5, and unrecognised words go to
                // JumpIndirect.
                switch (caseKey) {
                case 1957640:
                    ctx->SetS32(2, 4);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 1957648:
                    ctx->SetS32(2, 1);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 1957656:
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // move $v0, $zero
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 1957664:
                    ctx->SetS32(2, 2);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 1957672:
                    ctx->SetS32(2, 3);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 1957680:
                    ctx->SetS32(2, 6);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 1957688:
                    ctx->SetS32(2, 17);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 1957696:
                    break;
                default:
                    RuntimeDispatcher.JumpIndirect(caseKey, ctx, ram);
                    return;
                }
            }
            ctx->SetS32(2, 5);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // move $v0, $zero
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_001DDF50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1957712u, ctx, ram)) {
            return;
        }
        // Byte reader with the same shape as sub_001DDE88, but on field +60.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60u));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // move $v0, $zero
        } else {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
        }
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(2) ? 1 : 0));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60u));
        } else {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // move $v0, $zero
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(5)));
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_001DDF80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1957760u, ctx, ram)) {
            return;
        }
        // Maps the halfword at $a0+92 to a code, with no array lookup.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 92u));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -10));
        // Shifting left and then arithmetic-right by 16 sign-extends the low 16 bits of (halfword
        // - 10). With the unsigned < 9 test, only halfwords 10 through 18 reach the table: 12 uses
        // table slot 2, while 5 becomes -5 and returns 0.
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
        ctx->SetS32(4, (int)(ctx->GetS32(2) >> 16));
        ctx->SetU64(3, (ulong)(ctx->GetU64(4) < 9ul ? 1 : 0));
        bool outOfTable = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(2, 4980736);
        if (!outOfTable) {
            ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -31360));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint caseKey = ctx->GetU32(4);
            // Six table words return 9, 10, 11, 14, 16 or 17. One falls through to 0, like
            // out-of-range values, and any other word goes to JumpIndirect.
            switch (caseKey) {
            case 1957812:
                ctx->SetS32(2, 9);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            case 1957820:
                ctx->SetS32(2, 10);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            case 1957828:
                ctx->SetS32(2, 11);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            case 1957836:
                ctx->SetS32(2, 14);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            case 1957844:
                ctx->SetS32(2, 16);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            case 1957852:
                ctx->SetS32(2, 17);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            case 1957860:
                break;
            default:
                RuntimeDispatcher.JumpIndirect(caseKey, ctx, ram);
                return;
            }
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // move $v0, $zero
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_001DDFF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1957872u, ctx, ram)) {
            return;
        }
        // Clears $v0 and continues straight into sub_001DDFF8, whose frame and OnReturn finish the
        // call; this method has no return sequence of its own.
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // move $v0, $zero
        sub_001DDFF8(ctx, ram);
    }

    public static unsafe void sub_001DDFF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1957880u, ctx, ram)) {
            return;
        }
        // Small frame that saves $s0 at sp+16 and $ra at sp+0; $s0 keeps the object pointer from
        // $a0 across both calls.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetS32(3, 6);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));  // move $s0, $a0
        // The signed halfword at +2 must equal 6, which is preloaded into $v1; any other value
        // returns 0 with no calls.
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 2u));
        bool kindMismatch = !(ctx->GetU64(2) == ctx->GetU64(3));
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // move $v0, $zero
        if (!kindMismatch) {
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetS32(2, 19);
            // $v0 is set to 1 before the branch, so a halfword at +8 equal to 19 returns 1 at
            // once.
            bool isSpecialId = (ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(2, 1);
            if (!isSpecialId) {
                ctx->SetU64(31, (ulong)(1957936u));
                // sub_0024DE38 receives the object still in $a0; a zero result returns 0.
                sub_0024DE38(ctx, ram);
                bool firstFailed = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // move $v0, $zero
                if (!firstFailed) {
                    ctx->SetU64(31, (ulong)(1957952u));
                    // The halfword at +8 is reread through $s0, which survives the first call, and
                    // is sign-extended into $a0 for sub_0024DF50.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 8u));
                    sub_0024DF50(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // move $v0, $zero
                    } else {
                        // A nonzero result is used as a pointer, and bit 0x20 of its word at +4
                        // decides the result: 1 when set, 0 when clear. A null result gives 0.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                        ctx->SetU64(3, (ulong)(ctx->GetU64(3) & 32ul));
                        bool flagSet = !(ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetS32(2, 1);
                        if (!flagSet) {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // move $v0, $zero
                        }
                    }
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_001DE070(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1958000u, ctx, ram)) {
            return;
        }
        // Scans the byte array behind field +44 for a byte equal to 3 (held in $a3). It returns 1
        // on the first match, and 0 when nothing matches or the pointer is null.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44u));
        ctx->SetS32(7, 3);
        ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // move $a0, $zero
        // $a2 = array - 32768, so the load at $a2+32764 reads array-4, the same count word the
        // other readers use; an array at 40000 has its count read from 39996.
        ctx->SetS32(6, (int)(ctx->GetS32(5) + -32768));
        while (true) {
            // With a null array $v0 stays 0, so the test 0 < 0 fails and the loop exits before any
            // byte is read.
            bool listIsNull = (ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // move $v0, $zero
            if (!listIsNull) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32764u));
            }
            // The count is reloaded on every pass and compared, signed, against the index in $a0.
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
            bool hasMore = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
            if (!hasMore) {
                break;
            }
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            bool noMatch = !(ctx->GetU64(3) == ctx->GetU64(7));
            // The index is advanced before the match is acted on; after a match it is no longer
            // used.
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
            if (!noMatch) {
                ctx->SetS32(2, 1);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));  // move $v0, $zero
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}

/*
 * Routines that each act on a saved register file and a byte array of guest RAM, following the
 * MIPS calling pattern used throughout: arguments arrive in registers 4 and 5, results go back in
 * register 2, register 29 is the stack pointer, register 31 holds the return address, and register
 * 0 always reads as zero, so "x + register 0" is a plain copy. Every routine first consults
 * RuntimeDispatcher.CheckEntry and leaves through RuntimeDispatcher.OnReturn with register 31. One
 * group sets up, clears and releases a record whose word at +4 is a count and whose word at +8
 * points to a buffer of 16-bit entries. Many others are one-line field readers or fixed-value
 * returns. Another group works on a table addressed through the words at +84 and +88 in 72-byte
 * steps, and several routines overwrite the word at offset 0 with a fixed constant before calling
 * on.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// 0x001D8900
    /// </summary>
    public static unsafe void sub_001D8900(CpuContext* ctx, byte* ram) {
        // When RuntimeDispatcher.CheckEntry returns true, the body is skipped and no OnReturn call
        // is made; each routine below opens with the same guard.
        if (RuntimeDispatcher.CheckEntry(0x001D8900, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        (*ctx).SetU64(2, ((*ctx).GetU64(6) < 0x7D00) ? 1UL : 0UL);
        // Register 16 is saved in a 16-byte slot because it keeps the record pointer alive across
        // both calls below; it is reloaded from the same slot before return.
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS32(29) + 16), (*ctx).GetVec(16));
        // The return address must be stored before the first call overwrites register 31 with its
        // resume point.
        Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetS32(29) + 0), (*ctx).GetU64(31));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // Register 5 goes to word +0 and the raw count from register 6 goes to word +4, both
        // before the size test, so they are in place on either path.
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS32(16) + 0), (*ctx).GetU32(5));
        // isSmall is true when register 2 is zero, which happens only when the count is 0x7D00 or
        // more in an unsigned comparison. For example, a count of 100 gives false, and both 0x7D00
        // and a sign-extended negative count give true.
        bool isSmall = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS32(16) + 4), (*ctx).GetU32(6));
        // A count below 0x7D00 calls sub_003C0418 with twice the count in register 4, two bytes
        // per entry, so a count of 100 passes 200.
        if (!isSmall)
        {
            (*ctx).SetU64(31, 0x001D8928UL);
            (*ctx).SetS32(4, (int)((*ctx).GetU32(6) << 1));
            sub_003C0418(ctx, ram);
            // Whatever sub_003C0418 returns in register 2 becomes the buffer pointer at +8 that
            // sub_001D89A8 fills next.
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS32(16) + 8), (*ctx).GetU32(2));
        }
        else
        {
            // For a count of 0x7D00 or above, the count at +4 is overwritten with zero and a zero
            // pointer is stored at +8, so sub_001D89A8 finds nothing to clear.
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS32(16) + 4), (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS32(16) + 8), (*ctx).GetU32(0));
        }

        (*ctx).SetU64(31, 0x001D8940UL);
        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // sub_001D89A8 receives the record in register 4 and zeroes one halfword per counted
        // entry. Afterwards the record pointer is copied into register 2 as this routine's result.
        sub_001D89A8(ctx, ram);
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetS32(29) + 0)));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS32(29) + 16)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8958
    /// </summary>
    public static unsafe void sub_001D8958(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8958, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        // Registers 16 and 17 are saved at +32 and +16 because they carry the record and the flags
        // past the calls; both are reloaded on every path.
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS32(29) + 32), (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS32(29) + 16), (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetS32(29) + 0), (*ctx).GetU64(31));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(16) + 8)));
        // isNull is true when the word at +8 is zero. That is the buffer-pointer slot sub_001D8900
        // fills, and a zero there skips sub_003C0540.
        bool isNull = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // Register 5 has already been copied into register 17, because it is needed after this
        // call and the call may change register 5.
        if (!isNull)
        {
            (*ctx).SetU64(31, 0x001D8980UL);
            sub_003C0540(ctx, ram);
        }

        (*ctx).SetU64(2, (*ctx).GetU64(17) & 1UL);
        // Bit 0 of the original register 5 selects the second call. When it is clear, the call is
        // skipped; when it is set, the record itself goes to sub_003C0480. For example, flags 3
        // make the call and flags 2 skip it.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS32(29) + 32)));
        }
        else
        {
            (*ctx).SetU64(31, 0x001D8994UL);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_003C0480(ctx, ram);
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS32(29) + 32)));
        }

        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((*ctx).GetS32(29) + 16)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetS32(29) + 0)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D89A8
    /// </summary>
    public static unsafe void sub_001D89A8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D89A8, ctx, ram)) return;

        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(4) + 4)));
        // A count at +4 of zero or less, read sign-extended, skips the loop, so an empty or
        // negative count writes nothing. Register 5 starts as index 0.
        bool isEmpty = (*ctx).GetS64(2) <= 0L;
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!isEmpty)
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(4) + 8)));
            // Each pass writes a 16-bit zero at buffer + index*2 and increments the index. It
            // re-reads both the count at +4 and the buffer pointer at +8 from memory on every
            // iteration instead of keeping them in registers.
            while (true)
            {
                (*ctx).SetS32(3, (int)((*ctx).GetU32(5) << 1));
                (*ctx).SetS32(5, (*ctx).GetS32(5) + 1);
                (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(2));
                // The offset is taken from the index before the increment, so the first write
                // lands at the buffer start. A count of 3 clears offsets 0, 2 and 4.
                Ps2Memory.Write16(ctx, ram, (uint)((*ctx).GetS32(3) + 0), (ushort)(*ctx).GetU32(0));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(4) + 4)));
                (*ctx).SetU64(2, (*ctx).GetS64(5) < (*ctx).GetS64(2) ? 1UL : 0UL);
                // The loop stops once the index is no longer less than the count in a signed
                // comparison, which leaves register 2 holding zero.
                if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                    break;
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(4) + 8)));
            }
        }

        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D89E0
    /// </summary>
    public static unsafe void sub_001D89E0(CpuContext* ctx, byte* ram) {
        // Returns zero in register 2 and changes nothing else.
        if (RuntimeDispatcher.CheckEntry(0x001D89E0, ctx, ram)) return;

        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D89E8
    /// </summary>
    public static unsafe void sub_001D89E8(CpuContext* ctx, byte* ram) {
        // Returns zero in register 2, the same as sub_001D89E0.
        if (RuntimeDispatcher.CheckEntry(0x001D89E8, ctx, ram)) return;

        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D89F0
    /// </summary>
    public static unsafe void sub_001D89F0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D89F0, ctx, ram)) return;

        // Flipping bit 0x10 of register 5 makes it zero only when it was exactly 0x10, so register
        // 4 is returned in that one case and zero otherwise. For example, 0x10 becomes 0 and
        // returns register 4, while 0x11 becomes 0x01 and returns 0. Register 5 keeps the flipped
        // value.
        ctx->SetU64(5, ctx->GetU64(5) ^ 0x10UL);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(5) == 0UL)
            ctx->SetU64(2, ctx->GetU64(4));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8A00
    /// </summary>
    public static unsafe void sub_001D8A00(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8A00, ctx, ram)) return;

        // Returns the word at +12 of the pointer in register 4, sign-extended into register 2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(4) + 12)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8A08
    /// </summary>
    public static unsafe void sub_001D8A08(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8A08, ctx, ram)) return;

        // Returns the word at +4, the offset where sub_001D8900 keeps its count.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(4) + 4)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8A10
    /// </summary>
    public static unsafe void sub_001D8A10(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8A10, ctx, ram)) return;

        // Returns the word at +8, the offset sub_001D8900 uses for the buffer pointer; it is zero
        // when that count was 0x7D00 or more.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(4) + 8)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8A18
    /// </summary>
    public static unsafe void sub_001D8A18(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8A18, ctx, ram)) return;

        // Returns the word at +0, which sub_001D8900 fills from register 5 and which the
        // constant-storing routines below overwrite.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(4) + 0)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8A88
    /// </summary>
    public static unsafe void sub_001D8A88(CpuContext* ctx, byte* ram) {
        // Returns the word at +24 of the record in register 4.
        if (RuntimeDispatcher.CheckEntry(0x001D8A88, ctx, ram)) return;

        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(4) + 24)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8A90
    /// </summary>
    public static unsafe void sub_001D8A90(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8A90, ctx, ram)) return;

        // Returns the word at +64 of the record in register 4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(4) + 64)));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8A98
    /// </summary>
    public static unsafe void sub_001D8A98(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8A98, ctx, ram)) return;

        // Reads the word at +76, the field that sub_001D8AA8 writes.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(4) + 76)));
        // The unsigned test against 1 turns the field into a flag. It gives 1 when the word is
        // zero and 0 for any other value, including negative ones after sign extension.
        ctx->SetU64(2, ctx->GetU64(2) < 1UL ? 1UL : 0UL);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8AA8
    /// </summary>
    public static unsafe void sub_001D8AA8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8AA8, ctx, ram)) return;

        // Stores register 5 into +76; after this, sub_001D8A98 reports 1 only if the stored value
        // was zero.
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS32(4) + 76), (*ctx).GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8AB0
    /// </summary>
    public static unsafe void sub_001D8AB0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8AB0, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 5 is advanced by 76 before the call, so sub_0025C5C8 receives the address of
        // field +76 of the second argument rather than its base. For example, 0x2000 becomes
        // 0x204C.
        ctx->SetS32(5, ctx->GetS32(5) + 76);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetS32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(31, 0x001D8AC8UL);
        // Register 16, saved above, keeps the first argument across the call so that it can be
        // returned in register 2 afterward.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_0025C5C8(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetS32(29) + 0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8AE0
    /// </summary>
    public static unsafe void sub_001D8AE0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8AE0, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetS32(2, 4980736);
        Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetS32(29) + 0), (*ctx).GetU64(31));
        (*ctx).SetU64(3, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -32544);
        (*ctx).SetU64(31, 0x001D8AFCUL);
        // A fixed 32-bit constant, assembled in register 2 from two immediates, replaces the first
        // word of the object in register 4. sub_001E1CF0 then runs with register 4 unchanged, so
        // it sees the new word.
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS32(3) + 0), (*ctx).GetU32(2));
        sub_001E1CF0(ctx, ram);
        // The resume point written into register 31 before the call is discarded here; the real
        // return address comes back from the stack slot.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetS32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8B08
    /// </summary>
    public static unsafe void sub_001D8B08(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8B08, ctx, ram)) return;

        // Returns zero in register 2.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8B10
    /// </summary>
    public static unsafe void sub_001D8B10(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8B10, ctx, ram)) return;

        // Returns zero in register 2.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8B18
    /// </summary>
    public static unsafe void sub_001D8B18(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8B18, ctx, ram)) return;

        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(4) + 84)));
        // A nonzero pointer P at +84 yields the word stored just before it, at P-4; a zero pointer
        // yields zero. For example, P=0x3000 reads 0x2FFC.
        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(2) + -4)));
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }

        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8B38
    /// </summary>
    public static unsafe void sub_001D8B38(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8B38, ctx, ram)) return;

        ctx->SetS32(3, 72);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(4) + 84)));
        // Returns base + index*72, where the base is the word at +84 and the index comes from
        // register 5; an index of 2 with a base of 0x1000 gives 0x1090. The multiply also leaves
        // the product halves in LO and HI, but only the low 32 bits reach the sum, so very large
        // indices wrap.
        long product = (long)(ctx)->GetS32(5) * (long)(ctx)->GetS32(3);
        (ctx)->LO = (ulong)(int)product; (ctx)->HI = (ulong)(int)(product >> 32);
        ctx->SetS32(5, (int)product);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8B50
    /// </summary>
    public static unsafe void sub_001D8B50(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8B50, ctx, ram)) return;

        // Returns zero in register 2.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8B58
    /// </summary>
    public static unsafe void sub_001D8B58(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8B58, ctx, ram)) return;

        // Does nothing but return; every register is left as it came in.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8B60
    /// </summary>
    public static unsafe void sub_001D8B60(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8B60, ctx, ram)) return;

        // Returns zero in register 2.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8B68
    /// </summary>
    public static unsafe void sub_001D8B68(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8B68, ctx, ram)) return;

        // Returns the fixed value 1 in register 2.
        ctx->SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8B70
    /// </summary>
    public static unsafe void sub_001D8B70(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8B70, ctx, ram)) return;

        // Returns zero in register 2.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8B78
    /// </summary>
    public static unsafe void sub_001D8B78(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8B78, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetS32(2, 4980736);
        // Registers 16 and 17 are saved because they hold the object and the original register 5
        // across both calls; register 31 is saved just below.
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS32(29) + 32), (*ctx).GetVec(16));
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -32704);
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetS32(29) + 16), (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetS32(29) + 0), (*ctx).GetU64(31));
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 84);
        // A two-immediate constant, whose low part differs from the ones in sub_001D8AE0 and
        // sub_001D8C58, overwrites word +0 of the object before anything else is read.
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS32(16) + 0), (*ctx).GetU32(2));
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(16) + 84)));
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(4) + 4)));
        (*ctx).SetU64(2, ((*ctx).GetU64(3) < (*ctx).GetU64(5)) ? 1UL : 0UL);
        // When the word at +84 is not below the word at +88 (unsigned), the walk is skipped.
        // Either way, register 4 ends up holding the word at +84.
        if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
        {
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(4) + 0)));
        }
        else
        {
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 72);
            bool more;
            // The walk advances register 3 by 72 and keeps going while the previous position is
            // still below the word at +88. For example, going from 0x1000 to 0x1090 tests 0x1048
            // and then 0x1090, leaving register 3 at 0x10D8.
            do
            {
                (*ctx).SetU64(2, ((*ctx).GetU64(3) < (*ctx).GetU64(5)) ? 1UL : 0UL);
                more = (*ctx).GetU64(2) != (*ctx).GetU64(0);
                (*ctx).SetS32(3, (*ctx).GetS32(3) + 72);
            } while (more);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(4) + 0)));
        }

        // A zero word at +84 skips sub_003C0540; otherwise that pointer is passed to it. Both
        // branches then reset register 4 to the object for the final call.
        if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 0x001D8BE4UL);
            sub_003C0540(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        }

        // The original register 5 is restored from register 17, so sub_001E1CF0 receives the same
        // two arguments this routine was given, with word +0 already replaced.
        ctx->SetU64(31, 0x001D8BF0UL);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001E1CF0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetS32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8C08
    /// </summary>
    public static unsafe void sub_001D8C08(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8C08, ctx, ram)) return;

        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(4) + 84)));
        (*ctx).SetS32(3, 954400768);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((*ctx).GetS32(4) + 88)));
        (*ctx).SetU64(3, (*ctx).GetU64(3) | 0x8E39UL);
        (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(5));
        // Subtracts the word at +84 from the word at +88, multiplies the difference by the
        // constant assembled in register 3, and keeps only the low 32 bits. It then shifts right
        // by 3 with sign, so equal words give 0. LO and HI receive the product halves as a side
        // effect.
        long product = (long)(*ctx).GetS32(2) * (long)(*ctx).GetS32(3);
        (*ctx).LO = (ulong)(int)product; (*ctx).HI = (ulong)(int)(product >> 32);
        (*ctx).SetS32(2, (int)product);
        (*ctx).SetS32(2, (*ctx).GetS32(2) >> 3);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8C28
    /// </summary>
    public static unsafe void sub_001D8C28(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8C28, ctx, ram)) return;

        ctx->SetS32(3, 72);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(4) + 84)));
        // Performs the same computation as sub_001D8B38: the base at +84 plus register 5 times 72,
        // wrapping in 32 bits.
        long product = (long)(ctx)->GetS32(5) * (long)(ctx)->GetS32(3);
        (ctx)->LO = (ulong)(int)product; (ctx)->HI = (ulong)(int)(product >> 32);
        ctx->SetS32(5, (int)product);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8C40
    /// </summary>
    public static unsafe void sub_001D8C40(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8C40, ctx, ram)) return;

        // Returns zero in register 2.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8C48
    /// </summary>
    public static unsafe void sub_001D8C48(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8C48, ctx, ram)) return;

        // Does nothing but return; every register is left as it came in.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8C50
    /// </summary>
    public static unsafe void sub_001D8C50(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8C50, ctx, ram)) return;

        // Returns the fixed value 2 in register 2.
        ctx->SetS32(2, 2);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8C58
    /// </summary>
    public static unsafe void sub_001D8C58(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8C58, ctx, ram)) return;

        (*ctx).SetS32(2, 4980736);
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -32736);
        Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetS32(29) + 0), (*ctx).GetU64(31));
        (*ctx).SetU64(5, (*ctx).GetU64(5) & 1UL);
        // keepMemory is true when bit 0 of register 5 is clear. In that case the call is skipped
        // and register 2 still holds the constant at return. For example, flags 1 make the call
        // and flags 2 skip it.
        bool keepMemory = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        // The constant is written to word +0 before the optional call, and register 4 still points
        // at the object when sub_003C0480 receives it.
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS32(4) + 0), (*ctx).GetU32(2));
        if (!keepMemory)
        {
            (*ctx).SetU64(31, 0x001D8C7CUL);
            sub_003C0480(ctx, ram);
        }

        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetS32(29) + 0)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8C88
    /// </summary>
    public static unsafe void sub_001D8C88(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8C88, ctx, ram)) return;

        (*ctx).SetS32(2, 4980736);
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -32736);
        Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetS32(29) + 0), (*ctx).GetU64(31));
        (*ctx).SetU64(5, (*ctx).GetU64(5) & 1UL);
        // Follows the same steps with the same constant as sub_001D8C58; only the resume address
        // placed in register 31 differs.
        bool keepMemory = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS32(4) + 0), (*ctx).GetU32(2));
        if (!keepMemory)
        {
            (*ctx).SetU64(31, 0x001D8CACUL);
            sub_003C0480(ctx, ram);
        }

        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetS32(29) + 0)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8CD8
    /// </summary>
    public static unsafe void sub_001D8CD8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8CD8, ctx, ram)) return;

        (*ctx).SetS32(2, 4980736);
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -32736);
        Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetS32(29) + 0), (*ctx).GetU64(31));
        (*ctx).SetU64(5, (*ctx).GetU64(5) & 1UL);
        // Follows the same steps with the same constant as sub_001D8C58 and sub_001D8C88; only the
        // resume address differs.
        bool keepMemory = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)((*ctx).GetS32(4) + 0), (*ctx).GetU32(2));
        if (!keepMemory)
        {
            (*ctx).SetU64(31, 0x001D8CFCUL);
            sub_003C0480(ctx, ram);
        }

        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetS32(29) + 0)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// 0x001D8D78
    /// </summary>
    public static unsafe void sub_001D8D78(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001D8D78, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (uint)((*ctx).GetS32(29) + 0), (*ctx).GetU64(31));
        (*ctx).SetU64(31, 0x001D8D88UL);
        (*ctx).SetS32(4, 24);
        // sub_003C03B0 is called with 24 in register 4. Its register-2 result becomes the first
        // argument of sub_001D8DB8, and that call's register-2 result is left as this routine's
        // result.
        sub_003C03B0(ctx, ram);
        (*ctx).SetU64(31, 0x001D8D90UL);
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        sub_001D8DB8(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((*ctx).GetS32(29) + 0)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}

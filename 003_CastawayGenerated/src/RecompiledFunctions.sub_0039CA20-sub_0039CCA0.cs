/*
 * Three routines treat an array of 32-bit entries as a stack and each return a pointer-sized
 * result in register 2. The array's depth and its pointer come from fixed global words. The first
 * two evaluate the top two entries through sub_003A8808 as floats and keep the smaller or the
 * larger. The third evaluates only the top entry, as an integer via sub_003A8700 or as a float via
 * sub_003A8808 depending on bits in the word it points at, and keeps the absolute value. Each
 * result is written at offset 12 of an object popped from a list of spare objects linked through
 * offset 12; when that list is empty the object comes from sub_003AD6B8 and is then passed to
 * sub_003ACB48. All three save registers 16, 17, 31 and F[20] in a 64-byte frame, restore them on
 * every path and pass register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Needs register 5 to be at least 2, because it reads two stack entries. Otherwise it returns
    /// the word at a fixed global address in register 2 and leaves the stack alone.
    /// </summary>
    public static void sub_0039CA20(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true the whole body, prologue included, is
        // skipped.
        if (RuntimeDispatcher.CheckEntry(3787296u, ctx, ram))
            return;
        // Opens a 64-byte frame on register 29. Offset 0 holds register 31, offsets 16 and 32 hold
        // the full 128-bit registers 17 and 16, and offset 48 holds F[20]. The epilogue reads back
        // from exactly these offsets, so the two must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // Set-less-than turns register 5 into a flag. A value of 1 gives 1 and takes the early
        // return; 2 gives 0 and takes the main path.
        ctx->SetU64(5, ctx->GetS64(5) < 2L ? 1UL : 0UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The decision is captured here, but the F[20] save below still runs on both paths because
        // the epilogue restores F[20] unconditionally.
        bool loc_39CA54 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(20));
        if (!loc_39CA54)
        {
            // The large unsigned offset wraps in 32-bit addition, so it acts as a negative
            // displacement from this base.
            ctx->SetS32(3, 5439488);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772u));
        }
        else
        {
            ctx->SetS32(2, 5439488);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941016u));
            ctx->SetS32(2, ctx->GetS32(2) + -26280);
            // Register 5 becomes the array pointer, read from offset 8 of the structure at the
            // adjusted base in register 2.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            // Trace with depth 3 and array at A: register 4 becomes A+12 and register 3 becomes
            // A+8. The reads at 4294967292u, which wraps to -4, give register 17 the entry at A+8
            // (top) and register 16 the entry at A+4 (next).
            ctx->SetS32(4, ctx->GetS32(3) << 2);
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
            ctx->SetS32(3, ctx->GetS32(3) << 2);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294967292u));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
            // Register 31 gets the address following the call site, as a MIPS call would set the
            // link register, before the callee is invoked directly.
            ctx->SetU64(31, 3787388);
            // Adding register 0, which reads as zero on MIPS, makes this a plain copy, so the top
            // entry is the argument.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003A8808(ctx, ram);
            // The float result arrives in F[0]. It is parked in F[20], saved in the prologue, so
            // it survives the second call.
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            ctx->SetU64(31, 3787400);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003A8808(ctx, ram);
            // True when the top entry's value is strictly below the next entry's, and then the top
            // entry is chosen. Otherwise, equal values included, the next entry is chosen.
            // Example: top 1.0 and next 3.0 pick the top, so this routine keeps the minimum.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
            bool loc_39CB5C = ctx->Cop1Condition;
            // Register 4 is preset to the top entry and replaced by the next entry only when the
            // comparison was false.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!loc_39CB5C)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            }
            ctx->SetU64(31, 3787428);
            // Evaluates the chosen entry once more; its F[0] result is the value the routine
            // stores.
            sub_003A8808(ctx, ram);
            ctx->SetS32(7, 4849664);
            // Register 16 takes the head of the spare-object list from a global word. Zero means
            // the list is empty and the fallback path must supply an object.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964768u));
            bool loc_39CB90 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            if (!loc_39CB90)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(3, 4849664);
                // Register 4 reads the link at offset 12 now, before that slot is overwritten with
                // the result further down.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                // Register 5 points at a tracking structure. Word 0 is used as an upper limit for
                // the count at word 4, and word 8 is the array the count indexes.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
                ctx->SetU64(6, ctx->GetU64(2) | 4UL);
                // Pops the head: the link becomes the new list head, then the object's first word
                // gets bit value 4 set.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964768u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                // Register 2 becomes 1 only while the count is below the limit at word 0.
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // -5 has every bit set except value 4, so the AND clears the mark again when
                    // the array is full. For example, a first word of 0x1 became 0x5 and returns
                    // to 0x1. An object stays marked only if it was recorded.
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                }
                else
                {
                    // Appends at index count: with count 2 and array A the pointer goes to A+8 and
                    // the count becomes 3.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                    ctx->SetS32(3, ctx->GetS32(4) << 2);
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
                }
                // Offset 12, which held the list link, now receives the raw float bits of the
                // result.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(20));
                // Register 2 carries the object pointer back to the caller.
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(2, 5439488);
                // With the list empty, register 5 is 16 and register 4 is a word read from a
                // global when sub_003AD6B8 is called; its register-2 result becomes the object.
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 3787556);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 6);
                ctx->SetU64(31, 3787572);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_003ACB48 receives the new object and 6; the integer path in sub_0039CCA0
                // passes 7 here instead.
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5242880);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(20));
                ctx->SetS32(3, ctx->GetS32(3) + -29800);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                // Offset 8 gets a fixed value built from a base plus a negative offset. The
                // list-pop path does not write offset 8.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
            }
        }
        // Restores registers 16, 17, 31 and F[20] from the prologue offsets. Register 2 is not
        // touched, so it still holds the result of whichever path ran.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // RuntimeDispatcher.OnReturn receives the restored register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same guard, frame, list handling and fallback as sub_0039CA20, but with the comparison
    /// operands swapped so the larger value wins. Equal values still select the second-from-top
    /// entry.
    /// </summary>
    public static void sub_0039CB60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3787616u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetU64(5, ctx->GetS64(5) < 2L ? 1UL : 0UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool loc_39CB94 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(20));
        if (!loc_39CB94)
        {
            ctx->SetS32(3, 5439488);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772u));
        }
        else
        {
            ctx->SetS32(2, 5439488);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941016u));
            ctx->SetS32(2, ctx->GetS32(2) + -26280);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(4, ctx->GetS32(3) << 2);
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
            ctx->SetS32(3, ctx->GetS32(3) << 2);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294967292u));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
            ctx->SetU64(31, 3787708);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003A8808(ctx, ram);
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            ctx->SetU64(31, 3787720);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003A8808(ctx, ram);
            // Tests the next entry's value below the top's; true selects the top. With top 1.0 and
            // next 3.0 the test fails and the next entry, the larger, is chosen.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
            bool loc_39CC94 = ctx->Cop1Condition;
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!loc_39CC94)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            }
            ctx->SetU64(31, 3787748);
            sub_003A8808(ctx, ram);
            ctx->SetS32(7, 4849664);
            // Reads the same list head word as sub_0039CA20, so both float routines draw spare
            // objects from one list.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964768u));
            bool loc_39CCC8 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            if (!loc_39CCC8)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(3, 4849664);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
                ctx->SetU64(6, ctx->GetU64(2) | 4UL);
                // The list head is advanced before the popped object is marked, using the link
                // already read into register 4.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964768u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                    ctx->SetS32(3, ctx->GetS32(4) << 2);
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(20));
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                // Float fallback, passing 6 to sub_003ACB48 and writing the same offset-8 value as
                // sub_0039CA20.
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 3787876);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 6);
                ctx->SetU64(31, 3787892);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5242880);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(20));
                ctx->SetS32(3, ctx->GetS32(3) + -29800);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads only one entry, so register 5 must be greater than zero. The signed test sends zero
    /// and negative values to the early return of the fixed global word.
    /// </summary>
    public static void sub_0039CCA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3787936u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool loc_39CD90 = ctx->GetS64(5) > 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(20));
        if (!loc_39CD90)
        {
            ctx->SetS32(3, 5439488);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772u));
        }
        else
        {
            ctx->SetS32(2, 5439488);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941016u));
            // Register 5 is reused as the constant 7 that the entry's top bits are compared
            // against; its incoming value is no longer needed.
            ctx->SetS32(5, 7);
            ctx->SetS32(2, ctx->GetS32(2) + -26280);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            // With depth 3 and array A, register 3 becomes A+12, and the read at -4 yields the top
            // entry at A+8.
            ctx->SetS32(3, ctx->GetS32(3) << 2);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
            // Register 3 takes the first word of the object the top entry points at.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            // The >>> operator on a signed int is a logical shift, so register 2 is the top 7 bits
            // as 0 to 127 with no sign extension. For example, 0x0E000010 gives 7.
            ctx->SetS32(2, ctx->GetS32(3) >>> 25);
            // Register 6 defaults to 0, so any top field other than 7 takes the float path.
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            if (ctx->GetU64(2) == ctx->GetU64(5))
            {
                // For field 7, register 6 becomes the bit of value 16. With 0x0E000010 it is 1 and
                // the integer path runs; with 0x0E000000 it is 0 and the float path runs.
                ctx->SetS32(2, ctx->GetS32(3) >> 4);
                ctx->SetU64(6, ctx->GetU64(2) & 1UL);
            }
            if (ctx->GetU64(6) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 3788044);
                // sub_003A8700 receives the top entry, still in register 4, and returns an integer
                // in register 2.
                sub_003A8700(ctx, ram);
                ctx->SetS32(7, 4849664);
                bool loc_39CDA8 = ctx->GetS64(2) >= 0L;
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                if (!loc_39CDA8)
                {
                    // Negates from register 0 when the result is negative, so -5 becomes 5. In
                    // 32-bit wrapping arithmetic the most negative int maps to itself.
                    ctx->SetS32(17, ctx->GetS32(0) - ctx->GetS32(17));
                }
                // Integer results use a separate list head, 4 bytes after the float one, so within
                // these routines the two kinds of spare object stay apart.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964772u));
                bool loc_39CDCC = ctx->GetU64(16) == ctx->GetU64(0);
                // Register 2 is loaded before the branch because only the fallback uses it, as the
                // base for the word passed in register 4.
                ctx->SetS32(2, 5439488);
                if (!loc_39CDCC)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(3, 4849664);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
                    ctx->SetU64(6, ctx->GetU64(2) | 4UL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964772u, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, -5);
                        ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                        ctx->SetS32(3, ctx->GetS32(4) << 2);
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
                    }
                    // Stores the integer magnitude itself at offset 12, not float bits.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(5, 16);
                    ctx->SetU64(31, 3788180);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                    sub_003AD6B8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    // The integer fallback passes 7 to sub_003ACB48 and writes a different fixed
                    // offset-8 value than the float fallbacks.
                    ctx->SetS32(5, 7);
                    ctx->SetU64(31, 3788196);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5242880);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
                    ctx->SetS32(3, ctx->GetS32(3) + -27280);
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
                }
            }
            else
            {
                ctx->SetU64(31, 3788220);
                // sub_003A8808 evaluates the top entry, still held in register 4.
                sub_003A8808(ctx, ram);
                ctx->SetS32(7, 4849664);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964768u));
                bool loc_39CE2C = ctx->GetU64(16) == ctx->GetU64(0);
                // F[20] takes the magnitude of the float result, which either branch below stores
                // at offset 12.
                ctx->F[20] = Ps2Float.Abs(ctx->F[0]);
                if (!loc_39CE2C)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(3, 4849664);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
                    ctx->SetU64(6, ctx->GetU64(2) | 4UL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964768u, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, -5);
                        ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                        ctx->SetS32(3, ctx->GetS32(4) << 2);
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(20));
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                }
                else
                {
                    // Same float fallback as sub_0039CA20, with 6 passed and the same offset-8
                    // value.
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(5, 16);
                    ctx->SetU64(31, 3788348);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                    sub_003AD6B8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, 6);
                    ctx->SetU64(31, 3788364);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5242880);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(20));
                    ctx->SetS32(3, ctx->GetS32(3) + -29800);
                    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
                }
            }
        }
        // Common epilogue for every outcome. Register 2 holds either the early-return word or the
        // object pointer.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

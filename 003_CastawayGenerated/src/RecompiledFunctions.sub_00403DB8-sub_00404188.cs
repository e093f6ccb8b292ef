/*
 * Each method carries out one routine against a shared register context and a flat RAM buffer,
 * using MIPS register roles: arguments arrive in registers 4–7, results leave in register 2 or F0,
 * register 29 is the stack pointer and register 31 holds the return address passed to
 * RuntimeDispatcher.OnReturn. Every method first asks RuntimeDispatcher.CheckEntry about its own
 * address and returns at once if that reports true. Several routines act only on a record whose
 * word at +196 equals 1, read a count at +24 of a pointer kept at +140 or +44, and address
 * elements in arrays with 208-, 192- or 64-byte strides. Apart from sub_00404100, which shifts the
 * stack pointer and continues into sub_00404108, methods that call out keep register 31 (and
 * registers 16–18 when values must outlive a call) in a stack frame and restore them before
 * returning.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a record in register 5 and an optional second object in register 6, with the caller's
    /// F12 kept in F20. When the record is active (word +196 equal to 1), it passes the element
    /// named by the record's index at +132 to sub_003DD818 and hands the second object to
    /// sub_003DD740. It then stores the new index at +132 and the saved F12 at +136. The new index
    /// is the second object's word +68, or -1 when there is no second object.
    /// </summary>
    public static void sub_00403DB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x403DB8u, ctx, ram)) return;
        // An 80-byte frame holds registers 16, 17 and 18 at +48, +32 and +16, F20 at +64 and the
        // return address at +0; the epilogue reloads them from the same slots.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // Register 16 keeps the record and register 17 the second object across the calls below;
        // adding register 0 works as a plain register copy.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(20));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // F12 is parked in F20 because the callees may change F12; it is written to the record's
        // +136 at the end.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        var branchTaken = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!branchTaken)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
            ctx->SetS32(2, 1);
            // Only a state of exactly 1 reaches the update; any other value, like a null record,
            // goes straight to the epilogue.
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u));
                // The -1 in register 18 marks "no current element". It is both the compare value
                // here and the value stored at +132 when no second object is given.
                ctx->SetS32(18, -1);
                var branchTaken1 = ctx->GetU64(3) == ctx->GetU64(18);
                ctx->SetS32(2, 208);
                if (!branchTaken1)
                {
                    // Register 4 still holds the caller's first argument, so the element address
                    // is its word at +76 plus index*208 plus 156. For index 3, 3*208 = 624, which
                    // gives base+780.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
                    var product = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                    // LO and HI receive the low and high 32 bits of the product, as the multiply
                    // instruction defines; only the low half is used afterwards.
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(2, (int)product);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                    // Register 31 is set to the address after the call site so that the callee's
                    // OnReturn resumes inside this method.
                    ctx->SetU64(31, 0x403E18u);
                    ctx->SetS32(4, ctx->GetS32(4) + 156);
                    sub_003DD818(ctx, ram);
                }
                var branchTaken2 = ctx->GetU64(17) == ctx->GetU64(0);
                // Register 4 gets the second object's address plus 156 even when that object is
                // null; the value is used only if the call below runs.
                ctx->SetS32(4, ctx->GetS32(17) + 156);
                if (!branchTaken2)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68u));
                    // sub_003DD740 receives the object+156 in register 4, the record's word +68 in
                    // register 5, the record itself in register 6 and zero in register 7.
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x403E30u);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003DD740(ctx, ram);
                    // The second object's word at +68 becomes the record's new index. It is read
                    // after the call, so any change the callee made is picked up.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(3));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(18));
                }
                // This store runs on both branches of the active case, so +136 gets the F12 this
                // method was called with whenever +132 is updated.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136u, ctx->GetFpuBits(20));
            }
        }
        // The epilogue restores in reverse order of the prologue and releases the 80-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// If the record in register 5 is non-null and its word +196 equals 1, stores register 6 at its
    /// +184. Register 2 is left holding 1 on every path, including the null case.
    /// </summary>
    public static void sub_00403E60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x403E60u, ctx, ram)) return;
        var branchTaken = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!branchTaken)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 196u));
            var branchTaken1 = ctx->GetU64(3) == ctx->GetU64(2);
            if (branchTaken1)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 184u, ctx->GetU32(6));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in F0 the record's float at +80 divided by one less than the count at +24 of the
    /// object pointed to by +140. For 10.0 with a count of 5, this gives 10.0/4 = 2.5. A null or
    /// inactive record yields zero bits in F0.
    /// </summary>
    public static void sub_00403E80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x403E80u, ctx, ram)) return;
        var branchTaken = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!branchTaken)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 196u));
            var branchTaken1 = ctx->GetU64(3) == ctx->GetU64(2);
            if (branchTaken1)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 140u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
                // The integer count minus one is moved raw into F0 and then converted from signed
                // int to float by CvtSW before the division.
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetFpuBits(0, ctx->GetU32(2));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->F[0] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        // Register 0 supplies zero bits, so F0 reads as +0.0 in the null or inactive case.
        ctx->SetFpuBits(0, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clamps F12, multiplies it by the count minus one and stores the product at the record's +80.
    /// Reading it back through sub_00403E80, which divides by the same count minus one, returns the
    /// clamped F12 up to float rounding. When register 6 is non-zero, a word at a fixed address is
    /// also copied to +72.
    /// </summary>
    public static void sub_00403EC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x403EC8u, ctx, ram)) return;
        var branchTaken = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!branchTaken)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 196u));
            var branchTaken1 = ctx->GetU64(3) == ctx->GetU64(2);
            if (branchTaken1)
            {
                // F0 is set to zero. If 0 <= F12, F12 becomes the lesser of itself and the
                // constant loaded below; otherwise F12 is replaced by zero. So a negative input is
                // stored as zero, and values above the constant are cut down to it.
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[12]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->F[12] = Ps2Float.Min(ctx->F[12], ctx->F[0]);
                }
                else
                {
                    ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 140u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                ctx->SetFpuBits(0, ctx->GetU32(3));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->F[0] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
                // The branch on register 6 is decided before the store, but the +80 store happens
                // on both paths.
                var branchTaken2 = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 80u, ctx->GetFpuBits(0));
                if (!branchTaken2)
                {
                    // The address is the upper half 0x004a0000 plus a large unsigned offset that
                    // wraps around 32 bits, so it lies just below 0x004a0000; the loaded word goes
                    // to the record's +72.
                    ctx->SetS32(2, unchecked((int)0x004a0000u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966712u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 72u, ctx->GetU32(3));
                }
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// For an active record, sets bit 0x08000000 in the word at +56 when F12 is below zero and
    /// clears it otherwise, then stores F12 at +92. For F12 = -3.0 the bit is set and +92 holds
    /// -3.0; for 0.0 the bit is cleared.
    /// </summary>
    public static void sub_00403F40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x403F40u, ctx, ram)) return;
        var branchTaken = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!branchTaken)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 196u));
            var branchTaken1 = ctx->GetU64(3) == ctx->GetU64(2);
            if (branchTaken1)
            {
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[0]);
                var branchTaken2 = !ctx->Cop1Condition;
                ctx->SetS32(3, unchecked((int)0x08000000u));
                if (!branchTaken2)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 56u));
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 56u, ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 56u));
                    // The mask is built in two steps, the upper half and then an OR with 0xFFFF,
                    // giving 0xF7FFFFFF: every bit except 0x08000000.
                    ctx->SetS32(2, unchecked((int)0xf7ff0000u));
                    ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 56u, ctx->GetU32(3));
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 92u, ctx->GetFpuBits(12));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Walks the array at the record's +76 in 208-byte steps, for as many elements as the signed
    /// count at +72. It writes F12 to each element's +92, with the sign chosen by that element's
    /// 0x08000000 bit at +56: negative when the bit is set, non-negative when it is clear. With F12
    /// = 2.0 or -2.0, a flagged element gets -2.0 and an unflagged one gets 2.0, matching the flag
    /// sub_00403F40 sets for negative values.
    /// </summary>
    public static void sub_00403FA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x403FA0u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 72u));
        // A count of zero or below skips the loop entirely; register 5, the index, is zeroed on
        // both paths.
        var branchTaken = ctx->GetS64(2) <= 0L;
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branchTaken)
        {
            // F1 holds zero for the compares, register 7 holds the flag mask and register 6 holds
            // the byte offset of the current element.
            ctx->SetFpuBits(1, ctx->GetU32(0));
            ctx->SetS32(7, 0x08000000);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));

            bool branchTaken3;
            do
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
                ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 56u));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(7));
                var branchTaken1 = ctx->GetU64(2) == ctx->GetU64(0);
                if (!branchTaken1)
                {
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[12]);
                    var branchTaken2 = ctx->Cop1Condition;
                    if (branchTaken2)
                    {
                        ctx->F[0] = Ps2Float.Neg(ctx->F[12]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 92u, ctx->GetFpuBits(0));
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 92u, ctx->GetFpuBits(12));
                    }
                }
                else
                {
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[12]);
                    if (!ctx->Cop1Condition)
                    {
                        ctx->F[0] = Ps2Float.Neg(ctx->F[12]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 92u, ctx->GetFpuBits(0));
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 92u, ctx->GetFpuBits(12));
                    }
                }
                // The count is re-read from +72 on each pass, so the bound reflects memory as it
                // is at that moment; the loop continues while index < count, compared as signed
                // values.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 72u));
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1u : 0u);
                branchTaken3 = ctx->GetU64(2) != ctx->GetU64(0);
                // The offset advances by one 208-byte element after the compare, so the next pass
                // addresses index+1.
                ctx->SetS32(6, ctx->GetS32(6) + 208);
            } while (branchTaken3);
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 in register 2 when register 6 is zero. Otherwise it forwards to sub_003EBB20 with
    /// register 6 as the first argument and register 5 unchanged, and leaves that callee's result
    /// in place.
    /// </summary>
    public static void sub_00404020(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x404020u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
        var branchTaken = ctx->GetU64(4) == ctx->GetU64(0);
        // Only the return address is saved, in a 16-byte frame, because nothing else needs to
        // survive the call.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (branchTaken)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 0x404048u);
            sub_003EBB20(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Keeps the record (register 4), register 6 and register 5 in registers 16, 17 and 18. When
    /// the record's word +104 is non-zero, it first calls sub_003EED48 with the record, register 7
    /// and a word from a fixed address. It then calls sub_004437E0 with register 6, register 5, the
    /// record's words +24 and +12, and the count reached through +44. When +104 is zero, neither
    /// call happens.
    /// </summary>
    public static void sub_00404058(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x404058u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104u));
        var branchTaken = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 5 takes register 7 here on both paths; only sub_003EED48 uses it.
        ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
        if (!branchTaken)
        {
            ctx->SetS32(2, unchecked((int)0x004a0000u));
            ctx->SetU64(31, 0x404090u);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966712u));
            sub_003EED48(ctx, ram);
            // A null pointer at +44 gives a count of 0 instead of being dereferenced.
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
            var branchTaken1 = ctx->GetU64(8) == ctx->GetU64(0);
            if (branchTaken1)
            {
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 24u));
            }
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
            ctx->SetU64(31, 0x4040B4u);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_004437E0(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in register 5 and calls through a table. The object's word +96 points to a
    /// table that holds a signed 16-bit offset at +392 and a function address at +396. The callee
    /// receives the object plus that offset in register 4 and the first argument's word +20 in
    /// register 5; its result is left in place.
    /// </summary>
    public static void sub_004040D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4040D0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 96u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
        // The halfword is sign-extended, so an offset of 0xFFF8 moves the object pointer by -8.
        ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 392u)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 396u));
        // The target is captured before registers 31 and 4 are rewritten, so those writes cannot
        // change which function is called.
        var calleePtr = ctx->GetU32(3);
        ctx->SetU64(31, 0x4040F4u);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(calleePtr, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Adds 48 to the stack pointer and continues into sub_00404108 with no return of its own.
    /// sub_00404108 therefore builds its frame relative to the shifted pointer, and its OnReturn
    /// ends both.
    /// </summary>
    public static void sub_00404100(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x404100u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_00404108(ctx, ram);
    }

    /// <summary>
    /// Picks an element address into register 2. Given a non-null array at +24 of the record in
    /// register 4, and an index in register 5 that is non-negative and below the count at +44→+24,
    /// it returns array + index*64; index 5 gives array+320. In every other case it calls
    /// sub_003DB680 on a fixed address and returns that address, first setting a word at another
    /// fixed address to 1 if it was zero.
    /// </summary>
    public static void sub_00404108(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x404108u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u));
        var branchTaken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, unchecked((int)0x00580000u));
        // reloadDefault tells whether register 2 must be re-read from the fixed word on the
        // fallback path; indexed tells that the element address is already in register 2.
        var reloadDefault = true;
        var indexed = false;
        if (!branchTaken)
        {
            // A negative index reuses the word just loaded into register 2, so no reload is
            // needed.
            var branchTaken1 = ctx->GetS64(5) < 0L;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294948352u));
            if (branchTaken1)
            {
                reloadDefault = false;
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44u));
                var branchTaken2 = ctx->GetU64(2) == ctx->GetU64(0);
                if (branchTaken2)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
                }
                // The index and count are compared as signed values here, so an index at or past
                // the count falls to the fallback path.
                ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1u : 0u);
                var branchTaken3 = ctx->GetU64(2) == ctx->GetU64(0);
                // The shift happens before the branch result is used, so register 2 is overwritten
                // on the fallback path too; that is why reloadDefault stays true there.
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(5) << 6)));
                if (!branchTaken3)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u));
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                    indexed = true;
                }
                else
                {
                    ctx->SetS32(3, unchecked((int)0x00580000u));
                }
            }
        }
        if (!indexed)
        {
            if (reloadDefault)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294948352u));
            }
            // When the fixed word reads zero, 1 is written back to it; a non-zero word is left
            // unchanged. sub_003DB680 runs on the fallback path either way.
            var branchTaken4 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(16, unchecked((int)0x00580000u));
            if (!branchTaken4)
            {
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294948352u, ctx->GetU32(2));
            }
            ctx->SetS32(16, ctx->GetS32(16) + -19008);
            ctx->SetU64(31, 0x404174u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DB680(ctx, ram);
            // The address passed to sub_003DB680 is also returned. It comes from register 16,
            // which holds its value across the call.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the word at +8 of element index (register 5) in the array at the
    /// record's +20, using a 192-byte stride. Index 2 reads array+392. It returns 0 when the index
    /// is not below the count at +44→+24, when +44 is null or when the array pointer is null.
    /// </summary>
    public static void sub_00404188(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x404188u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44u));
        var branchTaken = ctx->GetU64(2) == ctx->GetU64(0);
        if (branchTaken)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
        }
        // The compare is unsigned, so a negative index looks huge and fails the bound. With a null
        // +44 the count is 0, and every index fails.
        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1u : 0u);
        var branchTaken1 = ctx->GetU64(2) == ctx->GetU64(0);
        if (branchTaken1)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // The pointer at +44 and the array pointer at +20 are checked again; either one being null
        // gives 0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44u));
        var branchTaken2 = ctx->GetU64(4) == ctx->GetU64(0);
        if (!branchTaken2)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
            var branchTaken3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, 192);
            if (!branchTaken3)
            {
                var product = (long)ctx->GetS32(5) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(4, (int)product);
                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

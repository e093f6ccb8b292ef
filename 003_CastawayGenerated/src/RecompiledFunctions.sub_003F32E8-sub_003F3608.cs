/*
 * Three routines that look up a 208-byte record through the structure addressed by register 4,
 * then act on that record. The request in register 5 selects the record in one of two ways. If it
 * has any bit of 0x200FF set, the index comes from offset 8 and is accepted only when the record's
 * offset-56 mask shares a bit with the request. Otherwise the request must equal a power of two
 * from 256 to 65536, whose exponent minus 8 is added to the word at offset 64. A failed lookup
 * leaves register 4 zero, and each method checks the record's offset-196 word for 1 before storing
 * register 6, following a pointer, or loading a floating-point value.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Resolves the record for the request in register 5. Register 7 is scratch for the offset-8
    /// index. When the record's offset-196 word equals 1, stores register 6 at its offset 184.
    /// Register 2 holds 1 whenever the end is reached.
    /// </summary>
    public static void sub_003F32E8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address, the method returns before any register or
        // memory is changed.
        if (RuntimeDispatcher.CheckEntry(4141800u, ctx, ram)) return;
        // Builds the mask 131072 | 255 = 0x200FF, which is bits 0 to 7 plus bit 17. For example,
        // 0x20000 & 0x200FF is nonzero and takes the offset-8 path, while 0x1000 & 0x200FF is zero
        // and takes the power-of-two path.
        ctx->SetS32(2, 131072);
        ctx->SetU64(2, (ctx->GetU64(2) | 255u));
        ctx->SetU64(2, (ctx->GetU64(5) & ctx->GetU64(2)));
        // Register 2 is set to -1 after the test so that the next comparison checks whether the
        // offset-8 word is -1.
        var t = ctx->GetU64(2) == ctx->GetU64(0); ctx->SetS32(2, -1);
        if (!t)
        {
            // The offset-8 index stays in register 7 because the record address is computed from
            // it twice: once to fetch the mask and once more for the final pointer.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
            var t1 = ctx->GetU64(7) == ctx->GetU64(2);
            // 208 is loaded before the branch so that the multiply scales the index by the record
            // stride; it is reloaded later because register 2 is reused in between.
            ctx->SetS32(2, 208);
            if (!t1)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
                { long _r = ((long)ctx->GetS32(7) * (long)ctx->GetS32(2));
                ctx->LO = (ulong)(int)_r;
                ctx->HI = (ulong)(int)(_r >> 32);
                ctx->SetS32(2, (int)_r); }
                // Adds the table base read from offset 76, then reads the word at offset 56 of the
                // indexed record; that word is ANDed with the request below.
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
                // Always taken. It skips the zeroing below, which runs only when the offset-8 word
                // was -1.
                if (1 != 0) goto L0;
            }
            // With index -1, register 2 becomes 0, so the AND below is 0 and control ends at L11
            // with register 4 cleared.
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            L0: ;
            // The request is accepted only when it shares at least one bit with the record's
            // offset-56 mask; otherwise register 4 is cleared.
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(5)));
            var t2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 208);
            if (t2) goto L11;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
            { long _r = ((long)ctx->GetS32(7) * (long)ctx->GetS32(2));
            ctx->LO = (ulong)(int)_r;
            ctx->HI = (ulong)(int)(_r >> 32);
            ctx->SetS32(2, (int)_r); }
            // Register 4 is replaced by the record address, table base + index * 208, so the
            // structure pointer is no longer available. The jump then skips the power-of-two path.
            ctx->SetS32(4, (ctx->GetS32(3) + ctx->GetS32(2)));
            if (1 != 0) goto L12;
        }
        // Power-of-two path. It is a binary search over 256, 512 and so on up to 65536, mapping
        // the request to an offset from 0 to 8 that is added to the word at offset 64.
        ctx->SetS32(2, 4096);
        var t3 = ctx->GetU64(5) == ctx->GetU64(2);
        // Register 2 becomes 1 when the request is below 4097 as a signed 64-bit value, so the
        // branches split around 4096; for example, 1024 takes the lower half.
        ctx->SetU64(2, (ctx->GetS64(5) < 4097 ? 1u : 0u));
        if (!t3)
        {
            var t4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 512);
            if (!t4)
            {
                var t5 = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetU64(2, (ctx->GetS64(5) < 513 ? 1u : 0u));
                if (t5) goto L2;
                var t6 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 256);
                if (!t6)
                {
                    var t7 = ctx->GetU64(5) == ctx->GetU64(2);
                    // Register 5 is set to -1 before the jump. A match at L1 overwrites it, and a
                    // non-match leaves -1, which the test after L10 turns into a cleared register
                    // 4.
                    ctx->SetS32(5, -1);
                    if (t7) goto L1;
                    // Always taken. Register 2 is also -1, so the comparison after L10 sees
                    // equality.
                    if (1 != 0) { ctx->SetS32(2, -1); goto L10; }
                }
                // Requests from 513 to 4095 match only 1024, which gives offset 2, and 2048, which
                // gives offset 3.
                ctx->SetS32(2, 1024);
                var t8 = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(2, 2048);
                if (t8) goto L3;
                var t9 = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(5, -1);
                if (t9) goto L4;
                if (1 != 0) { ctx->SetS32(2, -1); goto L10; }
            }
            // Requests above 4096 match 8192 for offset 5, 16384 for 6, 32768 for 7 and 65536 for
            // 8; any other value becomes -1.
            ctx->SetS32(2, 16384);
            var t10 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetU64(2, (ctx->GetS64(5) < 16385 ? 1u : 0u));
            if (t10) goto L6;
            var t11 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 8192);
            if (!t11)
            {
                var t12 = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(5, -1);
                if (t12) goto L5;
                if (1 != 0) { ctx->SetS32(2, -1); goto L10; }
            }
            ctx->SetU64(2, (ctx->GetU64(0) | 32768u));
            var t13 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(2, 65536);
            if (t13) goto L7;
            var t14 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(5, -1);
            if (t14) goto L8;
            if (1 != 0) { ctx->SetS32(2, -1); goto L10; }
            // Each target reads the base word at offset 64 and adds the request's offset. For
            // example, base 10 and request 2048 go to L4 and give index 13.
            L1: ;
            if (1 != 0) { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u)); goto L9; }
            L2: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
            if (1 != 0) { ctx->SetS32(5, (ctx->GetS32(2) + 1)); goto L9; }
            L3: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
            if (1 != 0) { ctx->SetS32(5, (ctx->GetS32(2) + 2)); goto L9; }
            L4: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
            if (1 != 0) { ctx->SetS32(5, (ctx->GetS32(2) + 3)); goto L9; }
        }
        // Reached only when the request is exactly 4096, which gives offset 4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
        if (1 != 0) { ctx->SetS32(5, (ctx->GetS32(2) + 4)); goto L9; }
        L5: ;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
        if (1 != 0) { ctx->SetS32(5, (ctx->GetS32(2) + 5)); goto L9; }
        L6: ;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
        if (1 != 0) { ctx->SetS32(5, (ctx->GetS32(2) + 6)); goto L9; }
        L7: ;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
        if (1 != 0) { ctx->SetS32(5, (ctx->GetS32(2) + 7)); goto L9; }
        L8: ;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
        ctx->SetS32(5, (ctx->GetS32(2) + 8));
        L9: ;
        // Register 2 is set to -1 so that the L10 comparison separates a computed index from the
        // no-match value. For example, a base of -1 with request 256 also reads as no match.
        ctx->SetS32(2, -1);
        L10: ;
        var t15 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(2, 208);
        if (!t15)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
            { long _r = ((long)ctx->GetS32(5) * (long)ctx->GetS32(2));
            ctx->LO = (ulong)(int)_r;
            ctx->HI = (ulong)(int)(_r >> 32);
            ctx->SetS32(2, (int)_r); }
            ctx->SetS32(4, (ctx->GetS32(3) + ctx->GetS32(2)));
            if (1 != 0) goto L12;
        }
        L11: ;
        // A cleared register 4 marks a failed lookup, so the step after L12 skips the record
        // access.
        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
        L12: ;
        var t16 = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 2 is set to 1 both for the comparison with offset 196 and as its value at exit.
        ctx->SetS32(2, 1);
        if (!t16)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 196u));
            var t17 = ctx->GetU64(3) == ctx->GetU64(2);
            // Register 6 is stored only when the record's offset-196 word equals 1; in every other
            // case memory is left unchanged.
            if (t17) { Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 184u, ctx->GetU32(6)); }
        }
        // Exit goes through the dispatcher, passing the address held in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Uses the same lookup with register 6 as index scratch, so any incoming register 6 is
    /// overwritten. Register 2 ends as the word at offset 24 of the object pointed to by the
    /// record's offset-140 word; this needs offset 196 to equal 1 and that pointer to be nonzero,
    /// and register 2 is 0 otherwise.
    /// </summary>
    public static void sub_003F3470(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4142192u, ctx, ram)) return;
        ctx->SetS32(2, 131072);
        ctx->SetU64(2, (ctx->GetU64(2) | 255u));
        ctx->SetU64(2, (ctx->GetU64(5) & ctx->GetU64(2)));
        var t = ctx->GetU64(2) == ctx->GetU64(0); ctx->SetS32(2, -1);
        if (!t)
        {
            // Register 6 takes the offset-8 index here; it is reused for both multiplies below.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
            var t1 = ctx->GetU64(6) == ctx->GetU64(2);
            ctx->SetS32(2, 208);
            if (!t1)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
                { long _r = ((long)ctx->GetS32(6) * (long)ctx->GetS32(2));
                ctx->LO = (ulong)(int)_r;
                ctx->HI = (ulong)(int)(_r >> 32);
                ctx->SetS32(2, (int)_r); }
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
                if (1 != 0) goto L0;
            }
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            L0: ;
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(5)));
            var t2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 208);
            // An offset-8 word of -1, or a mask with no bit in common with the request, ends at
            // L11 with register 4 cleared.
            if (t2) goto L11;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
            { long _r = ((long)ctx->GetS32(6) * (long)ctx->GetS32(2));
            ctx->LO = (ulong)(int)_r;
            ctx->HI = (ulong)(int)(_r >> 32);
            ctx->SetS32(2, (int)_r); }
            // Register 4 now addresses the matched record, and the power-of-two path is skipped.
            ctx->SetS32(4, (ctx->GetS32(3) + ctx->GetS32(2)));
            if (1 != 0) goto L12;
        }
        // Same mapping as in sub_003F32E8: 256 through 65536 give offsets 0 through 8 on the
        // offset-64 base, and any other request gives -1.
        ctx->SetS32(2, 4096);
        var t3 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetU64(2, (ctx->GetS64(5) < 4097 ? 1u : 0u));
        if (!t3)
        {
            var t4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 512);
            if (!t4)
            {
                var t5 = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetU64(2, (ctx->GetS64(5) < 513 ? 1u : 0u));
                if (t5) goto L2;
                var t6 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 256);
                if (!t6)
                {
                    var t7 = ctx->GetU64(5) == ctx->GetU64(2);
                    ctx->SetS32(5, -1);
                    if (t7) goto L1;
                    if (1 != 0) { ctx->SetS32(2, -1); goto L10; }
                }
                ctx->SetS32(2, 1024);
                var t8 = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(2, 2048);
                if (t8) goto L3;
                var t9 = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(5, -1);
                if (t9) goto L4;
                if (1 != 0) { ctx->SetS32(2, -1); goto L10; }
            }
            ctx->SetS32(2, 16384);
            var t10 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetU64(2, (ctx->GetS64(5) < 16385 ? 1u : 0u));
            if (t10) goto L6;
            var t11 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 8192);
            if (!t11)
            {
                var t12 = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(5, -1);
                if (t12) goto L5;
                if (1 != 0) { ctx->SetS32(2, -1); goto L10; }
            }
            ctx->SetU64(2, (ctx->GetU64(0) | 32768u));
            var t13 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(2, 65536);
            if (t13) goto L7;
            var t14 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(5, -1);
            if (t14) goto L8;
            if (1 != 0) { ctx->SetS32(2, -1); goto L10; }
            L1: ;
            if (1 != 0) { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u)); goto L9; }
            L2: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
            if (1 != 0) { ctx->SetS32(5, (ctx->GetS32(2) + 1)); goto L9; }
            L3: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
            if (1 != 0) { ctx->SetS32(5, (ctx->GetS32(2) + 2)); goto L9; }
            L4: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
            if (1 != 0) { ctx->SetS32(5, (ctx->GetS32(2) + 3)); goto L9; }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
        if (1 != 0) { ctx->SetS32(5, (ctx->GetS32(2) + 4)); goto L9; }
        L5: ;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
        if (1 != 0) { ctx->SetS32(5, (ctx->GetS32(2) + 5)); goto L9; }
        L6: ;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
        if (1 != 0) { ctx->SetS32(5, (ctx->GetS32(2) + 6)); goto L9; }
        L7: ;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
        if (1 != 0) { ctx->SetS32(5, (ctx->GetS32(2) + 7)); goto L9; }
        L8: ;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
        ctx->SetS32(5, (ctx->GetS32(2) + 8));
        L9: ;
        ctx->SetS32(2, -1);
        L10: ;
        // Register 5 equal to -1 means the request matched no power of two, so register 4 is
        // cleared at L11.
        var t15 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(2, 208);
        if (!t15)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
            { long _r = ((long)ctx->GetS32(5) * (long)ctx->GetS32(2));
            ctx->LO = (ulong)(int)_r;
            ctx->HI = (ulong)(int)(_r >> 32);
            ctx->SetS32(2, (int)_r); }
            ctx->SetS32(4, (ctx->GetS32(3) + ctx->GetS32(2)));
            if (1 != 0) goto L12;
        }
        L11: ;
        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
        L12: ;
        // A cleared register 4 skips every record read and reaches the zero result below.
        var t16 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!t16)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 196u));
            var t17 = ctx->GetU64(3) == ctx->GetU64(2);
            if (t17)
            {
                // Reads the pointer at offset 140; a zero pointer falls through to the zero result
                // instead of being followed.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 140u));
                var t18 = ctx->GetU64(2) == ctx->GetU64(0);
                // Two-level read: the result is the word at offset 24 of the pointed-to object.
                // The method exits at once so that the zeroing below does not overwrite it.
                if (!t18) { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return; }
            }
        }
        // Register 2 ends as 0 on each failure: no record, an offset-196 word other than 1, or a
        // zero pointer at offset 140.
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Uses the same lookup with register 6 as scratch. The result goes to floating-point register
    /// 0: the word at offset 80 when the record exists and its offset-196 word is 1, otherwise the
    /// bits of register 0.
    /// </summary>
    public static void sub_003F3608(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4142600u, ctx, ram)) return;
        ctx->SetS32(2, 131072);
        ctx->SetU64(2, (ctx->GetU64(2) | 255u));
        ctx->SetU64(2, (ctx->GetU64(5) & ctx->GetU64(2)));
        var t = ctx->GetU64(2) == ctx->GetU64(0); ctx->SetS32(2, -1);
        if (!t)
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
            var t1 = ctx->GetU64(6) == ctx->GetU64(2);
            ctx->SetS32(2, 208);
            if (!t1)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
                { long _r = ((long)ctx->GetS32(6) * (long)ctx->GetS32(2));
                ctx->LO = (ulong)(int)_r;
                ctx->HI = (ulong)(int)(_r >> 32);
                ctx->SetS32(2, (int)_r); }
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
                if (1 != 0) goto L0;
            }
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            L0: ;
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(5)));
            var t2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 208);
            if (t2) goto L11;
            // Recomputes the record address from the offset-8 index still held in register 6.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
            { long _r = ((long)ctx->GetS32(6) * (long)ctx->GetS32(2));
            ctx->LO = (ulong)(int)_r;
            ctx->HI = (ulong)(int)(_r >> 32);
            ctx->SetS32(2, (int)_r); }
            ctx->SetS32(4, (ctx->GetS32(3) + ctx->GetS32(2)));
            if (1 != 0) goto L12;
        }
        ctx->SetS32(2, 4096);
        var t3 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetU64(2, (ctx->GetS64(5) < 4097 ? 1u : 0u));
        if (!t3)
        {
            var t4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 512);
            if (!t4)
            {
                var t5 = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetU64(2, (ctx->GetS64(5) < 513 ? 1u : 0u));
                if (t5) goto L2;
                var t6 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 256);
                if (!t6)
                {
                    var t7 = ctx->GetU64(5) == ctx->GetU64(2);
                    ctx->SetS32(5, -1);
                    if (t7) goto L1;
                    if (1 != 0) { ctx->SetS32(2, -1); goto L10; }
                }
                ctx->SetS32(2, 1024);
                var t8 = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(2, 2048);
                if (t8) goto L3;
                var t9 = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(5, -1);
                if (t9) goto L4;
                if (1 != 0) { ctx->SetS32(2, -1); goto L10; }
            }
            ctx->SetS32(2, 16384);
            var t10 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetU64(2, (ctx->GetS64(5) < 16385 ? 1u : 0u));
            if (t10) goto L6;
            var t11 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 8192);
            if (!t11)
            {
                var t12 = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(5, -1);
                if (t12) goto L5;
                if (1 != 0) { ctx->SetS32(2, -1); goto L10; }
            }
            ctx->SetU64(2, (ctx->GetU64(0) | 32768u));
            var t13 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(2, 65536);
            if (t13) goto L7;
            var t14 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(5, -1);
            if (t14) goto L8;
            if (1 != 0) { ctx->SetS32(2, -1); goto L10; }
            L1: ;
            if (1 != 0) { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u)); goto L9; }
            L2: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
            if (1 != 0) { ctx->SetS32(5, (ctx->GetS32(2) + 1)); goto L9; }
            L3: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
            if (1 != 0) { ctx->SetS32(5, (ctx->GetS32(2) + 2)); goto L9; }
            L4: ;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
            if (1 != 0) { ctx->SetS32(5, (ctx->GetS32(2) + 3)); goto L9; }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
        if (1 != 0) { ctx->SetS32(5, (ctx->GetS32(2) + 4)); goto L9; }
        L5: ;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
        if (1 != 0) { ctx->SetS32(5, (ctx->GetS32(2) + 5)); goto L9; }
        L6: ;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
        if (1 != 0) { ctx->SetS32(5, (ctx->GetS32(2) + 6)); goto L9; }
        L7: ;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
        if (1 != 0) { ctx->SetS32(5, (ctx->GetS32(2) + 7)); goto L9; }
        L8: ;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64u));
        ctx->SetS32(5, (ctx->GetS32(2) + 8));
        L9: ;
        ctx->SetS32(2, -1);
        L10: ;
        // Register 5 equal to -1 here means no record, so control reaches L11 and register 4 is
        // cleared.
        var t15 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(2, 208);
        if (!t15)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76u));
            { long _r = ((long)ctx->GetS32(5) * (long)ctx->GetS32(2));
            ctx->LO = (ulong)(int)_r;
            ctx->HI = (ulong)(int)(_r >> 32);
            ctx->SetS32(2, (int)_r); }
            ctx->SetS32(4, (ctx->GetS32(3) + ctx->GetS32(2)));
            if (1 != 0) goto L12;
        }
        L11: ;
        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
        L12: ;
        // Floating-point register 0 is set before the test so that it has a defined value on every
        // exit path; the record's word replaces it only on success.
        ctx->SetFpuBits(0, ctx->GetU32(0));
        var t16 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!t16)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 196u));
            var t17 = ctx->GetU64(3) == ctx->GetU64(2);
            // The word at offset 80 is passed as read to SetFpuBits, replacing the value set
            // above.
            if (t17) { ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 80u)); }
        }
        // Exit goes through the dispatcher with the address in register 31, as in the other two
        // methods.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

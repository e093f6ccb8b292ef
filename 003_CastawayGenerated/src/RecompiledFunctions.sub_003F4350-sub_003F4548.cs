/*
 * Three routines that work on one object layout, reached through the register file in `ctx` and
 * the emulated memory `ram`, using the MIPS conventions of stack pointer in register 29, return
 * address in 31, arguments in 4 to 7 and a result in 2. Register 0 reads as zero, so "x + r0" is a
 * plain move. Two of the routines follow the word at object offset 44 to a descriptor whose word
 * at +24 is a signed entry count and whose word at +20 is the base of 192-byte entries.
 * sub_003F4350 and sub_003F43F8 fill a three-float result at the pointer passed in register 4 and
 * return that pointer. sub_003F4548 calls other routines and returns no pointer of its own.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Writes three words to the buffer in register 4. They are zero when the object in register 5
    /// has no count (pointer at +44 null or count 0) or when the lookup through register 6 (+140,
    /// then +52, then +12) yields zero. A positive lookup value selects three words to copy. A
    /// negative value hands the work to sub_003D2C30.
    /// </summary>
    public static void sub_003F4350(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body is skipped, including the stack adjustment,
        // so nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x003F4350u, ctx, ram)) return;
        // 32-byte frame: register 16 is saved as 128 bits at sp+16 and the return address at sp+0,
        // and both are restored before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0), ctx->GetU64(31));
        // A null pointer at +44 is treated as a count of zero instead of being dereferenced.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 44)));
        // The test is taken before register 16 is loaded because that move runs on both paths.
        var bc0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (!bc0)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 24)));
        else
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        var isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        if (!isEmpty)
        {
            // Register 3 keeps the record from +140, which is reused below at +80 for the copy
            // source.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(6) + 140)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 52)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 12)));
            isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            if (!isEmpty)
            {
                // The sign is tested on the value before the shift. Zero has already been
                // excluded, so this branch is taken only for negative values.
                var bc7 = ctx->GetS64(2) <= 0;
                // Scales the value to a byte offset of 4 per step: a value of 5 gives offset 20,
                // so the copy below reads bytes 20 to 31 past the base at +80.
                ctx->SetS32(2, (int)((int)ctx->GetU32(2) << 2));
                if (!bc7)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 80)));
                    ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(2)));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3))));
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16)), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 4)));
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 4), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 8)));
                    Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 8), ctx->GetFpuBits(0));
                }
                else
                {
                    // Negative case: the arguments are register 4 set to the output buffer,
                    // register 5 set to the word at +8 of the record from register 6 +168, and
                    // float register 12 set to the word at register 6 +80.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(6) + 168)));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(6) + 80)));
                    ctx->SetU64(31, 0x003F43D0u);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 8)));
                    // `isEmpty` is still false here, so the buffer is left to the callee and not
                    // zeroed afterward.
                    sub_003D2C30(ctx, ram);
                }
            }
        }
        // Reached both on a zero count and on a zero lookup value, because both tests share
        // `isEmpty`.
        if (isEmpty)
        {
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 8), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 4), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(16)), ctx->GetU32(0));
        }
        // The result register is set to the buffer pointer on every path, replacing anything
        // sub_003D2C30 left there.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores in the buffer at register 4 the float vector at +16 of entry number register 6,
    /// divided by the float at object +96 and run through the 4x4 matrix returned by sub_00404108.
    /// Rows are 16 bytes apart and the fourth row is added as a translation. An index below zero or
    /// not below the count zeroes the buffer instead.
    /// </summary>
    public static void sub_003F43F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003F43F8u, ctx, ram)) return;
        // 80-byte frame: registers 16, 17 and 18 are saved as 128 bits at sp+64, +48 and +32 and
        // the return address at sp+16. Register 16 holds the index, 17 the object and 18 the
        // output buffer.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetU64(31));
        // A negative index skips the count check and leaves `bc5` false, so the buffer is zeroed.
        var bc0 = ctx->GetS64(16) < 0;
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        var bc5 = false;
        if (!bc0)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 44)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            else
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 24)));
            // Signed compare: with a count of 3, indices 0 to 2 pass and 3 fails. A null
            // descriptor gives count 0, so every index fails.
            ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1u : 0u);
            bc5 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        }
        if (!bc5)
        {
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(18) + 0), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(18) + 4), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(18) + 8), ctx->GetU32(0));
        }
        else
        {
            ctx->SetU64(31, 0x003F4450u);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // The call's result in register 2 is used below as the address of a matrix of floats
            // read at offsets 0 to 56.
            sub_00404108(ctx, ram);
            ctx->SetS32(4, 192);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 96)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 44)));
            { var m = (long)((int)ctx->GetS32(16)) * (long)((int)ctx->GetS32(4)); ctx->LO = (ulong)(int)m; ctx->HI = (ulong)(int)((ulong)m >> 32); ctx->SetS32(4, (int)m); }
            // 1065353216 is the IEEE-754 bit pattern of 1.0f, so the division below yields the
            // reciprocal of the float at object +96. A value of 2.0 gives a scale of 0.5.
            ctx->SetS32(1, unchecked((int)1065353216));
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 20)));
            ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
            ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(4)));
            ctx->SetS32(5, (int)((int)ctx->GetS32(3) + 16));
            // Float register 0 is reloaded here, so from this point it holds the entry's first
            // component and no longer the divisor.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(3) + 16)));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 8)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(5) + 4)));
            ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
            // The scaled vector is also stored at sp+0, +4 and +8 in x, y, z order.
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 8), ctx->GetFpuBits(5));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 0), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 4), ctx->GetFpuBits(2));
            // Each output component is x*M[row0] + y*M[row1] + z*M[row2] + M[row3] for the same
            // column. Float register 3 builds column 0, register 1 column 1 (+4, +20, +36, +52)
            // and register 0 column 2 (+8, +24, +40, +56).
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2))));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 4)));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 8)));
            ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 16)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 20)));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 24)));
            ctx->F[7] = Ps2Float.Mul(ctx->F[2], ctx->F[7]);
            ctx->F[6] = Ps2Float.Mul(ctx->F[2], ctx->F[6]);
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 32)));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 40)));
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[9]);
            ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 36)));
            ctx->F[8] = Ps2Float.Mul(ctx->F[5], ctx->F[8]);
            ctx->F[4] = Ps2Float.Mul(ctx->F[5], ctx->F[4]);
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[7]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 56)));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 48)));
            ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[10]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 52)));
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[8]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[6]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[7]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
            // Column 0 goes to +0, column 2 to +8 and column 1 to +4, so the buffer ends up in x,
            // y, z order despite the store order.
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(18) + 0), ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(18) + 8), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(18) + 4), ctx->GetFpuBits(1));
        }
        // The buffer pointer is returned on both paths.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// First calls sub_003DB680 with register 4 set to the pointer from register 6. Then, for a
    /// valid index in register 5 and a non-null entry base, it negates the vector at entry +16 into
    /// sp+0 to +8 and passes sp to one of two routines, chosen by the word at entry +176.
    /// </summary>
    public static void sub_003F4548(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003F4548u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32), ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48), ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)((int)ctx->GetU32(29) + 16), ctx->GetU64(31));
        // The call runs before any index check, so it happens even for indices that are later
        // rejected.
        ctx->SetU64(31, 0x003F4570u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DB680(ctx, ram);
        // Register 16 is restored on each exit path, while registers 17, 18 and 31 are restored
        // together at the end.
        if (ctx->GetS64(17) < 0)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64)));
        }
        else
        {
            // A null descriptor makes the count 0, so any index of 0 or more fails the next test.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(18) + 44)));
            var bc3 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!bc3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + 24)));
            ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1u : 0u);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64)));
            }
            else if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64)));
            }
            else
            {
                // A null entry base skips both calls and goes straight to the epilogue.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + 20)));
                var bc20 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, 192);
                if (!bc20)
                {
                    { var m = (long)((int)ctx->GetS32(17)) * (long)((int)ctx->GetS32(2)); ctx->LO = (ulong)(int)m; ctx->HI = (ulong)(int)((ulong)m >> 32); ctx->SetS32(3, (int)m); }
                    ctx->SetS32(8, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(4)));
                    // A nonzero word at +176 selects sub_003DB6D0. Zero selects the copy and
                    // sub_003DB380 path.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(8) + 176)));
                    var bc22 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)((int)ctx->GetS32(8) + 16));
                    if (!bc22)
                    {
                        // The three components are read from entry +16, +20 and +24 and stored
                        // negated at sp+0, +4 and +8, and register 5 receives sp.
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(8) + 16)));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 8)));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + 4)));
                        ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
                        ctx->F[2] = Ps2Float.Neg(ctx->F[2]);
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 0), ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 8), ctx->GetFpuBits(2));
                        ctx->SetU64(31, 0x003F45ECu);
                        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 4), ctx->GetFpuBits(0));
                        sub_003DB6D0(ctx, ram);
                    }
                    else
                    {
                        // Copies the 64 bytes at entry +112 into the buffer in register 16 as four
                        // 128-bit moves before the call.
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(8) + 112)));
                        ctx->SetS32(6, (int)((int)ctx->GetS32(8) + 112));
                        ctx->SetS32(7, (int)((int)ctx->GetS32(8) + 16));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(16)), ctx->GetVec(2));
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(6) + 16)));
                        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(16) + 16), ctx->GetVec(2));
                        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(6) + 32)));
                        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(16) + 32), ctx->GetVec(3));
                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(6) + 48)));
                        Ps2Memory.Write128(ctx, ram, (uint)((int)ctx->GetU32(16) + 48), ctx->GetVec(2));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(8) + 16)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(7) + 8)));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(7) + 4)));
                        ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                        ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
                        ctx->F[2] = Ps2Float.Neg(ctx->F[2]);
                        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 0), ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 8), ctx->GetFpuBits(1));
                        ctx->SetU64(31, 0x003F464Cu);
                        Ps2Memory.Write32(ctx, ram, (uint)((int)ctx->GetU32(29) + 4), ctx->GetFpuBits(2));
                        // Arguments are the buffer, the negated vector on the stack, the entry
                        // address +112 in register 6 and the entry address +16 in register 7.
                        sub_003DB380(ctx, ram);
                    }
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 64)));
            }
        }
        // These restores and the frame release run on every path, after the path-specific restore
        // of register 16.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 48)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

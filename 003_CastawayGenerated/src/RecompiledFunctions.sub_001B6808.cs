/*
 * Reads a signed 16-bit count N through a call on the second argument, then takes the float at
 * index N-1 of an array in the third argument, or zero if there is none, and tests it against a
 * lower bound L and an upper bound U. A value inside [L, U] makes the function write a constant C
 * at index N-1 of two arrays: the third argument's own array and the array of the object that
 * sub_001B5578 returns for it. Before each write the target array is extended with a filler
 * constant until it holds at least N entries. A value equal to C changes nothing. Any other value
 * starts a scan of a pointer list in the first argument: entries whose 16-bit key matches
 * contribute a running result, and that result is written into the same two arrays. Frame slots
 * carry the index N-1, the key and the filler values across the calls.
 */
using Castaway.Core;
#pragma warning disable CS0164, CS0219
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    // === fn 0x001B6808 ===
    public static void sub_001B6808(CpuContext* ctx, byte* ram)
    {
        // When the entry check returns true the body is skipped before the frame is allocated, so
        // that path has nothing to restore.
        if (RuntimeDispatcher.CheckEntry(0x001B6808u, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + -224));

        // == Block pc=0x1B6808 ==
        Ps2Memory.Write128(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 176), ctx->GetVec(16));

        // Registers 16 to 23, 30 and 31 and floating registers 20 to 23 are stored in the frame
        // between the argument moves, because the body reuses them as long-lived locals. The
        // epilogue reloads each one from the offset it was stored at.
        Ps2Memory.Write128(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 80), ctx->GetVec(22));

        // Register 16 takes the second argument (register 5), register 22 the first (register 4)
        // and register 18 the third (register 6). Adding register 0, which reads as zero, is a
        // plain copy.
        ctx->SetU64(16, (ulong)((ctx->GetU64(5)) + (ctx->GetU64(0))));

        Ps2Memory.Write128(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 144), ctx->GetVec(18));

        ctx->SetU64(22, (ulong)((ctx->GetU64(4)) + (ctx->GetU64(0))));

        Ps2Memory.Write128(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 128), ctx->GetVec(19));

        ctx->SetU64(18, (ulong)((ctx->GetU64(6)) + (ctx->GetU64(0))));

        Ps2Memory.Write128(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 160), ctx->GetVec(17));

        // The first call gets the second argument plus 132 in register 4 and 6 in register 5.
        ctx->SetS32(4, (int)((int)(ctx->GetS32(16)) + 132));

        Ps2Memory.Write128(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 112), ctx->GetVec(20));

        ctx->SetS32(5, 6);

        Ps2Memory.Write128(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 96), ctx->GetVec(21));

        Ps2Memory.Write128(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 64), ctx->GetVec(23));

        Ps2Memory.Write128(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 48), ctx->GetVec(30));

        Ps2Memory.Write64(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 32), (ulong)(ctx->GetU64(31)));

        Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 216), (uint)(ctx->GetFpuBits(23)));

        Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 208), (uint)(ctx->GetFpuBits(22)));

        Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 200), (uint)(ctx->GetFpuBits(21)));

        // Before every call, register 31 is loaded with a constant, following the MIPS
        // link-register convention. Its saved caller value is reloaded at the end and passed to
        // OnReturn.
        ctx->SetU64(31, (ulong)(1796188u));

        Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 192), (uint)(ctx->GetFpuBits(20)));

        sub_00215868(ctx, ram);

        // The call's result in register 2 is used as an address. The halfword there is
        // sign-extended into register 19 as N, so 0xFFFE becomes -2.
        ctx->SetS32(19, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(int)(ctx->GetS32(2))));

        {
            bool _b = ((long)(ctx->GetS64(19))) <= 0;

        ctx->SetU64(3, (uint)((ulong)((uint)(ctx->GetU64(19)) & 65535UL)));
        if (!_b)
        {

        // Offsets 348 and 352 of the third argument hold the start and end of an array of 4-byte
        // entries. (end - start) >> 2 is its length: start 0x1000 and end 0x100C give 3.
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(18))) + 352)));

        ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(18))) + 348)));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) - (int)(ctx->GetS32(4))));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) >> 2));

        // This unsigned compare sets register 2 when the length is below N, meaning there is no
        // entry at N-1. F1 then stays zero.
        ctx->SetU64(2, (ulong)(((ctx->GetU64(2)) < (ctx->GetU64(3))) ? 1 : 0));

        {
            bool _b2 = !((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));

        // Register 2 becomes N-1 before the branch. Only the path where the length is at least N
        // uses it as an index.
        ctx->SetS32(2, (int)((int)(ctx->GetS32(19))) + -1);
        if (!_b2)
        {

        // The index times 4, plus start, is the address of entry N-1: N = 3 with start 0x1000
        // gives 0x1008.
        ctx->SetS32(2, (int)(int)((uint)(int)(ctx->GetS32(2))) << 2);

        ctx->SetS32(2, (int)((int)(ctx->GetS32(4)) + (int)(ctx->GetS32(2))));

        {
            bool _b3 = true;

        // The raw bits of entry N-1 go into F1, then the jump skips the zeroing.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(2))));
            if (_b3) goto L0;

        }

        }

        }

        }

        }

        // Reached when N <= 0 or the array has fewer than N entries, so the comparisons below see
        // zero.
        ctx->SetFpuBits(1, ctx->GetU32(0));

        L0:
        ;

        ctx->SetS32(1, (int)1148846080);

        ctx->SetU64(1, (uint)((ulong)((uint)(ctx->GetU64(1)) | 16384UL)));

        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
        if (ctx->Cop1Condition)
        {

        ctx->SetS32(1, (int)1149829120);

        ctx->SetU64(1, (uint)((ulong)((uint)(ctx->GetU64(1)) | 32768UL)));

        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
        {
            bool _b4 = !ctx->Cop1Condition;

        // Register 2 is the address of the third argument's array header: start at +0, end at +4,
        // capacity at +8.
        ctx->SetS32(2, (int)((int)(ctx->GetS32(18))) + 348);
        if (!_b4)
        {

        ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(18))) + 348)));

        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(2))) + 4)));

        // Register 20 keeps the header address across calls, so the growth loop can re-read the
        // end pointer after each append.
        ctx->SetU64(20, (ulong)((ctx->GetU64(2)) + (ctx->GetU64(0))));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(19))) + -1);

        ctx->SetU64(5, (ulong)((ctx->GetU64(4)) + (ctx->GetU64(0))));

        ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) - (int)(ctx->GetS32(4))));

        ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) >> 2));

        ctx->SetU64(3, (uint)((ulong)(((ctx->GetU64(3)) < (ctx->GetU64(19))) ? 1 : 0)));

        {
            bool _b5 = ((ulong)(ctx->GetU64(3)) == (ulong)(ctx->GetU64(0)));

        Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 20), (uint)(ctx->GetU32(2)));
        if (!_b5)
        {

        // F20 is given the filler constant appended while the array grows.
        ctx->SetS32(1, (int)1176240128);

        ctx->SetU64(1, (uint)((ulong)((uint)(ctx->GetU64(1)) + 17408UL)));

        ctx->SetFpuBits(20, ctx->GetU32(1));

        ctx->SetU64(16, (ulong)((ctx->GetU64(20)) + (ctx->GetU64(0))));
            bool _continue;
            // The loop appends until the length is no longer below N, using an unsigned 64-bit
            // compare.
            do
            {
                _continue = false;

        // The end (+4) and capacity (+8) are read relative to the header in register 16.
        ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(16))) + 4)));

        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(16))) + 8)));

        ctx->SetU64(2, (uint)((ulong)(((ctx->GetU64(5)) < (ctx->GetU64(2))) ? 1 : 0)));
        {
            bool _b6 = !((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));

        // The filler is stored at frame offset 0 on every pass, because the slow path receives
        // that slot's address in register 6, not the value.
        Ps2Memory.Write32(ctx, ram, (uint)(int)(ctx->GetS32(29)), (uint)(ctx->GetFpuBits(20)));
        if (_b6)
        {

        // Fast path, taken when end < capacity: the filler is written at the old end and end
        // advances by 4, so 0x100C becomes 0x1010. No call is made.
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(18))) + 352)));

        ctx->SetU64(3, (ulong)((ctx->GetU64(2)) + (ctx->GetU64(0))));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + 4));

        Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(18))) + 352), (uint)(ctx->GetU32(2)));

        {
            bool _b7 = true;

        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), (uint)(ctx->GetFpuBits(20)));
            if (_b7) goto L1;

        }

        }

        }

        // Slow path, taken when end has reached capacity: sub_0019BAB0 gets the header address in
        // register 4 and the frame slot's address in register 6.
        ctx->SetU64(4, (ulong)((ctx->GetU64(20)) + (ctx->GetU64(0))));

        ctx->SetU64(31, (ulong)(1796424u));

        ctx->SetU64(6, (ulong)((ctx->GetU64(29)) + (ctx->GetU64(0))));

        sub_0019BAB0(ctx, ram);

        L1:
        ;

        // Start and end are re-read from memory after either path, so the length reflects whatever
        // the append left there.
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(18))) + 348)));

        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(20))) + 4)));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) - (int)(ctx->GetS32(3))));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) >> 2));

        ctx->SetU64(2, (uint)((ulong)(((ctx->GetU64(2)) < (ctx->GetU64(19))) ? 1 : 0)));

        // The loop repeats while the new length is still below N.
        _continue = !((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));

        ctx->SetU64(5, (ulong)((ctx->GetU64(3)) + (ctx->GetU64(0))));
            } while (_continue);
        }

        }

        // N-1 is reloaded from slot 20, and register 4 gets the third argument for the call after
        // the write.
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 20)));

        ctx->SetU64(4, (ulong)((ctx->GetU64(18)) + (ctx->GetU64(0))));

        // C is built into F0 and written to entry N-1. The loop above exits only once the length
        // is not below N.
        ctx->SetS32(1, (int)1149829120);

        ctx->SetU64(1, (uint)((ulong)((uint)(ctx->GetU64(1)) + 40960UL)));

        ctx->SetFpuBits(0, ctx->GetU32(1));

        ctx->SetS32(2, (int)(int)((uint)(int)(ctx->GetS32(3))) << 2);

        ctx->SetS32(2, (int)((int)(ctx->GetS32(5)) + (int)(ctx->GetS32(2))));

        ctx->SetU64(31, (ulong)(1796488u));

        Ps2Memory.Write32(ctx, ram, (uint)(int)(ctx->GetS32(2)), (uint)(ctx->GetFpuBits(0)));

        sub_001B5578(ctx, ram);

        // The result of sub_001B5578 becomes register 17 and is treated as an object with the same
        // array header at offset 348. The same grow-then-write sequence runs on it.
        ctx->SetU64(17, (ulong)((ctx->GetU64(2)) + (ctx->GetU64(0))));

        ctx->SetS32(4, (int)((int)(ctx->GetS32(17)) + 348));

        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(17))) + 348)));

        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(4))) + 4)));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) - (int)(ctx->GetS32(3))));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) >> 2));

        ctx->SetU64(2, (uint)((ulong)(((ctx->GetU64(2)) < (ctx->GetU64(19))) ? 1 : 0)));

        {
            bool _b8 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));

        ctx->SetU64(16, (ulong)((ctx->GetU64(4)) + (ctx->GetU64(0))));
        if (!_b8)
        {

        ctx->SetS32(1, (int)1176240128);

        ctx->SetU64(1, (uint)((ulong)((uint)(ctx->GetU64(1)) + 17408UL)));

        ctx->SetFpuBits(20, ctx->GetU32(1));

        // Frame slot 4 serves as this loop's slow-path value. Register 18 now points at it, since
        // the third argument is no longer needed here.
        ctx->SetS32(18, (int)((int)(ctx->GetS32(29)) + 4));

        ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(16))) + 4)));

        while (true)
        {
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(16))) + 8)));

        ctx->SetU64(2, (uint)((ulong)(((ctx->GetU64(5)) < (ctx->GetU64(2))) ? 1 : 0)));
        {
            bool _b9 = !((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));

        Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 4), (uint)(ctx->GetFpuBits(20)));
        if (_b9)
        {

        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(17))) + 352)));

        ctx->SetU64(3, (ulong)((ctx->GetU64(2)) + (ctx->GetU64(0))));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + 4));

        Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(17))) + 352), (uint)(ctx->GetU32(2)));

        {
            bool _b10 = true;

        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), (uint)(ctx->GetFpuBits(20)));
            if (_b10) goto L2;

        }

        }

        }

        ctx->SetU64(4, (ulong)((ctx->GetU64(16)) + (ctx->GetU64(0))));

        ctx->SetU64(31, (ulong)(1796596u));

        ctx->SetU64(6, (ulong)((ctx->GetU64(18)) + (ctx->GetU64(0))));

        sub_0019BAB0(ctx, ram);

        L2:
        ;

        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(16))) + 4)));

        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(17))) + 348)));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) - (int)(ctx->GetS32(3))));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) >> 2));

        ctx->SetU64(2, (uint)((ulong)(((ctx->GetU64(2)) < (ctx->GetU64(19))) ? 1 : 0)));

        // Exits once the second array holds at least N entries.
        if ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))) break;

        ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(16))) + 4)));
        }

        }

        }

        // C is written to entry N-1 of the second array, then the jump to L6 restores the
        // registers.
        ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 20)));

        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(17))) + 348)));

        ctx->SetS32(3, (int)(int)((uint)(int)(ctx->GetS32(4))) << 2);

        ctx->SetS32(1, (int)1149829120);

        ctx->SetU64(1, (uint)((ulong)((uint)(ctx->GetU64(1)) + 40960UL)));

        ctx->SetFpuBits(0, ctx->GetU32(1));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (int)(ctx->GetS32(3))));

        {
            bool _b11 = true;

        Ps2Memory.Write32(ctx, ram, (uint)(int)(ctx->GetS32(2)), (uint)(ctx->GetFpuBits(0)));
            if (_b11) goto L6;

        }

        }

        }

        }

        // F1 is outside [L, U]. If it equals C exactly, nothing is written. Register 16 is
        // restored here because the jump to L7 bypasses its restore at L6.
        ctx->SetS32(1, (int)1149829120);

        ctx->SetU64(1, (uint)((ulong)((uint)(ctx->GetU64(1)) + 40960UL)));

        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 176)));
        goto L7;

        }

        // Otherwise sub_00215868 is called again on the second argument plus 132, this time with
        // 29 in register 5.
        ctx->SetS32(4, (int)((int)(ctx->GetS32(16)) + 132));

        ctx->SetU64(31, (ulong)(1796704u));

        ctx->SetS32(5, 29);

        sub_00215868(ctx, ram);

        // F21 starts at L and holds the running result that is later written to both arrays.
        ctx->SetS32(1, (int)1148846080);

        ctx->SetU64(1, (uint)((ulong)((uint)(ctx->GetU64(1)) | 16384UL)));

        ctx->SetFpuBits(21, ctx->GetU32(1));

        // The zero-extended halfword at the call's result is the key, saved at frame offset 16 for
        // comparison inside the scan.
        ctx->SetZ32(2, (uint)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(int)(ctx->GetS32(2))));

        ctx->SetS32(4, (int)((int)(ctx->GetS32(19)) + -1));

        // Register 17 = 0 is the scan index i.
        ctx->SetU64(17, (uint)((ulong)((uint)(ctx->GetU64(0)) + (uint)(ctx->GetU64(0)))));

        ctx->SetS32(20, (int)((int)(ctx->GetS32(18)) + 348));

        Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 16), (uint)(ctx->GetU32(2)));

        // Offsets 8288 and 8292 of the first argument hold the start and end of a list of 4-byte
        // pointers. Register 21 is their count: 0x40 bytes apart gives 16.
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(22))) + 8292)));

        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(22))) + 8288)));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) - (int)(ctx->GetS32(3))));

        ctx->SetS32(21, (int)((int)(ctx->GetS32(2)) >> 2));

        {
            // A count of zero or less skips the scan, so F21 stays L.
            bool _b12 = ((long)(ctx->GetS64(21))) <= 0;

        Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 20), (uint)(ctx->GetU32(4)));
        if (!_b12)
        {

        // F23 = U, and register 30 = N & 0xFFFF for the unsigned length test. F22 is a step
        // constant, register 23 is (N-1)*4 as a byte offset, and F20 = L.
        ctx->SetS32(1, (int)1149829120);

        ctx->SetU64(1, (uint)((ulong)((uint)(ctx->GetU64(1)) | 32768UL)));

        ctx->SetFpuBits(23, ctx->GetU32(1));

        ctx->SetU64(30, (uint)((ulong)((uint)(ctx->GetU64(19)) & 65535UL)));

        ctx->SetS32(1, (int)1065353216);

        ctx->SetFpuBits(22, ctx->GetU32(1));

        ctx->SetS32(23, (int)(int)((uint)(int)(ctx->GetS32(4))) << 2);

        ctx->SetFpuBits(20, ctx->GetFpuBits(21));

        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(22))) + 8288)));
        while (true)
        {
        ctx->SetS32(3, (int)(int)((uint)(int)(ctx->GetS32(17))) << 2);

        ctx->SetS32(5, 29);

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (int)(ctx->GetS32(3))));

        // Register 16 takes the i-th pointer. Its offset 132 is passed to sub_00215868 with 29,
        // and the halfword at the result is compared with the saved key.
        ctx->SetS32(16, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(2))));

        ctx->SetU64(31, (ulong)(1796824u));

        ctx->SetS32(4, (int)((int)(ctx->GetS32(16)) + 132));

        sub_00215868(ctx, ram);

        ctx->SetZ32(3, (uint)(ushort)Ps2Memory.Read16(ctx, ram, (uint)(int)(ctx->GetS32(2))));

        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 16)));

        // A key that does not match just advances i.
        if ((ulong)(ctx->GetU64(3)) != (ulong)(ctx->GetU64(2)))
        {

        ctx->SetS32(17, (int)((int)(ctx->GetS32(17)) + 1));
        }

        else {

        if (((long)(ctx->GetS64(19))) > 0)
        {

        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(16))) + 348)));

        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(16))) + 352)));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) - (int)(ctx->GetS32(3))));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) >> 2));

        ctx->SetU64(2, (uint)((ulong)(((ctx->GetU64(2)) < (ctx->GetU64(30))) ? 1 : 0)));

        {
            bool _b13 = !((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(3)) + (int)(ctx->GetS32(23))));
        if (!_b13)
        {

        {
            bool _b14 = true;

        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(int)(ctx->GetS32(2))));
            if (_b14) goto L3;

        }

        }

        }

        }

        ctx->SetFpuBits(0, ctx->GetU32(0));

        L3:
        ;

        // Only values with L <= F0 <= U can change the result. Values outside that range just
        // advance i.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[20], ctx->F[0]);
        if (!ctx->Cop1Condition)
        {

        ctx->SetS32(17, (int)((int)(ctx->GetS32(17)) + 1));
        }

        else {

        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[23]);
        if (!ctx->Cop1Condition)
        {

        ctx->SetS32(17, (int)((int)(ctx->GetS32(17)) + 1));
        }

        else {

        // When F0 is at least the current F21, F21 becomes F0 + F22. Starting from F21 = L, a
        // value v >= L gives v + F22, and a later v' counts only if v' >= v + F22.
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[21], ctx->F[0]);
        if (ctx->Cop1Condition)
        {

        ctx->F[21] = Ps2Float.Add(ctx->F[0], ctx->F[22]);
        }

        ctx->SetS32(17, (int)((int)(ctx->GetS32(17)) + 1));
        }
        }
        }

        // Signed compare of i with the list count; the scan stops after count entries.
        ctx->SetU64(2, (uint)((ulong)(((ctx->GetS64(17)) < (ctx->GetS64(21))) ? 1 : 0)));

        if ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))) break;

        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(22))) + 8288)));

        }

        }

        }

        // The third argument's array is grown as before, with frame slot 8 as the slow-path value.
        // F20 is reused for the filler now that the scan no longer needs L.
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(18))) + 348)));

        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(20))) + 4)));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) - (int)(ctx->GetS32(3))));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) >> 2));

        ctx->SetU64(2, (uint)((ulong)(((ctx->GetU64(2)) < (ctx->GetU64(19))) ? 1 : 0)));

        {
            bool _b15 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));

        ctx->SetU64(5, (ulong)((ctx->GetU64(3)) + (ctx->GetU64(0))));
        if (!_b15)
        {

        ctx->SetS32(1, (int)1176240128);

        ctx->SetU64(1, (uint)((ulong)((uint)(ctx->GetU64(1)) + 17408UL)));

        ctx->SetFpuBits(20, ctx->GetU32(1));

        ctx->SetU64(16, (ulong)((ctx->GetU64(20)) + (ctx->GetU64(0))));

        ctx->SetS32(17, (int)((int)(ctx->GetS32(29)) + 8));
            bool _continue;
            do
            {
                _continue = false;

        ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(16))) + 4)));

        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(16))) + 8)));

        ctx->SetU64(2, (uint)((ulong)(((ctx->GetU64(5)) < (ctx->GetU64(2))) ? 1 : 0)));
        {
            bool _b16 = !((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));

        Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 8), (uint)(ctx->GetFpuBits(20)));
        if (_b16)
        {

        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(18))) + 352)));

        ctx->SetU64(3, (ulong)((ctx->GetU64(2)) + (ctx->GetU64(0))));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + 4));

        Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(18))) + 352), (uint)(ctx->GetU32(2)));

        {
            bool _b17 = true;

        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), (uint)(ctx->GetFpuBits(20)));
            if (_b17) goto L4;

        }

        }

        }

        ctx->SetU64(4, (ulong)((ctx->GetU64(20)) + (ctx->GetU64(0))));

        ctx->SetU64(31, (ulong)(1797064u));

        ctx->SetU64(6, (ulong)((ctx->GetU64(17)) + (ctx->GetU64(0))));

        sub_0019BAB0(ctx, ram);

        L4:
        ;

        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(18))) + 348)));

        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(20))) + 4)));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) - (int)(ctx->GetS32(3))));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) >> 2));

        ctx->SetU64(2, (uint)((ulong)(((ctx->GetU64(2)) < (ctx->GetU64(19))) ? 1 : 0)));

        _continue = !((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));

        ctx->SetU64(5, (ulong)((ctx->GetU64(3)) + (ctx->GetU64(0))));
            } while (_continue);
        }

        }

        // The scan result F21, not C, is written to entry N-1, then sub_001B5578 is called on the
        // third argument again.
        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 20)));

        ctx->SetU64(4, (ulong)((ctx->GetU64(18)) + (ctx->GetU64(0))));

        ctx->SetS32(2, (int)(int)((uint)(int)(ctx->GetS32(3))) << 2);

        ctx->SetS32(2, (int)((int)(ctx->GetS32(5)) + (int)(ctx->GetS32(2))));

        ctx->SetU64(31, (ulong)(1797116u));

        Ps2Memory.Write32(ctx, ram, (uint)(int)(ctx->GetS32(2)), (uint)(ctx->GetFpuBits(21)));

        sub_001B5578(ctx, ram);

        ctx->SetU64(17, (ulong)((ctx->GetU64(2)) + (ctx->GetU64(0))));

        ctx->SetS32(4, (int)((int)(ctx->GetS32(17)) + 348));

        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(17))) + 348)));

        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(4))) + 4)));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) - (int)(ctx->GetS32(3))));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) >> 2));

        ctx->SetU64(2, (uint)((ulong)(((ctx->GetU64(2)) < (ctx->GetU64(19))) ? 1 : 0)));

        {
            bool _b18 = ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));

        ctx->SetU64(16, (ulong)((ctx->GetU64(4)) + (ctx->GetU64(0))));
        if (!_b18)
        {

        ctx->SetS32(1, (int)1176240128);

        ctx->SetU64(1, (uint)((ulong)((uint)(ctx->GetU64(1)) + 17408UL)));

        ctx->SetFpuBits(20, ctx->GetU32(1));

        // Frame slot 12 is the slow-path value for growing the second object's array.
        ctx->SetS32(18, (int)((int)(ctx->GetS32(29)) + 12));

        ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(16))) + 4)));

        while (true)
        {
        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(16))) + 8)));

        ctx->SetU64(2, (uint)((ulong)(((ctx->GetU64(5)) < (ctx->GetU64(2))) ? 1 : 0)));
        {
            bool _b19 = !((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0)));

        Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 12), (uint)(ctx->GetFpuBits(20)));
        if (_b19)
        {

        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(17))) + 352)));

        ctx->SetU64(3, (ulong)((ctx->GetU64(2)) + (ctx->GetU64(0))));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + 4));

        Ps2Memory.Write32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(17))) + 352), (uint)(ctx->GetU32(2)));

        {
            bool _b20 = true;

        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), (uint)(ctx->GetFpuBits(20)));
            if (_b20) goto L5;

        }

        }

        }

        ctx->SetU64(4, (ulong)((ctx->GetU64(16)) + (ctx->GetU64(0))));

        ctx->SetU64(31, (ulong)(1797228u));

        ctx->SetU64(6, (ulong)((ctx->GetU64(18)) + (ctx->GetU64(0))));

        sub_0019BAB0(ctx, ram);

        L5:
        ;

        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(16))) + 4)));

        ctx->SetS32(3, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(17))) + 348)));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) - (int)(ctx->GetS32(3))));

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) >> 2));

        ctx->SetU64(2, (uint)((ulong)(((ctx->GetU64(2)) < (ctx->GetU64(19))) ? 1 : 0)));

        if ((ulong)(ctx->GetU64(2)) == (ulong)(ctx->GetU64(0))) break;

        ctx->SetS32(5, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(16))) + 4)));
        }

        }

        }

        // F21 is written to entry N-1 of the second array. This path then falls through to L6.
        ctx->SetS32(4, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 20)));

        ctx->SetS32(2, (int)(int)Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(17))) + 348)));

        ctx->SetS32(3, (int)(int)((uint)(int)(ctx->GetS32(4))) << 2);

        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + (int)(ctx->GetS32(3))));

        Ps2Memory.Write32(ctx, ram, (uint)(int)(ctx->GetS32(2)), (uint)(ctx->GetFpuBits(21)));

        // L6 restores register 16 on its own because the equal-to-C exit restores it before
        // jumping to L7.
        L6:
        ;

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 176)));

        L7:
        ;

        // The remaining registers are reloaded from the same offsets they were saved at.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 160)));

        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 144)));

        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 128)));

        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 112)));

        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 96)));

        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 80)));

        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 64)));

        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 48)));

        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 32))));

        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 216)));

        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 208)));

        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 200)));

        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)((int)((uint)(int)(ctx->GetS32(29))) + 192)));

        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 224));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

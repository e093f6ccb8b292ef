/*
 * Emulates a guest routine that looks up a table of 80-byte entries, finds the entry where a float
 * argument falls, and blends that entry with the one before it into a destination record. The
 * table is reached through a pointer stored at base + 163840 + 30928, where the base comes in
 * register 4. When that pointer is zero, the routine only saves and restores registers. Otherwise
 * the loop calls sub_001249A0 once or twice per entry to pick a bias for the entry's first float.
 * The blend writes scalars at fixed offsets of the record in register 5 and three-float vectors
 * behind pointers it holds, then calls sub_0018AE38. All guest state lives in CpuContext and the
 * ram buffer, and the 272-byte stack frame serves both for saved registers and for scratch values.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
    // Function: sub_0018af88 at 0x18AF88
    public static void sub_0018AF88(CpuContext* ctx, byte* ram) {
        // If RuntimeDispatcher.CheckEntry returns true for this guest address, the method returns
        // before reserving the stack frame, so no register or guest memory is changed by this
        // call.
        if (RuntimeDispatcher.CheckEntry(0x0018AF88u, ctx, ram)) return;
        // Reserves a 272-byte frame on the guest stack in register 29. The matching +272 at the
        // end must stay in step with every frame offset used below, which run up to 264.
        ctx->SetS32(29, ctx->GetS32(29) + -272);
        // Builds 131072 | 32768 = 163840 in register 2 over two steps. It is added to the incoming
        // base to reach the block whose word at +30928 is tested below.
        ctx->SetS32(2, 131072);
        // Saves registers 16–23 and 30 as 128-bit values, register 31 as 64 bits and FPU registers
        // 20–23 as words. The epilogue reloads each one from the same offset, so the body may use
        // all of them freely.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23));
        ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
        // Adding register 0 is a register move, because MIPS register 0 reads as zero. Register 23
        // keeps the incoming base for later use, after register 4 has been reused for call
        // arguments.
        ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 248u, ctx->GetFpuBits(21));
        ctx->SetS32(3, ctx->GetS32(23) + ctx->GetS32(2));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
        // The float argument in FPU register 12 is kept in FPU register 21, which the prologue
        // saved. It is the value compared against each entry in the loop and subtracted in the
        // blend factor.
        ctx->SetFpuBits(21, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 264u, ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetFpuBits(20));
        // Reads the pointer word at base + 163840 + 30928. When it is zero, the whole body is
        // skipped and only the epilogue runs.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 30928u));
        bool _cond19 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 21 holds the destination record passed in register 5. Every blended result
        // below is written either into this record or into memory that its pointer fields reach.
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        if (!_cond19) {
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            // Two floats next to the tested pointer, at +30936 and +30932, go into FPU registers
            // 23 and 22. They are the two possible biases added to an entry's first float, chosen
            // by the sub_001249A0 results.
            ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 30936u));
            // The tested pointer, now in register 20, points at a word holding the entry array
            // base. The loop rereads the base through it after every call.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            // Sets up two stack slots: register 30 points at sp+64, and sp+72 holds the address
            // sp+68. Both slots are zeroed here and later receive the previous and current entry
            // indices through these two pointers.
            ctx->SetS32(4, ctx->GetS32(29) + 68);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
            ctx->SetS32(30, ctx->GetS32(29) + 64);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(0));
            ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 30932u));
            bool _cond1 = ctx->GetU64(2) == ctx->GetU64(0);
            // The entry count defaults to zero. Only a non-null array base is dereferenced, and
            // the count is read from the word just before the array; the offset 4294967292 wraps
            // to base − 4.
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_cond1) {
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
            }
            // Register 17 is the count, used both as divisor and bound, and register 16 is the
            // running index starting at 0. Register 22 is count − 1, added to the index later so a
            // modulo yields the previous entry with wraparound.
            ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(10, ctx->GetS32(21) + 60);
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(22, ctx->GetS32(17) + -1);
            // A count of zero or less skips the scan entirely and leaves the index at 0.
            bool _cond4 = ctx->GetS64(17) <= 0L;
            // Saves destination + 60 at sp+76; it is read back into register 6 after the blend
            // factor is computed.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76u, ctx->GetU32(10));
            bool _divDone = false;
            if (!_cond4) {
                // Register 18 is the byte offset of the current entry and grows by 80 per step, so
                // entries are 80 bytes apart.
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                bool _cond18;
                do {
                    // For each entry, FPU register 20 takes the entry's first float, then
                    // sub_001249A0 is called with register 4 = entry + 76 and register 5 = 1.
                    // Register 31 is set to the guest return address before the call, as a MIPS
                    // jal would do.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    ctx->SetS32(5, 1);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
                    ctx->SetS32(4, ctx->GetS32(2) + 76);
                    ctx->SetU64(31, 1617992ul);
                    ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    sub_001249A0(ctx, ram);
                    // If the first call returns zero, a second call on the same entry + 76 uses
                    // register 5 = 2, and only a nonzero result adds the bias from FPU register
                    // 23. If the first call returns nonzero, the bias from FPU register 22 is
                    // added instead. Two zero results leave the value unbiased.
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                        ctx->SetS32(5, 2);
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(18));
                        ctx->SetU64(31, 1618024ul);
                        ctx->SetS32(4, ctx->GetS32(4) + 76);
                        sub_001249A0(ctx, ram);
                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[23]);
                        }
                    } else {
                        ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[22]);
                    }
                    // Stops at the first entry whose biased value is greater than the input float.
                    // For example, with values 1, 3, 5, no bias and input 2, entry 0 fails (2 < 1
                    // is false) and the loop exits at index 1.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[20]);
                    if (ctx->Cop1Condition) {
                        // Emulates a MIPS signed divide of the index by the count: LO gets the
                        // quotient and HI the remainder. Division by zero and int.MinValue / −1
                        // are mapped to fixed register results instead of a .NET exception. Only
                        // HI, the remainder, is used afterwards.
                        int _divD4 = ctx->GetS32(16);
                        int _divD5 = ctx->GetS32(17);
                        if (_divD5 == 0) { ctx->LO = _divD4 < 0 ? 1UL : 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)_divD4; }
                        else if (_divD4 == int.MinValue && _divD5 == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0; }
                        else { ctx->LO = (ulong)(_divD4 / _divD5); ctx->HI = (ulong)(_divD4 % _divD5); }
                        _divDone = true;
                        break;
                    } else {
                        // With no match yet, the index advances by one and the loop continues
                        // while it stays below the count read before the loop.
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(19) ? 1UL : 0UL);
                        _cond18 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(18, ctx->GetS32(18) + 80);
                    }
                } while (_cond18);
            }
            // This path runs when the scan ended without a match or was skipped. With a positive
            // count the index then equals the count, so the remainder is 0 and the first entry
            // becomes the current one.
            if (!_divDone) {
                int _divD6 = ctx->GetS32(16);
                int _divD7 = ctx->GetS32(17);
                if (_divD7 == 0) { ctx->LO = _divD6 < 0 ? 1UL : 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)_divD6; }
                else if (_divD6 == int.MinValue && _divD7 == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0; }
                else { ctx->LO = (ulong)(_divD6 / _divD7); ctx->HI = (ulong)(_divD6 % _divD7); }
            }
            // Computes index + count − 1 for the second division, whose remainder is the entry
            // before the current one with wraparound. With count 4, index 0 gives 3 % 4 = 3 and
            // index 2 gives 5 % 4 = 1.
            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(22));
            // A zero count calls RuntimeDispatcher.Break with code 7 before the modulo below
            // divides by that count.
            if (ctx->GetU64(17) == ctx->GetU64(0)) {
                RuntimeDispatcher.Break(ctx, ram, 7u);
            }
            ctx->SetS32(6, 80);
            // Register 4 takes the current index from HI before the second division overwrites HI.
            ctx->SetU64(4, ctx->HI);
            int _divD8 = ctx->GetS32(2);
            int _divD9 = ctx->GetS32(17);
            if (_divD9 == 0) { ctx->LO = _divD8 < 0 ? 1UL : 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)_divD8; }
            else if (_divD8 == int.MinValue && _divD9 == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0; }
            else { ctx->LO = (ulong)(_divD8 / _divD9); ctx->HI = (ulong)(_divD8 % _divD9); }
            // Rebuilds base + 163840 in register 9, because register 3 is reused for other values.
            // The last blended value is stored relative to register 9 at the end.
            ctx->SetS32(2, 131072);
            ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
            ctx->SetS32(9, ctx->GetS32(23) + ctx->GetS32(2));
            ctx->SetU64(3, ctx->HI);
            // The previous index goes to sp+64 through register 30, and the current index goes to
            // sp+68 through the pointer read from sp+72. Both are then read back from the stack.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 30928u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
            // Rereads the array base through the pointer at +30928 and turns each index into an
            // entry address with the 80-byte stride. Register 7 becomes the previous entry (A) and
            // register 8 the current entry (B).
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // The multiply emulation also sets LO and HI like MIPS MULT, but only the low 32 bits
            // are kept as the byte offset; index 3 gives 240.
            long _mult1 = (long)ctx->GetS32(2) * (long)ctx->GetS32(6); ctx->LO = (ulong)(int)_mult1; ctx->HI = (ulong)(int)(_mult1 >> 32); ctx->SetS32(2, (int)_mult1 /* lo */);
            long _mult2 = (long)ctx->GetS32(4) * (long)ctx->GetS32(6); ctx->LO = (ulong)(int)_mult2; ctx->HI = (ulong)(int)(_mult2 >> 32); ctx->SetS32(3, (int)_mult2 /* lo */);
            ctx->SetS32(7, ctx->GetS32(5) + ctx->GetS32(2));
            ctx->SetS32(8, ctx->GetS32(3) + ctx->GetS32(5));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
            // Computes the span between the two entries' first floats. If B's value is below A's,
            // as when the pair wraps past the end, a fixed float constant given by its bit pattern
            // is first added to B's value. The input is not adjusted.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[1]);
            if (!ctx->Cop1Condition) {
                ctx->F[0] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
            } else {
                ctx->SetS32(1, 1103101952);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
                ctx->F[0] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
            // The weight for A is t = (B − input) / span, so t is 1 when the input equals A's
            // value and 0 when it equals B's. With A = 1, B = 3 and input 2, t = 0.5. A zero span
            // goes through Ps2Float.Div unchanged.
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[21]);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
            // The word at A + 4 points at three floats, each scaled by t into FPU registers 5, 4
            // and 6; the scaled parts are also kept at sp+16..24.
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(4, ctx->GetS32(7) + 60);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(5, ctx->GetS32(8) + 60);
            ctx->F[3] = Ps2Float.Div(ctx->F[3], ctx->F[0]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            // FPU register 7 becomes a fixed float constant minus t and weights B. Every blended
            // output below is t × A's value + FPU register 7 × B's value.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(7, ctx->GetU32(1));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76u));
            ctx->F[5] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
            // t is copied into FPU register 12 as well. Its source, FPU register 3, keeps serving
            // as the weight until the last blend.
            ctx->SetFpuBits(12, ctx->GetFpuBits(3));
            ctx->F[4] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
            ctx->F[6] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(5));
            ctx->F[7] = Ps2Float.Sub(ctx->F[7], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(6));
            // B + 4 also points at three floats. They are scaled by FPU register 7, kept at
            // sp+32..40, and added to A's scaled parts, giving the blended triple at sp+0, sp+4
            // and sp+8.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[7], ctx->F[1]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[2]);
            ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(0));
            ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(1));
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(4));
            // Copies the 12-byte blended triple to the memory pointed to by destination + 4.
            // LoadDoubleLeft/Right read sp+0..7 into register 10 as a 64-bit value, and the word
            // at sp+8 goes through register 11. The Store pair plus Write32 place them at the
            // target without needing 8-byte alignment.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29));
            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(3) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(11));
            // The next target pointer is read from destination + 36 before the scalar blends at
            // destination + 8 and + 12 are written.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 36u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
            // Scalar fields are blended one by one at matching offsets: destination + 8 = t × A[8]
            // + FPU7 × B[8], then the same for + 12.
            ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[7], ctx->F[1]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 12u, ctx->GetFpuBits(1));
            // Repeats the triple blend for the pointers at A + 36 and B + 36. The scaled B parts
            // are kept at sp+48..56 this time, and the result goes to the memory destination + 36
            // points at.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 36u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->F[5] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
            ctx->F[6] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
            ctx->F[4] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 36u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[7], ctx->F[1]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[2]);
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(0));
            ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(1));
            ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(6));
            // Same 12-byte stack-to-target copy as the first group, now into the pointer read from
            // destination + 36.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29));
            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(3) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(11));
            // Third group: the target pointer comes from destination + 52, scalars are blended at
            // + 40, + 28 and + 32, then the triple behind the pointers at + 52 is blended.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 52u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 40u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 40u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[7], ctx->F[1]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 40u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 28u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 28u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 28u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 32u));
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 32u, ctx->GetFpuBits(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 52u));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->F[4] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
            ctx->F[5] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
            ctx->F[6] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(6));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 52u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[2]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[7], ctx->F[1]);
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[2]);
            ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(0));
            ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(5));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29));
            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(3) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(11));
            // Fourth group: the target pointer comes from destination + 16, scalars are blended at
            // + 56, + 44 and + 48, the triple behind the pointers at + 16 is blended, and finally
            // the scalars at + 20 and + 24.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 16u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 56u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 56u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[7], ctx->F[1]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 56u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 44u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 44u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 44u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 48u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 48u));
            ctx->F[2] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 48u, ctx->GetFpuBits(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 16u));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->F[6] = Ps2Float.Mul(ctx->F[3], ctx->F[6]);
            ctx->F[4] = Ps2Float.Mul(ctx->F[3], ctx->F[4]);
            ctx->F[5] = Ps2Float.Mul(ctx->F[3], ctx->F[5]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 16u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[7], ctx->F[1]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[7], ctx->F[2]);
            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(0));
            ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(1));
            ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(6));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29));
            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(3) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(11));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 20u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 20u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[7], ctx->F[0]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 20u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 24u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 24u));
            // The blend for + 24 overwrites FPU registers 3 and 7, so t and its complement no
            // longer exist after this point; only the copy in FPU register 12 remains.
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
            ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[1]);
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[7]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 24u, ctx->GetFpuBits(3));
            ctx->SetU64(31, 1619016ul);
            // The + 24 result is also stored at base + 163840 + 30948 before sub_0018AE38 is
            // called, with register 31 holding its guest return address.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 30948u, ctx->GetFpuBits(3));
            sub_0018AE38(ctx, ram);
        }
        // The epilogue is also reached directly when the pointer at +30928 is zero. It restores
        // every saved register from the same frame offsets, frees the 272 bytes and passes the
        // restored register 31 to RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 264u));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 248u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetS32(29, ctx->GetS32(29) + 272);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions {

    // Function: 001d5a20
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_001D5A20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1923616u, ctx, ram)) return; // entry 001d5a20
        // Returns at once when CheckEntry reports true; nothing below then runs for this call.
        ctx->SetS32(29, (ctx->GetS32(29) + -96)); // addiu sp, sp, -0x60
        // Saves s0-s4 and ra in the 0x60-byte frame; both paths end at L1, which restores them.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16)); // sq s0, 0x50(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17)); // sq s1, 0x40(sp)
        // s0 is the insert position, s1 the array header and s2 the address of the value. The
        // header holds start at +0, end at +4 and capacity end at +8.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // or s0, a1, zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18)); // sq s2, 0x30(sp)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // or s1, a0, zero
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19)); // sq s3, 0x20(sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20)); // sq s4, 0x10(sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd ra, 0x0(sp)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)); // lw v1, 0x4(s1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)); // lw v0, 0x8(s1)
        // Storage is full when end equals capacity end; only then is a new buffer allocated.
        bool atCapacity = ctx->GetU64(3) == (ctx->GetU64(2));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0)); // or s2, a2, zero
        if (!atCapacity) { /* bne v1, v0, L1 */
            // The value may lie inside the array. If it is at or above the position and below end,
            // the shift moves it up one slot, so a0 reads from s2+8; otherwise it reads from s2.
            ctx->SetU64(2, (ctx->GetU64(18) < (ctx->GetU64(16)) ? 1UL : 0UL)); // sltu v0, s2, s0
            bool valueBeforePosition = !(ctx->GetU64(2) == (0UL));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // or a0, s2, zero
            if (!valueBeforePosition) { /* bnel v0, zero, L1 */
                ctx->SetU64(2, (ctx->GetU64(18) < (ctx->GetU64(3)) ? 1UL : 0UL)); // sltu v0, s2, v1
                ctx->SetS32(4, (ctx->GetS32(18) + 8)); // addiu a0, s2, 0x8
                if (ctx->GetU64(2) == (0UL)) ctx->SetU64(4, ctx->GetU64(18)); // movz a0, s2, v0
            }
            // Each ldl/ldr and sdl/sdr pair copies 8 bytes without needing alignment. This first
            // copy moves the last element into the free slot at end.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u); // ldl v0, -0x1(v1)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u); // ldr v0, -0x8(v1)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7u); // sdl v0, 0x7(v1)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3)); // sdr v0, 0x0(v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)); // lw v0, 0x4(s1)
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0)); // or v1, v0, zero
            ctx->SetS32(2, (ctx->GetS32(2) + -8)); // addiu v0, v0, -0x8
            // With one element from the position onward, the copy above already moved it. The loop
            // stops only when v0 reaches the position, so this path expects the position to be
            // below end.
            if (!(ctx->GetU64(2) == (ctx->GetU64(16)))) { /* beq v0, s0, L2 */
                bool shiftMore;
                // Walks downward so each element is read before its own slot is overwritten.
                do { /* L3 */
                    ctx->SetS32(3, (ctx->GetS32(3) + -8)); // addiu v1, v1, -0x8
                    ctx->SetS32(2, (ctx->GetS32(2) + -8)); // addiu v0, v0, -0x8
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7u); // ldl t0, 0x7(v0)
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2)); // ldr t0, 0x0(v0)
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7u); // sdl t0, 0x7(v1)
                    shiftMore = !(ctx->GetU64(2) == (ctx->GetU64(16)));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(3)); // sdr t0, 0x0(v1)
                } while (shiftMore); /* bne v0, s0, L3 */
            }
            Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 7u); // ldl t0, 0x7(a0)
            Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(4)); // ldr t0, 0x0(a0)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 7u); // sdl t0, 0x7(s0)
            Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16)); // sdr t0, 0x0(s0)
            // End is re-read from the header and grown by one 8-byte element.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)); // lw v0, 0x4(s1)
            ctx->SetS32(2, (ctx->GetS32(2) + 8)); // addiu v0, v0, 0x8
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2)); // sw v0, 0x4(s1)
            goto L1; // b L1
        } /* bnel v1, v0, L2 */
        // New capacity is twice the element count, or 1 when empty: 40 bytes in use means 5
        // elements, so 10 slots and 80 bytes are requested.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw v0, 0x0(s1)
        ctx->SetS32(4, 1); // addiu a0, zero, 0x1
        ctx->SetS32(2, (ctx->GetS32(3) - ctx->GetS32(2))); // subu v0, v1, v0
        ctx->SetS32(2, (ctx->GetS32(2) >> 3)); // srl v0, v0, 0x3
        ctx->SetS32(3, unchecked((int)((uint)(ctx->GetU32(2)) << 1))); // sll v1, v0, 0x1
        if ((ctx->GetU64(2) != (0UL))) ctx->SetU64(4, ctx->GetU64(3)); // movn a0, v1, v0
        bool noCapacity = ctx->GetU64(4) == (0UL);
        ctx->SetS32(5, 4915200); // lui a1, 0x4b00
        if (!noCapacity) { /* bne a0, zero, L2 */
            ctx->SetS32(2, unchecked((int)((uint)(ctx->GetU32(4)) << 3))); // sll v0, a0, 0x3
            ctx->SetS32(8, 4915200); // lui t0, 0x4b00
            ctx->SetS32(5, (ctx->GetS32(5) + 19088)); // addiu a1, a1, 0x4a90
            ctx->SetS32(8, (ctx->GetS32(8) + 19096)); // addiu t0, t0, 0x4a98
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // or a0, v0, zero
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // daddu a2, zero, zero
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // daddu a3, zero, zero
            ctx->SetS32(9, 209); // addiu t1, zero, 0xd1
            ctx->SetU64(31, 1923860ul); // lui ra, 0x1d
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0)); // or s4, v0, zero
            sub_003C0748(ctx, ram); // jal L4
            // s3 keeps the new buffer and s4 its byte size; both survive the later calls.
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0)); // or s3, v0, zero
            goto L0; // b L0
        } /* beq a0, zero, L0 */
        // With zero capacity no allocation is made, and the new buffer and its size stay zero.
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0)); // daddu s3, zero, zero
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0)); // daddu s4, zero, zero
        L0:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw v1, 0x0(s1)
        // Copies the elements before the position; skipped when the position is the start.
        bool prefixEmpty = ctx->GetU64(3) == (ctx->GetU64(16));
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0)); // or v0, s3, zero
        if (!prefixEmpty) { /* beq v1, s0, L5 */
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // or a0, s0, zero
            bool copyPrefixMore;
            do { /* L6 */
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7u); // ldl a2, 0x7(v1)
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3)); // ldr a2, 0x0(v1)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u); // sdl a2, 0x7(v0)
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2)); // sdr a2, 0x0(v0)
                ctx->SetS32(3, (ctx->GetS32(3) + 8)); // addiu v1, v1, 0x8
                copyPrefixMore = !(ctx->GetU64(3) == (ctx->GetU64(4)));
                ctx->SetS32(2, (ctx->GetS32(2) + 8)); // addiu v0, v0, 0x8
            } while (copyPrefixMore); /* bne v1, a0, L6 */
        }
        // The old buffer is still allocated here, so s2 is read directly even when it points into
        // the array.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(18) + 7u); // ldl a2, 0x7(s2)
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(18)); // ldr a2, 0x0(s2)
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 7u); // sdl a2, 0x7(v0)
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // or a1, s0, zero
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2)); // sdr a2, 0x0(v0)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)); // lw v1, 0x4(s1)
        bool suffixEmpty = ctx->GetU64(5) == (ctx->GetU64(3));
        ctx->SetS32(2, (ctx->GetS32(2) + 8)); // addiu v0, v0, 0x8
        if (!suffixEmpty) { /* beq a1, v1, L8 */
            bool copySuffixMore;
            do { /* L9 */
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 7u); // ldl a0, 0x7(a1)
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(5)); // ldr a0, 0x0(a1)
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7u); // sdl a0, 0x7(v0)
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2)); // sdr a0, 0x0(v0)
                ctx->SetS32(5, (ctx->GetS32(5) + 8)); // addiu a1, a1, 0x8
                copySuffixMore = !(ctx->GetU64(5) == (ctx->GetU64(3)));
                ctx->SetS32(2, (ctx->GetS32(2) + 8)); // addiu v0, v0, 0x8
            } while (copySuffixMore); /* bne a1, v1, L9 */
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); // lw v1, 0x0(s1)
        // s0 becomes the new end, one slot past the last copied element.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // or s0, v0, zero
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)); // lw a1, 0x4(s1)
        ctx->SetU64(2, (ctx->GetU64(3) < (ctx->GetU64(5)) ? 1UL : 0UL)); // sltu v0, v1, a1
        bool noOldElements = ctx->GetU64(2) == (0UL);
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0)); // or a0, v1, zero
        if (!noOldElements) { /* bnel v0, zero, L10 */
            ctx->SetS32(3, (ctx->GetS32(3) + 8)); // addiu v1, v1, 0x8
            while (true) { /* L11 */
                ctx->SetU64(2, (ctx->GetU64(3) < (ctx->GetU64(5)) ? 1UL : 0UL)); // sltu v0, v1, a1
                if (ctx->GetU64(2) == (0UL)) break; /* beql v0, zero, L10 */
                ctx->SetS32(3, (ctx->GetS32(3) + 8)); // addiu v1, v1, 0x8
            }
        }
        // Frees the old start only when it is non-null.
        bool noOldBuffer = ctx->GetU64(4) == (0UL);
        // New capacity end is the new start plus its byte size: a start of 0x1000 with 80 bytes
        // gives 0x1050.
        ctx->SetS32(2, (ctx->GetS32(19) + ctx->GetS32(20))); // addu v0, s3, s4
        if (!noOldBuffer) { /* beq a0, zero, L12 */
            ctx->SetU64(31, 1924056ul); // lui ra, 0x1d
            sub_003C0540(ctx, ram); // jal L13
            // Recomputed because the call returns its result in v0.
            ctx->SetS32(2, (ctx->GetS32(19) + ctx->GetS32(20))); // addu v0, s3, s4
        }
        // The header is rewritten only after the old buffer has been freed.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(16)); // sw s0, 0x4(s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2)); // sw v0, 0x8(s1)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(19)); // sw s3, 0x0(s1)
        L1:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)); // lq s0, 0x50(sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); // lq s1, 0x40(sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); // lq s2, 0x30(sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); // lq s3, 0x20(sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); // lq s4, 0x10(sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld ra, 0x0(sp)
        ctx->SetS32(29, (ctx->GetS32(29) + 96)); // addiu sp, sp, 0x60
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr ra
    }
}

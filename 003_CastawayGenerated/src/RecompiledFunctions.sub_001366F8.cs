/*
 * Copies a clipped rectangle of 32-bit words from one or two source objects into the structure
 * passed in register 4, writing a word buffer at its offset 4 and a byte buffer at its offset 8.
 * Four 16-bit coordinates from the structure in register 5 are first scaled by a factor chosen
 * through the destination's word at offset 28, then turned into a width and height that are
 * clamped to each source's sizes. The sources are found through sub_004127D8, set up through
 * sub_004642F8 and table calls before the row and column loops, and passed to a further table
 * call, sub_00464350 and sub_004525B8 afterwards. All working state lives in emulated registers
 * and a 320-byte frame addressed through register 29, so every path past the entry check must
 * reach the shared epilogue that restores the saved registers and returns through
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
using static Castaway.Core.CpuContext;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Inputs arrive in emulated registers: register 4 holds the destination structure and
        /// register 5 the structure carrying the coordinates and the two values at offsets 0 and 4
        /// that are passed to sub_004127D8. Results are written only to memory.
        /// </summary>
        public static unsafe void sub_001366F8(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true the whole body is skipped, including
            // the frame setup and register saving below.
            if (RuntimeDispatcher.CheckEntry(1271544u, ctx, ram)) return;
            // Register 29 acts as the stack pointer: this reserves a 320-byte frame, and every
            // frame slot used later, the highest being 16 bytes at offset 304, lies inside it. The
            // same 320 is added back just before returning.
            ctx->SetS32(29, (ctx->GetS32(29) + -320));
            // Both incoming arguments are spilled to frame offsets 60 and 64 because registers 4
            // and 5 are reused for call arguments; the destination and coordinate structure are
            // reloaded from these slots whenever they are needed again.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 60u, (uint)ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 64u, (uint)ctx->GetU32(5));
            // Saves the full 128-bit contents of registers 16 to 23 and 30, plus the 64-bit
            // register 31, because the loops use them as counters and cursors; the epilogue
            // restores them from the same offsets.
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 304u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 288u, ctx->GetVec(17));
            // Register 4 now points at four consecutive 16-bit coordinates at offset 8 of the
            // register-5 structure; the first is read through register 5 directly, the other three
            // through this pointer.
            ctx->SetS32(4, (ctx->GetS32(5) + 8));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 272u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 256u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 240u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 224u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 208u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 192u, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 176u, ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + 160u, (ulong)ctx->GetU64(31));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 60u));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5) + 8u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 28u));
            // The four coordinates are copied to frame offsets 0, 2, 4 and 6 as halfwords. Offsets
            // 0 and 4 are later subtracted to form a width, and offsets 2 and 6 to form a height.
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(29) + 0u, (ushort)ctx->GetU32(2));
            ctx->SetU64(6, (ctx->GetU64(2) & 65535));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(4) + 2u));
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(29) + 2u, (ushort)ctx->GetU32(2));
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(4) + 4u));
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(29) + 4u, (ushort)ctx->GetU32(3));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(4) + 6u));
            // The scale factor depends on the destination's word at offset 28: nonzero selects the
            // halfword at 4784128 + 7970, zero selects the one at 4784128 + 7968. The test is
            // repeated before each of the four multiplications, with the destination reloaded from
            // the frame each time.
            var cmp1 = (ctx->GetU64(5) == ctx->GetU64(0)) ? 1 : 0;
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(29) + 6u, (ushort)ctx->GetU32(2));
            if (cmp1 == 0) { 
                ctx->SetS32(2, 4784128);
                var always1 = 1;
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 7970u));
                if (always1 != 0) goto skip1;
            }
            ctx->SetS32(2, 4784128);
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 7968u));
            // Signed 32-bit multiply with the low half mirrored into LO and the high half into HI;
            // only the low 16 bits survive when the product is stored back at offset 0. For
            // example a coordinate of 10 and a factor of 2 store 20.
            skip1:
            long mult2 = (long)ctx->GetS32(6) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)mult2;
            ctx->HI = (ulong)(int)(mult2 >> 32);
            ctx->SetS32(3, (int)mult2);
            // Same factor choice for the third coordinate at offset 4; its product replaces that
            // halfword once the next coordinate has been loaded.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 60u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 28u));
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(29) + 0u, (ushort)ctx->GetU32(3));
            var cmp3 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(29) + 4u));
            if (cmp3 == 0) { 
                ctx->SetS32(2, 4784128);
                var always2 = 1;
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 7970u));
                if (always2 != 0) goto skip2;
            }
            ctx->SetS32(2, 4784128);
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 7968u));
            skip2:
            long mult4 = (long)ctx->GetS32(4) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)mult4;
            ctx->HI = (ulong)(int)(mult4 >> 32);
            ctx->SetS32(3, (int)mult4);
            // Repeats the scaling for the second coordinate at offset 2.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 60u));
            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(29) + 2u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(7) + 28u));
            var cmp5 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(29) + 4u, (ushort)ctx->GetU32(3));
            if (cmp5 == 0) { 
                ctx->SetS32(2, 4784128);
                var always3 = 1;
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 7970u));
                if (always3 != 0) goto skip3;
            }
            ctx->SetS32(2, 4784128);
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 7968u));
            skip3:
            long mult6 = (long)ctx->GetS32(4) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)mult6;
            ctx->HI = (ulong)(int)(mult6 >> 32);
            ctx->SetS32(3, (int)mult6);
            // Repeats the scaling for the fourth coordinate at offset 6, carrying the product in
            // register 8 so it can be stored after the following loads.
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 60u));
            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(29) + 6u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(8) + 28u));
            var cmp7 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(29) + 2u, (ushort)ctx->GetU32(3));
            if (cmp7 == 0) { 
                ctx->SetS32(2, 4784128);
                var always4 = 1;
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 7970u));
                if (always4 != 0) goto skip4;
            }
            ctx->SetS32(2, 4784128);
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 7968u));
            skip4:
            long mult8 = (long)ctx->GetS32(4) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)mult8;
            ctx->HI = (ulong)(int)(mult8 >> 32);
            ctx->SetS32(8, (int)mult8);
            ctx->SetZ32(7, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(29) + 0u));
            // Register 16 holds the base 5832704 until it is reused as a cursor, so the first
            // argument for both lookups, base plus 7152, can be rebuilt from it.
            ctx->SetS32(16, 5832704);
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(29) + 4u));
            ctx->SetS32(4, (ctx->GetS32(16) + 7152));
            Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(29) + 6u, (ushort)ctx->GetU32(8));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            // Width is the scaled third coordinate minus the scaled first, masked to 16 bits so a
            // negative difference wraps: 5 minus 20 gives 65521 rather than -15. It is kept at
            // frame offset 36.
            ctx->SetS32(3, (ctx->GetS32(3) - ctx->GetS32(7)));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(29) + 2u));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 60u));
            ctx->SetU64(3, (ctx->GetU64(3) & 65535));
            // Height is formed the same way from the fourth and second coordinates and kept at
            // frame offset 44.
            ctx->SetS32(2, (ctx->GetS32(8) - ctx->GetS32(2)));
            // The halfword at offset 16 of the structure the destination's first word points to is
            // kept at frame offset 84 and serves as the row stride when destination indices are
            // computed.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(7) + 0u));
            ctx->SetU64(2, (ctx->GetU64(2) & 65535));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 64u));
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5) + 16u));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 84u, (uint)ctx->GetU32(5));
            // Register 5 gets the lookup value at offset 0 of the coordinate structure; with
            // registers 6 and 7 zero, sub_004127D8 receives the base plus 7152, this value and two
            // zero arguments.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(8) + 0u));
            // Clears frame slots 72 to 96 and 24, 32, 40 and 48 before the first lookup; they
            // later hold the second lookup result, the source sizes, the clipped sizes and the
            // results of the setup calls.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 72u, (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 36u, (uint)ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 76u, (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 44u, (uint)ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 80u, (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 24u, (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 92u, (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 32u, (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 96u, (uint)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 40u, (uint)ctx->GetU32(0));
            // Register 31 is loaded with a resume value before each call, mirroring how this
            // method hands its own register 31 to RuntimeDispatcher.OnReturn at the end.
            ctx->SetU64(31, 1271924);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 48u, (uint)ctx->GetU32(0));
            sub_004127D8(ctx, ram);
            // The lookup result is kept at frame offset 68. A zero result, or a result whose word
            // at offset 20 is zero, skips all work and goes straight to the epilogue without
            // calling sub_004525B8.
            var cmp9 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 68u, (uint)ctx->GetU32(2));
            if (cmp9 == 0) { 
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 20u));
                var cmp10 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                if (cmp10 == 0) { 
                    // The byte at offset 25 of the object at offset 20 becomes a flag at frame 88,
                    // 1 when nonzero. It decides whether this source is read as one-byte indices
                    // into a 32-bit table or as 32-bit words directly.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(2) + 25u));
                    ctx->SetU64(3, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 88u, (uint)ctx->GetU32(3));
                    // The object's halfwords at 16 and 18 act as its width and height: they are
                    // kept at frames 24 and 32 and bound the requested rectangle.
                    ctx->SetZ32(11, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(4) + 18u));
                    ctx->SetZ32(10, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(4) + 16u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 36u));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 24u, (uint)ctx->GetU32(10));
                    // When the requested width and height already equal the source's, the clamping
                    // is skipped and register 4 is reloaded with the coordinate structure for the
                    // next step.
                    var cmp12 = (ctx->GetU64(2) == ctx->GetU64(10)) ? 1 : 0;
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 32u, (uint)ctx->GetU32(11));
                    if (cmp12 != 0) { 
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 44u));
                        var cmp13 = (ctx->GetU64(2) == ctx->GetU64(11)) ? 1 : 0;
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 64u));
                        if (cmp13 != 0) goto loc_00136CAC;
                    }
                    // Recomputes width and height and clamps each with an unsigned minimum: the
                    // pointer in register 5 or 6 starts at the source size's slot and switches to
                    // the computed size's slot unless the source size is smaller. Width 300
                    // against source width 256 leaves 256 at frame 36; because the comparison is
                    // unsigned, a wrapped width such as 65521 is also cut down to the source
                    // width.
                    ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(29) + 0u));
                    ctx->SetS32(8, (ctx->GetS32(29) + 20));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(29) + 4u));
                    ctx->SetS32(5, (ctx->GetS32(29) + 24));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(29) + 6u));
                    ctx->SetS32(9, (ctx->GetS32(29) + 28));
                    ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(4)));
                    ctx->SetZ32(7, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(29) + 2u));
                    ctx->SetU64(2, (ctx->GetU64(2) & 65535));
                    ctx->SetS32(6, (ctx->GetS32(29) + 32));
                    ctx->SetU64(4, (ulong)((ctx->GetU64(10) < ctx->GetU64(2)) ? 1 : 0));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 20u, (uint)ctx->GetU32(2));
                    if (ctx->GetU64(4) == 0) { 
                        ctx->SetU64(5, (ctx->GetU64(8) + ctx->GetU64(0)));
                    }
                    ctx->SetS32(3, (ctx->GetS32(3) - ctx->GetS32(7)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 0u));
                    ctx->SetU64(3, (ctx->GetU64(3) & 65535));
                    ctx->SetU64(4, (ulong)((ctx->GetU64(11) < ctx->GetU64(3)) ? 1 : 0));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 28u, (uint)ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 36u, (uint)ctx->GetU32(2));
                    if (ctx->GetU64(4) == 0) { 
                        ctx->SetU64(6, (ctx->GetU64(9) + ctx->GetU64(0)));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 0u));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 44u, (uint)ctx->GetU32(2));
                    // Both routes reach the label with register 4 holding the coordinate
                    // structure.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 64u));
                    loc_00136CAC:
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 4u));
                    var cmp20 = (ctx->GetU64(5) == ctx->GetU64(0)) ? 1 : 0;
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (cmp20 == 0) { 
                        ctx->SetS32(4, (ctx->GetS32(16) + 7152));
                        ctx->SetU64(31, 1272108);
                        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                        // Second lookup with the same base argument and the offset-4 value; its
                        // result is kept at frame 72.
                        sub_004127D8(ctx, ram);
                        var cmp21 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 72u, (uint)ctx->GetU32(2));
                        if (cmp21 == 0) { 
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 20u));
                            var cmp22 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                            if (cmp22 == 0) { 
                                goto loc_00136E4C;
                            }
                        }
                        // Reached when the second lookup returns zero or its object at offset 20
                        // is zero: only the first result goes to sub_004525B8 and the method
                        // exits. Register 16 is restored before the jump because the jump target
                        // lies past that restore.
                        ctx->SetU64(31, 1272136);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 68u));
                        sub_004525B8(ctx, ram);
                        var always5 = 1;
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 304u));
                        if (always5 != 0) goto loc_00137480;
                        loc_00136E4C:
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(2) + 25u));
                        ctx->SetU64(7, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 92u, (uint)ctx->GetU32(7));
                        ctx->SetZ32(7, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5) + 18u));
                        ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5) + 16u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 24u));
                        ctx->SetU64(4, (ctx->GetU64(5) + ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 40u, (uint)ctx->GetU32(5));
                        // The second source must match the first exactly in width and height; on
                        // any mismatch both lookup results are passed to sub_004525B8 and the
                        // method exits without copying.
                        var cmp24 = (ctx->GetU64(4) == ctx->GetU64(2)) ? 1 : 0;
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 48u, (uint)ctx->GetU32(7));
                        if (cmp24 != 0) { 
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 32u));
                            var cmp25 = (ctx->GetU64(7) == ctx->GetU64(2)) ? 1 : 0;
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 36u));
                            if (cmp25 != 0) goto loc_00136F48;
                        }
                        ctx->SetU64(31, 1272204);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 68u));
                        sub_004525B8(ctx, ram);
                        ctx->SetU64(31, 1272212);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 72u));
                        sub_004525B8(ctx, ram);
                        var always6 = 1;
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 304u));
                        if (always6 != 0) goto loc_00137480;
                        loc_00136F48:
                        var cmp29 = (ctx->GetU64(3) == ctx->GetU64(4)) ? 1 : 0;
                        ctx->SetU64(5, (ulong)((ctx->GetU64(5) < ctx->GetU64(3)) ? 1 : 0));
                        if (cmp29 != 0) { 
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 44u));
                            var cmp30 = (ctx->GetU64(2) == ctx->GetU64(7)) ? 1 : 0;
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 72u));
                            if (cmp30 != 0) goto loc_00136F78;
                        }
                        ctx->SetS32(2, (ctx->GetS32(29) + 40));
                        ctx->SetS32(3, (ctx->GetS32(29) + 36));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 44u));
                        if (ctx->GetU64(5) == 0) { 
                            ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
                        }
                        ctx->SetS32(6, (ctx->GetS32(29) + 44));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 0u));
                        ctx->SetU64(4, (ulong)((ctx->GetU64(7) < ctx->GetU64(4)) ? 1 : 0));
                        ctx->SetS32(2, (ctx->GetS32(29) + 48));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 36u, (uint)ctx->GetU32(3));
                        if (ctx->GetU64(4) == 0) { 
                            ctx->SetU64(2, (ctx->GetU64(6) + ctx->GetU64(0)));
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 0u));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 44u, (uint)ctx->GetU32(3));
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 72u));
                        loc_00136F78:
                        ctx->SetU64(31, 1272300);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(8) + 20u));
                        // sub_004642F8 is called with the second source's object at offset 20, and
                        // its result is kept at frame 96 for the matching sub_00464350 call after
                        // the loops.
                        sub_004642F8(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 72u));
                        // Each table call reads a table pointer at offset 36 of the object, then a
                        // signed 16-bit adjustment and a function address from a slot pair in that
                        // table (56 and 60 here), adds the adjustment to the object pointer to
                        // form register 4, and dispatches through RuntimeDispatcher.CallIndirect.
                        // This one passes 1 in register 5.
                        ctx->SetS32(5, 1);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 20u));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 96u, (uint)ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 36u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 56u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 60u));
                        var addr57 = ctx->GetU32(2);
                        ctx->SetU64(31, 1272336);
                        ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(addr57, ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 72u));
                        // The call through slots 64 and 68 gets zero in register 5 and frame
                        // addresses 52 and 56 in registers 6 and 7; registers 17 and 16 are set to
                        // those addresses and supply them again for the first source. Its result,
                        // kept at frame 76, is the base of the second source's byte data in the
                        // loops.
                        ctx->SetS32(2, (ctx->GetS32(29) + 52));
                        ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 20u));
                        ctx->SetS32(8, (ctx->GetS32(29) + 56));
                        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(7, (ctx->GetU64(8) + ctx->GetU64(0)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(9) + 36u));
                        ctx->SetU64(16, (ctx->GetU64(8) + ctx->GetU64(0)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 64u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 68u));
                        var addr71 = ctx->GetU32(2);
                        ctx->SetU64(31, 1272392);
                        ctx->SetS32(4, (ctx->GetS32(9) + ctx->GetS32(4)));
                        // The call through slots 72 and 76 passes the unadjusted object in
                        // register 5; its result at frame 80 is the 32-bit table that the second
                        // source's bytes index.
                        RuntimeDispatcher.CallIndirect(addr71, ctx, ram);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 72u));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(7) + 20u));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 76u, (uint)ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 36u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 72u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 76u));
                        var addr73 = ctx->GetU32(2);
                        ctx->SetU64(31, 1272424);
                        ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(addr73, ctx, ram);
                        var always7 = 1;
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 80u, (uint)ctx->GetU32(2));
                        if (always7 != 0) goto loc_001372FC;
                    }
                    // Without a second source, frames 40 and 48 become the first source's width
                    // and height each limited by the destination's halfword at offset 20, using
                    // frame 16 as scratch for the minimum. Registers 17 and 16 get frame addresses
                    // 52 and 56 here too, since the first source's table call below takes them.
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 60u));
                    ctx->SetS32(6, (ctx->GetS32(29) + 16));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 24u));
                    ctx->SetU64(4, (ctx->GetU64(6) + ctx->GetU64(0)));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(8) + 20u));
                    ctx->SetS32(5, (ctx->GetS32(29) + 24));
                    ctx->SetS32(17, (ctx->GetS32(29) + 52));
                    ctx->SetS32(16, (ctx->GetS32(29) + 56));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 16u, (uint)ctx->GetU32(3));
                    ctx->SetU64(3, (ulong)((ctx->GetU64(3) < ctx->GetU64(2)) ? 1 : 0));
                    if (ctx->GetU64(3) == 0) { 
                        ctx->SetU64(4, (ctx->GetU64(5) + ctx->GetU64(0)));
                    }
                    ctx->SetZ32(7, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(8) + 20u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 0u));
                    ctx->SetS32(5, (ctx->GetS32(29) + 32));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 32u));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 16u, (uint)ctx->GetU32(7));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(7) < ctx->GetU64(2)) ? 1 : 0));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 40u, (uint)ctx->GetU32(3));
                    if (ctx->GetU64(2) == 0) { 
                        ctx->SetU64(6, (ctx->GetU64(5) + ctx->GetU64(0)));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 0u));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 48u, (uint)ctx->GetU32(2));
                    loc_001372FC:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 68u));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 20u));
                    ctx->SetU64(31, 1272532);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 108u, (uint)ctx->GetU32(0));
                    // The first source is set up the same way: sub_004642F8's result goes to frame
                    // 100, and frame 108 was cleared just before so it stays zero unless the third
                    // table call runs.
                    sub_004642F8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 100u, (uint)ctx->GetU32(2));
                    ctx->SetS32(5, 1);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 68u));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 20u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + 36u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 56u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 60u));
                    var addr94 = ctx->GetU32(2);
                    ctx->SetU64(31, 1272568);
                    ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(addr94, ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 68u));
                    ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 20u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(8) + 36u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 64u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 68u));
                    var addr100 = ctx->GetU32(2);
                    ctx->SetU64(31, 1272608);
                    ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(4)));
                    // Reuses frame addresses 52 and 56 from registers 17 and 16; the result at
                    // frame 104 is the base of the first source's data, read as bytes or as 32-bit
                    // words depending on the flag at frame 88.
                    RuntimeDispatcher.CallIndirect(addr100, ctx, ram);
                    // Only a flagged first source makes the third table call, whose result at
                    // frame 108 is the 32-bit table its bytes index.
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 88u));
                    var cmp102 = (ctx->GetU64(7) == ctx->GetU64(0)) ? 1 : 0;
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 104u, (uint)ctx->GetU32(2));
                    if (cmp102 == 0) { 
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 68u));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(8) + 20u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 36u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + 72u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 76u));
                        var addr103 = ctx->GetU32(2);
                        ctx->SetU64(31, 1272648);
                        ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(addr103, ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 108u, (uint)ctx->GetU32(2));
                    }
                    // Row loop: runs while the row counter is below the clipped height at frame
                    // 44, and not at all when that height is zero. The next row number lives at
                    // frame 112 because register 7 is reused inside the column loop.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 44u));
                    var cmp107 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                    ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (cmp107 == 0) { 
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(29) + 2u));
                        loc_0013751C:
                        ctx->SetS32(3, (ctx->GetS32(7) + 1));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 84u));
                        ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetS32(2, (ctx->GetS32(7) + ctx->GetS32(2)));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29) + 112u, (uint)ctx->GetU32(3));
                        // The destination index base for the row is (row + scaled second
                        // coordinate) × stride + scaled first coordinate, kept in register 30. Row
                        // 2, coordinate 10, stride 640 and coordinate 20 give 12 × 640 + 20 =
                        // 7700.
                        long mult109 = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
                        ctx->LO = (ulong)(int)mult109;
                        ctx->HI = (ulong)(int)(mult109 >> 32);
                        ctx->SetS32(2, (int)mult109);
                        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(29) + 0u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 24u));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 40u));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 36u));
                        // Row offsets into the sources: register 8 is row × first-source width
                        // from frame 24, register 4 is row × second-source row length from frame
                        // 40.
                        long mult110 = (long)ctx->GetS32(7) * (long)ctx->GetS32(3);
                        ctx->LO = (ulong)(int)mult110;
                        ctx->HI = (ulong)(int)(mult110 >> 32);
                        ctx->SetS32(8, (int)mult110);
                        long mult111 = (long)ctx->GetS32(7) * (long)ctx->GetS32(4);
                        ctx->LO = (ulong)(int)mult111;
                        ctx->HI = (ulong)(int)(mult111 >> 32);
                        ctx->SetS32(4, (int)mult111);
                        var cmp112 = (ctx->GetU64(5) == ctx->GetU64(0)) ? 1 : 0;
                        ctx->SetS32(30, (ctx->GetS32(2) + ctx->GetS32(6)));
                        // The column loop is skipped when the clipped width at frame 36 is zero.
                        if (cmp112 == 0) { 
                            ctx->SetS32(2, 5242880);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 76u));
                            // The byte at 5242880 + 24394 is held in register 9 for the case with
                            // no second source and a nonzero word at offset 24 of the coordinate
                            // structure.
                            ctx->SetZ32(9, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(2) + 24394u));
                            // Cursors that advance per column: registers 19 and 20 are destination
                            // byte offsets (index × 4), register 22 points at the first source's
                            // 32-bit words, register 21 at its bytes, and register 23 at the
                            // second source's bytes.
                            ctx->SetS32(19, (int)(ctx->GetU32(30) << 2));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 104u));
                            ctx->SetS32(3, (int)(ctx->GetU32(8) << 2));
                            ctx->SetS32(23, (ctx->GetS32(4) + ctx->GetS32(7)));
                            ctx->SetU64(20, (ctx->GetU64(19) + ctx->GetU64(0)));
                            ctx->SetS32(22, (ctx->GetS32(3) + ctx->GetS32(2)));
                            ctx->SetS32(21, (ctx->GetS32(8) + ctx->GetS32(2)));
                            // As a mask, -16777216 keeps only the top eight bits of a word;
                            // shifted down by 24, that byte decides whether a word is written and
                            // what goes to the byte buffer.
                            ctx->SetS32(7, -16777216);
                            loc_001375DC:
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 88u));
                            var cmp113 = (ctx->GetU64(3) == ctx->GetU64(0)) ? 1 : 0;
                            ctx->SetS32(17, (ctx->GetS32(30) + ctx->GetS32(18)));
                            // For a flagged first source the word is the table entry at frame 108
                            // selected by its byte at register 21 (index × 4); otherwise it is the
                            // word at register 22. Either way register 5 holds the source word,
                            // register 6 the destination's word buffer from offset 4, and register
                            // 4 the current destination word.
                            if (cmp113 == 0) { 
                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(21) + 0u));
                                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 108u));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 60u));
                                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(8)));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 4u));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 0u));
                                ctx->SetS32(4, (ctx->GetS32(20) + ctx->GetS32(3)));
                                ctx->SetU64(6, (ctx->GetU64(3) + ctx->GetU64(0)));
                                ctx->SetU64(2, (ctx->GetU64(5) & ctx->GetU64(7)));
                                var always8 = 1;
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 0u));
                                if (always8 != 0) goto loc_00137748;
                            }
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 60u));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(22) + 0u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 4u));
                            ctx->SetS32(3, (ctx->GetS32(19) + ctx->GetS32(2)));
                            ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetU64(2, (ctx->GetU64(5) & ctx->GetU64(7)));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 0u));
                            loc_00137748:
                            ctx->SetS32(16, (int)(ctx->GetU32(2) >>> 24));
                            var cmp122 = (ctx->GetU64(16) == ctx->GetU64(0)) ? 1 : 0;
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 60u));
                            // A source word whose top byte is zero leaves the destination word
                            // untouched. Otherwise, if the destination's word at offset 16 is zero
                            // the source word is stored directly at buffer + index × 4; if it is
                            // nonzero, sub_00464388 gets the current destination word in register
                            // 4, the source word in register 5 and zero in register 6, and its
                            // result is stored instead.
                            if (cmp122 == 0) { 
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(8) + 16u));
                                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                    // Registers 7 and 9 carry the mask and the held byte, so their
                                    // full 128-bit values are spilled to frames 128 and 144 and
                                    // reloaded after the call.
                                    Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 128u, ctx->GetVec(7));
                                }
                                else {
                                    ctx->SetS32(2, (int)(ctx->GetU32(17) << 2));
                                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(6)));
                                    var always9 = 1;
                                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2) + 0u, (uint)ctx->GetU32(5));
                                    if (always9 != 0) goto loc_001378B4;
                                }
                                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                                ctx->SetU64(31, 1272916);
                                Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + 144u, ctx->GetVec(9));
                                sub_00464388(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 60u));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 4u));
                                ctx->SetS32(3, (int)(ctx->GetU32(17) << 2));
                                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + 0u, (uint)ctx->GetU32(2));
                                ctx->SetVec(9, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 144u));
                                ctx->SetVec(7, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 128u));
                            }
                            loc_001378B4:
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 64u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 4u));
                            // Chooses the byte stored in the destination's byte buffer at offset
                            // 8, index register 17. With a second source it is the top byte of the
                            // table entry its byte selects when its flag at frame 92 is set, and
                            // zero otherwise; without one it is register 9's byte when the
                            // coordinate structure's word at offset 24 is nonzero, else the top
                            // byte of the source word already in register 16.
                            var cmp128 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 92u));
                            if (cmp128 == 0) { 
                                var cmp129 = (ctx->GetU64(8) == ctx->GetU64(0)) ? 1 : 0;
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 80u));
                                if (cmp129 == 0) { 
                                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(23) + 0u));
                                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 0u));
                                    ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(7)));
                                    var always10 = 1;
                                    ctx->SetS32(16, (int)(ctx->GetU32(3) >>> 24));
                                    if (always10 != 0) goto loc_00137974;
                                }
                                var always11 = 1;
                                ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                                if (always11 != 0) goto loc_00137974;
                            }
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 64u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(8) + 24u));
                            var cmp131 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 60u));
                            // This store jumps past the common byte store, so exactly one byte is
                            // written per column.
                            if (cmp131 == 0) { 
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 8u));
                                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(17)));
                                var always12 = 1;
                                Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(2) + 0u, (byte)ctx->GetU32(9));
                                if (always12 != 0) goto loc_00137A34;
                            }
                            loc_00137974:
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 60u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + 8u));
                            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(17)));
                            Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(2) + 0u, (byte)ctx->GetU32(16));
                            loc_00137A34:
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 36u));
                            // Advances every cursor by one column, bytes by 1 and word offsets by
                            // 4, and loops while the column counter in register 18 is below the
                            // clipped width at frame 36.
                            ctx->SetS32(18, (ctx->GetS32(18) + 1));
                            ctx->SetS32(23, (ctx->GetS32(23) + 1));
                            ctx->SetS32(19, (ctx->GetS32(19) + 4));
                            ctx->SetU64(2, (ulong)((ctx->GetU64(18) < ctx->GetU64(2)) ? 1 : 0));
                            ctx->SetS32(22, (ctx->GetS32(22) + 4));
                            ctx->SetS32(20, (ctx->GetS32(20) + 4));
                            var cmp139 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                            ctx->SetS32(21, (ctx->GetS32(21) + 1));
                            if (cmp139 == 0) goto loc_001375DC;
                        }
                        // Next row while the counter saved at frame 112 is below the clipped
                        // height; register 2 is reloaded with the scaled second coordinate before
                        // jumping because the row start adds it.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 44u));
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 112u));
                        ctx->SetU64(2, (ulong)((ctx->GetU64(7) < ctx->GetU64(2)) ? 1 : 0));
                        var cmp140 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(29) + 2u));
                        if (cmp140 == 0) goto loc_0013751C;
                    }
                    // After the copy, a second source, when present, is handled first: a table
                    // call through slots 112 and 116, sub_00464350 with its object and the
                    // frame-96 value from its setup, then sub_004525B8 with its lookup result.
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 64u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(7) + 4u));
                    var cmp142 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1 : 0;
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 72u));
                    if (cmp142 == 0) { 
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(8) + 20u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 36u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 112u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 116u));
                        var addr143 = ctx->GetU32(3);
                        ctx->SetU64(31, 1273148);
                        ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(addr143, ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 72u));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 96u));
                        ctx->SetU64(31, 1273164);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 20u));
                        sub_00464350(ctx, ram);
                        ctx->SetU64(31, 1273172);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 72u));
                        sub_004525B8(ctx, ram);
                    }
                    // The first source follows the same sequence with its frame-100 value and the
                    // lookup result at frame 68.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 68u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 20u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + 36u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(2) + 112u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 116u));
                    var addr151 = ctx->GetU32(3);
                    ctx->SetU64(31, 1273200);
                    ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(addr151, ctx, ram);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 68u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 100u));
                    ctx->SetU64(31, 1273216);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(7) + 20u));
                    sub_00464350(ctx, ram);
                    ctx->SetU64(31, 1273224);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29) + 68u));
                    sub_004525B8(ctx, ram);
                }
            }
            // Restores register 16 here; the early-exit jumps land just below and restore it
            // themselves before jumping.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 304u));
            loc_00137480:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 288u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 272u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 256u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 240u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 224u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 208u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 192u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + 176u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + 160u));
            ctx->SetS32(29, (ctx->GetS32(29) + 320));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

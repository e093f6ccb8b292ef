/*
 * Fills a record reached through register 9 from a descriptor reached through register 8. Each
 * field takes its value from one of three sources: a float table whose address sits at offset 80
 * of the register 5 object, a helper called with a pointer taken from the register 6 object, or a
 * fixed default. The four argument pointers and the first float argument move into registers 16 to
 * 19 and f20, so they survive the helper calls; the old contents go into a 112-byte frame and are
 * restored at the end. The stages run in a fixed order: flag 8, then the six bytes at record
 * offset 40, then the floats at offsets 48, 52 and 56. Each later stage sets its own bit in the
 * record's word at offset 60 when its descriptor word is nonzero, and clears that bit again if it
 * falls back to a default.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in the emulated registers held by ctx, and ram is the guest memory that
    /// every Ps2Memory access indexes. Results are left only in guest memory.
    /// </summary>
    public static void sub_003EF130(CpuContext* ctx, byte* ram)
    {
        // When the entry check reports true, the whole body is skipped, including the frame setup,
        // so the stack pointer is left untouched.
        if (RuntimeDispatcher.CheckEntry(0x3EF130, ctx, ram)) return;  // sub_003EF130
        // Frame layout: offsets 0, 4 and 8 hold three scratch floats; 16 holds the return address;
        // 32, 48, 64 and 80 hold the saved 128-bit registers 19 to 16; 96 holds the saved f20. The
        // epilogue reloads the same offsets.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 80)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 64)), ctx->GetVec(17));
        // Register 16 becomes the record (register 9), 17 the descriptor (register 8), 18 the
        // pointer source (register 6) and 19 the table owner (register 5). Each saved register is
        // stored to the frame before its interleaved overwrite.
        ctx->SetU64(16, unchecked(ctx->GetU64(9) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 48)), ctx->GetVec(18));
        ctx->SetU64(17, unchecked(ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 32)), ctx->GetVec(19));
        ctx->SetU64(18, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        // f20 must reach the frame before it is replaced by f12 a few steps below, or the caller's
        // value would be lost.
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 96)), ctx->GetFpuBits(20));
        ctx->SetU64(19, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 16)), ctx->GetU64(31));
        // Descriptor word at offset 16. When it is zero, the flag-8 stage is skipped entirely and
        // control goes to the reload of descriptor offset 20.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(17) + 16))));
        bool _c0 = ctx->GetU64(3) == ctx->GetU64(0);
        // f20 keeps the first float argument, and it is copied back into f12 before each helper
        // call below.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        if (!_c0)
        {
            // When bit 16 (0x10) of the word at offset 60 of the register 7 object is set, flag 8
            // is left alone. Descriptor offset 20 is then loaded directly and the color stage's
            // test is entered, skipping the duplicate load.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(7) + 60))));
            ctx->SetU64(2, unchecked(ctx->GetU64(2) & 16uL));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(17) + 20))));
                goto L_0x3EF298;
            }
            // The sign is tested before the shift overwrites register 3. A positive value indexes
            // the float table, while a negative value takes the pointer path further down.
            bool _c1 = ctx->GetS64(3) <= 0L;
            // Converts the index to a byte offset, for example 5 becomes 20.
            ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));
            if (!_c1)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(19) + 80))));
                // Register 0 is always zero, so f1 holds 0.0f as the comparison target.
                ctx->SetFpuBits(1, ctx->GetU32(0));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(3))));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // Register 4 ends as 1 when the table float differs from 0.0 and as 0 when it
                // equals 0.0. For example, 0.5 takes the first jump with 1, and 0.0 takes the
                // second jump after register 4 is reset to 0.
                ctx->Cop1Condition = Ps2Float.CompareEq(ref ctx->F[0], ref ctx->F[1]);
                bool _c2 = !ctx->Cop1Condition;
                ctx->SetS32(4, 1);
                if (_c2)
                {
                    goto L_0x3EF49C;
                }
                // This branch is always taken, so the pointer path below runs only for a negative
                // descriptor value.
                int _temp0 = 1;
                ctx->SetU64(4, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                if (_temp0 != 0)
                {
                    goto L_0x3EF49C;
                }
            }
            // A null pointer at offset 16 of the register 6 object counts as 1 without any call.
            // Otherwise sub_003DF748 receives the pointer in register 4, and its register 2 result
            // replaces it.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(18) + 16))));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }
            else
            {
                // Register 31 receives the address the call would return to, and f12 is reloaded
                // from f20 as the float argument.
                ctx->SetU64(31, 4125116uL); // JAL sub_003DF748
                ctx->SetFpuBits(12, ctx->GetFpuBits(20)); // JAL sub_003DF748
                sub_003DF748(ctx, ram);
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            }
            // A nonzero register 4 clears bit 3 (value 8) of the word at offset 60 and then skips
            // ahead. Zero falls through to set that bit instead, so flag 8 marks a zero result.
            L_0x3EF49C:
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 60))));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 60))));
                // -65536 | 65527 gives 0xFFFFFFF7, so the AND clears only the bit with value 8.
                ctx->SetS32(2, -65536);
                ctx->SetU64(2, unchecked(ctx->GetU64(2) | 65527uL));
                ctx->SetU64(3, unchecked(ctx->GetU64(3) & ctx->GetU64(2)));
                int _temp1 = 1;
                Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 60)), ctx->GetU32(3));
                if (_temp1 != 0)
                {
                    goto L_0x3EF4E4;
                }
            }
            // Register 2 still holds the word at offset 60 read just before; ORing in 8 sets the
            // flag.
            ctx->SetU64(2, unchecked(ctx->GetU64(2) | 8uL));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 60)), ctx->GetU32(2));
        }
        // Normal entry to the color stage: descriptor offset 20 decides how bytes 40 to 45 of the
        // record are filled.
        L_0x3EF4E4:
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(17) + 20))));
        L_0x3EF298:
        bool _c3 = ctx->GetU64(6) == ctx->GetU64(0);
        // Register 4 points at record offset 40, and every byte store below is relative to it.
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 40));
        if (!_c3)
        {
            // A nonzero descriptor value sets bit 32 (0x20) at offset 60 before the sign is
            // examined.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 60))));
            ctx->SetU64(2, unchecked(ctx->GetU64(2) | 32uL));
            bool _c4 = ctx->GetS64(6) <= 0L;
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 60)), ctx->GetU32(2));
            if (!_c4)
            {
                // A positive value n reads table floats n, n+1 and n+2. For n = 3, these are at
                // byte offsets 12, 16 and 20 of the table.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(19) + 80))));
                ctx->SetS32(5, (int)(ctx->GetS32(6) + 2));
                ctx->SetS32(4, (int)(ctx->GetS32(6) + 1));
                // Each element is scaled, converted to an integer, and stored as two bytes with
                // the low byte first: element n goes to bytes 0 and 1, n+1 to bytes 2 and 3, and
                // n+2 to bytes 4 and 5.
                ctx->SetS32(2, unchecked((int)(ctx->GetU32(6) << 2)));
                ctx->SetS32(5, unchecked((int)(ctx->GetU32(5) << 2)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(2))));
                ctx->SetS32(5, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(5))));
                ctx->SetS32(4, unchecked((int)(ctx->GetU32(4) << 2)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(4))));
                // The upper half 0x4780 ORed with 0xFF00 gives the bit pattern 0x4780FF00. Moved
                // into f0, it is the scale factor applied to all three elements.
                ctx->SetS32(1, 1199505408); // lui $at, 0x4780
                ctx->SetU64(1, unchecked(ctx->GetU64(1) | 65280uL));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(4, (int)(ctx->GetS32(16) + 40));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ref ctx->F[0]);
                ctx->F[3] = Ps2Float.Mul(ctx->F[3], ref ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ref ctx->F[0]);
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                ctx->SetS32(8, (int)ctx->GetFpuBits(0));
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[3]));
                ctx->SetS32(7, (int)ctx->GetFpuBits(0));
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[2]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(0));
                // Only the low byte of each converted integer, and of that integer shifted right
                // by 8, is written. Any higher bits are dropped.
                ctx->SetU64(5, ctx->GetU64(8) >> 8);
                ctx->SetU64(3, ctx->GetU64(7) >> 8);
                Ps2Memory.Write8(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 40)), (byte)(ctx->GetU32(2)));
                ctx->SetU64(6, ctx->GetU64(2) >> 8);
                Ps2Memory.Write8(ctx, ram, unchecked((uint)((int)ctx->GetU32(4) + 5)), (byte)(ctx->GetU32(5)));
                Ps2Memory.Write8(ctx, ram, unchecked((uint)((int)ctx->GetU32(4) + 1)), (byte)(ctx->GetU32(6)));
                Ps2Memory.Write8(ctx, ram, unchecked((uint)((int)ctx->GetU32(4) + 3)), (byte)(ctx->GetU32(3)));
                Ps2Memory.Write8(ctx, ram, unchecked((uint)((int)ctx->GetU32(4) + 2)), (byte)(ctx->GetU32(7)));
                int _temp2 = 1;
                Ps2Memory.Write8(ctx, ram, unchecked((uint)((int)ctx->GetU32(4) + 4)), (byte)(ctx->GetU32(8)));
                // This jump is always taken once the last byte has been written.
                if (_temp2 != 0)
                {
                    goto L_0x3EF708;
                }
            }
            // A negative value takes a pointer from offset 20 of the register 6 object. Register 4
            // is set to the stack pointer, and the three scratch floats at offsets 0, 4 and 8 are
            // read back after the call.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(18) + 20))));
            bool _c5 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            if (!_c5)
            {
                ctx->SetU64(31, 4125348uL); // JAL sub_003D2C30
                ctx->SetFpuBits(12, ctx->GetFpuBits(20)); // JAL sub_003D2C30
                sub_003D2C30(ctx, ram);
                // After the call, register 4 is rebuilt as record+40 and the scale is reloaded
                // into f1, because the shared tail this path jumps to relies on both.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(4, (int)(ctx->GetS32(16) + 40));
                ctx->SetS32(1, 1199505408); // lui $at, 0x4780
                ctx->SetU64(1, unchecked(ctx->GetU64(1) | 65280uL));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                // Scratch float 0 fills bytes 0 and 1. The jump then lets the shared tail convert
                // scratch floats 4 and 8 into bytes 2 to 5.
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ref ctx->F[1]);
                ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(2));
                Ps2Memory.Write8(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 40)), (byte)(ctx->GetU32(2)));
                ctx->SetU64(3, ctx->GetU64(2) >> 8);
                int _temp3 = 1;
                Ps2Memory.Write8(ctx, ram, unchecked((uint)((int)ctx->GetU32(4) + 1)), (byte)(ctx->GetU32(3)));
                if (_temp3 != 0)
                {
                    goto L_0x3EF624;
                }
            }
            // Null pointer case: all three scratch floats become 1.0 (0x3F800000). Bytes 0 and 1
            // are set directly to 0xFF, the low bytes of -1 and 0xFFFF, and bytes 2 to 5 come from
            // 1.0 times the scale.
            ctx->SetS32(1, 1065353216); // lui $at, 0x3F80
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(2, -65536);
            ctx->SetU64(2, unchecked(ctx->GetU64(2) | 65535uL));
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 40));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 8)), ctx->GetFpuBits(0));
            ctx->SetU64(3, unchecked(ctx->GetU64(0) | 65535uL));
            Ps2Memory.Write8(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 40)), (byte)(ctx->GetU32(2)));
            ctx->SetS32(5, -65536);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 4)), ctx->GetFpuBits(0));
            // -65536 | 65503 gives 0xFFFFFFDF, the mask that clears bit 32 again.
            ctx->SetU64(5, unchecked(ctx->GetU64(5) | 65503uL));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
            Ps2Memory.Write8(ctx, ram, unchecked((uint)((int)ctx->GetU32(4) + 1)), (byte)(ctx->GetU32(3)));
            ctx->SetS32(1, 1199505408); // lui $at, 0x4780
            ctx->SetU64(1, unchecked(ctx->GetU64(1) | 65280uL));
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 4))));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ref ctx->F[1]);
            ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(2, (int)ctx->GetFpuBits(2));
            ctx->SetU64(3, ctx->GetU64(2) >> 8);
            Ps2Memory.Write8(ctx, ram, unchecked((uint)((int)ctx->GetU32(4) + 2)), (byte)(ctx->GetU32(2)));
            Ps2Memory.Write8(ctx, ram, unchecked((uint)((int)ctx->GetU32(4) + 3)), (byte)(ctx->GetU32(3)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 8))));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ref ctx->F[1]);
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(2, (int)ctx->GetFpuBits(1));
            ctx->SetU64(3, ctx->GetU64(2) >> 8);
            Ps2Memory.Write8(ctx, ram, unchecked((uint)((int)ctx->GetU32(4) + 4)), (byte)(ctx->GetU32(2)));
            Ps2Memory.Write8(ctx, ram, unchecked((uint)((int)ctx->GetU32(4) + 5)), (byte)(ctx->GetU32(3)));
            // The flag word is reread after its earlier store, so clearing bit 32 works on the
            // current value. Flag 32 therefore stays set only when the table or the helper
            // supplied the bytes.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 60))));
            ctx->SetU64(2, unchecked(ctx->GetU64(2) & ctx->GetU64(5)));
            int _temp4 = 1;
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 60)), ctx->GetU32(2));
            if (_temp4 != 0)
            {
                goto L_0x3EF708;
            }
        }
        // Reached when descriptor offset 20 is zero. The same defaults as the null-pointer case
        // apply, but flag 32 is never touched.
        ctx->SetS32(1, 1065353216); // lui $at, 0x3F80
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(2, -65536);
        ctx->SetU64(2, unchecked(ctx->GetU64(2) | 65535uL));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 8)), ctx->GetFpuBits(0));
        ctx->SetU64(3, unchecked(ctx->GetU64(0) | 65535uL));
        Ps2Memory.Write8(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 40)), (byte)(ctx->GetU32(2)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 4)), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
        Ps2Memory.Write8(ctx, ram, unchecked((uint)((int)ctx->GetU32(4) + 1)), (byte)(ctx->GetU32(3)));
        ctx->SetS32(1, 1199505408); // lui $at, 0x4780
        ctx->SetU64(1, unchecked(ctx->GetU64(1) | 65280uL));
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // Shared tail: f1 must hold the scale and register 4 must hold record+40. Scratch floats 4
        // and 8 become bytes 2-3 and 4-5.
        L_0x3EF624:
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 4))));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ref ctx->F[1]);
        ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(2, (int)ctx->GetFpuBits(2));
        ctx->SetU64(3, ctx->GetU64(2) >> 8);
        Ps2Memory.Write8(ctx, ram, unchecked((uint)((int)ctx->GetU32(4) + 2)), (byte)(ctx->GetU32(2)));
        Ps2Memory.Write8(ctx, ram, unchecked((uint)((int)ctx->GetU32(4) + 3)), (byte)(ctx->GetU32(3)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 8))));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ref ctx->F[1]);
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(2, (int)ctx->GetFpuBits(1));
        ctx->SetU64(3, ctx->GetU64(2) >> 8);
        Ps2Memory.Write8(ctx, ram, unchecked((uint)((int)ctx->GetU32(4) + 4)), (byte)(ctx->GetU32(2)));
        Ps2Memory.Write8(ctx, ram, unchecked((uint)((int)ctx->GetU32(4) + 5)), (byte)(ctx->GetU32(3)));
        // Descriptor offset 24 drives the float at record offset 48. When the word is nonzero, bit
        // 64 is set and register 5 keeps the updated flag word, so a later clear needs no reread.
        L_0x3EF708:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(17) + 24))));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 60))));
            ctx->SetU64(5, unchecked(ctx->GetU64(2) | 64uL));
            bool _c6 = ctx->GetS64(3) <= 0L;
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 60)), ctx->GetU32(5));
            if (!_c6)
            {
                // A positive index loads that table float into f0, and the shared store writes it
                // to offset 48.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(19) + 80))));
                ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(3))));
                int _temp5 = 1;
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                if (_temp5 != 0)
                {
                    goto L_0x3EF7A4;
                }
            }
            // A negative value calls sub_003D4410 with the pointer at offset 24 of the register 6
            // object and stores its f0 result. A null pointer leads to the default instead.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(18) + 24))));
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 4125712uL); // JAL sub_003D4410
                ctx->SetFpuBits(12, ctx->GetFpuBits(20)); // JAL sub_003D4410
                sub_003D4410(ctx, ram);
                int _temp6 = 1;
                Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 48)), ctx->GetFpuBits(0));
                if (_temp6 != 0)
                {
                    goto L_0x3EF86C;
                }
            }
            // Default 1.0 is stored. -65536 | 65471 gives 0xFFFFFFBF, which clears bit 64 from
            // register 5's copy of the flags.
            ctx->SetS32(2, -65536);
            ctx->SetS32(1, 1065353216); // lui $at, 0x3F80
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetU64(2, unchecked(ctx->GetU64(2) | 65471uL));
            ctx->SetU64(2, unchecked(ctx->GetU64(5) & ctx->GetU64(2)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 48)), ctx->GetFpuBits(0));
            int _temp7 = 1;
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 60)), ctx->GetU32(2));
            if (_temp7 != 0)
            {
                goto L_0x3EF86C;
            }
        }
        // A zero descriptor word stores 1.0 through the shared store and leaves flag 64 unchanged.
        ctx->SetS32(1, 1065353216); // lui $at, 0x3F80
        ctx->SetFpuBits(0, ctx->GetU32(1));
        L_0x3EF7A4:
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 48)), ctx->GetFpuBits(0));
        // Same pattern as offset 48: descriptor offset 28 drives record offset 52 with bit 128.
        // The table path and the sub_003D4410 path work as before.
        L_0x3EF86C:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(17) + 28))));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 60))));
            ctx->SetU64(5, unchecked(ctx->GetU64(2) | 128uL));
            bool _c7 = ctx->GetS64(3) <= 0L;
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 60)), ctx->GetU32(5));
            if (!_c7)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(19) + 80))));
                ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(3))));
                int _temp8 = 1;
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                if (_temp8 != 0)
                {
                    goto L_0x3EF954;
                }
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(18) + 28))));
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 4125836uL); // JAL sub_003D4410
                ctx->SetFpuBits(12, ctx->GetFpuBits(20)); // JAL sub_003D4410
                sub_003D4410(ctx, ram);
                int _temp9 = 1;
                Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 52)), ctx->GetFpuBits(0));
                if (_temp9 != 0)
                {
                    goto L_0x3EF9C8;
                }
            }
            // Default 10.0 (0x41200000) is stored. The mask 0xFFFFFF7F clears bit 128.
            ctx->SetS32(2, -65536);
            ctx->SetS32(1, 1092616192); // lui $at, 0x4120
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetU64(2, unchecked(ctx->GetU64(2) | 65407uL));
            ctx->SetU64(2, unchecked(ctx->GetU64(5) & ctx->GetU64(2)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 52)), ctx->GetFpuBits(0));
            int _temp10 = 1;
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 60)), ctx->GetU32(2));
            if (_temp10 != 0)
            {
                goto L_0x3EF9C8;
            }
        }
        ctx->SetS32(1, 1092616192); // lui $at, 0x4120
        ctx->SetFpuBits(0, ctx->GetU32(1));
        L_0x3EF954:
        Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 52)), ctx->GetFpuBits(0));
        // Descriptor offset 32 drives record offset 56 with bit 256. The default is register 0,
        // whose bits are 0.0f, and it is written directly in both zero cases.
        L_0x3EF9C8:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(17) + 32))));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 56)), ctx->GetU32(0));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 60))));
            ctx->SetU64(5, unchecked(ctx->GetU64(2) | 256uL));
            bool _c8 = ctx->GetS64(3) <= 0L;
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 60)), ctx->GetU32(5));
            if (!_c8)
            {
                // A positive index stores the table float and jumps past the flag clear.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(19) + 80))));
                ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(3))));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                int _temp11 = 1;
                Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 56)), ctx->GetFpuBits(0));
                if (_temp11 != 0)
                {
                    goto L_0x3EFAD4;
                }
            }
            // A null pointer stores 0.0 and then reaches the clear of bit 256. A non-null pointer
            // stores the sub_003D4410 result and keeps the bit.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(18) + 32))));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 56)), ctx->GetU32(0));
            }
            else
            {
                ctx->SetU64(31, 4125964uL); // JAL sub_003D4410
                ctx->SetFpuBits(12, ctx->GetFpuBits(20)); // JAL sub_003D4410
                sub_003D4410(ctx, ram);
                int _temp12 = 1;
                Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 56)), ctx->GetFpuBits(0));
                if (_temp12 != 0)
                {
                    goto L_0x3EFAD4;
                }
            }
            ctx->SetS32(2, -65536);
            // -65536 | 65279 gives 0xFFFFFEFF, which clears only bit 256.
            ctx->SetU64(2, unchecked(ctx->GetU64(2) | 65279uL));
            ctx->SetU64(2, unchecked(ctx->GetU64(5) & ctx->GetU64(2)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 60)), ctx->GetU32(2));
        }
        // Epilogue: reloads registers 16 to 19, the return address and f20 from the frame offsets
        // used at entry, then releases the 112 bytes.
        L_0x3EFAD4:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 80))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 64))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 48))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 32))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 16))));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 96))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        // The dispatcher receives the restored return address, since control leaves through it
        // rather than through a jump.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

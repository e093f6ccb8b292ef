using System.Diagnostics.CodeAnalysis;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Statically recompiled PS2 functions.
/// Each function is a direct translation of MIPS code to C#,
/// with the CpuContext passed as a pointer for zero-overhead register access.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// PS2: 0x00262FE0-0x00263038
    /// </summary>
    public static unsafe void sub_00262FE0(CpuContext* ctx, byte* ram)
    {
        // Returns in r2 the byte at index r5 of the buffer whose address is at offset 0 of the
        // object in r4. It returns 0 when the index is negative or not below the bound computed
        // below. A true result from CheckEntry skips the whole body, including frame setup and
        // OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x00262FE0u, ctx, ram)) return;

        #region Block 0: Entry
        // Entry block
        {
            // MIPS: addiu r29, r29, 0xFFD0
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
            // MIPS: sq r16, 32(r29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29)+32u), ctx->GetVec(16));
            // MIPS: sq r17, 16(r29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29)+16u), ctx->GetVec(17));
            // MIPS: addu r16, r5, r0
            ctx->SetU64(16, unchecked(ctx->GetU64(5)+ctx->GetU64(0)));
            // MIPS: sd r31, 0(r29)
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)+0u), ctx->GetU64(31));
            // The sign test uses the full 64-bit copy of r5. A negative index returns 0 without
            // calling sub_0047CA6C. The copy into r17 that follows runs on both paths.
            bool negative = ctx->GetS64(16) < 0L;
            // MIPS: addu r17, r4, r0
            ctx->SetU64(17, unchecked(ctx->GetU64(4)+ctx->GetU64(0)));
            if (!negative)
            {
                // MIPS: jal 0x47CA6C
                ctx->SetU64(31, 0x00263004u);
                // MIPS: lw r4, 0(r17)
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)+0u))));
                // r4 holds the buffer address read from offset 0 of the object in r17. The r2 left
                // by this call is the exclusive upper bound for the index.
                sub_0047CA6C(ctx, ram);
                // MIPS: slt r2, r16, r2
                { long a=ctx->GetS64(16); long b=ctx->GetS64(2); bool t=a<b; ctx->SetU64(2, unchecked((ulong)((t)?1:0))); }
                // outOfRange must be read before r2 is cleared on the next step. That zero is the
                // return value whenever the index is not below the callee's result. Example: index
                // 5 with a result of 5 returns 0.
                bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                // MIPS: addu r2, r0, r0
                ctx->SetU64(2, unchecked(ctx->GetU64(0)+ctx->GetU64(0)));
                // An in-range index loads the byte at buffer + index with sign extension, so bytes
                // 0x80 to 0xFF come back as negative values in r2.
                if (!outOfRange)
                {
                    // MIPS: lw r3, 0(r17)
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)+0u))));
                    // MIPS: addu r3, r3, r16
                    ctx->SetS32(3, unchecked(ctx->GetS32(3)+ctx->GetS32(16)));
                    // MIPS: lb r2, 0(r3)
                    ctx->SetS32(2, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(3)+0u))));
                }
            }
            else
            {
                // MIPS: addu r2, r0, r0
                ctx->SetU64(2, unchecked(ctx->GetU64(0)+ctx->GetU64(0)));
            }
        }

        #endregion

        #region Block 1: Epilogue
        // Epilogue
        {
            // MIPS: lq r16, 32(r29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29)+32u)));
            // MIPS: lq r17, 16(r29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29)+16u)));
            // MIPS: ld r31, 0(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29)+0u)));
            // MIPS: addiu r29, r29, 0x30
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
            // MIPS: jr r31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        #endregion
    }

    /// <summary>
    /// PS2: 0x00263038-0x00263040
    /// </summary>
    public static unsafe void sub_00263038(CpuContext* ctx, byte* ram)
    {
        // Raises r29 by 32 and falls into sub_00263040. r29 therefore comes back 32 higher than it
        // went in.
        if (RuntimeDispatcher.CheckEntry(0x00263038u, ctx, ram)) return;

        #region Block 0: Block_0x263038
        // Block_0x263038
        {
            // MIPS: addiu r29, r29, 0x20
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
            // No OnReturn follows: sub_00263040 returns through the r31 this routine was entered
            // with.
            sub_00263040(ctx, ram);
        }

        #endregion
    }

    /// <summary>
    /// PS2: 0x00263040
    /// </summary>
    public static unsafe void sub_00263040(CpuContext* ctx, byte* ram)
    {
        // Appends the low byte of r5 to the buffer of the object in r4, keeping count plus
        // terminator within the limit at offset 4. The byte and a zero after it form a
        // one-character string at the frame base, and that string is what gets copied.
        if (RuntimeDispatcher.CheckEntry(0x00263040u, ctx, ram)) return;

        #region Block 0: Block_0x263040
        // Block_0x263040
        {
            // MIPS: addiu r29, r29, 0xFFB0
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -80));
            // MIPS: sq r17, 48(r29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29)+48u), ctx->GetVec(17));
            // MIPS: sq r18, 32(r29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29)+32u), ctx->GetVec(18));
            // MIPS: addu r17, r4, r0
            ctx->SetU64(17, unchecked(ctx->GetU64(4)+ctx->GetU64(0)));
            // MIPS: sq r16, 64(r29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29)+64u), ctx->GetVec(16));
            // MIPS: addu r18, r29, r0
            ctx->SetU64(18, unchecked(ctx->GetU64(29)+ctx->GetU64(0)));
            // MIPS: sd r31, 16(r29)
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)+16u), ctx->GetU64(31));
            // MIPS: addu r4, r29, r0
            ctx->SetU64(4, unchecked(ctx->GetU64(29)+ctx->GetU64(0)));
            // MIPS: sb r5, 0(r29)
            Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29)+0u), unchecked((byte)ctx->GetU32(5)));
            // MIPS: jal 0x47CA6C
            ctx->SetU64(31, 0x0026306Cu);
            // MIPS: sb r0, 1(r29)
            Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(29)+1u), unchecked((byte)ctx->GetU32(0)));
            // r4 points at the two-byte stack string. The result becomes the number of bytes to
            // append (r16).
            sub_0047CA6C(ctx, ram);
        }

        #endregion

        #region Block 1: Block_0x26306C
        // Block_0x26306C
        {
            // MIPS: addu r16, r2, r0
            ctx->SetU64(16, unchecked(ctx->GetU64(2)+ctx->GetU64(0)));
            // MIPS: jal 0x47CA6C
            ctx->SetU64(31, 0x00263078u);
            // MIPS: lw r4, 0(r17)
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)+0u))));
            // This second call runs on the destination buffer. Its result (r7) is the offset where
            // appended bytes start.
            sub_0047CA6C(ctx, ram);
        }

        #endregion

        #region Block 2: Block_0x263078
        // Block_0x263078
        {
            // MIPS: addu r7, r2, r0
            ctx->SetU64(7, unchecked(ctx->GetU64(2)+ctx->GetU64(0)));
            // MIPS: lw r3, 4(r17)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)+4u))));
            // MIPS: addu r2, r16, r7
            ctx->SetS32(2, unchecked(ctx->GetS32(16)+ctx->GetS32(7)));
            // MIPS: slt r2, r2, r3
            { long a=ctx->GetS64(2); long b=ctx->GetS64(3); bool t=a<b; ctx->SetU64(2, unchecked((ulong)((t)?1:0))); }
            // The append fits only when count + added is strictly below the limit at offset 4,
            // which keeps one byte for the terminator. Example: limit 16, count 10 and adding 1
            // gives 11 < 16, so 1 byte is copied and the zero goes at offset 11.
            bool fits = ctx->GetU64(2) != ctx->GetU64(0);
            // MIPS: subu r2, r3, r7
            ctx->SetS32(2, unchecked(ctx->GetS32(3) - ctx->GetS32(7)));
            // Otherwise the copy is cut to limit - count - 1. Example: limit 16 and count 15 gives
            // 0, so nothing is copied and only the terminator at offset 15 is rewritten. r2 =
            // limit - count is computed on both paths but used only here.
            if (!fits)
            {
                // MIPS: addiu r16, r2, -1
                ctx->SetS32(16, unchecked(ctx->GetS32(2) + -1));
            }
            // A zero or negative copy count skips the loop. r6 stays 0, so the epilogue writes the
            // terminator at offset r7.
            bool nothingToCopy = ctx->GetS64(16) <= 0L;
            // MIPS: addu r6, r0, r0
            ctx->SetU64(6, unchecked(ctx->GetU64(0)+ctx->GetU64(0)));
            if (!nothingToCopy)
            {
                bool more;
                // r6 counts bytes copied. The buffer address is reloaded from offset 0 on every
                // pass.
                do
                {
                    // MIPS: addu r2, r18, r6
                    ctx->SetS32(2, unchecked(ctx->GetS32(18)+ctx->GetS32(6)));
                    // MIPS: lw r4, 0(r17)
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)+0u))));
                    // MIPS: lbu r5, 0(r2)
                    ctx->SetZ32(5, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(2)+0u))));
                    // MIPS: addu r3, r7, r6
                    ctx->SetS32(3, unchecked(ctx->GetS32(7)+ctx->GetS32(6)));
                    // MIPS: addu r4, r4, r3
                    ctx->SetS32(4, unchecked(ctx->GetS32(4)+ctx->GetS32(3)));
                    // MIPS: addiu r6, r6, 0x1
                    ctx->SetS32(6, unchecked(ctx->GetS32(6) + 1));
                    // MIPS: slt r2, r6, r16
                    { long a=ctx->GetS64(6); long b=ctx->GetS64(16); bool t=a<b; ctx->SetU64(2, unchecked((ulong)((t)?1:0))); }
                    // more is decided before the store, but the store still runs on the last pass.
                    // So exactly r16 bytes are written, and r6 ends equal to r16.
                    more = ctx->GetU64(2) != ctx->GetU64(0);
                    // MIPS: sb r5, 0(r4)
                    Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(4)+0u), unchecked((byte)ctx->GetU32(5)));
                } while (more);
            }
        }

        #endregion

        #region Block 3: Epilogue
        // Epilogue
        {
            // MIPS: lw r2, 0(r17)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)+0u))));
            // MIPS: addu r3, r7, r6
            ctx->SetS32(3, unchecked(ctx->GetS32(7)+ctx->GetS32(6)));
            // MIPS: lq r16, 64(r29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29)+64u)));
            // MIPS: addu r2, r2, r3
            ctx->SetS32(2, unchecked(ctx->GetS32(2)+ctx->GetS32(3)));
            // MIPS: lq r17, 48(r29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29)+48u)));
            // MIPS: lq r18, 32(r29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29)+32u)));
            // MIPS: ld r31, 16(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29)+16u)));
            // MIPS: sb r0, 0(r2)
            Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(2)+0u), unchecked((byte)ctx->GetU32(0)));
            // MIPS: addiu r29, r29, 0x50
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 80));
            // MIPS: jr r31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            // At this point the zero has been written at buffer + r7 + r6, right after the last
            // copied byte. This holds on every path, including when nothing was copied.
            return;
        }

        #endregion
    }

    /// <summary>
    /// PS2: 0x002630F0
    /// </summary>
    public static unsafe void sub_002630F0(CpuContext* ctx, byte* ram)
    {
        // Works like the append in sub_00263040, but the text to append is whatever sub_003D6990
        // leaves at the frame base. That call gets the frame base in r4, the fixed address in r5
        // and the caller's r5 moved to r6. Saved registers start at offset 32, so the area below
        // them is 32 bytes.
        if (RuntimeDispatcher.CheckEntry(0x002630F0u, ctx, ram)) return;

        #region Block 0: Block_0x2630F0
        // Block_0x2630F0
        {
            // MIPS: addiu r29, r29, 0xFFA0
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -96));
            // MIPS: addu r6, r5, r0
            ctx->SetU64(6, unchecked(ctx->GetU64(5)+ctx->GetU64(0)));
            // MIPS: sq r17, 64(r29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29)+64u), ctx->GetVec(17));
            // MIPS: lui r5, 0x4C
            ctx->SetS32(5, 0x004C0000);
            // MIPS: addu r17, r4, r0
            ctx->SetU64(17, unchecked(ctx->GetU64(4)+ctx->GetU64(0)));
            // MIPS: sq r16, 80(r29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29)+80u), ctx->GetVec(16));
            // MIPS: sq r18, 48(r29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29)+48u), ctx->GetVec(18));
            // MIPS: addu r4, r29, r0
            ctx->SetU64(4, unchecked(ctx->GetU64(29)+ctx->GetU64(0)));
            // MIPS: sd r31, 32(r29)
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)+32u), ctx->GetU64(31));
            // MIPS: jal 0x3D6990
            ctx->SetU64(31, 0x0026311Cu);
            // MIPS: addiu r5, r5, 0xDAF8
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + -9480));
            // r5 is 0x004C0000 plus the sign-extended 0xDAF8 (-9480), which gives 0x004BDAF8.
            sub_003D6990(ctx, ram);
        }

        #endregion

        #region Block 1: Block_0x26311C
        // Block_0x26311C
        {
            // MIPS: addu r18, r29, r0
            ctx->SetU64(18, unchecked(ctx->GetU64(29)+ctx->GetU64(0)));
            // MIPS: jal 0x47CA6C
            ctx->SetU64(31, 0x00263128u);
            // MIPS: addu r4, r29, r0
            ctx->SetU64(4, unchecked(ctx->GetU64(29)+ctx->GetU64(0)));
            // r18 keeps the frame base, which is the source of the copy loop below.
            sub_0047CA6C(ctx, ram);
        }

        #endregion

        #region Block 2: Block_0x263128
        // Block_0x263128
        {
            // MIPS: addu r16, r2, r0
            ctx->SetU64(16, unchecked(ctx->GetU64(2)+ctx->GetU64(0)));
            // MIPS: jal 0x47CA6C
            ctx->SetU64(31, 0x00263134u);
            // MIPS: lw r4, 0(r17)
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)+0u))));
            // r16 holds the count for the frame-base text. This call on the destination buffer
            // gives the start offset r7.
            sub_0047CA6C(ctx, ram);
        }

        #endregion

        #region Block 3: Block_0x263134
        // Block_0x263134
        {
            // MIPS: addu r7, r2, r0
            ctx->SetU64(7, unchecked(ctx->GetU64(2)+ctx->GetU64(0)));
            // MIPS: lw r3, 4(r17)
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)+4u))));
            // MIPS: addu r2, r16, r7
            ctx->SetS32(2, unchecked(ctx->GetS32(16)+ctx->GetS32(7)));
            // MIPS: slt r2, r2, r3
            { long a=ctx->GetS64(2); long b=ctx->GetS64(3); bool t=a<b; ctx->SetU64(2, unchecked((ulong)((t)?1:0))); }
            bool fits = ctx->GetU64(2) != ctx->GetU64(0);
            // MIPS: subu r2, r3, r7
            ctx->SetS32(2, unchecked(ctx->GetS32(3) - ctx->GetS32(7)));
            // The copy is cut to limit - count - 1. Example: limit 32, count 20 and adding 15
            // copies 11 bytes and puts the zero at offset 31.
            if (!fits)
            {
                // MIPS: addiu r16, r2, -1
                ctx->SetS32(16, unchecked(ctx->GetS32(2) + -1));
            }
            // A zero or negative count skips the loop, and the zero is written at offset r7.
            bool nothingToCopy = ctx->GetS64(16) <= 0L;
            // MIPS: addu r6, r0, r0
            ctx->SetU64(6, unchecked(ctx->GetU64(0)+ctx->GetU64(0)));
            if (!nothingToCopy)
            {
                bool more;
                do
                {
                    // MIPS: addu r2, r18, r6
                    ctx->SetS32(2, unchecked(ctx->GetS32(18)+ctx->GetS32(6)));
                    // MIPS: lw r4, 0(r17)
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)+0u))));
                    // MIPS: lbu r5, 0(r2)
                    ctx->SetZ32(5, unchecked((uint)Ps2Memory.Read8(ctx, ram, unchecked(ctx->GetU32(2)+0u))));
                    // MIPS: addu r3, r7, r6
                    ctx->SetS32(3, unchecked(ctx->GetS32(7)+ctx->GetS32(6)));
                    // MIPS: addu r4, r4, r3
                    ctx->SetS32(4, unchecked(ctx->GetS32(4)+ctx->GetS32(3)));
                    // MIPS: addiu r6, r6, 0x1
                    ctx->SetS32(6, unchecked(ctx->GetS32(6) + 1));
                    // MIPS: slt r2, r6, r16
                    { long a=ctx->GetS64(6); long b=ctx->GetS64(16); bool t=a<b; ctx->SetU64(2, unchecked((ulong)((t)?1:0))); }
                    // As in sub_00263040, the store runs after more is decided and also on the
                    // final pass, so exactly r16 bytes land and r6 ends equal to r16.
                    more = ctx->GetU64(2) != ctx->GetU64(0);
                    // MIPS: sb r5, 0(r4)
                    Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(4)+0u), unchecked((byte)ctx->GetU32(5)));
                } while (more);
            }
        }

        #endregion

        #region Block 4: Epilogue
        // Epilogue
        {
            // MIPS: lw r2, 0(r17)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)+0u))));
            // MIPS: addu r3, r7, r6
            ctx->SetS32(3, unchecked(ctx->GetS32(7)+ctx->GetS32(6)));
            // MIPS: lq r16, 80(r29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29)+80u)));
            // MIPS: addu r2, r2, r3
            ctx->SetS32(2, unchecked(ctx->GetS32(2)+ctx->GetS32(3)));
            // MIPS: lq r17, 64(r29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29)+64u)));
            // MIPS: lq r18, 48(r29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29)+48u)));
            // MIPS: ld r31, 32(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29)+32u)));
            // MIPS: sb r0, 0(r2)
            Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(2)+0u), unchecked((byte)ctx->GetU32(0)));
            // MIPS: addiu r29, r29, 0x60
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 96));
            // MIPS: jr r31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        #endregion
    }

    /// <summary>
    /// PS2: 0x002631A8-0x002631B0
    /// </summary>
    public static unsafe void sub_002631A8(CpuContext* ctx, byte* ram)
    {
        // Raises r29 by 128 and falls into sub_002631B0, which returns through the caller's r31.
        // r29 comes back 128 higher.
        if (RuntimeDispatcher.CheckEntry(0x002631A8u, ctx, ram)) return;

        #region Block 0: Block_0x2631A8
        // Block_0x2631A8
        {
            // MIPS: addiu r29, r29, 0x80
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 128));
            sub_002631B0(ctx, ram);
        }

        #endregion
    }

    /// <summary>
    /// PS2: 0x002631B0
    /// </summary>
    public static unsafe void sub_002631B0(CpuContext* ctx, byte* ram)
    {
        // Stores r5 at offset 0 and r6 at offset 4 of the object in r4. These are the fields the
        // wide-string routines read as buffer address and limit. The buffer is then emptied, and
        // the object pointer is returned in r2.
        if (RuntimeDispatcher.CheckEntry(0x002631B0u, ctx, ram)) return;

        #region Block 0: Block_0x2631B0
        // Block_0x2631B0
        {
            // MIPS: addiu r29, r29, 0xFFE0
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
            // MIPS: sq r16, 16(r29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29)+16u), ctx->GetVec(16));
            // MIPS: sd r31, 0(r29)
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)+0u), ctx->GetU64(31));
            // MIPS: addu r16, r4, r0
            ctx->SetU64(16, unchecked(ctx->GetU64(4)+ctx->GetU64(0)));
            // MIPS: sw r5, 0(r16)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16)+0u), unchecked((uint)ctx->GetU32(5)));
            // MIPS: jal 0x263200
            ctx->SetU64(31, 0x002631CCu);
            // MIPS: sw r6, 4(r16)
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16)+4u), unchecked((uint)ctx->GetU32(6)));
            // Both fields must be written first, because sub_00263200 reads the buffer address
            // back from offset 0. r4 still holds the object here.
            sub_00263200(ctx, ram);
        }

        #endregion

        #region Block 1: Block_0x2631CC
        // Block_0x2631CC
        {
            // MIPS: addu r2, r16, r0
            ctx->SetU64(2, unchecked(ctx->GetU64(16)+ctx->GetU64(0)));
            // MIPS: ld r31, 0(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29)+0u)));
            // MIPS: lq r16, 16(r29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29)+16u)));
            // MIPS: addiu r29, r29, 0x20
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
            // MIPS: jr r31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        #endregion
    }

    /// <summary>
    /// PS2: 0x002631E0
    /// </summary>
    public static unsafe void sub_002631E0(CpuContext* ctx, byte* ram)
    {
        // Passes the buffer address from offset 0 of the object in r4 to sub_003DFC40 and returns
        // its r2 unchanged.
        if (RuntimeDispatcher.CheckEntry(0x002631E0u, ctx, ram)) return;

        #region Block 0: Block_0x2631E0
        // Block_0x2631E0
        {
            // MIPS: addiu r29, r29, 0xFFF0
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16));
            // MIPS: sd r31, 0(r29)
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)+0u), ctx->GetU64(31));
            // MIPS: jal 0x3DFC40
            ctx->SetU64(31, 0x002631F0u);
            // MIPS: lw r4, 0(r4)
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4)+0u))));
            sub_003DFC40(ctx, ram);
        }

        #endregion

        #region Block 1: Block_0x2631F0
        // Block_0x2631F0
        {
            // MIPS: ld r31, 0(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29)+0u)));
            // MIPS: addiu r29, r29, 0x10
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
            // MIPS: jr r31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        #endregion
    }

    /// <summary>
    /// PS2: 0x00263200
    /// </summary>
    public static unsafe void sub_00263200(CpuContext* ctx, byte* ram)
    {
        // Writes a 16-bit zero at the start of the buffer, making the wide string empty. The limit
        // at offset 4 and the rest of the buffer are untouched.
        if (RuntimeDispatcher.CheckEntry(0x00263200u, ctx, ram)) return;

        #region Block 0: Block_0x263200
        // Block_0x263200
        {
            // MIPS: lw r2, 0(r4)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4)+0u))));
            // MIPS: sh r0, 0(r2)
            Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(2)+0u), unchecked((ushort)ctx->GetU32(0)));
            // MIPS: jr r31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        #endregion
    }

    /// <summary>
    /// PS2: 0x00263210
    /// </summary>
    public static unsafe void sub_00263210(CpuContext* ctx, byte* ram)
    {
        // Appends at most r6 wide characters from the source in r5 to the object in r4, stopping
        // early at a zero character. A null source returns with the destination untouched, not
        // even re-terminated.
        if (RuntimeDispatcher.CheckEntry(0x00263210u, ctx, ram)) return;

        #region Block 0: Block_0x263210
        // Block_0x263210
        {
            // MIPS: addiu r29, r29, 0xFFC0
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -64));
            // MIPS: sq r16, 48(r29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29)+48u), ctx->GetVec(16));
            // MIPS: sq r17, 32(r29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29)+32u), ctx->GetVec(17));
            // MIPS: addu r16, r6, r0
            ctx->SetU64(16, unchecked(ctx->GetU64(6)+ctx->GetU64(0)));
            // MIPS: sq r18, 16(r29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29)+16u), ctx->GetVec(18));
            // MIPS: addu r17, r5, r0
            ctx->SetU64(17, unchecked(ctx->GetU64(5)+ctx->GetU64(0)));
            // MIPS: sd r31, 0(r29)
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)+0u), ctx->GetU64(31));
            bool noSource = ctx->GetU64(17) == ctx->GetU64(0);
            // MIPS: addu r18, r4, r0
            ctx->SetU64(18, unchecked(ctx->GetU64(4)+ctx->GetU64(0)));
            if (!noSource)
            {
                if (ctx->GetS64(16) < 0L)
                {
                    // MIPS: jal 0x3DFC40
                    ctx->SetU64(31, 0x00263244u);
                    // MIPS: addu r4, r17, r0
                    ctx->SetU64(4, unchecked(ctx->GetU64(17)+ctx->GetU64(0)));
                    // A negative r6 makes r16 the callee's count for the whole source. No zero
                    // scan is done on this path.
                    sub_003DFC40(ctx, ram);
                    // MIPS: addu r16, r2, r0
                    ctx->SetU64(16, unchecked(ctx->GetU64(2)+ctx->GetU64(0)));
                }
                else
                {
                    // Otherwise r16 becomes the smaller of r6 and the number of characters before
                    // the first zero.
                    bool nonPositive = ctx->GetS64(16) <= 0L;
                    // MIPS: addu r3, r0, r0
                    ctx->SetU64(3, unchecked(ctx->GetU64(0)+ctx->GetU64(0)));
                    bool limitReached = false;
                    if (!nonPositive)
                    {
                        // MIPS: lhu r2, 0(r17)
                        ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(17)+0u))));
                        bool empty = ctx->GetU64(2) == ctx->GetU64(0);
                        // MIPS: addu r4, r17, r0
                        ctx->SetU64(4, unchecked(ctx->GetU64(17)+ctx->GetU64(0)));
                        // An empty source leaves r3 = 0, and the check after the loop then sets
                        // r16 to 0.
                        if (!empty)
                        {
                            // MIPS: addiu r3, r3, 0x1
                            ctx->SetS32(3, unchecked(ctx->GetS32(3) + 1));
                            while (true)
                            {
                                // MIPS: slt r2, r3, r16
                                { long a=ctx->GetS64(3); long b=ctx->GetS64(16); bool t=a<b; ctx->SetU64(2, unchecked((ulong)((t)?1:0))); }
                                bool atLimit = ctx->GetU64(2) == ctx->GetU64(0);
                                // MIPS: addiu r4, r4, 0x2
                                ctx->SetS32(4, unchecked(ctx->GetS32(4) + 2));
                                // Reaching the limit leaves r2 = 0, so the later movn keeps r16 =
                                // r6. Example: a 3-character source with r6 = 1 stops here with
                                // r16 = 1.
                                if (atLimit)
                                {
                                    limitReached = true;
                                    break;
                                }
                                // MIPS: lhu r2, 0(r4)
                                ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(4)+0u))));
                                // A zero character ends the scan with r3 equal to the characters
                                // seen before it. r2 is 0 at this point, which is why the slt
                                // below recomputes it.
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    break;
                                }
                                // MIPS: addiu r3, r3, 0x1
                                ctx->SetS32(3, unchecked(ctx->GetS32(3) + 1));
                            }
                        }
                    }
                    // This step is skipped when the limit was hit, because r2 already holds that 0
                    // result. Otherwise r2 = (r3 < r16) decides the movn. Example: a 2-character
                    // source with r6 = 5 gives r3 = 2, and 2 < 5, so r16 = 2. With r6 = 0, r3 = 0
                    // and 0 < 0 is false, so r16 stays 0.
                    if (!limitReached)
                    {
                        // MIPS: slt r2, r3, r16
                        { long a=ctx->GetS64(3); long b=ctx->GetS64(16); bool t=a<b; ctx->SetU64(2, unchecked((ulong)((t)?1:0))); }
                    }
                    // This is movn: r3 is copied into r16 only when r2 is nonzero.
                    if (ctx->GetU64(2) != 0uL)
                    {
                        // MIPS: movn r16, r3, r2
                        ctx->SetU64(16, ctx->GetU64(3));
                    }
                }

                // MIPS: jal 0x3DFC40
                ctx->SetU64(31, 0x00263290u);
                // MIPS: lw r4, 0(r18)
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18)+0u))));
                // r4 is the destination buffer. The result r5 is the index, in characters, where
                // appended characters start.
                sub_003DFC40(ctx, ram);
                // MIPS: addu r5, r2, r0
                ctx->SetU64(5, unchecked(ctx->GetU64(2)+ctx->GetU64(0)));
                // MIPS: lw r3, 4(r18)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18)+4u))));
                // MIPS: addu r2, r16, r5
                ctx->SetS32(2, unchecked(ctx->GetS32(16)+ctx->GetS32(5)));
                // MIPS: slt r2, r2, r3
                { long a=ctx->GetS64(2); long b=ctx->GetS64(3); bool t=a<b; ctx->SetU64(2, unchecked((ulong)((t)?1:0))); }
                // Limits are in characters. The append fits only when count + existing < limit at
                // offset 4, which keeps one slot for the zero.
                bool fits = ctx->GetU64(2) != ctx->GetU64(0);
                // MIPS: subu r2, r3, r5
                ctx->SetS32(2, unchecked(ctx->GetS32(3) - ctx->GetS32(5)));
                // The copy is cut to limit - existing - 1. Example: limit 8, existing 5 and count
                // 4 copies 2 characters to indexes 5 and 6, and the zero goes to index 7, byte
                // offset 14.
                if (!fits)
                {
                    // MIPS: addiu r16, r2, -1
                    ctx->SetS32(16, unchecked(ctx->GetS32(2) + -1));
                }
                bool nothingToCopy = ctx->GetS64(16) <= 0L;
                // MIPS: addu r6, r0, r0
                ctx->SetU64(6, unchecked(ctx->GetU64(0)+ctx->GetU64(0)));
                // A zero or negative count skips the loop with r6 = 0, so the zero is written at
                // index r5. The guard is needed because the loop counts r6 down and tests only
                // after the decrement, so a start of 0 would not stop at zero.
                if (!nothingToCopy)
                {
                    // MIPS: addu r4, r17, r0
                    ctx->SetU64(4, unchecked(ctx->GetU64(17)+ctx->GetU64(0)));
                    // MIPS: sll r7, r5, 1
                    ctx->SetS32(7, unchecked((int)ctx->GetU32(5) << 1));
                    // MIPS: addu r6, r16, r0
                    ctx->SetU64(6, unchecked(ctx->GetU64(16)+ctx->GetU64(0)));
                    bool more;
                    // r7 is the destination byte offset (index * 2). It advances by 2 per
                    // character together with the source pointer r4. The buffer address is
                    // reloaded from offset 0 on every pass.
                    do
                    {
                        // MIPS: lw r2, 0(r18)
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18)+0u))));
                        // MIPS: addiu r6, r6, -1
                        ctx->SetS32(6, unchecked(ctx->GetS32(6) + -1));
                        // MIPS: lhu r3, 0(r4)
                        ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(4)+0u))));
                        // MIPS: addu r2, r7, r2
                        ctx->SetS32(2, unchecked(ctx->GetS32(7)+ctx->GetS32(2)));
                        // MIPS: addiu r4, r4, 0x2
                        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 2));
                        // MIPS: sh r3, 0(r2)
                        Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(2)+0u), unchecked((ushort)ctx->GetU32(3)));
                        // more is tested after the store, so the loop runs exactly r16 times.
                        more = ctx->GetU64(6) != ctx->GetU64(0);
                        // MIPS: addiu r7, r7, 0x2
                        ctx->SetS32(7, unchecked(ctx->GetS32(7) + 2));
                    } while (more);
                    // MIPS: addu r6, r16, r0
                    ctx->SetU64(6, unchecked(ctx->GetU64(16)+ctx->GetU64(0)));
                }
                // MIPS: lw r3, 0(r18)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18)+0u))));
                // MIPS: addu r2, r5, r6
                ctx->SetS32(2, unchecked(ctx->GetS32(5)+ctx->GetS32(6)));
                // MIPS: sll r2, r2, 1
                ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 1));
                // MIPS: addu r2, r2, r3
                ctx->SetS32(2, unchecked(ctx->GetS32(2)+ctx->GetS32(3)));
                // MIPS: sh r0, 0(r2)
                Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(2)+0u), unchecked((ushort)ctx->GetU32(0)));
            }
        }

        #endregion

        #region Block 1: Epilogue
        // Epilogue
        {
            // MIPS: lq r16, 48(r29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29)+48u)));
            // MIPS: lq r17, 32(r29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29)+32u)));
            // MIPS: lq r18, 16(r29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29)+16u)));
            // MIPS: ld r31, 0(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29)+0u)));
            // MIPS: addiu r29, r29, 0x40
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
            // MIPS: jr r31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        #endregion
    }

    /// <summary>
    /// PS2: 0x00263310-0x00263318
    /// </summary>
    public static unsafe void sub_00263310(CpuContext* ctx, byte* ram)
    {
        // Returns the buffer address stored at offset 0 of the object in r4.
        if (RuntimeDispatcher.CheckEntry(0x00263310u, ctx, ram)) return;

        #region Block 0: Block_0x263310
        // Block_0x263310
        {
            // MIPS: lw r2, 0(r4)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4)+0u))));
            // MIPS: jr r31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        #endregion
    }

    /// <summary>
    /// PS2: 0x00263318
    /// </summary>
    public static unsafe void sub_00263318(CpuContext* ctx, byte* ram)
    {
        // Replaces the wide string. The destination is emptied first, then the whole source
        // (counted by sub_003DFC40) is appended within the limit at offset 4.
        if (RuntimeDispatcher.CheckEntry(0x00263318u, ctx, ram)) return;

        #region Block 0: Block_0x263318
        // Block_0x263318
        {
            // MIPS: addiu r29, r29, 0xFFC0
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -64));
            // MIPS: sq r17, 32(r29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29)+32u), ctx->GetVec(17));
            // MIPS: sq r18, 16(r29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29)+16u), ctx->GetVec(18));
            // MIPS: addu r17, r4, r0
            ctx->SetU64(17, unchecked(ctx->GetU64(4)+ctx->GetU64(0)));
            // MIPS: sq r16, 48(r29)
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29)+48u), ctx->GetVec(16));
            // MIPS: addu r18, r5, r0
            ctx->SetU64(18, unchecked(ctx->GetU64(5)+ctx->GetU64(0)));
            // MIPS: sd r31, 0(r29)
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)+0u), ctx->GetU64(31));
            // MIPS: lw r2, 0(r17)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)+0u))));
            // noSource is taken before the clear, but the clear runs on both paths. A null source
            // therefore still leaves an empty string.
            bool noSource = ctx->GetU64(18) == ctx->GetU64(0);
            // MIPS: sh r0, 0(r2)
            Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(2)+0u), unchecked((ushort)ctx->GetU32(0)));
            if (!noSource)
            {
                // MIPS: jal 0x3DFC40
                ctx->SetU64(31, 0x00263348u);
                // MIPS: addu r4, r18, r0
                ctx->SetU64(4, unchecked(ctx->GetU64(18)+ctx->GetU64(0)));
                // r16 is the source count. The next call measures the destination, which now
                // starts with a zero character.
                sub_003DFC40(ctx, ram);
                // MIPS: addu r16, r2, r0
                ctx->SetU64(16, unchecked(ctx->GetU64(2)+ctx->GetU64(0)));
                // MIPS: jal 0x3DFC40
                ctx->SetU64(31, 0x00263354u);
                // MIPS: lw r4, 0(r17)
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)+0u))));
                sub_003DFC40(ctx, ram);
                // MIPS: addu r5, r2, r0
                ctx->SetU64(5, unchecked(ctx->GetU64(2)+ctx->GetU64(0)));
                // MIPS: lw r3, 4(r17)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)+4u))));
                // MIPS: addu r2, r16, r5
                ctx->SetS32(2, unchecked(ctx->GetS32(16)+ctx->GetS32(5)));
                // MIPS: slt r2, r2, r3
                { long a=ctx->GetS64(2); long b=ctx->GetS64(3); bool t=a<b; ctx->SetU64(2, unchecked((ulong)((t)?1:0))); }
                bool fits = ctx->GetU64(2) != ctx->GetU64(0);
                // MIPS: subu r2, r3, r5
                ctx->SetS32(2, unchecked(ctx->GetS32(3) - ctx->GetS32(5)));
                // This is the same clamp as the append. Example: with r5 = 0 and limit 4, a
                // 10-character source copies 3 characters and ends with the zero at index 3.
                if (!fits)
                {
                    // MIPS: addiu r16, r2, -1
                    ctx->SetS32(16, unchecked(ctx->GetS32(2) + -1));
                }
                bool nothingToCopy = ctx->GetS64(16) <= 0L;
                // MIPS: addu r6, r0, r0
                ctx->SetU64(6, unchecked(ctx->GetU64(0)+ctx->GetU64(0)));
                if (!nothingToCopy)
                {
                    // MIPS: addu r4, r18, r0
                    ctx->SetU64(4, unchecked(ctx->GetU64(18)+ctx->GetU64(0)));
                    // MIPS: sll r7, r5, 1
                    ctx->SetS32(7, unchecked((int)ctx->GetU32(5) << 1));
                    // MIPS: addu r6, r16, r0
                    ctx->SetU64(6, unchecked(ctx->GetU64(16)+ctx->GetU64(0)));
                    bool more;
                    // This is the same countdown copy as in sub_00263210. The guard above keeps r6
                    // from starting at 0.
                    do
                    {
                        // MIPS: lw r2, 0(r17)
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)+0u))));
                        // MIPS: addiu r6, r6, -1
                        ctx->SetS32(6, unchecked(ctx->GetS32(6) + -1));
                        // MIPS: lhu r3, 0(r4)
                        ctx->SetZ32(3, unchecked((uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(4)+0u))));
                        // MIPS: addu r2, r7, r2
                        ctx->SetS32(2, unchecked(ctx->GetS32(7)+ctx->GetS32(2)));
                        // MIPS: addiu r4, r4, 0x2
                        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 2));
                        // MIPS: sh r3, 0(r2)
                        Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(2)+0u), unchecked((ushort)ctx->GetU32(3)));
                        more = ctx->GetU64(6) != ctx->GetU64(0);
                        // MIPS: addiu r7, r7, 0x2
                        ctx->SetS32(7, unchecked(ctx->GetS32(7) + 2));
                    } while (more);
                    // MIPS: addu r6, r16, r0
                    ctx->SetU64(6, unchecked(ctx->GetU64(16)+ctx->GetU64(0)));
                }
                // MIPS: lw r3, 0(r17)
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17)+0u))));
                // MIPS: addu r2, r5, r6
                ctx->SetS32(2, unchecked(ctx->GetS32(5)+ctx->GetS32(6)));
                // MIPS: sll r2, r2, 1
                ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 1));
                // MIPS: addu r2, r2, r3
                ctx->SetS32(2, unchecked(ctx->GetS32(2)+ctx->GetS32(3)));
                // MIPS: sh r0, 0(r2)
                Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(2)+0u), unchecked((ushort)ctx->GetU32(0)));
            }
        }

        #endregion

        #region Block 1: Epilogue
        // Epilogue
        {
            // MIPS: lq r16, 48(r29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29)+48u)));
            // MIPS: lq r17, 32(r29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29)+32u)));
            // MIPS: lq r18, 16(r29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29)+16u)));
            // MIPS: ld r31, 0(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29)+0u)));
            // MIPS: addiu r29, r29, 0x40
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
            // MIPS: jr r31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        #endregion
    }

    /// <summary>
    /// PS2: 0x002633D8
    /// </summary>
    public static unsafe void sub_002633D8(CpuContext* ctx, byte* ram)
    {
        // Empties the destination, then calls sub_00263400 with r4 and r5 unchanged and r6 = -1.
        // The clear always happens before that call.
        if (RuntimeDispatcher.CheckEntry(0x002633D8u, ctx, ram)) return;

        #region Block 0: Block_0x2633D8
        // Block_0x2633D8
        {
            // MIPS: addiu r29, r29, 0xFFF0
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16));
            // MIPS: lw r2, 0(r4)
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4)+0u))));
            // MIPS: sd r31, 0(r29)
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)+0u), ctx->GetU64(31));
            // MIPS: addiu r6, r0, -1
            ctx->SetS32(6, -1);
            // MIPS: jal 0x263400
            ctx->SetU64(31, 0x002633F0u);
            // MIPS: sh r0, 0(r2)
            Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(2)+0u), unchecked((ushort)ctx->GetU32(0)));
            sub_00263400(ctx, ram);
        }

        #endregion

        #region Block 1: Block_0x2633F0
        // Block_0x2633F0
        {
            // MIPS: ld r31, 0(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29)+0u)));
            // MIPS: addiu r29, r29, 0x10
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
            // MIPS: jr r31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        #endregion
    }

}

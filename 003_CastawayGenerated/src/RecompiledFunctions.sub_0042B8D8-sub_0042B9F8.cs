/*
 * Two routines that work on emulated CPU state in ctx (general, vector and FPU registers plus
 * HI/LO) and on guest memory in ram, reading and writing fields of structures reached through
 * pointer arguments. Each one first asks RuntimeDispatcher.CheckEntry whether to run at all. It
 * then lowers register 29 to open a stack frame and spills the callee-saved registers it uses.
 * After its work it reloads them from the same frame offsets and hands control back through
 * RuntimeDispatcher.OnReturn with register 31. Calls go either straight to sub_ methods or through
 * RuntimeDispatcher.CallIndirect with a target read from memory, and register 31 is loaded with a
 * return address before each one. Register 0 serves as the zero register, so "x + r0" is a plain
 * copy.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes two pointers in r4 and r5, kept in r19 and r18, and fills a block of fields in the r18
    /// structure. The halfword at r19+82 chooses how fields +548, +484 and +532 are set before both
    /// paths meet at L0.
    /// </summary>
    public static unsafe void sub_0042B8D8(CpuContext* ctx, byte* ram)
    {
        // 4372696 is 0x42B8D8, the routine's own address. When CheckEntry returns true the body is
        // skipped before any frame is opened or register spilled.
        if (RuntimeDispatcher.CheckEntry(4372696u, ctx, ram)) return;
        // The 80-byte frame holds r31 at +0, r19 at +16, r18 at +32, r17 at +48 and r16 at +64.
        // The epilogue reloads from exactly these offsets, so the two sides must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 82));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        if (((ctx->GetU64(2)) != (ctx->GetU64(0))))
        {
            // r17 points to a second object found at r18+96. Its signed halfword at +296 is added
            // to r18 to form an adjusted pointer in r16. sub_00409AA8 is then called with r4 still
            // the first argument and r5 zero. The return address 4372760 is the entry plus 64.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(16, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 296)));
            ctx->SetS32(17, ctx->GetS32(17) + 296);
            ctx->SetU64(31, 4372760UL);
            ctx->SetS32(16, ctx->GetS32(18) + ctx->GetS32(16));
            sub_00409AA8(ctx, ram);
            // r17 was advanced to +296, so +4 reads the word at +300, the call target paired with
            // that offset. It is called with r4 = the adjusted pointer, r5 = sub_00409AA8's result
            // in r2, and r6 = 0.
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            var __target = ctx->GetU32(7);
            ctx->SetU64(31, 4372780UL);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
            // The halfword is read again rather than reused from r2, which now holds the first
            // call's result.
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 82));
            ctx->SetS32(4, 80);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 548, (ushort)ctx->GetU32(3));
            // Field +532 receives the raw 32 bits of the word at offset 20 of the structure
            // pointed to by r19+48. It passes through FPU register 0 with no conversion.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 484, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 532, ctx->GetFpuBits(0));
            goto L0;
        }
        // When the halfword is zero, the same offset/target pair at +296/+300 is used, with r5 and
        // r6 both zero. Afterwards +548 is cleared and +484 is set to 64 instead of 80.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 96));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 296)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 300));
        var __target2 = ctx->GetU32(2);
        ctx->SetU64(31, 4372840UL);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__target2, ctx, ram);
        ctx->SetS32(3, 64);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 548, (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 484, ctx->GetU32(3));
        L0:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 116));
        // -65536 | 65511 gives 0xFFFFFFE7, so the AND on the word from +116 clears only the bits
        // worth 8 and 16. For example, 0x1F becomes 0x07.
        ctx->SetS32(2, -65536);
        ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 516));
        ctx->SetU64(2, ctx->GetU64(2) | 65511UL);
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 548));
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
        ctx->SetS32(6, 3);
        ctx->SetS32(7, 1);
        // Field +208 gets halfword +548 OR halfword +516. On the zero-halfword path +548 was just
        // cleared, so this is simply +516.
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(5));
        ctx->SetS32(2, 16384);
        ctx->SetS32(8, 100);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 480, ctx->GetU32(2));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 208, (ushort)ctx->GetU32(3));
        ctx->SetS32(5, 4849664);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 210, (ushort)ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 260, ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 116, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 192, ctx->GetU32(8));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 512));
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 16292));
        // Bits worth 1 and 8 (value 9) are set in the word at +512, and all its other bits are
        // kept.
        ctx->SetU64(2, ctx->GetU64(2) | 9UL);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 196, ctx->GetU32(3));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // The byte at 4849664 + 16292 is read twice, once for the word field +196 and once for the
        // byte field +550.
        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 16292));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 512, ctx->GetU32(2));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 550, (byte)ctx->GetU32(4));
        // v18 is reloaded only after the last store through r18, which still serves as the base
        // address until then.
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Arguments: r4 is an object (kept in r16), r5 a second object (r20), r6 an index (r19) and r7
    /// a value (r21). The index selects a 56-byte record in the table whose address is at r16+48.
    /// The routine returns early unless the record's byte +26 is 4, 5 or 6.
    /// </summary>
    public static unsafe void sub_0042B9F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4372984u, ctx, ram)) return;
        // The 192-byte frame spills v21, v20, v19, v18, v17 and v16 at +96 through +176 and r31 at
        // +80. Bytes 0 to 79 form a local buffer; its address (r29) and its +64 slice are passed
        // to the callees.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        ctx->SetS32(3, 56);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(20));
        {
            // This is a signed 32x32 multiply kept as MIPS mult does it: LO and HI get the
            // sign-extended low and high halves, and r3 takes the low 32 bits. With index 3 the
            // record lies 3 * 56 = 168 bytes into the table.
            long hilo = (long)(int)ctx->GetU32(19) * (int)ctx->GetU32(3);
            ctx->LO = (ulong)(int)hilo;
            ctx->HI = (ulong)(int)(hilo >> 32);
            ctx->SetS32(3, (int)hilo);
        }
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(21));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
        ctx->SetS32(4, 5);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 26));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        if (((ctx->GetU64(3)) != ((ulong)((int)(ctx->GetU64(4)) | 0))))
        {
            ctx->SetS32(2, 6);
            // r2 is overwritten with 4 before the second test, so the result for 6 is kept in a
            // local first.
            var __matchesFirst = ((ctx->GetU64(3)) == (ctx->GetU64(2)));
            ctx->SetS32(2, 4);
            if (!__matchesFirst && !(((ctx->GetU64(3)) == (ctx->GetU64(2)))))
            {
                // Any type other than 4, 5 or 6 restores v16 here and jumps to L5. That path
                // returns without filling the buffer or making any call.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
                goto L5;
            }
        }
        ctx->SetS32(3, 56);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
        {
            long hilo = (long)(int)ctx->GetU32(19) * (int)ctx->GetU32(3);
            ctx->LO = (ulong)(int)hilo;
            ctx->HI = (ulong)(int)(hilo >> 32);
            ctx->SetS32(3, (int)hilo);
        }
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 14));
        // Bit 64 of record byte +14 chooses sub_003DB6D0 or sub_003DB680. r3 = index * 8 selects
        // an 8-byte entry in a second table at r16+68.
        ctx->SetU64(2, ctx->GetU64(2) & 64UL);
        ctx->SetS32(3, unchecked((int)(((uint)ctx->GetU32(19) << 3) & 0xFFFFFFFFUL)));
        if (((ctx->GetU64(2)) != (ctx->GetU64(0))))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
            // The three words at sp+64 are set to the entry's word +4, its word +8 (both raw bits
            // via FPU registers) and zero at +72. The call then receives r4 = sp, r5 = sp+64 and
            // r6 = the entry.
            ctx->SetS32(7, ctx->GetS32(29) + 64);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(1));
            ctx->SetU64(31, 4373164UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(0));
            sub_003DB6D0(ctx, ram);
            ctx->SetS32(2, 56);
            goto L0;
        }
        ctx->SetU64(31, 4373180UL);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // This path passes only r4 = sp. Afterwards r17 is set to sp+64 and r2 to 56, matching the
        // other path at L0.
        sub_003DB680(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(29) + 64);
        ctx->SetS32(2, 56);
        L0:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
        {
            // r18 keeps index * 56 for the rest of the routine. The record address is rebuilt from
            // r16+48 after each call instead of being held in a register.
            long hilo = (long)(int)ctx->GetU32(19) * (int)ctx->GetU32(2);
            ctx->LO = (ulong)(int)hilo;
            ctx->HI = (ulong)(int)(hilo >> 32);
            ctx->SetS32(18, (int)hilo);
        }
        ctx->SetS32(4, 4);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(18));
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 26));
        // Record byte +26 is read again here. Any value other than 4 takes the bottom path, with
        // only +52 loaded at this point and +48 loaded after the if/else.
        if (((ctx->GetU64(2)) != (ctx->GetU64(4))))
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
        }
        else
        {
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 27));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // When byte +27 is zero, the triple at sp+64 becomes (+48, +52, 0) for sub_003DB380.
            // It then becomes (+40, +44, a constant written through r17+8, i.e. sp+72) for
            // sub_001757D0. Both calls get r4 = sp and r5 = sp+64.
            if (((ctx->GetU64(2)) == (ctx->GetU64(0))))
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 48));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(0));
                ctx->SetU64(31, 4373256UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(0));
                sub_003DB380(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(18));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 40));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(1));
                ctx->SetU64(31, 4373304UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetFpuBits(2));
                sub_001757D0(ctx, ram);
                ctx->SetS32(3, 56);
                goto L1;
            }
            // When byte +27 is nonzero, constant bit patterns are first written into the buffer at
            // sp+0, sp+16 and sp+36, with sp+20 zeroed. The triple then becomes (+48, +48, +52)
            // and later (+40, +40, +44), so no constant goes to sp+72 on this path.
            ctx->SetS32(1, 1060438016);
            ctx->SetU64(1, ctx->GetU64(1) | 1153UL);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 48));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(1));
            ctx->SetU64(31, 4373376UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(1));
            sub_003DB380(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(18));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 40));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(1));
            ctx->SetU64(31, 4373416UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(1));
            sub_001757D0(ctx, ram);
            ctx->SetS32(3, 56);
            goto L1;
        }
        // This path uses the same sequence as the byte-27-zero case. The +52 value was loaded into
        // FPU register 1 before the if/else.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 48));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(0));
        ctx->SetU64(31, 4373452UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(0));
        sub_003DB380(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(18));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 40));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(1));
        ctx->SetU64(31, 4373500UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetFpuBits(2));
        sub_001757D0(ctx, ram);
        ctx->SetS32(3, 56);
        L1:
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        {
            long hilo = (long)(int)ctx->GetU32(19) * (int)ctx->GetU32(3);
            ctx->LO = (ulong)(int)hilo;
            ctx->HI = (ulong)(int)(hilo >> 32);
            ctx->SetS32(3, (int)hilo);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(0));
        ctx->SetS32(4, 5);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 26));
        // The type sets a mode in r6: 5 gives 2 (L3), 6 gives 3 (L2), and any other value leaves
        // 0.
        ctx->SetS32(2, 6);
        if (!(((ctx->GetU64(3)) == ((ulong)((int)(ctx->GetU64(4)) | 0)))))
        {
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            if (((ctx->GetU64(3)) == ((ulong)((int)(ctx->GetU64(2)) | 0))))
            {
                goto L2;
            }
            // The mode-0 route loads r2 here and skips the load at L3, so all three routes reach
            // L4 with r2 = the pointer at r20+96.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96));
            goto L4;
        }
        ctx->SetS32(6, 2);
        goto L3;
        L2:
        ctx->SetS32(6, 3);
        L3:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96));
        L4:
        ctx->SetU64(9, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // The signed halfword at +288 of that object is added to r20, and the word at +292 is the
        // target. The call gets r4 = the adjusted pointer, r5 = the buffer, r6 = the mode, r7 = r8
        // = 0 and r9 = the fourth argument.
        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 288)));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 292));
        var __target3 = ctx->GetU32(3);
        ctx->SetU64(31, 4373616UL);
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__target3, ctx, ram);
        // v16 is reloaded here because the early-exit path reloaded it before jumping to L5. Both
        // ways therefore reach L5 with it restored.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        L5:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

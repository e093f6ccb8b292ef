/*
 * Two routines append 16-byte records to a buffer owned by the object in register 4. The object's
 * word at +1572 is the write cursor and +1568 is the base. Each routine first checks that cursor
 * minus base plus the bytes it is about to write stays below 16337. If not, it calls sub_0041D198
 * on the object, then sets base and cursor to 1879048192, +1576 to 16368 and +1580 to 1.
 * sub_0041E618 then writes two header quadwords and copies ten quadwords from the address in
 * register 5, while sub_0041E710 derives a count from a three-word table, may make up to three
 * helper calls, and writes one header plus a count-sized reservation.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_0041E618(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the whole body, including the frame setup, is skipped
            // and nothing is written.
            if (RuntimeDispatcher.CheckEntry(0x41E618u, ctx, ram)) return;
            // Register 29 serves as the stack pointer: a 48-byte frame holds registers 16 and 17
            // as full 128-bit values at +32 and +16 and the return address at +0, all restored in
            // the epilogue.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            // Registers 16 and 17 keep the object pointer and the source address across the
            // possible call, since registers 4 and 5 are overwritten later.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1568u));
            // 192 is exactly what this routine writes: two headers plus ten quadwords. Example:
            // cursor 0x70003F10 with base 0x70000000 gives 16144+192=16336, which still fits; at
            // 0x70003F20 the sum is 16352, so the reset path runs.
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetS32(2, ctx->GetS32(2) + 192);
            ctx->SetU64(2, (ctx->GetS64(2) < 16337L) ? 1UL : 0UL);
            // bl is true when there is room; the flush and reset block runs only when it is false.
            bool bl = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            if (!bl)
            {
                // Register 31 receives the resume address as the return address, and register 4
                // still holds the object pointer as the argument.
                ctx->SetU64(31, 0x41E650UL);
                sub_0041D198(ctx, ram);
                // After the call, base and cursor are both set to 1879048192, so the following
                // writes start at the reset position.
                ctx->SetS32(2, 1879048192);
                ctx->SetS32(3, 1);
                ctx->SetS32(4, 16368);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1580u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1568u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1576u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(2));
            }
            // First header: 268435456 at +0, zero at +4, then the 64-bit value of register 6 at
            // +8, whose upper half is zero because the constant is positive.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            ctx->SetS32(2, 268435456);
            ctx->SetS32(6, 268435456);
            ctx->SetS32(4, 268435456);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(2));
            // The 10 OR'd into this header word matches the loop count set in register 8.
            ctx->SetU64(4, ctx->GetU64(4) | 10UL);
            ctx->SetS32(5, 1812594688);
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            ctx->SetU64(5, ctx->GetU64(5) | 931UL);
            ctx->SetS32(8, 10);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
            // The cursor moves past the first header before the second is written, so every later
            // read of +1572 points at the second header.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            ctx->SetS32(2, ctx->GetS32(3) + 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(2));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU64(6));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            // Second header: register 4 at +0, zeros at +4 and +8, and 1812594688|931 at +12.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(5));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            // The cursor advances by 176, covering this header (16) and the ten copied quadwords
            // (160); register 4 is the copy destination just after the header.
            ctx->SetS32(3, ctx->GetS32(2) + 176);
            ctx->SetS32(4, ctx->GetS32(2) + 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(3));
            bool c8;
            // The counter is decremented before the test, so starting from 10 the body runs
            // exactly 10 times, with source and destination each stepping 16 bytes.
            do
            {
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(7)));
                ctx->SetS32(8, ctx->GetS32(8) + -1);
                ctx->SetS32(7, ctx->GetS32(7) + 16);
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(2));
                c8 = ctx->GetS64(8) > 0L;
                ctx->SetS32(4, ctx->GetS32(4) + 16);
            } while (c8);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_0041E710(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x41E710u, ctx, ram)) return;
            // An 80-byte frame: registers 16, 17 and 18 are saved at +64, +48 and +32, the return
            // address at +16, and +0 to +11 receive a copy of a three-word table.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            ctx->SetS32(2, 5242880);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            // Register 3 is the byte offset of element number register 6 in the copied table.
            ctx->SetS32(3, (int)ctx->GetU32(6) << 2);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(10, ctx->GetS32(2) + 11008);
            // The left/right load pair reads 8 bytes at 5242880+11008 without requiring alignment,
            // plus the word at +8, and the store pair writes them to the frame start.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(10) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(10));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 0u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(8));
            ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(3));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512u));
            // The count is the selected table word divided by 16, unsigned and truncating: 70
            // gives 4.
            ctx->SetS32(17, (int)(ctx->GetU32(4) / 16u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1656u, ctx->GetU32(18));
            // Only bit 32 of the word at +512 decides whether sub_00420158 is called with the
            // object and zero.
            ctx->SetU64(2, ctx->GetU64(2) & 32UL);
            bool c8 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1668u, ctx->GetU32(6));
            if (!(c8))
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x41E77CUL);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00420158(ctx, ram);
            }
            // The word is reread after the optional call, so a change made by that call affects
            // this test; any nonzero value calls sub_0041FEE8.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520u));
            }
            else
            {
                ctx->SetU64(31, 0x41E790UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0041FEE8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520u));
            }
            // XOR with 3 yields zero only when the word at +1520 equals 3; otherwise sub_004347B8
            // is called with the object and 3.
            ctx->SetU64(2, ctx->GetU64(2) ^ 3UL);
            bool c82 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!(c82))
            {
                ctx->SetU64(31, 0x41E7A8UL);
                ctx->SetS32(5, 3);
                sub_004347B8(ctx, ram);
            }
            // A signed 32x32 multiply of register 18 and the count fills LO and HI, and its low 32
            // bits become the new count. Example: register 18 at 3 and count 4 give 12.
            long mulTmp = (long)ctx->GetS32(18) * (long)ctx->GetS32(17);
            ctx->LO = unchecked((ulong)unchecked((int)mulTmp));
            ctx->HI = unchecked((ulong)unchecked((int)(mulTmp >> 32)));
            ctx->SetS32(17, unchecked((int)mulTmp));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1568u));
            // The room check uses (count+4)*16 bytes; a count of 12 needs 256, so it fits while
            // cursor minus base is at most 16080.
            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
            ctx->SetS32(2, ctx->GetS32(17) + 4);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetU64(3, (ctx->GetS64(3) < 16337L) ? 1UL : 0UL);
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                // Register 6 holds the header address on both paths.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            }
            else
            {
                ctx->SetU64(31, 0x41E7D8UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0041D198(ctx, ram);
                ctx->SetS32(2, 1879048192);
                ctx->SetS32(3, 1);
                ctx->SetS32(4, 16368);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1580u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1568u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1576u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(2));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            }
            // Header word 0 is (count+1)|268435456 and word 12 is
            // ((count+1)<<16)|1811939328|32768; for a count of 12 the first is 268435469.
            ctx->SetS32(4, ctx->GetS32(17) + 1);
            ctx->SetS32(2, 268435456);
            ctx->SetS32(3, 1811939328);
            ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(2));
            ctx->SetS32(5, (int)ctx->GetU32(4) << 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0u, ctx->GetU32(2));
            ctx->SetU64(3, ctx->GetU64(3) | 32768UL);
            ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(3));
            // Register 4 becomes (count+1)*16, the payload size after the header; 13 gives 208.
            ctx->SetS32(4, (int)ctx->GetU32(4) << 4);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            // Saved registers are restored interleaved with the writes, each after its last use.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(5));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572u));
            // +1664 gets the address just after the header, the cursor moves past the header and
            // the payload, the first payload word receives register 18, and +1660 is set 16 bytes
            // later. For a count of 12 and a header at H, the cursor becomes H+224.
            ctx->SetS32(2, ctx->GetS32(3) + 16);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1664u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetU32(18));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1664u));
            ctx->SetS32(2, ctx->GetS32(2) + 16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1660u, ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

/*
 * Chooses one of two lookup routines for the object passed in register 4, based on header bytes of
 * the record in register 6. It then either writes an outcome code through the pointer in register
 * 5 and returns 1, or runs a longer follow-up sequence and returns 0. Register 29 is the stack
 * pointer: a 176-byte frame holds the 128-bit registers 16–23 and 30 plus the return address in
 * register 31, and every exit after the frame is built goes through L159 to restore them. The
 * incoming arguments are copied into saved registers (4→18, 6→21, 7→22, 5→23, 8→5, 10→30, 9 to
 * sp+8) so they survive the nested calls. A nonzero word at offset 408 of the object makes the
 * function return 0 without further work, and the success tail sets that word to 1 itself.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static unsafe void sub_0010D4B0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true for this address, the whole body is skipped before any
            // frame is built, so nothing needs restoring.
            if (RuntimeDispatcher.CheckEntry(0x0010D4B0, ctx, ram)) return;
            // Reserve 176 bytes: scratch words at sp+0 and sp+4, the saved register 9 at sp+8, the
            // return address at sp+16 and nine 128-bit registers at sp+32 through sp+160.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -176));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(21));
            // Adding register 0, which always reads zero, is a plain register copy.
            ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(22));
            ctx->SetU64(21, (ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(23));
            ctx->SetU64(22, (ctx->GetU64(7) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(30));
            ctx->SetU64(23, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetVec(16));
            ctx->SetU64(5, (ctx->GetU64(8) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(17));
            ctx->SetU64(30, (ctx->GetU64(10) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
            // Word 408 of the object acts as a done flag: if it is nonzero, control jumps to L20
            // and the function returns 0.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 408u))));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8u), ctx->GetU32(9));
            bool cmp_result_1 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            // Zero the word at sp+0; its address is passed to sub_00103E60 or sub_001038D8, and
            // the word is reloaded later as the fifth argument of sub_0010BBD8.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetU32(0));
            if (cmp_result_1) goto L20;
            // Register 19 becomes a mode value. If the low 7 bits of byte 3 of the record are
            // nonzero, the mode is those bits plus 3 (byte 0x83 gives 3+3 = 6); the addition runs
            // before the branch, so the value is already in place at L2.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(21) + 3u))));
            ctx->SetU64(2, (ctx->GetU64(2) & 127ul));
            bool cmp_result_2 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(19, unchecked(ctx->GetS32(2) + 3));
            if (cmp_result_2) goto L2;
            // Otherwise the mode comes from byte 5: bit 0 gives 0 or 1 and bit 4 adds 2, so the
            // mode is 0 to 3 (byte 0x11 gives 3).
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(21) + 5u))));
            ctx->SetU64(19, (ctx->GetU64(2) & 1ul));
            ctx->SetU64(2, (ctx->GetU64(2) & 16ul));
            ctx->SetU64(3, (ctx->GetU64(19) | 2ul));
            if (ctx->GetU64(2) == 0ul) goto L3;
            ctx->SetU64(19, (ctx->GetU64(3)));
            L3:
            L2:
            ctx->SetS32(2, 6);
            // Mode 6 calls sub_00103E60 with the object, register 22 and the sp+0 slot; any other
            // mode calls sub_001038D8, which also receives the record and the original register 8
            // argument.
            bool cmp_result_3 = !((ctx->GetU64(19) == ctx->GetU64(2)));
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            if (cmp_result_3) goto L160;
            ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0)));
            // Register 31 is loaded with a return address before every call; OnReturn receives the
            // restored value at the end.
            ctx->SetU64(31, 1103168u);
            ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_00103E60(ctx, ram);
            // At L21 a result of 1 leads on to L7; any other result leads to L6.
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            goto L4;
            L160:
            ctx->SetU64(6, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(7, (ctx->GetU64(22) + ctx->GetU64(0)));
            ctx->SetU64(31, 1103192u);
            ctx->SetU64(8, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_001038D8(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, 1);
            // A result of 1 from sub_001038D8 leads into a second check on the words reached
            // through register 22; other results go straight to L6.
            bool cmp_result_4 = !((ctx->GetU64(4) == ctx->GetU64(2)));
            if (cmp_result_4) goto L6;
            // If the word at [register 22], or the word it points to, is zero, register 4 stays 1
            // and control reaches L7.
            ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22)))));
            bool cmp_result_5 = (ctx->GetU64(17) == ctx->GetU64(0));
            ctx->SetS32(16, 1);
            if (cmp_result_5) goto L21;
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));
            bool cmp_result_6 = (ctx->GetU64(16) == ctx->GetU64(0));
            ctx->SetS32(2, 5767168);
            if (cmp_result_6) goto L5;
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            // 5767168 + 21856 = 5789024, passed as the first argument to sub_00412A80 and
            // sub_004128A0 together with the nonzero word in register 16.
            ctx->SetS32(20, unchecked(ctx->GetS32(2) + 21856));
            ctx->SetU64(31, 1103248u);
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            sub_00412A80(ctx, ram);
            // A nonzero result leaves register 4 at 1, so L7 follows. A zero result stores the
            // word at object offset 184, calls sub_0010B6F8 and sub_004128A0, increments the
            // counter at offset 192 and sets register 4 to 2, which leads to L6.
            bool cmp_result_7 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(4, 1);
            if (cmp_result_7) goto L4;
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 184u), (ctx->GetU32(16)));
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 1103272u);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_0010B6F8(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, 1103284u);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_004128A0(ctx, ram);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 192u))));
            ctx->SetS32(4, 2);
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + 1));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 192u), (ctx->GetU32(3)));
            goto L4;
            L5:
            ctx->SetS32(4, 1);
            L4:
            ctx->SetS32(16, 1);
            L21:
            bool cmp_result_8 = (ctx->GetU64(4) == ctx->GetU64(16));
            if (!cmp_result_8) goto L6;
            // Byte 7 of the record chooses between the sub_00214C50 call at L7 and the direct read
            // of object offset 1628 at L9.
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(21) + 7u))));
            goto L7;
            L6:
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(23)), (ctx->GetU64(4)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 148u))));
            ctx->SetS32(3, unchecked(ctx->GetS32(2) + 924));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8u))));
            // A negative index gives 0; otherwise L8 computes the entry address.
            bool cmp_result_9 = (((ctx->GetS64(4) >= 0)));
            ctx->SetS32(5, 1);
            if (cmp_result_9) goto L8;
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (true) goto L291;
            L7:
            ctx->SetFpuBits(0, (ctx->GetU32(0)));
            bool cmp_result_10 = (ctx->GetU64(5) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), (ctx->GetFpuBits(0)));
            if (cmp_result_10) goto L9;
            // Shifting left and then arithmetically right by 24 sign-extends the byte: 0xFF
            // becomes -1 and 0x80 becomes -128.
            ctx->SetS32(5, unchecked((int)(ctx->GetU32(5) << (ushort)(24))));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 144u))));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) >> (ushort)(24))));
            ctx->SetU64(31, 1103384u);
            ctx->SetU64(6, ((ctx->GetU64(29) | 4ul)));
            sub_00214C50(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            // A result of 1 continues at L11 with offset 1628. Any other result is stored as the
            // outcome code and handled like L6, except that the sign test is inverted so that a
            // non-negative index falls into L8.
            bool cmp_result_11 = (ctx->GetU64(4) == ctx->GetU64(16));
            if (!cmp_result_11) goto L10;
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1628u))));
            goto L11;
            L10:
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(23)), (ctx->GetU64(4)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 148u))));
            ctx->SetS32(3, unchecked(ctx->GetS32(2) + 924));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8u))));
            bool cmp_result_12 = (((ctx->GetS64(4) < 0)));
            ctx->SetS32(5, 1);
            if (cmp_result_12) goto L12;
            L8:
            ctx->SetS32(2, 208);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 76u))));
            // The index is scaled by a 208-byte stride and added to the base word at +76: index 2
            // with base 0x1000 gives 0x1000 + 416 = 0x11A0. LO and HI receive the two halves of
            // the product, and only LO is used.
            long product = unchecked((long)ctx->GetS32(4) * ctx->GetS32(2));
            ctx->LO = unchecked((ulong)(int)product);
            ctx->HI = unchecked((ulong)(int)(product >> 32));
            ctx->SetS32(2, (int)(ctx->LO));
            ctx->SetS32(2, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
            if (true) goto L291;
            L12:
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            L291:
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 148u))));
            // The word at offset 1028 of the block from offset 148 becomes 1 when an entry address
            // was found and 0 otherwise; this path then returns 1.
            bool cmp_result_13 = (ctx->GetU64(2) == 0ul);
            if (!cmp_result_13) goto L13;
            ctx->SetU64(5, (ctx->GetU64(0)));
            L13:
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 1028u), (ctx->GetU32(5)));
            goto L159;
            L9:
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1628u))));
            L11:
            ctx->SetS32(16, 1);
            // When the word at offset 1628 is 1, register 16 is cleared only if offset 1624 equals
            // the first word of the object at [register 22]; otherwise it stays 1. Register 16 is
            // the second argument to sub_0010C0B8 and later decides whether offset 412 is cleared.
            bool cmp_result_14 = !((ctx->GetU64(2) == ctx->GetU64(16)));
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            if (cmp_result_14) goto L14;
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22)))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1624u))));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))));
            ctx->SetU64(3, (ctx->GetU64(3) ^ ctx->GetU64(4)));
            if (ctx->GetU64(3) != 0ul) goto L15;
            ctx->SetU64(16, (ctx->GetU64(0)));
            L15:
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            L14:
            ctx->SetU64(31, 1103512u);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0010C0B8(ctx, ram);
            ctx->SetS32(2, 6);
            // Mode 6 goes to L16, which also clears a bit at offset 1708 and passes 32 as the
            // fourth argument; other modes go to L18, which passes 16.
            bool cmp_result_15 = !((ctx->GetU64(19) == ctx->GetU64(2)));
            if (!cmp_result_15) goto L16;
            ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(21) + 5u))));
            goto L18;
            L16:
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 1708u))));
            // -2162688 is 0xFFDF0000 sign-extended; ORing with 0xFFFF gives a mask with only bit
            // 21 clear, so the AND drops 0x200000 from the word at offset 1708 and keeps every
            // other bit.
            ctx->SetS32(2, -2162688);
            ctx->SetU64(2, (ctx->GetU64(2) | 65535ul));
            ctx->SetFpuBits(12, (Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u))));
            ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
            // The words at sp+0 and sp+4 become the fifth argument and float register 12; register
            // 30, the original register 10, is the sixth argument.
            ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 1708u), (ctx->GetU32(3)));
            ctx->SetU64(9, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetS32(7, 32);
            ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(21) + 5u))));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22)))));
            // Bit 1 of byte 5 of the record becomes the third argument; the first is the object
            // and the second is the word at [register 22].
            ctx->SetS32(6, unchecked((int)(ctx->GetU32(6) >> (ushort)(1))));
            ctx->SetU64(31, 1103584u);
            ctx->SetU64(6, (ctx->GetU64(6) & 1ul));
            sub_0010BBD8(ctx, ram);
            // A zero result stores outcome 2 at L17 and returns 1.
            bool cmp_result_16 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, 2);
            if (cmp_result_16) goto L17;
            // On a nonzero result, the object's first word points to a table: offset 480 holds a
            // signed 16-bit adjustment for the object pointer and offset 484 holds a function
            // address, which CallIndirect invokes.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18)))));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(2) + 480u)))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 484u))));
            uint vptr_17 = (ctx->GetU32(3));
            ctx->SetU64(31, 1103612u);
            ctx->SetS32(4, unchecked(ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(vptr_17, ctx, ram);
            // Reload the original register 9 from sp+8 as the second argument for sub_00120EE8 at
            // L19.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u))));
            if (true) goto L19;
            L18:
            ctx->SetU64(9, (ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetFpuBits(12, (Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u))));
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetS32(6, unchecked((int)(ctx->GetU32(6) >> (ushort)(1))));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22)))));
            ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))));
            ctx->SetU64(6, (ctx->GetU64(6) & 1ul));
            ctx->SetU64(31, 1103656u);
            ctx->SetS32(7, 16);
            sub_0010BBD8(ctx, ram);
            // A nonzero result from this 16 variant goes to L19; zero goes to L17 with outcome 2.
            bool cmp_result_17 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 8u))));
            if (cmp_result_17) goto L19;
            ctx->SetS32(3, 2);
            L17:
            ctx->SetS32(2, 1);
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(23)), (ctx->GetU64(3)));
            goto L159;
            L19:
            ctx->SetU64(31, 1103688u);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            sub_00120EE8(ctx, ram);
            ctx->SetS32(2, 1);
            // Setting offset 408 to 1 makes later calls on this object return 0 at the first test.
            // Offset 412 is cleared only while register 16 is nonzero, and this path returns 0.
            bool cmp_result_18 = (ctx->GetU64(16) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 408u), (ctx->GetU32(2)));
            if (cmp_result_18) goto L20;
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 412u), (ctx->GetU32(0)));
            L20:
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            L159:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 176));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}

/*
 * Matches the byte sequence passed in r5 against a chain of fixed entries at addresses near
 * 5046272 and, for the first entry that matches, hands a corresponding value to sub_003DFCA0 or
 * related calls together with a work area held in r18. The work area comes from sub_00344028 and
 * begins with a stored 16-bit zero. Some cases read a number through sub_003D6C98 into a stack
 * word, add a field of the r4 object, and use the sum either to pick a value or to index a table
 * of 12-byte entries whose first two words are called indirectly. Past the entry check, every case
 * joins at L5, which passes the work area through several calls, obtains a second area, and
 * returns it in r2 after restoring the saved registers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.Intrinsics.Arm;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Recompiled PS2 EE functions.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Function: sub_002B5E18 at 0x002B5E18
        /// </summary>
        public static unsafe void sub_002B5E18(CpuContext* ctx, byte* ram)
        {
            // Entry
            if (RuntimeDispatcher.CheckEntry(0x002B5E18, ctx, ram))
                return;
            // Reserves a 624-byte frame. Registers 16 to 19 are saved as full 128-bit values and
            // r31 as 64 bits at offsets 544 to 608, and they are restored from the same slots
            // before returning, so the two sets of offsets must stay paired. The frame base is a
            // 256-byte scratch area, and the words at 528, 532 and 536 hold parsed numbers.
            ctx->SetS32(29, ctx->GetS32(29) + -624);
            ctx->SetS32(2, 5308416);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 608, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(2) + -27607);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 576, ctx->GetVec(18));
            // r16 is the cursor into the second argument and r19 keeps the first argument, until
            // r16 is reloaded in the indexed-call case and r19 is overwritten at the first
            // indirect call.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 560, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 592, ctx->GetVec(17));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 544, ctx->GetU64(31));
            ctx->SetS32(4, 8192);
            // Looks up the first byte, sign-extended, in the byte table at 5308416 - 27607 =
            // 5280809. A byte of 10 reads 5280819, and a negative byte reads below the base. Only
            // the bit with value 4 of that entry is kept.
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
            // The cursor is advanced before the test and put back to the start when the bit is
            // clear, so one leading byte is skipped only if its table entry has that bit.
            ctx->SetS32(16, ctx->GetS32(16) + 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
            ctx->SetU64(2, ctx->GetU64(2) & 4u);
            // r31 is set to the address of the next step before each call, as a link register
            // would be. This function's own r31 is reloaded from the frame at the end.
            ctx->SetU64(31, 0x002B5E60u);
            if (ctx->GetU64(2) == 0)
            {
                ctx->SetU64(16, ctx->GetU64(5));
            }
            // sub_00344028 gets 8192 in r4. Its result becomes the work area r18, which the later
            // cases and the common tail pass as their first argument.
            sub_00344028(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            // Stores a 16-bit zero at the start of the work area before any case uses it.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(18), (ushort)ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(4) + -9200);
            ctx->SetU64(31, 0x002B5E78u);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // Start of the case chain. Each test passes r4 = 5046272 plus a distinct negative
            // offset and r5 = cursor to sub_0047C808, and a zero result selects the case. Tests
            // run in order and the first zero wins.
            sub_0047C808(ctx, ram);
            // r4 is reloaded with 5046272 after the result is taken, so the next test only has to
            // add its own offset.
            bool _cond_1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            if (!_cond_1)
                goto L1;
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B5E90u);
            ctx->SetS32(5, ctx->GetS32(5) + -9184);
            // First case: passes the work area and 5046272 - 9184 to sub_003DFCA0, then jumps
            // straight to the common tail.
            sub_003DFCA0(ctx, ram);
            goto L5;
            L1: ;
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B5EA4u);
            ctx->SetS32(4, ctx->GetS32(4) + -9808);
            sub_0047C808(ctx, ram);
            bool _cond_2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            if (!_cond_2)
                goto L6;
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 5046272);
            ctx->SetS32(5, ctx->GetS32(5) + -9160);
            // _branch_1 is always 1, so control always reaches L2. The r4 assignment before the
            // jump still runs, leaving r4 = 5308416 + 19760 = 5328176 and r5 = 5046272 - 9160 as
            // the arguments for sub_0034A8F8.
            int _branch_1 = 1;
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            if (_branch_1 != 0) goto L2;
            L6: ;
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B5ECCu);
            ctx->SetS32(4, ctx->GetS32(4) + -9792);
            sub_0047C808(ctx, ram);
            bool _cond_3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            if (!_cond_3)
                goto L7;
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 5046272);
            ctx->SetS32(5, ctx->GetS32(5) + -9144);
            int _branch_2 = 1;
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            if (_branch_2 != 0) goto L2;
            L7: ;
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B5EF4u);
            ctx->SetS32(4, ctx->GetS32(4) + -9768);
            sub_0047C808(ctx, ram);
            bool _cond_4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            if (!_cond_4)
                goto L8;
            ctx->SetS32(2, 5308416);
            ctx->SetU64(31, 0x002B5F08u);
            // Fourth case: adding 4294944428 to the 32-bit value wraps around, so the word is read
            // from 5308416 - 22868 = 5285548. It is passed to sub_00251AF0, whose result is kept
            // in r16.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
            sub_00251AF0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) | 8u);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B5F1Cu);
            // sub_002631B0 gets the frame base, the frame base with bit 3 set, and 256. Then
            // sub_0033EE38 gets the sub_00251AF0 result, the frame base and zero, and sub_00263310
            // gets the frame base alone.
            ctx->SetS32(6, 256);
            sub_002631B0(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B5F2Cu);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0033EE38(ctx, ram);
            ctx->SetU64(31, 0x002B5F34u);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00263310(ctx, ram);
            // Always taken. r5 is loaded with the sub_00263310 result first, and L3 bypasses the
            // lookup at L2, so that result reaches sub_003DFCA0 unchanged.
            int _branch_3 = 1;
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            if (_branch_3 != 0) goto L3;
            L8: ;
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B5F48u);
            ctx->SetS32(4, ctx->GetS32(4) + -9744);
            sub_0047C808(ctx, ram);
            bool _cond_5 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            if (!_cond_5)
                goto L9;
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 5046272);
            ctx->SetS32(5, ctx->GetS32(5) + -9120);
            int _branch_4 = 1;
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            if (_branch_4 != 0) goto L2;
            L9: ;
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B5F70u);
            ctx->SetS32(4, ctx->GetS32(4) + -9720);
            sub_0047C808(ctx, ram);
            bool _cond_6 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            // The sixth case writes nothing to the work area and goes straight to the common tail.
            if (_cond_6)
                goto L5;
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + -9104);
            ctx->SetU64(31, 0x002B5F88u);
            ctx->SetS32(6, 11);
            // From here the tests use sub_0047CBB0, which takes a third argument: 11 here and in
            // the next test, and 8 in the one after.
            sub_0047CBB0(ctx, ram);
            bool _cond_7 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            if (!_cond_7)
                goto L10;
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -9088);
            // The stack word at 528 is zeroed and its address is passed to sub_003D6C98 as r6, so
            // it still holds 0 if that call stores nothing. The field at offset 148 of the first
            // argument is then added, and the sum is written back.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 528, ctx->GetU32(0));
            ctx->SetU64(31, 0x002B5FA8u);
            ctx->SetS32(6, ctx->GetS32(29) + 528);
            sub_003D6C98(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 148));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 528));
            ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
            // The sum picks the value: 1 goes to L11 (5046272 - 9048), 0 to L13 (-9072) and 2 to
            // L14 (-9032). Any other value, negative or above 2, goes to the common tail with
            // nothing written. For example, a stored 1 plus a field of 1 gives 2, which reaches
            // L14.
            bool _cond_8 = ctx->GetU64(3) == ctx->GetU64(4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 528, ctx->GetU32(5));
            if (_cond_8)
                goto L11;
            // This is a signed test. r2 is set to 2 after the result is taken, for the equality
            // check at L12.
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 2 ? 1 : 0));
            bool _cond_9 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if (_cond_9)
                goto L12;
            bool _cond_10 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(4, 5308416);
            if (_cond_10)
                goto L13;
            goto L5;
            L12: ;
            bool _cond_11 = ctx->GetU64(5) == ctx->GetU64(2);
            // r4 is set to 5308416 on the way to L13 and L14, because those labels add only 19760
            // to it.
            ctx->SetS32(4, 5308416);
            if (_cond_11)
                goto L14;
            goto L5;
            L13: ;
            ctx->SetS32(5, 5046272);
            ctx->SetS32(5, ctx->GetS32(5) + -9072);
            int _branch_5 = 1;
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            if (_branch_5 != 0) goto L2;
            L11: ;
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 5046272);
            ctx->SetS32(5, ctx->GetS32(5) + -9048);
            int _branch_6 = 1;
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            if (_branch_6 != 0) goto L2;
            L14: ;
            ctx->SetS32(5, 5046272);
            ctx->SetS32(5, ctx->GetS32(5) + -9032);
            int _branch_7 = 1;
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            if (_branch_7 != 0) goto L2;
            L10: ;
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + -9016);
            ctx->SetU64(31, 0x002B6034u);
            ctx->SetS32(6, 11);
            sub_0047CBB0(ctx, ram);
            bool _cond_12 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            if (!_cond_12)
                goto L15;
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -9000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 532, ctx->GetU32(0));
            ctx->SetS32(6, ctx->GetS32(29) + 532);
            ctx->SetU64(31, 0x002B6058u);
            // r17 = 12 is the entry size of the table at 4849664 - 26496 = 4823168. Entry n starts
            // at 4823168 + 12n; for example, n = 3 gives 4823204. Each entry has a called address
            // at offset 0, another at offset 4, and a value at offset 8 that the eighth case
            // reads.
            ctx->SetS32(17, 12);
            sub_003D6C98(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 144));
            ctx->SetS32(16, 4849664);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 532));
            ctx->SetS32(16, ctx->GetS32(16) + -26496);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            long _mul_8 = (long)ctx->GetS32(2) * (long)ctx->GetS32(17);
            // LO and HI get the low and high halves of the 64-bit product as sign-extended 32-bit
            // values. Only the low half is used as the offset.
            ctx->LO = (ulong)(int)_mul_8;
            ctx->HI = (ulong)(int)(_mul_8 >> 32);
            ctx->SetS32(3, (int)_mul_8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 532, ctx->GetU32(2));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // Calls through the word at offset 0 of the chosen entry. Its result replaces r19, so
            // the first argument is not available after this point.
            uint indirectTarget_9 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002B6084u);
            RuntimeDispatcher.CallIndirect(indirectTarget_9, ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B6094u);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00279B98(ctx, ram);
            // The index is reloaded from the stack word and scaled by the same 12-byte stride to
            // call the word at offset 4 of the same entry.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 532));
            long _mul_9 = (long)ctx->GetS32(3) * (long)ctx->GetS32(17);
            ctx->LO = (ulong)(int)_mul_9;
            ctx->HI = (ulong)(int)(_mul_9 >> 32);
            ctx->SetS32(2, (int)_mul_9);
            ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
            uint indirectTarget_10 = ctx->GetU32(2);
            ctx->SetU64(31, 0x002B60ACu);
            RuntimeDispatcher.CallIndirect(indirectTarget_10, ctx, ram);
            // A result of zero or less (signed) goes to L16, which passes r19, the work area and
            // zero to sub_00279C18. A positive result is passed with the frame base to
            // sub_00279B98. Then two sub_003DFE60 calls give the work area the 5046272 - 8984
            // entry and the frame base.
            bool _cond_13 = ctx->GetS64(2) <= 0;
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            if (_cond_13)
                goto L16;
            ctx->SetU64(31, 0x002B60BCu);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00279B98(ctx, ram);
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B60CCu);
            ctx->SetS32(5, ctx->GetS32(5) + -8984);
            sub_003DFE60(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B60D8u);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DFE60(ctx, ram);
            goto L5;
            L16: ;
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B60F0u);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00279C18(ctx, ram);
            goto L5;
            L15: ;
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + -8976);
            ctx->SetU64(31, 0x002B6108u);
            ctx->SetS32(6, 8);
            sub_0047CBB0(ctx, ram);
            // The eighth test is reversed: a nonzero result goes to L4, and a zero result
            // continues here.
            bool _cond_14 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            if (_cond_14)
                goto L4;
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -8960);
            ctx->SetS32(6, ctx->GetS32(29) + 536);
            ctx->SetU64(31, 0x002B6128u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 536, ctx->GetU32(0));
            sub_003D6C98(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 144));
            ctx->SetS32(5, 12);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 536));
            ctx->SetS32(2, 4849664);
            ctx->SetS32(2, ctx->GetS32(2) + -26496);
            ctx->SetS32(4, 5308416);
            // Uses the same index scheme, with the field at offset 144 added, but reads only
            // offset 8 of the entry. That word becomes r5 for sub_0034A8F8, with r4 = 5328176.
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            long _mul_10 = (long)ctx->GetS32(3) * (long)ctx->GetS32(5);
            ctx->LO = (ulong)(int)_mul_10;
            ctx->HI = (ulong)(int)(_mul_10 >> 32);
            ctx->SetS32(5, (int)_mul_10);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 536, ctx->GetU32(3));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            // L2 is shared by the cases that look up a value through sub_0034A8F8 with r4 and r5
            // already set.
            L2: ;
            ctx->SetU64(31, 0x002B6160u);
            sub_0034A8F8(ctx, ram);
            bool _cond_15 = ctx->GetU64(2) == ctx->GetU64(0);
            // r5 is cleared before the null test. A zero result therefore passes 0 to
            // sub_003DFCA0, and a nonzero one passes the word it points to.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (_cond_15)
                goto L17;
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            L17: ;
            L3: ;
            ctx->SetU64(31, 0x002B6174u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            goto L5;
            L4: ;
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B6188u);
            ctx->SetS32(4, ctx->GetS32(4) + -8944);
            sub_0047C808(ctx, ram);
            bool _cond_16 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5308416);
            if (!_cond_16)
                goto L5;
            ctx->SetS32(5, 5046272);
            ctx->SetS32(5, ctx->GetS32(5) + -8928);
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            ctx->SetU64(31, 0x002B61A4u);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // Follows the same pattern as L2, but goes through sub_0034A810 with a third argument
            // of zero.
            sub_0034A810(ctx, ram);
            bool _cond_17 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (_cond_17)
                goto L18;
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            L18: ;
            ctx->SetU64(31, 0x002B61B8u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            L5: ;
            // Common tail: sub_003DFC40, sub_002753B8, sub_003DFC40 and sub_003DFC40 are given the
            // work area in that order.
            ctx->SetU64(31, 0x002B61C0u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(31, 0x002B61C8u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002753B8(ctx, ram);
            ctx->SetU64(31, 0x002B61D0u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(31, 0x002B61D8u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            // The last sub_003DFC40 result, plus one and doubled, is the argument to sub_00344028.
            // For example, a result of 5 asks for 12, and a result of -1 asks for 0.
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 0x002B61E4u);
            ctx->SetS32(4, (int)ctx->GetU32(2) << 1);
            sub_00344028(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B61F4u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // The new area and the work area go to sub_003DFCA0, and then the work area goes to
            // sub_00344060. The new area, kept in r16, becomes the return value in r2.
            sub_003DFCA0(ctx, ram);
            ctx->SetU64(31, 0x002B61FCu);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_00344060(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            // Restores the saved registers from the offsets they were written to, releases the
            // 624-byte frame, and hands the restored r31 to OnReturn.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 592));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 608));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 576));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 560));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 544));
            ctx->SetS32(29, ctx->GetS32(29) + 624);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

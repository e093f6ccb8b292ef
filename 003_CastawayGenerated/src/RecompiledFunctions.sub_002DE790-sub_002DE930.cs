/*
 * Two routines that work on a CPU state held in CpuContext and a RAM buffer, reading and writing
 * numbered registers and memory through Ps2Memory. Each one first asks
 * RuntimeDispatcher.CheckEntry whether to skip its body. Each then lowers register 29 to reserve a
 * stack frame and saves the registers it will overwrite, and before leaving restores them and
 * passes register 31 to RuntimeDispatcher.OnReturn. Callees get their arguments in registers 4 to
 * 7 and return a result in register 2, and register 31 is set to the resume address before each
 * call. Register 0 is read as zero throughout, so "x + register 0" is a plain copy.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes a structure address in register 4 and a flag word in register 5, and keeps them in
        /// registers 16 and 17 across its calls. That is why the caller's values of those two
        /// registers are saved first.
        /// </summary>
        public static unsafe void sub_002DE790(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped and no register or memory is
            // touched; 3008400 is 0x2DE790, the address in this method's name.
            if (RuntimeDispatcher.CheckEntry(3008400u, ctx, ram)) return;
            // Reserves 48 bytes and saves register 16 at offset 32, register 17 at offset 16 and
            // register 31 at offset 0; the restore at the end reads the same offsets, so the two
            // must stay in step.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
            ctx->SetS32(2, 5046272);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
            ctx->SetS32(3, 5046272);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            // Registers 2 and 3 become 5046272+14504 and 5046272+12896 and are stored at offsets
            // 136 and 132 of the structure whichever branch follows; offset 132 is overwritten
            // again near the end.
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 14504));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 12896));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            // The structure's first word is loaded only to be tested: when it is zero, the whole
            // per-field block is skipped and control goes straight to the offset 288 call.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16)))));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 136), ctx->GetU32(2));
            bool _c21 = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 132), ctx->GetU32(3));
            if (!_c21)
            {
                // Three helpers each get a pointer field (offsets 4, 8, 12) as first argument and
                // an area inside the structure (offsets 40, 56, 72) as second.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 4)))));
                ctx->SetU64(31, 3008468);
                ctx->SetS32(5, (int)(ctx->GetS32(16) + 40));
                sub_0027B450(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 8)))));
                ctx->SetU64(31, 3008480);
                ctx->SetS32(5, (int)(ctx->GetS32(16) + 56));
                sub_0027B820(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 12)))));
                ctx->SetU64(31, 3008492);
                ctx->SetS32(5, (int)(ctx->GetS32(16) + 72));
                sub_0027BB08(ctx, ram);
                ctx->SetS32(3, (int)(ctx->GetS32(16) + 88));
                // Register 4 serves as a flag that starts at zero. It becomes 1 when either the
                // word at offset 8 of the area at offset 88 or the word at offset 88 itself is
                // non-zero, and only then does the offset 16 helper run; for example, both words
                // zero leaves the flag 0 and the call is skipped.
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)))));
                bool _c22 = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Register 5 gets the area address before the test, so the second argument is
                // ready if the conditional call happens.
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                if (!_c22)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 88)))));
                    _c22 = !(ctx->GetU64(2) == ctx->GetU64(0));
                }
                if (_c22)
                {
                    ctx->SetS32(4, 1);
                }
                bool _c23 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(3, (int)(ctx->GetS32(16) + 104));
                if (!_c23)
                {
                    ctx->SetU64(31, 3008544);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 16)))));
                    sub_002807D8(ctx, ram);
                    // Register 3 is recomputed from register 16 because the call may have changed
                    // it, while the code relies on register 16 keeping its value across calls.
                    ctx->SetS32(3, (int)(ctx->GetS32(16) + 104));
                }
                // The same two-step flag test is repeated for the area at offset 104 and gates the
                // helper that takes the pointer at offset 20.
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(3) + 8)))));
                bool _c26 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                if (!_c26)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 104)))));
                    _c26 = !(ctx->GetU64(2) == ctx->GetU64(0));
                }
                if (_c26)
                {
                    ctx->SetS32(4, 1);
                }
                bool _c28 = ctx->GetU64(4) == ctx->GetU64(0);
                if (!_c28)
                {
                    ctx->SetU64(31, 3008596);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 20)))));
                    sub_0027C518(ctx, ram);
                }
                // The pointers at offsets 24, 28, 32 and 36 are each passed to their own helper,
                // with the word at offset 124 as second argument, and only when they are non-zero.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 24)))));
                bool _c29 = ctx->GetU64(4) == ctx->GetU64(0);
                if (!_c29)
                {
                    ctx->SetU64(31, 3008616);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 124)))));
                    sub_00280B68(ctx, ram);
                }
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 28)))));
                bool _c30 = ctx->GetU64(4) == ctx->GetU64(0);
                if (!_c30)
                {
                    ctx->SetU64(31, 3008636);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 124)))));
                    sub_0027A488(ctx, ram);
                }
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 32)))));
                bool _c31 = ctx->GetU64(4) == ctx->GetU64(0);
                if (!_c31)
                {
                    ctx->SetU64(31, 3008656);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 124)))));
                    sub_0027A7C8(ctx, ram);
                }
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 36)))));
                bool _c33 = ctx->GetU64(4) == ctx->GetU64(0);
                if (!_c33)
                {
                    ctx->SetU64(31, 3008676);
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 124)))));
                    sub_0027B058(ctx, ram);
                }
            }
            // Runs whether or not the first word was zero: the word at offset 288 is passed to
            // sub_00279AB8.
            ctx->SetU64(31, 3008684);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 288)))));
            sub_00279AB8(ctx, ram);
            // When the word at offset 296 is non-zero, an indirect call is made. From the object
            // it points to, the code reads a table address at offset 132, then a signed 16-bit
            // adjustment at offset 8 and a target at offset 12 of that table. The object pointer
            // plus the adjustment goes in register 4, with 3 in register 5; for example, an object
            // at 0x1000 with adjustment -8 passes 0xFF8.
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(16) + 296)))));
            bool _c34 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(5, 3);
            if (!_c34)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(6) + 132)))));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetU32(2) + 8))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 12)))));
                uint jumpTarget_3 = ((uint)ctx->GetU32(3));
                ctx->SetU64(31, 3008716);
                ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(jumpTarget_3, ctx, ram);
            }
            ctx->SetU64(31, 3008724);
            // Offset 296 is cleared after the indirect call, so a later pass sees zero and skips
            // it. The result that sub_002800F0 returns in register 2 becomes the first argument to
            // sub_002803B0.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 296), ctx->GetU32(0));
            sub_002800F0(ctx, ram);
            ctx->SetS32(6, (int)(5046272));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, (int)(ctx->GetS32(6) + 12744));
            ctx->SetU64(31, 3008744);
            ctx->SetS32(5, (int)(ctx->GetS32(16) + 128));
            sub_002803B0(ctx, ram);
            // 4849664 plus 4294942064 wraps in 32 bits to 4849664 - 25232 = 4824432, and zero is
            // stored at that address.
            ctx->SetS32(2, (int)(4849664));
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 140));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294942064u), ctx->GetU32(0));
            ctx->SetU64(31, 3008764);
            ctx->SetS32(5, 2);
            sub_002BB530(ctx, ram);
            // Offset 132 is overwritten with 4980736 - 2192 = 4978544, replacing the value stored
            // near the top.
            ctx->SetS32(2, (int)(4980736));
            // Only bit 0 of the saved flag word decides whether sub_003C0480 is called with the
            // structure address; for example, a flag of 3 makes the call and a flag of 2 does not.
            ctx->SetU64(3, ctx->GetU64(17) & 1ul);
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -2192));
            bool _c35 = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 132), ctx->GetU32(2));
            if (!_c35)
            {
                ctx->SetU64(31, 3008792);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
            }
            // Registers are restored from the layout used when saving, and the 48 bytes are
            // released before the return address goes to OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes a structure address in register 4 and keeps it in register 19. It saves six
        /// 128-bit registers and the return address in a 128-byte frame, whose lowest words serve
        /// as a small argument block.
        /// </summary>
        public static unsafe void sub_002DE930(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3008816u, ctx, ram)) return;
            // Layout: registers 19, 16, 17, 18, 20 and 21 go at offsets 64, 112, 96, 80, 48 and
            // 32, and register 31 at offset 16; offsets 0, 4 and 8 form the block passed on later.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -128));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(16));
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
            // When the word at offset 296 is zero, nothing happens beyond the save and restore.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19) + 296)))));
            bool _c1 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 16 starts at the frame base and is the first argument to the loop's callee.
            ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
            if (!_c1)
            {
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(20, (int)(4849664));
                ctx->SetS32(21, (int)(ctx->GetS32(19) + 300));
                // The counter starts at 0 and is compared with -1 after being decremented. It hits
                // -1 on the first pass, so sub_002BCE18 runs once with the frame base, and
                // register 16 steps by 12 only to be replaced later.
                ctx->SetS32(18, (int)(-1));
                bool _c2;
                do
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 3008892);
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + -1));
                    sub_002BCE18(ctx, ram);
                    _c2 = !(ctx->GetU64(17) == ctx->GetU64(18));
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + 12));
                } while (_c2);
                // 5046272+12824 is stored in the frame block's first word; offsets 4 and 8 are
                // filled further down.
                ctx->SetS32(2, (int)(5046272));
                // Reads the word at 4824432, the same wrapped address that sub_002DE790 zeroes,
                // and uses offset 12 of what it points to as the argument to sub_001D9F78.
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(20) + 4294942064u)))));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 12824));
                ctx->SetS32(3, (int)(5308416));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(2));
                // Register 17 becomes 5308416+19760 and is the first argument to both sub_0034A810
                // calls.
                ctx->SetS32(17, (int)(ctx->GetS32(3) + 19760));
                ctx->SetU64(31, 3008936);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(5) + 12)))));
                sub_001D9F78(ctx, ram);
                ctx->SetU64(31, 3008944);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00261C50(ctx, ram);
                ctx->SetS32(5, (int)(5046272));
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 2352));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3008968);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // A non-zero result is treated as a pointer and its first word is read into
                // register 5; a zero result leaves register 5 at zero.
                sub_0034A810(ctx, ram);
                bool _c3 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!_c3)
                {
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2))))));
                }
                ctx->SetU64(31, 3008988);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // A zero result from sub_003DFC70 picks the branch that calls sub_001DD550 and
                // then sub_0034A810. A non-zero result repeats the sub_001D9F78 and sub_00261C50
                // pair on the object at 4824432. Either way, offset 4 of the frame block receives
                // a word.
                sub_003DFC70(ctx, ram);
                bool _c4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(20) + 4294942064u)))));
                if (!_c4)
                {
                    ctx->SetU64(31, 3009004);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 24)))));
                    sub_001DD550(ctx, ram);
                    // A non-zero sub_001DD550 result selects 5046272+12848 as the second argument,
                    // and zero selects 5046272+12872.
                    bool _c5 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)(5046272));
                    if (!_c5)
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 12848));
                    }
                    else
                    {
                        ctx->SetS32(5, (int)(5046272));
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 12872));
                    }
                    ctx->SetU64(31, 3009044);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0034A810(ctx, ram);
                    bool _c6 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    // The same null guard as above: register 3 is stored as zero when sub_0034A810
                    // returns zero, and otherwise holds the word it points to.
                    if (!_c6)
                    {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2))))));
                    }
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(3));
                }
                else
                {
                    ctx->SetU64(31, 3009072);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(2) + 12)))));
                    sub_001D9F78(ctx, ram);
                    ctx->SetU64(31, 3009080);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_00261C50(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(2));
                }
                // Calls sub_002A6030 with the word at offset 296, the frame block address, and 1
                // in both registers 6 and 7; offset 8 of the block holds the address of offset 300
                // of the structure.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19) + 296)))));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(21));
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 3009108);
                ctx->SetS32(7, 1);
                sub_002A6030(ctx, ram);
                // The offset 296 word is read again after the call and passed, with 5046272+1768,
                // to sub_002BD0F8.
                ctx->SetS32(5, (int)(5046272));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetU32(19) + 296)))));
                ctx->SetU64(31, 3009124);
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 1768));
                sub_002BD0F8(ctx, ram);
            }
            // Registers are restored from the offsets they were saved at, and the 128-byte frame
            // is released before returning through OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 128));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

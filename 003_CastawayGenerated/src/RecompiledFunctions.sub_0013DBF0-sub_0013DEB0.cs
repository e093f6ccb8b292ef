/*
 * Two routines operate on a MIPS-style register file in ctx and on guest memory in ram, following
 * the usual MIPS convention: register 29 is the stack pointer, 31 the return address, 4–7 the
 * arguments a0–a3, 2 the result, and 16–19 the callee-saved s0–s3. sub_0013DBF0 turns a0 into an
 * index into a jump table held in guest memory. Each branch calls sub_003C03B0 with 20, passes the
 * result to sub_00148CC8, writes a per-branch value into that result's word at +16, and in most
 * branches ORs a per-branch constant into its word at +4. Every branch returns the same result in
 * register 2. sub_0013DEB0 calls sub_0047C480 on its a2 buffer, maps its a1 selector to a code and
 * makes an indirect call reached through its a0 object; a nonzero result then copies a run of
 * words from an array into that buffer. Both routines build a stack frame, save ra and the
 * s-registers they use, and restore them before OnReturn hands control to the saved return
 * address.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Expects the selector in a0 and leaves the result in register 2. The index is a0 - 26, so
        /// only a0 from 26 to 40 reaches the table lookup; any other a0 takes the label_16 path.
        /// </summary>
        public static unsafe void sub_0013DBF0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the body is skipped before any frame is built, so
            // there is nothing to restore.
            if (RuntimeDispatcher.CheckEntry(0x0013DBF0u, ctx, ram)) return;
            // Reserves a 32-byte frame. ra goes at sp+0 and the 128-bit s0 at sp+16; both are
            // reloaded at label_18.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            // Example: a0 = 30 gives index 4.
            ctx->SetS32(3, ctx->GetS32(4) + -26);
            // s0 must be saved here because every branch overwrites it with the result of
            // sub_003C03B0.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            // The comparison is unsigned, so a negative difference (a0 below 26) does not count as
            // under 15. It therefore goes to label_16, the same as an index of 15 or more.
            ctx->SetU64(2, unchecked((ulong)((ctx->GetU64(3) < (ulong)(long)15) ? 1 : 0)));
            bool branch_1 = ctx->GetU64(2) == ctx->GetU64(0);
            // ra has to be stored before the calls below overwrite register 31.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!branch_1)
            {
                ctx->SetS32(2, unchecked((int)0x004B0000u));
                // The table address is 0x004B0000 - 21392 plus index*4. For index 4 this is base +
                // 16, the fifth word.
                ctx->SetS32(3, ((int)ctx->GetU32(3) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + -21392);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                // The loaded word is a guest code address and is matched against the known block
                // addresses below. Which index reaches which block depends on the table contents
                // in guest memory.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                switch (ctx->GetU32(4))
                {
                case 0x0013DC24u:
                    goto label_0;
                case 0x0013DC50u:
                    goto label_1;
                case 0x0013DC7Cu:
                    goto label_2;
                case 0x0013DCA8u:
                    goto label_3;
                case 0x0013DCCCu:
                    goto label_4;
                case 0x0013DCF8u:
                    goto label_5;
                case 0x0013DD24u:
                    goto label_6;
                case 0x0013DD48u:
                    goto label_7;
                case 0x0013DD74u:
                    goto label_8;
                case 0x0013DDA0u:
                    goto label_9;
                case 0x0013DDCCu:
                    goto label_10;
                case 0x0013DDF8u:
                    goto label_11;
                case 0x0013DE24u:
                    goto label_12;
                case 0x0013DE48u:
                    goto label_13;
                case 0x0013DE7Cu:
                    goto label_16;
                default:
                    // A table word that matches none of the listed blocks is handed to
                    // JumpIndirect, and this method returns at once.
                    RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                    return;
                }
label_0:
                ctx->SetU64(31, 0x0013DC2Cu);
                // a0 = 20 for sub_003C03B0. Its register-2 result is copied into s0 and then
                // passed as a0 to sub_00148CC8.
                ctx->SetS32(4, 20);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0013DC38u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00148CC8(ctx, ram);
                // Loads the result's word at +4 so this branch's bits can be ORed into it and
                // stored back at label_15.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, unchecked((int)0x004B0000u));
                // This branch's value, 0x004B0000 - 14648, is written to the +16 word at label_15.
                // Each branch uses a different offset from 0x004B0000.
                ctx->SetS32(3, ctx->GetS32(3) + -14648);
                // Register 2 is set to the same result that s0 holds.
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                // taken0 is always 1, so the goto always fires and control never falls through
                // into label_1. Each block below ends the same way.
                int taken0 = 1;
                // ORs 960 into the +4 word. Other branches OR in 704, 512, 192 or 640.
                ctx->SetU64(4, ctx->GetU64(4) | ((ulong)(long)960));
                if (taken0 != 0)
                    goto label_15;
label_1:
                ctx->SetU64(31, 0x0013DC58u);
                ctx->SetS32(4, 20);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0013DC64u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00148CC8(ctx, ram);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, unchecked((int)0x004B0000u));
                ctx->SetS32(3, ctx->GetS32(3) + -14936);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                int taken1 = 1;
                ctx->SetU64(4, ctx->GetU64(4) | ((ulong)(long)704));
                if (taken1 != 0)
                    goto label_15;
label_2:
                ctx->SetU64(31, 0x0013DC84u);
                ctx->SetS32(4, 20);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0013DC90u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00148CC8(ctx, ram);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, unchecked((int)0x004B0000u));
                ctx->SetS32(3, ctx->GetS32(3) + -15224);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                int taken2 = 1;
                ctx->SetU64(4, ctx->GetU64(4) | ((ulong)(long)704));
                if (taken2 != 0)
                    goto label_15;
label_3:
                ctx->SetU64(31, 0x0013DCB0u);
                ctx->SetS32(4, 20);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0013DCBCu);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00148CC8(ctx, ram);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, unchecked((int)0x004B0000u));
                int taken3 = 1;
                // This branch sets its +16 value and jumps to label_14, where it shares the 640 OR
                // and the register-2 assignment with the label_13 block.
                ctx->SetS32(3, ctx->GetS32(3) + -15512);
                if (taken3 != 0)
                    goto label_14;
label_4:
                ctx->SetU64(31, 0x0013DCD4u);
                ctx->SetS32(4, 20);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0013DCE0u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00148CC8(ctx, ram);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, unchecked((int)0x004B0000u));
                ctx->SetS32(3, ctx->GetS32(3) + -15800);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                int taken4 = 1;
                ctx->SetU64(4, ctx->GetU64(4) | ((ulong)(long)704));
                if (taken4 != 0)
                    goto label_15;
label_5:
                ctx->SetU64(31, 0x0013DD00u);
                ctx->SetS32(4, 20);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0013DD0Cu);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00148CC8(ctx, ram);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, unchecked((int)0x004B0000u));
                ctx->SetS32(3, ctx->GetS32(3) + -16088);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                int taken5 = 1;
                ctx->SetU64(4, ctx->GetU64(4) | ((ulong)(long)512));
                if (taken5 != 0)
                    goto label_15;
label_6:
                ctx->SetU64(31, 0x0013DD2Cu);
                ctx->SetS32(4, 20);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0013DD38u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00148CC8(ctx, ram);
                // There is no +4 read or OR in this branch. It goes to label_17, which writes only
                // the +16 word.
                ctx->SetS32(3, unchecked((int)0x004B0000u));
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                int taken6 = 1;
                ctx->SetS32(3, ctx->GetS32(3) + -16376);
                if (taken6 != 0)
                    goto label_17;
label_7:
                ctx->SetU64(31, 0x0013DD50u);
                ctx->SetS32(4, 20);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0013DD5Cu);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00148CC8(ctx, ram);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, unchecked((int)0x004B0000u));
                ctx->SetS32(3, ctx->GetS32(3) + -16664);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                int taken7 = 1;
                ctx->SetU64(4, ctx->GetU64(4) | ((ulong)(long)704));
                if (taken7 != 0)
                    goto label_15;
label_8:
                ctx->SetU64(31, 0x0013DD7Cu);
                ctx->SetS32(4, 20);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0013DD88u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00148CC8(ctx, ram);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, unchecked((int)0x004B0000u));
                ctx->SetS32(3, ctx->GetS32(3) + -16952);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                int taken8 = 1;
                ctx->SetU64(4, ctx->GetU64(4) | ((ulong)(long)704));
                if (taken8 != 0)
                    goto label_15;
label_9:
                ctx->SetU64(31, 0x0013DDA8u);
                ctx->SetS32(4, 20);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0013DDB4u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00148CC8(ctx, ram);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, unchecked((int)0x004B0000u));
                ctx->SetS32(3, ctx->GetS32(3) + -17240);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                int taken9 = 1;
                ctx->SetU64(4, ctx->GetU64(4) | ((ulong)(long)512));
                if (taken9 != 0)
                    goto label_15;
label_10:
                ctx->SetU64(31, 0x0013DDD4u);
                ctx->SetS32(4, 20);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0013DDE0u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00148CC8(ctx, ram);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, unchecked((int)0x004B0000u));
                ctx->SetS32(3, ctx->GetS32(3) + -17528);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                int taken10 = 1;
                ctx->SetU64(4, ctx->GetU64(4) | ((ulong)(long)512));
                if (taken10 != 0)
                    goto label_15;
label_11:
                ctx->SetU64(31, 0x0013DE00u);
                ctx->SetS32(4, 20);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0013DE0Cu);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00148CC8(ctx, ram);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, unchecked((int)0x004B0000u));
                ctx->SetS32(3, ctx->GetS32(3) + -17816);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                int taken11 = 1;
                ctx->SetU64(4, ctx->GetU64(4) | ((ulong)(long)192));
                if (taken11 != 0)
                    goto label_15;
label_12:
                ctx->SetU64(31, 0x0013DE2Cu);
                ctx->SetS32(4, 20);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0013DE38u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00148CC8(ctx, ram);
                // Like label_6, this branch writes only the +16 word.
                ctx->SetS32(3, unchecked((int)0x004B0000u));
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                int taken12 = 1;
                ctx->SetS32(3, ctx->GetS32(3) + -18104);
                if (taken12 != 0)
                    goto label_17;
label_13:
                ctx->SetU64(31, 0x0013DE50u);
                ctx->SetS32(4, 20);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0013DE5Cu);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00148CC8(ctx, ram);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, unchecked((int)0x004B0000u));
                ctx->SetS32(3, ctx->GetS32(3) + -18392);
// Reached by falling through from label_13 and by the goto from label_3.
label_14:
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(4) | ((ulong)(long)640));
label_15:
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(3));
                int taken13 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(4));
                if (taken13 != 0)
                    goto label_18;
            }
// Reached when the index is 15 or more, when a0 is below 26, or when the table word equals this
// block's address. Like label_6, it leaves the +4 word unchanged.
label_16:
            ctx->SetU64(31, 0x0013DE84u);
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0013DE90u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00148CC8(ctx, ram);
            ctx->SetS32(3, unchecked((int)0x004B0000u));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(3) + -18680);
label_17:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(3));
label_18:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            // The restored return address is given to the dispatcher, which continues from there.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Arguments are a0 = object (kept in s1), a1 = selector (s0), a2 = destination buffer (s3)
        /// and a3 = word count (s2).
        /// </summary>
        public static unsafe void sub_0013DEB0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0013DEB0u, ctx, ram)) return;
            // Reserves an 80-byte frame: ra at sp+0, s3 at +16, s2 at +32, s1 at +48 and s0 at
            // +64.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            // The arguments are moved into s-registers so they survive sub_0047C480 and the
            // indirect call.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
            // Calls sub_0047C480 with the buffer, 0 and 4 before the selector is examined.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0013DEE8u);
            ctx->SetS32(6, 4);
            sub_0047C480(ctx, ram);
            // Selector mapping: 0 gives code 2, 1 gives 4, 2 gives 3 and 3 gives 1. Any other
            // value skips the indirect call with a0 = 0 and so returns without copying.
            ctx->SetS32(2, 1);
            bool branch_2 = ctx->GetU64(16) == ctx->GetU64(2);
            // This a0 = 0 is the value label_3 tests on the paths that skip the indirect call.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!branch_2)
            {
                // The comparison is signed. Negative selectors are nonzero, so they take the goto
                // to label_3.
                ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(16) < (long)2) ? 1 : 0)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // The selector is 2 or more, and the equality tests below compare it against
                    // register 2, first set to 2 and then to 3.
                    ctx->SetS32(2, 2);
                }
                else
                {
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        // Selector 0: a3 becomes the object's word at +12, and label_0 supplies
                        // code 2.
                        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)));
                        goto label_0;
                    }
                    goto label_3;
                }
                bool branch_3 = ctx->GetU64(16) == ctx->GetU64(2);
                ctx->SetS32(2, 3);
                if (branch_3)
                    goto label_1;
                // Selector 3 continues with code 1. Any value above 3 goes to label_3 with a0
                // still 0.
                bool branch_4 = !(ctx->GetU64(16) == ctx->GetU64(2));
                ctx->SetS32(5, 1);
                if (branch_4)
                    goto label_3;
                int taken0 = 1;
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)));
                if (taken0 != 0)
                    goto label_2;
label_0:
                ctx->SetS32(5, 2);
                int taken1 = 1;
                if (taken1 != 0)
                    goto label_2;
label_1:
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)));
                int taken2 = 1;
                ctx->SetS32(5, 3);
                if (taken2 != 0)
                    goto label_2;
            }
            // Selector 1 reaches this point directly from the first test and uses code 4.
            ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)));
            ctx->SetS32(5, 4);
label_2:
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // Follows a3+32 to a structure that supplies a signed 16-bit offset at +416 and a
            // function address at +420. a0 becomes a3 plus that offset; for example, an offset of
            // -8 passes a3 - 8.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32u)));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 416u)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 420u)));
            uint target_5 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0013DF5Cu);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            // The callee's register-2 result becomes a0, which is tested next and later serves as
            // the starting element index.
            RuntimeDispatcher.CallIndirect(target_5, ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
label_3:
            bool branch_6 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            if (!branch_6)
            {
                // Follows the object's +12 pointer to a structure whose +16 word (t0, register 8)
                // must be nonzero. When it is zero, s1 is reloaded here and control jumps past the
                // later s1 reload.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)));
                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u)));
                if (ctx->GetU64(8) == ctx->GetU64(0))
                {
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                    goto label_4;
                }
                // v1 becomes the word just before the array whose pointer is at t0+4, or 0 when
                // that pointer is zero. The offset 4294967292 wraps to -4.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4u)));
                bool branch_7 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (!branch_7)
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u)));
                }
                // The copy proceeds only if v1 >= a0 - 1 + s2 under a signed comparison. For
                // example, a0 = 3 with s2 = 2 requires v1 to be at least 4.
                ctx->SetS32(2, ctx->GetS32(4) + -1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
                ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(3) < ctx->GetS64(2)) ? 1 : 0)));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                }
                else
                {
                    bool branch_8 = ctx->GetU64(18) == ctx->GetU64(0);
                    // With a zero count the loop is skipped entirely, since a do-while would
                    // otherwise run once.
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!branch_8)
                    {
                        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                        // a1 = a0*4 is the starting byte offset into the array, and a2 walks the
                        // destination from s3. For example, a0 = 3 with s2 = 2 copies array bytes
                        // 12 and 16 into buffer bytes 0 and 4.
                        ctx->SetS32(5, ((int)ctx->GetU32(4) << 2));
                        bool branch_10;
                        do
                        {
                            // The array pointer is reread from t0+4 on every pass.
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4u)));
                            ctx->SetS32(7, ctx->GetS32(7) + 1);
                            // The counter test is unsigned, and the loop stops once a3 reaches s2.
                            ctx->SetU64(4, unchecked((ulong)((ctx->GetU64(7) < ctx->GetU64(18)) ? 1 : 0)));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                            ctx->SetS32(5, ctx->GetS32(5) + 4);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
                            branch_10 = !(ctx->GetU64(4) == ctx->GetU64(0));
                            ctx->SetS32(6, ctx->GetS32(6) + 4);
                        }
                        while (branch_10);
                    }
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                }
            }
            // Reloads the saved registers and pops the 80-byte frame. label_4 enters after the s1
            // reload because the t0 == 0 path has already restored s1.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
label_4:
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

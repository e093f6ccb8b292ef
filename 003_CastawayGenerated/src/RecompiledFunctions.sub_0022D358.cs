/*
 * Runs one routine over a CPU context and emulated RAM. It saves registers 16 to 19 and 31 in a
 * 96-byte stack frame, then calls sub_00255750 with fields of the object in register 4. If that
 * call yields zero, it makes one indirect call and returns -1. Otherwise a halfword read through
 * register 6 selects, via a jump table, a constant passed to an indirect call on the object that
 * sub_0019ECD0 returns, and an 8-byte block built in the frame then feeds a last indirect call. It
 * returns 3 in register 2 when that last call is nonzero and 0 on the other paths, except that an
 * unlisted table target hands control to RuntimeDispatcher.JumpIndirect and returns at once.
 */
using System.Runtime.Intrinsics;
using RuntimeDispatcher = Castaway.Core.RuntimeDispatcher;
using Ps2Memory = Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments and results travel in ctx registers: 4, 5 and 6 carry inputs, 2 carries the
    /// result, 29 is the frame pointer into ram and 31 is the address handed to OnReturn at the
    /// end.
    /// </summary>
    public static unsafe void sub_0022D358(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the routine does nothing further, not even the frame setup,
        // so there is nothing to restore on that path.
        if (RuntimeDispatcher.CheckEntry(2282328u, ctx, ram)) return;
        // Opens a 96-byte frame; offsets 16 to 95 hold saved registers, and offsets 0 to 15 are
        // used by the sub_0047C480 call and the halfwords stored after it.
        ctx->SetS32(29, unchecked((int)((uint)((int)ctx->GetS32(29) + -96))));
        // Registers 16 to 19 are overwritten below, so their full 128-bit contents are saved here
        // and reloaded at block_18; register 31 is saved as 64 bits at offset 16.
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64u)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48u)), ctx->GetVec(18));
        // Sums with register 0 serve as register copies throughout; register 17 keeps the incoming
        // object pointer from register 4 for the whole routine, and register 19 likewise keeps
        // register 6.
        ctx->SetU64(17, ((ulong)((ulong)(ctx->GetU64(4) + (ulong)(ctx->GetU64(0))))));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32u)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80u)), ctx->GetVec(16));
        ctx->SetU64(19, ((ulong)((ulong)(ctx->GetU64(6) + (ulong)(ctx->GetU64(0))))));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16u)), ctx->GetU64(31));
        // The second argument becomes the sign-extended halfword at offset 4 of whatever register
        // 5 points to, and the first argument is the word at offset 180 of the object.
        ctx->SetS32(5, unchecked((int)((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 4u))))));
        // Before each call register 31 is set to the address where execution resumes after it, so
        // the callee sees that value as its return address.
        ctx->SetU64(31, 2282372ul);
        ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 180u))))));
        sub_00255750(ctx, ram);
        // Register 18 keeps the result of sub_00255750; a zero result takes the early path below.
        ctx->SetU64(18, ((ulong)((ulong)(ctx->GetU64(2) + (ulong)(ctx->GetU64(0))))));
        
        bool cond_0 = !((ctx->GetU64(18) == ctx->GetU64(0)));
        // Register 4 gets this constant on both paths, but only the zero-result path uses it, as
        // the base of the store that follows.
        ctx->SetS32(4, 5308416);
        if (!cond_0) {

            ctx->SetS32(2, 1);
            // The offset 4294945024 wraps in 32-bit arithmetic to -22272, so the value 1 is
            // written 22272 bytes below 5308416.
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(4) + 4294945024u)), ctx->GetU32(2));
            ctx->SetS32(3, 21);
            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 80u))))));
            ctx->SetS32(5, 21);
            // Stores 21 as a halfword at offset 72 of the object; 21 is also passed in register 5
            // to the indirect call.
            Ps2Memory.Write16(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 72u)), (ushort)((ushort)(ctx->GetU32(3))));
            // The object at offset 80 supplies a signed halfword at 56, which is added to register
            // 17 to form the first argument, and a word at 60, which is the call target.
            ctx->SetS32(4, unchecked((int)((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 56u))))));
            ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 60u))))));
            uint call_target_0 = ctx->GetU32(3);
            ctx->SetU64(31, 2282424ul);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(17) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(call_target_0, ctx, ram);
            {
                bool cond_1 = (1 != 0);
                // This path always ends with -1 in register 2 and goes straight to the epilogue.
                ctx->SetS32(2, -1);
                if (cond_1) goto block_18;
            }
        }

        // The sign-extended halfword at register 19 is the jump-table index. Because the
        // comparison is unsigned on 64 bits, a negative index becomes a huge value and fails the
        // below-17 test, just as 17 or more does.
        ctx->SetS32(3, unchecked((int)((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(19)))))));
        ctx->SetU64(2, ((ulong)((ulong)(ctx->GetU64(3) < 17ul ? 1u : 0u))));
        
        bool cond_2 = ((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetS32(2, 4980736);
            if (!cond_2) {

            // The entry address is the index times 4 plus the table base 4980736 - 22448; for
            // index 3 that is the base plus 12.
            ctx->SetS32(3, unchecked((int)((int)ctx->GetU32(3)) << 2));
            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) + -22448)));
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + ctx->GetS32(2))));
            ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3)))))));
            uint switch_target_0 = ctx->GetU32(4);
            // The loaded word is matched against fixed addresses. Each of the sixteen case labels
            // stores its own constant in register 16 and joins block_16, while 2282740 goes to the
            // zero-return path.
            switch (switch_target_0) {
            case 2282472: goto switch_case_0_2282472;
            case 2282480: goto switch_case_1_2282480;
            case 2282488: goto switch_case_2_2282488;
            case 2282496: goto switch_case_3_2282496;
            case 2282504: goto switch_case_4_2282504;
            case 2282512: goto switch_case_5_2282512;
            case 2282520: goto switch_case_6_2282520;
            case 2282528: goto switch_case_7_2282528;
            case 2282536: goto switch_case_8_2282536;
            case 2282544: goto switch_case_9_2282544;
            case 2282552: goto switch_case_10_2282552;
            case 2282560: goto switch_case_11_2282560;
            case 2282568: goto switch_case_12_2282568;
            case 2282576: goto switch_case_13_2282576;
            case 2282584: goto switch_case_14_2282584;
            case 2282592: goto switch_case_15_2282592;
            case 2282740: goto switch_default_2282740;
            default:
                // Any other table word is not handled here; control passes to JumpIndirect and the
                // routine returns without running its own epilogue.
                RuntimeDispatcher.JumpIndirect(switch_target_0, ctx, ram);
                return;
            }
            switch_case_0_2282472:
            {
                bool cond_3 = (1 != 0);
                ctx->SetS32(16, 16);
                if (cond_3) goto block_16;
            }
            switch_case_1_2282480:
            {
                bool cond_4 = (1 != 0);
                ctx->SetS32(16, 18);
                if (cond_4) goto block_16;
            }
            switch_case_2_2282488:
            {
                bool cond_5 = (1 != 0);
                ctx->SetS32(16, 19);
                if (cond_5) goto block_16;
            }
            switch_case_3_2282496:
            {
                bool cond_6 = (1 != 0);
                ctx->SetS32(16, 20);
                if (cond_6) goto block_16;
            }
            switch_case_4_2282504:
            {
                bool cond_7 = (1 != 0);
                ctx->SetS32(16, 21);
                if (cond_7) goto block_16;
            }
            switch_case_5_2282512:
            {
                bool cond_8 = (1 != 0);
                ctx->SetS32(16, 22);
                if (cond_8) goto block_16;
            }
            switch_case_6_2282520:
            {
                bool cond_9 = (1 != 0);
                ctx->SetS32(16, 23);
                if (cond_9) goto block_16;
            }
            switch_case_7_2282528:
            {
                bool cond_10 = (1 != 0);
                ctx->SetS32(16, 24);
                if (cond_10) goto block_16;
            }
            switch_case_8_2282536:
            {
                bool cond_11 = (1 != 0);
                ctx->SetS32(16, 25);
                if (cond_11) goto block_16;
            }
            switch_case_9_2282544:
            {
                bool cond_12 = (1 != 0);
                ctx->SetS32(16, 26);
                if (cond_12) goto block_16;
            }
            switch_case_10_2282552:
            {
                bool cond_13 = (1 != 0);
                ctx->SetS32(16, 27);
                if (cond_13) goto block_16;
            }
            switch_case_11_2282560:
            {
                bool cond_14 = (1 != 0);
                ctx->SetS32(16, 14);
                if (cond_14) goto block_16;
            }
            switch_case_12_2282568:
            {
                bool cond_15 = (1 != 0);
                ctx->SetS32(16, 28);
                if (cond_15) goto block_16;
            }
            switch_case_13_2282576:
            {
                bool cond_16 = (1 != 0);
                ctx->SetS32(16, 29);
                if (cond_16) goto block_16;
            }
            switch_case_14_2282584:
            {
                bool cond_17 = (1 != 0);
                ctx->SetS32(16, 32);
                if (cond_17) goto block_16;
            }
            switch_case_15_2282592:
            {
                // The last case needs no jump because block_16 follows it directly.
                ctx->SetS32(16, 33);
            }
            block_16:

            ctx->SetU64(31, 2282604ul);
            // sub_0019ECD0 receives the word at offset 236 of the sub_00255750 result. The first
            // word of what it returns is read as a pointer, whose offsets 112 and 116 give the
            // adjustment and target of the next call.
            ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 236u))))));
            sub_0019ECD0(ctx, ram);
            ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2)))))));
            ctx->SetU64(5, ((ulong)((ulong)(ctx->GetU64(16) + (ulong)(ctx->GetU64(0))))));
            ctx->SetS32(4, unchecked((int)((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 112u))))));
            ctx->SetS32(6, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 116u))))));
            uint call_target_1 = ctx->GetU32(6);
            ctx->SetU64(31, 2282628ul);
            // The first argument is the returned object plus the halfword at 112, and the second
            // is the case constant chosen by the switch.
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(call_target_1, ctx, ram);
            ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) << 16)));
            ctx->SetU64(4, ((ulong)((ulong)(ctx->GetU64(29) + (ulong)(ctx->GetU64(0))))));
            ctx->SetU64(5, ((ulong)((ulong)(ctx->GetU64(0) + (ulong)(ctx->GetU64(0))))));
            // Shifting left then arithmetic right by 16 keeps only the low 16 bits, sign-extended:
            // a result of 0x0001FFFF becomes -1, and 0x00010000 becomes 0.
            ctx->SetS32(16, unchecked((int)((int)(ctx->GetS32(2))) >> 16));
            ctx->SetU64(31, 2282652ul);
            // sub_0047C480 gets the frame base, 0 and 16, which cover frame offsets 0 to 15.
            ctx->SetS32(6, 16);
            sub_0047C480(ctx, ram);
            // Four halfwords at object offsets 114, 116, 118 and 120 are stored to frame offsets
            // 0, 2, 4 and 6, after the sub_0047C480 call has run.
            ctx->SetZ32(3, unchecked((uint)(Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 114u))))));
            ctx->SetZ32(2, unchecked((uint)(Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 116u))))));
            ctx->SetZ32(4, unchecked((uint)(Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 118u))))));
            ctx->SetZ32(5, unchecked((uint)(Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 120u))))));
            Ps2Memory.Write16(ctx, ram, unchecked((uint)(ctx->GetU32(29))), (ushort)((ushort)(ctx->GetU32(3))));
            Ps2Memory.Write16(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 2u)), (ushort)((ushort)(ctx->GetU32(2))));
            Ps2Memory.Write16(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 4u)), (ushort)((ushort)(ctx->GetU32(4))));
            
            // A truncated result of zero skips the last call and returns 0 through
            // switch_default_2282740.
            bool cond_18 = ((ctx->GetU64(16) == ctx->GetU64(0)));
            Ps2Memory.Write16(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 6u)), (ushort)((ushort)(ctx->GetU32(5))));
            if (!cond_18) {

            ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 80u))))));
            ctx->SetU64(5, ((ulong)((ulong)(ctx->GetU64(18) + (ulong)(ctx->GetU64(0))))));
            // Register 8 keeps only bit 0 of the halfword that follows the table index.
            ctx->SetZ32(8, unchecked((uint)(Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 2u))))));
            ctx->SetU64(7, ((ulong)((ulong)(ctx->GetU64(16) + (ulong)(ctx->GetU64(0))))));
            ctx->SetS32(4, unchecked((int)((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 232u))))));
            ctx->SetU64(6, ((ulong)((ulong)(ctx->GetU64(29) + (ulong)(ctx->GetU64(0))))));
            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 236u))))));
            ctx->SetU64(8, ((ulong)((ulong)(ctx->GetU64(8) & (ulong)(1ul)))));
            uint call_target_2 = ctx->GetU32(2);
            ctx->SetU64(31, 2282728ul);
            // The last call reuses the object at offset 80 with offsets 232 and 236. It also
            // passes the sub_00255750 result, the frame block, the truncated value and that bit.
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(17) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(call_target_2, ctx, ram);
            ctx->SetU64(3, ((ulong)((ulong)(ctx->GetU64(2) + (ulong)(ctx->GetU64(0))))));

            // A nonzero result returns 3; a zero result falls through and returns 0.
            bool cond_19 = !((ctx->GetU64(3) == ctx->GetU64(0)));
            ctx->SetS32(2, 3);
                {
                    if (cond_19) goto block_18;
                }

            }
        }

        // Reached when the index is out of range, on the table's 2282740 entry, on a zero
        // truncated value or on a zero last result; each of these returns 0.
        switch_default_2282740:
        ctx->SetU64(2, ((ulong)((ulong)(ctx->GetU64(0) + (ulong)(ctx->GetU64(0))))));

        // Every path except the JumpIndirect one restores the saved registers here, using the
        // offsets written at entry, and closes the frame before OnReturn.
        block_18:

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64u))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48u))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16u))));
        ctx->SetS32(29, unchecked((int)((uint)((int)ctx->GetS32(29) + 96))));
        // OnReturn gets the restored register 31, the value saved at entry.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

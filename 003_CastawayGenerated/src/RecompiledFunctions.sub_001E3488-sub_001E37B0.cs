/*
 * Runs a group of PS2 routines that set up and query one object through a table of function
 * entries. Each routine takes its arguments from MIPS registers in CpuContext (r4 to r7 in, r2
 * out, r29 stack, r31 return address). Each one saves any callee-saved registers it uses in a
 * stack frame in emulated RAM and leaves through RuntimeDispatcher.OnReturn. sub_001E34C0 clears
 * the object's first words, stores a fixed table address at offset 80, then runs straight on into
 * sub_001E34EC, which clears further fields and sets offset 60. Most later routines read the table
 * pointer at +80, add an entry's signed 16-bit adjustment to the object pointer and call the
 * entry's function address.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>PS2 address: 0x001E3488</summary>
        public static void sub_001E3488(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports that it has taken this entry, the body is skipped; every
            // routine here starts with the same check.
            if (RuntimeDispatcher.CheckEntry(0x001E3488, ctx, ram)) return;

            // Opens a 16-byte frame and saves only the return address, since no callee-saved
            // register is used.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Reads the pointer at object+16; a zero pointer means there is nothing to call, and
            // the routine returns 0.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u)));
            if (ctx->GetU64(5) != ctx->GetU64(0)) goto L_001E349C;
            const int delaySlot_1 = 1;
            // The zero result is written before the jump to the epilogue, mirroring a MIPS delay
            // slot; the constant only makes that jump unconditional.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (delaySlot_1 != 0) goto L_001E34B4;
            L_001E349C:
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u)));
            {
                uint funcAddr = ctx->GetU32(2);
                // 1979572 is 0x001E34B4, the epilogue label below, so the callee returns into the
                // restore code.
                ctx->SetU64(31, 1979572u);
                // The callee receives the target pointer plus the adjustment, and whatever it
                // leaves in r2 is passed back unchanged.
                ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
            }
            L_001E34B4:
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>PS2 address: 0x001E34C0</summary>
        public static void sub_001E34C0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E34C0, ctx, ram)) return;

            // Builds one address in two steps, 4980736 plus -32224 giving 4948512; it is stored at
            // +80 as the table pointer that later routines read.
            ctx->SetS32(2, (int)((4980736u)));
            // Zeroes the words at +0 through +16 of the object in r4.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -32224));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 80u, ctx->GetU32(2));
            // r3 = object+40, r5 = object+32 and r6 = 253 are the inputs sub_001E34EC expects; any
            // direct caller of that routine must set them the same way.
            ctx->SetS32(3, (int)(ctx->GetS32(4) + 40));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(0));
            ctx->SetS32(5, (int)(ctx->GetS32(4) + 32));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(0));
            ctx->SetS32(6, (int)((253u)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(0));
            // Runs straight on instead of making a call: r31 is left as it is, so sub_001E34EC
            // returns directly to this routine's caller.
            sub_001E34EC(ctx, ram);
        }

        /// <summary>PS2 address: 0x001E34EC</summary>
        public static void sub_001E34EC(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E34EC, ctx, ram)) return;

            // The 16-byte frame is opened and closed with nothing stored in it.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20u, ctx->GetU32(0));
            // Returns the object pointer itself in r2.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40u, ctx->GetU32(0));
            // Through r3 = object+40, these clear +48 and +44; through r5 = object+32, +56
            // receives the object pointer and +36 is cleared.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 24u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(0));
            // Offset 60 takes r6, which is 253 when this is entered from sub_001E34C0;
            // sub_001E36C8 compares this word with 254.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 60u, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 64u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 68u, ctx->GetU32(0));
            // Only a halfword is cleared at +72; sub_001E35D8 clears the same halfword.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 72u, (ushort)((ctx->GetU32(0))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 76u, ctx->GetU32(0));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>PS2 address: 0x001E3530</summary>
        public static void sub_001E3530(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E3530, ctx, ram)) return;

            // Saves r16 and r17 as full 128-bit values, because PS2 general registers are 128 bits
            // wide.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            // Keeps the object and the r6 argument in callee-saved registers so that they survive
            // the call.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 1979728u);
            // sub_001D6AB8 works on the member at object+40 with r5 passed through unchanged;
            // after it returns, the saved r6 value is stored at +68.
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 40));
            sub_001D6AB8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68u, ctx->GetU32(17));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>PS2 address: 0x001E3568</summary>
        public static void sub_001E3568(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E3568, ctx, ram)) return;

            ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            // Fetches the table, then calls the entry at +112/+116 with the adjusted object
            // pointer; the pointer it returns is kept in r16.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 80u)));
            ctx->SetS32(5, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u)));
            {
                uint funcAddr = ctx->GetU32(2);
                ctx->SetU64(31, 1979788u);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(5)));
                RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
            }
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // Reads the word at result+16 before sub_001E3AA0 runs, so that call cannot change the
            // value passed on.
            ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u)));
            ctx->SetU64(31, 1979804u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001E3AA0(ctx, ram);
            // sub_00246228 gets the word at result+16, sub_001E3AA0's result, the signed halfword
            // at result+2, and the 16 bytes at the frame base, below the saved r31, as an output
            // buffer.
            ctx->SetS32(6, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 2u))));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 1979824u);
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00246228(ctx, ram);
            // The test uses sub_00246228's r2 before the halfword from the buffer overwrites it;
            // that load happens on both paths.
            bool branch_1 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
            if (branch_1) goto L_001E35C0;
            // A zero result from sub_00246228 gives -1.
            ctx->SetS32(2, (int)((-1)));
            goto L_001E35C4;
            L_001E35C0:
            ctx->SetU64(2, ctx->GetU64(2) & 32767u);
            L_001E35C4:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>PS2 address: 0x001E35D8</summary>
        public static void sub_001E35D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E35D8, ctx, ram)) return;

            ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
            // A left shift then an arithmetic right shift by 16 sign-extend the low halfword of
            // r6; for example, 0x0000FFFF becomes -1 in r17.
            ctx->SetS32(6, (int)(ctx->GetU32(6) << 16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            ctx->SetS32(17, (int)(ctx->GetS32(6) >> 16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(31, 1979908u);
            // sub_001E39C8 is given the member at object+32 along with the caller's r5.
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 32));
            sub_001E39C8(ctx, ram);
            // A zero halfword skips the remaining work; r4 is set to the frame base on both paths.
            bool branch_1 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (branch_1) goto L_001E3630;
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 1979928u);
            // sub_0047C480 gets the frame buffer, 0 and 8 as its three arguments.
            ctx->SetS32(6, (int)((8u)));
            sub_0047C480(ctx, ram);
            // sub_001C25D8 then receives the object, the original r5, the frame buffer and the
            // sign-extended halfword, and the halfword at +72 is cleared afterwards.
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1979948u);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            sub_001C25D8(ctx, ram);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 72u, (ushort)((ctx->GetU32(0))));
            L_001E3630:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>PS2 address: 0x001E3648</summary>
        public static void sub_001E3648(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E3648, ctx, ram)) return;

            ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
            // Both r6 and r7 are sign-extended from 16 bits before being passed on; r5 passes
            // through untouched.
            ctx->SetS32(6, (int)(ctx->GetU32(6) << 16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(7, (int)(ctx->GetU32(7) << 16));
            ctx->SetS32(6, (int)(ctx->GetS32(6) >> 16));
            ctx->SetS32(7, (int)(ctx->GetS32(7) >> 16));
            // Uses the table entry at +80/+84, keeping the adjustment in r9 so that r4 to r7 still
            // hold the arguments.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 80u)));
            ctx->SetS32(9, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80u))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u)));
            {
                uint funcAddr = ctx->GetU32(2);
                ctx->SetU64(31, 1980020u);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(9)));
                RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>PS2 address: 0x001E3680</summary>
        public static void sub_001E3680(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E3680, ctx, ram)) return;

            ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            // r16 holds the second argument and r17 holds the object, because both must survive
            // the calls.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // When the second argument is zero, the sub_001E3AF0 call (with that argument and 0)
            // is skipped, but sub_001C2A28 still runs with it.
            bool branch_1 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            if (branch_1) goto L_001E36A8;
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1980072u);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001E3AF0(ctx, ram);
            L_001E36A8:
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 1980084u);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001C2A28(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>PS2 address: 0x001E36C8</summary>
        public static void sub_001E36C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E36C8, ctx, ram)) return;

            // Leaf routine with no frame: it returns 1 when the word at +60 equals 254 and 0
            // otherwise, so right after sub_001E34C0 stores 253 it returns 0.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60u)));
            ctx->SetS32(2, (int)((254u)));
            bool branch_1 = ctx->GetU64(3) != ctx->GetU64(2);
            // r2 is cleared only after the comparison is taken, so the compare still sees 254.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (branch_1) goto L_001E36E0;
            ctx->SetS32(2, (int)((1u)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
            L_001E36E0:
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>PS2 address: 0x001E36E8</summary>
        public static void sub_001E36E8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E36E8, ctx, ram)) return;

            ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            // r17 = 2 and r18 = 1 are the two results that end the loop below.
            ctx->SetS32(17, (int)((2u)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(18, (int)((1u)));
            // Clears +24 and +28 once, before the loop starts.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(0));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u)));
            L_001E3714:
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u)));
            {
                uint funcAddr = ctx->GetU32(2);
                ctx->SetU64(31, 1980200u);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
            }
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 1980212u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001C2A28(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            // A result of 1 returns 1, a result of 2 returns 0, and any other value repeats the
            // loop; 0, -1 and 3 all retry, so the loop ends only when sub_001C2A28 yields 1 or 2.
            bool branch_1 = ctx->GetU64(3) == ctx->GetU64(18);
            // Signed compare: values below 2 other than 1 loop again at once, and values of 2 or
            // more go on to the test against 2.
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 2L ? 1 : 0));
            if (branch_1) goto L_001E3760;
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L_001E3750;
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u)));
            goto L_001E3714;
            L_001E3750:
            bool branch_2 = ctx->GetU64(3) == ctx->GetU64(17);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (branch_2) goto L_001E3764;
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u)));
            goto L_001E3714;
            L_001E3760:
            ctx->SetS32(2, (int)((1u)));
            L_001E3764:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>PS2 address: 0x001E3778</summary>
        public static void sub_001E3778(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E3778, ctx, ram)) return;

            ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
            // Works on the member at object+32: sub_001E3A88's result minus 1 goes to
            // sub_001E3A50, so a result of 5 passes 4.
            ctx->SetS32(16, (int)(ctx->GetS32(4) + 32));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 1980304u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001E3A88(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1980316u);
            ctx->SetS32(5, (int)(ctx->GetS32(2) + -1));
            sub_001E3A50(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>PS2 address: 0x001E37B0</summary>
        public static void sub_001E37B0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001E37B0, ctx, ram)) return;

            ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 32));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            // r17 is an index counting up from 0, r19 holds -1 as the stop value, and r18 becomes
            // sub_001E3A88's result minus 1, the last index.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 1980380u);
            ctx->SetS32(19, (int)((-1)));
            sub_001E3A88(ctx, ram);
            ctx->SetS32(18, (int)(ctx->GetS32(2) + -1));
            L_001E37E0:
            ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(17) ? 1 : 0));
            bool branch_1 = ctx->GetU64(2) != ctx->GetU64(0);
            // The index is truncated and sign-extended to 16 bits for the table call.
            ctx->SetS32(5, (int)(ctx->GetU32(17) << 16));
            if (branch_1) goto L_001E3814;
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u)));
            ctx->SetS32(5, (int)(ctx->GetS32(5) >> 16));
            // The +128/+132 entry is called with the object and the index, and its result goes
            // through sub_001E3AA0; a -1 from that stops the scan.
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 128u))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 132u)));
            {
                uint funcAddr = ctx->GetU32(2);
                ctx->SetU64(31, 1980420u);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
            }
            ctx->SetU64(31, 1980428u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_001E3AA0(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(19)) goto L_001E3810;
            const int delaySlot_1 = 1;
            // Only a result other than -1 advances the index.
            ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));
            if (delaySlot_1 != 0) goto L_001E37E0;
            L_001E3810:
            ctx->SetS32(18, (int)(ctx->GetS32(17) + -1));
            L_001E3814:
            ctx->SetS32(2, (int)((-1)));
            // If no index was chosen (-1), the +184/+188 entry is called and 0 is returned;
            // otherwise the +128/+132 entry is called again with r18, and its result is returned.
            bool branch_2 = ctx->GetU64(18) == ctx->GetU64(2);
            ctx->SetS32(5, (int)(ctx->GetU32(18) << 16));
            if (branch_2) goto L_001E3844;
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u)));
            ctx->SetS32(5, (int)(ctx->GetS32(5) >> 16));
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 128u))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 132u)));
            {
                uint funcAddr = ctx->GetU32(2);
                ctx->SetU64(31, 1980476u);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
            }
            const int delaySlot_2 = 1;
            // The r16 restore comes before the always-taken jump, mirroring a delay slot, so the
            // shared epilogue starts at r17.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            if (delaySlot_2 != 0) goto L_001E3860;
            L_001E3844:
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u)));
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 184u))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188u)));
            {
                uint funcAddr = ctx->GetU32(2);
                ctx->SetU64(31, 1980504u);
                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
            }
            // The path with no chosen index always returns 0, whatever the +184/+188 entry left in
            // r2.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            L_001E3860:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

/*
 * Advances a state kept in the object passed in register 4. The word at offset 316 is a state
 * index from 0 to 11, used to pick one handler address from a word table. Each handler does some
 * work and usually writes a new state, and many also set the word at offset 312 to 1. Register 17
 * holds the object pointer for the whole call, and handlers share fields such as the countdown at
 * 356 and the saved word at 332, which one handler stores and another writes back. Some handlers
 * call this same function again right after changing the state, so the next handler runs in the
 * same call. The result goes back in register 2: 0 on most paths, and the word at offset 328 on
 * the path that sets state 11.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_002D7F50(CpuContext* ctx, byte* ram)
    {
        // 2981712 is 0x2D7F50, the address in this function's name; when CheckEntry reports true
        // the function returns at once, before any frame is built or any register is touched.
        if (RuntimeDispatcher.CheckEntry(2981712, ctx, ram)) return;
        // Register 29 is the stack pointer: 128 bytes are reserved here and given back at the
        // exit, and the saves below put registers 16 to 19, the return address in 31 and the bits
        // of FPU register 20 into that frame, because the handlers overwrite them across calls.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        // Register 17 takes the object pointer from register 4; adding register 0, the zero
        // register of the MIPS core, is a plain copy, and every offset such as +316 below is
        // relative to this pointer.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(20));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 316));
        // The compare is unsigned, so only states 0 to 11 use the table; anything else skips it
        // and returns 0 through L_002D8380.
        ctx->SetU64(2, ctx->GetU64(3) < 12 ? 1u : 0u);
        bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 2 is loaded before the branch; inside it, this becomes the table base 0x4D0000
        // + 8816.
        ctx->SetS32(2, 0x4D0000);
        if (inRange)
        {
            // Each table entry is four bytes: state 3 becomes offset 12, so the entry is read from
            // 0x4D0000 + 8816 + 12.
            ctx->SetS32(3, ctx->GetS32(3) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + 8816);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // Each case value is its label's address in decimal, e.g. 2981784 is 0x2D7F98; an
            // entry matching none of them is handed to JumpIndirect and this function returns
            // directly.
            switch (ctx->GetU32(4))
            {
                case 2981784: goto L_002D7F98;
                case 2981936: goto L_002D8030;
                case 2982196: goto L_002D8134;
                case 2982224: goto L_002D8150;
                case 2982260: goto L_002D8174;
                case 2982336: goto L_002D81C0;
                case 2982388: goto L_002D81F4;
                case 2982520: goto L_002D8278;
                case 2982784: goto L_002D8380;
                default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
            }
// This handler saves and clears the word at (0x510000 + 19376) + 152 into obj+332, which the
// 0x2D8278 handler writes back, then calls sub_001DB320 and runs two setup calls unless bit 0 of
// obj+320 is set. It does not write the state word.
L_002D7F98:
            ctx->SetS32(3, 0x510000);
            ctx->SetS32(16, 0x510000);
            ctx->SetS32(3, ctx->GetS32(3) + 19376);
            // Offsets such as 4294944384 wrap in 32-bit addition and act as negative
            // displacements: 4294944384 is 2^32 minus 22912, so this reads the word at 0x510000
            // minus 22912.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944384));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 152));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 332, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 152, ctx->GetU32(0));
            ctx->SetU64(31, 2981820);
            // obj+336 starts at 0 here and becomes 1 only when sub_001DB320 returns zero; the
            // 0x2D8278 handler checks it to call sub_001E08F8 with the same pointer.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 336, ctx->GetU32(0));
            sub_001DB320(ctx, ram);
            bool acquired = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 0x510000);
            // On a zero result, bit 0 of the halfword at +90 of that same pointer is set with a
            // read, OR and write that keeps the other bits, and its +152 word is cleared.
            if (!acquired)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944384));
                ctx->SetS32(4, 1);
                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 90));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 152, ctx->GetU32(0));
                ctx->SetU64(3, ctx->GetU64(3) | 1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 90, (ushort)ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 336, ctx->GetU32(4));
                ctx->SetS32(2, 0x510000);
            }
            // Register 2 holds 0x510000 on both branches, so this reads 0x510000 + 20216 either
            // way; sub_00463AF0 runs only when that word is nonzero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20216));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 2981880);
                sub_00463AF0(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 320));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 320));
            }
            // (x ^ 1) & 1 is 1 only when bit 0 of obj+320 is clear: 0 gives 1 and continues, while
            // 1 or 3 give 0 and return 0 at once.
            ctx->SetU64(2, ctx->GetU64(2) ^ 1);
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            bool skipSetup = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 0x510000);
            if (skipSetup) goto L_002D8380;
            // Register 31 gets a return address before each call, and the exit passes the value it
            // ends with to OnReturn.
            ctx->SetU64(31, 2981908);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944436));
            sub_001F5058(ctx, ram);
            ctx->SetS32(2, 0x510000);
            ctx->SetS32(3, 0x490000);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428));
            ctx->SetU64(31, 2981928);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 9400));
            sub_002063A8(ctx, ram);
            // Returns 0 by copying register 0 and skips L_002D8380, which would also set 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            goto L_002D8384;
// Handler at 0x2D8030: calls sub_003E20B0, sub_003E20E0 with 16 and sub_003E20B8 with 2 on the
// frame at the stack pointer. If the word read from 0x510000 minus 22776 is zero, it only sets
// obj+312 and returns 0 without writing the state, so a later call runs this handler again.
L_002D8030:
            ctx->SetU64(31, 2981944);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E20B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2981956);
            ctx->SetS32(5, 16);
            sub_003E20E0(ctx, ram);
            ctx->SetS32(2, 0x510000);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520));
            ctx->SetU64(31, 2981976);
            ctx->SetS32(5, 2);
            sub_003E20B8(ctx, ram);
            bool notReady = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(16, 0x5B0000);
            if (notReady) goto L_002D81E8;
            // obj+324 is cleared here; the 0x2D8278 handler calls sub_0027BD98 and sets obj+328
            // only when obj+324 equals 1.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 324, ctx->GetU32(0));
            // Indirect call pattern used several times: p is the word at 0x5B0000 minus 31116. Its
            // first word points to a table: the signed halfword at +232 is added to p to form the
            // first argument, and the word at +236 is the address called.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294936180));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 232));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236));
            ctx->SetU64(31, 2982016);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
            ctx->SetS32(2, 0x520000);
            ctx->SetU64(31, 2982028);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 22284));
            sub_00344EC8(ctx, ram);
            ctx->SetS32(6, 0x4D0000);
            // 0xFFFF0000 | 65535 sets all 32 low bits. sub_00462CF0 gets the sub_00344EC8 result,
            // that value, 0x4D0000 + 8776 and 100, and its result is kept in obj+352 for
            // sub_00462E08 in the 0x2D81F4 handler.
            ctx->SetS32(5, unchecked((int)0xFFFF0000));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(5) | 65535);
            ctx->SetS32(6, ctx->GetS32(6) + 8776);
            ctx->SetU64(31, 2982056);
            ctx->SetS32(7, 100);
            sub_00462CF0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 352, ctx->GetU32(2));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294936180));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60));
            ctx->SetU64(31, 2982084);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 296));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 452));
            // When the +452 word of the object at obj+296 is nonzero, both indirect calls are
            // skipped. Otherwise the first call gets the address sp+20, and the second gets the
            // word then found at sp+20, with 0 as its fourth argument.
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetS32(2, 5);
            }
            else
            {
                ctx->SetS32(16, 0x4A0000);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832));
                ctx->SetS32(6, ctx->GetS32(29) + 20);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84));
                ctx->SetU64(31, 2982136);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 72));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76));
                ctx->SetU64(31, 2982172);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                ctx->SetS32(2, 5);
            }
            // Both branches leave 5 in register 2: the countdown at obj+356 starts at 5, the state
            // becomes 4, and L_002D81E0 calls this function again so the next handler runs now.
            ctx->SetS32(3, 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 356, ctx->GetU32(2));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 316, ctx->GetU32(3));
            goto L_002D81E0;
// Countdown: it stores the decremented counter and waits while the old value is above zero, using
// a signed test. Starting from 5, it waits on old values 5, 4, 3, 2 and 1. On the sixth entry,
// with old value 0, it sets state 5 and re-enters, leaving the counter at -1.
L_002D8134:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 356));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            bool stillCounting = ctx->GetS64(3) > 0;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 356, ctx->GetU32(2));
            if (stillCounting) goto L_002D81E8;
            ctx->SetS32(2, 5);
            goto L_002D81D8;
// This handler writes 1 at 0x4A0000 minus 528 and calls sub_002E7578 with the object; register 16
// keeps the 1 across the call for the store to obj+312. It then sets state 7 and returns 0 without
// re-entering.
L_002D8150:
            ctx->SetS32(2, 0x4A0000);
            ctx->SetS32(16, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294966768, ctx->GetU32(16));
            ctx->SetU64(31, 2982244);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002E7578(ctx, ram);
            ctx->SetS32(2, 7);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 312, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 316, ctx->GetU32(2));
            goto L_002D8380;
// Same three buffer calls and the same zero test of 0x510000 minus 22776 as at 0x2D8030. Once that
// word is nonzero, it clears the word at 0x4A0000 minus 528 set by 0x2D8150, starts the countdown
// at 1, sets state 8 and re-enters.
L_002D8174:
            ctx->SetU64(31, 2982268);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003E20B0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2982280);
            ctx->SetS32(5, 16);
            sub_003E20E0(ctx, ram);
            ctx->SetS32(2, 0x510000);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944520));
            ctx->SetU64(31, 2982300);
            ctx->SetS32(5, 2);
            sub_003E20B8(ctx, ram);
            bool waiting = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, 0x4A0000);
            if (waiting) goto L_002D81E8;
            ctx->SetS32(3, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294966768, ctx->GetU32(0));
            ctx->SetS32(5, 8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 356, ctx->GetU32(3));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 316, ctx->GetU32(5));
            goto L_002D81E0;
// Same countdown as 0x2D8134 but ending in state 9: with the counter at 1, the first entry waits
// and the second moves on.
L_002D81C0:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 356));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            bool delayLeft = ctx->GetS64(3) > 0;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 356, ctx->GetU32(2));
            if (delayLeft) goto L_002D81E8;
            ctx->SetS32(2, 9);
// Shared tail: stores the new state from register 2, then re-enters with the object in register 4.
L_002D81D8:
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 316, ctx->GetU32(2));
L_002D81E0:
            ctx->SetU64(31, 2982376);
            sub_002D7F50(ctx, ram);
// Waiting exit: sets obj+312 to 1 and returns 0.
L_002D81E8:
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 312, ctx->GetU32(2));
            goto L_002D8380;
// Handler at 0x2D81F4: runs the same conditional pair as 0x2D8030, but with sp+24 and a fourth
// argument of 1. Register 2 is 0x520000 on both branches for the read at 0x520000 + 22284.
L_002D81F4:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 296));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 452));
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetS32(2, 0x520000);
            }
            else
            {
                ctx->SetS32(16, 0x4A0000);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832));
                ctx->SetS32(6, ctx->GetS32(29) + 24);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84));
                ctx->SetU64(31, 2982440);
                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
                ctx->SetS32(7, 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 72));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76));
                ctx->SetU64(31, 2982476);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                ctx->SetS32(2, 0x520000);
            }
            ctx->SetU64(31, 2982488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 22284));
            sub_00344EC8(ctx, ram);
            // The value kept in obj+352 by the 0x2D8030 handler goes to sub_00462E08 with the new
            // sub_00344EC8 result; the state then becomes 10 and the function returns 0.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 352));
            ctx->SetU64(31, 2982500);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00462E08(ctx, ram);
            ctx->SetS32(3, 10);
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 312, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 316, ctx->GetU32(3));
            goto L_002D8380;
// This handler undoes the 0x2D7F98 handler: it calls sub_001E08F8 when obj+336 is set and writes
// obj+332 back to (0x510000 + 19376) + 152. Registers 19 (0x510000) and 18 (1) are among those
// saved at entry, and they keep their values across the calls below.
L_002D8278:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 336));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, 0x510000);
                ctx->SetU64(31, 2982540);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384));
                sub_001E08F8(ctx, ram);
            }
            ctx->SetS32(2, 0x510000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 332));
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(18, 1);
            ctx->SetS32(2, ctx->GetS32(2) + 19376);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 152, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 324));
            // Only when obj+324 equals 1 does this path call sub_0027BD98 with 0x4D0000 minus 696
            // and obj+300, then set obj+328 to 1.
            if (ctx->GetU64(2) != ctx->GetU64(18))
            {
                ctx->SetS32(2, 0x4A0000);
            }
            else
            {
                ctx->SetS32(4, 0x4D0000);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 300));
                ctx->SetU64(31, 2982592);
                ctx->SetS32(4, ctx->GetS32(4) + -696);
                sub_0027BD98(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 328, ctx->GetU32(18));
                ctx->SetS32(2, 0x4A0000);
            }
            // Indirect call through the pointer at 0x4A0000 + 1656, using table slots +40 and +44,
            // with 0x580000 minus 19736 as second argument.
            ctx->SetS32(5, 0x580000);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1656));
            ctx->SetS32(5, ctx->GetS32(5) + -19736);
            ctx->SetS32(16, ctx->GetS32(17) + 360);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
            ctx->SetU64(31, 2982636);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
            // F1 gets the float bits at obj+364, since register 16 is obj+360, and F0 is whatever
            // the indirect call left there. With 0x40400000 as the single-precision bits of 3.0,
            // F20 = 3.0 - (F0 - F1), and F2 is 0.0 from register 0.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(1, 0x40400000);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            ctx->SetFpuBits(2, ctx->GetU32(0));
            ctx->F[20] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[20]);
            ctx->SetS32(16, ctx->GetS32(29) + 16);
            // Runs only when 0.0 < F20. For example, F0 - F1 = 1.25 gives F20 = 1.75 and F12 =
            // 1750, since 0x447A0000 is 1000.0. sub_003582F0's result then replaces the fixed 16
            // that other handlers pass to sub_003E20E0, here on the buffer at sp+16.
            if (ctx->Cop1Condition)
            {
                ctx->SetU64(31, 2982684);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003E20B0(ctx, ram);
                ctx->SetS32(1, 0x447A0000);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->SetU64(31, 2982700);
                ctx->F[12] = Ps2Float.Mul(ctx->F[20], ctx->F[12]);
                sub_003582F0(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2982712);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003E20E0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2982724);
                ctx->SetS32(5, 2);
                sub_003E20B8(ctx, ram);
            }
            ctx->SetU64(31, 2982732);
            ctx->SetS32(4, ctx->GetS32(17) + 136);
            sub_002BB5E0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 328));
            // obj+308 becomes 20 when obj+328 is set and 19 otherwise, and obj+312 gets the 1 held
            // in register 18.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, 20);
            }
            else
            {
                ctx->SetS32(2, 19);
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 312, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 308, ctx->GetU32(2));
            // sub_00349A10 gets 0x510000 + 19376, rebuilt from register 19, and 1.
            ctx->SetS32(4, ctx->GetS32(19) + 19376);
            ctx->SetU64(31, 2982768);
            ctx->SetS32(5, 1);
            sub_00349A10(ctx, ram);
            ctx->SetS32(3, 11);
            // The state becomes 11, and this path returns obj+328 in register 2 instead of 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 328));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 316, ctx->GetU32(3));
            goto L_002D8384;
        }
// Reached for states 12 and above and from handlers that end here; returns 0.
L_002D8380:
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
L_002D8384:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

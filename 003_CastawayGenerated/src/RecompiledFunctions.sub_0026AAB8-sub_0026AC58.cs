/*
 * Two routines that work on an emulated register file (ctx) and a flat RAM image (ram), each
 * handling the object whose address arrives in register 4. The first reads a state word at offset
 * 12 of that object and does work chosen by whether it is 0, 1, 2 or another value. On most paths
 * it then stores that word back plus one, and it always finishes by passing the state to
 * sub_00328C40. The second tests words at offsets 124, 128 and 132 of its object and a record
 * reached through the word at 4784128 + 10500. When the words at 4784128 + 10504 and + 10508
 * differ, it may release two handles held in the block at 5308416 + 19376, which the first routine
 * also uses. Both use register 29 as a stack pointer for a frame, save the registers they reuse,
 * and hand register 31 to RuntimeDispatcher.OnReturn at the end.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Keeps the signed word at offset 12 of the object in register 19 and branches on it. States
    /// 0, 1 and 2 each do their own work and then store that word plus one; state 2 skips the
    /// increment when the word at 5308416 - 22776 is zero. Any other state instead calls
    /// sub_0026EDC8 with the word at offset 8 and 12, and sets register 20 to 1.
    /// </summary>
    public static unsafe void sub_0026AAB8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes over this entry address it returns true, and nothing below
        // runs, not even the frame setup.
        if (RuntimeDispatcher.CheckEntry(2534072u, ctx, ram)) return;
        // Reserves a 128-byte frame. Offsets 112 down to 48 hold registers 16 to 20 as 128-bit
        // values and offset 32 holds register 31. Offset 16 is a scratch buffer used by state 2,
        // and offsets 0 and 4 receive zero words.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -128));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(17));
        // Register 16 becomes 5308416 + 19376, the block shared with the second routine; it is
        // passed to sub_00349EE8 now and to sub_00328C40 later.
        ctx->SetS32(16, (int)(ctx->GetS32(2) + 19376));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(18));
        // Adding register 0, which reads as zero, copies a register: 17 keeps the object pointer
        // and 18 keeps 5308416 across the calls below.
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(20));
        ctx->SetU64(18, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU64(31));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(19));
        // Register 20 starts at 0 and is set to 1 only on the path through L4; it decides at the
        // end whether sub_00349F38 is called.
        ctx->SetU64(20, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        // The state word read here drives all the branching below; it is sign-extended, so a
        // negative value counts as less than 2.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12u)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(0));
        // Register 31 is loaded with the resume address before each call, the same register these
        // routines hand back through OnReturn.
        ctx->SetU64(31, 2534140ul);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetU32(0));
        sub_00349EE8(ctx, ram);
        ctx->SetS32(5, 1);
        // State 1 skips this outer block. Inside it, states below 2 split into 0 (to L0) and
        // negatives (to L4), and states of 2 or more split into 2 (to L1) and the rest (to L4).
        bool _b = (ctx->GetU64(19) == ctx->GetU64(5));
        ctx->SetU64(2, (ulong)((ctx->GetS64(19) < ((long)2)) ? 1 : 0));
        if (!_b)
        {
            bool _c = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 2);
            if (!_c)
            {
                bool _d = (ctx->GetU64(19) == ctx->GetU64(0));
                ctx->SetS32(2, 5308416);
                if (_d) goto L0;
                {
                    // The constant is always 1, so the jump is always taken. The load before it
                    // runs first and puts the word at offset 8 into register 4 as the first
                    // argument for sub_0026EDC8 at L4.
                    const int _delay_slot = 1;
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8u)));
                    if (_delay_slot != 0) goto L4;
                }
            }
            bool _e = (ctx->GetU64(19) == ctx->GetU64(2));
            if (_e) goto L1;
            {
                const int _delay_slot = 1;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8u)));
                if (_delay_slot != 0) goto L4;
            }
            // State 0: register 4 is set to 5308416 + 19760, and the bytes at its offsets 368 and
            // 369 are cleared before the checks on the block in register 16.
            L0: ;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 116u)));
            ctx->SetS32(4, (int)(ctx->GetS32(2) + 19760));
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(4) + 368u), (byte)ctx->GetU32(0));
            // A zero word at offset 116 of the block jumps to L2 without touching offset 1136.
            // Otherwise 1 is stored at offset 1136, and the word at offset 192 then decides
            // whether sub_0034A268 runs.
            bool _f = (ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(4) + 369u), (byte)ctx->GetU32(0));
            if (_f) goto L2;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 192u)));
            bool _g = (ctx->GetU64(2) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 1136u), ctx->GetU32(5));
            if (_g) goto L2;
            ctx->SetU64(31, 2534232ul);
            sub_0034A268(ctx, ram);
            {
                const int _delay_slot = 1;
                // Loads the state word into register 2 so that L3 can store it back plus one.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12u)));
                if (_delay_slot != 0) goto L3;
            }
        }
        // State 1: sub_00345090 runs only when the word at offset 116 of the block is nonzero.
        // Either way the state word is incremented at L3, so a state of 1 is stored back as 2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 116u)));
        bool _h = (ctx->GetU64(2) == ctx->GetU64(0));
        if (_h)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12u)));
            goto L3;
        }
        ctx->SetU64(31, 2534260ul);
        sub_00345090(ctx, ram);
        {
            const int _delay_slot = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12u)));
            if (_delay_slot != 0) goto L3;
        }
        // State 2: the 16-byte stack buffer at register 29 + 16 is passed to sub_003E20B0, then to
        // sub_003E20E0 with 16, and then to sub_003E20B8 with 2.
        L1: ;
        ctx->SetU64(31, 2534276ul);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
        sub_003E20B0(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
        ctx->SetU64(31, 2534288ul);
        ctx->SetS32(5, 16);
        sub_003E20E0(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
        // The address 5308416 + 4294944520 wraps in 32 bits to 5285640. The word there is read
        // before the third call and decides after it whether the increment is skipped.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944520u)));
        ctx->SetU64(31, 2534308ul);
        ctx->SetS32(5, 2);
        sub_003E20B8(ctx, ram);
        bool _i = (ctx->GetU64(16) == ctx->GetU64(0));
        // Register 16 is rebuilt as the block address before the branch, since L6 passes it to
        // sub_00328C40.
        ctx->SetS32(16, (int)(ctx->GetS32(18) + 19376));
        if (_i) goto L6;
        L2: ;
        // Shared increment: L2 loads the state word, and L3 callers have already loaded it. It is
        // then incremented and written back to offset 12.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12u)));
        L3: ;
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
        {
            const int _delay_slot = 1;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 12u), ctx->GetU32(2));
            if (_delay_slot != 0) goto L5;
        }
        // Reached only for states below 0 or above 2, such as -1 or 3. The state word is left
        // unchanged, floating-point register 12 is set to zero bits (0.0f), and sub_0026EDC8
        // receives the word at offset 8 and 12.
        L4: ;
        ctx->SetS32(5, 12);
        ctx->SetFpuBits(12, ctx->GetU32(0));
        ctx->SetU64(31, 2534348ul);
        ctx->SetS32(20, 1);
        sub_0026EDC8(ctx, ram);
        L5: ;
        // Register 16 is set to 5308416 + 19376 again here; the jump to L6 from state 2 has
        // already done this.
        ctx->SetS32(16, (int)(ctx->GetS32(18) + 19376));
        L6: ;
        // Common tail: sub_00328C40 gets the block, 4980736 - 6016 = 4974720, the state as read on
        // entry, and the state word as it is now. The last two differ by one when the increment
        // ran.
        ctx->SetS32(2, 4980736);
        ctx->SetS32(18, (int)(ctx->GetS32(2) + -6016));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12u)));
        ctx->SetU64(6, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2534380ul);
        ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        sub_00328C40(ctx, ram);
        // If register 20 is still zero, only register 16 needs restoring. Otherwise sub_00349F38
        // is called with the block, 4974720, an address chosen by the word at offset 116 of the
        // block, and 0.
        if (ctx->GetU64(20) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 116u)));
            bool _j = (ctx->GetU64(2) == ctx->GetU64(0));
            // A nonzero word at offset 116 selects 4980736 - 5992 = 4974744 as the third argument;
            // zero falls through to 4980736 - 5976 = 4974760 below.
            ctx->SetS32(6, 4980736);
            if (!_j)
            {
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(6, (int)(ctx->GetS32(6) + -5992));
                ctx->SetU64(31, 2534420ul);
                ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00349F38(ctx, ram);
                {
                    // As elsewhere, the constant makes the jump unconditional; register 16 is
                    // restored from the frame before the second call is skipped.
                    const int _delay_slot = 1;
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
                    if (_delay_slot != 0) goto L7;
                }
            }
            ctx->SetS32(6, 4980736);
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetS32(6, (int)(ctx->GetS32(6) + -5976));
            ctx->SetU64(31, 2534452ul);
            ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_00349F38(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
        }
        // Reloads the saved registers and return address from the frame, releases the 128 bytes,
        // and hands register 31 to the dispatcher to resume the caller.
        L7: ;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs sub_002645B0 on the object in register 4, which it keeps in register 17. If the
    /// object's word at offset 124 is zero and its word at 128 or 132 is nonzero, it calls either
    /// sub_0026A170 or, after sub_00270428 succeeds, sub_0026EE40. Then the words at 4784128 +
    /// 10504 and + 10508 decide on a second round.
    /// </summary>
    public static unsafe void sub_0026AC58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2534488u, ctx, ram)) return;
        // Reserves an 80-byte frame: registers 16, 17, 18 and 19 go to offsets 64, 48, 32 and 16,
        // and register 31 goes to offset 0.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetU64(31, 2534520ul);
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        sub_002645B0(ctx, ram);
        // Register 2 becomes 1 only when the word at offset 124 is zero and the word at 128 is
        // nonzero. The test 0 < value is unsigned, so any nonzero word counts.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 124u)));
        bool _k = !((ctx->GetU64(3) == ctx->GetU64(0)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!_k)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 128u)));
            ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
        }
        bool _l = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetS32(2, 4784128);
        // If the offset-128 test failed, the same test is made with offset 132. When both fail,
        // control goes to L2 and only the 10504/10508 comparison remains.
        if (!_l)
        {
            bool _m = !((ctx->GetU64(3) == ctx->GetU64(0)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!_m)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 132u)));
                ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
            }
            bool _n = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 4784128);
            if (_n) goto L2;
        }
        // Reads the pointer at 4784128 + 10500. Register 2 becomes 1 when that pointer is nonzero
        // and one of three things holds: its word at offset 60 is zero (giving -1), the word that
        // offset 60 points to is nonzero, or its word at 132 is nonzero. A zero pointer gives 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 10500u)));
        bool _o = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        if (!_o)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60u)));
            bool _p = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!_p)
            {
                {
                    // The jump is always taken; the load of the word that offset 60 points to runs
                    // before it.
                    const int _delay_slot = 1;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                    if (_delay_slot != 0) goto L0;
                }
            }
            // A zero word at offset 60 leaves -1 here, which the next test treats as nonzero.
            ctx->SetS32(2, -1);
            L0: ;
            if (!((ctx->GetU64(2) == ctx->GetU64(0))))
            {
                ctx->SetS32(5, 1);
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 132u)));
                bool _q = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
                if (_q) goto L1;
                ctx->SetS32(5, 1);
            }
            {
                const int _delay_slot = 1;
                ctx->SetU64(2, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
                if (_delay_slot != 0) goto L1;
            }
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        L1: ;
        // A result of 0 calls sub_0026A170 with the pointer at 10500, 4 and 0, skipping the call
        // if that pointer is zero. Otherwise sub_00270428 gets the same pointer, and its result in
        // register 2 decides whether sub_0026EE40 runs.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 10500u)));
            bool _r = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetS32(5, 4);
            if (_r) goto L2;
            ctx->SetU64(31, 2534672ul);
            ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0026A170(ctx, ram);
            {
                const int _delay_slot = 1;
                ctx->SetS32(2, 4784128);
                if (_delay_slot != 0) goto L3;
            }
        }
        ctx->SetU64(31, 2534688ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 10500u)));
        sub_00270428(ctx, ram);
        bool _s = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 4784128);
        if (_s) goto L3;
        // The offset 124/128/132 tests are made again on fresh loads. When the 128 test passes,
        // sub_0026EE40 gets the word at offset 8 and 2; otherwise a passing 132 test gives it the
        // same word and 1.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 124u)));
        bool _t = !((ctx->GetU64(3) == ctx->GetU64(0)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!_t)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 128u)));
            ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
        }
        if (!((ctx->GetU64(2) == ctx->GetU64(0))))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8u)));
            ctx->SetU64(31, 2534736ul);
            ctx->SetS32(5, 2);
            sub_0026EE40(ctx, ram);
            {
                const int _delay_slot = 1;
                ctx->SetS32(2, 4784128);
                if (_delay_slot != 0) goto L3;
            }
        }
        bool _u = !((ctx->GetU64(3) == ctx->GetU64(0)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!_u)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 132u)));
            ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
        }
        bool _v = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 4784128);
        if (_v) goto L3;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8u)));
        ctx->SetU64(31, 2534780ul);
        ctx->SetS32(5, 1);
        sub_0026EE40(ctx, ram);
        L2: ;
        // L2 and L3 both leave register 2 at 4784128, which register 19 keeps as the base for the
        // later load at 10504.
        ctx->SetS32(2, 4784128);
        L3: ;
        // If the words at 4784128 + 10504 and + 10508 are equal, nothing more happens, and if they
        // differ but the first is not 9 the routine also returns. For example, 9 and 5 continue,
        // while 9 and 9 or 4 and 5 do not.
        ctx->SetS32(4, 4784128);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 10504u)));
        ctx->SetU64(19, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 10508u)));
        bool _w = (ctx->GetU64(5) == ctx->GetU64(3));
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        if (!_w)
        {
            ctx->SetS32(2, 9);
            bool _x = !((ctx->GetU64(5) == ctx->GetU64(2)));
            // Register 16 is restored ahead of each early exit to L6, since L6 reloads only
            // registers 17 to 19 and 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
            if (_x) goto L6;
            // Repeats the earlier pointer test on 4784128 + 10500. A zero result calls
            // sub_0026A170 with the pointer, 6 and 0 (when the pointer is nonzero) and then
            // returns; a nonzero result asks sub_00270428.
            ctx->SetS32(2, 4784128);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 10500u)));
            bool _y = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            if (!_y)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60u)));
                bool _z = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!_z)
                {
                    {
                        const int _delay_slot = 1;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                        if (_delay_slot != 0) goto L4;
                    }
                }
                ctx->SetS32(2, -1);
                L4: ;
                if (!((ctx->GetU64(2) == ctx->GetU64(0))))
                {
                    ctx->SetS32(5, 1);
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 132u)));
                    bool _aa = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
                    if (_aa) goto L5;
                    ctx->SetS32(5, 1);
                }
                {
                    const int _delay_slot = 1;
                    ctx->SetU64(2, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
                    if (_delay_slot != 0) goto L5;
                }
            }
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            L5: ;
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 10500u)));
                bool _ab = (ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
                if (_ab) goto L6;
                ctx->SetS32(5, 6);
                ctx->SetU64(31, 2534928ul);
                ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0026A170(ctx, ram);
                {
                    const int _delay_slot = 1;
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
                    if (_delay_slot != 0) goto L6;
                }
            }
            ctx->SetU64(31, 2534944ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 10500u)));
            sub_00270428(ctx, ram);
            bool _ac = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (!_ac)
            {
                // On success, register 16 becomes the block at 5308416 + 19376. When the handle at
                // its offset 76 is nonzero, that handle plus 256 goes to sub_001249A0 with 11, and
                // sub_00292CB0 runs if that call returns zero.
                ctx->SetS32(16, (int)(ctx->GetS32(2) + 19376));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 76u)));
                bool _ad = (ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 256));
                if (!_ad)
                {
                    ctx->SetU64(31, 2534976ul);
                    ctx->SetS32(5, 11);
                    sub_001249A0(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 2534992ul);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 76u)));
                        sub_00292CB0(ctx, ram);
                    }
                    ctx->SetU64(31, 2535000ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 76u)));
                    // Only a nonzero result from sub_002824D0 continues to the release steps.
                    sub_002824D0(ctx, ram);
                    bool _ae = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 10508u)));
                    if (!_ae)
                    {
                        // Copies the old value at 10508 into 10512 and the value at 10504 into
                        // 10508. The two words then match, so the test at L3 stops this block on
                        // later calls; for example, 9 and 5 become 9 and 9, with 5 saved at 10512.
                        ctx->SetS32(3, 4784128);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 10504u)));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 76u)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 10512u), ctx->GetU32(2));
                        bool _af = (ctx->GetU64(6) == ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 10508u), ctx->GetU32(4));
                        if (!_af)
                        {
                            // Dispatches through the object: the word at offset 132 points to an
                            // entry holding a signed 16-bit offset at 8 and a target address at
                            // 12. The offset is added to the object address to form register 4,
                            // and register 5 is 3.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 132u)));
                            ctx->SetS32(5, 3);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8u)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12u)));
                            uint _ag = ctx->GetU32(3);
                            ctx->SetU64(31, 2535056ul);
                            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(_ag, ctx, ram);
                        }
                        // The same call is made on the handle at offset 88. Each handle word is
                        // zeroed after its call, whether or not the call ran.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 88u)));
                        bool _ah = (ctx->GetU64(6) == ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 76u), ctx->GetU32(0));
                        if (!_ah)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 132u)));
                            ctx->SetS32(5, 3);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8u)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12u)));
                            uint _ai = ctx->GetU32(3);
                            ctx->SetU64(31, 2535092ul);
                            ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(_ai, ctx, ram);
                        }
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 88u), ctx->GetU32(0));
                        // Resets shared state: 0 at offset 16 of the record pointed to by 5308416
                        // + 19760 + 504, -1 at 5308416 + 19760 + 1168, and zeros at 4784128 + 8488
                        // and + 8484. The block is then passed in turn to sub_00349EC8,
                        // sub_00326658 and sub_00349A30.
                        ctx->SetS32(2, 5308416);
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + 19760));
                        ctx->SetS32(7, -1);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 504u)));
                        ctx->SetS32(5, 4784128);
                        ctx->SetS32(6, 4784128);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 16u), ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 1168u), ctx->GetU32(7));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 8488u), ctx->GetU32(0));
                        ctx->SetU64(31, 2535144ul);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 8484u), ctx->GetU32(0));
                        sub_00349EC8(ctx, ram);
                        ctx->SetU64(31, 2535152ul);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00326658(ctx, ram);
                        ctx->SetU64(31, 2535160ul);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00349A30(ctx, ram);
                        // Last, sub_0026EDC8 receives the word at offset 8 of the object, 13, and
                        // 0.0f in floating-point register 12, the same form the first routine uses
                        // with 12.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8u)));
                        ctx->SetFpuBits(12, ctx->GetU32(0));
                        ctx->SetU64(31, 2535176ul);
                        ctx->SetS32(5, 13);
                        sub_0026EDC8(ctx, ram);
                    }
                }
            }
        }
        // Fall-through paths restore register 16 here; paths that have already restored it enter
        // at L6.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        L6: ;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

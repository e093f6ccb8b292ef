/*
 * Runs one guest routine against a CPU context and a flat RAM buffer. Registers are read and
 * written through ctx: register 29 serves as the stack pointer, 31 as the return-address register
 * and 0 as zero. Memory goes through Ps2Memory. On entry the routine bumps a counter, stores the
 * counter modulo a divisor back to memory, and does its real work only when the remainder is zero;
 * otherwise it returns 0 in register 2. The work resets three begin/end word ranges in the object
 * passed in register 4 and walks an item list from sub_0034D128, collecting some items into the
 * first range and tracking a smallest qualifying float. It then hands the ranges to sub_00162010
 * and sub_001625D0 and returns 1 or 0 depending on sub_0017BF50.
 */
namespace Castaway.Generated;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0016F63C(CpuContext* ctx, byte* ram)
    {
        // The entry value equals the hexadecimal number in the method name. When CheckEntry
        // returns true the method returns at once, before the frame is built, so nothing is saved,
        // restored or returned through register 2.
        if (RuntimeDispatcher.CheckEntry(1504828U, ctx, ram)) return;
        // Reserves a 320-byte frame. Offsets 128 to 304 hold saved registers, and lower offsets
        // are locals used as out-parameters and scratch for the calls below. The matching +320
        // comes only at the very end.
        ctx->SetS32(29, ctx->GetS32(29) + -320);
        // Saves the full 128-bit values of registers 16 to 23 and 30, interleaved with other work.
        // The restore block at the end reloads them from the same offsets, so any offset changed
        // here must change there too.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 256U), ctx->GetVec(17));
        // Increments the counter value held in register 2; the result is the dividend of the
        // signed division that follows.
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 272U), ctx->GetVec(16));
        {
            // Signed 32-bit division into LO (quotient) and HI (remainder), with the two cases
            // that would throw in C# handled explicitly.
            int dividend = ctx->GetS32(2);
            int divisor = ctx->GetS32(3);
            // Division by zero does not throw. LO becomes 1 for a negative dividend and -1
            // otherwise, and HI keeps the dividend; for example 7/0 gives LO as all ones and HI =
            // 7.
            if (divisor == 0)
            {
                ctx->LO = (ulong)(dividend < 0 ? 1 : -1);
                ctx->HI = (ulong)dividend;
            }
            else if (dividend == int.MinValue && divisor == -1)
            {
                // int.MinValue / -1 overflows in C#, so the quotient is pinned to int.MinValue
                // sign-extended to 64 bits and the remainder to zero.
                ctx->LO = 0xFFFFFFFF80000000UL;
                ctx->HI = 0;
            }
            else
            {
                // In the ordinary case C# truncates toward zero and the remainder takes the
                // dividend's sign, so -7/2 gives LO = -3 and HI = -1. Casting the int to ulong
                // sign-extends it.
                ctx->LO = (ulong)(dividend / divisor);
                ctx->HI = (ulong)(dividend % divisor);
            }
        }
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 240U), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 224U), ctx->GetVec(19));
        // Copies the first argument into register 17, which stays the object base for every later
        // field access. Register 4 is reused as the first argument of each call below, so the base
        // cannot be kept there.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 208U), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 192U), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176U), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160U), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144U), ctx->GetVec(30));
        // The return-address register is saved as 64 bits, and FPU registers 20 to 22 as 32-bit
        // words, because the list walk uses them as working floats.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 128U), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 304U), ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 296U), ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 288U), ctx->GetFpuBits(20));
        // The second argument (register 5) is parked at sp+100 and read back as the first argument
        // of sub_0034D128.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 100U), ctx->GetU32(5));
        // Stores the incremented counter first; the remainder overwrites this same word two steps
        // later.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 8376U), ctx->GetU32(2));
        // If the divisor register is zero, the dispatcher's Break is invoked with code 7. The
        // division above has already produced its divide-by-zero values by then.
        if ((ctx->GetU64(3) == (ctx->GetU64(0))))
        {
            RuntimeDispatcher.Break(ctx, ram, 7U);
        }
        // The remainder becomes the stored counter and selects the path. With register 2 holding 4
        // and a divisor of 5, the dividend is 5, the remainder 0 is stored and the work runs. With
        // register 2 holding 1, the dividend is 2, 2 is stored and the method returns 0.
        ctx->SetU64(4, ctx->HI);
        var _c0_7c = (!(ctx->GetU64(4) == (ctx->GetU64(0))));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 8376U), ctx->GetU32(4));
        if (!_c0_7c)
        {
            // Loads four floats from the object and stores the quotients [372]/[292] and
            // [376]/[296] at sp+0 and sp+4. That pair reaches sub_0034A460 through register 5,
            // which is set to sp.
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 292U)));
            // Register 16 is built from a constant plus 19760 and passed as the first argument to
            // both sub_0034A460 and sub_0034A420.
            ctx->SetS32(16, 5308416);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 296U)));
            ctx->SetS32(16, (ctx->GetS32(16) + 19760));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 372U)));
            // sp+16 is the out-buffer handed to sub_0034A460 in register 6. The same address is
            // later passed to sub_0016F1F0 for every list item, so nothing may overwrite that area
            // in between.
            ctx->SetS32(6, (ctx->GetS32(29) + 16));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 376U)));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[3]);
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29)), ctx->GetFpuBits(1));
            // Before each call, register 31 is set to the value the callee receives as its return
            // address. Each value stays paired with the call that follows it.
            ctx->SetU64(31, 1504996UL);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4U), ctx->GetFpuBits(0));
            sub_0034A460(ctx, ram);
            ctx->SetU64(31, 1505004UL);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0034A420(ctx, ram);
            // The result of sub_0034A420 is kept in register 21. A zero result ends the work, with
            // register 2 already cleared to 0 as the return value.
            ctx->SetU64(21, (ctx->GetU64(2) + ctx->GetU64(0)));
            var _c1_1188 = (ctx->GetU64(21) == (ctx->GetU64(0)));
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!_c1_1188)
            {
                // The work proceeds only if the word at object+4 is nonzero. That same word is
                // later passed to sub_003082F8 and sub_00162010.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4U)));
                var _c2_1204 = (ctx->GetU64(2) == (ctx->GetU64(0)));
                // Register 16 points at a begin/end word pair at object+216. Pairs of the same
                // shape sit at +232 (register 20) and +252 (register 22), and each is handled the
                // same way below.
                ctx->SetS32(16, (ctx->GetS32(17) + 216));
                if (!_c2_1204)
                {
                    // Calls sub_00463750 with the range's begin, end and zero in registers 4, 5
                    // and 6. Register 30 keeps the address of the +216 pair for use after the list
                    // walk.
                    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 216U)));
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4U)));
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                    ctx->SetU64(30, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1505060UL);
                    ctx->SetS32(20, (ctx->GetS32(17) + 232));
                    sub_00463750(ctx, ram);
                    ctx->SetS32(22, (ctx->GetS32(17) + 252));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4U)));
                    // Stores the stack addresses sp+48, sp+88, sp+92 and sp+96 at sp+108 to
                    // sp+120. They are reloaded later as arguments: sp+108 for sub_0034D128,
                    // sp+112 for sub_00162010, and sp+116 and sp+120 for sub_001625D0.
                    ctx->SetS32(3, (ctx->GetS32(29) + 48));
                    ctx->SetS32(5, (ctx->GetS32(29) + 88));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 108U), ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 112U), ctx->GetU32(5));
                    ctx->SetS32(3, (ctx->GetS32(29) + 92));
                    ctx->SetS32(5, (ctx->GetS32(29) + 96));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 116U), ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 120U), ctx->GetU32(5));
                    ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                    // object+156 is parked at sp+104 and reloaded as the first argument of both
                    // sub_00162010 and sub_001625D0.
                    ctx->SetS32(5, (ctx->GetS32(17) + 156));
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL));
                    // Register 23 points at offset 640 of the sub_0034A420 result, where three
                    // consecutive floats are read before the list walk.
                    ctx->SetS32(23, (ctx->GetS32(21) + 640));
                    var _c3_1356 = (ctx->GetU64(2) == (ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 104U), ctx->GetU32(5));
                    if (!_c3_1356)
                    {
                        // Starting just past the pointer returned by sub_00463750, register 3
                        // steps in 4-byte increments until it is no longer below the end held in
                        // register 4. The comparisons are unsigned 64-bit.
                        ctx->SetS32(3, (ctx->GetS32(3) + 4));
                        while (true)
                        {
                            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL));
                            var _c4_1412 = (!(ctx->GetU64(2) == (ctx->GetU64(0))));
                            ctx->SetS32(3, (ctx->GetS32(3) + 4));
                            if (!_c4_1412)
                            {
                                break;
                            }
                            continue;
                        }
                    }
                    // Shrinks the range by its original length: new end = current end - (old end -
                    // old begin). For example, begin 0x1000 and end 0x1010, unchanged by the call,
                    // give length 0x10 and a new end of 0x1000, an empty range.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4U)));
                    ctx->SetS32(3, (ctx->GetS32(18) - ctx->GetS32(19)));
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4U), ctx->GetU32(2));
                    // Repeats the call and reset for the pair at object+232, using the begin and
                    // end read before the call.
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 232U)));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4U)));
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1505192UL);
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00463750(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4U)));
                    ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL));
                    // When the returned pointer is not below the end, the stepping loop is
                    // skipped. Either way, register 2 reloads the end after the call before the
                    // length is subtracted.
                    if ((ctx->GetU64(2) == (ctx->GetU64(0))))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4U)));
                    }
                    else
                    {
                        ctx->SetS32(3, (ctx->GetS32(3) + 4));
                        while (true)
                        {
                            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL));
                            var _c5_1680 = (!(ctx->GetU64(2) == (ctx->GetU64(0))));
                            ctx->SetS32(3, (ctx->GetS32(3) + 4));
                            if (!_c5_1680)
                            {
                                break;
                            }
                            continue;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4U)));
                    }
                    ctx->SetS32(3, (ctx->GetS32(16) - ctx->GetS32(18)));
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 4U), ctx->GetU32(2));
                    // Repeats the call and reset for the pair at object+252.
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 252U)));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 4U)));
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1505280UL);
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00463750(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 4U)));
                    ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL));
                    if ((ctx->GetU64(2) == (ctx->GetU64(0))))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 4U)));
                    }
                    else
                    {
                        ctx->SetS32(3, (ctx->GetS32(3) + 4));
                        while (true)
                        {
                            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL));
                            var _c6_1876 = (!(ctx->GetU64(2) == (ctx->GetU64(0))));
                            ctx->SetS32(3, (ctx->GetS32(3) + 4));
                            if (!_c6_1876)
                            {
                                break;
                            }
                            continue;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22) + 4U)));
                    }
                    ctx->SetS32(3, (ctx->GetS32(16) - ctx->GetS32(18)));
                    // Prepares the arguments for sub_0034D128: register 4 gets the saved second
                    // argument from sp+100, register 5 gets sp+48 via the pointer stored at
                    // sp+108, and register 6 is 1.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 100U)));
                    ctx->SetS32(6, 1);
                    ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 108U)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(22) + 4U), ctx->GetU32(2));
                    // Clears the word at object+248, which is later set to the result of
                    // sub_00162010.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 248U), ctx->GetU32(0));
                    // Copies the three floats at offsets 640, 644 and 648 of the sub_0034A420
                    // result to sp+32 through sp+40. This block is passed to sub_0016F1F0 for
                    // every list item.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 640U)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 108U)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32U), ctx->GetFpuBits(0));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 4U)));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 36U), ctx->GetFpuBits(1));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(23) + 8U)));
                    // Zeroes sp+48 and sp+52 and writes 1 at sp+56 before the call. sp+48 is read
                    // afterwards as the list head, so if it is still zero the walk is skipped.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 52U), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 40U), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48U), ctx->GetU32(0));
                    ctx->SetU64(31, 1505404UL);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 8U), ctx->GetU32(6));
                    sub_0034D128(ctx, ram);
                    // F22 starts as the float at a constant address plus 2612 and can only be
                    // lowered by the walk. sp+80 is reset to the same float before each
                    // sub_0016F1F0 call.
                    ctx->SetS32(3, 4915200);
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48U)));
                    var _c7_1955 = (ctx->GetU64(18) == (ctx->GetU64(0)));
                    ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 2612U)));
                    if (!_c7_1955)
                    {
                        // F21 is set from register 0, giving the bit pattern zero (+0.0f) used in
                        // the equality tests. Register 21 now holds the address of the +216 range,
                        // replacing the sub_0034A420 result.
                        ctx->SetFpuBits(21, ctx->GetU32(0));
                        ctx->SetU64(21, (ctx->GetU64(30) + ctx->GetU64(0)));
                        // Each node holds its item at offset 0 and the next node at offset 8, and
                        // the walk ends at a zero next pointer.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                        while (true)
                        {
                            // The item is saved at sp+84 before sub_0034D498 is called with the
                            // item, 1 and 0. The saved copy feeds sub_0016F1F0, the callbacks and
                            // the append below, and its address is passed to sub_00174778.
                            ctx->SetS32(5, 1);
                            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1505452UL);
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 84U), ctx->GetU32(2));
                            sub_0034D498(ctx, ram);
                            ctx->SetS32(5, 4915200);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 84U)));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 2612U)));
                            // sub_0016F1F0 receives the object, sp+16, the floats at sp+32, the
                            // item in register 7, sp+64 and sp+80. The float it leaves at sp+80
                            // drives the tests below, and its result is kept in register 19.
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetS32(5, (ctx->GetS32(29) + 16));
                            ctx->SetS32(6, (ctx->GetS32(29) + 32));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80U), ctx->GetFpuBits(0));
                            ctx->SetS32(8, (ctx->GetS32(29) + 64));
                            ctx->SetU64(31, 1505492UL);
                            ctx->SetS32(9, (ctx->GetS32(29) + 80));
                            sub_0016F1F0(ctx, ram);
                            // sub_003082F8 is given the word at object+4. Its float result in F0
                            // is kept in F20 as the lower bound for the tests below.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4U)));
                            ctx->SetU64(31, 1505504UL);
                            ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
                            sub_003082F8(ctx, ram);
                            var _c8_2359 = (ctx->GetU64(19) == (ctx->GetU64(0)));
                            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                            if (!_c8_2359)
                            {
                                // This block is skipped when sub_0016F1F0 returned zero. Inside,
                                // the item is considered only if the float at sp+80 is not equal
                                // to 0.0.
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80U)));
                                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[21]);
                                var _c9_2390 = ctx->Cop1Condition;
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 84U)));
                                if (!_c9_2390)
                                {
                                    // The item's word at +72 is an optional callback. When it is
                                    // zero the result counts as 0; otherwise it is called
                                    // indirectly with the word at +68 as its argument. Only a zero
                                    // result lets the item go further.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 72U)));
                                    if ((ctx->GetU64(2) == (ctx->GetU64(0))))
                                    {
                                        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                                    }
                                    else
                                    {
                                        var p10 = ctx->GetU32(2);
                                        ctx->SetU64(31, 1505552UL);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 68U)));
                                        RuntimeDispatcher.CallIndirect(p10, ctx, ram);
                                    }
                                    var _c10_2528 = (!(ctx->GetU64(2) == (ctx->GetU64(0))));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80U)));
                                    if (!_c10_2528)
                                    {
                                        // The value must be strictly greater than F20; an equal
                                        // value does not qualify.
                                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                                        var _c20_2560 = !ctx->Cop1Condition;
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 84U)));
                                        if (!_c20_2560)
                                        {
                                            // The item's word at +912 points to a second object;
                                            // if it is zero, the item is skipped.
                                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 912U)));
                                            var _c11_2595 = (ctx->GetU64(16) == (ctx->GetU64(0)));
                                            if (!_c11_2595)
                                            {
                                                // Dispatches through the table at the second
                                                // object's +80. The signed 16-bit value at +344 is
                                                // added to the object pointer to form the argument,
                                                // and the word at +348 is the target. Only a result
                                                // of exactly 1 continues.
                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 80U)));
                                                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 344U))));
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 348U)));
                                                var p11 = ctx->GetU32(2);
                                                ctx->SetU64(31, 1505608UL);
                                                ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                                                RuntimeDispatcher.CallIndirect(p11, ctx, ram);
                                                ctx->SetS32(3, 1);
                                                if ((ctx->GetU64(2) == (ctx->GetU64(3))))
                                                {
                                                    // sub_00215868 is called with object+132 and 34. The
                                                    // item is added only when the signed 16-bit value at
                                                    // the returned address is zero.
                                                    ctx->SetS32(4, (ctx->GetS32(16) + 132));
                                                    ctx->SetU64(31, 1505632UL);
                                                    ctx->SetS32(5, 34);
                                                    sub_00215868(ctx, ram);
                                                    ctx->SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2)))));
                                                    if ((ctx->GetU64(3) == (ctx->GetU64(0))))
                                                    {
                                                        // Appends the item to the +216 range. If end is
                                                        // below the limit word at +224, the item is stored
                                                        // at end and end advances 4 bytes. Otherwise
                                                        // sub_00174778 is called with the range, the current
                                                        // end and the address of the saved item.
                                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 4U)));
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 8U)));
                                                        ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL));
                                                        var _c12_2811 = (ctx->GetU64(2) == (ctx->GetU64(0)));
                                                        ctx->SetS32(6, (ctx->GetS32(29) + 84));
                                                        if (!_c12_2811)
                                                        {
                                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 220U)));
                                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 84U)));
                                                            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                                                            ctx->SetS32(2, (ctx->GetS32(2) + 4));
                                                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 220U), ctx->GetU32(2));
                                                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), ctx->GetU32(4));
                                                        }
                                                        else
                                                        {
                                                            ctx->SetU64(31, 1505700UL);
                                                            ctx->SetU64(4, (ctx->GetU64(30) + ctx->GetU64(0)));
                                                            sub_00174778(ctx, ram);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                var _c13_2968 = (ctx->GetU64(19) == (ctx->GetU64(0)));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80U)));
                                if (!_c13_2968)
                                {
                                    // Lowers F22 to the value when the value is below F22, is
                                    // nonzero, and is above F20, and the item's callback returns 0
                                    // or is absent. The callback is called a second time here.
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[22]);
                                    if (ctx->Cop1Condition)
                                    {
                                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[21]);
                                        var _c14_2999 = ctx->Cop1Condition;
                                        if (!_c14_2999)
                                        {
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 84U)));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 72U)));
                                            if ((ctx->GetU64(3) == (ctx->GetU64(0))))
                                            {
                                                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                                            }
                                            else
                                            {
                                                var p12 = ctx->GetU32(3);
                                                ctx->SetU64(31, 1505764UL);
                                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 68U)));
                                                RuntimeDispatcher.CallIndirect(p12, ctx, ram);
                                            }
                                            var _c15_3112 = (!(ctx->GetU64(2) == (ctx->GetU64(0))));
                                            if (!_c15_3112)
                                            {
                                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80U)));
                                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                                                if (ctx->Cop1Condition)
                                                {
                                                    ctx->SetFpuBits(22, ctx->GetFpuBits(0));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Advances to the next node.
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 8U)));
                            if ((ctx->GetU64(18) == (ctx->GetU64(0))))
                            {
                                break;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                        }
                    }
                    // sub_00162010 receives object+156, the word at object+4, the values at +372
                    // and +376 converted to integers by CvtWS, sp+88, the +252 range and 1, in
                    // registers 4 to 10.
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 372U)));
                    ctx->SetU64(9, (ctx->GetU64(22) + ctx->GetU64(0)));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 376U)));
                    ctx->SetS32(10, 1);
                    ctx->SetFpuBits(3, (uint)Ps2Float.CvtWS(ctx->F[2]));
                    ctx->SetS32(6, (int)ctx->GetFpuBits(3));
                    // A constant bit pattern goes into F1 and is stored at sp+88, whose address is
                    // passed in register 8.
                    ctx->SetS32(1, -1082130432);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
                    ctx->SetS32(7, (int)ctx->GetFpuBits(2));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 112U)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 104U)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4U)));
                    ctx->SetU64(31, 1505864UL);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 88U), ctx->GetFpuBits(1));
                    sub_00162010(ctx, ram);
                    // sub_001625D0 receives object+156, the +216 range, the same two integer
                    // conversions, the +252 and +232 ranges, and the addresses of the zeroed words
                    // at sp+92 and sp+96 in registers 10 and 11.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 372U)));
                    ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 376U)));
                    ctx->SetU64(8, (ctx->GetU64(22) + ctx->GetU64(0)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 104U)));
                    ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
                    ctx->SetS32(6, (int)ctx->GetFpuBits(2));
                    ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 120U)));
                    ctx->SetU64(9, (ctx->GetU64(20) + ctx->GetU64(0)));
                    // Stores the result of sub_00162010 at object+248 here, before register 2 is
                    // overwritten by the next call.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 248U), ctx->GetU32(2));
                    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                    ctx->SetS32(7, (int)ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 96U), ctx->GetU32(0));
                    ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 116U)));
                    ctx->SetU64(31, 1505928UL);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 92U), ctx->GetU32(0));
                    sub_001625D0(ctx, ram);
                    ctx->SetU64(31, 1505936UL);
                    ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                    // sub_0017BF50 checks the +232 range. A zero result takes the longer path that
                    // returns 1; a nonzero result takes the short path that returns 0.
                    sub_0017BF50(ctx, ram);
                    if ((ctx->GetU64(2) == (ctx->GetU64(0))))
                    {
                        // Clears the word at object+140; it is set to 1 below for each nonzero
                        // entry handled in the +232 range walk.
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 140U), ctx->GetU32(0));
                        ctx->SetS32(2, 5308416);
                        // Reads a pointer from a constant address. If both it and its word at +144
                        // are nonzero, sub_002DFAF8 is called on the latter and its result picks
                        // the branch below; otherwise register 5 stays zero.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 19460U)));
                        var _c16_3553 = (ctx->GetU64(4) == (ctx->GetU64(0)));
                        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!_c16_3553)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 144U)));
                            if (!(ctx->GetU64(4) == (ctx->GetU64(0))))
                            {
                                ctx->SetU64(31, 1506016UL);
                                sub_002DFAF8(ctx, ram);
                                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                            }
                        }
                        if ((ctx->GetU64(5) == (ctx->GetU64(0))))
                        {
                            // Walks the +232 range four bytes at a time, rereading the end on each
                            // pass, and skips the walk when begin equals end. Each nonzero entry
                            // sets object+140 to 1 and goes to sub_0034D498 with 1 and 1, followed
                            // by sub_002800F0 and sub_00280538 with 1.
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 232U)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4U)));
                            var _c18_3747 = (ctx->GetU64(16) == (ctx->GetU64(2)));
                            ctx->SetS32(18, 1);
                            if (!_c18_3747)
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
                                while (true)
                                {
                                    if ((ctx->GetU64(4) == (ctx->GetU64(0))))
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4U)));
                                    }
                                    else
                                    {
                                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 140U), ctx->GetU32(18));
                                        ctx->SetS32(5, 1);
                                        ctx->SetU64(31, 1506120UL);
                                        ctx->SetS32(6, 1);
                                        sub_0034D498(ctx, ram);
                                        ctx->SetU64(31, 1506128UL);
                                        sub_002800F0(ctx, ram);
                                        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                                        ctx->SetU64(31, 1506140UL);
                                        ctx->SetS32(5, 1);
                                        sub_00280538(ctx, ram);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4U)));
                                    }
                                    ctx->SetS32(16, (ctx->GetS32(16) + 4));
                                    var _c19_3926 = (ctx->GetU64(16) == (ctx->GetU64(2)));
                                    if (_c19_3926)
                                    {
                                        break;
                                    }
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
                                }
                            }
                        }
                        else
                        {
                            // For a nonzero sub_002DFAF8 result, dispatches through its table at
                            // +80, using the offset at +176 and the target at +180. A nonzero
                            // return is passed to sub_0034D498 with 1 and 1.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 80U)));
                            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 176U))));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 180U)));
                            var p13 = ctx->GetU32(2);
                            ctx->SetU64(31, 1506048UL);
                            ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(p13, ctx, ram);
                            var _c17_3692 = (ctx->GetU64(2) == (ctx->GetU64(0)));
                            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                            if (!_c17_3692)
                            {
                                ctx->SetS32(5, 1);
                                ctx->SetU64(31, 1506068UL);
                                ctx->SetS32(6, 1);
                                sub_0034D498(ctx, ram);
                            }
                        }
                        // sub_003DD0C0 is called with sp+48, the list head filled by sub_0034D128;
                        // the short path makes the same call.
                        ctx->SetU64(31, 1506164UL);
                        ctx->SetS32(4, (ctx->GetS32(29) + 48));
                        sub_003DD0C0(ctx, ram);
                        // Returns 1.
                        ctx->SetS32(2, 1);
                    }
                    else
                    {
                        // Short path: clears object+140, calls sub_002800F0, then calls
                        // sub_00280538 with that result and 0. It then calls sub_003DD0C0 on sp+48
                        // and returns 0.
                        ctx->SetU64(31, 1505952UL);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 140U), ctx->GetU32(0));
                        sub_002800F0(ctx, ram);
                        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1505964UL);
                        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_00280538(ctx, ram);
                        ctx->SetU64(31, 1505972UL);
                        ctx->SetS32(4, (ctx->GetS32(29) + 48));
                        sub_003DD0C0(ctx, ram);
                        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                }
                else
                {
                    // A zero word at object+4 returns 0.
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
            }
        }
        else
        {
            // A nonzero remainder returns 0 without doing the work; the stored counter has already
            // been updated.
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // Restores the saved registers from the offsets they were stored at, frees the frame and
        // passes the restored return address to OnReturn. Register 2 is not restored, so it
        // carries the result.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 272U)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 256U)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240U)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 224U)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 208U)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 192U)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176U)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160U)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144U)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 128U)));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 304U)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 296U)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 288U)));
        ctx->SetS32(29, (ctx->GetS32(29) + 320));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

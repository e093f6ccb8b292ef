/*
 * Compares the float at offset 352 of the object passed in register 4 with a fixed constant, and
 * uses the result to drive the integer values at offsets 196 and 348 and the flag word at 1708
 * through a series of helper calls. When the float is unequal, it calls sub_0011E318. When that
 * float result is nonzero, it may run a fixed reset sequence and then dispatches through a
 * function table reached from the object's first word; every unequal path ends with sub_0011FDF0.
 * When the float is equal, it tests 196 and 348 against values between 9 and 14, may clear bit 23
 * or 24 of 1708, and copies one value into another. The object pointer stays in register 16 and
 * the float results stay in f20 to f22 throughout; their incoming values are saved in an 80-byte
 * stack frame and restored before OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

using Castaway.Core;

#pragma warning disable CS0649, CS0169

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_00102C20(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the function exits at once, before any frame is built,
            // so nothing below runs.
            if (RuntimeDispatcher.CheckEntry(0x00102C20u, ctx, ram)) return;
            // Reserves an 80-byte frame on the stack held in register 29; the same 80 is added
            // back at the end, and every save slot (0, 16, 32, 48, 56, 64) lies inside it.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            // Register 2 is a base address: the read below adds 4294966724, which wraps in 32-bit
            // unsigned arithmetic to subtracting 572, so the float comes from 4849664 - 572 =
            // 4849092.
            ctx->SetS32(2, 4849664);
            // Registers 16, 17 and 31 and float registers 20 to 22 are overwritten and relied on
            // across the calls below, so their incoming values are saved here and reloaded from
            // the same slots before returning.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(22));
            // Register 16 takes the first argument (register 4 plus register 0, which always reads
            // zero) and is the base for every field offset in the rest of the function.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetFpuBits(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(20));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 424));
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 352));
            // Builds a 32-bit constant in register 1 from a sign-extended upper part and an OR'd
            // low part, then moves its raw bits into f21; the same pattern is rebuilt later and
            // stored into fields 1656 and 352.
            ctx->SetS32(1, -971243520);
            ctx->SetU64(1, ctx->GetU64(1) | 16384);
            ctx->SetFpuBits(21, ctx->GetU32(1));
            // f22 ends as the global float times the fields at 424 and 432; it is computed before
            // the branch, and it is read only when it is passed in f12 to the indirect call.
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 432));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[12], ctx->F[21]);
            var fcc0 = ctx->Cop1Condition;
            ctx->F[22] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            // If field 352 differs from the constant, sub_0011E318 is called and the float it
            // leaves in f0 decides what follows; if it is equal, control goes to the integer
            // handling in the else block.
            if (!fcc0)
            {
                // Register 31 holds the continuation address for the call, which is why its entry
                // value was saved in the frame and is reloaded before OnReturn.
                ctx->SetU64(31, 0x00102C7C);
                sub_0011E318(ctx, ram);
                // The float result is kept in f20 so it survives later calls, then compared with
                // 0.0 formed from register 0's zero bits.
                ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[0]);
                if (!ctx->Cop1Condition)
                {
                    // When field 1656 equals the constant, it is first reset from field 200;
                    // either way register 3 ends with the value at 196.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1656));
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[21]);
                    if (!ctx->Cop1Condition)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));
                    }
                    else
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1656, ctx->GetFpuBits(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));
                    }
                    // Register 2 is loaded with 9 and then with 11, so the 9 test is captured in
                    // beq0 before register 2 is reused. Value 9 runs sub_0024A360 and then the
                    // reset sequence, 11 runs the reset sequence directly, and any other value
                    // skips it.
                    ctx->SetS32(2, 9);
                    var beq0 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, 11);
                    var resetState = true;
                    if (!beq0)
                    {
                        if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                        {
                            // Without the reset, register 3 must still hold the word at offset 0
                            // of the object, because the dispatch below reads its table through
                            // it; the reset path reloads the same word at its end.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            resetState = false;
                        }
                        else
                        {
                            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                        }
                    }
                    else
                    {
                        // Register 4 is the word at 5308416 + 4294944404, which wraps to 5308416 -
                        // 22892 = 5285524. Register 5 is the sign-extended 16-bit value at offset
                        // 192 of the pointer stored in field 144.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                        ctx->SetS32(2, 5308416);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944404));
                        ctx->SetU64(31, 0x00102CE8);
                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192));
                        sub_0024A360(ctx, ram);
                        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    }
                    if (resetState)
                    {
                        // Four helpers run on the object in this fixed order, and register 4 is
                        // reloaded from register 16 before each because argument registers are not
                        // preserved across calls.
                        ctx->SetU64(31, 0x00102CF4);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0011DF60(ctx, ram);
                        ctx->SetU64(31, 0x00102CFC);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0011F618(ctx, ram);
                        ctx->SetU64(31, 0x00102D04);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0010A930(ctx, ram);
                        ctx->SetU64(31, 0x00102D0C);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0011F718(ctx, ram);
                        ctx->SetS32(2, 12);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1972));
                        ctx->SetS32(3, 1);
                        // The value 12 is stored to 196 regardless; only when the word at 1972
                        // equals 1 is field 200 also copied into 204.
                        var bne0 = ctx->GetU64(4) != ctx->GetU64(3);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196, ctx->GetU32(2));
                        if (!bne0)
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 204, ctx->GetFpuBits(0));
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    }
                    // Float arguments for the indirect call: f12 = f22, f13 = field 352 and f14 =
                    // f20.
                    ctx->SetFpuBits(12, ctx->GetFpuBits(22));
                    ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 352));
                    ctx->SetFpuBits(14, ctx->GetFpuBits(20));
                    // The object's first word points to a table: the signed 16-bit value at +368
                    // is added to the object pointer to form register 4, and the word at +372 is
                    // the target, so an adjust of 8 passes object + 8.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 368));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 372));
                    var uint0 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x00102D48);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // The integer result of the indirect call comes back in register 2.
                    RuntimeDispatcher.CallIndirect(uint0, ctx, ram);
                    // Register 4 is reset to the object on both outcomes, so it is also the
                    // argument for sub_0011F1E8 below.
                    var beq1 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // A nonzero result stores the same constant that f21 holds into both 1656 and
                    // 352 and then calls sub_0011F1E8.
                    if (!beq1)
                    {
                        ctx->SetS32(1, -971243520);
                        ctx->SetU64(1, ctx->GetU64(1) | 16384);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1656, ctx->GetFpuBits(0));
                        ctx->SetU64(31, 0x00102D6C);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 352, ctx->GetFpuBits(0));
                        sub_0011F1E8(ctx, ram);
                    }
                }
                else
                {
                    // When sub_0011E318 gave 0.0, only sub_0011F1E8 runs, skipping both the mode
                    // handling and the indirect call.
                    ctx->SetU64(31, 0x00102D7C);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0011F1E8(ctx, ram);
                }
                // Every path where field 352 was unequal ends here: sub_0011FDF0 gets the object
                // in register 4 and field 200 in f12.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00102D88);
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 200));
                sub_0011FDF0(ctx, ram);
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));
                ctx->SetS32(2, 10);
                var finished = false;
                // If 196 is not 10, register 2 takes the pointer in field 148 and control moves to
                // the shared tail below.
                if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
                }
                else
                {
                    // With 196 equal to 10, field 348 decides the path: if it is not 10, a flag is
                    // cleared and the tail still runs; if it is 10, the flag is handled and the
                    // function ends.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 348));
                    if (!(ctx->GetU64(2) == ctx->GetU64(3)))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708));
                        // The mask -16842752 | 65535 is 0xFEFFFFFF as a 32-bit word, so this
                        // clears bit 24 of field 1708, the bit tested with 16777216 in the other
                        // branch.
                        ctx->SetS32(2, -16842752);
                        ctx->SetU64(2, ctx->GetU64(2) | 65535);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                        ctx->SetU64(31, 0x00102E30);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708, ctx->GetU32(3));
                        sub_0011F468(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
                    }
                    else
                    {
                        // Only when bit 24 of 1708 is set does sub_003F3B20 run, with register 4 =
                        // the field-148 pointer + 924 and register 5 = 1.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708));
                        ctx->SetS32(3, 16777216);
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                        var beq2 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(5, 1);
                        if (!beq2)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148));
                            ctx->SetU64(31, 0x00102DCC);
                            ctx->SetS32(4, ctx->GetS32(4) + 924);
                            sub_003F3B20(ctx, ram);
                            var beq3 = ctx->GetU64(2) == ctx->GetU64(0);
                            // Nine is loaded after the call so that register 5 carries the value
                            // written to both 196 and 348 when the result is nonzero.
                            ctx->SetS32(5, 9);
                            if (!beq3)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708));
                                ctx->SetS32(3, -16842752);
                                ctx->SetU64(3, ctx->GetU64(3) | 65535);
                                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196, ctx->GetU32(5));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708, ctx->GetU32(2));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x00102DF8);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 348, ctx->GetU32(5));
                                sub_0010AAC8(ctx, ram);
                                ctx->SetU64(31, 0x00102E00);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0010A930(ctx, ram);
                                ctx->SetU64(31, 0x00102E08);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0011F718(ctx, ram);
                                ctx->SetU64(31, 0x00102E10);
                                // This last helper takes the pointer in field 144 rather than the
                                // object itself.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                                sub_001DD808(ctx, ram);
                            }
                        }
                        // Whether or not the bit was set or the call succeeded, this path ends
                        // without the shared tail.
                        finished = true;
                    }
                }
                if (!finished)
                {
                    // Register 2 holds the field-148 pointer; the signed byte read through the
                    // word at pointer + 924 + 120 is an entry index, and -1 means no entry.
                    ctx->SetS32(4, -1);
                    ctx->SetS32(6, ctx->GetS32(2) + 924);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 120));
                    ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    var bne1 = ctx->GetU64(5) != ctx->GetU64(4);
                    // Register 7 keeps the field-148 pointer for the later sub_003F3B20 call.
                    ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                    if (bne1)
                    {
                        ctx->SetS32(2, 208);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 76));
                        {
                            // Entry address = word at pointer + 924 + 76 plus index * 208, so
                            // index 2 gives base + 416. The product is also written to LO and HI.
                            var result = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                            ctx->LO = (ulong)(int)result;
                            ctx->HI = (ulong)(int)(result >> 32);
                            ctx->SetS32(2, (int)result);
                        }
                        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                    }
                    else
                    {
                        // Index -1 yields a null entry, which keeps register 3 at 0 below.
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    // Register 3 becomes 1 only when an entry exists and bit 1 (value 2) of its
                    // word at +56 is set.
                    var beq4 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!beq4)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56));
                        ctx->SetU64(2, ctx->GetU64(2) & 2);
                        ctx->SetU64(3, ctx->GetU64(0) < ctx->GetU64(2) ? 1u : 0u);
                    }
                    // Field 348 is kept in register 17, which survives the calls below. Register 2
                    // ends as 14 on every path that reaches the compare step.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 348));
                    ctx->SetS32(2, 9);
                    var bne2 = ctx->GetU64(17) != ctx->GetU64(2);
                    ctx->SetS32(2, 14);
                    if (!bne2)
                    {
                        // With 348 equal to 9, either 196 = 14, or 196 = 13 with the entry flag in
                        // register 3 set, causes 196 to be set to 11, bit 23 to be cleared, and
                        // sub_0010AAC8 to be called.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));
                        var beq5 = ctx->GetU64(4) == ctx->GetU64(2);
                        ctx->SetS32(2, 13);
                        var clearFlags = true;
                        if (!beq5)
                        {
                            var bne3 = ctx->GetU64(4) != ctx->GetU64(2);
                            ctx->SetS32(2, 9);
                            if (bne3 || ctx->GetU64(3) == ctx->GetU64(0)) clearFlags = false;
                        }
                        if (clearFlags)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708));
                            // -8454144 | 65535 is 0xFF7FFFFF as a 32-bit word, so bit 23 of field
                            // 1708 is cleared.
                            ctx->SetS32(3, -8454144);
                            ctx->SetS32(4, 11);
                            ctx->SetU64(3, ctx->GetU64(3) | 65535);
                            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196, ctx->GetU32(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708, ctx->GetU32(2));
                            ctx->SetU64(31, 0x00102EC8);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_0010AAC8(ctx, ram);
                            finished = true;
                        }
                        else
                        {
                            var bne4 = ctx->GetU64(17) != ctx->GetU64(2);
                            ctx->SetS32(2, 14);
                            if (!bne4)
                            {
                                // When 196 equals 11, sub_003F3B20 is called with the saved
                                // field-148 pointer + 924 and 1.
                                ctx->SetS32(2, 11);
                                var bne5 = ctx->GetU64(4) != ctx->GetU64(2);
                                ctx->SetS32(2, 14);
                                if (!bne5)
                                {
                                    ctx->SetS32(4, ctx->GetS32(7) + 924);
                                    ctx->SetU64(31, 0x00102EF0);
                                    ctx->SetS32(5, 1);
                                    sub_003F3B20(ctx, ram);
                                    // A nonzero result writes 9 from register 17 back to 196,
                                    // clears bit 23 and calls sub_0010AAC8; both outcomes for 11
                                    // end the function.
                                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708));
                                        ctx->SetS32(2, -8454144);
                                        ctx->SetU64(2, ctx->GetU64(2) | 65535);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196, ctx->GetU32(17));
                                        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x00102F18);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708, ctx->GetU32(3));
                                        sub_0010AAC8(ctx, ram);
                                    }
                                    finished = true;
                                }
                            }
                        }
                    }
                    if (!finished)
                    {
                        var compareState = true;
                        // If 348 is not 14, register 5 takes 348 and the compare step runs.
                        if (!(ctx->GetU64(17) == ctx->GetU64(2)))
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 348));
                        }
                        else
                        {
                            // With 348 equal to 14, sub_001DD860 gets the field-144 pointer. If it
                            // returns zero, sub_00120A60 gets the object, and only if that also
                            // returns zero does the compare step run; otherwise sub_0011F618 runs
                            // and 13 is written to 196.
                            ctx->SetU64(31, 0x00102F30);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144));
                            sub_001DD860(ctx, ram);
                            compareState = false;
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetU64(31, 0x00102F40);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_00120A60(ctx, ram);
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 348));
                                    compareState = true;
                                }
                            }
                            if (!compareState)
                            {
                                ctx->SetU64(31, 0x00102F50);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0011F618(ctx, ram);
                                ctx->SetS32(2, 13);
                            }
                        }
                        var writeState = true;
                        // If 196 already equals the 348 value in register 5, nothing is written.
                        // Otherwise sub_0010AD18 runs with the object and that value, and 348 is
                        // re-read and stored to 196; for example, 348 = 12 and 196 = 9 leaves 196
                        // = 12.
                        if (compareState)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));
                            if (ctx->GetU64(5) == ctx->GetU64(2))
                            {
                                writeState = false;
                            }
                            else
                            {
                                ctx->SetU64(31, 0x00102F6C);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0010AD18(ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 348));
                            }
                        }
                        if (writeState)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196, ctx->GetU32(2));
                        }
                    }
                }
            }
            // Reloads the saved registers from the slots used on entry, then releases the frame
            // before passing register 31 to OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

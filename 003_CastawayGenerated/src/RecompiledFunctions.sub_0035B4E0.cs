/*
 * Tests two objects passed in registers 4 and 5 and returns one of three things: the third
 * argument from register 6, the result of a call made through a table reached from the second
 * object, or zero. CPU registers live in ctx and guest memory in ram. A first sub_0035AE18 call on
 * the two arguments returns the third argument at once when it reports nonzero. Otherwise both
 * objects are checked through sub_0035BAC0 against fixed addresses, followed through the word at
 * offset 8 of each returned record, and compared on flag bits and by further sub_0035AE18 calls.
 * The word at the stack pointer holds the pending result. Registers 16 to 23, 30 and 31 are saved
 * in a 176-byte frame and restored before RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4, 5 and 6, and the result leaves in register 2. Register 29
    /// acts as the stack pointer, and control goes back through RuntimeDispatcher.OnReturn rather
    /// than through the C# return.
    /// </summary>
    public static unsafe void sub_0035B4E0(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true for this entry address, the whole body is
        // skipped, leaving every register and the stack untouched.
        if (RuntimeDispatcher.CheckEntry(0x0035B4E0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        // Each saved register is stored as a full 64-bit value in its own slot, 16 bytes apart.
        // The argument moves interleaved here only overwrite a register after its value has been
        // stored.
        Ps2Memory.Write64(ctx, ram, (uint)(((uint)(ctx->GetU32(29)) + 32)), (ulong)(ctx->GetU64(17)));
        Ps2Memory.Write64(ctx, ram, (uint)(((uint)(ctx->GetU32(29)) + 16)), (ulong)(ctx->GetU64(16)));
        // Register 0 is the zero register, so this is a plain move. The first argument is kept in
        // register 17, which survives the calls below.
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(((uint)(ctx->GetU32(29)) + 112)), (ulong)(ctx->GetU64(22)));
        // The second argument is kept in register 16.
        ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(((uint)(ctx->GetU32(29)) + 160)), (ulong)(ctx->GetU64(31)));
        // The third argument is kept in register 22; it is the value returned whenever a later
        // sub_0035AE18 comparison succeeds.
        ctx->SetU64(22, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(((uint)(ctx->GetU32(29)) + 144)), (ulong)(ctx->GetU64(30)));
        Ps2Memory.Write64(ctx, ram, (uint)(((uint)(ctx->GetU32(29)) + 128)), (ulong)(ctx->GetU64(23)));
        Ps2Memory.Write64(ctx, ram, (uint)(((uint)(ctx->GetU32(29)) + 96)), (ulong)(ctx->GetU64(21)));
        Ps2Memory.Write64(ctx, ram, (uint)(((uint)(ctx->GetU32(29)) + 80)), (ulong)(ctx->GetU64(20)));
        Ps2Memory.Write64(ctx, ram, (uint)(((uint)(ctx->GetU32(29)) + 64)), (ulong)(ctx->GetU64(19)));
        // Register 31 is loaded with a fixed value before every call. This method passes its own
        // register 31 to OnReturn at exit, so each callee receives the value it hands back the
        // same way.
        ctx->SetU64(31, 3519772);
        Ps2Memory.Write64(ctx, ram, (uint)(((uint)(ctx->GetU32(29)) + 48)), (ulong)(ctx->GetU64(18)));
        // Registers 4 and 5 still hold the two original arguments here, and the answer comes back
        // in register 2.
        sub_0035AE18(ctx, ram);
        // sameEntries is true when sub_0035AE18 returned nonzero, whatever its name suggests.
        bool sameEntries = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 2 is loaded with the third argument before the test. When the first call
        // succeeds, the block is skipped and that value is returned: if sub_0035AE18 returns 1 and
        // register 6 held 0x1000, the method returns 0x1000.
        ctx->SetU64(2, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
        if (!sameEntries) {
            bool hasSecond = ctx->GetU64(16) != ctx->GetU64(0);
            // Zeroes the result slot. Every early break below reloads register 2 from it, so those
            // exits return 0 unless a store just before them wrote the third argument.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(0)));
            // Runs once; each break jumps straight to the shared epilogue.
            do {
                if (!hasSecond) {
                    // With no second object, register 10 becomes zero and control moves on to the
                    // longer checks.
                    ctx->SetU64(10, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                }
                else {
                    // Builds the sub_0035BAC0 arguments from the second object. The word at offset
                    // 4 gives a pointer p; the signed halfword at p is added to the object address
                    // for register 7; the word at p+4 goes in register 4; register 9 is the
                    // object; register 6 is 1. Registers 5 and 8 are a fixed base plus negative
                    // offsets. Every later sub_0035BAC0 call follows this pattern, varying only
                    // the object and the register-5 offset.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(16)) + 4)))));
                    ctx->SetS32(5, 3538944);
                    ctx->SetS32(8, 3538944);
                    ctx->SetS32(5, ctx->GetS32(5) + -19816);
                    // The halfword is sign-extended: a stored 0xFFF8 becomes -8, so register 7
                    // ends up as the object address minus 8.
                    ctx->SetS32(7, (int)(unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2)))))));
                    ctx->SetS32(8, ctx->GetS32(8) + -19336);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(2)) + 4)))));
                    ctx->SetS32(6, 1);
                    ctx->SetS32(7, ctx->GetS32(16) + ctx->GetS32(7));
                    ctx->SetU64(31, 3519840);
                    ctx->SetU64(9, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_0035BAC0(ctx, ram);
                    ctx->SetU64(10, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                }
                // The first check failed. The second object is now checked against base minus
                // 15928 instead, and the result replaces register 16.
                if ((ctx->GetU64(10) == ctx->GetU64(0))) {
                    if ((ctx->GetU64(16) != ctx->GetU64(0))) {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(16)) + 4)))));
                        ctx->SetS32(5, 3538944);
                        ctx->SetS32(8, 3538944);
                        ctx->SetU64(9, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetS32(7, (int)(unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2)))))));
                        ctx->SetS32(5, ctx->GetS32(5) + -15928);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(2)) + 4)))));
                        ctx->SetS32(8, ctx->GetS32(8) + -19336);
                        ctx->SetS32(7, ctx->GetS32(16) + ctx->GetS32(7));
                        ctx->SetU64(31, 3519908);
                        ctx->SetS32(6, 1);
                        sub_0035BAC0(ctx, ram);
                        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    }
                    else {
                        ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                    // The zero test is taken before register 2 is reloaded from the result slot,
                    // so a break here returns the slot value, which is 0.
                    bool noSecond = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                    if (noSecond) break;
                    bool noFirst = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!noFirst) {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(17)) + 4)))));
                        ctx->SetS32(5, 3538944);
                        ctx->SetS32(8, 3538944);
                        ctx->SetS32(5, ctx->GetS32(5) + -15928);
                        ctx->SetS32(7, (int)(unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2)))))));
                        ctx->SetS32(8, ctx->GetS32(8) + -19336);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(2)) + 4)))));
                        ctx->SetU64(9, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetS32(7, ctx->GetS32(17) + ctx->GetS32(7));
                        ctx->SetU64(31, 3519972);
                        ctx->SetS32(6, 1);
                        sub_0035BAC0(ctx, ram);
                    }
                    if ((ctx->GetU64(2) == ctx->GetU64(0))) {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                        break;
                    }
                    // Both objects are replaced by the word at offset 8 of their checked records.
                    // Register 17 reads from register 2, which holds the first object's record.
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(16)) + 8)))));
                    ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(2)) + 8)))));
                    bool noSecondNode = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    // The second object is checked against base minus 16040. On success, the
                    // record's word at offset 8 replaces the object and the word at offset 12
                    // becomes its flags in register 19; on failure the flags stay 0.
                    if (!noSecondNode) {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(16)) + 4)))));
                        ctx->SetS32(5, 3538944);
                        ctx->SetS32(8, 3538944);
                        ctx->SetS32(5, ctx->GetS32(5) + -16040);
                        ctx->SetS32(7, (int)(unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2)))))));
                        ctx->SetS32(8, ctx->GetS32(8) + -19336);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(2)) + 4)))));
                        ctx->SetS32(6, 1);
                        ctx->SetS32(7, ctx->GetS32(16) + ctx->GetS32(7));
                        ctx->SetU64(31, 3520040);
                        ctx->SetU64(9, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_0035BAC0(ctx, ram);
                    }
                    bool noSecondInfo = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(19, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!noSecondInfo) {
                        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(2)) + 8)))));
                        ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(2)) + 12)))));
                    }
                    bool noFirstNode = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    // The same step for the first object, whose flags go to register 18.
                    if (!noFirstNode) {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(17)) + 4)))));
                        ctx->SetS32(5, 3538944);
                        ctx->SetS32(8, 3538944);
                        ctx->SetS32(5, ctx->GetS32(5) + -16040);
                        ctx->SetS32(7, (int)(unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2)))))));
                        ctx->SetS32(8, ctx->GetS32(8) + -19336);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(2)) + 4)))));
                        ctx->SetS32(6, 1);
                        ctx->SetS32(7, ctx->GetS32(17) + ctx->GetS32(7));
                        ctx->SetU64(31, 3520108);
                        ctx->SetU64(9, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_0035BAC0(ctx, ram);
                    }
                    bool noFirstInfo = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!noFirstInfo) {
                        ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(2)) + 8)))));
                        ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(2)) + 12)))));
                    }
                    // Tests the low flag bit. The signed compare gives 1 only when bit 0 is set
                    // for the second object (register 19) and clear for the first (register 18);
                    // for example, 1 and 0 give 0 < 1 = 1, and the method returns 0. Register 20
                    // keeps the first object's bit 0 for the loop below.
                    ctx->SetU64(2, (ulong)(ctx->GetU64(19) & 1));
                    ctx->SetU64(20, (ulong)(ctx->GetU64(18) & 1));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(20) < ctx->GetS64(2) ? 1u : 0u)));
                    bool lowBitDiffers = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                    if (lowBitDiffers) break;
                    // The same rule for bit 1, whose masked values are 0 or 2: register 19 = 2
                    // with register 18 = 0 gives 1 and returns 0.
                    ctx->SetU64(3, (ulong)(ctx->GetU64(19) & 2));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(18) & 2));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(3) ? 1u : 0u)));
                    bool highBitDiffers = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                    if (highBitDiffers) break;
                    // Calls sub_0035AE18 with the first object in register 4 and the second in
                    // register 5. A nonzero answer stores the third argument in the slot and
                    // returns it.
                    ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3520176);
                    ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_0035AE18(ctx, ram);
                    if ((ctx->GetU64(2) != ctx->GetU64(0))) {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(22)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                        break;
                    }
                    // Otherwise sub_0035BB70 is called with registers 4 and 5 as the previous call
                    // left them. Its result becomes the second operand of another sub_0035AE18
                    // call against the first object.
                    ctx->SetU64(31, 3520192);
                    sub_0035BB70(ctx, ram);
                    ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3520204);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_0035AE18(ctx, ram);
                    // If this comparison succeeds, the third argument is returned when the second
                    // object is zero or fails a check against base minus 16264. When that check
                    // passes, control continues as if the comparison had failed.
                    if ((ctx->GetU64(2) != ctx->GetU64(0))) {
                        bool noNode = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(8, 3538944);
                        if (noNode) {
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(22)));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                            break;
                        }
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(16)) + 4)))));
                        ctx->SetS32(5, 3538944);
                        ctx->SetS32(5, ctx->GetS32(5) + -16264);
                        ctx->SetS32(7, (int)(unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2)))))));
                        ctx->SetS32(8, ctx->GetS32(8) + -19336);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(2)) + 4)))));
                        ctx->SetS32(6, 1);
                        ctx->SetS32(7, ctx->GetS32(16) + ctx->GetS32(7));
                        ctx->SetU64(31, 3520260);
                        ctx->SetU64(9, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_0035BAC0(ctx, ram);
                        if ((ctx->GetU64(2) == ctx->GetU64(0))) {
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(22)));
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                            break;
                        }
                    }
                    // Re-checks the second object against base minus 19816, the address used at
                    // the top. A nonzero result in register 10 leads to the table call.
                    if ((ctx->GetU64(16) != ctx->GetU64(0))) {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(16)) + 4)))));
                        ctx->SetS32(5, 3538944);
                        ctx->SetS32(8, 3538944);
                        ctx->SetS32(5, ctx->GetS32(5) + -19816);
                        ctx->SetS32(7, (int)(unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2)))))));
                        ctx->SetS32(8, ctx->GetS32(8) + -19336);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(2)) + 4)))));
                        ctx->SetS32(6, 1);
                        ctx->SetS32(7, ctx->GetS32(16) + ctx->GetS32(7));
                        ctx->SetU64(31, 3520324);
                        ctx->SetU64(9, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_0035BAC0(ctx, ram);
                        ctx->SetU64(10, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    }
                    else {
                        ctx->SetU64(10, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                }
                // The word at offset 4 of the register-10 record points to a table. The signed
                // halfword at offset 16 of that table adjusts the record address, and the word at
                // offset 20 is the call target. Register 5 gets the current first object, register
                // 7 the third argument, register 6 is 1, and registers 8 and 9 are zero.
                if ((ctx->GetU64(10) != ctx->GetU64(0))) {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(10)) + 4)))));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(7, (ulong)(ctx->GetU64(22) + ctx->GetU64(0)));
                    ctx->SetS32(6, 1);
                    ctx->SetS32(4, (int)(unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(((uint)(ctx->GetU32(3)) + 16)))))));
                    ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(3)) + 20)))));
                    ctx->SetU64(9, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 3520376);
                    // The adjustment is added after the target is read: a halfword of 12 makes
                    // register 4 the record address plus 12.
                    ctx->SetS32(4, ctx->GetS32(10) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    // Whatever the target returns in register 2 is stored in the slot and becomes
                    // this method's result.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(2)));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                    break;
                }
                // Reached when no table call applies. Both objects are checked against base minus
                // 15928 and replaced by the results; if either is zero, the method returns 0.
                if ((ctx->GetU64(16) != ctx->GetU64(0))) {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(16)) + 4)))));
                    ctx->SetS32(5, 3538944);
                    ctx->SetS32(8, 3538944);
                    ctx->SetU64(9, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetS32(7, (int)(unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2)))))));
                    ctx->SetS32(5, ctx->GetS32(5) + -15928);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(2)) + 4)))));
                    ctx->SetS32(8, ctx->GetS32(8) + -19336);
                    ctx->SetS32(7, ctx->GetS32(16) + ctx->GetS32(7));
                    ctx->SetU64(31, 3520440);
                    ctx->SetS32(6, 1);
                    sub_0035BAC0(ctx, ram);
                    ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                }
                else {
                    ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                }
                bool secondMissing = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                if (secondMissing) break;
                if ((ctx->GetU64(17) != ctx->GetU64(0))) {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(17)) + 4)))));
                    ctx->SetS32(5, 3538944);
                    ctx->SetS32(8, 3538944);
                    ctx->SetU64(9, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetS32(7, (int)(unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2)))))));
                    ctx->SetS32(5, ctx->GetS32(5) + -15928);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(2)) + 4)))));
                    ctx->SetS32(8, ctx->GetS32(8) + -19336);
                    ctx->SetS32(7, ctx->GetS32(17) + ctx->GetS32(7));
                    ctx->SetU64(31, 3520508);
                    ctx->SetS32(6, 1);
                    sub_0035BAC0(ctx, ram);
                    ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                }
                else {
                    ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                }
                bool firstMissing = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(30, 3538944);
                if (firstMissing) {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                    break;
                }
                // Both objects advance to the word at offset 8. Registers 30, 21 and 23 receive
                // the same base value, so the loop rebuilds each fixed address with a single
                // addition.
                ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(17)) + 8)))));
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(16)) + 8)))));
                ctx->SetS32(21, 3538944);
                ctx->SetS32(23, 3538944);
                // Each pass does the following in order. It checks both objects against base minus
                // 16040 and reads their followed word and flags, then compares flag bits and calls
                // sub_0035AE18 on the pair. Finally it re-checks both against base minus 15928 and
                // advances each by its offset-8 word. Failed flag tests and zero objects after the
                // re-check end the loop and return the slot value.
                while (true) {
                    bool noSecondEntry = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!noSecondEntry) {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(16)) + 4)))));
                        ctx->SetS32(5, ctx->GetS32(30) + -16040);
                        ctx->SetS32(6, 1);
                        ctx->SetS32(8, ctx->GetS32(21) + -19336);
                        ctx->SetS32(7, (int)(unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2)))))));
                        ctx->SetU64(9, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(2)) + 4)))));
                        ctx->SetU64(31, 3520724);
                        ctx->SetS32(7, ctx->GetS32(16) + ctx->GetS32(7));
                        sub_0035BAC0(ctx, ram);
                    }
                    bool noSecondData = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(19, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!noSecondData) {
                        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(2)) + 8)))));
                        ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(2)) + 12)))));
                    }
                    bool noFirstEntry = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!noFirstEntry) {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(17)) + 4)))));
                        ctx->SetS32(5, ctx->GetS32(30) + -16040);
                        ctx->SetS32(6, 1);
                        ctx->SetS32(8, ctx->GetS32(21) + -19336);
                        ctx->SetS32(7, (int)(unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2)))))));
                        ctx->SetU64(9, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(2)) + 4)))));
                        ctx->SetU64(31, 3520784);
                        ctx->SetS32(7, ctx->GetS32(17) + ctx->GetS32(7));
                        sub_0035BAC0(ctx, ram);
                    }
                    bool noFirstData = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(18, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!noFirstData) {
                        ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(2)) + 8)))));
                        ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(2)) + 12)))));
                    }
                    ctx->SetU64(6, (ulong)(ctx->GetU64(19) & 1));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(18) & 1));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(5) < ctx->GetS64(6) ? 1u : 0u)));
                    bool lowBitLess = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(19) & 2));
                    if (lowBitLess) {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                        break;
                    }
                    ctx->SetU64(3, (ulong)(ctx->GetU64(18) & 2));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(4) ? 1u : 0u)));
                    bool highBitLess = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                    if (highBitLess) break;
                    if (((ctx->GetU64(20) != ctx->GetU64(0)))) {
                        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    }
                    else {
                        ctx->SetU64(2, (ulong)((ctx->GetS64(6) < ctx->GetS64(5) ? 1u : 0u)));
                        bool lowBitGreater = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(3) ? 1u : 0u)));
                        if (lowBitGreater) {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                            break;
                        }
                        bool highBitGreater = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                        if (highBitGreater) {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                            break;
                        }
                    }
                    // The first object goes in register 4 and the second in register 5 for
                    // sub_0035AE18; a nonzero answer returns the third argument.
                    ctx->SetU64(31, 3520872);
                    ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_0035AE18(ctx, ram);
                    if ((ctx->GetU64(2) != ctx->GetU64(0))) {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), (uint)(ctx->GetU32(22)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                        break;
                    }
                    // Both objects are checked against base minus 15928 and replaced by the
                    // results or by zero.
                    if ((ctx->GetU64(17) != ctx->GetU64(0))) {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(17)) + 4)))));
                        ctx->SetU64(9, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetS32(5, ctx->GetS32(23) + -15928);
                        ctx->SetS32(6, 1);
                        ctx->SetS32(7, (int)(unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2)))))));
                        ctx->SetS32(8, ctx->GetS32(21) + -19336);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(2)) + 4)))));
                        ctx->SetU64(31, 3520592);
                        ctx->SetS32(7, ctx->GetS32(17) + ctx->GetS32(7));
                        sub_0035BAC0(ctx, ram);
                        ctx->SetU64(17, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    }
                    else {
                        ctx->SetU64(17, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                    if ((ctx->GetU64(16) != ctx->GetU64(0))) {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(16)) + 4)))));
                        ctx->SetU64(9, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetS32(5, ctx->GetS32(23) + -15928);
                        ctx->SetS32(6, 1);
                        ctx->SetS32(7, (int)(unchecked((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2)))))));
                        ctx->SetS32(8, ctx->GetS32(21) + -19336);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(2)) + 4)))));
                        ctx->SetU64(31, 3520644);
                        ctx->SetS32(7, ctx->GetS32(16) + ctx->GetS32(7));
                        sub_0035BAC0(ctx, ram);
                        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    }
                    else {
                        ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                    bool firstEnded = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                    if (firstEnded) break;
                    bool secondEnded = ctx->GetU64(16) == ctx->GetU64(0);
                    // Register 2 is set to the inverted bit 0 of the first object's flags before
                    // the branch. For example, register 18 = 2 gives (2^1)&1 = 1.
                    ctx->SetU64(2, (ulong)(ctx->GetU64(18) ^ 1));
                    if (secondEnded) {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
                        break;
                    }
                    // Both objects advance through their offset-8 words before the next pass.
                    ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(17)) + 8)))));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1));
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(((uint)(ctx->GetU32(16)) + 8)))));
                    // When the first object's flag bit 0 is clear, register 20 is zeroed. The loop
                    // only ever zeroes it, so from then on every pass uses the exact-match rule.
                    if ((ctx->GetU64(2) != 0)) {
                        ctx->SetU64(20, (ulong)(ctx->GetU64(0)));
                    }
                }
            } while (false);
        }
        // Restores each saved register from the offset it was stored at, then releases the frame.
        // Register 2 is left alone and carries the result.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(((uint)(ctx->GetU32(29)) + 160))));
        ctx->SetU64(30, Ps2Memory.Read64(ctx, ram, (uint)(((uint)(ctx->GetU32(29)) + 144))));
        ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, (uint)(((uint)(ctx->GetU32(29)) + 128))));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, (uint)(((uint)(ctx->GetU32(29)) + 112))));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, (uint)(((uint)(ctx->GetU32(29)) + 96))));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, (uint)(((uint)(ctx->GetU32(29)) + 80))));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, (uint)(((uint)(ctx->GetU32(29)) + 64))));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (uint)(((uint)(ctx->GetU32(29)) + 48))));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)(((uint)(ctx->GetU32(29)) + 32))));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(((uint)(ctx->GetU32(29)) + 16))));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        // Control goes back through RuntimeDispatcher.OnReturn, using the restored register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Runs one update pass for the object whose address arrives in register 4, working on emulated CPU
 * state in ctx and guest memory in ram. It first walks a list of entries linked through offset 64.
 * For each entry it may notify it, step a countdown at offset 56 that moves the value at 60 toward
 * the target at 40, and send records to a shared object. Some entries are also gathered into a
 * temporary array on the stack. Each nonzero gathered entry then gets one table call, and the
 * array's storage is passed to sub_003C0540. Finally a countdown at offset 16 or a second list
 * from offset 8 (linked through 44) sets float levels on the shared object, and the saved
 * registers are restored before OnReturn.
 */
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 29 is the guest stack pointer, register 31 the return address and register 0 reads
    /// as zero. Registers 4 to 7 carry call arguments, register 2 and FPU register 0 carry results,
    /// and registers 16 to 20 and FPU registers 20 to 22 keep values across calls because they are
    /// saved and restored here.
    /// </summary>
    public static unsafe void sub_001F41F8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped before any frame is built, so no
        // register or stack slot is touched on that path.
        if (RuntimeDispatcher.CheckEntry(2048504U, ctx, ram))
        {
            return;
        }

        // Reserves 224 bytes of guest stack. The matching +224 at the end must stay paired with
        // this, and every sp-relative offset used below (0 to 208) lies inside this frame.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        // Register 2 gets a base constant. Adding 4294944492 wraps modulo 2^32, so the load at 22
        // reads the word 22804 bytes below that base.
        ctx->SetS32(2, 5308416);
        uint addr = unchecked(ctx->GetU32(29) + 144U);
        Ps2Memory.Write128(ctx, ram, addr, ctx->GetVec(18));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944492U));
        // Register 18 keeps the incoming object pointer for the whole routine. Adding register 0
        // makes this a plain copy that survives every call below.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        uint addr2 = unchecked(ctx->GetU32(29) + 176U);
        Ps2Memory.Write128(ctx, ram, addr2, ctx->GetVec(16));
        uint addr3 = unchecked(ctx->GetU32(29) + 160U);
        Ps2Memory.Write128(ctx, ram, addr3, ctx->GetVec(17));
        uint addr4 = unchecked(ctx->GetU32(29) + 128U);
        Ps2Memory.Write128(ctx, ram, addr4, ctx->GetVec(19));
        uint addr5 = unchecked(ctx->GetU32(29) + 112U);
        Ps2Memory.Write128(ctx, ram, addr5, ctx->GetVec(20));
        uint addr6 = unchecked(ctx->GetU32(29) + 96U);
        // Register 31 is saved as 64 bits because every call below loads a new return address into
        // it.
        Ps2Memory.Write64(ctx, ram, addr6, ctx->GetU64(31));
        uint addr7 = unchecked(ctx->GetU32(29) + 208U);
        Ps2Memory.Write32(ctx, ram, addr7, ctx->GetFpuBits(22));
        uint addr8 = unchecked(ctx->GetU32(29) + 200U);
        Ps2Memory.Write32(ctx, ram, addr8, ctx->GetFpuBits(21));
        // The word loaded at 22 selects the path. When it is zero, sub_001F3F58 is called at once
        // with the object. Otherwise sub_0040D9C0 is asked first with a global word and that
        // structure's word at offset 32, and sub_001F3F58 runs only if register 2 comes back
        // nonzero.
        bool ugt1 = ctx->GetU64(3) == ctx->GetU64(0);
        uint addr9 = unchecked(ctx->GetU32(29) + 192U);
        Ps2Memory.Write32(ctx, ram, addr9, ctx->GetFpuBits(20));
        if (!ugt1)
        {
            ctx->SetS32(2, 5832704);
            uint addr383 = unchecked(ctx->GetU32(3) + 32U);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addr383));
            // Register 31 is set to a fixed address before each direct or indirect call, and the
            // callee returns through it; the same step appears before every later call.
            ctx->SetU64(31, 2048576UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28656U));
            sub_0040D9C0(ctx, ram);
            bool eq2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4849664);
            if (!eq2)
            {
                ctx->SetU64(31, 2048592UL);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_001F3F58(ctx, ram);
                ctx->SetS32(2, 4849664);
            }
        }
        else
        {
            ctx->SetU64(31, 2048608UL);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_001F3F58(ctx, ram);
            ctx->SetS32(2, 4849664);
        }

        // Base plus 1656 holds an object pointer. Its dispatch table is read from offset 0, a
        // signed 16-bit adjustment from table offset 40 and a target from table offset 44. The
        // adjustment is added to the object pointer for register 4, and register 5 carries a
        // constant address. The same table-call shape recurs throughout with other offsets.
        ctx->SetS32(5, 5767168);
        uint addr426 = unchecked(ctx->GetU32(2) + 1656U);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, addr426));
        ctx->SetS32(5, ctx->GetS32(5) + -19736);
        uint addr427 = unchecked(ctx->GetU32(6));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr427));
        uint addr428 = unchecked(ctx->GetU32(2) + 40U);
        ctx->SetS32(4, (short)(int)Ps2Memory.Read16(ctx, ram, addr428));
        uint addr429 = unchecked(ctx->GetU32(2) + 44U);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, addr429));
        uint r1430 = ctx->GetU32(3);
        ctx->SetU64(31, 2048644UL);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(r1430, ctx, ram);
        ctx->SetS32(2, 5308416);
        // The words at sp+0, sp+4 and sp+8 start at zero and serve as the begin, end and limit of
        // a temporary array of 4-byte entries. The loop fills it, and the code after the loop
        // reads it back.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        uint addr431 = unchecked(ctx->GetU32(29) + 4U);
        Ps2Memory.Write32(ctx, ram, addr431, ctx->GetU32(0));
        // The float result of that call arrives in FPU register 0. Copying it to FPU register 20,
        // which is preserved across calls, keeps it as the threshold tested at 137 for every
        // entry.
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        uint addr432 = unchecked(ctx->GetU32(29) + 8U);
        Ps2Memory.Write32(ctx, ram, addr432, ctx->GetU32(0));
        // Wrapping addition again: 4294944384 reaches 22912 below the base. The pointer found
        // there yields a sign-extended halfword at its offset 88, which becomes the new byte at
        // offset 28 of the object.
        uint addr433 = unchecked(ctx->GetU32(2) + 4294944384U);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addr433));
        uint addr434 = unchecked(ctx->GetU32(18) + 28U);
        ctx->SetS32(6, (sbyte)Ps2Memory.Read8(ctx, ram, addr434));
        uint addr435 = unchecked(ctx->GetU32(5) + 88U);
        ctx->SetS32(3, (short)(int)Ps2Memory.Read16(ctx, ram, addr435));
        uint addr436 = unchecked(ctx->GetU32(18) + 4U);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, addr436));
        // Shifting left, then arithmetically right, by 24 sign-extends the low byte of register 3
        // to match the old byte. For example, a halfword 0x0105 gives 5; if the old byte was also
        // 5, the XOR at 102 is 0.
        ctx->SetS32(2, (int)ctx->GetU32(3) << 24);
        uint addr437 = unchecked(ctx->GetU32(18) + 28U);
        Ps2Memory.Write8(ctx, ram, addr437, (byte)ctx->GetU32(3));
        ctx->SetS32(2, ctx->GetS32(2) >> 24);
        uint addr438 = unchecked(ctx->GetU32(29) + 64U);
        // The first entry pointer, from offset 4 of the object, is parked at sp+64. The loop
        // reloads the current entry from this slot after every call rather than relying on
        // registers 2 to 8.
        Ps2Memory.Write32(ctx, ram, addr438, ctx->GetU32(4));
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(6));
        bool ne3 = ctx->GetU64(4) == ctx->GetU64(0);
        // Unsigned 0 < x is 1 exactly when x is nonzero, so register 20 records whether the byte
        // at offset 28 changed. It decides, for every entry, whether the extra record path at 382
        // runs.
        ctx->SetU64(20, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
        // A zero word at offset 4, meaning an empty list, skips the loop entirely, and the array
        // stays empty.
        if (!ne3)
        {
            // Registers 17 and 16 point at two stack records at sp+32 and sp+16, and register 19
            // holds the global base. All three survive calls, so they are set once, outside the
            // loop.
            ctx->SetS32(17, ctx->GetS32(29) + 32);
            ctx->SetS32(19, 4849664);
            ctx->SetS32(16, ctx->GetS32(29) + 16);
            bool ubne;
            do
            {
                // Each pass takes the current entry, decides from its words at 20, 24 and 4
                // whether to notify it, then uses the word at 36 to gate the countdown and record
                // work. The next entry comes from offset 64.
                uint addr439 = unchecked(ctx->GetU32(29) + 64U);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, addr439));
                uint addr440 = unchecked(ctx->GetU32(3) + 20U);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr440));
                // When the word at offset 20, or the one at 24, is zero, no threshold test is
                // made, and register 2 just takes the word at offset 36.
                bool eq5 = ctx->GetU64(2) == ctx->GetU64(0);
                if (eq5)
                {
                    uint addr441 = unchecked(ctx->GetU32(3) + 36U);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr441));
                }
                else
                {
                    uint addr442 = unchecked(ctx->GetU32(3) + 24U);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr442));
                    bool eq7 = ctx->GetU64(2) == ctx->GetU64(0);
                    if (eq7)
                    {
                        uint addr443 = unchecked(ctx->GetU32(3) + 36U);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr443));
                    }
                    else
                    {
                        uint addr444 = unchecked(ctx->GetU32(3) + 4U);
                        // The entry's word at offset 4 is read as a float. The entry is handled
                        // further only when that float is less than or equal to the value saved in
                        // FPU register 20 at 85.
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, addr444));
                        ctx->Cop1Condition = Ps2Float.CompareLe(
                            ctx->F[0],
                            ctx->F[20]
                        );
                        bool fcne = !ctx->Cop1Condition;
                        // Register 2 is given the base before the branch so the global load at 148
                        // can use it. When the branch is skipped, it is overwritten at 182.
                        ctx->SetS32(2, 5832704);
                        if (!fcne)
                        {
                            uint addr445 = unchecked(ctx->GetU32(3) + 32U);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addr445));
                            ctx->SetU64(31, 2048780UL);
                            ctx->SetS32(
                                4,
                                (int)Ps2Memory.Read32(
                                    ctx,
                                    ram,
                                    ctx->GetU32(2) + 28656U
                                )
                            );
                            // sub_0040D9C0 gets the global word in register 4 and the entry's word
                            // at 32 in register 5. A nonzero result in register 2 leads to a table
                            // call on the entry itself.
                            sub_0040D9C0(ctx, ram);
                            bool eq9 = ctx->GetU64(2) == ctx->GetU64(0);
                            uint addr446 = unchecked(ctx->GetU32(29) + 64U);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addr446));
                            if (!eq9)
                            {
                                // For entries, the dispatch table pointer sits at offset 8, not 0.
                                // The adjustment at table offset 32 and the target at 36 are used,
                                // with the adjusted entry pointer in register 4.
                                uint addr447 = unchecked(ctx->GetU32(5) + 8U);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, addr447));
                                uint addr448 = unchecked(ctx->GetU32(3) + 32U);
                                ctx->SetS32(
                                    4,
                                    (short)(int)Ps2Memory.Read16(ctx, ram, addr448)
                                );
                                uint addr449 = unchecked(ctx->GetU32(3) + 36U);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr449));
                                uint r2450 = ctx->GetU32(2);
                                ctx->SetU64(31, 2048808UL);
                                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(r2450, ctx, ram);
                            }

                            // The current entry is reloaded from sp+64 because register 3 may have
                            // changed across the calls.
                            uint addr451 = unchecked(ctx->GetU32(29) + 64U);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, addr451));
                        }

                        uint addr452 = unchecked(ctx->GetU32(3) + 36U);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr452));
                    }
                }

                // A zero word at offset 36 skips all per-entry work below; register 2 then just
                // holds the entry, ready for the link read at 439.
                bool eq11 = ctx->GetU64(2) == ctx->GetU64(0);
                uint addr453 = unchecked(ctx->GetU32(29) + 64U);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr453));
                if (!eq11)
                {
                    uint addr454 = unchecked(ctx->GetU32(3) + 56U);
                    // The word at offset 56 counts remaining steps. Zero means no stepping is
                    // active, and only the array check at 345 runs for this entry.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr454));
                    bool ne12 = ctx->GetU64(2) != ctx->GetU64(0);
                    // Register 6 holds the count minus one. It is written back as the new count at
                    // 202 before its sign is tested, and it stays in register 8 as the divisor
                    // size.
                    ctx->SetS32(6, ctx->GetS32(2) + -1);
                    bool checkSlot = true;
                    if (ne12)
                    {
                        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                        ctx->SetU64(8, ctx->GetU64(6) + ctx->GetU64(0));
                        bool gts15 = ctx->GetS64(8) > 0L;
                        uint addr458 = unchecked(ctx->GetU32(3) + 56U);
                        Ps2Memory.Write32(ctx, ram, addr458, ctx->GetU32(6));
                        // When the decremented count is no longer positive (it was 1), the count
                        // is cleared and sub_001F49E0 gets the entry and its word at 40 in
                        // register 5. checkSlot stays true.
                        if (!gts15)
                        {
                            uint addr459 = unchecked(ctx->GetU32(4) + 56U);
                            Ps2Memory.Write32(ctx, ram, addr459, ctx->GetU32(0));
                            ctx->SetU64(31, 2048900UL);
                            uint addr460 = unchecked(ctx->GetU32(4) + 40U);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addr460));
                            sub_001F49E0(ctx, ram);
                            uint addr461 = unchecked(ctx->GetU32(29) + 64U);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, addr461));
                        }
                        else
                        {
                            // While steps remain, the value at offset 60 is moved toward the
                            // target at 40, and the array check is skipped for this entry.
                            checkSlot = false;
                            uint addr465 = unchecked(ctx->GetU32(3) + 40U);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, addr465));
                            uint addr466 = unchecked(ctx->GetU32(3) + 60U);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr466));
                            ctx->SetS32(5, ctx->GetS32(7) - ctx->GetS32(2));
                            bool ne18 = ctx->GetU64(5) != ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                            // A zero difference means the value already equals the target. The
                            // count is cleared and sub_001F49E0 is called with the target in
                            // register 5, just as when the count runs out.
                            if (!ne18)
                            {
                                ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
                                ctx->SetU64(31, 2048996UL);
                                uint addr467 = unchecked(ctx->GetU32(3) + 56U);
                                Ps2Memory.Write32(ctx, ram, addr467, ctx->GetU32(0));
                                sub_001F49E0(ctx, ram);
                            }
                            else
                            {
                                // The difference d is divided by the remaining count n, rounding
                                // away from zero: (d-1+n)/n when d is positive, (d+1-n)/n when it
                                // is negative. Example: target 10, value 3, stored count 4, so n=3
                                // and d=7; (7-1+3)/3=3 and the value becomes 6. Next tick n=2,
                                // d=4, 5/2=2, value 8. For d=-7, n=3: -9/3 gives -3.
                                bool gts19 = ctx->GetS64(5) >= 0L;
                                ctx->SetS32(2, ctx->GetS32(5) + -1);
                                if (!gts19)
                                {
                                    ctx->SetS32(2, ctx->GetS32(5) + 1);
                                    ctx->SetS32(5, ctx->GetS32(2) - ctx->GetS32(8));
                                }
                                else
                                {
                                    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(6));
                                }

                                uint addr468 = unchecked(ctx->GetU32(29) + 64U);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, addr468));
                                // Registers 6 and 7 point to stack words at sp+68 and sp+72. They
                                // are set here and left untouched by the division so that
                                // sub_0024B8B0 at 300 receives them.
                                ctx->SetS32(6, ctx->GetS32(29) + 68);
                                ctx->SetS32(7, ctx->GetS32(29) + 72);
                                uint addr469 = unchecked(ctx->GetU32(4) + 56U);
                                // The divisor is re-read from offset 56, which now holds the
                                // decremented count written at 202, so on this path it is at least
                                // 1.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr469));
                                {
                                    // Quotient goes to LO and remainder to HI, truncating toward
                                    // zero as C# does: 7/2 gives 3 and 1, and -7/2 gives -3 and
                                    // -1. A zero divisor and int.MinValue / -1 are handled
                                    // explicitly so no .NET exception is thrown.
                                    int dividend = ctx->GetS32(5);
                                    int divisor = ctx->GetS32(2);
                                    if (divisor == 0)
                                    {
                                        ctx->LO = unchecked((ulong)(dividend < 0 ? 1L : -1L));
                                        ctx->HI = unchecked((ulong)dividend);
                                    }
                                    else if (dividend == int.MinValue && divisor == -1)
                                    {
                                        ctx->LO = unchecked(
                                            (ulong)(long)int.MinValue
                                        );
                                        ctx->HI = 0;
                                    }
                                    else
                                    {
                                        ctx->LO = unchecked((ulong)(dividend / divisor));
                                        ctx->HI = unchecked((ulong)(dividend % divisor));
                                    }
                                }

                                // Break is called after the division, and only when the divisor
                                // register is zero.
                                bool eq20 = ctx->GetU64(2) == ctx->GetU64(0);
                                if (eq20)
                                {
                                    RuntimeDispatcher.Break(
                                        ctx,
                                        ram,
                                        7U
                                    );
                                }

                                uint addr470 = unchecked(ctx->GetU32(4) + 60U);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, addr470));
                                // The quotient is added to the value at offset 60 and stored back.
                                // That new value is then passed to sub_0024B8B0.
                                ctx->SetU64(5, ctx->LO);
                                ctx->SetS32(
                                    3,
                                    ctx->GetS32(3) + ctx->GetS32(5)
                                );
                                uint addr471 = unchecked(ctx->GetU32(4) + 60U);
                                Ps2Memory.Write32(ctx, ram, addr471, ctx->GetU32(3));
                                // The record at sp+32 gets its first word cleared before the call
                                // and ORed with 3 afterwards, so its low two bits are always set
                                // when it is passed on. Its words at 36 and 40 take the two floats
                                // read back from sp+68 and sp+72.
                                uint addr472 = unchecked(ctx->GetU32(29) + 32U);
                                Ps2Memory.Write32(ctx, ram, addr472, ctx->GetU32(0));
                                uint addr473 = unchecked(ctx->GetU32(29) + 64U);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, addr473));
                                ctx->SetU64(31, 2049088UL);
                                uint addr474 = unchecked(ctx->GetU32(4) + 60U);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addr474));
                                // sub_0024B8B0 is called with the entry in register 4, its new
                                // value in register 5, and the two stack word addresses in
                                // registers 6 and 7.
                                sub_0024B8B0(ctx, ram);
                                uint addr475 = unchecked(ctx->GetU32(29) + 32U);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr475));
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                uint addr476 = unchecked(ctx->GetU32(29) + 68U);
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, addr476));
                                uint addr477 = unchecked(ctx->GetU32(29) + 72U);
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, addr477));
                                ctx->SetU64(2, ctx->GetU64(2) | 3UL);
                                uint addr478 = unchecked(ctx->GetU32(29) + 64U);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, addr478));
                                uint addr479 = unchecked(ctx->GetU32(29) + 32U);
                                Ps2Memory.Write32(ctx, ram, addr479, ctx->GetU32(2));
                                uint addr480 = unchecked(ctx->GetU32(29) + 36U);
                                Ps2Memory.Write32(ctx, ram, addr480, ctx->GetFpuBits(0));
                                ctx->SetU64(31, 2049128UL);
                                uint addr481 = unchecked(ctx->GetU32(29) + 40U);
                                Ps2Memory.Write32(ctx, ram, addr481, ctx->GetFpuBits(1));
                                // sub_0024B5A8 gets the entry in register 4 and the address of the
                                // record at sp+32 in register 5.
                                sub_0024B5A8(ctx, ram);
                                // The shared object comes from the global at base+1648. Its table
                                // entry at 192/196 is called with register 5 set to the entry's
                                // word at 36 and register 6 set to the record address.
                                uint addr482 = unchecked(ctx->GetU32(19) + 1648U);
                                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, addr482));
                                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                                uint addr483 = unchecked(ctx->GetU32(29) + 64U);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr483));
                                ctx->SetS32(
                                    3,
                                    (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))
                                );
                                uint addr484 = unchecked(ctx->GetU32(2) + 36U);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addr484));
                                uint addr485 = unchecked(ctx->GetU32(3) + 192U);
                                ctx->SetS32(
                                    4,
                                    (short)(int)Ps2Memory.Read16(ctx, ram, addr485)
                                );
                                uint addr486 = unchecked(ctx->GetU32(3) + 196U);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr486));
                                uint r3487 = ctx->GetU32(2);
                                ctx->SetU64(31, 2049164UL);
                                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(r3487, ctx, ram);
                            }
                        }
                    }

                    // checkSlot is true only when the countdown was zero or has just run out. In
                    // that case, an entry whose word at 12 is zero is added to the stack array.
                    if (checkSlot)
                    {
                        uint addr455 = unchecked(ctx->GetU32(3) + 12U);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr455));
                        bool ne13 = ctx->GetU64(2) != ctx->GetU64(0);
                        uint addr456 = unchecked(ctx->GetU32(29) + 4U);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addr456));
                        // Unsigned end < limit means there is room. For example, end 0x1008 and
                        // limit 0x1010 leave two slots; the entry is stored at end, and end grows
                        // by 4.
                        if (!ne13)
                        {
                            uint addr457 = unchecked(ctx->GetU32(29) + 8U);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr457));
                            ctx->SetU64(
                                2,
                                (ulong)(
                                    ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0
                                )
                            );
                            bool ne14 = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(6, ctx->GetS32(29) + 64);
                            if (ne14)
                            {
                                ctx->SetS32(2, ctx->GetS32(5) + 4);
                                uint addr462 = unchecked(ctx->GetU32(29) + 4U);
                                Ps2Memory.Write32(ctx, ram, addr462, ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3));
                            }
                            else
                            {
                                // Otherwise sub_0023EE28 gets the array header address (sp) in
                                // register 4 and the address of the slot holding the entry (sp+64)
                                // in register 6.
                                ctx->SetU64(31, 2048956UL);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_0023EE28(ctx, ram);
                            }
                        }
                    }

                    // Register 6 is set to sp+76 whether or not the branch runs; only the call at
                    // 392 uses it.
                    bool eq21 = ctx->GetU64(20) == ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(29) + 76);
                    // When the byte at offset 28 changed, every entry with a nonzero word at 36
                    // also takes this record path. It uses the record at sp+16 and floats from
                    // sp+76 and sp+80. It mirrors 293 to 340 but leaves the countdown alone.
                    if (!eq21)
                    {
                        uint addr488 = unchecked(ctx->GetU32(29) + 64U);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, addr488));
                        uint addr489 = unchecked(ctx->GetU32(29) + 16U);
                        Ps2Memory.Write32(ctx, ram, addr489, ctx->GetU32(0));
                        ctx->SetS32(7, ctx->GetS32(29) + 80);
                        ctx->SetU64(31, 2049192UL);
                        uint addr490 = unchecked(ctx->GetU32(4) + 60U);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addr490));
                        sub_0024B8B0(ctx, ram);
                        uint addr491 = unchecked(ctx->GetU32(29) + 16U);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr491));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        uint addr492 = unchecked(ctx->GetU32(29) + 76U);
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, addr492));
                        uint addr493 = unchecked(ctx->GetU32(29) + 80U);
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, addr493));
                        ctx->SetU64(2, ctx->GetU64(2) | 3UL);
                        uint addr494 = unchecked(ctx->GetU32(29) + 64U);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, addr494));
                        uint addr495 = unchecked(ctx->GetU32(29) + 16U);
                        Ps2Memory.Write32(ctx, ram, addr495, ctx->GetU32(2));
                        uint addr496 = unchecked(ctx->GetU32(29) + 20U);
                        Ps2Memory.Write32(ctx, ram, addr496, ctx->GetFpuBits(0));
                        ctx->SetU64(31, 2049232UL);
                        uint addr497 = unchecked(ctx->GetU32(29) + 24U);
                        Ps2Memory.Write32(ctx, ram, addr497, ctx->GetFpuBits(1));
                        sub_0024B5A8(ctx, ram);
                        uint addr498 = unchecked(ctx->GetU32(19) + 1648U);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, addr498));
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        uint addr499 = unchecked(ctx->GetU32(29) + 64U);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr499));
                        ctx->SetS32(
                            3,
                            (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))
                        );
                        uint addr500 = unchecked(ctx->GetU32(2) + 36U);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addr500));
                        uint addr501 = unchecked(ctx->GetU32(3) + 192U);
                        ctx->SetS32(
                            4,
                            (short)(int)Ps2Memory.Read16(ctx, ram, addr501)
                        );
                        uint addr502 = unchecked(ctx->GetU32(3) + 196U);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr502));
                        uint r7503 = ctx->GetU32(2);
                        ctx->SetU64(31, 2049268UL);
                        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(r7503, ctx, ram);
                    }

                    uint addr504 = unchecked(ctx->GetU32(29) + 64U);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr504));
                }

                // The next entry comes from offset 64 of the current one and replaces the slot at
                // sp+64. A zero link ends the loop.
                uint addr505 = unchecked(ctx->GetU32(2) + 64U);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, addr505));
                ubne = ctx->GetU64(3) != ctx->GetU64(0);
                uint addr506 = unchecked(ctx->GetU32(29) + 64U);
                Ps2Memory.Write32(ctx, ram, addr506, ctx->GetU32(3));
            }
            while (ubne);
        }

        // The array size in entries is (end - begin) >> 2; for example, begin 0x1000 and end
        // 0x100C give 3.
        uint addr507 = unchecked(ctx->GetU32(29) + 4U);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, addr507));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, ctx->GetS32(17) - ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        bool ne22 = ctx->GetU64(2) != ctx->GetU64(0);
        uint addr508 = unchecked(ctx->GetU32(29) + 4U);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addr508));
        // Even with a count of zero, register 2 is set to begin < end for the test at 508.
        if (!ne22)
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
        }
        else
        {
            ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
            bool eq23 = ctx->GetU64(16) == ctx->GetU64(17);
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
            if (!eq23)
            {
                // Each array slot is read in turn. Nonzero items get their table entry 152/156
                // called with register 5 set to 3, reading the table pointer from offset 8 of the
                // item.
                uint addr509 = unchecked(ctx->GetU32(16));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, addr509));
                while (true)
                {
                    bool eq24 = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!eq24)
                    {
                        uint addr510 = unchecked(ctx->GetU32(6) + 8U);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr510));
                        uint addr511 = unchecked(ctx->GetU32(2) + 152U);
                        ctx->SetS32(
                            4,
                            (short)(int)Ps2Memory.Read16(ctx, ram, addr511)
                        );
                        uint addr512 = unchecked(ctx->GetU32(2) + 156U);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, addr512));
                        uint r3513 = ctx->GetU32(3);
                        ctx->SetU64(31, 2049356UL);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(r3513, ctx, ram);
                    }

                    // Register 16 advances 4 bytes per slot, and the loop stops when it equals the
                    // end pointer kept in register 17.
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    bool eq25 = ctx->GetU64(16) == ctx->GetU64(17);
                    if (eq25)
                    {
                        break;
                    }

                    uint addr514 = unchecked(ctx->GetU32(16));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, addr514));
                }

                // Begin and end are re-read from the frame because the table calls may have
                // changed registers 3 and 5.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                uint addr516 = unchecked(ctx->GetU32(29) + 4U);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addr516));
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
            }
        }

        bool eq26 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (!eq26)
        {
            // This loop only moves register 3 forward in 4-byte steps while it is below end,
            // reading and writing no memory. With begin 0x100 and end 0x108, register 3 goes
            // 0x104, 0x108, then 0x10C, and the loop stops.
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            bool ubne2;
            do
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                ubne2 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            }
            while (ubne2);
        }

        // A nonzero begin pointer, meaning the array has storage, is passed to sub_003C0540 in
        // register 4. The word at offset 16 of the object is read on both branches.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        uint addr517 = unchecked(ctx->GetU32(18) + 16U);
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, addr517));
        }
        else
        {
            ctx->SetU64(31, 2049436UL);
            sub_003C0540(ctx, ram);
            uint addr518 = unchecked(ctx->GetU32(18) + 16U);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, addr518));
        }

        // The word at offset 16 is a second countdown. If it is zero, or if the words at 20 and 8
        // are both zero, control goes to the list pass at 711 with register 2 back at the base.
        bool ne27 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, 5832704);
        bool finished = false;
        if (ne27)
        {
            uint addr519 = unchecked(ctx->GetU32(18) + 20U);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr519));
            bool ne28 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(3) + -1);
            bool idle = false;
            if (!ne28)
            {
                uint addr520 = unchecked(ctx->GetU32(18) + 8U);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr520));
                bool eq29 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(3) + -1);
                idle = eq29;
            }

            if (idle)
            {
                ctx->SetS32(2, 5832704);
            }
            else
            {
                // Otherwise the countdown is decremented and stored, and finished is set so the
                // list pass at 711 is skipped.
                finished = true;
                bool gts30 = ctx->GetS64(2) > 0L;
                uint addr521 = unchecked(ctx->GetU32(18) + 16U);
                Ps2Memory.Write32(ctx, ram, addr521, ctx->GetU32(2));
                // When it reaches zero or below, the shared object gets three table calls: 112/116
                // and 128/132 with FPU register 12 at 0.0, then 72/76. The countdown is then
                // cleared, and any item at offset 12 gets two table calls.
                if (!gts30)
                {
                    ctx->SetS32(16, 4849664);
                    // FPU register 20 takes the bits of register 0, that is 0.0f. FPU register 12
                    // is the float argument read by the table calls.
                    ctx->SetFpuBits(20, ctx->GetU32(0));
                    uint addr522 = unchecked(ctx->GetU32(16) + 1648U);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addr522));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    uint addr523 = unchecked(ctx->GetU32(5));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr523));
                    uint addr524 = unchecked(ctx->GetU32(2) + 112U);
                    ctx->SetS32(
                        4,
                        (short)(int)Ps2Memory.Read16(ctx, ram, addr524)
                    );
                    uint addr525 = unchecked(ctx->GetU32(2) + 116U);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, addr525));
                    uint r3526 = ctx->GetU32(3);
                    ctx->SetU64(31, 2049516UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(r3526, ctx, ram);
                    // The shared object is re-read from base+1648 before each call, since register
                    // 5 may change across calls, while register 16 keeps the base.
                    uint addr527 = unchecked(ctx->GetU32(16) + 1648U);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addr527));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    uint addr528 = unchecked(ctx->GetU32(5));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr528));
                    uint addr529 = unchecked(ctx->GetU32(2) + 128U);
                    ctx->SetS32(
                        4,
                        (short)(int)Ps2Memory.Read16(ctx, ram, addr529)
                    );
                    uint addr530 = unchecked(ctx->GetU32(2) + 132U);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, addr530));
                    uint r3531 = ctx->GetU32(3);
                    ctx->SetU64(31, 2049544UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(r3531, ctx, ram);
                    uint addr532 = unchecked(ctx->GetU32(16) + 1648U);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addr532));
                    uint addr533 = unchecked(ctx->GetU32(5));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr533));
                    uint addr534 = unchecked(ctx->GetU32(2) + 72U);
                    ctx->SetS32(
                        4,
                        (short)(int)Ps2Memory.Read16(ctx, ram, addr534)
                    );
                    uint addr535 = unchecked(ctx->GetU32(2) + 76U);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, addr535));
                    uint r3536 = ctx->GetU32(3);
                    ctx->SetU64(31, 2049568UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(r3536, ctx, ram);
                    uint addr537 = unchecked(ctx->GetU32(18) + 12U);
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, addr537));
                    bool eq31 = ctx->GetU64(8) == ctx->GetU64(0);
                    uint addr538 = unchecked(ctx->GetU32(18) + 16U);
                    Ps2Memory.Write32(ctx, ram, addr538, ctx->GetU32(0));
                    if (!eq31)
                    {
                        uint addr539 = unchecked(ctx->GetU32(8) + 8U);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, addr539));
                        // The item's table entry at 104/108 receives register 5 set to 0, register
                        // 6 set to the item's word at 28, and register 7 set to 50.
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        uint addr540 = unchecked(ctx->GetU32(8) + 28U);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, addr540));
                        ctx->SetS32(7, 50);
                        uint addr541 = unchecked(ctx->GetU32(3) + 104U);
                        ctx->SetS32(
                            4,
                            (short)(int)Ps2Memory.Read16(ctx, ram, addr541)
                        );
                        uint addr542 = unchecked(ctx->GetU32(3) + 108U);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr542));
                        uint r2543 = ctx->GetU32(2);
                        ctx->SetU64(31, 2049612UL);
                        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(r2543, ctx, ram);
                        // The item is re-read from offset 12 after the first call, and then its
                        // entry 32/36 is called.
                        uint addr544 = unchecked(ctx->GetU32(18) + 12U);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addr544));
                        uint addr545 = unchecked(ctx->GetU32(5) + 8U);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, addr545));
                        uint addr546 = unchecked(ctx->GetU32(3) + 32U);
                        ctx->SetS32(
                            4,
                            (short)(int)Ps2Memory.Read16(ctx, ram, addr546)
                        );
                        uint addr547 = unchecked(ctx->GetU32(3) + 36U);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr547));
                        uint r2548 = ctx->GetU32(2);
                        ctx->SetU64(31, 2049636UL);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(r2548, ctx, ram);
                    }
                }
                else
                {
                    // While the countdown is still positive, the shared object's entry 120/124
                    // returns a float in FPU register 0. A constant is subtracted, and a negative
                    // result is replaced by 0.0 before it goes to entry 112/116. For example, if
                    // the subtraction gives -0.25, FPU register 12 becomes 0.0.
                    ctx->SetS32(16, 4849664);
                    uint addr549 = unchecked(ctx->GetU32(16) + 1648U);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addr549));
                    uint addr550 = unchecked(ctx->GetU32(5));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr550));
                    uint addr551 = unchecked(ctx->GetU32(2) + 120U);
                    ctx->SetS32(
                        4,
                        (short)(int)Ps2Memory.Read16(ctx, ram, addr551)
                    );
                    uint addr552 = unchecked(ctx->GetU32(2) + 124U);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, addr552));
                    uint r3553 = ctx->GetU32(3);
                    ctx->SetU64(31, 2049672UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(r3553, ctx, ram);
                    // The constant is built in register 1 from an upper part ORed with lower 16
                    // bits, then moved bit for bit into an FPU register. FPU registers 21 and 20
                    // are built the same way at 731 to 736.
                    ctx->SetS32(1, 1067974656);
                    ctx->SetU64(1, ctx->GetU64(1) | 62914UL);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->SetFpuBits(2, ctx->GetU32(0));
                    ctx->F[12] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                    ctx->Cop1Condition = Ps2Float.CompareLt(
                        ctx->F[12],
                        ctx->F[2]
                    );
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetFpuBits(12, ctx->GetFpuBits(2));
                    }

                    uint addr554 = unchecked(ctx->GetU32(16) + 1648U);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addr554));
                    uint addr555 = unchecked(ctx->GetU32(5));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr555));
                    uint addr556 = unchecked(ctx->GetU32(2) + 112U);
                    ctx->SetS32(
                        4,
                        (short)(int)Ps2Memory.Read16(ctx, ram, addr556)
                    );
                    uint addr557 = unchecked(ctx->GetU32(2) + 116U);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, addr557));
                    uint r3558 = ctx->GetU32(3);
                    ctx->SetU64(31, 2049732UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(r3558, ctx, ram);
                }

                // Register 16's saved 128-bit value is restored here on this path; the other saved
                // registers are restored at 955.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 176U)));
            }
        }

        // This runs when the countdown at offset 16 was zero or idle, and does anything only when
        // the global word at base+16440 is zero.
        if (!finished)
        {
            uint addr559 = unchecked(ctx->GetU32(2) + 16440U);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, addr559));
            bool ne32 = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 176U)));
            if (!ne32)
            {
                // The list starting at offset 8 of the object is walked only when it is not empty.
                // Otherwise register 2 takes the word at offset 12 for the test at 848.
                uint addr560 = unchecked(ctx->GetU32(18) + 8U);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, addr560));
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    uint addr561 = unchecked(ctx->GetU32(18) + 12U);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr561));
                }
                else
                {
                    // FPU registers 22, 21 and 20 get three constants for the walk: a multiplier,
                    // a downward step and an upward step. They were saved in the prologue and
                    // survive the table calls.
                    ctx->SetS32(1, 981467136);
                    ctx->SetFpuBits(22, ctx->GetU32(1));
                    ctx->SetS32(17, 4849664);
                    ctx->SetS32(1, 1067974656);
                    ctx->SetU64(1, ctx->GetU64(1) | 62914UL);
                    ctx->SetFpuBits(21, ctx->GetU32(1));
                    ctx->SetS32(1, 1059586048);
                    ctx->SetU64(1, ctx->GetU64(1) | 62914UL);
                    ctx->SetFpuBits(20, ctx->GetU32(1));
                    uint addr562 = unchecked(ctx->GetU32(16) + 40U);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr562));
                    while (true)
                    {
                        // A node's word at 40 is a countdown. When nonzero it is decremented and
                        // stored; reaching zero (from 1) clears it and calls sub_001F4BD0 with the
                        // node and its word at 28.
                        bool ne33 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        if (ne33)
                        {
                            bool gts34 = ctx->GetS64(2) > 0L;
                            uint addr563 = unchecked(ctx->GetU32(16) + 40U);
                            Ps2Memory.Write32(ctx, ram, addr563, ctx->GetU32(2));
                            if (!gts34)
                            {
                                uint addr564 = unchecked(ctx->GetU32(16) + 40U);
                                Ps2Memory.Write32(ctx, ram, addr564, ctx->GetU32(0));
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 2049840UL);
                                uint addr565 = unchecked(ctx->GetU32(16) + 28U);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addr565));
                                sub_001F4BD0(ctx, ram);
                            }
                            else
                            {
                                // While still counting, only the node equal to the object's word
                                // at 12 adjusts the shared float. Its word at 28 is converted to a
                                // float and multiplied by FPU register 22 to form the target.
                                uint addr567 = unchecked(ctx->GetU32(18) + 12U);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr567));
                                bool ne36 = ctx->GetU64(16) != ctx->GetU64(2);
                                if (!ne36)
                                {
                                    uint addr569 = unchecked(ctx->GetU32(17) + 1648U);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addr569));
                                    uint addr570 = unchecked(ctx->GetU32(5));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr570));
                                    uint addr571 = unchecked(ctx->GetU32(2) + 120U);
                                    ctx->SetS32(
                                        4,
                                        (short)(int)Ps2Memory.Read16(ctx, ram, addr571)
                                    );
                                    uint addr572 = unchecked(ctx->GetU32(2) + 124U);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, addr572));
                                    uint r3573 = ctx->GetU32(3);
                                    ctx->SetU64(31, 2049884UL);
                                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(r3573, ctx, ram);
                                    uint addr574 = unchecked(ctx->GetU32(16) + 28U);
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, addr574));
                                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[22]);
                                    // The current level from entry 120/124 moves one step toward
                                    // the target and never past it. Above the target it drops by
                                    // FPU 21; at or below, it rises by FPU 20. An overshoot is
                                    // replaced by the target, so 0.50 with target 0.48 and a
                                    // downward step over 0.02 gives 0.48.
                                    ctx->Cop1Condition = Ps2Float.CompareLt(
                                        ctx->F[1],
                                        ctx->F[0]
                                    );
                                    bool fcne1 = !ctx->Cop1Condition;
                                    ctx->SetS32(2, 4849664);
                                    if (!fcne1)
                                    {
                                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[21]);
                                        ctx->Cop1Condition = Ps2Float.CompareLt(
                                            ctx->F[0],
                                            ctx->F[1]
                                        );
                                    }
                                    else
                                    {
                                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[20]);
                                        ctx->Cop1Condition = Ps2Float.CompareLt(
                                            ctx->F[1],
                                            ctx->F[0]
                                        );
                                    }

                                    if (ctx->Cop1Condition)
                                    {
                                        ctx->SetFpuBits(0, ctx->GetFpuBits(1));
                                    }

                                    // Register 2 is the base set at 789, so this reads the same
                                    // shared object that register 17 reached at 765.
                                    uint addr575 = unchecked(ctx->GetU32(2) + 1648U);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addr575));
                                    ctx->SetFpuBits(12, ctx->GetFpuBits(0));
                                    uint addr576 = unchecked(ctx->GetU32(5));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr576));
                                    uint addr577 = unchecked(ctx->GetU32(2) + 112U);
                                    ctx->SetS32(
                                        4,
                                        (short)(int)Ps2Memory.Read16(ctx, ram, addr577)
                                    );
                                    uint addr578 = unchecked(ctx->GetU32(2) + 116U);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, addr578));
                                    uint r3579 = ctx->GetU32(3);
                                    ctx->SetU64(31, 2049976UL);
                                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(r3579, ctx, ram);
                                }
                            }
                        }

                        // The next node comes from offset 44, and a zero link ends the walk.
                        uint addr580 = unchecked(ctx->GetU32(16) + 44U);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, addr580));
                        if (ctx->GetU64(16) == ctx->GetU64(0))
                        {
                            break;
                        }

                        uint addr581 = unchecked(ctx->GetU32(16) + 40U);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr581));
                    }

                    uint addr582 = unchecked(ctx->GetU32(18) + 12U);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr582));
                }

                // The item at offset 12 decides whether a new one is picked. If it is zero, the
                // list is searched. If it is set and the word at 24 is zero, the shared object's
                // entry 144/148 is asked; a zero answer clears the item's word at 16 and the
                // object's word at 12, which also leads to a search.
                bool searchList = true;
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    uint addr583 = unchecked(ctx->GetU32(18) + 8U);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addr583));
                }
                else
                {
                    uint addr584 = unchecked(ctx->GetU32(18) + 24U);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr584));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        uint addr585 = unchecked(ctx->GetU32(18) + 12U);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr585));
                    }
                    else
                    {
                        ctx->SetS32(2, 4849664);
                        uint addr586 = unchecked(ctx->GetU32(2) + 1648U);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addr586));
                        uint addr587 = unchecked(ctx->GetU32(5));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, addr587));
                        uint addr588 = unchecked(ctx->GetU32(3) + 144U);
                        ctx->SetS32(
                            4,
                            (short)(int)Ps2Memory.Read16(ctx, ram, addr588)
                        );
                        uint addr589 = unchecked(ctx->GetU32(3) + 148U);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr589));
                        uint r2590 = ctx->GetU32(2);
                        ctx->SetU64(31, 2050040UL);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(r2590, ctx, ram);
                        bool ne37 = ctx->GetU64(2) != ctx->GetU64(0);
                        uint addr591 = unchecked(ctx->GetU32(18) + 12U);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr591));
                        if (!ne37)
                        {
                            uint addr592 = unchecked(ctx->GetU32(2) + 16U);
                            Ps2Memory.Write32(ctx, ram, addr592, ctx->GetU32(0));
                            uint addr593 = unchecked(ctx->GetU32(18) + 12U);
                            Ps2Memory.Write32(ctx, ram, addr593, ctx->GetU32(0));
                            uint addr594 = unchecked(ctx->GetU32(18) + 12U);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr594));
                        }
                    }

                    bool ne39 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 176U)));
                    if (ne39)
                    {
                        searchList = false;
                    }
                    else
                    {
                        uint addr595 = unchecked(ctx->GetU32(18) + 8U);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addr595));
                    }
                }

                if (searchList)
                {
                    ctx->SetS32(3, 1);
                    bool found = false;
                    while (true)
                    {
                        // The search takes the first node from offset 8 whose word at 16 is
                        // nonzero. An empty list, or no match, ends without further work.
                        bool eq40 = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 176U)));
                        if (eq40)
                        {
                            break;
                        }

                        uint addr596 = unchecked(ctx->GetU32(5) + 16U);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr596));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            found = true;
                            break;
                        }

                        uint addr597 = unchecked(ctx->GetU32(5) + 44U);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, addr597));
                    }

                    if (found)
                    {
                        // The found node's word at 40 is set to 1, and its table entry 32/36 is
                        // called with the adjusted node pointer.
                        uint addr598 = unchecked(ctx->GetU32(5) + 40U);
                        Ps2Memory.Write32(ctx, ram, addr598, ctx->GetU32(3));
                        uint addr599 = unchecked(ctx->GetU32(5) + 8U);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, addr599));
                        uint addr600 = unchecked(ctx->GetU32(3) + 32U);
                        ctx->SetS32(
                            4,
                            (short)(int)Ps2Memory.Read16(ctx, ram, addr600)
                        );
                        uint addr601 = unchecked(ctx->GetU32(3) + 36U);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, addr601));
                        uint r2602 = ctx->GetU32(2);
                        ctx->SetU64(31, 2050124UL);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(r2602, ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 176U)));
                    }
                }
            }
        }

        // Restores the remaining saved registers from the prologue's slots, releases the 224-byte
        // frame, and hands the return address in register 31 to OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 160U)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 144U)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 128U)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112U)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 96U)));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 208U)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 200U)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 192U)));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

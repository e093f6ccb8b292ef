/*
 * Implements a group of routines as methods over a CPU register context and emulated RAM, using
 * MIPS register conventions: register 29 is the stack pointer, 31 the return address, 4 to 7 carry
 * arguments, 2 carries the result, 0 reads as zero and 16 to 18 are preserved across calls.
 * Methods that call others push a frame in RAM, save the return address and the preserved
 * registers they use, and set register 31 to a fixed value before each call. They then restore
 * everything and hand control back through RuntimeDispatcher.OnReturn. Most take an object pointer
 * in register 4 and test flag bits in its first word or read fields at offsets 68 to 100. Two
 * methods pick a result code through jump tables in RAM, and sub_00122030 and sub_00122280 read
 * the same global word.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 0 in register 2 only when a global object exists, shares the 16-bit value at offset
    /// 1508 with the argument's field-68 object, and two float tests pass; otherwise it returns -1.
    /// </summary>
    public static void sub_00122030(CpuContext* ctx, byte* ram)
    {
        // Recursion guard (skip recompiled body if already executing)
        if (RuntimeDispatcher.CheckEntry(1187888u, ctx, ram)) return;
        // Opens an 80-byte frame: preserved registers 16 to 18 go at offsets 48, 32 and 16, the
        // return address at 0 and float register 20 at offset 64.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, 5308416);
        // These are full 128-bit stores, so the whole preserved register is kept, not just its low
        // 64 bits.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        // Register 17 keeps the argument object pointer across the calls below.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        // Register 16 becomes the global object pointer stored at 5308416 + 20132, the same word
        // sub_00122280 returns.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20132));
        // Register 18 holds the result. It starts at -1 and changes to 0 only on the innermost
        // success path.
        ctx->SetS32(18, 0 + -1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool isZero = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(20));
        // With no global object (a null word), the result stays -1.
        if (!isZero)
        {
            // Register 4 is the argument's field at offset 68, and it becomes the first argument
            // of the call below.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68));
            // Compares the halfword at offset 1508 of the global object with the one at offset
            // 1508 of the field-68 object. A mismatch ends with -1.
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 1508));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 1508));
            bool differs = ctx->GetU64(2) != ctx->GetU64(3);
            // Copies the current result into register 2 early. The epilogue overwrites it with the
            // final value anyway.
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            if (!differs)
            {
                ctx->SetU64(31, 1187960u);
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                // Called with the field-68 object and the global object. Its float result in
                // register 0 is then tested.
                sub_00253A98(ctx, ram);
                ctx->SetS32(2, 4849664);
                // Loads a float constant from RAM at 4849664 + 30848 into float register 1 as raw
                // bits.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30848));
                // The path continues only if the returned float is strictly less than that
                // constant.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                bool isLess = ctx->Cop1Condition;
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (isLess)
                {
                    ctx->SetU64(31, 1187992u);
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    // Called with the argument object and the global object. Its float result
                    // becomes the argument of the next call.
                    sub_00112A90(ctx, ram);
                    ctx->SetS32(2, 4849664);
                    // Float register 12 is the argument to sub_0035D6E8. Float register 20 is a
                    // preserved register, so the second constant stays in it across that call.
                    ctx->SetFpuBits(12, (ctx->GetFpuBits(0)));
                    ctx->SetU64(31, 1188008u);
                    ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30852));
                    sub_0035D6E8(ctx, ram);
                    // The result becomes 0 only when the value from sub_0035D6E8 is less than or
                    // equal to the constant at 4849664 + 30852.
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                }
            }
        }
        // Moves the final result, 0 or -1, into the return register before the saved registers are
        // restored.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        // Releases the frame only after every saved value has been read back, because they sit
        // inside the 80 bytes being freed.
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Drops 64 bytes from the stack pointer and goes straight on into sub_001220E0, which does the
    /// return handling itself.
    /// </summary>
    public static void sub_001220D8(CpuContext* ctx, byte* ram)
    {
        // Recursion guard (skip recompiled body if already executing)
        if (RuntimeDispatcher.CheckEntry(1188056u, ctx, ram)) return;
        // The stack pointer is not restored here. The caller's frame must still be valid once it
        // has been moved up by 64.
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        sub_001220E0(ctx, ram);
    }
    /// <summary>
    /// If flag bit 16 in the object's first word is set, releases the word at offset 80, clears it
    /// to 0 and clears that flag. Otherwise it returns at once.
    /// </summary>
    public static void sub_001220E0(CpuContext* ctx, byte* ram)
    {
        // Recursion guard (skip recompiled body if already executing)
        if (RuntimeDispatcher.CheckEntry(1188064u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 keeps the object pointer across the call below.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // Isolates flag value 16. When it is clear, only the saved register is restored.
        ctx->SetU64(2, (ctx->GetU64(2) & 16));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        else
        {
            // The field at offset 80 becomes argument 2 of sub_0040DE70, with argument 3 set to 1.
            // A zero field skips the call.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80));
            bool isZero = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(6, 1);
            if (!isZero)
            {
                // The first argument is the address 5767168 + 21856. sub_001221B8 uses the same
                // address when it makes the same call.
                ctx->SetS32(4, 5767168);
                ctx->SetU64(31, 1188120u);
                ctx->SetS32(4, (ctx->GetS32(4) + 21856));
                sub_0040DE70(ctx, ram);
            }
            // The flags word is read again after the call, so any changes sub_0040DE70 made to it
            // are kept.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // Sign-extending -65536 and OR-ing 65519 gives a mask with every bit set except value
            // 16. For example, flags 0x31 become 0x21.
            ctx->SetS32(2, -65536);
            ctx->SetU64(2, (ctx->GetU64(2) | 65519));
            // Field 80 is cleared even when it was already zero.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU32(0));
            ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Returns 1 or 0 in register 2. The result is 0 when the object's field at 32 is below 2 or
    /// its flag 16 is set. Otherwise it is 1 when sub_003F3B20 returns non-zero.
    /// </summary>
    public static void sub_00122140(CpuContext* ctx, byte* ram)
    {
        // Recursion guard (skip recompiled body if already executing)
        if (RuntimeDispatcher.CheckEntry(1188160u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Register 6 holds the object and is passed as the third argument. Register 7 holds the
        // result, which starts at 0.
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Argument 2 defaults to 1024. The next steps replace it with 128 when field 32 equals 3.
        ctx->SetS32(5, 1024);
        ctx->SetS32(4, 128);
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32));
        // XOR with 3 is zero only for the value 3. For example, field 3 gives 0, so register 5
        // becomes 128. Field 5 gives 6, so it stays 1024.
        ctx->SetU64(3, (ctx->GetU64(2) ^ 3));
        // This is a signed comparison, so negative field values also count as below 2 and return
        // 0.
        ctx->SetU64(2, (ctx->GetS64(2) < 2 ? 1UL : 0UL));
        bool isBelow = ctx->GetU64(2) != ctx->GetU64(0);
        if (ctx->GetU64(3) == 0)
        {
            ctx->SetU64(5, ctx->GetU64(4));
        }
        if (!isBelow)
        {
            // Flag value 16 in the object's first word blocks the call and leaves the result at 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetU64(2, (ctx->GetU64(2) & 16));
            bool isFlagged = ctx->GetU64(2) != ctx->GetU64(0);
            // The return address is reloaded here and again after the branch. This reload has no
            // effect on the result.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (!isFlagged)
            {
                ctx->SetU64(31, 1188228u);
                // The first argument is the object's field at offset 8.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
                sub_003F3B20(ctx, ram);
                // Turns any non-zero result from sub_003F3B20 into 1, using an unsigned compare
                // with zero.
                ctx->SetU64(7, (ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL));
            }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(2, (ctx->GetU64(7) + ctx->GetU64(0)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Calls sub_00112260 with the argument registers unchanged and returns whatever it left in
    /// register 2.
    /// </summary>
    public static void sub_00122198(CpuContext* ctx, byte* ram)
    {
        // Recursion guard (skip recompiled body if already executing)
        if (RuntimeDispatcher.CheckEntry(1188248u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1188264u);
        sub_00112260(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Runs a chain of checks on the object's field-68 value. Depending on the results, it either
    /// returns early, clears a pending entry and calls sub_00122548, or makes an indirect call
    /// through the object's table.
    /// </summary>
    public static void sub_001221B8(CpuContext* ctx, byte* ram)
    {
        // Recursion guard (skip recompiled body if already executing)
        if (RuntimeDispatcher.CheckEntry(1188280u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(31, 1188304u);
        // sub_001DD520 and sub_001DD478 both take the field at offset 68. A non-zero result from
        // either returns that result straight away.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
        sub_001DD520(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        else
        {
            ctx->SetU64(31, 1188320u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68));
            sub_001DD478(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            }
            else
            {
                ctx->SetU64(31, 1188336u);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                // Called with the object itself. A zero result leads to the clean-up branch, and a
                // non-zero result leads to the indirect-call branch.
                sub_00122448(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // A non-zero word at offset 76 is passed to sub_0040DE70 with argument 3 set
                    // to 1, and then reset.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76));
                    bool isZero = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(4, 5767168);
                    if (!isZero)
                    {
                        ctx->SetS32(6, 1);
                        ctx->SetU64(31, 1188408u);
                        ctx->SetS32(4, (ctx->GetS32(4) + 21856));
                        sub_0040DE70(ctx, ram);
                        // Flags are re-read after the call. The mask, -65536 with 61439 OR-ed in,
                        // clears only bit value 4096.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetS32(2, -65536);
                        ctx->SetU64(2, (ctx->GetU64(2) | 61439));
                        ctx->SetS32(4, 0 + -1);
                        ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
                        // After the release, offset 84 is set to -1 and offset 76 to 0.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84, ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(0));
                    }
                    // Flag value 512 is tested after the clean-up, so sub_00122548 runs whether or
                    // not a release happened.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetU64(2, (ctx->GetU64(2) & 512));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 1188464u);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00122548(ctx, ram);
                    }
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
                }
                else
                {
                    // On this branch, flag value 512 blocks the indirect call.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetU64(2, (ctx->GetU64(2) & 512));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        // The word at offset 96 points to a table. The table's signed halfword at
                        // 96 is added to the object pointer to form the first argument, and its
                        // word at 100 is the call target.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100));
                        uint targetVAddr = ctx->GetU32(3);
                        ctx->SetU64(31, 1188380u);
                        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                        // RuntimeDispatcher resolves the target address at run time, and the
                        // adjusted object pointer is passed in register 4.
                        RuntimeDispatcher.CallIndirect(targetVAddr, ctx, ram);
                    }
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
                }
            }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Leaf method with no frame and no calls: it returns the global word at 5308416 + 20132 in
    /// register 2.
    /// </summary>
    public static void sub_00122280(CpuContext* ctx, byte* ram)
    {
        // Recursion guard (skip recompiled body if already executing)
        if (RuntimeDispatcher.CheckEntry(1188480u, ctx, ram)) return;
        ctx->SetS32(3, 5308416);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20132));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Maps a small signed byte in argument 2 through a five-entry jump table. It then either
    /// clears the word pointed to by argument 3 or calls sub_001C0490 with a code of 0, 320, 321 or
    /// 322.
    /// </summary>
    public static void sub_00122290(CpuContext* ctx, byte* ram)
    {
        // Recursion guard (skip recompiled body if already executing)
        if (RuntimeDispatcher.CheckEntry(1188496u, ctx, ram)) return;
        // Shifting left by 24 and then arithmetic-right by 24 sign-extends the low byte. For
        // example, 0x1FF becomes -1 and 0x04 stays 4.
        ctx->SetS32(5, (int)((uint)ctx->GetS32(5)) << 24);
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(3, ctx->GetS32(5) >> 24);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(7, (ctx->GetU64(4) + ctx->GetU64(0)));
        // This is an unsigned compare, so negative values also fail. Only 0 to 4 index the table.
        ctx->SetU64(2, (ctx->GetU64(3) < 5 ? 1UL : 0UL));
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        // The code defaults to 0, which is what an out-of-range value passes to sub_001C0490.
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        bool skipCall = false;
        if (!outOfRange)
        {
            ctx->SetS32(2, 4915200);
            // The table entry address is 4915200 - 29296 + index * 4. For example, index 3 reads
            // the word 12 bytes past the base.
            ctx->SetS32(3, (int)((uint)ctx->GetS32(3)) << 2);
            ctx->SetS32(2, (ctx->GetS32(2) + -29296));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint targetVAddr = ctx->GetU32(4);
            // The word read from the table is matched against the four known continuation
            // addresses. Any other value is passed to RuntimeDispatcher.JumpIndirect, and this
            // method ends there.
            switch (targetVAddr)
            {
                case 1188556u:
                    // On this case, the only effect is storing 0 through argument 3. sub_001C0490
                    // is not called.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(0));
                    skipCall = true;
                    break;
                case 1188564u:
                    ctx->SetS32(5, 0 + 321);
                    break;
                case 1188572u:
                    ctx->SetS32(5, 0 + 322);
                    break;
                case 1188580u:
                    ctx->SetS32(5, 0 + 320);
                    break;
                default:
                    RuntimeDispatcher.JumpIndirect(targetVAddr, ctx, ram);
                    return;
            }
        }
        if (!skipCall)
        {
            // Calls sub_001C0490 with the object's field 68 and the chosen code. Argument 3 passes
            // through unchanged, and argument 4 points at a zeroed word on the stack.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 68));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            ctx->SetU64(31, 1188600u);
            ctx->SetU64(7, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_001C0490(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Clears the word pointed to by argument 4. Then, when argument 2 is 2 or 3, turns argument 3
    /// into a code through that kind's nine-entry table and calls sub_001C0490.
    /// </summary>
    public static void sub_00122308(CpuContext* ctx, byte* ram)
    {
        // Recursion guard (skip recompiled body if already executing)
        if (RuntimeDispatcher.CheckEntry(1188616u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 8 keeps the object pointer, because register 4 is reused for the kind value.
        ctx->SetU64(8, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // The kind moves to register 4 and the code defaults to 0. Kinds other than 2 and 3 return
        // after only the clear.
        ctx->SetU64(4, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(2, 0 + 2);
        bool isKindTwo = ctx->GetU64(4) == ctx->GetU64(2);
        // The clear through argument 4 happens before any branch, so every kind sees it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(0));
        if (isKindTwo)
        {
            // The index is argument 3 plus 1, checked unsigned against 9. So only -1 to 7 select
            // an entry, and any other value keeps code 0.
            ctx->SetS32(3, (ctx->GetS32(6) + 1));
            ctx->SetU64(2, (ctx->GetU64(3) < 9 ? 1UL : 0UL));
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            if (!outOfRange)
            {
                // Kind 2 uses the table at 4915200 - 29264. For example, argument 3 of -1 reads
                // the first entry at that base.
                ctx->SetS32(3, (int)((uint)ctx->GetS32(3)) << 2);
                ctx->SetS32(2, (ctx->GetS32(2) + -29264));
                ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint targetVAddr = ctx->GetU32(4);
                // The recognised entries yield code 0 or one of 307 to 314. An unrecognised entry
                // is passed to RuntimeDispatcher.JumpIndirect, and this method ends there.
                switch (targetVAddr)
                {
                    case 1188688u:
                        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                        break;
                    case 1188696u:
                        ctx->SetS32(5, 0 + 309);
                        break;
                    case 1188704u:
                        ctx->SetS32(5, 0 + 311);
                        break;
                    case 1188712u:
                        ctx->SetS32(5, 0 + 312);
                        break;
                    case 1188720u:
                        ctx->SetS32(5, 0 + 314);
                        break;
                    case 1188728u:
                        ctx->SetS32(5, 0 + 308);
                        break;
                    case 1188736u:
                        ctx->SetS32(5, 0 + 313);
                        break;
                    case 1188744u:
                        ctx->SetS32(5, 0 + 307);
                        break;
                    case 1188752u:
                        ctx->SetS32(5, 0 + 310);
                        break;
                    default:
                        RuntimeDispatcher.JumpIndirect(targetVAddr, ctx, ram);
                        return;
                }
            }
            // The call receives field 68 of the object, the code, the caller's pointer from
            // argument 4 as argument 3, and a zeroed stack word at offset 0.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 68));
            ctx->SetU64(6, (ctx->GetU64(7) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            ctx->SetU64(31, 1188776u);
            ctx->SetU64(7, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_001C0490(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        }
        else
        {
            ctx->SetS32(2, 0 + 3);
            bool isKindThree = ctx->GetU64(4) == ctx->GetU64(2);
            // Restored before the kind-3 test, so the return-only path needs no further reloads.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            if (isKindThree)
            {
                ctx->SetS32(3, (ctx->GetS32(6) + 1));
                ctx->SetU64(2, (ctx->GetU64(3) < 9 ? 1UL : 0UL));
                bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4915200);
                if (!outOfRange)
                {
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3)) << 2);
                    // Kind 3 uses its own table at 4915200 - 29216, with the same codes in the
                    // same order as kind 2.
                    ctx->SetS32(2, (ctx->GetS32(2) + -29216));
                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    uint targetVAddr = ctx->GetU32(4);
                    switch (targetVAddr)
                    {
                        case 1188836u:
                            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                            break;
                        case 1188844u:
                            ctx->SetS32(5, 0 + 309);
                            break;
                        case 1188852u:
                            ctx->SetS32(5, 0 + 311);
                            break;
                        case 1188860u:
                            ctx->SetS32(5, 0 + 312);
                            break;
                        case 1188868u:
                            ctx->SetS32(5, 0 + 314);
                            break;
                        case 1188876u:
                            ctx->SetS32(5, 0 + 308);
                            break;
                        case 1188884u:
                            ctx->SetS32(5, 0 + 313);
                            break;
                        case 1188892u:
                            ctx->SetS32(5, 0 + 307);
                            break;
                        case 1188900u:
                            ctx->SetS32(5, 0 + 310);
                            break;
                        default:
                            RuntimeDispatcher.JumpIndirect(targetVAddr, ctx, ram);
                            return;
                    }
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 68));
                ctx->SetU64(6, (ctx->GetU64(7) + ctx->GetU64(0)));
                // Kind 3 zeroes the stack word at offset 4, and the pointer passed as argument 4
                // is formed by OR-ing 4 into the stack pointer.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
                ctx->SetU64(31, 1188924u);
                ctx->SetU64(7, (ctx->GetU64(29) | 4));
                sub_001C0490(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            }
        }
        // The frame is released here on all three paths, after each path has restored register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}

/*
 * Each method runs one routine against a CpuContext register file and the memory block ram,
 * reaching memory only through Ps2Memory and passing control through RuntimeDispatcher. Every
 * method first calls RuntimeDispatcher.CheckEntry with its own address and returns at once if that
 * reports true; otherwise it does its work and then passes register 31 to OnReturn. Register 4
 * carries the first argument and register 2 the result, register 29 is the stack pointer that
 * non-leaf methods lower and restore, and register 0 reads as zero. Before each call, register 31
 * is set to the address just past the call site, so every non-leaf method saves it on entry and
 * reloads it before returning.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Makes an indirect call described by a record at register 4: a signed halfword adjustment at
    /// +0, a signed index at +2, a halfword at +4 and a base word at +8. A non-negative index
    /// selects an 8-byte table entry that supplies both the target and a second adjustment. A
    /// negative index makes the word at +4 the target itself.
    /// </summary>
    public static unsafe void sub_002E7800(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E7800u, ctx, ram)) return;
        // Reserves 32 bytes: sp+0..7 receive the copied table entry, and sp+16 keeps register 31
        // across the call.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u));
        // The index is sign-extended from a halfword, so any raw value from 0x8000 up takes the
        // direct-target path.
        bool isNegative = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
        if (!isNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
            // Entries are 8 bytes wide, so this is index × 8. The loads below start 8 bytes lower,
            // which makes index 1 select the entry at the very start of the table.
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            // The halfword at +4 is an offset from the base word, and the word found there is used
            // as the table's address.
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // The left/right pair reads the 8 bytes from entry−8 to entry−1 without needing 8-byte
            // alignment. For index 3 and a table at T, that is T+16..T+23.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xffffffffu);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xfffffff8u);
            // Spills the entry to sp+0 so its halves can be read separately; the word at sp+4
            // (T+20 in the example) becomes the call target.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        }
        // Register 7 is unchanged since the first test, so this branch always picks the same path
        // as the one above.
        bool stillNegative = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!stillNegative)
        {
            // Table path: the entry's low halfword (T+16 in the example) is added to the record's
            // own adjustment.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            // Direct path: only the record's own adjustment is used.
            ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        }
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 0x002E7868uL);
        // The target's first argument is the base word plus the chosen adjustment; for example,
        // base 0x1000 and adjustment 0x10 give 0x1010.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // Register 2 is not touched after the call, so whatever the target leaves there is this
        // method's result.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Sets the word at register 4 + 144 to 1 only while the global word at 0x005151F4 (0x00510000
    /// + 20980) is zero; otherwise memory is left as it is.
    /// </summary>
    public static unsafe void sub_002E7878(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E7878u, ctx, ram)) return;
        ctx->SetS32(3, 0x00510000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20980u));
        bool isSet = ctx->GetU64(2) != ctx->GetU64(0);
        // This is set before the branch, so register 2 returns 1 on both paths.
        ctx->SetS32(2, 1);
        if (!isSet)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 144u, ctx->GetU32(2));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Clears the same +144 word that sub_002E7878 may set, by writing the zero register; register
    /// 2 is left untouched.
    /// </summary>
    public static unsafe void sub_002E7898(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E7898u, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 144u, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns in register 2 a value kept at register 4 + 152, after checking that it still appears
    /// in a chain reached from the global word at 0x00514EA4. If any of the words at +140, +152,
    /// 0x00514EA4 or 0x0050A684 is zero, or if sub_002554B8 returns zero, the method returns 0 and
    /// leaves memory unchanged.
    /// </summary>
    public static unsafe void sub_002E78A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E78A0u, ctx, ram)) return;
        // Reserves 96 bytes to keep registers 16–20 in full 128-bit form plus register 31, because
        // the method uses them across its calls and must restore them before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 140u));
        bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
        // The result defaults to zero, and every early-out path below keeps it at zero.
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!isNull)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 152u));
            bool noCurrent = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 0x00510000);
            if (noCurrent)
            {
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            else
            {
                // 0x00510000 + 19760 gives 0x00514D30, the base whose +372 word (0x00514EA4) heads
                // the chain.
                ctx->SetS32(16, ctx->GetS32(2) + 19760);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 372u));
                bool noList = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!noList)
                {
                    ctx->SetS32(2, 0x00510000);
                    // 0x00510000 + 0xffffa684 wraps in 32 bits to 0x0050A684; the word loaded here
                    // is also the first argument to sub_002554B8.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xffffa684u));
                    bool noGlobal = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!noGlobal)
                    {
                        ctx->SetU64(31, 0x002E7900uL);
                        sub_002554B8(ctx, ram);
                        bool failed = ctx->GetU64(2) == ctx->GetU64(0);
                        // Keeps the 0x00514D30 base in register 19, because register 16 is reused
                        // as the loop counter.
                        ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                        if (failed)
                        {
                            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                        }
                        else
                        {
                            // Rereads the chain head after the call, so the walk starts from its
                            // current value.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 372u));
                            ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
                            // Allows at most six steps: register 16 counts from 6 down to 0,
                            // dropping by one before each call to sub_0032AD88.
                            ctx->SetS32(16, 6);
                            ctx->SetS32(20, 1);
                            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                            bool keepGoing;
                            bool matched = false;
                            // Each step calls sub_0032AD88 with the base, the previous element and
                            // 1, then compares the returned element with the value stored at +152.
                            // Example: with head H, the first call yields A ≠ H and the second
                            // yields the stored value B, so the second step matches and the loop
                            // exits with +152 unchanged.
                            do
                            {
                                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                                ctx->SetS32(6, 1);
                                ctx->SetU64(31, 0x002E7930uL);
                                ctx->SetS32(16, ctx->GetS32(16) + -1);
                                sub_0032AD88(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 152u));
                                ctx->SetU64(3, (ctx->GetU64(2) ^ ctx->GetU64(3)));
                                // XOR gives zero only when the two values are equal; register 20
                                // holds the 1 that marks a match.
                                if (ctx->GetU64(3) == 0ul)
                                {
                                    ctx->SetU64(17, ctx->GetU64(20));
                                }
                                if (ctx->GetU64(17) != ctx->GetU64(0))
                                {
                                    matched = true;
                                    break;
                                }
                                // Reaching a count of zero ends the walk before the wrap test.
                                // Register 3 is reloaded with the head in either case, so both
                                // non-matching exits see the same value.
                                bool exhausted = ctx->GetU64(16) == ctx->GetU64(0);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 372u));
                                if (exhausted) break;
                                // Getting back to the head means the whole chain has been walked
                                // without finding the stored value.
                                keepGoing = ctx->GetU64(2) != ctx->GetU64(3);
                                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                            } while (keepGoing);
                            if (!matched)
                            {
                                // On no match, the stored value is replaced with the chain head
                                // read just above.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 152u, ctx->GetU32(3));
                            }
                            // Reads the result back from memory, so both the matched and the
                            // replaced cases return the word now at +152.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 152u));
                        }
                    }
                }
            }
        }
        // Restores the saved registers from the same stack layout used at entry, then releases the
        // 96 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns 1 in register 2 when either the word at register 4 + 140 or the one at +144 is
    /// non-zero, and 0 otherwise; +144 is read only when +140 is zero.
    /// </summary>
    public static unsafe void sub_002E7988(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E7988u, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 140u));
        bool firstSet = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!firstSet)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 144u));
            bool secondSet = ctx->GetU64(2) != ctx->GetU64(0);
            if (secondSet)
            {
                ctx->SetS32(3, 1);
            }
        }
        else
        {
            ctx->SetS32(3, 1);
        }
        ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Fills the record at register 4 from arguments in registers 5–10 and returns the record's
    /// address in register 2. Field +0 takes register 5, +4 takes register 6, +32 takes register
    /// 10, +16 takes register 8 and +20 takes register 9, while +28 is cleared. The embedded part
    /// at +12 is passed first to sub_00261588 and then, together with register 7, to sub_0025EB10.
    /// </summary>
    public static unsafe void sub_002E79B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E79B0u, ctx, ram)) return;
        // Copies each argument into registers 16–22, which are saved here and restored at the end,
        // so the values are still available after the calls to sub_00261588 and sub_0025EB10.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        ctx->SetU64(19, (ctx->GetU64(9) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        ctx->SetU64(20, (ctx->GetU64(10) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
        ctx->SetU64(21, (ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(22, (ctx->GetU64(8) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x002E79F8uL);
        ctx->SetS32(4, ctx->GetS32(17) + 12);
        sub_00261588(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(20));
        bool noOwner = ctx->GetU64(18) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(18));
        // Field +8 is copied from the word at register 6 + 48 only when register 6 is non-zero and
        // register 10 is zero. A zero register 6 or a non-zero register 10 stores zero instead.
        if (!noOwner)
        {
            bool noFlag = ctx->GetU64(20) == ctx->GetU64(0);
            if (!noFlag)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 48u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
            }
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));
        }
        // Register 21 holds the original register 7, which is passed along with the +12 address.
        ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x002E7A2CuL);
        ctx->SetS32(4, ctx->GetS32(17) + 12);
        sub_0025EB10(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(19));
        // sub_00452638 receives register 9 only when it is non-zero; the +20 field is stored in
        // either case.
        bool noHandle = ctx->GetU64(19) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28u, ctx->GetU32(0));
        if (!noHandle)
        {
            ctx->SetU64(31, 0x002E7A44uL);
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00452638(ctx, ram);
        }
        // The result is the record's own address.
        ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Walks a 6 × 9 grid of word slots starting at register 4 + 208, with each row 36 bytes, and
    /// empties every non-zero slot. For a slot holding P, a non-zero word at P+20 goes to
    /// sub_004525B8 and is then cleared. Next, P+12 goes with 2 to sub_00261698, P itself goes to
    /// sub_003C0480, and the slot is zeroed. Zero slots are skipped.
    /// </summary>
    public static unsafe void sub_002E7A70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E7A70u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        ctx->SetS32(20, ctx->GetS32(4) + 208);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetS32(21, 36);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // Row offset = row × 36, left in LO/HI the way a multiply would leave them; the low 32
        // bits are the offset used, and row 0 gives 0.
        long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(21);
        ctx->LO = (ulong)(int)product;
        ctx->HI = (ulong)(int)(product >> 32);
        ctx->SetS32(2, (int)product);
        while (true)
        {
            // The next row number is held in register 19, because the calls inside the loop may
            // change register 3.
            ctx->SetS32(19, ctx->GetS32(3) + 1);
            // Register 18 counts down from 8, and the loop repeats while it stays non-negative
            // after each decrement. That gives 9 slots of 4 bytes, exactly one 36-byte row.
            ctx->SetS32(18, 8);
            // Address of the row's first slot. For example, row 2 starts at register 4 + 280, and
            // its slot index 4 sits at register 4 + 296.
            ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(20));
            bool remaining;
            do
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    ctx->SetS32(18, ctx->GetS32(18) + -1);
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        // Both branches set register 4 to P+12 before the call to sub_00261698.
                        ctx->SetS32(4, ctx->GetS32(16) + 12);
                    }
                    else
                    {
                        ctx->SetU64(31, 0x002E7AD0uL);
                        sub_004525B8(ctx, ram);
                        // Cleared after sub_004525B8, so P+20 reads zero from here on.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
                        ctx->SetS32(4, ctx->GetS32(16) + 12);
                    }
                    ctx->SetU64(31, 0x002E7AE0uL);
                    ctx->SetS32(5, 2);
                    sub_00261698(ctx, ram);
                    ctx->SetU64(31, 0x002E7AE8uL);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_003C0480(ctx, ram);
                    // Zeroes the slot once its record is handled, so a later walk finds it empty
                    // and skips it.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetU32(0));
                    ctx->SetS32(18, ctx->GetS32(18) + -1);
                }
                remaining = ctx->GetS64(18) >= 0L;
                ctx->SetS32(17, ctx->GetS32(17) + 4);
            } while (remaining);
            ctx->SetU64(3, (ctx->GetU64(19) + ctx->GetU64(0)));
            // Rows 0–5 are processed; reaching row number 6 ends the walk.
            ctx->SetU64(2, (ctx->GetS64(3) < 6L ? 1ul : 0ul));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                break;
            }
            long nextProduct = (long)ctx->GetS32(3) * (long)ctx->GetS32(21);
            ctx->LO = (ulong)(int)nextProduct;
            ctx->HI = (ulong)(int)(nextProduct >> 32);
            ctx->SetS32(2, (int)nextProduct);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Sets up, once per record, the value kept at register 4 + 148. If that word is zero, it is
    /// filled from sub_00344D18, given the global word at 0x00514E9C and the word at +124. The new
    /// value is then passed to sub_00344DD8 six times, with 1, 2, 3, 4, 5 and 9, and sub_002776C8
    /// is called with the word at 0x00514F20, 76 and 1. A non-zero +148 skips all of this, and a
    /// zero result from sub_00344D18 leaves the word zero, so the next call repeats the setup.
    /// </summary>
    public static unsafe void sub_002E7B30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E7B30u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
        bool hasHandle = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 16 is reloaded before the branch so the early path already has it restored. The
        // setup path reuses register 16 as a base and reloads it again at its end.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        if (!hasHandle)
        {
            ctx->SetS32(16, 0x00510000);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 124u));
            ctx->SetS32(16, ctx->GetS32(16) + 19760);
            ctx->SetU64(31, 0x002E7B64uL);
            // 0x00514D30 + 364 = 0x00514E9C. This word is reread before each call instead of being
            // kept in register 4, which the calls may change.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 364u));
            sub_00344D18(ctx, ram);
            // Stores the result before the further calls, so they and any later call of this
            // method use it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetU32(2));
            ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(6, 1);
            ctx->SetU64(31, 0x002E7B78uL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 364u));
            sub_00344DD8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 364u));
            ctx->SetS32(6, 2);
            ctx->SetU64(31, 0x002E7B88uL);
            // The value is likewise reread from +148 for every call.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            sub_00344DD8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 364u));
            ctx->SetS32(6, 3);
            ctx->SetU64(31, 0x002E7B98uL);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            sub_00344DD8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 364u));
            ctx->SetS32(6, 4);
            ctx->SetU64(31, 0x002E7BA8uL);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            sub_00344DD8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 364u));
            ctx->SetS32(6, 5);
            ctx->SetU64(31, 0x002E7BB8uL);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            sub_00344DD8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
            ctx->SetS32(6, 9);
            ctx->SetU64(31, 0x002E7BC8uL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 364u));
            sub_00344DD8(ctx, ram);
            // 0x00514D30 + 496 = 0x00514F20.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 496u));
            ctx->SetS32(5, 76);
            ctx->SetU64(31, 0x002E7BD8uL);
            ctx->SetS32(6, 1);
            sub_002776C8(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}

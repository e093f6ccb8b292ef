/*
 * Three routines that run against a MIPS-style register file (CpuContext) and guest RAM, with
 * register 29 as the stack pointer, register 31 as the return address, register 0 as zero,
 * register 2 for results and registers 4–7 for arguments. The first two walk one array of entry
 * pointers. Its begin and end words are read through the container pointer stored at 5308416 -
 * 22868. For each usable entry they make two calls through an object's table, and act on the entry
 * only when the first result is positive and the second does not exceed the word at 4784128 +
 * 10176. sub_00326530 picks an entry through one of two lookups on the same container, writes into
 * a 64-byte record, may notify an owner through a table call, and ends with sub_00202900. Each
 * routine saves the registers from 16 up that it uses, restores them and returns through
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Walks the entry array; for each accepted entry it runs the step through sub_0019E6C0,
    /// preceded by a chain through sub_001D9E90, sub_0034A958 and sub_004127D8 only when register 5
    /// was nonzero on entry.
    /// </summary>
    public static unsafe void sub_003262C0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the whole body is skipped, including the frame setup, so
        // OnReturn is not called from here either.
        if (RuntimeDispatcher.CheckEntry(0x3262C0, ctx, ram))
            return;
        // Opens a 128-byte frame: registers 16–21 go to offsets 32–112 and the return address to
        // offset 16, which leaves offset 0 free as the pending-value slot used later.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(21));
        // Register 5 is copied into register 18, which this routine saves and restores itself,
        // because register 5 is reused as an argument register by the calls in the loop.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        // Register 3 gets the container pointer at 5308416 - 22868 = 5285548. Its word at +0 is
        // the current position (register 17) and its word at +4 is the end, so begin equal to end
        // skips the loop.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + -22868)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0)));
        bool listEmpty = ctx->GetU64(17) == ctx->GetU64(4);
        // Register 21 keeps the base 5308416 so that the container pointer can be re-read from 21
        // - 22868 after each call.
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        if (!listEmpty)
        {
            ctx->SetS32(20, 5308416);
            ctx->SetS32(19, 5832704);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
            while (true)
            {
                // A null entry pointer goes straight to the advance step, and register 3 is
                // refreshed first so that the end test at the bottom reads the container as it is
                // now.
                bool entryIsNull = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + -22868)));
                if (!entryIsNull)
                {
                    // The entry's word at +12 must be nonzero before sub_00250DE8 is called with
                    // the entry still in register 4; its result becomes the object in register 16.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 12)));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 3302180ul);
                        sub_00250DE8(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        bool objectIsNull = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + -22868)));
                        if (!objectIsNull)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
                            // This is a table call: the object's first word points to a table
                            // whose signed halfword at +168 is added to the object pointer to form
                            // register 4, and whose word at +172 is the target handed to
                            // CallIndirect.
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 168)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 172)));
                            uint firstTarget = ctx->GetU32(2);
                            ctx->SetU64(31, 3302212ul);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
                            // Only a strictly positive first result continues; zero or negative
                            // goes to the advance step.
                            bool notPositive = ctx->GetS64(2) <= 0L;
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + -22868)));
                            if (!notPositive)
                            {
                                // The same table slot is read again from the object and called a
                                // second time, and the value compared below is this second result.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 168)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 172)));
                                uint secondTarget = ctx->GetU32(2);
                                ctx->SetU64(31, 3302240ul);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
                                // Register 3 becomes 1 when the word at 4784128 + 10176 is less
                                // than the second result. With that word at 10, a result of 10
                                // proceeds and a result of 11 skips the entry.
                                ctx->SetS32(4, 4784128);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 10176)));
                                ctx->SetU64(3, (ulong)((ctx->GetS64(3) < ctx->GetS64(2)) ? 1 : 0));
                                bool limitExceeded = ctx->GetU64(3) != ctx->GetU64(0);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + -22868)));
                                if (!limitExceeded)
                                {
                                    // The slot at offset 0 is cleared before anything can fill it.
                                    // When register 18 is zero the chain below is skipped and
                                    // control goes straight to the sub_0019E6C0 step.
                                    bool flagIsZero = ctx->GetU64(18) == ctx->GetU64(0);
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), (uint)(ctx->GetU32(0)));
                                    if (!flagIsZero)
                                    {
                                        // Register 4 now holds 4784128, so the current entry is
                                        // re-read through register 17 to pass its +12 field to
                                        // sub_001D9E90.
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
                                        ctx->SetU64(31, 3302280ul);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
                                        sub_001D9E90(ctx, ram);
                                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                        ctx->SetU64(31, 3302292ul);
                                        // sub_0034A958 receives 5308416 + 19760 = 5328176 in
                                        // register 4 and sub_001D9E90's result in register 5; a
                                        // null result ends the chain.
                                        ctx->SetS32(4, ctx->GetS32(20) + 19760);
                                        sub_0034A958(ctx, ram);
                                        if (ctx->GetU64(2) != ctx->GetU64(0))
                                        {
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
                                            bool handleIsNull = ctx->GetU64(5) == ctx->GetU64(0);
                                            // If the word at +4 of that result is nonzero, it goes
                                            // in register 5 to sub_004127D8, with 5832704 - 6384 =
                                            // 5826320 in register 4 and zero in registers 6 and 7.
                                            ctx->SetS32(4, ctx->GetS32(19) + -6384);
                                            if (!handleIsNull)
                                            {
                                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                                ctx->SetU64(31, 3302324ul);
                                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                                sub_004127D8(ctx, ram);
                                                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                                bool resultIsNull = ctx->GetU64(5) == ctx->GetU64(0);
                                                // The result is stored in the slot at offset 0
                                                // whether or not it is null.
                                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), (uint)(ctx->GetU32(5)));
                                                if (!resultIsNull)
                                                {
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
                                                    ctx->SetU64(31, 3302348ul);
                                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
                                                    // sub_0019EA60 gets the entry's +12 field and, in
                                                    // register 5, the value just stored; the slot is
                                                    // then re-read from memory because register 4 was
                                                    // used as an argument.
                                                    sub_0019EA60(ctx, ram);
                                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
                                                    if (ctx->GetU64(4) != ctx->GetU64(0))
                                                    {
                                                        ctx->SetU64(31, 3302368ul);
                                                        // A nonzero slot value is passed to sub_004525B8 and
                                                        // the slot is zeroed, so the check after
                                                        // sub_0019E6C0 sees only what that call leaves
                                                        // there.
                                                        sub_004525B8(ctx, ram);
                                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), (uint)(ctx->GetU32(0)));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Register 5 is the address of the slot at offset 0, not its
                                    // contents, so sub_0019E6C0 can write a value into it. Any
                                    // nonzero value left there afterwards goes to sub_004525B8 and
                                    // the slot is cleared.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
                                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                    ctx->SetU64(31, 3302392ul);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
                                    sub_0019E6C0(ctx, ram);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
                                    bool pendingIsNull = ctx->GetU64(4) == ctx->GetU64(0);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + -22868)));
                                    if (!pendingIsNull)
                                    {
                                        ctx->SetU64(31, 3302412ul);
                                        sub_004525B8(ctx, ram);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), (uint)(ctx->GetU32(0)));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + -22868)));
                                    }
                                }
                            }
                        }
                    }
                }
                // Steps 4 bytes to the next entry pointer and stops when the position equals the
                // end word re-read through register 3. With begin B and end B+12, the entries at
                // B, B+4 and B+8 are visited.
                ctx->SetS32(17, ctx->GetS32(17) + 4);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                if (ctx->GetU64(17) == ctx->GetU64(2))
                {
                    break;
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
            }
        }
        // Restores registers 16–21 and the return address from the offsets they were saved at,
        // then pops the 128 bytes before handing register 31 to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Walks the same entry array with the same filters, two table calls and limit test as
    /// sub_003262C0. For each accepted entry it only calls sub_001DA1E0 with the entry's +12 field,
    /// and it uses no flag argument.
    /// </summary>
    public static unsafe void sub_00326450(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x326450, ctx, ram))
            return;
        // Opens an 80-byte frame: registers 16–19 go to offsets 16–64 and the return address to
        // offset 0. No scratch slot is used here.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + -22868)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0)));
        bool listEmpty = ctx->GetU64(17) == ctx->GetU64(4);
        // Register 19 keeps the base 5308416 for re-reading the container pointer, and register 18
        // below keeps 4784128 for the limit word.
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        if (!listEmpty)
        {
            ctx->SetS32(18, 4784128);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
            while (true)
            {
                // A null entry, a zero +12 field, a null object from sub_00250DE8 or a
                // non-positive first table call each skip to the advance step.
                bool entryIsNull = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + -22868)));
                if (!entryIsNull)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 12)));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 3302564ul);
                        sub_00250DE8(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        bool objectIsNull = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + -22868)));
                        if (!objectIsNull)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 168)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 172)));
                            uint firstTarget = ctx->GetU32(2);
                            ctx->SetU64(31, 3302596ul);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
                            bool notPositive = ctx->GetS64(2) <= 0L;
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + -22868)));
                            if (!notPositive)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0)));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 168)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 172)));
                                uint secondTarget = ctx->GetU32(2);
                                ctx->SetU64(31, 3302624ul);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
                                // Register 3 becomes 1 when the limit word at 4784128 + 10176 is
                                // less than the second table call's result; sub_001DA1E0 runs only
                                // when it is 0.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 10176)));
                                ctx->SetU64(3, (ulong)((ctx->GetS64(3) < ctx->GetS64(2)) ? 1 : 0));
                                bool limitExceeded = ctx->GetU64(3) != ctx->GetU64(0);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + -22868)));
                                if (!limitExceeded)
                                {
                                    // The current entry is re-read through register 17 because
                                    // register 4 was set to the table call argument.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
                                    ctx->SetU64(31, 3302652ul);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
                                    sub_001DA1E0(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + -22868)));
                                }
                            }
                        }
                    }
                }
                // Steps to the next pointer and exits when it equals the end word read through the
                // freshly loaded container pointer.
                ctx->SetS32(17, ctx->GetS32(17) + 4);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                if (ctx->GetU64(17) == ctx->GetU64(2))
                {
                    break;
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0)));
            }
        }
        // Restores registers 16–19 and the return address and pops the 80-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Takes a pointer in register 4, a signed selector in register 5 and an index in register 6. A
    /// negative selector picks an entry through a table call and sub_002515B8; a non-negative one
    /// picks it through sub_00251578.
    /// </summary>
    public static unsafe void sub_00326530(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x326530, ctx, ram))
            return;
        // Opens a 96-byte frame with registers 16–20 at offsets 16–80 and the return address at 0.
        // Registers 6 and 4 are copied into 17 and 19 so they outlive the calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(20));
        // Only the sign of register 5 chooses the path; on the non-negative path its value is
        // passed on unchanged.
        bool indexNotNegative = ctx->GetS64(5) >= 0L;
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        if (!indexNotNegative)
        {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(16, 5308416);
            // Register 5 gets the word at 5308416 + 20896 and is replaced by 1 when it is zero (0
            // becomes 1, 5 stays 5). It is then passed with the container pointer to sub_002517A8.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20896)));
            ctx->SetS32(3, 1);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + -22868)));
            ctx->SetU64(31, 3302772ul);
            if (ctx->GetU64(5) == 0ul)
            {
                ctx->SetU64(5, ctx->GetU64(3));
            }
            sub_002517A8(ctx, ram);
            // Table call on sub_002517A8's result: its first word points to a table with a signed
            // halfword adjust at +72 and a target at +76, and the index from register 17 goes in
            // register 5.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0)));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 72)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76)));
            uint lookupTarget = ctx->GetU32(6);
            ctx->SetU64(31, 3302796ul);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(lookupTarget, ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + -22868)));
            ctx->SetU64(31, 3302808ul);
            // The word at +0 of the table call's result goes with the container pointer to
            // sub_002515B8, whose result becomes the entry in register 18.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0)));
            sub_002515B8(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, 5308416);
            ctx->SetU64(31, 3302828ul);
            // On the non-negative path, sub_00251578 gets the container pointer in register 4
            // while registers 5 and 6 still hold the caller's selector and index.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + -22868)));
            sub_00251578(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        }
        // Register 3 becomes index × 64, the byte offset of a record in the array at +108 of the
        // first argument. Index 3 gives offset 192, so the write below lands at base + 232. A null
        // entry skips all the remaining work.
        bool entryIsNull = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetS32(3, (int)ctx->GetU32(17) << 6);
        if (!entryIsNull)
        {
            // The entry's signed halfword at +4 is stored as a word at +40 of that record, and
            // register 20 keeps the offset because register 3 is reused later.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 108)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
            ctx->SetU64(20, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 40), ctx->GetU32(4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 108)));
            // The owner branch needs both the entry's +12 word and that word's own +188 word to be
            // nonzero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)));
            bool ownerIsNull = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            if (!ownerIsNull)
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 188)));
                if (ctx->GetU64(16) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 3302896ul);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    // sub_002509F8 receives the record address, and register 4 for the next call
                    // becomes the +188 word plus 136.
                    sub_002509F8(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(16) + 136);
                    // The word at +816 of sub_002509F8's result points to a table. Its signed
                    // halfword at +64 is added to that result to form the call's first argument,
                    // and its word at +68 is the target.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 816)));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 64)));
                    ctx->SetS32(16, ctx->GetS32(16) + 64);
                    ctx->SetU64(31, 3302928ul);
                    ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                    // sub_001249A0 is called with register 5 at zero, and its result becomes the
                    // second argument of the table call, with 0 and 1 in registers 6 and 7.
                    sub_001249A0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    uint handlerTarget = ctx->GetU32(3);
                    ctx->SetU64(31, 3302952ul);
                    ctx->SetS32(7, 1);
                    RuntimeDispatcher.CallIndirect(handlerTarget, ctx, ram);
                }
            }
            // Reached whenever an entry was found: sub_00202900 gets the entry in register 4 and,
            // in register 5, the record address rebuilt from the re-read base plus the saved
            // offset.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 108)));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 3302968ul);
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(20));
            sub_00202900(ctx, ram);
        }
        // Restores registers 16–20 and the return address, pops the 96-byte frame and returns
        // through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}

/*
 * Runs one routine against a CpuContext register file and PS2 RAM, taking an object pointer in
 * register 4 and a record pointer in register 5, and doing real work only when the record's signed
 * word at +12 is 2 or 3. In that case it sets flag bits in the object's word at +280, then uses
 * the record's word at +8 as an index into a 40-entry table of jump targets. Three targets set one
 * more flag bit, one does nothing, and one runs a three-pass notification sequence through
 * function tables and a pointer range reached from the object's +0. Register 29 serves as the
 * stack pointer for a 128-byte frame that saves registers 16 to 21 and 31; each path except the
 * default indirect jump restores them and ends in RuntimeDispatcher.OnReturn. Calls out go through
 * sub_00145410 and RuntimeDispatcher.CallIndirect, which share this same context and RAM.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4 and 5 of ctx; ram is the byte array that every Ps2Memory
    /// read and write below addresses.
    /// </summary>
    public static unsafe void sub_00130038(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this entry address the method leaves
        // at once, before any frame is built, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x00130038, ctx, ram)) return;
        // Reserves a 128-byte frame below register 29: vector slots at +32 to +112, register 31 at
        // +16, and +0 to +15 left free for the four-word record built in the notification path.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // Register 17 must be saved before it is overwritten two steps later with the object
        // pointer.
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 96)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 112)), ctx->GetVec(16));
        // Keeps the object pointer from register 4 in register 17, because register 4 is reused
        // for the mode word read next; adding register 0 makes this a plain copy.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 80)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 64)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 48)), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 32)), ctx->GetVec(21));
        // Register 31 is saved here and reloaded before OnReturn, so the values written to it
        // before each call below do not change where this method returns.
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 16)), ctx->GetU64(31));
        // Mode value: the signed word at record+12; only 2 and 3 reach the flag and table work.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5) + 12))));
        // Both tests treat the value as signed. Negative values skip every branch and restoreFrom
        // stays 0, so the full restore runs.
        bool cond_0x0013004c = ctx->GetS64(4) < 0;
        // Precomputed for the next test; for example a value of 1 gives 1 here and a value of 2
        // gives 0.
        ctx->SetU64(2, ctx->GetS64(4) < 2 ? 1UL : 0UL);
        // restoreFrom counts how many of vector registers 16 and 17 an inner path has already
        // reloaded from the frame: 1 means 16, 2 means 16 and 17, and the tail skips those
        // reloads.
        int restoreFrom = 0;
        if (cond_0x0013004c != true)
        {
            // True for values 0 and 1, which take the early exit with only register 16 restored
            // here.
            bool cond_lessThanTwo = ctx->GetU64(2) != ctx->GetU64(0);
            // Register 16 is reloaded on every inner path; the 0-or-1 path and the 4-or-more path
            // mark it done, while the 2-or-3 path leaves restoreFrom at 0 because it overwrites
            // register 16 again and needs the tail reload.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 112))));
            if (cond_lessThanTwo)
            {
                restoreFrom = 1;
            }
            else
            {
                // With the value known to be at least 2, values of 4 or more take the early
                // restore; for example 3 gives 1 here and goes on, 5 gives 0.
                ctx->SetU64(2, ctx->GetS64(4) < 4 ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    // Register 17 is restored early here, and restoreFrom 2 keeps the tail from
                    // reading either 16 or 17 again.
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 96))));
                    restoreFrom = 2;
                }
                else
                {
                    // Sets bits 3 and 11 (2056 is 0x808) in the object's flag word at +280 and
                    // writes it back; register 4 keeps the original word for the bit-15 step.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 280))));
                    ctx->SetU64(6, ctx->GetU64(4) | 2056UL);
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 280)), ctx->GetU32(6));
                    // A nonzero word at record+24 leaves bit 15 set in the final flags; zero
                    // clears it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5) + 24))));
                    bool cond_0x0013009c = ctx->GetU64(2) != ctx->GetU64(0);
                    // 34824 is 2056 plus bit 15, so this is the original flags with bits 3, 11 and
                    // 15 set, used when the record word is nonzero.
                    ctx->SetU64(2, ctx->GetU64(4) | 34824UL);
                    if (cond_0x0013009c != true)
                    {
                        // Builds the mask 0xFFFF7FFF (-65536 OR 32767) and applies it to the
                        // bits-3-and-11 value, giving the flags with bit 15 cleared.
                        ctx->SetS32(2, -65536);
                        ctx->SetU64(2, ctx->GetU64(2) | 32767UL);
                        ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                    }
                    // This second write of +280 replaces the first; either way the stored word has
                    // bits 3 and 11 set.
                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 280)), ctx->GetU32(2));
                    // Table index: the word at record+8, compared unsigned against 40, so negative
                    // values also count as out of range and skip the table, ending in the full
                    // restore.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5) + 8))));
                    ctx->SetU64(2, ctx->GetU64(3) < 40 ? 1UL : 0UL);
                    bool cond_0x001300c0 = ctx->GetU64(2) == ctx->GetU64(0);
                    // Loaded before the branch so the base is ready; register 2 is only read on
                    // the in-range path.
                    ctx->SetS32(2, 4915200);
                    if (cond_0x001300c0 != true)
                    {
                        // Entry address = index*4 + 4915200 - 24304 = 4890896 + 4*index; for
                        // example index 3 reads the word at 4890908.
                        ctx->SetS32(3, ctx->GetS32(3) << 2);
                        ctx->SetS32(2, ctx->GetS32(2) + -24304);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3)))));
                        // The table entry is a jump target: the five values listed are handled
                        // inline, and any other is passed to RuntimeDispatcher.JumpIndirect.
                        switch (ctx->GetU32(4))
                        {
                            // Each of these three targets re-reads the flag word and sets one more
                            // bit: 128 is bit 7, 256 is bit 8, 512 is bit 9.
                            case 1245388:
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 280))));
                                ctx->SetU64(2, ctx->GetU64(2) | 128UL);
                                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 280)), ctx->GetU32(2));
                                break;
                            case 1245404:
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 280))));
                                ctx->SetU64(2, ctx->GetU64(2) | 256UL);
                                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 280)), ctx->GetU32(2));
                                break;
                            case 1245420:
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 280))));
                                ctx->SetU64(2, ctx->GetU64(2) | 512UL);
                                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 280)), ctx->GetU32(2));
                                break;
                            case 1245436:
                                // The pointer at object+0 must be nonzero; when it is zero only
                                // register 16 is restored here and restoreFrom 1 sends the rest
                                // through the tail.
                                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17)))));
                                bool cond_0x001301f8 = ctx->GetU64(18) != ctx->GetU64(0);
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 112))));
                                if (cond_0x001301f8 != true)
                                {
                                    restoreFrom = 1;
                                    break;
                                }
                                // Register 19 ends as zero unless the word at +16 of the
                                // register-18 object is nonzero, in which case that word is passed
                                // in register 4 to sub_00145410 and register 19 takes its result
                                // from register 2.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 16))));
                                bool cond_0x00130208 = ctx->GetU64(4) != ctx->GetU64(0);
                                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                                if (cond_0x00130208)
                                {
                                    ctx->SetU64(31, 1245468);
                                    sub_00145410(ctx, ram);
                                    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                                }
                                bool cond_0x00130218 = ctx->GetU64(19) != ctx->GetU64(0);
                                // -2049 is every bit but bit 11, so a nonzero result clears the
                                // bit 11 that the earlier flag update set; a zero result skips all
                                // the calls below.
                                ctx->SetS32(2, -2049);
                                if (cond_0x00130218)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 280))));
                                    // Registers 20 and 21 keep the base 4915200 across the calls
                                    // below, since register 16 is later reused as a list cursor
                                    // and rebuilt from register 21.
                                    ctx->SetS32(16, 4915200);
                                    ctx->SetS32(20, 4915200);
                                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                                    ctx->SetU64(21, ctx->GetU64(16) + ctx->GetU64(0));
                                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(17) + 280)), ctx->GetU32(3));
                                    // Each of these indirect calls reads an entry from the table
                                    // whose address is at register 19's +816: a signed 16-bit
                                    // adjustment, then a target address four bytes later; register
                                    // 4 is set to register 19 plus that adjustment before the
                                    // call. This one uses the entry at +432/+436.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(19) + 816))));
                                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2) + 432))));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 436))));
                                    ctx->SetU64(31, 1245524);
                                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(19) + 816))));
                                    // Same entry form at +184/+188, with 1 passed in register 5;
                                    // the same entry is called again later with 2 and then 3.
                                    ctx->SetS32(5, 1);
                                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2) + 184))));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 188))));
                                    ctx->SetU64(31, 1245548);
                                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                                    // 4915200 - 13488 = 4901712, the table whose entry at +16/+20
                                    // gives the call target below and whose address is stored in
                                    // the record.
                                    ctx->SetS32(16, ctx->GetS32(16) + -13488);
                                    ctx->SetS32(2, 5);
                                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(16) + 16))));
                                    // Builds a four-word record at the bottom of the frame: +0
                                    // holds 5, +4 the table address 4901712, +8 zero from register
                                    // 0, +12 the raw bits of FPU register 0. Register 17 now keeps
                                    // the record address for the walk; the object pointer is not
                                    // read again.
                                    ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 20))));
                                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29))), ctx->GetU32(2));
                                    // The callee receives the record address plus the table's
                                    // signed adjustment in register 4.
                                    ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(4));
                                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 4)), ctx->GetU32(16));
                                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 12)), ctx->GetFpuBits(0));
                                    ctx->SetU64(31, 1245592);
                                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 8)), ctx->GetU32(0));
                                    RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                                    // The words at +0 and +4 of the register-18 object bound a
                                    // range of 4-byte pointers; when they are equal the range is
                                    // empty and the walk is skipped.
                                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18)))));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 4))));
                                    bool cond_0x00130418 = ctx->GetU64(16) != ctx->GetU64(2);
                                    // Set before the branch so 4912032 (4915200 - 3168) is ready
                                    // whether or not the walk runs; it is rebuilt after the walk
                                    // because register 2 is reused inside it.
                                    ctx->SetS32(2, ctx->GetS32(20) + -3168);
                                    if (cond_0x00130418)
                                    {
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)))));
                                        while (true)
                                        {
                                            // Each element is called through the table pointer at
                                            // its own +4, using that table's entry at +16/+20,
                                            // with register 5 pointing to the record and register
                                            // 4 holding the element plus the entry's adjustment.
                                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(6) + 4))));
                                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2) + 16))));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 20))));
                                            ctx->SetU64(31, 1245644);
                                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                                            // The end pointer is re-read after each call, so a
                                            // callee that moves it changes where the walk stops;
                                            // the equality test needs the range to span a whole
                                            // number of 4-byte steps.
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 4))));
                                            if (ctx->GetU64(16) == ctx->GetU64(2))
                                            {
                                                break;
                                            }
                                            // The next element is loaded only after the end test,
                                            // so the word at the end pointer itself is never read.
                                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)))));
                                        }
                                        ctx->SetS32(2, ctx->GetS32(20) + -3168);
                                    }
                                    // Second pass: the +184/+188 entry is called with 2 in
                                    // register 5, then a record whose +8 slot holds 1 is sent, and
                                    // the range is walked again.
                                    ctx->SetS32(5, 2);
                                    // After the walk the record's +4 slot is replaced with
                                    // 4912032.
                                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 4)), ctx->GetU32(2));
                                    // Register 16 held the list cursor, so the 4901712 table
                                    // address is rebuilt from register 21.
                                    ctx->SetS32(16, ctx->GetS32(21) + -13488);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(19) + 816))));
                                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2) + 184))));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 188))));
                                    ctx->SetU64(31, 1245692);
                                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(16) + 16))));
                                    ctx->SetS32(2, 5);
                                    // Here the target from the table's +20 is held and called
                                    // through register 5, which the walk then reuses for the
                                    // record address kept in register 17.
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 20))));
                                    ctx->SetS32(3, 1);
                                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29))), ctx->GetU32(2));
                                    ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
                                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 4)), ctx->GetU32(16));
                                    ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(4));
                                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 8)), ctx->GetU32(3));
                                    ctx->SetU64(31, 1245736);
                                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 12)), ctx->GetFpuBits(0));
                                    RuntimeDispatcher.CallIndirect(ctx->GetU32(5), ctx, ram);
                                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18)))));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 4))));
                                    bool cond_0x001304bc = ctx->GetU64(16) != ctx->GetU64(2);
                                    ctx->SetS32(2, ctx->GetS32(20) + -3168);
                                    if (cond_0x001304bc)
                                    {
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)))));
                                        while (true)
                                        {
                                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(6) + 4))));
                                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2) + 16))));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 20))));
                                            ctx->SetU64(31, 1245788);
                                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 4))));
                                            if (ctx->GetU64(16) == ctx->GetU64(2))
                                            {
                                                break;
                                            }
                                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)))));
                                        }
                                        ctx->SetS32(2, ctx->GetS32(20) + -3168);
                                    }
                                    // Third pass repeats the second with 3 in register 5 for the
                                    // +184/+188 call and 3 in the record's +8 slot.
                                    ctx->SetS32(5, 3);
                                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 4)), ctx->GetU32(2));
                                    ctx->SetS32(16, ctx->GetS32(21) + -13488);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(19) + 816))));
                                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2) + 184))));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 188))));
                                    ctx->SetU64(31, 1245836);
                                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(16) + 16))));
                                    ctx->SetS32(2, 5);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 20))));
                                    ctx->SetS32(3, 3);
                                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29))), ctx->GetU32(2));
                                    ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
                                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 4)), ctx->GetU32(16));
                                    ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(4));
                                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 8)), ctx->GetU32(3));
                                    ctx->SetU64(31, 1245880);
                                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 12)), ctx->GetFpuBits(0));
                                    RuntimeDispatcher.CallIndirect(ctx->GetU32(5), ctx, ram);
                                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18)))));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 4))));
                                    bool cond_0x00130560 = ctx->GetU64(16) != ctx->GetU64(2);
                                    ctx->SetS32(2, ctx->GetS32(20) + -3168);
                                    if (cond_0x00130560)
                                    {
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)))));
                                        while (true)
                                        {
                                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(6) + 4))));
                                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(2) + 16))));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 20))));
                                            ctx->SetU64(31, 1245932);
                                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 4))));
                                            if (ctx->GetU64(16) == ctx->GetU64(2))
                                            {
                                                break;
                                            }
                                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16)))));
                                        }
                                        ctx->SetS32(2, ctx->GetS32(20) + -3168);
                                    }
                                    // The record's +4 slot ends holding 4912032.
                                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 4)), ctx->GetU32(2));
                                }
                                break;
                            // This target does nothing and falls through to the full restore.
                            case 1245952:
                                break;
                            default:
                                // Any other table value is handed to
                                // RuntimeDispatcher.JumpIndirect and this method returns without
                                // running the restore code below, leaving the frame and saved
                                // registers as they stand.
                                RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                                return;
                        }
                    }
                }
            }
        }
        // Tail restore: restoreFrom 0 reloads 16 and 17, 1 reloads only 17, 2 neither; registers
        // 18 to 21 and 31 are reloaded on every path that reaches here.
        if (restoreFrom < 1)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 112))));
        }
        if (restoreFrom < 2)
        {
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 96))));
        }
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 80))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 64))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 48))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 32))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 16))));
        // Releases the 128-byte frame before RuntimeDispatcher.OnReturn receives the saved
        // register 31 value.
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

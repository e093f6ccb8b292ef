/*
 * Handles one request described by the record passed in register 20: it finds a target object
 * through a lookup and a chain of table calls, runs a parse helper, then branches on a kind byte
 * from that record to one of seven handlers. CPU state lives in the shared context. Register 29 is
 * the stack pointer, register 31 the return address and register 0 reads as zero, and all memory
 * goes through the emulated RAM. Register 17 keeps the first argument and register 20 the third
 * for the whole body. The result comes back in register 2, mostly from a 64-bit slot at sp+120
 * that starts at 1. Each failure stores an error code on the register-17 object, calls a handler
 * reached from it, and returns -1.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Control leaves either through the shared epilogue, which restores the saved registers and
    /// returns through OnReturn, or through JumpIndirect when the kind's table entry is not one of
    /// the seven handled addresses.
    /// </summary>
    public static unsafe void sub_0023D140(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address, the body is skipped before any frame is
        // allocated, so nothing needs undoing.
        if (RuntimeDispatcher.CheckEntry(0x23D140u, ctx, ram)) return;
        // Allocates a 304-byte frame. The epilogue adds the same 304 back, so every path that
        // reaches it must leave register 29 at this value.
        ctx->SetS32(29, ctx->GetS32(29) + -304);
        ctx->SetS32(2, 4980736);
        // Saves the nine 128-bit registers this body reuses (16 to 23 and 30) in the top of the
        // frame, and register 31 at sp+144. The epilogue reloads them from the same offsets.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(20));
        // Register 17 keeps the first argument and register 20 the third. Both must survive every
        // call below, which is why they sit in saved registers.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144, ctx->GetU64(31));
        // 4980736 - 20200 = 4960536 is the start of a fixed 40-byte table. Copied to sp+0..39, it
        // becomes ten 32-bit entries that later handlers pick with a bounds-checked index.
        ctx->SetS32(8, ctx->GetS32(2) + -20200);
        // Each left/right load pair and store pair moves one 8-byte word without assuming
        // alignment. Registers 3, 4 and 7 only carry the data across.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(8) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(8));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(8) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(8) + 8);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(8) + 23);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(8) + 16);
        // The copy lands at sp+0, so the frame table fills the lowest 40 bytes of the frame, just
        // below the halfwords at sp+48 and sp+50.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16);
        // Second half of the copy: bytes 24 to 39.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(8) + 31);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(8) + 24);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(8) + 39);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(8) + 32);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 31);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 24);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 39);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 32);
        // The lookup takes the word at offset 180 of the register-17 object and the signed 16-bit
        // value at offset 4 of the second argument. A zero result fails with code 21.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180));
        ctx->SetS32(2, 1);
        // The result slot at sp+120 starts at 1. Most handlers return it unchanged; only the case
        // at target 2348728 rewrites it.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 120, ctx->GetU64(2));
        // Register 31 gets a return address before every call, since each callee may overwrite it.
        ctx->SetU64(31, 2347488ul);
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
        sub_00255750(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        var lookupFailed = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (lookupFailed)
        {
            // Error exit: code 21 goes into both registers 3 and 5. Register 2 takes the table
            // pointer at offset 80 of the register-17 object, which the raise block uses to find
            // its handler.
            ctx->SetS32(4, 5308416);
            // Adding 4294945024u to the 32-bit address wraps, so this writes 1 to the word at
            // 5308416 - 22272. Every error path sets that same word before raising.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
            ctx->SetS32(3, 21);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
            ctx->SetS32(5, 21);
            goto L_RaiseError;
        }
        // Calls through the found object's table at offset 80. The entry holds a signed 16-bit
        // adjustment at +16 and a function address at +20, and the adjusted object pointer is
        // passed in register 4. Every indirect call below follows this pattern with other entry
        // offsets.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->SetU64(31, 2347548ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        // A zero object from the indirect call fails with code 28.
        var objectMissing = ctx->GetU64(21) == ctx->GetU64(0);
        ctx->SetS32(4, 5308416);
        if (objectMissing)
        {
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
            ctx->SetS32(3, 28);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
            ctx->SetS32(5, 28);
            goto L_RaiseError;
        }
        ctx->SetS32(2, 5308416);
        // Fields of the found object used by later matching: register 22 gets the signed halfword
        // at +1376, register 23 the word at +1424.
        ctx->SetS32(22, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 1376));
        // Register 30 keeps 5308416 so the word at 5308416 + 4294944428u can be reloaded as a
        // first argument after each call that clobbers register 4. That sum wraps to 5308416 -
        // 22868.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
        ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 1424));
        ctx->SetU64(31, 2347612ul);
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        // sub_002518A8 returns a count, kept in register 19. Register 18 is the index and starts
        // at 0; a count of zero or less skips the search.
        sub_002518A8(ctx, ram);
        ctx->SetS32(3, ctx->GetS32(29) + 48);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        var countEmpty = ctx->GetS64(19) <= 0L;
        // Stores the address sp+48 at sp+136 so the parse call after the search can read it back
        // and pass it in register 9.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136, ctx->GetU32(3));
        if (!countEmpty)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4294944428u));
            while (true)
            {
                ctx->SetU64(31, 2347640ul);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // sub_002518C0 gets the base word and the current index, and returns an entry in
                // register 16.
                sub_002518C0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // The word at offset 8 of the register-23 object goes in register 5. It is the
                // argument to the entry's test, found at 104/108 of the table that the entry's
                // first word points to.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108));
                ctx->SetU64(31, 2347668ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                // The index is bumped before the test result is checked, so after a hit register
                // 16 still holds the matching entry. Example: with count 3 and a hit at index 1,
                // register 18 is left at 2 and control jumps to L_Found.
                var entryFound = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                if (entryFound) goto L_Found;
                // Loops only while the signed index is below the count. Register 4 is reloaded
                // each pass because the calls overwrite it.
                ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(19) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4294944428u));
            }
        }
        // No entry answered nonzero, so the dispatch below runs with a zero object in register 5.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    // Calls the chosen object's table entry at 376/380. Its result in register 18 is the list
    // owner that the cases below walk.
    L_Dispatch:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 376));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 380));
        ctx->SetU64(31, 2347712ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        // From the record in register 20: byte +6 selects the case, while byte +4 and the signed
        // halfword at +0 go to the parse helper.
        ctx->SetZ32(16, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 6));
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 4));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20)));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // Both halfwords at sp+48 and sp+50 are cleared before sub_00235968 runs and are read by
        // the cases after it. sp+48 is reached through the pointer passed in register 9.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 48, (ushort)ctx->GetU32(0));
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2347760ul);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 50, (ushort)ctx->GetU32(0));
        sub_00235968(ctx, ram);
        ctx->SetS32(3, -1);
        // A return of -1 from sub_00235968 leads to error code 9.
        var parseFailed = ctx->GetU64(2) == ctx->GetU64(3);
        ctx->SetS32(4, 5308416);
        if (parseFailed) goto L_ErrorCode9;
        // Only kinds 0 to 6 have handlers. For 7 or more the function returns the slot at sp+120,
        // still 1. The word at sp+112 is cleared first for the handlers that pass its address on.
        ctx->SetU64(2, ctx->GetU64(16) < 7UL ? 1UL : 0UL);
        var kindOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU32(0));
        if (kindOutOfRange) goto L_LoadResult;
        ctx->SetS32(2, 4980736);
        // Jump table at 4980736 - 20160: the kind times 4 picks a 32-bit target. Example: kind 2
        // reads the word at 4980736 - 20160 + 8.
        ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + -20160);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        var jumpTarget = ctx->GetU32(4);
        // Known target addresses become direct jumps to the handlers in this body.
        switch (jumpTarget)
        {
            case 2347824: goto L_0023D330;
            case 2348136: goto L_0023D468;
            case 2348248: goto L_0023D4D8;
            case 2348484: goto L_0023D5C4;
            case 2348728: goto L_0023D6B8;
            case 2348896: goto L_0023D760;
            case 2349144: goto L_0023D858;
        }
        // Any other target is handed to the dispatcher. This path returns without running the
        // epilogue here.
        RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram);
        return;
    // Restarts dispatch with the matching entry as the object.
    L_Found:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        goto L_Dispatch;
    // Case at target 2347824: reads the unsigned index from sp+48 and rejects 10 or more with code
    // 111, since the frame table holds ten entries.
    L_0023D330:
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(2) < 10UL ? 1UL : 0UL);
        var tooManyA = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (tooManyA)
        {
            ctx->SetS32(4, 5308416);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
            ctx->SetS32(3, 111);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
            ctx->SetS32(5, 111);
            goto L_RaiseError;
        }
        // Shifting left 16, then arithmetic right 14, turns the 16-bit index into a byte offset of
        // index * 4. Example: index 3 reads the word at sp+12.
        ctx->SetS32(2, (int)ctx->GetU32(4) << 16);
        ctx->SetS32(30, ctx->GetS32(29) + 112);
        ctx->SetS32(4, ctx->GetS32(18) + 4);
        ctx->SetS32(2, ctx->GetS32(2) >> 14);
        ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2));
        // The list owner holds a pointer array, with its begin pointer at owner+4 and its end
        // pointer at owner+8. Register 18 walks it in 4-byte steps until it equals the end, which
        // is reloaded through register 19 on each pass.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        var listEmptyA = ctx->GetU64(18) == ctx->GetU64(5);
        ctx->SetS32(21, ctx->GetS32(29) + 50);
        if (!listEmptyA)
        {
            // An element matches when all three hold: its test through the table at its +4 (entry
            // 32/36) returns 3, its word at +16 equals the selected frame-table entry, and its
            // signed halfword at +12 equals register 22. The first match stops the scan with
            // register 16 pointing at it.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            while (true)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
                ctx->SetU64(31, 2347940ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                ctx->SetS32(4, 3);
                if (ctx->GetU64(2) != ctx->GetU64(4))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                    if (ctx->GetU64(2) != ctx->GetU64(23))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 12));
                        if (ctx->GetU64(2) == ctx->GetU64(22))
                        {
                            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 5));
                            goto L_MatchDoneA;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                    }
                }
                ctx->SetS32(18, ctx->GetS32(18) + 4);
                if (ctx->GetU64(18) == ctx->GetU64(2)) break;
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            }
        }
        // No match leaves register 16 zero.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 5));
    // Parses again with the record's byte +5 and halfword +2, passing sp+112 in register 7 and
    // sp+50 in register 9. A result of -1 gives code 9.
    L_MatchDoneA:
        ctx->SetU64(9, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 2));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2348028ul);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00235968(ctx, ram);
        ctx->SetS32(3, -1);
        var parseFailedA = ctx->GetU64(2) == ctx->GetU64(3);
        ctx->SetS32(4, 5308416);
        if (parseFailedA) goto L_ErrorCode9;
        // If the word at sp+112 is still zero after the parse, the case fails with code 19.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
        var noOutput = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (noOutput)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
            ctx->SetS32(3, 19);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
            ctx->SetS32(5, 19);
            goto L_RaiseError;
        }
        // When an element matched, its table call at 8/12 supplies the value later passed in
        // register 8. Without a match the value is zero.
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            goto L_HaveValue;
        }
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
        ctx->SetU64(31, 2348104ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
    L_HaveValue:
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 2));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 5));
        ctx->SetU64(7, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 2348128ul);
        ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00238860(ctx, ram);
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 120));
        goto L_Epilogue;
    // Case at target 2348136: parses without an sp+112 pointer. It then builds an 8-byte block at
    // sp+64 and passes it to the register-21 object's table call at 272/276, with 1 in register 6.
    L_0023D468:
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 2));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 5));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(9, ctx->GetS32(29) + 50);
        ctx->SetU64(31, 2348168ul);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00235968(ctx, ram);
        ctx->SetS32(3, -1);
        var parseFailedB = ctx->GetU64(2) == ctx->GetU64(3);
        ctx->SetS32(4, 5308416);
        if (parseFailedB) goto L_ErrorCode9;
        ctx->SetS32(4, ctx->GetS32(29) + 64);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2348196ul);
        ctx->SetS32(6, 8);
        // sub_0047C480 is called with sp+64, 0 and 8 before the two halfwords are placed in the
        // block.
        sub_0047C480(ctx, ram);
        ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(5, ctx->GetS32(29) + 64);
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 50));
        ctx->SetS32(6, 1);
        // The block gets the sp+50 halfword at +0 and the sp+48 halfword at +2.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 66, (ushort)ctx->GetU32(4));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 64, (ushort)ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 80));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 272));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 276));
        ctx->SetU64(31, 2348240ul);
        ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 120));
        goto L_Epilogue;
    // Case at target 2348248: a signed -1 at sp+48 selects the list-wide branch. Any other value
    // is treated as an unsigned index that must be below 10.
    L_0023D4D8:
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(2, -1);
        var hasIndex = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 48));
        if (!hasIndex)
        {
            // Walks every element of the owner's list and passes each one whose test at 32/36
            // returns 3 to sub_001FB760. An empty list and a full walk both return 1.
            ctx->SetS32(2, ctx->GetS32(18) + 4);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            var listEmptyB = ctx->GetU64(17) == ctx->GetU64(3);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            if (listEmptyB) goto L_ReturnTrue;
            // Register 18 now holds the constant 3 for the comparison, since the owner pointer is
            // no longer needed.
            ctx->SetS32(18, 3);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            while (true)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
                ctx->SetU64(31, 2348316ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                if (ctx->GetU64(2) != ctx->GetU64(18))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                }
                else
                {
                    ctx->SetU64(31, 2348332ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_001FB760(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                }
                ctx->SetS32(17, ctx->GetS32(17) + 4);
                if (ctx->GetU64(17) == ctx->GetU64(2)) break;
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
            ctx->SetS32(2, 1);
            goto L_Epilogue;
        }
        ctx->SetU64(2, ctx->GetU64(4) < 10UL ? 1UL : 0UL);
        var tooManyB = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (tooManyB)
        {
            ctx->SetS32(4, 5308416);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
            ctx->SetS32(3, 111);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
            ctx->SetS32(5, 111);
            goto L_RaiseError;
        }
        // Looks up register 22 using the base word reloaded through register 30. Register 17 keeps
        // the selected frame-table entry for the calls after the lookup.
        ctx->SetS32(2, (int)ctx->GetU32(4) << 16);
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) >> 14);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4294944428u));
        ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2));
        ctx->SetU64(31, 2348420ul);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        sub_00251578(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // With no lookup result, the case returns the slot at sp+120. It also returns that slot
        // when the object at the result's +12 has a zero word at +188.
        var noTarget = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 120));
        if (noTarget) goto L_Epilogue;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188));
        var noOwner = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(29) + 80);
        if (noOwner) goto L_LoadResult;
        ctx->SetU64(31, 2348456ul);
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        // sub_001447D0 gets sp+80, the word at +188 and the frame-table entry. The word then at
        // sp+80 is copied to sp+96, and that address goes with the lookup result to sub_00251440.
        sub_001447D0(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(29) + 96);
        ctx->SetU64(31, 2348476ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(2));
        sub_00251440(ctx, ram);
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 120));
        goto L_Epilogue;
    // Case at target 2348484: runs the same index check, list scan and parse as the case at
    // 2347824, then calls sub_00238860 with a zero value and no sp+112 check.
    L_0023D5C4:
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(2) < 10UL ? 1UL : 0UL);
        var tooManyC = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (tooManyC)
        {
            ctx->SetS32(4, 5308416);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
            ctx->SetS32(3, 111);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
            ctx->SetS32(5, 111);
            goto L_RaiseError;
        }
        ctx->SetS32(2, (int)ctx->GetU32(4) << 16);
        ctx->SetS32(30, ctx->GetS32(29) + 112);
        ctx->SetS32(4, ctx->GetS32(18) + 4);
        ctx->SetS32(2, ctx->GetS32(2) >> 14);
        ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2));
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        var listEmptyC = ctx->GetU64(18) == ctx->GetU64(5);
        ctx->SetS32(21, ctx->GetS32(29) + 50);
        if (!listEmptyC)
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            while (true)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
                ctx->SetU64(31, 2348596ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                // Register 7 holds the 3 here instead of register 4; only the comparison uses it.
                ctx->SetS32(7, 3);
                if (ctx->GetU64(2) != ctx->GetU64(7))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                    if (ctx->GetU64(2) != ctx->GetU64(23))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 12));
                        if (ctx->GetU64(2) == ctx->GetU64(22))
                        {
                            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 5));
                            goto L_MatchDoneC;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                    }
                }
                ctx->SetS32(18, ctx->GetS32(18) + 4);
                if (ctx->GetU64(18) == ctx->GetU64(2)) break;
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            }
        }
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 5));
    L_MatchDoneC:
        ctx->SetU64(9, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 2));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2348684ul);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00235968(ctx, ram);
        ctx->SetS32(3, -1);
        var parseFailedC = ctx->GetU64(2) == ctx->GetU64(3);
        ctx->SetS32(4, 5308416);
        if (parseFailedC) goto L_ErrorCode9;
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 2));
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 5));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 2348720ul);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00238860(ctx, ram);
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 120));
        goto L_Epilogue;
    // Case at target 2348728: with the selected entry in register 16, looks up register 22, then
    // gets a status from two chained table calls. This status is what rewrites sp+120.
    L_0023D6B8:
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(2) < 10UL ? 1UL : 0UL);
        var tooManyD = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (tooManyD)
        {
            ctx->SetS32(4, 5308416);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
            ctx->SetS32(3, 111);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
            ctx->SetS32(5, 111);
            goto L_RaiseError;
        }
        ctx->SetS32(2, (int)ctx->GetU32(4) << 16);
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) >> 14);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4294944428u));
        ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2));
        ctx->SetU64(31, 2348804ul);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        sub_00251578(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            goto L_CheckHandler;
        }
    // The status is zero when the lookup result or its +188 word is missing.
    L_NoHandler:
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        goto L_StoreResult;
    L_CheckHandler:
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188));
        var handlerMissing = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        if (handlerMissing) goto L_NoHandler;
        // The first call goes through the table at offset 816 of the +188 object (entry 312/316),
        // with the frame-table entry in register 5. The second goes through the table at +32 of
        // that call's result (entry 488/492).
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 312));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316));
        ctx->SetU64(31, 2348856ul);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 488));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 492));
        ctx->SetU64(31, 2348876ul);
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(5), ctx, ram);
    // Stores 1 only when the status equals 1, because XOR with 1 gives zero just then. Example:
    // status 1 stores 1, while status 0 or 2 stores 0.
    L_StoreResult:
        ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
        ctx->SetS32(8, 1);
        if (ctx->GetU64(2) != 0ul) ctx->SetU64(8, ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 120, ctx->GetU64(8));
        goto L_LoadResult;
    // Case at target 2348896: needs a positive signed count at sp+48, otherwise code 112.
    // sub_001DD550 maps the register-21 object to the value an element must hold at +24.
    L_0023D760:
        ctx->SetS32(20, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 48));
        var countPositiveA = ctx->GetS64(20) > 0L;
        ctx->SetS32(4, 5308416);
        if (!countPositiveA)
        {
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
            ctx->SetS32(3, 112);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
            ctx->SetS32(5, 112);
            goto L_RaiseError;
        }
        ctx->SetU64(31, 2348944ul);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_001DD550(ctx, ram);
        ctx->SetS32(3, ctx->GetS32(18) + 4);
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        // Walks the owner's list for an element that passes all of these: test 32/36 returns 3,
        // table call 8/12 equals the count, the word at +24 equals register 21, and the halfword
        // at +12 is zero or equals register 22.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        var listEmptyD = ctx->GetU64(17) == ctx->GetU64(2);
        ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
        if (!listEmptyD)
        {
            ctx->SetS32(23, 3);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            while (true)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
                ctx->SetU64(31, 2348996ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                if (ctx->GetU64(2) != ctx->GetU64(23))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                    ctx->SetU64(31, 2349024ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                    if (ctx->GetU64(2) != ctx->GetU64(20))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                        if (ctx->GetU64(2) != ctx->GetU64(21))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 12));
                            var slotIsZero = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            if (slotIsZero) goto L_CheckFound;
                            if (ctx->GetU64(2) != ctx->GetU64(22))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                            }
                            else
                            {
                                goto L_CheckFound;
                            }
                        }
                    }
                }
                ctx->SetS32(17, ctx->GetS32(17) + 4);
                if (ctx->GetU64(17) == ctx->GetU64(2)) break;
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
        }
        // If no element was found, the case returns 0.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
    L_CheckFound:
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 12));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            goto L_Epilogue;
        }
        // An element whose +12 equals register 22 returns 1. One whose +12 is zero is resolved by
        // sub_001FAF88, called with the owner and register 22.
        var slotMismatch = ctx->GetU64(2) != ctx->GetU64(22);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        if (slotMismatch) goto L_CheckOther;
    L_ReturnTrue:
        ctx->SetS32(2, 1);
        goto L_Epilogue;
    L_CheckOther:
        ctx->SetU64(31, 2349128ul);
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        sub_001FAF88(ctx, ram);
        ctx->SetS32(3, 1);
        // Turns sub_001FAF88's result into 1 when nonzero and 0 when zero.
        if (ctx->GetU64(2) == 0UL) ctx->SetU64(3, ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        goto L_Epilogue;
    // Case at target 2349144: applies the same positive-count check with code 112. It then parses
    // with sp+112 and counts matching elements for sub_00238860.
    L_0023D858:
        ctx->SetS32(21, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 48));
        var countPositiveB = ctx->GetS64(21) > 0L;
        ctx->SetS32(4, 5308416);
        if (!countPositiveB)
        {
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
            ctx->SetS32(3, 112);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
            ctx->SetS32(5, 112);
            goto L_RaiseError;
        }
        // The address sp+112 is saved at sp+128 because register 2 is reused before the final
        // call.
        ctx->SetS32(2, ctx->GetS32(29) + 112);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU32(2));
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(9, ctx->GetS32(29) + 50);
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 5));
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2349224ul);
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 2));
        sub_00235968(ctx, ram);
        ctx->SetS32(3, -1);
        // On success, the list header address owner+4 goes to L_Collect. On -1, register 4 is set
        // back to 5308416 because the parse overwrote it.
        if (ctx->GetU64(2) != ctx->GetU64(3))
        {
            ctx->SetS32(2, ctx->GetS32(18) + 4);
            goto L_Collect;
        }
        ctx->SetS32(4, 5308416);
    // Shared error block: sets the global word to 1 and raises code 9.
    L_ErrorCode9:
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
        ctx->SetS32(3, 9);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
        ctx->SetS32(5, 9);
    L_RaiseError:
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 72, (ushort)ctx->GetU32(3));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60));
        ctx->SetU64(31, 2349280ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        // Every error path returns -1.
        ctx->SetS32(2, -1);
        goto L_Epilogue;
    // The record's halfword +2 and byte +5 are saved before the loop, because register 20 is
    // reused as a counter inside it.
    L_Collect:
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 2));
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132, ctx->GetU32(4));
        var listEmptyE = ctx->GetU64(18) == ctx->GetU64(3);
        ctx->SetZ32(23, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(20) + 5));
        if (!listEmptyE)
        {
            // Counts matches in the upper 16 bits: register 20 starts at 65536 and grows by 65536,
            // and register 22 takes its value shifted right by 16. Example: three matches leave
            // register 22 at 3. An element counts when its test returns 3 and its 8/12 call equals
            // the count from sp+48.
            ctx->SetS32(20, 65536);
            ctx->SetS32(30, 65536);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            while (true)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
                ctx->SetU64(31, 2349356ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                ctx->SetS32(7, 3);
                if (ctx->GetU64(2) != ctx->GetU64(7))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                    ctx->SetU64(31, 2349388ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                    if (ctx->GetU64(2) != ctx->GetU64(21))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                    }
                    else
                    {
                        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetS32(22, ctx->GetS32(2) >> 16);
                        ctx->SetS32(20, ctx->GetS32(20) + ctx->GetS32(30));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                    }
                }
                ctx->SetS32(18, ctx->GetS32(18) + 4);
                if (ctx->GetU64(18) == ctx->GetU64(2)) break;
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            }
        }
        // sub_00238860 gets the register-17 object, byte +5, halfword +2, sp+112 and the match
        // count.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetU64(31, 2349448ul);
        ctx->SetU64(8, ctx->GetU64(22) + ctx->GetU64(0));
        sub_00238860(ctx, ram);
    // Returns the 64-bit slot at sp+120.
    L_LoadResult:
        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 120));
    // Reloads the saved registers from their entry offsets, pops the 304-byte frame and returns
    // through the address in register 31.
    L_Epilogue:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetS32(29, ctx->GetS32(29) + 304);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

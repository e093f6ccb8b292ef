/*
 * Walks a table of 36-byte entries whose header pointer comes back from sub_00455030. For each
 * entry with bit 0 of its flag word set, it runs a chain of three virtual calls over each object
 * in the list held at the first argument's offset 4. When no object gives a nonzero result from
 * the final call, the entry goes to sub_001F9608 instead. Registers 16 to 23, 30 and the return
 * address are saved in a 176-byte frame on entry and restored before OnReturn. The entry count is
 * re-read after every entry, so handlers that change it also change how far the loop runs.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_001FB090(CpuContext* ctx, byte* ram)
    {
        // CheckEntry is passed this function's own address, the hex in its name; a true result
        // skips the whole body.
        if (RuntimeDispatcher.CheckEntry(2076816u, ctx, ram))
        {
            return;
        }

        // Register 29 is the stack pointer; the frame keeps saved registers at offsets 16 to 160
        // and a spilled pointer at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        ctx->SetS32(5, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        // Register 0 always reads as zero, so adding it is a plain copy: register 21 keeps the
        // first argument for the whole call.
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        // A global pointer is loaded; its word at offset 1736 becomes the first argument to
        // sub_00455030, and register 5 built here becomes the second.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u));
        ctx->SetS32(5, ctx->GetS32(5) + -27976);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Register 31 is given the return address the callee sees; its own value was saved at
        // offset 16 first, so this function can still return correctly.
        ctx->SetU64(31, 2076888ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1736u));
        sub_00455030(ctx, ram);
        // The callee's result is kept in register 23 as the table header; a zero result skips all
        // work and goes straight to the epilogue.
        ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(23) + ctx->GetU64(0));
        bool contextMissing = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 16 is restored here and again after the loop, because the shared epilogue below
        // restores only registers 17 to 23, 30 and 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        if (!contextMissing)
        {
            // Offset 12 of the header is the entry count, compared as signed, so a count of zero
            // or less processes nothing.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            bool noEntries = ctx->GetS64(2) <= 0L;
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noEntries)
            {
                ctx->SetS32(2, ctx->GetS32(21) + 4);
                // The address of the argument's offset 4 is spilled to stack offset 0 so it
                // survives the calls made inside the loop.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(2));
                ctx->SetS32(2, 36);
                bool moreEntries;
                do
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                    // Entries sit 36 bytes apart from the base pointer at header offset 4, so
                    // index 3 gives offset 108. LO and HI are set so the multiply result registers
                    // match the product.
                    long entryOffset = (long)ctx->GetS32(18) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)entryOffset;
                    ctx->HI = (ulong)(int)(entryOffset >> 32);
                    ctx->SetS32(4, (int)entryOffset);
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                    // Only bit 0 of the word at entry offset 4 is tested; when it is clear, the
                    // entry is skipped with no calls.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                    ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                    bool entryInactive = ctx->GetU64(2) == ctx->GetU64(0);
                    // The next index goes in callee-saved register 30 so it survives the calls
                    // below.
                    ctx->SetS32(30, ctx->GetS32(18) + 1);
                    if (!entryInactive)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                        ctx->SetS32(20, ctx->GetS32(21) + 4);
                        // The object list runs from the word at the argument's offset 4 up to, but
                        // not including, the word at offset 8; equal pointers mean an empty list.
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                        bool noHandlers = ctx->GetU64(17) == ctx->GetU64(2);
                        // The entry's signed 16-bit key at offset 12 is the value the second
                        // virtual call's result must equal.
                        ctx->SetS32(19, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 12u));
                        bool matched = false;
                        if (!noHandlers)
                        {
                            // Register 22 holds 2, the result the first virtual call must return
                            // before the key is compared.
                            ctx->SetS32(22, 2);
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
                            while (true)
                            {
                                // Each call loads the vtable from object offset 4. It takes a
                                // signed 16-bit adjustment and a function pointer from one slot
                                // pair and passes object plus adjustment as the first argument.
                                // The pairs at 32/36, 8/12 and 16/20 are used in that order.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                                uint vcall0 = ctx->GetU32(2);
                                ctx->SetU64(31, 2077012ul);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(vcall0, ctx, ram);
                                if (!(ctx->GetU64(2) == ctx->GetU64(22)))
                                {
                                    // The call overwrote register 2, so the list end pointer is
                                    // reloaded from the argument's offset 8 before the bounds
                                    // test.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                                }
                                else
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                                    uint vcall1 = ctx->GetU32(2);
                                    ctx->SetU64(31, 2077040ul);
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(vcall1, ctx, ram);
                                    if (!(ctx->GetU64(2) == ctx->GetU64(19)))
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                                    }
                                    else
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                                        uint vcall2 = ctx->GetU32(2);
                                        ctx->SetU64(31, 2077068ul);
                                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(vcall2, ctx, ram);
                                        // A full match leaves the third call's result in register
                                        // 2 and stops the scan. That result alone decides whether
                                        // the entry counts as handled, so a zero from it still
                                        // sends the entry to sub_001F9608.
                                        matched = true;
                                        break;
                                    }
                                }

                                // Object pointers are 4 bytes apart; reaching the end pointer ends
                                // the scan without a match.
                                ctx->SetS32(17, ctx->GetS32(17) + 4);
                                if (ctx->GetU64(17) == ctx->GetU64(2))
                                {
                                    break;
                                }

                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
                                continue;
                            }
                        }

                        if (!matched)
                        {
                            // No object matched, so the result is forced to zero and the entry
                            // falls through to sub_001F9608.
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }

                        bool handled = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(3, ctx->GetU64(23) + ctx->GetU64(0));
                        if (!handled)
                        {
                            // The entry address is rebuilt from the header because the calls above
                            // replaced register 4. sub_001F9608 receives the argument, the entry's
                            // key and the constant 1.
                            ctx->SetS32(3, 36);
                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                            long slotOffset = (long)ctx->GetS32(18) * (long)ctx->GetS32(3);
                            ctx->LO = (ulong)(int)slotOffset;
                            ctx->HI = (ulong)(int)(slotOffset >> 32);
                            ctx->SetS32(2, (int)slotOffset);
                            ctx->SetS32(6, 1);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetU64(31, 2077132ul);
                            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 12u));
                            sub_001F9608(ctx, ram);
                            // Register 3 must hold the header again on every path, because the
                            // count check below reads offset 12 through it.
                            ctx->SetU64(3, ctx->GetU64(23) + ctx->GetU64(0));
                        }
                    }
                    else
                    {
                        ctx->SetU64(3, ctx->GetU64(23) + ctx->GetU64(0));
                    }

                    ctx->SetU64(18, ctx->GetU64(30) + ctx->GetU64(0));
                    // The count is re-read every iteration and compared as signed; with a count of
                    // 5 the loop runs for indices 0 to 4.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(2) ? 1 : 0));
                    moreEntries = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // Register 2 is reset to the 36-byte stride that the multiply at the top of
                    // the loop reads.
                    ctx->SetS32(2, 36);
                } while (moreEntries);

                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            }
        }

        // Restores the saved registers from the same frame offsets used when saving, pops the
        // 176-byte frame and returns to the saved address.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

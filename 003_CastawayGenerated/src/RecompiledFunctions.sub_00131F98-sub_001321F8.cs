/*
 * Works on emulated MIPS registers and PS2 memory for an object whose base address arrives in
 * register 4. sub_00131F98 stores words into the object and calls sub_001457F0. It hands the
 * object to sub_001321F8 when either pointer at offset 496 or 500 is set, then runs sub_00148CF0
 * on fifteen embedded sub-objects and makes indirect calls on four 32-byte members. Last, it calls
 * sub_003C0480 when bit 0 of its second argument was set. sub_001321F8 empties a 15-entry pointer
 * table at offset 496 and a counted array at offset 500, passing each block to sub_003C0540 and
 * zeroing its pointer.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// One return address per slot iteration in sub_00131F98; the array's length, 14, sets how many
    /// slots the loop visits.
    /// </summary>
    private static readonly ulong[] Sub00131F98SlotReturnAddresses =
    {
        1253380ul, 1253412ul, 1253444ul, 1253476ul, 1253504ul, 1253532ul, 1253560ul,
        1253588ul, 1253616ul, 1253644ul, 1253672ul, 1253700ul, 1253728ul, 1253756ul,
    };

    public static unsafe void sub_00131F98(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports the entry handled, the whole body is skipped and neither the
        // stack nor any register is touched.
        if (RuntimeDispatcher.CheckEntry(0x00131F98u, ctx, ram))
        {
            return;
        }

        // Opens an 80-byte frame, saving vector registers 16–19 at offsets 64, 48, 32 and 16 and
        // register 31 at offset 0; the epilogue reads them back from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) - 80);
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) - 19016);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        // Register 0 always reads zero, so adding it is a plain move: register 17 keeps the object
        // base and register 18 the second argument.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1253320ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 508u, ctx->GetU32(2));
        sub_001457F0(ctx, ram);

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 496u));
        bool tablesEmpty = false;
        // sub_001321F8 is skipped only when both the word at offset 496 and the word at offset 500
        // are zero; it checks each pointer again on its own.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 500u));
            tablesEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
        }

        if (!tablesEmpty)
        {
            ctx->SetU64(31, 1253352ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001321F8(ctx, ram);
            ctx->SetS32(2, 4915200);
        }

        for (int slot = 0; slot < Sub00131F98SlotReturnAddresses.Length; slot++)
        {
            ctx->SetS32(2, 4915200);
            // Slot n targets the sub-object at object+476−20n and stores 4915200−18680+288n at its
            // offset 16. Slot 0 gives object+476 and 4896520; slot 13 gives object+216 and
            // 4900264.
            ctx->SetS32(3, ctx->GetS32(17) + 476 - 20 * slot);
            ctx->SetS32(2, ctx->GetS32(2) - 18680 + 288 * slot);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetU32(2));
            ctx->SetU64(31, Sub00131F98SlotReturnAddresses[slot]);
            ctx->SetS32(5, 2);
            sub_00148CF0(ctx, ram);

            // These assignments use callee-saved registers so they survive the later sub_00148CF0
            // calls. Slot 1 must read register 18 (the argument) before slot 2 replaces it with
            // object+68; otherwise bit 0 would come from an address.
            if (slot == 0)
            {
                ctx->SetS32(16, ctx->GetS32(17) + 196);
            }
            else if (slot == 1)
            {
                ctx->SetU64(19, ctx->GetU64(18) & 1ul);
            }
            else if (slot == 2)
            {
                ctx->SetS32(18, ctx->GetS32(17) + 68);
            }
        }

        ctx->SetS32(2, 4915200);
        // A fifteenth sub_00148CF0 call covers the sub-object at object+196, set during slot 0,
        // with 4900552 stored at its offset 16.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) - 14648);
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 1253780ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
        sub_00148CF0(ctx, ram);

        if (ctx->GetU64(18) != ctx->GetU64(0))
        {
            bool atFirstMember = ctx->GetU64(18) == ctx->GetU64(16);
            // Walks 32-byte members downward from object+164, and the end test runs before each
            // decrement. Trace: calls at +164, +132, +100 and +68, then 68 equals 68 and the loop
            // stops, making four calls.
            ctx->SetS32(16, ctx->GetS32(16) - 32);
            if (!atFirstMember)
            {
                bool moreMembers;
                do
                {
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // Each member's table pointer sits at member+28. The table holds a signed
                    // 16-bit adjustment at +8, added to the member address to form register 4, and
                    // the call target at +12.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint target = ctx->GetU32(3);
                    ctx->SetU64(31, 1253824ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    moreMembers = ctx->GetU64(18) != ctx->GetU64(16);
                    ctx->SetS32(16, ctx->GetS32(16) - 32);
                } while (moreMembers);
            }
        }

        // A zero bit 0 in the second argument leaves the object without the sub_003C0480 call;
        // vector register 16 is reloaded because the epilogue expects it restored.
        bool keepStorage = ctx->GetU64(19) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        if (!keepStorage)
        {
            ctx->SetU64(31, 1253848ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001321F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001321F8u, ctx, ram))
        {
            return;
        }

        // Opens a 64-byte frame saving vector registers 16–18 and register 31; register 17 holds
        // the object base throughout.
        ctx->SetS32(29, ctx->GetS32(29) - 64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 496u));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 500u));
        }
        else
        {
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            bool moreEntries;
            // Visits table indexes 0 through 14. Each non-null entry gets an indirect call with
            // register 5 set to 3, and every slot is zeroed after its call.
            do
            {
                // The table base is reloaded from offset 496 on each pass and after each call, so
                // a change the callee makes to that pointer is honoured.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 496u));
                ctx->SetS32(16, (int)ctx->GetU32(18) << 2);
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool entryEmpty = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!entryEmpty)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16u));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint target = ctx->GetU32(3);
                    ctx->SetU64(31, 1253964ul);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }

                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 496u));
                ctx->SetS32(3, ctx->GetS32(18) + 1);
                // Register 18 is masked to 8 bits before the bound test; indexes stay below 15, so
                // the mask never wraps.
                ctx->SetU64(18, ctx->GetU64(3) & 255ul);
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                ctx->SetU64(3, ctx->GetU64(18) < 15ul ? 1ul : 0ul);
                moreEntries = ctx->GetU64(3) != ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            } while (moreEntries);

            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 496u));
            // A non-null table goes to sub_003C0540 first; in both branches offset 496 ends up
            // zero.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 496u, ctx->GetU32(0));
            }
            else
            {
                ctx->SetU64(31, 1254012ul);
                sub_003C0540(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 496u, ctx->GetU32(0));
            }

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 500u));
        }

        bool noArray = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        if (!noArray)
        {
            // The element count sits in the word 16 bytes before the array start, and elements are
            // 32 bytes. With count 3 at A, the end is A+96 and elements run A+64, A+32, A. With
            // count 0, start equals end and no element is called.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 16u));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 5);
            ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(2));
            if (ctx->GetU64(3) == ctx->GetU64(16))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 500u));
            }
            else
            {
                ctx->SetS32(16, ctx->GetS32(16) - 32);
                bool moreElements;
                do
                {
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint target = ctx->GetU32(3);
                    ctx->SetU64(31, 1254080ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 500u));
                    // The array pointer is read again from offset 500 for the end test, not from
                    // register 3.
                    moreElements = ctx->GetU64(2) != ctx->GetU64(16);
                    ctx->SetS32(16, ctx->GetS32(16) - 32);
                } while (moreElements);

                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 500u));
            }

            ctx->SetU64(31, 1254104ul);
            // Both paths pass the array pointer minus 16, which is the count header's address, to
            // sub_003C0540 and then zero offset 500.
            ctx->SetS32(4, ctx->GetS32(4) - 16);
            sub_003C0540(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 500u, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Two routines act on one object passed in register 4, keeping every value in the CpuContext
 * register file and emulated RAM. sub_00114650 checks whether the object's current 208-byte entry
 * has flag bit 0 or 5 set. If so, it probes slots 61 through 65 through sub_001C0238 for a word
 * equal to a value reached from that entry, and leaves 1 in register 2 on a match, else 0.
 * sub_00114560 stores that result in the flag word at +2192, runs a query chain and an optional
 * indirect call, then uses the flag, the indirect result and the counter at +2196 to call
 * sub_00122CC8 or sub_00122D10 before incrementing the counter. Both save the registers they
 * overwrite in a frame on the stack (register 29) and restore them before handing register 31 to
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public unsafe static partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00114560(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x114560, ctx, ram)) return;
        // This reserves a 32-byte frame: register 16 goes at offset 16 and the return address at
        // offset 0, and both are restored at the end.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(31, 1131892UL);
        // Register 16 keeps the object pointer across every call below, since register 4 is reused
        // for arguments.
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // call sub_00114650
        sub_00114650(ctx, ram);
        // The check result (0 or 1) becomes the flag at +2192, written only when it differs from
        // the stored value.
        ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 2192))));
        if (ctx->GetU64(2) != ctx->GetU64(3))
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 2192), (uint)ctx->GetU32(3));
        }
        ctx->SetU64(31, 1131916UL);
        // The word at +144 is passed to sub_001DCBA0, and its result is passed straight on to
        // sub_0024D730.
        ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 144))));
        // call sub_001DCBA0
        sub_001DCBA0(ctx, ram);
        ctx->SetU64(31, 1131924UL);
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        // call sub_0024D730
        sub_0024D730(ctx, ram);
        ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        bool objectIsNull = (ctx->GetU64(5) == ctx->GetU64(0));
        // Register 3 defaults to 0, so a null object is treated the same as an indirect call that
        // returned 0.
        ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!objectIsNull)
        {
            // The object's word at +80 points to a table. Its signed halfword at +16 is added to
            // the object pointer, and its word at +20 is the call target; an offset of -8, for
            // example, passes object-8 in register 4.
            ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 80))));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 16)));
            ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20))));
            uint targetAddr = (uint)(ctx->GetU32(2));
            ctx->SetU64(31, 1131956UL);
            ctx->SetS32(4, (int)((int)ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(targetAddr, ctx, ram);
            ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        }
        // The flag is reread from memory because the calls above may have changed it since the
        // read at +2192 earlier.
        ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 2192))));
        bool stateIsZero = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 2196))));
        if (!stateIsZero)
        {
            // With the flag set, a counter of 5 or more, or a nonzero indirect result, resets the
            // counter, calls sub_00122D10(object, 1) and clears the flag. A zero result with the
            // counter below 5 instead calls sub_00122CC8(object, 0) and leaves the flag and
            // counter alone.
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 5UL) ? 1u : 0u));
            bool restart = false;
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 2196), (uint)ctx->GetU32(0));
            }
            else
            {
                restart = (ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                if (!restart)
                {
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 2196), (uint)ctx->GetU32(0));
                }
            }
            if (restart)
            {
                ctx->SetU64(31, 1132024UL);
                ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00122CC8(ctx, ram);
            }
            else
            {
                ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 1132008UL);
                ctx->SetS32(5, 1);
                sub_00122D10(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 2192), (uint)ctx->GetU32(0));
            }
        }
        else
        {
            // With the flag clear, only a counter of at least 4 together with an indirect result
            // of 0 resets the counter, calls sub_00122CC8(object, 1) and sets the flag to 1. For
            // example, counter 4 and result 0 give counter 0, flag 1, then 1 after the increment
            // below. Every other case calls sub_00122D10(object, 0).
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 4UL) ? 1u : 0u));
            bool belowFour = (ctx->GetU64(2) != ctx->GetU64(0));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            if (!belowFour && ctx->GetU64(3) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 2196), (uint)ctx->GetU32(0));
                ctx->SetU64(31, 1132064UL);
                ctx->SetS32(5, 1);
                sub_00122CC8(ctx, ram);
                ctx->SetS32(3, 1);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 2192), (uint)ctx->GetU32(3));
            }
            else
            {
                ctx->SetU64(31, 1132084UL);
                ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00122D10(ctx, ram);
            }
        }
        // The counter is reread after the calls and incremented on every path, so a reset above
        // leaves it at 1 on return.
        ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 2196))));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0))));
        ctx->SetS32(3, (int)((int)ctx->GetS32(3) + 1));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 2196), (uint)ctx->GetU32(3));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 32));
        // The restored return address is handed to the dispatcher as the exit.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00114650(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body and its frame setup are skipped.
        if (RuntimeDispatcher.CheckEntry(0x114650, ctx, ram)) return;
        // This reserves a 96-byte frame: registers 19, 16, 17 and 18 are saved at offsets 32, 80,
        // 64 and 48, and the return address at 16. Offsets 0 and 4 serve as output slots for
        // sub_001C0238.
        ctx->SetS32(29, (int)ctx->GetS32(29) + -96);
        // The -1 in register 3 is the no-entry value compared against the index read at +8.
        ctx->SetS32(3, -1);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        ctx->SetU64(19, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        // The word at +148 points to a structure whose part at +924 holds the current index at +8
        // and an array base at +76. Entries in that array are 208 bytes apart.
        ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 148))));
        ctx->SetS32(4, (int)((int)ctx->GetS32(2) + 924));
        ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 8))));
        bool noEntry = (ctx->GetU64(5) == ctx->GetU64(3));
        ctx->SetS32(2, (int)208);
        if (!noEntry)
        {
            ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 76))));
            // The entry address is base + index*208, so index 2 gives base+416. LO and HI receive
            // the halves of the 64-bit product, and only the low half forms the address.
            long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)product;
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(2, (int)product);
            ctx->SetS32(2, (int)((int)ctx->GetS32(2) + ctx->GetS32(3)));
            ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 56))));
        }
        else
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // Only bits 0 and 5 (mask 33) of the entry's word at +56 matter. If neither is set, or
        // there is no entry, the result is 0 with no search.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 33));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 148))));
            ctx->SetS32(3, (int)((int)ctx->GetS32(2) + 924));
            ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8))));
            // The index is reloaded, and here any negative value, not only -1, selects a zero
            // entry pointer.
            bool negativeIndex = (ctx->GetS64(4) < 0L);
            ctx->SetS32(2, (int)208);
            if (!negativeIndex)
            {
                ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 76))));
                long indexProduct = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)indexProduct;
                ctx->HI = (ulong)(int)(indexProduct >> 32);
                ctx->SetS32(2, (int)indexProduct);
                ctx->SetS32(2, (int)((int)ctx->GetS32(3) + ctx->GetS32(2)));
            }
            else
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            }
            // The entry's word at +140 points to a record whose word at +8 is the value searched
            // for, kept in register 18.
            ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 140))));
            // Registers 16 to 18 survive the calls, so they carry the slot number, the address of
            // the second output slot (sp+4) and the target value through the loop.
            ctx->SetS32(16, (int)61);
            ctx->SetS32(17, (int)ctx->GetS32(29) + 4);
            ctx->SetS32(18, (int)((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8))));
            ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 144))));
            bool found = false;
            bool keepSearching;
            // Each pass calls sub_001C0238 with the word at +144, the slot number, sp and sp+4. It
            // then compares the target with the word that the pointer left at sp points to.
            do
            {
                ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(6, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 1132288UL);
                ctx->SetU64(7, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                // call sub_001C0238
                sub_001C0238(ctx, ram);
                ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0))));
                ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0))));
                bool matches = (ctx->GetU64(18) == ctx->GetU64(2));
                ctx->SetS32(16, (int)ctx->GetS32(16) + 1);
                if (matches)
                {
                    found = true;
                    break;
                }
                // The slot is incremented before this test, so the loop covers slots 61 to 64 and
                // stops once the slot reaches 65.
                ctx->SetU64(2, (ulong)((ctx->GetU64(16) < 65UL) ? 1u : 0u));
                keepSearching = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 144))));
            } while (keepSearching);
            if (found)
            {
                // A match in the loop ends the search with a result of 1.
                ctx->SetS32(2, (int)1);
            }
            else
            {
                // Slot 65 is tried once after the loop, reusing the +144 word reloaded on the last
                // pass. The XOR followed by an unsigned less-than-1 test turns equality into 1 and
                // anything else into 0.
                ctx->SetU64(7, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetS32(5, (int)65);
                ctx->SetU64(31, 1132332UL);
                ctx->SetU64(6, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                // call sub_001C0238
                sub_001C0238(ctx, ram);
                ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0))));
                ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0))));
                ctx->SetU64(2, (ulong)(ctx->GetU64(18) ^ ctx->GetU64(2)));
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 1UL) ? 1u : 0u));
            }
        }
        else
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // The four saved registers, the return address and the stack pointer are restored before
        // handing control back.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16))));
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}

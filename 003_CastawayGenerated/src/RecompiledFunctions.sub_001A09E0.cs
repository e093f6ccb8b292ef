/*
 * Adds a record keyed by register 5 to one of four circular lists inside the block whose address
 * arrives in register 4, working on a numbered-register CPU context and a guest RAM byte array.
 * sub_001A09E0 sign-extends the byte and halfword arguments, saves the registers the body
 * overwrites in a 256-byte stack frame, runs AddEntryBody and restores them. AddEntryBody picks
 * the list from bits 2–3 of register 9's low byte and hands kinds 8 and 12 to
 * AddEntryOfLargerKind. Every path that adds something first walks its list, inline or through
 * SearchOwnerList, then fills a new record and appends a node through LinkBeforeHead. Register 2
 * carries the result, 0 for rejected input or an owner already listed and 1 after an append, while
 * stack slots 0, 16 and 32 hold the walk cursor shared by the walks and AddTargetToExistingEntry.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Runs the body through the helpers below, which share state only through the context
    /// registers and this stack frame; LinkBeforeHead's head register number is the only C#
    /// parameter beyond ctx and ram.
    /// </summary>
    public static unsafe void sub_001A09E0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole routine, including frame setup and the final
        // OnReturn call, is skipped.
        if (RuntimeDispatcher.CheckEntry(0x1A09E0u, ctx, ram))
        {
            return;
        }

        // Opens a 256-byte frame that is given back before OnReturn; offsets 96–255 hold saved
        // registers, while the lower offsets serve as cursor scratch for the list walks.
        ctx->SetS32(29, ctx->GetS32(29) - 256);
        // Shifting left by 24 here and arithmetically right by 24 below sign-extends the low byte:
        // a low byte of 0xFF becomes 0xFF000000 and then -1, while 0x7F stays 127.
        ctx->SetS32(6, (int)ctx->GetU32(6) << 24);
        // Saves and sign-extensions interleave, but each destination register (20, 21, 22, 23, 30)
        // is saved before it is overwritten; moving a shift above its save would store the new
        // value and corrupt the caller's register on restore.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(18));
        ctx->SetS32(7, (int)ctx->GetU32(7) << 24);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(19));
        ctx->SetS32(8, (int)ctx->GetU32(8) << 24);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(20));
        ctx->SetS32(9, (int)ctx->GetU32(9) << 24);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(21));
        // Registers 10 and 11 shift by 16 instead, so their low halfword is sign-extended, e.g.
        // 0x8000 becomes -32768.
        ctx->SetS32(10, (int)ctx->GetU32(10) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(22));
        ctx->SetS32(11, (int)ctx->GetU32(11) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(23));
        // Resulting argument mapping used by the body: 20 from register 7, 23 from 8, 30 from 6,
        // 21 from 9, 22 from 10, and 11 keeps its own sign-extended halfword.
        ctx->SetS32(20, ctx->GetS32(7) >> 24);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(30));
        ctx->SetS32(23, ctx->GetS32(8) >> 24);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(16));
        ctx->SetS32(30, ctx->GetS32(6) >> 24);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(17));
        ctx->SetS32(21, ctx->GetS32(9) >> 24);
        // Only 64 bits of register 31 are kept; the body overwrites it with a return address
        // before each nested call.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        ctx->SetS32(22, ctx->GetS32(10) >> 16);
        ctx->SetS32(11, ctx->GetS32(11) >> 16);

        // AddEntryBody leaves its result in register 2, which none of the restores below touch.
        AddEntryBody(ctx, ram);

        // Each restore uses the same offset as its save above; the pairs must be kept in step when
        // either side changes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        // Control returns to the address in register 31 as restored above.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 without writing memory when the key is zero, register 23 is not positive, or
    /// register 20 equals 5; otherwise register 21 &amp; 12 selects the list, with kinds 0 and 4
    /// handled here and 8 or 12 passed on.
    /// </summary>
    private static unsafe void AddEntryBody(CpuContext* ctx, byte* ram)
    {
        // Register 19 keeps the key and register 18 the block address across all calls below; both
        // are among the registers sub_001A09E0 restores.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        bool noOwner = ctx->GetU64(19) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        if (noOwner)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            return;
        }

        bool notPositive = ctx->GetS64(23) <= 0L;
        // 5 is loaded so the next check compares register 20 with it; the zero return overwrites
        // it.
        ctx->SetS32(2, 5);
        if (notPositive)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            return;
        }

        bool isFive = ctx->GetU64(20) == ctx->GetU64(2);
        // Masking with 12 leaves 0, 4, 8 or 12; for example register 21 = 0x1D gives 0x0C, the
        // last kind.
        ctx->SetU64(3, ctx->GetU64(21) & 12ul);
        if (isFive)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            return;
        }

        bool kindNonZero = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, 4);
        if (!kindNonZero)
        {
            // Kind 0 uses the list headed at the block start; nodes hold next at +0, prev at +4
            // and a record pointer at +8, and the list is circular, so the walk ends when the
            // cursor comes back to the head itself.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            while (true)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(18));
                // An empty list (head.next == head) goes straight to creating a record.
                bool more = ctx->GetU64(2) != ctx->GetU64(18);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                if (!more)
                {
                    break;
                }
                // The cursor is reloaded from stack slot 0 rather than taken from register 2, so
                // the slot must hold the current node on every pass.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                // A record whose +4 word equals the key means the owner is already listed, and the
                // routine returns 0 without adding anything.
                bool found = ctx->GetU64(3) == ctx->GetU64(19);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (found)
                {
                    return;
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            }

            ctx->SetU64(31, 0x1A0A98ul);
            // 48 goes in register 4 and the call's register 2 result is used as the new record;
            // kind 0 records are written up to offset +43.
            ctx->SetS32(4, 48);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(18) + 8);
            // The record's first word is 0x4B0000 + 0x7470 = 0x4B7470, built in two steps around
            // the other stores.
            ctx->SetS32(2, 0x4B0000);
            // Words +8, +12, +16, +28, +32, +36 and +40 are zeroed, the key goes to +4, and bytes
            // +24..+27 take registers 20, 23, 30 and 21 in that order.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(2) + 0x7470);
            ctx->SetS32(3, ctx->GetS32(16) + 8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            ctx->SetS32(5, 12);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(16) + 32);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
            ctx->SetS32(6, 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(19));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 26u, (byte)ctx->GetU32(30));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 24u, (byte)ctx->GetU32(20));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 25u, (byte)ctx->GetU32(23));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 27u, (byte)ctx->GetU32(21));
            ctx->SetU64(31, 0x1A0AF4ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(0));
            // Called with register 4 = block +8, 5 = 12, 6 = 4, 7 = 0; its register 2 result is
            // used as the list node, whose +8 word receives the record before the node is linked
            // at the tail.
            sub_001249B0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(16));
            LinkBeforeHead(ctx, ram, 18);
        }
        else
        {
            // Register 2 still holds 4, so this tests for kind 4; it is then set to 8 so
            // AddEntryOfLargerKind can test for kind 8 first.
            bool notFour = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(2, 8);
            if (notFour)
            {
                AddEntryOfLargerKind(ctx, ram);
                return;
            }

            // Kind 4 uses the list headed at block +12; slot 16 gets the head address and slot 0
            // the first node, the state SearchOwnerList expects along with the head in register 5.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            ctx->SetS32(2, ctx->GetS32(18) + 12);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
            bool emptyList = ctx->GetU64(3) == ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
            // SearchOwnerList reads the first node before any end test, so it runs only after this
            // emptiness check.
            if (!emptyList)
            {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                if (SearchOwnerList(ctx, ram))
                {
                    return;
                }
            }

            ctx->SetU64(31, 0x1A0B68ul);
            // Kind 4 records are requested with 28, get header 0x4B7440, key at +4, zeroed +8, +12
            // and +16, and bytes +24..+27 with registers 30 and 21 swapped compared to kind 0.
            ctx->SetS32(4, 28);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // The node call gets block +20, which as for every kind is the list head address plus
            // 8.
            ctx->SetS32(4, ctx->GetS32(18) + 20);
            ctx->SetS32(2, 0x4B0000);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(2) + 0x7440);
            ctx->SetS32(3, ctx->GetS32(16) + 8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            ctx->SetS32(5, 12);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
            ctx->SetS32(6, 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(19));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 27u, (byte)ctx->GetU32(30));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 24u, (byte)ctx->GetU32(20));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 25u, (byte)ctx->GetU32(23));
            ctx->SetU64(31, 0x1A0BB0ul);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 26u, (byte)ctx->GetU32(21));
            sub_001249B0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(16));
            LinkBeforeHead(ctx, ram, 17);
        }

        // Only kinds 0 and 4 reach here; kinds 8 and 12 return from AddEntryOfLargerKind first.
        // The word at 0x490000 + 0x22E4 is read and, when non-zero, passed to sub_001A00B8 with
        // the new record in register 5.
        ctx->SetS32(2, 0x490000);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x22E4u));
        bool noHandler = ctx->GetU64(4) == ctx->GetU64(0);
        // The result is 1 whether or not that word is set, since the record is already linked.
        ctx->SetS32(2, 1);
        if (noHandler)
        {
            return;
        }
        ctx->SetU64(31, 0x1A0BE4ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001A00B8(ctx, ram);
        ctx->SetS32(2, 1);
    }

    /// <summary>
    /// Handles kinds 8 and 12 with the same register inputs as AddEntryBody; on entry register 2
    /// holds 8 and register 3 the masked kind.
    /// </summary>
    private static unsafe void AddEntryOfLargerKind(CpuContext* ctx, byte* ram)
    {
        bool notEight = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(2, 12);
        if (!notEight)
        {
            // Kind 8 uses the list headed at block +36, walked the same way as kind 4.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36u));
            ctx->SetS32(2, ctx->GetS32(18) + 36);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
            bool emptyKindList = ctx->GetU64(3) == ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
            if (!emptyKindList)
            {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                if (SearchOwnerList(ctx, ram))
                {
                    return;
                }
            }

            ctx->SetU64(31, 0x1A0C40ul);
            // Kind 8 records get header 0x4B74A0, key at +4, zeroed +8, +12 and +16, the whole
            // sign-extended register 23 word at +24 and bit 4 of register 21 at +28; e.g. register
            // 21 = 0x18 gives kind 8 and flag 1.
            ctx->SetS32(4, 32);
            sub_003C03B0(ctx, ram);
            ctx->SetS32(3, 0x4B0000);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(3) + 0x74A0);
            ctx->SetS32(5, ctx->GetS32(16) + 8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            ctx->SetU64(2, ctx->GetU64(21) >> 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(18) + 44);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(0));
            ctx->SetS32(6, 4);
            ctx->SetS32(5, 12);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(19));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(23));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1A0C88ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(2));
            sub_001249B0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(16));
            // Kind 8 returns 1 here directly, so no handler lookup runs for it.
            LinkBeforeHead(ctx, ram, 17);
            ctx->SetS32(2, 1);
            return;
        }

        bool notTwelve = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(2, 1);
        if (notTwelve)
        {
            return;
        }

        // Kind 12 uses the list headed at block +48, kept in register 20 from here on. A non-zero
        // register 11 adds a target to the existing record for the key instead of creating a
        // record.
        bool noTarget = ctx->GetU64(11) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(18) + 48);
        if (!noTarget)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 48u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            bool emptyTargets = ctx->GetU64(3) == ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
            // With a target but no records at all, the result is 0 and nothing is created.
            if (emptyTargets)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                return;
            }

            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            bool moreTargets;
            do
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                // On a match stack slot 0 still holds the matching node, which
                // AddTargetToExistingEntry reads back.
                if (ctx->GetU64(3) == ctx->GetU64(19))
                {
                    AddTargetToExistingEntry(ctx, ram);
                    return;
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(5));
                moreTargets = ctx->GetU64(2) != ctx->GetU64(5);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            } while (moreTargets);

            // No record for the key: the target path returns 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            return;
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 48u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        bool emptyList = ctx->GetU64(3) == ctx->GetU64(2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        if (!emptyList)
        {
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            if (SearchOwnerList(ctx, ram))
            {
                return;
            }
        }

        // Before creating a record, the signed halfword at +118 of the structure whose address
        // sits at key +232 must be positive; then the signed halfword at the address in key +100
        // is passed to sub_0024FE48.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 232u));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 118u));
        bool noIndex = ctx->GetS64(2) <= 0L;
        // Register 21 now holds that call's result; a zero result, or a non-positive halfword that
        // skips the call, ends with 0 and no record.
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        if (!noIndex)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 100u));
            ctx->SetU64(31, 0x1A0E2Cul);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            sub_0024FE48(ctx, ram);
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        }
        if (ctx->GetU64(21) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            return;
        }

        ctx->SetU64(31, 0x1A0E48ul);
        // Kind 12 records get header 0x4B73E0; sub_0047C480 is called with register 4 = record +8,
        // 5 = 0, 6 = 8 before +8 and +12 are set below.
        ctx->SetS32(4, 32);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, 0x4B0000);
        ctx->SetS32(16, ctx->GetS32(17) + 8);
        ctx->SetS32(2, ctx->GetS32(2) + 0x73E0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        ctx->SetU64(31, 0x1A0E6Cul);
        ctx->SetS32(6, 8);
        sub_0047C480(ctx, ram);
        // Squares register 23 and keeps LO and HI as sign-extended 32-bit halves; register 23 = 10
        // stores 100 << 8 = 25600 at +20, and the largest byte value 127 gives 16129 << 8 =
        // 4129024.
        long outerSquare = (long)ctx->GetS32(23) * (long)ctx->GetS32(23);
        ctx->LO = (ulong)(int)outerSquare;
        ctx->HI = (ulong)(int)(outerSquare >> 32);
        ctx->SetS32(3, (int)outerSquare);
        // Words +8 and +12 both point at record +8, forming an empty circular list inside the
        // record that AddTargetToExistingEntry appends to.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(19));
        // Only the low 16 bits of the call result are stored, at +28.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 28u, (ushort)ctx->GetU32(21));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 8);
        bool noInner = ctx->GetS64(22) <= 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(3));
        if (!noInner)
        {
            // Register 22 is handled the same way into +24, keeping only the low 32 bits of the
            // square shifted by 8, so values of 4096 and above lose high bits; zero or negative
            // stores 0 instead.
            long innerSquare = (long)ctx->GetS32(22) * (long)ctx->GetS32(22);
            ctx->LO = (ulong)(int)innerSquare;
            ctx->HI = (ulong)(int)(innerSquare >> 32);
            ctx->SetS32(2, (int)innerSquare);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 8);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetU32(2));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24u, ctx->GetU32(0));
        }

        // Node call uses block +56, the head plus 8; the node then links at the tail of the list
        // headed in register 20.
        ctx->SetS32(4, ctx->GetS32(18) + 56);
        ctx->SetS32(5, 12);
        ctx->SetS32(6, 4);
        ctx->SetU64(31, 0x1A0EB4ul);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001249B0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(17));
        LinkBeforeHead(ctx, ram, 20);
        ctx->SetS32(2, 1);
    }

    /// <summary>
    /// Expects slot 0 to hold the outer node whose record matches the key and register 11 the
    /// target value; returns 0 if sub_00255750 gives 0, 1 if its result already sits in the
    /// record's inner list, otherwise appends it and returns 1.
    /// </summary>
    private static unsafe void AddTargetToExistingEntry(CpuContext* ctx, byte* ram)
    {
        ctx->SetS32(2, 0x510000);
        ctx->SetU64(5, ctx->GetU64(11) + ctx->GetU64(0));
        ctx->SetU64(31, 0x1A0CF4ul);
        // The address wraps in 32 bits: 0x510000 + 0xFFFFA684 = 0x50A684; the word there goes in
        // register 4, with register 11 in register 5.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA684u));
        sub_00255750(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        bool noTarget = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (noTarget)
        {
            return;
        }

        // The inner list is headed at record +8; slot 16 holds the inner cursor, and slot 32 gets
        // values the loop never reads back.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->SetS32(2, ctx->GetS32(2) + 8);
        bool emptyTargets = ctx->GetU64(3) == ctx->GetU64(2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
        if (!emptyTargets)
        {
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
            bool more;
            do
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                // Inner nodes hold the value in their +8 word; a match leaves 1 in register 2.
                bool alreadyPresent = ctx->GetU64(2) == ctx->GetU64(6);
                ctx->SetS32(2, 1);
                if (alreadyPresent)
                {
                    return;
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(4));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
                // The head address is recomputed each pass from the outer node in register 7, as
                // its record +8.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u));
                ctx->SetS32(2, ctx->GetS32(2) + 8);
                more = ctx->GetU64(3) != ctx->GetU64(2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
            } while (more);
        }

        // Builds an 8-byte value in slots 32..39: the value in the low word and -1 in the high
        // word.
        ctx->SetS32(2, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
        // 16 here where other node calls pass 12; this node is written up to +15, the others up to
        // +11. Register 4 is record +16 and register 16 the inner head at record +8.
        ctx->SetS32(5, 16);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(4, ctx->GetS32(16) + 16);
        ctx->SetU64(31, 0x1A0D8Cul);
        ctx->SetS32(16, ctx->GetS32(16) + 8);
        sub_001249B0(ctx, ram);
        // The left/right load and store pairs move that 8-byte value as one 64-bit unit through
        // register 3 into node +8..+15 without needing 8-byte alignment.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 15u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 8u);
        LinkBeforeHead(ctx, ram, 16);
        ctx->SetS32(2, 1);
    }

    /// <summary>
    /// Walks a non-empty circular list from the node in slot 0 until the next pointer equals the
    /// head in register 5; returns true with register 2 = 0 and slot 0 at the matching node when a
    /// record's +4 word equals register 19.
    /// </summary>
    private static unsafe bool SearchOwnerList(CpuContext* ctx, byte* ram)
    {
        bool more;
        do
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            bool found = ctx->GetU64(3) == ctx->GetU64(19);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (found)
            {
                return true;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(5));
            more = ctx->GetU64(2) != ctx->GetU64(5);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        } while (more);
        return false;
    }

    /// <summary>
    /// Appends the node in register 2 at the tail of the list headed by the given register:
    /// node.next = head, node.prev = old tail, old tail.next = node, head.prev = node; a head H
    /// holding only A ends as H→A→N→H.
    /// </summary>
    private static unsafe void LinkBeforeHead(CpuContext* ctx, byte* ram, int headRegister)
    {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(headRegister));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(headRegister) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(3));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(headRegister) + 4u));
        // The old tail's next must be set before head +4 is overwritten on the next line, or the
        // old tail would be lost.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(headRegister) + 4u, ctx->GetU32(2));
    }
}

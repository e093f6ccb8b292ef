/*
 * Emulates one guest routine over a CpuContext register file and raw guest RAM. Given a non-null
 * argument in r5, it looks up an entry through sub_003A49D8 and reads the word at offset 4 of the
 * result. Values 1 to 13 of that word dispatch through a 13-word table in guest memory. One target
 * runs Case003A6C0C, which reuses a node from a free list or allocates one while holding a 16-bit
 * use counter; the other twelve run SlotCase003A6BA0, which creates and caches one object per
 * global slot. Both helpers use the caller's frame and r16..r18, so they run only between the
 * prologue and epilogue.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Recompiled function at 0x003a6ba0.</summary>
    public static void sub_003A6BA0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports the entry as handled, the whole body is skipped, including
        // frame setup.
        if (RuntimeDispatcher.CheckEntry(0x003A6BA0u, ctx, ram)) return;
        // prologue: 80-byte frame, save r16..r18 and ra
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // r16..r18 are saved as full 128-bit registers, so each takes 16 bytes; ra needs only 8
        // bytes at offset 16.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // Adding r0, the zero register, makes this a plain copy: r16 keeps the r5 argument for the
        // null test and for Case003A6C0C, which passes it on in r4.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        if (!isNull)
        {
            // r6 points at a word holding a base pointer; the halfword at base+2 and the address
            // base+8 become the arguments to sub_003A49D8, whose r2 result feeds the test below.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 2u));
            ctx->SetU64(31, 3828684ul);
            ctx->SetS32(4, ctx->GetS32(4) + 8);
            sub_003A49D8(ctx, ram);
        }
        else
        {
            // Null argument: the result is zero, which the next test also treats as failure.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }

        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetS32(4, ctx->GetS32(2) + -1);
            // Subtracting 1 and comparing unsigned against 13 accepts only 1 to 13: a value of 0
            // becomes -1, which as an unsigned 64-bit number fails, and 14 gives 13, which also
            // fails.
            ctx->SetU64(3, (ulong)(ctx->GetU64(4) < 13ul ? 1 : 0));
            bool outOfRange = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 5177344);
            if (outOfRange)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // jump table lookup
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                // The entry address is base + 4*index; for example, a value of 3 gives index 2 and
                // reads the word 8 bytes past the table start.
                ctx->SetS32(2, ctx->GetS32(2) + -3728);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint target = ctx->GetU32(4);
                // Known table words map to the inlined handlers below; any other value is
                // forwarded to the runtime, and that path returns without running this function's
                // epilogue.
                switch (target)
                {
                    case 3828748u: Case003A6C0C(ctx, ram); break;
                    // Slot cases differ only in slot offset, name offset and type id, plus return
                    // addresses derived from casePc.
                    case 3829008u: SlotCase003A6BA0(ctx, ram, 3829008u, 4294963968u, 20576, 548); break;
                    case 3829204u: SlotCase003A6BA0(ctx, ram, 3829204u, 4294963972u, 20968, 552); break;
                    case 3829400u: SlotCase003A6BA0(ctx, ram, 3829400u, 4294963976u, 21504, 556); break;
                    case 3829596u: SlotCase003A6BA0(ctx, ram, 3829596u, 4294963980u, 22072, 560); break;
                    case 3829792u: SlotCase003A6BA0(ctx, ram, 3829792u, 4294963984u, 22568, 564); break;
                    case 3829988u: SlotCase003A6BA0(ctx, ram, 3829988u, 4294963988u, 23144, 568); break;
                    case 3830184u: SlotCase003A6BA0(ctx, ram, 3830184u, 4294963992u, 23160, 572); break;
                    case 3830380u: SlotCase003A6BA0(ctx, ram, 3830380u, 4294963996u, 23960, 576); break;
                    case 3830576u: SlotCase003A6BA0(ctx, ram, 3830576u, 4294964000u, 25568, 580); break;
                    case 3830772u: SlotCase003A6BA0(ctx, ram, 3830772u, 4294964004u, 26184, 584); break;
                    case 3830968u: SlotCase003A6BA0(ctx, ram, 3830968u, 4294964008u, 26832, 588); break;
                    case 3831164u: SlotCase003A6BA0(ctx, ram, 3831164u, 4294964012u, 27192, 592); break;
                    default: RuntimeDispatcher.JumpIndirect(target, ctx, ram); return;
                }
            }
        }

        // epilogue: restore r16..r18 and ra, release frame
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // The result stays in r2, since the epilogue touches only r16..r18, r29 and r31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Jump-table target 0x003a6c0c of sub_003A6BA0.</summary>
    private static void Case003A6C0C(CpuContext* ctx, byte* ram)
    {
        // bump the shared use counter and call out
        ctx->SetS32(6, 4849664);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The offset wraps in 32-bit addition, so the counter lives 2520 bytes below the 4849664
        // base; it is stored back as a ushort, so 65535 wraps to 0.
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4294964776u));
        ctx->SetS32(2, ctx->GetS32(6) + -2520);
        // The counter's address goes in the frame's first word, and r5 points at that word; the
        // release step later reloads the address from the same word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        ctx->SetU64(31, 3828784ul);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 4294964776u, (ushort)ctx->GetU32(3));
        sub_003A8AC8(ctx, ram);
        ctx->SetU64(31, 3828792ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // Its r2 result is kept in r18 and written to offset 12 of whichever node is produced
        // below.
        sub_003B45E8(ctx, ram);

        // take an entry from the free list, or allocate a new one
        ctx->SetS32(7, 4849664);
        // The free-list head sits 2524 bytes below the base; popping replaces it with the node's
        // word at offset 12.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964772u));
        bool listEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        if (!listEmpty)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(3, 4849664);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            // This global points at a record whose word at +4 is compared against the word at +0
            // and whose +8 word is an array pointer.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
            // Bit 2 of the node's first word is set on reuse and cleared again only when the
            // record's count has reached its limit.
            ctx->SetU64(6, ctx->GetU64(2) | 4ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964772u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // Signed compare: with a count of 3 and a limit of 8, the node is stored at element 3
            // (byte offset 12) and the count becomes 4.
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
            }
            else
            {
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            }
            // Offset 12, the free-list link, now holds the saved r2 result; r17 carries the node
            // out as the return value.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(18));
            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 16);
            ctx->SetU64(31, 3828920ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            // Empty list: a node comes from sub_003AD6B8 with 16 in r5 and the global word 26344
            // below 5439488 in r4, and is then set up by sub_003ACB48 with 7 in r5.
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 7);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3828940ul);
            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3, 5242880);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(18));
            ctx->SetS32(3, ctx->GetS32(3) + -27280);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        }

        // drop the reference; release when it reaches zero
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // The halfword at that address is decremented; its low 16 bits decide release, so 1
        // becomes 0 and triggers the call below.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
        bool stillUsed = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!stillUsed)
        {
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            ctx->SetU64(31, 3829000ul);
            // sub_003AD7F8 gets the halfword at counter+4 plus 9 in r6 and the same global word
            // the allocator used in r4.
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
    }

    /// <summary>
    /// Shared body of the twelve cached-object targets of sub_003A6BA0: creates the object
    /// for the slot once, registers it and invokes its constructor through its vtable.
    /// </summary>
    private static void SlotCase003A6BA0(CpuContext* ctx, byte* ram, uint casePc, uint slotOffset, int nameOffset, int typeId)
    {
        ctx->SetS32(18, 4849664);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + slotOffset));
        // If the slot is already filled, r2 keeps the cached pointer as the result, with r5
        // already set to 40.
        bool exists = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(5, 40);
        if (exists) return;

        ctx->SetS32(2, 5439488);
        // Return addresses are offsets from casePc, so each of the twelve cases passes its own
        // values.
        ctx->SetU64(31, casePc + 28u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956u));
        sub_003ACFC8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(17, 3801088);
        // The nameOffset argument selects an address in the 3801088 region, stored later at offset
        // 36 of the object.
        ctx->SetS32(17, ctx->GetS32(17) + nameOffset);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, casePc + 52u);
        ctx->SetS32(5, 9);
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 5177344);
        ctx->SetS32(4, ctx->GetS32(16) + 12);
        ctx->SetS32(3, ctx->GetS32(3) + 4928);
        ctx->SetS32(5, 8);
        ctx->SetU64(31, casePc + 76u);
        // This write to offset 8 is replaced later by the 5111808+5584 address, after sub_003A2418
        // runs on the object from offset 12 with 8 in r5.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        sub_003A2418(ctx, ram);
        // The byte at offset 32 is zeroed; then the word there is reloaded, and bits 8 and 9 are
        // cleared with masks -257 and -513.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 32u, (byte)ctx->GetU32(0));
        ctx->SetS32(5, -257);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(2, -16580608);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        ctx->SetS32(6, -513);
        // OR with 65535 gives the mask 0xFF03FFFF: ANDing the first word clears bits 18 to 23, and
        // ORing 262144 then sets bit 18, so that field ends as 1.
        ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
        ctx->SetS32(8, 5111808);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
        ctx->SetS32(8, ctx->GetS32(8) + 5584);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(3));
        ctx->SetS32(2, 262144);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(17));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(8));
        ctx->SetS32(5, 5177344);
        // The slot is filled before the indirect call, so any nested call reaching this slot
        // meanwhile takes the early return.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + slotOffset, ctx->GetU32(16));
        ctx->SetS32(6, 5177344);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
        ctx->SetS32(5, ctx->GetS32(5) + -3832);
        ctx->SetS32(6, ctx->GetS32(6) + -3928);
        ctx->SetS32(7, typeId);
        // The descriptor at r8 supplies a signed halfword at +8 added to the object pointer for
        // r4, and a method address at +12; typeId goes in r7.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 8u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12u));
        uint method = ctx->GetU32(2);
        ctx->SetU64(31, casePc + 188u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(method, ctx, ram);
        // The result is reread from the slot rather than taken from the call.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + slotOffset));
    }
}

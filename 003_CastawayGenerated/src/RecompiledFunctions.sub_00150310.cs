/*
 * Resizes an array of 16-byte entries, whose header sits at offset 12 of the object passed in
 * register 4, to the count stored at that object's offset 4. It then makes each entry's list of
 * 32-bit words exactly ten long and fills those ten slots with newly set-up objects. New entries
 * come from sub_00171D98 using an empty three-word template on the stack. The first word of each
 * removed entry, when non-zero, goes to sub_003C0540. Each slot object is made by sub_003C03B0
 * with a byte size, set up by its own routine, stored in the list, then invoked through a function
 * address read from its table. All state passes through ctx registers and ram, with registers
 * 16–23 and 30 carrying values across the calls.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00150310(CpuContext* ctx, byte* ram)
    {
        // CheckEntry gets the first say on this address; when it returns true the body is skipped
        // and nothing below runs, not even the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x00150310u, ctx, ram)) return;
        // Register 29 is the stack pointer: 208 bytes are reserved here and given back just before
        // OnReturn, so every sp-relative slot below (template at 0..8, scratch word at 32, saved
        // registers at 48..207) lives inside this frame.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        // Registers 16–23 and 30 are saved as full 128-bit values and register 31 as 64 bits,
        // because the body keeps values in them across calls; the epilogue restores the same
        // slots.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
        // Register 22 keeps the incoming object pointer for the whole function; adding register 0,
        // which is always zero, is how a plain copy is written throughout.
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
        // Register 18 points at the array header at object+12: its word at +0 is the first entry
        // and its word at +4 is the end, as the (end − begin) >> 4 count below shows.
        ctx->SetS32(18, ctx->GetS32(22) + 12);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        // Register 31 is loaded before each direct call, which is why its entry value had to be
        // saved above.
        ctx->SetU64(31, 1377104);
        // sub_001718F0 is given the array header and the wanted count from object+4.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
        sub_001718F0(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
        // This is the count of 16-byte entries actually present, for example begin 0x1000 and end
        // 0x1030 give 0x30 >> 4 = 3.
        ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(4));
        ctx->SetS32(2, ctx->GetS32(2) >> 4);
        // An unsigned compare of the present count against the wanted count picks the path: fewer
        // present grows the array; otherwise the shrink branch runs, and it changes nothing when
        // the counts are equal.
        ctx->SetU64(3, ctx->GetU64(2) < ctx->GetU64(6) ? 1UL : 0UL);
        var __br0 = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 7 is set to the frame base before the branch, and the grow path passes it as
        // the address of the template entry.
        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
        if (!__br0)
        {
        // This is the number of entries to add, for example 5 wanted with 3 present gives 2.
        ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(2));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // The three zero words at sp+0..8 form an empty template entry, passed to sub_00171D98
        // together with the current end in register 5 and the add count in register 6.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        ctx->SetU64(31, 1377160);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        sub_00171D98(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
        var __br1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (!__br1)
        {
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        while (true)
        {
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        }
        }
        // After the call the template's first word is read back; if it is non-zero it goes to
        // sub_003C0540, the same routine that receives the first words of removed entries.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
        ctx->SetU64(31, 1377228);
        sub_003C0540(ctx, ram);
        }
        // Both paths leave the wanted count in register 2 for the loop guard below.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
        }
        else
        {
        // On the shrink path, register 6 becomes the address just past the last kept entry (begin
        // + wanted × 16) and register 17 holds the old end.
        ctx->SetS32(2, (int)ctx->GetU32(6) << 4);
        ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(6) < ctx->GetU64(17) ? 1UL : 0UL);
        var __br3 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 19 holds the byte size of the removed tail, for example 5 present and 3 wanted
        // give 0x50 − 0x30 = 32 bytes.
        ctx->SetS32(19, ctx->GetS32(17) - ctx->GetS32(6));
        if (!__br3)
        {
        // This walks each removed 16-byte entry; register 16 keeps the next entry's address
        // because register 6 is reused for the entry's +4 word.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        while (true)
        {
        ctx->SetS32(16, ctx->GetS32(6) + 16);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(6) ? 1UL : 0UL);
        var __br5 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
        if (!__br5)
        {
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        while (true)
        {
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(6) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        }
        }
        // Only a non-zero first word is passed to sub_003C0540; register 6 is then reset from
        // register 16 so the walk continues at the next entry.
        var __br6 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        if (!__br6)
        {
        ctx->SetU64(31, 1377328);
        sub_003C0540(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        }
        ctx->SetU64(2, ctx->GetU64(6) < ctx->GetU64(17) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        }
        }
        // The end pointer at header+4 is moved back by the removed byte count, so the array now
        // ends after the kept entries.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
        }
        // A wanted count of zero or less (signed) skips the per-entry loop; register 19 starts at
        // 0 as the entry index and is a saved register, so it survives the calls.
        var __br8 = ctx->GetS64(2) <= 0;
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        if (!__br8)
        {
        // Register 30 is a fixed address built from two constants and read at +4 for each new
        // slot-0 object; register 23 holds the 1 stored into each of those objects.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(23, 1);
        ctx->SetS32(30, ctx->GetS32(2) + 19576);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12u));
        while (true)
        {
        // Entry i sits at begin + i × 16, so entry 2 is at begin+32. Words +0 and +4 of each entry
        // bound a list of 32-bit words, so register 2 becomes the list's length in words.
        ctx->SetS32(2, (int)ctx->GetU32(19) << 4);
        ctx->SetS32(18, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(4));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        // Lists shorter than ten words are padded and all others are trimmed to exactly ten, since
        // ten slots (offsets 0 through 36) are filled below.
        ctx->SetU64(3, ctx->GetU64(2) < 10UL ? 1UL : 0UL);
        var __br10 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(3, 10);
        if (!__br10)
        {
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // This is the padding count: a 3-word list gets 10 − 3 = 7 copies of the zero word at
        // sp+32, handed to sub_00172380 with the list end.
        ctx->SetS32(6, ctx->GetS32(3) - ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(7, ctx->GetS32(29) + 32);
        ctx->SetU64(31, 1377448);
        // The index is advanced before the call on both branches, so the loop test below compares
        // the already incremented index.
        ctx->SetS32(19, ctx->GetS32(19) + 1);
        sub_00172380(ctx, ram);
        // Registers 21 and 20 are set to constants on both branches, because the stores that use
        // them come after further calls and these registers are saved ones.
        ctx->SetS32(21, 4915200);
        ctx->SetS32(20, 5308416);
        }
        else
        {
        // On the trim path, register 17 is the address of the eleventh word (begin+40);
        // sub_00463750 receives that address, the end, and zero.
        ctx->SetS32(17, ctx->GetS32(4) + 40);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 1377480);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00463750(ctx, ram);
        ctx->SetS32(19, ctx->GetS32(19) + 1);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(21, 4915200);
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
        var __br12 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(20, 5308416);
        if (!__br12)
        {
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        bool __loop;
        do
        {
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
        __loop = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        } while (__loop);
        }
        // The end is re-read after the call and moved back by (old end − (begin+40)), so a 14-word
        // list loses 56 − 40 = 16 bytes and keeps ten words.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetS32(3, ctx->GetS32(16) - ctx->GetS32(17));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
        }
        // Register 17 holds the list's first-word address, where slot 0's object pointer is stored
        // once that object is set up.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(31, 1377564);
        ctx->SetS32(4, 208);
        // sub_003C03B0 receives a byte size in register 4 and returns an address in register 2;
        // the field stores below on this 208-byte object reach offset 204, inside that size.
        // sub_0014F3F0 receives the same address.
        sub_003C03B0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 1377576);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0014F3F0(ctx, ram);
        // Adding the large constant to register 20 wraps in 32-bit arithmetic, so this reads the
        // word 21576 bytes below that base.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294945720u));
        ctx->SetS32(2, ctx->GetS32(21) + 5416);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Register 4 becomes the object+176 sub-block; among the field stores, its +4 and +8 words
        // (object+180 and +184) get 0 and 1.
        ctx->SetS32(4, ctx->GetS32(16) + 176);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetFpuBits(1));
        ctx->SetS32(5, 2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 176u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(23));
        // Register 3 is the word read from register 30 + 4; its words at +8, +12, +16 and +20 are
        // cleared, mostly through register 2, which is that word + 8.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 92u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 188u, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(3) + 8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 192u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 204u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
        // This stores the new object in slot 0 of the entry's ten-word list.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
        // The indirect call used after each slot is filled works like this: the slot's object
        // holds a table pointer at +104, the table's signed 16-bit value at +16 is added to the
        // object address to form register 4, and the word at +20 is the target. For example,
        // object 0x2000 with adjustment −8 is called with 0x1FF8.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 104u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        var __r15_ = ctx->GetU32(2);
        ctx->SetU64(31, 1377744);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__r15_, ctx, ram);
        // The list base is re-read from the entry after every call rather than kept in a register;
        // the next object has size 576, is set up by sub_001638B8 and is stored in slot 2 (+8).
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(31, 1377756);
        ctx->SetS32(4, 576);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 1377764);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_001638B8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 104u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        var __r16_ = ctx->GetU32(2);
        ctx->SetU64(31, 1377796);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__r16_, ctx, ram);
        // The next object has size 428, is set up by sub_0015F498 and goes in slot 1 (+4).
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(31, 1377808);
        ctx->SetS32(4, 428);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 1377816);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0015F498(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 104u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        var __r17_ = ctx->GetU32(2);
        ctx->SetU64(31, 1377848);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__r17_, ctx, ram);
        // The next object has size 548, is set up by sub_0015B550 and goes in slot 3 (+12).
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(31, 1377860);
        ctx->SetS32(4, 548);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 1377868);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0015B550(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 104u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        var __r18_ = ctx->GetU32(2);
        ctx->SetU64(31, 1377900);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__r18_, ctx, ram);
        // The next object has size 544, is set up by sub_0015C9C0 and goes in slot 7 (+28).
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(31, 1377912);
        ctx->SetS32(4, 544);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 1377920);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0015C9C0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 104u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        var __r19_ = ctx->GetU32(2);
        ctx->SetU64(31, 1377952);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__r19_, ctx, ram);
        // The next object has size 760, is set up by sub_00165260 and goes in slot 4 (+16).
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(31, 1377964);
        ctx->SetS32(4, 760);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 1377972);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00165260(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 104u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        var __r20_ = ctx->GetU32(2);
        ctx->SetU64(31, 1378004);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__r20_, ctx, ram);
        // The next object has size 536, is set up by sub_00169F90 and goes in slot 5 (+20).
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(31, 1378016);
        ctx->SetS32(4, 536);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 1378024);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00169F90(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 104u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        var __r21_ = ctx->GetU32(2);
        ctx->SetU64(31, 1378056);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__r21_, ctx, ram);
        // The next object has size 516, is set up by sub_0014C7E8 and goes in slot 6 (+24).
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(31, 1378068);
        ctx->SetS32(4, 516);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 1378076);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0014C7E8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 104u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        var __r22_ = ctx->GetU32(2);
        ctx->SetU64(31, 1378108);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__r22_, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(4, 576);
        // Slot 8 (+32) is cleared rather than given an object; the last object (576 bytes, set up
        // by sub_0015E728) goes to slot 9 (+36), so all ten words are written.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(0));
        ctx->SetU64(31, 1378128);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 1378136);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0015E728(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // This is the same table call, with registers 6 and 5 holding the object and the target
        // instead of 5 and 2.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 104u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        var __r23_ = ctx->GetU32(5);
        ctx->SetU64(31, 1378168);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__r23_, ctx, ram);
        // The wanted count is re-read on each pass and compared, signed, with the incremented
        // index; the array begin is re-read too, since the calls above run in between.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
        ctx->SetU64(2, ctx->GetS64(19) < ctx->GetS64(2) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12u));
        }
        }
        // The epilogue restores every saved register from the slots written at entry, releases the
        // 208-byte frame and passes the restored register 31 to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

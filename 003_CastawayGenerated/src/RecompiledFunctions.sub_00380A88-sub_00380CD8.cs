/*
 * Three routines work on records whose first word holds a 7-bit tag in bits 25–31. Each record
 * keeps an array of word slots through the pointer at offset 36, with the used count at offset 44.
 * Arguments arrive in registers 4 and 5 and the result leaves in register 2. Register 0 reads as
 * zero, so "x + r0" is a plain copy. Each routine moves register 29 down to make a frame, saves
 * the registers it reuses, restores them, and passes register 31 to RuntimeDispatcher.OnReturn.
 * sub_00380A88 removes slot 0, sub_00380B30 opens and fills n front slots and returns a small
 * record, and sub_00380CD8 combines two looked-up objects and lowers 16-bit counters on them.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: sub_00380A88 at 0x380a88
    public static void sub_00380A88(CpuContext* ctx, byte* ram)
    {
        // Takes a record in register 4. If the tag is 22, header bit 4 is set and the count is
        // positive, it fetches slot 0 through sub_0037F780, shifts the remaining slots down one
        // place and returns that fetched value. Otherwise it returns the global word read at the
        // start.
        if (RuntimeDispatcher.CheckEntry(0x380a88, ctx, ram)) return;
        // The 48-byte frame holds register 16 at +32, register 17 at +16 and register 31 at +0.
        // All three are reloaded at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5439488);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, 22);
        // 0x530000 + 4294945772u wraps in 32 bits to 0x530000 - 21524. This word stays in register
        // 17 as the default result.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294945772u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // The unsigned shift keeps only the top 7 bits. A header of 0x2C000010 gives 22, so the
        // tag matches.
        ctx->SetS32(2, (int)ctx->GetU32(4) >>> 25);
        bool b = !(ctx->GetU64(2) == ctx->GetU64(3));
        // Register 5 is cleared first, so a non-matching tag behaves like a clear flag.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b) {
            ctx->SetS32(2, ctx->GetS32(4) >> 4);
            // Bit 4 of the header. For 0x2C000010 it is 1.
            ctx->SetU64(5, ctx->GetU64(2) & 1u);
        }
        bool c = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        if (!c) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
            // Signed test, so a zero or negative count skips the removal and returns the default.
            bool d = ctx->GetS64(2) <= 0;
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!d) {
                ctx->SetU64(31, 3672796u);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                // Register 4 holds the record and register 5 holds index 0. The value the call
                // leaves in register 2 becomes the result through register 17.
                sub_0037F780(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                // The lowered count is stored before any move. If it reaches zero, nothing is left
                // to shift.
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                bool e = ctx->GetU64(3) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(3));
                if (!e) {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                    ctx->SetS32(6, (int)ctx->GetU32(3) << 2);
                    ctx->SetU64(31, 3672832u);
                    ctx->SetS32(5, ctx->GetS32(4) + 4);
                    // The arguments are the base, base+4 and newCount*4 bytes. With a count of 3
                    // becoming 2, this covers 8 bytes, from slots 1–2 down to slots 0–1.
                    sub_0047C384(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                // Zeroes slot newCount, the vacated last slot. For 3→2 that is slot 2.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            }
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00380B30 at 0x380b30
    public static void sub_00380B30(CpuContext* ctx, byte* ram)
    {
        // Takes a record in register 4 and a count n in register 5. On a tag-22 record with bit 4
        // set, it makes room for n slots at the front, fills them, and returns a record that
        // carries the new count at +12. Otherwise it returns the same global word as sub_00380A88.
        if (RuntimeDispatcher.CheckEntry(0x380b30, ctx, ram)) return;
        // The 112-byte frame saves registers 16–21 and 31. Register 17 keeps the record and
        // register 18 keeps n.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(3, 22);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(2, (int)ctx->GetU32(4) >>> 25);
        bool b = !(ctx->GetU64(2) == ctx->GetU64(3));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b) {
            ctx->SetS32(2, ctx->GetS32(4) >> 4);
            ctx->SetU64(5, ctx->GetU64(2) & 1u);
        }
        bool c = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (!c) {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
            ctx->SetS32(21, 4849664);
            ctx->SetU64(31, 3672972u);
            // sub_0037F5A8 gets the record and count+n before anything moves. The base at +36 is
            // read only after it returns.
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(18));
            sub_0037F5A8(ctx, ram);
            bool d = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetS32(4, (int)ctx->GetU32(18) << 2);
            if (!d) {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                ctx->SetU64(31, 3673004u);
                ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
                // The arguments are base+n*4, base and count*4 bytes. With count 3 and n 2, this
                // covers 12 bytes, from slots 0–2 up to slots 2–4.
                sub_0047C384(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(18));
                bool e = ctx->GetS64(18) <= 0;
                // The count grows by n before the fill loop runs.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 44u, ctx->GetU32(3));
                if (!e) {
                    // Registers 19 + 4294941016u and 20 both point to 0x530000 - 26280. That block
                    // holds a top index at +0 and an array pointer at +8.
                    ctx->SetS32(19, 5439488);
                    ctx->SetS32(20, ctx->GetS32(19) + -26280);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
                    // Each pass zeroes slot i, then calls sub_0037F698 with the record, i and one
                    // block element. The slot base at +36 is reread each pass.
                    do {
                        ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294941016u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetU64(31, 3673084u);
                        // Reads element top-1-i of the block's array. With top 5 and n 2, this
                        // reads element 4 and then element 3. i is raised before the call, but
                        // register 5 already holds the old i.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
                        sub_0037F698(ctx, ram);
                        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(18) ? 1u : 0u);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
                    } while (true);
                }
            }
            // 0x4A0000 - 2524 holds a list head. Register 17 now holds the updated slot count.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294964772u));
            bool f = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 44u));
            if (!f) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(3, 4849664);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                // The word at 0x4A0000 - 8332 points to a block with a limit at +0, a used count
                // at +4 and a word array at +8.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
                ctx->SetU64(6, ctx->GetU64(2) | 4u);
                // Unlinks the head: its +12 word becomes the new head, and its header gains bit 2.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4294964772u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1u : 0u);
                // When used < limit, the record is appended and used is raised. Otherwise -5 (~4)
                // clears bit 2 again, so the bit stays set only on records actually appended.
                if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                    ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
                } else {
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                }
                // Stores the slot count at +12 of the returned record.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            } else {
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 3673220u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                // The list is empty, so sub_003AD6B8 is called with the word at 0x530000 - 26344
                // and 16. The result is passed to sub_003ACB48 with 7.
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 7);
                ctx->SetU64(31, 3673236u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5242880);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
                ctx->SetS32(3, ctx->GetS32(3) + -27280);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                // New records also get 0x500000 - 27280 at +8, a field that records taken from the
                // list keep unchanged.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
            }
        } else {
            ctx->SetS32(3, 5439488);
            // A wrong tag or clear bit 4 returns the 0x530000 - 21524 word.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772u));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00380CD8 at 0x380cd8
    public static void sub_00380CD8(CpuContext* ctx, byte* ram)
    {
        // Takes two pointers in registers 4 and 5 and reads the word each one points at. Each word
        // goes to sub_003A8AC8 with its own stack slot. Then sub_0047C808 combines the two slot
        // objects at +8, and its result is returned. Finally the 16-bit counter at the start of
        // each slot object is lowered.
        if (RuntimeDispatcher.CheckEntry(0x380cd8, ctx, ram)) return;
        // The 64-byte frame saves register 16 at +48 and register 31 at +32.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(3, 4849664);
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4294964776u));
        ctx->SetS32(6, ctx->GetS32(3) + -2520);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 2);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // Raises the halfword at 0x4A0000 - 2520 by 2, wrapping at 16 bits.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 4294964776u, (ushort)ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(6));
        ctx->SetU64(31, 3673360u);
        // Both slots start out holding the counter's own address. If a call leaves its slot
        // untouched, the later decrement lands on that counter, which the raise of 2 covers.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        sub_003A8AC8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3673372u);
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        // The second lookup fills the slot at sp+16.
        sub_003A8AC8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(4, ctx->GetS32(4) + 8);
        ctx->SetU64(31, 3673392u);
        ctx->SetS32(5, ctx->GetS32(5) + 8);
        // Each slot object is passed at offset 8. The result moves to register 16 because the
        // calls that follow overwrite register 2.
        sub_0047C808(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535u);
        bool b = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        // A halfword going from 1 to 0 triggers the release below. Going from 0 gives 0xFFFF and
        // does not.
        if (!b) {
            ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            ctx->SetU64(31, 3673440u);
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            // The release call gets the word at 0x530000 - 26344 (also used by sub_00380B30), the
            // object, and the halfword at +4 plus 9.
            sub_003AD7F8(ctx, ram);
        }
        // Repeats the same decrement and release for the first slot, after the second one.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535u);
        bool c = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!c) {
            ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            ctx->SetU64(31, 3673484u);
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        // Returns the sub_0047C808 result saved in register 16.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

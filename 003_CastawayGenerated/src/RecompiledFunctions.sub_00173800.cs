/*
 * Inserts one 128-byte element into a growable array whose three-word header sits at the address
 * in register 4: the word at +0 is begin, +4 is end and +8 is capacity end; register 5 gives the
 * insert position and register 6 the address of the value. When end is below capacity end, the
 * last element is copy-constructed one slot higher, the elements from the position up to the old
 * last one are shifted back by assignment, and the value is then assigned into the freed slot.
 * When the array is full, a new buffer of twice the element count (or one slot) is allocated, the
 * prefix, the value and the suffix are copy-constructed into it, and the old elements and buffer
 * are released. Each element is handled field by field: the word at +0 is copied directly, while
 * the parts at +4, +24, +44, +64, +80, +96 and +112 go through the helper calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// 0x173800: <c>sub_00173800(cpu_state*, uint8* rdram)</c>。
        /// </summary>
        public static unsafe void sub_00173800(CpuContext* ctx, byte* ram)
        {
            // 1521664 is 0x173800, this routine's own address; when the dispatcher returns true
            // the body is skipped entirely and nothing on the stack is touched.
            if (RuntimeDispatcher.CheckEntry(1521664u, ctx, ram)) return;
            // Opens a 208-byte frame: sp+0..44 hold twelve address words used across calls, sp+48
            // keeps register 31, and sp+64..192 keep the 128-bit callee-saved registers restored
            // at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -208);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(20));
            // Adding register 0 (always zero) makes this a plain copy; register 18 keeps the
            // value's address for now.
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(16));
            // Register 22 keeps the header address for the whole routine, since the end and begin
            // words are reread from it after calls.
            ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
            // Equal end and capacity end means no free slot, so the else branch reallocates.
            var tmp_7 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
            if (!tmp_7)
            {
                // Handles a value that lives inside the array: if it lies in [pos, end) it moves
                // up one slot during the shift, so the source becomes value+128. Example: pos
                // 0x1000, end 0x1300, value 0x1100 gives register 21 = 0x1180; a value below pos
                // or at or beyond end is used as is.
                ctx->SetU64(2, (ctx->GetU64(18) < ctx->GetU64(20)) ? 1UL : 0UL);
                var tmp_8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(21, ctx->GetU64(18) + ctx->GetU64(0));
                if (!tmp_8)
                {
                    ctx->SetU64(2, (ctx->GetU64(18) < ctx->GetU64(3)) ? 1UL : 0UL);
                    ctx->SetS32(21, ctx->GetS32(18) + 128);
                    {
                        if (ctx->GetU64(2) == 0)
                            ctx->SetU64(21, ctx->GetU64(18));
                    }
                }
                // 0xFFFFFF80 wraps to -128, so this reads word 0 of the last element; it is stored
                // at the end slot, and sub_001758F0 builds the rest with a0 = end+4 and a1 =
                // end-124, the +4 fields of the new and last slots.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFF80u));
                ctx->SetS32(6, ctx->GetS32(20) + 4);
                // sp+0 receives pos+4, the destination of the +4 field for the final assignment.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
                ctx->SetS32(5, ctx->GetS32(3) + -124);
                ctx->SetS32(4, ctx->GetS32(3) + 4);
                ctx->SetU64(31, 1521784UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                RecompiledFunctions.sub_001758F0(ctx, ram);
                // Precomputes the destination (pos+k) and source (register 21+k) fields for the
                // final assignment: source +4 in register 23, source +24 in register 30, and pairs
                // at sp+4..44 for +24, +44/+44, +64, +80, +96 and +112.
                ctx->SetS32(23, ctx->GetS32(21) + 4);
                ctx->SetS32(2, ctx->GetS32(20) + 24);
                ctx->SetS32(3, ctx->GetS32(20) + 44);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
                ctx->SetS32(6, ctx->GetS32(21) + 44);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
                ctx->SetS32(30, ctx->GetS32(21) + 24);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
                // Register 19 becomes the old end and register 18 the old last element; from here
                // the value is reached only through registers 21, 23, 30 and the frame.
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(18, ctx->GetS32(2) + -128);
                ctx->SetS32(2, ctx->GetS32(20) + 64);
                ctx->SetS32(3, ctx->GetS32(21) + 64);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
                ctx->SetS32(6, ctx->GetS32(20) + 80);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(3));
                ctx->SetS32(2, ctx->GetS32(21) + 80);
                ctx->SetS32(3, ctx->GetS32(20) + 96);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(2));
                ctx->SetS32(6, ctx->GetS32(21) + 96);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
                ctx->SetS32(2, ctx->GetS32(20) + 112);
                ctx->SetS32(3, ctx->GetS32(21) + 112);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(2));
                // When pos is the old last element, nothing needs shifting and the loop is
                // skipped.
                var tmp_10 = ctx->GetU64(18) == ctx->GetU64(20);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(3));
                if (!tmp_10)
                {
                    // Cursors start at end-212 (register 17) and end+44 (register 16) so that
                    // fixed offsets reach the fields of source and destination. On the first pass,
                    // register 17 minus 44 is end-256 (the source element) and register 16 after
                    // its -128 step is end-84, whose -44 is end-128 (the destination).
                    ctx->SetS32(17, ctx->GetS32(19) + -84);
                    ctx->SetS32(16, ctx->GetS32(19) + 44);
                    ctx->SetS32(17, ctx->GetS32(17) + -128);
                    // Moves every element from end-256 down to pos one slot higher, back to front,
                    // so each source is read before its slot is overwritten; register 19 is the
                    // destination element and register 18 the source.
                    while (true)
                    {
                        ctx->SetS32(16, ctx->GetS32(16) + -128);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xFFFFFFD4u));
                        ctx->SetS32(19, ctx->GetS32(19) + -128);
                        ctx->SetS32(18, ctx->GetS32(18) + -128);
                        ctx->SetS32(4, ctx->GetS32(19) + 4);
                        ctx->SetS32(5, ctx->GetS32(18) + 4);
                        // Each of the three sub-object assignments below runs only when the
                        // destination and source addresses differ, and the byte at +16 of that
                        // sub-object is copied only in that case too.
                        var tmp_12 = ctx->GetU64(4) == ctx->GetU64(5);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xFFFFFFD4u, ctx->GetU32(2));
                        if (!tmp_12)
                        {
                            ctx->SetU64(31, 1521952UL);
                            RecompiledFunctions.sub_00173BA8(ctx, ram);
                            // Register 17 minus 24 is source+20, the byte at +16 of the +4 field.
                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 0xFFFFFFE8u));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 0xFFFFFFE8u, (byte)ctx->GetU32(3));
                        }
                        ctx->SetS32(4, ctx->GetS32(19) + 24);
                        ctx->SetS32(5, ctx->GetS32(18) + 24);
                        var tmp_13 = ctx->GetU64(4) == ctx->GetU64(5);
                        if (!tmp_13)
                        {
                            ctx->SetU64(31, 1521984UL);
                            RecompiledFunctions.sub_00173DC0(ctx, ram);
                            // Register 17 minus 4 is source+40, the byte at +16 of the +24 field.
                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 0xFFFFFFFCu));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 0xFFFFFFFCu, (byte)ctx->GetU32(3));
                        }
                        // Here registers 16 and 17 are destination+44 and source+44, so they are
                        // passed straight through.
                        var tmp_14 = ctx->GetU64(16) == ctx->GetU64(17);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!tmp_14)
                        {
                            ctx->SetU64(31, 1522008UL);
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            RecompiledFunctions.sub_00173FD8(ctx, ram);
                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 16u));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 16u, (byte)ctx->GetU32(3));
                        }
                        // The fields at +64, +80 and +96 use sub_001741F0 and +112 uses
                        // sub_001743A0, with no address comparison before the call.
                        ctx->SetS32(4, ctx->GetS32(19) + 64);
                        ctx->SetU64(31, 1522028UL);
                        ctx->SetS32(5, ctx->GetS32(18) + 64);
                        RecompiledFunctions.sub_001741F0(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(19) + 80);
                        ctx->SetU64(31, 1522040UL);
                        ctx->SetS32(5, ctx->GetS32(18) + 80);
                        RecompiledFunctions.sub_001741F0(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(19) + 96);
                        ctx->SetU64(31, 1522052UL);
                        ctx->SetS32(5, ctx->GetS32(18) + 96);
                        RecompiledFunctions.sub_001741F0(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(19) + 112);
                        ctx->SetU64(31, 1522064UL);
                        ctx->SetS32(5, ctx->GetS32(18) + 112);
                        RecompiledFunctions.sub_001743A0(ctx, ram);
                        // Stops once the source cursor reaches pos; that slot has then been copied
                        // up and can take the value.
                        if (ctx->GetU64(18) == ctx->GetU64(20)) break;
                        ctx->SetS32(17, ctx->GetS32(17) + -128);
                    }
                }
                // Assigns the value into pos in the same field order as the loop, rereading the
                // addresses from the frame after each call because the calls may change registers
                // 2 to 6.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(2));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                var tmp_16 = ctx->GetU64(6) == ctx->GetU64(23);
                ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                if (!tmp_16)
                {
                    ctx->SetU64(31, 1522100UL);
                    ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                    RecompiledFunctions.sub_00173BA8(ctx, ram);
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(23) + 16u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 16u, (byte)ctx->GetU32(3));
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                var tmp_17 = ctx->GetU64(3) == ctx->GetU64(30);
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                if (!tmp_17)
                {
                    ctx->SetU64(31, 1522132UL);
                    ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                    RecompiledFunctions.sub_00173DC0(ctx, ram);
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(30) + 16u));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(6) + 16u, (byte)ctx->GetU32(3));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
                var tmp_18 = ctx->GetU64(2) == ctx->GetU64(3);
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                if (!tmp_18)
                {
                    ctx->SetU64(31, 1522168UL);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    RecompiledFunctions.sub_00173FD8(ctx, ram);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6) + 16u));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 16u, (byte)ctx->GetU32(3));
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                ctx->SetU64(31, 1522196UL);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                RecompiledFunctions.sub_001741F0(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                ctx->SetU64(31, 1522208UL);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28u));
                RecompiledFunctions.sub_001741F0(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetU64(31, 1522220UL);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                RecompiledFunctions.sub_001741F0(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                ctx->SetU64(31, 1522232UL);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
                RecompiledFunctions.sub_001743A0(ctx, ram);
                // The end word is advanced by one 128-byte slot only after the value has been
                // assigned.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
                ctx->SetS32(3, ctx->GetS32(3) + 128);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4u, ctx->GetU32(3));
            }
            else
            {
                // New element count: (end - begin) >> 7 gives the current count, doubled, or 1
                // when the array is empty. Example: 384 bytes gives 3, so 6 slots; 0 bytes gives
                // 1.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                ctx->SetS32(6, 1);
                ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
                ctx->SetS32(2, ctx->GetS32(2) >> 7);
                // Register 3 is always computed; it replaces the default 1 in register 6 only when
                // the count is nonzero.
                ctx->SetS32(3, (int)((ctx->GetU32(2) << 1) & 0xFFFFFFFF));
                if (ctx->GetU64(2) != 0)
                    ctx->SetU64(6, ctx->GetU64(3));
                var tmp_22 = ctx->GetU64(6) == ctx->GetU64(0);
                // Byte size of the new buffer, count << 7, so 6 slots give 768.
                ctx->SetS32(2, (int)((ctx->GetU32(6) << 7) & 0xFFFFFFFF));
                if (!tmp_22)
                {
                    // Allocation call with a0 = byte size and constant remaining arguments;
                    // register 30 keeps the byte size and register 21 the returned buffer.
                    ctx->SetS32(5, 4915200);
                    ctx->SetS32(8, 4915200);
                    ctx->SetS32(5, ctx->GetS32(5) + -1984);
                    ctx->SetS32(8, ctx->GetS32(8) + -1976);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(9, 209);
                    ctx->SetU64(31, 1522320UL);
                    ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
                    RecompiledFunctions.sub_003C0748(ctx, ram);
                    ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                }
                else
                {
                    // A zero count leaves both the new buffer and its size at zero.
                    ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // Register 16 walks the old buffer from begin, register 17 the new one, and
                // register 19 holds pos as the stop address; register 18 still holds the value's
                // address on this path.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                ctx->SetU64(19, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0));
                var tmp_25 = ctx->GetU64(16) == ctx->GetU64(20);
                ctx->SetS32(23, ctx->GetS32(18) + 4);
                if (!tmp_25)
                {
                    // Copy-constructs [begin, pos) into the new buffer: word 0 directly, the rest
                    // through sub_001758F0(dst+4, src+4). The check above skips it when pos equals
                    // begin.
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetS32(4, ctx->GetS32(17) + 4);
                        ctx->SetS32(5, ctx->GetS32(16) + 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                        ctx->SetU64(31, 1522384UL);
                        ctx->SetS32(16, ctx->GetS32(16) + 128);
                        RecompiledFunctions.sub_001758F0(ctx, ram);
                        { var tmp_26 = ctx->GetU64(16) == ctx->GetU64(19); ctx->SetS32(17, ctx->GetS32(17) + 128); if (!tmp_26) continue; }
                        break;
                    } while (true);
                }
                // Builds the inserted value in the slot after the copied prefix; register 16 then
                // points one slot past it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(16) + 4);
                ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                ctx->SetU64(31, 1522420UL);
                ctx->SetU64(17, ctx->GetU64(20) + ctx->GetU64(0));
                RecompiledFunctions.sub_001758F0(ctx, ram);
                // Copies [pos, old end) after the inserted element; register 16 ends one past the
                // last new element.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
                var tmp_27 = ctx->GetU64(17) == ctx->GetU64(18);
                ctx->SetS32(16, ctx->GetS32(16) + 128);
                if (!tmp_27)
                {
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(4, ctx->GetS32(16) + 4);
                        ctx->SetS32(5, ctx->GetS32(17) + 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                        ctx->SetU64(31, 1522456UL);
                        ctx->SetS32(17, ctx->GetS32(17) + 128);
                        RecompiledFunctions.sub_001758F0(ctx, ram);
                        { var tmp_28 = ctx->GetU64(17) == ctx->GetU64(18); ctx->SetS32(16, ctx->GetS32(16) + 128); if (!tmp_28) continue; }
                        break;
                    } while (true);
                }
                // Calls sub_00150E60 with elem+4 and 2 for each old element, front to back, only
                // when begin is below end as an unsigned compare.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
                ctx->SetU64(2, (ctx->GetU64(17) < ctx->GetU64(18)) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                }
                else
                {
                    ctx->SetS32(4, ctx->GetS32(17) + 4);
                    do
                    {
                        ctx->SetU64(31, 1522496UL);
                        ctx->SetS32(5, 2);
                        RecompiledFunctions.sub_00150E60(ctx, ram);
                        ctx->SetS32(17, ctx->GetS32(17) + 128);
                        ctx->SetU64(2, (ctx->GetU64(17) < ctx->GetU64(18)) ? 1UL : 0UL);
                        var tmp_31 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(4, ctx->GetS32(17) + 4);
                        if (!tmp_31) break;
                    } while (true);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                }
                // sub_003C0540 receives the old begin only when it is nonzero; register 2 is
                // computed again after the call because the call may change it.
                var tmp_32 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(30));
                if (!tmp_32)
                {
                    ctx->SetU64(31, 1522532UL);
                    RecompiledFunctions.sub_003C0540(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(30));
                }
                // Publishes the new header. Example: 3 old elements give 6 slots, end = new+512
                // and capacity end = new+768.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4u, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 8u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(21));
            }
            // Restores the saved registers from the frame, releases the 208 bytes and passes
            // register 31 to the dispatcher as the return target.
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
}

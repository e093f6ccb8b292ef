/*
 * These routines each take a structure pointer in register 4 and keep it in register 16. They read
 * and update the flag words at offsets 1708 and 1712 and, depending on individual bits, call
 * helper routines, several of which get the fixed address 0x585560 as their first argument. Each
 * one reserves a stack frame, saves the registers it uses, and before every call loads register 31
 * with the address after that call, like a jump-and-link. sub_0011F398 calls itself once, after
 * clearing the bit that sends it down its install path. sub_0011F518 and sub_0011F618 form a
 * mirrored pair: each handles one of bits 22 and 25 and then sets the other.
 */
#pragma warning disable CS0219
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // Function: .text (0x0011F290 - 0x0011F394)
        public static void sub_0011F290(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped before any frame is built, so
            // nothing on the stack needs undoing.
            if (RuntimeDispatcher.CheckEntry(0x0011F290u, ctx, ram)) return;

            // 64-byte frame: register 16 at +48, register 17 at +32, return address at +16, and
            // the words at +0 and +4 serve as slots handed to sub_001C0238.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            // Register 0 reads as zero, so adding it copies: register 16 keeps the structure
            // pointer across every call below.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            // Only bit 0 of the word at +1712 picks the branch; every other bit is masked away.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1712u));
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            bool bitClear = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 6 is set to the frame base before the branch, but only the bit-0-set path
            // goes on to use it, as the first slot argument.
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            if (!bitClear)
            {
                // Arguments for sub_001C0238 are the word at +144, the byte at +1640
                // (zero-extended), and the frame slots at sp and sp|4.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 1640u));
                ctx->SetU64(31, 0x0011F2C4ul);
                ctx->SetU64(7, ctx->GetU64(29) | 4ul);
                sub_001C0238(ctx, ram);
                // The word in the first frame slot is read back after the call and used as a
                // pointer; the word it points to becomes register 5.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                // 5767168 + 21856 = 0x580000 + 0x5560 = 0x585560. It is kept in register 17
                // because this value is needed as register 4 for two calls in a row.
                ctx->SetS32(2, 5767168);
                ctx->SetS32(17, ctx->GetS32(2) + 21856);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(31, 0x0011F2DCul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0040D9C0(ctx, ram);
                // A nonzero register 2 from sub_0040D9C0 selects sub_0040DD78, zero selects
                // sub_0040DE70.
                bool found = ctx->GetU64(2) != ctx->GetU64(0);
                // The slot is re-read because register 2 now holds the search result. Both
                // branches pass the same three arguments: 0x585560, the word the slot points to,
                // and 1.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (!found)
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(6, 1);
                    ctx->SetU64(31, 0x0011F2F4ul);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    sub_0040DE70(ctx, ram);
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(6, 1);
                    ctx->SetU64(31, 0x0011F30Cul);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    sub_0040DD78(ctx, ram);
                }
                // Both flag words are re-read after the calls, so any other bits the callees
                // changed are kept. 0xFFFF0000|0xFFFE = 0xFFFFFFFE clears bit 0 of +1712, and
                // 0xFFFF0000|0xEFFF = 0xFFFFEFFF clears bit 12 (4096) of +1708. For example,
                // 0x00001003 at +1708 becomes 0x00000003.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1712u));
                ctx->SetS32(3, -65536);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                ctx->SetS32(2, -65536);
                ctx->SetU64(3, ctx->GetU64(3) | 65534ul);
                ctx->SetU64(2, ctx->GetU64(2) | 61439ul);
                ctx->SetU64(5, ctx->GetU64(5) & ctx->GetU64(3));
                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1712u, ctx->GetU32(5));
                // The byte at +1640, passed to sub_001C0238 above, is reset to zero together with
                // the two flag bits.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1640u, (byte)ctx->GetU32(0));
            }
            else
            {
                // With bit 0 clear, only bit 12 of +1708 matters. If that bit is also clear, the
                // routine goes straight to the epilogue.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                ctx->SetU64(2, ctx->GetU64(5) & 4096ul);
                bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                // 4849664 = 0x4A0000; adding 30880 below reads the word at 0x4A78A0.
                ctx->SetS32(3, 4849664);
                if (!flagClear)
                {
                    // Register 2 becomes the +1708 flags with bit 12 cleared (mask 0xFFFFEFFF).
                    // They are written back before the call.
                    ctx->SetS32(2, -65536);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148u));
                    ctx->SetU64(2, ctx->GetU64(2) | 61439ul);
                    ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));
                    // Floating registers 13 and 12 get raw bit patterns: the word at 0x4A78A0 and
                    // zero. No conversion happens.
                    ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 30880u));
                    ctx->SetFpuBits(12, ctx->GetU32(0));
                    // First argument is the word at +148 plus 924, used as an address by the
                    // callee.
                    ctx->SetS32(4, ctx->GetS32(4) + 924);
                    // 0x3C240000 | 0xD70A gives the bit pattern 0x3C24D70A, which moves unchanged
                    // into floating register 14.
                    ctx->SetS32(1, 1008926720);
                    ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
                    ctx->SetFpuBits(14, ctx->GetU32(1));
                    ctx->SetS32(5, 256);
                    ctx->SetU64(31, 0x0011F380ul);
                    // The cleared flag is stored before sub_003F2828 runs, so that routine already
                    // sees bit 12 clear.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(2));
                    sub_003F2828(ctx, ram);
                }
            }

            // The epilogue restores registers in the layout used by the prologue, then releases
            // the 64 bytes.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 64);

            // OnReturn receives the restored return address, which is the one the caller loaded
            // before calling in.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // Function: .text (0x0011F398 - 0x0011F460)
        public static void sub_0011F398(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0011F398u, ctx, ram)) return;

            // Frame layout: register 16 at +48, register 17 at +32, register 18 at +16, return
            // address at +0.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Register 18 holds bit 20 (0x100000) of +1708 across calls, for both testing and
            // setting it.
            ctx->SetS32(18, 1048576);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(18));
            bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 17 keeps the second argument, a pointer to a pointer: the value compared
            // and installed is always the word it leads to in two steps.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            if (!flagClear)
            {
                // The word at +188 is the value currently recorded while bit 20 is set. When it is
                // zero, nothing is done.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 188u));
                if (ctx->GetU64(5) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    // When the recorded value already equals the target word, the routine returns
                    // without any call.
                    if (ctx->GetU64(5) != ctx->GetU64(3))
                    {
                        bool slotEmpty = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(4, 5767168);
                        if (!slotEmpty)
                        {
                            // The old recorded value, still in register 5, goes to sub_0040DE70
                            // with 0x585560 and 1.
                            ctx->SetS32(6, 1);
                            ctx->SetU64(31, 0x0011F3F4ul);
                            ctx->SetS32(4, ctx->GetS32(4) + 21856);
                            sub_0040DE70(ctx, ram);
                            // The flags are re-read after the call. 0xFFEF0000|0xFFFF = 0xFFEFFFFF
                            // clears only bit 20, and +188 is zeroed.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                            ctx->SetS32(2, -1114112);
                            ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 188u, ctx->GetU32(0));
                            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(3));
                        }
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0011F418ul);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        // Bit 20 was just cleared, so the nested call reaches its else path and
                        // installs the new value. For example, with 0xA recorded and a target of
                        // 0xB, the first level releases 0xA and the nested level installs 0xB; the
                        // recursion goes one level deep.
                        sub_0011F398(ctx, ram);
                    }
                }
            }
            else
            {
                // Install path: the target word goes to sub_004128A0 along with 0x585560.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(4, 5767168);
                ctx->SetS32(4, ctx->GetS32(4) + 21856);
                ctx->SetU64(31, 0x0011F434ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                sub_004128A0(ctx, ram);
                // After the call, the second argument is dereferenced again, the target word is
                // stored at +188, and bit 20 is set. A later call with the same target then stops
                // at the equality check.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(18));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 188u, ctx->GetU32(4));
            }

            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // Function: .text (0x0011F468 - 0x0011F514)
        public static void sub_0011F468(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0011F468u, ctx, ram)) return;

            // 48-byte frame: register 16 at +32, return address at +16, slots at +0 and +4.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            // 262144 = 0x40000 is bit 18 of +1708. When it is clear, the routine only restores and
            // returns.
            ctx->SetS32(2, 262144);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
            ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // 0xFFFB0000|0xFFFF = 0xFFFBFFFF clears bit 18. The second slot is zeroed before
                // it is handed to sub_001C0238.
                ctx->SetS32(2, -327680);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                ctx->SetU64(2, ctx->GetU64(2) | 65535ul);
                ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                // Register 4 still holds the first argument, so sub_001C0238 is passed the
                // structure pointer and 65, after the cleared flags are stored.
                ctx->SetS32(5, 65);
                ctx->SetU64(31, 0x0011F4A8ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(2));
                sub_001210E8(ctx, ram);
                // The result of sub_001210E8 becomes the second argument to sub_001C0238, next to
                // the word at +144 and the two frame slots.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(29) | 4ul);
                ctx->SetU64(31, 0x0011F4BCul);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_001C0238(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(2, 5767168);
                // Register 16 is reused for 0x585560 from here on. The structure pointer is no
                // longer needed, and the saved copy at +32 is restored on exit.
                ctx->SetS32(16, ctx->GetS32(2) + 21856);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(31, 0x0011F4D4ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0040D9C0(ctx, ram);
                // Zero from sub_0040D9C0 selects sub_0040DE70, nonzero selects sub_0040DD78. Both
                // get 0x585560, the word the first slot points to, and 1.
                bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (!notFound)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(6, 1);
                    ctx->SetU64(31, 0x0011F4ECul);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    sub_0040DD78(ctx, ram);
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(6, 1);
                    ctx->SetU64(31, 0x0011F504ul);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    sub_0040DE70(ctx, ram);
                }
            }

            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 48);

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // Function: .text (0x0011F518 - 0x0011F614)
        public static void sub_0011F518(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0011F518u, ctx, ram)) return;

            // Frame: register 16 at +48, register 17 at +32, return address at +16, slots at +0
            // and +4.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            // Bit 22 (0x400000) of +1708 decides whether sub_0010AAC8 is called; register 4 still
            // holds the structure pointer.
            ctx->SetS32(3, 4194304);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
            // The second slot is zeroed on every path, before any call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            if (!flagClear)
            {
                ctx->SetU64(31, 0x0011F548ul);
                sub_0010AAC8(ctx, ram);
            }
            // The flags are re-read because sub_0010AAC8 may have changed them. Bit 25 (0x2000000)
            // is kept in register 17 so it can be set later.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
            ctx->SetS32(17, 33554432);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(17));
            // When bit 25 is already set, everything below is skipped.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x0011F564ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00120A60(ctx, ram);
                // Only the low byte of the sub_00120A60 result is tested. It is stored at +1637
                // even when it is zero.
                ctx->SetU64(4, ctx->GetU64(2) & 255ul);
                bool noKind = ctx->GetU64(4) == ctx->GetU64(0);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1637u, (byte)ctx->GetU32(2));
                if (!noKind)
                {
                    // Any nonzero low byte sets bit 25 before the value is dispatched. For
                    // example, a result of 0x105 has low byte 5, so bit 25 is set and the value-5
                    // path runs.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                    ctx->SetS32(3, 5);
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(17));
                    bool isKind5 = ctx->GetU64(4) == ctx->GetU64(3);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(2));
                    if (isKind5)
                    {
                        // Value 5: sub_001210E8 gets the structure pointer and 18. Its result, the
                        // word at +144 and the slots go to sub_001C0238.
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0011F590ul);
                        ctx->SetS32(5, 18);
                        sub_001210E8(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0011F5A4ul);
                        ctx->SetU64(7, ctx->GetU64(29) | 4ul);
                        sub_001C0238(ctx, ram);
                        // The word the first slot points to goes to sub_004128A0 with 0x585560. No
                        // search is made first, unlike sub_0011F468.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetS32(4, 5767168);
                        ctx->SetS32(4, ctx->GetS32(4) + 21856);
                        ctx->SetU64(31, 0x0011F5B8ul);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        sub_004128A0(ctx, ram);
                    }
                    else
                    {
                        // Value 9 repeats the sequence with 59 instead of 18. Any other nonzero
                        // value only sets bit 25.
                        ctx->SetS32(2, 9);
                        if (ctx->GetU64(4) == ctx->GetU64(2))
                        {
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x0011F5D8ul);
                            ctx->SetS32(5, 59);
                            sub_001210E8(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x0011F5ECul);
                            ctx->SetU64(7, ctx->GetU64(29) | 4ul);
                            sub_001C0238(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            ctx->SetS32(4, 5767168);
                            ctx->SetS32(4, ctx->GetS32(4) + 21856);
                            ctx->SetU64(31, 0x0011F600ul);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            sub_004128A0(ctx, ram);
                        }
                    }
                }
            }

            // The epilogue restores registers 16, 17 and 31 from the frame offsets they were saved
            // at.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 64);

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // Function: .text (0x0011F618 - 0x0011F714)
        public static void sub_0011F618(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0011F618u, ctx, ram)) return;

            ctx->SetS32(29, ctx->GetS32(29) + -64);
            // This mirrors sub_0011F518 with the bits swapped: bit 25 (0x2000000) selects
            // sub_0010ABF0 here.
            ctx->SetS32(3, 33554432);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
            // The second slot is zeroed whether or not the first call happens.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
            if (!flagClear)
            {
                ctx->SetU64(31, 0x0011F648ul);
                sub_0010ABF0(ctx, ram);
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
            // Bit 22 (0x400000) now gates the dispatch and is the bit set afterwards, kept in
            // register 17 across calls.
            ctx->SetS32(17, 4194304);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(17));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x0011F664ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00120A60(ctx, ram);
                // The low byte is written to +1637 even when it is zero. Zero ends the routine
                // without touching the flags.
                ctx->SetU64(4, ctx->GetU64(2) & 255ul);
                bool noKind = ctx->GetU64(4) == ctx->GetU64(0);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 1637u, (byte)ctx->GetU32(2));
                if (!noKind)
                {
                    // A nonzero byte sets bit 22 first. 5 and 9 then add the call chain with 18 or
                    // 59 respectively.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1708u));
                    ctx->SetS32(3, 5);
                    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(17));
                    bool isKind5 = ctx->GetU64(4) == ctx->GetU64(3);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1708u, ctx->GetU32(2));
                    if (isKind5)
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0011F690ul);
                        ctx->SetS32(5, 18);
                        sub_001210E8(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x0011F6A4ul);
                        ctx->SetU64(7, ctx->GetU64(29) | 4ul);
                        sub_001C0238(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetS32(4, 5767168);
                        ctx->SetS32(4, ctx->GetS32(4) + 21856);
                        ctx->SetU64(31, 0x0011F6B8ul);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        sub_004128A0(ctx, ram);
                    }
                    else
                    {
                        ctx->SetS32(2, 9);
                        if (ctx->GetU64(4) == ctx->GetU64(2))
                        {
                            // Value 9 follows the same sub_001210E8, sub_001C0238, sub_004128A0
                            // order as value 5, differing only in the 59.
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x0011F6D8ul);
                            ctx->SetS32(5, 59);
                            sub_001210E8(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x0011F6ECul);
                            ctx->SetU64(7, ctx->GetU64(29) | 4ul);
                            sub_001C0238(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            ctx->SetS32(4, 5767168);
                            ctx->SetS32(4, ctx->GetS32(4) + 21856);
                            ctx->SetU64(31, 0x0011F700ul);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            sub_004128A0(ctx, ram);
                        }
                    }
                }
            }

            // Restores the saved registers and releases the 64-byte frame before OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 64);

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

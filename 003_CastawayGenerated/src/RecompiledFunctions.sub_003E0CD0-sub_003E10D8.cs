/*
 * These functions run against an emulated CPU context, where registers are addressed by number,
 * and a flat RAM buffer. Register 29 serves as the stack pointer, registers 4 to 7 carry
 * arguments, and register 2 carries the result. Most functions save callee registers and the
 * return address in register 31, then hand register 31 to RuntimeDispatcher.OnReturn when they
 * finish. One group works on a shared object: sub_003E10D8 sets a position word at offset 56,
 * sub_003E0FE0 fills a 4096-byte window, sub_003E1068 copies from that window, and sub_003E0F50
 * loops over both. Other functions unlink a node from a list kept at a fixed address, or emit one
 * 10-byte entry per word into a bounded buffer.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Unlinks the node in register 4 from a two-way list whose anchor sits at 5439488 + 4624, with
    /// the first node at anchor+0 and the last at anchor+4. Each node stores its previous link at
    /// offset 0 and its next link at offset 4. Afterwards it calls sub_003E24E0 on the node and
    /// takes one of two clean-up paths depending on the result.
    /// </summary>
    public static void sub_003E0CD0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the stack frame setup
        // and the call to OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x003E0CD0u, ctx, ram)) return;
        // The 32-byte frame holds register 31 at sp+0 and register 16 at sp+16; both are read back
        // just before OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(3, 5439488);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4624));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The node is compared with the anchor's first word to decide whether the forward link is
        // patched in the anchor or in the previous node.
        bool _b = !(ctx->GetU64(2) == ctx->GetU64(16));
        ctx->SetS32(4, ctx->GetS32(3) + 4624);
        if (!_b) {
            // When the node is first, the anchor's first word takes the node's next link.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4624, ctx->GetU32(2));
        } else {
            // Otherwise the previous node's next field (prev+4) is pointed past this node.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        // The backward link is handled the same way: if the node is not last, the next node's
        // offset-0 field takes this node's previous link; if it is last, the anchor's last word
        // (anchor+4) takes it.
        if (!(ctx->GetU64(2) == ctx->GetU64(16))) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
        } else {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(2));
        }
        ctx->SetU64(31, 4066608u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003E24E0(ctx, ram);
        bool _b3 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 2 is set to -1 before the branch. The non-zero path therefore stores -1, not
        // the sub_003E24E0 result, into node+8.
        ctx->SetS32(2, -1);
        if (!_b3) {
            ctx->SetU64(31, 4066624u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
            sub_004823A0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        } else {
            ctx->SetU64(31, 4066640u);
            // The word at node+8 is reloaded as the argument for each call, because register 4 is
            // not preserved across sub_004823B0.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            sub_004823B0(ctx, ram);
            ctx->SetU64(31, 4066648u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            sub_00482370(ctx, ram);
            ctx->SetS32(3, -1);
            // Offset 20 is read before -1 is written to offset 8. The extra release step through
            // sub_003BD250 and sub_003BFF60 runs only when this word is non-zero, and offset 20 is
            // cleared afterwards.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
            bool _b5 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
            if (!_b5) {
                ctx->SetU64(31, 4066672u);
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                ctx->SetU64(31, 4066684u);
                // sub_003BFF60 receives the result of sub_003BD250 in register 4 and the word at
                // node+12 in register 5.
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(0));
            }
            // On this path, offsets 24, 12 and 16 are zeroed whether or not offset 20 was set.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Writes one entry per 32-bit word from the array in register 4 (count in register 5) into the
    /// buffer at register 6, with capacity in register 7. Before every entry except the first, it
    /// writes the byte value 9. Each entry is produced by sub_003D6990 and is counted as exactly 10
    /// bytes. It returns the number of bytes the output pointer advanced.
    /// </summary>
    public static void sub_003E0DB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E0DB0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        // Register 18 counts entries written and register 23 keeps the buffer start, so the result
        // can be computed as the current pointer minus the start.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(23));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(22));
        // A count of zero, or a capacity below 12, skips the loop and returns 0.
        bool _b = ctx->GetU64(20) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!_b) {
            ctx->SetU64(2, (ulong)((ctx->GetU64(17) < 12ul) ? 1 : 0));
            bool _b0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(23));
            if (!_b0) {
                ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetS32(22, 9);
                ctx->SetS32(21, 5242880);
                do {
                    // Because register 18 is still 0 on the first pass, no separator byte precedes
                    // the first entry.
                    if (ctx->GetU64(18) == ctx->GetU64(0)) {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    } else {
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(22));
                        ctx->SetS32(17, ctx->GetS32(17) + -1);
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    }
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // The second argument is the fixed value 5242880 - 5048. The array word is the
                    // third argument, in register 6.
                    ctx->SetS32(5, ctx->GetS32(21) + -5048);
                    ctx->SetU64(31, 4066864u);
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                    sub_003D6990(ctx, ram);
                    // The pointer and remaining capacity move by 10 no matter what sub_003D6990
                    // wrote. Example: count 3, capacity 40 gives entries at 0, 11 and 22, with
                    // capacity 30, 19 and then 8, and a result of 32.
                    ctx->SetS32(16, ctx->GetS32(16) + 10);
                    ctx->SetS32(17, ctx->GetS32(17) + -10);
                    // The loop stops once every word has been used. If words remain, it continues
                    // only while capacity is still at least 12 (compared unsigned), which leaves
                    // room for a separator plus a 10-byte entry.
                    ctx->SetU64(2, (ulong)((ctx->GetU64(18) < ctx->GetU64(20)) ? 1 : 0));
                    bool _b1 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(19, ctx->GetS32(19) + 4);
                    if (_b1) break;
                    ctx->SetU64(2, (ulong)((ctx->GetU64(17) < 12ul) ? 1 : 0));
                } while (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(23));
            }
        } else {
            ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(23));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static void sub_003E0EA8(CpuContext* ctx, byte* ram)
    {
        // Returns at once without touching any register.
        if (RuntimeDispatcher.CheckEntry(0x003E0EA8u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static void sub_003E0EB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E0EB0u, ctx, ram)) return;
        // Returns the position word at offset 56 of the object in register 4. sub_003E10D8 sets
        // this word and sub_003E1068 advances it.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static void sub_003E0EB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E0EB8u, ctx, ram)) return;
        // Releases 32 bytes of stack and then runs straight into sub_003E0EC0 with the same
        // registers. No return is issued here; sub_003E0EC0's own OnReturn ends the call.
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_003E0EC0(ctx, ram);
    }

    /// <summary>
    /// Stores the fixed value 5242880 - 4704 at offset 40 of the object in register 4 and calls
    /// sub_003E1550 with the object and 0. If bit 0 of the flags in register 5 is set, it then
    /// calls sub_003BFF60 with the result of sub_003BD250 and the object.
    /// </summary>
    public static void sub_003E0EC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E0EC0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -4704);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40, ctx->GetU32(2));
        ctx->SetU64(31, 4067052u);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003E1550(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(16) & 1ul);
        // The flag bit is tested before register 16 is restored, so restoring early does not
        // affect the branch.
        bool _b = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        if (!_b) {
            ctx->SetU64(31, 4067072u);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 4067084u);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Calls sub_003E1128 and then sub_003E16B8 on the same object. The object is kept in register
    /// 16 because register 4 may change during the first call. The result of sub_003E16B8 is
    /// returned unchanged.
    /// </summary>
    public static void sub_003E0F20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E0F20u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4067124u);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003E1128(ctx, ram);
        ctx->SetU64(31, 4067132u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003E16B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Copies up to register 6 bytes from the object in register 4 into the buffer at register 5,
    /// one 4096-byte window at a time. It returns how far the position at offset 56 moved; a zero
    /// request returns 0.
    /// </summary>
    public static void sub_003E0F50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E0F50u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        bool _b = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!_b) {
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56));
            ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(19, 4096);
            do {
                ctx->SetU64(31, 4067216u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // sub_003E0FE0 makes sure the window covers the current position. Its result is
                // overwritten by sub_003E1068, which returns the number of bytes copied.
                sub_003E0FE0(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 4067232u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003E1068(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(2));
                bool _b0 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(18, ctx->GetS32(18) + ctx->GetS32(2));
                if (_b0) break;
                // The loop goes on only while the window fill count at offset 64 equals 4096. A
                // shorter fill ends it, even if bytes are still requested.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64));
            } while (ctx->GetU64(2) == ctx->GetU64(19));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56));
            // The result is the final position minus the position saved in register 20 before the
            // loop.
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(20));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Loads the 4096-byte window containing the position at offset 56 into the buffer at offset
    /// 52. Offset 60 records the window's base and offset 64 the byte count. It returns 1 if new
    /// data was loaded and 0 if the window was already current or the fill returned nothing.
    /// </summary>
    public static void sub_003E0FE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E0FE0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, -65536);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // -65536 OR 61440 produces a mask that clears the low 12 bits. For example, a position of
        // 5000 gives a window base of 4096.
        ctx->SetU64(2, ctx->GetU64(2) | 61440ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60));
        ctx->SetU64(17, ctx->GetU64(4) & ctx->GetU64(2));
        // If offset 60 already equals this base, register 6 stays 0 and the function returns 0
        // without any calls.
        bool _b = ctx->GetU64(3) == ctx->GetU64(17);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_b) {
            ctx->SetU64(31, 4067352u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003E1868(ctx, ram);
            // sub_003E17F8 is called with the base and 0 only when sub_003E1868's result differs
            // from the base.
            bool _b0 = ctx->GetU64(2) == ctx->GetU64(17);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (!_b0) {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 4067372u);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003E17F8(ctx, ram);
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52));
            ctx->SetS32(6, 4096);
            ctx->SetU64(31, 4067388u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003E1738(ctx, ram);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            // Offsets 60 and 64 are updated only for a positive signed count. Otherwise the old
            // window record stays, and the function returns 0.
            if (ctx->GetS64(6) > 0L) {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 60, ctx->GetU32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetU32(6));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(2, (ulong)((ctx->GetS64(0) < ctx->GetS64(6)) ? 1 : 0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Copies bytes from the current window to the buffer in register 5, limited by register 6 and
    /// by what the window still holds. It advances the position at offset 56 by the amount copied
    /// and returns that amount.
    /// </summary>
    public static void sub_003E1068(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E1068u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64));
        ctx->SetU64(7, ctx->GetU64(2) & 4095ul);
        // Available bytes are the fill count minus the position's offset inside the window. For
        // example, a position of 5000 (offset 904) with a fill of 4096 leaves 3192, so a request
        // for 100 copies 100 and moves the position to 5100.
        ctx->SetS32(16, ctx->GetS32(3) - ctx->GetS32(7));
        ctx->SetU64(2, (ulong)((ctx->GetU64(6) < ctx->GetU64(16)) ? 1 : 0));
        // The smaller of the request and the available count is kept, comparing unsigned.
        if ((ctx->GetU64(2) != 0u)) ctx->SetU64(16, ctx->GetU64(6));
        bool _b = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        if (!_b) {
            // sub_00463750 receives the destination, the window buffer plus the in-window offset,
            // and the length.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 4067500u);
            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(7));
            sub_00463750(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 56, ctx->GetU32(3));
        }
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static void sub_003E10D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E10D0u, ctx, ram)) return;
        // Returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Updates the position at offset 56 of the object in register 4 from the offset in register 5,
    /// according to the mode in register 6. Mode 0 sets it to the offset. Mode 1 adds the offset to
    /// the current position. Mode 2 adds the offset to the word at offset 20. Any other mode leaves
    /// it unchanged. In every case it returns the resulting position.
    /// </summary>
    public static void sub_003E10D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E10D8u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        if ((ctx->GetU64(6) == ctx->GetU64(2))) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56));
        } else {
            bool _b = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if (_b) {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56, ctx->GetU32(5));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            if ((ctx->GetU64(6) == ctx->GetU64(2))) {
                // Example for mode 2: a word of 500 at offset 20 and an offset of -8 store 492.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20));
            } else {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        // Example for mode 1: a position of 100 and an offset of -30 store 70.
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56, ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 56));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}

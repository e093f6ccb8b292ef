/*
 * Two entry points query an object through a function address taken from a table the object points
 * to, then set or clear bit 0x4 of a flag that lives either in a word of a second object or in a
 * halfword of the object itself. Both work on numbered registers in ctx and on memory in ram:
 * register 4 carries the first argument, register 29 is the stack pointer, register 31 the return
 * address, and register 2 holds what a call returns. sub_0013BF58 runs the table entry at offsets
 * 32/36 and, only when that returns nonzero and the object's first word is nonzero, moves on to
 * sub_0013BF58_Body. The body runs the entry at offsets 336/340, calls a helper on the flag,
 * builds a text line in the caller's stack frame and updates the flag. sub_0013C240 runs the same
 * 336/340 entry and only updates the flag; the body depends on the frame and saved registers of
 * sub_0013BF58, so it runs only from there.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_0013BF58 @ 0x0013BF58
    public static unsafe void sub_0013BF58(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the function returns at once, before the frame is made, so
        // no register or memory is changed here.
        if (RuntimeDispatcher.CheckEntry(0x0013BF58, ctx, ram))
            return;

        // Reserves a 1600-byte frame: bytes 0..1535 hold the two text buffers the body uses, and
        // 1536..1599 hold the saved return address and registers 16, 17 and 18, which the body
        // overwrites and the tail restores.
        ctx->SetS32(29, ctx->GetS32(29) + -1600);
        ctx->SetS32(5, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1584u, ctx->GetVec(16));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1568u, ctx->GetVec(17));
        // Register 16 keeps the incoming object address through the rest of this function and the
        // body, which is why it is saved just above.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1552u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1536u, ctx->GetU64(31));
        // Loads a table address from offset 32 of the object; the table's signed 16-bit entry at
        // +32 is added to the object address, and the word at +36 is the function called.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
        {
            var t = ctx->GetU32(2);
            // Register 31 gets the address after the call so the callee returns through it;
            // register 4 becomes object plus offset, e.g. object 0x100000 with offset -8 passes
            // 0x0FFFF8.
            ctx->SetU64(31, (ulong)0x0013BF8C);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t, ctx, ram);
        }
        // The body runs only when the call returned nonzero and the word at offset 0 of the object
        // is nonzero; otherwise the frame is just unwound.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            if (ctx->GetU64(2) != ctx->GetU64(0))
                sub_0013BF58_Body(ctx, ram);
        }
        // Restores registers 16, 17, 18 and 31 from the same slots they were saved to, then pops
        // 1600 bytes; the body relies on this, as it never restores them itself.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1584u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1568u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1552u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 1536u));
        ctx->SetS32(29, ctx->GetS32(29) + 1600);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs a second query through the table entry at offsets 336/340, then takes one of two
    /// mirrored paths: a nonzero result leads toward setting bit 0x4, a zero result toward clearing
    /// it. Each path calls sub_001249A0 on offset 136 of the object at offset 0, or sub_0014A050 on
    /// the object's own offset 30 when that pointer is zero, both with register 5 = 2, and may stop
    /// on the helper's result. Otherwise it builds a text line in the caller's frame and updates
    /// the flag.
    /// </summary>
    private static unsafe void sub_0013BF58_Body(CpuContext* ctx, byte* ram)
    {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 336u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 340u));
        {
            var t = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)0x0013BFB4);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t, ctx, ram);
        }
        // The result is tested here, but register 4 is loaded with the object's first word before
        // branching, so both paths see it.
        var callFailed = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        if (!callFailed)
        {
            var noObject = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 4 moves to offset 136 of that object as the argument for sub_001249A0; when
            // the pointer is zero the other helper gets the object's own offset 30 instead.
            ctx->SetS32(4, ctx->GetS32(4) + 136);
            if (!noObject)
            {
                ctx->SetU64(31, (ulong)0x0013BFCC);
                ctx->SetS32(5, 2);
                sub_001249A0(ctx, ram);
            }
            else
            {
                ctx->SetS32(4, ctx->GetS32(16) + 30);
                ctx->SetU64(31, (ulong)0x0013BFE0);
                ctx->SetS32(5, 2);
                sub_0014A050(ctx, ram);
            }
            // On this path a nonzero helper result ends the body with the flag untouched; the
            // zero-result path below returns on zero instead.
            if (ctx->GetU64(2) != ctx->GetU64(0))
                return;
            // Register 5 becomes 4915200 - 21880 = 4893320 (0x4AAA88), built as a high part plus a
            // negative offset, and sub_003D6990 receives it with register 4 pointing at the frame
            // base.
            ctx->SetS32(5, 4915200);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)0x0013BFF8);
            ctx->SetS32(5, ctx->GetS32(5) + -21880);
            sub_003D6990(ctx, ram);
            // Re-reads the object's first word into register 17; its 16-bit text fields at offsets
            // 0 and 64 are copied below.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            var noText = ctx->GetU64(17) == ctx->GetU64(0);
            // Register 18 is the second buffer at frame offset 512, 1024 bytes long, ending just
            // below the saved return address at 1536.
            ctx->SetS32(18, ctx->GetS32(29) + 512);
            if (!noText)
            {
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                // sub_0047CD78 gets destination frame+512, source frame+0 and a limit of 1024; the
                // byte at frame+1535 (512 + 1024 - 1) is then zeroed so the buffer ends with a
                // zero byte whatever the call wrote.
                ctx->SetS32(6, 1024);
                ctx->SetU64(31, (ulong)0x0013C014);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0047CD78(ctx, ram);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1535u, (byte)ctx->GetU32(0));
                ctx->SetU64(31, (ulong)0x0013C020);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // sub_0047CA6C on the frame base returns a count in register 2, which becomes the
                // write cursor's offset from frame+512, so the following text is appended from
                // there.
                sub_0047CA6C(ctx, ram);
                ctx->SetS32(5, ctx->GetS32(18) + ctx->GetS32(2));
                ctx->SetS32(3, ctx->GetS32(17) + 64);
                // Writes byte 32 (ASCII space) at the cursor and advances it; register 6 starts at
                // 0 as the copied-unit count.
                ctx->SetS32(2, 32);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                // The first field is a run of 16-bit units ended by a zero unit; when the first
                // unit is zero nothing is copied.
                ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
                var emptyName = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                if (!emptyName)
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetZ32(2, (byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                    // Copies the lower-address byte of each 16-bit unit, stopping at a zero unit
                    // or after 32 units: the count is raised before the check, so after the 32nd
                    // write register 6 is 32, 32 < 32 fails and the loop exits.
                    for (;;)
                    {
                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                        ctx->SetS32(4, ctx->GetS32(4) + 2);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                        ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
                        var atEnd = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                        if (atEnd)
                            break;
                        ctx->SetU64(2, (ulong)(ctx->GetU64(6) < (ulong)32 ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                            break;
                        ctx->SetZ32(2, (byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                    }
                }
                // Another space follows, then register 7 takes the second field's address (text
                // object + 64) and the count restarts at 0.
                ctx->SetS32(2, 32);
                ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 64u));
                var emptyTail = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                if (!emptyTail)
                {
                    ctx->SetS32(2, (int)ctx->GetU32(6) << 1);
                    // Copies the second field the same way but indexes by count * 2 from register
                    // 7 instead of stepping a pointer, e.g. count 3 reads the byte at field + 6;
                    // the zero-unit stop and 32-unit cap match the first loop.
                    for (;;)
                    {
                        ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                        ctx->SetZ32(4, (byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(3, (int)ctx->GetU32(6) << 1);
                        ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(3));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(4));
                        ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                        var atEnd = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                        if (atEnd)
                            break;
                        ctx->SetU64(2, (ulong)(ctx->GetU64(6) < (ulong)32 ? 1 : 0));
                        var more = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, (int)ctx->GetU32(6) << 1);
                        if (!more)
                            break;
                    }
                }
                // Ends the line with byte 10 (ASCII line feed) and a zero byte after it, then
                // rereads the object's first word to choose where the flag lives.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(2, 10);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                var noOwner = ctx->GetU64(3) == ctx->GetU64(0);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 1u, (byte)ctx->GetU32(0));
                // With a nonzero pointer, bit 0x4 is set in that object's word at offset 136 and
                // the body returns without touching the halfword at offset 30.
                if (!noOwner)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 136u));
                    ctx->SetU64(2, ctx->GetU64(2) | (ulong)0x4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 136u, (uint)ctx->GetU32(2));
                    return;
                }
            }
            // Reached when either reread pointer is zero: bit 0x4 is set in the object's own
            // halfword at offset 30, stored by the shared write at the end.
            ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 30u));
            ctx->SetU64(2, ctx->GetU64(2) | (ulong)0x4);
        }
        else
        {
            // Zero-result path: the same helper choice as above, but here the body returns when
            // the helper returns zero, so only a nonzero helper result goes on to build the line
            // and clear the flag.
            var noObject = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(4) + 136);
            if (!noObject)
            {
                ctx->SetU64(31, (ulong)0x0013C100);
                ctx->SetS32(5, 2);
                sub_001249A0(ctx, ram);
            }
            else
            {
                ctx->SetS32(4, ctx->GetS32(16) + 30);
                ctx->SetU64(31, (ulong)0x0013C114);
                ctx->SetS32(5, 2);
                sub_0014A050(ctx, ram);
            }
            var failed = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, 4915200);
            if (failed)
                return;
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)0x0013C128);
            // The address passed to sub_003D6990 here is 4915200 - 21808 = 4893392 (0x4AAAD0), 72
            // bytes above the one on the other path; the line building that follows matches that
            // path.
            ctx->SetS32(5, ctx->GetS32(5) + -21808);
            sub_003D6990(ctx, ram);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            var noText = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(18, ctx->GetS32(29) + 512);
            if (!noText)
            {
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(6, 1024);
                ctx->SetU64(31, (ulong)0x0013C144);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0047CD78(ctx, ram);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1535u, (byte)ctx->GetU32(0));
                ctx->SetU64(31, (ulong)0x0013C150);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                ctx->SetS32(5, ctx->GetS32(18) + ctx->GetS32(2));
                ctx->SetS32(3, ctx->GetS32(17) + 64);
                ctx->SetS32(2, 32);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
                var emptyName = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                if (!emptyName)
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetZ32(2, (byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                    for (;;)
                    {
                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                        ctx->SetS32(4, ctx->GetS32(4) + 2);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                        ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
                        var atEnd = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                        if (atEnd)
                            break;
                        ctx->SetU64(2, (ulong)(ctx->GetU64(6) < (ulong)32 ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                            break;
                        ctx->SetZ32(2, (byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                    }
                }
                ctx->SetS32(2, 32);
                ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 64u));
                var emptyTail = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(5) + 1);
                if (!emptyTail)
                {
                    ctx->SetS32(2, (int)ctx->GetU32(6) << 1);
                    for (;;)
                    {
                        ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                        ctx->SetZ32(4, (byte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(3, (int)ctx->GetU32(6) << 1);
                        ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(3));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(4));
                        ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                        var atEnd = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                        if (atEnd)
                            break;
                        ctx->SetU64(2, (ulong)(ctx->GetU64(6) < (ulong)32 ? 1 : 0));
                        var more = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, (int)ctx->GetU32(6) << 1);
                        if (!more)
                            break;
                    }
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(2, 10);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                var noOwner = ctx->GetU64(4) == ctx->GetU64(0);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 1u, (byte)ctx->GetU32(0));
                if (!noOwner)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 136u));
                    // -5 is ~0x4 as a 32-bit mask, so the AND clears only bit 0x4 of the word at
                    // offset 136, e.g. 0x0000000F becomes 0x0000000B.
                    ctx->SetS32(3, -5);
                    ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 136u, (uint)ctx->GetU32(2));
                    return;
                }
            }
            ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 30u));
            // 0xFFFB is the 16-bit form of the same mask, clearing bit 0x4 in the halfword at
            // offset 30.
            ctx->SetU64(2, ctx->GetU64(2) & (ulong)0xFFFB);
        }
        // Shared store for both paths that end on the object's own halfword; paths that update the
        // word at offset 136 return before reaching it.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 30u, (ushort)ctx->GetU32(2));
    }

    // sub_0013C240 @ 0x0013C240
    public static unsafe void sub_0013C240(CpuContext* ctx, byte* ram)
    {
        // As in sub_0013BF58, a true result from CheckEntry returns before any register or memory
        // is changed.
        if (RuntimeDispatcher.CheckEntry(0x0013C240, ctx, ram))
            return;

        // A 32-byte frame holds only register 16 at +16 and the return address at +0.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        // Uses the same table entry as sub_0013BF58_Body, offsets 336/340, with the object address
        // adjusted by the signed 16-bit offset.
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 336u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 340u));
        {
            var t = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)0x0013C264);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t, ctx, ram);
        }
        // A zero result clears bit 0x4 and a nonzero one sets it, in the word at offset 136 of the
        // object at offset 0 when that pointer is nonzero, else in the object's halfword at offset
        // 30; no helper is called and no text is built.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            var noObject = ctx->GetU64(4) == ctx->GetU64(0);
            // -5 (~0x4) is loaded before the branch but used only on the word path; the halfword
            // path masks with 0xFFFB.
            ctx->SetS32(3, -5);
            if (!noObject)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 136u));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 136u, (uint)ctx->GetU32(2));
            }
            else
            {
                ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 30u));
                ctx->SetU64(2, ctx->GetU64(2) & (ulong)0xFFFB);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 30u, (ushort)ctx->GetU32(2));
            }
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 136u));
                ctx->SetU64(2, ctx->GetU64(2) | (ulong)0x4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 136u, (uint)ctx->GetU32(2));
            }
            else
            {
                ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 30u));
                ctx->SetU64(2, ctx->GetU64(2) | (ulong)0x4);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 30u, (ushort)ctx->GetU32(2));
            }
        }
        // Restores register 16 and the return address, pops the 32 bytes and returns through the
        // dispatcher to the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

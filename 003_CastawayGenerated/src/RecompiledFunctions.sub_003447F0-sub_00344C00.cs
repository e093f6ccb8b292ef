/*
 * Each routine runs against an emulated register file in ctx and emulated memory in ram. Register
 * 29 serves as the stack pointer and register 31 as the return address, and registers are passed
 * between routines in place. The routines walk linked lists and call a function found through a
 * table in each node. Others parse hexadecimal characters into an integer, reset the fields of an
 * object, or forward a count and up to five words from an array to sub_00362FD8. Every routine
 * starts with RuntimeDispatcher.CheckEntry and ends through RuntimeDispatcher.OnReturn. Routines
 * that make calls save register 31 and any registers they reuse in a stack frame, and restore them
 * before returning.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // --- sub_003447F0 @ 0x003447F0
    public static unsafe void sub_003447F0(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this address, the body is skipped
        // entirely, including the frame setup. No register or memory is touched here in that case.
        if (RuntimeDispatcher.CheckEntry(0x3447F0, ctx, ram)) return;

        // Reserves a 112-byte frame. Registers 16 to 21 go into 128-bit slots at offsets 16
        // through 96, and register 31 goes to offset 0, so all of them can be put back at exit.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        // Arguments 5 to 8 are parked in registers 21 to 18: 8 into 18, 7 into 19, 6 into 20, and
        // 5 into 21 just below. Every callback then receives the same four values, because
        // registers 5 to 8 are reloaded from these copies before each call.
        ctx->SetU64(18, (ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        ctx->SetU64(19, (ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        ctx->SetU64(20, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 4 points to a word holding the first outer node. A zero head skips both walks
        // and goes straight to the restore.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        bool listEmpty = (ctx->GetU64(4) == (ctx->GetU64(0)));
        ctx->SetU64(21, (ctx->GetU64(5) + ctx->GetU64(0)));
        if (!listEmpty) {
            // An outer node keeps its first inner node at offset 4 and the next outer node at
            // offset 0.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            while (true) {
                bool innerEmpty = ctx->GetU64(16) == (ctx->GetU64(0));
                // The next outer node is captured in register 17 before the inner walk, because
                // register 4 is overwritten as a call argument. Register 17 must still hold it
                // after the callbacks return.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                if (!innerEmpty) {
                    ctx->SetU64(9, (ctx->GetU64(16) + ctx->GetU64(0)));
                    // An inner node holds a table address at offset 44. The table gives a signed
                    // 16-bit offset at 16 and a function address at 20.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 44u));
                    while (true) {
                        ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
                        // The next inner node, at offset 0, is fetched into register 16 before the
                        // call, so the walk can continue once the callback returns.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                        ctx->SetU64(6, (ctx->GetU64(20) + ctx->GetU64(0)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
                        ctx->SetU64(7, (ctx->GetU64(19) + ctx->GetU64(0)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                        ctx->SetU64(8, (ctx->GetU64(18) + ctx->GetU64(0)));
                        uint target = ctx->GetU32(3);
                        ctx->SetU64(31, 0x344864ul);
                        // The first argument is the inner node address plus the signed offset. For
                        // example, a node at 0x1000 with an offset of -8 passes 0x0FF8.
                        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        ctx->SetU64(9, (ctx->GetU64(16) + ctx->GetU64(0)));
                        // A zero next pointer ends the inner walk, and the outer walk resumes from
                        // the node held in register 17.
                        if (ctx->GetU64(9) == (ctx->GetU64(0))) {
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 44u));
                    }
                }
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                if (ctx->GetU64(4) == (ctx->GetU64(0))) {
                    break;
                }
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            }
        }
        // Restores registers 16 to 21 and 31 from the frame and releases the 112 bytes before
        // returning.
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
    // --- sub_003448A0 @ 0x003448A0
    public static unsafe void sub_003448A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3448A0, ctx, ram)) return;

        // Stores register 4 into the word at register 5 plus 8. Execution then continues into
        // sub_003448A8 with the same registers, so register 4 is also the object that routine
        // processes.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 8u), ctx->GetU32(4));
        // Fall through into sub_003448A8
        sub_003448A8(ctx, ram);
    }

    // --- sub_003448A8 @ 0x003448A8
    public static unsafe void sub_003448A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3448A8, ctx, ram)) return;

        // Uses a 48-byte frame. Register 31 goes at offset 0, register 17 at 16 and register 16 at
        // 32.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // Register 17 keeps the object address for the whole routine, because register 4 is reused
        // as a callback argument.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The word at offset 52 of the object is zeroed whether or not the list below is empty.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52u, ctx->GetU32(0));
        // The word at offset 0 is the head of a singly linked list. Each node points to its
        // successor at offset 0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool listEmpty = (ctx->GetU64(4) == (ctx->GetU64(0)));
        // Register 16 is restored right away. Inside the loop it carries the next node only until
        // that is copied into register 6, and is then reloaded from the frame, so its saved value
        // is in place when the loop ends.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        if (!listEmpty) {
            ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
            bool hasNext;
            do {
                bool nodeEmpty = (ctx->GetU64(6) == (ctx->GetU64(0)));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                if (!nodeEmpty) {
                    // The node's table is at offset 12. It supplies a signed halfword offset at 8
                    // and a function address at 12.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 12u)));
                    // Every callback receives the constant 3 as its second argument.
                    ctx->SetS32(5, 3);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint target = ctx->GetU32(3);
                    ctx->SetU64(31, 0x3448F0ul);
                    // The first argument is the node address plus the table's signed offset.
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                // The successor read before the call becomes the current node. A zero successor
                // ends the loop.
                ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                hasNext = !(ctx->GetU64(6) == (ctx->GetU64(0)));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            } while (hasNext);
            // After all nodes are visited, the head word is cleared, so the list reads as empty
            // afterwards.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // --- sub_00344910 @ 0x00344910
    public static unsafe void sub_00344910(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x344910, ctx, ram)) return;

        // Register 5 is a string of 16-bit characters, register 6 a start index and register 7 a
        // character count. They are kept in 18, 16 and 17 across the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(6) + ctx->GetU64(0)));
        ctx->SetU64(17, (ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(31, 0x34493Cul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // sub_003DFC40 receives the string address in register 4; its return value is not used
        // below.
        sub_003DFC40(ctx, ram);
        ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
        // The start index is doubled because each character is two bytes. Index 3 on a string at
        // 0x2000 passes 0x2006 as the source.
        ctx->SetS32(16, (int)(ctx->GetU32(16) << 1));
        ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetS32(5, (ctx->GetS32(18) + ctx->GetS32(16)));
        ctx->SetU64(31, 0x344954ul);
        // sub_003DFCD0 gets the start of this frame as its destination, along with the source
        // address and the count. The characters are then read back from that stack buffer.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DFCD0(ctx, ram);
        ctx->SetS32(3, (int)(ctx->GetU32(17) << 1));
        ctx->SetS32(5, 1);
        ctx->SetS32(2, (ctx->GetS32(29) + ctx->GetS32(3)));
        ctx->SetS32(17, ctx->GetS32(17) + -1);
        // A count of zero or less leaves the result at 0 and skips the loop.
        bool noDigits = ctx->GetS64(17) < 0L;
        // A zero character is written just past the last copied character, at the frame address
        // plus twice the count.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(0));
        if (!noDigits) {
            // Parsing starts at the last character and moves toward the first. The multiplier in
            // register 5 begins at 1 and grows by a factor of 16 per position.
            ctx->SetS32(2, (int)(ctx->GetU32(17) << 1));
            ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(29)));
            bool more;
            do {
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
                ctx->SetS32(2, (ctx->GetS32(3) + -48));
                // A character below '0' gives a negative difference, which as an unsigned value is
                // far above 10. A single unsigned comparison therefore tests both ends of the
                // range.
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 10ul ? 1 : 0));
                bool notDecimal = (ctx->GetU64(2) == (ctx->GetU64(0)));
                ctx->SetU64(2, (ctx->GetU64(3) & 65535ul));
                bool isHexDigit = true;
                if (!notDecimal) {
                    ctx->SetS32(2, (ctx->GetS32(2) + -48));
                } else {
                    // 'A' to 'F' map to 10 to 15 by subtracting 55, and 'a' to 'f' map to the same
                    // values by subtracting 87.
                    ctx->SetS32(2, (ctx->GetS32(3) + -65));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 6ul ? 1 : 0));
                    if (ctx->GetU64(2) == (ctx->GetU64(0))) {
                        ctx->SetS32(2, (ctx->GetS32(3) + -97));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 6ul ? 1 : 0));
                        if (ctx->GetU64(2) == (ctx->GetU64(0))) {
                            // Any other character adds nothing, but the multiplier still advances.
                            // For example, "1z2" gives 2 + 0×16 + 1×256 = 258.
                            isHexDigit = false;
                        } else {
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
                            ctx->SetS32(2, (ctx->GetS32(2) + -87));
                        }
                    } else {
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
                        ctx->SetS32(2, (ctx->GetS32(2) + -55));
                    }
                }
                if (isHexDigit) {
                    // The 32-bit signed product is split into LO and HI. Only its low 32 bits
                    // reach the running sum in register 19.
                    long product = (long)(ctx->GetS32(2)) * (long)ctx->GetS32(5);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(3, (int)product);
                    ctx->SetS32(19, (ctx->GetS32(3) + ctx->GetS32(19)));
                }
                // The shift is done on a 32-bit int. After eight positions the multiplier reaches
                // 0x10000000 and then becomes 0, so characters further left add nothing.
                ctx->SetS32(5, (int)ctx->GetU32(5) << 4);
                ctx->SetS32(17, ctx->GetS32(17) + -1);
                more = ctx->GetS64(17) >= 0L;
                ctx->SetS32(4, (ctx->GetS32(4) + -2));
            } while (more);
        }
        // The sum is returned in register 2. "1aF" with a count of 3 gives 15×1 + 10×16 + 1×256 =
        // 431.
        ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // --- sub_00344A08 @ 0x00344A08
    public static unsafe void sub_00344A08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x344A08, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x344A20ul);
        // Register 16 holds the object for the whole routine and is returned in register 2 at the
        // end.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003EA0E0(ctx, ram);
        ctx->SetS32(17, 0x4A0000);
        ctx->SetU64(31, 0x344A2Cul);
        ctx->SetS32(4, (ctx->GetS32(16) + 856));
        // sub_003DC8B0 is called on the part of the object that starts at offset 856.
        sub_003DC8B0(ctx, ram);
        ctx->SetS32(4, -1);
        ctx->SetS32(2, (ctx->GetS32(16) + 940));
        // The counter runs from 9 until it reaches -1, so the loop zeroes 10 pairs of words. That
        // covers 80 bytes, from offset 940 through 1019.
        ctx->SetS32(3, 9);
        bool more;
        do {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            ctx->SetS32(3, (ctx->GetS32(3) + -1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
            more = !((ctx->GetU64(3) == (ctx->GetU64(4))));
            ctx->SetS32(2, (ctx->GetS32(2) + 8));
        } while (more);
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 848u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 852u, ctx->GetU32(0));
        ctx->SetS32(2, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 884u, ctx->GetU32(0));
        ctx->SetS32(4, 8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 888u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 924u, ctx->GetU32(0));
        // Offsets 928 and 932 are set to 1 and offset 936 to -1. Offsets 848, 852, 884, 888 and
        // 924 are zeroed.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 932u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 928u, ctx->GetU32(3));
        ctx->SetU64(31, 0x344A80ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 936u, ctx->GetU32(2));
        // sub_003C03B0 is called with 8 in register 4. Its result is stored at offset 880 and
        // passed as the second argument of the indirect call below.
        sub_003C03B0(ctx, ram);
        ctx->SetS32(3, 0x4A0000);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        // The word at 0x4A0000 + 1656 gives the address of an object. The first word of that
        // object points to a table holding a signed halfword offset at 32 and a function address
        // at 36.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1656u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 880u, ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36u));
        uint target = ctx->GetU32(6);
        ctx->SetU64(31, 0x344AA4ul);
        ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // The 32-bit addition wraps, so this address lies 8320 bytes below 0x4A0000.
        ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(17) + 4294958976u));
        ctx->SetS32(4, 2);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Sets the bit with value 2 in that 64-bit word and writes the word back, leaving its
        // other bits unchanged.
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(17) + 4294958976u, ctx->GetU64(3));
        // The four words from offset 1024 through 1036 are cleared after the indirect call
        // returns.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1024u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1028u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1032u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1036u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // --- sub_00344AE0 @ 0x00344AE0
    public static unsafe void sub_00344AE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x344AE0, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 8 is a count and register 9 points to an array of words. They are copied into
        // 13 and 12 because 8 and 9 are overwritten as outgoing arguments.
        ctx->SetU64(13, (ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // The comparison is unsigned, so a negative count also fails. A count of 6 or more skips
        // the call and returns with register 2 unchanged.
        ctx->SetU64(2, (ulong)(ctx->GetU64(13) < 6ul ? 1 : 0));
        bool outOfRange = ctx->GetU64(2) == (ctx->GetU64(0));
        ctx->SetU64(12, (ctx->GetU64(9) + ctx->GetU64(0)));
        if (!outOfRange) {
            ctx->SetS32(2, 0x4E0000);
            // The table of targets starts at 0x4E0000 - 16864, with four bytes per entry. A count
            // of 2 reads the entry at that base plus 8.
            ctx->SetS32(3, (int)ctx->GetU32(13) << 2);
            ctx->SetS32(2, (ctx->GetS32(2) + -16864));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint jumpTarget = ctx->GetU32(4);
            // Each known target shifts arguments 5 to 7 down into 4 to 6. It then loads from none
            // to five array words into registers 8 to 11, using the stack slot at offset 0 for the
            // fifth, before calling sub_00362FD8.
            switch (jumpTarget) {
                case 0x344B14:
                    ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x344B28ul);
                    // This case passes 0 as the count, while every other case passes the value
                    // from register 13.
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00362FD8(ctx, ram);
                    break;
                case 0x344B30:
                    ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12)));
                    ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x344B48ul);
                    ctx->SetU64(7, ctx->GetU64(13) + ctx->GetU64(0));
                    sub_00362FD8(ctx, ram);
                    break;
                case 0x344B50:
                    ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 4u));
                    ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12)));
                    ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x344B6Cul);
                    ctx->SetU64(7, ctx->GetU64(13) + ctx->GetU64(0));
                    sub_00362FD8(ctx, ram);
                    break;
                case 0x344B74:
                    ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 8u));
                    ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12)));
                    ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0));
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 4u));
                    ctx->SetU64(31, 0x344B94ul);
                    ctx->SetU64(7, ctx->GetU64(13) + ctx->GetU64(0));
                    sub_00362FD8(ctx, ram);
                    break;
                case 0x344B9C:
                    ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 12u));
                    ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12)));
                    ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0));
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 4u));
                    ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 8u));
                    ctx->SetU64(31, 0x344BC0ul);
                    ctx->SetU64(7, ctx->GetU64(13) + ctx->GetU64(0));
                    sub_00362FD8(ctx, ram);
                    break;
                case 0x344BC8:
                    ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 16u));
                    ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                    ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 12u));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12)));
                    ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0));
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 4u));
                    ctx->SetU64(7, ctx->GetU64(13) + ctx->GetU64(0));
                    ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 8u));
                    ctx->SetU64(31, 0x344BF4ul);
                    // The fifth word goes into the frame's offset-0 slot, below the return address
                    // saved at 16.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                    sub_00362FD8(ctx, ram);
                    break;
                default:
                    // A table entry matching no case leaves through
                    // RuntimeDispatcher.JumpIndirect. It returns without releasing this 32-byte
                    // frame or restoring register 31.
                    RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram);
                    return;
            }
        }
        // Reloads register 31 and releases the 32-byte frame. Register 2 is left as sub_00362FD8
        // set it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // --- sub_00344C00 @ 0x00344C00
    public static unsafe void sub_00344C00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x344C00, ctx, ram)) return;

        // Adds 48 to register 29, releasing a 48-byte frame, then continues into sub_00344C08 with
        // every other register unchanged.
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // Fall through into sub_00344C08
        sub_00344C08(ctx, ram);
    }
}

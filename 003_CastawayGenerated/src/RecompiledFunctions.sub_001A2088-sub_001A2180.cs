/*
 * Two routines that work on guest memory through a CPU context, using the MIPS register roles: 29
 * is the stack pointer, 31 the return address, 4 to 6 carry arguments, 2 the result, 16 to 21 are
 * kept across calls, and 0 is added as zero to copy a register. Each routine first asks
 * RuntimeDispatcher.CheckEntry whether to skip its body. Otherwise it builds a frame in guest RAM
 * and saves the registers it reuses, then restores them and passes the return address to
 * RuntimeDispatcher.OnReturn. sub_001A2088 runs a chain of checks on the object in register 5,
 * mostly through table-driven indirect calls, and leaves 0 or 1 in register 2. sub_001A2180 walks
 * a circular list of nodes and subtracts register 5 from a counter in each node's entries,
 * unlinking entries that reach zero or below; it may also unlink one node and notify that node's
 * record.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Expects an object in register 5 and a second object in register 6. The result is 0 when the
    /// first indirect call returns nonzero, when the halfword found through sub_00215868 is
    /// nonzero, when sub_00253730 yields null, when bit 1 of the byte at offset 27 is set, or when
    /// bit 0 is set and the two offset-192 halfwords match. Every other path ends with 1.
    /// </summary>
    public static unsafe void sub_001A2088(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the call before any register or stack change.
        if (RuntimeDispatcher.CheckEntry(0x001A2088u, ctx, ram)) return;
        // Reserves a 64-byte frame: the return address goes at +0, and registers 18, 17 and 16 go
        // as 128-bit values at +16, +32 and +48.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16)), ctx->GetVec(18));
        // Register 17 keeps the register-5 object and register 18 the register-6 object, because
        // the calls below may overwrite the argument registers.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48)), ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0)), ctx->GetU64(31));
        // Word 0 of the object points to a table. Its entry at +16/+20 holds a signed 16-bit
        // adjustment and a call target, and the adjustment is added to the object address to form
        // the first argument: object 0x1000 with adjustment 8 passes 0x1008.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 0))));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 16))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 20))));
        uint tgt_982B6C = ctx->GetU32(2);
        // Register 31 gets the address the callee treats as its return address, which is why the
        // caller's own value was saved in the frame first.
        ctx->SetU64(31, 0x001A20B8ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tgt_982B6C, ctx, ram);
        // The test is taken before register 2 is zeroed, so the result 0 is already in place if
        // the method leaves here.
        bool firstNonZero = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!firstNonZero)
        {
            // Same call pattern, but using the table entry at +8/+12. Its result, kept in register
            // 16, is the object the later checks work on.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 0))));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 8))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 12))));
            uint tgt_001A20C0 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001A20D4ul);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(tgt_001A20C0, ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // sub_00215868 receives that object's address plus 132 and the constant 34. The signed
            // halfword at the address it returns must be zero for the checks to continue.
            ctx->SetS32(5, 34);
            ctx->SetU64(31, 0x001A20E4ul);
            ctx->SetS32(4, ctx->GetS32(16) + 132);
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 0))));
            bool valueNonZero = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!valueNonZero)
            {
                // Register 2 is set to 1 before the branch, so a zero from sub_002536B0 ends the
                // method with result 1.
                ctx->SetU64(31, 0x001A20F8ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002536B0(ctx, ram);
                bool lookupZero = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!lookupZero)
                {
                    // sub_00253730 replaces register 16 with its result; a null result gives 0.
                    ctx->SetU64(31, 0x001A2108ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00253730(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    bool objectNull = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!objectNull)
                    {
                        // Word 80 of the new object points to its own table, used through the
                        // +16/+20 entry as before. A zero from this call gives result 1.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 80))));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 16))));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 20))));
                        uint tgt_001A2100 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x001A2128ul);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(tgt_001A2100, ctx, ram);
                        bool checkZero = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 1);
                        if (!checkZero)
                        {
                            // Reads the byte at offset 27 of the register-17 object. If bit 1 is
                            // set, the result is 0. If bit 1 is clear, a clear bit 0 gives 1. For
                            // example, 0x02 gives 0, 0x00 gives 1, and 0x01 goes on to the
                            // halfword test.
                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 27))));
                            ctx->SetS32(2, (int)ctx->GetU32(3) >>> 1);
                            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                            bool bit1Clear = ctx->GetU64(2) == ctx->GetU64(0);
                            // Bit 0 is extracted before the branch, so the inner test uses it
                            // without reading the byte again.
                            ctx->SetU64(2, ctx->GetU64(3) & 1ul);
                            if (bit1Clear)
                            {
                                bool bit0Clear = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(2, 1);
                                if (!bit0Clear)
                                {
                                    // Compares the signed halfwords at offset 192 of the
                                    // register-6 object and of the object from sub_00253730. Equal
                                    // values give 0; different values keep the 1.
                                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 192))));
                                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 192))));
                                    bool sameValue = ctx->GetU64(3) == ctx->GetU64(2);
                                    ctx->SetS32(2, 1);
                                    if (sameValue)
                                    {
                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    }
                                }
                            }
                            else
                            {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                        }
                    }
                }
            }
        }
        // All paths meet here. Registers 16 to 18 and 31 are restored before the frame is
        // released, and OnReturn gets the restored return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0))));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Takes a pointer in register 4 and an amount in register 5. The word at pointer+24 starts a
    /// circular node list, and the address pointer+24 itself marks the end. Returns 0 only when the
    /// word at 4784128+8932 is zero; every other path, including each early exit from the loop,
    /// reaches the final assignment of 1.
    /// </summary>
    public static unsafe void sub_001A2180(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001A2180u, ctx, ram)) return;
        // The frame is 272 bytes, with the return address at +160 and registers 21 down to 16 at
        // +176 through +256. Slot +0 holds the current node, +16 the current entry, and +32 is
        // first a cursor slot and later an 8-byte copy buffer.
        ctx->SetS32(29, ctx->GetS32(29) + -272);
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 192)), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 176)), ctx->GetVec(21));
        // Register 20 keeps the amount and register 21 the base 4784128, so the word at base+8932
        // can be read again after the calls.
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 8932))));
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 256)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 240)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 224)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 208)), ctx->GetVec(19));
        // A zero word at base+8932 skips all work and returns 0.
        bool hasHead = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 160)), ctx->GetU64(31));
        if (!hasHead)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Register 18 and stack+16 hold the end marker, register 4 plus 24, and stack+0 holds
            // the first node. If that first node is the marker itself, the list is empty and the
            // result is 1.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4) + 24))));
            ctx->SetS32(2, ctx->GetS32(4) + 24);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16)), ctx->GetU32(2));
            bool listEmpty = ctx->GetU64(3) == ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0)), ctx->GetU32(3));
            if (!listEmpty)
            {
                // Register 19 points at the buffer at stack+32, which is later the second argument
                // to sub_0011D130.
                ctx->SetS32(19, ctx->GetS32(29) + 32);
                bool moreNodes;
                do
                {
                    // Word 8 of each node points to a record, and word 28 of the record starts a
                    // second circular list of entries. That list ends at the address record+28.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0))));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 8))));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 28))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16)), ctx->GetU32(4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 8))));
                    ctx->SetS32(2, ctx->GetS32(2) + 28);
                    bool entriesEmpty = ctx->GetU64(4) == ctx->GetU64(2);
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32)), ctx->GetU32(2));
                    if (!entriesEmpty)
                    {
                        bool moreEntries;
                        do
                        {
                            // Subtracts the amount from the word at entry+12 and stores the new
                            // value back. For example, 5 minus 2 leaves 3 and the entry stays,
                            // while 2 minus 2 leaves 0 and the entry is removed.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16))));
                            ctx->SetS32(2, ctx->GetS32(2) + 8);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 4))));
                            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(20));
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 4)), ctx->GetU32(3));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16))));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 12))));
                            // A positive remainder only advances the cursor at stack+16 to the
                            // entry's word 0, which is the next entry.
                            if (ctx->GetS64(2) > 0)
                            {
                                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 96)), ctx->GetU32(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 0))));
                                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32)), ctx->GetU32(3));
                                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16)), ctx->GetU32(2));
                            }
                            else
                            {
                                // The next entry is saved first so the walk can continue once this
                                // entry is gone. The entry itself is then reached again through
                                // the next entry's word 4.
                                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32)), ctx->GetU32(3));
                                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64)), ctx->GetU32(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 0))));
                                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80)), ctx->GetU32(3));
                                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16)), ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48)), ctx->GetU32(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 0))));
                                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80)), ctx->GetU32(2));
                                // Unlinks the entry: its predecessor's word 0 is pointed at its
                                // successor, and its successor's word 4 at its predecessor. A
                                // non-null entry is then passed to sub_003C0540.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 4))));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4) + 4))));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4) + 0))));
                                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 0)), ctx->GetU32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4) + 0))));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4) + 4))));
                                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 4)), ctx->GetU32(2));
                                bool entryNull = ctx->GetU64(4) == ctx->GetU64(0);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80))));
                                if (!entryNull)
                                {
                                    ctx->SetU64(31, 0x001A2268ul);
                                    sub_003C0540(ctx, ram);
                                    // Register 2 is read again after the call, which may change
                                    // it. The saved next entry is where the walk continues.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80))));
                                }
                                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48)), ctx->GetU32(2));
                            }
                            // The end marker is recomputed from the node on every pass, and the
                            // loop stops when the entry cursor reaches it.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0))));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16))));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 8))));
                            ctx->SetS32(3, ctx->GetS32(3) + 28);
                            moreEntries = ctx->GetU64(4) != ctx->GetU64(3);
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32)), ctx->GetU32(3));
                        } while (moreEntries);
                    }
                    // After the entries, word 4 of the record gives the object kept in register
                    // 16. Register 4 still holds the word at base+8932, which becomes the first
                    // argument to sub_001A0498; the record is the second.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0))));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(21) + 8932))));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 8))));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 4))));
                    // The left/right load pair reads the 8 bytes at object+196 whatever their
                    // alignment, and the store pair writes them to stack+32. This takes a copy
                    // before sub_002535B0 runs.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((uint)(ctx->GetU32(16) + 203)));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((uint)(ctx->GetU32(16) + 196)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((uint)(ctx->GetU32(29) + 39)));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked((uint)(ctx->GetU32(29) + 32)));
                    // Register 17 keeps object+196, the first argument later given to
                    // sub_0011D130.
                    ctx->SetS32(17, ctx->GetS32(16) + 196);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0))));
                    ctx->SetU64(31, 0x001A22C8ul);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 8))));
                    sub_001A0498(ctx, ram);
                    // A zero result from sub_001A0498 selects the removal path, which always
                    // leaves the loop. A nonzero result runs the same checks, and if they pass the
                    // walk moves on to the next node.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x001A22D8ul);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // If sub_002535B0 returns zero, or sub_0011D130 returns anything but 1 (so
                        // the XOR with 1 is nonzero), the loop ends without removing the node.
                        sub_002535B0(ctx, ram);
                        bool firstLookupZero = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        if (firstLookupZero) break;
                        ctx->SetU64(31, 0x001A22E8ul);
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        // sub_0011D130 receives object+196 and the buffer holding the copy taken
                        // before sub_002535B0.
                        sub_0011D130(ctx, ram);
                        ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                        bool firstCompareFailed = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, 1);
                        if (firstCompareFailed) break;
                        // Moves stack+0 on to the next node before unlinking the current one. The
                        // node is then unlinked the same way as an entry and passed to
                        // sub_003C0540 when non-null.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0))));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48)), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 128)), ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 0))));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 112)), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0)), ctx->GetU32(3));
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 8))));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 144)), ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 0))));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 144)), ctx->GetU32(3));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 4))));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4) + 4))));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4) + 0))));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 0)), ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4) + 0))));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(4) + 4))));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 4)), ctx->GetU32(2));
                        bool nodeNull = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 144))));
                        if (!nodeNull)
                        {
                            ctx->SetU64(31, 0x001A2348ul);
                            sub_003C0540(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 144))));
                        }
                        // Register 16 now holds the removed node's record. If it is non-null, word
                        // 0 of the record points to a table whose signed offset at +32 and target
                        // at +36 give a call made with the adjusted record and 3; after that the
                        // loop ends.
                        bool ownerNull = ctx->GetU64(16) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 112)), ctx->GetU32(2));
                        if (ownerNull) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 0))));
                        ctx->SetS32(5, 3);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 32))));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 36))));
                        uint tgt_183B6C = ctx->GetU32(3);
                        ctx->SetU64(31, 0x001A236Cul);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(tgt_183B6C, ctx, ram);
                        ctx->SetS32(2, 1);
                        break;
                    }
                    // Same two checks as on the removal path. When both pass, the node cursor
                    // advances and the walk continues until it comes back to the end marker held
                    // in register 18.
                    ctx->SetU64(31, 0x001A237Cul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_002535B0(ctx, ram);
                    bool secondLookupZero = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (secondLookupZero) break;
                    ctx->SetU64(31, 0x001A238Cul);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_0011D130(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                    bool secondCompareFailed = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (secondCompareFailed) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64)), ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 0))));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48)), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0)), ctx->GetU32(3));
                    moreNodes = ctx->GetU64(3) != ctx->GetU64(18);
                    Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16)), ctx->GetU32(18));
                } while (moreNodes);
            }
            // Reached by every loop exit and by an empty list, so the result here is always 1.
            ctx->SetS32(2, 1);
        }
        // Restores registers 16 to 21 and 31 from the frame, releases the frame and reports the
        // return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 256))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 240))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 224))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 208))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 192))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 176))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 160))));
        ctx->SetS32(29, ctx->GetS32(29) + 272);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}

/*
 * Three routines work on guest memory through a CpuContext register file and a ram pointer,
 * following the MIPS calling convention. Registers 4 to 7 carry arguments, 2 carries the result,
 * 29 is the stack pointer and 31 the return address, and registers 16 to 22 are saved on the frame
 * and restored on exit. sub_0023E430 and sub_0023E6C8 insert one 32-bit word into a growable
 * array. That array is described by three words at offsets 0, 4 and 8 (begin, end, capacity end)
 * of the object in register 4, and the word is taken from the value pointed to by register 6 and
 * placed at the position in register 5. The two differ only in which routine supplies a larger
 * buffer. sub_0023E5B8 walks linked nodes from the object in register 5 using the key at register
 * 6, obtains a new node and links it in. Each routine starts with RuntimeDispatcher.CheckEntry,
 * which can end the call at once, and finishes by passing the restored return address to OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0023E430(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true, the routine returns before building its frame, so nothing
        // on the stack or in memory is touched.
        if (RuntimeDispatcher.CheckEntry(0x23E430u, ctx, ram)) return;
        // Opens a 112-byte frame (0xffffff90 is -112). Registers 17, 18, 19, 16, 20 and 21 go to
        // 16-byte slots at offsets 80, 64, 48, 96, 32 and 16, and the return address goes to
        // offset 0, matching the restores at the end.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xffffff90));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // Register 0 reads as zero, so adding it is a plain copy: the object goes to 17, the
        // position to 18 and, below, the value pointer to 19, all kept across the nested calls.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        // End (offset 4) differing from capacity end (offset 8) means there is room for one more
        // word; equal values take the grow path in the else branch.
        var bneTest = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        if (!bneTest) {
            // A value pointer inside [pos, end) addresses an element that the shift moves up one
            // slot, so register 16 reads from value+4 instead; below pos or at or past end it is
            // used as is. Example: pos 0x1004, end 0x1010 and value 0x1008 give 0x100C. All tests
            // are unsigned.
            ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(18) ? 1u : 0u);
            var bneTest2 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
            if (!bneTest2) {
                ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(3) ? 1u : 0u);
                ctx->SetS32(16, ctx->GetS32(19) + 4);
                if (ctx->GetU64(2) == 0) {
                    ctx->SetU64(16, ctx->GetU64(19));
                }
            }
            // The last element is copied into the free slot at end first, so the following call
            // only has to shift the words between pos and end-4.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xfffffffcu));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            // Register 6 becomes end-4-pos bytes, register 4 becomes end minus that, which is
            // pos+4, and register 5 is pos. Example: end 0x1010 and pos 0x1004 give 0x1008, 0x1004
            // and 8.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(6, ctx->GetS32(4) + unchecked((int)0xfffffffc));
            ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(18));
            // Each nested call is preceded by loading register 31 with the address after the call
            // site, which the callee hands to OnReturn.
            ctx->SetU64(31, 0x23e4a0);
            ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(6));
            sub_0047C384(ctx, ram);
            // The value is read only after the shift, through the adjusted pointer. It is then
            // stored at pos, and end advances by one 4-byte word.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(2, ctx->GetS32(2) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
        } else {
            // Grow path: the count n is (end-begin)>>2, and the new capacity is 1 when n is 0,
            // otherwise 2n. For example, 4 words become 8, which is 32 bytes after the shift by 2
            // below.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(4, 1);
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetS32(3, (int)(ctx->GetU32(2) << 1));
            if (ctx->GetU64(2) != 0) {
                ctx->SetU64(4, ctx->GetU64(3));
            }
            // A computed capacity of zero skips the request and leaves both the new begin (20) and
            // its byte size (21) at 0.
            var beqTest2 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(ctx->GetU32(4) << 2));
            if (!beqTest2) {
                // sub_001249B0 receives the address 12 bytes into the object, the byte size, 4 and
                // 0. Its register 2 result becomes the new begin, and register 21 keeps the byte
                // size.
                ctx->SetS32(6, 4);
                ctx->SetS32(4, ctx->GetS32(17) + 12);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x23e4f0);
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                sub_001249B0(ctx, ram);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            } else {
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Copies the prefix [begin, pos) to the new buffer; register 16 holds its length
            // pos-begin for locating the new slot afterwards.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(5));
            ctx->SetU64(31, 0x23e514);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            // The new slot is the copy call's returned register 2 plus the prefix length. The
            // value is read through the unadjusted pointer because the old words have not been
            // moved here.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetS32(4, ctx->GetS32(2) + 4);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
            // Copies the tail [pos, end) to just after the new slot; the returned register 2 plus
            // the tail length becomes the new end.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(18));
            ctx->SetU64(31, 0x23e538);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            } else {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                while (true) {
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
            // A nonzero old begin is passed in register 4 to sub_003C0540. Register 2 is
            // recomputed after the call because the call can overwrite it.
            var beqTest3 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
            if (!beqTest3) {
                ctx->SetU64(31, 0x23e584);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
            }
            // Stores the new end, capacity end and begin. Example: begin 0x2000 with 32 bytes
            // gives capacity end 0x2020.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(20));
        }
        // Restores the saved registers and return address, releases the 112-byte frame and returns
        // through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Takes a result location in register 4, an object in register 5 and a pointer to an 8-byte
    /// key in register 6. It stores the new node pointer at the result location and returns that
    /// location in register 2.
    /// </summary>
    public static void sub_0023E5B8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x23E5B8u, ctx, ram)) return;
        // Opens a 128-byte frame holding registers 16 to 22 and the return address; the matching
        // restores are interleaved with the final stores.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xffffff80));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The word at offset 12 is the first node. Register 17 starts at object+4, which stays the
        // parent when that word is zero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
        var beqTest = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(17, ctx->GetS32(18) + 4);
        if (!beqTest) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            // Descends through the nodes: when the key's first word is below the node's word at
            // offset 16 (unsigned), it follows the link at offset 4, otherwise the link at offset
            // 0, so equal keys go the offset-0 way. The walk stops at the last node whose chosen
            // link is zero.
            while (true) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(2) ? 1u : 0u);
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                } else {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                }
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            }
        }
        // Register 21 becomes 1 only when the parent is a real node and the key is not below its
        // offset-16 word, the same test that picks the offset-0 link. It stays 0 when the parent
        // is object+4.
        ctx->SetS32(20, ctx->GetS32(18) + 4);
        var bneTest = ctx->GetU64(17) == ctx->GetU64(20);
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bneTest) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1u : 0u);
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(21, 1);
            }
        }
        // sub_003C0748 receives 24 in register 4, zeros in 6 and 7, two addresses built from
        // 0x4c0000 plus negative offsets (8 apart) in 5 and 8, and 209 in 9. Its register 2 result
        // is the new node.
        ctx->SetS32(5, 0x4c0000);
        ctx->SetS32(8, 0x4c0000);
        ctx->SetS32(8, ctx->GetS32(8) + unchecked((int)0xffff8a78));
        ctx->SetS32(9, 209);
        ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0xffff8a70));
        ctx->SetS32(4, 24);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x23e660);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003C0748(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // The left/right load and store pairs move the 8 key bytes into node offsets 16 to 23 with
        // no alignment requirement on either address.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(19));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 0x17);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 0x10);
        // sub_0046B658 receives the node, the parent, object+4 and the flag from register 21, in
        // registers 4, 5, 6 and 7.
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, 0x23e688);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0046B658(ctx, ram);
        // Increments the word at offset 20 and writes the node to the result location. Registers
        // 18 and 22 are restored only after their last use in these stores.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20));
        ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(16));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Performs the same word insert as sub_0023E430 on the same three-word layout. Only the grow
    /// path differs: it requests the buffer from sub_003C0748 instead of sub_001249B0.
    /// </summary>
    public static void sub_0023E6C8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x23E6C8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xffffff90));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        // Equal end and capacity end select the grow path; otherwise there is room for one word.
        var bneTest = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        if (!bneTest) {
            ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(18) ? 1u : 0u);
            // Same adjustment as sub_0023E430: a value pointer in [pos, end) is read from value+4
            // once the words have shifted.
            var bneTest2 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
            if (!bneTest2) {
                ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(3) ? 1u : 0u);
                ctx->SetS32(16, ctx->GetS32(19) + 4);
                if (ctx->GetU64(2) == 0) {
                    ctx->SetU64(16, ctx->GetU64(19));
                }
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xfffffffcu));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            // The arguments are pos+4, pos and end-4-pos bytes, built exactly as in sub_0023E430.
            ctx->SetS32(6, ctx->GetS32(4) + unchecked((int)0xfffffffc));
            ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(18));
            ctx->SetU64(31, 0x23e738);
            ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(6));
            sub_0047C384(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(2, ctx->GetS32(2) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
        } else {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // The new capacity is 1 for an empty array, otherwise twice the count, then converted
            // to bytes.
            ctx->SetS32(4, 1);
            ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(2));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetS32(3, (int)(ctx->GetU32(2) << 1));
            if (ctx->GetU64(2) != 0) {
                ctx->SetU64(4, ctx->GetU64(3));
            }
            var beqTest2 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(ctx->GetU32(4) << 2));
            if (!beqTest2) {
                // The byte size goes in register 4. Registers 5 to 9 get the same 0x4c0000-based
                // addresses, zeros and 209 that sub_0023E5B8 passes for its node.
                ctx->SetS32(5, 0x4c0000);
                ctx->SetS32(8, 0x4c0000);
                ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0xffff8a70));
                ctx->SetS32(8, ctx->GetS32(8) + unchecked((int)0xffff8a78));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(9, 209);
                ctx->SetU64(31, 0x23e798);
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003C0748(ctx, ram);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            } else {
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Copies the prefix [begin, pos); its length in register 16 locates the new slot.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(18) - ctx->GetS32(5));
            ctx->SetU64(31, 0x23e7bc);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            // The value is placed at the returned register 2 plus the prefix length, and the tail
            // copy starts 4 bytes later.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetS32(4, ctx->GetS32(2) + 4);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
            // Copies the tail [pos, end); its returned register 2 plus the tail length gives the
            // new end.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(18));
            ctx->SetU64(31, 0x23e7e0);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            } else {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                while (true) {
                    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
            // A nonzero old begin is passed to sub_003C0540, and register 2 is recomputed after
            // the call.
            var beqTest3 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
            if (!beqTest3) {
                ctx->SetU64(31, 0x23e82c);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(21));
            }
            // Stores the new end, capacity end (begin plus byte size) and begin.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(20));
        }
        // Restores the saved registers, pops the 112-byte frame and returns through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}

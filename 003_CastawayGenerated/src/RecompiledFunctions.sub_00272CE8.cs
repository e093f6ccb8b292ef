/*
 * Keeps a pool of records in emulated PS2 RAM for the structure whose address arrives in $4. Word
 * +0 and word +4 of that structure are the head and tail of an active doubly linked list, and word
 * +8 heads a spare list. If the spare list is empty, the routine returns 0 in $2 and changes
 * nothing. Otherwise sub_0027A718 is asked for a record: one whose key words equal the $8, $6 and
 * $7 arguments only gets sub_0034F9B8 called with its object, while a different one is unlinked,
 * stripped of its object, cleared and pushed onto the spare list. A record returned as 0 is
 * replaced by the spare head. Any record not matched this way is popped from the spare list,
 * appended at the tail, filled with the arguments and, if it has no object at +28, given a newly
 * built and configured one; then $2 is set to 1.
 */
#nullable enable
namespace Castaway.Generated;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    // Function sub_00272CE8 at 0x272CE8
    public static unsafe void sub_00272CE8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the routine returns at once, before the
        // stack frame is built, so no register or memory below is touched.
        if (RuntimeDispatcher.CheckEntry(0x272CE8, ctx, ram))
            return;
        // 0x272ce8: addiu $29, $29, -0xd0
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -208));
        // 0x272cec: sq $16, 0xc0($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(16));
        // 0x272cf0: sq $18, 0xa0($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(18));
        // 0x272cf4: daddu $16, $4, $0
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        // 0x272cf8: sq $19, 0x90($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(19));
        // 0x272cfc: daddu $18, $6, $0
        ctx->SetU64(18, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        // 0x272d00: sq $20, 0x80($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(20));
        // 0x272d04: daddu $19, $7, $0
        ctx->SetU64(19, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
        // 0x272d08: sq $21, 0x70($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(21));
        // 0x272d0c: daddu $20, $8, $0
        ctx->SetU64(20, (ulong)(ctx->GetU64(8) + ctx->GetU64(0)));
        // 0x272d10: sq $22, 0x60($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(22));
        // 0x272d14: daddu $21, $10, $0
        ctx->SetU64(21, (ulong)(ctx->GetU64(10) + ctx->GetU64(0)));
        // 0x272d18: sq $23, 0x50($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(23));
        // 0x272d1c: daddu $22, $5, $0
        ctx->SetU64(22, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        // 0x272d20: sq $17, 0xb0($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(17));
        // 0x272d24: sd $31, 0x40($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        // 0x272d28: lw $2, 0x8($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
        // The frame is 208 bytes: $16 to $23 are saved as 128-bit values and $31 as 64 bits. The
        // arguments are moved into saved registers ($4 to $16, $5 to $22, $6 to $18, $7 to $19, $8
        // to $20, $10 to $21, $9 to $23) so they survive the calls below. A zero spare head at +8
        // selects the exit that returns 0. The $9 copy after this test sits in the branch delay
        // slot and runs on both paths.
        bool bc = ctx->GetU64(2) == ctx->GetU64(0);
        // 0x272d30: daddu $23, $9, $0
        ctx->SetU64(23, (ulong)(ctx->GetU64(9) + ctx->GetU64(0)));
        if (!bc) {
            // 0x272d34: jal 0x27a718
            ctx->SetU64(31, 2567484);
            // Called with $4 still holding the list structure and the other argument registers
            // unchanged; its $2 result, 0 or a record address, is copied to $3.
            sub_0027A718(ctx, ram);
            // 0x272d38: daddu $3, $2, $0
            ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            // found marks the case where an existing record already carries the same key and only
            // needs sub_0034F9B8; it suppresses the append-and-fill block further down.
            bool found = false;
            if (ctx->GetU64(3) == ctx->GetU64(0)) {
                // No record was returned, so the spare head becomes $17. The entry test proved
                // that head is nonzero.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
            } else {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
                // The key words are compared in order: +20 against the $8 argument, +12 against $6
                // and +16 against $7. Each later load happens only if every earlier word matched,
                // so a mismatch on +20 reads nothing more.
                bool same = ctx->GetU64(2) == ctx->GetU64(20);
                if (same) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12)));
                    same = ctx->GetU64(2) == ctx->GetU64(18);
                }
                if (same) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
                    same = ctx->GetU64(2) == ctx->GetU64(19);
                }
                if (same) {
                    found = true;
                    // Matching record: its object pointer at +28 goes to $4 and the $10 argument
                    // to $5 for sub_0034F9B8. Neither list nor the record itself changes.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28)));
                    ctx->SetU64(31, 2567544);
                    ctx->SetU64(5, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
                    sub_0034F9B8(ctx, ram);
                } else {
                    // Mismatch: the record is detached from the active list, where word +0 links
                    // to the previous record and word +4 to the next. A nonzero previous record
                    // gets this record's next link.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                    if (ctx->GetU64(4) == ctx->GetU64(0)) {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                    } else {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4), ctx->GetU32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                    }
                    // A nonzero next record gets this record's previous link, so the two
                    // neighbours now point at each other.
                    if (ctx->GetU64(4) == ctx->GetU64(0)) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                    } else {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4)), ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                    }
                    // If the record was the head at +0 of $16, the head moves to its next record;
                    // if it was the tail at +4, the tail moves to its previous record. Example: in
                    // a one-record list, head and tail both equal the record and both become 0.
                    if (ctx->GetU64(2) != ctx->GetU64(3)) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                    } else {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                    }
                    if (ctx->GetU64(2) != ctx->GetU64(3)) {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetU32(0));
                    } else {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetU32(0));
                    }
                    // Both links are cleared, then the record is pushed onto the front of the
                    // spare list. Into an empty list it becomes the only entry. Otherwise its next
                    // link takes the old head, the old head's previous link points back to it, and
                    // +8 is set to it.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(3));
                    } else {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(3));
                    }
                    // The object at +28 is released if present. The word at +1256 of the object
                    // gives a table. The signed 16-bit value at table +8 is added to the object
                    // address to form $4, and the word at table +12 is the call target. $5 is set
                    // to 3 before the test, in the delay slot, so it is 3 on both paths.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 28)));
                    bool bb = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!bb) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 1256)));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
                        uint target = ctx->GetU32(3);
                        ctx->SetU64(31, 2567700);
                        ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        // The indirect call may overwrite $2, so the spare head is read again
                        // before +28 is cleared, and again before each store below.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 28), ctx->GetU32(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                    }
                    // Words +12, +16, +20, +8 and +24 are zeroed, leaving a blank record with no
                    // object. A zero +28 is the condition that makes the fill block below build a
                    // new object.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 12), ctx->GetU32(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 16), ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 20), ctx->GetU32(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 24), ctx->GetU32(0));
                    // The recycled record is now the spare head, so it is the one popped next.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                }
            }
            if (!found) {
                // The record in $17 is popped from the spare list: +8 of $16 takes its next link,
                // and a nonzero new head has its previous link cleared. For a record recycled into
                // an empty spare list this next link is 0, so the spare list ends up empty again.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
                bool bd = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(2));
                if (!bd) {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(0));
                }
                // The record is appended at the tail of the active list. With a nonempty list, the
                // old tail's next link and the record's previous link point at each other;
                // otherwise the record becomes the head with no previous record. Either way it
                // becomes the tail with next link 0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetU32(17));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(3));
                } else {
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(17));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetU32(0));
                }
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(17));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(0));
                // The object word at +28 is read before the arguments are stored: $5 goes to +8,
                // $10 to +32, $9 to +24, $6 to +12, $7 to +16 and $8 to +20. The key words tested
                // earlier therefore now hold the new values.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 28)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8), ctx->GetU32(22));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 32), ctx->GetU32(21));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 24), ctx->GetU32(23));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 12), ctx->GetU32(18));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 16), ctx->GetU32(19));
                // A record that already owns an object skips the whole build and configure
                // sequence, so sub_0034F9B8 is not called on that path. The +20 store right after
                // this test is a delay slot and runs either way.
                bool bf = !(ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 20), ctx->GetU32(20));
                if (!bf) {
                    ctx->SetU64(31, 2567852);
                    // A new object is built by chaining three calls, each fed the previous $2
                    // result in $4. sub_003BFC60 also gets 1264 in $5, 16 in $6 and zero in $7 and
                    // $8, and the final result is stored at +28.
                    sub_003BD250(ctx, ram);
                    ctx->SetS32(5, 1264);
                    ctx->SetS32(6, 16);
                    ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2567876);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_003BFC60(ctx, ram);
                    ctx->SetU64(31, 2567884);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_0033CAF8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 28), ctx->GetU32(2));
                    // Four argument blocks for sub_0033CEC0 are laid out in the frame. $5 points
                    // at sp+0, holding the saved $6, $7 and $8 arguments and a zero word. $6
                    // points at sp+16 and $7 at sp+32, each with three zeroed words. $8 points at
                    // sp+48, with two zeroed words and the $f0 bits at sp+56.
                    ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                    // The $f0 bits are built in two steps, an upper half set first and a lower
                    // half ORed in; every FPU constant below is built the same way.
                    ctx->SetS32(1, (int)((int)-1118437376));
                    ctx->SetU64(1, (ulong)(ctx->GetU64(1) | (ulong)((uint)0x7751)));
                    ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
                    ctx->SetS32(2, (int)(ctx->GetS32(29) + 48));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(18));
                    ctx->SetU64(8, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(19));
                    ctx->SetS32(6, (int)(ctx->GetS32(29) + 16));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(20));
                    ctx->SetS32(7, (int)(ctx->GetS32(29) + 32));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetFpuBits(0));
                    ctx->SetU64(31, 2567980);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 28)));
                    // $4 is reloaded from +28 because $2 was overwritten with the sp+48 block
                    // address.
                    sub_0033CEC0(ctx, ram);
                    // sub_0034F8A8 receives the object in $4, with one bit pattern in both $f12
                    // and $f13 and another in both $f14 and $f15.
                    ctx->SetS32(1, (int)((int)1053556736));
                    ctx->SetU64(1, (ulong)(ctx->GetU64(1) | (ulong)((uint)0xcccd)));
                    ctx->SetFpuBits(12, (uint)ctx->GetU32(1));
                    ctx->SetS32(1, (int)((int)1058603008));
                    ctx->SetU64(1, (ulong)(ctx->GetU64(1) | (ulong)((uint)0x999a)));
                    ctx->SetFpuBits(14, (uint)ctx->GetU32(1));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 28)));
                    ctx->SetFpuBits(13, ctx->GetFpuBits(12));
                    ctx->SetU64(31, 2568020);
                    ctx->SetFpuBits(15, ctx->GetFpuBits(14));
                    sub_0034F8A8(ctx, ram);
                    // For sub_0034F928, $f13 and $f14 share one pattern, $f12 holds another, and
                    // $5 is 0.
                    ctx->SetS32(1, (int)((int)1065156608));
                    ctx->SetU64(1, (ulong)(ctx->GetU64(1) | (ulong)((uint)0x70a4)));
                    ctx->SetFpuBits(13, (uint)ctx->GetU32(1));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 28)));
                    ctx->SetS32(1, (int)((int)1064501248));
                    ctx->SetU64(1, (ulong)(ctx->GetU64(1) | (ulong)((uint)0x3333)));
                    ctx->SetFpuBits(12, (uint)ctx->GetU32(1));
                    ctx->SetU64(31, 2568060);
                    ctx->SetFpuBits(14, ctx->GetFpuBits(13));
                    sub_0034F928(ctx, ram);
                    // sub_0034F980 gets the same single pattern in $f12, $f13 and $f14.
                    ctx->SetS32(1, (int)((int)1048576000));
                    ctx->SetFpuBits(12, (uint)ctx->GetU32(1));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 28)));
                    ctx->SetFpuBits(13, ctx->GetFpuBits(12));
                    ctx->SetU64(31, 2568084);
                    ctx->SetFpuBits(14, ctx->GetFpuBits(12));
                    sub_0034F980(ctx, ram);
                    // As on the matching-record path, the sequence ends with sub_0034F9B8 on the
                    // object and the word at +32, which holds the $10 argument.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 32)));
                    ctx->SetU64(31, 2568096);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 28)));
                    sub_0034F9B8(ctx, ram);
                }
            }
            // 1 is returned whenever the spare list was nonempty on entry, whichever path ran
            // after that.
            ctx->SetS32(2, 1);
        } else {
            // 0 is returned when the spare list was empty; no record, list link or object has been
            // touched.
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // The epilogue restores $31 and $16 to $23 from the same frame offsets used on entry and
        // releases the 208 bytes. $2 is not restored, so the result survives.
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 208));
        // Control returns through the dispatcher to the address in the restored $31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

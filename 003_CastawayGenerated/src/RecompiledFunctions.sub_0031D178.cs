/*
 * Walks a structure whose address arrives in register 4, using the CPU context registers and an
 * emulated stack frame that is built on entry and released before OnReturn. Nine list headers lie
 * 12 bytes apart at offsets 4 through 100. For each header, every node's element is passed to an
 * indirect call found through the element's word at offset 60, and then the header goes to
 * sub_003DD0C0. Two link chains, reached through the words at offsets 148 and 160, pass their
 * linked objects to sub_003C0480, and their headers go to sub_003DD8C0. The first word is then
 * zeroed, all nine headers go to sub_003DD0C0 again in reverse order, and the structure itself
 * goes to sub_003C0480 when bit 0 of register 5 is set.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
    public static void sub_0031D178(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true, the function exits before building its frame, so it has
        // changed no registers and no memory.
        if (RuntimeDispatcher.CheckEntry(0x31D178u, ctx, ram)) return;
        // Register 29 is the stack pointer. The 192-byte frame holds nine 128-bit saved registers
        // at offsets 48 to 176, the return address at 32, and scratch words at 0 to 20 that are
        // filled further down.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
        // Register 18 keeps the structure address for the whole function. Register 0 always reads
        // zero, so adding it makes this and the similar adds below plain copies.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
        // Register 17 points at the first list header, at offset 4. Each header holds the first
        // node at +4 and, at +8, a word that must be nonzero for the per-element calls to happen.
        ctx->SetS32(17, ctx->GetS32(18) + 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // A zero first node means the list is empty, and control goes straight to the sub_003DD0C0
        // call on the header.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
        // Register 19 receives the second argument. Only its bit 0 is used later.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        if (ctx->GetU64(3) != ctx->GetU64(0)) {
        // The enable word is read before the first node and read again after every node, so a call
        // that clears it stops the later calls while the walk itself goes on to the end.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
        while (true) {
        // A node is two words: the element pointer at +0 and the next node at +4. The next pointer
        // is read into register 16 before the call and is not read from the node again afterward.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
        // The element's word at +60 points to a record. Its signed halfword at +16 is added to the
        // element pointer to form the first argument, and its word at +20 is the call target. For
        // example, an element at 0x1000 with a halfword of -8 passes 0x0FF8 in register 4.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 60u)));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)));
        uint target = ctx->GetU32(3);
        // Register 31 is loaded with the address that follows this call site, and every call below
        // is set up the same way.
        ctx->SetU64(31, 0x31D1E0ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        // Moves to the saved next node; a zero next pointer ends the walk.
        ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
        if (ctx->GetU64(3) == ctx->GetU64(0)) break;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
        }
        }
        // The header itself goes to sub_003DD0C0 after all of its nodes have been visited.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x31D1F8ul);
        // Only bit 0 of the second argument is kept. It is stored at stack offset 12 and decides
        // the final call on the structure.
        ctx->SetU64(19, ctx->GetU64(19) & 1);
        sub_003DD0C0(ctx, ram);
        // The remaining addresses are spread over the frame and the saved registers. Headers 16,
        // 28 and 4 go to stack slots 16, 20 and 4. Headers 40 to 100 go to registers 30, 23, 22,
        // 21, 20 and 19. The addresses of offsets 148 and 160 go to slots 0 and 8. Keeping them
        // there means the many calls below do not lose them.
        ctx->SetS32(17, ctx->GetS32(18) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(17));
        ctx->SetS32(2, ctx->GetS32(18) + 4);
        // Register 19 is reused for header 100 a few lines down, so the flag bit is stored in the
        // frame first.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(19));
        ctx->SetS32(4, ctx->GetS32(18) + 28);
        ctx->SetS32(30, ctx->GetS32(18) + 40);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
        ctx->SetS32(23, ctx->GetS32(18) + 52);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
        ctx->SetS32(22, ctx->GetS32(18) + 64);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(4));
        ctx->SetS32(2, ctx->GetS32(18) + 148);
        ctx->SetS32(4, ctx->GetS32(18) + 160);
        ctx->SetS32(21, ctx->GetS32(18) + 76);
        ctx->SetS32(20, ctx->GetS32(18) + 88);
        ctx->SetS32(19, ctx->GetS32(18) + 100);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(4));
        // The header at offset 16 is walked the same way as the first one, with register 17 as its
        // base.
        if (ctx->GetU64(3) != ctx->GetU64(0)) {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
        while (true) {
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 60u)));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)));
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 0x31D268ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
        if (ctx->GetU64(3) == ctx->GetU64(0)) break;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
        }
        }
        ctx->SetU64(31, 0x31D27Cul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        // Header 28 is kept only in stack slot 20. Its address is reloaded from the frame, and
        // register 4 is refreshed from that slot on every pass so that the enable word at +8 can
        // be read through it.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
        bool listEmpty = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)));
        // listEmpty has already excluded an empty list, so the do-while matches the other walks:
        // it calls when the enable word is nonzero and stops at a zero next pointer.
        if (!listEmpty) {
        bool more;
        do {
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)));
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 60u)));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)));
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 0x31D2B4ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
        more = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)));
        } while (more);
        }
        ctx->SetU64(31, 0x31D2C8ul);
        // Header 28 is passed to sub_003DD0C0, again reloaded from stack slot 20.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)));
        sub_003DD0C0(ctx, ram);
        // Headers 40, 52, 64, 76, 88 and 100 follow the same walk-then-sub_003DD0C0 sequence in
        // that order, using their saved registers 30, 23, 22, 21, 20 and 19 as bases.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4u)));
        if (ctx->GetU64(3) != ctx->GetU64(0)) {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 8u)));
        while (true) {
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 60u)));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)));
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 0x31D2F8ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
        if (ctx->GetU64(3) == ctx->GetU64(0)) break;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 8u)));
        }
        }
        ctx->SetU64(31, 0x31D30Cul);
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u)));
        if (ctx->GetU64(3) != ctx->GetU64(0)) {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8u)));
        while (true) {
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 60u)));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)));
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 0x31D340ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
        if (ctx->GetU64(3) == ctx->GetU64(0)) break;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 8u)));
        }
        }
        ctx->SetU64(31, 0x31D354ul);
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u)));
        if (ctx->GetU64(3) != ctx->GetU64(0)) {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u)));
        while (true) {
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 60u)));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)));
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 0x31D388ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
        if (ctx->GetU64(3) == ctx->GetU64(0)) break;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u)));
        }
        }
        ctx->SetU64(31, 0x31D39Cul);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u)));
        if (ctx->GetU64(3) != ctx->GetU64(0)) {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u)));
        while (true) {
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 60u)));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)));
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 0x31D3D0ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
        if (ctx->GetU64(3) == ctx->GetU64(0)) break;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8u)));
        }
        }
        ctx->SetU64(31, 0x31D3E4ul);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u)));
        if (ctx->GetU64(3) != ctx->GetU64(0)) {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u)));
        while (true) {
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 60u)));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)));
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 0x31D418ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
        if (ctx->GetU64(3) == ctx->GetU64(0)) break;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u)));
        }
        }
        ctx->SetU64(31, 0x31D42Cul);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u)));
        if (ctx->GetU64(3) != ctx->GetU64(0)) {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u)));
        while (true) {
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 60u)));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)));
        uint target = ctx->GetU32(3);
        ctx->SetU64(31, 0x31D460ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
        if (ctx->GetU64(3) == ctx->GetU64(0)) break;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u)));
        }
        }
        ctx->SetU64(31, 0x31D474ul);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        // The word at offset 148 starts a chain in which each link holds an object pointer at +28
        // and the next link at +16. The next link is read into register 17 before the calls are
        // made.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148u)));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u)));
        while (true) {
        bool entryEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u)));
        // A zero +28 pointer is skipped. Otherwise it goes first to sub_003DD0C0 and then to
        // sub_003C0480, in that order.
        if (!entryEmpty) {
        ctx->SetU64(31, 0x31D498ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        ctx->SetU64(31, 0x31D4A0ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003C0480(ctx, ram);
        }
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u)));
        }
        }
        ctx->SetU64(31, 0x31D4B4ul);
        // Stack slot 0 holds the address of offset 148, so sub_003DD8C0 receives the chain's
        // header rather than its first link.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        sub_003DD8C0(ctx, ram);
        // The chain at offset 160 uses the same link layout. Each link's +28 pointer goes only to
        // sub_003C0480. The next link is loaded into register 16 before that call, so the walk
        // continues from a value read beforehand.
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 160u)));
        if (ctx->GetU64(16) != ctx->GetU64(0)) {
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
        while (true) {
        ctx->SetU64(31, 0x31D4D0ul);
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u)));
        sub_003C0480(ctx, ram);
        if (ctx->GetU64(16) == ctx->GetU64(0)) break;
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
        }
        }
        ctx->SetU64(31, 0x31D4E8ul);
        // Header 160 is passed to sub_003DD8C0. Then the structure's first word is cleared, and
        // both chain headers go to sub_003DD8C0 again, 160 before 148.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)));
        sub_003DD8C0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
        ctx->SetU64(31, 0x31D4F4ul);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)));
        sub_003DD8C0(ctx, ram);
        ctx->SetU64(31, 0x31D4FCul);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        sub_003DD8C0(ctx, ram);
        ctx->SetU64(31, 0x31D504ul);
        // This second pass over the list headers runs in reverse order, from offset 100 down to 4,
        // and passes each one to sub_003DD0C0 without walking its nodes. The last three addresses
        // come back from stack slots 20, 16 and 4.
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        ctx->SetU64(31, 0x31D50Cul);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        ctx->SetU64(31, 0x31D514ul);
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        ctx->SetU64(31, 0x31D51Cul);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        ctx->SetU64(31, 0x31D524ul);
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        ctx->SetU64(31, 0x31D52Cul);
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        ctx->SetU64(31, 0x31D534ul);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)));
        sub_003DD0C0(ctx, ram);
        ctx->SetU64(31, 0x31D53Cul);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
        sub_003DD0C0(ctx, ram);
        ctx->SetU64(31, 0x31D544ul);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
        sub_003DD0C0(ctx, ram);
        // The bit stored at stack offset 12 decides whether the structure itself goes to
        // sub_003C0480 after everything it points to. Register 16 is restored before the test and
        // again after the call, so its saved value is in place on both paths.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
        ctx->SetU64(31, 0x31D558ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003C0480(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        }
        // Restores the other saved registers and the return address, releases the 192-byte frame,
        // and returns through OnReturn using the restored register 31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

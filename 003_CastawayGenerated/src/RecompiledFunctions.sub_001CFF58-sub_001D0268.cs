using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 4 is the result slot (kept in 22), 5 the container (17), 6 points at the hint
        /// position word (16) and 7 at the 8-byte record whose first word is the key (21).
        /// </summary>
        public static unsafe void sub_001CFF58(CpuContext* ctx, byte* ram) {
            // When CheckEntry reports true for this entry address, the routine returns before
            // building a frame or changing any register.
            if (RuntimeDispatcher.CheckEntry(0x1CFF58u, ctx, ram)) return;
        // 0xFFFFFF60 is -160 as an int, so the frame is 160 bytes; the +160 before OnReturn and
        // every save offset from 0x20 to 0x90 must stay in step with it.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFF60));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetVec(17));
        // Adding register 0 copies a value: the arguments move into registers that are saved here,
        // so they survive the calls below.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(21));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // Equal means the hint is the node word held at container+4; that case skips the block
        // below and resumes at the count check after it. The move into register 22 comes after the
        // test, so it happens on both paths.
        var cond0 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        if (!cond0) {
            // Register 18 becomes the address container+4; a hint equal to it goes straight to the
            // general insert at L_0x1D004C.
            ctx->SetS32(18, ctx->GetS32(17) + 4);
            var cond1 = ctx->GetU64(3) == ctx->GetU64(18);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            if (!cond1) {
            // Register 31 gets the address the callee hands back to OnReturn; every call below is
            // prepared the same way.
            ctx->SetU64(31, 0x1CFFCCu);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
            // sub_0046BDF8 gets the hint node in register 4; its result is kept in 20 as the
            // neighbour whose key must lie above the record's key.
            sub_0046BDF8(ctx, ram);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(20));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x10u));
            // Both words are sign-extended loads compared as 64-bit unsigned values, which gives
            // unsigned 32-bit order: 0x80000000 becomes 0xFFFFFFFF80000000 and still sorts above
            // 0x7FFFFFFF. Unless the hint key is below the record key, control reaches the general
            // insert.
            ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(3)) ? 1UL : 0UL);
            var cond2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (!cond2) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x10u));
            // The record fits at the hint only when hint key < record key < neighbour key; a key
            // at or above the neighbour's takes the general insert, with register 6 already set to
            // the record.
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(2)) ? 1UL : 0UL);
            var cond3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
            if (cond3) goto L_0x1D004C;
            // The hint node's first word picks the link: nonzero links the new node beside the
            // neighbour in 20 with a zero flag; zero computes a flag and links it beside the hint
            // itself.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            var cond4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, unchecked((int)0x4B0000));
            if (!cond4) {
                // A new node comes from sub_003C0748 with fixed arguments in registers 4 to 9; its
                // address is kept in register 16.
                ctx->SetS32(8, unchecked((int)0x4B0000));
            ctx->SetS32(8, ctx->GetS32(8) + unchecked((int)0x4A98));
            ctx->SetS32(9, unchecked((int)0xD1));
            ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0x4A90));
            ctx->SetS32(4, unchecked((int)0x18));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1D0008u);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003C0748(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            // The unaligned left/right doubleword pair copies the record's 8 bytes into offsets 16
            // to 23 of the new node, so the node's word at +0x10 is the record's key.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(21) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(21));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 16u);
            // sub_0046B658 then receives the new node, the neighbour, container+4 and a zero flag;
            // the jump is unconditional and the move into register 7 runs first.
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            bool flag5 = true;
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            if (flag5) goto L_0x1D00E0;
            }
            // Here the hint node's first word is zero. The flag in register 20 is 0 when the hint
            // equals container+4 or the record key is below the hint key, otherwise 1; this path
            // has already found hint key < record key.
            var cond6 = ctx->GetU64(19) == ctx->GetU64(18);
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
            if (cond6) goto L_0x1D0094;
            var cond7 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond7) goto L_0x1D0098;
            bool flag8 = true;
            ctx->SetS32(20, 1);
            if (flag8) goto L_0x1D0098;
            }
            // Reached when the hint is container+4 or the record does not fit beside it; register
            // 6 carries the record to sub_001CFD98.
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
            L_0x1D004C:
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 0x1D0058u);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001CFD98(ctx, ram);
            bool flag9 = true;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10u));
            if (flag9) goto L_0x1D0110;
            }
        }
            // The hint equals the node at container+4. With a count of zero at +0x14, the general
            // insert is used directly.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x14u));
            var cond10 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (cond10) goto L_0x1D00FC;
            // Otherwise the record may go beside that node only if its key is strictly above the
            // node's key; an equal or smaller key takes the general insert.
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x10u));
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
            var cond11 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(18, ctx->GetS32(17) + 4);
            if (cond11) goto L_0x1D00FC;
            // The flag in 20 is 0 if that node is container+4 itself, else 1 when the record key
            // is not below the node key, which the previous test already ensures.
            var cond12 = ctx->GetU64(19) == ctx->GetU64(18);
            ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(3)) ? 1UL : 0UL);
            if (!cond12) {
                var cond13 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(20, 1);
                if (cond13) goto L_0x1D0098;
            }
            L_0x1D0094:
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            L_0x1D0098:
            ctx->SetS32(5, unchecked((int)0x4B0000));
            ctx->SetS32(8, unchecked((int)0x4B0000));
            ctx->SetS32(8, ctx->GetS32(8) + unchecked((int)0x4A98));
            ctx->SetS32(9, unchecked((int)0xD1));
            ctx->SetS32(5, ctx->GetS32(5) + unchecked((int)0x4A90));
            ctx->SetS32(4, unchecked((int)0x18));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1D00BCu);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003C0748(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(21) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(21));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 16u);
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            L_0x1D00E0:
            ctx->SetU64(31, 0x1D00E8u);
            sub_0046B658(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x14u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x14u, ctx->GetU32(2));
            bool flag14 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(16));
            if (flag14) goto L_0x1D0114;
            L_0x1D00FC:
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x1D010Cu);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001CFD98(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            L_0x1D0110:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(2));
            L_0x1D0114:
        ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x20u));
        // +160 undoes the entry frame before control passes to OnReturn with the restored register
        // 31.
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Register 4 is the result slot (kept in 20), 5 the container (18), 6 points at the
        /// first-position word (16) and 7 at the last-position word (17); nodes are removed from
        /// the first position until it equals the last.
        /// </summary>
        public static unsafe void sub_001D0140(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1D0140u, ctx, ram)) return;
        // 0xFFFFFF70 is -144, matched by the +144 at the end; the saves use offsets 0x30 to 0x80.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFF70));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        // The full clear is taken only if the first position equals the word at container+8 and
        // the last position equals container+4; either mismatch leads into the one-at-a-time loop.
        var cond0 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        if (!cond0) goto L_0x1D01E8;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(19, ctx->GetS32(18) + 4);
        if (ctx->GetU64(2) == ctx->GetU64(19)) {
            // For the full clear, register 16 gets the word at container+12, the start of the
            // chain walked below.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
            goto L_0x1D01FC;
        }
        goto L_0x1D01EC;
            L_0x1D0190:
            ctx->SetS32(4, ctx->GetS32(29) + 32);
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 0x1D01A0u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU32(2));
            sub_001E53D0(ctx, ram);
            // The count at container+20 drops by one per removed node and is re-read from memory
            // each pass.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            ctx->SetU64(31, 0x1D01B4u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20u, ctx->GetU32(3));
            // sub_001E5430 works on sp+16; then sub_001E53D0 is handed sp+0 and sp+16, and the
            // word it leaves at sp+0 becomes the new first position.
            sub_001E5430(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, 0x1D01C0u);
            ctx->SetS32(5, ctx->GetS32(18) + 4);
            // sub_0046B8B8 gets the node and container+4; its return value is not used.
            sub_0046B8B8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            // sub_003C0540 releases the node only when it is nonzero; both branches then point
            // register 4 at sp for the next call.
            var cond1 = ctx->GetU64(4) == ctx->GetU64(0);
            if (cond1) {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            } else {
            ctx->SetU64(31, 0x1D01D4u);
            sub_003C0540(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            }
            ctx->SetU64(31, 0x1D01E0u);
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            sub_001E53D0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // Writing into the first-position word keeps the caller's position current, so the loop
        // test compares fresh values.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            L_0x1D01E8:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            L_0x1D01EC:
            var cond2 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            if (!cond2) goto L_0x1D0190;
            bool flag3 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(2));
            if (flag3) goto L_0x1D0244;
            L_0x1D01FC:
            var cond3 = ctx->GetU64(16) == ctx->GetU64(0);
            if (cond3) {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20u, ctx->GetU32(0));
            } else {
            // Each node's first word goes with the container to sub_001E5308, the word at +4
            // becomes the next node, and the node is released; a zero link ends the walk.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while(true) {
            ctx->SetU64(31, 0x1D0210u);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_001E5308(ctx, ram);
            var cond4 = ctx->GetU64(16) == ctx->GetU64(0);
            // The +4 link is read before sub_003C0540 runs, so the walk never reads a released
            // node.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            if (!cond4) {
                ctx->SetU64(31, 0x1D0220u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0540(ctx, ram);
            }
            ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
            if (ctx->GetU64(16) == ctx->GetU64(0)) break;
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20u, ctx->GetU32(0));
            }
        // Reset to the empty state on both clear paths: +4 and +8 point at container+4, +12 and
        // the byte at +16 become zero, and container+4 is the result.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 16u, (byte)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(19));
            L_0x1D0244:
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Same arguments and the same two paths as sub_001D0140, but the container stays in 17 and
        /// the last-position pointer in 18, and stepping and the chain walk use other helpers.
        /// </summary>
        public static unsafe void sub_001D0268(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1D0268u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFF70));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        // Full clear only when the first position equals the word at container+8 and the last
        // equals container+4.
        var cond0 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        if (!cond0) goto L_0x1D0304;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(19, ctx->GetS32(17) + 4);
        if (ctx->GetU64(2) == ctx->GetU64(19)) {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            goto L_0x1D031C;
        }
        goto L_0x1D0308;
            L_0x1D02B8:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x14u, ctx->GetU32(2));
            // The current node is kept at sp+0x20 for unlinking; sub_0046BDF8's result for it,
            // kept at sp+0x10, becomes the new first position.
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU32(3));
            ctx->SetU64(31, 0x1D02D4u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetU32(3));
            sub_0046BDF8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x20u));
            ctx->SetS32(5, ctx->GetS32(17) + 4);
            ctx->SetU64(31, 0x1D02E4u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU32(2));
            // sub_0046B8B8 gets the old node and container+4; afterwards the node is released if
            // nonzero, and the new position is reloaded from sp+0x10 rather than taken from
            // register 3 after the call.
            sub_0046B8B8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x20u));
            var cond1 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10u));
            if (!cond1) {
                ctx->SetU64(31, 0x1D02F8u);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10u));
            }
            // The new position goes back into the first-position word and is also copied to sp+0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
            L_0x1D0304:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            L_0x1D0308:
            var cond2 = ctx->GetU64(3) == ctx->GetU64(2);
            if (!cond2) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x14u));
            goto L_0x1D02B8;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool flag3 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(2));
            if (flag3) goto L_0x1D0364;
            L_0x1D031C:
            var cond3 = ctx->GetU64(16) == ctx->GetU64(0);
            if (cond3) {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x14u, ctx->GetU32(0));
            } else {
            // sub_001E55B8 gets the container and the node's first word; the word at +4 is read
            // before sub_003C0540 releases the node, and a zero link ends the walk.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while(true) {
            ctx->SetU64(31, 0x1D0330u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001E55B8(ctx, ram);
            var cond4 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            if (!cond4) {
                ctx->SetU64(31, 0x1D0340u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0540(ctx, ram);
            }
            ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
            if (ctx->GetU64(16) == ctx->GetU64(0)) break;
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x14u, ctx->GetU32(0));
            }
        // Empty state as in sub_001D0140: +4 and +8 point at container+4, +12 and +16 are zero,
        // and container+4 goes into the result slot.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 16u, (byte)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(19));
            L_0x1D0364:
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

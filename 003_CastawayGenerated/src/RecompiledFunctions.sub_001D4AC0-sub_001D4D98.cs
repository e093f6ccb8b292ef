/*
 * Four guest routines look up and insert nodes in a keyed container held in the ram buffer,
 * passing arguments and results through numbered CpuContext registers. sub_001D4BA8 and
 * sub_001D4D98 start at the root word at container+12 and descend, taking the link at node+4 or
 * node+0 according to a key comparison. They then either report an existing node or call their
 * insertion partner, which is sub_001D4AC0 or sub_001D4C98. Those partners get a node from
 * sub_003C0748, copy key bytes into it, link it through sub_0046B658 and bump the count word at
 * container+20. The first pair compares a 16-bit key inline, while the second pair compares keys
 * through sub_00248C80.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        /// <summary>
        /// Inserts a node. Register 4 holds the result slot address, 5 the container, 6 the parent
        /// node and 7 the key source; a nonzero register 8 forces the side flag to zero. On return
        /// the new node address is in the slot, and register 2 holds the slot address.
        /// </summary>
        public static unsafe void sub_001D4AC0(CpuContext* ctx, byte* ram) {
            // When CheckEntry returns true the whole body is skipped, including the frame setup.
            if (RuntimeDispatcher.CheckEntry(0x001D4AC0, ctx, ram)) return;
            // Adding 4294967168 and truncating to 32 bits subtracts 128, so a stack pointer of
            // 0x01F00000 becomes 0x01EFFF80. The frame holds seven 16-byte register saves at
            // +16..+127 and register 31 at +0, and the matching +128 at the end releases it.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 4294967168L));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(19));
            // Arguments move into saved registers (18 gets the parent, 19 the container, 20 the
            // key source, 22 the result slot) because registers 4 to 7 are reloaded for the calls
            // below.
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(20));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(22));
            ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(16));
            ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(21));
            // Register 21 becomes the side flag. It ends as 1 only when register 8 is zero, the
            // parent is not container+4, and the key's first halfword is not below the parent's
            // halfword at +16; every other path leaves 0.
            bool branchCond0 = !(ctx->GetU64(8) == ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            if (!branchCond0) {
            // Register 17 is container+4. It serves as the sentinel compared with the parent and
            // is later passed to sub_0046B658.
            ctx->SetS32(17, (int)(ctx->GetS32(19) + 4L));
            bool branchCond1 = ctx->GetU64(18) == ctx->GetU64(17);
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            if (branchCond1) {
            goto L0;
            }
            // Both halfwords are zero-extended, so the comparison is unsigned. Key 5 against node
            // key 16 gives 1, falls through and clears register 21. Key 16 against 5 gives 0 and
            // jumps to L0 with register 21 already 1.
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(20))) & 0xFFFF));
            ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(18) + 16UL)) & 0xFFFF));
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL);
            bool branchCond2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(21, 1);
            if (branchCond2) {
            goto L0;
            }
            }
            // Reached when register 8 is nonzero or the key was below the parent's. Register 17 is
            // computed here because that path skipped the earlier assignment.
            ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(17, (int)(ctx->GetS32(19) + 4L));
            // Fixed arguments for sub_003C0748: register 4 = 24, registers 6 and 7 zero, register
            // 9 = 209, and registers 5 and 8 end as 4934288 and 4934296. Its register 2 result is
            // used as the new node's address.
            L0:
            ctx->SetS32(5, 4915200);
            ctx->SetS32(8, 4915200);
            ctx->SetS32(8, (int)(ctx->GetS32(8) + 19096L));
            ctx->SetS32(9, 209);
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 19088L));
            ctx->SetS32(4, 24);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // 1919812 is 132 bytes past this routine's entry at 0x001D4AC0 and serves as the
            // return point of the call.
            ctx->SetU64(31, 1919812UL);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003C0748(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // The left/right load pair at +7 and +0 assembles one doubleword from a possibly
            // unaligned key address. The store pair writes it to node bytes 16..23, so node+16
            // gets the key's first halfword used in comparisons.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(20)) + 7);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(20)) + 0);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(16)) + 23);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(16)) + 16);
            // sub_0046B658 receives the new node in register 4, the parent in 5, container+4 in 6
            // and the side flag in 7.
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 1919852UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0046B658(ctx, ram);
            // After linking, the word at container+20 is incremented by one and the node address
            // is stored into the result slot.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 20UL))));
            ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
            // Saved registers are reloaded from the offsets they were written at. Register 31
            // comes from +0, so OnReturn resumes at the caller's return point.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 1L));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 20UL), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(22)), ctx->GetU32(16));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 128L));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Looks up the 16-bit key at register 6 in the container at register 5 and writes a
        /// two-word result at register 4. Word 0 is a node address; word 1 is 1 when sub_001D4AC0
        /// inserted a node and 0 when an existing node was reported. Register 2 returns the result
        /// address.
        /// </summary>
        public static unsafe void sub_001D4BA8(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x001D4BA8, ctx, ram)) return;
            // Subtracts 96 for the frame: registers 16..19 at +32..+95, register 31 at +16, and
            // the word at +0 used as the insertion routine's result slot.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 4294967200L));
            // Register 2 starts as 1, so an empty container (root word 0) takes the same path as a
            // final "key is less" comparison.
            ctx->SetS32(2, 1);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
            // The root is read from container+12. Register 4 starts at container+4 and keeps that
            // value if the loop is skipped.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12UL))));
            bool branchCond3 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(4, (int)(ctx->GetS32(17) + 4L));
            if (!branchCond3) {
            ctx->SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(18))) & 0xFFFF));
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16UL)) & 0xFFFF));
            // Descends until a null link: when the key is below the node's halfword the next node
            // comes from node+4, otherwise from node+0. Register 4 keeps the last non-null node
            // and register 2 the last comparison, and both are used after the loop.
            while (true) {
            ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL);
            bool branchCond4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            // This jump always happens, so the node+0 load below runs only when the comparison was
            // false.
            if (!branchCond4) {
            int eret = 1;
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4UL))));
            if (eret != 0) goto L0;
            }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4)))));
            L0:
            bool branchCond5 = ctx->GetU64(3) == ctx->GetU64(0);
            if (branchCond5) {
            break;
            }
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16UL)) & 0xFFFF));
            }
            }
            // Register 19 keeps the last node as the insertion parent, because register 4 may be
            // replaced by sub_0046BE68's result.
            bool branchCond6 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            if (!branchCond6) {
            // After a final true comparison, the parent is compared with the word at container+8.
            // If they are equal, no neighbour is checked and control jumps to insertion with
            // register 6 = parent.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8UL))));
            bool branchCond7 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            if (!branchCond7) {
            int eret = 1;
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (eret != 0) goto L1;
            }
            // Otherwise sub_0046BE68 is called with the parent in register 4, and its result
            // becomes the candidate node.
            ctx->SetU64(31, 1920044UL);
            sub_0046BE68(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            }
            // A candidate key below the sought key goes on to insertion at the parent. Candidate 7
            // against key 9 gives 1 and inserts; candidate 9 against key 9 gives 0 and jumps to L2
            // to report the candidate.
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 16UL)) & 0xFFFF));
            ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(18))) & 0xFFFF));
            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL);
            bool branchCond8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            if (branchCond8) {
            goto L2;
            }
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            L1:
            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
            // The frame word at +0 is the result slot for sub_001D4AC0. Register 8 is zeroed, so
            // that routine derives its side flag from the key.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 1920088UL);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001D4AC0(ctx, ram);
            // The new node address is read back from +0 into word 0 and word 1 is set to 1.
            // eretEnd is always 1, so the L2 stores are skipped.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4UL), ctx->GetU32(2));
            int eretEnd = 1;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(3));
            if (eretEnd != 0) goto L3;
            // Existing-node path: word 0 and frame +0 get the candidate, and word 1 gets 0 from
            // register 0.
            L2:
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4UL), ctx->GetU32(0));
            // Register 2 returns the result address, the saved registers are reloaded, and +96
            // releases the frame.
            L3:
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 96L));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Counterpart of sub_001D4AC0 for keys compared through sub_00248C80. It takes the same
        /// register arguments, uses 36 as the allocation argument, keeps the side flag in register
        /// 22 and the result slot in register 21.
        /// </summary>
        public static unsafe void sub_001D4C98(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x001D4C98, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 4294967168L));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(20));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(21));
            ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(16));
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(22));
            // Register 22 ends as 1 only when register 8 is zero, the parent differs from
            // container+4, and sub_00248C80(key, parent+16) returns 0. A nonzero return falls
            // through and clears it.
            bool branchCond9 = !(ctx->GetU64(8) == ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            if (!branchCond9) {
            ctx->SetS32(17, (int)(ctx->GetS32(19) + 4L));
            bool branchCond10 = ctx->GetU64(18) == ctx->GetU64(17);
            // The key source is loaded into register 4 before the branch, so it is ready as the
            // first argument of sub_00248C80.
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            if (!branchCond10) {
            ctx->SetU64(31, 1920228UL);
            ctx->SetS32(5, (int)(ctx->GetS32(18) + 16L));
            sub_00248C80(ctx, ram);
            bool branchCond11 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(22, 1);
            if (branchCond11) {
            goto L0;
            }
            }
            }
            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(17, (int)(ctx->GetS32(19) + 4L));
            // The fixed arguments match sub_001D4AC0 except register 4 = 36. The result becomes
            // the new node.
            L0:
            ctx->SetS32(5, 4915200);
            ctx->SetS32(8, 4915200);
            ctx->SetS32(8, (int)(ctx->GetS32(8) + 19096L));
            ctx->SetS32(9, 209);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 19088L));
            ctx->SetU64(31, 1920280UL);
            ctx->SetS32(4, 36);
            sub_003C0748(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // sub_00248AD0 receives node+16 in register 4 and the key source in register 5.
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 1920296UL);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 16L));
            sub_00248AD0(ctx, ram);
            // Two unaligned doublewords at key+4 and key+12 are copied, so key bytes 4..19 land in
            // node bytes 20..35.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(20)) + 11);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(20)) + 4);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(20)) + 19);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(20)) + 12);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(16)) + 27);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(16)) + 20);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(16)) + 35);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(16)) + 28);
            // Linking mirrors sub_001D4AC0: node, parent, container+4 and the side flag go to
            // sub_0046B658. Then container+20 is incremented, and the node is stored in the slot
            // at register 21, whose address is also returned.
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(31, 1920348UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0046B658(ctx, ram);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 20UL))));
            ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 1L));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 20UL), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(21)), ctx->GetU32(16));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 128L));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Lookup-or-insert for keys compared through sub_00248C80, shaped like sub_001D4BA8 but
        /// paired with sub_001D4C98. Register 18 holds the two-word result (node address, inserted
        /// flag), register 19 the container and register 20 the key.
        /// </summary>
        public static unsafe void sub_001D4D98(CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x001D4D98, ctx, ram)) return;
            // Subtracts 112 for the frame: registers 16..20 at +32..+111, register 31 at +16, and
            // +0 as the result slot for sub_001D4C98.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 4294967184L));
            ctx->SetS32(2, 1);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(20));
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
            ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(16));
            // Register 16 walks from the root at container+12. Register 17 starts at container+4
            // and keeps that value for an empty container, where register 2 is already 1.
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12UL))));
            bool branchCond12 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(17, (int)(ctx->GetS32(19) + 4L));
            if (!branchCond12) {
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                // Each step calls sub_00248C80(key, node+16); a nonzero result moves to node+4 and
                // zero moves to node+0. Register 4 is reloaded with the key before the next call.
                while (true) {
            ctx->SetU64(31, 1920480UL);
            ctx->SetS32(5, (int)(ctx->GetS32(16) + 16L));
            sub_00248C80(ctx, ram);
            bool branchCond13 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
            if (!branchCond13) {
            int eret = 1;
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4UL))));
            if (eret != 0) goto L0;
            }
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))));
            L0:
            bool branchCond14 = !(ctx->GetU64(16) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            if (!branchCond14) break;
                }
            }
            // Register 16 now holds the parent, while register 17 may become the neighbour
            // returned by sub_0046BE68.
            bool branchCond15 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
            if (!branchCond15) {
            // After a nonzero final result, a parent equal to the word at container+8 goes
            // straight to insertion. Otherwise sub_0046BE68(parent) supplies the candidate in
            // register 17.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8UL))));
            bool branchCond16 = !(ctx->GetU64(17) == ctx->GetU64(2));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            if (!branchCond16) {
            int eret = 1;
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            if (eret != 0) goto L1;
            }
            ctx->SetU64(31, 1920544UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0046BE68(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            }
            // A second sub_00248C80 call with arguments swapped (candidate+16, key) decides the
            // outcome. Zero jumps to L2 to report the candidate with flag 0; nonzero inserts at
            // the parent through sub_001D4C98.
            ctx->SetS32(4, (int)(ctx->GetS32(17) + 16L));
            ctx->SetU64(31, 1920560UL);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00248C80(ctx, ram);
            bool branchCond17 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            if (branchCond17) {
            goto L2;
            }
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            L1:
            ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 1920588UL);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001D4C98(ctx, ram);
            // After insertion, the node from frame +0 goes to result word 0 and 1 goes to word 1.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 4UL), ctx->GetU32(2));
            int eretEnd = 1;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)), ctx->GetU32(3));
            if (eretEnd != 0) goto L3;
            // Found path: the candidate and a zero flag are stored. Both paths return the result
            // address in register 2.
            L2:
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18)), ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(17));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 4UL), ctx->GetU32(0));
            L3:
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 112L));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

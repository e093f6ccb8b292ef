/*
 * Releases a node and its whole subtree from a pool of 56-byte records. The pool owner arrives in
 * register 4, the node pointer in register 5, and register 29 is the stack pointer. It first calls
 * itself on every child slot flagged in the byte at node offset 50, so descendants are handled
 * before their parent. Then the 32-bit value at node offset 24 is compared with owner fields 4276
 * and 4280. Depending on the result, the node is either left attached, possibly lowering field
 * 4280, or folded into its parent: the parent's child bit and slot are cleared, its offset-28
 * count and three floats are added into the parent, owner field 4252 is decremented and the node's
 * index is pushed onto a list headed at owner offset 4242.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        /// <summary>
        /// Arguments and results travel in the ctx registers, and ram is the memory block that the
        /// Read and Write helpers address.
        /// </summary>
        public static unsafe void sub_003BBC40(CpuContext* ctx, byte* ram) {
            // When the dispatcher reports that it took this entry, nothing below runs; no frame
            // has been pushed yet, so returning here leaves the stack balanced.
            if (RuntimeDispatcher.CheckEntry(0x003BBC40, ctx, ram)) return;
            // Reserves a 96-byte frame: offsets 16 to 95 hold 16-byte saves of registers 16 to 20,
            // and offset 0 holds the return address, matching the restores at the end.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -96));
            Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            // Register 16 keeps the node pointer and register 17 the owner, because the argument
            // registers are overwritten for each call made below.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
            Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
            Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // A zero child mask skips the loop, so a leaf goes straight to the accounting below.
            ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(16) + 50u));
            bool noChildren = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            if (!noChildren) {
                // Loop state: register 19 is the slot number from 0 to 7, register 20 is the
                // record size 56, and register 18 walks the 16-bit child-index array that starts
                // at node offset 34.
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(20, 56);
                ctx->SetS32(18, unchecked(ctx->GetS32(16) + 34));
                bool again;
                do {
                    // The mask is read again on every pass because a call clears a bit at offset
                    // 50 of the record named by its node's offset-32 parent index, and that byte
                    // can be this one.
                    ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(16) + 50u));
                    // Shifting by the slot number and masking with 1 isolates one bit; with mask
                    // 0x05 only slots 0 and 2 lead to a call.
                    ctx->SetS32(2, ctx->GetS32(2) >> (int)(ctx->GetU32(19) & 31));
                    ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetS32(19, unchecked(ctx->GetS32(19) + 1));
                    } else {
                        ctx->SetZ32(3, (uint)Read16(ctx, ram, ctx->GetU32(18)));
                        bool childIndexZero = ctx->GetU64(3) == ctx->GetU64(0);
                        // Child pointer = pool base at owner offset 4244 + index * 56, so index 3
                        // gives base + 168. LO and HI are also written with the product.
                        long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(20);
                        ctx->LO = (ulong)(int)product;
                        ctx->HI = (ulong)(int)(product >> 32);
                        ctx->SetS32(3, (int)product);
                        if (!childIndexZero) {
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 4244u));
                            ctx->SetS32(5, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
                        } else {
                            // A child index of zero yields a null pointer rather than record 0.
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        // Sets the return address that the callee saves in its frame and later
                        // hands to RuntimeDispatcher.OnReturn.
                        ctx->SetU64(31, 0x003BBCB0);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_003BBC40(ctx, ram);
                        ctx->SetS32(19, unchecked(ctx->GetS32(19) + 1));
                    }
                    // All eight slots are visited whether or not their bits are set, and register
                    // 18 advances by 2 on empty slots too, so it stays aligned with the slot
                    // number.
                    ctx->SetU64(2, (ctx->GetU64(19) < 8ul) ? 1UL : 0UL);
                    again = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(18, unchecked(ctx->GetS32(18) + 2));
                } while (again);
            }
            // A nonzero value at node offset 28 increments the counter at owner offset 4272.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 28u));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
            } else {
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 4272u));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
                Write32(ctx, ram, ctx->GetU32(17) + 4272u, ctx->GetU32(2));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
            }
            // These unsigned compares take v from node offset 24, L from owner 4276 and H from
            // owner 4280. The fold runs only when v <= L, and when L < v < H, H is lowered to v.
            // For example, with L=10 and H=50, v=8 folds, v=20 sets H to 20, and v=60 changes
            // nothing.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 4280u));
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(2)) ? 1UL : 0UL);
            bool parentLoaded = false;
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
            } else {
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 4276u));
                ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetZ32(4, (uint)Read16(ctx, ram, ctx->GetU32(16) + 32u));
                    parentLoaded = true;
                } else {
                    Write32(ctx, ram, ctx->GetU32(17) + 4280u, ctx->GetU32(3));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24u));
                }
            }
            bool restoreOnly = false;
            if (!parentLoaded) {
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 4276u));
                ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL);
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    restoreOnly = true;
                } else {
                    ctx->SetZ32(4, (uint)Read16(ctx, ram, ctx->GetU32(16) + 32u));
                }
            }
            if (!restoreOnly) {
                // A parent index of zero leaves register 7 null instead of pointing at record 0.
                bool noParent = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, 56);
                if (!noParent) {
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 4244u));
                    long parentOffset = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)parentOffset;
                    ctx->HI = (ulong)(int)(parentOffset >> 32);
                    ctx->SetS32(2, (int)parentOffset);
                    ctx->SetS32(7, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                } else {
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // Offset 53 holds this node's slot in the parent; NOR with zero inverts 1<<slot so
                // the AND clears only that bit, e.g. slot 2 turns mask 0x07 into 0x03.
                ctx->SetZ32(4, (uint)Read8(ctx, ram, ctx->GetU32(16) + 53u));
                ctx->SetS32(2, 1);
                ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(7) + 50u));
                ctx->SetS32(5, unchecked(ctx->GetS32(7) + 12));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(ctx->GetU32(4) & 31)));
                ctx->SetS32(6, unchecked(ctx->GetS32(16) + 12));
                ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(2)));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                Write8(ctx, ram, ctx->GetU32(7) + 50u, (byte)ctx->GetU32(3));
                ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(16) + 53u));
                // Zeroes the parent's 16-bit child entry at offset 34 + 2 * slot, so the parent's
                // child loop no longer visits this node.
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 1));
                ctx->SetS32(2, unchecked(ctx->GetS32(7) + ctx->GetS32(2)));
                Write16(ctx, ram, ctx->GetU32(2) + 34u, (ushort)ctx->GetU32(0));
                // Adds the node's 32-bit offset-28 value into the parent's, then adds the floats
                // at offsets 12, 16 and 20 component-wise with the Ps2Float Add helper.
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 28u));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(7) + 28u));
                ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(7) + 12u));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
                Write32(ctx, ram, ctx->GetU32(7) + 28u, ctx->GetU32(2));
                ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(16) + 12u));
                ctx->F[1] = Add(ctx->F[1], ctx->F[0]);
                Write32(ctx, ram, ctx->GetU32(7) + 12u, ctx->GetFpuBits(1));
                ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(6) + 4u));
                ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(5) + 8u));
                ctx->F[0] = Add(ctx->F[0], ctx->F[3]);
                Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(6) + 8u));
                ctx->F[2] = Add(ctx->F[2], ctx->F[1]);
                Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetFpuBits(2));
                // Owner field 4252 drops by one for each folded node.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 4252u));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
                bool nodeIsNull = ctx->GetU64(16) == ctx->GetU64(0);
                Write32(ctx, ram, ctx->GetU32(17) + 4252u, ctx->GetU32(2));
                if (!nodeIsNull) {
                    // This recovers the node's index from its address. For a node at base + 56*k,
                    // the low 32 bits of 56*k times the constant built on the next two lines equal
                    // 8*k, so shifting by 3 and keeping 16 bits gives k; for example, offset 280
                    // gives index 5.
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 4244u));
                    ctx->SetS32(3, unchecked((int)0xB6DB0000));
                    ctx->SetU64(3, ctx->GetU64(3) | 28087ul);
                    ctx->SetS32(2, unchecked(ctx->GetS32(16) - ctx->GetS32(2)));
                    long scaled = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                    ctx->LO = (ulong)(int)scaled;
                    ctx->HI = (ulong)(int)(scaled >> 32);
                    ctx->SetS32(2, (int)scaled);
                    ctx->SetS32(2, ctx->GetS32(2) >> 3);
                    ctx->SetU64(2, ctx->GetU64(2) & 65535ul);
                } else {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                bool indexZero = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(2, 56);
                // Index 0 is never pushed. Otherwise the freed record's first 16 bits take the old
                // head from owner offset 4242, and the head becomes this index, so freed records
                // form a last-in-first-out chain.
                if (!indexZero) {
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + 4244u));
                    long slotOffset = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)slotOffset;
                    ctx->HI = (ulong)(int)(slotOffset >> 32);
                    ctx->SetS32(2, (int)slotOffset);
                    ctx->SetZ32(4, (uint)Read16(ctx, ram, ctx->GetU32(17) + 4242u));
                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                    Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(4));
                    Write16(ctx, ram, ctx->GetU32(17) + 4242u, (ushort)ctx->GetU32(5));
                }
            }
            // Restores registers 16 to 20 and the return address from the same frame layout, then
            // releases the 96 bytes before handing the return address to the dispatcher.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 96));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}

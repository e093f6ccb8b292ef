using Castaway.Core;
using System.Numerics;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{

        public static unsafe void sub_001968A0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1665184, ctx, ram)) return;
            // Reserves a 160-byte frame; the writes below save registers 16–23 as 128-bit values,
            // FPU register 20 and the return address, and the same slots are read back at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            // After the OR below, register 2 is 131072 | 32768 = 163840; added to the base in
            // register 18 it gives the block pointer kept in register 16, whose word at +13832 is
            // the object used for the table calls.
            ctx->SetS32(2, 131072);
            Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
            ctx->SetU64(2, ctx->GetU64(2) | 32768);
            Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
            // Adding register 0, which always reads zero, copies the value: register 18 keeps the
            // first argument (base), 17 the second (start index) and 23 the third (flag), because
            // the argument registers are reused for every call.
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
            ctx->SetS32(16, ctx->GetS32(18) + ctx->GetS32(2));
            Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(23));
            ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
            Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetFpuBits(20U));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
            ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));
            Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
            // Arguments for the first table call are register 5 = 0, 6 = 5 and 7 = 0, and FPU
            // register 12 is loaded from the constant built in register 1 just below.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
            ctx->SetS32(6, 5);
            Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(22));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(12U, ctx->GetU32(1));
            // This indirect-call pattern is used four times here. The object's word at +96 points
            // to a table; a signed halfword from the table is added to the object pointer to form
            // the callee's register 4, and the following word is the target. Register 31 gets the
            // address to resume at.
            ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(16) + 13832));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(8) + 96));
            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 480));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 484));
            var sub_00196AF4_ret = ctx->GetU32(2);
            ctx->SetU64(31, 1665300);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(sub_00196AF4_ret, ctx, ram);
            // The second call uses table entry +476 with register 5 = 1, 6 = 2, 7 = 1 and 8 = 0.
            // The object pointer is read again from the block first.
            ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(16) + 13832));
            ctx->SetS32(7, 1);
            ctx->SetS32(5, 1);
            ctx->SetS32(6, 2);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(9) + 96));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 472));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 476));
            var sub_00196BB4_ret = ctx->GetU32(3);
            ctx->SetU64(31, 1665340);
            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(sub_00196BB4_ret, ctx, ram);
            // The third call uses table entry +328 with register 5 = 80 and 6 = 0.
            ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(16) + 13832));
            ctx->SetS32(5, 80);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(7) + 96));
            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 328));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 332));
            var sub_00196C94_ret = ctx->GetU32(3);
            ctx->SetU64(31, 1665372);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(sub_00196C94_ret, ctx, ram);
            // FPU register 20 becomes the float at base+20 plus the constant built in register 1.
            // It is restored from the frame at exit, and inside the loop it is passed to
            // sub_001802F8 as FPU register 12.
            ctx->SetFpuBits(20U, Read32(ctx, ram, ctx->GetU32(18) + 20));
            ctx->SetS32(1, 1050214400);
            ctx->SetU64(1, ctx->GetU64(1) | 39322);
            ctx->SetFpuBits(0U, ctx->GetU32(1));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 22152));
            // The loop runs only if the start index in register 17 is less than the count read
            // from block+22152, compared as signed values; for example, start 0 with count 0 goes
            // straight to the closing call. The F20 addition below runs whichever way the branch
            // goes.
            ctx->SetU64(2, ((ctx->GetS64(17) < ctx->GetS64(2)) ? 1u : 0u));
            var bc2_cond_55 = (ctx->GetU64(2) == 0);
            ctx->F[20] = Add(ctx->F[20], ctx->F[0]);
            if (!bc2_cond_55) { {
                // Register 16 is reused as a cursor into a pointer array at base + (131072 |
                // 46716) = base + 177788, plus index*4; for index 3 that is base + 177800.
                // Register 22 keeps the old block pointer so the count can still be read.
                ctx->SetS32(2, 131072);
                ctx->SetS32(3, (int)(ctx->GetU32(17) << 2));
                ctx->SetU64(2, ctx->GetU64(2) | 46716);
                ctx->SetS32(21, 131072);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(20, 131072);
                ctx->SetS32(19, 131072);
                ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(18));
                // Registers 21, 20 and 19 hold the offsets 177520, 176560 and 176624. Added to the
                // base, they become the three address arguments of sub_001802F8.
                ctx->SetU64(21, ctx->GetU64(21) | 46448);
                ctx->SetU64(20, ctx->GetU64(20) | 45488);
                ctx->SetU64(19, ctx->GetU64(19) | 45552);
                while (true) {
                    // When the flag in register 23 is zero, an entry whose word at +8 has bit 0
                    // set is skipped, because the xor and mask leave 0. With a non-zero flag,
                    // every entry is processed.
                    var bc2_cond_56 = (ctx->GetU64(23) == 0);
                    ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16)));
                    var skip_call = false;
                    if (bc2_cond_56) { {
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(5) + 8));
                        ctx->SetU64(2, ctx->GetU64(2) ^ 1);
                        ctx->SetU64(2, ctx->GetU64(2) & 1);
                        skip_call = (ctx->GetU64(2) == 0);
                    } }
                    if (!skip_call) {
                        // Each entry is itself an object. Its table at +0 gives the halfword
                        // adjustment at +232 and the target at +236, and the call is made with
                        // register 4 = entry + adjustment.
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(3) + 232));
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 236));
                        var sub_00196DE0_ret = ctx->GetU32(2);
                        ctx->SetU64(31, 1665504);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(sub_00196DE0_ret, ctx, ram);
                        // A zero result in register 2 skips the follow-up call; otherwise the
                        // result becomes register 4 for sub_001802F8.
                        var bc2_cond_57 = (ctx->GetU64(2) == 0);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        if (!bc2_cond_57) { {
                            ctx->SetS32(5, ctx->GetS32(18) + ctx->GetS32(21));
                            ctx->SetS32(6, ctx->GetS32(18) + ctx->GetS32(20));
                            ctx->SetS32(7, ctx->GetS32(18) + ctx->GetS32(19));
                            ctx->SetU64(31, 1665532);
                            ctx->SetFpuBits(12U, ctx->GetFpuBits(20U));
                            sub_001802F8(ctx, ram);
                        } }
                    }
                    // The count is read again from the block on every pass, so a callee that
                    // changes it changes how many entries are visited. The loop ends once the
                    // incremented index is no longer less than the count.
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(22) + 22152));
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    ctx->SetU64(2, ((ctx->GetS64(17) < ctx->GetS64(2)) ? 1u : 0u));
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    if (ctx->GetU64(2) == 0) break;
                } }
            }
            // Register 16 no longer holds the block pointer, so base + 163840 is rebuilt here. The
            // closing call uses table entry +476 with register 5 = 1, 6 = 2, 7 = 0 and 8 = 0.
            ctx->SetS32(2, 131072);
            ctx->SetS32(5, 1);
            ctx->SetU64(2, ctx->GetU64(2) | 32768);
            ctx->SetS32(6, 2);
            ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(9, (int)Read32(ctx, ram, ctx->GetU32(2) + 13832));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(9) + 96));
            ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 472));
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 476));
            var sub_00196F24_ret = ctx->GetU32(3);
            ctx->SetU64(31, 1665604);
            ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(sub_00196F24_ret, ctx, ram);
            // Restores the saved registers and the return address from the frame, then releases
            // the 160 bytes.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(20U, Read32(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00196A78(CpuContext* ctx, byte* ram)
        {
            // Returns right after the entry check, with no frame and no register changes.
            if (RuntimeDispatcher.CheckEntry(1665656, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00196A80(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1665664, ctx, ram)) return;
            // Adds 131072 | 45388 = 176460 to the pointer in register 4 and passes it to
            // sub_0018DA58. Only the return address is saved, in a 16-byte frame, and register 2
            // is left as sub_0018DA58 set it.
            ctx->SetS32(2, 131072);
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetU64(2, ctx->GetU64(2) | 45388);
            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 1665688);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
            sub_0018DA58(ctx, ram);
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        public static unsafe void sub_00196AA8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1665704, ctx, ram)) return;
            // Saves registers 16, 17 and the return address. Register 17 then keeps the first
            // argument (base) and register 16 the second (source record pointer).
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 5308416);
            Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            // Register 6 holds the fixed address 5308416 - 17944 = 5290472. Its word at +8 is the
            // head of a list of spare nodes, each linked through its word at +4.
            ctx->SetS32(6, ctx->GetS32(2) + -17944);
            Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(6) + 8));
            var bc2_cond_58 = (ctx->GetU64(4) == 0);
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            // A non-empty list is popped: the head moves to the node's +4 link, and the node's
            // first word is set to the constant built in register 2.
            if (!bc2_cond_58) { {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(4) + 4));
                ctx->SetS32(2, 1145372672);
                ctx->SetU64(2, ctx->GetU64(2) | 21333);
                Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(3));
                Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            } }
            // Register 2 holds the node, or zero when the list was empty. In the empty case,
            // sub_003BD250 is called and its result is passed to sub_003BFB58 with register 5 = 60
            // and register 6 = 0, and register 2 then holds sub_003BFB58's result.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            if (ctx->GetU64(2) == 0) { {
                ctx->SetU64(31, 1665784);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 60);
                ctx->SetU64(31, 1665800);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFB58(ctx, ram);
            } }
            // With a non-zero node, 60 bytes are copied from the source. Seven 8-byte left/right
            // load-store pairs, which need no alignment, cover offsets 0–55, and a word copy
            // covers 56–59. Register 4 gets the node, or zero if none was obtained.
            var bc2_cond_59 = (ctx->GetU64(2) == 0);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!bc2_cond_59) { {
                LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 7);
                LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16));
                LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 15);
                LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 8);
                LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 23);
                LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 16);
                LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 31);
                LoadDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 24);
                StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 7);
                StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2));
                StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 15);
                StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 8);
                StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 23);
                StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 16);
                StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(2) + 31);
                StoreDoubleRight(ctx, ram, 6, ctx->GetU32(2) + 24);
                LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 39);
                LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 32);
                LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 47);
                LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 40);
                LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 55);
                LoadDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 48);
                ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(16) + 56));
                StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(2) + 39);
                StoreDoubleRight(ctx, ram, 3, ctx->GetU32(2) + 32);
                StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 47);
                StoreDoubleRight(ctx, ram, 4, ctx->GetU32(2) + 40);
                StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 55);
                StoreDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 48);
                Write32(ctx, ram, ctx->GetU32(2) + 56, ctx->GetU32(6));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            } }
            // Register 3 becomes base + 163840, the same block offset that sub_001968A0 adds to
            // its base.
            ctx->SetS32(3, 131072);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 20));
            ctx->SetU64(3, ctx->GetU64(3) | 32768);
            ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(3));
            // Computes the planar distance sqrt(dx*dx + dy*dy) between the point at the source's
            // +20 pointer and the floats at block+13808 and +13812. For (4, 6) against (1, 2), dx
            // = 3 and dy = 4, so the node's +12 gets 5.
            ctx->SetFpuBits(1U, Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetFpuBits(0U, Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetFpuBits(2U, Read32(ctx, ram, ctx->GetU32(3) + 13808));
            ctx->SetFpuBits(3U, Read32(ctx, ram, ctx->GetU32(3) + 13812));
            ctx->F[0] = Sub(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Sub(ctx->F[1], ctx->F[3]);
            ctx->F[0] = Mul(ctx->F[0], ctx->F[0]);
            ctx->F[1] = Mul(ctx->F[1], ctx->F[1]);
            ctx->F[0] = Add(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Sqrt(ctx->F[0]);
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 4));
            Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetFpuBits(0U));
            // Keeps only bits 9 through 14 of the node's word at +4 (32256 is 0x7E00) and clears
            // the rest.
            ctx->SetU64(2, ctx->GetU64(2) & 32256);
            ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16));
            Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(2));
            ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
            // Reads the source's word at +8 as a signed integer and converts it to float for
            // node+16; for example, 7 becomes 7.0.
            ctx->SetFpuBits(0U, Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0U));
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32));
            Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetFpuBits(0U));
            // Pushes the node onto the front of the list headed at block+13644, linking through
            // the node's first word, and increments the count at block+13648. The head is read
            // before it is overwritten, so the old chain stays reachable.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 13644));
            Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            Write32(ctx, ram, ctx->GetU32(3) + 13644, ctx->GetU32(4));
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 13648));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Write32(ctx, ram, ctx->GetU32(3) + 13648, ctx->GetU32(2));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}

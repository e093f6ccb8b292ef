/*
 * Three routines that work on a structure passed in register 4, whose offsets 9652 and 14476 each
 * hold a circular list header with a forward link at +0, a back link at +4 and a chain of detached
 * nodes at +8. sub_001B4150 either drains the first list through sub_001B4398 and then walks
 * halfwords from buffers it passed to sub_001B71B8, or counts that list and passes the count and
 * each node's halfword to sub_001B71B8. sub_001B42E0 empties both lists onto their chains and
 * resets fields. Each routine saves the upper registers it changes and register 31 in a frame
 * below register 29, restoring them before RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 4 is the list-owning structure and register 5 a second object; both are copied
        /// into saved registers 19 and 17 so they survive the calls below.
        /// </summary>
        public static unsafe void sub_001B4150(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true for this address the body is skipped,
            // so no frame is pushed and nothing needs restoring.
            if (RuntimeDispatcher.CheckEntry(0x001B4150, ctx,ram)) return;
            // Reserves 176 bytes: offsets 0 to 64 hold the halfword slots and node cursors used
            // below, 80 the return address and 96 to 160 the saved registers 20 down to 16.
            ctx->SetS32(29, ctx->GetS32(29) + -176);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
            // Adding register 0 is a plain copy; register 17 keeps the second argument for every
            // later sub_001B71B8 call.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
            // The word at offset 12 of the second object picks the path: zero runs the
            // drain-and-walk branch, any other value the count-and-emit branch.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
            bool cond_1 = (ctx->GetU64(2) != ctx->GetU64(0)) ;
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            // Before each call register 31 is set to the address that follows it.
            if (!cond_1) { ctx->SetU64(31, 0x001B4184); // 1786244
            // Register 4 still holds the original first argument here, so sub_001B4398 drains that
            // structure's list before sub_001B71B8 is reached.
            sub_001B4398(ctx, ram); // call
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001B4194); // 1786260
            ctx->SetS32(6, 1);
            // Passed the second object, the stack slot at offset 0 and an element count of 1; the
            // signed halfword at that slot is then taken as the entry count.
            sub_001B71B8(ctx, ram); // call
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            // A count of zero or less skips the buffer work, but register 16 is still restored on
            // the next line because that line runs on both outcomes.
            bool cond_2 = (ctx->GetS64(4) <= 0) ;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            if (!cond_2) {
            ctx->SetU64(31, 0x001B41A8); // 1786280
            // The size handed to sub_003C0418 is the count doubled, two bytes per halfword entry,
            // so a count of 5 asks for 10; its result in register 2 is kept in register 18 as the
            // buffer address.
            ctx->SetS32(4, (int)(ctx->GetU32(4) << 1));
            sub_003C0418(ctx, ram); // call
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001B41BC); // 1786300
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // The second sub_001B71B8 call uses the buffer in register 18 with the count as the
            // element count.
            sub_001B71B8(ctx, ram); // call
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            bool cond_3 = (ctx->GetS64(2) <= 0) ;
            // Register 17 counts passes in its upper 16 bits, starting at 65536 and growing by
            // register 20's 65536; shifted right by 16 it is compared with the count, so a count
            // of 3 sees 1, 2, 3 and stops after three passes.
            ctx->SetS32(17, 65536);
            // Register 16 walks the buffer two bytes per pass, and each signed halfword goes to
            // sub_001B4520 as register 5, with the first-argument structure in register 4, 0 in
            // register 6 and 1 in register 7.
            if (!cond_3) { ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0)); ctx->SetS32(20, 65536); bool cond_4; do {
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001B41E4); // 1786340
            ctx->SetS32(7, 1);
            sub_001B4520(ctx, ram); // call
            ctx->SetS32(16, ctx->GetS32(16) + 2);
            ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
            // The count is read from the stack slot again on every pass rather than held in a
            // register.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(5, ctx->GetS32(3) >> 16);
            ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? (ulong)1 : (ulong)0);
            cond_4 = (ctx->GetU64(2) != ctx->GetU64(0)) ;
            ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(20));
            } while (cond_4); }
            // Register 16 is reloaded both before this test and after sub_003C0540, so it holds
            // the caller's value on either outcome.
            bool cond_5 = (ctx->GetU64(18) == ctx->GetU64(0)) ;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            if (!cond_5) { ctx->SetU64(31, 0x001B4210); // 1786384
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // sub_003C0540 receives the buffer address from register 18 only when sub_003C0418
            // returned a nonzero address.
            sub_003C0540(ctx, ram); // call
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160)); }
            }
            } else {
            // Register 4 is the header's own address and register 2 its forward link; the loop
            // follows forward links until it returns to the header, counting in register 3. For
            // header, A, B the passes land on B then the header, giving 2; an empty list skips the
            // loop and gives 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 9652));
            ctx->SetS32(4, ctx->GetS32(19) + 9652);
            bool cond_7 = (ctx->GetU64(2) == ctx->GetU64(4)) ;
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond_7) { bool cond_8; do {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            cond_8 = (ctx->GetU64(2) != ctx->GetU64(4)) ;
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            } while (cond_8); }
            // The node count is stored as a halfword in the stack slot at offset 0 and handed to
            // sub_001B71B8 with element count 1.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)(uint)ctx->GetU32(3));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001B4254); // 1786452
            ctx->SetS32(6, 1);
            sub_001B71B8(ctx, ram); // call
            // The stack slot at offset 16 becomes the node cursor, starting at the first node
            // after the header.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 9652));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            bool cond_9 = (ctx->GetS64(3) <= 0) ;
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
            // Register 16 counts passes in its upper 16 bits as in the other branch, adding
            // register 18's 65536 each time, with the count re-read from the stack on each pass.
            if (!cond_9) { ctx->SetS32(16, 65536); ctx->SetS32(18, 65536); bool cond_10; do {
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(29) + 32);
            ctx->SetS32(6, 1);
            // Each node's word at +8 is an address; the signed halfword there is copied to the
            // slot at offset 32 and passed to sub_001B71B8 with element count 1 and the node
            // itself in register 7.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(31, 0x001B4290); // 1786512
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 32, (ushort)(uint)ctx->GetU32(3));
            sub_001B71B8(ctx, ram); // call
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(2) >> 16);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(3));
            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(18));
            ctx->SetU64(4, ctx->GetS64(5) < ctx->GetS64(4) ? (ulong)1 : (ulong)0);
            // The cursor advances to the node's forward link; the finished node is also stored at
            // offsets 48 and 64.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(3));
            cond_10 = (ctx->GetU64(4) != ctx->GetU64(0)) ;
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
            } while (cond_10); }
            // Register 16 is restored here because the loop used it as the pass counter.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            }
            // Restores the saved registers from the prologue's slots, then releases the 176-byte
            // frame before handing register 31 to RuntimeDispatcher.OnReturn.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetS32(29, ctx->GetS32(29) + 176);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Resets the structure in register 4: both list headers become empty with their nodes
        /// pushed onto the chains at header +8, then fields at +4 to +20 are reset around calls to
        /// sub_001E5808 and sub_001B3338.
        /// </summary>
        public static unsafe void sub_001B42E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001B42E0, ctx,ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // Each node is pushed onto the chain at header +8: its first word takes the chain's
            // old top and the top becomes the node, so header, A, B with top F ends as B, A, F.
            // The forward link is read before the node's first word is overwritten, or the walk
            // would follow the chain instead of the list.
            ctx->SetS32(5, ctx->GetS32(16) + 9652);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9652));
            bool cond_11 = (ctx->GetU64(4) == ctx->GetU64(5)) ;
            if (!cond_11) { bool cond_12; do {
            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            cond_12 = (ctx->GetU64(4) != ctx->GetU64(5)) ;
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(3));
            } while (cond_12); }
            // After the walk the header's forward and back links both point at the header itself,
            // the empty form the counting loops test for.
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(5));
            // The same move and reset is applied to the header at offset 14476.
            ctx->SetS32(6, ctx->GetS32(16) + 14476);
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(5));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 14476));
            bool cond_13 = (ctx->GetU64(4) == ctx->GetU64(6)) ;
            ctx->SetS32(17, ctx->GetS32(16) + 4);
            if (!cond_13) { bool cond_14; do {
            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            cond_14 = (ctx->GetU64(4) != ctx->GetU64(6)) ;
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(3));
            } while (cond_14); }
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(6));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(6));
            ctx->SetU64(31, 0x001B4364); // 1786724
            // sub_001E5808 gets the structure and its word at +12, which is cleared afterward.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            sub_001E5808(ctx, ram); // call
            // Offsets +4 and +8 are set to the address of +4, the same self-linked empty form as
            // the headers; +12 and +20 become 0 and the byte at +16 becomes 0 before sub_001B3338
            // is called with the structure.
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(17));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(17));
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
            Ps2Memory .Write8(ctx, ram, ctx->GetU32(16) + 16, (byte)ctx->GetU32(0));
            ctx->SetU64(31, 0x001B4380); // 1786752
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(0));
            sub_001B3338(ctx, ram); // call
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Moves every node out of the list at offset 9652: for each one it builds a record through
        /// sub_001E58D8, appends it to the list at offset 14476, then unlinks the node and pushes
        /// it onto the chain at offset 9660. Registers 18 and 20 hold the two header addresses and
        /// 21 the frame slot at offset 48.
        /// </summary>
        public static unsafe void sub_001B4398(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001B4398, ctx,ram)) return;
            // 208-byte frame: 0 holds the current node, 16 to 84 are scratch slots for the calls,
            // 96 the return address and 112 to 192 the six saved registers.
            ctx->SetS32(29, ctx->GetS32(29) + -208);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(17));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(20));
            ctx->SetS32(18, ctx->GetS32(17) + 14476);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(21));
            ctx->SetS32(20, ctx->GetS32(17) + 9652);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(16));
            ctx->SetS32(21, ctx->GetS32(29) + 48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(31));
            // The loop exits only through the break when the list holds no nodes; each pass
            // unlinks its first node.
            bool cond_15 = true ; 
            // The whole list is counted only to test for zero, using the same forward-link walk as
            // sub_001B4150.
            do { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 9652));
            bool cond_16 = (ctx->GetU64(2) == ctx->GetU64(20)) ;
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond_16) { ctx->SetU64(3, ctx->GetU64(20) + ctx->GetU64(0)); bool cond_17; do {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            cond_17 = (ctx->GetU64(2) != ctx->GetU64(3)) ;
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            } while (cond_17); }
            bool cond_18 = (ctx->GetU64(4) == ctx->GetU64(0)) ;
            // Register 4 is set to the slot at offset 16 before the break test, so it is already
            // the first argument of sub_001E5860 when the list is not empty.
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            if (cond_18) { break; }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 9652));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            // Register 16 takes the node's word at +8 and is passed as register 6, with the
            // structure in register 5.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetU64(31, 0x001B4414); // 1786900
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001E5860(ctx, ram); // call
            ctx->SetS32(4, ctx->GetS32(29) + 32);
            ctx->SetU64(31, 0x001B4420); // 1786912
            ctx->SetS32(5, ctx->GetS32(17) + 4);
            // sub_001E5700 gets the slot at offset 32 and the structure address plus 4; the words
            // then at offsets 16 and 32 are compared.
            sub_001E5700(ctx, ram); // call
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
            // Register 19 becomes 1 when the two words match, or when the signed halfword at the
            // node's +8 address is smaller than the one at the address sub_001E5780 returns for
            // slot 16; otherwise it stays 0.
            if ((ctx->GetU64(3) == ctx->GetU64(2)) ) { ctx->SetS32(19, 1); } else { ctx->SetU64(31, 0x001B4438); // 1786936
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            sub_001E5780(ctx, ram); // call
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? (ulong)1 : (ulong)0);
            if ((ctx->GetU64(2) != ctx->GetU64(0)) ) { ctx->SetS32(19, 1); }
            }
            // When register 19 is set, sub_001E5710 and sub_001E58A0 run with the halfword from
            // the node's +8 address at offset 80 and a zero word at 84, and the word then at
            // offset 48 replaces the one at 16.
            if ((ctx->GetU64(19) != ctx->GetU64(0)) ) { ctx->SetS32(4, ctx->GetS32(29) + 64);
            ctx->SetU64(31, 0x001B4460); // 1786976
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            sub_001E5710(ctx, ram); // call
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory .Write16(ctx, ram, ctx->GetU32(29) + 80, (ushort)(uint)ctx->GetU32(3));
            ctx->SetS32(6, ctx->GetS32(29) + 64);
            ctx->SetU64(31, 0x001B4480); // 1787008
            ctx->SetS32(7, ctx->GetS32(29) + 80);
            sub_001E58A0(ctx, ram); // call
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
            }
            ctx->SetU64(31, 0x001B4490); // 1787024
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            // sub_001E5780 is called again on the slot at offset 16, and the word at +4 of its
            // returned address is cleared.
            sub_001E5780(ctx, ram); // call
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
            // sub_001E58D8 receives the structure address plus 14484 with 12, 4 and 0; its result
            // in register 2 gets the node's +8 word at its own +8.
            ctx->SetS32(4, ctx->GetS32(17) + 14484);
            ctx->SetS32(5, 12);
            ctx->SetS32(6, 4);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(31, 0x001B44AC); // 1787052
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001E58D8(ctx, ram); // call
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(3));
            // Appends the new record before the header at offset 14476: its forward link is the
            // header, its back link the old last record, whose forward link and the header's back
            // link then point to it, so last L and header H become L, new, H.
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(18));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(3));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2));
            // Unlinks the first node by joining its back and forward neighbours, so the next pass
            // sees the following node first.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 9652));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
            // The unlinked node's first word takes the chain top at offset 9660 and the node
            // becomes the new top, the same push used by sub_001B42E0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 9660));
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
            cond_15 = true ;
            Ps2Memory .Write32(ctx, ram, ctx->GetU32(17) + 9660, ctx->GetU32(4));
            } while (cond_15);
            // Restores registers 16 to 21 and 31 from the frame and releases its 208 bytes.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetS32(29, ctx->GetS32(29) + 208);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

/*
 * Five routines over guest memory. Each one first asks RuntimeDispatcher.CheckEntry whether to
 * run, and on exit hands the register 31 value to OnReturn. Arguments arrive in registers 4 and 5
 * and results leave in register 2; callee-saved registers live in a frame below register 29.
 * sub_0038C490 stores a new value at offset 0x18 of the record found at a0+0x4c and calls
 * sub_00393C88 for every 0x44-byte table entry whose first word shares a bit with it. sub_0038C578
 * sets the same record field to a requested index, stepping through sub_003A1D00 for each index on
 * the way unless the request is the next index. sub_0038C748 and sub_0038C788 set and clear bits
 * in the word at offset 0x10 of an object returned by an indirect call, and sub_0038C7D0 returns 1
 * when a mask overlaps any of three flag words reached the same way.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>0x0038C490</summary>
        public static unsafe void sub_0038C490(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the whole body, including frame setup, is skipped and
            // the routine returns at once.
            if (RuntimeDispatcher.CheckEntry(0x0038C490, ctx, ram)) return;
            // Opens a 128-byte frame: offsets 0x20 to 0x7F hold the saved registers 16 to 20 and
            // 31, and offsets 0x0 to 0x1F are left for the extra words written before each
            // sub_00393C88 call.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -128));
            Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x40))), ctx->GetVec(19));
            Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x70))), ctx->GetVec(16));
            // Register 19 keeps the first argument for the whole routine; every loop call passes
            // it on in register 9.
            ctx->SetU64(19, (ctx->GetU64(4) + ctx->GetU64(0)));
            Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x50))), ctx->GetVec(18));
            Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x30))), ctx->GetVec(20));
            Write64(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x20))), ctx->GetU64(31));
            Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x60))), ctx->GetVec(17));
            // Register 17 is the record whose address is the word at a0+0x4c. Its offset 0x18
            // holds the value ANDed with each entry below, and record+0x1c is handed to
            // sub_00394D48.
            ctx->SetS32(17, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x4c)));
            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x18)));
            // If the new value in register 5 equals the stored one, nothing is written or called
            // and control goes straight to the restore. Register 4 is still set to record+0x1c on
            // that path but is not used.
            bool cmp618 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(4, (int)(ctx->GetS32(17) + 0x1c));
            if (!cmp618)
            {
            // The new value is stored before sub_00394D48 runs, and the loop rereads it from the
            // record on every pass, so a callee that changes offset 0x18 changes the value tested
            // for later entries.
            Write32(ctx, ram, (uint)(((int)(ctx->GetU32(17) + 0x18))), ctx->GetU32(5));
            // Register 20 keeps record+0x1c across the calls, because register 4 is overwritten;
            // it becomes the first argument of each sub_00393C88 call.
            ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0038C4D0);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_00394D48(ctx, ram);
            // The table header is the word at record+0x8: its offset 0x2c holds the entry count
            // and 0x30 the base address. With a count of zero or less, no entry is visited.
            ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x8)));
            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x2c)));
            bool cmp619 = ctx->GetS64(2) <= 0L;
            // Register 16 is the entry index and register 18 its byte offset; they advance
            // together by 1 and by 0x44.
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!cmp619)
            {
            ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
            bool cmp621;
            do
            {
            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x30)));
            ctx->SetS32(4, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x18)));
            // Entry address is base plus 0x44 times the index; for example, index 3 gives
            // base+0xCC.
            ctx->SetS32(7, (int)(ctx->GetS32(18) + ctx->GetS32(2)));
            ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(7) + 0x0)));
            // Only entries whose first word shares a bit with the stored value are passed on. A
            // first word of 0x6 against 0x4 gives 0x4 and a call; against 0x1 it gives 0 and a
            // skip.
            ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(4)));
            bool cmp620 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(ctx->GetS32(7) + 0x24));
            if (!cmp620)
            {
            ctx->SetS32(3, (int)(ctx->GetS32(7) + 0xc));
            // The words at sp+0x0 to sp+0x18 are further call arguments: entry+0x24, entry+0xc and
            // two zeros.
            Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x0))), ctx->GetU32(2));
            // Register arguments are: 4 record+0x1c, 5 zero, 6 the index, 7 the word at entry+0x4,
            // 8 zero, 9 the first argument, 10 zero and 11 -1.
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x8))), ctx->GetU32(3));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x10))), ctx->GetU32(0));
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            Write32(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x18))), ctx->GetU32(0));
            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
            // Writing integer 0 as raw bits gives FPU register 12 the value +0.0.
            ctx->SetFpuBits(12, (uint)(ctx->GetU32(0)));
            ctx->SetU64(9, (ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetS32(7, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(7) + 0x4)));
            ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0038C540);
            ctx->SetS32(11, -1);
            sub_00393C88(ctx, ram);
            }
            // Header, count and loop test are all reread after each entry instead of being cached,
            // so the loop ends once the index is no longer below whatever count the header holds
            // at that moment.
            ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x8)));
            ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x2c)));
            ctx->SetU64(2, ((ctx->GetS64(16) < ctx->GetS64(2))) ? 1UL : 0UL);
            cmp621 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(18, (int)(ctx->GetS32(18) + 0x44));
            } while (cmp621);
            }
            }
            // Restores the saved registers from the offsets used at entry, then releases the 128
            // bytes before returning to the address in register 31.
            ctx->SetVec(16, Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x70)))));
            ctx->SetVec(17, Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x60)))));
            ctx->SetVec(18, Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x50)))));
            ctx->SetVec(19, Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x40)))));
            ctx->SetVec(20, Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x30)))));
            ctx->SetU64(31, Read64(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x20)))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 128));
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
            return;
        }

        /// <summary>0x0038C578</summary>
        public static unsafe void sub_0038C578(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0038C578, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -128));
            Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x50))), ctx->GetVec(18));
            Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x30))), ctx->GetVec(20));
            // Register 18 keeps the requested index (argument 5) and register 20 the object
            // (argument 4) across every call; the frame also saves registers 19, 21 and 22.
            ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
            Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x70))), ctx->GetVec(16));
            ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
            Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x40))), ctx->GetVec(19));
            Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x20))), ctx->GetVec(21));
            Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x10))), ctx->GetVec(22));
            Write64(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x0))), ctx->GetU64(31));
            Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x60))), ctx->GetVec(17));
            // A negative index skips everything; only the saved registers are restored.
            bool cmp622 = ctx->GetS64(18) < 0L;
            ctx->SetS32(17, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(20) + 0x4c)));
            if (!cmp622)
            {
            // The count is the word at offset 0x8 of the header found at record+0x8. An index not
            // below it returns with no change, and register 16 is restored just before that jump
            // because the jump target skips its restore.
            ctx->SetS32(4, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x8)));
            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0x8)));
            ctx->SetU64(2, ((ctx->GetS64(18) < ctx->GetS64(2))) ? 1UL : 0UL);
            bool cmp623 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetVec(16, Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x70)))));
            if (cmp623) goto L_003c10d9;
            // An index equal to the stored position at record+0x18 also returns without any
            // change.
            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x18)));
            bool cmp624 = ctx->GetU64(18) == ctx->GetU64(2);
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            if (cmp624) goto L_003c10d9;
            // An index equal to the stored position plus one takes the short path: store it and
            // make a single sub_003A1F80 call with header+0x8, record+0x24, the object and the
            // index. A stored 4 with a request of 5 takes it; a request of 7 does not.
            bool cmp625 = ctx->GetU64(18) != ctx->GetU64(2);
            // Register 16 is set on both paths but used only by the general path, as the high half
            // of a fixed address whose word is read with a negative 16-bit offset.
            ctx->SetS32(16, (int)(83 << 16));
            if (!cmp625)
            {
            Write32(ctx, ram, (uint)(((int)(ctx->GetU32(17) + 0x18))), ctx->GetU32(18));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x8));
            ctx->SetU64(7, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetS32(5, (int)(ctx->GetS32(17) + 0x24));
            ctx->SetU64(31, 0x0038C5EC);
            ctx->SetU64(6, (ctx->GetU64(20) + ctx->GetU64(0)));
            sub_003A1F80(ctx, ram);
            // Leaves with register 2 holding the position reread after the call, which the shared
            // tail stores at record+0x28 and passes on.
            int branchTaken626 = 1;
            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x18)));
            if (branchTaken626 != 0) goto L_003c1185;
            }
            // General path: sub_003AD6B8 is called twice with the word at the fixed address, once
            // with 8 and once with 0x14. The first result stays in register 19; the second goes to
            // sub_00392560 with four zero arguments.
            ctx->SetS32(5, (int)(ctx->GetS32(0) + 0x8));
            ctx->SetS32(4, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0xffff9918)));
            // Registers 22 and 21 save record+0x24 and the word at record+0xc for the closing
            // sub_003950E0 call.
            ctx->SetS32(22, (int)(ctx->GetS32(17) + 0x24));
            ctx->SetU64(31, 0x0038C608);
            ctx->SetS32(21, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0xc)));
            sub_003AD6B8(ctx, ram);
            ctx->SetS32(4, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0xffff9918)));
            ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0038C618);
            ctx->SetS32(5, (int)(ctx->GetS32(0) + 0x14));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0038C630);
            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_00392560(ctx, ram);
            // The block in register 19 receives the sub_00392560 result at offset 0 and the object
            // at offset 4.
            Write32(ctx, ram, (uint)(((int)(ctx->GetU32(19) + 0x0))), ctx->GetU32(2));
            ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
            Write32(ctx, ram, (uint)(((int)(ctx->GetU32(19) + 0x4))), ctx->GetU32(20));
            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x18)));
            // Register 16 becomes 1 when the stored position is below the request and is later the
            // fourth argument of sub_003950E0. In that case the walk starts from the stored
            // position; otherwise it starts from 0.
            ctx->SetU64(16, ((ctx->GetS64(2) < ctx->GetS64(18))) ? 1UL : 0UL);
            int branchTaken627 = 1;
            if (ctx->GetU64(16) != 0UL)
            {
            ctx->SetU64(3, ctx->GetU64(2));
            }
            if (branchTaken627 != 0) goto L_003c10e9;
        // Loop body: calls sub_003A1D00 with header+0x8, the block and the current position in
        // register 6, then takes the stored position plus one as the next.
        L_003c10b9:
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x8));
            ctx->SetU64(31, 0x0038C65C);
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_003A1D00(ctx, ram);
            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x18)));
            ctx->SetS32(3, (int)(ctx->GetS32(2) + 1));
        // The position is written to record+0x18 before the test, so every position reached is
        // stored, including the one that ends the walk. The walk continues while the position is
        // at most the request and below the count read fresh from the header. With a stored 2,
        // request 5 and count 10, calls happen at 2, 3, 4 and 5, then 6 is stored and the walk
        // ends. A stored 7 with request 3 restarts at 0 and calls 0 to 3.
        L_003c10e9:
            ctx->SetU64(2, ((ctx->GetS64(18) < ctx->GetS64(3))) ? 1UL : 0UL);
            bool cmp628 = ctx->GetU64(2) != ctx->GetU64(0);
            Write32(ctx, ram, (uint)(((int)(ctx->GetU32(17) + 0x18))), ctx->GetU32(3));
            if (!cmp628)
            {
            ctx->SetS32(4, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x8)));
            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0x8)));
            ctx->SetU64(2, ((ctx->GetS64(3) < ctx->GetS64(2))) ? 1UL : 0UL);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
            ctx->SetS32(6, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x18)));
            goto L_003c10b9;
            }
            }
            // The request then overwrites the position the walk stored. sub_003950E0 receives
            // record+0x24, the block, the saved record+0xc word and the direction flag.
            Write32(ctx, ram, (uint)(((int)(ctx->GetU32(17) + 0x18))), ctx->GetU32(18));
            ctx->SetU64(4, (ctx->GetU64(22) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0038C69C);
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_003950E0(ctx, ram);
            // A zero block in register 19 skips the sub_00392600 call and the teardown of the
            // record linked at its offset 0.
            if (ctx->GetU64(19) == ctx->GetU64(0))
            {
            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x18)));
            }
            else
            {
            ctx->SetU64(31, 0x0038C6AC);
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            sub_00392600(ctx, ram);
            // If the block's first word is nonzero, that record's words 0, 8 and 0xc are zeroed. A
            // nonzero word at its offset 4 has its own first three words zeroed and goes to
            // sub_0038D2C8 with 0x1c before offset 4 is cleared. The record then goes to
            // sub_0038D2F8 with 0x14, the number used when it was obtained.
            ctx->SetS32(16, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x0)));
            bool cmp630 = ctx->GetU64(16) == ctx->GetU64(0);
            if (cmp630)
            {
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            }
            else
            {
            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x4)));
            Write32(ctx, ram, (uint)(((int)(ctx->GetU32(16) + 0x0))), ctx->GetU32(0));
            Write32(ctx, ram, (uint)(((int)(ctx->GetU32(16) + 0x8))), ctx->GetU32(0));
            bool cmp631 = ctx->GetU64(2) == ctx->GetU64(0);
            Write32(ctx, ram, (uint)(((int)(ctx->GetU32(16) + 0xc))), ctx->GetU32(0));
            if (!cmp631)
            {
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            Write32(ctx, ram, (uint)(((int)(ctx->GetU32(2) + 0x0))), ctx->GetU32(0));
            Write32(ctx, ram, (uint)(((int)(ctx->GetU32(2) + 0x4))), ctx->GetU32(0));
            ctx->SetS32(5, (int)(ctx->GetS32(0) + 0x1c));
            ctx->SetU64(31, 0x0038C6E4);
            Write32(ctx, ram, (uint)(((int)(ctx->GetU32(2) + 0x8))), ctx->GetU32(0));
            sub_0038D2C8(ctx, ram);
            Write32(ctx, ram, (uint)(((int)(ctx->GetU32(16) + 0x4))), ctx->GetU32(0));
            }
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0038C6F4);
            ctx->SetS32(5, (int)(ctx->GetS32(0) + 0x14));
            sub_0038D2F8(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            }
            // On the nonzero-block path, register 4 is the block again here; it goes to
            // sub_0038D328 with 8, the number passed to sub_003AD6B8 when the block was obtained.
            ctx->SetU64(31, 0x0038C700);
            ctx->SetS32(5, (int)(ctx->GetS32(0) + 0x8));
            sub_0038D328(ctx, ram);
            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x18)));
            }
        // Shared tail for the short and general paths: register 2 holds the position from
        // record+0x18, which is copied to record+0x28 and passed with header+0x8 and the object to
        // sub_003A22F0.
        L_003c1185:
            ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x8)));
            ctx->SetU64(6, (ctx->GetU64(2) + ctx->GetU64(0)));
            Write32(ctx, ram, (uint)(((int)(ctx->GetU32(17) + 0x28))), ctx->GetU32(2));
            ctx->SetU64(31, 0x0038C71C);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x8));
            sub_003A22F0(ctx, ram);
            }
            // Register 16 is restored here only on paths that did not already restore it before
            // jumping to the label below.
            ctx->SetVec(16, Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x70)))));
        L_003c10d9:
            ctx->SetVec(17, Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x60)))));
            ctx->SetVec(18, Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x50)))));
            ctx->SetVec(19, Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x40)))));
            ctx->SetVec(20, Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x30)))));
            ctx->SetVec(21, Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x20)))));
            ctx->SetVec(22, Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x10)))));
            ctx->SetU64(31, Read64(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x0)))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 128));
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
            return;
        }

        /// <summary>0x0038C748</summary>
        public static unsafe void sub_0038C748(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0038C748, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
            Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x10))), ctx->GetVec(16));
            Write64(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x0))), ctx->GetU64(31));
            // Register 16 keeps the bit mask from argument 5 across the indirect call.
            ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
            // Dispatch goes through the object's table, whose pointer is at offset 0x8. Table
            // offset 0x20 holds a signed 16-bit adjustment added to the object pointer, and offset
            // 0x24 holds the address called through CallIndirect.
            ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0x8)));
            ctx->SetS32(5, (int)(short)Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x20)));
            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x24)));
            uint jalTarget635 = (uint)(ctx->GetU32(2));
            ctx->SetU64(31, 0x0038C76C);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(5)));
            RuntimeDispatcher.CallIndirect(jalTarget635, ctx, ram);
            // The returned pointer's word at offset 0x10 gets the mask ORed in; for example, 0x9
            // with mask 0x6 becomes 0xF.
            ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x10)));
            ctx->SetU64(31, Read64(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x0)))));
            ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(16)));
            ctx->SetVec(16, Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x10)))));
            Write32(ctx, ram, (uint)(((int)(ctx->GetU32(2) + 0x10))), ctx->GetU32(3));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
            return;
        }

        /// <summary>0x0038C788</summary>
        public static unsafe void sub_0038C788(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0038C788, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
            Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x10))), ctx->GetVec(16));
            Write64(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x0))), ctx->GetU64(31));
            ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
            // Same table dispatch as the routine above, with the mask kept in register 16.
            ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0x8)));
            ctx->SetS32(5, (int)(short)Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x20)));
            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x24)));
            uint jalTarget636 = (uint)(ctx->GetU32(2));
            ctx->SetU64(31, 0x0038C7AC);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(5)));
            RuntimeDispatcher.CallIndirect(jalTarget636, ctx, ram);
            ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x10)));
            // Register 16 becomes the complement of the mask (NOR with register 0), so the AND
            // below clears exactly the mask bits: 0xF with mask 0x6 becomes 0x9.
            ctx->SetU64(16, ~(ctx->GetU64(0) | ctx->GetU64(16)));
            ctx->SetU64(31, Read64(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x0)))));
            ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(16)));
            ctx->SetVec(16, Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x10)))));
            Write32(ctx, ram, (uint)(((int)(ctx->GetU32(2) + 0x10))), ctx->GetU32(3));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
            return;
        }

        /// <summary>0x0038C7D0</summary>
        public static unsafe void sub_0038C7D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0038C7D0, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
            Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x40))), ctx->GetVec(16));
            Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x30))), ctx->GetVec(17));
            // Register 16 keeps the object, register 17 the mask and register 19 the result, which
            // starts at 0.
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x20))), ctx->GetVec(18));
            ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
            Write128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x10))), ctx->GetVec(19));
            Write64(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x0))), ctx->GetU64(31));
            ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
            // Same table dispatch as the two routines above; the returned pointer is kept in
            // register 18.
            ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x8)));
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x20)));
            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x24)));
            uint jalTarget637 = (uint)(ctx->GetU32(2));
            ctx->SetU64(31, 0x0038C808);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(jalTarget637, ctx, ram);
            ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x4c)));
            ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
            // The word at offset 0x1c of the record at object+0x4c is cut to its low 24 bits and
            // sign-extended by the shift pair. For example, 0x00812345 becomes 0xFF812345, so bit
            // 23 fills bits 24 to 31 before the mask test.
            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x1c)));
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 8));
            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 8));
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(17)));
            // Any overlap returns 1 without testing further.
            bool cmp638 = ctx->GetU64(2) != ctx->GetU64(0);
            if (cmp638)
            {
            ctx->SetS32(19, (int)(ctx->GetS32(0) + 0x1));
            }
            else
            {
            // Otherwise the word at offset 0x8 of the returned object is followed. When it is
            // nonzero, it is dispatched through its own table and the word at 0x10 of that result
            // is tested, returning 1 on overlap.
            ctx->SetS32(5, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x8)));
            bool cmp639 = ctx->GetU64(5) == ctx->GetU64(0);
            if (cmp639)
            {
            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x10)));
            }
            else
            {
            ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(5) + 0x8)));
            ctx->SetS32(4, (int)(short)Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x20)));
            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x24)));
            uint jalTarget640 = (uint)(ctx->GetU32(2));
            ctx->SetU64(31, 0x0038C848);
            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(jalTarget640, ctx, ram);
            ctx->SetS32(3, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x10)));
            ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(17)));
            bool cmp640 = ctx->GetU64(3) != ctx->GetU64(0);
            if (cmp640)
            {
            ctx->SetS32(19, (int)(ctx->GetS32(0) + 0x1));
            goto L_003c1314;
            }
            ctx->SetS32(2, (int)(int)Read32(ctx, ram, (uint)(ctx->GetU32(18) + 0x10)));
            }
            // Last test is the returned object's own word at 0x10. Register 2 is set to the zero
            // result before the branch, so a miss returns 0 and a hit sets 1.
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(17)));
            bool cmp641 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0)));
            if (cmp641) goto L_003c1318;
            ctx->SetS32(19, (int)(ctx->GetS32(0) + 0x1));
            }
        L_003c1314:
            ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0)));
        L_003c1318:
            ctx->SetVec(16, Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x40)))));
            ctx->SetVec(17, Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x30)))));
            ctx->SetVec(18, Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x20)))));
            ctx->SetVec(19, Read128(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x10)))));
            ctx->SetU64(31, Read64(ctx, ram, (uint)(((int)(ctx->GetU32(29) + 0x0)))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
            return;
        }
    }
}

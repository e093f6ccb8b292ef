/*
 * Each method stands for the routine at the address given to its CheckEntry call. It works on an
 * emulated MIPS register file in ctx and on guest memory in ram, following the MIPS convention
 * these methods use: register 4 carries the first argument, register 5 the second, register 2 the
 * result, register 29 the stack pointer and register 31 the return address, while register 0 reads
 * as zero. Every method first asks RuntimeDispatcher.CheckEntry whether to run; when it runs, it
 * ends by passing the low 32 bits of register 31 to RuntimeDispatcher.OnReturn. Most methods only
 * load a constant into register 2. A few fill a small structure at the address in register 4 and
 * return that address, and two groups build a stack frame, save register 31 (and register 16),
 * load a constant and call another routine directly, so the order of register and stack steps is
 * the whole contract between routines.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        /// <summary>
        /// Returns 4 in register 2. When CheckEntry reports true the method returns at once,
        /// leaving register 2 untouched and skipping OnReturn; every method below uses this same
        /// entry check.
        /// </summary>
        public static unsafe void sub_001423D8(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1423d8u, ctx, ram)) return;
            ctx->SetS32(2, 4);
            // This method makes no call, so register 31 still holds the value the caller put there
            // when OnReturn reads it.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns 0: register 0 added to itself is zero, and SetU64 writes all 64 bits of register
        /// 2, so no stale upper half remains.
        /// </summary>
        public static unsafe void sub_001423E0(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1423e0u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns 1; sub_001423F0 below is identical.
        /// </summary>
        public static unsafe void sub_001423E8(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1423e8u, ctx, ram)) return;
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_001423F0(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1423f0u, ctx, ram)) return;
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns 0, the same way as sub_001423E0.
        /// </summary>
        public static unsafe void sub_001423F8(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1423f8u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Fills four 16-bit fields at the address in register 4 and returns that address in
        /// register 2. Traced, offset 0 gets 0, offset 2 gets 64, offset 4 gets 128 and offset 6
        /// gets 128, so the 8 bytes read as halfwords {0, 64, 128, 128}.
        /// </summary>
        public static unsafe void sub_00142400(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142400u, ctx, ram)) return;
            ctx->SetS32(2, 64);
            ctx->SetS32(3, 128);
            // Register 2 must be stored here, before it is reused for the result; moving the
            // address copy above this line would store the low 16 bits of the address instead of
            // 64.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 2, (ushort)ctx->GetU32(2));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 6, (ushort)ctx->GetU32(3));
            // From here on register 2 holds the structure address. The remaining stores read only
            // register 0 and register 3, so the reuse does not affect them.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4, (ushort)ctx->GetU32(3));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns 6.
        /// </summary>
        public static unsafe void sub_00142420(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142420u, ctx, ram)) return;
            ctx->SetS32(2, 6);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns 0.
        /// </summary>
        public static unsafe void sub_00142428(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142428u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Clears the 32-bit word at the address in register 4 and returns that same address in
        /// register 2. The copy is made before the store, but the store addresses through register
        /// 4, so the order does not change what is written.
        /// </summary>
        public static unsafe void sub_00142430(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142430u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Identical to sub_00142430: zeroes the word at the argument address and returns the
        /// address.
        /// </summary>
        public static unsafe void sub_00142440(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142440u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Identical to sub_00142430 as well.
        /// </summary>
        public static unsafe void sub_00142450(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142450u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Stores 4902456 into the 32-bit word 32 bytes past the address in register 4, then calls
        /// sub_00147668 with register 4 unchanged as its first argument. Nothing sets register 2
        /// after the call, so whatever sub_00147668 leaves there becomes this method's result.
        /// </summary>
        public static unsafe void sub_00142460(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142460u, ctx, ram)) return;
            // Reserves a 16-byte stack frame. The decrement comes first because the save below
            // writes at the new value of register 29.
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(2, 4915200);
            // Keeps the caller's return address, which the later assignment of a constant to
            // register 31 would otherwise lose.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // The store goes through a copy in register 3, so register 4 reaches sub_00147668
            // intact.
            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            // 4915200 + (-12744) = 4902456, which is 0x4B0000 - 0x31C8 = 0x4ACE38.
            ctx->SetS32(2, ctx->GetS32(2) + -12744);
            // 0x14247C lies 0x1C past this routine's entry, so the callee's own OnReturn is handed
            // a point inside this routine.
            ctx->SetU64(31, 0x14247cul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32, ctx->GetU32(2));
            sub_00147668(ctx, ram);
            // Reloads the caller's return address from the frame and then releases the 16 bytes,
            // so register 29 is back at its entry value before OnReturn reads register 31.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns 1, like the six methods after it.
        /// </summary>
        public static unsafe void sub_00142488(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142488u, ctx, ram)) return;
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00142490(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142490u, ctx, ram)) return;
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00142498(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142498u, ctx, ram)) return;
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_001424A0(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1424a0u, ctx, ram)) return;
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_001424A8(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1424a8u, ctx, ram)) return;
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_001424B0(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1424b0u, ctx, ram)) return;
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_001424B8(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1424b8u, ctx, ram)) return;
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Runs only the entry check and the return. Register 2 keeps whatever the caller left
        /// there, unlike the methods that explicitly return 0.
        /// </summary>
        public static unsafe void sub_001424C0(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1424c0u, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Same as sub_001424C0: no result is set.
        /// </summary>
        public static unsafe void sub_001424C8(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1424c8u, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns 40.
        /// </summary>
        public static unsafe void sub_001424D0(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1424d0u, ctx, ram)) return;
            ctx->SetS32(2, 40);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns 14.
        /// </summary>
        public static unsafe void sub_001424D8(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1424d8u, ctx, ram)) return;
            ctx->SetS32(2, 14);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns 127.
        /// </summary>
        public static unsafe void sub_001424E0(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1424e0u, ctx, ram)) return;
            ctx->SetS32(2, 127);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns 4.
        /// </summary>
        public static unsafe void sub_001424E8(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1424e8u, ctx, ram)) return;
            ctx->SetS32(2, 4);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns 0.
        /// </summary>
        public static unsafe void sub_001424F0(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1424f0u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Has the same shape as sub_00142400 with a different layout. It writes halfwords at the
        /// address in register 4 with offset 0 = 64, offset 2 = 0, offset 4 = 128 and offset 6 =
        /// 64, then returns the address in register 2.
        /// </summary>
        public static unsafe void sub_001424F8(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1424f8u, ctx, ram)) return;
            ctx->SetS32(2, 128);
            ctx->SetS32(3, 64);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4, (ushort)ctx->GetU32(2));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 6, (ushort)ctx->GetU32(3));
            // Register 2 becomes the address here, so the store at offset 0 takes its 64 from
            // register 3. Only the two stores above may read the constant in register 2.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(3));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 2, (ushort)ctx->GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns 8.
        /// </summary>
        public static unsafe void sub_00142518(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142518u, ctx, ram)) return;
            ctx->SetS32(2, 8);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns 0; each method through sub_00142550 does the same.
        /// </summary>
        public static unsafe void sub_00142520(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142520u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00142528(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142528u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00142530(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142530u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00142538(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142538u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00142540(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142540u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00142548(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142548u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00142550(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142550u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns 4886224 in register 2, the same value the next group passes as its second
        /// argument in register 5. The following three methods are identical.
        /// </summary>
        public static unsafe void sub_00142558(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142558u, ctx, ram)) return;
            ctx->SetS32(2, 4915200);
            // The value is built in two steps, 4915200 and then a negative offset: 0x4B0000 -
            // 0x7130 = 0x4A8ED0, which is 4886224.
            ctx->SetS32(2, ctx->GetS32(2) + -28976);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00142568(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142568u, ctx, ram)) return;
            ctx->SetS32(2, 4915200);
            ctx->SetS32(2, ctx->GetS32(2) + -28976);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00142578(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142578u, ctx, ram)) return;
            ctx->SetS32(2, 4915200);
            ctx->SetS32(2, ctx->GetS32(2) + -28976);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00142588(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142588u, ctx, ram)) return;
            ctx->SetS32(2, 4915200);
            ctx->SetS32(2, ctx->GetS32(2) + -28976);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Calls sub_003DE540 with the unchanged first argument in register 4 and 4886224 in
        /// register 5. It then returns the value of register 16 in register 2, not the callee's
        /// register 2. Register 16 carries the first argument across the call, which is why the
        /// caller's register 16 is saved and restored. The next three methods match this one except
        /// for the return-address constant.
        /// </summary>
        public static unsafe void sub_00142598(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142598u, ctx, ram)) return;
            // The 32-byte frame holds the return address at offset 0 and all of register 16 at
            // offset 16.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(5, 4915200);
            // GetVec saves all 128 bits of register 16, so the caller's upper half survives this
            // method's use of the register.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            ctx->SetS32(5, ctx->GetS32(5) + -28976);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // 0x1425B4 is 0x1C past the entry; it is the value the callee's OnReturn receives.
            ctx->SetU64(31, 0x1425b4ul);
            // Register 16 takes the argument only after its old contents are on the stack.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_003DE540(ctx, ram);
            // The result is whatever register 16 holds after the callee returns. That is the
            // original first argument if sub_003DE540 leaves register 16 unchanged.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // Restores register 16 before the frame is released, because after the add of 32 the
            // same address would point outside this frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Same as sub_00142598, with 0x1425E4 as the return address it sets.
        /// </summary>
        public static unsafe void sub_001425C8(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1425c8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(5, 4915200);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            ctx->SetS32(5, ctx->GetS32(5) + -28976);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x1425e4ul);
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_003DE540(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Same as sub_00142598, with 0x142614 as the return address it sets.
        /// </summary>
        public static unsafe void sub_001425F8(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1425f8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(5, 4915200);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            ctx->SetS32(5, ctx->GetS32(5) + -28976);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x142614ul);
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_003DE540(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Same as sub_00142598, with 0x142644 as the return address it sets.
        /// </summary>
        public static unsafe void sub_00142628(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142628u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(5, 4915200);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            ctx->SetS32(5, ctx->GetS32(5) + -28976);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x142644ul);
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_003DE540(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns 0; the four methods after it do the same.
        /// </summary>
        public static unsafe void sub_00142658(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142658u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00142660(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142660u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00142668(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142668u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00142670(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142670u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00142678(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142678u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Sets no result and leaves register 2 as the caller had it.
        /// </summary>
        public static unsafe void sub_00142680(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142680u, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns 0.
        /// </summary>
        public static unsafe void sub_00142688(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142688u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Sets no result, like sub_00142698 below.
        /// </summary>
        public static unsafe void sub_00142690(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142690u, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_00142698(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x142698u, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns 0; each method through sub_001426B8 does the same.
        /// </summary>
        public static unsafe void sub_001426A0(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1426a0u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_001426A8(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1426a8u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_001426B0(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1426b0u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_001426B8(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1426b8u, ctx, ram)) return;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Sets no result; the three methods after it are identical.
        /// </summary>
        public static unsafe void sub_001426C0(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1426c0u, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_001426C8(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1426c8u, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_001426D0(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1426d0u, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        public static unsafe void sub_001426D8(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1426d8u, ctx, ram)) return;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Returns 255, the largest value an unsigned byte can hold.
        /// </summary>
        public static unsafe void sub_001426E0(Castaway.Core.CpuContext* ctx, byte* ram) {
            if (RuntimeDispatcher.CheckEntry(0x1426e0u, ctx, ram)) return;
            ctx->SetS32(2, 255);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

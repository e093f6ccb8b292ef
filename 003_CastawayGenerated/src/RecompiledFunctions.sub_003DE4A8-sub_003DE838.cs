/*
 * Manages 32-bit slots in emulated memory that each hold an address; a shared default address,
 * built as 4849664 plus -696, marks a slot that holds nothing of its own. sub_003DE540 fills a
 * slot from a source address: it takes a count from sub_0047CA6C, gets a block through
 * sub_003BD250 and sub_003BFB58 sized count plus one, and copies into it with sub_00463750.
 * sub_003DE5E0 does the same, then hands the slot's previous address to sub_003DE508; sub_003DE730
 * and sub_003DE4A8 also pass a non-default address to that routine. Other methods read through a
 * slot to call sub_0047CA6C or sub_0047DF10, uppercase bytes in place, or compare two byte
 * sequences, and sub_003DE838 fills a temporary slot on its own frame, passes it to sub_003DE8B0
 * and releases it. Registers follow MIPS conventions: arguments in 4–7, result in 2, return
 * address in 31 and stack pointer in 29, and every method that uses registers 16 and up saves and
 * restores them.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {

        // func_003DE4A8 | start: 0x003DE4A8 | end: 0x003DE4D0
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003DE4A8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true for this method's address, the body is skipped and the
            // method returns at once; every method here starts this way.
            if (RuntimeDispatcher.CheckEntry(0x3DE4A8u, ctx, ram)) return;
            // The 16-byte frame holds only the return address, at offset 0.
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // Register 2 is built in two steps, 4849664 and then -696, to form the default address
            // that the slot value in register 5 is compared against.
            ctx->SetS32(2, 4849664);
            ctx->SetS32(2, ctx->GetS32(2) + -696);
            // The condition is taken before the store that follows, which is the MIPS branch delay
            // slot, so the return address is saved on both paths.
            bool cond_L_003DE4C4 = ctx->GetU64(5) == ctx->GetU64(2); // beq
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); // sd
            // Only a non-default address reaches sub_003DE508, and registers 4 and 5 pass through
            // unchanged, so the caller's first two arguments become its arguments.
            if (!cond_L_003DE4C4)
            {
                ctx->SetU64(31, 4056260ul); // jal
                sub_003DE508(ctx, ram);
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0))); // ld
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            // Control goes back through the dispatcher to the return address just reloaded into
            // register 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
        }

        // func_003DE4D0 | start: 0x003DE4D0 | end: 0x003DE508
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003DE4D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3DE4D0u, ctx, ram)) return;
            // The 32-byte frame keeps all 128 bits of register 16 at offset 16 and the return
            // address at offset 0.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16)); // sq
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); // sd
            // Register 31 gets the return address before the call, but the delay-slot line after
            // it runs first, so register 16 holds the second argument before sub_003BD250 can
            // change register 5.
            ctx->SetU64(31, 4056292ul); // jal
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // or
            sub_003BD250(ctx, ram);
            // sub_003BD250's result becomes sub_003BFB58's first argument, the saved second
            // argument its second, and zero its third; sub_003BFB58's register 2 is left as this
            // method's result.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // or
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // or
            ctx->SetU64(31, 4056308ul); // jal
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // or
            sub_003BFB58(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16))); // lq
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0))); // ld
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
        }

        // func_003DE508 | start: 0x003DE508 | end: 0x003DE538
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003DE508(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3DE508u, ctx, ram)) return;
            // Same frame and saved second argument as sub_003DE4D0, but the result of sub_003BD250
            // is handed to sub_003BFF60 instead.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16)); // sq
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); // sd
            ctx->SetU64(31, 4056348ul); // jal
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // or
            sub_003BD250(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // or
            ctx->SetU64(31, 4056360ul); // jal
            // sub_003BFF60 gets sub_003BD250's result and this method's original second argument,
            // which is the slot value passed in by sub_003DE4A8, sub_003DE5E0 and sub_003DE730.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // or
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16))); // lq
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0))); // ld
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
        }

        // func_003DE538 | start: 0x003DE538 | end: 0x003DE540
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003DE538(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3DE538u, ctx, ram)) return;
            // Adds 1152 to the stack pointer and runs straight into sub_003DE540 with the argument
            // registers untouched; the return is the one sub_003DE540 makes through the
            // dispatcher.
            ctx->SetS32(29, ctx->GetS32(29) + 1152);
            sub_003DE540(ctx, ram);
        }

        // func_003DE540 | start: 0x003DE540 | end: 0x003DE5E0
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003DE540(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3DE540u, ctx, ram)) return;
            // The 80-byte frame saves registers 16–19 at offsets 64, 48, 32 and 16 and the return
            // address at 0, and they are reloaded from the same offsets at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17)); // sq
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19)); // sq
            // Register 17 keeps the source address and register 19 the slot address, because the
            // calls below overwrite the argument registers.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // or
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16)); // sq
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0)); // or
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18)); // sq
            // A zero source address skips sub_0047CA6C and counts as zero, so it ends in the
            // default-address store, as a zero result from that call does.
            bool cond_L_003DE564 = ctx->GetU64(17) == ctx->GetU64(0); // beq
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); // sd
            if (!cond_L_003DE564)
            {
                ctx->SetU64(31, 4056428ul); // jal
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // or
                sub_0047CA6C(ctx, ram);
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // or
            }
            // A count of zero stores the default address into the slot; any other count leads to
            // getting a block and copying into it.
            cond_L_003DE564 = ctx->GetU64(2) == ctx->GetU64(0); // beq
            if (cond_L_003DE564)
            {
                ctx->SetS32(2, 4849664);
                ctx->SetS32(2, ctx->GetS32(2) + -696);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0, ctx->GetU32(2)); // sw
            }
            else
            {
                ctx->SetU64(31, 4056456ul); // jal
                // Register 18 is count plus one, so a count of 5 gives 6; it is set in the delay
                // slot, and it becomes sub_003BFB58's second argument and sub_00463750's third.
                ctx->SetS32(18, ctx->GetS32(2) + 1);
                sub_003BD250(ctx, ram);
                // As in sub_003DE4D0, sub_003BD250's result is sub_003BFB58's first argument and
                // the third argument is zero.
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // or
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // or
                ctx->SetU64(31, 4056472ul); // jal
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // or
                sub_003BFB58(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // or
                // A zero result from sub_003BFB58 skips the copy and stores the default address
                // instead of a block.
                cond_L_003DE564 = ctx->GetU64(16) == ctx->GetU64(0); // beq
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // or
                if (!cond_L_003DE564)
                {
                    // sub_00463750 gets the new block in register 16, the source in register 17
                    // and the count-plus-one size in register 18; the slot is written only after
                    // that call returns.
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0)); // or
                    ctx->SetU64(31, 4056496ul); // jal
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // or
                    sub_00463750(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0, ctx->GetU32(16)); // sw
                }
                else
                {
                    ctx->SetS32(2, 4849664);
                    ctx->SetS32(2, ctx->GetS32(2) + -696);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0, ctx->GetU32(2)); // sw
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64))); // lq
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48))); // lq
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32))); // lq
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16))); // lq
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0))); // ld
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
        }

        // func_003DE5E0 | start: 0x003DE5E0 | end: 0x003DE6A8
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003DE5E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3DE5E0u, ctx, ram)) return;
            // The 96-byte frame saves registers 16–20 and the return address, because the previous
            // slot value must survive several calls.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17)); // sq
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18)); // sq
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // or
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16)); // sq
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // or
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19)); // sq
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); // sd
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20)); // sq
            bool cond_L_003DE614 = ctx->GetU64(17) == ctx->GetU64(0); // beq
            // The slot's current word goes into register 20, in the delay slot, before any path
            // writes the slot, so the old address is still known for the release at the end.
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0)); // lw
            // From here to the shared ending this repeats sub_003DE540, with register 18 as the
            // slot, 17 as the source and 19 as count plus one.
            if (!cond_L_003DE614)
            {
                ctx->SetU64(31, 4056596ul); // jal
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // or
                sub_0047CA6C(ctx, ram);
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // or
            }
            cond_L_003DE614 = ctx->GetU64(2) == ctx->GetU64(0); // beq
            if (cond_L_003DE614)
            {
                ctx->SetS32(2, 4849664);
                // Building the default address in register 3 leaves register 2 at 4849664 for the
                // shared -696 step after the branches.
                ctx->SetS32(3, ctx->GetS32(2) + -696);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0, ctx->GetU32(3)); // sw
            }
            else
            {
                ctx->SetU64(31, 4056624ul); // jal
                ctx->SetS32(19, ctx->GetS32(2) + 1);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // or
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0)); // or
                ctx->SetU64(31, 4056640ul); // jal
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // or
                sub_003BFB58(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // or
                cond_L_003DE614 = ctx->GetU64(16) == ctx->GetU64(0); // beq
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // or
                if (!cond_L_003DE614)
                {
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0)); // or
                    ctx->SetU64(31, 4056664ul); // jal
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // or
                    sub_00463750(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0, ctx->GetU32(16)); // sw
                    // Register 2 is set to 4849664 on every path, so the shared step below always
                    // yields the default address in register 2.
                    ctx->SetS32(2, 4849664);
                }
                else
                {
                    ctx->SetS32(2, 4849664);
                    ctx->SetS32(3, ctx->GetS32(2) + -696);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0, ctx->GetU32(3)); // sw
                }
            }
            ctx->SetS32(2, ctx->GetS32(2) + -696);
            // The previous value is passed as the second argument, with the slot as the first, to
            // sub_003DE508 only when it differs from the default address.
            cond_L_003DE614 = ctx->GetU64(20) == ctx->GetU64(2); // beq
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0)); // or
            if (!cond_L_003DE614)
            {
                ctx->SetU64(31, 4056708ul); // jal
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // or
                sub_003DE508(ctx, ram);
            }
            // The slot address is returned in register 2.
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0)); // or
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80))); // lq
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64))); // lq
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48))); // lq
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32))); // lq
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16))); // lq
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0))); // ld
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
        }

        // func_003DE6A8 | start: 0x003DE6A8 | end: 0x003DE700
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003DE6A8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3DE6A8u, ctx, ram)) return;
            // The 32-bit address stored in the slot replaces register 4, in the delay slot, as
            // sub_0047CA6C's only argument; that call's register 2 is returned unchanged.
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); // sd
            ctx->SetU64(31, 4056760ul); // jal
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0)); // lw
            sub_0047CA6C(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0))); // ld
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
        }

        // func_003DE6C8 | start: 0x003DE6C8 | end: 0x003DE700
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003DE6C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3DE6C8u, ctx, ram)) return;
            // A leaf with no frame that never changes register 31; register 3 walks the bytes
            // starting at the address stored in the slot.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0)); // lw
            while (true)
            {
                // The signed load tests for the zero terminator, and the unsigned load of the same
                // byte in the delay slot supplies the value for the range test.
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0)); // lb
                bool cond_L_003DE6E0 = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0)); // lbu
                if (!cond_L_003DE6E0)
                {
                    break;
                }
                // The unsigned test of byte minus 97 below 26 accepts only bytes 97 to 122, ASCII
                // 'a' to 'z': byte 98 gives 1 and becomes 66, while byte 65 gives -32, which is a
                // huge unsigned value and fails.
                ctx->SetS32(2, ctx->GetS32(5) + -97);
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 26 ? 1 : 0));
                bool cond_L_003DE6D8 = ctx->GetU64(2) == ctx->GetU64(0); // beq
                // Byte minus 32 is computed on both paths but written back only when the range
                // test passed.
                ctx->SetS32(2, ctx->GetS32(5) + -32);
                if (!cond_L_003DE6D8)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 0, (byte)ctx->GetU32(2)); // sb
                }
                ctx->SetS32(3, ctx->GetS32(3) + 1);
            }
            // Returns the slot address it was given, not the walked pointer.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // or
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
        }

        // func_003DE700 | start: 0x003DE700 | end: 0x003DE730
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003DE700(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3DE700u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16)); // sq
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); // sd
            // Register 16 keeps the slot address so it can be returned, while sub_0047DF10 gets
            // the address stored in the slot.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // or
            ctx->SetU64(31, 4056856ul); // jal
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0)); // lw
            sub_0047DF10(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // or
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0))); // ld
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16))); // lq
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
        }

        // func_003DE730 | start: 0x003DE730 | end: 0x003DE778
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003DE730(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3DE730u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            // Register 17 takes the default address here and is written into the slot on both
            // paths.
            ctx->SetS32(2, 4849664);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16)); // sq
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17)); // sq
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // or
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); // sd
            ctx->SetS32(17, ctx->GetS32(2) + -696);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0)); // lw
            // A slot that already holds the default is just rewritten; otherwise sub_003DE508 gets
            // the slot (register 4 unchanged) and its old value first, and the slot is reset only
            // after that call.
            bool cond_L_003DE760 = ctx->GetU64(5) == ctx->GetU64(17); // beq
            if (cond_L_003DE760)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(17)); // sw
            }
            else
            {
                ctx->SetU64(31, 4056928ul); // jal
                sub_003DE508(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(17)); // sw
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32))); // lq
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16))); // lq
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0))); // ld
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
        }

        // func_003DE778 | start: 0x003DE778 | end: 0x003DE7D8
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003DE778(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3DE778u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); // sd
            // Register 4 is replaced by the address stored in the slot; register 5 is used
            // directly as an address, not as a slot.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0)); // lw
            // Result: when the slot's first byte is 0, the result is 0 if register 5 is zero or
            // points at a 0 byte, else -1; when it is nonzero, the result is 1 in that case, else
            // sub_0047C808's result for both addresses.
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 0)); // lb
            bool cond_L_003DE78C = ctx->GetU64(2) == ctx->GetU64(0); // beq
            if (cond_L_003DE78C)
            {
                cond_L_003DE78C = ctx->GetU64(5) == ctx->GetU64(0); // beq
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // or
                if (!cond_L_003DE78C)
                {
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 0)); // lb
                    // The -1 is loaded in the delay slot and kept only when the byte at register 5
                    // is nonzero; a zero byte replaces it with 0.
                    bool cond_L_003DE7AC = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne
                    ctx->SetS32(2, -1);
                    if (!cond_L_003DE7AC)
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // or
                    }
                }
            }
            else
            {
                cond_L_003DE78C = ctx->GetU64(5) == ctx->GetU64(0); // beq
                ctx->SetS32(2, 1);
                if (!cond_L_003DE78C)
                {
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 0)); // lb
                    bool cond_L_003DE7AC = ctx->GetU64(2) == ctx->GetU64(0); // beq
                    // With register 2 preset to 1, skipping the call returns 1; when sub_0047C808
                    // runs, its register 2 becomes the result.
                    ctx->SetS32(2, 1);
                    if (!cond_L_003DE7AC)
                    {
                        ctx->SetU64(31, 4057032ul); // jal
                        sub_0047C808(ctx, ram);
                    }
                }
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0))); // ld
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
        }

        // func_003DE7D8 | start: 0x003DE7D8 | end: 0x003DE838
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003DE7D8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3DE7D8u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); // sd
            // Same three-way rules as sub_003DE778, but sub_0047DE90 decides when both first bytes
            // are nonzero.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0)); // lw
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 0)); // lb
            bool cond_L_003DE7EC = ctx->GetU64(2) == ctx->GetU64(0); // beq
            if (cond_L_003DE7EC)
            {
                cond_L_003DE7EC = ctx->GetU64(5) == ctx->GetU64(0); // beq
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // or
                if (!cond_L_003DE7EC)
                {
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 0)); // lb
                    bool cond_L_003DE80C = !(ctx->GetU64(2) == ctx->GetU64(0)); // bne
                    // The -1 survives only when the byte at register 5 is nonzero, matching
                    // sub_003DE778.
                    ctx->SetS32(2, -1);
                    if (!cond_L_003DE80C)
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // or
                    }
                }
            }
            else
            {
                cond_L_003DE7EC = ctx->GetU64(5) == ctx->GetU64(0); // beq
                ctx->SetS32(2, 1);
                if (!cond_L_003DE7EC)
                {
                    ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 0)); // lb
                    bool cond_L_003DE80C = ctx->GetU64(2) == ctx->GetU64(0); // beq
                    ctx->SetS32(2, 1);
                    if (!cond_L_003DE80C)
                    {
                        ctx->SetU64(31, 4057128ul); // jal
                        sub_0047DE90(ctx, ram);
                    }
                }
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0))); // ld
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
        }

        // func_003DE838 | start: 0x003DE838 | end: 0x003DE8B8
        [MethodImpl(MethodImplOptions.AggressiveOptimization)]
        public static unsafe void sub_003DE838(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3DE838u, ctx, ram)) return;
            // The 64-byte frame keeps registers 16 and 17 at offsets 48 and 32 and the return
            // address at 16, which leaves offsets 0–15 free for a temporary slot.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            ctx->SetS32(2, -1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16)); // sq
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17)); // sq
            ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0)); // or
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31)); // sd
            // A fourth argument of -1 takes the direct path; any other value is kept in register
            // 16 for sub_003DE8B0.
            bool cond_L_003DE860 = ctx->GetU64(16) != ctx->GetU64(2); // bne
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // or
            if (!cond_L_003DE860)
            {
                // The source is the word read through register 5 plus the offset in register 6, so
                // a stored 4096 with offset 4 gives 4100; sub_003DE540 then fills the caller's
                // slot in register 4 directly.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0)); // lw
                ctx->SetU64(31, 4057188ul); // jal
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                sub_003DE540(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0)); // or
            }
            else
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0)); // lw
                // On this path sub_003DE540 fills the temporary slot at the stack pointer instead
                // of the caller's slot.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or
                ctx->SetU64(31, 4057212ul); // jal
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(6));
                sub_003DE540(ctx, ram);
                // sub_003DE8B0 gets the caller's slot, the temporary slot and the saved fourth
                // argument.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // or
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // or
                ctx->SetU64(31, 4057228ul); // jal
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); // or
                sub_003DE8B0(ctx, ram);
                // The temporary slot's address and current word go to sub_003DE4A8, which calls
                // sub_003DE508 unless the word is the default address.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)); // lw
                ctx->SetU64(31, 4057240ul); // jal
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // or
                sub_003DE4A8(ctx, ram);
                // Both paths return the caller's slot address from register 17.
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0)); // or
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48))); // lq
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32))); // lq
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16))); // ld
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
        }
    }
}

/*
 * Five routines run against a CpuContext register file and a flat RAM buffer: register 29 is the
 * stack pointer, 31 the return address, 4 to 11 carry arguments, 2 carries the result, and adding
 * register 0 acts as a plain copy. Each one sets up a stack frame, saves the 128-bit contents of
 * the registers it will overwrite along with register 31, calls other sub_ methods, restores
 * everything, and passes control to RuntimeDispatcher.OnReturn. sub_00384760 and sub_00384920 read
 * the last entries of an array whose count and base pointer sit at a fixed global. Both hold a
 * halfword-counted record through a stack slot around calls and release it through sub_003AD7F8
 * once its count reaches zero. The other three read or change bit 25 of the word at offset 0x1C in
 * the block pointed to from offset 0x4C of their argument. On at least one path, every routine
 * returns the word at 0x530000+0xFFFFABEC in register 2.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_00384760(CpuContext* ctx, byte* ram)
        {
            // If CheckEntry returns true for this entry address, the method returns at once
            // without moving the stack pointer or touching the frame.
            if (RuntimeDispatcher.CheckEntry(0x384760, ctx, ram)) return;
            // The frame is 160 bytes; registers 16 to 21 go to sp+64 through sp+144 and register
            // 31 goes to sp+48, and the epilogue reads them back from the same slots.
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            // Register 2 holds the constant 2 for the test on argument register 5: only a1 equal
            // to 2 runs the main path, and any other value returns the global word directly.
            ctx->SetS32(2, 2);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
            // a0 is copied into register 20 so it survives the calls below; later it is read at
            // +0x4C and passed on in register 9.
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
            bool argsEqual = ctx->GetU64(5) == ctx->GetU64(2);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
            if (!argsEqual)
            {
                ctx->SetS32(3, 0x530000);
                // The uint addition wraps, so the address read is 0x530000 minus 0x5414.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFABEC));
            }
            else
            {
                ctx->SetS32(2, 0x530000);
                ctx->SetS32(21, 0x530000);
                // 26280 is 0x66A8, and 0x10000 minus 0x9958 is also 0x66A8, so register 2 after
                // the next line is the same address as this count word; the array base pointer is
                // read from that address plus 8.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9958));
                ctx->SetS32(2, ctx->GetS32(2) + -26280);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetS32(3, ctx->GetS32(4) + -1);
                ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                // With a count of 3, register 18 gets array[2] (the last entry) and a0 gets
                // array[1] from base+(3-1)*4-4; a count below 2 would index before the base.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xFFFFFFFC));
                ctx->SetU64(31, 3688396ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFC));
                // The result of sub_003A8700 is kept in register 19 and passed, plus 16384, in
                // register 6 to sub_00393C88.
                sub_003A8700(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0xFFFF9918));
                ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 3688412ul);
                ctx->SetS32(5, 64);
                // sub_003AD6B8 receives the word at 0x530000+0xFFFF9918 and 64; sub_003AD7F8 later
                // gets the same first argument. The pointer it returns is filled in as 5 at +0,
                // zero at +8, +12 and +16, and a word reached through four chained loads from
                // a0+0x4C at +4.
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(7, 0x4A0000);
                ctx->SetS32(2, 5);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                ctx->SetS32(17, ctx->GetS32(29) + 32);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
                ctx->SetS32(8, ctx->GetS32(7) + -2520);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x4C));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x18));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(3));
                // The stack slot sp+32 gets address 0x4A0000-2520, the same address as
                // 0x4A0000+0xFFFFF628 after the wrap. The halfword count there is raised by one
                // before the slot's address goes to sub_003A8AC8 in register 5, and the matching
                // decrement comes after sub_00393C88.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(8));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 0xFFFFF628));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                ctx->SetU64(31, 3688500ul);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(7) + 0xFFFFF628, (ushort)ctx->GetU32(2));
                sub_003A8AC8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x4C));
                ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                // Floating-point register 12 is set to all-zero bits, which reads as 0.0f.
                ctx->SetFpuBits(12, ctx->GetU32(0));
                ctx->SetS32(6, ctx->GetS32(19) + 16384);
                ctx->SetS32(4, ctx->GetS32(4) + 36);
                ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(9, ctx->GetU64(20) + ctx->GetU64(0));
                // Four words at sp+0, +8, +16 and +24, below the saved area, are zeroed before the
                // call; registers 5, 10 and 11 are set to 0, 1 and -1.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
                ctx->SetS32(10, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
                ctx->SetU64(31, 3688560ul);
                ctx->SetS32(11, -1);
                sub_00393C88(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // The top seven bits of the first word of the result are tested. For 0x18000010,
                // the shift gives 12, minus 12 is 0, and 0 < 8 is in range, so bit 4 yields a flag
                // of 1. A top value of 20 gives 8 and fails; values below 12 go negative and also
                // fail the unsigned compare.
                ctx->SetS32(2, (int)ctx->GetU32(3) >>> 25);
                ctx->SetS32(2, ctx->GetS32(2) + -12);
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 8ul) ? 1 : 0));
                bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                if (!outOfRange)
                {
                    ctx->SetS32(2, ctx->GetS32(3) >> 4);
                    ctx->SetU64(4, ctx->GetU64(2) & 1ul);
                }
                bool flagClear = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!flagClear)
                {
                    // When the flag is set, 1 is written at +0x2C of the block pointed to by the
                    // result's +0x4C word.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4C));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x2C, ctx->GetU32(2));
                }
                bool resultNull = ctx->GetU64(16) == ctx->GetU64(0);
                // The record pointer is read back from sp+32 instead of reusing register 8,
                // because the slot's address was given to sub_003A8AC8.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x20));
                bool released;
                if (!resultNull)
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    // The 16-bit mask decides release: a count of 1 drops to 0 and is released; a
                    // count of 0 becomes 0xFFFF and is not.
                    ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
                    bool stillInUse = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                    released = !stillInUse;
                    if (released)
                    {
                        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                    }
                }
                else
                {
                    // When sub_00393C88 returned zero, register 16 is replaced by the global word,
                    // so that word becomes the method's result while the record is still released
                    // the same way.
                    ctx->SetS32(2, 0x530000);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFABEC));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                    ctx->SetU64(2, ctx->GetU64(3) & 65535ul);
                    bool stillInUse = !(ctx->GetU64(2) == ctx->GetU64(0));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(3));
                    released = !stillInUse;
                    if (released)
                    {
                        ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                    }
                }
                if (released)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0xFFFF9918));
                    ctx->SetU64(31, 3688692ul);
                    // sub_003AD7F8 gets the global allocator-style word, the record pointer still
                    // in register 5, and the halfword at record+4 plus 9.
                    ctx->SetS32(6, ctx->GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }
                // Register 16, either the object from sub_00393C88 or the fallback word, becomes
                // the return value.
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
            // Register 31 was overwritten by every call, so it is restored from sp+48 before the
            // frame is popped and OnReturn receives it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// When a1 is positive, this takes the last entry of the same global array, holds the
        /// 0x4A0000-2520 record through stack slot sp+0, and calls sub_003A8AC8 and then
        /// sub_00364F30. It then drops the record and always returns the global word.
        /// </summary>
        public static unsafe void sub_00384920(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x384920, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            // The test is a signed 64-bit compare on register 5, so zero or a negative a1 skips
            // all the work and only loads the return value.
            bool notPositive = ctx->GetS64(5) <= 0L;
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            if (!notPositive)
            {
                ctx->SetS32(16, 0x530000);
                ctx->SetS32(6, 0x4A0000);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFF9958));
                ctx->SetS32(7, ctx->GetS32(6) + -2520);
                ctx->SetS32(16, ctx->GetS32(16) + -26280);
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0xFFFFF628));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                // With a count of 4, register 3 is base+16 and the load at -4 reads array[3], the
                // last entry.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFC));
                // The increment is written back before the call, and sp+0 holds the record pointer
                // whose address (sp) goes to sub_003A8AC8 in register 5.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 0xFFFFF628, (ushort)ctx->GetU32(2));
                ctx->SetU64(31, 3688820ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(7));
                sub_003A8AC8(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 3688840ul);
                ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                // sub_00364F30 gets the count word's address (0x530000-26280) in a0, the original
                // a0 in a1, zero in a2, and the stack slot's address in a3.
                sub_00364F30(ctx, ram);
                // The record pointer is reread from the slot, and the count is decremented with
                // the same 16-bit rule as in sub_00384760, so only a drop to exactly zero calls
                // sub_003AD7F8.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
                bool stillInUse = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                if (!stillInUse)
                {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                    ctx->SetS32(2, 0x530000);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9918));
                    ctx->SetU64(31, 3688884ul);
                    ctx->SetS32(6, ctx->GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }
            }
            ctx->SetS32(3, 0x530000);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            // On both paths the return value is the word at 0x530000+0xFFFFABEC.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFABEC));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Clears bit 25 of the word at [a0+0x4C]+0x1C when sub_003ACD28 reports 13 or 18 and, for
        /// that kind, sub_003ACE70 returns zero.
        /// </summary>
        public static unsafe void sub_003849D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3849D0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 3688944ul);
            // Register 18 is the match flag and starts at 0; register 4 still holds a0 for the
            // first sub_003ACD28 call.
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003ACD28(ctx, ram);
            ctx->SetS32(3, 13);
            bool kindDiffers = !(ctx->GetU64(2) == ctx->GetU64(3));
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (!kindDiffers)
            {
                ctx->SetU64(31, 3688964ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACE70(ctx, ram);
                // The unsigned "< 1" test turns a zero result into 1 and any other result into 0.
                ctx->SetU64(17, (ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0));
            }
            if (!(ctx->GetU64(17) == ctx->GetU64(0)))
            {
                ctx->SetS32(18, 1);
            }
            else
            {
                // The second query for kind 18 runs whenever the first test did not set the flag,
                // including when the kind was 13 but sub_003ACE70 returned nonzero.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3688988ul);
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003ACD28(ctx, ram);
                ctx->SetS32(3, 18);
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    ctx->SetU64(31, 3689008ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACE70(ctx, ram);
                    ctx->SetU64(17, (ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0));
                }
                if (!(ctx->GetU64(17) == ctx->GetU64(0)))
                {
                    ctx->SetS32(18, 1);
                }
            }
            bool noMatch = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetS32(3, 0x530000);
            if (!noMatch)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4C));
                // -33619968 is 0xFDFF0000, and OR-ing 0xFFFF gives 0xFDFFFFFF, a mask that clears
                // only bit 25: 0x02000001 becomes 0x00000001.
                ctx->SetS32(3, -33619968);
                ctx->SetU64(3, ctx->GetU64(3) | 65535ul);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x1C));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x1C, ctx->GetU32(2));
                // Register 3 is set back to 0x530000 because the mask overwrote it and the
                // epilogue uses it as the base for the return value.
                ctx->SetS32(3, 0x530000);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            // The same global word is returned whether or not the bit was changed.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFABEC));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Runs the same kind 13 or 18 test as sub_003849D0 but sets bit 25 of the word at
        /// [a0+0x4C]+0x1C instead of clearing it.
        /// </summary>
        public static unsafe void sub_00384A80(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x384A80, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 3689120ul);
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003ACD28(ctx, ram);
            ctx->SetS32(3, 13);
            bool kindDiffers = !(ctx->GetU64(2) == ctx->GetU64(3));
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (!kindDiffers)
            {
                ctx->SetU64(31, 3689140ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACE70(ctx, ram);
                ctx->SetU64(17, (ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0));
            }
            if (!(ctx->GetU64(17) == ctx->GetU64(0)))
            {
                ctx->SetS32(18, 1);
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3689164ul);
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003ACD28(ctx, ram);
                ctx->SetS32(3, 18);
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    ctx->SetU64(31, 3689184ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003ACE70(ctx, ram);
                    ctx->SetU64(17, (ulong)((ctx->GetU64(2) < 1ul) ? 1 : 0));
                }
                if (!(ctx->GetU64(17) == ctx->GetU64(0)))
                {
                    ctx->SetS32(18, 1);
                }
            }
            bool noMatch = ctx->GetU64(18) == ctx->GetU64(0);
            // 33554432 is 1 shifted left 25, so the OR turns 0x00000001 into 0x02000001 and leaves
            // a word that already has the bit unchanged.
            ctx->SetS32(3, 33554432);
            if (!noMatch)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4C));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x1C));
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x1C, ctx->GetU32(2));
            }
            // Register 3 held the bit mask, so it is reloaded with 0x530000 here on both paths
            // before the return value is read.
            ctx->SetS32(3, 0x530000);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFABEC));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        /// <summary>
        /// Calls sub_0038C578 with a0 and one more than the word at +24 of its +0x4C block, then
        /// clears bit 25 of that block's +0x1C word, and returns the global word.
        /// </summary>
        public static unsafe void sub_00384B28(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x384B28, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4C));
            // With 7 stored at +24, sub_0038C578 receives 8 in register 5; a0 still holds the
            // argument for the call.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
            ctx->SetU64(31, 3689288ul);
            ctx->SetS32(5, ctx->GetS32(5) + 1);
            sub_0038C578(ctx, ram);
            // The +0x4C pointer is read again after the call instead of reusing register 2, which
            // the call result overwrote.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4C));
            ctx->SetS32(4, -33619968);
            // The mask is 0xFDFFFFFF, as in sub_003849D0, so only bit 25 of the +0x1C word is
            // cleared.
            ctx->SetU64(4, ctx->GetU64(4) | 65535ul);
            ctx->SetS32(5, 0x530000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x1C));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0xFFFFABEC));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
            // Registers 16 and 31 are restored before the final store; that store uses only
            // registers 6 and 3, which the restore does not change.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x1C, ctx->GetU32(3));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}

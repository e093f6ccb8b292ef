/*
 * Each method works on a CpuContext register file and the flat ram buffer: register 29 is the
 * stack pointer, register 31 holds the return address handed to RuntimeDispatcher.OnReturn, inputs
 * arrive in registers 4 to 7 and results leave in register 2. Two methods walk an index range from
 * the third input to the fourth, which must stay below 49. For each index they call the
 * sub_002561xx routines on stack scratch slots to obtain an entry address. One of them then fills
 * the entry's halfword from a table in the second input, and the other passes that halfword to
 * sub_00251430. A third method initialises an object's fields through several calls and zeroes a
 * run of words near its end, while the remaining methods read those fields back or act on the
 * object when a flag bit is set.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Function: sub_00250A00 at 0x250a00
        // Stack frame: 224 bytes
        public static unsafe void sub_00250A00(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the method returns at once, before any register or
            // stack change; every method below starts the same way.
            if (RuntimeDispatcher.CheckEntry(0x250A00, ctx, ram)) return;

            // Carves a 224-byte frame. Saved registers 16 to 22 go at offsets 112 to 208 and
            // register 31 at offset 96. Offsets 0 to 80 are scratch slots whose addresses are
            // passed to the callees.
            ctx->SetS32(29, ctx->GetS32(29) + -224);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(20));
            // Register 19 keeps the fourth input (the last index) and register 20 keeps the first
            // input for the whole loop, because registers 4 to 7 are reused as call arguments.
            ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(16));
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(22));
            // A zero second input skips all work, so the method only restores registers and
            // returns.
            bool a1IsZero = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
            // These flags mark registers that an early-exit branch has already reloaded, so the
            // shared epilogue does not read them a second time.
            bool skipS0Restore = false;
            bool skipS1Restore = false;
            if (!a1IsZero)
            {
                bool startNegative = ctx->GetS64(6) < 0L;
                // Register 16 is reloaded here, ahead of the branch, so an early exit can set
                // skipS0Restore; register 17 is handled the same way further down.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
                if (startNegative)
                {
                    skipS0Restore = true;
                }
                else
                {
                    // The last index must be below 49 and not below the start index. For example,
                    // start 3 and end 5 runs three passes for indices 3, 4 and 5, while end 49 or
                    // end 2 does nothing.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(19) < 49L ? 1 : 0));
                    bool endTooLarge = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
                    if (endTooLarge)
                    {
                        skipS0Restore = true;
                        skipS1Restore = true;
                    }
                    else
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(6) ? 1 : 0));
                        bool endBeforeStart = ctx->GetU64(2) != ctx->GetU64(0);
                        // The current index lives in the stack slot at offset 80 rather than in a
                        // register, because its address (kept in register 17) is passed to
                        // sub_00256118. It is reread after every call.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(6));
                        if (endBeforeStart)
                        {
                            skipS0Restore = true;
                            skipS1Restore = true;
                        }
                        else
                        {
                            // Register 22 is the base of a 16-bit table at offset 108 of the
                            // second input; each entry is read at the index times two.
                            ctx->SetS32(22, ctx->GetS32(5) + 108);
                            ctx->SetS32(18, ctx->GetS32(20) + 4);
                            ctx->SetS32(17, ctx->GetS32(29) + 80);
                            ctx->SetS32(21, ctx->GetS32(29) + 32);
                            bool keepLooping;
                            do
                            {
                                // The first call passes sub_00256118 the slot at offset 0, the
                                // first input plus 4, and the index slot address. Register 16 is
                                // cleared as the flag that decides whether the extra call sequence
                                // below runs.
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x250A74ul);
                                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_00256118(ctx, ram);
                                ctx->SetS32(4, ctx->GetS32(29) + 16);
                                ctx->SetU64(31, 0x250A80ul);
                                ctx->SetS32(5, ctx->GetS32(20) + 8);
                                // sub_002560F8 fills the slot at offset 16 from the first input
                                // plus 8, and the words at offsets 0 and 16 are then compared.
                                sub_002560F8(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                                // Equal words set the flag directly. Otherwise sub_00256158
                                // returns an address in register 2, and the flag is set only when
                                // the current index is less than the word stored there, using a
                                // signed compare.
                                if (ctx->GetU64(3) == ctx->GetU64(2))
                                {
                                    ctx->SetS32(16, 1);
                                }
                                else
                                {
                                    ctx->SetU64(31, 0x250A98ul);
                                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                    sub_00256158(ctx, ram);
                                    // Register 2 from sub_00256158 is used as an address: its
                                    // first word is the value the index is compared against.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                                    if (ctx->GetU64(2) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(16, 1);
                                    }
                                }
                                bool flagClear = ctx->GetU64(16) == ctx->GetU64(0);
                                ctx->SetS32(4, ctx->GetS32(29) + 48);
                                if (!flagClear)
                                {
                                    // With the flag set, sub_00256108 fills offset 48 from the
                                    // slot at offset 0. A record at offset 64 is built from the
                                    // current index word and a zero halfword at offset 68.
                                    // sub_00256168 is then called with offset 32, the first input
                                    // plus 4, offset 48 and offset 64, and the word it leaves at
                                    // offset 32 replaces the slot at offset 0.
                                    ctx->SetU64(31, 0x250ABCul);
                                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                    sub_00256108(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 68u, (ushort)ctx->GetU32(0));
                                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(3));
                                    ctx->SetS32(6, ctx->GetS32(29) + 48);
                                    ctx->SetU64(31, 0x250ADCul);
                                    ctx->SetS32(7, ctx->GetS32(29) + 64);
                                    sub_00256168(ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                                }
                                // On either path, sub_00256158 on slot 0 returns an address in
                                // register 2. The table halfword for the current index is stored 4
                                // bytes past that address; for index 5 it is read from the second
                                // input plus 118.
                                ctx->SetU64(31, 0x250AECul);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00256158(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                                ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
                                ctx->SetS32(3, ctx->GetS32(22) + ctx->GetS32(3));
                                ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 4u, (ushort)ctx->GetU32(4));
                                // The index is reloaded from its slot, because its address was
                                // handed to callees, then incremented and written back. The loop
                                // repeats while the new index does not exceed the last index.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                                ctx->SetS32(2, ctx->GetS32(2) + 1);
                                ctx->SetU64(3, (ulong)(ctx->GetS64(19) < ctx->GetS64(2) ? 1 : 0));
                                keepLooping = ctx->GetU64(3) == ctx->GetU64(0);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(2));
                            } while (keepLooping);
                        }
                    }
                }
            }
            // On the full loop path both flags stay false, so registers 16 and 17 are restored
            // here together with the others.
            if (!skipS0Restore)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            }
            if (!skipS1Restore)
            {
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            }
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            // Register 31 is reloaded from offset 96 before the frame is released, since the
            // nested calls overwrote it.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetS32(29, ctx->GetS32(29) + 224);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // Function: sub_00250B40 at 0x250b40
        // Stack frame: 240 bytes
        public static unsafe void sub_00250B40(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x250B40, ctx, ram)) return;

            // Carves a 240-byte frame. Registers 16 to 19 are saved at offsets 224 down to 176,
            // registers 20 to 23 at offsets 160 down to 112, and register 31 at offset 96.
            ctx->SetS32(29, ctx->GetS32(29) + -240);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
            // Register 20 holds the last index, register 21 the second input and register 22 the
            // first input across the loop.
            ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
            ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
            ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23));
            // Uses the same guards as sub_00250A00: a nonzero second input, a start index that is
            // not negative, and a last index below 49 that is not below the start.
            bool a1IsZero = ctx->GetU64(21) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
            bool skipS0Restore = false;
            if (!a1IsZero)
            {
                bool startNegative = ctx->GetS64(6) < 0L;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
                if (startNegative)
                {
                    skipS0Restore = true;
                }
                else
                {
                    ctx->SetU64(2, (ulong)(ctx->GetS64(20) < 49L ? 1 : 0));
                    bool endTooLarge = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 16 is reused as a copy of the current index, so the epilogue
                    // reloads it on every path except a negative start, where it was already
                    // reloaded above.
                    ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
                    if (!endTooLarge)
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetS64(20) < ctx->GetS64(16) ? 1 : 0));
                        bool endBeforeStart = ctx->GetU64(2) != ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(6));
                        if (!endBeforeStart)
                        {
                            // The setup mirrors sub_00250A00. Register 19 is the first input plus
                            // 4, register 18 the index slot address, register 23 offset 32, and
                            // register 17 the flag; no table base is set up here.
                            ctx->SetS32(19, ctx->GetS32(22) + 4);
                            ctx->SetS32(18, ctx->GetS32(29) + 80);
                            ctx->SetS32(23, ctx->GetS32(29) + 32);
                            bool keepLooping;
                            do
                            {
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x250BBCul);
                                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                                // The same sequence as in sub_00250A00 produces the entry address,
                                // using the slots at offsets 0, 16, 32, 48 and 64.
                                sub_00256118(ctx, ram);
                                ctx->SetS32(4, ctx->GetS32(29) + 16);
                                ctx->SetU64(31, 0x250BC8ul);
                                ctx->SetS32(5, ctx->GetS32(22) + 8);
                                sub_002560F8(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                                if (ctx->GetU64(3) == ctx->GetU64(2))
                                {
                                    ctx->SetS32(17, 1);
                                }
                                else
                                {
                                    ctx->SetU64(31, 0x250BE0ul);
                                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                    sub_00256158(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                                    if (ctx->GetU64(2) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(17, 1);
                                    }
                                }
                                bool flagClear = ctx->GetU64(17) == ctx->GetU64(0);
                                ctx->SetS32(4, ctx->GetS32(29) + 48);
                                if (!flagClear)
                                {
                                    ctx->SetU64(31, 0x250C04ul);
                                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                    sub_00256108(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                                    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 68u, (ushort)ctx->GetU32(0));
                                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(3));
                                    ctx->SetS32(6, ctx->GetS32(29) + 48);
                                    ctx->SetU64(31, 0x250C24ul);
                                    ctx->SetS32(7, ctx->GetS32(29) + 64);
                                    sub_00256168(ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                                }
                                ctx->SetU64(31, 0x250C34ul);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_00256158(ctx, ram);
                                // Unlike sub_00250A00, this reads the halfword 4 bytes past the
                                // returned address, sign-extends it, and passes it as the third
                                // argument to sub_00251430, with the second input and the current
                                // index as the first two. For example, index 7 with a stored -2
                                // calls it with (second input, 7, -2).
                                ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u));
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x250C44ul);
                                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                                sub_00251430(ctx, ram);
                                // The incremented index goes both to register 16 and to its slot.
                                // The loop stops once the index passes the last index in register
                                // 20.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                                ctx->SetS32(2, ctx->GetS32(2) + 1);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(3, (ulong)(ctx->GetS64(20) < ctx->GetS64(16) ? 1 : 0));
                                keepLooping = ctx->GetU64(3) == ctx->GetU64(0);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(2));
                            } while (keepLooping);
                        }
                    }
                }
            }
            if (!skipS0Restore)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetS32(29, ctx->GetS32(29) + 240);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // Function: sub_00250C88 at 0x250c88
        // Stack frame: 48 bytes
        public static unsafe void sub_00250C88(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x250C88, ctx, ram)) return;

            // Register 16 holds the first input, an object pointer, for the whole method, and it
            // is returned in register 2 at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            // sub_00262B80 is called with the object plus 36, the object plus 44 and the count 64.
            // The word at offset 12 and the halfwords at offsets 28 and 30 are zeroed while these
            // arguments are set up.
            ctx->SetS32(6, 64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(5, ctx->GetS32(16) + 44);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(16) + 36);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 28u, (ushort)ctx->GetU32(0));
            // Register 17 keeps the object plus 208. That address is passed to sub_0024FFA8, and
            // its word at offset 64 (object offset 272) is cleared last.
            ctx->SetS32(17, ctx->GetS32(16) + 208);
            ctx->SetU64(31, 0x250CBCul);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 30u, (ushort)ctx->GetU32(0));
            sub_00262B80(ctx, ram);
            ctx->SetU64(31, 0x250CC4ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0024FFA8(ctx, ram);
            // The word at offset 32 is set to 1 before sub_001DF4E8 runs, and that call's result
            // is stored at offset 16, which sub_00250D68 and sub_00250DD0 read later.
            ctx->SetS32(2, 1);
            ctx->SetU64(31, 0x250CD0ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(2));
            sub_001DF4E8(ctx, ram);
            ctx->SetS32(3, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
            // A nonzero word at this fixed address selects the direct path. Otherwise a record
            // pointer is read from a second fixed address. The record's signed halfword at offset
            // 24 is added to that address plus 2048 to form the first argument, and its word at
            // offset 28 is the function address called through CallIndirect.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 9632u));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, ctx->GetS32(16) + 340);
            }
            else
            {
                ctx->SetS32(4, 5308416);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 2048u));
                ctx->SetS32(4, ctx->GetS32(4) + 2048);
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                uint target = ctx->GetU32(5);
                ctx->SetU64(31, 0x250D00ul);
                ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // Register 4 ends as the object plus 340 on both paths. After the indirect call it
                // has to be recomputed, because the called code is free to reuse register 4.
                ctx->SetS32(4, ctx->GetS32(16) + 340);
            }
            // Each loop writes 16 zero words, stepping down by 4 while the counter runs from 15 to
            // -1. The first loop clears object offsets 336 down to 276. The second starts at 340
            // plus 60 and clears 400 down to 340, so offsets 276 through 403 end up zero.
            ctx->SetS32(3, 15);
            ctx->SetS32(2, ctx->GetS32(16) + 336);
            bool moreFirst;
            do
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                moreFirst = ctx->GetS64(3) >= 0L;
                ctx->SetS32(2, ctx->GetS32(2) + -4);
            } while (moreFirst);
            ctx->SetS32(2, ctx->GetS32(4) + 60);
            ctx->SetS32(3, 15);
            bool moreSecond;
            do
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                moreSecond = ctx->GetS64(3) >= 0L;
                ctx->SetS32(2, ctx->GetS32(2) + -4);
            } while (moreSecond);
            // Clears the word at object offset 272, then returns the object pointer in register 2.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64u, ctx->GetU32(0));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // Function: sub_00250D68 at 0x250d68
        // Stack frame: 48 bytes
        public static unsafe void sub_00250D68(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x250D68, ctx, ram)) return;

            // Register 17 keeps the first input (the object) and register 16 the second input,
            // whose bit 0 is tested after the first call.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(31, 0x250D88ul);
            // sub_001DF528 receives the word at object offset 16, the value sub_00250C88 stores
            // there from sub_001DF4E8.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            sub_001DF528(ctx, ram);
            // Only bit 0 of the second input matters: a value of 3 runs the extra calls and a
            // value of 2 does not. Register 16 is reloaded right after the test because the mask
            // overwrote it.
            ctx->SetU64(16, ctx->GetU64(16) & 1ul);
            bool bitClear = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            if (!bitClear)
            {
                ctx->SetU64(31, 0x250D9Cul);
                // sub_003BD250 is called without new arguments being set. Its register 2 result
                // becomes the first argument to sub_003BFF60, and the object becomes the second.
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x250DA8ul);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // Function: sub_00250DD0 at 0x250dd0
        // Stack frame: 0 bytes
        public static unsafe void sub_00250DD0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x250DD0, ctx, ram)) return;
            // A frameless leaf: returns the word at offset 16 of the object in register 4, the
            // field that sub_00250C88 fills.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // Function: sub_00250DD8 at 0x250dd8
        // Stack frame: 0 bytes
        public static unsafe void sub_00250DD8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x250DD8, ctx, ram)) return;
            // Returns the constant 9 in register 2 without touching memory or the stack.
            ctx->SetS32(2, 9);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // Function: sub_00250DE0 at 0x250de0
        // Stack frame: 0 bytes
        public static unsafe void sub_00250DE0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x250DE0, ctx, ram)) return;
            // A frameless leaf: returns the word at offset 8 of the object in register 4.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

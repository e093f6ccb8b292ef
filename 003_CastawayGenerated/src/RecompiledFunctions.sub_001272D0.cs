/*
 * Runs two passes over index values, 27 to 38 and then 26 to 38, for the object whose pointer
 * arrives in register 4 and is kept in register 17. Each index is mapped through sub_00143BD8 to a
 * byte that picks a 44-byte record at object offset 136. The first pass takes records whose +136
 * word is zero: it cycles sub_00125F38, sub_001275F8 and sub_00128340, then makes a chain of
 * table-dispatched calls and walks a pointer list. The second pass, with word +688 set to 1, takes
 * records whose +136 word is zero and whose +140 word is nonzero, and uses the same three-call
 * cycle. The current index is written to +680 and the mapped byte to +684 before each record's
 * work, so called routines can read them.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Diagnostics.CodeAnalysis;
using Castaway.Core;

#pragma warning disable CS0428
#pragma warning disable CS8500
#pragma warning disable CS0219
#pragma warning disable CS0414
#pragma warning disable CS0162
#pragma warning disable CS1716
#pragma warning disable SYSLIB1054
#pragma warning disable CA1501
#pragma warning disable CA1513
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_001272D0(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher's entry check returns true, the whole body is skipped, including
            // the frame setup, so no register is saved and no field is written.
            if (RuntimeDispatcher.CheckEntry(1209040u, ctx, ram)) return;
            // Register 29 serves as the stack pointer. The 192 bytes reserved here hold the save
            // slots at +32 through +176 and the scratch record at +0 through +20, and they are
            // released just before OnReturn.
            ctx->SetS32(29, ctx->GetS32(29) + -192);
            ctx->SetS32(2, 4915200);
            // Full 128-bit stores keep the upper halves of the registers this function reuses; the
            // reads at the end use the same slots.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
            ctx->SetS32(3, 4915200);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
            // Register 17 holds the object pointer from here on, and every field offset below,
            // such as 672, 676, 680, 684, 688 and 696, is relative to it.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(21));
            ctx->SetS32(16, 27);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(22));
            ctx->SetS32(21, 1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(23));
            // Register 22 points at the +136 word of record 0, which the second pass uses as the
            // base for its occupancy check.
            ctx->SetS32(22, ctx->GetS32(17) + 136);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(30));
            // Registers 23 and 30 are taken from the same constant base with different negative
            // offsets. Register 23 later becomes the scratch record's table pointer, and register
            // 30 replaces it after the list walk.
            ctx->SetS32(23, ctx->GetS32(3) + -13944);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
            ctx->SetS32(30, ctx->GetS32(2) + -3168);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
            // Bytes 685 to 687 and word 688 are filled from register 0; word 688 stays at that
            // value for the first pass and is set to 1 before the second.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 685, (byte)ctx->GetU32(0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 686, (byte)ctx->GetU32(0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 687, (byte)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 688, ctx->GetU32(0));
            // The starting index is written before the first call so that code reading +680 sees
            // 27 during the first iteration.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 680, ctx->GetU32(16));
            while (true)
            {
                // The current index is the call's argument, and index+1 is kept in register 20,
                // which later becomes the next index.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1209148);
                ctx->SetS32(20, ctx->GetS32(16) + 1);
                sub_00143BD8(ctx, ram);
                // The mapped result is stored as a byte and read back zero-extended, so the record
                // number always lies in 0 to 255.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 684, (byte)ctx->GetU32(2));
                ctx->SetS32(2, 44);
                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 684));
                {long _m = (long)(ctx->GetS32(3)) * (long)(ctx->GetS32(2));
                // The multiply updates LO and HI, but only the low 32 bits are used as the byte
                // offset. For example, mapped byte 3 gives 132, so the word checked is at
                // object+136+132.
                ctx->LO = (ulong)(int)_m; ctx->HI = (ulong)(int)(_m >> 32);
                ctx->SetS32(4, (int)_m);}
                ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(17));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 136));
                // A nonzero +136 word skips the record; only a zero word leads into the update
                // work below.
                bool occupied = ctx->GetU64(4) != ctx->GetU64(0);
                // The next index, truncated to 8 bits, is set here so the skip path can go
                // straight to the bound test.
                ctx->SetU64(16, ctx->GetU64(20) & 255);
                if (!occupied)
                {
                    ctx->SetU64(31, 1209188);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // sub_00143678 runs once per zero-word record. Registers 19, 18 and 16 are
                    // then reloaded for the loop's comparisons, which is why register 16 must be
                    // rebuilt from register 20 after the block.
                    sub_00143678(ctx, ram);
                    ctx->SetS32(19, 28);
                    ctx->SetS32(18, 4915200);
                    ctx->SetS32(16, 27);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 680));
                    // This loop repeats until sub_00128340 returns zero, and the index is reread
                    // from +680 on each round rather than kept in a register.
                    while (true)
                    {
                        bool runUpdate;
                        // For index 28, a table call on the object at +672 decides. A zero result
                        // runs the update; otherwise a second call's result is checked with
                        // sub_0047DF90, and the update runs only when that returns nonzero.
                        if (ctx->GetU64(2) == ctx->GetU64(19))
                        {
                            // The table pointer sits at +32 of the object. Each slot holds a
                            // signed 16-bit adjustment followed four bytes later by a target
                            // address, and the adjustment is added to the object pointer to form
                            // the first argument.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 672));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32));
                            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 264));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 268));
                            {uint _t = (uint)ctx->GetU32(2);
                            ctx->SetU64(31, 1209240);
                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
                            RuntimeDispatcher.CallIndirect(_t, ctx, ram);}
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                runUpdate = true;
                            }
                            else
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 672));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32));
                                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 288));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 292));
                                {uint _t = (uint)ctx->GetU32(2);
                                ctx->SetU64(31, 1209272);
                                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
                                RuntimeDispatcher.CallIndirect(_t, ctx, ram);}
                                // sub_0047DF90 receives the second call's result, an address below
                                // the constant base, and the value 20.
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(5, ctx->GetS32(18) + -27720);
                                ctx->SetU64(31, 1209288);
                                ctx->SetS32(6, 20);
                                sub_0047DF90(ctx, ram);
                                runUpdate = ctx->GetU64(2) != ctx->GetU64(0);
                            }
                        }
                        else if (ctx->GetU64(2) != ctx->GetU64(16))
                        {
                            // Any index other than 27 and 28 always runs the update.
                            runUpdate = true;
                        }
                        else
                        {
                            // Index 27 runs the update only when word +676 is nonzero.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 676));
                            runUpdate = ctx->GetU64(2) != ctx->GetU64(0);
                        }
                        if (runUpdate)
                        {
                            ctx->SetU64(31, 1209324);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            // The update calls sub_00125F38 and then sub_001275F8. sub_00128340
                            // runs every round whether or not the update ran.
                            sub_00125F38(ctx, ram);
                            ctx->SetU64(31, 1209332);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_001275F8(ctx, ram);
                        }
                        ctx->SetU64(31, 1209340);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00128340(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 680));
                    }
                    // After the loop, slot +376 of the object at +672 is called with the +676 word
                    // as its second argument.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 672));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 676));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 376));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380));
                    {uint _t = (uint)ctx->GetU32(3);
                    ctx->SetU64(31, 1209376);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_t, ctx, ram);}
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
                    // If the word at +16 of the structure at +0 is zero, register 18 stays zero
                    // and sub_00145410 is not called; otherwise register 18 takes that call's
                    // result.
                    bool noOwner = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!noOwner)
                    {
                        ctx->SetU64(31, 1209400);
                        sub_00145410(ctx, ram);
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    }
                    // Slot +312 of the table at +816 of register 18's object is called with the
                    // +680 index. Its result goes into register 16 and then receives the calls
                    // through slots +24, with the +672 word, and +88.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 816));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 680));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 312));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316));
                    {uint _t = (uint)ctx->GetU32(2);
                    ctx->SetU64(31, 1209428);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_t, ctx, ram);}
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 672));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 24));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28));
                    {uint _t = (uint)ctx->GetU32(3);
                    ctx->SetU64(31, 1209456);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_t, ctx, ram);}
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 88));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 92));
                    {uint _t = (uint)ctx->GetU32(3);
                    ctx->SetU64(31, 1209476);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_t, ctx, ram);}
                    // Register 19 keeps the structure at +0 for the list walk below.
                    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetS32(4, 820);
                    // A six-word record is built at the frame base: words +0, +8 and +16 are zero,
                    // words +12 and +20 are 1, and word +4 holds register 23 as its table pointer.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(23));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(21));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(21));
                    ctx->SetU64(31, 1209512);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                    // sub_003C03B0 receives 820, and its result is passed together with register
                    // 18 to sub_0012A998, whose result fills word +8 of the record.
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 1209524);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_0012A998(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
                    // From here register 18 points at the frame record. The slot +16 call gets it
                    // as its adjusted first argument, and each list call gets it as its second.
                    ctx->SetU64(18, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                    {uint _t = (uint)ctx->GetU32(3);
                    ctx->SetU64(31, 1209552);
                    ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_t, ctx, ram);}
                    // Words +0 and +4 of the structure are a start pointer and an end pointer for
                    // a list with a 4-byte stride; equal values mean an empty list and no calls.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                    if (ctx->GetU64(16) == ctx->GetU64(2))
                    {
                        // Both paths end by replacing the record's table pointer at +4 with
                        // register 30.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(30));
                    }
                    else
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        // Each element's slot +16 is called with the frame record. The end word is
                        // reread after every call, so the walk stops when the advanced pointer
                        // meets the current end. For example, a start of X and an end of X+8 give
                        // two calls.
                        while (true)
                        {
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                            {uint _t = (uint)ctx->GetU32(3);
                            ctx->SetU64(31, 1209604);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(_t, ctx, ram);}
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                            if (ctx->GetU64(16) == ctx->GetU64(2)) break;
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(30));
                    }
                    // sub_00130D10 receives word +20 of the structure at +0.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetU64(31, 1209632);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                    sub_00130D10(ctx, ram);
                    // Register 16 was reused as a scratch pointer, so the next index is rebuilt
                    // from register 20.
                    ctx->SetU64(16, ctx->GetU64(20) & 255);
                }
                // The loop continues while the next index is below 39, so the first pass handles
                // indices 27 through 38, twelve in all. +680 is written only when another
                // iteration follows.
                ctx->SetU64(2, (ulong)(((ctx->GetU64(16)) < (39)) ? 1 : 0));
                if ((ctx->GetU64(2) == ctx->GetU64(0))) break;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 680, ctx->GetU32(16));
            }
            // The second pass sets +688 to 1 and +680 to 26. Register 19 holds the 44-byte stride
            // and register 18 points at record 0's +140 word.
            ctx->SetS32(2, 1);
            ctx->SetS32(16, 26);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 688, ctx->GetU32(2));
            ctx->SetS32(19, 44);
            ctx->SetS32(18, ctx->GetS32(17) + 140);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 680, ctx->GetU32(16));
            while (true)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1209684);
                // Register 16 is incremented after the argument is copied, so the call still sees
                // the old index.
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                sub_00143BD8(ctx, ram);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 684, (byte)ctx->GetU32(2));
                ctx->SetU64(2, ctx->GetU64(2) & 255);
                {long _m = (long)(ctx->GetS32(2)) * (long)(ctx->GetS32(19));
                ctx->LO = (ulong)(int)_m; ctx->HI = (ulong)(int)(_m >> 32);
                ctx->SetS32(4, (int)_m);}
                // For example, mapped byte 2 gives 88, so the words checked are object+224 and
                // object+228.
                ctx->SetS32(3, ctx->GetS32(22) + ctx->GetS32(4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // Records with a nonzero +136 word, or with a zero +140 word, are skipped.
                if ((ctx->GetU64(2) != ctx->GetU64(0)))
                {
                    ctx->SetU64(16, ctx->GetU64(16) & 255);
                }
                else
                {
                    ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetU64(16, ctx->GetU64(16) & 255);
                    }
                    else
                    {
                        // Byte +696 is cleared and sub_00143678 runs once. Then the three-call
                        // cycle runs at least once and repeats until sub_00128340 returns zero,
                        // without the index checks of the first pass.
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 696, (byte)ctx->GetU32(0));
                        ctx->SetU64(31, 1209740);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_00143678(ctx, ram);
                        do
                        {
                            ctx->SetU64(31, 1209752);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_00125F38(ctx, ram);
                            ctx->SetU64(31, 1209760);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_001275F8(ctx, ram);
                            ctx->SetU64(31, 1209768);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_00128340(ctx, ram);
                        } while (ctx->GetU64(2) != ctx->GetU64(0));
                        ctx->SetU64(16, ctx->GetU64(16) & 255);
                    }
                }
                // The bound is the same as in the first pass, so the second pass handles indices
                // 26 through 38, thirteen in all.
                ctx->SetU64(2, (ulong)(((ctx->GetU64(16)) < (39)) ? 1 : 0));
                if ((ctx->GetU64(2) == ctx->GetU64(0))) break;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 680, ctx->GetU32(16));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            // Register 2 is set to 1 as the result on every path past the entry check.
            ctx->SetS32(2, 1);
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetS32(29, ctx->GetS32(29) + 192);
            // OnReturn receives register 31 as restored from the slot at +32 where it was saved on
            // entry.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
#pragma warning restore CS0428
#pragma warning restore CS8500
#pragma warning restore CS0219
#pragma warning restore CS0414
#pragma warning restore CS0162
#pragma warning restore CS1716
#pragma warning restore SYSLIB1054
#pragma warning restore CA1501
#pragma warning restore CA1513

/*
 * Each routine here works on a CpuContext register file and a byte RAM buffer. It first asks
 * RuntimeDispatcher.CheckEntry about its own address and leaves at once if that returns true, and
 * it ends by handing register 31 to OnReturn. Register 29 serves as a stack pointer: routines that
 * call others lower it, save registers 16–18 and 31 there, and restore them before returning.
 * Arguments arrive in registers 4–8, and results come back in register 2. Many routines write a
 * small code into one shared word at 4784128 + 10504, or read and write the fields at offsets
 * 136–152 of the object passed in register 4.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes two arguments and returns in register 2 the pointer produced by sub_00344028, called
    /// with 32. Register 4 is kept in register 18 and register 5 in register 16, because both must
    /// survive the calls that follow.
    /// </summary>
    public static void sub_002E7FC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2E7FC8u, ctx, ram)) return;
        // The 64-byte frame holds register 31 at offset 0, register 18 at 16, register 17 at 32
        // and register 16 at 48. The restore sequence at the end reads the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16));
        // Adding register 0, which the code treats as zero, turns this into a plain copy. The same
        // pattern copies values throughout this file.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, 32);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        // Before each call, register 31 gets an address inside this routine. That is the value the
        // callee's own OnReturn receives.
        ctx->SetU64(31, 3047404UL);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00344028(ctx, ram);
        // The returned pointer goes into register 17, so it survives the later calls and can be
        // returned at the end.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        // The first byte of the returned block is set to zero before it is passed on.
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(17)), (byte)(ctx->GetU32(0)));
        ctx->SetS32(4, ctx->GetS32(4) + 10672);
        ctx->SetU64(31, 3047428UL);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0047C808(ctx, ram);
        // The result of sub_0047C808 must be captured now, because the next step overwrites
        // register 2 with 1. That 1 is the value stored at offset 136 when the result is zero.
        bool found = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!found)
        {
            // Only when sub_0047C808 returned zero: set the word at offset 136 of the first
            // argument to 1, then call sub_0047C954 with the block and the address 5046272 - 840.
            ctx->SetS32(5, 5046272);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 136u), (ctx->GetU32(2)));
            ctx->SetS32(5, ctx->GetS32(5) + -840);
            ctx->SetU64(31, 3047456UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0047C954(ctx, ram);
        }
        // sub_0047CA6C runs on the block in both cases.
        ctx->SetU64(31, 3047464UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does nothing except pass the entry gate and return to the address in register 31.
    /// </summary>
    public static void sub_002E8048(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2E8048u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Picks a value by the word at offset 140 of the object in register 4. If that word is 1,
    /// offset 152 gets 1280573440 | 19813 = 1280593253 and sub_002DAC28 is called with 2. For any
    /// other value, including 0, offset 152 gets 920125440 | 41028 = 920166468 and the call gets 0.
    /// </summary>
    public static void sub_002E8050(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2E8050u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 140u)));
        // When the field is zero, the second comparison is skipped, so isOne stays false and the
        // else branch runs.
        bool isZero = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        bool isOne = false;
        if (!isZero)
        {
            isOne = ctx->GetU64(4) == ctx->GetU64(2);
            // This upper half is only used by the equal-to-1 branch. The else branch loads its own
            // upper half before ORing.
            ctx->SetS32(2, 1280573440);
        }
        if (isOne)
        {
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) | 19813UL);
            ctx->SetS32(5, 2);
            ctx->SetU64(31, 3047588UL);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 152u), (ctx->GetU32(2)));
            sub_002DAC28(ctx, ram);
        }
        else
        {
            ctx->SetS32(2, 920125440);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) | 41028UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 3047560UL);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 152u), (ctx->GetU32(2)));
            sub_002DAC28(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises register 29 by 16 and carries on straight into sub_002E80B8, which does the return.
    /// Because that routine lowers and raises the stack by the same 32, the stack pointer ends 16
    /// higher than it was on entry.
    /// </summary>
    public static void sub_002E80B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2E80B0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        sub_002E80B8(ctx, ram);
    }

    /// <summary>
    /// Makes an indirect call through a descriptor in register 4. The signed halfword at offset 2
    /// picks the path. If it is negative, the target is the word at offset 4. Otherwise it indexes
    /// an 8-byte record in a table. The table is found by reading a word at (word at offset 8) +
    /// (signed halfword at offset 4). The record supplies both the target and an extra halfword
    /// adjustment.
    /// </summary>
    public static void sub_002E80B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2E80B8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // The descriptor pointer is kept in register 6, because register 4 is reused first as the
        // table base and then as the call argument.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 2u)));
        bool isNegative = ctx->GetS64(7) < 0L;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 8u)));
        if (!isNegative)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 4u)));
            // The index is scaled by 8, the record size. The left/right load pair at -1 and -8
            // covers the 8 bytes just below table + index*8, so it reads record index-1. For
            // example, index 3 reads table bytes 16 through 23.
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(3) + 4294967295u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(3) + 4294967288u));
            // The record is copied to the stack with the matching unaligned store pair. Its word
            // at offset 4 becomes the call target.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 7u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u)));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 4u)));
        }
        // Register 7 is unchanged, so this gives the same answer as the first test. Both branches
        // for a non-negative index read the same record.
        isNegative = ctx->GetS64(7) < 0L;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6))));
        if (!isNegative)
        {
            // The adjustment is the record's signed halfword at offset 0 plus the descriptor's
            // signed halfword at offset 0. On the negative path, only the descriptor's halfword is
            // used.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29))));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 3047712UL);
        // The callee receives, in register 4, the word from offset 8 plus the combined adjustment.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Moves the object's word at offset 144 toward state 4. If the word is already 4, it writes 26
    /// into the shared word. Otherwise it calls sub_002DAC28 with the object and the old value in
    /// register 5, then stores 4 into offset 144. Calling it twice therefore does the transition
    /// first and writes the code second.
    /// </summary>
    public static void sub_002E8130(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2E8130u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(17, 4);
        // The old state is loaded straight into register 5, so it becomes the second argument of
        // sub_002DAC28.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 144u)));
        bool isSame = ctx->GetU64(5) == ctx->GetU64(17);
        ctx->SetS32(3, 26);
        if (isSame)
        {
            ctx->SetS32(2, 4784128);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 10504u), (ctx->GetU32(3)));
        }
        else
        {
            ctx->SetU64(31, 3047784UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002DAC28(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 144u), (ctx->GetU32(17)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Dispatches on register 5. Case 0 calls sub_0027BD98 with 5046272 + 2312 and 4, then writes
    /// 31. Case 1 calls sub_002DAC28 with 3 and clears offset 144. Case 2 is like case 0 but passes
    /// 9. Case 3 writes 26. Any other value calls sub_00279D38 with 5046272 + 11000 and zeros.
    /// Cases 1 and other write no code.
    /// </summary>
    public static void sub_002E8180(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2E8180u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        bool isZero = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // storeCode is cleared by cases 1 and other, so only cases 0, 2 and 3 reach the shared
        // write at the end. Those cases leave the code in register 3.
        bool storeCode = true;
        if (isZero)
        {
            ctx->SetS32(4, 5046272);
            ctx->SetS32(5, 4);
            ctx->SetU64(31, 3047844UL);
            ctx->SetS32(4, ctx->GetS32(4) + 2312);
            sub_0027BD98(ctx, ram);
            ctx->SetS32(3, 31);
        }
        else
        {
            ctx->SetS32(2, 1);
            // Each comparison is made against the constant currently in register 2, and the
            // constant is reloaded for the next test, so the tests run 1, 2, 3 in turn.
            bool isOne = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(2, 2);
            if (isOne)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3047876UL);
                ctx->SetS32(5, 3);
                sub_002DAC28(ctx, ram);
                // Writing register 0 stores zero into the state field once the call returns.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 144u), (ctx->GetU32(0)));
                storeCode = false;
            }
            else
            {
                bool isTwo = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(2, 3);
                if (isTwo)
                {
                    ctx->SetS32(4, 5046272);
                    ctx->SetS32(5, 9);
                    ctx->SetU64(31, 3047908UL);
                    ctx->SetS32(4, ctx->GetS32(4) + 2312);
                    sub_0027BD98(ctx, ram);
                    ctx->SetS32(3, 31);
                }
                else
                {
                    bool isThree = ctx->GetU64(5) == ctx->GetU64(2);
                    ctx->SetS32(4, 5046272);
                    if (isThree)
                    {
                        ctx->SetS32(3, 26);
                    }
                    else
                    {
                        storeCode = false;
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(4, ctx->GetS32(4) + 11000);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 3047964UL);
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00279D38(ctx, ram);
                    }
                }
            }
        }
        if (storeCode)
        {
            ctx->SetS32(2, 4784128);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 10504u), (ctx->GetU32(3)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// If register 5 is 1, writes 1 into the shared word and then calls sub_00279D38 with 5046272 +
    /// 11000 and registers 5–8 cleared. Any other value writes 26 instead.
    /// </summary>
    public static void sub_002E8230(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2E8230u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 1);
        bool isOne = ctx->GetU64(5) == ctx->GetU64(2);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        if (isOne)
        {
            ctx->SetS32(2, 4784128);
            ctx->SetS32(4, 5046272);
            // Register 5 still holds the 1 it was compared against, so it is written directly,
            // before it is zeroed as an argument.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 10504u), (ctx->GetU32(5)));
            ctx->SetS32(4, ctx->GetS32(4) + 11000);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 3048036UL);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00279D38(ctx, ram);
        }
        else
        {
            ctx->SetS32(3, 26);
            ctx->SetS32(2, 4784128);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 10504u), (ctx->GetU32(3)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Like sub_002E8230, except that the match on 1 first calls sub_002A0268 with 1 and then
    /// writes 42 rather than 1.
    /// </summary>
    public static void sub_002E8288(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2E8288u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 1);
        bool isOne = ctx->GetU64(5) == ctx->GetU64(2);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        if (isOne)
        {
            ctx->SetU64(31, 3048096UL);
            ctx->SetS32(4, 1);
            sub_002A0268(ctx, ram);
            // The code and address are loaded only after sub_002A0268 returns, so that call's
            // result in register 2 is discarded.
            ctx->SetS32(2, 42);
            ctx->SetS32(3, 4784128);
            ctx->SetS32(4, 5046272);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 10504u), (ctx->GetU32(2)));
            ctx->SetS32(4, ctx->GetS32(4) + 11000);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 3048136UL);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00279D38(ctx, ram);
        }
        else
        {
            ctx->SetS32(3, 26);
            ctx->SetS32(2, 4784128);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 10504u), (ctx->GetU32(3)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// If register 5 is 1, writes that 1 into the shared word. Otherwise it does the same
    /// transition as sub_002E8130: call sub_002DAC28 with the old offset-144 value, then store 4,
    /// but without the 26 case.
    /// </summary>
    public static void sub_002E82E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2E82E8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        bool isOne = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (isOne)
        {
            ctx->SetS32(2, 4784128);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 10504u), (ctx->GetU32(5)));
        }
        else
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 144u)));
            ctx->SetU64(31, 3048216UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002DAC28(ctx, ram);
            ctx->SetS32(2, 4);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 144u), (ctx->GetU32(2)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Writes 1 or 26 into the shared word, depending on whether register 5 is 1. It makes no
    /// calls, so it needs no stack frame and leaves register 31 alone.
    /// </summary>
    public static void sub_002E8330(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2E8330u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        bool isOne = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(3, 26);
        if (isOne)
        {
            ctx->SetS32(2, 4784128);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 10504u), (ctx->GetU32(5)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 10504u), (ctx->GetU32(3)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// First calls sub_00279D38 with 5046272 + 11000 and zeroed registers 5–8. It then does the
    /// same offset-140 selection as sub_002E8050 on the object kept in register 16, writing offset
    /// 152 and calling sub_002DAC28.
    /// </summary>
    public static void sub_002E8358(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2E8358u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(16));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(4, 5046272);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + 11000);
        ctx->SetU64(31, 3048324UL);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00279D38(ctx, ram);
        // The object is read through register 16, because register 4 was replaced by the call's
        // argument.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 140u)));
        bool isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        bool isOne = false;
        if (!isZero)
        {
            isOne = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 1280573440);
        }
        if (isOne)
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) | 19813UL);
            ctx->SetS32(5, 2);
            ctx->SetU64(31, 3048396UL);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 152u), (ctx->GetU32(2)));
            sub_002DAC28(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        }
        else
        {
            ctx->SetS32(2, 920125440);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) | 41028UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 3048368UL);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 152u), (ctx->GetU32(2)));
            sub_002DAC28(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Maps register 4 onto an index from 0 to 3 by comparing it with 1432944640 | 30769 through |
    /// 30772, that is 1432974409 through 1432974412. Register 6 starts at 1 as a found flag and is
    /// cleared when nothing matches, in which case no call is made.
    /// </summary>
    public static void sub_002E83E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2E83E0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 1432944640);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(6, 1);
        ctx->SetU64(2, ctx->GetU64(2) | 30769UL);
        bool isFirst = ctx->GetU64(4) == ctx->GetU64(2);
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isFirst)
        {
            ctx->SetS32(2, 1432944640);
            ctx->SetU64(2, ctx->GetU64(2) | 30770UL);
            bool isSecond = ctx->GetU64(4) == ctx->GetU64(2);
            ctx->SetS32(2, 1432944640);
            if (isSecond)
            {
                ctx->SetS32(3, 1);
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(2) | 30771UL);
                bool isThird = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetS32(2, 1432944640);
                if (isThird)
                {
                    ctx->SetS32(3, 2);
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(2) | 30772UL);
                    if (ctx->GetU64(4) != ctx->GetU64(2))
                    {
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(3, 3);
                    }
                }
            }
        }
        // On a match, register 5 points to a pair: a count at offset 0 and a second word at offset
        // 4.
        bool isNone = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(2, 4849664);
        if (!isNone)
        {
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
            ctx->SetS32(2, ctx->GetS32(2) + -25256);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            // The table starts at 4849664 - 25256 = 4824408, with 4-byte entries. Index 2, for
            // example, reads the entry at 4824416. That entry becomes the first argument of
            // sub_00463750.
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(6, 1024);
            // Register 6 starts at 1024 and is replaced by the count only when the count is below
            // 1025. This caps the length argument: a count of 500 passes 500, and a count of 2000
            // passes 1024.
            ctx->SetU64(2, (ctx->GetU64(7) < 1025UL) ? 1UL : 0UL);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4u)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
            ctx->SetU64(31, 3048552UL);
            if (ctx->GetU64(2) != 0UL)
            {
                ctx->SetU64(6, ctx->GetU64(7));
            }
            sub_00463750(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

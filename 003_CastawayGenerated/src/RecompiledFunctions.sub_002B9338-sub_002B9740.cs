/*
 * Routines working on a shared object whose address arrives in register 4, using the MIPS-style
 * register file in CpuContext and guest memory in ram: register 29 is the stack pointer, register
 * 31 the return address, registers 4 to 8 carry arguments, register 2 carries the result, and
 * adding register 0 serves as a plain copy. Each routine first asks RuntimeDispatcher.CheckEntry
 * with its own address and returns at once when that reports true, and each ends by passing
 * register 31 to OnReturn. Two routines resolve a call target from a descriptor record and invoke
 * it through CallIndirect; the rest test and set fields of the object. The word at offset 136
 * gates sub_002B9570, the word at 140 written by sub_002B9428 is read back by sub_002B9738, the
 * word at 180 steers sub_002B9428 and sub_002B9660, and the sub-object at offset 192 is handed to
 * helper routines.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_002B9338 @ 0x002B9338
    public static unsafe void sub_002B9338(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2B9338u, ctx, ram)) return;
        // Reserves a 32-byte frame: the return address goes at offset 16, and offsets 0 to 7
        // receive a copy of the selected table entry.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 5 keeps the descriptor record's address, leaving register 4 free for the
        // adjusted address passed to the target.
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // The signed halfword at offset 2 selects the path: negative means the word at offset 4 is
        // the target itself, while zero or positive indexes a table of 8-byte entries.
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2));
        bool label0_cond0 = ctx->GetS64(6) < 0;
        // The word at offset 8 is the base to which the adjustment is added before the call; it is
        // read on both paths.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        if (!label0_cond0)
        {
            // The table's address is the word stored at base plus the signed halfword at offset 4,
            // and selector*8 is added to it; e.g. selector 3 with the table at 0x1000 gives
            // 0x1018.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(3, (int)ctx->GetU32(6) << 3);
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // The left/right pair reads the eight bytes ending just below the computed address, so
            // the entry used is at table + 8*(selector-1); selector 1 reads the table's first 8
            // bytes, and the pair works even when the entry is not 8-byte aligned.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFF);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8);
            // Copies the entry to frame offsets 0 to 7 so its halves can be read back as a
            // halfword and a word.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            bool label0_cond1 = true;
            // The entry's second word becomes the call target.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            if (label0_cond1) goto label0;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        label0: ;
        // Register 6 is unchanged, so this repeats the first test to pick how the adjustment is
        // formed.
        bool label1_cond0 = ctx->GetS64(6) < 0;
        // The signed halfword at offset 0 of the record is an adjustment used on both paths.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        if (!label1_cond0)
        {
            // In the table path the entry's first signed halfword is added to the record's
            // adjustment.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            bool label1_cond1 = true;
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            if (label1_cond1) goto label1;
        }
        // In the direct path the record's adjustment alone is used.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        label1: ;
        // The target is captured before register 4 is overwritten.
        uint v357 = ctx->GetU32(3);
        // Register 31 is set to the address following the call site so the callee returns here.
        ctx->SetU64(31, (ulong)0x2B93A0);
        // Register 4 = base + adjustment; e.g. base 0x2000 with adjustment -8 gives 0x1FF8.
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(v357, ctx, ram);
        // The callee's register 2 is left untouched and becomes this routine's result.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_002B93B0 @ 0x002B93B0
    public static unsafe void sub_002B93B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2B93B0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // The record is copied to register 6 rather than 5, so the caller's register 5 reaches the
        // target unchanged; registers 6 to 8 take the roles that registers 5 to 7 have in
        // sub_002B9338.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
        bool label0_cond0 = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        if (!label0_cond0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
            ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFFF);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 0xFFFFFFF8);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            bool label0_cond1 = true;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            if (label0_cond1) goto label0;
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        label0: ;
        bool label1_cond0 = ctx->GetS64(7) < 0;
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!label1_cond0)
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            bool label1_cond1 = true;
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            if (label1_cond1) goto label1;
        }
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        label1: ;
        uint v405 = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)0x2B9418);
        // When the target runs, registers 6, 7 and 8 still hold the record address, the selector
        // and the base.
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(v405, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_002B9428 @ 0x002B9428
    public static unsafe void sub_002B9428(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2B9428u, ctx, ram)) return;
        // 48-byte frame: return address at 0, register 17 at 16 and register 16 at 32, saved as
        // full 128-bit values and restored at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Register 17 keeps the second argument across the calls below; register 16 keeps the
        // object.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // The address 5046272 - 26384 = 5019888 is built in two steps and passed with the second
        // argument to sub_0047C808.
        ctx->SetS32(5, 5046272);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)0x2B9450);
        ctx->SetS32(5, ctx->GetS32(5) + -26384);
        // A zero result from this first test sets the object's word at 136 to 1 and returns.
        sub_0047C808(ctx, ram);
        bool label0_cond0 = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 4 is reloaded after each call, giving the high part of the next test's address.
        ctx->SetS32(4, 5046272);
        if (!label0_cond0)
        {
            ctx->SetS32(2, 1);
            bool label0_cond1 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136, ctx->GetU32(2));
            if (label0_cond1) goto label0;
        }
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)0x2B9470);
        // The argument order is reversed here: the built address goes in register 4 and the second
        // argument in register 5.
        ctx->SetS32(4, ctx->GetS32(4) + -26432);
        sub_0047C808(ctx, ram);
        bool label1_cond0 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, 5046272);
        // A zero result clears the word at 144 and sets the word at 140 to 1, the value
        // sub_002B9738 returns.
        if (!label1_cond0)
        {
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144, ctx->GetU32(0));
            bool label1_cond1 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140, ctx->GetU32(2));
            if (label1_cond1) goto label0;
        }
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)0x2B9494);
        ctx->SetS32(4, ctx->GetS32(4) + -26408);
        sub_0047C808(ctx, ram);
        bool label2_cond0 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, 5046272);
        if (!label2_cond0)
        {
            // A zero result from the third test clears word 144, calls sub_0027CD58 on the
            // sub-object at offset 192 with address 5019816 and a zero third argument, then clears
            // word 140.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144, ctx->GetU32(0));
            ctx->SetS32(5, 5046272);
            ctx->SetS32(5, ctx->GetS32(5) + -26456);
            ctx->SetS32(4, ctx->GetS32(16) + 192);
            ctx->SetU64(31, (ulong)0x2B94B4);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027CD58(ctx, ram);
            bool label2_cond1 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140, ctx->GetU32(0));
            if (label2_cond1) goto label0;
        }
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + -26080);
        ctx->SetU64(31, (ulong)0x2B94CC);
        ctx->SetS32(6, 16);
        // sub_0047CBB0 gets a third argument of 16; a non-zero result ends the routine without
        // further writes.
        sub_0047CBB0(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // This path skips label0, so register 16 is restored here before joining the common
            // exit.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            goto label1;
        }
        ctx->SetU64(31, (ulong)0x2B94DC);
        // Reached only when the fourth test returns zero: sub_003E0188 gets the second argument
        // plus 16, and its result goes in register 5 to sub_002B9A10, with the object, the
        // object's word at 180 and address 5020216.
        ctx->SetS32(4, ctx->GetS32(17) + 16);
        sub_003E0188(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(7, 5046272);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 180));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)0x2B94F4);
        ctx->SetS32(7, ctx->GetS32(7) + -26056);
        sub_002B9A10(ctx, ram);
        label0: ;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        label1: ;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_002B9508 @ 0x002B9508
    public static unsafe void sub_002B9508(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2B9508u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // The incoming register 4 is not used; 32 is the argument to sub_00344028, whose result in
        // register 2 is the address this routine returns.
        ctx->SetS32(4, 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)0x2B9524);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00344028(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        // A zero byte is written at that address before the other calls use it.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), (byte)(ctx->GetU32(0)));
        ctx->SetS32(4, ctx->GetS32(4) + -26448);
        ctx->SetU64(31, (ulong)0x2B953C);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_0047C808 gets address 5019824 and the saved second argument; only a zero result
        // leads to sub_0047C954 on the new address with 5019200.
        sub_0047C808(ctx, ram);
        bool label0_cond0 = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 5 is loaded before the branch, so inside it only needs the low adjustment.
        ctx->SetS32(5, 5046272);
        if (!label0_cond0)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)0x2B9550);
            ctx->SetS32(5, ctx->GetS32(5) + -27072);
            sub_0047C954(ctx, ram);
        }
        ctx->SetU64(31, (ulong)0x2B9558);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // sub_0047CA6C runs on the new address on both paths.
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_002B9570 @ 0x002B9570
    public static unsafe void sub_002B9570(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2B9570u, ctx, ram)) return;
        // Leaf routine with no frame: only when the object's word at 136 is non-zero does it look
        // at the triple in registers 5, 6 and 7.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 136));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 156));
            // The stores happen unless words 156, 160 and 164 already equal registers 5, 6 and 7;
            // e.g. stored (1,2,3) with arguments (1,2,4) rewrites all three, while (1,2,3) writes
            // nothing.
            if (ctx->GetU64(2) != ctx->GetU64(5))
            {
                // Every mismatch branch writes word 164 first, then falls through to write 156 and
                // 160, so all three end up equal to the arguments.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 164, ctx->GetU32(7));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 160));
                if (ctx->GetU64(2) != ctx->GetU64(6))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 164, ctx->GetU32(7));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 164));
                    if (ctx->GetU64(2) == ctx->GetU64(7))
                    {
                        // All three match: leave without writing.
                        goto label0;
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 164, ctx->GetU32(7));
                }
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 156, ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 160, ctx->GetU32(6));
        }
        label0: ;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_002B95B8 @ 0x002B95B8
    public static unsafe void sub_002B95B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2B95B8u, ctx, ram)) return;
        // 96-byte frame: the area at offset 0 is passed in register 4, offsets 16 to 23 hold two
        // zero words, 32 to 39 hold two words from FPU bit patterns, and saved registers sit at
        // 48, 64 and 80.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // Raw bit patterns reach FPU registers 0, 1 and 12 through register 1; the first two are
        // stored to the frame, and register 12 stays as an argument.
        ctx->SetS32(1, 1142947840);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(29) + 32);
        ctx->SetS32(1, 1140064256);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetFpuBits(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
        ctx->SetS32(7, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(1, 1098907648);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetS32(16, ctx->GetS32(16) + 192);
        ctx->SetU64(31, (ulong)0x2B9614);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(1));
        // sub_00297798 gets the frame area at 0, the object, the second argument, the address of
        // the zero pair and the address of the stored pair in registers 4 to 8.
        sub_00297798(ctx, ram);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // The first word of the frame area is read as a float and converted to an integer with
        // Ps2Float.CvtWS; register 17 keeps it, e.g. 12.0 gives 12, so sub_0027DFB0 later gets 60.
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(17, (int)ctx->GetFpuBits(1));
        ctx->SetU64(31, (ulong)0x2B9628);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // These four calls all take the sub-object at offset 192, held in register 16 since it was
        // advanced before the first call.
        sub_0027D850(ctx, ram);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)0x2B9638);
        ctx->SetS32(5, ctx->GetS32(5) + -25952);
        sub_0027DA00(ctx, ram);
        ctx->SetS32(5, ctx->GetS32(17) + 48);
        ctx->SetU64(31, (ulong)0x2B9644);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0027DFB0(ctx, ram);
        ctx->SetU64(31, (ulong)0x2B964C);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0027D910(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_002B9660 @ 0x002B9660
    public static unsafe void sub_002B9660(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2B9660u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // Register 6 takes the second argument; it reaches sub_0027A1D0 unchanged on one path and
        // is replaced by a fixed value on the others.
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        bool label0_cond0 = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!label0_cond0)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 180));
            // Both comparisons on the word at 180 are made first: values 6, 7 and 8 select the
            // fixed third argument and other values keep the second argument; e.g. 7 goes to
            // label0, while 5 or 9 fall through.
            ctx->SetU64(2, ctx->GetS64(3) < 9 ? (ulong)1 : 0);
            bool label1_cond0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetS64(3) < 6 ? (ulong)1 : 0);
            if (!label1_cond0)
            {
                bool label1_cond1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 5046272);
                if (label1_cond1) goto label0;
            }
            ctx->SetS32(2, 5046272);
            // A call happens only when the object's words at 0 and 28 are both non-zero; word 28
            // becomes register 4 and word 124 register 7, with register 8 zero and register 5 =
            // 5020096.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            bool label1_cond2 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + -26176);
            if (label1_cond2) goto label1;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28));
            bool label1_cond3 = ctx->GetU64(3) == ctx->GetU64(0);
            // Register 31 is reloaded before the branch because label2 skips the reload at label1.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (label1_cond3) goto label2;
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 124));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)0x2B96B4);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            sub_0027A1D0(ctx, ram);
            bool label1_cond4 = true;
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (label1_cond4) goto label2;
            label0: ;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            bool label3_cond0 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(2) + -26176);
            if (label3_cond0) goto label1;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28));
            bool label3_cond1 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (label3_cond1) goto label2;
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 124));
            // Register 6 is built from a high part and the low 16 bits 65396, replacing the second
            // argument.
            ctx->SetS32(6, -1617756160);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(6) | 65396);
            ctx->SetU64(31, (ulong)0x2B96EC);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027A1D0(ctx, ram);
            bool label3_cond2 = true;
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (label3_cond2) goto label2;
        }
        // A zero second argument takes the same fixed-value path as values 6 to 8 at offset 180.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        bool label4_cond0 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -26176);
        if (!label4_cond0)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28));
            bool label4_cond1 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (label4_cond1) goto label2;
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 124));
            ctx->SetS32(6, -1617756160);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(6) | 65396);
            ctx->SetU64(31, (ulong)0x2B9728);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0027A1D0(ctx, ram);
        }
        label1: ;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        label2: ;
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_002B9738 @ 0x002B9738
    public static unsafe void sub_002B9738(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2B9738u, ctx, ram)) return;
        // Returns the object's word at 140, which sub_002B9428 sets to 1 or 0; no frame is used.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 140));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_002B9740 @ 0x002B9740
    public static unsafe void sub_002B9740(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2B9740u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Registers 5 to 8 are zeroed and register 4 becomes 5046272 - 25920 = 5020352 for
        // sub_00279D38, while register 16 keeps the object across the call.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, 5046272);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + -25920);
        ctx->SetU64(31, (ulong)0x2B976C);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00279D38(ctx, ram);
        ctx->SetS32(2, 1);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // After the call the object's word at 148 is set to 1, and that 1 stays in register 2 as
        // the result.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

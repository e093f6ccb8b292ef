/*
 * Four routines that work on an emulated register file (ctx) and a RAM buffer, sharing one frame
 * pattern: register 29 is lowered to make stack space, register 31 and the callee-kept registers
 * each routine uses (from 16 to 18) are saved there, and all are restored before
 * RuntimeDispatcher.OnReturn receives register 31. sub_00338180 merges four floats into the record
 * at its first argument, keeping minimums at offsets 0 and 8 and maximums at 4 and 12.
 * sub_00338260 and sub_00338358 write the same three constants into an object's words at 0, 24 and
 * 896. sub_00338358 also calls through the pointers at 1108 and 1112 before zeroing them.
 * sub_00338498 returns a cached or freshly computed flag in register 2.
 */
namespace Castaway.Generated;
using System.Runtime.CompilerServices;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 holds a record pointer and register 5 a second argument; both are copied into
    /// registers 16 and 17 so they survive the calls. A nonzero register 2 from sub_0034D350 leaves
    /// the record untouched. Otherwise sub_0034D2C8 is given the stack buffer and register 17, and
    /// the four floats then read from that buffer are merged word by word into the record.
    /// </summary>
    public static void sub_00338180(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this address, nothing else runs: no frame is made and
        // no register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x338180u, ctx, ram)) return;

        // 0x00338180
        ctx->SetS32(29, (ctx->GetS32(29) + (int)-64));
        // The 64-byte frame holds vector 16 at offset 48, vector 17 at 32 and register 31 at 16,
        // leaving offsets 0 to 15 for the buffer compared below.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)32), ctx->GetVec(17));
        // Adding register 0, used as zero throughout, makes this a plain copy; the calls below may
        // overwrite registers 4 and 5.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + (uint)16), ctx->GetU64(31));
        // Each call is preceded by loading register 31 with a return address, which is why the
        // caller's own register 31 was saved first.
        ctx->SetU64(31, (ulong)3375516);
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        sub_0034D350(ctx, ram);
        // 0x00338190
        if ((ctx->GetU64(2) != 0))
        {
            // Only vector 16 is restored inside the branches; vector 17 and register 31 are
            // restored after they join.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)48)));
        }
        else
        {
            // 0x003381A0
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)3375536);
            // The stack buffer is the first argument, so the words read back at offsets 0, 4, 8
            // and 12 are whatever sub_0034D2C8 left there.
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_0034D2C8(ctx, ram);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // Offset 0 keeps the smaller value: the record's float is kept only if it is strictly
            // less than the buffer's, so a false comparison, including equal values, stores the
            // buffer's value. Example: record 5.0 and buffer 3.0 give 5.0 < 3.0 false, so 3.0 is
            // stored.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
            // preMove is the inverse of the condition, so the move inside the next if happens
            // exactly when the condition is true.
            var preMove = !(ctx->Cop1Condition);
            ctx->SetFpuBits(1, ctx->GetFpuBits(0));
            if (!preMove)
            {
                ctx->SetFpuBits(1, ctx->GetFpuBits(2));
            }
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + (uint)8)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + (uint)8)));
            // The offset 0 result is stored only after the offset 8 words have been read; the
            // words do not overlap, so the results do not depend on this order.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(1));
            // Offset 8 also keeps the minimum, using the same strict comparison as offset 0.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
            var preMove2 = !(ctx->Cop1Condition);
            ctx->SetFpuBits(3, ctx->GetFpuBits(0));
            if (!preMove2)
            {
                ctx->SetFpuBits(3, ctx->GetFpuBits(2));
            }
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + (uint)4)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + (uint)4)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + (uint)8), ctx->GetFpuBits(3));
            // The operands are swapped: the condition is buffer < record, and when it holds the
            // record's value is kept, so offset 4 keeps the larger value. Example: record 2.0 and
            // buffer 7.0 give 7.0 < 2.0 false, so 7.0 is stored.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            var preMove3 = !(ctx->Cop1Condition);
            ctx->SetFpuBits(3, ctx->GetFpuBits(0));
            if (!preMove3)
            {
                ctx->SetFpuBits(3, ctx->GetFpuBits(1));
            }
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + (uint)12)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + (uint)12)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + (uint)4), ctx->GetFpuBits(3));
            // Offset 12 keeps the larger value in the same way as offset 4.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
            var preMove4 = !(ctx->Cop1Condition);
            ctx->SetFpuBits(1, ctx->GetFpuBits(0));
            if (!preMove4)
            {
                ctx->SetFpuBits(1, ctx->GetFpuBits(2));
            }
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + (uint)12), ctx->GetFpuBits(1));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)48)));
        }
        // 0x003381D0
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + (uint)16)));
        // The frame is released by the same 64 bytes it was made with, then OnReturn gets the
        // saved register 31.
        ctx->SetS32(29, (ctx->GetS32(29) + (int)64));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        return;
    }

    /// <summary>
    /// Register 4 holds an object that is passed unchanged to sub_0017E4B8. Three constant words
    /// are then written into it. sub_003ED128 runs on the part at offset 924, and sub_0011D0E0 runs
    /// on the parts at 1116, 1164 and 1212, which are 48 bytes apart. A 12-byte stack record is
    /// copied into two global locations, several fields are cleared, and the object pointer is
    /// returned in register 2.
    /// </summary>
    public static void sub_00338260(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x338260u, ctx, ram)) return;

        // 0x00338260
        ctx->SetS32(29, (ctx->GetS32(29) + (int)-48));
        // The 48-byte frame holds vector 16 at offset 32 and register 31 at 16, and offsets 0 to
        // 11 serve as a scratch record.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)32), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + (uint)16), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)3375732);
        // Register 16 holds the object for the rest of the routine, while register 4 still holds
        // it when sub_0017E4B8 is called.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        sub_0017E4B8(ctx, ram);
        // Each constant is a base plus a signed offset: 4915200 + 12328 = 4927528 goes to offset
        // 24, 5111808 - 19000 = 5092808 to offset 0, and 5111808 - 19056 = 5092752 to offset 896.
        ctx->SetS32(3, (int)4915200);
        ctx->SetS32(2, (int)5111808);
        ctx->SetS32(5, (int)5111808);
        ctx->SetS32(3, (ctx->GetS32(3) + (int)12328));
        ctx->SetS32(5, (ctx->GetS32(5) + (int)-19000));
        ctx->SetS32(2, (ctx->GetS32(2) + (int)-19056));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + (uint)24), ctx->GetU32(3));
        ctx->SetS32(4, (ctx->GetS32(16) + (int)924));
        // 0x00338288
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(5));
        ctx->SetU64(31, (ulong)3375776);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + (uint)896), ctx->GetU32(2));
        sub_003ED128(ctx, ram);
        ctx->SetU64(31, (ulong)3375784);
        ctx->SetS32(4, (ctx->GetS32(16) + (int)1116));
        sub_0011D0E0(ctx, ram);
        ctx->SetU64(31, (ulong)3375792);
        ctx->SetS32(4, (ctx->GetS32(16) + (int)1164));
        sub_0011D0E0(ctx, ram);
        // 0x003382A8
        ctx->SetU64(31, (ulong)3375800);
        ctx->SetS32(4, (ctx->GetS32(16) + (int)1212));
        sub_0011D0E0(ctx, ram);
        // This 32-bit pattern passes through FPU register 0 and becomes the first word of the
        // stack record; the second and third words are zero.
        ctx->SetS32(1, (int)1073741824);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(5, (int)5373952);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + (uint)4), ctx->GetU32(0));
        ctx->SetS32(4, (int)5373952);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
        ctx->SetS32(3, (ctx->GetS32(4) + (int)20952));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + (uint)8), ctx->GetU32(0));
        // Register 6 holds the bit with value 4194304, which is later ORed into the word at offset
        // 116.
        ctx->SetS32(6, (int)4194304);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + (uint)912), ctx->GetU32(0));
        // The object pointer goes to register 2 as the result; no later step changes register 2.
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + (uint)916), ctx->GetU32(0));
        // 0x003382D0
        ctx->SetS32(10, (ctx->GetS32(5) + (int)21200));
        // LoadDoubleLeft and LoadDoubleRight read the eight bytes at the stack pointer into
        // register 7 with no alignment requirement, and the paired stores write them to 5373952 +
        // 21200; together with the word at offset 8, this copies the 12-byte record.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + (uint)7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + (uint)8))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(10) + (uint)7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(10));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(10) + (uint)8), ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + (uint)244), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + (uint)240), ctx->GetU32(0));
        // The 12 bytes just written at 5373952 + 21200 are copied on to 5373952 + 20952, so both
        // locations end up equal.
        ctx->SetS32(9, (ctx->GetS32(5) + (int)21200));
        ctx->SetS32(8, (ctx->GetS32(4) + (int)20952));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(9) + (uint)7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(9));
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(9) + (uint)8))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(8) + (uint)7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(8) + (uint)8), ctx->GetU32(7));
        // The words at 1108, 1112 and 1100 are cleared; sub_00338358 reads the first two, and
        // sub_00338498 compares against the third.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + (uint)1108), ctx->GetU32(0));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + (uint)116))));
        // 0x00338318
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + (uint)1112), ctx->GetU32(0));
        // Only the bit with value 4194304 is added; all other bits of the word at offset 116 are
        // kept.
        ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(6)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + (uint)1100), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + (uint)116), ctx->GetU32(3));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + (uint)16)));
        // 0x0033833C
        ctx->SetS32(29, (ctx->GetS32(29) + (int)48));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        return;
    }

    /// <summary>
    /// Register 4 holds an object and register 5 a flag word, kept in registers 16 and 17. The same
    /// three constants as in sub_00338260 are rewritten and the word at 912 is cleared. For each
    /// nonzero pointer at 1108 and then 1112, two indirect calls are made with sub_00196380 between
    /// them, and the pointer is zeroed. After sub_00403270 and sub_00193E10, bit 0 of the flag word
    /// decides whether sub_003BD250 and sub_003BFF60 run.
    /// </summary>
    public static void sub_00338358(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x338358u, ctx, ram)) return;

        // 0x00338358
        ctx->SetS32(29, (ctx->GetS32(29) + (int)-48));
        ctx->SetS32(2, (int)4915200);
        // The 48-byte frame holds vector 16 at offset 32, vector 17 at 16 and register 31 at 0.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)32), ctx->GetVec(16));
        ctx->SetS32(3, (int)5111808);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)16), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + (uint)0), ctx->GetU64(31));
        ctx->SetS32(4, (int)5111808);
        ctx->SetS32(2, (ctx->GetS32(2) + (int)12328));
        ctx->SetS32(3, (ctx->GetS32(3) + (int)-19056));
        ctx->SetS32(4, (ctx->GetS32(4) + (int)-19000));
        // The word at 912 is read first and written back as zero only when it was nonzero.
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + (uint)912))));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + (uint)24), ctx->GetU32(2));
        // 0x00338380
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + (uint)896), ctx->GetU32(3));
        var jtCmp = (ctx->GetU64(6) == (ulong)0);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + (uint)0), ctx->GetU32(4));
        if (!jtCmp)
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + (uint)912), ctx->GetU32(0));
        }
        // When the slot at 1108 is empty, the code skips straight to loading the slot at 1112 for
        // the shared test below.
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + (uint)1108))));
        if ((ctx->GetU64(5) == 0))
        {
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + (uint)1112))));
        }
        else
        {
            // 0x003383E0
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + (uint)0))));
            // The call goes through the slot's object: its first word points to a table whose
            // signed 16-bit entry at 192 is added to the object pointer to form register 4, and
            // whose word at 196 is the target. Example: entry -8 with the object at 1000 passes
            // 992.
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + (uint)192))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + (uint)196))));
            var t0 = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)3376064);
            ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
            // The slot is read again rather than kept, so sub_00196380 gets the indirect call's
            // register 2 result first and the slot's current value second.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + (uint)1108))));
            ctx->SetU64(31, (ulong)3376076);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00196380(ctx, ram);
            // The second indirect call, through table entries 48 and 52 with 3 in register 5,
            // happens only if the slot is still nonzero after sub_00196380.
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + (uint)1108))));
            // 0x00338414
            var jtCmp_ = (ctx->GetU64(6) == (ulong)0);
            ctx->SetS32(5, (int)3);
            if (!jtCmp_)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + (uint)0))));
                ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + (uint)48))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + (uint)52))));
                var t0_ = ctx->GetU32(3);
                ctx->SetU64(31, (ulong)3376108);
                ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(t0_, ctx, ram);
            }
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + (uint)1112))));
        }
        // 0x00338448
        var jtCmp__ = (ctx->GetU64(5) == 0);
        // The slot at 1108 is zeroed on every path, before the slot at 1112 is handled.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + (uint)1108), ctx->GetU32(0));
        if (!jtCmp__)
        {
            // This repeats the sequence used for 1108, applied to the object in the slot at 1112.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + (uint)0))));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + (uint)192))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + (uint)196))));
            var t0 = ctx->GetU32(2);
            ctx->SetU64(31, (ulong)3376140);
            ctx->SetS32(4, (ctx->GetS32(5) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + (uint)1112))));
            ctx->SetU64(31, (ulong)3376152);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_00196380(ctx, ram);
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + (uint)1112))));
            // 0x0033848C
            var jtCmp_ = (ctx->GetU64(6) == (ulong)0);
            ctx->SetS32(5, (int)3);
            if (!jtCmp_)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + (uint)0))));
                ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + (uint)48))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + (uint)52))));
                var t0_ = ctx->GetU32(3);
                ctx->SetU64(31, (ulong)3376184);
                ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(t0_, ctx, ram);
            }
        }
        // 0x003384A4
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + (uint)1112), ctx->GetU32(0));
        // After the 1112 slot is zeroed, sub_00403270 gets the part at offset 924 with 2 in
        // register 5.
        ctx->SetS32(4, (ctx->GetS32(16) + (int)924));
        ctx->SetU64(31, (ulong)3376200);
        ctx->SetS32(5, (int)2);
        sub_00403270(ctx, ram);
        ctx->SetS32(2, unchecked((int)5111808));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        // The word at 896 becomes 5111808 - 18520 = 5093288, replacing the 5092752 written
        // earlier.
        ctx->SetS32(2, (ctx->GetS32(2) + (int)-18520));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)3376224);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + (uint)896), ctx->GetU32(2));
        sub_00193E10(ctx, ram);
        // Bit 0 of the second argument decides the extra step: 6 skips it, and 7 runs it and
        // leaves register 2 as sub_003BFF60 set it; when skipped, register 2 returns as 0.
        ctx->SetU64(2, (ctx->GetU64(17) & (ulong)1));
        if ((ctx->GetU64(2) == 0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)32)));
        }
        else
        {
            // 0x0033852C
            ctx->SetU64(31, (ulong)3376244);
            sub_003BD250(ctx, ram);
            // The result of sub_003BD250 becomes the first argument of sub_003BFF60, with the
            // object as the second.
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)3376256);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)32)));
        }
        // 0x0033856C
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + (uint)0)));
        ctx->SetS32(29, (ctx->GetS32(29) + (int)48));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        return;
    }

    /// <summary>
    /// Register 4 holds an object, kept in register 17, and a flag is returned in register 2. The
    /// cached flag at offset 1104 is returned unless both the word at 212 of a global record is
    /// zero and a counter word has reached the threshold at offset 1100. In that case a new flag is
    /// computed with a 16-byte stack buffer, cached at 1104, and the threshold is set 10 to 25 past
    /// the counter.
    /// </summary>
    public static void sub_00338498(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x338498u, ctx, ram)) return;

        // 0x00338498
        ctx->SetS32(29, (ctx->GetS32(29) + (int)-80));
        ctx->SetS32(2, (int)5308416);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)48), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)64), ctx->GetVec(16));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + (uint)32), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + (uint)16), ctx->GetU64(31));
        // The offset wraps in 32-bit arithmetic: 5308416 + 4294944384 equals 5308416 - 22912 =
        // 5285504, and the word there is used as the record pointer.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + (uint)4294944384))));
        // 0x003384C0
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + (uint)212))));
        var jtCmp = (ctx->GetU64(2) == (ulong)0);
        // Register 16 first takes the pointer at offset 912; only the update path uses it, and the
        // other path overwrites it.
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)912))));
        var runUpdate = false;
        if (jtCmp)
        {
            ctx->SetS32(2, (int)4849664);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)1100))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + (uint)4294966712))));
            // The signed test starts the update when the counter at 4849664 - 584 = 4849080 is not
            // below the threshold. Example: counter 500 with threshold 520 gives 1 and the cache
            // is returned, while counter 520 gives 0 and the update runs.
            ctx->SetU64(3, ((ctx->GetS64(3) < ctx->GetS64(4)) ? 1UL : 0UL));
            var cmp = (ctx->GetU64(3) == (ulong)0);
            // Register 18 keeps 4849664 so that the counter can be read again after the calls.
            ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
            runUpdate = cmp;
        }
        // Both a nonzero word at 212 and a counter below the threshold arrive here.
        if (!runUpdate)
        {
            // 0x003384E8
            ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + (uint)1104))));
        }
        else
        {
            ctx->SetU64(31, (ulong)3376364);
            // The stack buffer at offsets 0 to 15 goes to sub_001DA8F0 and sub_001DAAD8 first, and
            // to sub_001DA948 and sub_001DA900 later.
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_001DA8F0(ctx, ram);
            ctx->SetU64(31, (ulong)3376372);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_001DAAD8(ctx, ram);
            ctx->SetS32(4, (ctx->GetS32(16) + (int)132));
            ctx->SetU64(31, (ulong)3376384);
            ctx->SetS32(5, (int)34);
            // sub_00215868 gets the part at offset 132 of the object from 912 and the value 34,
            // and its register 2 result is read as a pointer to a signed 16-bit value.
            sub_00215868(ctx, ram);
            // 0x00338520
            ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + (uint)0))));
            // sub_0032B770 runs only when that value is zero, the object is nonzero and the word
            // at 5308416 + 20132 is nonzero; it receives the object, the stack buffer, that word,
            // 1 and 0 in registers 4 to 8.
            if ((ctx->GetU64(3) == 0))
            {
                var jtCmp__ = (ctx->GetU64(16) == (ulong)0);
                ctx->SetS32(2, (int)5308416);
                if (!jtCmp__)
                {
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + (uint)20132))));
                    var jtCmp___ = (ctx->GetU64(6) == (ulong)0);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    if (!jtCmp___)
                    {
                        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetS32(7, (int)1);
                        ctx->SetU64(31, (ulong)3376432);
                        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_0032B770(ctx, ram);
                    }
                }
            }
            ctx->SetU64(31, (ulong)3376440);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_001DA948(ctx, ram);
            // The flag is 1 for any nonzero result from sub_001DA948 and 0 otherwise, and it is
            // cached at 1104.
            ctx->SetU64(16, ((ctx->GetU64(0) < ctx->GetU64(2)) ? 1UL : 0UL));
            ctx->SetU64(31, (ulong)3376452);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + (uint)1104), ctx->GetU32(16));
            sub_0047DC18(ctx, ram);
            // The counter is read again after the calls, so the new threshold starts from its
            // current value.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + (uint)4294966712))));
            // Only the low four bits are kept, so 10 to 25 is added. Example: a result of 55 keeps
            // 7 and adds 17, so a counter of 1000 gives a threshold of 1017.
            ctx->SetU64(2, (ctx->GetU64(2) & (ulong)15));
            ctx->SetS32(2, (ctx->GetS32(2) + (int)10));
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(5, (int)2);
            ctx->SetU64(31, (ulong)3376484);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + (uint)1100), ctx->GetU32(3));
            sub_001DA900(ctx, ram);
        }
        // Register 16 holds the cached or new flag on both paths and becomes the result.
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        // 0x00338550
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)48)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + (uint)32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + (uint)16)));
        ctx->SetS32(29, (ctx->GetS32(29) + (int)80));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
        return;
    }
}

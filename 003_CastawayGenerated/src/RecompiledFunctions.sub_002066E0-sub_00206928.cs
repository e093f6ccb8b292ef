/*
 * Two routines work on emulated registers and RAM through CpuContext. Each asks
 * RuntimeDispatcher.CheckEntry first, builds a frame by lowering register 29, and saves callee
 * registers and the return address held in register 31. On exit each restores them and hands
 * register 31 to RuntimeDispatcher.OnReturn. sub_002066E0 derives a value from three words of a
 * source record and fills a new three-word record through several helper calls and indirect calls
 * read from a table. It returns the result of a final check. sub_00206928 reshapes a block that
 * holds a table of row pointers followed by row storage.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes its inputs in registers 4 to 8 and keeps them across calls in registers 19, 20, 21, 18
    /// and 22. Register 2 at the epilogue is the result: -200 when the new record pointer is zero,
    /// otherwise the value last returned by sub_001DF9F8.
    /// </summary>
    public static unsafe void sub_002066E0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports that the dispatcher handled this address, the whole body is
        // skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x002066E0u, ctx, ram)) return;

        // Reserves a 256-byte frame: offsets 128 to 255 hold the saved registers, and lower
        // offsets hold locals that are passed by address to helpers (sp, sp+8, sp+48, sp+56).
        ctx->SetS32(29, ctx->GetS32(29) + -256);
        ctx->SetS32(7, ctx->GetS32(7) << 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(19));
        // Argument registers are copied into saved registers 18 to 21 (from 8, 4, 5 and 6) because
        // the calls below overwrite the argument registers; adding register 0 serves as a copy.
        ctx->SetU64(18, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(31));
        // Together with the left shift above, the arithmetic right shift sign-extends the low 16
        // bits of register 7: 0x0001FFFF becomes 0xFFFF0000 and then -1.
        ctx->SetS32(22, (int)(ctx->GetS32(7) >> 16));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 20u));
        {
            // The words at offsets 4, 8 and 20 of the record in register 19 are multiplied with
            // 32-bit wraparound, and LO/HI keep the halves of the last product; for 4, 3 and 2 the
            // product is 24 and register 16 becomes 88 after adding 64.
            long _prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)_prod;
            ctx->HI = (ulong)(int)(_prod >> 32);
            ctx->SetS32(2, (int)_prod);
        }
        {
            long _prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
            ctx->LO = (ulong)(int)_prod;
            ctx->HI = (ulong)(int)(_prod >> 32);
            ctx->SetS32(2, (int)_prod);
        }
        ctx->SetU64(31, 0x00206738u);
        ctx->SetS32(16, ctx->GetS32(2) + 64);
        // sub_003BD250's result goes as the first argument to sub_003BFB58 with 12 and 0. The
        // returned pointer, kept in register 17, is then used as a three-word record at offsets 0,
        // 4 and 8.
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 12);
        ctx->SetU64(31, 0x00206748u);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        {
            // The zero test on register 16 is taken before the store, so word 0 of the record gets
            // the computed value either way. Register 16 is zero only when the product wraps to
            // -64.
            bool _condBool = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
            if (!_condBool)
            {
                ctx->SetU64(31, 0x0020675Cu);
                sub_003BD250(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0020676Cu);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFB58(ctx, ram);
                // The flag is always 1, so after the move into register 5 the code always jumps
                // past the zeroing below. Register 5 thus holds the second call's result, or zero
                // when register 16 was zero.
                int _delayCond0 = 1;
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                if (_delayCond0 != 0) goto label_00206ADC;
            }
        }
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        label_00206ADC:
        ctx->SetS32(2, 1);
        // Word 4 receives that pointer and word 8 the value 1. Later branches test word 8 to
        // decide whether word 4 is passed to sub_003BFF60.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(5));
        {
            // When register 17 is zero, the function sets -200 and goes straight to the epilogue,
            // skipping every later call.
            bool _condBool = !(ctx->GetU64(17) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
            if (!_condBool)
            {
                int _delayCond1 = 1;
                ctx->SetS32(2, -200);
                if (_delayCond1 != 0) goto label_00206AF4;
            }
        }
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(7, 1);
        ctx->SetU64(31, 0x002067A4u);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // The frame base is passed here, to sub_00206A50 as register 5 and to sub_001DEEE8 at the
        // end, so these calls share the locals at sp. The word at sp+8 read afterwards is the
        // count used for the next request.
        sub_001DEEB0(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002067B4u);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00206A50(ctx, ram);
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        {
            // A zero count leaves register 16 zero instead of calling the helper pair again.
            bool _condBool = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_condBool)
            {
                ctx->SetU64(31, 0x002067C8u);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002067D8u);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFB58(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            }
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // The unsigned compare picks the smaller of the new count and the record's word 0 as the
        // third argument of sub_00463750, with the new pointer first and the old one second: with
        // 40 and 88 it passes 40.
        ctx->SetU64(2, ctx->GetU64(18) < ctx->GetU64(6) ? 1ul : 0);
        ctx->SetU64(31, 0x002067F4u);
        if (ctx->GetU64(2) != 0) { ctx->SetU64(6, ctx->GetU64(18)); }
        sub_00463750(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        // A nonzero word 8 sends the old pointer in word 4, with sub_003BD250's result, to
        // sub_003BFF60 before word 4 is replaced. Either way the record ends with the new count,
        // the new pointer and word 8 set to 1.
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(16));
        }
        else
        {
            ctx->SetU64(31, 0x00206808u);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetU64(31, 0x00206814u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(16));
        }
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(18));
        // sp+48 and sp+56 with 64 go to sub_00262B80. sp+48 stays in register 16 and is passed
        // again to sub_00262CE8 with the result of sub_00261248 on offset 16 of the source record.
        ctx->SetS32(4, ctx->GetS32(29) + 48);
        ctx->SetS32(5, ctx->GetS32(29) + 56);
        ctx->SetS32(6, 64);
        ctx->SetU64(31, 0x00206834u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
        sub_00262B80(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(29) + 48);
        ctx->SetU64(31, 0x00206840u);
        ctx->SetS32(4, ctx->GetS32(19) + 16);
        sub_00261248(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0020684Cu);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00262CE8(ctx, ram);
        // The word at offset 12 of register 20 points to a table. The signed halfword at 248 is
        // added to register 20 to form the first argument, and the word at 252 is the call target.
        // The other arguments are the record, the saved registers 21 and 22, sp+48 and 1.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
        ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(9, 1);
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 248u));
        ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 252u));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        {
            uint _targetAddr = ctx->GetU32(2);
            ctx->SetU64(31, 0x00206874u);
            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_targetAddr, ctx, ram);
        }
        ctx->SetU64(31, 0x0020687Cu);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_001DF9F8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // A zero from sub_001DF9F8 leads to a second indirect call through offsets 264 and 268 of
        // the same table and a second check. A nonzero result instead hands the old pointer (when
        // word 8 is set) and then the record itself to sub_003BFF60.
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
        }
        else
        {
            {
                bool _condBool = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // Register 4 is set to the frame base whether or not the jump is taken, ready for
                // sub_001DEEE8.
                if (_condBool) goto label_00206C84;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 0x002068A4u);
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetU64(31, 0x002068B0u);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
            }
            ctx->SetU64(31, 0x002068B8u);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002068C4u);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            {
                // Always jumps to the shared tail, so the nonzero value in register 16 is what the
                // function returns.
                int _delayCond2 = 1;
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                if (_delayCond2 != 0) goto label_00206C84;
            }
        }
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 264u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 268u));
        {
            uint _targetAddr = ctx->GetU32(3);
            ctx->SetU64(31, 0x002068E0u);
            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_targetAddr, ctx, ram);
        }
        ctx->SetU64(31, 0x002068E8u);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_001DF9F8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        label_00206C84:
        ctx->SetU64(31, 0x002068F8u);
        // Register 16, the last result of sub_001DF9F8, becomes the return value after
        // sub_001DEEE8 runs with sp and 2.
        ctx->SetS32(5, 2);
        sub_001DEEE8(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        label_00206AF4:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes a block pointer in register 4 and two counts in registers 5 and 6, stored at offsets 8
    /// and 4 of the block. Offset 12 holds its allocation, and offset 20 holds a multiplier that is
    /// read but not written here.
    /// </summary>
    public static unsafe void sub_00206928(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00206928u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        // The return address goes to sp+0, below the three 128-bit saves at 16, 32 and 48.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        {
            // When both stored counts equal the requested ones and offset 12 is nonzero, the
            // function returns 1 without touching the allocation. A match with a zero allocation
            // jumps ahead to store the counts and allocate, skipping the release call.
            bool _condBool = !(ctx->GetU64(17) == ctx->GetU64(2));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            if (!_condBool)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                if (!(ctx->GetU64(18) == ctx->GetU64(2)))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    goto label_00206A48;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                {
                    bool _condZero = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (_condZero) goto label_00206A40;
                }
                {
                    int _delayCond3 = 1;
                    // Register 16 is restored before the jump because the exit it jumps to begins
                    // after that restore.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
                    if (_delayCond3 != 0) goto label_00206A50;
                }
            }
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        label_00206A48:
        {
            // A nonzero old allocation is passed in register 4 to the function whose address is
            // stored at 0x00490000 + 9808, before the new counts are stored.
            bool _condBool = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, 0x00490000);
            if (!_condBool)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 9808u));
                {
                    uint _targetAddr = ctx->GetU32(2);
                    ctx->SetU64(31, 0x00206988u);
                    RuntimeDispatcher.CallIndirect(_targetAddr, ctx, ram);
                }
            }
        }
        label_00206A40:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(17));
        {
            // When either count is zero or negative, offset 12 is set to zero and 1 is returned
            // with no allocation. Register 4 gets the product of the counts only on the path that
            // may allocate.
            bool _condBool = ctx->GetS64(18) <= 0L;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(18));
            if (!_condBool)
            {
                bool _condPositive = ctx->GetS64(17) > 0L;
                long _prod = (long)ctx->GetS32(18) * (long)ctx->GetS32(17);
                ctx->LO = (ulong)(int)_prod;
                ctx->HI = (ulong)(int)(_prod >> 32);
                ctx->SetS32(4, (int)_prod);
                if (_condPositive) goto label_00206A88;
            }
        }
        {
            int _delayCond4 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
            ctx->SetS32(2, 1);
            if (_delayCond4 != 0) goto label_00206A9C;
        }
        label_00206A88:
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        ctx->SetS32(3, 0x00490000);
        // The request is count8 × count4 × the word at offset 20, plus 4 bytes per count8 entry
        // for the pointer table. With 3, 2 and 8 that is 48 + 12 = 60 bytes, requested through the
        // function stored at 0x00490000 + 9804.
        ctx->SetS32(5, (int)(uint)ctx->GetU32(18) << 2);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 9804u));
        {
            long _prod = (long)ctx->GetS32(4) * (long)ctx->GetS32(6);
            ctx->LO = (ulong)(int)_prod;
            ctx->HI = (ulong)(int)(_prod >> 32);
            ctx->SetS32(4, (int)_prod);
        }
        {
            uint _targetAddr = ctx->GetU32(2);
            ctx->SetU64(31, 0x002069C4u);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
            RuntimeDispatcher.CallIndirect(_targetAddr, ctx, ram);
        }
        {
            // The result is stored at offset 12 even when it is zero. In that case the final
            // unsigned compare returns 0.
            bool _condBool = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
            if (!_condBool)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                ctx->SetS32(6, 1);
                ctx->SetS32(3, (int)(uint)ctx->GetU32(3) << 2);
                // The first table entry points just past the table: with 3 entries and base B it
                // is B + 12.
                ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1ul : 0);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    goto label_00206A54;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                // Each further entry is the previous one plus offset 4 times offset 20, re-read on
                // every pass. For the example the entries are B+12, B+28 and B+44, and the loop
                // stops once the index reaches the count at offset 8.
                while (true)
                {
                    ctx->SetS32(4, (int)(uint)ctx->GetU32(6) << 2);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    {
                        long _prod = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                        ctx->LO = (ulong)(int)_prod;
                        ctx->HI = (ulong)(int)(_prod >> 32);
                        ctx->SetS32(5, (int)_prod);
                    }
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                    // 4294967292u wraps the address by -4, reading the entry before the one being
                    // written.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294967292u));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    ctx->SetU64(3, ctx->GetS64(6) < ctx->GetS64(3) ? 1ul : 0);
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                }
            }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        label_00206A54:
        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1ul : 0);
        label_00206A9C:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        label_00206A50:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

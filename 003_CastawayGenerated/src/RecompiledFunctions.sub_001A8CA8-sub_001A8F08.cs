using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: 0x001A8CA8
    public static unsafe void sub_001A8CA8(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true the whole body is skipped, before the frame is built, so
        // nothing is saved or restored on that path.
        if (RuntimeDispatcher.CheckEntry(0x001A8CA8, ctx, ram)) return;

        // Opens an 80-byte frame: registers 16 to 19 go to offsets 64, 48, 32 and 16 as full
        // 128-bit values and the return address to offset 0, and L_exit reads them back from the
        // same offsets, so both sets must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        // Adding register 0 is a plain copy; the arguments move into saved registers because the
        // calls below may overwrite 4 to 7: register 16 keeps the first argument, 19 the second
        // and 18 the third, the descriptor.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 31 is loaded with the address after each call before the call is made, as a
        // jump-and-link would leave it.
        ctx->SetU64(31, 0x001A8CD0);
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        // sub_001DD710 still sees the three incoming arguments in registers 4 to 6; a zero result
        // leaves at once with 2 in register 2.
        sub_001DD710(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180u));
        }
        else
        {
            ctx->SetS32(2, 2);
            goto L_exit;
        }
        ctx->SetU64(31, 0x001A8CE8);
        // sub_00255750 gets the word at offset 180 of the first argument and the sign-extended
        // halfword at offset 4 of the second; its result, kept in register 17, supplies the bound
        // words at 256 and 260 and is passed on to sub_001AA008.
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4u));
        sub_00255750(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // A nonzero word at offset 8 of the second argument skips every check and jumps past this
        // block; register 4 is reset to the first argument before the test so both paths call
        // sub_001AA008 with it.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x001A8D00);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520u));
            sub_00121018(ctx, ram);
            // 0x00510000 plus 0xffffa900 wraps to guest address 0x0050A900, where each failure
            // path below stores the value 1.
            ctx->SetS32(4, 0x00510000);
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xffffa900u, ctx->GetU32(2));
                ctx->SetS32(3, 53);
                // Each failure puts its code in both register 3, stored at offset 72 by L_report,
                // and register 5, left for the handler call; register 2 receives the word at
                // offset 80 of the first argument, the record that holds the handler.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                ctx->SetS32(5, 53);
                goto L_report;
            }
            // Mode 0 looks the index up in a table, 1 uses it directly, 2 uses the second base,
            // and any other value fails with code 37. Register 7 holds 1 from here on, both as the
            // mode-1 comparand and as the flag value the shared failure labels store.
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 2u));
            ctx->SetS32(7, 1);
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18)));
                if (ctx->GetS64(3) < 0L)
                {
                    // A negative index is compared, as signed 64-bit values, with the
                    // zero-extended byte at offset 7 of the second argument; when that comparison
                    // is false, code 8 is reported.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 7u));
                    ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1u : 0);
                    ctx->SetS32(4, 0x00510000);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xffffa900u, ctx->GetU32(2));
                        ctx->SetS32(3, 8);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                        ctx->SetS32(5, 8);
                        goto L_report;
                    }
                }
                ctx->SetU64(31, 0x001A8D68);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                // The result of sub_001E38C8 is treated as the start of a table of signed
                // halfwords indexed by the halfword at offset 0 of the descriptor; for index 3 the
                // entry is read from result + 6.
                sub_001E38C8(ctx, ram);
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 1));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(4, 0x00510000);
                // A non-negative entry must also be strictly below a bound: the word at 260 minus
                // the word at 256 of the register-17 object, multiplied by the constant formed in
                // register 3 with only the low 32 bits kept, then shifted right arithmetically by
                // 2. If the two words are equal the bound is 0 and no entry passes.
                if (ctx->GetS64(6) >= 0L)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
                    ctx->SetS32(3, -286392320);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 260u));
                    ctx->SetU64(3, ctx->GetU64(3) | 61167u);
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                    // LO and HI receive the low and high halves of the 64-bit product, as the
                    // guest multiply leaves them; the next line recomputes the product and keeps
                    // only its low half.
                    long ___mult_temp0___ = (long)(ctx->GetS32(2)) * (long)(ctx->GetS32(3));
                    ctx->LO = (ulong)(int)___mult_temp0___;
                    ctx->HI = (ulong)(int)(___mult_temp0___ >> 32);
                    ctx->SetS32(2, (int)((long)(ctx->GetS32(2)) * (long)(ctx->GetS32(3))));
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                    ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1u : 0);
                    // Register 5 keeps the word at 256 as the base for L_applyRate; on failure
                    // register 4 is reloaded with 0x00510000 because it was overwritten by that
                    // word.
                    ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        goto L_applyRate;
                    }
                    ctx->SetS32(4, 0x00510000);
                }
                // A negative entry and an entry at or above the bound both end here with code 37.
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xffffa900u, ctx->GetU32(2));
                ctx->SetS32(3, 37);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                ctx->SetS32(5, 37);
                goto L_report;
            }
            // Register 2 is set to 2 before the mode-1 test so L_checkModeTwo can compare the mode
            // against it.
            ctx->SetS32(2, 2);
            if (ctx->GetU64(3) != ctx->GetU64(7))
            {
                goto L_checkModeTwo;
            }
            // Mode 1 applies the same bound to the index read straight from offset 0 of the
            // descriptor; a negative index jumps to L_failCode with register 2 already holding
            // 0x00510000.
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(2, 0x00510000);
            if (ctx->GetS64(6) < 0L)
            {
                goto L_failCode;
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
            ctx->SetS32(3, -286392320);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 260u));
            ctx->SetU64(3, ctx->GetU64(3) | 61167u);
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            long ___mult_temp1___ = (long)(ctx->GetS32(2)) * (long)(ctx->GetS32(3));
            ctx->LO = (ulong)(int)___mult_temp1___;
            ctx->HI = (ulong)(int)(___mult_temp1___ >> 32);
            ctx->SetS32(2, (int)((long)(ctx->GetS32(2)) * (long)(ctx->GetS32(3))));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1u : 0);
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Failing the bound enters at L_failLoadBase, which reloads 0x00510000 because
                // register 2 now holds the comparison result.
                goto L_failLoadBase;
            }
        L_applyRate:;
            // The element address is base + index * 60, low 32 bits kept; with base 0x00400000 and
            // index 2 it is 0x00400078.
            ctx->SetS32(2, 60);
            long ___mult_temp2___ = (long)(ctx->GetS32(6)) * (long)(ctx->GetS32(2));
            ctx->LO = (ulong)(int)___mult_temp2___;
            ctx->HI = (ulong)(int)(___mult_temp2___ >> 32);
            ctx->SetS32(3, (int)((long)(ctx->GetS32(6)) * (long)(ctx->GetS32(2))));
            ctx->SetS32(6, ctx->GetS32(3) + ctx->GetS32(5));
            goto L_updateFlags;
        L_checkModeTwo:;
            // Mode 2 takes its bound pair from the words at 8308 and 8304 of the object at offset
            // 180 of the first argument, and a passing index goes to L_applyTable, which uses the
            // word at 8304 as base.
            bool notModeTwo = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(2, 0x00510000);
            if (notModeTwo)
            {
                goto L_failCode;
            }
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(3, 37);
            if (ctx->GetS64(6) < 0L)
            {
                // A negative index jumps to L_failStore, past the labels that load registers 2 and
                // 3, since they already hold 0x00510000 and 37.
                goto L_failStore;
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180u));
            ctx->SetS32(5, -286392320);
            ctx->SetU64(5, ctx->GetU64(5) | 61167u);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8308u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8304u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            long ___mult_temp3___ = (long)(ctx->GetS32(2)) * (long)(ctx->GetS32(5));
            ctx->LO = (ulong)(int)___mult_temp3___;
            ctx->HI = (ulong)(int)(___mult_temp3___ >> 32);
            ctx->SetS32(2, (int)((long)(ctx->GetS32(2)) * (long)(ctx->GetS32(5))));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1u : 0);
            ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                goto L_applyTable;
            }
        // The three failure labels fall through into one another, each entry skipping loads its
        // callers already made; all store the flag 1 from register 7 and load the handler record
        // from offset 80.
        L_failLoadBase:;
            ctx->SetS32(2, 0x00510000);
        L_failCode:;
            ctx->SetS32(3, 37);
        L_failStore:;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xffffa900u, ctx->GetU32(7));
            ctx->SetS32(5, 37);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
        L_report:;
            // The code's low 16 bits go to offset 72 of the first argument; the handler record
            // supplies a signed halfword at 56, added to the first argument to form the call's
            // first argument, and a function address at 60 called through the dispatcher.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 72u, (ushort)(ctx->GetU32(3)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u));
            uint __addr__ = ctx->GetU32(3);
            ctx->SetU64(31, 0x001A8E84);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(__addr__, ctx, ram);
            // After the handler returns, -1 is the result of every failed check.
            ctx->SetS32(2, -1);
            goto L_exit;
        L_applyTable:;
            ctx->SetS32(2, 60);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8304u));
            long ___mult_temp4___ = (long)(ctx->GetS32(6)) * (long)(ctx->GetS32(2));
            ctx->LO = (ulong)(int)___mult_temp4___;
            ctx->HI = (ulong)(int)(___mult_temp4___ >> 32);
            ctx->SetS32(2, (int)((long)(ctx->GetS32(6)) * (long)(ctx->GetS32(2))));
            ctx->SetS32(6, ctx->GetS32(3) + ctx->GetS32(2));
        L_updateFlags:;
            // Register 6 now holds the element address. Bit 14 of its word at offset 28 is cleared
            // with mask -16385 and written back, then set only when the low bit of the descriptor
            // byte at offset 4 is 0; byte 0x03 leaves it clear, 0x02 sets it.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetS32(4, -16385);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 28u));
            ctx->SetU64(2, ctx->GetU64(2) ^ 1u);
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
            ctx->SetU64(2, ctx->GetU64(2) & 1u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 28u, ctx->GetU32(3));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(3) | 16384u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 28u, ctx->GetU32(2));
            }
            // The checked path and the path that skips checks both pass the first argument, the
            // register-17 object and the second argument plus 8 in registers 4, 5 and 7; only
            // register 6 differs, the element address here and 0 below.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(7, ctx->GetS32(19) + 8);
            goto L_tailCall;
        }
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(7, ctx->GetS32(19) + 8);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
    L_tailCall:;
        ctx->SetU64(31, 0x001A8EE8);
        // Whatever sub_001AA008 leaves in register 2 becomes this function's result on both paths.
        sub_001AA008(ctx, ram);
    L_exit:;
        // Every exit past the CheckEntry test comes through here, restoring registers 16 to 19 and
        // 31 and releasing the 80 bytes before OnReturn gets the return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function: 0x001A8F08
    public static unsafe void sub_001A8F08(CpuContext* ctx, byte* ram)
    {
        // The same early return as in sub_001A8CA8 happens before any frame is built.
        if (RuntimeDispatcher.CheckEntry(0x001A8F08, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // Here the caller supplies everything: register 16 keeps the first argument, 4 takes the
        // second so it is in place for sub_001E38C8, 18 the descriptor, 17 the bound object and 19
        // the pointer that receives the element address; there is no sub_001DD710 or sub_00255750
        // gate.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
        // Mode rules match sub_001A8CA8 (0 table, 1 direct, 2 second base, else code 37), but
        // there is no code-53 case.
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 2u));
        ctx->SetU64(19, ctx->GetU64(8) + ctx->GetU64(0));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18)));
            if (ctx->GetS64(3) < 0L)
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 7u));
                ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1u : 0);
                // inRange captures the comparison before register 2 is overwritten with 1, the
                // flag value the code-8 failure stores.
                bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!inRange)
                {
                    ctx->SetS32(4, 0x00510000);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xffffa900u, ctx->GetU32(2));
                    ctx->SetS32(3, 8);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
                    ctx->SetS32(5, 8);
                    goto L_report;
                }
            }
            ctx->SetU64(31, 0x001A8F78);
            sub_001E38C8(ctx, ram);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(3, (int)(ctx->GetU32(3) << 1));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            // Here the table entry lands in register 5 and the base in register 6, the reverse of
            // sub_001A8CA8, so the shared labels below read them accordingly.
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(4, 0x00510000);
            if (ctx->GetS64(5) >= 0L)
            {
                // The bound is built as in sub_001A8CA8 from the words at 260 and 256 of the
                // object in register 17.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
                ctx->SetS32(3, -286392320);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 260u));
                ctx->SetU64(3, ctx->GetU64(3) | 61167u);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                long ___mult_temp01___ = (long)(ctx->GetS32(2)) * (long)(ctx->GetS32(3));
                ctx->LO = (ulong)(int)___mult_temp01___;
                ctx->HI = (ulong)(int)(___mult_temp01___ >> 32);
                ctx->SetS32(2, (int)((long)(ctx->GetS32(2)) * (long)(ctx->GetS32(3))));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1u : 0);
                ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    goto L_applyRate;
                }
                ctx->SetS32(4, 0x00510000);
            }
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xffffa900u, ctx->GetU32(2));
            ctx->SetS32(3, 37);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
            ctx->SetS32(5, 37);
            goto L_report;
        }
        ctx->SetS32(7, 1);
        ctx->SetS32(2, 2);
        if (ctx->GetU64(3) != ctx->GetU64(7))
        {
            goto L_checkModeTwo;
        }
        // Mode 1 checks the direct index, held in register 5, against that same bound.
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(2, 0x00510000);
        if (ctx->GetS64(5) < 0L)
        {
            goto L_failCode;
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u));
        ctx->SetS32(3, -286392320);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 260u));
        ctx->SetU64(3, ctx->GetU64(3) | 61167u);
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
        long ___mult_temp11___ = (long)(ctx->GetS32(2)) * (long)(ctx->GetS32(3));
        ctx->LO = (ulong)(int)___mult_temp11___;
        ctx->HI = (ulong)(int)(___mult_temp11___ >> 32);
        ctx->SetS32(2, (int)((long)(ctx->GetS32(2)) * (long)(ctx->GetS32(3))));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1u : 0);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            goto L_failLoadBase;
        }
    L_applyRate:;
        ctx->SetS32(2, 60);
        long ___mult_temp14___ = (long)(ctx->GetS32(5)) * (long)(ctx->GetS32(2));
        ctx->LO = (ulong)(int)___mult_temp14___;
        ctx->HI = (ulong)(int)(___mult_temp14___ >> 32);
        ctx->SetS32(3, (int)((long)(ctx->GetS32(5)) * (long)(ctx->GetS32(2))));
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(6));
        // The address index * 60 + base is written through register 19 before the flags are
        // updated, so the caller receives it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
        goto L_updateFlags;
    L_checkModeTwo:;
        bool notModeTwo = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(2, 0x00510000);
        if (notModeTwo)
        {
            goto L_failCode;
        }
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(3, 37);
        if (ctx->GetS64(6) < 0L)
        {
            goto L_failStore;
        }
        // Mode 2 mirrors sub_001A8CA8: bound from the words at 8308 and 8304 of the object at
        // offset 180 of the first argument.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180u));
        ctx->SetS32(5, -286392320);
        ctx->SetU64(5, ctx->GetU64(5) | 61167u);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8308u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8304u));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        long ___mult_temp12___ = (long)(ctx->GetS32(2)) * (long)(ctx->GetS32(5));
        ctx->LO = (ulong)(int)___mult_temp12___;
        ctx->HI = (ulong)(int)(___mult_temp12___ >> 32);
        ctx->SetS32(2, (int)((long)(ctx->GetS32(2)) * (long)(ctx->GetS32(5))));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1u : 0);
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            goto L_applyTable;
        }
    L_failLoadBase:;
        ctx->SetS32(2, 0x00510000);
    L_failCode:;
        ctx->SetS32(3, 37);
    L_failStore:;
        // As in sub_001A8CA8, each failure stores the 1 held in register 7, set before the mode
        // tests.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xffffa900u, ctx->GetU32(7));
        ctx->SetS32(5, 37);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
    L_report:;
        // The handler is reached the same way: offset 56 adjusts the first argument and offset 60
        // gives the address, and the function then returns -1.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 72u, (ushort)(ctx->GetU32(3)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u));
        uint __addr__ = ctx->GetU32(3);
        ctx->SetU64(31, 0x001A909C);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__addr__, ctx, ram);
        ctx->SetS32(2, -1);
        goto L_exit;
    L_applyTable:;
        ctx->SetS32(2, 60);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8304u));
        long ___mult_temp15___ = (long)(ctx->GetS32(6)) * (long)(ctx->GetS32(2));
        ctx->LO = (ulong)(int)___mult_temp15___;
        ctx->HI = (ulong)(int)(___mult_temp15___ >> 32);
        ctx->SetS32(2, (int)((long)(ctx->GetS32(6)) * (long)(ctx->GetS32(2))));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        // Mode 2 stores the word at 8304 plus index * 60 through register 19.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(3));
    L_updateFlags:;
        // The element address is read back through register 19 so both store paths meet here; bit
        // 14 at offset 28 is cleared and set only when the low bit of descriptor byte 4 is 0.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetS32(2, -16385);
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 28u));
        ctx->SetU64(3, ctx->GetU64(3) ^ 1u);
        ctx->SetU64(2, ctx->GetU64(4) & ctx->GetU64(2));
        ctx->SetU64(3, ctx->GetU64(3) & 1u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 28u, ctx->GetU32(2));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(2) | 16384u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 28u, ctx->GetU32(2));
        }
        // A resolved index returns 2; failures have already jumped to L_exit with -1.
        ctx->SetS32(2, 2);
    L_exit:;
        // Restores registers 16 to 19 and 31 and releases the frame on both the success and
        // failure paths.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

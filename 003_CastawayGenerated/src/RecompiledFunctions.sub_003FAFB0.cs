/*
 * Runs a MIPS routine on an object whose pointer arrives in $4, using the count in its word at
 * +0x18. With a nonzero count it calls sub_00401568 with the object's +0x2C address, the count and
 * zero, then calls sub_00463750 with the +0x2C array, the +0x14 array and count*80. A loop then
 * walks both arrays in 80-byte steps and fills part of each destination record, including the
 * result of sub_00412C50. Registers $16-$20 and $31 are saved in a 96-byte stack frame and
 * restored before returning.
 */
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>PC=0x003FAFB0</summary>
        public static unsafe void sub_003FAFB0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the call ends before any frame is pushed or any
            // register is changed.
            if (RuntimeDispatcher.CheckEntry(0x003FAFB0u, ctx, ram))
            {
                return;
            }
            // Stack frame: 96 bytes
            ctx->SetS32(29, ctx->GetS32(29) - 96);
            // Saves $16-$20 as 128-bit values and $31 as 64 bits; the epilogue reads them back
            // from the same offsets.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000040, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030, ctx->GetVec(18));
            // $17 keeps the object pointer for the whole call, because $4 is reused as an argument
            // for each callee.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // DADDU $17, $4, $0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000000, ctx->GetU64(31));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000050, ctx->GetVec(16));
            // A count of zero skips every call and goes straight to the epilogue.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000018));
            bool isZero = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(17) + 44);
            if (!isZero)
            {
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // DADDU $6, $0, $0
                // MIPS runs the instruction after a jump before the target, so $5 is set next and
                // is in place when sub_00401568 runs.
                ctx->SetU64(31, 0x003FAFE8u); // JAL 0x401568
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // DADDU $5, $16, $0
                sub_00401568(ctx, ram);
                ctx->SetS32(6, 80);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000002C));
                // Only the low 32 bits of the product reach $6. For example, a count of 3 gives
                // 240.
                long Mult0 = (long)ctx->GetS32(16) * (long)ctx->GetS32(6);
                ctx->LO = (ulong)(int)Mult0;
                ctx->HI = (ulong)(int)(Mult0 >> 32);
                ctx->SetU64(6, ctx->LO);
                ctx->SetU64(31, 0x003FB000u); // JAL 0x463750
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000014));
                sub_00463750(ctx, ram);
                // This is a signed test, so a negative count skips the loop even though both calls
                // above have already run.
                bool isEmpty = ctx->GetS64(16) <= 0;
                ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0)); // DADDU $19, $16, $0
                if (!isEmpty)
                {
                    // $18 is the byte offset into both arrays and grows by 80 on each pass, while
                    // $20 stays fixed.
                    ctx->SetS32(20, 5832704); // LUI $20, 0x59
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0)); // DADDU $18, $0, $0
                    bool more;
                    do
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000014));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000002C));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
                        // $5 is the word at +0x2C of the current source record.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0000002C));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(18));
                        // Clears words +0x00 and +0x3C of the destination record. The word at
                        // +0x00 is later replaced by the call's result.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x00000000, ctx->GetU32(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000002C));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x0000003C, ctx->GetU32(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000010));
                        // Bit 0x10 of the word at +0x10 picks the shift for $5: set means times 8,
                        // clear means times 16. For example, 5 becomes 40 or 80.
                        ctx->SetU64(3, ctx->GetU64(3) & 16);
                        bool flagClear = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000002C));
                        if (!flagClear)
                        {
                            ctx->SetS32(5, (int)ctx->GetU32(5) << 3);
                        }
                        else
                        {
                            ctx->SetS32(5, (int)ctx->GetU32(5) << 4);
                        }
                        ctx->SetS32(4, ctx->GetS32(20) - 16576);
                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(18));
                        ctx->SetU64(31, 0x003FB060u); // JAL 0x412C50
                        ctx->SetS32(6, 16);
                        sub_00412C50(ctx, ram);
                        // The result in $2 goes into the first word of the record; $16 points
                        // there because it is callee-saved.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000000, ctx->GetU32(2));
                        // $19 counts down from the count. With a count of 3 the loop visits
                        // offsets 0, 80 and 160.
                        ctx->SetS32(19, ctx->GetS32(19) - 1);
                        more = ctx->GetU64(19) != ctx->GetU64(0);
                        ctx->SetS32(18, ctx->GetS32(18) + 80);
                    } while (more);
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000050));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000010));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000000));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            // After $29 is restored, control leaves through the dispatcher with the restored
            // return address.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

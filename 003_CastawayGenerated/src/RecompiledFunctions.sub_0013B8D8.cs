/*
 * Given an object in a0 and a container of 8-byte records in a1, this routine walks a table of
 * 24-byte entries and appends one record for each entry that passes several checks, returning how
 * many it appended. It first gets a helper result from sub_001249A0 or sub_0014A050, depending on
 * the object's first word. It then sets a flag in s6 from two global words and sub_0027BD20. Calls
 * through the object's method table yield a second object (s1) and an entry count (s5). Each entry
 * is filtered by sub_0047CBB0 and then either by the flag or by a threshold and a byte comparison;
 * passing entries trigger calls through s1's table before their record is pushed. Guest registers
 * live in ctx and guest memory in ram; callee-saved registers are spilled to a 176-byte frame and
 * restored before OnReturn.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0013B8D8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address, the body is skipped entirely, so nothing
        // below has run and no frame has been pushed.
        if (RuntimeDispatcher.CheckEntry(0x0013B8D8u, ctx, ram)) return;
        // Frame layout: bytes 0..7 hold the record being built, 16 holds ra, and 32..160 hold
        // 128-bit spills of s0–s7 and fp. The epilogue must reload from exactly these offsets and
        // add the same 176 back.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        // s3 keeps the object pointer (a0) in a callee-saved register, because a0 is reused as the
        // argument for every call below.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        // s4 keeps the container (a1). Later code reads its current end at +4 and its limit at +8.
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        // The branch test is taken before s7 is cleared, but s7 is zeroed on both paths. It counts
        // appended records and becomes the return value in v0.
        bool beq_result_76 = (ctx->GetU64(4) == ctx->GetU64(0));
        ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
        // A nonzero first word of the object is passed to sub_001249A0 with 136 added; a zero word
        // instead passes the object address plus 30 to sub_0014A050. Either result is kept in s0.
        if (!beq_result_76)
        {
            ctx->SetS32(4, ctx->GetS32(4) + 136);
            // Writing ra before each direct call mirrors a MIPS jal. OnReturn in the callee uses
            // this value to resume at the matching guest address.
            ctx->SetU64(31, 0x0013B924u);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001249A0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(4, ctx->GetS32(19) + 30);
            ctx->SetU64(31, 0x0013B938u);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0014A050(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        }
        // The two steps build the base address 5308416 + 19376 = 5327792. Its words at +76 and +72
        // are tested below.
        ctx->SetS32(3, 5308416);
        ctx->SetS32(3, ctx->GetS32(3) + 19376);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
        bool bne_result_125 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        bool beq_result_135 = false;
        // The word at +72 is read only when the word at +76 is zero. The sub_0027BD20 block runs
        // when either word is nonzero and is skipped only when both are zero.
        if (!bne_result_125)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 72u));
            beq_result_135 = (ctx->GetU64(2) == ctx->GetU64(0));
        }
        if (!beq_result_135)
        {
            ctx->SetS32(4, 4915200);
            ctx->SetU64(31, 0x0013B968u);
            ctx->SetS32(4, ctx->GetS32(4) + -28696);
            sub_0027BD20(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            bool beq_result_182 = (ctx->GetU64(3) == ctx->GetU64(0));
            // s6 becomes 1 when sub_0027BD20 returns 0 or a value from 6 to 9. For example, 7
            // passes both the "not negative" and "below 10" tests and fails "below 6", so s6 = 1.
            // Results of 5, 12 or -1 leave s6 at 0.
            if (beq_result_182)
            {
                ctx->SetS32(22, 1);
            }
            else
            {
                bool bltz_result_190 = ctx->GetS64(3) < 0L;
                ctx->SetU64(2, ctx->GetS64(3) < 10L ? 1UL : 0UL);
                if (!bltz_result_190)
                {
                    bool beq_result_201 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetS64(3) < 6L ? 1UL : 0UL);
                    if (!beq_result_201)
                    {
                        bool beq_result_210 = ctx->GetU64(2) == ctx->GetU64(0);
                        if (beq_result_210)
                        {
                            ctx->SetS32(22, 1);
                        }
                    }
                }
            }
        }
        // The word at object+32 is a table of 8-byte slots: a signed halfword added to the object
        // address to form a0, followed by the call target. Slot +104/+108 is called here.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32u));
        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108u));
        uint rega_addr_237 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0013B9A8u);
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(rega_addr_237, ctx, ram);
        // The indirect call's result becomes a0 and the sub_0014A050/sub_001249A0 result in s0
        // becomes a1 for sub_001371F8. Its result, s1, is the object whose table drives the
        // per-entry calls.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0013B9B4u);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001371F8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 32u));
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 208u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 212u));
        uint rega_addr_300 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0013B9CCu);
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        // Slot +208/+212 returns the number of entries to walk; it is kept in s5 and tested
        // against zero before the loop.
        RuntimeDispatcher.CallIndirect(rega_addr_300, ctx, ram);
        bool bne_result_314 = !(ctx->GetU64(22) == ctx->GetU64(0));
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        // This block runs only when s6 is 0. It sets fp, the threshold used in the entry filter;
        // when s6 is 1 or sub_00251578 returns 0, fp stays 0.
        if (!bne_result_314)
        {
            ctx->SetS32(4, 4915200);
            ctx->SetU64(31, 0x0013B9E0u);
            ctx->SetS32(4, ctx->GetS32(4) + -26464);
            sub_0027BD20(ctx, ram);
            ctx->SetS32(3, 5308416);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0013B9F0u);
            // The unsigned add wraps modulo 2^32: 5308416 + 4294944428 = 5285548, which is an
            // effective offset of -22868 from the base.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944428u));
            sub_00251578(ctx, ram);
            bool beq_result_386 = (ctx->GetU64(2) == ctx->GetU64(0));
            if (!beq_result_386)
            {
                ctx->SetS32(30, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 136u));
            }
        }
        bool beq_result_407 = (ctx->GetU64(21) == ctx->GetU64(0));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        if (!beq_result_407)
        {
            // v0 = 24 is the entry stride. Each entry's address is the base word read through
            // object+8, plus index × 24.
            ctx->SetS32(2, 24);
            bool bne_result_882;
            do
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                ctx->SetS32(3, 4915200);
                // This emulates MIPS mult, which writes the low 32 bits to LO and the high 32 to
                // HI; only the low half is used as the offset.
                long signed_mul_434 = (long)ctx->GetS32(18) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)((int)signed_mul_434);
                ctx->HI = (ulong)((int)(signed_mul_434 >> 32));
                ctx->SetS32(2, (int)signed_mul_434);
                ctx->SetS32(4, ctx->GetS32(3) + -27720);
                ctx->SetS32(6, 10);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetU64(31, 0x0013BA2Cu);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // sub_0047CBB0 receives a fixed address, the entry's first word and 10. A zero
                // result skips the entry, with v0 already holding index + 1 for the loop step.
                sub_0047CBB0(ctx, ram);
                bool beq_result_474 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(18) + 1);
                if (!beq_result_474)
                {
                    bool skip_entry = false;
                    bool bne_result_482 = !(ctx->GetU64(22) == ctx->GetU64(0));
                    if (bne_result_482)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                    }
                    else
                    {
                        // Bits 8..11 of the entry word at +12 are extracted and scaled by 100. For
                        // example, 0x305 gives 3, then 300; fp = 250 is less than 300, so the
                        // entry is skipped, while fp = 300 lets it through.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                        ctx->SetS32(3, 100);
                        ctx->SetU64(2, ctx->GetU64(2) & 3840UL);
                        ctx->SetS32(2, (int)(((uint)ctx->GetS32(2)) >> 8));
                        long signed_mul_528 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                        ctx->LO = (ulong)((int)signed_mul_528);
                        ctx->HI = (ulong)((int)(signed_mul_528 >> 32));
                        ctx->SetS32(2, (int)signed_mul_528);
                        ctx->SetU64(2, ctx->GetS64(30) < ctx->GetS64(2) ? 1UL : 0UL);
                        bool bne_result_546 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(18) + 1);
                        skip_entry = bne_result_546;
                        if (!skip_entry)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                        }
                    }
                    if (!skip_entry)
                    {
                        // The entry index goes in a1 for slot +96/+100 of s1's table; a0 is s1
                        // adjusted by that slot's halfword.
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100u));
                        uint rega_addr_562 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x0013BA74u);
                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(rega_addr_562, ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 440u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 444u));
                        uint rega_addr_584 = ctx->GetU32(3);
                        ctx->SetU64(31, 0x0013BA88u);
                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(rega_addr_584, ctx, ram);
                        bool bne_result_599 = !(ctx->GetU64(22) == ctx->GetU64(0));
                        if (bne_result_599)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                        }
                        else
                        {
                            // When s6 is 0, the entry is skipped if the byte at object+27 is
                            // smaller (unsigned) than the byte at s1+27.
                            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 27u));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 27u));
                            ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL);
                            bool bne_result_641 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(2, ctx->GetS32(18) + 1);
                            skip_entry = bne_result_641;
                            if (!skip_entry)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                            }
                        }
                        if (!skip_entry)
                        {
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100u));
                            uint rega_addr_657 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x0013BABCu);
                            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(rega_addr_657, ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 440u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 444u));
                            uint rega_addr_679 = ctx->GetU32(3);
                            ctx->SetU64(31, 0x0013BAD0u);
                            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(rega_addr_679, ctx, ram);
                            // These writes build an 8-byte record at sp: 0 at +0, a zero halfword
                            // at +4, the index at +6 and 1 at +7. The word at +0 is then replaced
                            // by the result of slot +360/+364.
                            ctx->SetS32(2, 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 7u, (byte)ctx->GetU32(2));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 6u, (byte)ctx->GetU32(18));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 4u, (ushort)ctx->GetU32(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 360u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 364u));
                            uint rega_addr_744 = ctx->GetU32(2);
                            ctx->SetU64(31, 0x0013BAF8u);
                            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(rega_addr_744, ctx, ram);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
                            // Room is left when the current end is below the limit (unsigned). In
                            // that case, the end is advanced by 8 and the record is copied to the
                            // old end with the unaligned left/right double-word load/store pair.
                            ctx->SetU64(3, ctx->GetU64(5) < ctx->GetU64(3) ? 1UL : 0UL);
                            bool beq_result_801 = ctx->GetU64(3) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)ctx->GetU32(2));
                            if (!beq_result_801)
                            {
                                ctx->SetS32(2, ctx->GetS32(5) + 8);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4u, (uint)ctx->GetU32(2));
                                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
                                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
                                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(5) + 7u);
                                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(5));
                            }
                            else
                            {
                                // When no room is left, sub_001413F8 receives the container, the
                                // old end (still in a1) and the record's stack address.
                                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x0013BB34u);
                                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_001413F8(ctx, ram);
                            }
                            ctx->SetS32(23, ctx->GetS32(23) + 1);
                            ctx->SetS32(2, ctx->GetS32(18) + 1);
                        }
                    }
                }
                // The index is truncated to 8 bits, matching the single byte stored at record +6.
                // The loop continues while it is below s5; for example, s5 = 3 visits indices 0, 1
                // and 2.
                ctx->SetU64(18, ctx->GetU64(2) & 255UL);
                ctx->SetU64(3, ctx->GetU64(18) < ctx->GetU64(21) ? 1UL : 0UL);
                bne_result_882 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(2, 24);
            } while (bne_result_882);
        }
        bool beq_result_884 = (ctx->GetU64(17) == ctx->GetU64(0));
        // a1 = 3 is set before the null test, so it is the second argument of slot +8/+12. That
        // call is made only when s1 is nonzero.
        ctx->SetS32(5, 3);
        if (!beq_result_884)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            uint rega_addr_928 = ctx->GetU32(3);
            ctx->SetU64(31, 0x0013BB68u);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(rega_addr_928, ctx, ram);
        }
        // v0 returns the count of appended records from s7, before the saved registers are
        // reloaded.
        ctx->SetU64(2, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

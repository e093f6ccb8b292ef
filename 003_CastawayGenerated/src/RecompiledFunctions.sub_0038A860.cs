/*
 * Runs a guest routine over a CpuContext register file and guest RAM, taking an object pointer in
 * register 4 plus values in registers 5 and 7. It builds a 272-byte frame, calls sub_0038B260 with
 * register 5 set to 11, and goes straight to the epilogue when the float left in F0 equals 0.0.
 * Otherwise it runs a series of value tests in a fixed order: 13 or 18, then 14, 15, 16, 17 and
 * 12. A test passes when sub_003ACD28 returns that value and sub_003ACE70 then returns 0, and only
 * the first passing test's branch runs. Branches use direct calls and
 * RuntimeDispatcher.CallIndirect on function pointers read from guest memory. Every path past the
 * entry check ends in one epilogue that restores the saved registers and passes register 31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Buffers.Binary;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Guest register values live in ctx and guest memory is reached through ram. Nothing is
    /// returned in C#, so callers read any results from ctx. Registers 4, 5 and 7 are the incoming
    /// values that the branches use.
    /// </summary>
    public static unsafe void sub_0038A860(CpuContext* ctx, byte* ram)
    {
        const uint FUNC_ENTRY = 0x0038A860u;
        // When CheckEntry reports true for this entry address, the body is skipped before register
        // 29 is touched, so no frame exists to unwind on that path.
        if (RuntimeDispatcher.CheckEntry(FUNC_ENTRY, ctx, ram))
            return;

        // Register 29 is the guest stack pointer. The 272-byte frame holds scratch bytes from
        // offset 0 (a pointer slot at 0, an out value at 16), a buffer at 32, and the link value
        // at 64. It also holds full 128-bit copies of registers 16 to 23 and 30 at offsets 80 to
        // 208, and FPU registers 20 to 24 at offsets 224 to 256.
        ctx->SetS32(29, ctx->GetS32(29) + (-272));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(176), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(144), ctx->GetVec(20));
        // Register 0 reads as zero, so OR with it is a plain copy. The first argument moves into
        // register 18 only after the old register 18 was written to the frame; the same
        // save-then-copy order holds for registers 20 and 23.
        ctx->SetU64(18, ctx->GetU64(4) | ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(96), ctx->GetVec(23));
        ctx->SetU64(20, ctx->GetU64(5) | ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(208), ctx->GetVec(16));
        ctx->SetU64(23, ctx->GetU64(7) | ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(192), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(160), ctx->GetVec(19));
        // sub_0038B260 receives the incoming register 4 unchanged and 11 in register 5.
        ctx->SetS32(5, 11);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(128), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(112), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)(int)(80), ctx->GetVec(30));
        // Register 31 is saved as 64 bits because it is overwritten before every call below. The
        // value restored from this slot is what OnReturn receives.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)(int)(64), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)(256), ctx->GetFpuBits(24));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)(248), ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)(240), ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)(232), ctx->GetFpuBits(21));
        // Each call site first loads register 31 with a link address inside this routine's range;
        // here it is the entry address plus 0x54.
        ctx->SetU64(31, 0x38A8B4ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)(224), ctx->GetFpuBits(20));
        sub_0038B260(ctx, ram);

        // F1 gets the all-zero bit pattern, +0.0, so the comparison asks whether the float left in
        // F0 by sub_0038B260 equals zero. When it does, the whole body is skipped.
        ctx->SetFpuBits(1, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
        bool fpEqual = ctx->Cop1Condition;
        // Register 16 is restored before the branch because the equal case jumps past the label
        // straight to the remaining restores. The other case clobbers register 16 again and
        // restores it once more at the label.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(208)));
        if (!fpEqual)
        {
            // Register 17 starts at 0 and becomes 1 only when the 13 or 18 test below passes; that
            // flag selects the mode-bit branch.
            ctx->SetU64(4, ctx->GetU64(18) | ctx->GetU64(0));
            ctx->SetU64(31, 0x38A8D4ul);
            ctx->SetU64(17, ctx->GetU64(0) | ctx->GetU64(0));
            sub_003ACD28(ctx, ram);
            // This test pattern repeats for every value. The result of sub_003ACD28 in register 2
            // is compared with the constant. Only on a match is sub_003ACE70 called, and its zero
            // result turns into 1 in register 16. Example: 13 then 0 gives 1; 13 then 5 gives 0; a
            // first result of 12 gives 0 without the second call.
            ctx->SetS32(3, 13);
            bool kindDiffers = !(ctx->GetU64(2) == ctx->GetU64(3));
            // Register 16 is cleared first so that a failed first comparison leaves it at 0.
            ctx->SetU64(16, ctx->GetU64(0) | ctx->GetU64(0));
            if (!kindDiffers)
            {
                ctx->SetU64(31, 0x38A8E8ul);
                ctx->SetU64(4, ctx->GetU64(18) | ctx->GetU64(0));
                sub_003ACE70(ctx, ram);
                // An unsigned compare against 1 is true only for 0, so this is a test for equality
                // with zero.
                ctx->SetU64(16, (ctx->GetU64(2) < 1UL) ? 1UL : 0UL);
            }

            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                ctx->SetS32(17, 1);
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(18) | ctx->GetU64(0));
                ctx->SetU64(31, 0x38A900ul);
                ctx->SetU64(16, ctx->GetU64(0) | ctx->GetU64(0));
                sub_003ACD28(ctx, ram);
                // The same test is repeated with 18. Register 16 was cleared again just above, so
                // a mismatch here counts as a fail.
                ctx->SetS32(3, 18);
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    ctx->SetU64(31, 0x38A914ul);
                    ctx->SetU64(4, ctx->GetU64(18) | ctx->GetU64(0));
                    sub_003ACE70(ctx, ram);
                    ctx->SetU64(16, (ctx->GetU64(2) < 1UL) ? 1UL : 0UL);
                }
                if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                {
                    ctx->SetS32(17, 1);
                }
            }

            // 201326592 is 0x0C000000, a mask that keeps bits 26 and 27 of a word. Below, 67108864
            // (0x04000000) is bit 26 and 134217728 (0x08000000) is bit 27.
            bool notSpecial = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(3, 201326592);
            if (!notSpecial)
            {
                // Register 17 now holds the pointer stored at offset 76 of the object. The word at
                // offset 28 of that record carries the two mode bits.
                ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(int)(76))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)(28))));
                ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
                // When either bit is already set, the full word is reloaded so the shared test
                // after this branch can mask it again.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)(28))));
                }
                else
                {
                    // With both bits clear, they are set once here. The word at offset 12 goes to
                    // sub_003A2AB8 with 5418080 (5439488 − 21480 + 72) in register 5. A zero word
                    // skips the call and counts as a zero result.
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)(12))));
                    bool noName = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(5, 5439488);
                    if (!noName)
                    {
                        ctx->SetS32(5, ctx->GetS32(5) + (-21480));
                        ctx->SetU64(31, 0x38A954ul);
                        ctx->SetS32(5, ctx->GetS32(5) + 72);
                        sub_003A2AB8(ctx, ram);
                    }
                    else
                    {
                        ctx->SetU64(2, ctx->GetU64(0) | ctx->GetU64(0));
                    }

                    bool noMatch = ctx->GetU64(2) == ctx->GetU64(0);
                    // -201392128 is 0xF3FF0000, and OR-ing 65535 gives 0xF3FFFFFF, a mask that
                    // clears only bits 26 and 27.
                    ctx->SetS32(4, 67108864);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)(28))));
                    ctx->SetS32(3, -201392128);
                    ctx->SetU64(3, ctx->GetU64(3) | 65535UL);
                    // A zero result from sub_003A2AB8 selects bit 27 instead of bit 26.
                    if (noMatch)
                    {
                        ctx->SetS32(4, 134217728);
                    }

                    // The word is cleared, then set. A word of 0x00000005 with a nonzero result
                    // becomes 0x04000005; with a zero result it becomes 0x08000005. Since one bit
                    // is then set, later visits take the already-set path.
                    ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
                    ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(4)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(int)(28), ctx->GetU32(2));
                    // The stored word is read back and the mask rebuilt, so both paths reach the
                    // mode test with the same registers.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)(28))));
                    ctx->SetS32(3, 201326592);
                }

                // Only bit 26 on its own selects the large branch below. Bit 27, or both bits,
                // goes to sub_003948F0 with the record address plus 36 in register 4, which is set
                // before the branch.
                ctx->SetS32(4, 67108864);
                ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
                bool otherMode = !(ctx->GetU64(2) == ctx->GetU64(4));
                ctx->SetS32(4, ctx->GetS32(17) + 36);
                if (!otherMode)
                {
                    // The word at offset 12 is checked again. The sub_003A2AB8 result, or 0 when
                    // that word is zero, is kept in register 19 for use after the calls below.
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)(12))));
                    bool noEntryName = ctx->GetU64(4) == ctx->GetU64(0);
                    // Register 16 holds 5439488 only to form 5418080 for this call and 5418072 for
                    // the call to sub_00367848.
                    ctx->SetS32(16, 5439488);
                    if (!noEntryName)
                    {
                        ctx->SetS32(5, ctx->GetS32(16) + (-21480));
                        ctx->SetU64(31, 0x38A9C4ul);
                        ctx->SetS32(5, ctx->GetS32(5) + 72);
                        sub_003A2AB8(ctx, ram);
                        ctx->SetU64(19, ctx->GetU64(2) | ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetU64(19, ctx->GetU64(0) | ctx->GetU64(0));
                    }

                    // Arguments for sub_00367848: register 4 = 5413208 (5439488 − 26280), register
                    // 5 = the object, register 6 = 0, register 7 = 5418072 (5439488 − 21480 + 64),
                    // registers 8 and 9 = 1, and register 10 = 0.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)(36))));
                    ctx->SetS32(7, ctx->GetS32(16) + (-21480));
                    ctx->SetS32(4, 5439488);
                    ctx->SetU64(5, ctx->GetU64(18) | ctx->GetU64(0));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                    ctx->SetS32(4, ctx->GetS32(4) + (-26280));
                    ctx->SetU64(6, ctx->GetU64(0) | ctx->GetU64(0));
                    ctx->SetS32(7, ctx->GetS32(7) + 64);
                    // Register 17 is replaced here. Its new value is the word at offset 84 of the
                    // record whose address is the first word of the block that offset 36 points
                    // to. Every later use of register 17 in this branch refers to that record, not
                    // the mode-bit record.
                    ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)(84))));
                    ctx->SetS32(8, 1);
                    ctx->SetS32(9, 1);
                    ctx->SetU64(31, 0x38AA04ul);
                    ctx->SetU64(10, ctx->GetU64(0) | ctx->GetU64(0));
                    sub_00367848(ctx, ram);

                    // The result of sub_00367848 is kept in register 16. It is the base for both
                    // indirect calls and both header checks below.
                    ctx->SetU64(16, ctx->GetU64(2) | ctx->GetU64(0));
                    ctx->SetS32(5, 5111808);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(int)(8))));
                    ctx->SetS32(6, 5111808);
                    // The value 5111808 is kept in registers 22 and 21 so the second indirect call
                    // can rebuild the same arguments after registers 5 and 6 have been
                    // overwritten.
                    ctx->SetU64(22, ctx->GetU64(5) | ctx->GetU64(0));
                    ctx->SetU64(21, ctx->GetU64(6) | ctx->GetU64(0));
                    // The record at offset 8 of the result acts as a table: a signed 16-bit
                    // adjustment at +8 and a target at +12. Register 4 becomes the result plus
                    // that adjustment; for example, base 0x1000 with adjustment −8 gives 0x0FF8.
                    // Registers 5, 6 and 7 carry 5124888, 5124536 and 871.
                    ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)(8))));
                    ctx->SetS32(5, ctx->GetS32(5) + 13080);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)(12))));
                    ctx->SetS32(6, ctx->GetS32(6) + 12728);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    uint firstTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 0x38AA38ul);
                    ctx->SetS32(7, 871);
                    RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);

                    // A 16-bit counter at 4847144 (4849664 − 2520) is incremented through the
                    // ushort cast, so 0xFFFF wraps to 0. Its address is parked in frame slot 0 for
                    // the decrements further down.
                    ctx->SetS32(4, 4849664);
                    ctx->SetS32(2, 5439488);
                    ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + unchecked((uint)(-2520)))));
                    // From here on, register 20 holds 5439488 rather than the second argument. It
                    // is used later to rebuild the table base 5412896 (5439488 − 26592).
                    ctx->SetU64(20, ctx->GetU64(2) | ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + (-26592));
                    ctx->SetS32(5, ctx->GetS32(4) + (-2520));
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)(136))));
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + unchecked((uint)(-2520)), unchecked((ushort)ctx->GetU32(3)));
                    // The handler is the word at 5412896 + 136; a zero word skips straight to the
                    // fallback.
                    bool noHandler = ctx->GetU64(6) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));

                    bool handled = false;
                    if (!noHandler)
                    {
                        // The handler's argument is the word at offset 24 of the record found at
                        // offset 8 of register 17's offset-76 record. A return of exactly 1 still
                        // falls through to the fallback. Any other value loads the header word of
                        // register 19's record and skips the fallback.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)(76))));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)(8))));
                        uint handlerTarget = ctx->GetU32(6);
                        ctx->SetU64(31, 0x38AA74ul);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)(24))));
                        RuntimeDispatcher.CallIndirect(handlerTarget, ctx, ram);

                        ctx->SetS32(3, 1);
                        if (!(ctx->GetU64(2) == ctx->GetU64(3)))
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                            handled = true;
                        }
                    }

                    if (!handled)
                    {
                        // Fallback: sub_003ABA60 gets the object and the frame address plus 16,
                        // and a pointer is then read back from that slot.
                        ctx->SetU64(5, ctx->GetU64(18) | ctx->GetU64(0));
                        ctx->SetU64(31, 0x38AA8Cul);
                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                        sub_003ABA60(ctx, ram);

                        // The 16-bit count at the returned pointer is incremented.
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)(16))));
                        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), unchecked((ushort)ctx->GetU32(2)));
                        // This release pattern is used three times. The 16-bit count at the
                        // pointer in frame slot 0 is decremented and masked to 16 bits. Only a
                        // result of 0 calls sub_003AD7F8, passing the word at 5413144 (5439488 −
                        // 26344) and the halfword at offset 4 plus 9. Example: 1 becomes 0 and
                        // triggers the call; 0 becomes 0xFFFF and does not.
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
                        ctx->SetS32(2, ctx->GetS32(2) + (-1));
                        ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
                        bool stillReferenced = !(ctx->GetU64(3) == ctx->GetU64(0));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), unchecked((ushort)ctx->GetU32(2)));
                        if (!stillReferenced)
                        {
                            ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + (uint)(int)(4))));
                            ctx->SetS32(2, 5439488);
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(-26344)))));
                            ctx->SetU64(31, 0x38AAC8ul);
                            ctx->SetS32(6, ctx->GetS32(6) + 9);
                            sub_003AD7F8(ctx, ram);
                        }

                        // Frame slot 0 is repointed to the returned object, whose count is then
                        // decremented at once. The final release after the second indirect call
                        // also applies to this object rather than to the counter at 4847144.
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)(16))));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
                        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
                        ctx->SetS32(2, ctx->GetS32(2) + (-1));
                        ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
                        bool stillReferencedAgain = !(ctx->GetU64(3) == ctx->GetU64(0));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), unchecked((ushort)ctx->GetU32(2)));
                        if (!stillReferencedAgain)
                        {
                            ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + (uint)(int)(4))));
                            ctx->SetS32(2, 5439488);
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(-26344)))));
                            ctx->SetU64(31, 0x38AAF8ul);
                            ctx->SetS32(6, ctx->GetS32(6) + 9);
                            sub_003AD7F8(ctx, ram);
                        }

                        // Both paths reach the header step with register 2 holding the first word
                        // of register 19's record.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                    }

                    ctx->SetS32(8, ctx->GetS32(20) + (-26592));
                    ctx->SetS32(6, 1);
                    // A logical shift by 25 keeps the top 7 bits. Only the value 1 (for example,
                    // headers 0x02000000 or 0x03FFFFFF) uses the record itself; any other value
                    // follows the pointer at offset 36 first.
                    ctx->SetS32(2, (int)(ctx->GetU32(2) >> 25));
                    bool firstInline = ctx->GetU64(2) == ctx->GetU64(6);
                    ctx->SetU64(3, ctx->GetU64(19) | ctx->GetU64(0));
                    if (!firstInline)
                    {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)(36))));
                    }

                    // From the chosen record, the pointer at offset 12 is taken and 8 is added,
                    // giving register 4 for the call below.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)(12))));
                    // The same header rule is applied to register 16's record to produce register
                    // 5, the pointer at offset 12 plus 8.
                    ctx->SetU64(5, ctx->GetU64(16) | ctx->GetU64(0));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) >> 25));
                    bool secondInline = ctx->GetU64(2) == ctx->GetU64(6);
                    ctx->SetS32(4, ctx->GetS32(3) + 8);
                    if (!secondInline)
                    {
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(int)(36))));
                    }

                    // The remaining arguments come from memory. Register 6 is the same offset-24
                    // word the handler received, and register 7 is the frame-slot pointer plus 8.
                    // The target is the word at 5412896 + 132, read just before the call.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)(76))));
                    ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)(8))));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)(int)(12))));
                    ctx->SetS32(7, ctx->GetS32(7) + 8);
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)(24))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + (uint)(int)(132))));
                    uint copyTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 0x38AB54ul);
                    ctx->SetS32(5, ctx->GetS32(5) + 8);
                    RuntimeDispatcher.CallIndirect(copyTarget, ctx, ram);

                    // The second entry of register 16's table uses an adjustment at +16 and a
                    // target at +20. Registers 5 and 6 are rebuilt from registers 22 and 21, and
                    // register 7 is 881.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(int)(8))));
                    ctx->SetS32(5, ctx->GetS32(22) + 13080);
                    ctx->SetS32(6, ctx->GetS32(21) + 12728);
                    ctx->SetS32(7, 881);
                    ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)(16))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)(20))));
                    uint secondTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 0x38AB74ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);

                    // Final release of whatever frame slot 0 now points to, using the same
                    // decrement-and-test rule.
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                    ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
                    ctx->SetS32(2, ctx->GetS32(2) + (-1));
                    ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
                    bool stillInUse = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), unchecked((ushort)ctx->GetU32(2)));
                    if (!stillInUse)
                    {
                        ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + (uint)(int)(4))));
                        ctx->SetS32(2, 5439488);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(-26344)))));
                        ctx->SetU64(31, 0x38ABA0ul);
                        ctx->SetS32(6, ctx->GetS32(6) + 9);
                        sub_003AD7F8(ctx, ram);
                    }
                    // Every sub-path of the bit-26 branch ends here and skips all later tests.
                    goto RestoreSavedRegisters;
                }

                // Path for bit 27 or both bits: register 4 already holds the record address plus
                // 36, and registers 5 and 6 get the second and third incoming values.
                ctx->SetU64(5, ctx->GetU64(20) | ctx->GetU64(0));
                ctx->SetU64(31, 0x38ABB4ul);
                ctx->SetU64(6, ctx->GetU64(23) | ctx->GetU64(0));
                sub_003948F0(ctx, ram);
                goto RestoreSavedRegisters;
            }

            // The tests for 14 to 17 and 12 run only when neither 13 nor 18 matched.
            ctx->SetU64(4, ctx->GetU64(18) | ctx->GetU64(0));
            ctx->SetU64(31, 0x38ABC8ul);
            ctx->SetU64(16, ctx->GetU64(0) | ctx->GetU64(0));
            sub_003ACD28(ctx, ram);
            ctx->SetS32(3, 14);
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetU64(31, 0x38ABDCul);
                ctx->SetU64(4, ctx->GetU64(18) | ctx->GetU64(0));
                sub_003ACE70(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) < 1UL) ? 1UL : 0UL);
            }
            bool notKind14 = ctx->GetU64(16) == ctx->GetU64(0);
            // Register 16 becomes a pointer to the frame buffer at offset 32 before the branch;
            // the failing path overwrites it right away.
            ctx->SetS32(16, ctx->GetS32(29) + 32);
            if (!notKind14)
            {
                // Value-14 path: sub_003A3B20 gets the second argument and the buffer. The same
                // buffer then goes to sub_0037DC40 along with the word at 5413176 (5439488 −
                // 26312) and the object. Finally, sub_003948F0 gets the offset-76 record plus 28
                // and the incoming values from registers 5 and 7.
                ctx->SetU64(4, ctx->GetU64(20) | ctx->GetU64(0));
                ctx->SetU64(31, 0x38ABF4ul);
                ctx->SetU64(5, ctx->GetU64(16) | ctx->GetU64(0));
                sub_003A3B20(ctx, ram);
                ctx->SetS32(2, 5439488);
                ctx->SetU64(6, ctx->GetU64(16) | ctx->GetU64(0));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(-26312)))));
                ctx->SetU64(31, 0x38AC08ul);
                ctx->SetU64(5, ctx->GetU64(18) | ctx->GetU64(0));
                sub_0037DC40(ctx, ram);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(int)(76))));
                ctx->SetU64(5, ctx->GetU64(20) | ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(23) | ctx->GetU64(0));
                ctx->SetU64(31, 0x38AC1Cul);
                ctx->SetS32(4, ctx->GetS32(4) + 28);
                sub_003948F0(ctx, ram);
                goto RestoreSavedRegisters;
            }

            ctx->SetU64(4, ctx->GetU64(18) | ctx->GetU64(0));
            ctx->SetU64(31, 0x38AC30ul);
            ctx->SetU64(16, ctx->GetU64(0) | ctx->GetU64(0));
            sub_003ACD28(ctx, ram);
            ctx->SetS32(3, 15);
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetU64(31, 0x38AC44ul);
                ctx->SetU64(4, ctx->GetU64(18) | ctx->GetU64(0));
                sub_003ACE70(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) < 1UL) ? 1UL : 0UL);
            }
            bool notKind15 = ctx->GetU64(16) == ctx->GetU64(0);
            // Register 4 is set to the object before the branch because the next test calls
            // sub_003ACD28 without setting register 4 itself.
            ctx->SetU64(4, ctx->GetU64(18) | ctx->GetU64(0));
            if (!notKind15)
            {
                // Value-15 path: the pointer at offset 32 of the offset-76 record is passed on
                // unless it is zero or equals 4842840 (4849664 − 6824). Either of those ends the
                // routine without a call.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(int)(76))));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)(32))));
                bool noTarget = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, 4849664);
                if (noTarget)
                    goto RestoreSavedRegisters;

                ctx->SetS32(2, ctx->GetS32(2) + (-6824));
                bool isDefault = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetS32(2, 5439488);
                if (isDefault)
                    goto RestoreSavedRegisters;

                // The target is the word at 5412976 (5439488 − 26512). It is called with that
                // pointer in register 4 and the incoming register-7 value in register 5.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)(-26512)))));
                uint kind15Target = ctx->GetU32(3);
                ctx->SetU64(31, 0x38AC78ul);
                ctx->SetU64(5, ctx->GetU64(23) | ctx->GetU64(0));
                RuntimeDispatcher.CallIndirect(kind15Target, ctx, ram);
                goto RestoreSavedRegisters;
            }

            // Register 4 still holds the object, set before the previous branch.
            ctx->SetU64(31, 0x38AC88ul);
            ctx->SetU64(16, ctx->GetU64(0) | ctx->GetU64(0));
            sub_003ACD28(ctx, ram);
            ctx->SetS32(3, 16);
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetU64(31, 0x38AC9Cul);
                ctx->SetU64(4, ctx->GetU64(18) | ctx->GetU64(0));
                sub_003ACE70(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) < 1UL) ? 1UL : 0UL);
            }
            bool notKind16 = ctx->GetU64(16) == ctx->GetU64(0);
            // Register 4 is set here for the value-17 test that follows, which again does not set
            // it.
            ctx->SetU64(4, ctx->GetU64(18) | ctx->GetU64(0));
            if (!notKind16)
            {
                // Value-16 path: register 19 keeps the offset-76 record across the row loop.
                // sub_003A3BA0 and sub_003A3BF0, both given the second argument, run before and
                // after the loop.
                ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(int)(76))));
                ctx->SetU64(31, 0x38ACB4ul);
                ctx->SetU64(4, ctx->GetU64(20) | ctx->GetU64(0));
                sub_003A3BA0(ctx, ram);

                // F21 and F22 get the same constant bit pattern, and F24 gets +0.0. F22 and F21
                // are what the first row is compared against; F24 is a running offset.
                ctx->SetS32(1, -859963392);
                ctx->SetU64(1, ctx->GetU64(1) | 48160UL);
                ctx->SetFpuBits(21, ctx->GetU32(1));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)(int)(8))));
                ctx->SetU64(4, ctx->GetU64(20) | ctx->GetU64(0));
                ctx->SetFpuBits(22, ctx->GetFpuBits(21));
                ctx->SetFpuBits(24, ctx->GetU32(0));
                ctx->SetS32(5, ctx->GetS32(5) + 24);
                ctx->SetU64(31, 0x38ACDCul);
                // Register 18 is the row index and starts at 0. sub_003A3D68 gets the second
                // argument and the pointer at offset 8 of the record plus 24.
                ctx->SetU64(18, ctx->GetU64(0) | ctx->GetU64(0));
                sub_003A3D68(ctx, ram);

                // Each LoadDoubleLeft/LoadDoubleRight pair forms one unaligned 64-bit load, and
                // each Store pair one unaligned store. Together they copy 24 bytes from 5417872
                // (5439488 − 21616) to frame offsets 0 to 23.
                ctx->SetS32(2, 5439488);
                ctx->SetS32(6, ctx->GetS32(2) + (-21616));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + (uint)(int)(7));
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(6));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(6) + (uint)(int)(15));
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(6) + (uint)(int)(8));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(6) + (uint)(int)(23));
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(6) + (uint)(int)(16));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + (uint)(int)(7));
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + (uint)(int)(15));
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + (uint)(int)(8));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + (uint)(int)(23));
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + (uint)(int)(16));
                // The row count is the signed word at offset 48 of the table at offset 8; zero or
                // a negative count skips the loop. Rows are 56 bytes apart, the stride kept in
                // register 30.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)(int)(8))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)(48))));
                bool noRows = ctx->GetS64(2) <= 0L;
                ctx->SetS32(30, 56);
                if (!noRows)
                {
                    // Each row runs sub_003A39C0 and sub_003A3A78, then the inner loop, then
                    // sub_003A3A18. The row count is re-read each time round, so a call that
                    // changes it changes the number of rows.
                    do
                    {
                        ctx->SetU64(31, 0x38AD30ul);
                        ctx->SetU64(4, ctx->GetU64(20) | ctx->GetU64(0));
                        sub_003A39C0(ctx, ram);

                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)(int)(8))));
                        {
                            // The multiply also updates LO and HI; only the low 32 bits are used.
                            // Row 3 gives offset 168.
                            long result = (long)(ctx->GetS32(18)) * (long)(ctx->GetS32(30));
                            ctx->LO = unchecked((ulong)(int)(result));
                            ctx->HI = (ulong)(int)(result >> 32);
                            ctx->SetS32(16, (int)result);
                        }
                        ctx->SetU64(4, ctx->GetU64(20) | ctx->GetU64(0));
                        // sub_003A3A78 gets the row address plus 4, that is, the array base at
                        // offset 52 plus index × 56 + 4.
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)(52))));
                        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(16));
                        ctx->SetU64(31, 0x38AD4Cul);
                        ctx->SetS32(5, ctx->GetS32(5) + 4);
                        sub_003A3A78(ctx, ram);

                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)(int)(8))));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)(52))));
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)(4))));
                        // Register 16 becomes the row address. Its first word, times 4, indexes
                        // the word table at offset 24 of the record at offset 4. The word found
                        // there stays in register 21 for the inner loop.
                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(int)(36)));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(int)(24))));
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                        // F24 keeps accumulating only when this row's floats at +36 and +40 equal
                        // the previous row's (for row 0, the starting constant). Otherwise F24 is
                        // reset to +0.0.
                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[22], ctx->F[0]);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        bool xDiffers = !ctx->Cop1Condition;
                        ctx->SetS32(21, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                        bool samePosition = false;
                        if (!xDiffers)
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(int)(40)));
                            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[21], ctx->F[0]);
                            samePosition = ctx->Cop1Condition;
                        }
                        if (!samePosition)
                        {
                            ctx->SetFpuBits(24, ctx->GetU32(0));
                        }
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)(int)(8))));

                        {
                            long result = (long)(ctx->GetS32(18)) * (long)(ctx->GetS32(30));
                            ctx->LO = unchecked((ulong)(int)(result));
                            ctx->HI = (ulong)(int)(result >> 32);
                            ctx->SetS32(3, (int)result);
                        }
                        // Register 17 is the inner index j and register 22 the next row index.
                        // F20, F22 and F21 are taken from the row at offsets 44, 36 and 40. The
                        // inner count is the signed word at offset 48.
                        ctx->SetU64(17, ctx->GetU64(0) | ctx->GetU64(0));
                        ctx->SetS32(22, ctx->GetS32(18) + 1);
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(int)(52))));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)(48))));
                        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)(44)));
                        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)(36)));
                        bool noGlyphs = ctx->GetS64(2) <= 0L;
                        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)(40)));
                        if (!noGlyphs)
                        {
                            // F23 gets a constant factor, and register 18 turns from an index into
                            // the row's byte offset. That is why the next index was saved in
                            // register 22.
                            ctx->SetS32(2, 56);
                            ctx->SetS32(1, 1028390912);
                            ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
                            ctx->SetFpuBits(23, ctx->GetU32(1));
                            {
                                long result = (long)(ctx->GetS32(18)) * (long)(ctx->GetS32(2));
                                ctx->LO = unchecked((ulong)(int)(result));
                                ctx->HI = (ulong)(int)(result >> 32);
                                ctx->SetS32(18, (int)result);
                            }

                            bool moreGlyphs;
                            do
                            {
                                // Each step writes a record at the frame base: F20 at offsets 0
                                // and 12, F22 + F24 at 16, and F21 at 20. Bytes 4 to 11 keep the
                                // values copied earlier. Register 7 passes the record's address.
                                ctx->F[0] = Ps2Float.Add(ctx->F[22], ctx->F[24]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)(20), ctx->GetFpuBits(21));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(20));
                                // j × 4 is taken before j is incremented, so step 0 reads the
                                // element at offset 0.
                                ctx->SetS32(8, (int)(ctx->GetU32(17) << 2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)(12), ctx->GetFpuBits(20));
                                ctx->SetU64(5, ctx->GetU64(20) | ctx->GetU64(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)(16), ctx->GetFpuBits(0));
                                ctx->SetU64(6, ctx->GetU64(23) | ctx->GetU64(0));
                                ctx->SetU64(7, ctx->GetU64(29) | ctx->GetU64(0));
                                ctx->SetS32(17, ctx->GetS32(17) + 1);
                                // Elements are 4 bytes each, in the array at the row's offset 52.
                                // The signed halfword at +0 indexes the word table at offset 16 of
                                // register 21's record, and that word becomes register 4 for
                                // sub_00381968. Registers 5 and 6 carry the second and third
                                // incoming values.
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)(int)(8))));
                                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + (uint)(int)(16))));
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)(52))));
                                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)(52))));
                                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(8));
                                ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16))));
                                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                                ctx->SetU64(31, 0x38AE2Cul);
                                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                                sub_00381968(ctx, ram);

                                // The signed halfword at +2 is converted to float, multiplied by
                                // F23 and added to F24. Example: with F24 = 0 and halfword 10, the
                                // next step writes F22 + 10 × F23 at offset 16.
                                ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + (uint)(int)(2))));
                                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)(int)(8))));
                                ctx->SetFpuBits(0, ctx->GetU32(3));
                                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)(int)(52))));
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[23]);
                                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)(48))));
                                // The loop runs while j is below the count, which is re-read from
                                // the row on every step.
                                ctx->SetU64(3, (ctx->GetS64(17) < ctx->GetS64(3)) ? 1UL : 0UL);
                                moreGlyphs = !(ctx->GetU64(3) == ctx->GetU64(0));
                                ctx->F[24] = Ps2Float.Add(ctx->F[24], ctx->F[0]);
                            } while (moreGlyphs);
                        }

                        ctx->SetU64(4, ctx->GetU64(20) | ctx->GetU64(0));
                        ctx->SetU64(31, 0x38AE64ul);
                        // Register 18 goes back to the next row index before sub_003A3A18 and the
                        // outer test.
                        ctx->SetU64(18, ctx->GetU64(22) | ctx->GetU64(0));
                        sub_003A3A18(ctx, ram);

                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)(int)(8))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)(48))));
                        ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(2)) ? 1UL : 0UL);
                    } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
                }

                ctx->SetU64(31, 0x38AE80ul);
                ctx->SetU64(4, ctx->GetU64(20) | ctx->GetU64(0));
                sub_003A3BF0(ctx, ram);
                goto RestoreSavedRegisters;
            }

            ctx->SetU64(31, 0x38AE90ul);
            ctx->SetU64(16, ctx->GetU64(0) | ctx->GetU64(0));
            sub_003ACD28(ctx, ram);
            ctx->SetS32(3, 17);
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetU64(31, 0x38AEA4ul);
                ctx->SetU64(4, ctx->GetU64(18) | ctx->GetU64(0));
                sub_003ACE70(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) < 1UL) ? 1UL : 0UL);
            }
            bool notKind17 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(18) | ctx->GetU64(0));
            if (!notKind17)
            {
                // Value-17 path: v, the float at offset 24 of the offset-76 record, is used in two
                // passes. The passes run between sub_003A39C0 and sub_003A3A18, both given the
                // second argument.
                ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(int)(76))));
                ctx->SetU64(31, 0x38AEBCul);
                ctx->SetU64(4, ctx->GetU64(20) | ctx->GetU64(0));
                sub_003A39C0(ctx, ram);

                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)(24)));
                ctx->SetS32(16, 5439488);
                // 1065353216 is the bit pattern of 1.0, so the first pass stores 1.0 − v at the
                // address in register 20; for example, v = 0.25 stores 0.75.
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(16, ctx->GetS32(16) + (-26592));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetFpuBits(0));
                // The target is re-read from 5412896 + 124 before each of the two calls, and each
                // call gets only register 20.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(int)(124))));
                uint firstDrawTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x38AEE4ul);
                ctx->SetU64(4, ctx->GetU64(20) | ctx->GetU64(0));
                RuntimeDispatcher.CallIndirect(firstDrawTarget, ctx, ram);

                // sub_00381968 gets the word at offset 8 of the record at offset 8, with register
                // 7 set to zero.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)(8))));
                ctx->SetU64(5, ctx->GetU64(20) | ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(23) | ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) | ctx->GetU64(0));
                ctx->SetU64(31, 0x38AEFCul);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)(8))));
                sub_00381968(ctx, ram);

                // The second pass stores v itself and then uses the word at offset 12 instead of
                // offset 8.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)(24)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetFpuBits(0));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(int)(124))));
                uint secondDrawTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x38AF10ul);
                ctx->SetU64(4, ctx->GetU64(20) | ctx->GetU64(0));
                RuntimeDispatcher.CallIndirect(secondDrawTarget, ctx, ram);

                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)(8))));
                ctx->SetU64(6, ctx->GetU64(23) | ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(20) | ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) | ctx->GetU64(0));
                ctx->SetU64(31, 0x38AF28ul);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)(12))));
                sub_00381968(ctx, ram);

                ctx->SetU64(31, 0x38AF30ul);
                ctx->SetU64(4, ctx->GetU64(20) | ctx->GetU64(0));
                sub_003A3A18(ctx, ram);
                goto RestoreSavedRegisters;
            }

            // Value-12 path, the last test: one call to sub_00381968 with the word at offset 8 of
            // the offset-76 record. If no test matched, nothing is called.
            ctx->SetU64(31, 0x38AF40ul);
            ctx->SetU64(16, ctx->GetU64(0) | ctx->GetU64(0));
            sub_003ACD28(ctx, ram);
            ctx->SetS32(3, 12);
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetU64(31, 0x38AF54ul);
                ctx->SetU64(4, ctx->GetU64(18) | ctx->GetU64(0));
                sub_003ACE70(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) < 1UL) ? 1UL : 0UL);
            }
            bool notKind12 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(20) | ctx->GetU64(0));
            if (!notKind12)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)(int)(76))));
                ctx->SetU64(6, ctx->GetU64(23) | ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) | ctx->GetU64(0));
                ctx->SetU64(31, 0x38AF74ul);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)(int)(8))));
                sub_00381968(ctx, ram);
            }

        // Every branch that ran reaches this label with register 16 clobbered, so it is restored
        // here.
        RestoreSavedRegisters:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(208)));
        }

        // Registers are reloaded from the offsets they were saved to. Register 29 must still hold
        // the value set at entry, since every offset is relative to it.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(192)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(176)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(160)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(144)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(128)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(112)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(96)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)(80)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)(int)(64)));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)(256)));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)(248)));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)(240)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)(232)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)(int)(224)));
        // Releasing the frame leaves register 29 as the caller had it, and the restored register
        // 31 is the value OnReturn receives.
        ctx->SetS32(29, ctx->GetS32(29) + 272);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

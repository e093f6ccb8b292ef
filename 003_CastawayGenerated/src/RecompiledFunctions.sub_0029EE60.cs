/*
 * Takes a structure pointer in register 4 and a flag word in register 5, and keeps them in
 * registers 16 and 19 after saving the caller's values of those registers in an 80-byte stack
 * frame. It first calls sub_002A0268 repeatedly until a word in guest memory reads zero, then
 * calls sub_003078A8 with a first argument read through a base held in register 18. Next it walks
 * ten pointer fields of the structure, making an indirect call with argument 3 for each non-null
 * one and zeroing each field afterwards. If field 0 is non-zero, a chain of routines runs on
 * embedded blocks and further pointer fields. Last come three more calls, a rewrite of field 132,
 * and a call to sub_003C0480 on the structure when bit 0 of the flag is set.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0029EE60(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, so no frame
        // is pushed and no register or memory below is touched.
        if (RuntimeDispatcher.CheckEntry(0x29EE60, ctx, ram)) return;
        // Register 29 is the stack pointer, and register 0 is read as zero throughout, so "x +
        // reg0" is a plain copy. The 80-byte frame holds registers 16 to 19 as 128-bit values at
        // offsets 64, 48, 32 and 16, and register 31 at offset 0, which are the same slots the
        // epilogue reloads.
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        // The unsigned offset 4294940652 is 2^32 - 26644, so the 32-bit sum wraps to a lower
        // address: 4849664 + 4294940652 gives 4823020. The same word is read again in the loop
        // below.
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16));
        ctx->SetS32(3, 5046272);
        // The structure pointer moves to register 16 so that it outlives the argument registers,
        // which every call below overwrites.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(18));
        ctx->SetS32(3, (ctx->GetS32(3) + -6640));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(19));
        // Register 17 keeps the base 4849664 so that the loop can re-read the same word after each
        // call has clobbered register 2.
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940652u)));
        ctx->SetS32(18, 5308416);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 132), (ctx->GetU32(3) + 0));
        // The first test uses the value loaded into register 4. Each later pass re-reads the word
        // into register 2 and repeats, so sub_002A0268 is called with argument 0 until the word
        // reads zero. If the word is zero on entry, no call is made.
        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
        {
            do
            {
                // Before each direct call, register 31 is set to the address that follows the
                // call, and the epilogue hands that register to OnReturn.
                ctx->SetU64(31, 0x29EEA8ul);
                ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_002A0268(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4294940652u)));
            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        }
        // Calls sub_003078A8 with argument 0 taken from the word at 5328176 + 364 and argument 1
        // taken from field 208 of the structure.
        ctx->SetS32(2, (ctx->GetS32(18) + 19760));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 208u)));
        ctx->SetU64(31, 0x29EEC8ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 364u)));
        sub_003078A8(ctx, ram);
        // From here, ten fields are handled in this order: 180, 176, 168, 140, 160, 156, 152, 144,
        // 172 and 164. Each field is read before the previous one is zeroed, and each is zeroed
        // only after its own call returns, so the callee still sees its field set.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 180u)));
        ctx->SetS32(5, 3);
        if (!(ctx->GetU64(6) == ctx->GetU64(0)))
        {
            // For a non-null pointer p, the word at p+132 points to an entry. That entry's signed
            // 16-bit value at +8 is added to p, and its word at +12 is the address called.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 132u)));
            // The halfword is sign-extended, so an entry value of 0xFFF8 adjusts p by -8: for p =
            // 0x1000 the callee receives 0xFF8 in register 4.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12u)));
            var temp_t0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x29EEE8ul);
            // The adjusted pointer is argument 0 and the value 3, set just before, is argument 1.
            // The target address was captured in temp_t0 before register 3 could be overwritten.
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(temp_t0, ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 176u)));
        // Field 180 is cleared whether or not its pointer was null; every later slot follows this
        // same read, call, clear pattern.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 180), (ctx->GetU32(0) + 0));
        if (!(ctx->GetU64(6) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 132u)));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12u)));
            var temp_t0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x29EF0Cul);
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(temp_t0, ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 168u)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 176), (ctx->GetU32(0) + 0));
        if (!(ctx->GetU64(6) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 132u)));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12u)));
            var temp_t0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x29EF30ul);
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(temp_t0, ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 140u)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 168), (ctx->GetU32(0) + 0));
        if (!(ctx->GetU64(6) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 132u)));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12u)));
            var temp_t0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x29EF54ul);
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(temp_t0, ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 160u)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 140), (ctx->GetU32(0) + 0));
        if (!(ctx->GetU64(6) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 132u)));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12u)));
            var temp_t0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x29EF78ul);
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(temp_t0, ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 156u)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 160), (ctx->GetU32(0) + 0));
        if (!(ctx->GetU64(6) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 132u)));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12u)));
            var temp_t0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x29EF9Cul);
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(temp_t0, ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 152u)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 156), (ctx->GetU32(0) + 0));
        if (!(ctx->GetU64(6) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 132u)));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12u)));
            var temp_t0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x29EFC0ul);
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(temp_t0, ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 144u)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 152), (ctx->GetU32(0) + 0));
        if (!(ctx->GetU64(6) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 132u)));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12u)));
            var temp_t0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x29EFE4ul);
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(temp_t0, ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 172u)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 144), (ctx->GetU32(0) + 0));
        if (!(ctx->GetU64(6) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 132u)));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12u)));
            var temp_t0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x29F008ul);
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(temp_t0, ctx, ram);
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 164u)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 172), (ctx->GetU32(0) + 0));
        if (!(ctx->GetU64(6) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 132u)));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12u)));
            var temp_t0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x29F02Cul);
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(temp_t0, ctx, ram);
        }
        // After this write, all ten pointer fields hold zero.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 164), (ctx->GetU32(0) + 0));
        // Calls sub_00277398 with the word at 5328176 + 496 and the constant 57.
        ctx->SetS32(2, (ctx->GetS32(18) + 19760));
        ctx->SetS32(5, 57);
        ctx->SetU64(31, 0x29F040ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 496u)));
        sub_00277398(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0u)));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            // Three calls each take a pointer field (4, 8 and 12) as argument 0 and the address of
            // an embedded block (structure +40, +56 and +72) as argument 1.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
            ctx->SetU64(31, 0x29F058ul);
            ctx->SetS32(5, (ctx->GetS32(16) + 40));
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u)));
            ctx->SetU64(31, 0x29F064ul);
            ctx->SetS32(5, (ctx->GetS32(16) + 56));
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12u)));
            ctx->SetU64(31, 0x29F070ul);
            ctx->SetS32(5, (ctx->GetS32(16) + 72));
            sub_0027BB08(ctx, ram);
            // The flag in register 4 becomes 1 when either word of the block at structure +88 is
            // non-zero, that is the word at +96 or, failing that, the word at +88 itself.
            ctx->SetS32(3, (ctx->GetS32(16) + 88));
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8u)));
            ctx->SetU64(5, (ctx->GetU64(3) + ctx->GetU64(0)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 88u)));
            }
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, 1);
            }
            ctx->SetS32(3, (ctx->GetS32(16) + 104));
            // Only when that flag is set is sub_002807D8 called, with field 16 and the block
            // address +88 that register 5 still holds. Register 3 is reset afterwards because the
            // call may have clobbered it.
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 0x29F0A4ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16u)));
                sub_002807D8(ctx, ram);
                ctx->SetS32(3, (ctx->GetS32(16) + 104));
            }
            // The same two-word test is applied to the block at structure +104, whose words are at
            // +112 and +104.
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8u)));
            ctx->SetU64(5, (ctx->GetU64(3) + ctx->GetU64(0)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 104u)));
            }
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, 1);
            }
            // If that test fails, sub_0027C518 is skipped. Both branches then load field 24 into
            // register 4, so the next test depends on that field and not on the flag.
            if ((ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24u)));
            }
            else
            {
                ctx->SetU64(31, 0x29F0D8ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 20u)));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24u)));
            }
            // Fields 24, 28, 32 and 36 each act as both the null test and argument 0 of their
            // call, with field 124 as argument 1. For example, if field 28 is zero, sub_0027A488
            // is skipped and field 32 is tested next.
            if ((ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28u)));
            }
            else
            {
                ctx->SetU64(31, 0x29F0ECul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124u)));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28u)));
            }
            if ((ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32u)));
            }
            else
            {
                ctx->SetU64(31, 0x29F100ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124u)));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32u)));
            }
            if ((ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 36u)));
            }
            else
            {
                ctx->SetU64(31, 0x29F114ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124u)));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 36u)));
            }
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 0x29F128ul);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124u)));
                sub_0027B058(ctx, ram);
            }
        }
        // These calls run whether or not field 0 was set.
        ctx->SetU64(31, 0x29F130ul);
        sub_002800F0(ctx, ram);
        ctx->SetS32(6, 5046272);
        // The value that sub_002800F0 returns in register 2 becomes argument 0 of sub_002803B0.
        // The other arguments are structure +128 and 5046272 - 20880 = 5025392.
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(6, (ctx->GetS32(6) + -20880));
        ctx->SetU64(31, 0x29F144ul);
        ctx->SetS32(5, (ctx->GetS32(16) + 128));
        sub_002803B0(ctx, ram);
        // The embedded blocks at structure +564 and +240 are each passed with the constant 2.
        ctx->SetS32(4, (ctx->GetS32(16) + 564));
        ctx->SetU64(31, 0x29F150ul);
        ctx->SetS32(5, 2);
        sub_0027CA60(ctx, ram);
        ctx->SetS32(4, (ctx->GetS32(16) + 240));
        ctx->SetU64(31, 0x29F15Cul);
        ctx->SetS32(5, 2);
        sub_002E9B18(ctx, ram);
        ctx->SetS32(2, 4980736);
        // Only bit 0 of the saved second argument is tested; a flag value of 2, for example, skips
        // the call to sub_003C0480.
        ctx->SetU64(3, (ctx->GetU64(19) & 1ul));
        ctx->SetS32(2, (ctx->GetS32(2) + -2192));
        // Field 132 receives 4980736 - 2192 = 4978544, which replaces the value stored on entry.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 132), (ctx->GetU32(2) + 0));
        if ((ctx->GetU64(3) != ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x29F178ul);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003C0480(ctx, ram);
        }
        // The saved registers are reloaded from the same slots they were written to on entry, so
        // the caller gets back its values of registers 16 to 19 and 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        // The stack pointer is raised by 80 after the loads, because reading the slots after
        // releasing the frame would use memory that is no longer reserved.
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        // Control returns through the dispatcher to the address in register 31, which the reload
        // above has restored to the caller's value.
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31) + 0));
    }
}

/*
 * A translated MIPS routine that sets up a structure passed in $a0, steered by the values in $a1,
 * $a2 and $a3. It runs on a 112-byte guest stack frame and queries the word pair at +136 through
 * sub_001249A0. When $a3 is non-zero and $a2 is zero, it rewrites flag bits and fills two 64-byte
 * regions from sub_0034A810 lookups copied by sub_003DFCD0. It may then call sub_0012ACA0, and it
 * calls a table method on each object listed at +148. Only when $a2 is zero does it fill further
 * fields through indirect calls reached via the pointer at +816. Guest registers live in ctx and
 * guest memory in ram, so each step must keep the MIPS order of reads and writes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in $a0..$a3. The prologue copies $a0 to $s1, $a1 to $s3, $a2 to $s4 and $a3
    /// to $s0 so they survive the nested calls. The old $s0..$s5 are saved as full 128-bit values
    /// at sp+16..sp+96, and $ra is saved at sp+0.
    /// </summary>
    public static unsafe void sub_0012AD98(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns at once, before any frame is pushed or
        // any register or memory is touched.
        if (RuntimeDispatcher.CheckEntry(0x0012AD98, ctx, ram)) return;
        // 0012AD98: addiu         $sp, $sp, -0x070
        ctx->SetS32(29, (ctx->GetS32(29) + (-112)));
        // 0012AD9C: sq            $s1, 0x050($sp)
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 80u)), ctx->GetVec(17));
        // 0012ADA0: sq            $s3, 0x030($sp)
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 48u)), ctx->GetVec(19));
        // 0012ADA4: or            $s1, $a0, $zero
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        // 0012ADA8: sq            $s0, 0x060($sp)
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 96u)), ctx->GetVec(16));
        // 0012ADAC: or            $s3, $a1, $zero
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        // 0012ADB0: sq            $s4, 0x020($sp)
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 32u)), ctx->GetVec(20));
        // 0012ADB4: or            $s0, $a3, $zero
        ctx->SetU64(16, (ctx->GetU64(7) + ctx->GetU64(0)));
        // 0012ADB8: sq            $s5, 0x010($sp)
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 16u)), ctx->GetVec(21));
        // 0012ADBC: or            $s4, $a2, $zero
        ctx->SetU64(20, (ctx->GetU64(6) + ctx->GetU64(0)));
        // 0012ADC0: sq            $s2, 0x040($sp)
        Ps2Memory.Write128(ctx, ram, ((ctx->GetU32(29) + 64u)), ctx->GetVec(18));
        // 0012ADC4: addiu         $a0, $s1, 0x088
        ctx->SetS32(4, (ctx->GetS32(17) + 136));
        // 0012ADC8: sd            $ra, 0x000($sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0u), ctx->GetU64(31));
        // 0012ADCC: jal           0x001249A0
        ctx->SetU64(31, 0x0012ADD4ul);
        // 0012ADD0: or            $a1, $zero, $zero
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        // Called with $a0 = object+136 and $a1 = 0. The $v0 it returns is kept in $s5 and later
        // compared with a second call's result.
        sub_001249A0(ctx, ram);
        // $s0 still holds the original $a3 here. The flag and region setup runs only when $a3 is
        // non-zero and $a2 ($s4) is zero.
        bool s0Zero = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(21, (ctx->GetU64(2) + ctx->GetU64(0)));
        if (!s0Zero)
        {
            if (ctx->GetU64(20) == ctx->GetU64(0))
            {
                // Mask -3 clears bit 1 of the word at +136. Bit 0 is then set when $a1 is non-zero
                // or cleared with mask -2 when it is zero; for example, 0x7 with $a1 = 0 becomes
                // 0x5 and then 0x4.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 136u))));
                ctx->SetS32(2, (-3));
                ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
                bool s3Zero = ctx->GetU64(19) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(17) + 136u)), ctx->GetU32(3));
                if (!s3Zero)
                {
                    ctx->SetU64(2, (ctx->GetU64(3) | 1ul));
                }
                else
                {
                    ctx->SetS32(2, (-2));
                    ctx->SetU64(2, (ctx->GetU64(3) & ctx->GetU64(2)));
                }
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(17) + 136u)), ctx->GetU32(2));
                // $s2 gets a fixed address that is passed as $a0 to both sub_0034A810 lookups. $a1
                // gets the first fixed key address, and $a2 is zero.
                ctx->SetS32(2, 5308416);
                ctx->SetS32(3, (-1));
                ctx->SetS32(18, (ctx->GetS32(2) + 19760));
                ctx->SetS32(5, 4915200);
                ctx->SetS32(5, (ctx->GetS32(5) + (-26280)));
                // The word at +128 is set to -1 before the lookups.
                Ps2Memory.Write32(ctx, ram, ((ctx->GetU32(17) + 128u)), ctx->GetU32(3));
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0012AE30ul);
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0034A810(ctx, ram);
                // A zero result leaves $a1 at 0, because $a1 is cleared before the test. Otherwise
                // $a1 becomes the first word of the returned entry and serves as the sub_003DFCD0
                // source.
                bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!notFound)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                }
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0012AE48ul);
                ctx->SetS32(6, 32);
                // Fills the region at the object base with $a2 = 32. The halfword at +62, the last
                // one of the 64 bytes starting at the base, is then zeroed.
                sub_003DFCD0(ctx, ram);
                ctx->SetS32(16, (ctx->GetS32(17) + 64));
                Ps2Memory.Write16(ctx, ram, ((ctx->GetU32(17) + 62u)), (ushort)ctx->GetU32(0));
                ctx->SetS32(5, 4915200);
                ctx->SetS32(5, (ctx->GetS32(5) + (-26248)));
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0012AE64ul);
                ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_0034A810(ctx, ram);
                bool secondNotFound = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!secondNotFound)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                }
                // The same steps are repeated for the region at +64, using a second key, and end
                // with a zero halfword at +126.
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0012AE7Cul);
                ctx->SetS32(6, 32);
                sub_003DFCD0(ctx, ram);
                Ps2Memory.Write16(ctx, ram, ((ctx->GetU32(17) + 126u)), (ushort)ctx->GetU32(0));
            }
        }
        // A zero word at +140 skips the second sub_001249A0 query, which forces the sub_0012ACA0
        // call.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 140u))));
        bool noEntry = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, (ctx->GetS32(17) + 136));
        bool sameEntry = false;
        if (!noEntry)
        {
            ctx->SetU64(31, 0x0012AE94ul);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_001249A0(ctx, ram);
            // sub_0012ACA0 is skipped only when this result equals the first one kept in $s5.
            sameEntry = ctx->GetU64(21) == ctx->GetU64(2);
            ctx->SetS32(2, 26);
        }
        if (!sameEntry)
        {
            ctx->SetU64(31, 0x0012AEA4ul);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_0012ACA0(ctx, ram);
            ctx->SetS32(2, 26);
        }
        // $v0 is 26 on every path reaching here, so the slot index starts at 26 when $a2 is zero
        // and at 29 otherwise.
        ctx->SetS32(16, 29);
        if (ctx->GetU64(20) == 0ul)
        {
            ctx->SetU64(16, ctx->GetU64(2));
        }
        // Fixed values are stored before the loop: halfword -275 at +132 and byte 7 at +134.
        ctx->SetS32(3, (-275));
        ctx->SetS32(4, 7);
        Ps2Memory.Write16(ctx, ram, ((ctx->GetU32(17) + 132u)), (ushort)ctx->GetU32(3));
        ctx->SetU64(2, ((ctx->GetU64(16) < 41ul) ? 1UL : 0UL));
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(17) + 134u)), (byte)ctx->GetU32(4));
        if (!outOfRange)
        {
            // The loop walks object pointers stored at +148, where index $s0 maps to entry
            // (s0-26)*4, and runs while $s0 < 41. With $a2 = 0, indices 26..40 give 15 calls over
            // +148..+204. With $a2 non-zero, 12 calls start at +160.
            ctx->SetS32(18, (ctx->GetS32(17) + 148));
            ctx->SetS32(2, (ctx->GetS32(16) + (-26)));
            bool moreSlots;
            do
            {
                ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                ctx->SetS32(2, ((int)ctx->GetU32(2) << 2));
                ctx->SetS32(2, (ctx->GetS32(18) + ctx->GetS32(2)));
                // Each object's word at +32 points to a table. The signed halfword at +376 is
                // added to the object pointer to form $a0, and the word at +380 is the call
                // target. $a1 is the original $a1 and $a3 is the object pointer.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(7) + 32u))));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3) + 376u))));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 380u))));
                uint slotTarget = ctx->GetU32(6);
                ctx->SetU64(31, 0x0012AEF4ul);
                ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(slotTarget, ctx, ram);
                ctx->SetS32(2, (ctx->GetS32(16) + 1));
                // The index is masked to an unsigned byte before the bound test, and $v0 is
                // recomputed as s0-26 for the next entry.
                ctx->SetU64(16, (ctx->GetU64(2) & 255ul));
                ctx->SetU64(3, ((ctx->GetU64(16) < 41ul) ? 1UL : 0UL));
                moreSlots = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(2, (ctx->GetS32(16) + (-26)));
            } while (moreSlots);
        }
        // A non-zero $a2 ends here: $s0 is reloaded from its stack slot, and the shared epilogue
        // restores the rest.
        if (ctx->GetU64(20) != ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 96u))));
        }
        else
        {
            // +816 points to a table of (signed halfword adjustment, target word) pairs at fixed
            // offsets. Every indirect call below passes $a0 = object + adjustment.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 816u))));
            // $s5 is reused as object+244, the destination of the five-byte copy near the end. The
            // earlier sub_001249A0 result is not read again.
            ctx->SetS32(21, (ctx->GetS32(17) + 244));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3) + 280u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 284u))));
            uint firstTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x0012AF28ul);
            ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
            // The first two indirect calls each return an address in $v0, and a zero byte is
            // written there.
            Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(2))), (byte)ctx->GetU32(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 816u))));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3) + 296u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 300u))));
            uint secondTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x0012AF40ul);
            ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
            Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(2))), (byte)ctx->GetU32(0));
            // $a1 is 1 when the original $a1 is zero and 0 otherwise. It is added to a fixed base,
            // so it chooses the starting byte of the strided copy.
            ctx->SetU64(5, ((ctx->GetU64(19) < 1ul) ? 1UL : 0UL));
            Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(17) + 252u)), (byte)ctx->GetU32(0));
            ctx->SetS32(2, 4915200);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 144u))));
            ctx->SetS32(2, (ctx->GetS32(2) + (-26288)));
            ctx->SetS32(7, (ctx->GetS32(17) + 240));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            // The unsigned halfword at +44 of the structure pointed to by +144 is copied to +254.
            // The byte at +252 was zeroed just before.
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(4) + 44u))));
            ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(2)));
            Ps2Memory.Write16(ctx, ram, ((ctx->GetU32(17) + 254u)), (ushort)ctx->GetU32(3));
            // Four bytes are copied into +240..+243, with the source stepping by 2. With the
            // original $a1 = 0, source bytes 1, 3, 5 and 7 are read; otherwise bytes 0, 2, 4 and
            // 6.
            bool moreChars;
            do
            {
                ctx->SetS32(4, (ctx->GetS32(7) + ctx->GetS32(6)));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(5)))));
                ctx->SetS32(6, (ctx->GetS32(6) + 1));
                ctx->SetS32(5, (ctx->GetS32(5) + 2));
                ctx->SetU64(2, ((ctx->GetS64(6) < 4L) ? 1UL : 0UL));
                moreChars = !(ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(4))), (byte)ctx->GetU32(3));
            } while (moreChars);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 816u))));
            ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3) + 16u))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 20u))));
            uint countTarget = ctx->GetU32(2);
            ctx->SetU64(31, 0x0012AFA4ul);
            ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
            // The result of the +16/+20 call replaces $s3, so the original $a1 is not available
            // after this point.
            RuntimeDispatcher.CallIndirect(countTarget, ctx, ram);
            ctx->SetU64(31, 0x0012AFACul);
            ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
            // The result of sub_00133C98 stays in $s4 and is passed as $a0 to each sub_00146A60
            // call.
            sub_00133C98(ctx, ram);
            ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
            // For i = 0..3 in $s2, the +192/+196 call with $a1 = i returns a destination address
            // kept in $s0. Then sub_00146A60($s4, $s3, i) leaves a float in $f0, whose raw bits
            // are stored at that address. $s0 is callee-saved, so it survives the second call.
            bool moreFirstEntries;
            do
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 816u))));
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3) + 192u))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 196u))));
                uint firstEntryTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x0012AFC8ul);
                ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(firstEntryTarget, ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0012AFDCul);
                ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                sub_00146A60(ctx, ram);
                ctx->SetS32(18, (ctx->GetS32(18) + 1));
                ctx->SetU64(2, ((ctx->GetS64(18) < 4L) ? 1UL : 0UL));
                moreFirstEntries = !(ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetFpuBits(0));
            } while (moreFirstEntries);
            ctx->SetU64(31, 0x0012AFF4ul);
            ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
            // Same four-pass pattern, using sub_001339D8's result, the +216/+220 table entry and
            // sub_001468E8.
            sub_001339D8(ctx, ram);
            ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
            bool moreSecondEntries;
            do
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 816u))));
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(3) + 216u))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 220u))));
                uint secondEntryTarget = ctx->GetU32(2);
                ctx->SetU64(31, 0x0012B010ul);
                ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(secondEntryTarget, ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x0012B024ul);
                ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                sub_001468E8(ctx, ram);
                ctx->SetS32(18, (ctx->GetS32(18) + 1));
                ctx->SetU64(2, ((ctx->GetS64(18) < 4L) ? 1UL : 0UL));
                moreSecondEntries = !(ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetFpuBits(0));
            } while (moreSecondEntries);
            ctx->SetS32(2, 4915200);
            ctx->SetU64(6, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetS32(7, (ctx->GetS32(2) + (-2112)));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            // Five bytes are copied from a fixed guest address into +244..+248 through $s5, and
            // then a zero byte is written at +249, right after them.
            bool moreBytes;
            do
            {
                ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(7)));
                ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(5)));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ((ctx->GetU32(2)))));
                ctx->SetS32(5, (ctx->GetS32(5) + 1));
                ctx->SetU64(2, ((ctx->GetU64(5) < 5ul) ? 1UL : 0UL));
                moreBytes = !(ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(4))), (byte)ctx->GetU32(3));
            } while (moreBytes);
            Ps2Memory.Write8(ctx, ram, ((ctx->GetU32(17) + 249u)), (byte)ctx->GetU32(0));
            // Restores $s0 as the non-zero $a2 path does, so both paths reach the epilogue with
            // the same frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 96u))));
        }
        // The epilogue restores $s1..$s5 and $ra from the offsets used in the prologue and pops
        // the 112-byte frame. It then hands the saved $ra to OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 80u))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 64u))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 48u))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 32u))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 16u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

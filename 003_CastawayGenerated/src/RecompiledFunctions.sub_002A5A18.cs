/*
 * Builds a status text in the area sub_00344028 returns for a request of 64 and returns that
 * area's address in V0. The text is chosen by testing the argument in A1 against fixed addresses
 * with sub_0047C808, where a zero result selects a branch. sub_002A5A18 saves S0–S5 and Ra in its
 * 128-byte frame and keeps A0 in S3, A1 in S1 and the area in S2. It then hands over to
 * FormatMapStatus, which reads those three registers and may clobber S0, S1, S4 and S5 because the
 * caller restores them. The result is finished by sub_0047CA6C and a zero byte at offset 63,
 * except when the first test fails and the word at S3+160 is zero.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated;

/// <summary>
/// Register indices passed to ctx's getters and setters, in the MIPS numbering where Sp is 29 and
/// Ra is 31.
/// </summary>
file static class Reg
{
    public const int Zero = 0;
    public const int V0 = 2;
    public const int V1 = 3;
    public const int A0 = 4;
    public const int A1 = 5;
    public const int A2 = 6;
    public const int A3 = 7;
    public const int S0 = 16;
    public const int S1 = 17;
    public const int S2 = 18;
    public const int S3 = 19;
    public const int S4 = 20;
    public const int S5 = 21;
    public const int Sp = 29;
    public const int Ra = 31;
}

public static partial class RecompiledFunctions
{

    // ClearMapStatus
    // Address: 0x002A5A18 - 0x002A5CB8 (0x02a0 bytes)
    public static unsafe void sub_002A5A18(CpuContext* ctx, byte* ram)
    {
        // A true result means the dispatcher handled this entry address, so the body must not run
        // and no frame is built.
        if (RuntimeDispatcher.CheckEntry(0x002A5A18, ctx, ram)) return;
        // Reserves 128 bytes. The saves below use offsets 16 to 127, and the epilogue reloads from
        // the same offsets, so a change to the frame size must move all of them together.
        ctx->SetS32(Reg.Sp, ctx->GetS32(Reg.Sp) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 64u, ctx->GetVec(Reg.S3));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 96u, ctx->GetVec(Reg.S1));
        // S3 keeps the first argument across the calls below, because A0 is overwritten with the
        // size 64 on the next line.
        ctx->SetU64(Reg.S3, ctx->GetU64(Reg.A0));
        ctx->SetS32(Reg.A0, 64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 80u, ctx->GetVec(Reg.S2));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 112u, ctx->GetVec(Reg.S0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 48u, ctx->GetVec(Reg.S4));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Reg.Sp) + 32u, ctx->GetVec(Reg.S5));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Reg.Sp) + 16u, ctx->GetU64(Reg.Ra));
        ctx->SetU64(Reg.Ra, 0x002A5A48);
        ctx->SetU64(Reg.S1, ctx->GetU64(Reg.A1));
        // Ra is set to the address after each call so the callee's OnReturn sees the right return
        // point. Here the request of 64 yields the pointer kept in S2.
        sub_00344028(ctx, ram);
        ctx->SetU64(Reg.S2, ctx->GetU64(Reg.V0));
        ctx->SetS32(Reg.A0, 0x4D0000);
        // Clearing the first byte leaves the area empty if no branch writes to it. The caller gets
        // it back in that state when the word at S3+160 is zero.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(Reg.S2), 0);
        // 0x4D0000 plus -17888 gives 0x4CBA20. Most fixed addresses in these methods are built
        // this way from a high half and a negative offset.
        ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) + -17888);
        ctx->SetU64(Reg.Ra, 0x002A5A60);
        ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S1));
        sub_0047C808(ctx, ram);
        bool finish = true;
        // A zero V0 from sub_0047C808 selects this branch. It passes the area and 0x4D0000-27072
        // to sub_0047C954 and still runs the finishing step.
        if (ctx->GetU64(Reg.V0) == 0)
        {
            ctx->SetS32(Reg.A1, 0x4D0000);
            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S2));
            ctx->SetU64(Reg.Ra, 0x002A5A78);
            ctx->SetS32(Reg.A1, ctx->GetS32(Reg.A1) + -27072);
            sub_0047C954(ctx, ram);
        }
        else
        {
            // The word at S3+160 gates the remaining tests. When it is zero nothing else is
            // written and the finishing step is skipped.
            ctx->SetS32(Reg.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S3) + 160u));
            finish = ctx->GetU64(Reg.V0) != 0;
            // A1 must hold the argument again because the first sub_0047C808 call in
            // FormatMapStatus sets only A0.
            ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S1));
            if (finish)
                FormatMapStatus(ctx, ram);
        }
        if (finish)
        {
            ctx->SetU64(Reg.Ra, 0x002A5C8C);
            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S2));
            // Runs on the area after whichever branch wrote to it. Byte 63, the last of the 64
            // requested, is then cleared.
            sub_0047CA6C(ctx, ram);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(Reg.S2) + 63u, 0);
        }
        // The area pointer is the return value and overwrites whatever V0 the branches left
        // behind.
        ctx->SetU64(Reg.V0, ctx->GetU64(Reg.S2));
        ctx->SetVec(Reg.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 112u));
        ctx->SetVec(Reg.S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 96u));
        ctx->SetVec(Reg.S2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 80u));
        ctx->SetVec(Reg.S3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 64u));
        ctx->SetVec(Reg.S4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 48u));
        ctx->SetVec(Reg.S5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Reg.Sp) + 32u));
        ctx->SetU64(Reg.Ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Reg.Sp) + 16u));
        // Sp is restored only after every reload that uses it as a base, undoing the 128-byte
        // reservation before OnReturn jumps to the reloaded Ra.
        ctx->SetS32(Reg.Sp, ctx->GetS32(Reg.Sp) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Reg.Ra));
    }

    /// <summary>
    /// Tries six tests of the argument in S1 in a fixed order and acts on the first that gives
    /// zero, writing into the area in S2 and reading the object in S3. It returns right after the
    /// acting branch, and if no test matches nothing is written. It relies on the registers and
    /// saved frame set up by sub_002A5A18 rather than building its own.
    /// </summary>
    private static unsafe void FormatMapStatus(CpuContext* ctx, byte* ram)
    {
        ctx->SetS32(Reg.A0, 0x4D0000);
        ctx->SetU64(Reg.Ra, 0x002A5A94);
        ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) + -17832);
        sub_0047C808(ctx, ram);
        bool matched = ctx->GetU64(Reg.V0) == 0;
        ctx->SetS32(Reg.A0, 0x4D0000);
        // Passes the area, its size 64, 0x4D0000-27088 and a zero A3 to sub_003D6A70. The next
        // three branches make the same call with a computed A3.
        if (matched)
        {
            ctx->SetS32(Reg.A2, 0x4D0000);
            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S2));
            ctx->SetS32(Reg.A2, ctx->GetS32(Reg.A2) + -27088);
            ctx->SetS32(Reg.A1, 64);
            ctx->SetU64(Reg.Ra, 0x002A5AB4);
            ctx->SetU64(Reg.A3, 0);
            sub_003D6A70(ctx, ram);
            return;
        }

        ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S1));
        ctx->SetU64(Reg.Ra, 0x002A5AC8);
        ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) + -17872);
        sub_0047C808(ctx, ram);
        matched = ctx->GetU64(Reg.V0) == 0;
        ctx->SetS32(Reg.A0, 0x4D0000);
        if (matched)
        {
            ctx->SetS32(Reg.V0, 0x4A0000);
            ctx->SetU64(Reg.Ra, 0x002A5ADC);
            // 0x4A0000 plus 0xFFFF9800 wraps in 32 bits to 0x499800. The word read there goes to
            // sub_003DFC40, and its result becomes A3.
            ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0) + 0xFFFF9800u));
            sub_003DFC40(ctx, ram);
            ctx->SetS32(Reg.A2, 0x4D0000);
            ctx->SetU64(Reg.A3, ctx->GetU64(Reg.V0));
            ctx->SetS32(Reg.A2, ctx->GetS32(Reg.A2) + -27088);
            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S2));
            ctx->SetU64(Reg.Ra, 0x002A5B5C);
            ctx->SetS32(Reg.A1, 64);
            sub_003D6A70(ctx, ram);
            return;
        }

        ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S1));
        ctx->SetU64(Reg.Ra, 0x002A5AF4);
        ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) + -17856);
        sub_0047C808(ctx, ram);
        matched = ctx->GetU64(Reg.V0) == 0;
        ctx->SetS32(Reg.A0, 0x4D0000);
        if (matched)
        {
            ctx->SetS32(Reg.S0, 0x4D0000);
            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S3));
            ctx->SetU64(Reg.Ra, 0x002A5B0C);
            ctx->SetS32(Reg.S0, ctx->GetS32(Reg.S0) + -27088);
            // S0 holds 0x4D0000-27088 across sub_002BD220 so that A2 can be loaded after the call.
            // The call's result on S3 becomes A3.
            sub_002BD220(ctx, ram);
            ctx->SetU64(Reg.A2, ctx->GetU64(Reg.S0));
            ctx->SetU64(Reg.A3, ctx->GetU64(Reg.V0));
            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S2));
            ctx->SetU64(Reg.Ra, 0x002A5B5C);
            ctx->SetS32(Reg.A1, 64);
            sub_003D6A70(ctx, ram);
            return;
        }

        ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S1));
        ctx->SetU64(Reg.Ra, 0x002A5B24);
        ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) + -17288);
        sub_0047C808(ctx, ram);
        matched = ctx->GetU64(Reg.V0) == 0;
        ctx->SetS32(Reg.A0, 0x4D0000);
        if (matched)
        {
            ctx->SetS32(Reg.V0, 0x4A0000);
            ctx->SetU64(Reg.Ra, 0x002A5B38);
            ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.V0) + 0xFFFF9800u));
            sub_003DFC40(ctx, ram);
            // S0 is the sub_003DFC40 result plus one, so A3 below is 1 exactly when the
            // sub_002BD220 result is unsigned at most the first result. With a first result of 4,
            // a second of 4 gives 1 and a second of 5 gives 0.
            ctx->SetS32(Reg.S0, ctx->GetS32(Reg.V0) + 1);
            ctx->SetU64(Reg.Ra, 0x002A5B44);
            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S3));
            sub_002BD220(ctx, ram);
            ctx->SetS32(Reg.A2, 0x4D0000);
            ctx->SetU64(Reg.A3, ctx->GetU64(Reg.V0) < ctx->GetU64(Reg.S0) ? 1ul : 0ul);
            ctx->SetS32(Reg.A2, ctx->GetS32(Reg.A2) + -27088);
            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S2));
            ctx->SetU64(Reg.Ra, 0x002A5B5C);
            ctx->SetS32(Reg.A1, 64);
            sub_003D6A70(ctx, ram);
            return;
        }

        ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S1));
        ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) + -17264);
        ctx->SetU64(Reg.Ra, 0x002A5B74);
        ctx->SetS32(Reg.A2, 6);
        // This test uses sub_0047CBB0 with a count of 6 in A2 instead of sub_0047C808.
        sub_0047CBB0(ctx, ram);
        matched = ctx->GetU64(Reg.V0) == 0;
        ctx->SetS32(Reg.A0, 0x4D0000);
        if (matched)
        {
            ctx->SetS32(Reg.S0, 0x4D0000);
            ctx->SetS32(Reg.V0, ctx->GetS32(Reg.S1) + 6);
            ctx->SetS32(Reg.S0, ctx->GetS32(Reg.S0) + -27088);
            // These two words are later read back as the arguments to sub_002A5E40. Each is zeroed
            // first and its address is passed to one sub_003D6C98 call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.Sp), 0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Reg.Sp) + 4u, 0);
            ctx->SetU64(Reg.A2, ctx->GetU64(Reg.Sp));
            ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S0));
            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.V0));
            // Writes a zero byte at S1+7, inside the memory S1 points to, just after where the
            // first sub_003D6C98 call starts at S1+6. The second call starts at S1+11.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(Reg.V0) + 1u, 0);
            ctx->SetU64(Reg.Ra, 0x002A5BA8);
            ctx->SetS32(Reg.S5, 0x4D0000);
            sub_003D6C98(ctx, ram);
            ctx->SetS32(Reg.S4, 0x4D0000);
            ctx->SetS32(Reg.A0, ctx->GetS32(Reg.S1) + 11);
            ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S0));
            // Sp | 4 addresses the second word at Sp+4 as long as bit 2 of Sp is clear.
            ctx->SetU64(Reg.A2, ctx->GetU64(Reg.Sp) | 4ul);
            ctx->SetU64(Reg.Ra, 0x002A5BC0);
            // The argument in S1 is no longer needed, so S1 becomes the loop counter starting from
            // 11.
            ctx->SetS32(Reg.S1, 11);
            sub_003D6C98(ctx, ram);
            ctx->SetS32(Reg.A2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.Sp) + 4u));
            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S3));
            ctx->SetU64(Reg.Ra, 0x002A5BD0);
            ctx->SetS32(Reg.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.Sp)));
            // S3 goes in as A0 and the two words as A1 and A2. The result in S0 supplies the bits
            // the loop consumes.
            sub_002A5E40(ctx, ram);
            ctx->SetU64(Reg.S0, ctx->GetU64(Reg.V0));
            ctx->SetU64(Reg.V0, ctx->GetU64(Reg.S0) & 1ul);
            bool more;
            // The loop runs 12 times, because S1 drops from 11 to 10 on the first pass and the
            // loop stops once it reaches -1. Each pass calls sub_0047C538 on the area with
            // 0x4D0000-23968 for a set low bit of S0 or 0x4D0000-24984 for a clear one, lowest bit
            // first. For S0 = 5, passes 1 and 3 use the set-bit address.
            do
            {
                // The shift is arithmetic, so a negative S0 keeps feeding set bits into the later
                // passes.
                ctx->SetS32(Reg.S0, ctx->GetS32(Reg.S0) >> 1);
                bool bitClear = ctx->GetU64(Reg.V0) == 0;
                ctx->SetS32(Reg.A1, ctx->GetS32(Reg.S5) + -24984);
                if (!bitClear)
                    ctx->SetS32(Reg.A1, ctx->GetS32(Reg.S4) + -23968);
                ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S2));
                ctx->SetU64(Reg.Ra, 0x002A5BF4);
                ctx->SetS32(Reg.S1, ctx->GetS32(Reg.S1) + -1);
                sub_0047C538(ctx, ram);
                more = ctx->GetS64(Reg.S1) >= 0L;
                ctx->SetU64(Reg.V0, ctx->GetU64(Reg.S0) & 1ul);
            } while (more);
            // Byte 12 of the area is set to zero after the 12 passes.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(Reg.S2) + 12u, 0);
            return;
        }

        ctx->SetU64(Reg.A1, ctx->GetU64(Reg.S1));
        ctx->SetU64(Reg.Ra, 0x002A5C10);
        ctx->SetS32(Reg.A0, ctx->GetS32(Reg.A0) + -17816);
        sub_0047C808(ctx, ram);
        matched = ctx->GetU64(Reg.V0) == 0;
        // V0 is preloaded with 1 for the comparison with the word read next. If this last test
        // fails, the method returns with nothing written.
        ctx->SetS32(Reg.V0, 1);
        if (!matched)
            return;

        // The word at S3+144 picks the text: 1 uses 0x4D0000-17256, 0 uses 0x4D0000-24984 and 2
        // uses 0x4D0000-18792. Negative values and values above 2 write nothing.
        ctx->SetS32(Reg.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Reg.S3) + 144u));
        bool isOne = ctx->GetU64(Reg.A0) == ctx->GetU64(Reg.V0);
        // The comparison is signed, so negative values fall into the below-two branch, where only
        // exactly zero writes.
        ctx->SetU64(Reg.V0, ctx->GetS64(Reg.A0) < 2L ? 1ul : 0ul);
        if (isOne)
        {
            ctx->SetS32(Reg.A1, 0x4D0000);
            ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S2));
            ctx->SetU64(Reg.Ra, 0x002A5C84);
            ctx->SetS32(Reg.A1, ctx->GetS32(Reg.A1) + -17256);
            sub_0047C954(ctx, ram);
            return;
        }

        bool belowTwo = ctx->GetU64(Reg.V0) != 0;
        ctx->SetS32(Reg.V0, 2);
        if (belowTwo)
        {
            bool isZero = ctx->GetU64(Reg.A0) == 0;
            ctx->SetS32(Reg.A1, 0x4D0000);
            if (isZero)
            {
                ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S2));
                ctx->SetU64(Reg.Ra, 0x002A5C58);
                ctx->SetS32(Reg.A1, ctx->GetS32(Reg.A1) + -24984);
                sub_0047C954(ctx, ram);
            }
        }
        else
        {
            bool isTwo = ctx->GetU64(Reg.A0) == ctx->GetU64(Reg.V0);
            ctx->SetS32(Reg.A1, 0x4D0000);
            if (isTwo)
            {
                ctx->SetU64(Reg.A0, ctx->GetU64(Reg.S2));
                ctx->SetU64(Reg.Ra, 0x002A5C6C);
                ctx->SetS32(Reg.A1, ctx->GetS32(Reg.A1) + -18792);
                sub_0047C954(ctx, ram);
            }
        }
    }
}

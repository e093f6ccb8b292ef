/*
 * Both routines run against an emulated CPU context and a flat RAM buffer. Each reserves a stack
 * frame, saves the callee-saved registers it uses and RA, and restores them before passing RA to
 * RuntimeDispatcher.OnReturn. sub_001C16E8 walks indexed objects obtained from A0 and, for each,
 * compares a stack buffer it fills against two reference buffers it builds. It then passes the
 * lowest-index match of each kind to two series of five calls. sub_001C1928 fills four 256-byte
 * rows of a table mapping every 6-bit mask to a bit-permuted mask, plus four small index rows
 * right after it. Arguments and results move only through registers and guest memory, and RA is
 * set to a resume address before each direct call.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns in V0 the nonzero result of sub_001BE600 if that check fires, otherwise zero. When
    /// it is zero, objects at indices count-1 down to 0 are tested. The ten follow-up calls run
    /// only when both a first-kind and a second-kind match were found.
    /// </summary>
    public static unsafe void sub_001C16E8(CpuContext* ctx, byte* ram)
    {
        // The entry check is given the method's own address in decimal; when it returns true the
        // body is skipped entirely.
        if (RuntimeDispatcher.CheckEntry(1840872u, ctx, ram)) return;
        // The 992-byte frame holds scratch buffers at SP+0 through SP+847, the saved RA at 848 and
        // eight 16-byte register slots from 864 to 976.
        ctx->SetS32(SP, ctx->GetS32(SP) + -992);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 944u, ctx->GetVec(S2));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 976u, ctx->GetVec(S0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 960u, ctx->GetVec(S1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 928u, ctx->GetVec(S3));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 912u, ctx->GetVec(S4));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 896u, ctx->GetVec(S5));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 880u, ctx->GetVec(S6));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 864u, ctx->GetVec(S7));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(SP) + 848u, ctx->GetU64(RA));
        ctx->SetU64(RA, 1840920ul);
        // S2 keeps the pointer passed in A0 for the whole method, because A0 is reused for every
        // call.
        ctx->SetU64(S2, (ctx->GetU64(A0) + ctx->GetU64(ZERO)));
        sub_001BE600(ctx, ram);
        bool v0NonZero = !(ctx->GetU64(V0) == ctx->GetU64(ZERO));
        // S0 is reloaded here so it is already restored if the early exit is taken; the main path
        // reloads it again at the end because S0 is reused for the current object.
        ctx->SetVec(S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 976u));
        if (!v0NonZero)
        {
        ctx->SetU64(A0, (ctx->GetU64(S2) + ctx->GetU64(ZERO)));
        ctx->SetU64(RA, 1840940ul);
        // S5 holds the first-kind match and S3, cleared below, the second-kind match; both start
        // at zero so the final checks can tell whether any was found.
        ctx->SetU64(S5, (ctx->GetU64(ZERO) + ctx->GetU64(ZERO)));
        sub_002474F8(ctx, ram);
        // S1 is the returned count minus 1. A count of 0 gives -1, which skips the loop, leaves S5
        // zero and makes the method return 0.
        ctx->SetS32(S1, ctx->GetS32(V0) + -1);
        bool countNegative = ctx->GetS64(S1) < 0L;
        ctx->SetU64(S3, (ctx->GetU64(ZERO) + ctx->GetU64(ZERO)));
        if (!countNegative)
        {
        // S4 stays at SP+544 for the whole loop, the buffer that both comparisons read; S7 and S6
        // are the bases the two reference buffers are built from.
        ctx->SetS32(S4, ctx->GetS32(SP) + 544);
        ctx->SetS32(S7, 4915200);
        ctx->SetS32(S6, 4915200);
        // A0 is set to SP for the first sub_00262B80 call of the first pass; the loop's last step
        // sets it again for later passes.
        ctx->SetU64(A0, (ctx->GetU64(SP) + ctx->GetU64(ZERO)));
        bool loopAgain;
        do
        {
        // Three sub_00262B80 calls each get a buffer address, the address 8 bytes past it, and
        // 260, for the buffers at SP+0, SP+272 and SP+544.
        ctx->SetS32(A1, ctx->GetS32(SP) + 8);
        ctx->SetU64(RA, 1840980ul);
        ctx->SetS32(A2, 260);
        sub_00262B80(ctx, ram);
        ctx->SetS32(A0, ctx->GetS32(SP) + 272);
        ctx->SetS32(A1, ctx->GetS32(SP) + 280);
        ctx->SetU64(RA, 1840996ul);
        ctx->SetS32(A2, 260);
        sub_00262B80(ctx, ram);
        ctx->SetS32(A1, ctx->GetS32(SP) + 552);
        ctx->SetS32(A0, ctx->GetS32(SP) + 544);
        ctx->SetU64(RA, 1841012ul);
        ctx->SetS32(A2, 260);
        sub_00262B80(ctx, ram);
        // The shift pair sign-extends the low 16 bits of the index: 3 stays 3, while 0x18000 would
        // become -32768.
        ctx->SetS32(A1, (int)ctx->GetU32(S1) << 16);
        ctx->SetU64(A0, (ctx->GetU64(S2) + ctx->GetU64(ZERO)));
        ctx->SetU64(RA, 1841028ul);
        ctx->SetS32(A1, ctx->GetS32(A1) >> 16);
        sub_00247538(ctx, ram);
        // S0 holds the object returned for this index; this is what gets recorded on a match.
        ctx->SetU64(S0, (ctx->GetU64(V0) + ctx->GetU64(ZERO)));
        ctx->SetU64(A1, (ctx->GetU64(SP) + ctx->GetU64(ZERO)));
        // Indirect call through the object: the word at S0+12 points to an entry whose signed
        // halfword at +88 is added to S0 to form A0, and whose word at +92 is the call target. A1
        // is the buffer at SP+0.
        ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(S0) + 12u));
        ctx->SetS32(A0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(V0) + 88u));
        ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V0) + 92u));
        uint target = ctx->GetU32(V1);
        ctx->SetU64(RA, 1841056ul);
        ctx->SetS32(A0, ctx->GetS32(S0) + ctx->GetS32(A0));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(A0, (ctx->GetU64(SP) + ctx->GetU64(ZERO)));
        ctx->SetS32(A1, ctx->GetS32(SP) + 272);
        ctx->SetU64(RA, 1841072ul);
        ctx->SetU64(A2, (ctx->GetU64(S4) + ctx->GetU64(ZERO)));
        // sub_00260350 gets the buffers at SP+0 and SP+272, with S4 as its third argument; the
        // buffer at S4 is what both comparisons below read.
        sub_00260350(ctx, ram);
        // Builds the first reference buffer at SP+816 with sub_00262B80 (length 5) and with
        // sub_00262BE0 from S7+26368 and -1. S4 is then compared against it with sub_00262ED8, and
        // a zero result counts as a match.
        ctx->SetS32(A0, ctx->GetS32(SP) + 816);
        ctx->SetS32(A1, ctx->GetS32(SP) + 824);
        ctx->SetU64(RA, 1841088ul);
        ctx->SetS32(A2, 5);
        sub_00262B80(ctx, ram);
        ctx->SetS32(A0, ctx->GetS32(SP) + 816);
        ctx->SetS32(A1, ctx->GetS32(S7) + 26368);
        ctx->SetU64(RA, 1841104ul);
        ctx->SetS32(A2, -1);
        sub_00262BE0(ctx, ram);
        ctx->SetU64(A0, (ctx->GetU64(S4) + ctx->GetU64(ZERO)));
        ctx->SetU64(RA, 1841116ul);
        ctx->SetS32(A1, ctx->GetS32(SP) + 816);
        sub_00262ED8(ctx, ram);
        bool firstDiffers = !(ctx->GetU64(V0) == ctx->GetU64(ZERO));
        // A0 is set before the branch because the else path's first call needs SP+832.
        ctx->SetS32(A0, ctx->GetS32(SP) + 832);
        if (!firstDiffers)
        {
        // A first-kind match records the object and skips the second comparison for this index.
        ctx->SetU64(S5, (ctx->GetU64(S0) + ctx->GetU64(ZERO)));
        }
        else
        {
        // The second reference buffer, at SP+832, is built the same way from S6+19264.
        ctx->SetS32(A1, ctx->GetS32(SP) + 840);
        ctx->SetU64(RA, 1841144ul);
        ctx->SetS32(A2, 5);
        sub_00262B80(ctx, ram);
        ctx->SetS32(A0, ctx->GetS32(SP) + 832);
        ctx->SetS32(A1, ctx->GetS32(S6) + 19264);
        ctx->SetU64(RA, 1841160ul);
        ctx->SetS32(A2, -1);
        sub_00262BE0(ctx, ram);
        ctx->SetU64(A0, (ctx->GetU64(S4) + ctx->GetU64(ZERO)));
        ctx->SetU64(RA, 1841172ul);
        ctx->SetS32(A1, ctx->GetS32(SP) + 832);
        sub_00262ED8(ctx, ram);
        if (ctx->GetU64(V0) == 0ul)
        {
        // Indices run downward and each match overwrites the last, so S3 and S5 end up holding the
        // lowest-index object of their kind. For example, matches at 5 and then 2 leave the object
        // for 2.
        ctx->SetU64(S3, ctx->GetU64(S0));
        }
        }
        // With a count of 3, S1 goes 2, 1, 0, and the loop stops when it reaches -1.
        ctx->SetS32(S1, ctx->GetS32(S1) + -1);
        loopAgain = ctx->GetS64(S1) >= 0L;
        ctx->SetU64(A0, (ctx->GetU64(SP) + ctx->GetU64(ZERO)));
        } while (loopAgain);
        }
        // V0 is cleared before the checks so that a missing match of either kind returns 0.
        bool noFirst = ctx->GetU64(S5) == ctx->GetU64(ZERO);
        ctx->SetU64(V0, (ctx->GetU64(ZERO) + ctx->GetU64(ZERO)));
        if (!noFirst)
        {
        bool noSecond = ctx->GetU64(S3) == ctx->GetU64(ZERO);
        ctx->SetU64(A0, (ctx->GetU64(S2) + ctx->GetU64(ZERO)));
        if (!noSecond)
        {
        // Each A2 is assembled from a high part with a low 16-bit half ORed in. The same five
        // values go to sub_00248720 with the second-kind object, then in the same order to
        // sub_002487C8 with the first-kind object.
        ctx->SetS32(A2, 1397751808);
        ctx->SetU64(A1, (ctx->GetU64(S3) + ctx->GetU64(ZERO)));
        ctx->SetU64(RA, 1841220ul);
        ctx->SetU64(A2, ctx->GetU64(A2) | 21027ul);
        sub_00248720(ctx, ram);
        ctx->SetS32(A2, 1145503744);
        ctx->SetU64(A0, (ctx->GetU64(S2) + ctx->GetU64(ZERO)));
        ctx->SetU64(A1, (ctx->GetU64(S3) + ctx->GetU64(ZERO)));
        ctx->SetU64(RA, 1841240ul);
        ctx->SetU64(A2, ctx->GetU64(A2) | 21072ul);
        sub_00248720(ctx, ram);
        ctx->SetS32(A2, 1346437120);
        ctx->SetU64(A0, (ctx->GetU64(S2) + ctx->GetU64(ZERO)));
        ctx->SetU64(A1, (ctx->GetU64(S3) + ctx->GetU64(ZERO)));
        ctx->SetU64(RA, 1841260ul);
        ctx->SetU64(A2, ctx->GetU64(A2) | 19540ul);
        sub_00248720(ctx, ram);
        ctx->SetS32(A2, 1112342528);
        ctx->SetU64(A0, (ctx->GetU64(S2) + ctx->GetU64(ZERO)));
        ctx->SetU64(A1, (ctx->GetU64(S3) + ctx->GetU64(ZERO)));
        ctx->SetU64(RA, 1841280ul);
        ctx->SetU64(A2, ctx->GetU64(A2) | 20575ul);
        sub_00248720(ctx, ram);
        ctx->SetS32(A2, 1397751808);
        ctx->SetU64(A1, (ctx->GetU64(S3) + ctx->GetU64(ZERO)));
        ctx->SetU64(A0, (ctx->GetU64(S2) + ctx->GetU64(ZERO)));
        ctx->SetU64(RA, 1841300ul);
        ctx->SetU64(A2, ctx->GetU64(A2) | 21042ul);
        sub_00248720(ctx, ram);
        ctx->SetS32(A2, 1397751808);
        // The second series passes S5, the first-kind object.
        ctx->SetU64(A0, (ctx->GetU64(S2) + ctx->GetU64(ZERO)));
        ctx->SetU64(A1, (ctx->GetU64(S5) + ctx->GetU64(ZERO)));
        ctx->SetU64(RA, 1841320ul);
        ctx->SetU64(A2, ctx->GetU64(A2) | 21027ul);
        sub_002487C8(ctx, ram);
        ctx->SetS32(A2, 1145503744);
        ctx->SetU64(A0, (ctx->GetU64(S2) + ctx->GetU64(ZERO)));
        ctx->SetU64(A1, (ctx->GetU64(S5) + ctx->GetU64(ZERO)));
        ctx->SetU64(RA, 1841340ul);
        ctx->SetU64(A2, ctx->GetU64(A2) | 21072ul);
        sub_002487C8(ctx, ram);
        ctx->SetS32(A2, 1346437120);
        ctx->SetU64(A0, (ctx->GetU64(S2) + ctx->GetU64(ZERO)));
        ctx->SetU64(A1, (ctx->GetU64(S5) + ctx->GetU64(ZERO)));
        ctx->SetU64(RA, 1841360ul);
        ctx->SetU64(A2, ctx->GetU64(A2) | 19540ul);
        sub_002487C8(ctx, ram);
        ctx->SetS32(A2, 1112342528);
        ctx->SetU64(A0, (ctx->GetU64(S2) + ctx->GetU64(ZERO)));
        ctx->SetU64(A1, (ctx->GetU64(S5) + ctx->GetU64(ZERO)));
        ctx->SetU64(RA, 1841380ul);
        ctx->SetU64(A2, ctx->GetU64(A2) | 20575ul);
        sub_002487C8(ctx, ram);
        ctx->SetS32(A2, 1397751808);
        ctx->SetU64(A0, (ctx->GetU64(S2) + ctx->GetU64(ZERO)));
        ctx->SetU64(A1, (ctx->GetU64(S5) + ctx->GetU64(ZERO)));
        ctx->SetU64(RA, 1841400ul);
        ctx->SetU64(A2, ctx->GetU64(A2) | 21042ul);
        sub_002487C8(ctx, ram);
        // The result is zero on this path as well, after the ten calls.
        ctx->SetU64(V0, (ctx->GetU64(ZERO) + ctx->GetU64(ZERO)));
        }
        }
        ctx->SetVec(S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 976u));
        }
        // Restores the saved registers and RA, pops the frame and resumes at the caller's return
        // address.
        ctx->SetVec(S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 960u));
        ctx->SetVec(S2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 944u));
        ctx->SetVec(S3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 928u));
        ctx->SetVec(S4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 912u));
        ctx->SetVec(S5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 896u));
        ctx->SetVec(S6, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 880u));
        ctx->SetVec(S7, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 864u));
        ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(SP) + 848u));
        ctx->SetS32(SP, ctx->GetS32(SP) + 992);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }
    /// <summary>
    /// Builds one row in each of two tables for each value 0..3 of S1; nothing meaningful is left
    /// in V0.
    /// </summary>
    public static unsafe void sub_001C1928(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1841448u, ctx, ram)) return;
        ctx->SetS32(SP, ctx->GetS32(SP) + -160);
        // S2 and FP become the bases of the two tables. FP's base is 1024 bytes past S2's, just
        // after the four 256-byte rows of the first table.
        ctx->SetS32(V0, 6029312);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 128u, ctx->GetVec(S1));
        ctx->SetS32(V1, 6029312);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 112u, ctx->GetVec(S2));
        ctx->SetU64(S1, (ctx->GetU64(ZERO) + ctx->GetU64(ZERO)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 80u, ctx->GetVec(S4));
        ctx->SetS32(S2, ctx->GetS32(V0) + -32440);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 64u, ctx->GetVec(S5));
        // Constants kept across the loops: S4 = 16 and S5 = 32 are the two bits handled specially,
        // S6 = 1 is the shift source for bit masks, and S7 = 20 is the byte size of a second-table
        // row.
        ctx->SetS32(S4, 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 48u, ctx->GetVec(S6));
        ctx->SetS32(S5, 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 32u, ctx->GetVec(S7));
        ctx->SetS32(S6, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 16u, ctx->GetVec(FP));
        ctx->SetS32(S7, 20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 144u, ctx->GetVec(S0));
        ctx->SetS32(FP, ctx->GetS32(V1) + -31416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 96u, ctx->GetVec(S3));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(SP) + 0u, ctx->GetU64(RA));
        // S0 is the byte offset of the current row, S1*256; each row is 64 words indexed by a
        // 6-bit mask.
        ctx->SetS32(S0, (int)ctx->GetU32(S1) << 8);
        bool p;
        do
        {
        // Called with the row address, 0 and 256 before the row is filled; entries not written
        // below, such as entry 0, keep whatever this leaves.
        ctx->SetU64(A1, (ctx->GetU64(ZERO) + ctx->GetU64(ZERO)));
        ctx->SetS32(A0, ctx->GetS32(S0) + ctx->GetS32(S2));
        ctx->SetU64(RA, 1841552ul);
        ctx->SetS32(A2, 256);
        sub_0047C480(ctx, ram);
        ctx->SetS32(S3, ctx->GetS32(S1) + 1);
        ctx->SetS32(V0, ctx->GetS32(S0) + 128);
        ctx->SetS32(V1, ctx->GetS32(S0) + 64);
        // T2 is the row's parity, which decides whether bits 16 and 32 swap; T1 and T0 address
        // entries 32 and 16 (byte offsets 128 and 64).
        ctx->SetU64(T2, ctx->GetU64(S1) & 1ul);
        ctx->SetU64(T3, (ctx->GetU64(S0) + ctx->GetU64(ZERO)));
        ctx->SetS32(T1, ctx->GetS32(V0) + ctx->GetS32(S2));
        ctx->SetS32(T0, ctx->GetS32(V1) + ctx->GetS32(S2));
        ctx->SetU64(A1, (ctx->GetU64(ZERO) + ctx->GetU64(ZERO)));
        ctx->SetS32(A0, (int)ctx->GetU32(S6) << ((int)ctx->GetU32(A1) & 31));
        bool bitLoop;
        do
        {
            // For the single-bit entries, odd rows store 16 in entry 32 and 32 in entry 16; even
            // rows map each to itself.
            if (ctx->GetU64(A0) == ctx->GetU64(S5))
            {
                ctx->SetS32(V1, ctx->GetS32(A1) + 1);
                if (ctx->GetU64(T2) != ctx->GetU64(ZERO))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(T1), ctx->GetU32(S4));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(T1), ctx->GetU32(A0));
                }
            }
            else if (ctx->GetU64(A0) == ctx->GetU64(S4))
            {
                ctx->SetS32(V1, ctx->GetS32(A1) + 1);
                if (ctx->GetU64(T2) == ctx->GetU64(ZERO))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(T0), ctx->GetU32(A0));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(T0), ctx->GetU32(S5));
                }
            }
            else
            {
                // V1 saves the next bit number because A1 is reused below as the shift counter.
                ctx->SetS32(V1, ctx->GetS32(A1) + 1);
                bool rowNotPositive = ctx->GetS64(S1) <= 0L;
                // A2 is the entry's byte offset, taken from the mask before it is shifted.
                ctx->SetS32(A2, (int)ctx->GetU32(A0) << 2);
                if (!rowNotPositive)
                {
                    ctx->SetS32(A3, 1);
                    ctx->SetU64(A1, (ctx->GetU64(S1) + ctx->GetU64(ZERO)));
                    bool shiftAgain;
                    do
                    {
                        // Bits 1, 2, 4 and 8 rotate S1 places within that group, because a shift
                        // reaching 9 or more wraps to 1. In row 1, 8 becomes 16 and wraps to 1; in
                        // row 2, 8 ends as 2.
                        ctx->SetS32(A0, (int)ctx->GetU32(A0) << 1);
                        ctx->SetS32(A1, ctx->GetS32(A1) + -1);
                        ctx->SetU64(V0, (ctx->GetU64(A0) < 9ul ? 1ul : 0ul));
                        shiftAgain = !(ctx->GetU64(A1) == ctx->GetU64(ZERO));
                        if (ctx->GetU64(V0) == 0ul)
                        {
                            ctx->SetU64(A0, ctx->GetU64(A3));
                        }
                    } while (shiftAgain);
                }
                ctx->SetS32(V0, ctx->GetS32(A2) + ctx->GetS32(T3));
                ctx->SetS32(V0, ctx->GetS32(V0) + ctx->GetS32(S2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(V0), ctx->GetU32(A0));
            }
            ctx->SetU64(A1, (ctx->GetU64(V1) + ctx->GetU64(ZERO)));
            ctx->SetU64(V0, (ctx->GetS64(A1) < 6L ? 1ul : 0ul));
            bitLoop = !(ctx->GetU64(V0) == ctx->GetU64(ZERO));
            ctx->SetS32(A0, (int)ctx->GetU32(S6) << ((int)ctx->GetU32(A1) & 31));
        } while (bitLoop);
        // This pass fills each still-zero entry 1..63 by ORing the entries of its set bits, so a
        // mask maps to the union of its bits' images.
        ctx->SetS32(V0, 6029312);
        ctx->SetS32(T0, 1);
        ctx->SetU64(T6, (ctx->GetU64(V0) + ctx->GetU64(ZERO)));
        ctx->SetS32(T5, ctx->GetS32(V0) + -32440);
        ctx->SetU64(T4, (ctx->GetU64(S0) + ctx->GetU64(ZERO)));
        ctx->SetS32(A0, (int)ctx->GetU32(T0) << 2);
        bool entryLoop;
        do
        {
            ctx->SetS32(V0, ctx->GetS32(A0) + ctx->GetS32(T4));
            ctx->SetS32(V0, ctx->GetS32(V0) + ctx->GetS32(T5));
            ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V0)));
            // Entries that are already nonzero, the six single-bit ones, are left alone.
            bool entrySet = !(ctx->GetU64(V1) == ctx->GetU64(ZERO));
            ctx->SetS32(T3, ctx->GetS32(T0) + 1);
            if (!entrySet)
            {
                ctx->SetU64(A3, (ctx->GetU64(S0) + ctx->GetU64(ZERO)));
                ctx->SetS32(T1, ctx->GetS32(T6) + -32440);
                ctx->SetS32(V0, ctx->GetS32(A0) + ctx->GetS32(A3));
                ctx->SetU64(A1, (ctx->GetU64(ZERO) + ctx->GetU64(ZERO)));
                ctx->SetS32(A2, ctx->GetS32(V0) + ctx->GetS32(T1));
                ctx->SetS32(T2, 1);
                ctx->SetS32(A0, (int)ctx->GetU32(T2) << ((int)ctx->GetU32(A1) & 31));
                bool maskLoop;
                do
                {
                    // For example, in row 1, entry 3 becomes entry[1] | entry[2] = 2 | 4 = 6;
                    // entry 0 is never visited.
                    ctx->SetU64(V0, ctx->GetU64(T0) & ctx->GetU64(A0));
                    bool bitClear = ctx->GetU64(V0) == ctx->GetU64(ZERO);
                    ctx->SetS32(V0, (int)ctx->GetU32(A0) << 2);
                    if (!bitClear)
                    {
                        ctx->SetS32(V0, ctx->GetS32(V0) + ctx->GetS32(A3));
                        // The target word is reread on each pass because it accumulates across
                        // bits.
                        ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A2)));
                        ctx->SetS32(V0, ctx->GetS32(V0) + ctx->GetS32(T1));
                        ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V0)));
                        ctx->SetU64(A0, (ctx->GetU64(A0) | ctx->GetU64(V1)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(A2), ctx->GetU32(A0));
                    }
                    ctx->SetS32(A1, ctx->GetS32(A1) + 1);
                    ctx->SetU64(V0, (ctx->GetS64(A1) < 6L ? 1ul : 0ul));
                    maskLoop = !(ctx->GetU64(V0) == ctx->GetU64(ZERO));
                    ctx->SetS32(A0, (int)ctx->GetU32(T2) << ((int)ctx->GetU32(A1) & 31));
                } while (maskLoop);
            }
            ctx->SetU64(T0, (ctx->GetU64(T3) + ctx->GetU64(ZERO)));
            ctx->SetU64(V0, (ctx->GetS64(T0) < 64L ? 1ul : 0ul));
            entryLoop = !(ctx->GetU64(V0) == ctx->GetU64(ZERO));
            ctx->SetS32(A0, (int)ctx->GetU32(T0) << 2);
        } while (entryLoop);
        // S1*20 is the row offset into the second table; LO and HI take the low and high 32-bit
        // words of the product, as the multiply leaves them.
        long product = (long)ctx->GetS32(S1) * (long)ctx->GetS32(S7);
        ctx->LO = (ulong)(int)product;
        ctx->HI = (ulong)(int)(product >> 32);
        ctx->SetS32(V0, (int)product);
        ctx->SetU64(A1, (ctx->GetU64(ZERO) + ctx->GetU64(ZERO)));
        ctx->SetS32(A2, 20);
        ctx->SetS32(S0, ctx->GetS32(V0) + ctx->GetS32(FP));
        ctx->SetU64(RA, 1841884ul);
        ctx->SetU64(A0, (ctx->GetU64(S0) + ctx->GetU64(ZERO)));
        // Called with the row address, 0 and 20, the row's size.
        sub_0047C480(ctx, ram);
        ctx->SetS32(S0, ctx->GetS32(S0) + 4);
        ctx->SetS32(A1, 1);
        bool indexLoop;
        do
        {
            // Words 1..4 of the row hold 1..4 rotated by S1: the value is A1+S1, less 4 once it
            // reaches 5. For example, S1 = 2 gives 3, 4, 1, 2.
            ctx->SetS32(V0, ctx->GetS32(A1) + ctx->GetS32(S1));
            ctx->SetS32(V1, ctx->GetS32(V0) + -4);
            ctx->SetU64(A0, (ctx->GetS64(V0) < 5L ? 1ul : 0ul));
            if (ctx->GetU64(A0) == 0ul)
            {
                ctx->SetU64(V0, ctx->GetU64(V1));
            }
            ctx->SetS32(A1, ctx->GetS32(A1) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(S0), ctx->GetU32(V0));
            ctx->SetU64(V1, (ctx->GetS64(A1) < 5L ? 1ul : 0ul));
            indexLoop = !(ctx->GetU64(V1) == ctx->GetU64(ZERO));
            ctx->SetS32(S0, ctx->GetS32(S0) + 4);
        } while (indexLoop);
        // S3 = S1+1 was computed at the top of the row; rows continue while it is below 4.
        ctx->SetU64(S1, (ctx->GetU64(S3) + ctx->GetU64(ZERO)));
        ctx->SetU64(V0, (ctx->GetS64(S1) < 4L ? 1ul : 0ul));
        p = !(ctx->GetU64(V0) == ctx->GetU64(ZERO));
        ctx->SetS32(S0, (int)ctx->GetU32(S1) << 8);
        } while (p);
        // Restores the callee-saved registers, FP and RA, then pops the 160-byte frame.
        ctx->SetVec(S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 144u));
        ctx->SetVec(S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 128u));
        ctx->SetVec(S2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 112u));
        ctx->SetVec(S3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 96u));
        ctx->SetVec(S4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 80u));
        ctx->SetVec(S5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 64u));
        ctx->SetVec(S6, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 48u));
        ctx->SetVec(S7, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 32u));
        ctx->SetVec(FP, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 16u));
        ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(SP) + 0u));
        ctx->SetS32(SP, ctx->GetS32(SP) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }
}

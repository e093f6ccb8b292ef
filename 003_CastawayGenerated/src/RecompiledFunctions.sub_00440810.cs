/*
 * Lays out a zero-terminated run of 8- or 16-bit codes and writes one entry per code into a stack
 * buffer that is handed off in batches. All work goes through the CPU registers held in ctx and a
 * 2416-byte frame in ram. The method first picks a 4x4 matrix, copies the caller's optional matrix
 * and pen pair into the frame, and ends early when the code pointer is zero or either layout float
 * at a fixed global is 0.0. Otherwise it derives scale factors from the r4 object and tallies
 * codes per group index. It then makes one pass per group, writing 32- or 64-byte entries from
 * sp+512 and flushing them through function addresses in the table at r10+96. Every register it
 * saves is restored before OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00440810(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check reports true, the method leaves at once, before the
        // stack pointer moves or any register is saved, so nothing has to be undone on that path.
        if (RuntimeDispatcher.CheckEntry(0x440810, ctx, ram)) return;
        // Register 29 is the stack pointer. The 2416-byte frame holds working matrices at sp+0,
        // sp+80 and sp+160, the pen pair at sp+144/148, a group tally from sp+256, the entry
        // buffer from sp+512 to sp+1920, pivot and matrix scratch up to sp+2080, locals from
        // sp+2080 and saved registers from sp+2160. The words at sp+2424, 2432, 2440 and 2448 lie
        // above the frame and are the caller's stack arguments.
        ctx->SetS32(29, ctx->GetS32(29) + -2416);
        // r2 is loaded with a base value. The read below adds 4294966844, which wraps in 32-bit
        // unsigned arithmetic to base minus 452, so the word comes from just below the base.
        ctx->SetS32(2, 4849664);
        // The 128-bit saves of r16..r23 and r30, the 64-bit save of r31 and the 32-bit saves of
        // f20..f31 are matched one for one by the reads at the end, so an offset changed here must
        // also change in the matching restore.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 2288u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 2272u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 2256u, ctx->GetVec(19));
        // Arguments that must survive the many calls are moved into saved registers: r9 into r18,
        // r4 into r19, r10 into r20 and r5 into r23. Adding r0, which always reads zero, makes
        // this a plain copy.
        ctx->SetU64(18, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 2240u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 2192u, ctx->GetVec(23));
        ctx->SetU64(20, ctx->GetU64(10) + ctx->GetU64(0));
        // r17 receives the global word. When it is zero the local matrix at sp+80 is built and
        // rescaled below; otherwise r17+480 becomes the matrix address stored at sp+2108.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966844u));
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 2304u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 2224u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 2208u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 2176u, ctx->GetVec(30));
        // r31 is saved as a full 64-bit value because it is overwritten with a continuation
        // address before every call made in this method.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 2160u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2408u, ctx->GetFpuBits(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2400u, ctx->GetFpuBits(30));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2392u, ctx->GetFpuBits(29));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2384u, ctx->GetFpuBits(28));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2376u, ctx->GetFpuBits(27));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2368u, ctx->GetFpuBits(26));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2360u, ctx->GetFpuBits(25));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2352u, ctx->GetFpuBits(24));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2344u, ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2336u, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2328u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2320u, ctx->GetFpuBits(20));
        // r6, r7, r8 and r11 are spilled to sp+2092..2104 and read back from there each time they
        // are needed, because the argument registers are reused for calls. r6 selects 16-bit
        // rather than 8-bit code units, r7 and r8 gate the rounding of the two pen coordinates,
        // and r11 is the optional pointer that receives the final pen pair.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2092u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2096u, ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2100u, ctx->GetU32(8));
        // branchTaken is true when r17 is nonzero, which skips building the local matrix entirely.
        var branchTaken = !(ctx->GetU64(17) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2104u, ctx->GetU32(11));
        // scaledInPlace records whether the sp+80 matrix was built and rescaled, so that the
        // fallback call to sub_003DB680 runs only when it was not.
        var scaledInPlace = false;
        if (!branchTaken)
        {
            ctx->SetS32(2, 4849664);
            // This reads a second global word, at base minus 456 after the same 32-bit wrap. When
            // that word is zero nothing is built from it and the fallback path is taken.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966840u));
            var branchTaken1 = ctx->GetU64(2) == ctx->GetU64(0);
            // r16 holds sp+80, the 64-byte matrix block shared by both paths. r4 is set to it
            // again after each call, because the callee receives its argument in r4.
            ctx->SetS32(16, ctx->GetS32(29) + 80);
            if (!branchTaken1)
            {
                // Arguments for sub_003DC0D8: r4 points at sp+80, which is read back right after
                // the call; f13 and f14 come from offsets 0 and 20 of the global object; f12 and
                // f15 are zero. f16 and f17 are float constants built through r1 from their bit
                // patterns, one of them assembled from an upper half and an OR-ed lower half.
                ctx->SetFpuBits(12, ctx->GetU32(0));
                ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(1, 1008926720);
                ctx->SetU64(1, ctx->GetU64(1) | 55050UL);
                ctx->SetFpuBits(16, ctx->GetU32(1));
                ctx->SetS32(1, 1092616192);
                ctx->SetFpuBits(17, ctx->GetU32(1));
                // Before each call r31 is set to the continuation address, the same register this
                // method later hands to OnReturn, so each callee sees a matching link value.
                ctx->SetU64(31, (ulong)0x4408D4);
                ctx->SetFpuBits(15, ctx->GetFpuBits(12));
                sub_003DC0D8(ctx, ram);
                // The matrix at sp+80 is rescaled in place, with f3 = 0.5 and f4 = -0.5 loaded
                // from the bit patterns 1056964608 and -1090519040. The row at sp+80 is halved,
                // the row at sp+96 is multiplied by -0.5, and the first two entries of the row at
                // sp+128 are mapped affinely.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                ctx->SetS32(2, ctx->GetS32(29) + 96);
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(3, ctx->GetU32(1));
                ctx->SetS32(3, ctx->GetS32(29) + 128);
                ctx->SetS32(1, -1090519040);
                ctx->SetFpuBits(4, ctx->GetU32(1));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->F[1] = Mul(ctx->F[1], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                ctx->F[0] = Mul(ctx->F[0], ctx->F[3]);
                ctx->F[1] = Mul(ctx->F[1], ctx->F[3]);
                ctx->F[2] = Mul(ctx->F[2], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetFpuBits(2));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                ctx->F[0] = Mul(ctx->F[0], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                ctx->F[1] = Mul(ctx->F[1], ctx->F[4]);
                ctx->F[0] = Mul(ctx->F[0], ctx->F[4]);
                ctx->F[2] = Mul(ctx->F[2], ctx->F[4]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(2));
                // In the last row, sp+128 becomes x*0.5+0.5 and sp+132 becomes y*(-0.5)+0.5. For
                // example, 1.0 stays 1.0 and -1.0 becomes 0.0 in the first entry, while 1.0
                // becomes 0.0 and -1.0 becomes 1.0 in the second. Both map -1..1 onto 0..1, the
                // second one flipped.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                ctx->F[0] = Mul(ctx->F[0], ctx->F[3]);
                ctx->F[0] = Add(ctx->F[0], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->F[1] = Mul(ctx->F[1], ctx->F[4]);
                ctx->F[1] = Add(ctx->F[1], ctx->F[3]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(1));
                scaledInPlace = true;
            }
        }
        if (!scaledInPlace)
        {
            // This fallback runs when r17 is nonzero or the second global word is zero.
            // sub_003DB680 receives r4 = sp+80, and r4 is reset to sp+80 afterwards, so both paths
            // leave r4 holding the local matrix address for the selection that follows.
            ctx->SetS32(16, ctx->GetS32(29) + 80);
            ctx->SetU64(31, (ulong)0x440980);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DB680(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        }
        // The matrix address kept at sp+2108 is r17+480, or sp+80 (still in r4) when r17 is zero.
        // It is read again only when a caller matrix is supplied, as the third argument of
        // sub_003DB2C8 for each emitted code.
        ctx->SetS32(2, ctx->GetS32(17) + 480);
        // When the pointer at sp+2448 is nonzero, the left/right word load and store pairs copy
        // four bytes from it to sp+64 with no alignment requirement on either side. sp+64 is later
        // passed to sub_00442898.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2448u));
        if (ctx->GetU64(17) == 0UL) ctx->SetU64(2, ctx->GetU64(4));
        var branchTaken3 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2108u, ctx->GetU32(2));
        if (!branchTaken3)
        {
            Ps2Memory.LoadWordLeft(ctx, ram, 4, ctx->GetU32(3) + 3u);
            Ps2Memory.LoadWordRight(ctx, ram, 4, ctx->GetU32(3));
            Ps2Memory.StoreWordLeft(ctx, ram, 4, ctx->GetU32(29) + 67u);
            Ps2Memory.StoreWordRight(ctx, ram, 4, ctx->GetU32(29) + 64u);
        }
        // Layout proceeds only when r23, the code sequence, is nonzero and both floats at the
        // global base-32016 and base-32012 differ from 0.0. Any one of these being zero leaves
        // needsLayout false. f20 is zeroed here to serve as the 0.0 operand.
        var branchTaken4 = ctx->GetU64(23) == ctx->GetU64(0);
        ctx->SetS32(2, 5963776);
        var needsLayout = false;
        if (!branchTaken4)
        {
            ctx->SetFpuBits(20, ctx->GetU32(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294935280u));
            ctx->Cop1Condition = CompareEq(ctx->F[0], ctx->F[20]);
            var branchTaken5 = ctx->Cop1Condition;
            ctx->SetS32(3, ctx->GetS32(2) + -32016);
            if (!branchTaken5)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->Cop1Condition = CompareEq(ctx->F[0], ctx->F[20]);
                needsLayout = !ctx->Cop1Condition;
            }
        }
        // restoreLowVectors stays true except on the short path that has already reloaded r16 and
        // r17, so the final restore does not repeat those two reads.
        var restoreLowVectors = true;
        if (!needsLayout)
        {
            // Short path: if the output pointer spilled from r11 is nonzero, the two zero words at
            // sp+144 are copied through it with an unaligned doubleword copy, so the caller
            // receives (0.0, 0.0). r16 and r17 are then restored here.
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2104u));
            var branchTaken6 = ctx->GetU64(9) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 2304u));
            if (!branchTaken6)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 151u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 144u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(9) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(9));
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 2288u));
                restoreLowVectors = false;
            }
        }
        else
        {
            // Full layout begins with a call to sub_00453758 on the r19 object, and every r19
            // field used for layout is read after this call returns.
            ctx->SetU64(31, (ulong)0x440A10);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00453758(ctx, ram);
            // The pen starts at the pair r18 points to: the word at offset 0 goes to sp+144 and
            // the word at offset 4 goes to sp+148. These are called x and y below, because x is
            // the coordinate advanced for each code.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2424u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetFpuBits(0));
            var branchTaken8 = ctx->GetU64(6) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(1));
            // When the stack argument at sp+2424 points to a 64-byte matrix, that matrix is copied
            // into sp+160..223 with its last row replaced by (0, 0, 0, 1.0). The eight bytes at
            // the sp+2432 pointer are copied to sp+224, giving a second pair that is rounded and
            // offset together with the pen.
            if (!branchTaken8)
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2424u));
                ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6)));
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(7) + 48u));
                ctx->SetS32(6, ctx->GetS32(29) + 208);
                ctx->SetVec(4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(7) + 16u));
                ctx->SetVec(5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(7) + 32u));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(2));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(3));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(4));
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetFpuBits(20));
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12u, ctx->GetFpuBits(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2432u));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(2) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(2));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 231u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 224u);
            }
            // The starting pen is rounded only when the word at offset 12 of the object that
            // r19+84 points to equals 1. That same test gates the rounding of pair offsets and of
            // the output pair further down.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 84u));
            ctx->SetS32(4, 1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            var branchTaken9 = !(ctx->GetU64(3) == ctx->GetU64(4));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
            if (!branchTaken9)
            {
                // r7 (spilled at sp+2096) gates rounding of the x coordinate and r8 (spilled at
                // sp+2100) gates the y coordinate. r2 is loaded with the r8 flag before the x
                // branch so that the y test can follow without another read.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2096u));
                var branchTaken10 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2100u));
                if (!branchTaken10)
                {
                    // Rounding adds 0.5, converts to a 32-bit integer and converts back to float.
                    // For example 3.7 becomes 4.2, then 4, then 4.0. The result replaces sp+144.
                    ctx->SetS32(1, 1056964608);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->F[0] = Add(ctx->F[0], ctx->F[2]);
                    ctx->SetFpuBits(1, unchecked((uint)CvtWS(ctx->F[0])));
                    ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                    ctx->SetFpuBits(1, ctx->GetU32(2));
                    ctx->F[1] = CvtSW((int)ctx->GetFpuBits(1));
                    // When a caller matrix was given, the pair at sp+224 receives the same
                    // rounding as the pen x, so both stay aligned.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2424u));
                    var branchTaken11 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(1));
                    if (!branchTaken11)
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
                        ctx->F[0] = Add(ctx->F[0], ctx->F[2]);
                        ctx->SetFpuBits(1, unchecked((uint)CvtWS(ctx->F[0])));
                        ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                        ctx->SetFpuBits(1, ctx->GetU32(2));
                        ctx->F[1] = CvtSW((int)ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetFpuBits(1));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2100u));
                }
                var branchTaken12 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 148u));
                if (!branchTaken12)
                {
                    ctx->SetS32(1, 1056964608);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->F[0] = Add(ctx->F[0], ctx->F[2]);
                    ctx->SetFpuBits(1, unchecked((uint)CvtWS(ctx->F[0])));
                    ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                    ctx->SetFpuBits(1, ctx->GetU32(2));
                    ctx->F[1] = CvtSW((int)ctx->GetFpuBits(1));
                    // The y rounding mirrors the x rounding, on sp+148 and, with a caller matrix,
                    // on sp+228.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2424u));
                    var branchTaken13 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetFpuBits(1));
                    if (!branchTaken13)
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 228u));
                        ctx->F[0] = Add(ctx->F[0], ctx->F[2]);
                        ctx->SetFpuBits(1, unchecked((uint)CvtWS(ctx->F[0])));
                        ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                        ctx->SetFpuBits(1, ctx->GetU32(2));
                        ctx->F[1] = CvtSW((int)ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 228u, ctx->GetFpuBits(1));
                    }
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
            }
            // After any rounding, both pen coordinates and the sp+224 pair (if present) are
            // shifted by -0.5. f6 keeps the shifted y for the edge computation below.
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 148u));
            ctx->F[0] = Sub(ctx->F[0], ctx->F[2]);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2424u));
            ctx->F[6] = Sub(ctx->F[1], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(0));
            var branchTaken14 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetFpuBits(6));
            if (!branchTaken14)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 228u));
                ctx->F[0] = Sub(ctx->F[0], ctx->F[2]);
                ctx->F[1] = Sub(ctx->F[1], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 228u, ctx->GetFpuBits(1));
            }
            // Scale factors: k1 at sp+2112 = float(r19+76) / int(r19+52), and k2 at sp+2116 =
            // float(r19+76) / int(offset 4 of the r19+84 object). Both integer divisors are
            // converted to float first. For example, 16.0 / 8 gives k1 = 2.0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 84u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 52u));
            ctx->F[1] = CvtSW((int)ctx->GetFpuBits(1));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 76u));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 40u));
            ctx->F[3] = CvtSW((int)ctx->GetFpuBits(3));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36u));
            ctx->F[1] = Div(ctx->F[2], ctx->F[1]);
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(4, ctx->GetU32(1));
            // The word at offset 36 of the r19+84 object is the group count. It is kept at sp+2128
            // and serves both as the size of the tally and as the modulus of the group loop.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2128u, ctx->GetU32(3));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[2] = Div(ctx->F[2], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2112u, ctx->GetFpuBits(1));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->F[1] = CvtSW((int)ctx->GetFpuBits(1));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 244u, ctx->GetU32(0));
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2112u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2116u, ctx->GetFpuBits(2));
            // Row edges: f28 (top) = (y - 0.5) - (int(r19+40) * k1 + 1.0), and f31 (bottom) = f28
            // + int(offset 8 of r19+84) * k2 - 1.0. Neither register is assigned again in this
            // method. Example: y-0.5 = 100, r19+40 = 5, k1 = 2, offset 8 = 16 and k2 = 0.5 give a
            // top of 89.0 and a bottom of 96.0.
            ctx->F[3] = Mul(ctx->F[3], ctx->F[7]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 36u));
            ctx->F[2] = CvtSW((int)ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetU32(0));
            ctx->F[3] = Add(ctx->F[3], ctx->F[4]);
            ctx->F[2] = Mul(ctx->F[2], ctx->F[7]);
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2116u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 56u));
            ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[28] = Sub(ctx->F[6], ctx->F[3]);
            ctx->F[1] = Mul(ctx->F[1], ctx->F[7]);
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2112u));
            ctx->F[2] = Add(ctx->F[2], ctx->F[4]);
            ctx->F[0] = Mul(ctx->F[0], ctx->F[7]);
            ctx->F[1] = Sub(ctx->F[1], ctx->F[4]);
            // sp+2120 = int(r19+36) * k1 + 1.0, which is later added to f28 to form the output y.
            // sp+2124 = int(r19+56) * k1 * float(r19+80), the distance the pen moves for a code
            // that has no record.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2120u, ctx->GetFpuBits(2));
            ctx->F[0] = Mul(ctx->F[0], ctx->F[5]);
            ctx->F[31] = Add(ctx->F[28], ctx->F[1]);
            // With r20 present, two entries of the table at r20+96 are called before layout. Each
            // entry supplies a signed 16-bit adjustment at +328, which is added to r20 to form r4,
            // and a function address at +332. The first call passes r5 = 32768 and the second r5 =
            // 64, both with r6 = 0.
            var branchTaken15 = ctx->GetU64(20) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2124u, ctx->GetFpuBits(0));
            var lineEndLoaded = false;
            if (!branchTaken15)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96u));
                ctx->SetU64(5, ctx->GetU64(0) | 32768UL);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // From here on r18 holds the first group index to draw. The pen source pointer it
                // held before has already been read into sp+144.
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 328u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 332u));
                var divisor2 = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)0x440C54);
                ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(divisor2, ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96u));
                ctx->SetS32(5, 64);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 328u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 332u));
                var divisor3 = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)0x440C70);
                ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(divisor3, ctx, ram);
                // The stored group at r19+112 becomes the start in r18 unless it is -1, whose
                // complement is zero; in that case r18 stays 0. The last index, sp+2132, is start
                // + count - 1. Example: start 3 and count 4 give a last index of 6, so the loop
                // visits 3..6. r5 records whether the count is below 2.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2128u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 112u));
                ctx->SetU64(5, (ulong)(ctx->GetS64(2) < 2L ? 1 : 0));
                // The pen pair is saved to sp+240 so that every group pass can restart from the
                // same position.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 151u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 144u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 247u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 240u);
                ctx->SetU64(2, ~(ctx->GetU64(0) | ctx->GetU64(4)));
                if (ctx->GetU64(2) != 0UL) ctx->SetU64(18, ctx->GetU64(4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2128u));
                ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(2));
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                var branchTaken16 = !(ctx->GetU64(5) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2132u, ctx->GetU32(3));
                if (!branchTaken16)
                {
                    // With a count of 2 or more, count words at sp+256 are cleared. Each code is
                    // then looked up, and the word for the group index of its record is
                    // incremented. The space from sp+256 to sp+512 holds 64 such words.
                    var branchTaken17 = ctx->GetS64(2) <= 0L;
                    ctx->SetS32(3, ctx->GetS32(29) + 256);
                    if (!branchTaken17)
                    {
                        bool branchTaken18;
                        do
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                            ctx->SetS32(2, ctx->GetS32(2) + -1);
                            branchTaken18 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(3, ctx->GetS32(3) + 4);
                        }
                        while (branchTaken18);
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2092u));
                    // The sp+2092 flag selects the unit size for every read of the sequence:
                    // nonzero reads 16-bit units at r23 + 2*index, zero reads bytes at r23 +
                    // index. A zero unit ends the sequence, so an empty sequence skips the tally
                    // loop.
                    var branchTaken19 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!branchTaken19)
                        ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, ctx->GetU32(23)));
                    else
                        ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(23)));
                    var branchTaken21 = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(2, unchecked((int)(ctx->GetU32(17) << 1)));
                    if (!branchTaken21)
                    {
                        ctx->SetS32(21, ctx->GetS32(29) + 256);
                        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(23));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 84u));
                        // Each pass calls sub_003DAE30 with r4 = offset 16 of the r19+84 object,
                        // r5 = the current code and r6 = sp+2080. A nonzero r2 means a record was
                        // found, and the word left at sp+2080 is used as that record's address.
                        while (true)
                        {
                            ctx->SetS32(6, ctx->GetS32(29) + 2080);
                            ctx->SetU64(31, (ulong)0x440D04);
                            ctx->SetS32(4, ctx->GetS32(4) + 16);
                            sub_003DAE30(ctx, ram);
                            var branchTaken22 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2080u));
                            if (!branchTaken22)
                            {
                                // The tally index is the unsigned 16-bit field at record+14,
                                // scaled by 4 and added to r21 = sp+256. A field value of 3, for
                                // example, increments the word at sp+268.
                                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 14u));
                                ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));
                                ctx->SetS32(3, ctx->GetS32(21) + ctx->GetS32(3));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                ctx->SetS32(2, ctx->GetS32(2) + 1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                            }
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2092u));
                            // r16 advances 2 bytes for the 16-bit reads, while r17 counts codes
                            // for the byte reads. Both move together so that either unit size
                            // stays in step.
                            ctx->SetS32(16, ctx->GetS32(16) + 2);
                            var branchTaken23 = ctx->GetU64(4) == ctx->GetU64(0);
                            ctx->SetS32(17, ctx->GetS32(17) + 1);
                            if (!branchTaken23)
                                ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
                            else
                            {
                                ctx->SetS32(2, ctx->GetS32(23) + ctx->GetS32(17));
                                ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                            }
                            if (ctx->GetU64(5) == ctx->GetU64(0)) break;
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 84u));
                        }
                        // The last index is loaded into r7 here, and lineEndLoaded records that it
                        // was, so the common read below is skipped.
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2132u));
                        lineEndLoaded = true;
                    }
                }
                else
                {
                    // With a count below 2, no lookups are made. The codes are counted up to the
                    // terminator and the length goes into the first tally word. With count 1, the
                    // single pass reads that word and is skipped only when the sequence is empty.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2092u));
                    var branchTaken26 = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!branchTaken26)
                        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(23)));
                    else
                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(23)));
                    var branchTaken28 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, unchecked((int)(ctx->GetU32(4) << 1)));
                    if (!branchTaken28)
                    {
                        ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(23));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2092u));
                        bool branchTaken30;
                        do
                        {
                            ctx->SetS32(3, ctx->GetS32(3) + 2);
                            var branchTaken29 = ctx->GetU64(6) == ctx->GetU64(0);
                            ctx->SetS32(4, ctx->GetS32(4) + 1);
                            if (!branchTaken29)
                                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                            else
                            {
                                ctx->SetS32(2, ctx->GetS32(23) + ctx->GetS32(4));
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                            }
                            branchTaken30 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2092u));
                        }
                        while (branchTaken30);
                    }
                    // r4 holds the number of nonzero units before the terminator, for example 5
                    // for a five-code sequence.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetU32(4));
                }
            }
            else
            {
                // Without r20 both the last index and the start are 0, so the group loop below
                // runs exactly once and never consults the tally.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2132u, ctx->GetU32(0));
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            }
            if (!lineEndLoaded)
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2132u));
            // The group loop runs only when the last index is not below the start. r18 advances by
            // one per pass, whether the group is drawn or skipped.
            ctx->SetU64(2, (ulong)(ctx->GetS64(7) < ctx->GetS64(18) ? 1 : 0));
            var branchTaken32 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2104u));
            if (!branchTaken32)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2128u));
                bool repeatLine;
                do
                {
                    // The group for this pass is r18 modulo the count, taken from HI. The branches
                    // set LO and HI for a zero divisor and for int.MinValue / -1 without raising a
                    // .NET exception. Example: start 3 and count 4 give groups 3, 0, 1, 2 for r18
                    // = 3..6.
                    var num = ctx->GetS32(18);
                    var s2 = ctx->GetS32(2);
                    if (s2 == 0)
                    {
                        ctx->LO = unchecked((ulong)(num < 0 ? 1L : -1L));
                        ctx->HI = unchecked((ulong)num);
                    }
                    else if (num == int.MinValue && s2 == -1)
                    {
                        ctx->LO = unchecked((ulong)-2147483648L);
                        ctx->HI = 0UL;
                    }
                    else
                    {
                        ctx->LO = unchecked((ulong)(num / s2));
                        ctx->HI = unchecked((ulong)(num % s2));
                    }
                    // The Break call with code 7 runs whenever the count is zero, after LO and HI
                    // have already been set by the zero-divisor branch.
                    if (ctx->GetU64(2) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);
                    ctx->SetU64(17, ctx->HI);
                    // r4 = 4*group is used twice: for the tally word here, and for the pointer
                    // table at offset 32 of the r19+84 object further down.
                    ctx->SetS32(4, unchecked((int)(ctx->GetU32(17) << 2)));
                    ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(4));
                    var branchTaken33 = ctx->GetU64(20) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 256u));
                    var skipLine = false;
                    // When r20 is present, a group whose tally word is zero is skipped. The next
                    // start, r18+1, is stored at sp+2144 first, so the skip path and the drawn
                    // path both pick it up from there.
                    if (!branchTaken33)
                    {
                        ctx->SetS32(3, ctx->GetS32(18) + 1);
                        var branchTaken34 = ctx->GetU64(2) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2144u, ctx->GetU32(3));
                        skipLine = branchTaken34;
                    }
                    if (skipLine)
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2144u));
                    else
                    {
                        // Per pass, f27 and f29 start at 0.0, r16 points at the entry buffer at
                        // sp+512 and r21 counts entries in it. With r20 absent the two reciprocals
                        // stay 0.0 and no draw setup is called.
                        ctx->SetFpuBits(27, ctx->GetU32(0));
                        ctx->SetS32(16, ctx->GetS32(29) + 512);
                        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                        var branchTaken35 = ctx->GetU64(20) == ctx->GetU64(0);
                        ctx->SetFpuBits(29, ctx->GetFpuBits(27));
                        if (!branchTaken35)
                        {
                            // If the group matches the one recorded at r19+112, no change call is
                            // made. Otherwise the group is stored there and its object chain is
                            // followed before calling the object's table entry.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 112u));
                            if (ctx->GetU64(2) == ctx->GetU64(17))
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 84u));
                            else
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 112u, ctx->GetU32(17));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 84u));
                                // Chain: the group's pointer in the table at offset 32 of the
                                // r19+84 object, then that object's offset 8, then offset 20. If
                                // offset 20 is zero, the chain uses the object at offset 24 and
                                // its offset 20, or 0 when that object is absent. The result's
                                // table at +76 supplies the adjustment at +16 and the function at
                                // +20, called with r5 = r20 and r6 = 0.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32u));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                                var branchTaken36 = !(ctx->GetU64(4) == ctx->GetU64(0));
                                ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                                if (!branchTaken36)
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
                                    var branchTaken37 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (!branchTaken37)
                                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                                }
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76u));
                                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u)));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                                var divisor6 = ctx->GetU32(3);
                                ctx->SetU64(31, (ulong)0x440E64);
                                ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(divisor6, ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 84u));
                            }
                            // f29 = 1.0 / int at offset 16 and f27 = 1.0 / int at offset 12 of the
                            // group's record; for example, 256 gives 0.00390625. The pen is reset
                            // from sp+240. The r20 table entry at +480/+484 is then called with r5
                            // = 0, r6 = 5, r7 = 0, f2 = 1.0 and f12 = 0.5.
                            ctx->SetS32(4, unchecked((int)(ctx->GetU32(17) << 2)));
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96u));
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32u));
                            ctx->SetS32(6, 5);
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(2, ctx->GetU32(1));
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                            ctx->SetS32(1, 1056964608);
                            ctx->SetFpuBits(12, ctx->GetU32(1));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
                            ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                            ctx->F[1] = CvtSW((int)ctx->GetFpuBits(1));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 247u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 240u);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 151u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 144u);
                            ctx->F[29] = Div(ctx->F[2], ctx->F[0]);
                            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 480u)));
                            ctx->F[27] = Div(ctx->F[2], ctx->F[1]);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 484u));
                            var divisor8 = ctx->GetU32(2);
                            ctx->SetU64(31, (ulong)0x440EE0);
                            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(divisor8, ctx, ram);
                        }
                        // r30 indexes the sequence and r17 holds the current code. r18 is advanced
                        // and stored at sp+2144 before the code walk, because inside the walk r18
                        // holds the next code.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2092u));
                        var branchTaken38 = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!branchTaken38)
                            ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, ctx->GetU32(23)));
                        else
                            ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(23)));
                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
                        var branchTaken40 = ctx->GetU64(17) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2144u, ctx->GetU32(18));
                        if (!branchTaken40)
                        {
                            // Constants for the walk: f30 = 1.0, f26 = 0.5, and r22 = sp+512 as
                            // the buffer start used by flushes. sp+2136 and sp+2140 hold sp+48 and
                            // sp+16, which are read back later to fetch the word 4 bytes into each
                            // of those matrix rows.
                            ctx->SetS32(5, ctx->GetS32(29) + 48);
                            ctx->SetS32(6, ctx->GetS32(29) + 16);
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(30, ctx->GetU32(1));
                            ctx->SetS32(22, ctx->GetS32(29) + 512);
                            ctx->SetS32(1, 1056964608);
                            ctx->SetFpuBits(26, ctx->GetU32(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2136u, ctx->GetU32(5));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2140u, ctx->GetU32(6));
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2092u));
                            bool moreChars;
                            do
                            {
                                // The next code is read into r18 before the current one is
                                // handled. This lets the pair lookup at the end of the pass use
                                // both codes, and the loop ends when the next code is zero.
                                var branchTaken41 = ctx->GetU64(7) == ctx->GetU64(0);
                                ctx->SetS32(30, ctx->GetS32(30) + 1);
                                if (!branchTaken41)
                                {
                                    ctx->SetS32(2, unchecked((int)(ctx->GetU32(30) << 1)));
                                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(23));
                                    ctx->SetZ32(18, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                }
                                else
                                {
                                    ctx->SetS32(2, ctx->GetS32(23) + ctx->GetS32(30));
                                    ctx->SetZ32(18, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                                }
                                // sub_003DAE30 is called with r4 = offset 16 of the r19+84 object,
                                // r5 = the current code and r6 = sp+2084. A nonzero r2 means a
                                // record was found, and its address is read from sp+2084.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 84u));
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetS32(6, ctx->GetS32(29) + 2084);
                                ctx->SetU64(31, (ulong)0x440F64);
                                ctx->SetS32(4, ctx->GetS32(4) + 16);
                                sub_003DAE30(ctx, ram);
                                var branchTaken43 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2084u));
                                if (!branchTaken43)
                                {
                                    // Horizontal extent: left f20 = pen x - 1.0, and right f21 =
                                    // f20 + (int at record+8 - int at record+4) * float(r19+80) *
                                    // k2. Example: x = 100, offsets 10 and 22, scale 1.0 and k2 =
                                    // 0.5 give left 99 and right 105.
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                                    ctx->F[20] = Sub(ctx->F[1], ctx->F[30]);
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80u));
                                    ctx->SetS32(2, ctx->GetS32(6) - ctx->GetS32(5));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2116u));
                                    ctx->SetFpuBits(2, ctx->GetU32(2));
                                    ctx->F[2] = CvtSW((int)ctx->GetFpuBits(2));
                                    ctx->F[0] = Mul(ctx->F[2], ctx->F[0]);
                                    ctx->F[2] = Mul(ctx->F[0], ctx->F[1]);
                                    var branchTaken44 = ctx->GetU64(20) == ctx->GetU64(0);
                                    ctx->F[21] = Add(ctx->F[20], ctx->F[2]);
                                    if (!branchTaken44)
                                    {
                                        // Only records whose group at +14 equals the group
                                        // recorded at r19+112 are emitted. This is how each pass
                                        // draws just its own group's codes while still advancing
                                        // the pen over all of them.
                                        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 14u));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 112u));
                                        if (ctx->GetU64(3) == ctx->GetU64(2))
                                        {
                                            // Normalised values: f24 = rec+4 * f27 and f25 = rec+8
                                            // * f27. With h = word at offset 8 of the r19+84
                                            // object, f23 = (rec+12 * h) * f29 and f22 = (rec+12 *
                                            // h + h - 1) * f29. Example: rec+12 = 2, h = 16 and a
                                            // height of 256 give 32/256 = 0.125 and 47/256 =
                                            // 0.18359375.
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 84u));
                                            ctx->SetFpuBits(0, ctx->GetU32(5));
                                            ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0));
                                            ctx->SetZ32(4, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 12u));
                                            ctx->SetFpuBits(1, ctx->GetU32(6));
                                            ctx->F[1] = CvtSW((int)ctx->GetFpuBits(1));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                                            ctx->F[24] = Mul(ctx->F[0], ctx->F[27]);
                                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2424u));
                                            // The same 32-bit product is formed twice, into r5 and
                                            // r4, and only its low 32 bits are kept. LO and HI are
                                            // filled as a signed 32x32 multiply leaves them.
                                            var num2 = ctx->GetS32(4) * (long)ctx->GetS32(2);
                                            ctx->LO = unchecked((ulong)(int)num2);
                                            ctx->HI = unchecked((ulong)(int)(num2 >> 32));
                                            ctx->SetS32(5, unchecked((int)num2));
                                            ctx->F[25] = Mul(ctx->F[1], ctx->F[27]);
                                            var num3 = ctx->GetS32(4) * (long)ctx->GetS32(2);
                                            ctx->LO = unchecked((ulong)(int)num3);
                                            ctx->HI = unchecked((ulong)(int)(num3 >> 32));
                                            ctx->SetS32(4, unchecked((int)num3));
                                            ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(2));
                                            ctx->SetS32(3, ctx->GetS32(3) + -1);
                                            ctx->SetFpuBits(0, ctx->GetU32(4));
                                            ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0));
                                            ctx->SetFpuBits(1, ctx->GetU32(3));
                                            ctx->F[1] = CvtSW((int)ctx->GetFpuBits(1));
                                            ctx->F[23] = Mul(ctx->F[0], ctx->F[29]);
                                            var branchTaken45 = ctx->GetU64(6) == ctx->GetU64(0);
                                            ctx->F[22] = Mul(ctx->F[1], ctx->F[29]);
                                            // When a caller matrix is present, its 64 bytes are
                                            // copied to sp+0 as a working copy for this code. If
                                            // the sp+2448 pointer is nonzero and its first byte is
                                            // nonzero, sub_00442898 is called with r19, the four
                                            // bytes at sp+64, the copy at sp and the code index
                                            // r30.
                                            if (!branchTaken45)
                                            {
                                                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6)));
                                                ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6) + 16u));
                                                ctx->SetVec(4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6) + 32u));
                                                ctx->SetVec(5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6) + 48u));
                                                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2448u));
                                                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29), ctx->GetVec(2));
                                                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(3));
                                                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(4));
                                                var branchTaken46 = ctx->GetU64(7) == ctx->GetU64(0);
                                                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(5));
                                                if (!branchTaken46)
                                                {
                                                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7)));
                                                    var branchTaken47 = ctx->GetU64(2) == ctx->GetU64(0);
                                                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                                    if (!branchTaken47)
                                                    {
                                                        ctx->SetS32(5, ctx->GetS32(29) + 64);
                                                        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                                                        ctx->SetU64(31, (ulong)0x44105C);
                                                        ctx->SetU64(7, ctx->GetU64(30) + ctx->GetU64(0));
                                                        sub_00442898(ctx, ram);
                                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
                                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 228u));
                                                        // The pivot at sp+1920 is the sp+224 pair with z =
                                                        // 0. When the stack argument at sp+2440 is zero, the
                                                        // pivot is instead the centre of the quad:
                                                        // ((left+right)*0.5, (top+bottom)*0.5). Example:
                                                        // left 99, right 105, top 89 and bottom 96 give
                                                        // (102, 92.5).
                                                        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2440u));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1920u, ctx->GetFpuBits(0));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1924u, ctx->GetFpuBits(1));
                                                        var branchTaken48 = !(ctx->GetU64(9) == ctx->GetU64(0));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1928u, ctx->GetU32(0));
                                                        if (!branchTaken48)
                                                        {
                                                            ctx->F[1] = Add(ctx->F[20], ctx->F[21]);
                                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1928u, ctx->GetU32(0));
                                                            ctx->F[0] = Add(ctx->F[28], ctx->F[31]);
                                                            ctx->F[1] = Mul(ctx->F[1], ctx->F[26]);
                                                            ctx->F[0] = Mul(ctx->F[0], ctx->F[26]);
                                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1920u, ctx->GetFpuBits(1));
                                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1924u, ctx->GetFpuBits(0));
                                                        }
                                                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1920u));
                                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1924u));
                                                        ctx->SetS32(5, ctx->GetS32(29) + 1936);
                                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 1928u));
                                                        // The negated pivot goes to sp+1936. sub_003DB380 is
                                                        // called with the working matrix and the negated
                                                        // pivot, then sub_003DBDE0 is called with the matrix
                                                        // and the pivot itself.
                                                        ctx->F[2] = Neg(ctx->F[2]);
                                                        ctx->F[1] = Neg(ctx->F[1]);
                                                        ctx->F[0] = Neg(ctx->F[0]);
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1936u, ctx->GetFpuBits(2));
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1940u, ctx->GetFpuBits(1));
                                                        ctx->SetU64(31, (ulong)0x4410C4);
                                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1944u, ctx->GetFpuBits(0));
                                                        sub_003DB380(ctx, ram);
                                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                                        ctx->SetU64(31, (ulong)0x4410D0);
                                                        ctx->SetS32(5, ctx->GetS32(29) + 1920);
                                                        sub_003DBDE0(ctx, ram);
                                                    }
                                                }
                                            }
                                            // Each entry begins with four floats in the order
                                            // left, top, right, bottom, and r16 advances 4 bytes
                                            // per word.
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(20));
                                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(28));
                                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(21));
                                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(31));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2424u));
                                            var branchTaken49 = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                                            if (!branchTaken49)
                                            {
                                                // With a caller matrix, sub_00440708 is called on
                                                // the four floats just written (r16 - 16) together
                                                // with the working matrix at sp.
                                                ctx->SetS32(4, ctx->GetS32(16) + -16);
                                                ctx->SetU64(31, (ulong)0x441104);
                                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                                sub_00440708(ctx, ram);
                                            }
                                            // The next four floats are f24, f22, f25, f23. The two
                                            // normalised x values bracket the horizontal range and
                                            // the two y values the vertical one, in the order
                                            // written.
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(24));
                                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(22));
                                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(25));
                                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(23));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2424u));
                                            var branchTaken50 = !(ctx->GetU64(3) == ctx->GetU64(0));
                                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                                            // Without a caller matrix an entry is 32 bytes. After
                                            // 22 entries, 704 bytes ending at sp+1216, the batch
                                            // is passed to the function at +428 of the r20+96
                                            // table with r5 = 22, r6 = sp+512 and r7 = r19+96. r21
                                            // and r16 then restart at 0 and sp+512.
                                            if (!branchTaken50)
                                            {
                                                ctx->SetS32(21, ctx->GetS32(21) + 1);
                                                ctx->SetU64(2, (ulong)(ctx->GetS64(21) < 22L ? 1 : 0));
                                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                                {
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96u));
                                                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                                                    ctx->SetFpuBits(12, ctx->GetU32(0));
                                                    ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                                                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 424u)));
                                                    ctx->SetS32(7, ctx->GetS32(19) + 96);
                                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 428u));
                                                    ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                                                    ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                                                    var divisor23 = ctx->GetU32(3);
                                                    ctx->SetU64(31, (ulong)0x441168);
                                                    ctx->SetU64(16, ctx->GetU64(22) + ctx->GetU64(0));
                                                    RuntimeDispatcher.CallIndirect(divisor23, ctx, ram);
                                                }
                                            }
                                            else
                                            {
                                                // With a caller matrix, sub_003DB2C8 is called with
                                                // sp+2016, the working matrix and the matrix chosen
                                                // at sp+2108. Two sub_0011D0B8 calls follow, with
                                                // (sp, sp+2016) and then (sp+1952, sp).
                                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2108u));
                                                ctx->SetS32(4, ctx->GetS32(29) + 2016);
                                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                                ctx->SetU64(31, (ulong)0x441184);
                                                ctx->SetS32(21, ctx->GetS32(21) + 1);
                                                sub_003DB2C8(ctx, ram);
                                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                                ctx->SetU64(31, (ulong)0x441190);
                                                ctx->SetS32(5, ctx->GetS32(29) + 2016);
                                                sub_0011D0B8(ctx, ram);
                                                ctx->SetS32(4, ctx->GetS32(29) + 1952);
                                                ctx->SetU64(31, (ulong)0x44119C);
                                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                                sub_0011D0B8(ctx, ram);
                                                // Eight more words are taken from the working matrix
                                                // at sp+0, +4, +48, +16, +20 and +52, with zeros in
                                                // the fourth and eighth positions, making each entry
                                                // 64 bytes.
                                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                                // The flush test is computed before the stores. With
                                                // 64-byte entries, 22 of them fill sp+512 up to
                                                // exactly sp+1920, where the pivot scratch begins. A
                                                // full batch goes to the function at +436 of the
                                                // r20+96 table.
                                                ctx->SetU64(2, (ulong)(ctx->GetS64(21) < 22L ? 1 : 0));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
                                                ctx->SetS32(16, ctx->GetS32(16) + 4);
                                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
                                                ctx->SetS32(16, ctx->GetS32(16) + 4);
                                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
                                                ctx->SetS32(16, ctx->GetS32(16) + 4);
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                                                ctx->SetS32(16, ctx->GetS32(16) + 4);
                                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
                                                ctx->SetS32(16, ctx->GetS32(16) + 4);
                                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2140u));
                                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
                                                ctx->SetS32(16, ctx->GetS32(16) + 4);
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2136u));
                                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetFpuBits(0));
                                                ctx->SetS32(16, ctx->GetS32(16) + 4);
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                                                var branchTaken52 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                                ctx->SetS32(16, ctx->GetS32(16) + 4);
                                                if (!branchTaken52)
                                                {
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96u));
                                                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                                                    ctx->SetFpuBits(12, ctx->GetU32(0));
                                                    ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                                                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 432u)));
                                                    ctx->SetS32(7, ctx->GetS32(19) + 96);
                                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 436u));
                                                    ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                                                    ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                                                    var divisor25 = ctx->GetU32(3);
                                                    ctx->SetU64(31, (ulong)0x441230);
                                                    ctx->SetU64(16, ctx->GetU64(22) + ctx->GetU64(0));
                                                    RuntimeDispatcher.CallIndirect(divisor25, ctx, ram);
                                                }
                                            }
                                        }
                                    }
                                    // The pen moves to right - 1.0, so in the earlier example
                                    // (left 99, right 105) the next code starts at x = 104.
                                    ctx->F[0] = Sub(ctx->F[21], ctx->F[30]);
                                }
                                else
                                {
                                    // A code with no record adds the fallback distance at sp+2124
                                    // to the pen x and emits nothing.
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2124u));
                                    ctx->F[0] = Add(ctx->F[0], ctx->F[1]);
                                }
                                var branchTaken54 = ctx->GetU64(18) == ctx->GetU64(0);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(0));
                                // When a next code exists, the pair key (current << 16) | next is
                                // looked up in the table at r19+60, with the result left at
                                // sp+2088. Codes 3 and 7, for example, give the key 196615.
                                if (!branchTaken54)
                                {
                                    ctx->SetS32(5, unchecked((int)(ctx->GetU32(17) << 16)));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1920u, ctx->GetU32(17));
                                    ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(18));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 1924u, ctx->GetU32(18));
                                    ctx->SetS32(4, ctx->GetS32(19) + 60);
                                    ctx->SetU64(31, (ulong)0x441268);
                                    ctx->SetS32(6, ctx->GetS32(29) + 2088);
                                    sub_003DAE30(ctx, ram);
                                    // When no pair value is found, the default word at r19+44 is
                                    // stored to sp+2088 in its place.
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 44u));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 2088u, ctx->GetU32(2));
                                    }
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2088u));
                                    ctx->F[1] = CvtSW((int)ctx->GetFpuBits(1));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 84u));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80u));
                                    // The pair value is converted to float and scaled by r19+80.
                                    // When offset 12 of the r19+84 object equals 1, it is rounded
                                    // half away from zero by adding +0.5 or -0.5 before converting
                                    // to an integer: 2.6 goes to 3.1 then 3, and -2.6 goes to -3.1
                                    // then -3.
                                    ctx->SetS32(4, 1);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                                    var branchTaken55 = !(ctx->GetU64(2) == ctx->GetU64(4));
                                    ctx->F[1] = Mul(ctx->F[1], ctx->F[0]);
                                    if (!branchTaken55)
                                    {
                                        ctx->SetFpuBits(0, ctx->GetU32(0));
                                        ctx->Cop1Condition = CompareLt(ctx->F[1], ctx->F[0]);
                                        if (!ctx->Cop1Condition) ctx->F[1] = Add(ctx->F[1], ctx->F[26]);
                                        else
                                        {
                                            ctx->SetS32(1, -1090519040);
                                            ctx->SetFpuBits(0, ctx->GetU32(1));
                                            ctx->F[1] = Add(ctx->F[1], ctx->F[0]);
                                        }
                                        ctx->SetFpuBits(0, unchecked((uint)CvtWS(ctx->F[1])));
                                        ctx->SetS32(2, (int)ctx->GetFpuBits(0));
                                        ctx->SetFpuBits(1, ctx->GetU32(2));
                                        ctx->F[1] = CvtSW((int)ctx->GetFpuBits(1));
                                    }
                                    // The pair value, rounded or not, is multiplied by k1 and
                                    // added to the pen x at sp+144.
                                    ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2112u));
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
                                    ctx->F[1] = Mul(ctx->F[1], ctx->F[7]);
                                    ctx->F[0] = Add(ctx->F[0], ctx->F[1]);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(0));
                                }
                                // The next code becomes the current one. The walk stops when it is
                                // zero, leaving the pen x at sp+144.
                                ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                                moreChars = !(ctx->GetU64(17) == ctx->GetU64(0));
                                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2092u));
                            }
                            while (moreChars);
                        }
                        // After the walk, entries still pending (r21 > 0) are flushed through the
                        // same table entry as full batches: +428 without a caller matrix, +436
                        // with one. r18 is reloaded from sp+2144 on both paths and again after the
                        // call.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2424u));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            var branchTaken56 = ctx->GetU64(20) == ctx->GetU64(0);
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2144u));
                            if (!branchTaken56)
                            {
                                var branchTaken57 = ctx->GetS64(21) <= 0L;
                                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                                if (!branchTaken57)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96u));
                                    ctx->SetFpuBits(12, ctx->GetU32(0));
                                    ctx->SetS32(6, ctx->GetS32(29) + 512);
                                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 424u)));
                                    ctx->SetS32(7, ctx->GetS32(19) + 96);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 428u));
                                    var divisor31 = ctx->GetU32(2);
                                    ctx->SetU64(31, (ulong)0x441330);
                                    ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(divisor31, ctx, ram);
                                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2144u));
                                }
                            }
                        }
                        else
                        {
                            var branchTaken59 = ctx->GetU64(20) == ctx->GetU64(0);
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2144u));
                            if (!branchTaken59)
                            {
                                var branchTaken60 = ctx->GetS64(21) <= 0L;
                                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                                if (!branchTaken60)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96u));
                                    ctx->SetFpuBits(12, ctx->GetU32(0));
                                    ctx->SetS32(6, ctx->GetS32(29) + 512);
                                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 432u)));
                                    ctx->SetS32(7, ctx->GetS32(19) + 96);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 436u));
                                    var divisor32 = ctx->GetU32(2);
                                    ctx->SetU64(31, (ulong)0x441368);
                                    ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(divisor32, ctx, ram);
                                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2144u));
                                }
                            }
                        }
                    }
                    // The loop repeats while the last index is not below r18. The count is
                    // reloaded into r2 for the next pass's division.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2132u));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(18) ? 1 : 0));
                    repeatLine = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2128u));
                }
                while (repeatLine);
                // r4 is overwritten inside the loop, so the output pointer spilled from r11 is
                // read again before the test below.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2104u));
            }
            var branchTaken61 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2120u));
            // The output pair is x = pen x + 0.5 and y = f28 + sp+2120 + 0.5, written to offsets 0
            // and 4 of the r11 pointer. Example: pen 104.0, top 89.0 and sp+2120 = 13.0 give
            // (104.5, 102.5).
            if (!branchTaken61)
            {
                ctx->SetS32(4, 1);
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->F[1] = Add(ctx->F[28], ctx->F[0]);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 84u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
                ctx->F[3] = Add(ctx->F[1], ctx->F[2]);
                ctx->F[0] = Add(ctx->F[0], ctx->F[2]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 516u, ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 512u, ctx->GetFpuBits(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                // When offset 12 of the r19+84 object equals 1 and the r7 or r8 flag is set, the
                // value that already includes +0.5 gets another 0.5 before conversion. For
                // example, x = 104.5 becomes 105.0, then 105.
                if (!(ctx->GetU64(2) == ctx->GetU64(4)))
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 512u));
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2096u));
                    var branchTaken62 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2100u));
                    if (!branchTaken62)
                    {
                        ctx->F[0] = Add(ctx->F[0], ctx->F[2]);
                        ctx->SetFpuBits(1, unchecked((uint)CvtWS(ctx->F[0])));
                        ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                        ctx->SetFpuBits(1, ctx->GetU32(2));
                        ctx->F[1] = CvtSW((int)ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 512u, ctx->GetFpuBits(1));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2100u));
                    }
                    var branchTaken63 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 512u));
                    if (!branchTaken63)
                    {
                        ctx->F[0] = Add(ctx->F[3], ctx->F[2]);
                        ctx->SetFpuBits(1, unchecked((uint)CvtWS(ctx->F[0])));
                        ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                        ctx->SetFpuBits(1, ctx->GetU32(2));
                        ctx->F[1] = CvtSW((int)ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 516u, ctx->GetFpuBits(1));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 512u));
                    }
                }
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 516u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2104u));
                // The first word written comes from sp+512 and the second from sp+516, whether or
                // not they were rounded.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(1));
            }
            // With r20 present, the entry at +336/+340 of its table is called with r5 = 32768 and
            // r6 = 0, after layout and before the registers are restored.
            var branchTaken64 = ctx->GetU64(20) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) | 32768UL);
            if (!branchTaken64)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96u));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 336u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 340u));
                var divisor34 = ctx->GetU32(3);
                ctx->SetU64(31, (ulong)0x441440);
                ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(divisor34, ctx, ram);
            }
        }
        // Unless the short path has already reloaded r16 and r17, they are restored here from the
        // slots they were saved to.
        if (restoreLowVectors)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 2304u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 2288u));
        }
        // The remaining saved registers are reloaded from the same offsets used on entry. f20..f31
        // in particular were used as working values during layout.
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 2272u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 2256u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 2240u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 2224u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 2208u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 2192u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 2176u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 2160u));
        ctx->SetFpuBits(31, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2408u));
        ctx->SetFpuBits(30, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2400u));
        ctx->SetFpuBits(29, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2392u));
        ctx->SetFpuBits(28, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2384u));
        ctx->SetFpuBits(27, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2376u));
        ctx->SetFpuBits(26, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2368u));
        ctx->SetFpuBits(25, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2360u));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2352u));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2344u));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2336u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2328u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 2320u));
        // Adding 2416 returns the stack pointer to its value at entry. The amount must match the
        // subtraction at the start.
        ctx->SetS32(29, ctx->GetS32(29) + 2416);
        // OnReturn receives the r31 value read back from sp+2160, which undoes every continuation
        // address stored into r31 before the calls.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }
}

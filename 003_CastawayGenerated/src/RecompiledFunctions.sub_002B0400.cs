/*
 * Fills a block whose address comes back from sub_00344028, working on the MIPS register state in
 * ctx and the memory in ram. On entry a0 points at a record and is kept in s1; a1 is kept in s0.
 * s0 is passed to sub_0047C808 again and again, each time with a different a0 built as 5046272
 * plus a negative offset, and a zero or nonzero result picks the next step. Most branches end by
 * writing into the block at s2 with sub_0047C954 or sub_003D6990, sometimes passing numbers read
 * from the record at offsets between 176 and 832. Every path meets at L29, which calls
 * sub_0047CA6C on the block and returns its address in v0; a zero block address returns zero
 * straight away. s0, s1, s2 and ra are saved in a 64-byte stack frame on entry and restored at
 * L30.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static unsafe void sub_002B0400(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body does nothing else: no frame is pushed and no
        // register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x002B0400, ctx, ram)) return;
        bool taken;
        // Makes a 64-byte frame below sp. s2 goes at +16, s1 at +32 and s0 at +48 as 128-bit
        // values, and ra goes at +0. L30 reads them back from the same offsets before sp is raised
        // by 64 again.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        // Adding register 0, the MIPS zero register, is a plain copy. a0 and a1 are moved into s1
        // and s0 because each call below overwrites the argument registers.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x002B0424);
        // 32 is the only argument passed to sub_00344028. Its result in v0 is copied to s2 and
        // used as the block address from here on.
        ctx->SetS32(4, 32);
        RecompiledFunctions.sub_00344028(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        // A zero block address skips everything, including sub_0047CA6C, and returns 0 in v0.
        if (ctx->GetU64(18) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            goto L30;
        }
        ctx->SetS32(4, 5046272);
        // Stores the low byte of register 0, a zero, into the first byte of the block. This comes
        // before any branch, so paths that never call a filler still leave that byte cleared.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(18), (byte)ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(4) + -20336);
        ctx->SetU64(31, 0x002B0448);
        // Each test passes a0 = 5046272 plus an offset, and a1 = s0, to sub_0047C808, then
        // branches on whether v0 is zero.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        RecompiledFunctions.sub_0047C808(ctx, ram);
        // The condition is captured in taken before a0 is reset to 5046272. That reset sits in a
        // branch delay slot, so it runs whether or not the branch is taken, and the next test only
        // has to add its own offset.
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 5046272);
        if (taken) goto L14;
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B045C);
        ctx->SetS32(4, ctx->GetS32(4) + -20304);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 5046272);
        if (taken) goto L19;
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0470);
        ctx->SetS32(4, ctx->GetS32(4) + -20224);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 5046272);
        if (taken) goto L19;
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0484);
        ctx->SetS32(4, ctx->GetS32(4) + -20104);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 5046272);
        if (taken) goto L6;
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0498);
        ctx->SetS32(4, ctx->GetS32(4) + -11600);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (taken) goto L0;
        // a0 = word at record+184, v0 = word at record+180. sltu sets v0 to 1 only when a0 < v0 as
        // unsigned. A false result jumps to L29, and the delay slot still loads v0 = 20 for the
        // multiply.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 184)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 180)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(2) ? 1 : 0));
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 20);
        if (taken) goto L29;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 176)));
        {
            // Signed 32×32 multiply, as MIPS mult does: LO gets the low half, HI the high half,
            // and v0 the low half. For example, index 3 with 20-byte elements gives 60, so a table
            // at 0x1000 (record+176) gives the element address 0x103C.
            long result = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
            ctx->LO = (ulong)(int)result;
            ctx->HI = (ulong)(int)(result >> 32);
            ctx->SetS32(2, (int)result);
        }
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
        // A computed element address of zero goes to L29 without filling the block. a2 = 3 is set
        // in the delay slot either way.
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(6, 3);
        if (taken) goto L29;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // XOR with 3 is zero only when the element's first word equals 3. The conditional move
        // then clears a2 for any other value. A word of 3 leaves a2 = 3; a word of 5 gives 5^3 =
        // 6, so a2 becomes 0.
        ctx->SetU64(2, ctx->GetU64(2) ^ 3);
        ctx->SetS32(5, ctx->GetS32(5) + -27088);
        ctx->SetU64(31, 0x002B04E4);
        if(ctx->GetU64(2) != 0) ctx->SetU64(6, ctx->GetU64(0));
        RecompiledFunctions.sub_003D6990(ctx, ram);
        goto L29;
        L0:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B04F8);
        ctx->SetS32(4, ctx->GetS32(4) + -20088);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 5046272);
        if (taken) goto L19;
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B050C);
        ctx->SetS32(4, ctx->GetS32(4) + -20320);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 5046272);
        if (taken) goto L19;
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0520);
        ctx->SetS32(4, ctx->GetS32(4) + -19928);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (taken) goto L1;
        // The unsigned add of 4294944388 wraps to a subtraction of 22908 from 5308416. The word
        // stored there is used as a pointer.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944388u)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8240)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8244)));
        // (end at +8244 minus start at +8240) >> 2 counts 4-byte entries: 0x100 and 0x10C give 3.
        // A nonzero count goes to L20 (offset -24984); zero goes to L7 (offset -23968). a1 already
        // holds 5046272 for both.
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetS32(5, 5046272);
        if(ctx->GetU64(2) != 0) goto L20;
        goto L7;
        L1:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B055C);
        ctx->SetS32(4, ctx->GetS32(4) + -19944);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (taken) goto L2;
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0574);
        ctx->SetS32(5, ctx->GetS32(5) + -18760);
        RecompiledFunctions.sub_0047C954(ctx, ram);
        goto L29;
        L2:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0588);
        ctx->SetS32(4, ctx->GetS32(4) + -20200);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (taken) goto L3;
        // a2 = (word at +188) * 4 + word at +192, so it addresses a 4-byte slot. Index 5 with base
        // 0x2000 gives 0x2014.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 188)));
        ctx->SetS32(5, 5046272);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 192)));
        ctx->SetS32(5, ctx->GetS32(5) + -27088);
        ctx->SetS32(6, (int)(ctx->GetU32(6) << 2));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B05B0);
        ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(2));
        RecompiledFunctions.sub_003D6990(ctx, ram);
        goto L29;
        L3:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B05C4);
        ctx->SetS32(4, ctx->GetS32(4) + -20240);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 5046272);
        if (taken) goto L19;
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B05D8);
        ctx->SetS32(4, ctx->GetS32(4) + -20288);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!taken)
        {
            // The word at +204 or +208 becomes a2 at L4.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 204)));
            goto L4;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B05F4);
        ctx->SetS32(4, ctx->GetS32(4) + -20264);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (taken) goto L5;
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 208)));
        L4:
        ctx->SetS32(5, 5046272);
        ctx->SetS32(5, ctx->GetS32(5) + -27088);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0614);
        // sltu against register 0 turns a2 into 1 if it is nonzero, else 0, before sub_003D6990 is
        // called.
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) < ctx->GetU64(6) ? 1 : 0));
        RecompiledFunctions.sub_003D6990(ctx, ram);
        goto L29;
        L5:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0628);
        ctx->SetS32(4, ctx->GetS32(4) + -20152);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (taken) goto L8;
        L6:
        ctx->SetS32(5, 5046272);
        L7:
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0640);
        ctx->SetS32(5, ctx->GetS32(5) + -23968);
        RecompiledFunctions.sub_0047C954(ctx, ram);
        goto L29;
        L8:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0654);
        ctx->SetS32(4, ctx->GetS32(4) + -20128);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 5046272);
        if (taken) goto L19;
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0668);
        ctx->SetS32(4, ctx->GetS32(4) + -19968);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 5046272);
        if (taken) goto L19;
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B067C);
        ctx->SetS32(4, ctx->GetS32(4) + -20176);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // a2 counts the nonzero words at record+228, +232, +236 and +240, stopping at the
            // first zero and never going past 4. Words [7, 9, 0, …] give 2, all four nonzero give
            // 4, and a zero first word gives 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 228)));
            taken = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            if (!taken)
            {
                ctx->SetS32(4, ctx->GetS32(17) + 228);
                ctx->SetS32(6, ctx->GetS32(6) + 1);
                while(true)
                {
                    // Signed a2 < 4 check. a0 moves 4 bytes forward before the break test, so the
                    // next read is the word after the one already counted.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(6) < 4L ? 1 : 0));
                    taken = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(4) + 4);
                    if (taken) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    if(ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(6, ctx->GetS32(6) + 1);
                }
            }
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002B06C0);
            ctx->SetS32(5, ctx->GetS32(5) + -27088);
            RecompiledFunctions.sub_003D6990(ctx, ram);
            goto L29;
        }
        ctx->SetS32(4, 5046272);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B06D4);
        ctx->SetS32(4, ctx->GetS32(4) + -20064);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (taken) goto L10;
        // a0 is one word chosen from +212, +216, +220 or +224 by the test that reached L9, and it
        // is passed to sub_002E8B20.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 212)));
        L9:
        ctx->SetU64(31, 0x002B06E8);
        RecompiledFunctions.sub_002E8B20(ctx, ram);
        // A nonzero result goes to L12 (a1 = base - 24984); zero goes to L25 (a1 = base - 23968).
        // Both paths then reach sub_0047C954 through L26. v0 is loaded with the base in the delay
        // slot either way.
        taken = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 5046272);
        if (taken) goto L12;
        ctx->SetS32(2, 5046272);
        goto L25;
        L10:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0704);
        ctx->SetS32(4, ctx->GetS32(4) + -20040);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!taken)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 216)));
            goto L9;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0720);
        ctx->SetS32(4, ctx->GetS32(4) + -20016);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!taken)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 220)));
            goto L9;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B073C);
        ctx->SetS32(4, ctx->GetS32(4) + -19992);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!taken)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 224)));
            goto L9;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0758);
        ctx->SetS32(4, ctx->GetS32(4) + -19896);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (!taken)
        {
            ctx->SetS32(5, 5046272);
            // a2 = word at +200. L17 adds offset -27088 to a1 and calls sub_003D6990.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 200)));
            goto L17;
        }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0778);
        ctx->SetS32(4, ctx->GetS32(4) + -19880);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 5046272);
        // Whichever way either of the next two tests goes, one outcome reaches L29 with the block
        // still holding only the cleared first byte.
        if (taken) goto L29;
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B078C);
        ctx->SetS32(4, ctx->GetS32(4) + -19864);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 5046272);
        if (taken) goto L29;
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B07A0);
        ctx->SetS32(4, ctx->GetS32(4) + -11576);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (taken) goto L13;
        // A nonzero word at +832 picks offset -23968 through L25; zero falls through L11 to offset
        // -24984.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 832)));
        taken = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 5046272);
        if (taken) goto L25;
        L11:
        ctx->SetS32(2, 5046272);
        L12:
        ctx->SetS32(5, ctx->GetS32(2) + -24984);
        goto L26;
        L13:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B07CC);
        ctx->SetS32(4, ctx->GetS32(4) + -11744);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (taken) goto L15;
        L14:
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B07E4);
        ctx->SetS32(5, ctx->GetS32(5) + -27072);
        RecompiledFunctions.sub_0047C954(ctx, ram);
        goto L29;
        L15:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B07F8);
        ctx->SetS32(4, ctx->GetS32(4) + -11712);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, 5046272);
            goto L18;
        }
        // The word at +780 is tested against 102 and then 100. v0 is reloaded with 100 in the
        // first branch's delay slot. If it matches either value, sub_003D6990 gets the fixed
        // arguments a2 = 12 and a3 = 7. Any other value goes to L16, which passes the word at +180
        // as a2.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 780)));
        ctx->SetS32(2, 102);
        taken = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, 100);
        if (!taken)
        {
            taken = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(5, 5046272);
            if (taken) goto L16;
        }
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + -18808);
        ctx->SetS32(6, 12);
        ctx->SetU64(31, 0x002B0830);
        ctx->SetS32(7, 7);
        RecompiledFunctions.sub_003D6990(ctx, ram);
        goto L29;
        L16:
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 180)));
        L17:
        ctx->SetS32(5, ctx->GetS32(5) + -27088);
        ctx->SetU64(31, 0x002B0848);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        RecompiledFunctions.sub_003D6990(ctx, ram);
        goto L29;
        L18:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B085C);
        ctx->SetS32(4, ctx->GetS32(4) + -11696);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (taken) goto L21;
        L19:
        ctx->SetS32(5, 5046272);
        L20:
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0874);
        ctx->SetS32(5, ctx->GetS32(5) + -24984);
        RecompiledFunctions.sub_0047C954(ctx, ram);
        goto L29;
        L21:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0888);
        ctx->SetS32(4, ctx->GetS32(4) + -11728);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, 5046272);
            goto L24;
        }
        // Same 102/100 test on +780. For a match, a3 = word at +820: a value below 12 (signed) is
        // passed as it is with a2 = 0; otherwise 12 is subtracted and a2 = 1. So 15 gives a3 = 3,
        // a2 = 1, and 9 gives a3 = 9, a2 = 0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 780)));
        ctx->SetS32(2, 102);
        taken = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, 100);
        if (!taken)
        {
            taken = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(5, 5046272);
            if (taken) goto L22;
        }
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 820)));
        ctx->SetU64(2, (ulong)(ctx->GetS64(7) < 12L ? 1 : 0));
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, 5046272);
        if (!taken)
        {
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -11464);
            goto L23;
        }
        ctx->SetS32(7, ctx->GetS32(7) + -12);
        ctx->SetS32(5, ctx->GetS32(5) + -11464);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B08D8);
        ctx->SetS32(6, 1);
        RecompiledFunctions.sub_003D6990(ctx, ram);
        goto L29;
        L22:
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 820)));
        ctx->SetS32(5, ctx->GetS32(5) + -11464);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        L23:
        ctx->SetU64(31, 0x002B08F4);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        RecompiledFunctions.sub_003D6990(ctx, ram);
        goto L29;
        L24:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0908);
        ctx->SetS32(4, ctx->GetS32(4) + -11680);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        taken = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        if (taken) goto L27;
        // Only 100 is checked here. A match picks offset -24984 through L11; anything else picks
        // -23968 through L25.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 780)));
        ctx->SetS32(2, 100);
        taken = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, 5046272);
        if (taken) goto L11;
        L25:
        ctx->SetS32(5, ctx->GetS32(2) + -23968);
        L26:
        ctx->SetU64(31, 0x002B092C);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        RecompiledFunctions.sub_0047C954(ctx, ram);
        goto L29;
        L27:
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002B0940);
        ctx->SetS32(4, ctx->GetS32(4) + -11560);
        RecompiledFunctions.sub_0047C808(ctx, ram);
        // A nonzero result reaches L29 without calling a filler.
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L29;
        // A nonzero word at +828 picks offset -23968; zero picks -24984.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 828)));
        taken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5046272);
        if (!taken)
        {
            ctx->SetS32(5, ctx->GetS32(2) + -23968);
            goto L28;
        }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(5, ctx->GetS32(2) + -24984);
        L28:
        ctx->SetU64(31, 0x002B096C);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        RecompiledFunctions.sub_0047C954(ctx, ram);
        L29:
        ctx->SetU64(31, 0x002B0974);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        RecompiledFunctions.sub_0047CA6C(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        L30:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // Control goes back through the dispatcher with the restored ra, not through a direct
        // return to a caller.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

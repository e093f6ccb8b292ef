/*
 * Works on the emulated PS2 register file and memory. It takes a pointer argument in r4, kept in
 * r19, and a mode argument in r5, kept in r16. It returns in r2 the address of a node whose word
 * at offset 12 holds the outcome. With mode 1 it tests whether two four-float records overlap. The
 * first record is filled by sub_0038B190 from r19, the second from the top entry of a pointer
 * stack at 5439488 − 26280. With mode 2 or more it reads floats from the top two stack entries
 * through sub_003A8808. It then either calls a function pointer and keeps that call's result,
 * which happens when mode is at least 3 and sub_003A8700 on the third entry is nonzero, or tests
 * those floats as a point against the r19 record. Every path takes a node from the free list
 * headed at 4849664 − 2524, or creates one with sub_003AD6B8 and sub_003ACB48 when that list is
 * empty, and stores 1, 0 or the call result into it.
 */
#nullable enable
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00384328(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true the method leaves at once, before the
        // frame is built, so nothing is saved or restored on that path.
        if (RuntimeDispatcher.CheckEntry(0x00384328u, ctx, ram)) return;
        // Register 29 is the stack pointer. The 160-byte frame keeps the saved registers at
        // offsets 32–152 and, at offsets 0–31, two four-float scratch records that sub_0038B190
        // fills.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 128u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetVec(19));
        // Adding register 0, which always reads as zero, is a plain copy. r16 takes the mode from
        // r5 and r19 the pointer from r4, both in saved registers so they survive the calls below.
        ctx->SetU64(16, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(21));
        ctx->SetU64(19, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetVec(17));
        // r21 holds the constant 1 for the whole call: it is compared with the mode here and later
        // written as the result value on the point-test and overlap paths.
        ctx->SetS32(21, 1);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 152u), ctx->GetFpuBits(21));
        // The branch condition is captured before the f20 store, so that store runs on both paths;
        // any mode other than 1 continues at L_003AA050.
        bool temp_branch = !(ctx->GetU64(16) == ctx->GetU64(21));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 144u), ctx->GetFpuBits(20));
        if (temp_branch) goto L_003AA050;
        // Mode 1: r3 gets the entry count at 5439488 − 26280 (the unsigned offset 4294941016 is
        // −26280), and the pointer array address is read from 8 bytes past that count.
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 7);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(2) + 4294941016u))));
        ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -26280));
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2) + 8u)));
        // count × 4 + array − 4 addresses the last entry; with a count of 3 and an array at A, r16
        // is read from A + 8.
        ctx->SetS32(3, unchecked((int)ctx->GetU32(3) << 2));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(6)));
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(3) + unchecked((uint)-4))));
        // The top 7 bits of the entry's first word, minus 12, are compared unsigned with 7: a
        // field of 15 gives 3, so r4 keeps its 1; a field of 25 gives 13, r4 becomes 0 and control
        // goes to the value-0 path.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16))));
        ctx->SetS32(2, unchecked((int)(ctx->GetU32(2) >> 25)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -12));
        ctx->SetU64(5, unchecked((ctx->GetU64(5) < ctx->GetU64(2)) ? (ulong)1 : (ulong)0));
        if (ctx->GetU64(5) != 0)
        {
            ctx->SetU64(4, ctx->GetU64(0));
        }
        bool temp_branch_2 = ctx->GetU64(4) == ctx->GetU64(0);
        // r5 is set to the stack pointer whether or not the branch is taken; it is the output
        // address for the first sub_0038B190 call.
        ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        if (temp_branch_2) goto L_003AA0B8;
        // r31 gets the guest return address for each call, since this method itself hands r31 to
        // RuntimeDispatcher.OnReturn at its end; the caller's r31 was saved at sp + 32 because
        // every call overwrites it.
        ctx->SetU64(31, 0x003843A8u);
        ctx->SetU64(4, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
        // The first call fills the record at sp from the r19 object; the second fills the record
        // at sp + 16 from the stack entry in r16.
        sub_0038B190(ctx, ram);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x003843B4u);
        ctx->SetS32(5, unchecked(ctx->GetS32(29) + 16));
        sub_0038B190(ctx, ram);
        // With a as the record at sp and b the one at sp + 16, the four tests pass only when b0 ≤
        // a2, a0 ≤ b2, a1 ≤ b3 and b1 ≤ a3, so the ranges made by words 0 and 2 overlap and so do
        // those made by words 1 and 3. Any failure goes to the value-0 path, and each next word is
        // loaded before the branch.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 8u)));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
        bool temp_branch_3 = !ctx->Cop1Condition;
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 24u)));
        if (temp_branch_3) goto L_003AA0B8;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
        bool temp_branch_4 = !ctx->Cop1Condition;
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 28u)));
        if (temp_branch_4) goto L_003AA0B8;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4u)));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
        bool temp_branch_5 = !ctx->Cop1Condition;
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 20u)));
        if (temp_branch_5) goto L_003AA0B8;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 12u)));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
        bool temp_branch_6 = !ctx->Cop1Condition;
        ctx->SetS32(7, 4849664);
        if (temp_branch_6) goto L_003AA0B8;
        // Pops the free list: its head is at 4849664 − 2524 and each node's offset-12 word links
        // to the next node. An empty list goes to L_003AA0B0, which creates a node instead.
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(7) + 4294964772u))));
        bool temp_branch_7 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(3, 4849664);
        if (temp_branch_7) goto L_003AA0B0;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16))));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(16) + 12u))));
        // r5 points to a descriptor read from 4849664 − 8332. Its word 4 is a count, word 8 an
        // array of node pointers, and word 0 the limit the count must stay below for an append.
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(3) + 4294958964u))));
        // Bit 2 (value 4) is set in the node's first word at once. L_003AA040 clears it again when
        // the count has reached the limit, so the bit stays set only on nodes that were appended.
        ctx->SetU64(6, unchecked(ctx->GetU64(2) | 4));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 4294964772u), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(5) + 4u))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(5))));
        // A signed count < limit appends the node; otherwise r2 = −5, the mask that clears bit 2.
        ctx->SetU64(2, unchecked((ctx->GetS64(4) < ctx->GetS64(2)) ? (ulong)1 : (ulong)0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(5) + 8u))));
            goto L_003AA08C;
        }
        ctx->SetS32(2, -5);
        L_003AA040:
        ctx->SetU64(2, unchecked(ctx->GetU64(6) & ctx->GetU64(2)));
        bool temp_branch_8 = true;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        if (temp_branch_8) goto L_003AA098;
        L_003AA08C:
        ctx->SetS32(3, unchecked((int)ctx->GetU32(4) << 2));
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 1));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 4u), ctx->GetU32(4));
        L_003AA098:
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 12u), ctx->GetU32(2));
        bool temp_branch_9 = true;
        ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        if (temp_branch_9) goto L_003AA2C0;
        L_003AA0B0:
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 16);
        ctx->SetU64(31, 0x00384484u);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(2) + 4294940952u))));
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(5, 7);
        ctx->SetU64(31, 0x00384494u);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 5242880);
        bool temp_branch_10 = true;
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 12u), ctx->GetU32(21));
        if (temp_branch_10) goto L_003AA2B0;
        L_003AA050:
        ctx->SetU64(2, unchecked((ctx->GetS64(16) < 2) ? (ulong)1 : (ulong)0));
        bool temp_branch_11 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(8, 4849664);
        if (temp_branch_11) goto L_003AA01C;
        // Mode 2 or more: r20 starts at 0 and becomes nonzero only when the mode is at least 3 and
        // sub_003A8700 returns nonzero.
        ctx->SetS32(17, 5439488);
        ctx->SetU64(20, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(18, unchecked(ctx->GetS32(17) + -26280));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(17) + 4294941016u))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(18) + 8u))));
        ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 2));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
        ctx->SetU64(31, 0x003844D0u);
        // The top entry goes to sub_003A8808, and its float result in f0 is kept in the
        // callee-saved f20.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(2) + unchecked((uint)-4)))));
        sub_003A8808(ctx, ram);
        // The count is reread after the call and reduced by 1, so r4 gets the second entry from
        // the top; its f0 result goes to f21.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(17) + 4294941016u))));
        ctx->SetU64(31, 0x003844F0u);
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(18) + 8u))));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
        ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 2));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(2) + unchecked((uint)-4)))));
        sub_003A8808(ctx, ram);
        ctx->SetU64(2, unchecked((ctx->GetS64(16) < 3) ? (ulong)1 : (ulong)0));
        bool temp_branch_12 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
        if (temp_branch_12) goto skip_2;
        // With mode 3 or more, the entry at index count − 3 goes to sub_003A8700 and its r2 result
        // lands in r20.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(17) + 4294941016u))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(18) + 8u))));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + -2));
        ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 2));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
        ctx->SetU64(31, 0x00384518u);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(2) + unchecked((uint)-4)))));
        sub_003A8700(ctx, ram);
        ctx->SetU64(20, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        skip_2:
        bool temp_branch_13 = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetS32(3, 5439488);
        if (temp_branch_13) goto L_003AA210;
        // r20 is nonzero here: f12 and f13 carry f20 and f21, and r4 carries r19, into the
        // function whose address is read from 5439488 − 26452. Its r2 result, kept in r17, becomes
        // the node's value word.
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(3) + 4294940844u))));
        ctx->SetFpuBits(13, ctx->GetFpuBits(21));
        uint temp_r2 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00384538u);
        ctx->SetU64(4, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
        RuntimeDispatcher.CallIndirect(temp_r2, ctx, ram);
        ctx->SetS32(7, 4849664);
        // The same free-list pop and append as the mode-1 path, except that the offset-12 word
        // gets r17 instead of 1.
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(7) + 4294964772u))));
        bool temp_branch_14 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(17, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        if (temp_branch_14) goto L_003AA208;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(16) + 0u))));
        ctx->SetS32(3, 4849664);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(16) + 12u))));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(3) + 4294958964u))));
        ctx->SetU64(6, unchecked(ctx->GetU64(2) | 4));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 4294964772u), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 0u), ctx->GetU32(6));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(5) + 4u))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(5) + 0u))));
        ctx->SetU64(2, unchecked((ctx->GetS64(4) < ctx->GetS64(2)) ? (ulong)1 : (ulong)0));
        if (ctx->GetU64(2) != 0)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(5) + 8u))));
            goto skip_3;
        }
        ctx->SetS32(2, -5);
        ctx->SetU64(2, unchecked(ctx->GetU64(6) & ctx->GetU64(2)));
        bool temp_branch_15 = true;
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 0u), ctx->GetU32(2));
        if (temp_branch_15) goto L_003AA1E8;
        skip_3:
        ctx->SetS32(3, unchecked((int)ctx->GetU32(4) << 2));
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 1));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 0u), ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 4u), ctx->GetU32(4));
        L_003AA1E8:
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 12u), ctx->GetU32(17));
        bool temp_branch_16 = true;
        ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        if (temp_branch_16) goto L_003AA2C0;
        L_003AA208:
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 16);
        ctx->SetU64(31, 0x003845B8u);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(2) + 4294940952u))));
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(5, 7);
        ctx->SetU64(31, 0x003845C8u);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 5242880);
        bool temp_branch_17 = true;
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 12u), ctx->GetU32(17));
        if (temp_branch_17) goto L_003AA2B0;
        L_003AA210:
        ctx->SetU64(4, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x003845E0u);
        ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        sub_0038B190(ctx, ram);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]);
        bool temp_branch_18 = !ctx->Cop1Condition;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 8u)));
        if (temp_branch_18) goto L_003AA0B8;
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[20], ctx->F[0]);
        bool temp_branch_19 = !ctx->Cop1Condition;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 4u)));
        if (temp_branch_19) goto L_003AA0B8;
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[21]);
        bool temp_branch_20 = !ctx->Cop1Condition;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 12u)));
        if (temp_branch_20) goto L_003AA0B8;
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[21], ctx->F[0]);
        bool temp_branch_21 = !ctx->Cop1Condition;
        ctx->SetS32(7, 4849664);
        if (temp_branch_21) goto L_003AA0B8;
        // On success a node is popped; the mode-1 tails at L_003AA040 and L_003AA08C both lead on
        // to L_003AA098, which stores 1.
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(7) + 4294964772u))));
        bool temp_branch_22 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(3, 4849664);
        if (temp_branch_22) goto L_003AA298;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(16) + 0u))));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(16) + 12u))));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(3) + 4294958964u))));
        ctx->SetU64(6, unchecked(ctx->GetU64(2) | 4));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 4294964772u), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 0u), ctx->GetU32(6));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(5) + 4u))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(5) + 0u))));
        ctx->SetU64(2, unchecked((ctx->GetS64(4) < ctx->GetS64(2)) ? (ulong)1 : (ulong)0));
        if (ctx->GetU64(2) == 0)
        {
            ctx->SetS32(2, -5);
            goto L_003AA040;
        }
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(5) + 8u))));
        bool temp_branch_23 = true;
        if (temp_branch_23) goto L_003AA08C;
        L_003AA298:
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 16);
        ctx->SetU64(31, 0x00384674u);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(2) + 4294940952u))));
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(5, 7);
        ctx->SetU64(31, 0x00384684u);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 5242880);
        bool temp_branch_24 = true;
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 12u), ctx->GetU32(21));
        if (temp_branch_24) goto L_003AA2B0;
        L_003AA0B8:
        ctx->SetS32(8, 4849664);
        L_003AA01C:
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(8) + 4294964772u))));
        bool temp_branch_26 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(3, 4849664);
        if (temp_branch_26) goto L_003AA28C;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(5))));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(5) + 12u))));
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(3) + 4294958964u))));
        ctx->SetU64(7, unchecked(ctx->GetU64(2) | 4));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(8) + 4294964772u), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(7));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(6) + 4u))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(6))));
        ctx->SetU64(2, unchecked((ctx->GetS64(4) < ctx->GetS64(2)) ? (ulong)1 : (ulong)0));
        if (ctx->GetU64(2) != 0)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(6) + 8u))));
            goto L_003AA078;
        }
        ctx->SetS32(2, -5);
        ctx->SetU64(2, unchecked(ctx->GetU64(7) & ctx->GetU64(2)));
        bool temp_branch_27 = true;
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 0u), ctx->GetU32(2));
        if (temp_branch_27) goto L_003AA2B8;
        L_003AA078:
        ctx->SetS32(3, unchecked((int)ctx->GetU32(4) << 2));
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 1));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 0u), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 4u), ctx->GetU32(4));
        L_003AA2B8:
        ctx->SetU64(2, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        bool temp_branch_28 = true;
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 12u), ctx->GetU32(0));
        if (temp_branch_28) goto L_003AA2C0;
        L_003AA28C:
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 16);
        ctx->SetU64(31, 0x0038470Cu);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx,ram,unchecked(ctx->GetU32(2) + 4294940952u))));
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(5, 7);
        ctx->SetU64(31, 0x0038471Cu);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003ACB48(ctx, ram);
        ctx->SetS32(3, 5242880);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 12u), ctx->GetU32(0));
        L_003AA2B0:
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + -27280));
        ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 8u), ctx->GetU32(3));
        L_003AA2C0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 128u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 152u)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 144u)));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

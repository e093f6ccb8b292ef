/*
 * Steps through a run of input records and writes one 64-byte output block per record, then makes
 * a closing call. The first two arguments become fixed object pointers in s5 (r21) and s2 (r18),
 * and a2 (r6) points at the word holding the first output block's address. For each index below a
 * count read through s5, the loop builds three value groups and a flags word in the stack frame,
 * copies the block out and ORs the flags into s5+4. Record pointers s0, s1, s4 and the index s3
 * advance together, and callee-saved registers are spilled on entry and restored before the return
 * dispatch.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Works on guest MIPS state. ctx holds the general, FPU and 128-bit registers, and ram is the
    /// guest memory that every Ps2Memory call addresses. Register 0 is read as zero throughout, 29
    /// is the stack pointer and 31 the return address, so a "reg + reg0" sum is a plain register
    /// move.
    /// </summary>
    public static unsafe void sub_003EFA58(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the method returns at once, before the
        // stack pointer moves or anything is saved.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x003EFA58u, ctx, ram))
            return;
        // Allocates a 272-byte frame. The same amount is added back just before OnReturn, and that
        // epilogue is the only exit after this point.
        ctx->SetS32(29, ctx->GetS32(29) + -272);
        // Spills callee-saved registers in full 128-bit width to sp+112..sp+255, ra to sp+96, and
        // FPU registers 20 and 21 to sp+256 and sp+264. The epilogue reloads the same slots, so
        // these offsets must stay matched with it.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetVec(18));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(21));
        // s2 (r18) takes the second argument and s5 (r21) the first. Both stay fixed for the whole
        // call and serve as the bases for most field reads below.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240), ctx->GetVec(16));
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224), ctx->GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetVec(19));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(20));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(22));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(30));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetU64(31));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 264), ctx->GetFpuBits(21));
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 256), ctx->GetFpuBits(20));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(23));
        // s7 (r23) is loaded from s2+140. Its word at +80 is the base of the shared table that
        // positive record indices address as base + index*4.
        ctx->SetS32(23, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 140)));
        // a2 is saved at sp+80 because r6 is reused as the next-index register inside the loop. It
        // is reloaded for the closing call.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetU32(6));
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 44)));
        // F21 holds the word at s2+80 for the whole loop and is passed as F12 to every helper
        // called below.
        ctx->SetFpuBits(21, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 80)));
        // s0 (r16) starts at the word at s7+52 and s1 (r17) at the word at s2+168. Both step by 36
        // bytes per element.
        ctx->SetS32(16, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 52)));
        ctx->SetS32(17, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 168)));
        // The test on the word at s5+44 is taken before r20 is loaded. s4 (r20) is set from the
        // word that a2 points at, which is the first 64-byte output slot.
        bool condition_0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(20, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // The element count stored at sp+84 is the word at offset 24 of the object that s5+44
        // points to, or 0 when that pointer is zero. Since temp_0 is always 1, the non-zero path
        // always jumps past the store of zero.
        if (!(condition_0))
        {
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 24)));
            int temp_0 = 1;
            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 84), ctx->GetU32(2));
            if (temp_0 != 0) goto after_0;
        }
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 84), ctx->GetU32(0));
        after_0:;
        // The loop runs only when s1 is non-zero and the count is greater than zero (signed).
        // Otherwise control goes straight to the closing call.
        bool condition_1 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 84)));
        if (!(condition_1))
        {
            bool condition_2 = ctx->GetS64(2) <= 0L;
            // s3 (r19) is the element index, starting at 0.
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
            if (!(condition_2))
            {
                // F20 gets this constant bit pattern and keeps it for the loop. It fills the
                // fourth word of the default first group, is the default for the third group, and
                // is the value the scale factor is compared with.
                ctx->SetS32(1, unchecked((int)1065353216u));
                ctx->SetFpuBits(20, ctx->GetU32(1));
                // s6 (r22) and s8 (r30) are fixed pointers to sp+40 and sp+64. sp+64..sp+79 is the
                // scratch area that helpers fill and that defaults are built in before being
                // copied.
                ctx->SetS32(22, (int)(ctx->GetU32(29) + 40));
                ctx->SetS32(30, (int)(ctx->GetU32(29) + 64));
                // Each pass assembles one block in sp+0..sp+63. sp+0 holds the first group (16
                // bytes), sp+16 the second (three floats), sp+28 the third (three floats),
                // sp+40..45 cleared bytes, and sp+60 the flags word.
                while (true)
                {
                    // Clears the six bytes at sp+40..sp+45 one at a time at the start of every
                    // pass.
                    Castaway.Core.Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 40), (byte)(ctx->GetU32(0) & 0xFF));
                    Castaway.Core.Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(22) + 1), (byte)(ctx->GetU32(0) & 0xFF));
                    Castaway.Core.Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(22) + 2), (byte)(ctx->GetU32(0) & 0xFF));
                    Castaway.Core.Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(22) + 3), (byte)(ctx->GetU32(0) & 0xFF));
                    Castaway.Core.Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(22) + 4), (byte)(ctx->GetU32(0) & 0xFF));
                    Castaway.Core.Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(22) + 5), (byte)(ctx->GetU32(0) & 0xFF));
                    // Seeds the flags word at sp+60 from the word at s4+60. When bit value 16 is
                    // set, the flags start as that word AND 24; otherwise they start at 0. For
                    // example, 28 has 16 set, so the flags start at 24. condition_3 is taken
                    // before r2 is overwritten with the AND 24 result.
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 60)));
                    ctx->SetU64(2, ctx->GetU64(3) & 16UL);
                    bool condition_3 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) & 24UL);
                    if (!(condition_3))
                    {
                        int temp_1 = 1;
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 60), ctx->GetU32(2));
                        if (temp_1 != 0) goto after_1;
                    }
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 60), ctx->GetU32(0));
                    after_1:;
                    // F1 becomes this element's weight: the float at s2+96, multiplied by entry s3
                    // of the float array at s2+184 when that pointer is non-zero. For index 2 the
                    // factor is read from array base + 8.
                    ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 184)));
                    bool condition_4 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 96)));
                    if (!(condition_4))
                    {
                        ctx->SetS32(2, (int)(ctx->GetU32(19) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                        ctx->F[1] = Castaway.Core.Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                    }
                    // F0 is set from zero bits, both for the equality test and as the zero fill
                    // used by the first group.
                    ctx->SetFpuBits(0, ctx->GetU32(0));
                    // The next-element values are prepared before the weight test: s0+36, s1+36,
                    // s4+64 and index+1 go into r14, r13, r12 and r6. These are caller-saved
                    // temporaries under the MIPS convention, so they are rebuilt after the calls
                    // further down.
                    ctx->SetS32(14, (int)(ctx->GetU32(16) + 36));
                    ctx->SetS32(13, (int)(ctx->GetU32(17) + 36));
                    ctx->SetS32(12, (int)(ctx->GetU32(20) + 64));
                    ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                    bool condition_5 = ctx->Cop1Condition;
                    ctx->SetS32(6, (int)(ctx->GetU32(19) + 1));
                    // A weight equal to zero skips the whole body. No block is written and no
                    // flags are merged into s5+4, but the loop still advances.
                    if (!(condition_5))
                    {
                        // The first group is chosen by the word at s0+4. Zero gives three zero
                        // words plus F20 in the fourth. A positive value gives 16 bytes from the
                        // shared table. A negative value defers to s1's words at +0 and +4.
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetFpuBits(0));
                        }
                        else
                        {
                            // The sign is tested on the unshifted value. The shift turns the index
                            // into a byte offset, so a value of 5 reads the table at base + 20.
                            bool condition_6 = ctx->GetS64(3) <= 0L;
                            ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                            if (!(condition_6))
                            {
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 80)));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                                // Each LoadDoubleLeft/Right and StoreDoubleLeft/Right pair moves 8
                                // bytes without needing 8-byte alignment. Two pairs copy 16 bytes
                                // from the table into sp+0.
                                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)ctx->GetU32(2) + 7);
                                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)ctx->GetU32(2));
                                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(2) + 15);
                                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(2) + 8);
                                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)ctx->GetU32(29) + 7);
                                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)ctx->GetU32(29));
                                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(29) + 15);
                                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(29) + 8);
                                // Any group taken from the table or from a helper sets flag bit
                                // value 1 at sp+60.
                                ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 60)));
                                ctx->SetU64(3, ctx->GetU64(3) | 1UL);
                                int temp_2 = 1;
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 60), ctx->GetU32(3));
                                if (temp_2 != 0) goto after_4;
                            }
                            // For a negative index, the first group comes from sub_003CC938 when
                            // the word at s1+0 is non-zero, else from sub_003CEE68 when s1+4 is
                            // non-zero, else from the zero default.
                            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                            bool condition_7 = ctx->GetU64(5) == ctx->GetU64(0);
                            ctx->SetS32(4, (int)(ctx->GetU32(29) + 64));
                            if (!(condition_7))
                            {
                                // Before the call, a0 points at sp+64, a1 holds the word read from
                                // s1, F12 gets F21 and r31 gets the link value. Afterwards the 16
                                // bytes at sp+64 are read back and copied to sp+0 as the group.
                                ctx->SetU64(31, 4127672UL);
                                ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                                sub_003CC938(ctx, ram);
                                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(29) + 71);
                                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29) + 64);
                                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)ctx->GetU32(29) + 79);
                                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)ctx->GetU32(29) + 72);
                                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(29) + 7);
                                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29));
                                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)ctx->GetU32(29) + 15);
                                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)ctx->GetU32(29) + 8);
                                int temp_3 = 1;
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 60)));
                                if (temp_3 != 0) goto after_3;
                            }
                            // This is the second choice for a negative index: the word at s1+4
                            // selects sub_003CEE68, with the same argument setup and read-back as
                            // above.
                            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
                            if (ctx->GetU64(5) == ctx->GetU64(0))
                            {
                                // When both s1 words are zero, the group gets the same
                                // zero-plus-F20 default as a zero index, and no flag is set.
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetFpuBits(0));
                                goto after_2;
                            }
                            else
                            {
                                ctx->SetU64(31, 4127732UL);
                                ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                                sub_003CEE68(ctx, ram);
                                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)ctx->GetU32(29) + 71);
                                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)ctx->GetU32(29) + 64);
                                Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(29) + 79);
                                Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29) + 72);
                                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)ctx->GetU32(29) + 7);
                                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)ctx->GetU32(29));
                                Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(29) + 15);
                                Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29) + 8);
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 60)));
                            }
                            after_3:;
                            // Both helper paths join here and set flag bit value 1, then skip the
                            // default tail at after_2.
                            ctx->SetU64(2, ctx->GetU64(2) | 1UL);
                            int temp_4 = 1;
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 60), ctx->GetU32(2));
                            if (temp_4 != 0) goto after_4;
                        }
                        after_2:;
                        // Completes the default first group: words 1 and 2 are zero and word 3 is
                        // F20.
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(0));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(0));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 12), ctx->GetFpuBits(20));
                        after_4:;
                        // The second group, at sp+16..sp+27, is chosen by the word at s0+12 using
                        // the same sign rule. Negative values use the word at s1+8 and
                        // sub_003D2C30.
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            // A zero index builds zeros at sp+64 and copies them to sp+16. It then
                            // jumps straight to the third group with a0 set to the word at s0+8,
                            // skipping both the scaling and the per-component clearing below.
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 72), ctx->GetU32(0));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 68), ctx->GetU32(0));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU32(0));
                            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)ctx->GetU32(29) + 71);
                            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(29) + 64);
                            ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 72)));
                            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)ctx->GetU32(29) + 23);
                            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(29) + 16);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(6));
                            int temp_5 = 1;
                            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                            if (temp_5 != 0) goto after_7;
                        }
                        // A positive index copies 12 bytes from the table: 8 through the unaligned
                        // pair and the last word by a plain read.
                        bool condition_8 = ctx->GetS64(3) <= 0L;
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                        if (!(condition_8))
                        {
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 80)));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(2) + 7);
                            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(2));
                            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
                            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(29) + 23);
                            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(29) + 16);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(5));
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 60)));
                            ctx->SetU64(3, ctx->GetU64(3) | 1UL);
                            int temp_6 = 1;
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 60), ctx->GetU32(3));
                            if (temp_6 != 0) goto after_6;
                        }
                        // For a negative index, sub_003D2C30 is called when the word at s1+8 is
                        // non-zero. Its 12 bytes at sp+64 become the group and flag bit 1 is set.
                        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
                        bool condition_9 = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(4, (int)(ctx->GetU32(29) + 64));
                        if (!(condition_9))
                        {
                            ctx->SetU64(31, 4127924UL);
                            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                            sub_003D2C30(ctx, ram);
                            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(29) + 71);
                            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(29) + 64);
                            ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 72)));
                            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)ctx->GetU32(29) + 23);
                            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)ctx->GetU32(29) + 16);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(5));
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 60)));
                            ctx->SetU64(2, ctx->GetU64(2) | 1UL);
                            int temp_7 = 1;
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 60), ctx->GetU32(2));
                            if (temp_7 != 0) goto after_5;
                        }
                        // A negative index with a zero word at s1+8 makes the group three zero
                        // words and leaves the flags unchanged.
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 72), ctx->GetU32(0));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 68), ctx->GetU32(0));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU32(0));
                        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)ctx->GetU32(29) + 71);
                        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)ctx->GetU32(29) + 64);
                        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 72)));
                        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)ctx->GetU32(29) + 23);
                        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)ctx->GetU32(29) + 16);
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(4));
                        after_6:;
                        after_5:;
                        // The second group is multiplied component-wise by the float at s2+204,
                        // unless that float equals F20, in which case the values are left as they
                        // are.
                        ctx->SetFpuBits(3, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 204)));
                        ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareEq(ctx->F[3], ctx->F[20]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 168)));
                        }
                        else
                        {
                            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
                            ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20)));
                            ctx->SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
                            ctx->F[0] = Castaway.Core.Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                            ctx->F[1] = Castaway.Core.Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                            ctx->F[2] = Castaway.Core.Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetFpuBits(0));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetFpuBits(1));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetFpuBits(2));
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 168)));
                        }
                        // When the word at s5+168 is less than the index (signed), the group is
                        // kept. Otherwise the word at s2+56 may clear one component: bit value 2
                        // zeroes sp+20 and takes priority over bit value 64, which zeroes sp+16.
                        // For example, 66 has both bits set, so only sp+20 is cleared.
                        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(19)) ? 1 : 0));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 56)));
                            ctx->SetU64(2, ctx->GetU64(3) & 2UL);
                            bool condition_10 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(3) & 64UL);
                            if (!(condition_10))
                            {
                                int temp_8 = 1;
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetU32(0));
                                if (temp_8 != 0) goto after_8;
                            }
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(0));
                            }
                            after_8:;
                            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                        }
                        after_7:;
                        // The third group, at sp+28..sp+39, is chosen by the word at s0+8. Zero
                        // fills all three floats with F20 and skips the equality check. A positive
                        // value copies from the table and ORs the flags with 3. A negative value
                        // calls sub_003D2C30 via s1+12 or falls back to F20.
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            // For a zero index, F20 is written to all three scratch words through
                            // s8 and sp+64 and copied to sp+28. r2 picks up the word at s0+16 on
                            // the way to the optional call.
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(30) + 8), ctx->GetFpuBits(20));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(30) + 4), ctx->GetFpuBits(20));
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetFpuBits(20));
                            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(29) + 71);
                            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29) + 64);
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 72)));
                            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(29) + 35);
                            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29) + 28);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(3));
                            int temp_9 = 1;
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16)));
                            if (temp_9 != 0) goto after_12;
                        }
                        bool condition_11 = ctx->GetS64(4) <= 0L;
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 60)));
                        if (!(condition_11))
                        {
                            // Here the flags are ORed with 3 before the table copy, while the
                            // helper path ORs them after its copy. Either way the stored value is
                            // the same.
                            ctx->SetS32(4, (int)(ctx->GetU32(4) << 2));
                            ctx->SetU64(2, ctx->GetU64(2) | 3UL);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 60), ctx->GetU32(2));
                            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 80)));
                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)ctx->GetU32(3) + 7);
                            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)ctx->GetU32(3));
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
                            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)ctx->GetU32(29) + 35);
                            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)ctx->GetU32(29) + 28);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(2));
                            int temp_10 = 1;
                            // F1 takes the first float of the group for the comparison at
                            // after_10.
                            ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 28)));
                            if (temp_10 != 0) goto after_10;
                        }
                        ctx->SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12)));
                        bool condition_12 = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(4, (int)(ctx->GetU32(29) + 64));
                        if (!(condition_12))
                        {
                            ctx->SetU64(31, 4128240UL);
                            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                            sub_003D2C30(ctx, ram);
                            Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)ctx->GetU32(29) + 71);
                            Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)ctx->GetU32(29) + 64);
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 72)));
                            Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)ctx->GetU32(29) + 35);
                            Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)ctx->GetU32(29) + 28);
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(2));
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 60)));
                            ctx->SetU64(2, ctx->GetU64(2) | 3UL);
                            int temp_11 = 1;
                            Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 60), ctx->GetU32(2));
                            if (temp_11 != 0) goto after_11;
                        }
                        // Default fill: F20 goes to sp+64, +68 and +72 and is copied into the
                        // group, and no flag is set.
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(30) + 8), ctx->GetFpuBits(20));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(30) + 4), ctx->GetFpuBits(20));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetFpuBits(20));
                        Castaway.Core.Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)ctx->GetU32(29) + 71);
                        Castaway.Core.Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(29) + 64);
                        ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 72)));
                        Castaway.Core.Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)ctx->GetU32(29) + 35);
                        Castaway.Core.Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)ctx->GetU32(29) + 28);
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(6));
                        after_11:;
                        ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 28)));
                        after_10:;
                        // If all three floats of the third group are equal, nothing more happens.
                        // Otherwise flag bit value 4 is set and 1 is written to the word at
                        // s5+100. For example, (2, 2, 3) passes the first test, fails the second,
                        // and sets both.
                        ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                        ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                        bool condition_13 = !(ctx->Cop1Condition);
                        ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
                        if (!(condition_13))
                        {
                            ctx->Cop1Condition = Castaway.Core.Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                            if (ctx->Cop1Condition)
                            {
                                ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16)));
                                goto after_12;
                            }
                        }
                        // Reached when the three floats are not all equal, whether they came from
                        // the table, a helper or the default fill.
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 60)));
                        ctx->SetS32(2, 1);
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(21) + 100), ctx->GetU32(2));
                        ctx->SetU64(3, ctx->GetU64(3) | 4UL);
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 60), ctx->GetU32(3));
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16)));
                        after_12:;
                        // Every path into after_12 leaves r2 holding the word at s0+16. a0 is set
                        // to s5 for the optional call.
                        bool condition_14 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                        // sub_003EF130 is called when any of the words at s0+16, +28, +24, +20 or
                        // +32 is non-zero, checked in that order. The first non-zero word jumps
                        // part way into the shared argument setup, so each path still sets every
                        // argument. Only when all five are zero is the call skipped.
                        if (!(condition_14))
                        {
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28)));
                            bool condition_15 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                            if (condition_15)
                            {
                                goto after_13;
                            }
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24)));
                            bool condition_16 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                            if (condition_16)
                            {
                                goto after_14;
                            }
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20)));
                            bool condition_17 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                            if (condition_17)
                            {
                                goto after_15;
                            }
                            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 32)));
                            bool condition_18 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(14, (int)(ctx->GetU32(16) + 36));
                            if (condition_18)
                            {
                                goto after_16;
                            }
                        }
                        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                        after_13:;
                        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                        after_14:;
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        after_15:;
                        // The call arguments are a0 = s5, a1 = s7, a2 = s1, a3 = s4, r8 = s0, r9 =
                        // sp (the block being built) and F12 = F21.
                        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 4128464UL);
                        ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_003EF130(ctx, ram);
                        // r14, r13, r12 and r6 are rebuilt here because the call may have changed
                        // them and the loop tail reads them.
                        ctx->SetS32(14, (int)(ctx->GetU32(16) + 36));
                        after_16:;
                        ctx->SetS32(13, (int)(ctx->GetU32(17) + 36));
                        ctx->SetS32(12, (int)(ctx->GetU32(20) + 64));
                        // On the first element only (index 0), bits 0..2 of the word at s2+8
                        // choose which second-group floats are replaced by the floats at s2+144,
                        // +148 and +152. For example, mask 5 replaces sp+16 and sp+24 and keeps
                        // sp+20.
                        bool condition_19 = !(ctx->GetU64(19) == ctx->GetU64(0));
                        ctx->SetS32(6, (int)(ctx->GetU32(19) + 1));
                        if (!(condition_19))
                        {
                            ctx->SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8)));
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(6, 1);
                            ctx->SetS32(8, 1);
                            ctx->SetS32(4, (int)(ctx->GetU32(29) + 16));
                            ctx->SetS32(3, (int)(ctx->GetU32(18) + 144));
                            while (true)
                            {
                                // The shift amount is masked to 5 bits, matching a variable MIPS
                                // shift. r5 runs 0, 1, 2 while r4 and r3 advance by one float per
                                // pass.
                                ctx->SetS32(2, (int)(ctx->GetU32(8) << ((int)(ctx->GetU32(5) & 31))));
                                ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                                bool condition_20 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(5, (int)(ctx->GetU32(5) + 1));
                                if (!(condition_20))
                                {
                                    // Copies one float from s2+144+4k to sp+16+4k when bit k of
                                    // the mask is set.
                                    ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4), ctx->GetFpuBits(0));
                                }
                                ctx->SetS32(4, (int)(ctx->GetU32(4) + 4));
                                // The loop stops once r5 reaches 3, so exactly three mask bits are
                                // examined.
                                ctx->SetU64(2, (ulong)((ctx->GetS64(5) < 3L) ? 1 : 0));
                                bool condition_21 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(3, (int)(ctx->GetU32(3) + 4));
                                if (!(condition_21))
                                {
                                    break;
                                }
                            }
                        }
                        // Copies the finished 64-byte block from sp+0 to the output slot at s4 in
                        // four 128-bit moves. The flags word at sp+60 travels inside it.
                        ctx->SetVec(8, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)));
                        ctx->SetVec(9, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
                        ctx->SetVec(10, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                        ctx->SetVec(11, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
                        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(20), ctx->GetVec(8));
                        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(20) + 16), ctx->GetVec(9));
                        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(20) + 32), ctx->GetVec(10));
                        Castaway.Core.Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(20) + 48), ctx->GetVec(11));
                        // Merges this element's flags into the word at s5+4 with OR, so bits
                        // accumulate across elements and none are cleared here.
                        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
                        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 60)));
                        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(21) + 4), ctx->GetU32(2));
                    }
                    // Loop tail, also reached on a zero weight. The count is reread from sp+84,
                    // the index and the three pointers take the values held in r6, r14, r13 and
                    // r12, and the loop continues while index < count (signed). With a count of 3,
                    // the body runs for indices 0, 1 and 2.
                    ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 84)));
                    ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
                    ctx->SetU64(16, ctx->GetU64(14) + ctx->GetU64(0));
                    ctx->SetU64(17, ctx->GetU64(13) + ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(19) < ctx->GetS64(4)) ? 1 : 0));
                    bool condition_22 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(20, ctx->GetU64(12) + ctx->GetU64(0));
                    if (!(condition_22)) break;
                }
            }
        }
        // Closing call to sub_004035C8 with a0 = s5, a1 = s2 and a2 restored from sp+80. It runs
        // whether or not the loop ran.
        ctx->SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, 4128644UL);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_004035C8(ctx, ram);
        // Restores the callee-saved registers from the same slots used on entry, then releases the
        // frame.
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
        ctx->SetVec(19, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
        ctx->SetVec(20, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
        ctx->SetVec(21, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetVec(22, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetVec(23, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(30, Castaway.Core.Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetFpuBits(21, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 264)));
        ctx->SetFpuBits(20, Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 256)));
        ctx->SetS32(29, ctx->GetS32(29) + 272);
        // r31 was overwritten with a link value before each call, which is why it is reloaded from
        // sp+96 before being handed to OnReturn.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

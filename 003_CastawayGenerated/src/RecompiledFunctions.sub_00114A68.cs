/*
 * Walks an array of 8-byte elements whose begin and end pointers sit at the address in a2 (r6),
 * starting at index a1 (r5). It merges neighbouring elements whose float pairs, read back after
 * calls to sub_001233C8 with a0 (r4) passed through, lie closer together than a float constant.
 * Each merge writes a new value into element i+1 and appends index i to a word list at the bottom
 * of the frame. After the scan, the listed indices are removed from last to first: later elements
 * shift down, and the end pointer moves back 8 bytes for each one. Callee-saved registers, ra and
 * f20 are kept in the 448-byte frame and restored before returning through the dispatcher.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>0x114a68</summary>
    public static void sub_00114A68(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, including the
        // frame setup.
        if (RuntimeDispatcher.CheckEntry(0x114A68u, ctx, ram)) return;
        // Opens a 448-byte frame on r29, the MIPS stack pointer. Every save below must match its
        // restore offset at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -448);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(21));
        // r20 keeps a0, r23 the array header address and r18 the running index, starting at a1.
        // All three survive the calls below, and the start index is also kept at sp+224 for the
        // "past the start" test in the merge path.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetU32(5));
        ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 416u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 432u, ctx->GetFpuBits(20));
        // r30 holds the begin pointer for the whole function. The end word at header+4 is re-read
        // wherever it may have changed.
        ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
        // The merge counter at sp+232 starts at zero. The removal phase reads it even when the
        // scan is skipped, so with no merges that phase does nothing.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 232u, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(30));
        // The element count is (end - begin) / 8; begin 0x1000 and end 0x1028 give 5. The count is
        // stored at sp+228 and never updated, while r21 becomes a live count that drops by one per
        // merge.
        ctx->SetS32(21, ctx->GetS32(2) >> 3);
        ctx->SetS32(2, ctx->GetS32(21) + -1);
        // The scan runs only when the start index is below count - 1 (signed), so that element i+1
        // exists.
        ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(2) ? 1 : 0));
        bool branch = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 228u, ctx->GetU32(21));
        if (!branch)
        {
            // With fewer than 4 elements the scan is skipped and control falls straight to the
            // removal phase with zero merges.
            ctx->SetU64(2, (ulong)(ctx->GetS64(21) < 4L ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Precomputes byte addresses relative to element i: sp+248 holds element i-1, r19
                // element i, sp+252 element i+1 and sp+244 element i+2. All four advance by 8 per
                // iteration.
                ctx->SetS32(2, (int)ctx->GetU32(18) << 3);
                ctx->SetS32(1, 1056964608);
                ctx->SetFpuBits(20, ctx->GetU32(1));
                ctx->SetS32(3, ctx->GetS32(2) + 16);
                ctx->SetS32(4, ctx->GetS32(2) + -8);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(30));
                ctx->SetS32(5, ctx->GetS32(2) + 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 244u, ctx->GetU32(3));
                ctx->SetS32(19, ctx->GetS32(2) + ctx->GetS32(30));
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(30));
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(30));
                ctx->SetS32(2, ctx->GetS32(29) + 176);
                ctx->SetS32(3, ctx->GetS32(29) + 192);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 248u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 252u, ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 236u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetU32(3));
                // sp+256 is a cursor into the index list, which starts at sp itself. Each merge
                // stores one 4-byte index there and moves the cursor by 4.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetU32(29));
                ctx->SetS32(4, ctx->GetS32(29) + 112);
                do
                {
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x114B34u);
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                // sub_001233C8 is called with sp+112 as a0 and element i's address as a2, then
                // with sp+128 and element i+1. The first two floats at each buffer are read back
                // as (x, y) pairs.
                sub_001233C8(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 252u));
                ctx->SetS32(4, ctx->GetS32(29) + 128);
                ctx->SetU64(31, 0x114B44u);
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                sub_001233C8(ctx, ram);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 132u));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u));
                ctx->F[0] = Ps2Float.Sub(ctx->F[6], ctx->F[4]);
                ctx->F[1] = Ps2Float.Sub(ctx->F[7], ctx->F[5]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(0));
                ctx->F[3] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetFpuBits(1));
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
                // The distance between the two pairs is computed as sqrt(dx² + dy²) using Ps2Float
                // operations. The difference itself is also saved at sp+144.
                ctx->F[2] = Ps2Float.Sqrt(ctx->F[2]);
                ctx->SetS32(1, 1044381696);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 228u));
                // A merge happens only when the distance is strictly less than the constant loaded
                // into f0. Equal distances are left alone.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                bool branch_1 = !ctx->Cop1Condition;
                // r22 = original count - 1 is the scan bound. It is read from sp+228, so merges do
                // not shrink it.
                ctx->SetS32(22, ctx->GetS32(4) + -1);
                if (!branch_1)
                {
                    // The component sums are written to sp+176 unscaled, and multiplied by the
                    // constant in f20 they go to sp+160. Both buffers feed the calls below.
                    ctx->F[1] = Ps2Float.Add(ctx->F[4], ctx->F[6]);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
                    ctx->F[2] = Ps2Float.Add(ctx->F[5], ctx->F[7]);
                    ctx->SetS32(16, ctx->GetS32(29) + 176);
                    // The extra neighbour work runs only when i is past the start index and i + 2
                    // is below count - 1, so elements i-1 and i+2 both exist.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(5) < ctx->GetS64(18) ? 1 : 0));
                    ctx->SetS32(17, ctx->GetS32(29) + 160);
                    ctx->F[3] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetFpuBits(1));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[20]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 180u, ctx->GetFpuBits(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(3));
                    bool branch_2 = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetFpuBits(0));
                    if (!branch_2)
                    {
                        ctx->SetS32(2, ctx->GetS32(18) + 2);
                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(22) ? 1 : 0));
                        bool branch_3 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 236u));
                        if (!branch_3)
                        {
                            // Overwrites sp+176 via a call with element i-1 and fills sp+192 via a
                            // call with element i+2. sub_00114F18 then gets r20, sp+176, sp+160
                            // and sp+192 as arguments, with sp+208 as its first one.
                            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x114BE8u);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 248u));
                            sub_001233C8(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u));
                            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x114BF8u);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 244u));
                            sub_001233C8(ctx, ram);
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u));
                            ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(4, ctx->GetS32(29) + 208);
                            ctx->SetU64(31, 0x114C10u);
                            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                            sub_00114F18(ctx, ram);
                            // Paired left/right 8-byte loads and stores copy the 8 bytes at sp+208
                            // over sp+160, replacing the scaled sums.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 215u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 208u);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 167u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 160u);
                        }
                    }
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x114C2Cu);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // sub_00123498 receives sp+176 and sp+160. Afterwards the 8 bytes at sp+176
                    // are what gets stored into the array.
                    sub_00123498(ctx, ram);
                    // r21 only feeds the loop condition, while the counter at sp+232 sizes the
                    // removal phase.
                    ctx->SetS32(21, ctx->GetS32(21) + -1);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 232u));
                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 232u, ctx->GetU32(3));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 183u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 176u);
                    // The store lands at r19+8, which is element i+1, while index i goes into the
                    // list. So element i is removed later and element i+1 keeps the stored value.
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(19) + 15u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(19) + 8u);
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(9), ctx->GetU32(18));
                    ctx->SetS32(9, ctx->GetS32(9) + 4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetU32(9));
                }
                // Advances the index and all four neighbour addresses by one element. The scan
                // does not skip past a merged pair, so element i+1 is compared with i+2 on the
                // next pass.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 244u));
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 248u));
                ctx->SetS32(19, ctx->GetS32(19) + 8);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 252u));
                ctx->SetS32(2, ctx->GetS32(2) + 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 244u, ctx->GetU32(2));
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                ctx->SetS32(4, ctx->GetS32(4) + 8);
                // The loop continues while the index is below count - 1 and the live count is at
                // least 4. With 5 elements, a second merge drops r21 to 3 and ends the scan.
                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(22) ? 1 : 0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 248u, ctx->GetU32(3));
                bool branch_4 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 252u, ctx->GetU32(4));
                if (branch_4) break;
                ctx->SetU64(2, (ulong)(ctx->GetS64(21) < 4L ? 1 : 0));
                ctx->SetS32(4, ctx->GetS32(29) + 112);
                } while (ctx->GetU64(2) == ctx->GetU64(0));
            }
        }
        // Removal walks the index list from entry n-1 down to 0, and a negative n-1 (no merges)
        // skips it. Indices were appended in rising order, so removing the latest first keeps the
        // lower ones valid as the array shrinks.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 232u));
        ctx->SetS32(4, ctx->GetS32(5) + -1);
        bool branch_5 = ctx->GetS64(4) < 0L;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416u));
        if (!branch_5)
        {
            bool branch_8;
            do
            {
            // The list entry is at sp + k*4. Its index idx gives the hole at begin + idx*8, and
            // the first source is the element after it.
            ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(6, ctx->GetS32(4) + -1);
            ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(30));
            ctx->SetS32(3, ctx->GetS32(4) + 8);
            // Shifting is skipped when the removed element is the last one, meaning the source is
            // not below end (unsigned). Otherwise 8-byte words move down one slot until the source
            // equals end exactly.
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
            bool branch_6 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            if (!branch_6)
            {
                ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                bool branch_7;
                do
                {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(2) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(2));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(3));
                ctx->SetS32(2, ctx->GetS32(2) + 8);
                branch_7 = !(ctx->GetU64(2) == ctx->GetU64(5));
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                } while (branch_7);
            }
            // The end pointer drops by 8 per list entry, so two recorded indices shrink a
            // 5-element array to 3.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
            ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + -8);
            branch_8 = ctx->GetS64(4) >= 0L;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4u, ctx->GetU32(2));
            } while (branch_8);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416u));
        }
        // Restores the saved registers from the same offsets, frees the frame and hands ra to the
        // dispatcher's OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 432u));
        ctx->SetS32(29, ctx->GetS32(29) + 448);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

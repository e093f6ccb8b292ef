/*
 * Resizes an array described by a three-word header at a0: +0 is the buffer, +4 the count and +8
 * the capacity. Elements are 88 bytes, and each holds a table pointer at +0x54. The target count
 * comes from a1, and the capacity from a2, or from a1 when a2 is zero. Shrinking first calls the
 * +12 entry of each dropped element's table. A capacity change allocates a new buffer through
 * sub_00412C50, fills the kept slots by copying fields from the old buffer, calls the +12 entry on
 * every old element and frees the old buffer through sub_00412CE0. Growth ends by calling
 * sub_003DCCB0 on each added slot, and a zero capacity frees the buffer and clears the header.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0044CF20(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the whole body is skipped,
        // including the prologue, so no registers or stack are touched.
        if (RuntimeDispatcher.CheckEntry(0x44CF20, ctx, ram)) return;
        // Reserves 0xB0 bytes. Locals live at sp+0 (capacity), sp+4 (old count), sp+8 (new buffer)
        // and sp+12 (grow flag), and saved registers are stored from sp+0x10 up.
        ctx->SetS32(29, ctx->GetS32(29) + -0xB0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(20));
        // s3 keeps the header pointer and s4 the target count for the rest of the function,
        // because a0 and a1 are reused as call arguments.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xA0, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetVec(17));
        ctx->SetU64(3, ctx->GetU64(20) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2));
        // A nonzero a2 replaces a1 as the capacity request, so a call with a2 = 0 makes the
        // capacity equal the count.
        if (ctx->GetU64(6) != 0) ctx->SetU64(3, ctx->GetU64(6));
        ctx->SetU64(2, (ulong)((ctx->GetS64(20) < ctx->GetS64(2)) ? 1 : 0));
        // The branch is decided here, before the store on the next line, so that store of the
        // capacity into sp+0 runs on both paths.
        bool branch_0044CF7C = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        if (!branch_0044CF7C)
        {
            // Each element spans 88 bytes, so the first dropped element sits at buffer +
            // newCount*88.
            ctx->SetS32(2, 88);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            long mult_0044CFA0 = (long)ctx->GetS32(20) * ctx->GetS32(2);
            // LO and HI are filled the same way a MULT would leave them, in case later code reads
            // them.
            ctx->LO = (ulong)(int)mult_0044CFA0; ctx->HI = (ulong)(int)(mult_0044CFA0 >> 32);
            ctx->SetS32(2, (int)mult_0044CFA0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
            // s1 = oldCount - newCount - 1 is a countdown that ends at -1. For example, old 5 and
            // new 2 give s1 = 2, and the loop runs 3 times, for elements 2, 3 and 4.
            ctx->SetS32(17, ctx->GetS32(7) - ctx->GetS32(20));
            ctx->SetS32(3, -1);
            ctx->SetS32(17, ctx->GetS32(17) + -1);
            bool branch_0044CFB4 = ctx->GetU64(17) == ctx->GetU64(3);
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(4));
            if (!branch_0044CFB4)
            {
                ctx->SetS32(18, -1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x54));
                while (true)
                {
                    // Each call receives a0 = element address plus the signed 16-bit adjustment
                    // read from table+8, and a1 = 2. The target is the word at table+12.
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(5, 2);
                    ctx->SetS32(16, ctx->GetS32(16) + 88);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));
                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                    // The target is captured before ra is overwritten, and ra holds the resume
                    // address a jalr would leave.
                    var ptr_0044CFF0 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x44CFC0UL);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ptr_0044CFF0, ctx, ram);
                    if (ctx->GetU64(17) == ctx->GetU64(18)) break;
                    // The next element's table is read only after the exit test, so nothing is
                    // loaded past the last dropped element.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x54));
                }
            }
        }
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
        // A zero capacity request can only happen when both a1 and a2 are zero, and it takes the
        // release branch below.
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
            bool branch_0044D08C = !(ctx->GetU64(2) == ctx->GetU64(3));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
            // If the capacity already matches, only the count is stored and no allocation happens.
            // The grow flag at sp+12 is still recorded for the construction step at the end.
            if (!branch_0044D08C)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(20));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                ctx->SetU64(7, (ulong)((ctx->GetS64(7) < ctx->GetS64(20)) ? 1 : 0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(7));
            }
            else
            {
                ctx->SetS32(5, 88);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
                ctx->SetS32(4, 5832704);
                // The allocation size is capacity*88. The shift left and then right by 32 keeps
                // only the low 32 bits of the product, zero-extended.
                long mult_0044D0B0 = (long)ctx->GetS32(8) * ctx->GetS32(5);
                ctx->LO = (ulong)(int)mult_0044D0B0; ctx->HI = (ulong)(int)(mult_0044D0B0 >> 32);
                ctx->SetS32(5, (int)mult_0044D0B0);
                // The same computed value is passed as a0 to both sub_00412C50 and sub_00412CE0.
                ctx->SetS32(4, ctx->GetS32(4) + -0x40C0);
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(20)) ? 1 : 0));
                ctx->SetS32(6, 16);
                // The grow flag (oldCount < newCount) is stored before the allocation, so it is
                // set even if the allocation returns zero.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(2));
                ctx->SetU64(5, ctx->GetU64(5) << 32);
                ctx->SetU64(31, 0x44D04CUL);
                ctx->SetU64(5, ctx->GetU64(5) >> 32);
                sub_00412C50(ctx, ram);
                bool branch_0044D0C4 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
                // A zero result skips everything up to the header writes, so the header keeps its
                // old buffer, count and capacity.
                if (!branch_0044D0C4)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                    bool branch_0044D0D4 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                    // With no old buffer, nothing is copied or released. The header simply takes
                    // the new buffer, and any added slots are handled by the grow step.
                    if (!branch_0044D0D4)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                        // s2 becomes min(oldCount, newCount), the number of elements carried over.
                        // For example, old 5 and new 3 leave s2 = 3, while old 2 and new 7 keep s2
                        // = 2.
                        ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(20)) ? 1 : 0));
                        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                        if (ctx->GetU64(2) == 0) ctx->SetU64(18, ctx->GetU64(20));
                        bool branch_0044D0F0 = ctx->GetU64(18) == ctx->GetU64(0);
                        // s0 = s2 - 1 counts down to -1, so sub_003DCCB0 is called once for each
                        // of the first s2 slots of the new buffer, 88 bytes apart.
                        ctx->SetS32(16, ctx->GetS32(18) + -1);
                        if (!branch_0044D0F0)
                        {
                            ctx->SetS32(21, -1);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            do
                            {
                                ctx->SetS32(16, ctx->GetS32(16) + -1);
                                ctx->SetU64(31, 0x44D094UL);
                                ctx->SetS32(17, ctx->GetS32(17) + 88);
                                sub_003DCCB0(ctx, ram);
                                bool branch_0044D110 = !(ctx->GetU64(16) == ctx->GetU64(21));
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                if (!branch_0044D110) break;
                            } while (true);
                        }
                        ctx->SetS32(22, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                        // v0 starts the outer copy count at s2 - 1. Inside the body, the count is
                        // kept in fp because v0 is overwritten by the byte copy and the loads.
                        ctx->SetS32(2, ctx->GetS32(18) + -1);
                        bool branch_0044D11C = ctx->GetU64(18) == ctx->GetU64(0);
                        ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                        if (!branch_0044D11C)
                        {
                            ctx->SetS32(21, -1);
                            ctx->SetU64(17, ctx->GetU64(22) + ctx->GetU64(0));
                            do
                            {
                                // s7 walks the old elements and s6 walks the new ones, each
                                // advancing 88 bytes per pass, while s1 and s2 point at the
                                // current pair.
                                ctx->SetU64(18, ctx->GetU64(23) + ctx->GetU64(0));
                                ctx->SetS32(30, ctx->GetS32(2) + -1);
                                ctx->SetS32(23, ctx->GetS32(18) + 88);
                                ctx->SetS32(22, ctx->GetS32(17) + 88);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                // a1 counts from 63 down to -1, so the first 64 bytes of each
                                // element are copied one byte at a time.
                                ctx->SetS32(5, 63);
                                ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));
                                do
                                {
                                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                                    ctx->SetS32(5, ctx->GetS32(5) + -1);
                                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(2));
                                    bool branch_0044D124 = !(ctx->GetU64(5) == ctx->GetU64(21));
                                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                                    if (!branch_0044D124) break;
                                } while (true);
                                // The words at +0x40 and +0x44 are copied directly.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x40));
                                ctx->SetS32(16, ctx->GetS32(18) + 72);
                                ctx->SetS32(4, ctx->GetS32(17) + 72);
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x40, ctx->GetU32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x44));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x44, ctx->GetU32(3));
                                ctx->SetU64(31, 0x44D114UL);
                                // sub_00101AA8 receives the destination's header at +72, the
                                // source's count from +0x4C and a2 = 0. The records are then
                                // copied into the destination buffer read from +0x48 after that
                                // call.
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                                sub_00101AA8(ctx, ram);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x48));
                                // The record count is reloaded after the call and counted down to
                                // -1, so all count records are copied. A count of zero skips the
                                // loop.
                                ctx->SetS32(5, ctx->GetS32(5) + -1);
                                bool branch_0044D200 = ctx->GetU64(5) == ctx->GetU64(21);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x48));
                                if (!branch_0044D200)
                                {
                                    ctx->SetS32(4, ctx->GetS32(4) + -0x40);
                                    // Both pointers start 0x40 before their buffers, so after the
                                    // first +0x50 step each points 16 bytes into record 0. That
                                    // puts the word at +0 at offset -0x10.
                                    ctx->SetS32(16, ctx->GetS32(2) + -0x40);
                                    ctx->SetS32(6, -1);
                                    do
                                    {
                                        ctx->SetS32(16, ctx->GetS32(16) + 0x50);
                                        ctx->SetS32(4, ctx->GetS32(4) + 0x50);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFFFF0));
                                        ctx->SetS32(5, ctx->GetS32(5) + -1);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xFFFFFFF0, ctx->GetU32(2));
                                        // The left and right pair at -5 and -12 reads the 8 bytes
                                        // at record +4 through +11 without needing alignment. The
                                        // matching store writes them back the same way.
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 0xFFFFFFFB);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 0xFFFFFFF4);
                                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFFFFC));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 0xFFFFFFFB);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 0xFFFFFFF4);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xFFFFFFFC, ctx->GetU32(7));
                                        // Record bytes +16 through +79 are copied in four 16-byte
                                        // moves, which completes the 0x50-byte record.
                                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16)));
                                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(2));
                                        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 0x10));
                                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 0x10, ctx->GetVec(3));
                                        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 0x20));
                                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 0x20, ctx->GetVec(2));
                                        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 0x30));
                                        bool branch_0044D328 = !(ctx->GetU64(5) == ctx->GetU64(6));
                                        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 0x30, ctx->GetVec(3));
                                        if (!branch_0044D328) break;
                                    } while (true);
                                }
                                ctx->SetU64(2, (ctx->GetU64(30) + ctx->GetU64(0)));
                                bool branch_0044D330 = !(ctx->GetU64(2) == ctx->GetU64(21));
                                ctx->SetU64(17, ctx->GetU64(22) + ctx->GetU64(0));
                                if (!branch_0044D330) break;
                            } while (true);
                        }
                        // The table entry at +12 is called with a1 = 2 on every element of the old
                        // buffer, using the count still stored at header+4.
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
                        ctx->SetS32(2, -1);
                        ctx->SetS32(17, ctx->GetS32(17) + -1);
                        bool branch_0044D33C = ctx->GetU64(17) == ctx->GetU64(2);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                        if (!branch_0044D33C)
                        {
                            ctx->SetS32(18, -1);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x54));
                            while (true)
                            {
                                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetS32(5, 2);
                                ctx->SetS32(16, ctx->GetS32(16) + 88);
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));
                                ctx->SetS32(17, ctx->GetS32(17) + -1);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                                var ptr_0044D384 = ctx->GetU32(2);
                                ctx->SetU64(31, 0x44D1D0UL);
                                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(ptr_0044D384, ctx, ram);
                                if (ctx->GetU64(17) == ctx->GetU64(18)) break;
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x54));
                            }
                        }
                        ctx->SetS32(3, 5832704);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                        ctx->SetU64(31, 0x44D1E8UL);
                        ctx->SetS32(4, ctx->GetS32(3) + -0x40C0);
                        // The old buffer is passed to sub_00412CE0 only after all of its elements
                        // have been visited.
                        sub_00412CE0(ctx, ram);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                    }
                    // The header takes the new buffer from a3, the target count, and the capacity
                    // saved at sp+0.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0, ctx->GetU32(7));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(8));
                }
            }
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
            ctx->SetS32(4, 5832704);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
            ctx->SetS32(4, ctx->GetS32(4) + -0x40C0);
            // The grow flag here compares the old count with a zero target, so it is set only when
            // the stored count is negative.
            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(20)) ? 1 : 0));
            ctx->SetU64(31, 0x44CFF0UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(2));
            sub_00412CE0(ctx, ram);
            // After the buffer is released, the pointer, capacity and count are all cleared.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(0));
        }
        // The grow flag decides whether the added slots get sub_003DCCB0 calls. Whichever path ran
        // has already stored the flag at sp+12.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xC));
        bool branch_0044D444 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        if (!branch_0044D444)
        {
            ctx->SetS32(2, 88);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
            long mult_0044D458 = (long)ctx->GetS32(3) * ctx->GetS32(2);
            ctx->LO = (ulong)(int)mult_0044D458; ctx->HI = (ulong)(int)(mult_0044D458 >> 32);
            ctx->SetS32(2, (int)mult_0044D458);
            // s0 = newCount - oldCount - 1 counts down to -1. For example, old 2 and new 5 give 3
            // calls, on slots 2, 3 and 4 of the current buffer.
            ctx->SetS32(16, ctx->GetS32(20) - ctx->GetS32(3));
            ctx->SetS32(16, ctx->GetS32(16) + -1);
            ctx->SetS32(3, -1);
            bool branch_0044D470 = ctx->GetU64(16) == ctx->GetU64(3);
            ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(4));
            if (!branch_0044D470)
            {
                ctx->SetS32(18, -1);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                do
                {
                    ctx->SetS32(16, ctx->GetS32(16) + -1);
                    ctx->SetU64(31, 0x44D23CUL);
                    ctx->SetS32(17, ctx->GetS32(17) + 88);
                    sub_003DCCB0(ctx, ram);
                    bool branch_0044D4A8 = !(ctx->GetU64(16) == ctx->GetU64(18));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!branch_0044D4A8) break;
                } while (true);
            }
        }
        // The registers saved in the prologue are restored in mirror order before sp is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xA0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetS32(29, ctx->GetS32(29) + 0xB0);
        // Control returns through the dispatcher using the restored ra.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

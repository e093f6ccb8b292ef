/*
 * Inserts one 12-byte element into a growable array whose three-word header is at r4, at the
 * position in r5, copying the element that r6 points to. When the header shows a free slot, it
 * shifts the tail up one slot in place. Otherwise it works out a new capacity (twice the count, or
 * 1 when empty), gets a buffer from sub_003C0748, and copies the front part, the new element and
 * the back part into that buffer. It then passes the old start to sub_003C0540 and rewrites the
 * header. Both paths leave through L1, which restores r16–r20 and r31 from a 96-byte stack frame.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_0040E7F8(CpuContext* ctx, byte* ram)
        {
            // If the dispatcher reports that it handled entry address 0x0040E7F8, the function
            // returns at once without touching the stack or any register.
            if (RuntimeDispatcher.CheckEntry(0x0040e7f8, ctx, ram)) return;
            // Opens a 96-byte frame. The five 128-bit saves at offsets 80 down to 16 and the
            // 64-bit r31 save at offset 0 fill it, and L1 reads them back from the same offsets.
            ctx->SetS32(29, (ctx->GetS32(29)) + (-96));
            Ps2Memory.Write128(ctx, ram, (ulong)(ctx->GetU32(29)) + (ulong)(80), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ulong)(ctx->GetU32(29)) + (ulong)(64), ctx->GetVec(17));
            // r16 keeps the insert position, r17 the header address and r18 (set below) the source
            // element address, so these values live in saved registers that survive the two calls.
            ctx->SetU64(16, (ulong)(ctx->GetU64(5)) + (ulong)(ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ulong)(ctx->GetU32(29)) + (ulong)(48), ctx->GetVec(18));
            ctx->SetU64(17, (ulong)(ctx->GetU64(4)) + (ulong)(ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (ulong)(ctx->GetU32(29)) + (ulong)(32), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (ulong)(ctx->GetU32(29)) + (ulong)(16), ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, (ulong)(ctx->GetU32(29)) + (ulong)(0), ctx->GetU64(31));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(17)) + (ulong)(4))));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(17)) + (ulong)(8))));
            ctx->SetU64(18, (ulong)(ctx->GetU64(6)) + (ulong)(ctx->GetU64(0)));
            if (ctx->GetU64(4) != ctx->GetU64(2))
            {
                // The source element may lie inside the array. If it sits at or after the position
                // and before end, the shift below moves it up one slot, so r5 is redirected to
                // source+12; otherwise r5 stays on the source. Example: position 0x100, end 0x124
                // and source 0x10C give r5 = 0x118.
                if (ctx->GetU64(18) < ctx->GetU64(16)) { ctx->SetU64(2, 1UL); } else { ctx->SetU64(2, 0UL); }
                ctx->SetU64(5, (ulong)(ctx->GetU64(18)) + (ulong)(ctx->GetU64(0)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    if (ctx->GetU64(18) < ctx->GetU64(4)) { ctx->SetU64(2, 1UL); } else { ctx->SetU64(2, 0UL); }
                    ctx->SetS32(5, (ctx->GetS32(18)) + (12));
                    if (ctx->GetU64(2) == 0)
                    {
                        ctx->SetU64(5, (ulong)(ctx->GetU64(18)));
                    }
                }
                // Copies the last element into the free slot at end. The unaligned left/right
                // doubleword pair moves bytes 0–7 of end-12, and the word read moves bytes 8–11;
                // every 12-byte copy in this function uses the same 8+4 pattern.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ulong)(ctx->GetU32(4)) + 0xFFFFFFFFFFFFFFFB);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ulong)(ctx->GetU32(4)) + 0xFFFFFFFFFFFFFFF4);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(4)) + 0xFFFFFFFFFFFFFFFC)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ulong)(ctx->GetU32(4)) + 7);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ulong)(ctx->GetU32(4)));
                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(4)) + (ulong)(8), (ulong)(ctx->GetU32(3)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(17)) + (ulong)(4))));
                ctx->SetU64(3, (ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0)));
                // r2 walks back from end-12 with r3 one slot above it, and copying back to front
                // reads each slot before it is overwritten. When the position is already the last
                // used slot, the loop is skipped.
                ctx->SetS32(2, (ctx->GetS32(2)) + (-12));
                if (ctx->GetU64(2) != ctx->GetU64(16))
                {
                    do
                    {
                        ctx->SetS32(3, (ctx->GetS32(3)) + (-12));
                        ctx->SetS32(2, (ctx->GetS32(2)) + (-12));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ulong)(ctx->GetU32(2)) + (ulong)(7));
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (ulong)(ctx->GetU32(2)));
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(2)) + (ulong)(8))));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ulong)(ctx->GetU32(3)) + (ulong)(7));
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ulong)(ctx->GetU32(3)));
                        Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(3)) + (ulong)(8), (ulong)(ctx->GetU32(4)));
                    } while (ctx->GetU64(2) != ctx->GetU64(16));
                }
                // The position slot is now free, so the element from r5 is written there and the
                // end word grows by 12.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ulong)(ctx->GetU32(5)) + (ulong)(7));
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, (ulong)(ctx->GetU32(5)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(5)) + (ulong)(8))));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ulong)(ctx->GetU32(16)) + (ulong)(7));
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ulong)(ctx->GetU32(16)));
                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(16)) + (ulong)(8), (ulong)(ctx->GetU32(2)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(17)) + (ulong)(4))));
                ctx->SetS32(2, (ctx->GetS32(2)) + (12));
                Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(17)) + (ulong)(4), (ulong)(ctx->GetU32(2)));
                goto L1;
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(17)) + (ulong)(0))));
            // r3 becomes 0xAAAAAAAB. Multiplying the byte length by it, keeping the low 32 bits
            // and shifting right by 2 gives the count, exact only for multiples of 12. Example: 36
            // × 0xAAAAAAAB mod 2^32 = 12, and 12 >> 2 = 3.
            ctx->SetS32(3, (-1431699456));
            ctx->SetU64(3, ctx->GetU64(3) | (43691UL));
            ctx->SetS32(20, 1);
            ctx->SetS32(2, (ctx->GetS32(4)) - (ctx->GetS32(2)));
            var __prod_4000bcb0 = (long)(ctx->GetS32(2)) * (long)(ctx->GetS32(3));
            ctx->LO = (ulong)(int)__prod_4000bcb0;
            ctx->HI = (ulong)(int)(__prod_4000bcb0 >> 32);
            ctx->SetS32(2, (int)(ctx->LO));
            ctx->SetS32(2, (ctx->GetS32(2)) >> ((0x2) & 31));
            // r20 was preset to 1 and is replaced by twice the count only when the count is
            // nonzero, so 3 elements give 6 slots and an empty array gives 1.
            ctx->SetS32(3, ((int)(ctx->GetU32(2))) << ((0x1) & 31));
            if (ctx->GetU64(2) != 0)
            {
                ctx->SetU64(20, (ulong)(ctx->GetU64(3)));
            }
            ctx->SetS32(4, 12);
            if (ctx->GetU64(20) != ctx->GetU64(0))
            {
                // The byte size r20×12 goes in r4 with the fixed values in r5–r9, and r31 is set
                // to 0x40E910 before the call. The returned r2 becomes the new buffer start in
                // r19.
                ctx->SetS32(5, 0x500000);
                var __prod_4000bcc4 = (long)(ctx->GetS32(20)) * (long)(ctx->GetS32(4));
                ctx->LO = (ulong)(int)__prod_4000bcc4;
                ctx->HI = (ulong)(int)(__prod_4000bcc4 >> 32);
                ctx->SetS32(8, 0x500000);
                ctx->SetS32(5, (ctx->GetS32(5)) + (4528));
                ctx->SetS32(8, (ctx->GetS32(8)) + (4536));
                ctx->SetU64(6, (ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0)));
                ctx->SetU64(7, (ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0)));
                ctx->SetU64(4, ctx->LO);
                ctx->SetU64(31, (ulong)0x40e910);
                ctx->SetS32(9, 209);
                sub_003C0748(ctx, ram);
                ctx->SetU64(19, (ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0)));
                goto L0;
            }
            else
            {
                // With no slots requested, no buffer is obtained and the start is 0.
                ctx->SetU64(19, (ulong)(ctx->GetU64(0)) + (ulong)(ctx->GetU64(0)));
            }
L0:
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(17)) + (ulong)(0))));
            ctx->SetU64(2, (ulong)(ctx->GetU64(19)) + (ulong)(ctx->GetU64(0)));
            if (ctx->GetU64(3) != ctx->GetU64(16))
            {
                ctx->SetU64(4, (ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)));
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ulong)(ctx->GetU32(3)) + (ulong)(7));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, (ulong)(ctx->GetU32(3)));
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(3)) + (ulong)(8))));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ulong)(ctx->GetU32(2)) + (ulong)(7));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, (ulong)(ctx->GetU32(2)));
                    Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(2)) + (ulong)(8), (ulong)(ctx->GetU32(6)));
                    ctx->SetS32(3, (ctx->GetS32(3)) + (12));
                    ctx->SetS32(2, (ctx->GetS32(2)) + (12));
                } while (ctx->GetU64(3) != ctx->GetU64(4));
            }
            // The element is read straight through r18 because the old storage has not moved on
            // this path; r2 then steps past the slot it fills.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ulong)(ctx->GetU32(18)) + (ulong)(7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (ulong)(ctx->GetU32(18)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(18)) + (ulong)(8))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ulong)(ctx->GetU32(2)) + (ulong)(7));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ulong)(ctx->GetU32(2)));
            ctx->SetU64(5, (ulong)(ctx->GetU64(16)) + (ulong)(ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(2)) + (ulong)(8), (ulong)(ctx->GetU32(4)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(17)) + (ulong)(4))));
            ctx->SetS32(2, (ctx->GetS32(2)) + (12));
            // Copies the elements from the position to the old end right after the inserted one.
            // r2 finishes as the new end, which r16 takes.
            if (ctx->GetU64(5) != ctx->GetU64(3))
            {
                do
                {
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ulong)(ctx->GetU32(5)) + (ulong)(7));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 8, (ulong)(ctx->GetU32(5)));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(5)) + (ulong)(8))));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ulong)(ctx->GetU32(2)) + (ulong)(7));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ulong)(ctx->GetU32(2)));
                    Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(2)) + (ulong)(8), (ulong)(ctx->GetU32(4)));
                    ctx->SetS32(5, (ctx->GetS32(5)) + (12));
                    ctx->SetS32(2, (ctx->GetS32(2)) + (12));
                } while (ctx->GetU64(5) != ctx->GetU64(3));
            }
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(17)) + (ulong)(0))));
            ctx->SetU64(16, (ulong)(ctx->GetU64(2)) + (ulong)(ctx->GetU64(0)));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ulong)(ctx->GetU32(17)) + (ulong)(4))));
            if (ctx->GetU64(3) < ctx->GetU64(5)) { ctx->SetU64(2, 1UL); } else { ctx->SetU64(2, 0UL); }
            ctx->SetU64(4, (ulong)(ctx->GetU64(3)) + (ulong)(ctx->GetU64(0)));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (ctx->GetS32(3)) + (12));
                do
                {
                    if (ctx->GetU64(3) < ctx->GetU64(5)) { ctx->SetU64(2, 1UL); } else { ctx->SetU64(2, 0UL); }
                    ctx->SetS32(3, (ctx->GetS32(3)) + (12));
                } while (ctx->GetU64(2) != ctx->GetU64(0));
            }
            ctx->SetS32(2, 12);
            // A zero old start means there was no old buffer to pass on. r2 is set to 12 again
            // after the call because the callee may overwrite r2, and the multiply below needs it.
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, (ulong)0x40e9e8);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, 12);
            }
            // Rewrites the header as end = r16, start = r19 and limit = r19 + r20×12, so 6 slots
            // starting at 0x2000 give a limit of 0x2048.
            Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(17)) + (ulong)(4), (ulong)(ctx->GetU32(16)));
            var __prod_4000bdc8 = (long)(ctx->GetS32(20)) * (long)(ctx->GetS32(2));
            ctx->LO = (ulong)(int)__prod_4000bdc8;
            ctx->HI = (ulong)(int)(__prod_4000bdc8 >> 32);
            ctx->SetS32(3, (int)(ctx->LO));
            Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(17)) + (ulong)(0), (ulong)(ctx->GetU32(19)));
            ctx->SetS32(2, (ctx->GetS32(3)) + (ctx->GetS32(19)));
            Ps2Memory.Write32(ctx, ram, (ulong)(ctx->GetU32(17)) + (ulong)(8), (ulong)(ctx->GetU32(2)));
L1:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ulong)(ctx->GetU32(29)) + (ulong)(80)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ulong)(ctx->GetU32(29)) + (ulong)(64)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ulong)(ctx->GetU32(29)) + (ulong)(48)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ulong)(ctx->GetU32(29)) + (ulong)(32)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ulong)(ctx->GetU32(29)) + (ulong)(16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ulong)(ctx->GetU32(29)) + (ulong)(0)));
            ctx->SetS32(29, (ctx->GetS32(29)) + (96));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}

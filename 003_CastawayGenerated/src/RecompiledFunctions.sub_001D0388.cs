/*
 * Inserts one 36-byte element, copied from the value pointer in r6, before the position in r5
 * within a three-word array header at r4 (begin, end and capacity addresses at offsets 0, 4 and
 * 8). When end differs from capacity it builds a new last slot from the old last element, shifts
 * the elements in [pos, end-36) up one slot from the top down, copies the value into pos and bumps
 * end. Otherwise it sizes a new buffer from the element count, fills it as prefix, value, suffix,
 * calls a table function on each old element, releases the old buffer and rewrites all three
 * header words. Registers 16 to 21 and r31 are spilled on entry and restored on the shared exit.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Follows the emulated calling convention: arguments arrive in r4, r5 and r6, r29 is the stack
    /// pointer, and r31 holds the return address handed to OnReturn at the end.
    /// </summary>
    public static unsafe void sub_001D0388(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true the whole body is skipped, before the
        // stack pointer or any register is touched.
        if (RuntimeDispatcher.CheckEntry(0x001D0388u, ctx, ram)) return;
        // Opens a 144-byte frame, with full 128-bit saves of r16 to r21 at offsets 48 to 128 and a
        // 64-bit save of r31 at offset 32; offsets 0 and 16 are scratch words used later.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(18));
        // Adding register 0, the zero register, is a plain move: r17 keeps the insert position and
        // r18 the header address for the rest of the method.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(31));
        // r5 now holds the end address and r2 the capacity address; equal values mean no spare
        // slot, so control goes to the reallocation path.
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8))));
        bool __q0 = ctx->GetU64(5) == ctx->GetU64(2);
        // Set before the branch so both paths find the value pointer in r16.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        if (__q0) goto L_001D0478;
        // Picks the source address for the final copy, since the shift moves any element the value
        // pointer may point into. Value below pos keeps r6 as is; value in [pos, end) uses r6+36,
        // the slot that element will occupy after the shift; value at or past end keeps r6.
        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(17)) ? 1 : 0));
        bool __q1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked(4980736));
        if (!__q1) goto L_001D03D4;
        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(5)) ? 1 : 0));
        ctx->SetS32(6, ctx->GetS32(16) + 36);
        if (ctx->GetU64(2) == 0ul) {
            ctx->SetU64(6, ctx->GetU64(16));
        }
        // Reloads the constant because the compare just above overwrote r2 on this path; the
        // branch path already has it from the earlier assignment.
        ctx->SetS32(2, unchecked(4980736));
L_001D03D4:
        ctx->SetS32(4, ctx->GetS32(5) + -36);
        // The new slot's first word gets this constant rather than the source's first word; fields
        // at +4 (16 bits) and +8 to +32 are then copied one by one, with the FPU registers used
        // only as 32-bit carriers.
        ctx->SetS32(2, ctx->GetS32(2) + -32768);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(5), ctx->GetU32(2));
        ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(5) + 4), unchecked((ushort)ctx->GetU32(3)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 8), ctx->GetU32(2));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 12))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 12), ctx->GetU32(3));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 16))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 16), ctx->GetU32(2));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 20))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 20), ctx->GetU32(3));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 24)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 24), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 28)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 28), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 32)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 32), ctx->GetFpuBits(0));
        // Rereads end from the header; r3 starts at the element just copied and r4 at end, and the
        // shift is skipped when that element is the insert position itself.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4))));
        ctx->SetS32(3, ctx->GetS32(2) + -36);
        bool __q2 = ctx->GetU64(3) == ctx->GetU64(17);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        if (__q2) goto L_001D04F4;
// Backward shift: each pass moves r4 and r3 down one element and assigns the element at r3 to the
// one at r4, stopping after the source reaches pos. Example with elements at 0, 36 and 72, pos 0
// and end 108: 72 went to 108 above, then 36 goes to 72, then 0 goes to 36.
L_001D04AC:
        ctx->SetS32(4, ctx->GetS32(4) + -36);
        ctx->SetS32(3, ctx->GetS32(3) + -36);
        // The destination's first word is parked in stack slot 0 so that copying the whole 36
        // bytes does not change it.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4))));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU32(2));
        // The left/right load and store pairs move the 32 bytes at +0 to +31 as four doublewords
        // whatever their alignment; the word at +32 follows separately.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(3) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(3) + 15));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(3) + 8));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(3) + 23));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(3) + 16));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(3) + 31));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(3) + 24));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(4) + 7));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(4));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(4) + 15));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(4) + 8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(4) + 23));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(4) + 16));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)(ctx->GetU32(4) + 31));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)(ctx->GetU32(4) + 24));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 32))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 32), ctx->GetU32(2));
        // Puts the parked first word back, so an assignment changes every byte of the destination
        // except its first word.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29))));
        bool __q4 = ctx->GetU64(3) == ctx->GetU64(17);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4), ctx->GetU32(2));
        if (!__q4) goto L_001D04AC;
L_001D04F4:
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(6) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(6));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(6) + 15));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(6) + 8));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(6) + 23));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(6) + 16));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(6) + 31));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(6) + 24));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(17) + 7));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(17));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(17) + 15));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(17) + 8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)(ctx->GetU32(17) + 23));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)(ctx->GetU32(17) + 16));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (uint)(ctx->GetU32(17) + 31));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (uint)(ctx->GetU32(17) + 24));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 32))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 32), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17), ctx->GetU32(3));
        // Growing end by one element stride is the last write of the in-place path.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4))));
        ctx->SetS32(2, ctx->GetS32(2) + 36);
        // The flag is always 1, so this path always jumps to the shared exit and never runs the
        // reallocation code.
        int __restart = 1;
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 4), ctx->GetU32(2));
        if (__restart != 0) goto L_001D0ABC;
L_001D0478:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18))));
        // r3 is built from two halves into one 32-bit multiplier.
        ctx->SetS32(3, unchecked(954400768));
        ctx->SetU64(3, ctx->GetU64(3) | 36409ul);
        ctx->SetS32(21, 1);
        // r2 becomes the byte span end minus begin.
        ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(2));
        { long __tmp = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)__tmp; ctx->HI = (ulong)(int)(__tmp >> 32); ctx->SetS32(2, unchecked((int)__tmp)); }
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        // The new capacity in elements is twice the count, or 1 when the array is empty; count 2
        // gives 4, count 0 gives 1.
        ctx->SetS32(3, (int)((uint)ctx->GetU32(2) << 1));
        if (ctx->GetU64(2) != 0ul) {
            ctx->SetU64(21, ctx->GetU64(3));
        }
        // A zero capacity skips the call and uses zero as the new base.
        bool __q22 = ctx->GetU64(21) == ctx->GetU64(0);
        ctx->SetS32(4, unchecked(36));
        if (__q22) goto L_001D05D8;
        ctx->SetS32(5, unchecked(4915200));
        { long __tmp = (long)ctx->GetS32(21) * (long)ctx->GetS32(4); ctx->LO = (ulong)(int)__tmp; ctx->HI = (ulong)(int)(__tmp >> 32); }
        ctx->SetS32(8, unchecked(4915200));
        ctx->SetS32(5, ctx->GetS32(5) + 19088);
        ctx->SetS32(8, ctx->GetS32(8) + 19096);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->LO);
        // r4 to r9 are the arguments of the call and r31 the address it returns through.
        ctx->SetU64(31, 0x001D0554ul);
        ctx->SetS32(9, 209);
        sub_003C0748(ctx, ram);
        int __restart2 = 1;
        // The call's r2 result becomes the new buffer base in r19, which is later stored as begin.
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        if (__restart2 != 0) goto L_001D05E4;
L_001D05D8:
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
L_001D05E4:
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18))));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        bool __q44 = ctx->GetU64(5) == ctx->GetU64(17);
        ctx->SetS32(8, unchecked(4980736));
        if (__q44) goto L_001D0678;
        ctx->SetS32(7, ctx->GetS32(8) + -32768);
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
L_001D0660:
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4), ctx->GetU32(7));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(4) + 4), unchecked((ushort)ctx->GetU32(2)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 8), ctx->GetU32(3));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 12))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 12), ctx->GetU32(2));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 16))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16), ctx->GetU32(3));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 20))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 20), ctx->GetU32(2));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 24)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 24), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 28)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 28), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 32)));
        // Both cursors advance one element stride per pass; the loop stops when the source reaches
        // pos, so an insert at begin copies nothing here.
        ctx->SetS32(5, ctx->GetS32(5) + 36);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 32), ctx->GetFpuBits(0));
        bool __q46 = ctx->GetU64(5) == ctx->GetU64(6);
        ctx->SetS32(4, ctx->GetS32(4) + 36);
        if (!__q46) goto L_001D0660;
L_001D0678:
        ctx->SetS32(7, ctx->GetS32(8) + -32768);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4), ctx->GetU32(7));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(4) + 4), unchecked((ushort)ctx->GetU32(2)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 8), ctx->GetU32(3));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 12), ctx->GetU32(2));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 16), ctx->GetU32(3));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 20), ctx->GetU32(2));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 24)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 24), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 28)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 28), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 32)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 32), ctx->GetFpuBits(0));
        // Copies the suffix [pos, end) after the new element; r6 starts one slot past it and ends
        // one slot past the last copy.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4))));
        bool __q52 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetS32(6, ctx->GetS32(4) + 36);
        if (__q52) goto L_001D0984;
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
L_001D096C:
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(6), ctx->GetU32(7));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(6) + 4), unchecked((ushort)ctx->GetU32(2)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 8), ctx->GetU32(3));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 12))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 12), ctx->GetU32(2));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 16))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 16), ctx->GetU32(3));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 20))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 20), ctx->GetU32(2));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 24)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 24), ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 28)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 28), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 32)));
        ctx->SetS32(5, ctx->GetS32(5) + 36);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 32), ctx->GetFpuBits(0));
        bool __q54 = ctx->GetU64(5) == ctx->GetU64(4);
        ctx->SetS32(6, ctx->GetS32(6) + 36);
        if (!__q54) goto L_001D096C;
L_001D0984:
        ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18))));
        ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4))));
        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(17)) ? 1 : 0));
        bool __q56 = ctx->GetU64(2) == ctx->GetU64(0);
        // r20 keeps the new end, since r6 is not preserved across the calls below.
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        if (__q56) goto L_001D0A84;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16))));
L_001D09AC:
        ctx->SetS32(5, unchecked(2));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12))));
        uint __t0 = ctx->GetU32(3);
        ctx->SetU64(31, 0x001D06A4ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__t0, ctx, ram);
        // Stepping and testing after each call stops the loop at the first address not below the
        // old end.
        ctx->SetS32(16, ctx->GetS32(16) + 36);
        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(17)) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L_001D0A84;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16))));
        goto L_001D09AC;
L_001D0A84:
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18))));
        { bool __t1 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, unchecked(36));
        if (__t1) {
        goto L_001D0A98; } }
        ctx->SetU64(31, 0x001D06C8ul);
        sub_003C0540(ctx, ram);
L_001D0A98:
        ctx->SetS32(2, unchecked(36));
        // Rewrites the header: end becomes r20, begin the new base and capacity the base plus r21
        // times 36; example: base B with capacity 4 gives B+144.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 4), ctx->GetU32(20));
        { long __tmp = (long)ctx->GetS32(21) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)__tmp; ctx->HI = (ulong)(int)(__tmp >> 32); ctx->SetS32(3, unchecked((int)__tmp)); }
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18), ctx->GetU32(19));
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(19));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 8), ctx->GetU32(2));
L_001D0ABC:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

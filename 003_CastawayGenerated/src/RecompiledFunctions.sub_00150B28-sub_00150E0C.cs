/*
 * These routines work on emulated console RAM through a shared CpuContext, taking arguments in
 * registers such as $4 and $f12 and returning to the address in $31. sub_00150B28 walks an array
 * of eight-byte slots belonging to the structure in $4. For each slot it first applies any change
 * flagged in a bitmask byte, then, if the slot holds an object, makes a chain of indirect calls
 * through that object's function table, passing the float from $f12. sub_00150DD8 zeroes the start
 * of a structure and loads $3 and $5 through $9 with pointers to its later fields. It then hands
 * over to sub_00150E0C, which zeroes those fields and returns the structure pointer in $2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// 0x00150b28
    /// </summary>
    public static unsafe void sub_00150B28(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns before the prologue, so nothing is
        // saved, $29 is untouched and OnReturn is not called here. Otherwise $16-$22 are saved as
        // 128-bit values, with $31 and $f20, and restored from the same offsets of the 144-byte
        // frame. Every indirect call uses a pair read from a function table: a signed halfword
        // added to the object pointer to form $4, and the target word four bytes later. $f20 keeps
        // the float argument across calls so it can be passed back in $f12 on each pass.
        if (RuntimeDispatcher.CheckEntry(0x150B28, ctx, ram)) return;
        // sp -= 144
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -144));
        // store quadword (quad) $18 -> [$29+80]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        // store quadword (quad) $19 -> [$29+64]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        // $18 <- $4 + $0
        ctx->SetU64(18, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
        // store word (float) $f20 -> [$29+128]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetFpuBits(20));
        // $19 <- $0 + $0
        ctx->SetU64(19, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
        // store quadword (quad) $16 -> [$29+112]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        // store quadword (quad) $17 -> [$29+96]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        // store quadword (quad) $20 -> [$29+48]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        // store quadword (quad) $21 -> [$29+32]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        // store quadword (quad) $22 -> [$29+16]
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22));
        // store doubleword (double) $31 -> [$29]
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // $2 <- [$18+4]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
        // $f20 <- $f12
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        // branch less-than-or-equal-zero -> epilogue
        if (ctx->GetS64(2) > 0)
        {
        // $2 <- 0x00510000
        ctx->SetS32(2, (int)(5308416u));
        // $21 <- -1
        ctx->SetS32(21, (int)(-1));
        // $22 <- $2 + 0x00004D30
        ctx->SetS32(22, (int)(ctx->GetS32(2) + 19760));
        // $20 <- $0 + $0
        ctx->SetU64(20, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
        // Each pass handles slot i, held in $19, with $20 = i*8. $17 is the slot at [$18+28] +
        // i*8, whose first word is an id (-1, kept in $21, means empty) and whose second word is
        // an object. The matching pending entry is at [$18+44] + i*8. The mask is (1 << i) & 0xFF,
        // so only slots 0 to 7 can take the pending path. For i = 3 the mask is 8, and a flags
        // byte of 0x0A is reset to 0x02. For i = 8 the mask is 0 and the step is skipped. Every
        // path re-reads the count from [$18+4] before the test, so a count changed by a callee
        // bounds the next pass.
        do {
        // $2 <- 1
        ctx->SetS32(2, (int)(1));
        // $3 <- [$18+28]
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28)));
        // $2 <- $2 << $19
        ctx->SetS32(2, (int)((ctx->GetU32(2) << ((int)(ctx->GetU32(19) & 31)))));
        // load byte (byte) $5 <- [$18+60]
        ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 60));
        // $4 <- $2 & 0xFF
        ctx->SetU64(4, ctx->GetU64(2) & unchecked((ulong)255));
        // $2 <- $5 & $4
        ctx->SetU64(2, (ulong)((ctx->GetU64(5) & ctx->GetU64(4))));
        // $17 <- $3 + $20
        ctx->SetS32(17, (int)(ctx->GetS32(3) + ctx->GetS32(20)));
        // branch == 0 -> reload slot
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
        // $2 <- ~($0 | $4)
        ctx->SetU64(2, (ulong)(~((ctx->GetU64(0) | ctx->GetU64(4)))));
        // $3 <- [$18+44]
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44)));
        // $2 <- $5 & $2
        ctx->SetU64(2, (ulong)((ctx->GetU64(5) & ctx->GetU64(2))));
        // store byte (byte) $2 -> [$18+60]
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 60, (byte)ctx->GetU32(2));
        // $3 <- $3 + $20
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(20)));
        // $2 <- [$17]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // $16 <- [$3]
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        // branch == $21
        if (ctx->GetU64(2) != ctx->GetU64(21))
        {
        // $3 <- -1
        ctx->SetS32(3, (int)(-1));
        // branch == $16
        if (ctx->GetU64(2) != ctx->GetU64(16))
        {
        // load word (int) $5 <- [$17+4]
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
        // branch == 0
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
        // $2 <- [$5+104]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 104)));
        // $4 <- [$2+40]
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40));
        // $3 <- [$2+44]
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44)));
        // $31 <- 0x00150be0
        ctx->SetU64(31, 1379296u);
        // $4 <- $5 + $4
        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
        // jalr $3
        RuntimeDispatcher.CallIndirect((uint)ctx->GetU32(3), ctx, ram);
        // store word (int) $0 -> [$17+4]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
        }
        }
        }
        // $3 <- -1
        ctx->SetS32(3, (int)(-1));
        // branch == $16
        if (ctx->GetU64(16) == ctx->GetU64(3))
        {
        // store word (int) $21 -> [$17]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(21));
        // store word (int) $0 -> [$17+4]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
        }
        else
        {
        // $2 <- [$17]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // $4 <- $19 << 4
        ctx->SetS32(4, (int)((ctx->GetU32(19) << 4)));
        // releaseOld means a call through the table at [object+16] has been prepared in $3
        // (target), $4 (offset object pointer) and $5 (= 3), and must be made once the branches
        // below join. It starts false because the pending entry's object word may be zero.
        bool releaseOld = false;
        // clearPending starts true so the pending entry's object word is zeroed after the swap.
        // Only the null-lookup branch turns it off.
        bool clearPending = true;
        // branch == $16
        if (ctx->GetU64(2) != ctx->GetU64(16))
        {
        // $3 <- [$18+12]
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12)));
        // $5 <- $16 << 2
        ctx->SetS32(5, (int)((ctx->GetU32(16) << 2)));
        // $3 <- $3 + $4
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
        // $2 <- [$3]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        // $2 <- $2 + $5
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(5)));
        // $6 <- [$2]
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        // branch == 0
        if (ctx->GetU64(6) == ctx->GetU64(0))
        {
        // The object is looked up as [[$18+12] + i*16] + pending id * 4. For example, with i = 2
        // and pending id 5, the pointer is read from [[$18+12]+32] and the object from that
        // pointer plus 20. When the object is null, nothing is installed and no call is made. The
        // slot keeps its old id, though its object word may already have been zeroed above, and
        // the pending object word is left as it was. The flag bit was already cleared, so this
        // pass does not try again.
        clearPending = false;
        }
        else
        {
        // store word (int) $16 -> [$17]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
        // store word (int) $6 -> [$17+4]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(6));
        // $2 <- [$18+44]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44)));
        // $3 <- [$6+104]
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 104)));
        // $2 <- $2 + $20
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(20)));
        // $16 <- word [$2+4]
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4)));
        // $4 <- [$3+32]
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
        // $2 <- [$3+36]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36)));
        // $5 <- $16 + $0
        ctx->SetU64(5, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
        // $31 <- 0x00150c48
        ctx->SetU64(31, 1379400u);
        // $4 <- $6 + $4
        ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
        // jalr $2
        RuntimeDispatcher.CallIndirect((uint)ctx->GetU32(2), ctx, ram);
        // $5 <- 3
        ctx->SetS32(5, (int)(3));
        // branch == 0
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
        // $2 <- [$16+16]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16)));
        // $4 <- [$2+8]
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
        // $3 <- [$2+12]
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12)));
        // $4 <- $16 + $4
        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
        // The deferred call acts on the pending entry's object word, which was read into $16
        // before the install call and also passed to that call in $5. Its table is at [$16+16],
        // with the offset halfword at +8 and the target at +12. When that word is zero, releaseOld
        // stays false and only the word is cleared.
        releaseOld = true;
        }
        }
        }
        // branch == $16
        else if (ctx->GetU64(16) == ctx->GetU64(3))
        {
        // store word (int) $21 -> [$17]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(21));
        // store word (int) $0 -> [$17+4]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
        clearPending = false;
        }
        else
        {
        // $2 <- [$18+44]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44)));
        // $2 <- $2 + $20
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(20)));
        // $6 <- word [$2+4]
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4)));
        // $5 <- 3
        ctx->SetS32(5, (int)(3));
        // branch == 0
        if (ctx->GetU64(6) != ctx->GetU64(0))
        {
        // $2 <- [$6+16]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 16)));
        // $4 <- [$2+8]
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
        // $3 <- [$2+12]
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12)));
        // $4 <- $6 + $4
        ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
        // Reached when the slot already holds the pending id. No object is installed, but a
        // nonzero pending object word still gets the same deferred call with $5 = 3 through its
        // table at [$6+16], as in the install path.
        releaseOld = true;
        }
        }
        // The deferred call relies on $3, $4 and $5 exactly as the branch that set releaseOld left
        // them, so nothing between may change those registers. $31 is set first, to the address at
        // which the original code resumed after the call.
        if (releaseOld)
        {
        // $31 <- 0x00150c98
        ctx->SetU64(31, 1379480u);
        // jalr $3
        RuntimeDispatcher.CallIndirect((uint)ctx->GetU32(3), ctx, ram);
        }
        // Runs on both the install path and the same-id path, after the deferred call has already
        // received the object in $4. The address [$18+44] + i*8 + 4 is recomputed because $2 was
        // overwritten by the calls. After this, the per-slot step below starts only if the slot's
        // id is not -1 and its object word is nonzero. It passes the result of sub_00346710 to
        // sub_00346758 and keeps the result in $16. It then calls the object's table at [obj+104]:
        // entry +56 with $16, +48 with the float, and +88 when [[$22+376]+4] is nonzero. Next come
        // +72 with [$18+64] + i*16, sub_0030D118 with the object plus 8 when $16 is nonzero, and
        // finally +56 again with $5 = 0.
        if (clearPending)
        {
        // $2 <- [$18+44]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44)));
        // $2 <- $2 + $20
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(20)));
        // store word (int) $0 -> [$2+4]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
        }
        }
        }
        // $2 <- [$17]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // branch == $21
        if (ctx->GetU64(2) == ctx->GetU64(21))
        {
        // $2 <- [$18+4]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
        }
        else
        {
        // $2 <- [$17+4]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
        // branch == 0
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        // $2 <- [$18+4]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
        }
        else
        {
        // $31 <- 0x00150ccc
        ctx->SetU64(31, 1379532u);
        // call 0x00346710
        sub_00346710(ctx, ram);
        // $31 <- 0x00150cd4
        ctx->SetU64(31, 1379540u);
        // $4 <- $2 + $0
        ctx->SetU64(4, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
        // call 0x00346758
        sub_00346758(ctx, ram);
        // $6 <- [$17+4]
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
        // $16 <- $2 + $0
        ctx->SetU64(16, (ulong)((ctx->GetU64(2) + ctx->GetU64(0))));
        // $5 <- $16 + $0
        ctx->SetU64(5, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
        // $2 <- [$6+104]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 104)));
        // $4 <- [$2+56]
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56));
        // $3 <- [$2+60]
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60)));
        // $31 <- 0x00150cf4
        ctx->SetU64(31, 1379572u);
        // $4 <- $6 + $4
        ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
        // jalr $3
        RuntimeDispatcher.CallIndirect((uint)ctx->GetU32(3), ctx, ram);
        // $5 <- [$17+4]
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
        // $f12 <- $f20
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        // $2 <- [$5+104]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 104)));
        // $4 <- [$2+48]
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48));
        // $3 <- [$2+52]
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52)));
        // $31 <- 0x00150d10
        ctx->SetU64(31, 1379600u);
        // $4 <- $5 + $4
        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
        // jalr $3
        RuntimeDispatcher.CallIndirect((uint)ctx->GetU32(3), ctx, ram);
        // $5 <- [$22+376]
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 376)));
        // $6 <- [$17+4]
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
        // branch == 0
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
        // $5 <- word [$5+4]
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)));
        // branch == 0
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
        // $2 <- [$6+104]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 104)));
        // $4 <- [$2+88]
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 88));
        // $3 <- [$2+92]
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 92)));
        // $31 <- 0x00150d3c
        ctx->SetU64(31, 1379644u);
        // $4 <- $6 + $4
        ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
        // jalr $3
        RuntimeDispatcher.CallIndirect((uint)ctx->GetU32(3), ctx, ram);
        // $6 <- [$17+4]
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
        }
        }
        // $3 <- $19 << 4
        ctx->SetS32(3, (int)((ctx->GetU32(19) << 4)));
        // $5 <- [$18+64]
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64)));
        // $2 <- [$6+104]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 104)));
        // $5 <- $5 + $3
        ctx->SetS32(5, (int)(ctx->GetS32(5) + ctx->GetS32(3)));
        // $4 <- [$2+72]
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 72));
        // $3 <- [$2+76]
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76)));
        // $31 <- 0x00150d60
        ctx->SetU64(31, 1379680u);
        // $4 <- $6 + $4
        ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
        // jalr $3
        RuntimeDispatcher.CallIndirect((uint)ctx->GetU32(3), ctx, ram);
        // branch == 0
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
        // $6 <- [$17+4]
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
        }
        else
        {
        // $5 <- [$17+4]
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
        // $4 <- $16 + $0
        ctx->SetU64(4, (ulong)((ctx->GetU64(16) + ctx->GetU64(0))));
        // $31 <- 0x00150d78
        ctx->SetU64(31, 1379704u);
        // $5 <- $5 + 8
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 8));
        // call 0x0030d118
        sub_0030D118(ctx, ram);
        // $6 <- [$17+4]
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
        }
        // $5 <- $0 + $0
        ctx->SetU64(5, (ulong)((ctx->GetU64(0) + ctx->GetU64(0))));
        // $2 <- [$6+104]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 104)));
        // $4 <- [$2+56]
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56));
        // $3 <- [$2+60]
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60)));
        // $31 <- 0x00150d94
        ctx->SetU64(31, 1379732u);
        // $4 <- $6 + $4
        ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
        // jalr $3
        RuntimeDispatcher.CallIndirect((uint)ctx->GetU32(3), ctx, ram);
        // $2 <- [$18+4]
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
        }
        }
        // $19 <- $19 + 1
        ctx->SetS32(19, (int)(ctx->GetS32(19) + 1));
        // $2 <- $19 < $2 ? 1 : 0
        ctx->SetU64(2, (ulong)((ctx->GetS64(19) < ctx->GetS64(2) ? 1 : 0)));
        // $20 <- $20 + 8
        ctx->SetS32(20, (int)(ctx->GetS32(20) + 8));
        // branch != 0 -> loop
        } while (ctx->GetU64(2) != ctx->GetU64(0));
        }
        // $16 <- [$29+112]
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        // $17 <- [$29+96]
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // $18 <- [$29+80]
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // $19 <- [$29+64]
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // $20 <- [$29+48]
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // $21 <- [$29+32]
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // $22 <- [$29+16]
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // load doubleword (double) $31 <- [$29]
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // load word (float) $f20 <- [$29+128]
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128));
        // sp += 144
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 144));
        // By this point the epilogue has restored $31 and every saved register and moved $29 back
        // up by 144. Control returns through the dispatcher to the caller's address in $31. Both
        // the empty-count path and the loop exit arrive here.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// 0x00150dd8
    /// </summary>
    public static unsafe void sub_00150DD8(CpuContext* ctx, byte* ram)
    {
        // Zeroes the words at offsets 0, 4, 8, 20 and 24 and the bytes at 16 and 36 of the
        // structure in $4. It also sets $3, $5, $6, $7, $8 and $9 to $4 plus 20, 40, 60, 76, 92
        // and 108. sub_00150E0C takes those registers as its arguments, so they must be set before
        // the call. This method leaves $31 as it received it, so the OnReturn at the end of
        // sub_00150E0C returns straight to this method's caller, and nothing runs here after the
        // call.
        if (RuntimeDispatcher.CheckEntry(0x150DD8, ctx, ram)) return;
        // store word (int) $0 -> [$4]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        // $3 <- $4 + 20
        ctx->SetS32(3, (int)(ctx->GetS32(4) + 20));
        // store word (int) $0 -> [$4+4]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
        // $5 <- $4 + 40
        ctx->SetS32(5, (int)(ctx->GetS32(4) + 40));
        // store word (int) $0 -> [$4+8]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
        // $6 <- $4 + 60
        ctx->SetS32(6, (int)(ctx->GetS32(4) + 60));
        // store byte (byte) $0 -> [$4+16]
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 16, (byte)ctx->GetU32(0));
        // $7 <- $4 + 76
        ctx->SetS32(7, (int)(ctx->GetS32(4) + 76));
        // store word (int) $0 -> [$4+20]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetU32(0));
        // $8 <- $4 + 92
        ctx->SetS32(8, (int)(ctx->GetS32(4) + 92));
        // store byte (byte) $0 -> [$3+16]
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 16, (byte)ctx->GetU32(0));
        // $9 <- $4 + 108
        ctx->SetS32(9, (int)(ctx->GetS32(4) + 108));
        // store word (int) $0 -> [$3+4]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
        // call 0x00150e0c
        sub_00150E0C(ctx, ram);
    }

    /// <summary>
    /// 0x00150e0c
    /// </summary>
    public static unsafe void sub_00150E0C(CpuContext* ctx, byte* ram)
    {
        // Entered from sub_00150DD8, the stores zero $4+28 through $3. They clear the group at 40
        // (words 40, 44, 48 and the byte at 56) and the groups at 60, 76, 92 and 108 (each group's
        // base word and the words at +4 and +8). Together with the stores before the call, the
        // 20-byte groups at 0, 20 and 40 end with words +0, +4, +8 and the byte at +16 zeroed. The
        // 16-byte groups from 60 to 108 end with words +0, +4 and +8 zeroed. Word +12 of each
        // group is never written. Called directly, it depends on the caller having set $3 and
        // $5-$9.
        if (RuntimeDispatcher.CheckEntry(0x150E0C, ctx, ram)) return;
        // sp -= 112
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
        // store word (int) $0 -> [$3+8]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(0));
        // $2 <- $4 + $0
        ctx->SetU64(2, (ulong)((ctx->GetU64(4) + ctx->GetU64(0))));
        // store word (int) $0 -> [$4+40]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40, ctx->GetU32(0));
        // store byte (byte) $0 -> [$5+16]
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 16, (byte)ctx->GetU32(0));
        // store word (int) $0 -> [$5+4]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(0));
        // store word (int) $0 -> [$5+8]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(0));
        // store word (int) $0 -> [$4+60]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 60, ctx->GetU32(0));
        // store word (int) $0 -> [$6+8]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetU32(0));
        // store word (int) $0 -> [$6+4]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(0));
        // store word (int) $0 -> [$4+76]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 76, ctx->GetU32(0));
        // store word (int) $0 -> [$7+8]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8, ctx->GetU32(0));
        // store word (int) $0 -> [$7+4]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetU32(0));
        // store word (int) $0 -> [$4+92]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 92, ctx->GetU32(0));
        // store word (int) $0 -> [$8+8]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8, ctx->GetU32(0));
        // store word (int) $0 -> [$8+4]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4, ctx->GetU32(0));
        // store word (int) $0 -> [$4+108]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 108, ctx->GetU32(0));
        // store word (int) $0 -> [$9+8]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 8, ctx->GetU32(0));
        // store word (int) $0 -> [$9+4]
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 4, ctx->GetU32(0));
        // sp += 112
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        // $29 is back at its entry value, since the 112-byte frame holds no stores. $2 is the
        // structure pointer copied from $4 at entry. When reached through sub_00150DD8, this
        // return goes to that method's caller.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Runs one guest routine over the emulated register file in ctx and the guest memory in ram. It
 * takes three pointers in r4, r5 and r6 (called arg0, arg1 and arg2 below, and kept in r18, r16
 * and r30). A first lookup via sub_00255750 must succeed. The halfword at arg2+2 then selects mode
 * 0, 1, 2, 3 or 4: mode 2 steps a stored coordinate pair through a direction table, and the other
 * modes locate a 60-byte record in r20 and may add a transformed offset. Successful paths pass the
 * pair, an orientation r22, flags and pointers to sub_002396E0, use its result to drive several
 * sub_00215D90 calls, and return it in r2. Every error path stores a code at arg0+72, calls a
 * handler and returns -1, and every exit leaves through the shared epilogue at L39.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

/// <summary>
/// Statically recompiled MIPS functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs are guest registers: r4, r5 and r6 hold the three pointers, r29 is the guest stack
    /// pointer and r31 the return address. The result goes back in r2. It is -1 after any error
    /// path through L17. Otherwise it is the value sub_002396E0 returned, which is kept in r21
    /// until the end.
    /// </summary>
    public static void sub_00238B88(CpuContext* ctx, byte* ram)
    {
        // 2329480 is 0x00238B88, this function's own guest address. When CheckEntry reports true,
        // the body is skipped and control returns before any frame is built.
        if (RuntimeDispatcher.CheckEntry(2329480u, ctx, ram))
        {
            return;
        }

        // Allocates a 368-byte frame; sp+N below means r29+N. Slots 0..7 hold a coordinate pair,
        // 16..136 hold scratch vectors and float blocks, 144..184 hold call arguments and saved
        // values, and 192..360 hold spilled registers. Every exit must undo this at L39.
        ctx->SetS32(29, ctx->GetS32(29) + -368);
        // Callee-saved r16-r23 and r30 are spilled as full 128-bit values so the epilogue can
        // restore them exactly. Their slots lie above 184, so none of the scratch use below
        // overlaps them.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(17));
        // Adding r0, which always reads zero, is a plain register move. Here arg1 goes to r16;
        // below, arg0 goes to r18 and arg2 to r30, where they outlive the many calls.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(30));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(19));
        ctx->SetU64(30, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(23));
        // r31 must be kept because every call below overwrites it with a new return address.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU64(31));
        // f20 and f21 are reused as scratch later (rotation inputs and a 0.0 constant), so their
        // bit patterns are saved here and reloaded at L39.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 360u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetFpuBits(20));
        // The first lookup calls sub_00255750 with the word at arg0+180 and the sign-extended
        // halfword at arg1+4. A zero result in r2 counts as failure and leads to error code 21.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180u)));
        // Before each direct or indirect call, r31 is loaded with the guest address of the
        // following instruction, so the callee and RuntimeDispatcher.OnReturn see where execution
        // resumes.
        ctx->SetU64(31, 2329556ul);
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4u));
        sub_00255750(ctx, ram);
        // r17 keeps the lookup result for most of the body, although several later paths reuse r17
        // for other values.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        bool bc = ctx->GetU64(17) != ctx->GetU64(0);
        // r4 is set before the branch, so the failure path has the base 5308416 ready. Adding
        // 4294945024u to it wraps modulo 2^32, which acts as subtracting 22272.
        ctx->SetS32(4, 5308416);
        if (bc) goto L1;
        ctx->SetS32(2, 1);
        // Each error path stores a word at this same wrapped address before reporting its code.
        // Some paths store r6 instead of a literal 1, and r6 also holds 1 there.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
        ctx->SetS32(3, 21);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u)));
        // The flag is the constant 1, so this jump to the shared error exit L17 is unconditional.
        // r3 and r5 carry error code 21, and r2 carries the word at arg0+80 that L17 indexes.
        int __blez12 = 1;
        ctx->SetS32(5, 21);
        if (__blez12 != 0) goto L17;
    L1:
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(30) + 2u));
        ctx->SetS32(2, 2);
        bool bz = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(6, 1);
        if (bz) goto L2;
        // The Left/Right load and store pairs move eight bytes without any alignment requirement.
        // The doubleword at r17+196..203 is copied to sp+0..7, where it is later read as two
        // words, sp+0 and sp+4.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 203u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 196u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        // Mode 2 starts with r21 = 0 and keeps r19 = arg0+132. That pointer is later passed to
        // sub_00215868 and sub_00215D90.
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(18) + 132);
        ctx->SetS32(5, 1);
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 224u)));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2329656ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 172u, ctx->GetU32(6));
        // sub_00215868 is called with a pointer and a small key (1 here, 52 later). Each caller
        // reads a signed halfword from the address returned in r2; here that halfword becomes r22.
        sub_00215868(ctx, ram);
        // sp+176 = 0 makes the test at L45 skip the rotated-offset block, which needs a pointer in
        // that slot.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU32(0));
        // r4 is taken from r17 before r17 is cleared two lines later, so this second sub_00215868
        // call still queries the lookup object. The cleared r17 is later passed in r9 to
        // sub_002396E0.
        ctx->SetS32(4, ctx->GetS32(17) + 132);
        ctx->SetS32(5, 1);
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2329680ul);
        ctx->SetS32(22, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        sub_00215868(ctx, ram);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        // r5 points at sp+20, so the table targets step the second counter through r5 while sp+16
        // is accessed directly. Both counters start at zero.
        ctx->SetS32(5, ctx->GetS32(29) + 20);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
        // The halfword is reduced to its low three bits, giving an index from 0 to 7. The table
        // address is 4980736 - 20480 plus 4 times the index, so index 3 reads the word at offset
        // +12. The word found there is a guest code address.
        ctx->SetU64(3, ctx->GetU64(3) & 7ul);
        ctx->SetU64(2, ctx->GetU64(3) < 8ul ? 1ul : 0ul);
        bool b0 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
        if (b0) goto L11;
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + -20480);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        // Each table word is matched against the guest addresses that map to L3-L10. An unknown
        // target is handed to RuntimeDispatcher.JumpIndirect, and this function returns without
        // reaching its own epilogue.
        switch (ctx->GetU32(4))
        {
            case 2329736u: goto L3;
            case 2329748u: goto L4;
            case 2329764u: goto L5;
            case 2329776u: goto L6;
            case 2329788u: goto L7;
            case 2329800u: goto L8;
            case 2329816u: goto L9;
            case 2329828u: goto L10;
            default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
        }

    // The eight targets fall through into one another to build (dx, dy) in (sp+16, sp+20). L3
    // gives (1,-1), L4 (0,-1), L5 (1,1), L6 (1,0), L7 (-1,1), L8 (0,1), L9 (-1,-1) and L10 (-1,0).
    L3:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
    L4:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        int __b5 = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
        if (__b5 != 0) goto L11;
    L5:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
    L6:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
        int __b7 = 1;
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        if (__b7 != 0) goto L13;
    L7:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
    L8:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        int __b9 = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
        if (__b9 != 0) goto L11;
    L9:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
    L10:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
    L13:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
    L11:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 4);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
        ctx->SetS32(5, (int)ctx->GetU32(5) << 4);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
        int __b10 = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(5));
        // Mode 2 continues at L42 with r19, r21 = 0, r22 and sp+172/sp+176 already set.
        if (__b10 != 0) goto L42;
    L2:
        bool b1 = ctx->GetU64(3) != ctx->GetU64(6);
        ctx->SetS32(5, 1);
        if (b1) goto L14;
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(17) + 203u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(17) + 196u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        // r16 is overwritten with arg0+132; from here on the mode-1 path does not read arg1.
        ctx->SetS32(16, ctx->GetS32(18) + 132);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 224u)));
        ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU32(17));
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 172u, ctx->GetU32(6));
        ctx->SetU64(31, 2329952ul);
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00215868(ctx, ram);
        int __b11 = 1;
        ctx->SetS32(22, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        if (__b11 != 0) goto L42;
    L14:
        bool b2 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(2, 3);
        if (b2) goto L16;
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(30)));
        bool b3 = ctx->GetS64(3) < 0;
        ctx->SetS32(2, 5308416);
        if (!b3)
        {
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 7u));
            ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1ul : 0ul);
            bool b4 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (b4) goto L15;
        }
        ctx->SetS32(3, 8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294945024u, ctx->GetU32(6));
        ctx->SetS32(5, 8);
        int __blez13 = 1;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u)));
        if (__blez13 != 0) goto L17;
    L15:
        ctx->SetU64(31, 2330028ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001E38C8(ctx, ram);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(30)));
        ctx->SetS32(3, (int)ctx->GetU32(3) << 1);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(21, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
        // The record index must be non-negative and, compared unsigned, below a count derived from
        // the span between the words at r17+256 and r17+260. A failure gives error 27.
        bool b5 = ctx->GetS64(21) < 0;
        ctx->SetS32(4, 5308416);
        if (!b5)
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u)));
            // The span is multiplied by the constant built from -286392320 and 61167. The low 32
            // bits of the signed product, shifted right arithmetically by 2, form the bound. LO
            // and HI are updated too, so the guest multiply registers match the result.
            ctx->SetS32(3, -286392320);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 260u)));
            ctx->SetU64(3, ctx->GetU64(3) | 61167ul);
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            long mulResult;
            mulResult = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)mulResult;
            ctx->HI = (ulong)(int)(mulResult >> 32);
            ctx->SetS32(2, (int)mulResult);
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetU64(2, ctx->GetU64(21) < ctx->GetU64(2) ? 1ul : 0ul);
            bool b6 = ctx->GetU64(2) != ctx->GetU64(0);
            // r5 receives the base word from r17+256 before the branch, because L18 adds it to the
            // scaled index.
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            if (b6) goto L18;
            ctx->SetS32(4, 5308416);
        }
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
        ctx->SetS32(3, 27);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u)));
        int __blez14 = 1;
        ctx->SetS32(5, 27);
        if (__blez14 != 0) goto L17;
    L16:
        bool b7 = ctx->GetU64(3) != ctx->GetU64(2);
        if (b7)
        {
            // r2 = 4 prepares the mode-4 comparison at L12.
            ctx->SetS32(2, 4);
            goto L12;
        }

        ctx->SetS32(21, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(30)));
        bool b8 = ctx->GetS64(21) < 0;
        ctx->SetS32(2, 5308416);
        if (!b8)
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256u)));
            ctx->SetS32(3, -286392320);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 260u)));
            ctx->SetU64(3, ctx->GetU64(3) | 61167ul);
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            long mulResultB;
            mulResultB = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)mulResultB;
            ctx->HI = (ulong)(int)(mulResultB >> 32);
            ctx->SetS32(2, (int)mulResultB);
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetU64(2, ctx->GetU64(21) < ctx->GetU64(2) ? 1ul : 0ul);
            bool b9 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            if (b9) goto L18;
            ctx->SetS32(2, 5308416);
        }
        ctx->SetS32(3, 27);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294945024u, ctx->GetU32(6));
        ctx->SetS32(5, 27);
        int __blez15 = 1;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u)));
        if (__blez15 != 0) goto L17;
    L18:
        ctx->SetS32(2, 60);
        long mulResult1;
        mulResult1 = (long)ctx->GetS32(21) * (long)ctx->GetS32(2);
        ctx->LO = (ulong)(int)mulResult1;
        ctx->HI = (ulong)(int)(mulResult1 >> 32);
        ctx->SetS32(3, (int)mulResult1);
        int __b16 = 1;
        ctx->SetS32(20, ctx->GetS32(3) + ctx->GetS32(5));
        if (__b16 != 0) goto L20;
    L12:
        bool b7a = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, 5308416);
        if (b7a) goto L21;
        ctx->SetS32(3, 36);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294945024u, ctx->GetU32(6));
        ctx->SetS32(5, 36);
        int __blez16 = 1;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u)));
        if (__blez16 != 0) goto L17;
    L21:
        ctx->SetS32(21, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(30)));
        bool b10 = ctx->GetS64(21) < 0;
        ctx->SetS32(3, 27);
        if (!b10)
        {
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u)));
            ctx->SetS32(5, -286392320);
            ctx->SetU64(5, ctx->GetU64(5) | 61167ul);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8308u)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8304u)));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            long mulResult0;
            mulResult0 = (long)ctx->GetS32(2) * (long)ctx->GetS32(5);
            ctx->LO = (ulong)(int)mulResult0;
            ctx->HI = (ulong)(int)(mulResult0 >> 32);
            ctx->SetS32(2, (int)mulResult0);
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetU64(2, ctx->GetU64(21) < ctx->GetU64(2) ? 1ul : 0ul);
            bool b11 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
            if (b11) goto L19;
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, 27);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294945024u, ctx->GetU32(6));
        ctx->SetS32(5, 27);
        int __blez17 = 1;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u)));
        if (__blez17 != 0) goto L17;
    L19:
        ctx->SetS32(2, 60);
        // r20 = the word at r7+8304 plus index*60, the mode-4 form of the L18 address.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8304u)));
        long mulResult2;
        mulResult2 = (long)ctx->GetS32(21) * (long)ctx->GetS32(2);
        ctx->LO = (ulong)(int)mulResult2;
        ctx->HI = (ulong)(int)(mulResult2 >> 32);
        ctx->SetS32(2, (int)mulResult2);
        ctx->SetS32(20, ctx->GetS32(3) + ctx->GetS32(2));
    L20:
        bool b12 = ctx->GetU64(20) != ctx->GetU64(0);
        ctx->SetS32(4, 5308416);
        if (b12) goto L22;
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
        ctx->SetS32(3, 27);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u)));
        int __blez18 = 1;
        ctx->SetS32(5, 27);
        if (__blez18 != 0) goto L17;
    L22:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 28u)));
        ctx->SetU64(2, ctx->GetU64(2) & 4096ul);
        bool b13 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(17) + 132);
        if (b13) goto L24;
        ctx->SetU64(31, 2330400ul);
        ctx->SetS32(5, 1);
        sub_00215868(ctx, ram);
        ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 28u)));
        ctx->SetS32(2, ctx->GetS32(4) >> ((int)ctx->GetU32(3) & 31));
    L25:
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        bool b14 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, (int)ctx->GetU32(5) << 16);
        if (b14) goto L23;
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        ctx->SetU64(2, ctx->GetS64(3) < 7L ? 1ul : 0ul);
        bool b15 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(4) >> ((int)ctx->GetU32(3) & 31));
        if (b15) goto L25;
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)ctx->GetU32(5) << 16);
    L23:
        ctx->SetS32(2, ctx->GetS32(2) >> 16);
        ctx->SetS32(22, ctx->GetS32(2) + ctx->GetS32(3));
        int __b17 = 1;
        ctx->SetU64(22, ctx->GetU64(22) & 7ul);
        if (__b17 != 0) goto L26;
    L24:
        ctx->SetS32(4, ctx->GetS32(18) + 132);
        ctx->SetU64(31, 2330480ul);
        ctx->SetS32(5, 1);
        sub_00215868(ctx, ram);
        ctx->SetS32(22, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
    L26:
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 32u)));
        bool b16 = ctx->GetS64(4) < 0;
        ctx->SetS32(3, 954400768);
        if (b16) goto L30;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244u)));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240u)));
        ctx->SetU64(3, ctx->GetU64(3) | 36409ul);
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
        long mulResult3;
        mulResult3 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
        ctx->LO = (ulong)(int)mulResult3;
        ctx->HI = (ulong)(int)(mulResult3 >> 32);
        ctx->SetS32(2, (int)mulResult3);
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        // Because 1 is subtracted from the bound, the signed test index < bound-1 keeps index+1
        // below the bound. For example, a bound of 5 accepts indices 0 to 3.
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1ul : 0ul);
        bool b17 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(4) + 1);
        if (b17) goto L27;
        int __b19 = 1;
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        if (__b19 != 0) goto L28;
    L27:
        ctx->SetS32(2, 36);
        long mulResult4;
        mulResult4 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
        ctx->LO = (ulong)(int)mulResult4;
        ctx->HI = (ulong)(int)(mulResult4 >> 32);
        ctx->SetS32(4, (int)mulResult4);
        ctx->SetS32(19, ctx->GetS32(4) + ctx->GetS32(5));
    L28:
        bool b18 = ctx->GetU64(19) != ctx->GetU64(0);
        ctx->SetS32(4, 5308416);
        if (b18) goto L29;
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
        ctx->SetS32(3, 32);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u)));
        ctx->SetS32(5, 32);
    L17:
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 72u, (ushort)ctx->GetU32(3));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u)));
        uint t0 = ctx->GetU32(3);
        ctx->SetU64(31, 2330604ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        int __b20 = 1;
        ctx->SetS32(2, -1);
        if (__b20 != 0) goto L39;
    L29:
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(17) + 203u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(17) + 196u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u)));
        ctx->SetS32(2, ctx->GetS32(2) >> 17);
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        bool b19 = ctx->GetU64(2) != ctx->GetU64(0);
        if (b19) goto L31;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 28u)));
        goto L33;
    L31:
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        uint t1 = ctx->GetU32(2);
        ctx->SetU64(31, 2330668ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
        bool b20 = ctx->GetU64(2) == ctx->GetU64(0);
        // r16 is set to sp+32 before the branch so that it serves as the first argument of
        // sub_002622F8 below.
        ctx->SetS32(16, ctx->GetS32(29) + 32);
        if (b20) goto L32;
        ctx->SetS32(4, ctx->GetS32(17) + 132);
        ctx->SetU64(31, 2330688ul);
        ctx->SetS32(5, 1);
        sub_00215868(ctx, ram);
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(31, 2330700ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002622F8(ctx, ram);
        // The entry's floats at +28 and +24 go to sp+148 and sp+144, and a zero word goes to
        // sp+152. These three addresses follow sp+112 as the arguments of sub_002620E8.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 28u));
        ctx->SetS32(4, ctx->GetS32(29) + 112);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 24u));
        ctx->SetS32(5, ctx->GetS32(29) + 144);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetFpuBits(0));
        ctx->SetS32(6, ctx->GetS32(29) + 148);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(1));
        ctx->SetS32(7, ctx->GetS32(29) + 152);
        ctx->SetU64(31, 2330740ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetU32(0));
        sub_002620E8(ctx, ram);
        // With v = (sp+112, sp+116, sp+120), computes an affine transform into sp+96..104.
        // Component 0 is v0*[32] + v1*[48] + v2*[64] + [80]; component 1 uses offsets 36, 52, 68
        // and 84; component 2 uses 40, 56, 72 and 88. The interleaved loads only reuse float
        // registers that are already free.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(5, ctx->GetS32(29) + 96);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u));
        ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        ctx->F[8] = Ps2Float.Mul(ctx->F[7], ctx->F[8]);
        ctx->F[5] = Ps2Float.Mul(ctx->F[7], ctx->F[5]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
        ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[9]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
        ctx->F[6] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[7]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[9]);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[6]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[7]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetFpuBits(0));
        ctx->SetU64(31, 2330896ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetFpuBits(1));
        // sub_00262200 receives sp+16 and sp+96. The two words at sp+16 and sp+20 are then added
        // to the pair at sp+0/sp+4.
        sub_00262200(ctx, ram);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
    L32:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 28u)));
    L33:
        ctx->SetS32(19, ctx->GetS32(18) + 132);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU32(17));
        ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 224u)));
        ctx->SetU64(2, ctx->GetU64(2) & 2048ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 172u, ctx->GetU32(17));
        ctx->SetU64(17, ctx->GetU64(0) < ctx->GetU64(2) ? 1ul : 0ul);
        int __b21 = 1;
        ctx->SetS32(21, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 32u)));
        if (__b21 != 0) goto L42;
    L30:
        bool b21 = ctx->GetU64(20) != ctx->GetU64(0);
        if (!b21) goto L36;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 28u)));
        ctx->SetS32(2, ctx->GetS32(2) >> 17);
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        bool b22 = ctx->GetU64(2) != ctx->GetU64(0);
        if (!b22) goto L36;
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
        uint t2 = ctx->GetU32(2);
        ctx->SetU64(31, 2331012ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t2, ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        bool b23 = ctx->GetU64(5) != ctx->GetU64(0);
        if (!b23) goto L36;
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80u)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 472u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 476u)));
        uint t3 = ctx->GetU32(2);
        ctx->SetU64(31, 2331044ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t3, ctx, ram);
        bool b24 = ctx->GetU64(2) != ctx->GetU64(0);
        if (!b24) goto L36;
        ctx->SetU64(17, ctx->GetU64(2));
    L36:
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 203u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 196u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        ctx->SetS32(7, ctx->GetS32(17) + 132);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 180u, ctx->GetU32(7));
        ctx->SetS32(16, ctx->GetS32(29) + 16);
        ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetS32(5, 1);
        ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 224u)));
        ctx->SetFpuBits(20, ctx->GetU32(0));
        ctx->SetU64(31, 2331100ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 172u, ctx->GetU32(17));
        sub_00215868(ctx, ram);
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2331116ul);
        // r16 is cleared so the L41 calls receive 0 when the table call below returns zero.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002622F8(ctx, ram);
        // sub_00262170 receives sp+80, sp+0 and sp+156, and sp+156 holds 0.0.
        ctx->SetS32(23, ctx->GetS32(29) + 80);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 156u, ctx->GetFpuBits(20));
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 2331140ul);
        ctx->SetS32(6, ctx->GetS32(29) + 156);
        sub_00262170(ctx, ram);
        // If arg0's table call at +20 returns zero, r16 stays 0. Otherwise the call is repeated
        // and its result goes to sub_001DD428, whose result becomes r16. Either way r17 ends up as
        // sp+96 for the transform.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        uint t4 = ctx->GetU32(2);
        ctx->SetU64(31, 2331160ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t4, ctx, ram);
        bool b25 = ctx->GetU64(2) != ctx->GetU64(0);
        if (b25) goto L40;
        ctx->SetS32(17, ctx->GetS32(29) + 96);
        goto L41;
    L40:
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        uint t5 = ctx->GetU32(2);
        ctx->SetU64(31, 2331188ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t5, ctx, ram);
        ctx->SetU64(31, 2331196ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_001DD428(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(17, ctx->GetS32(29) + 96);
    L41:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2331220ul);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_001E1760(ctx, ram);
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(0));
        ctx->SetS32(16, ctx->GetS32(29) + 160);
        ctx->SetU64(31, 2331244ul);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_001E17F0(ctx, ram);
        ctx->SetS32(19, ctx->GetS32(18) + 132);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetFpuBits(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(29) + 164);
        ctx->SetS32(7, ctx->GetS32(29) + 168);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetFpuBits(20));
        ctx->SetU64(31, 2331276ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002620E8(ctx, ram);
        // Transforms v = (sp+96, sp+100, sp+104) by the block at sp+16 (rows at 16, 32 and 48,
        // translation at 64) into sp+128..136. It is the same pattern as the earlier transform,
        // with every matrix offset 16 bytes lower.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(4, ctx->GetS32(29) + 128);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
        ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
        ctx->F[8] = Ps2Float.Mul(ctx->F[7], ctx->F[8]);
        ctx->F[5] = Ps2Float.Mul(ctx->F[7], ctx->F[5]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
        ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[9]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
        ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
        ctx->F[6] = Ps2Float.Mul(ctx->F[4], ctx->F[6]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[3]);
        ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[7]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[9]);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[6]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[8]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[7]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(1));
        // The result is copied back over sp+96..104 (eight bytes via the unaligned pair, then the
        // third word) and added component-wise to the vector at sp+80..88.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 135u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 128u);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 103u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 96u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(3));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetFpuBits(1));
        ctx->SetU64(31, 2331504ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetFpuBits(2));
        // sub_00262200 is called with sp+128 and sp+80. Afterwards the first eight bytes of sp+128
        // become the coordinate pair at sp+0..7.
        sub_00262200(ctx, ram);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 135u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 128u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        // r17 again becomes the 2048 flag bit, as 0 or 1. If the word at record+52 is
        // non-negative, it is added to the halfword from sub_00215868 on the saved sp+180 pointer
        // to form r22, masked to 0-7. If it is negative, r22 keeps its earlier value.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 28u)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 52u)));
        ctx->SetU64(2, ctx->GetU64(2) & 2048ul);
        bool b26 = ctx->GetS64(3) < 0;
        ctx->SetU64(17, ctx->GetU64(0) < ctx->GetU64(2) ? 1ul : 0ul);
        if (b26) goto L42;
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 180u)));
        ctx->SetU64(31, 2331552ul);
        ctx->SetS32(5, 1);
        sub_00215868(ctx, ram);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 52u)));
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(22, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetU64(22, ctx->GetU64(22) & 7ul);
    L42:
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(30) + 4u));
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        bool b27 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 184u, ctx->GetU32(0));
        if (b27) goto L45;
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200u)));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196u)));
        ctx->SetS32(5, 1);
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
        ctx->SetS32(20, ctx->GetS32(7) - ctx->GetS32(6));
        ctx->SetU64(31, 2331628ul);
        ctx->SetS32(16, ctx->GetS32(3) - ctx->GetS32(2));
        sub_00215868(ctx, ram);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 184u, ctx->GetU32(3));
    L45:
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u)));
        bool b28 = ctx->GetU64(6) != ctx->GetU64(0);
        if (b28) goto L43;
        ctx->SetZ32(11, Ps2Memory.Read16(ctx, ram, ctx->GetU32(30) + 4u));
        goto L47;
    L43:
        bool b29 = ctx->GetS64(21) < 0;
        ctx->SetS32(3, 954400768);
        if (b29) goto L44;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 244u)));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 240u)));
        ctx->SetU64(3, ctx->GetU64(3) | 36409ul);
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
        long mulResult5;
        mulResult5 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
        ctx->LO = (ulong)(int)mulResult5;
        ctx->HI = (ulong)(int)(mulResult5 >> 32);
        ctx->SetS32(2, (int)mulResult5);
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(2, ctx->GetS64(21) < ctx->GetS64(2) ? 1ul : 0ul);
        bool b30 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(2, 36);
        if (b30) goto L46;
    L44:
        int __b22 = 1;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (__b22 != 0) goto L48;
    L46:
        ctx->SetS32(3, ctx->GetS32(21) + 1);
        long mulResult6;
        mulResult6 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
        ctx->LO = (ulong)(int)mulResult6;
        ctx->HI = (ulong)(int)(mulResult6 >> 32);
        ctx->SetS32(5, (int)mulResult6);
        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(4));
    L48:
        bool b31 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, 1);
        if (b31) goto L49;
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
        ctx->SetS32(4, ctx->GetS32(6) + 132);
        ctx->SetU64(31, 2331748ul);
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
        sub_00215868(ctx, ram);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->SetS32(2, 2);
        ctx->SetU64(3, ctx->GetU64(3) & 7ul);
        bool b32 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetFpuBits(1, ctx->GetFpuBits(0));
        if (b32) goto L52;
        // The orientation gives (f1, f0): 0 gives (f20, f21), 2 gives (-f21, f20), 4 gives (-f20,
        // -f21) and 6 gives (f21, -f20). Each pair is the previous one turned a quarter turn, and
        // odd values leave (0, 0).
        ctx->SetU64(2, ctx->GetS64(3) < 3L ? 1ul : 0ul);
        bool b33 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 4);
        if (!b33)
        {
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetFpuBits(1, ctx->GetFpuBits(20));
                goto L51;
            }

            goto L54;
        }

        bool b34 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, 6);
        if (b34) goto L53;
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
            ctx->F[0] = Ps2Float.Neg(ctx->F[20]);
            goto L56;
        }

        goto L54;
    L51:
        int __b23 = 1;
        ctx->SetFpuBits(0, ctx->GetFpuBits(21));
        if (__b23 != 0) goto L54;
    L52:
        ctx->SetFpuBits(0, ctx->GetFpuBits(20));
        int __b24 = 1;
        ctx->F[1] = Ps2Float.Neg(ctx->F[21]);
        if (__b24 != 0) goto L54;
    L53:
        ctx->F[1] = Ps2Float.Neg(ctx->F[20]);
        int __b25 = 1;
        ctx->F[0] = Ps2Float.Neg(ctx->F[21]);
        if (__b25 != 0) goto L54;
    L56:
        ctx->SetFpuBits(1, ctx->GetFpuBits(21));
    L54:
        ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[1]));
        ctx->SetS32(2, unchecked((int)ctx->GetFpuBits(2)));
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(3, unchecked((int)ctx->GetFpuBits(1)));
        ctx->SetS32(20, ctx->GetS32(20) + ctx->GetS32(2));
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
    L49:
        ctx->SetZ32(11, Ps2Memory.Read16(ctx, ram, ctx->GetU32(30) + 4u));
    L47:
        ctx->SetS32(3, 4784128);
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 172u)));
        ctx->SetS32(2, 4784128);
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u)));
        ctx->SetS32(11, (int)(ctx->GetU32(11) >> 2));
        ctx->SetU64(8, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(9, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(11, ctx->GetU64(11) & 1ul);
        ctx->SetU64(10, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(23, ctx->GetU64(3) + ctx->GetU64(0));
        // The words at 4784128+10276 and 4784128+10280 are cleared before the call and read after
        // it, so any nonzero value found there was stored during or after sub_002396E0. r23 keeps
        // the base for those reads.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10276u, ctx->GetU32(0));
        ctx->SetU64(31, 2331948ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 10280u, ctx->GetU32(0));
        sub_002396E0(ctx, ram);
        // The result r21 is kept as this function's return value. r17 then takes the result of
        // arg0's table call at +20, and sub_00215D90(arg0+132, 52, 0) is called.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u)));
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        uint t6 = ctx->GetU32(2);
        ctx->SetU64(31, 2331972ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t6, ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, 52);
        ctx->SetU64(31, 2331992ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00215D90(ctx, ram);
        ctx->SetS32(3, 1);
        // A result of 1 returns immediately when r17 is null. Otherwise the object at word
        // r17+1520 is used: the function at +100 of its table (the object's word at +0) is called
        // with r20, r16 and sp+184 converted to floats in f12, f13 and f14.
        if (ctx->GetU64(21) != ctx->GetU64(3)) goto L58;
        bool b35 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
        if (b35) goto L39;
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1520u)));
        ctx->SetFpuBits(12, ctx->GetU32(20));
        ctx->F[12] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(12)));
        ctx->SetFpuBits(13, ctx->GetU32(16));
        ctx->F[13] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(13)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184u));
        ctx->F[14] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(14)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96u));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100u)));
        uint t8 = ctx->GetU32(3);
        ctx->SetU64(31, 2332068ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t8, ctx, ram);
        int __b26 = 1;
        ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
        if (__b26 != 0) goto L39;
    L58:
        bool b36 = ctx->GetU64(17) != ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        if (!b36) goto L59;
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(30) + 4u));
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 1));
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        bool b37 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 10276u)));
        if (b37) goto L59;
        ctx->SetS32(2, 11);
        bool b38 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(2, 4784128);
        if (b38) goto L59;
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10280u)));
        bool b39 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(4, 2);
        if (b39) goto L60;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 232u)));
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18u));
        bool b40 = ctx->GetU64(3) != ctx->GetU64(4);
        if (b40)
        {
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            goto L59;
        }

        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80u)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
        uint t7 = ctx->GetU32(2);
        ctx->SetU64(31, 2332164ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t7, ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool b41 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        if (b41) goto L59;
        ctx->SetU64(31, 2332184ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // sub_001DCBA0 takes r17, and the word at +40 of its result is passed to sub_001AC038
        // along with the object in r16. A non-zero answer sets key 52 to 1 through sub_00215D90.
        sub_001DCBA0(ctx, ram);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 40u)));
        ctx->SetU64(31, 2332196ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001AC038(ctx, ram);
        bool b42 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        if (b42) goto L60;
        ctx->SetS32(5, 52);
        ctx->SetU64(31, 2332216ul);
        ctx->SetS32(6, 1);
        sub_00215D90(ctx, ram);
    L60:
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
    L59:
        ctx->SetU64(31, 2332228ul);
        ctx->SetS32(5, 52);
        sub_00215868(ctx, ram);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        bool b43 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(3, 4784128);
        if (!b43)
        {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 10276u)));
            ctx->SetS32(2, 1);
            bool b44 = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(3, 4784128);
            if (!b44)
            {
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(5, 52);
                ctx->SetU64(31, 2332272ul);
                ctx->SetS32(6, 2);
                sub_00215D90(ctx, ram);
                ctx->SetS32(3, 4784128);
            }
        }

        // Key 54 is set through sub_00215D90 to the halfword at +192 of the object at base+10280,
        // or to 0 when that word is zero. Both branches return r21.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10280u)));
        bool b45 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        if (b45) goto L62;
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192u));
        ctx->SetU64(31, 2332300ul);
        ctx->SetS32(5, 54);
        sub_00215D90(ctx, ram);
        int __b27 = 1;
        ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
        if (__b27 != 0) goto L39;
    L62:
        ctx->SetS32(5, 54);
        ctx->SetU64(31, 2332320ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00215D90(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
    L39:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 360u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 352u));
        ctx->SetS32(29, ctx->GetS32(29) + 368);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

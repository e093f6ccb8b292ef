/*
 * Finds a 208-byte record in an array whose base is the word at offset 76 of the object passed in
 * register 4, then resets that record unless it already holds the requested keys. The record index
 * has two sources. If the flag in register 5 shares a bit with the mask 0x200FF, the index is the
 * word at offset 8, kept only when that record's word at offset 56 overlaps the flag. Otherwise
 * the index is the word at offset 64 plus a slot 0 to 8, chosen when the flag exactly equals one
 * of the powers of two from 256 to 65536. If the record's words at 40 and 44 already match
 * registers 6 and 7, only offset 52 is updated. Otherwise the record is passed to sub_003F1188,
 * its fields are reset and sub_003F4828 is called on it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Recompiled from MIPS at 0x003F2C60
    public static unsafe void sub_003F2C60(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher returns true for this address, the whole body is skipped, including
        // the frame setup, so no register is saved or changed here.
        if (RuntimeDispatcher.CheckEntry(0x003F2C60, ctx, ram)) return;
        // Opens a 128-byte frame on register 29; offsets 0 to 112 below are slots in it, and the
        // same amount is added back before returning.
        ctx->SetS32(29, (ctx->GetS32(29) + -128));
        // Builds the mask 0x200FF in two steps (0x20000 here, OR 255 below) for the first test of
        // the flag argument.
        ctx->SetS32(2, 131072);
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 64u), ctx->GetVec(18));
        ctx->SetU64(2, (ctx->GetU64(2) | 255ul));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 80u), ctx->GetVec(17));
        // Each callee-saved register is spilled before it is overwritten by an argument: 17 gets
        // the object, 18 the flag, 19 and 20 the two keys, 21 the value for offset 52.
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 48u), ctx->GetVec(19));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 32u), ctx->GetVec(20));
        ctx->SetU64(19, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 16u), ctx->GetVec(21));
        ctx->SetU64(20, (ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 96u), ctx->GetVec(16));
        ctx->SetU64(21, (ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29)), ctx->GetU64(31));
        // A flag with no bit in 0x200FF goes straight to the power-of-two search at BB12;
        // otherwise the index at object+8 is tried first.
        ctx->SetU64(2, (ctx->GetU64(18) & ctx->GetU64(2)));
        bool branch_0 = (ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(29) + 112u), ctx->GetFpuBits(20));
        if (branch_0) 
                {
        goto BB12;
}
        // An index of -1 at offset 8 means none; BB38 then zeroes register 2 so the overlap test
        // below fails and no record is used.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17) + 8u)));
        ctx->SetS32(2, -1);
        bool branch_1 = (ctx->GetU64(6) == ctx->GetU64(2));
        ctx->SetS32(2, 208);
        if (branch_1) 
                {
        goto BB38;
}
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17) + 76u)));
        // Index times 208 plus the base from offset 76 gives the record address: index 3 with base
        // 0x1000 gives 0x1270. The word at offset 56 there is then loaded.
        var temp = (long)ctx->GetS32(6) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)temp; ctx->HI = (ulong)(int)(temp >> 32);
        ctx->SetS32(2, (int)temp);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
        int branch_2_taken = 1; // assumed fallthrough or jump
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(2) + 56u)));
        if (branch_2_taken != 0) goto BB4;
BB38:
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
BB4:
        ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(18)));
        bool branch_3 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 208);
        if (branch_3) 
                {
        goto BB30;
}
        int branch_4_taken = 1; // assumed fallthrough or jump
        // Register 6 still holds the index from offset 8, so BB11 rebuilds the same record
        // address.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17) + 76u)));
        if (branch_4_taken != 0) goto BB11;
// Binary search on the flag. Exact values 256 to 65536 pick slots 0 to 8; any other value leaves
// register 6 at -1.
BB12:
        ctx->SetS32(2, 4096);
        bool branch_5 = (ctx->GetU64(18) == ctx->GetU64(2));
        // Register 2 becomes 1 when the flag is at most 4096, steering into the lower half. A flag
        // of exactly 4096 skips the block and uses slot 4.
        ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 4097L ? 1 : 0));
        if (!branch_5) 
                {
        bool branch_6 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 512);
        if (!branch_6) 
                {
        bool branch_7 = (ctx->GetU64(18) == ctx->GetU64(2));
        ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 513L ? 1 : 0));
        if (branch_7) 
                {
        goto BB2;
}
        bool branch_8 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 256);
        if (!branch_8) 
                {
        bool branch_9 = (ctx->GetU64(18) == ctx->GetU64(2));
        // Register 6 is preset to -1, so an unmatched flag reaches BB15 with both registers at -1
        // and gets no record.
        ctx->SetS32(6, -1);
        if (branch_9) 
                {
        goto BB1;
}
        int branch_10_taken = 1; // assumed fallthrough or jump
        ctx->SetS32(2, -1);
        if (branch_10_taken != 0) goto BB15;
}
        ctx->SetS32(2, 1024);
        bool branch_11 = (ctx->GetU64(18) == ctx->GetU64(2));
        ctx->SetS32(2, 2048);
        if (branch_11) 
                {
        goto BB3;
}
        bool branch_12 = (ctx->GetU64(18) == ctx->GetU64(2));
        ctx->SetS32(6, -1);
        if (branch_12) 
                {
        goto BB36;
}
        int branch_13_taken = 1; // assumed fallthrough or jump
        ctx->SetS32(2, -1);
        if (branch_13_taken != 0) goto BB15;
}
        // Flags above 4096: 16384 takes slot 6 and 8192 slot 5; larger values go on to the upper
        // pair.
        ctx->SetS32(2, 16384);
        bool branch_14 = (ctx->GetU64(18) == ctx->GetU64(2));
        ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 16385L ? 1 : 0));
        if (branch_14) 
                {
        goto BB5;
}
        bool branch_15 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 8192);
        if (!branch_15) 
                {
        bool branch_16 = (ctx->GetU64(18) == ctx->GetU64(2));
        ctx->SetS32(6, -1);
        if (branch_16) 
                {
        goto BB34;
}
        int branch_17_taken = 1; // assumed fallthrough or jump
        ctx->SetS32(2, -1);
        if (branch_17_taken != 0) goto BB15;
}
        // 32768 maps to slot 7 and 65536 to slot 8; anything else above 16384 gets no record.
        ctx->SetU64(2, (ctx->GetU64(0) | 32768ul));
        bool branch_18 = (ctx->GetU64(18) == ctx->GetU64(2));
        ctx->SetS32(2, 65536);
        if (branch_18) 
                {
        goto BB6;
}
        bool branch_19 = (ctx->GetU64(18) == ctx->GetU64(2));
        ctx->SetS32(6, -1);
        if (branch_19) 
                {
        goto BB7;
}
        int branch_20_taken = 1; // assumed fallthrough or jump
        ctx->SetS32(2, -1);
        if (branch_20_taken != 0) goto BB15;
// Each target adds its slot to the base index at offset 64 and then joins BB8. For example, flag
// 2048 with base 10 gives index 13.
BB1:
        int branch_21_taken = 1; // assumed fallthrough or jump
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17) + 64u)));
        if (branch_21_taken != 0) goto BB8;
BB2:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17) + 64u)));
        int branch_22_taken = 1; // assumed fallthrough or jump
        ctx->SetS32(6, (int)(ctx->GetS32(2) + 1));
        if (branch_22_taken != 0) goto BB8;
BB3:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17) + 64u)));
        int branch_23_taken = 1; // assumed fallthrough or jump
        ctx->SetS32(6, (int)(ctx->GetS32(2) + 2));
        if (branch_23_taken != 0) goto BB8;
BB36:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17) + 64u)));
        int branch_24_taken = 1; // assumed fallthrough or jump
        ctx->SetS32(6, (int)(ctx->GetS32(2) + 3));
        if (branch_24_taken != 0) goto BB8;
}
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17) + 64u)));
        int branch_25_taken = 1; // assumed fallthrough or jump
        ctx->SetS32(6, (int)(ctx->GetS32(2) + 4));
        if (branch_25_taken != 0) goto BB8;
BB34:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17) + 64u)));
        int branch_26_taken = 1; // assumed fallthrough or jump
        ctx->SetS32(6, (int)(ctx->GetS32(2) + 5));
        if (branch_26_taken != 0) goto BB8;
BB5:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17) + 64u)));
        int branch_27_taken = 1; // assumed fallthrough or jump
        ctx->SetS32(6, (int)(ctx->GetS32(2) + 6));
        if (branch_27_taken != 0) goto BB8;
BB6:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17) + 64u)));
        int branch_28_taken = 1; // assumed fallthrough or jump
        ctx->SetS32(6, (int)(ctx->GetS32(2) + 7));
        if (branch_28_taken != 0) goto BB8;
BB7:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17) + 64u)));
        ctx->SetS32(6, (int)(ctx->GetS32(2) + 8));
// Reloads -1 so BB15 can also reject a computed index that came out as -1.
BB8:
        ctx->SetS32(2, -1);
// An index of -1 leads to BB30 with no record; otherwise the array base is loaded for BB11.
BB15:
        bool branch_29 = (ctx->GetU64(6) == ctx->GetU64(2));
        ctx->SetS32(2, 208);
        if (branch_29) 
                {
        goto BB30;
}
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17) + 76u)));
BB11:
        var product = (long)ctx->GetS32(6) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)(product >> 32);
        ctx->SetS32(2, (int)product);
        int branch_30_taken = 1; // assumed fallthrough or jump
        ctx->SetS32(16, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
        if (branch_30_taken != 0) goto BB13;
// With register 16 at zero, the code below only restores registers and returns.
BB30:
        ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
BB13:
        if (ctx->GetU64(16) == ctx->GetU64(0)) 
                {
        // Register 16 is restored separately in each branch because the other branch still uses it
        // as the record pointer up to its end.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 96u)));
}
        else 
                {
        // A record whose words at 40 and 44 equal the two key arguments only gets register 21
        // stored at 52 and skips the reset.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 40u)));
        bool branch_31 = (ctx->GetU64(2) != ctx->GetU64(19));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        if (!branch_31) 
                {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 44u)));
        bool branch_32 = (ctx->GetU64(2) == ctx->GetU64(20));
        if (branch_32) 
                {
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(16) + 52u), ctx->GetU32(21));
        int branch_33_taken = 1; // assumed fallthrough or jump
        if (branch_33_taken != 0) goto BB14;
}
}
        // Called with the object and the record as arguments before any field is rewritten.
        ctx->SetU64(31, (0x003F2E28ul));
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003F1188(ctx, ram);
        // A nonzero word at offset 140 is passed to sub_004525B8 and then zeroed; it is zeroed
        // again below with the other fields.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 140u)));
        if (!(ctx->GetU64(4) == ctx->GetU64(0))) 
                {
        ctx->SetU64(31, (0x003F2E3Cul));
        sub_004525B8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(16) + 140u), ctx->GetU32(0));
}
        // 1065353216 is the IEEE-754 bit pattern of 1.0f; FPU register 20 carries it to offsets
        // 92, 0 and 96.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        // Register 4 is pointed at offset 172 of the record, the argument for sub_0040C1E0 below.
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 172));
        // Stores the new keys at 40 and 44, so a later call with the same keys takes the short
        // path.
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(16) + 40u), ctx->GetU32(19));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(16) + 44u), ctx->GetU32(20));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(16) + 52u), ctx->GetU32(21));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(16) + 140u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(16) + 76u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(16) + 80u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(16) + 92u), ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(16)), ctx->GetFpuBits(20));
        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetU32(16) + 188u), (byte)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(16) + 108u), ctx->GetU32(0));
        ctx->SetU64(31, (0x003F2E7Cul));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(16) + 168u), ctx->GetU32(0));
        // Runs after the fields up to offset 168 are cleared; the rest are written after it
        // returns.
        sub_0040C1E0(ctx, ram);
        ctx->SetS32(2, -1);
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(16) + 96u), ctx->GetFpuBits(20));
        // The requested flag goes to offset 56, the word the cached-index path tests for overlap.
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(16) + 56u), ctx->GetU32(18));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(16) + 136u), ctx->GetU32(0));
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(16) + 184u), ctx->GetU32(0));
        ctx->SetS32(6, 1);
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(16) + 200u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(16) + 196u), ctx->GetU32(0));
        ctx->SetU64(31, (0x003F2EACul));
        // Offset 132 gets -1; then sub_003F4828 runs with the object, the record and 1.
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(16) + 132u), ctx->GetU32(2));
        sub_003F4828(ctx, ram);
BB14:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 96u)));
}
        // Registers are reloaded from the same frame slots they were spilled to. The frame is then
        // popped and the saved return address is given to the dispatcher.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 80u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 64u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 48u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 32u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29))));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + 112u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Handles a request whose kind is the 16-bit value at offset 4 of the record in register 6. It
 * picks an object through one or more indirect calls, then checks a halfword reached through that
 * object. It either records a failure and returns -1, or runs three helper calls, copies five
 * halfwords into the object passed in register 4, and returns 1. Registers follow the MIPS
 * convention: 29 is the stack pointer, 31 the return address, 2 the result, 4 to 7 the arguments,
 * 16 and 17 callee-saved, and 0 always zero.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated MIPS recompilation output.
/// </summary>
public static partial class RecompiledFunctions
{
    public static unsafe void sub_00228D10(CpuContext* ctx, byte* ram) {
        // When the dispatcher reports this entry address as handled, the whole body is skipped,
        // including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x00228D10u, ctx, ram)) {
            return;
        }
        // Opens an 80-byte frame: s1 goes at +48 and s0 at +64 as full 128-bit registers, the
        // return address at +32, and a 32-byte scratch copy at +0; the epilogue at r3 restores
        // them from the same slots.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(3, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        // Register 17 keeps the object from register 4 for the whole call, and most later reads
        // and writes (offsets 72, 80, 114, 180) are relative to it.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->SetS32(8, ctx->GetS32(3) + -22824);
        // Copies 32 bytes from register 3 minus 22824 into frame offsets 0 to 31 with left/right
        // pairs, so neither address has to be 8-byte aligned.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(8) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(8));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(8) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(8) + 8u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(8) + 23u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(8) + 16u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(8) + 31u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(8) + 24u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 31u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 24u);
        // Dispatches on the zero-extended kind in register 5: kind 1 takes the three-call path
        // after this block, kind 0 and kinds of 3 or more make one indirect call, and kind 2
        // leaves s0 at zero.
        var bv0 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 2L ? 1 : 0));
        if (!bv0) {
            // Register 2 holds kind < 2, and the kind is not 1 here, so this branch means kind 0.
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                goto r0;
            }
            ctx->SetS32(2, 2);
            var eq1 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (eq1) {
                goto r1;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
            r0:
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            var t2 = ctx->GetU32(2);
            ctx->SetU64(31, 2264484ul); // 0x00228DA4
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t2, ctx, ram);
            // bv3 is always 1, so this path always ends at r1 with the call's result in s0.
            var bv3 = 1;
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            if (bv3 != 0) {
                goto r1;
            }
        }
        // Kind 1 calls slot +112/+116 of s1's table. It passes that result's halfword at +4, with
        // s1's word at +180, to sub_00255750. It then calls slot +16/+20 on the object returned
        // and keeps that last result in s0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u));
        var t4 = ctx->GetU32(2);
        ctx->SetU64(31, 2264512ul); // 0x00228DC0
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t4, ctx, ram);
        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->SetU64(31, 2264524ul); // 0x00228DCC
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u));
        sub_00255750(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 80u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        var t6 = ctx->GetU32(5);
        ctx->SetU64(31, 2264544ul); // 0x00228DE0
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t6, ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        r1:
        var eq7 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(4, 5308416);
        if (!eq7) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232u));
            ctx->SetS32(4, 2);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18u));
            var eq8 = ctx->GetU64(3) == ctx->GetU64(4);
            ctx->SetS32(4, 5308416);
            if (eq8) {
                goto r2;
            }
        }
        ctx->SetS32(2, 1);
        // The offset 4294945024 wraps modulo 2^32, so the word written is at 5308416 - 22272 =
        // 5286144.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
        ctx->SetS32(3, 10);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
        ctx->SetS32(5, 10);
        // On the failure path, 10 is stored at s1+72 and then passed as the second argument to
        // slot +56/+60 of s1's table.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 72u, (ushort)ctx->GetU32(3));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u));
        var t9 = ctx->GetU32(3);
        ctx->SetU64(31, 2264616ul); // 0x00228E28
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t9, ctx, ram);
        var bv10 = 1;
        // bv10 is always 1, so the function returns -1 here without running the helper calls
        // below.
        ctx->SetS32(2, -1);
        if (bv10 != 0) {
            goto r3;
        }
        r2:
        ctx->SetU64(31, 2264632ul); // 0x00228E38
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001DD428(ctx, ram);
        // Maps the result of sub_001DD428 to the word at frame offset 28. A result of 2 gives 10,
        // and 3 or 4 give 12. Results below 2, or of 5 and above, leave the copied value in place.
        // For example, 4 is not 2, not below 2 and is below 5, so 12 is stored.
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, 2);
        var bf11 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 2L ? 1 : 0));
        if (!bf11) {
            var bv12 = 1;
            ctx->SetS32(2, 10);
            if (bv12 != 0) {
                goto r4;
            }
        }
        var eq13 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (eq13) {
            goto r5;
        }
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 5L ? 1 : 0));
        var eq14 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 2 becomes 12 whether or not the branch is taken, but only the fall-through into
        // r4 stores it.
        ctx->SetS32(2, 12);
        if (eq14) {
            goto r5;
        }
        r4:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        r5:
        ctx->SetU64(31, 2264692ul); // 0x00228E74
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // sub_001DCA78 receives s0 and zero, and its result is stored at 4784128 + 10412.
        // sub_00244238 then receives the frame base, the frame address +32 and 2424832 + 23296.
        sub_001DCA78(ctx, ram);
        ctx->SetS32(3, 4784128);
        ctx->SetS32(6, 2424832);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 10412u, ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(29) + 32);
        ctx->SetU64(31, 2264720ul); // 0x00228E90
        ctx->SetS32(6, ctx->GetS32(6) + 23296);
        sub_00244238(ctx, ram);
        // Copies five halfwords: the count starts at 4 and the loop continues while the
        // decremented count stays non-negative. It reads frame offsets 0, 4, 8, 12 and 16 and
        // writes s1+114 through s1+122.
        ctx->SetS32(4, ctx->GetS32(17) + 114);
        ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(5, 4);
        bool bf15;
        do {
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(5, ctx->GetS32(5) + -1);
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(2));
            bf15 = ctx->GetS64(5) >= 0L;
            ctx->SetS32(4, ctx->GetS32(4) + 2);
        } while (bf15);
        // The success result is 1, while the failure path joins at r3 with -1.
        ctx->SetS32(2, 1);
        r3:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

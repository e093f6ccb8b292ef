/*
 * Adds a 32-byte record to a circular list held by the object in register 4, unless a matching
 * entry already exists. The key is the word at offset 48 of the object in register 5. The call
 * ends with no change if any of these holds: the key is zero, sub_0024D728's result differs from a
 * word at a fixed address, a match turns up in the list at offset 1684, or a match turns up in the
 * chain at offset 224. Otherwise the record is filled from registers 5 to 9, a 12-byte node from
 * sub_001249B0 is linked at the list's tail, and sub_00452638 runs when register 8 is nonzero.
 */
using Castaway.Core;
using Castaway.Generated;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00295E50(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has handled this entry address, the body is skipped, with
        // no frame set up.
        if (RuntimeDispatcher.CheckEntry(0x00295E50u, ctx, ram)) return;
        // Opens a 224-byte frame. Registers 16 to 23 and 30 are saved as 128-bit values at offsets
        // 80 to 208, and register 31 as 64 bits at offset 64; the restore block at the end reads
        // the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(22));
        // Arguments move into saved registers that survive the calls below: 20 takes 5, 22 takes
        // 4, 23 takes 8, and 30 takes 6.
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(30));
        ctx->SetU64(23, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(16));
        ctx->SetU64(30, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 48u));
        // Registers 7 and 9 are parked at frame offsets 48 and 52 and reloaded only when the
        // record is filled.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(7));
        bool _b_ = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(9));
        // A zero key skips all work and goes straight to the restore.
        if (!_b_) {
        ctx->SetS32(16, 5308416);
        // Register 31 is loaded with a guest return address before each call, and register 2
        // carries each callee's result.
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 2711212ul);
        ctx->SetS32(16, ctx->GetS32(16) + 19760);
        sub_0024D728(ctx, ram);
        // The sub_0024D728 result for the register 5 object must equal the word at offset 372 from
        // the fixed address built in register 16, or nothing is added.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 372u));
        bool _c_ = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        if (_c_) { goto L_00295FC0; };
        // The list head is at offset 1684 of the register 4 object. Its first word, the first
        // node, is kept at frame offset 0 as the walk cursor, and register 17, the found flag, is
        // cleared.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 1684u));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        int _d_ = 1;
        ctx->SetS32(21, ctx->GetS32(22) + 1684);
        // The walk starts at its test, so a head pointing back to itself is never entered.
        if (_d_ != 0) { goto L_00295F98; };
        L_00295F00:;
        // A node's payload at node offset 8 matches when its word at offset 8 equals the key and
        // its first word equals a fresh sub_0024D728 result; register 17 then becomes 1.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 48u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        bool _e_ = !(ctx->GetU64(2) == ctx->GetU64(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (!_e_) {
        ctx->SetU64(31, 2711272ul);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_0024D728(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(4, 1);
        ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(2));
        if (ctx->GetU64(3) == 0ul) { ctx->SetU64(17, ctx->GetU64(4)); }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        };
        // Advances the cursor, since a node's first word is its next link.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        L_00295F98:;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        bool _f_ = ctx->GetU64(3) == ctx->GetU64(21);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(21));
        // The loop goes on only while the cursor is not back at the head and nothing has matched.
        // With two nodes and a match in the first, it stops after one pass.
        if (!_f_) { ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 1ul ? 1 : 0)); }
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) {
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        goto L_00295F00;
        };
        // A match means the record exists, so the call ends.
        bool _g_ = !(ctx->GetU64(17) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        if (_g_) { goto L_00295FC0; };
        // A second chain starts at offset 224, links through offset 72 and is keyed at offset 60.
        // A key equal to the register 5 object's key also ends the call.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 224u));
        if (!(ctx->GetU64(3) == ctx->GetU64(0))) {
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 48u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
        while (true) {
        bool _h_ = ctx->GetU64(2) == ctx->GetU64(4);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        if (_h_) { goto L_00295FC0; };
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 72u));
        if (ctx->GetU64(3) == ctx->GetU64(0)) { break; }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
        };
        };
        ctx->SetU64(31, 2711400ul);
        ctx->SetS32(4, 32);
        // sub_003C03B0 is asked for 32 bytes, and its result becomes the record base in register
        // 16.
        sub_003C03B0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 48u));
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 2711420ul);
        ctx->SetS32(17, ctx->GetS32(16) + 12);
        sub_0024D728(ctx, ram);
        // Record layout: offset 0 holds the sub_0024D728 result, 4 the register 5 object, 8 the
        // key, 16 to 24 registers 7, 8 and 9, and 28 a fixed address. Offset 12 is set up by
        // sub_00261588, then by sub_0025EB10 with register 6.
        ctx->SetS32(3, 5046272);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + -6664);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 2711444ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(3));
        sub_00261588(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(19));
        ctx->SetU64(31, 2711468ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(18));
        sub_0025EB10(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        // sub_001249B0 gets the area at offset 1692 plus the values 12, 4 and 0, and returns the
        // node to link.
        ctx->SetS32(4, ctx->GetS32(22) + 1692);
        ctx->SetS32(5, 12);
        ctx->SetS32(6, 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(23));
        ctx->SetU64(31, 2711508ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(2));
        sub_001249B0(ctx, ram);
        // The node holds the record at offset 8 and is spliced in before the head. Its next
        // becomes the head and its previous the old tail, then the old tail's next and the head's
        // previous point to it. The head's previous is read before it is overwritten.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(21));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(3));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetU32(2));
        // sub_00452638 runs on the register 8 value only when it is nonzero.
        bool _i_ = ctx->GetU64(23) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        if (_i_) { goto L_00295FC0; };
        ctx->SetU64(31, 2711552ul);
        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
        sub_00452638(ctx, ram);
        };
        // Fall-through paths restore register 16 here, while every jump to the label restores it
        // beforehand.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        L_00295FC0:;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        // Releases the frame and returns through the dispatcher to the saved address.
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Searches a linked node tree for a three-part key and, if no equal key is found, calls a helper
 * to add one, returning a two-word result through the pointer passed in r4. The caller passes the
 * result pointer in r4, the tree object in r5 and the key pointer in r6. These are kept in r17,
 * r18 and r16 across the calls, with r16–r19 and r31 saved in a 96-byte stack frame. Keys are
 * ordered by the word at key+0, then key+4, then the halfword at key+8, against node fields at
 * +16, +20 and +24. The descent remembers the last node visited, and a final comparison decides
 * between adding a node and reporting the existing one.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;
#pragma warning disable CS8632, CS8600, CS8602, CS8618, CS0219
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    // Function at 0x0025AB38
    public static unsafe void sub_0025AB38(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the function returns at once, before any register, stack
        // slot or memory is changed.
        if (RuntimeDispatcher.CheckEntry(0x0025AB38u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // r2 starts at 1 so that an empty tree (root word zero) skips the loop and is handled like
        // a descent that ended on the less-than side.
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // The word at tree+12 is the first node visited; r4 defaults to tree+4, which becomes the
        // parent when the tree is empty.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
        var b0 = ((ctx->GetU64(5) == ctx->GetU64(0)));
        ctx->SetS32(4, ctx->GetS32(18) + 4);
        if (!b0) {
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16u));
        while (true)
        {
        // Each step sets r10 to 1 when key < node, comparing the first words unsigned, and only on
        // equal first words the second words, then the halfwords. Both sides are sign-extended,
        // which keeps unsigned 32-bit order. Example: key (5,2,7) against node (5,2,9) reaches the
        // halfword test, 7 < 9, so r10 = 1.
        ctx->SetU64(2, ((ctx->GetU64(9) < ctx->GetU64(3)) ? 1UL : 0UL));
        var b1 = !(((ctx->GetU64(2) == ctx->GetU64(0))));
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b1) {
        ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(9)) ? 1UL : 0UL));
        var b2 = !(((ctx->GetU64(2) == ctx->GetU64(0))));
        ctx->SetU64(2, ctx->GetU64(10) + ctx->GetU64(0));
        if (b2) {
        goto L_0025AC0C;
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(7, ctx->GetS32(16) + 4);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20u));
        ctx->SetS32(6, ctx->GetS32(5) + 20);
        ctx->SetU64(2, ((ctx->GetU64(4) < ctx->GetU64(3)) ? 1UL : 0UL));
        var b3 = !(((ctx->GetU64(2) == ctx->GetU64(0))));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b3) {
        if (!(((ctx->GetU64(4) == ctx->GetU64(3)))))
        goto L_0025ABE8;
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4u));
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->SetU64(2, ((ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL));
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        goto L_0025ABE8;
        }
        ctx->SetS32(8, 1);
        L_0025ABE8:;
        var b4 = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(10) + ctx->GetU64(0));
        if (b4) {
        goto L_0025AC0C;
        }
        }
        ctx->SetS32(10, 1);
        ctx->SetU64(2, ctx->GetU64(10) + ctx->GetU64(0));
        L_0025AC0C:;
        // r4 keeps the node just compared as the parent. A less-than result follows the link at
        // node+4, otherwise the link at node+0, and a zero link ends the descent.
        var b5 = ((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        if (!b5) {
        var b = true;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        if (b)
        goto L_0025AC44;
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        L_0025AC44:;
        if (((ctx->GetU64(5) == ctx->GetU64(0))))
        goto L_0025AC54;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16u));
        }
        L_0025AC54:;
        }
        // After the descent r2 holds the last comparison and r19 the parent. If it was less-than
        // and the parent equals the word at tree+8, the code goes straight to insertion. Otherwise
        // sub_0046BE68 is called on the parent, and the node it returns in r2 is checked instead.
        var b6 = ((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        if (!b6) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        var b7 = !(((ctx->GetU64(4) == ctx->GetU64(2))));
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        if (!b7) {
        var b = true;
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        if (b)
        goto L_0025AD88;
        }
        ctx->SetU64(31, 0x0025AC1Cul);
        sub_0046BE68(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        }
        // Tests whether this node's key is less than the search key, using the same three-field
        // order. r9 = 1 means the key is absent and leads to the insert; r9 = 0 means this node
        // holds an equal key.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(3)) ? 1UL : 0UL));
        var b8 = !(((ctx->GetU64(2) == ctx->GetU64(0))));
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b8) {
        ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL));
        var b9 = !(((ctx->GetU64(2) == ctx->GetU64(0))));
        ctx->SetS32(7, ctx->GetS32(4) + 20);
        if (b9)
        goto L_0025AD5C;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(6, ctx->GetS32(16) + 4);
        ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(3)) ? 1UL : 0UL));
        var b10 = !(((ctx->GetU64(2) == ctx->GetU64(0))));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b10) {
        if (!(((ctx->GetU64(5) == ctx->GetU64(3)))))
        goto L_0025AD4C;
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4u));
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->SetU64(2, ((ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL));
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        goto L_0025AD4C;
        }
        ctx->SetS32(8, 1);
        L_0025AD4C:;
        if (((ctx->GetU64(8) == ctx->GetU64(0))))
        goto L_0025AD5C;
        }
        ctx->SetS32(9, 1);
        L_0025AD5C:;
        var b11 = (ctx->GetU64(9) == ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        if (b11) {
        goto L_0025ADD0;
        }
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        L_0025AD88:;
        // On the insert path, sub_0025A9E0 gets the stack slot at sp+0 in r4, the tree in r5, the
        // parent in r6, the key in r7 and zero in r8. The word then read from that slot becomes
        // result[0], and result[1] is set to 1.
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0025ACA0ul);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0025A9E0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
        var b12 = true;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
        if (b12)
        goto L_0025ADEC;
        L_0025ADD0:;
        // When an equal key is found, result[0] is the existing node (r4) and result[1] is 0, so
        // the caller can tell a new entry from a duplicate.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(0));
        L_0025ADEC:;
        // r2 returns the result pointer. The saved registers and r31 are reloaded from the same
        // offsets used at entry before the frame is released.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}

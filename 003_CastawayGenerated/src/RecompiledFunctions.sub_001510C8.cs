/*
 * Looks up a 32-bit key (second argument) in a sorted array of 8-byte entries whose begin and end
 * pointers are the first two words of the object in the first argument, and returns 0 at once when
 * the key is already there. Otherwise it passes the key and a fixed address to sub_004128A0,
 * appends the key to a 4-byte list at object offset 0x3c, and returns 0 if that call returned
 * zero. With a nonzero result it builds the pair {key, result} on the stack and, depending on
 * sub_0017BF00, either inserts it at the front or searches again to overwrite an equal key's value
 * or insert it in sorted order. The returned value is the flag word of a stack pair: 1 after an
 * insertion, 0 otherwise.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
#pragma warning disable CS8500
#pragma warning disable CS8618
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments arrive MIPS-style: a0 is the object, a1 the key, a2 a value used only on the
        /// list-growth call.
        /// </summary>
        public static unsafe void sub_001510C8(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports the entry as handled, the body is skipped.
            if (RuntimeDispatcher.CheckEntry(0x001510C8, ctx, ram)) return;
            ctx->SetS32(29, ((int)ctx->GetS32(29) + -128)); // addiu $sp, $sp, -0x80
            // s0, s1, s2 and ra are saved here because the body and its calls overwrite them; the
            // epilogue restores them.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(17));
            // t0 points at the stack slot where the key is stored below, so it can be reread after
            // a1 is reused.
            ctx->SetS32(8, ((int)ctx->GetS32(29) + 48)); // addiu $t0, $sp, 0x30
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(18));
            // s1 keeps the object pointer across all calls.
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(16));
            ctx->SetU64(18, (ctx->GetU64(8) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetU64(31));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u));
            ctx->SetS32(2, ((int)ctx->GetS32(2) - (int)ctx->GetS32(7)));
            // Entry count: begin 0x1000 and end 0x1028 give 0x28 >> 3 = 5.
            ctx->SetS32(6, ((int)ctx->GetS32(2) >> 3));
            // An empty array skips the search, so a3 stays at begin, which equals end, meaning not
            // found.
            bool bc = ctx->GetS64(6) <= 0;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetU32(5));
            if (!bc)
            {
            // Lower-bound search: mid = begin + (count >> 1) * 8, compared with the key.
            L_001510F8:
                ctx->SetS32(4, ((int)ctx->GetS32(6) >> 1));
                ctx->SetS32(3, ((int)ctx->GetU32(4) << 3));
                ctx->SetS32(3, ((int)ctx->GetS32(7) + (int)ctx->GetS32(3)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // Both words are sign-extended the same way, so the 64-bit unsigned compare keeps
                // their 32-bit unsigned order.
                ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(5) ? 1UL : 0UL));
                bool bd = !(ctx->GetU64(2) == ctx->GetU64(0));
                // count - half is computed before the branch and used only when the mid key is
                // smaller.
                ctx->SetS32(2, ((int)ctx->GetS32(6) - (int)ctx->GetS32(4)));
                if (!bd)
                {
                    bool be = true;
                    // Mid key not below the key: count becomes half, begin stays, and control
                    // jumps to the loop test.
                    ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
                    if (be) goto L_00151158;
                }
                // Mid key smaller: begin moves past mid. With count 5, half is 2 and mid is
                // begin+16, so begin becomes begin+24 and count becomes 5-2-1 = 2.
                ctx->SetS32(7, ((int)ctx->GetS32(3) + 8));
                ctx->SetS32(6, ((int)ctx->GetS32(2) - 1));
            L_00151158:
                if (ctx->GetS64(6) > 0) goto L_001510F8;
            }
            // a3 now holds the first entry not below the key; it is reset to end when that entry's
            // key is greater, so end means no exact match.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u));
            if (!(ctx->GetU64(7) == ctx->GetU64(5)))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(3) ? 1UL : 0UL));
                if (ctx->GetU64(2) != 0)
                {
                    ctx->SetU64(7, ctx->GetU64(5));
                }
            }
            bool bf = !(ctx->GetU64(7) == ctx->GetU64(5));
            // v0 is zero here, so a key already present returns 0 without further work.
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!bf)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x30u));
                // 0x590000 plus -0x40C0 gives a0 = 0x58BF40 for the call below.
                ctx->SetS32(4, 0x590000); // lui $a0, 0x59
                ctx->SetU64(31, 0x0015116CUL);
                ctx->SetS32(4, ((int)ctx->GetS32(4) + -16576)); // addiu $a0, $a0, -0x40c0
                sub_004128A0(ctx, ram);
                // The list at s1+0x3c has its end at +0x40 and its capacity limit at +0x44.
                ctx->SetS32(4, ((int)ctx->GetS32(17) + 60)); // addiu $a0, $s1, 0x3c
                // s0 keeps sub_004128A0's result for the rest of the body.
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x4u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x8u));
                ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // Room left: the key is written at the old end and end advances by 4.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x40u));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x30u));
                    ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(2, ((int)ctx->GetS32(2) + 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x40u, ctx->GetU32(2));
                    bool ba = true;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4)); // sw $a0, ($v1)
                    if (ba) goto L_001511A8;
                }
                // No room: sub_00172628 gets the list, its end pointer and the saved third
                // argument.
                ctx->SetU64(31, 0x001511ACUL);
                ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
                sub_00172628(ctx, ram);
            L_001511A8:
                bool bb = !(ctx->GetU64(16) == ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x30u));
                if (!bb)
                {
                    bool bm = true;
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if (bm) goto L_00151658;
                }
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                // The pair {key, result} sits at sp+0x20..0x27; the result pair at sp+0..7 is
                // cleared first.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x24u, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU32(0));
                ctx->SetU64(31, 0x001511D4UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4u, ctx->GetU32(0)); // sw $0, 4($sp)
                // A nonzero result from sub_0017BF00 selects insertion at the front; zero selects
                // the sorted path.
                sub_0017BF00(ctx, ram);
                bool bg = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                if (!bg)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u));
                    // a1 = count + 1, so 5 entries give 6.
                    ctx->SetS32(5, ((int)ctx->GetS32(5) - (int)ctx->GetS32(2)));
                    ctx->SetS32(5, ((int)ctx->GetS32(5) >> 3));
                    ctx->SetU64(31, 0x001511F4UL);
                    ctx->SetS32(5, ((int)ctx->GetS32(5) + 1));
                    sub_001727B0(ctx, ram);
                    // begin, end and capacity are reloaded after sub_001727B0 because later steps
                    // rely on their current values.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x8u));
                    bool bh = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    // The pair is written directly only when there is room and the array is empty;
                    // every other case calls sub_001728E0 with object, begin and the stack pair.
                    if (!bh)
                    {
                        bool bi = ctx->GetU64(5) == ctx->GetU64(3);
                        ctx->SetS32(2, ((int)ctx->GetS32(5) + 8));
                        if (bi)
                        {
                            goto L_00151270;
                        }
                    }
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 0x00151218UL);
                    ctx->SetS32(6, ((int)ctx->GetS32(29) + 32));
                    sub_001728E0(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    goto L_001512b4;
                L_00151270:
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x4u, ctx->GetU32(2));
                    // The unaligned load/store pairs copy the 8-byte pair from the stack into the
                    // new slot.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x27u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x20u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 0x7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                L_001512b4:
                    ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                    bool bj = true;
                    ctx->SetS32(3, ((int)ctx->GetU32(3) << 3));
                    if (bj) goto L_001514c8;
                }
                // Sorted path: the same lower-bound search, with half computed at the loop bottom.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(2, ((int)ctx->GetS32(2) - (int)ctx->GetS32(7)));
                ctx->SetS32(6, ((int)ctx->GetS32(2) >> 3));
                bool bk = ctx->GetS64(6) <= 0;
                ctx->SetS32(4, ((int)ctx->GetS32(6) >> 1));
                if (!bk)
                {
                    // The key is reloaded from sp+0x20 into t0 for the compares.
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x20u));
                L_001513B8:
                    ctx->SetS32(3, ((int)ctx->GetU32(4) << 3));
                    ctx->SetS32(3, ((int)ctx->GetS32(7) + (int)ctx->GetS32(3)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(8) ? 1UL : 0UL));
                    bool bo = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, ((int)ctx->GetS32(6) - (int)ctx->GetS32(4)));
                    if (!bo)
                    {
                        ctx->SetS32(7, ((int)ctx->GetS32(3) + 8));
                        bool bp = true;
                        ctx->SetS32(6, ((int)ctx->GetS32(2) - 1));
                        if (bp) goto L_001514c0;
                    }
                    ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
                L_001514c0:
                    bool bx = ctx->GetS64(6) > 0;
                    ctx->SetS32(4, ((int)ctx->GetS32(6) >> 1));
                    if (bx) goto L_001513B8;
                }
                // An end result or a different key means insertion; an equal key means its value
                // word is overwritten.
                bool bl = ctx->GetU64(7) == ctx->GetU64(5);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x20u));
                if (!bl)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                    bool bq = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    if (!bq)
                    {
                        // The position becomes an index, e.g. begin 0x1000 and a3 0x1018 give 3,
                        // so it can be rebuilt from the begin reloaded after sub_001727B0.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(5, ((int)ctx->GetS32(5) - (int)ctx->GetS32(16)));
                        ctx->SetS32(16, ((int)ctx->GetS32(7) - (int)ctx->GetS32(16)));
                        ctx->SetS32(5, ((int)ctx->GetS32(5) >> 3));
                        ctx->SetS32(16, ((int)ctx->GetS32(16) >> 3));
                        ctx->SetU64(31, 0x001512C8UL);
                        ctx->SetS32(5, ((int)ctx->GetS32(5) + 1));
                        sub_001727B0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(16, ((int)ctx->GetU32(16) << 3));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u));
                        // s2 keeps the index for the shared tail, which turns it back into an
                        // offset.
                        ctx->SetS32(18, ((int)ctx->GetS32(16) >> 3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x8u));
                        // Full array or a middle position calls sub_001728E0; a position at end
                        // with room appends directly.
                        bool br = ctx->GetU64(4) == ctx->GetU64(2);
                        ctx->SetS32(5, ((int)ctx->GetS32(3) + (int)ctx->GetS32(16)));
                        if (br)
                        {
                            goto L_001515C0;
                        }
                        bool bs = !(ctx->GetU64(5) == ctx->GetU64(4));
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        if (bs)
                        {
                            goto L_001515DC;
                        }
                        bool bt = true;
                        ctx->SetS32(2, ((int)ctx->GetS32(5) + 8));
                        if (bt)
                        {
                            goto L_001515E0;
                        }
                    }
                    // Overwrite: the result goes into the entry's second word and the pair becomes
                    // {entry, 0}, so 0 is returned.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x24u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x4u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU32(7));
                    bool bu = true;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x14u, ctx->GetU32(0));
                    if (bu) goto L_001514cc;
                }
                // a3 equals end here, so the index equals count and a1 = index+1 matches count+1.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetS32(16, ((int)ctx->GetS32(7) - (int)ctx->GetS32(16)));
                ctx->SetS32(16, ((int)ctx->GetS32(16) >> 3));
                ctx->SetU64(31, 0x00151320UL);
                ctx->SetS32(5, ((int)ctx->GetS32(16) + 1));
                sub_001727B0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(16, ((int)ctx->GetU32(16) << 3));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u));
                ctx->SetS32(18, ((int)ctx->GetS32(16) >> 3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x8u));
                bool bv = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetS32(5, ((int)ctx->GetS32(3) + (int)ctx->GetS32(16)));
                // With room and the position at end the pair is appended; otherwise sub_001728E0
                // inserts it.
                if (!bv)
                {
                    bool bw = ctx->GetU64(5) == ctx->GetU64(4);
                    ctx->SetS32(2, ((int)ctx->GetS32(5) + 8));
                    if (bw)
                    {
                        goto L_001515E0;
                    }
                }
            L_001515C0:
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            L_001515DC:
                ctx->SetU64(31, 0x00151350UL);
                ctx->SetS32(6, ((int)ctx->GetS32(29) + 32));
                sub_001728E0(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                goto L_00151640;
            L_001515E0:
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x4u, ctx->GetU32(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x27u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x20u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 0x7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            L_00151640:
                ctx->SetS32(3, ((int)ctx->GetU32(18) << 3));
            L_001514c8:
                ctx->SetS32(4, 1);
                ctx->SetS32(2, ((int)ctx->GetS32(2) + (int)ctx->GetS32(3))); // addu $v0, $v0, $v1
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x14u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU32(2));
            L_001514cc:
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x17u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x10u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x0u);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x4u));
            }
        L_00151658:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x40u));
            ctx->SetS32(29, ((int)ctx->GetS32(29) + 128)); // addiu $sp, $sp, 0x80
            // Control returns through the dispatcher using the restored ra.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}

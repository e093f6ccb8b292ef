/*
 * Two routines work on a register context and a flat byte memory, with registers numbered
 * MIPS-style: arguments arrive in registers 4 to 7, results leave in register 2, register 29 is
 * the stack pointer, 31 the return address, and register 0 reads as zero. sub_00221328 finds the
 * node in a 256-slot chain table whose sub_001D9E90 value equals a key, moves it to the front of
 * its chain, then searches arrays for an entry whose word at offset 236 refers to that node.
 * sub_00221460 chooses among calls to sub_003C03B0 and several follow-up routines from halfwords
 * of a structure reached through its second argument. Each routine returns early when
 * RuntimeDispatcher.CheckEntry reports true, saves callee-saved registers and the return address
 * on its stack frame, and restores them before handing control back through
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a base structure in register 4 and a key in register 5, and returns in register 2 the
    /// matching array entry or zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00221328(CpuContext* ctx, byte* ram)
    {
        // A true result means the dispatcher took over this entry, so none of the body runs and no
        // stack space is claimed.
        if (RuntimeDispatcher.CheckEntry(0x221328, ctx, ram))
            return;
        ctx->SetS32(6, (int)((uint)0x51 << 16));
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // The large unsigned offset wraps under 32-bit addition, so this reads the word 22884
        // bytes below the 0x510000 held in register 6; that word is the table base for the slots.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 4294944412u)));
        // Only the low byte of the key picks a slot: with the shift and additions below, register
        // 3 becomes table + 84 + 4 × index, e.g. key 0x1234 gives index 0x34 and slot table + 84 +
        // 208.
        ctx->SetU64(2, ctx->GetU64(5) & 255uL);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(18));
        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 2));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(19));
        ctx->SetS32(3, ctx->GetS32(3) + 84);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(20));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(21));
        // Register 20 points at the stack copy of the full key at sp+0, so the loop can reload it
        // after each call; register 21 keeps the base, 18 the slot address, and 19 the previous
        // node, zero while at the head.
        ctx->SetU64(20, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(16));
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(5));
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(17));
        // Register 17 walks the chain from the slot; each node links to the next through its word
        // at offset 212, and zero ends the chain.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0u)));
        while (true)
        {
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
                // Register 5 is loaded on every exit path because it is the end marker of the
                // range scanned next.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 8332u)));
                break;
            }
            // The whole key, not only its low byte, is compared with what sub_001D9E90 returns for
            // the node passed in register 4.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 0u)));
            ctx->SetU64(31, (ulong)((uint)(((0x22 << 16)) | 5016)));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001D9E90(ctx, ram);
            if (!(ctx->GetU64(16) == ctx->GetU64(2)))
            {
                ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 212u)));
                continue;
            }
            // A match already at the head of the chain needs no relinking.
            if (ctx->GetU64(19) == ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 8332u)));
            }
            else
            {
                // The node is unlinked from its predecessor, pointed at the current head and
                // stored into the slot, so a repeat lookup of the same key finds it first.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 212u)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(19) + 212u), ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0u)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 212u), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 0u), ctx->GetU32(17));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 8332u)));
            }
            break;
        }
        bool found = false;
        // Words at base+8328 and base+8332 bound a range of entry pointers; when the start equals
        // the end or is zero, the scan goes straight to the fixed array at base+8344.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21) + 8328u)));
        if (ctx->GetU64(4) == ctx->GetU64(5))
        {
            ctx->SetS32(4, ctx->GetS32(21) + 8344);
        }
        else if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, ctx->GetS32(21) + 8344);
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0u)));
            while (true)
            {
                // Zero slots are skipped; for others the word at offset 236 is compared with the
                // node from the chain search, which is zero if none was found, and on a match
                // register 2 already holds the entry to return.
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, ctx->GetS32(4) + 4);
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 236u)));
                    bool match = ctx->GetU64(2) == ctx->GetU64(17);
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                    if (match)
                    {
                        found = true;
                        break;
                    }
                    ctx->SetS32(4, ctx->GetS32(4) + 4);
                }
                // Reaching the end pointer, or a zero position, stops the range scan and redirects
                // to the fixed array.
                if (ctx->GetU64(4) == ctx->GetU64(5))
                {
                    ctx->SetS32(4, ctx->GetS32(21) + 8344);
                    break;
                }
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, ctx->GetS32(21) + 8344);
                    break;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0u)));
            }
        }
        if (!found)
        {
            // The fallback checks exactly 16 consecutive words: the counter is 1 after the first
            // and the loop stops once it reaches 16, covering base+8344 through base+8404.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            bool more;
            do
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0u)));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 236u)));
                    if (!(ctx->GetU64(2) == ctx->GetU64(17)))
                    {
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                    }
                    else
                    {
                        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                        found = true;
                        break;
                    }
                }
                ctx->SetU64(2, (ulong)((ctx->GetS64(5) < 16) ? 1 : 0));
                more = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(4) + 4);
            } while (more);
            // With no match in either array the result in register 2 is zero.
            if (!found)
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Saved registers and the return address come back from the same offsets they were written
        // to, before the 128-byte frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes a value in register 4, a record pointer in register 5 and a third value in register 6,
    /// and picks a path from halfwords of the structure that the record's word at offset 56 points
    /// to.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00221460(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x221460, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(18));
        // Callee-saved registers keep the arguments across calls: 17 the record, 18 the first
        // argument, 19 the third.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 56u)));
        // The halfword at offset 20 is sign-extended; zero selects the table-driven path, anything
        // else the path that tests the halfword at offset 18 against 8.
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 20u)));
        bool hasKind = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        if (!hasKind)
        {
            // The halfword at offset 18 is zero-extended, decremented and sign-extended back from
            // 16 bits, so stored values 1 to 9 become indices 0 to 8; a stored 0 becomes -1, which
            // as an unsigned 64-bit value fails the < 9 test, as does any value above 9.
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 18u)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetS32(2, (int)(((uint)ctx->GetU32(2)) << 16));
            ctx->SetS32(4, ctx->GetS32(2) >> 16);
            ctx->SetU64(3, (ulong)((ctx->GetU64(4) < 9) ? 1 : 0));
            bool outOfRange = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, (int)((uint)0x4C << 16));
            if (!outOfRange)
            {
                // Each index selects a 4-byte code address in a table at 0x4C0000 - 24000, e.g.
                // index 2 reads the word 8 bytes past the table start.
                ctx->SetS32(3, (int)((uint)ctx->GetU32(4) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + -24000);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0u)));
                uint target = ctx->GetU32(4);
                switch (target)
                {
                    // This target returns zero without calling anything.
                    case 0x2214C4:
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        break;
                    // Register 31 is set to a return point inside this method before each call;
                    // sub_003C03B0 receives 316 in register 4, and its result becomes the first
                    // argument of sub_0020EF58, with the record second and the original first
                    // argument third.
                    case 0x2214CC:
                        ctx->SetU64(31, (ulong)((uint)(((0x22 << 16)) | 5332)));
                        ctx->SetS32(4, 316);
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, (ulong)((uint)(((0x22 << 16)) | 5348)));
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_0020EF58(ctx, ram);
                        break;
                    // Same pattern with 1556 and sub_001A7638.
                    case 0x22150C:
                        ctx->SetU64(31, (ulong)((uint)(((0x22 << 16)) | 5396)));
                        ctx->SetS32(4, 1556);
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, (ulong)((uint)(((0x22 << 16)) | 5412)));
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_001A7638(ctx, ram);
                        break;
                    // Any other address is handed to the dispatcher and this method returns at
                    // once, so the frame restore at the end is not run on this path.
                    default:
                        RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                        return;
                }
            }
            else
            {
                // Out-of-range values take the same calls as the 316 case, with different return
                // points.
                ctx->SetU64(31, (ulong)((uint)(((0x22 << 16)) | 5364)));
                ctx->SetS32(4, 316);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)((uint)(((0x22 << 16)) | 5380)));
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0020EF58(ctx, ram);
            }
        }
        else
        {
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 18u)));
            ctx->SetS32(2, 8);
            // Any value but 8 builds through sub_003C03B0 with 348 and sub_0020EF58; register 16
            // keeps that result across later calls and is what gets returned.
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
                ctx->SetU64(31, (ulong)((uint)(((0x22 << 16)) | 5444)));
                ctx->SetS32(4, 348);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)((uint)(((0x22 << 16)) | 5464)));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0020EF58(ctx, ram);
                ctx->SetS32(3, (int)((uint)0x4C << 16));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + -17088);
                // The object's word at offset 8 is set to the object itself and offset 80 to
                // 0x4C0000 - 17088, then sub_002501A8 gets the object and the third argument.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8u), ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 80u), ctx->GetU32(3));
                ctx->SetU64(31, (ulong)((uint)(((0x22 << 16)) | 5492)));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002501A8(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                // The six words at offsets 324 to 344 are cleared after sub_002501A8 returns, so
                // they end up zero whatever that call wrote.
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 344u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 340u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 336u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 332u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 328u), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 324u), ctx->GetU32(0));
            }
            else
            {
                // The value 8 uses 364 and passes four arguments to sub_001DE5D0: the new result,
                // the record, the third argument and the first.
                ctx->SetU64(31, (ulong)((uint)(((0x22 << 16)) | 5532)));
                ctx->SetS32(4, 364);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, (ulong)((uint)(((0x22 << 16)) | 5552)));
                ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                sub_001DE5D0(ctx, ram);
            }
        }
        // Restores mirror the saves at entry, and adding 80 balances the frame taken at the start.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

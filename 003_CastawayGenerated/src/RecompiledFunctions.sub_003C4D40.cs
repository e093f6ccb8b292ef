/*
 * Runs one guest routine on a shared CpuContext and guest RAM, following MIPS register
 * conventions: register 29 is the stack pointer, 31 the return address, and 0 always reads zero.
 * It saves eight 128-bit callee registers. When the word at base+1340 is nonzero, it passes that
 * word to sub_003D8428 before its work and to sub_003D8510 after it. Fields of the structure in
 * register 4, plus a hashed chain lookup keyed by register 5, decide whether sub_003D8FB8 is
 * called and which data pointer and length it gets. Register 2 returns that call's result, or 0
 * when the call is skipped.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4-10: register 4 is the base structure, register 5 the lookup
    /// key, and the low 16 bits of register 6 a selector.
    /// </summary>
    public static void sub_003C4D40(CpuContext* ctx, byte* ram)
    {
        // Entry hook for guest address 0x3C4D40; if it reports true, the method returns before any
        // stack or register change.
        if (RuntimeDispatcher.CheckEntry(3951936u, ctx, ram)) return;
        // Reserves a 160-byte frame, and the +160 at the end must stay in step; every save slot
        // below lies inside it.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
    {
        // Registers 16-23 are saved as full 128-bit values at offsets 32-144 because this routine
        // reuses them as locals; the restores read the same offsets.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
    }
    {
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
    }
    {
        // Adding register 0 is a plain copy, so the base pointer moves to register 16 and survives
        // the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    }
    {
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
    }
    {
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
    }
    {
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
    }
    {
        // Only the low 16 bits are kept as the selector, so 0x10005 behaves like 5.
        ctx->SetU64(18, ctx->GetU64(6) & 0xFFFFul);
    }
    {
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
    }
    {
        ctx->SetU64(19, ctx->GetU64(10) + ctx->GetU64(0));
    }
    {
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
    }
    {
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
    }
    {
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
    }
    {
        ctx->SetU64(22, ctx->GetU64(8) + ctx->GetU64(0));
    }
    {
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
    }
    {
        ctx->SetU64(23, ctx->GetU64(9) + ctx->GetU64(0));
    }
    {
        // The return address goes to sp+16 because the nested calls overwrite register 31.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
    }
    {
        // The word at base+1340 is kept at sp+0, and later code reloads it from there rather than
        // trusting register 4 after calls.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1340u));
    }
    {
        bool f = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(4));
        if (!f)
        {
            // A nonzero word is handed to sub_003D8428 in register 4 before any further work.
            ctx->SetU64(31, 3952024u);
            sub_003D8428(ctx, ram);
        }
    }
    {
        // Register 6 keeps the word at base+1752 until the second lookup; zero there skips the
        // first lookup and sets the flag in register 7 to 1.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1752u));
    }
    {
        // Register 20 is the result and stays 0 unless sub_003D8FB8 runs.
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
    }
    {
        bool g = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        if (!g)
        {
            // A nonzero word at base+1416 sets the flag to 1 without searching.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1416u));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(7, 1);
                goto L1;
            }
            // Both lookups use this layout: base+1756 holds a bucket array pointer and base+1764
            // the bucket count; a null array counts as not found.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1756u));
            {
                bool h = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(16) + 1756);
                if (!h)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    {
                        // The bucket index is (key >> 3) mod count: key 0x1000 with count 7 gives
                        // 512 mod 7 = 1, so the word at array+4 is read.
                        ctx->SetS32(2, (int)((uint)ctx->GetU32(17) >> 3));
                        {
                            // Unsigned divide with MIPS semantics: HI gets the remainder, and a
                            // zero divisor leaves LO all ones and HI the dividend instead of
                            // throwing.
                            uint div_a = ctx->GetU32(2);
                            uint div_b = ctx->GetU32(4);
                            if (div_b == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(int)div_a; }
                            else { ctx->LO = (ulong)(int)(div_a / div_b); ctx->HI = (ulong)(int)(div_a % div_b); }
                        }
                        // A zero count raises break code 7, and the remainder is still moved to
                        // register 3.
                        if (ctx->GetU64(4) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);
                        ctx->SetU64(3, ctx->HI);
                    }
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                    {
                        // An empty bucket means not found, with register 2 = 0.
                        bool i = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (i)
                        {
                            goto L0;
                        }
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                    // Walks the chain, where each node has its key at +0 and its next node at +8:
                    // a key equal to register 17 ends with register 2 = 1, and a null next pointer
                    // ends with 0.
                    while (true)
                    {
                        bool j = ctx->GetU64(2) == ctx->GetU64(17);
                        ctx->SetS32(2, 1);
                        if (j)
                        {
                            goto L0;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                    }
                }
                // Reached after the chain ends or the array is null.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            L0:;
                // A miss jumps to the flag test with register 7 still 0; a hit falls through and
                // sets it to 1.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    goto L1;
                }
            }
        }
        // The flag is 1 when base+1752 is zero, base+1416 is nonzero, or the key is found.
        ctx->SetS32(7, 1);
L1:;
        // Flag 0 skips everything and returns 0; otherwise register 19 (incoming register 10)
        // picks the length mode.
        bool k = ctx->GetU64(7) == ctx->GetU64(0);
        ctx->SetS32(2, 2);
        if (!k)
        {
            // Only the value 2 is recomputed from the selector; any other value is used as given.
            bool l = !(ctx->GetU64(19) == ctx->GetU64(2));
            ctx->SetS32(2, 5);
            if (!l)
            {
                // In mode 2, selectors 1, 2, 5 and 11 give 0, and every other selector gives the
                // word at base+1748; the result replaces register 19.
                bool m = ctx->GetU64(18) == ctx->GetU64(2);
                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 6 ? 1 : 0));
                if (!m)
                {
                    bool n = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 3 ? 1 : 0));
                    if (!n)
                    {
                        // Selector 3 or 4 reads base+1748.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1748u));
                            goto L3;
                        }
                        // Selector 0 reads base+1748 through L2; selectors 1 and 2 set register 19
                        // to 0 and jump straight to L4.
                        bool o = ctx->GetU64(18) == ctx->GetU64(0);
                        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                        if (o)
                        {
                            goto L2;
                        }
                        int p = 1;
                        ctx->SetU64(19, ctx->GetU64(10) + ctx->GetU64(0));
                        if (p != 0) { goto L4; };
                    }
                    // From 6 upward, only 11 falls through to the zero case.
                    ctx->SetS32(2, 11);
                    if (!(ctx->GetU64(18) == ctx->GetU64(2)))
                    {
                        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1748u));
                        goto L3;
                    }
                }
                // Selector 5 or 11 arrives here and yields 0.
                int q = 1;
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                if (q != 0) { goto L3; };
L2:;
                ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1748u));
L3:;
                ctx->SetU64(19, ctx->GetU64(10) + ctx->GetU64(0));
            }
L4:;
            // Zero takes the length from a header word just below the key pointer; nonzero uses a
            // length-prefixed block found through the table.
            bool r = !(ctx->GetU64(19) == ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(17) + -8);
            if (!r)
            {
                // The header at key-4 keeps bits 3-30, adds 4 when bit 1 is clear, then subtracts
                // 8: 0x31 gives 48+4-8 = 44, and 0x32 gives 48-8 = 40.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetU64(2, ctx->GetU64(6) & 0x2ul);
                {
                    bool s = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // Builds the mask 0x7FFF0000 | 0xFFF8 = 0x7FFFFFF8 in two steps.
                    ctx->SetS32(2, unchecked((int)0x7FFF0000));
                    if (!s)
                    {
                        ctx->SetU64(2, ctx->GetU64(2) | 0xFFF8ul);
                        ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                        int t = 1;
                        ctx->SetS32(2, ctx->GetS32(2) + 4);
                        if (t != 0) { goto L5; };
                    }
                    ctx->SetU64(2, ctx->GetU64(2) | 0xFFF8ul);
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
L5:;
                }
                // Arguments for this mode are the base in register 4, the key back in register 5
                // (key-8+8), and the length in register 6.
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(5) + 8);
                int u = 1;
                ctx->SetS32(6, ctx->GetS32(2) + -8);
                if (u != 0) { goto L7; };
            }
            // Register 6 still holds the word from base+1752; zero skips the call and returns 0.
            bool v = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(16) + 1756);
            if (v)
            {
                goto L8;
            }
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1756u));
            {
                // sp+4 is cleared to receive a node field address, and register 5 points at that
                // slot.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                bool w = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(29) + 4);
                if (!w)
                {
                    // Same hash and chain walk as the first lookup, over the array just read.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    {
                        ctx->SetS32(2, (int)((uint)ctx->GetU32(17) >> 3));
                        {
                            uint div_a = ctx->GetU32(2);
                            uint div_b = ctx->GetU32(4);
                            if (div_b == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(int)div_a; }
                            else { ctx->LO = (ulong)(int)(div_a / div_b); ctx->HI = (ulong)(int)(div_a % div_b); }
                        }
                        if (ctx->GetU64(4) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);
                        ctx->SetU64(3, ctx->HI);
                    }
                    ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                    {
                        bool x = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (x)
                        {
                            goto L6;
                        }
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                    while (true)
                    {
                        if (!(ctx->GetU64(2) == ctx->GetU64(17)))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                        }
                        else
                        {
                            {
                                // On a hit, node+4 is written to sp+4 (register 5 holds that stack
                                // address here) and register 2 becomes 1.
                                bool y = ctx->GetU64(5) == ctx->GetU64(0);
                                ctx->SetS32(2, ctx->GetS32(3) + 4);
                                if (!y)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0u, ctx->GetU32(2));
                                }
                            }
                            int z = 1;
                            ctx->SetS32(2, 1);
                            if (z != 0) { goto L6; };
                        }
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                    }
                }
                // Reached when the chain ends or the array is null, meaning not found.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
L6:;
            }
            bool aa = ctx->GetU64(2) == ctx->GetU64(0);
            // Not found returns 0; a zero at sp+4 jumps to L9 with register 4 already reloaded
            // from sp+0.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            if (aa)
            {
                goto L8;
            }
            bool ab = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
            if (ab)
            {
                goto L9;
            }
            // The node's +4 field points to a block whose first 16-bit value is its size including
            // the 2-byte prefix; zero returns 0, otherwise data starts at block+2 with size-2
            // bytes (size 10 gives 8).
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0u));
            {
                bool ac = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (ac)
                {
                    goto L8;
                }
                ctx->SetS32(5, ctx->GetS32(5) + 2);
                ctx->SetS32(6, ctx->GetS32(6) + -2);
            }
L7:;
            // The selector goes in register 7, and the original registers 7, 8 and 9 move to 8, 9
            // and 10.
            ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(22) + ctx->GetU64(0));
            // Register 31 gets the guest return address, and register 2 after the call becomes the
            // result.
            ctx->SetU64(31, 3952476u);
            ctx->SetU64(10, ctx->GetU64(23) + ctx->GetU64(0));
            sub_003D8FB8(ctx, ram);
            ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        }
L8:;
        // Paths through L8 reload the word saved at sp+0, since the calls may have changed
        // register 4.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
L9:;
    }
    {
        // The result is copied back into register 2 after sub_003D8510 because that call may
        // overwrite it.
        bool ad = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        if (!ad)
        {
            ctx->SetU64(31, 3952500u);
            sub_003D8510(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(20) + ctx->GetU64(0));
        }
    }
    {
        // Restores registers 16-23 and 31 from the offsets they were saved to.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
    }
    {
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
    }
    {
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
    }
    {
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
    }
    {
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
    }
    {
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
    }
    {
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
    }
    {
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
    }
    {
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
    }
    {
        // Pops the frame and hands the restored return address to the dispatcher.
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    }
}

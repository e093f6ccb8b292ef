/*
 * Emulates a group of MIPS routines that manage 64-byte slots in guest memory, working on the
 * CpuContext register file and on RAM through Ps2Memory reads and writes. sub_00485680 hands out
 * the next slot of a modulo ring, and sub_004856B0 picks a slot by index, falling back to that
 * ring. sub_00485800 and sub_00485968 fill a slot and submit it through sub_004851B8, tail-calling
 * sub_0048AA90 when that call returns zero. sub_004858D8 searches nested linked lists for a key,
 * and sub_004856F0 processes the entry linked from a record and clears that entry's first word.
 * All routines follow the MIPS convention: arguments in registers 4 to 9, result in 2, stack
 * pointer in 29, return address in 31, and registers 16 to 18 saved in the frame before use and
 * restored before OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns in register 2 the next slot of the ring described by the block in register 4. The
    /// index at +36 is reduced modulo the count at +24, the slot address is the base at +20 plus
    /// index times 64, and index plus one is stored back at +36. The stored value is not wrapped
    /// itself; the next call wraps it. Example: +36 = 5, +24 = 4, +20 = B gives remainder 1, stores
    /// 2 and returns B+64.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static unsafe void sub_00485680(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x485680u, ctx, ram)) return;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 36u)));

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 24u)));

        {
            // Signed 32-bit divide into LO and HI. The zero-divisor and int.MinValue / -1 cases
            // are set explicitly because C# integer division would throw on them.
            int __rs = (int)ctx->GetS32(5);
            int __rt = (int)ctx->GetS32(3);
            if (__rt == 0)
            {
                ctx->LO = unchecked((ulong)(__rs < 0 ? (long)1 : (long)-1));
                ctx->HI = unchecked((ulong)__rs);
            }
            else if (__rs == int.MinValue && __rt == -1)
            {
                ctx->LO = unchecked((ulong)(long)int.MinValue);
                ctx->HI = 0UL;
            }
            else
            {
                ctx->LO = unchecked((ulong)(__rs / __rt));
                ctx->HI = unchecked((ulong)(__rs % __rt));
            }
        }

        // Register 3 still holds the divisor, so a zero count raises break code 7 after LO and HI
        // have already been set.
        if (ctx->GetU64(3) == (ulong)0u) RuntimeDispatcher.Break(ctx, ram, 7u);

        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 20u)));

        // HI holds the remainder, which is the wrapped slot index.
        ctx->SetU64(2, ctx->HI);

        ctx->SetS32(3, (int)(ctx->GetS32(2) + (int)1u));

        // Shifting by 6 multiplies the index by 64, the slot size.
        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 6));

        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(4) + 36u)), (uint)ctx->GetU32(3));

        ctx->SetS32(2, (int)(ctx->GetS32(5) + ctx->GetS32(2)));

        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns the slot at the index in register 5 from the table whose base is at +28 and whose
    /// bound is at +32 of the block in register 4. A negative index or one not below the bound
    /// falls back to sub_00485680's next ring slot on the same block. Example: index 3, bound 10,
    /// base B gives B+192.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static unsafe void sub_004856B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4856B0u, ctx, ram)) return;
        // A 16-byte frame holds the return address, which the fallback call overwrites.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-16));

        // Both checks compare sign-extended 64-bit values, so an index with bit 31 set counts as
        // negative.
        bool cond = (long)ctx->GetS64(5) < 0L;
        bool found = false;

        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0u)), (ulong)ctx->GetU64(31));

        if (!cond)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 32u)));

            ctx->SetU64(2, ((long)ctx->GetS64(5) < (long)ctx->GetS64(2) ? 1UL : 0UL));

            if (ctx->GetU64(2) != (ulong)0u)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 28u)));
                found = true;
            }
        }

        if (found)
        {
            ctx->SetS32(2, (int)((uint)ctx->GetU32(5) << 6));

            ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
        }
        else
        {
            // Register 31 is set to an address within this routine's range as the callee's return
            // address. Register 4 still holds the block, and the saved register 31 is reloaded
            // afterward.
            ctx->SetU64(31, (ulong)(uint)((int)4740820));
            sub_00485680(ctx, ram);
        }

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 0u))));

        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)16u));

        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Handles the entry whose address is at +28 of the record in register 4 (kept in 18; the entry
    /// is kept in 17), branching on the record's +32 word. On 0x8000000A it calls the entry's
    /// handler at +28, if nonzero, passing the entry's +32. On 0x80000009 it copies record fields
    /// into the entry. On every path the entry's +8 goes to sub_00482590 when non-negative, its +0
    /// goes to sub_00485660, and +0 is then cleared.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static unsafe void sub_004856F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4856F0u, ctx, ram)) return;
        // The 64-byte frame stores registers 16, 17, 18 and 31 at offsets 0, 16, 32 and 48.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-64));

        ctx->SetS32(2, int.MinValue);

        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 32u)), (ulong)ctx->GetU64(18));

        // int.MinValue OR 10 is sign-extended, as is the status read into register 3. Equality
        // therefore matches on the low 32 bits, and in unsigned order any status with bit 31 clear
        // falls below this constant.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 10UL));

        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 48u)), (ulong)ctx->GetU64(31));

        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + 0UL));

        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 16u)), (ulong)ctx->GetU64(17));

        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0u)), (ulong)ctx->GetU64(16));

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 32u)));

        bool equal = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));

        // Every path leaves register 4 holding the entry's +8 word. reloadLink marks the paths
        // where that load has not happened yet, and copyFields marks the 0x80000009 case.
        bool copyFields = false;
        bool reloadLink = true;

        if (!equal)
        {
            // Set when the status is above 0x8000000A in unsigned order; neither constant can then
            // match, so only +8 is read.
            bool below = ctx->GetU64(2) != (ulong)0u;
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 28u)));

            if (!below)
            {
                ctx->SetS32(2, int.MinValue);
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 9UL));

                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    copyFields = true;
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u)));
                    reloadLink = false;
                }
            }
        }
        else
        {
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 28u)));

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28u)));

            // A zero handler word skips the indirect call.
            if (ctx->GetU64(2) == (ulong)0u)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u)));
                reloadLink = false;
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 24u)));
                // Register 28 is replaced by the entry's +24 for the indirect call. The old value
                // is parked in register 16 and restored afterward, and register 3 receives
                // whatever register 28 holds on return.
                ctx->SetU64(16, (ulong)(ctx->GetU64(28) + 0UL));
                ctx->SetU64(28, (ulong)(ctx->GetU64(2) + 0UL));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28u)));
                uint target = (uint)ctx->GetU32(2);
                ctx->SetU64(31, (ulong)(uint)((int)4740964));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32u)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                ctx->SetU64(3, (ulong)(ctx->GetU64(28) + 0UL));
                ctx->SetU64(28, (ulong)(ctx->GetU64(16) + 0UL));
                // The entry pointer is fetched from the record's +28 again after the handler, so
                // later steps use the link as it stands then.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 28u)));
            }
        }

        if (copyFields)
        {
            // The copy is not symmetric: record +36 goes to entry +36, but record +40 goes to
            // entry +20.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 36u)));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 36u)), (uint)ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 40u)));
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 20u)), (uint)ctx->GetU32(3));
        }

        if (reloadLink)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8u)));
        }

        // Register 4 was sign-extended from a 32-bit read, so a word with bit 31 set skips
        // sub_00482590.
        if (!((long)ctx->GetS64(4) < 0L))
        {
            ctx->SetU64(31, (ulong)(uint)((int)4741016));
            sub_00482590(ctx, ram);
        }

        ctx->SetU64(31, (ulong)(uint)((int)4741024));
        // The entry's first word is passed to sub_00485660 and is zeroed only after that call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 0u)));
        sub_00485660(ctx, ram);

        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(17) + 0u)), (uint)(0U));

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 48u))));

        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 32u))));

        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 16u))));

        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 0u))));

        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)64u));

        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Calls sub_004851B8 with 0x80000008, the pointer from register 7, 64, and that pointer's +36,
    /// +40 and +44 words in registers 7 to 9. The result is 0 when the call returns nonzero and
    /// 2048 when it returns zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static unsafe void sub_004857C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4857C0u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-16));

        // The pointer must be copied into register 5 before register 7 is overwritten by the first
        // field load.
        ctx->SetU64(5, (ulong)(ctx->GetU64(7) + 0UL));

        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0u)), (ulong)ctx->GetU64(31));

        ctx->SetS32(4, 0 + int.MinValue);

        ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 8UL));

        ctx->SetS32(6, 0 + (int)64u);

        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 36u)));

        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 40u)));

        ctx->SetU64(31, (ulong)(uint)((int)4741096));

        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 44u)));

        sub_004851B8(ctx, ram);

        ctx->SetS32(3, 0 + (int)2048u);

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 0u))));

        // Example: a callee result of 1 gives 0, and a callee result of 0 leaves 2048.
        if (ctx->GetU64(2) != (ulong)0u) ctx->SetU64(3, 0UL);

        ctx->SetU64(2, (ulong)(ctx->GetU64(3) + 0UL));

        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)16u));

        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Copies the record in register 4 into a slot from the ring in register 5 and submits it. If
    /// the value-4 bit of the record's +16 word is set, the slot comes from sub_004856B0, indexed
    /// by that word's upper 16 bits; otherwise it comes from sub_00485680. The slot receives the
    /// record's +20 and +28 at the same offsets, 0x8000000C at +32, and the record's +32, +36 and
    /// +40 at +36, +40 and +44. Those three record words then go to sub_004851B8 with 0x80000008,
    /// the slot and 64.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static unsafe void sub_00485800(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x485800u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-48));

        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 16u)), (ulong)ctx->GetU64(17));

        // The record moves to callee-saved register 17 so it survives the slot call, and register
        // 4 takes the ring as the first argument.
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + 0UL));

        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 32u)), (ulong)ctx->GetU64(31));

        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0u)), (ulong)ctx->GetU64(16));

        ctx->SetU64(4, (ulong)(ctx->GetU64(5) + 0UL));

        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 16u)));

        ctx->SetU64(2, (ulong)(ctx->GetU64(5) & 4UL));

        if (ctx->GetU64(2) != (ulong)0u)
        {
            ctx->SetU64(31, (ulong)(uint)((int)4741168));
            // An unsigned 32-bit shift by 16 yields 0 to 65535, so sub_004856B0's negative check
            // never fires here and only the bound at the ring's +32 applies.
            ctx->SetS32(5, (int)((uint)ctx->GetU32(5) >> 16));
            sub_004856B0(ctx, ram);
            ctx->SetU64(16, (ulong)(ctx->GetU64(2) + 0UL));
        }
        else
        {
            ctx->SetU64(31, (ulong)(uint)((int)4741184));
            sub_00485680(ctx, ram);

            ctx->SetU64(16, (ulong)(ctx->GetU64(2) + 0UL));
        }

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 20u)));

        ctx->SetS32(2, int.MinValue);

        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28u)));

        ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 12UL));

        // Slot writes are interleaved with argument setup: registers 4 and 6 are for sub_004851B8,
        // not slot data.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 20u)), (uint)ctx->GetU32(3));

        ctx->SetS32(4, 0 + int.MinValue);

        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 28u)), (uint)ctx->GetU32(5));

        ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 8UL));

        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 32u)), (uint)ctx->GetU32(2));

        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + 0UL));

        ctx->SetS32(6, 0 + (int)64u);

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32u)));

        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 36u)), (uint)ctx->GetU32(2));

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 36u)));

        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 40u)), (uint)ctx->GetU32(3));

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40u)));

        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(16) + 44u)), (uint)ctx->GetU32(2));

        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40u)));

        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32u)));
        ctx->SetU64(31, (ulong)(uint)((int)4741272));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 36u)));

        sub_004851B8(ctx, ram);

        // The result is captured before register 31 is reloaded. On success, register 2 keeps
        // sub_004851B8's nonzero result as this routine's result.
        bool succeeded = ctx->GetU64(2) != (ulong)0u;

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 32u))));

        // This path restores registers 16 and 17 and pops the frame, while register 31 already
        // holds the caller's return address. sub_0048AA90 then runs with 2048, 4718592 + 22464 =
        // 4741056 and the slot, and returns straight to this routine's caller.
        if (!succeeded)
        {
            ctx->SetU64(6, (ulong)(ctx->GetU64(16) + 0UL));

            ctx->SetS32(5, 4718592);

            ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)22464u));

            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 16u))));

            ctx->SetS32(4, 0 + (int)2048u);

            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 0u))));

            ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)48u));
            sub_0048AA90(ctx, ram);
            return;
        }

        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 16u))));

        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 0u))));

        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)48u));

        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Searches a two-level list for a node whose first word equals register 4. The outer list
    /// starts at +40 of the block in register 5 and continues through each outer node's +20. Each
    /// outer node's +8 heads an inner list linked through +56. Returns the first matching inner
    /// node, or 0 when nothing matches or the outer head is 0. The compare uses full 64-bit values
    /// with node words sign-extended, so the key must be sign-extended too.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static unsafe void sub_004858D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4858D8u, ctx, ram)) return;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 40u)));

        if (ctx->GetU64(5) != (ulong)0u)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8u)));

            while (true)
            {
                // An outer node with an empty inner list moves straight on to the next outer node.
                if (ctx->GetU64(3) == (ulong)0u)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 20u)));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0u)));

                    while (true)
                    {
                        if ((ctx->GetU64(2)) != (ctx->GetU64(4)))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 56u)));
                        }
                        else
                        {
                            // On a match, the inner node's address itself is the result.
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) + 0UL));

                            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
                            return;
                        }

                        if (ctx->GetU64(3) == (ulong)0u) break;

                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0u)));
                    }

                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 20u)));
                }

                if (ctx->GetU64(5) == (ulong)0u) break;

                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8u)));
            }
        }

        ctx->SetU64(2, (ulong)(0UL + 0UL));

        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Same submission and result mapping as sub_004857C0 (0 on a nonzero call result, 2048 on
    /// zero), except that registers 7 to 9 are passed as 0 rather than read from the pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static unsafe void sub_00485928(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x485928u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-16));

        ctx->SetU64(5, (ulong)(ctx->GetU64(7) + 0UL));

        ctx->SetS32(4, 0 + int.MinValue);

        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0u)), (ulong)ctx->GetU64(31));

        ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 8UL));

        ctx->SetS32(6, 0 + (int)64u);

        ctx->SetU64(7, (ulong)(0UL + 0UL));

        ctx->SetU64(8, (ulong)(0UL + 0UL));

        ctx->SetU64(31, (ulong)(uint)((int)4741456));

        ctx->SetU64(9, (ulong)(0UL + 0UL));

        sub_004851B8(ctx, ram);

        ctx->SetS32(3, 0 + (int)2048u);

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 0u))));

        if (ctx->GetU64(2) != (ulong)0u) ctx->SetU64(3, 0UL);

        ctx->SetU64(2, (ulong)(ctx->GetU64(3) + 0UL));

        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)16u));

        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Builds a slot from the ring in register 5 for the record in register 4. The slot takes the
    /// record's +28 and +20 and gets 0x80000009 at +32. At +36 and +40 it gets the node that
    /// sub_004858D8 finds for the record's +32 key in the same ring block's lists, plus that node's
    /// +8, or zeros when nothing matches. The slot is then submitted through sub_004851B8 with
    /// 0x80000008, 64 and three zero words. On a zero result the routine tail-calls sub_0048AA90
    /// with 2048, 4718592 + 22824 = 4741416 and the slot.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization | MethodImplOptions.NoInlining)]
    public static unsafe void sub_00485968(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x485968u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)-64));

        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 16u)), (ulong)ctx->GetU64(17));

        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 0u)), (ulong)ctx->GetU64(16));

        ctx->SetU64(17, (ulong)(ctx->GetU64(5) + 0UL));

        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + 0UL));

        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 32u)), (ulong)ctx->GetU64(18));

        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetU32(29) + 48u)), (ulong)ctx->GetU64(31));

        ctx->SetU64(31, (ulong)(uint)((int)4741516));

        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + 0UL));

        sub_00485680(ctx, ram);

        // Register 18 keeps the slot across the two calls that follow.
        ctx->SetU64(18, (ulong)(ctx->GetU64(2) + 0UL));

        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28u)));

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 20u)));

        ctx->SetS32(2, int.MinValue);

        ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 9UL));

        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 28u)), (uint)ctx->GetU32(4));

        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 20u)), (uint)ctx->GetU32(3));

        ctx->SetU64(5, (ulong)(ctx->GetU64(17) + 0UL));

        // 0x80000009 is the status for which sub_004856F0 copies +36 and +40 into a linked entry.
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 32u)), (uint)ctx->GetU32(2));

        ctx->SetU64(31, (ulong)(uint)((int)4741560));
        // The key is loaded with SetS32, so it is sign-extended the same way sub_004858D8 extends
        // node words, letting the 64-bit compare match.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32u)));
        sub_004858D8(ctx, ram);

        // A found node and its +8 word fill +36 and +40; otherwise both fields are set to 0.
        if (ctx->GetU64(2) != (ulong)0u)
        {
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 36u)), (uint)ctx->GetU32(2));

            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8u)));

            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 40u)), (uint)ctx->GetU32(2));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 36u)), (uint)(0U));

            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetU32(18) + 40u)), (uint)(0U));
        }

        ctx->SetS32(4, 0 + int.MinValue);

        ctx->SetU64(5, (ulong)(ctx->GetU64(18) + 0UL));

        ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 8UL));

        ctx->SetS32(6, 0 + (int)64u);

        ctx->SetU64(7, (ulong)(0UL + 0UL));

        ctx->SetU64(8, (ulong)(0UL + 0UL));

        ctx->SetU64(31, (ulong)(uint)((int)4741620));

        ctx->SetU64(9, (ulong)(0UL + 0UL));

        sub_004851B8(ctx, ram);

        bool succeeded = ctx->GetU64(2) != (ulong)0u;

        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 48u))));

        // On failure the saved registers and frame are restored first, so sub_0048AA90 returns
        // directly to this routine's caller through the reloaded register 31.
        if (!succeeded)
        {
            ctx->SetU64(6, (ulong)(ctx->GetU64(18) + 0UL));

            ctx->SetS32(5, 4718592);

            ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)22824u));

            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 32u))));

            ctx->SetS32(4, 0 + (int)2048u);

            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 16u))));

            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 0u))));

            ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)64u));
            sub_0048AA90(ctx, ram);
            return;
        }

        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 32u))));

        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 16u))));

        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetU32(29) + 0u))));

        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)64u));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        return;
    }
}

/*
 * Runs one routine of the emulated program against the CpuContext registers and the ram buffer.
 * Register 4 carries a pointer to a structure and register 5 a signed index into a table of
 * 40-byte entries, whose base is at +0x90 and count at +0x94. The routine records the index at
 * +0x98 and looks the entry up through sub_0034A958. It calls sub_00261738 on the structure's
 * address plus 0xEC whether or not that lookup succeeds. It then fills +0xF0 from the entry and
 * +0xF4 through sub_0034E240 and sub_00202058, or sets +0xF4 to -1. Between these steps it calls
 * sub_0027A1D0 or sub_0027A268 with the structure's words at +0x1C and +0x7C, but only while both
 * +0x00 and +0x1C are nonzero, and every exit after the entry check restores the saved registers
 * before OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// sub_002B77F0 at 0x002b77f0
    /// </summary>
    public static unsafe void sub_002B77F0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the routine returns before touching the stack, so nothing
        // below runs and no registers are saved.
        if (RuntimeDispatcher.CheckEntry(0x2b77f0u, ctx, ram)) return;
        bool branch;
        // Opens a 0x70-byte frame on register 29; the saves below fill +0x10 through +0x6F of it
        // and the epilogue adds 0x70 back, so both offsets must change together.
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 0xFFFFFF90)); // addiu
        Ps2Memory.Write128(ctx, ram,(ctx->GetU32(29) + 0x0060), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram,(ctx->GetU32(29) + 0x0050), ctx->GetVec(17));
        // Register 16 keeps the structure pointer from argument register 4 for the whole routine,
        // since argument registers are overwritten for every call below.
        ctx->SetU64(16, ctx->GetU64(4) + (uint)ctx->GetU64(0)); // addu
        Ps2Memory.Write128(ctx, ram,(ctx->GetU32(29) + 0x0040), ctx->GetVec(18));
        // Register 17 keeps the signed index from register 5; it is tested against zero and the
        // count several times, then reused as a done flag once +0x98 holds the index.
        ctx->SetU64(17, ctx->GetU64(5) + (uint)ctx->GetU64(0)); // addu
        Ps2Memory.Write128(ctx, ram,(ctx->GetU32(29) + 0x0030), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram,(ctx->GetU32(29) + 0x0020), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram,(ctx->GetU32(29) + 0x0010), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram,(ctx->GetU32(16) + 0x0098), (uint)ctx->GetU32(17));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x0094))); // lw
        // slt compares signed values, so for a positive count an index of -1 still counts as below
        // it; the separate sign test that follows catches that case.
        ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1UL : 0UL); // slt
        branch = ctx->GetU64(2) == (uint)ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)0x004d0000)); // lui
        // Both tests must pass to skip the first two sub_0027A1D0 calls. With a count of 5, index
        // 4 jumps to L_002b7894, while index 5 or -1 falls through to them.
        if (!branch)
        {
            branch = ctx->GetS64(17) >= 0;
            ctx->SetS32(20, unchecked((int)0x004d0000)); // lui
            if (branch)
            {
                goto L_002b7894;
            }
            ctx->SetS32(2, unchecked((int)0x004d0000)); // lui
        }
        // Word +0x00 of the structure is tested before every sub_0027A1D0 and sub_0027A268 call in
        // the routine; a zero there suppresses them all.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))); // lw
        ctx->SetS32(5, (int)(unchecked((uint)(ctx->GetS32(2) + unchecked((int)0xffffdf60))))); // addiu
        branch = ctx->GetU64(3) == (uint)ctx->GetU64(0);
        ctx->SetU64(20, ctx->GetU64(2) + (uint)ctx->GetU64(0)); // addu
        if (!branch)
        {
            // Word +0x1C is passed as argument 4 and must also be nonzero; each such call also
            // gets +0x7C in register 7, a fixed constant in register 6 and zero in register 8.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x001c))); // lw
            branch = ctx->GetU64(4) == (uint)ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)0x004d0000)); // lui
            if (branch)
            {
                // The jump leaves register 3 holding the nonzero +0x00 word, so the second check
                // reloads +0x1C, finds it zero again and skips its call as well.
                goto L_002b786c;
            }
            ctx->SetS32(6, unchecked((int)0x9f930000)); // lui
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x007c))); // lw
            ctx->SetU64(6, ctx->GetU64(6) | 65396UL); // ori
            ctx->SetU64(31, 0x002b7864u); // jal
            ctx->SetU64(8, ctx->GetU64(0) + (uint)ctx->GetU64(0)); // or
            sub_0027A1D0(ctx, ram);
        }
        // Registers 2 and 3 are loaded again after the call rather than reused, since the callee
        // receives the whole register context.
        ctx->SetS32(2, unchecked((int)0x004d0000)); // lui
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))); // lw
    L_002b786c:
        branch = ctx->GetU64(3) == (uint)ctx->GetU64(0);
        // Same call shape as the first one, differing only in argument 5, which is now 0x004cdf80.
        ctx->SetS32(5, (int)(unchecked((uint)(ctx->GetS32(2) + unchecked((int)0xffffdf80))))); // addiu
        if (!branch)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x001c))); // lw
            if (ctx->GetU64(4) != (uint)ctx->GetU64(0))
            {
                ctx->SetS32(6, unchecked((int)0x9f930000)); // lui
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x007c))); // lw
                ctx->SetU64(6, ctx->GetU64(6) | 65396UL); // ori
                ctx->SetU64(31, 0x002b7894u); // jal
                ctx->SetU64(8, ctx->GetU64(0) + (uint)ctx->GetU64(0)); // or
                sub_0027A1D0(ctx, ram);
            }
        }
    L_002b7894:
        branch = ctx->GetS64(17) < 0;
        // Register 19 starts at zero and is set only by the lookup below; its value later chooses
        // the sub_00261738 argument and the handling at L_002b7a54.
        ctx->SetU64(19, ctx->GetU64(0) + (uint)ctx->GetU64(0)); // or
        if (!branch)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x0094))); // lw
            ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1UL : 0UL); // slt
            branch = ctx->GetU64(2) == (uint)ctx->GetU64(0);
            ctx->SetS32(2, 40); // addiu
            if (!branch)
            {
                // Entries are 40 bytes each, starting at the pointer in +0x90. The multiply also
                // writes LO and HI as mult does, and for index 3 the entry is at base + 120.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x0090))); // lw
                {
                    long _tmp4 = (long)((int)ctx->GetS32(17)) * (long)((int)ctx->GetS32(2));
                    ctx->LO = (ulong)unchecked((int)_tmp4);
                    ctx->HI = (ulong)(unchecked((int)(_tmp4 >> 32)));
                    ctx->SetS32(2, unchecked((int)_tmp4));
                }
                ctx->SetS32(4, unchecked((int)0x00510000)); // lui
                // Argument 4 becomes 0x00514d30, and the load in the delay-slot position puts the
                // entry's first word in argument 5 before sub_0034A958 runs.
                ctx->SetS32(4, (int)(unchecked((uint)(ctx->GetS32(4) + 0x00004d30)))); // addiu
                ctx->SetS32(2, (int)(unchecked((uint)(ctx->GetS32(2) + ctx->GetS32(3))))); // addu
                ctx->SetU64(31, 0x002b78c8u); // jal
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))); // lw
                sub_0034A958(ctx, ram);
                ctx->SetU64(19, ctx->GetU64(2) + (uint)ctx->GetU64(0)); // or
            }
        }
        branch = ctx->GetU64(19) == (uint)ctx->GetU64(0);
        // Both branches pass the structure pointer plus 236 (0xEC) as argument 4 to sub_00261738;
        // only argument 5 differs.
        ctx->SetS32(4, (int)(unchecked((uint)(ctx->GetS32(16) + 236)))); // addiu
        if (!branch)
        {
            // With a lookup result, argument 5 is the first word of the object its +0xC field
            // points to, or zero when that field is zero; without one, it is the fixed address
            // 0x004cb9e8.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 0x000c))); // lw
            branch = ctx->GetU64(2) == (uint)ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + (uint)ctx->GetU64(0)); // or
            if (!branch)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))); // lw
            }
            ctx->SetU64(31, 0x002b78ecu); // jal
            // Register 18 is cleared on both branches, so later tests treat the entry as absent
            // unless the block below sets it.
            ctx->SetU64(18, ctx->GetU64(0) + (uint)ctx->GetU64(0)); // or
            sub_00261738(ctx, ram);
        }
        else
        {
            ctx->SetS32(5, unchecked((int)0x004d0000)); // lui
            ctx->SetU64(31, 0x002b7900u); // jal
            ctx->SetS32(5, (int)(unchecked((uint)(ctx->GetS32(5) + unchecked((int)0xffffb9e8))))); // addiu
            sub_00261738(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(0) + (uint)ctx->GetU64(0)); // or
        }
        // The range check is repeated against a fresh read of +0x94 instead of reusing the earlier
        // comparison.
        if (ctx->GetS64(17) >= 0)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x0094))); // lw
            ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1UL : 0UL); // slt
            branch = ctx->GetU64(2) == (uint)ctx->GetU64(0);
            ctx->SetS32(2, 40); // addiu
            if (!branch)
            {
                // The index comes back from +0x98 rather than register 17, and register 18 becomes
                // the entry address, base + index * 40.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x0098))); // lw
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x0090))); // lw
                ctx->SetS32(4, unchecked((int)0x00510000)); // lui
                {
                    long _tmp5 = (long)((int)ctx->GetS32(3)) * (long)((int)ctx->GetS32(2));
                    ctx->LO = (ulong)unchecked((int)_tmp5);
                    ctx->HI = (ulong)(unchecked((int)(_tmp5 >> 32)));
                    ctx->SetS32(3, unchecked((int)_tmp5));
                }
                // Argument 4 becomes 0x00514bb0 + 200 = 0x00514c78, and argument 5 still holds the
                // table base from +0x90.
                ctx->SetS32(4, (int)(unchecked((uint)(ctx->GetS32(4) + 0x00004bb0)))); // addiu
                ctx->SetS32(4, (int)(unchecked((uint)(ctx->GetS32(4) + 200)))); // addiu
                ctx->SetS32(18, (int)(unchecked((uint)(ctx->GetS32(5) + ctx->GetS32(3))))); // addu
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0x0014))); // lw
                ctx->SetU64(31, 0x002b7944u); // jal
                // The entry's word at +0x14 is copied to +0xF0 before the call, so +0xF0 is set
                // whenever this range check passes, even if +0xF4 ends up as -1.
                Ps2Memory.Write32(ctx, ram,(ctx->GetU32(16) + 0x00f0), (uint)ctx->GetU32(2));
                sub_0034E240(ctx, ram);
                // +0xF4 gets sub_00202058's result only when sub_0034E240 returns nonzero and the
                // entry's word at +4 is nonzero; the first result becomes argument 4 and that word
                // stays in argument 5.
                if (ctx->GetU64(2) != (uint)ctx->GetU64(0))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4))); // lw
                    if (ctx->GetU64(5) != (uint)ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x002b7960u); // jal
                        ctx->SetU64(4, ctx->GetU64(2) + (uint)ctx->GetU64(0)); // or
                        sub_00202058(ctx, ram);
                        Ps2Memory.Write32(ctx, ram,(ctx->GetU32(16) + 0x00f4), (uint)ctx->GetU32(2));
                        goto L_002b7974;
                    }
                }
            }
        }
        // Every other path stores 0xFFFFFFFF in +0xF4, built by lui and ori as 0xFFFF0000 |
        // 0xFFFF.
        ctx->SetS32(2, unchecked((int)0xffff0000)); // lui
        ctx->SetU64(2, ctx->GetU64(2) | 65535UL); // ori
        Ps2Memory.Write32(ctx, ram,(ctx->GetU32(16) + 0x00f4), (uint)ctx->GetU32(2));
    L_002b7974:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x00f4))); // lw
        ctx->SetS32(2, -1); // addiu
        // A -1 in +0xF4 leads to one call with a fixed constant; any other value leads to a
        // constant chosen from the entry or from a table.
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))); // lw
            branch = ctx->GetU64(2) == (uint)ctx->GetU64(0);
            ctx->SetS32(5, (int)(unchecked((uint)(ctx->GetS32(20) + unchecked((int)0xffffdf60))))); // addiu
            if (branch)
            {
                goto L_002b7a54;
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x001c))); // lw
            if (ctx->GetU64(4) == (uint)ctx->GetU64(0))
            {
                goto L_002b7a54;
            }
            ctx->SetS32(6, unchecked((int)0x9f930000)); // lui
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x007c))); // lw
            ctx->SetU64(6, ctx->GetU64(6) | 65396UL); // ori
            goto L_002b7a0c;
        }
        // With no entry, control goes to the table lookup at L_002b7a1c. Otherwise a nonzero entry
        // word at +0x1C picks one constant, else a nonzero +0x20 picks another, and if both are
        // zero the table lookup is used.
        branch = ctx->GetU64(18) == (uint)ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)0x004d0000)); // lui
        if (branch)
        {
            goto L_002b7a1c;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0x001c))); // lw
        if (ctx->GetU64(2) == (uint)ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 0x0020))); // lw
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))); // lw
            branch = ctx->GetU64(2) == (uint)ctx->GetU64(0);
            ctx->SetS32(5, (int)(unchecked((uint)(ctx->GetS32(20) + unchecked((int)0xffffdf60))))); // addiu
            if (branch)
            {
                goto L_002b7a54;
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x001c))); // lw
            branch = ctx->GetU64(4) == (uint)ctx->GetU64(0);
            ctx->SetS32(6, unchecked((int)0x15f50000)); // lui
            if (branch)
            {
                goto L_002b7a54;
            }
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x007c))); // lw
            ctx->SetU64(6, ctx->GetU64(6) | 55990UL); // ori
            goto L_002b7a0c;
        }
        branch = ctx->GetU64(2) == (uint)ctx->GetU64(0);
        // Register 2 must hold 0x004d0000 when control reaches L_002b7a1c, so it is set again
        // after the +0x20 load overwrote it.
        ctx->SetS32(2, unchecked((int)0x004d0000)); // lui
        if (branch)
        {
            goto L_002b7a1c;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))); // lw
        branch = ctx->GetU64(2) == (uint)ctx->GetU64(0);
        ctx->SetS32(5, (int)(unchecked((uint)(ctx->GetS32(20) + unchecked((int)0xffffdf60))))); // addiu
        if (branch)
        {
            goto L_002b7a54;
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x001c))); // lw
        branch = ctx->GetU64(4) == (uint)ctx->GetU64(0);
        ctx->SetS32(6, unchecked((int)0x66af0000)); // lui
        if (branch)
        {
            goto L_002b7a54;
        }
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x007c))); // lw
        ctx->SetU64(6, ctx->GetU64(6) | 63296UL); // ori
    L_002b7a0c:
        ctx->SetU64(31, 0x002b7a14u); // jal
        ctx->SetU64(8, ctx->GetU64(0) + (uint)ctx->GetU64(0)); // or
        sub_0027A1D0(ctx, ram);
        goto L_002b7a54;
    L_002b7a1c:
        ctx->SetS32(3, (int)(unchecked((uint)((uint)ctx->GetS32(3) << 2)))); // sll
        ctx->SetS32(2, (int)(unchecked((uint)(ctx->GetS32(2) + unchecked((int)0xfffff140))))); // addiu
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))); // lw
        ctx->SetS32(3, (int)(unchecked((uint)(ctx->GetS32(3) + ctx->GetS32(2))))); // addu
        ctx->SetS32(5, (int)(unchecked((uint)(ctx->GetS32(20) + unchecked((int)0xffffdf60))))); // addiu
        branch = ctx->GetU64(4) == (uint)ctx->GetU64(0);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))); // lw
        if (!branch)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x001c))); // lw
            if (ctx->GetU64(4) != (uint)ctx->GetU64(0))
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x007c))); // lw
                ctx->SetU64(31, 0x002b7a50u); // jal
                ctx->SetU64(8, ctx->GetU64(0) + (uint)ctx->GetU64(0)); // or
                sub_0027A1D0(ctx, ram);
            }
        }
    // From here the routine makes at most one more sub_0027A1D0 or sub_0027A268 call, chosen by
    // the lookup result, the entry, or a fallback.
    L_002b7a54:
        if (ctx->GetU64(19) != (uint)ctx->GetU64(0))
        {
            // A nonzero +0x8 field in the lookup result becomes argument 6, and the routine ends
            // after that call without the entry-based handling.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 8))); // lw
            branch = ctx->GetU64(6) == (uint)ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)0x004d0000)); // lui
            if (!branch)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))); // lw
                branch = ctx->GetU64(3) == (uint)ctx->GetU64(0);
                ctx->SetS32(5, (int)(unchecked((uint)(ctx->GetS32(2) + unchecked((int)0xffffdf80))))); // addiu
                if (branch)
                {
                    goto L_002b7b50;
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x001c))); // lw
                if (ctx->GetU64(4) == (uint)ctx->GetU64(0))
                {
                    // Register 16 is restored on each exit that jumps past L_002b7b50, because the
                    // shared epilogue at L_002b7b54 restores only registers 17 to 20 and 31.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0060));
                    goto L_002b7b54;
                }
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x007c))); // lw
                goto L_002b7b14;
            }
        }
        branch = ctx->GetU64(18) == (uint)ctx->GetU64(0);
        ctx->SetS32(2, unchecked((int)0x004d0000)); // lui
        if (branch)
        {
            goto L_002b7b24;
        }
        // Register 17 is cleared here and set to 1 only when sub_0019E6C0 leaves a nonzero word in
        // the stack slot.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4))); // lw
        branch = ctx->GetU64(5) == (uint)ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(0) + (uint)ctx->GetU64(0)); // or
        if (!branch)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0x000c))); // lw
            ctx->SetU64(5, ctx->GetU64(29) + (uint)ctx->GetU64(0)); // or
            ctx->SetU64(31, 0x002b7aa8u); // jal
            // The stack word at +0 is zeroed and its address passed as argument 5, so the check
            // after the call reads zero unless the callee stores a value there.
            Ps2Memory.Write32(ctx, ram,(ctx->GetU32(29)), (uint)ctx->GetU32(0));
            sub_0019E6C0(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))); // lw
            branch = ctx->GetU64(6) == (uint)ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)0x004d0000)); // lui
            if (!branch)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))); // lw
                branch = ctx->GetU64(3) == (uint)ctx->GetU64(0);
                ctx->SetS32(5, (int)(unchecked((uint)(ctx->GetS32(2) + unchecked((int)0xffffdf80))))); // addiu
                if (!branch)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x001c))); // lw
                    if (ctx->GetU64(4) == (uint)ctx->GetU64(0))
                    {
                        // sub_004525B8 gets the stack word as argument 4 whenever that word is
                        // nonzero, even when the +0x00 or +0x1C check skips sub_0027A268.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))); // lw
                        goto L_002b7ae0;
                    }
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x007c))); // lw
                    ctx->SetU64(31, 0x002b7ad8u); // jal
                    ctx->SetU64(8, ctx->GetU64(0) + (uint)ctx->GetU64(0)); // or
                    sub_0027A268(ctx, ram);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))); // lw
            L_002b7ae0:
                ctx->SetU64(31, 0x002b7ae4u); // jal
                ctx->SetS32(17, 1); // addiu
                sub_004525B8(ctx, ram);
            }
        }
        // A set flag exits at once; otherwise the fallback call with the fixed constant and
        // 0x004cdf80 is made, the same call reached at L_002b7b24 when there is no entry.
        if (ctx->GetU64(17) != (uint)ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0060));
            goto L_002b7b54;
        }
        ctx->SetS32(2, unchecked((int)0x004d0000)); // lui
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))); // lw
        branch = ctx->GetU64(3) == (uint)ctx->GetU64(0);
        ctx->SetS32(5, (int)(unchecked((uint)(ctx->GetS32(2) + unchecked((int)0xffffdf80))))); // addiu
        if (branch)
        {
            goto L_002b7b50;
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x001c))); // lw
        if (ctx->GetU64(4) == (uint)ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0060));
            goto L_002b7b54;
        }
        ctx->SetS32(6, unchecked((int)0x9f930000)); // lui
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x007c))); // lw
        ctx->SetU64(6, ctx->GetU64(6) | 65396UL); // ori
    L_002b7b14:
        ctx->SetU64(31, 0x002b7b1cu); // jal
        ctx->SetU64(8, ctx->GetU64(0) + (uint)ctx->GetU64(0)); // or
        sub_0027A1D0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0060));
        goto L_002b7b54;
    L_002b7b24:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16)))); // lw
        branch = ctx->GetU64(3) == (uint)ctx->GetU64(0);
        ctx->SetS32(5, (int)(unchecked((uint)(ctx->GetS32(2) + unchecked((int)0xffffdf80))))); // addiu
        if (!branch)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x001c))); // lw
            if (ctx->GetU64(4) == (uint)ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0060));
                goto L_002b7b54;
            }
            ctx->SetS32(6, unchecked((int)0x9f930000)); // lui
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0x007c))); // lw
            ctx->SetU64(6, ctx->GetU64(6) | 65396UL); // ori
            ctx->SetU64(31, 0x002b7b50u); // jal
            ctx->SetU64(8, ctx->GetU64(0) + (uint)ctx->GetU64(0)); // or
            sub_0027A1D0(ctx, ram);
        }
    L_002b7b50:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0060));
    L_002b7b54:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0050));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0040));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0030));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0020));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0010));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 0x0070)); // addiu
        // Hands the restored return address to OnReturn after the frame is released.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 MIPS functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Function at 0x0046A470. Leaf: no, Stack frame: 96 bytes.
    /// </summary>
    public static unsafe void sub_0046A470(CpuContext* ctx, byte* ram)
    {
        // Dispatches on the mode in a0, runs an optional mode handler on a3, then calls
        // sub_00464AB0 and returns its result, or -2 for an unknown mode. When CheckEntry returns
        // true the function returns before touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x0046A470u, ctx, ram)) return; // Automatic detour forwarding
        // The 96-byte frame holds 128-bit saves of s0–s3 at 80, 64, 48 and 32, and ra at 16. The
        // bottom slot at 0(sp) carries the stack argument.
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + (int)((int)-96)));
        Ps2Memory.Write128(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)80)))), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)64)))), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move s0, a0
        Ps2Memory.Write128(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)48)))), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0)); // move s1, a3
        Ps2Memory.Write128(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)32)))), ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0)); // move s2, a2
        Ps2Memory.Write64(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)16)))), ctx->GetU64(31));
        // The instruction written after each jal runs in its delay slot, so it is placed before
        // the call. Here s3 receives a1 before sub_0046B210 runs.
        ctx->SetU64(31, 4629660ul); // jal $0046B210
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0)); // move s3, a1
        sub_0046B210(ctx, ram);
        ctx->SetS32(2, (int)((int)126)); // addiu v0, zero, 126
        bool failed = false;
        // The comparison is taken before v0 is reloaded on the next line, which follows the MIPS
        // branch delay slot. Moving the reload above it would test the wrong constant.
        bool matched = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetS32(2, (int)((int)123)); // addiu v0, zero, 123
        if (!matched)
        {
            matched = ctx->GetU64(16) == ctx->GetU64(2);
            ctx->SetS32(2, (int)((int)125)); // addiu v0, zero, 125
            if (!matched)
            {
                matched = ctx->GetU64(16) == ctx->GetU64(2);
                ctx->SetS32(2, (int)((int)127)); // addiu v0, zero, 127
                if (!matched)
                {
                    matched = ctx->GetU64(16) == ctx->GetU64(2);
                    ctx->SetS32(4, (int)5242880); // lui a0, 80
                    // Only modes 123, 125, 126 and 127 are accepted. Any other mode prints two
                    // messages, still calls sub_0046B248 after the earlier sub_0046B210, and
                    // returns -2.
                    if (!matched)
                    {
                        ctx->SetU64(31, 4629704ul); // jal $00484B68
                        ctx->SetS32(4, (int)((int)((uint)(ctx->GetS32(4)) + (uint)((int)27376)))); // addiu a0, a0, 27376
                        sub_00484B68(ctx, ram);
                        ctx->SetS32(4, (int)5242880); // lui a0, 80
                        ctx->SetU64(31, 4629716ul); // jal $00484B68
                        ctx->SetS32(4, (int)((int)((uint)(ctx->GetS32(4)) + (uint)((int)27400)))); // addiu a0, a0, 27400
                        sub_00484B68(ctx, ram);
                        ctx->SetU64(31, 4629724ul); // jal $0046B248
                        sub_0046B248(ctx, ram);
                        ctx->SetS32(2, (int)((int)-2)); // addiu v0, zero, -2
                        failed = true;
                    }
                }
            }
        }
        if (!failed)
        {
            // A zero fourth argument (a3, held in s1) skips the per-mode handler, but the common
            // call below still runs.
            bool noTarget = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(2, (int)((int)126)); // addiu v0, zero, 126
            if (!noTarget)
            {
                // Each test here uses the constant loaded one step earlier. So mode 126 calls
                // sub_00468860, 127 calls sub_00466380 and 125 calls sub_00468968, while mode 123
                // passes the check above but calls no handler here.
                matched = ctx->GetU64(16) == ctx->GetU64(2);
                ctx->SetS32(2, (int)((int)127)); // addiu v0, zero, 127
                if (matched)
                {
                    ctx->SetU64(31, 4629756ul); // jal $00468860
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move a0, s1
                    sub_00468860(ctx, ram);
                }
                else
                {
                    matched = ctx->GetU64(16) == ctx->GetU64(2);
                    ctx->SetS32(2, (int)((int)125)); // addiu v0, zero, 125
                    if (matched)
                    {
                        ctx->SetU64(31, 4629780ul); // jal $00466380
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move a0, s1
                        sub_00466380(ctx, ram);
                    }
                    else if (ctx->GetU64(16) == ctx->GetU64(2))
                    {
                        ctx->SetU64(31, 4629804ul); // jal $00468968
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move a0, s1
                        sub_00468968(ctx, ram);
                    }
                }
            }
            // sub_00464AB0 gets the caller's a2 in a0, a1 in a1 and the mode in t2, with zero in
            // every other argument register.
            ctx->SetU64(10, ctx->GetU64(16) + ctx->GetU64(0)); // move t2, s0
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // move a0, s2
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0)); // move a1, s3
            // Zero goes into the outgoing stack slot at 0(sp), the one argument sub_00464AB0
            // receives beyond the registers set around it.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(29)), ctx->GetU32(0)); // sw zero, 0(sp)
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // move a2, zero
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // move a3, zero
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); // move t0, zero
            ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0)); // move t1, zero
            ctx->SetU64(31, 4629844ul); // jal $00464AB0
            ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0)); // move t3, zero
            sub_00464AB0(ctx, ram);
            ctx->SetU64(31, 4629852ul); // jal $0046B248
            // The result of sub_00464AB0 is kept in s0 because sub_0046B248 overwrites v0. That
            // saved value becomes this function's return value.
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // move s0, v0
            sub_0046B248(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // move v0, s0
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)80))))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)64))))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)48))))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)32))))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)16)))))); // ld ra, 16(sp)
        ctx->SetS32(29, (int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)96)))); // addiu sp, sp, 96
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); // jr ra
    }

    /// <summary>
    /// Function at 0x0046A588. Leaf: no, Stack frame: 16 bytes.
    /// </summary>
    public static unsafe void sub_0046A588(CpuContext* ctx, byte* ram)
    {
        // Scans a byte table from index 0 and returns the first index whose entry is 0 or 3. With
        // no match it prints two messages and returns -1.
        if (RuntimeDispatcher.CheckEntry(0x0046A588u, ctx, ram)) return; // Automatic detour forwarding
        ctx->SetS32(2, (int)4849664); // lui v0, 74
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + (int)((int)-16))); // addiu sp, sp, -16
        // The entry count is read from 0x4A0000 + 18028 and compared signed. A count of zero or
        // below skips the scan and takes the failure path.
        ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(2)) + (uint)((int)((short)18028))))))));
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // move v1, zero
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetS32(29)), ctx->GetU64(31)); // sd ra, 0(sp)
        bool found = false;
        if (ctx->GetS64(4) > 0)
        {
            ctx->SetS32(2, (int)5963776); // lui v0, 91
            ctx->SetS32(5, (int)((int)3)); // addiu a1, zero, 3
            // The table base is 0x5B0000 - 20664 = 0x5AAF48, and entry i is the byte at base + i.
            ctx->SetS32(6, (int)((int)(ctx->GetS32(2)) + (int)((short)-20664))); // addiu a2, v0, -20664
            ctx->SetS32(2, (int)((int)((uint)(ctx->GetS32(3)) + (uint)(ctx->GetS32(6)))));
            bool more;
            do
            {
                // The byte is sign-extended, so entries 0x80–0xFF read as negative and never match
                // 0 or 3.
                ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetS32(2)))));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0)); // move v0, v1
                    found = true;
                    break;
                }
                if (ctx->GetU64(2) == ctx->GetU64(5))
                {
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0)); // move v0, v1
                    found = true;
                    break;
                }
                ctx->SetS32(3, (int)((int)((uint)(ctx->GetS32(3)) + (uint)((int)1)))); // addiu v1, v1, 1
                // The loop continues only while the next index is below the count, so exactly
                // indices 0..count-1 are checked.
                ctx->SetU64(2, (ulong)(((long)ctx->GetU64(3) < (long)ctx->GetU64(4)) ? 1 : 0));
                more = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, (int)((int)((uint)(ctx->GetS32(3)) + (uint)(ctx->GetS32(6)))));
            } while (more);
        }
        if (!found)
        {
            ctx->SetS32(4, (int)5242880); // lui a0, 80
            ctx->SetU64(31, 4629988ul); // jal $00484B68
            ctx->SetS32(4, (int)((int)((uint)(ctx->GetS32(4)) + (uint)((int)27536)))); // addiu a0, a0, 27536
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, (int)5242880); // lui a0, 80
            ctx->SetU64(31, 4630000ul); // jal $00484B68
            ctx->SetS32(4, (int)((int)((uint)(ctx->GetS32(4)) + (uint)((int)27560)))); // addiu a0, a0, 27560
            sub_00484B68(ctx, ram);
            ctx->SetS32(2, (int)((int)-1)); // addiu v0, zero, -1
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(29))))))); // ld ra, 0(sp)
        ctx->SetS32(29, (int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)16)))); // addiu sp, sp, 16
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); // jr ra
    }

    /// <summary>
    /// Function at 0x0046A600. Leaf: no, Stack frame: 16 bytes.
    /// </summary>
    public static unsafe void sub_0046A600(CpuContext* ctx, byte* ram)
    {
        // Same scan as sub_0046A588 but over the inclusive index range a0..a1. It returns the
        // first index whose entry is 0 or 3, otherwise -1 after messages.
        if (RuntimeDispatcher.CheckEntry(0x0046A600u, ctx, ram)) return; // Automatic detour forwarding
        ctx->SetS32(3, (int)4849664); // lui v1, 74
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + (int)((int)-16))); // addiu sp, sp, -16
        ctx->SetS32(2, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(3)) + (uint)((int)((short)18028))))))));
        // The end index a1 must be below the shared entry count, compared signed. Otherwise only
        // one message is printed and -1 returned.
        ctx->SetU64(2, (ulong)(((long)ctx->GetU64(5) < (long)ctx->GetU64(2)) ? 1 : 0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetS32(29)), ctx->GetU64(31)); // sd ra, 0(sp)
        bool found = false;
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)5242880); // lui a0, 80
            ctx->SetS32(4, (int)((int)((uint)(ctx->GetS32(4)) + (uint)((int)27584)))); // addiu a0, a0, 27584
        }
        else
        {
            // An end index below the start is an empty range. It takes the two-message failure
            // path without reading the table.
            ctx->SetU64(2, (ulong)(((long)ctx->GetU64(5) < (long)ctx->GetU64(4)) ? 1 : 0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)5242880); // lui a0, 80
            }
            else
            {
                ctx->SetS32(2, (int)5963776); // lui v0, 91
                ctx->SetS32(6, (int)((int)3)); // addiu a2, zero, 3
                ctx->SetS32(3, (int)((int)(ctx->GetS32(2)) + (int)((short)-20664))); // addiu v1, v0, -20664
                ctx->SetS32(2, (int)((int)((uint)(ctx->GetS32(4)) + (uint)(ctx->GetS32(3)))));
                bool more;
                do
                {
                    ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetS32(2)))));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // move v0, a0
                        found = true;
                        break;
                    }
                    if (ctx->GetU64(2) == ctx->GetU64(6))
                    {
                        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0)); // move v0, a0
                        found = true;
                        break;
                    }
                    ctx->SetS32(4, (int)((int)((uint)(ctx->GetS32(4)) + (uint)((int)1)))); // addiu a0, a0, 1
                    ctx->SetU64(2, (ulong)(((long)ctx->GetU64(5) < (long)ctx->GetU64(4)) ? 1 : 0));
                    // The loop continues while the index is at most a1, so the end index itself is
                    // checked. Example: a0 = 2 and a1 = 4 checks entries 2, 3 and 4.
                    more = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)((int)((uint)(ctx->GetS32(4)) + (uint)(ctx->GetS32(3)))));
                } while (more);
                if (!found)
                {
                    ctx->SetS32(4, (int)5242880); // lui a0, 80
                }
            }
            if (!found)
            {
                ctx->SetU64(31, 4630132ul); // jal $00484B68
                ctx->SetS32(4, (int)((int)((uint)(ctx->GetS32(4)) + (uint)((int)27536)))); // addiu a0, a0, 27536
                sub_00484B68(ctx, ram);
                // No call follows this load. The shared call below prints it, and that same call
                // prints the single out-of-range message of the first branch.
                ctx->SetS32(4, (int)5242880); // lui a0, 80
                ctx->SetS32(4, (int)((int)((uint)(ctx->GetS32(4)) + (uint)((int)27560)))); // addiu a0, a0, 27560
            }
        }
        if (!found)
        {
            ctx->SetU64(31, 4630148ul); // jal $00484B68
            sub_00484B68(ctx, ram);
            ctx->SetS32(2, (int)((int)-1)); // addiu v0, zero, -1
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(29))))))); // ld ra, 0(sp)
        ctx->SetS32(29, (int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)16)))); // addiu sp, sp, 16
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); // jr ra
    }

    /// <summary>
    /// Function at 0x0046A698. Leaf: no, Stack frame: 48 bytes.
    /// </summary>
    public static unsafe void sub_0046A698(CpuContext* ctx, byte* ram)
    {
        // Queues the command in a0 as a halfword and returns 0. A value of 48 or more returns -1
        // before sub_0046B210 is ever called.
        if (RuntimeDispatcher.CheckEntry(0x0046A698u, ctx, ram)) return; // Automatic detour forwarding
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + (int)((int)-48))); // addiu sp, sp, -48
        Ps2Memory.Write128(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)16)))), ctx->GetVec(17)); // sq $17, 16(sp)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // move s1, a0
        Ps2Memory.Write128(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)32)))), ctx->GetVec(16)); // sq $16, 32(sp)
        // The compare is unsigned, so negative values wrap to large numbers and are rejected as
        // well.
        ctx->SetU64(2, (ulong)((ctx->GetU64(17) < 48ul) ? 1 : 0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetS32(29)), ctx->GetU64(31)); // sd ra, 0(sp)
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)((int)-1)); // addiu v0, zero, -1
        }
        else
        {
            ctx->SetU64(31, 4630212ul); // jal $0046B210
            ctx->SetS32(16, (int)4849664); // lui s0, 74
            sub_0046B210(ctx, ram);
            ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(16)) + (uint)((int)((short)18780))))))));
            ctx->SetS32(2, (int)((int)-1)); // addiu v0, zero, -1
            // The state word at 0x4A0000 + 18780 reads -1 when idle. Starting from idle sets it to
            // 4 and resets the queue count at 18776 to zero, so the command lands in slot 0.
            bool idle = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(4, (int)5242880); // lui a0, 80
            // When the state is not idle, three messages are printed but the command is still
            // queued below. The state and count are left unchanged.
            if (!idle)
            {
                ctx->SetU64(31, 4630236ul); // jal $00484B68
                ctx->SetS32(4, (int)((int)((uint)(ctx->GetS32(4)) + (uint)((int)26664)))); // addiu a0, a0, 26664
                sub_00484B68(ctx, ram);
                // The current state word is passed in a1 to the second message call.
                ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(16)) + (uint)((int)((short)18780))))))));
                ctx->SetS32(4, (int)5242880); // lui a0, 80
                ctx->SetU64(31, 4630252ul); // jal $00484B68
                ctx->SetS32(4, (int)((int)((uint)(ctx->GetS32(4)) + (uint)((int)26704)))); // addiu a0, a0, 26704
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, (int)5242880); // lui a0, 80
                ctx->SetU64(31, 4630264ul); // jal $00484B68
                ctx->SetS32(4, (int)((int)((uint)(ctx->GetS32(4)) + (uint)((int)26744)))); // addiu a0, a0, 26744
                sub_00484B68(ctx, ram);
                ctx->SetS32(2, (int)((int)(ctx->GetU32(17)) << (int)((int)16))); // sll v0, s1, 16
            }
            else
            {
                ctx->SetS32(3, (int)4849664); // lui v1, 74
                ctx->SetS32(2, (int)((int)4)); // addiu v0, zero, 4
                Ps2Memory.Write32(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(16)) + (uint)((int)((short)18780))))), ctx->GetU32(2)); // sw v0, 18780(s0)
                Ps2Memory.Write32(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(3)) + (uint)((int)((short)18776))))), ctx->GetU32(0)); // sw zero, 18776(v1)
                ctx->SetS32(2, (int)((int)(ctx->GetU32(17)) << (int)((int)16))); // sll v0, s1, 16
            }
            ctx->SetS32(4, (int)4849664); // lui a0, 74
            // The sll by 16 then sra by 16 sign-extends the low halfword. Since a0 is below 48
            // here it keeps its value; for example, 47 stays 47.
            ctx->SetS32(6, (int)((int)(ctx->GetS32(2)) >> (int)((int)16))); // sra a2, v0, 16
            ctx->SetS32(3, (int)((int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(4)) + (uint)((int)((short)18072))))))))); // lh v1, 18072(a0)
            ctx->SetS32(2, (int)((int)1)); // addiu v0, zero, 1
            ctx->SetS32(5, (int)4849664); // lui a1, 74
            // When the signed halfword flag at 0x4A0000 + 18072 equals 1, two messages are printed
            // and nothing is queued.
            if (ctx->GetU64(3) == ctx->GetU64(2))
            {
                ctx->SetS32(4, (int)5242880); // lui a0, 80
                ctx->SetU64(31, 4630328ul); // jal $00484B68
                ctx->SetS32(4, (int)((int)((uint)(ctx->GetS32(4)) + (uint)((int)27080)))); // addiu a0, a0, 27080
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, (int)5242880); // lui a0, 80
                ctx->SetU64(31, 4630340ul); // jal $00484B68
                ctx->SetS32(4, (int)((int)((uint)(ctx->GetS32(4)) + (uint)((int)27104)))); // addiu a0, a0, 27104
                sub_00484B68(ctx, ram);
            }
            else
            {
                ctx->SetS32(3, (int)5963776); // lui v1, 91
                ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(5)) + (uint)((int)((short)18776))))))));
                ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + (int)((short)-26048))); // addiu v1, v1, -26048
                // The queue at 0x5B0000 - 26048 = 0x5A9A40 holds 16-bit entries at base + count*2.
                // Example: a count of 3 writes at base + 6 and the count becomes 4.
                ctx->SetS32(2, (int)((int)(ctx->GetU32(4)) << (int)1)); // sll v0, a0, 1
                ctx->SetS32(2, (int)((int)((uint)(ctx->GetS32(2)) + (uint)(ctx->GetS32(3)))));
                ctx->SetS32(4, (int)((int)((uint)(ctx->GetS32(4)) + (uint)((int)1)))); // addiu a0, a0, 1
                Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetS32(2)), (ushort)(ctx->GetU32(6))); // sh a2, 0(v0)
                Ps2Memory.Write32(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(5)) + (uint)((int)((short)18776))))), ctx->GetU32(4)); // sw a0, 18776(a1)
            }
            // sub_004648D8 and then sub_0046B248 run on every path past the range check, whether
            // or not the command was queued.
            ctx->SetU64(31, 4630388ul); // jal $004648D8
            sub_004648D8(ctx, ram);
            ctx->SetU64(31, 4630396ul); // jal $0046B248
            sub_0046B248(ctx, ram);
            ctx->SetU64(2, (ulong)0); // move v0, zero
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)32))))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)16))))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(29))))))); // ld ra, 0(sp)
        ctx->SetS32(29, (int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)48)))); // addiu sp, sp, 48
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); // jr ra
    }

    /// <summary>
    /// Function at 0x0046A798. Leaf: no, Stack frame: 32 bytes.
    /// </summary>
    public static unsafe void sub_0046A798(CpuContext* ctx, byte* ram)
    {
        // Same idle check as sub_0046A698, but it sets the state to 7, resets the count and queues
        // nothing. A non-idle state prints the three messages and leaves the state alone.
        if (RuntimeDispatcher.CheckEntry(0x0046A798u, ctx, ram)) return; // Automatic detour forwarding
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + (int)((int)-32))); // addiu sp, sp, -32
        Ps2Memory.Write128(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)16)))), ctx->GetVec(16)); // sq $16, 16(sp)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetS32(29)), ctx->GetU64(31)); // sd ra, 0(sp)
        ctx->SetU64(31, 4630444ul); // jal $0046B210
        ctx->SetS32(16, (int)4849664); // lui s0, 74
        sub_0046B210(ctx, ram);
        ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(16)) + (uint)((int)((short)18780))))))));
        ctx->SetS32(2, (int)((int)-1)); // addiu v0, zero, -1
        ctx->SetS32(4, (int)5242880); // lui a0, 80
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
            ctx->SetS32(3, (int)4849664); // lui v1, 74
            ctx->SetS32(2, (int)((int)7)); // addiu v0, zero, 7
            Ps2Memory.Write32(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(16)) + (uint)((int)((short)18780))))), ctx->GetU32(2)); // sw v0, 18780(s0)
            Ps2Memory.Write32(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(3)) + (uint)((int)((short)18776))))), ctx->GetU32(0)); // sw zero, 18776(v1)
        }
        else
        {
            ctx->SetU64(31, 4630468ul); // jal $00484B68
            ctx->SetS32(4, (int)((int)((uint)(ctx->GetS32(4)) + (uint)((int)26664)))); // addiu a0, a0, 26664
            sub_00484B68(ctx, ram);
            ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(16)) + (uint)((int)((short)18780))))))));
            ctx->SetS32(4, (int)5242880); // lui a0, 80
            ctx->SetU64(31, 4630484ul); // jal $00484B68
            ctx->SetS32(4, (int)((int)((uint)(ctx->GetS32(4)) + (uint)((int)26704)))); // addiu a0, a0, 26704
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, (int)5242880); // lui a0, 80
            ctx->SetU64(31, 4630496ul); // jal $00484B68
            ctx->SetS32(4, (int)((int)((uint)(ctx->GetS32(4)) + (uint)((int)26744)))); // addiu a0, a0, 26744
            sub_00484B68(ctx, ram);
        }
        ctx->SetU64(31, 4630528ul); // jal $004648D8
        sub_004648D8(ctx, ram);
        ctx->SetU64(31, 4630536ul); // jal $0046B248
        sub_0046B248(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)16))))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(29))))))); // ld ra, 0(sp)
        ctx->SetS32(29, (int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)32)))); // addiu sp, sp, 32
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); // jr ra
    }

    /// <summary>
    /// Function at 0x0046A820. Leaf: yes, Stack frame: 0 bytes.
    /// </summary>
    public static unsafe void sub_0046A820(CpuContext* ctx, byte* ram)
    {
        // Returns a0 * 4096 / 48000, unsigned and truncated. Example: 24000 gives 98,304,000 /
        // 48000 = 2048, and 48000 gives 4096.
        if (RuntimeDispatcher.CheckEntry(0x0046A820u, ctx, ram)) return; // Automatic detour forwarding
        // The shift is 32-bit, so an a0 of 2^20 (1,048,576) or more loses its high bits before the
        // divide.
        ctx->SetS32(2, (int)((int)(ctx->GetU32(4)) << (int)((int)12))); // sll v0, a0, 12
        ctx->SetU64(3, ctx->GetU64(0) | (uint)48000ul); // li v1, 48000
        {
            uint n = ctx->GetU32(2);
            uint d = ctx->GetU32(3);
            // The divisor is the constant 48000, so the zero branch and the break below never
            // trigger. They follow MIPS divu behaviour for a zero divisor.
            if (d == 0)
            {
                ctx->LO = ulong.MaxValue;
                ctx->HI = (ulong)(int)n;
            }
            else
            {
                // The quotient goes to LO and the remainder to HI, each sign-extended from 32
                // bits. Only LO is returned.
                ctx->LO = (ulong)(int)(n / d);
                ctx->HI = (ulong)(int)(n % d);
            }
        }
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            RuntimeDispatcher.Break(ctx, ram, 7);
        }
        ctx->SetU64(2, ctx->LO);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); // jr ra
    }

    /// <summary>
    /// Function at 0x0046A840. Leaf: no, Stack frame: 48 bytes.
    /// </summary>
    public static unsafe void sub_0046A840(CpuContext* ctx, byte* ram)
    {
        // Follows sub_0046A698 with state 42, but has no range check on a0 and no explicit return
        // value.
        if (RuntimeDispatcher.CheckEntry(0x0046A840u, ctx, ram)) return; // Automatic detour forwarding
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + (int)((int)-48))); // addiu sp, sp, -48
        Ps2Memory.Write128(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)16)))), ctx->GetVec(17)); // sq $17, 16(sp)
        Ps2Memory.Write128(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)32)))), ctx->GetVec(16)); // sq $16, 32(sp)
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // move s1, a0
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetS32(29)), ctx->GetU64(31)); // sd ra, 0(sp)
        ctx->SetU64(31, 4630620ul); // jal $0046B210
        ctx->SetS32(16, (int)4849664); // lui s0, 74
        sub_0046B210(ctx, ram);
        ctx->SetS32(3, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(16)) + (uint)((int)((short)18780))))))));
        ctx->SetS32(2, (int)((int)-1)); // addiu v0, zero, -1
        ctx->SetS32(4, (int)5242880); // lui a0, 80
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
            ctx->SetS32(3, (int)4849664); // lui v1, 74
            ctx->SetS32(2, (int)((int)42)); // addiu v0, zero, 42
            Ps2Memory.Write32(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(16)) + (uint)((int)((short)18780))))), ctx->GetU32(2)); // sw v0, 18780(s0)
            Ps2Memory.Write32(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(3)) + (uint)((int)((short)18776))))), ctx->GetU32(0)); // sw zero, 18776(v1)
            ctx->SetS32(2, (int)((int)(ctx->GetU32(17)) << (int)((int)16))); // sll v0, s1, 16
        }
        else
        {
            ctx->SetU64(31, 4630644ul); // jal $00484B68
            ctx->SetS32(4, (int)((int)((uint)(ctx->GetS32(4)) + (uint)((int)26664)))); // addiu a0, a0, 26664
            sub_00484B68(ctx, ram);
            ctx->SetS32(5, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(16)) + (uint)((int)((short)18780))))))));
            ctx->SetS32(4, (int)5242880); // lui a0, 80
            ctx->SetU64(31, 4630660ul); // jal $00484B68
            ctx->SetS32(4, (int)((int)((uint)(ctx->GetS32(4)) + (uint)((int)26704)))); // addiu a0, a0, 26704
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, (int)5242880); // lui a0, 80
            ctx->SetU64(31, 4630672ul); // jal $00484B68
            ctx->SetS32(4, (int)((int)((uint)(ctx->GetS32(4)) + (uint)((int)26744)))); // addiu a0, a0, 26744
            sub_00484B68(ctx, ram);
            ctx->SetS32(2, (int)((int)(ctx->GetU32(17)) << (int)((int)16))); // sll v0, s1, 16
        }
        ctx->SetS32(4, (int)4849664); // lui a0, 74
        // Only the low 16 bits survive. Example: 0x12345 becomes 0x2345, and 0xFFFF becomes -1,
        // which is still stored as the halfword 0xFFFF.
        ctx->SetS32(6, (int)((int)(ctx->GetS32(2)) >> (int)((int)16))); // sra a2, v0, 16
        ctx->SetS32(3, (int)((int)((short)Ps2Memory.Read16(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(4)) + (uint)((int)((short)18072))))))))); // lh v1, 18072(a0)
        ctx->SetS32(2, (int)((int)1)); // addiu v0, zero, 1
        ctx->SetS32(5, (int)4849664); // lui a1, 74
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
            ctx->SetS32(4, (int)5242880); // lui a0, 80
            ctx->SetU64(31, 4630736ul); // jal $00484B68
            ctx->SetS32(4, (int)((int)((uint)(ctx->GetS32(4)) + (uint)((int)27080)))); // addiu a0, a0, 27080
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, (int)5242880); // lui a0, 80
            ctx->SetU64(31, 4630748ul); // jal $00484B68
            ctx->SetS32(4, (int)((int)((uint)(ctx->GetS32(4)) + (uint)((int)27104)))); // addiu a0, a0, 27104
            sub_00484B68(ctx, ram);
        }
        else
        {
            ctx->SetS32(3, (int)5963776); // lui v1, 91
            ctx->SetS32(4, (int)((int)Ps2Memory.Read32(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(5)) + (uint)((int)((short)18776))))))));
            ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + (int)((short)-26048))); // addiu v1, v1, -26048
            ctx->SetS32(2, (int)((int)(ctx->GetU32(4)) << (int)1)); // sll v0, a0, 1
            ctx->SetS32(2, (int)((int)((uint)(ctx->GetS32(2)) + (uint)(ctx->GetS32(3)))));
            ctx->SetS32(4, (int)((int)((uint)(ctx->GetS32(4)) + (uint)((int)1)))); // addiu a0, a0, 1
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetS32(2)), (ushort)(ctx->GetU32(6))); // sh a2, 0(v0)
            Ps2Memory.Write32(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(5)) + (uint)((int)((short)18776))))), ctx->GetU32(4)); // sw a0, 18776(a1)
        }
        ctx->SetU64(31, 4630796ul); // jal $004648D8
        sub_004648D8(ctx, ram);
        ctx->SetU64(31, 4630804ul); // jal $0046B248
        sub_0046B248(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)32))))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)16))))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)((int)((uint)(ctx->GetS32(29))))))); // ld ra, 0(sp)
        ctx->SetS32(29, (int)((int)((uint)(ctx->GetS32(29)) + (uint)((int)48)))); // addiu sp, sp, 48
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31)); // jr ra
    }
}

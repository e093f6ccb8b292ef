/*
 * Guest routines that run against a CpuContext register file and a flat guest RAM buffer, using
 * the MIPS calling convention: register 29 is the stack pointer, 31 the return address, 4 to 6 the
 * arguments, 2 the result, 0 reads as zero, and 16 to 21 are preserved by callee. Every routine
 * first asks RuntimeDispatcher.CheckEntry whether it may run its body, and leaves through
 * RuntimeDispatcher.OnReturn with register 31. Before each direct or indirect call, register 31 is
 * set to the guest address after the call site, so the callee's OnReturn sees where control
 * resumes. Routines that make calls save register 31 and any preserved registers they use in a
 * stack frame in guest RAM, then restore them before returning.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Recompiled from function sub_001DCBE0
    public static unsafe void sub_001DCBE0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the dispatcher has taken over this entry, so the body is
        // skipped entirely.
        if (RuntimeDispatcher.CheckEntry(0x1DCBE0, ctx, ram)) return;
        // A 16-byte frame holds register 31 at offset 0, because the nested call below overwrites
        // it.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A zero word at a0+1336 makes the routine return 0 without calling anything.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 1336u)));
        bool bcond_0 = (ctx->GetU64(2) != ctx->GetU64(0));
        // a0+540 is computed before the test because it is the base both for the counter read and
        // for the pointer passed on.
        ctx->SetS32(5, (int)(ctx->GetS32(4) + 540));
        if (!bcond_0)
        {
            int bcond_1 = 1;
            // The result register is set to 0 and the jump goes to the epilogue, so the frame is
            // still popped.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (bcond_1 != 0) goto label_0;
        }
        ctx->SetS32(2, 12);
        // The word read here sits at a0+540+768, that is a0+1308.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 768u)));
        if (ctx->GetU64(2) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 7u); }
        { uint _n = ctx->GetU32(3); uint _d = ctx->GetU32(2); if (_d == 0) { ctx->LO = ulong.MaxValue; ctx->HI = unchecked((ulong)(int)_n); } else { ctx->LO = unchecked((ulong)(int)(_n / _d)); ctx->HI = unchecked((ulong)(int)(_n % _d)); } }
        ctx->SetU64(4, ctx->HI);
        // The remainder times 64 picks one of twelve 64-byte slots from a0+540; for example 29
        // gives 29 % 12 = 5, 5 << 6 = 320, so register 4 becomes a0+860.
        ctx->SetS32(4, (int)(ctx->GetU32(4) << 6));
        ctx->SetU64(31, 0x1DCC20u);
        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
        // Whatever sub_0024D720 leaves in register 2 is this routine's result.
        sub_0024D720(ctx, ram);
    label_0:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Recompiled from function sub_001DCC30
    public static unsafe void sub_001DCC30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DCC30, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // This is the same test of the word at a0+1336 as above, but here it only chooses what is
        // passed to sub_0024D730.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 1336u)));
        bool bcond_0 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(5, (int)(ctx->GetS32(4) + 540));
        if (!bcond_0)
        {
            ctx->SetS32(3, 12);
            // As above, the slot index is the word at a0+1308 modulo 12, scaled by 64 and added to
            // a0+540.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 768u)));
            if (ctx->GetU64(3) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 7u); }
            { uint _n = ctx->GetU32(4); uint _d = ctx->GetU32(3); if (_d == 0) { ctx->LO = ulong.MaxValue; ctx->HI = unchecked((ulong)(int)_n); } else { ctx->LO = unchecked((ulong)(int)(_n / _d)); ctx->HI = unchecked((ulong)(int)(_n % _d)); } }
            ctx->SetU64(2, ctx->HI);
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 6));
            int bcond_1 = 1;
            ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(2)));
            if (bcond_1 != 0) goto label_0;
        }
        // When the word at a0+1336 is zero, the fixed value 5308416 + 1088 is passed instead of a
        // slot pointer.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(4, (int)(ctx->GetS32(2) + 1088));
    label_0:
        ctx->SetU64(31, 0x1DCC78u);
        sub_0024D730(ctx, ram);
        // The returned pointer moves to register 5 so register 2 can be reused; a zero pointer
        // returns 0 without the indirect call.
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            // The word at offset 80 of the returned object serves as a table for the indirect
            // call.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 80u)));
        }
        else
        {
            int bcond_2 = 1;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (bcond_2 != 0) goto label_1;
        }
        // The signed halfword at table+16 is added to the object pointer to form the first
        // argument, and the word at table+20 is the call target; the target's register 2 is
        // returned.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20u)));
        uint jp_t1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x1DCC9Cu);
        ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(jp_t1, ctx, ram);
    label_1:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Recompiled from function sub_001DCCA8
    public static unsafe void sub_001DCCA8(CpuContext* ctx, byte* ram)
    {
        // A leaf routine with no frame: register 31 is never changed, so both exits return through
        // the caller's address.
        if (RuntimeDispatcher.CheckEntry(0x1DCCA8, ctx, ram)) return;
        // The words at a0+1320 and a0+1324 bound an array of 12-byte entries; the key is the
        // sign-extended halfword at a1+4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 1324u)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 1320u)));
        // An empty range, where start equals end, returns 0 at once.
        bool bcond_0 = (ctx->GetU64(4) == ctx->GetU64(2));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(5) + 4u)));
        if (!bcond_0)
        {
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            // The first word of each entry is a pointer; the halfword at offset 192 of that
            // pointee is what gets compared.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            while (true)
            {
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 192u)));
                // Both sides are sign-extended 16-bit values, so the 64-bit equality matches a
                // 16-bit compare.
                bool bcond_1 = (ctx->GetU64(3) != ctx->GetU64(6));
                // The cursor moves on before the exit tests, and the loop stops only when it
                // equals the end word exactly; for start B and end B+36 the entries at B, B+12 and
                // B+24 are checked.
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 12));
                if (!bcond_1)
                {
                    ctx->SetS32(2, 1);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                if (ctx->GetU64(4) == ctx->GetU64(5)) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            }
        }
        // Reaching here means no entry matched, so the result is 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Recompiled from function sub_001DCCF0
    public static unsafe void sub_001DCCF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DCCF0, ctx, ram)) return;
        // A 112-byte frame holds register 31 at offset 0 and registers 21 down to 16 as full
        // 128-bit values at offsets 16 to 96.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
        // 29 here is a literal argument value for sub_00215868, not the stack register.
        ctx->SetS32(5, 29);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // Register 17 keeps a0 across all the calls that follow.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x1DCD20u);
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 132));
        sub_00215868(ctx, ram);
        // sub_00215868(a0+132, 29) returns a pointer; the zero-extended halfword it points to is
        // the new value, compared with the copy cached at a0+1508.
        ctx->SetZ32(16, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(17) + 1508u))));
        bool bcond_0 = (ctx->GetU64(16) == ctx->GetU64(2));
        // 65530 is the upper bound for lookups; a value above it is not looked up and its lookup
        // result stays 0.
        ctx->SetU64(21, ctx->GetU64(0) | 65530ul);
        if (!bcond_0)
        {
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, 4784128);
            // The set-less-than followed by xor 1 yields old <= 65530; for example an old value of
            // 65535 gives 1, then 0, and the lookup is skipped.
            ctx->SetU64(2, (ctx->GetU64(21) < ctx->GetU64(5)) ? 1u : 0u);
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            // Register 19 gets the word at 4784128 + 9172, the first argument to both sub_001DFEA0
            // lookups.
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 9172u)));
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            bool bcond_1 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            if (!bcond_1)
            {
                ctx->SetU64(31, 0x1DCD58u);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                // sub_001DFEA0(register 19, old value) gives register 18; it stays 0 when skipped.
                sub_001DFEA0(ctx, ram);
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            }
            ctx->SetU64(2, (ctx->GetU64(21) < ctx->GetU64(16)) ? 1u : 0u);
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            bool bcond_2 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            if (!bcond_2)
            {
                ctx->SetU64(31, 0x1DCD74u);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // The same lookup on the new value gives register 20.
                sub_001DFEA0(ctx, ram);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            }
            bool bcond_3 = (ctx->GetU64(18) == ctx->GetU64(0));
            // The cache at a0+1508 is updated before the follow-up calls, so any of them that read
            // it see the new value.
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(17) + 1508u), (ushort)ctx->GetU32(16));
            if (!bcond_3)
            {
                ctx->SetU64(31, 0x1DCD88u);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // sub_001E0000 is called with the old value's result and 0 only when sub_001BA910
                // returns zero for that result.
                sub_001BA910(ctx, ram);
                bool bcond_4 = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if (!bcond_4)
                {
                    ctx->SetU64(31, 0x1DCD98u);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001E0000(ctx, ram);
                }
            }
            bool bcond_5 = (ctx->GetU64(20) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            if (!bcond_5)
            {
                ctx->SetU64(31, 0x1DCDA8u);
                // The new value's result, when nonzero, always goes to sub_001E0000 with 1.
                ctx->SetS32(5, 1);
                sub_001E0000(ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Recompiled from function sub_001DCDD0
    public static unsafe void sub_001DCDD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DCDD0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x1DCDF8u);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // sub_00211580 runs first with the original a0 still in register 4; everything after it
        // matches sub_001DCCF0, including the 16-bit cache at a0+1508.
        sub_00211580(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 132));
        ctx->SetU64(31, 0x1DCE04u);
        // Register 5 is loaded only after the first call, because that callee may overwrite it.
        ctx->SetS32(5, 29);
        sub_00215868(ctx, ram);
        ctx->SetZ32(16, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(17) + 1508u))));
        bool bcond_0 = (ctx->GetU64(16) == ctx->GetU64(2));
        // Values above 65530 again skip the sub_001DFEA0 lookup.
        ctx->SetU64(21, ctx->GetU64(0) | 65530ul);
        if (!bcond_0)
        {
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(3, 4784128);
            ctx->SetU64(2, (ctx->GetU64(21) < ctx->GetU64(5)) ? 1u : 0u);
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 9172u)));
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            bool bcond_1 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            if (!bcond_1)
            {
                ctx->SetU64(31, 0x1DCE3Cu);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_001DFEA0(ctx, ram);
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            }
            ctx->SetU64(2, (ctx->GetU64(21) < ctx->GetU64(16)) ? 1u : 0u);
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            bool bcond_2 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            if (!bcond_2)
            {
                ctx->SetU64(31, 0x1DCE58u);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001DFEA0(ctx, ram);
                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
            }
            bool bcond_3 = (ctx->GetU64(18) == ctx->GetU64(0));
            // The cache is written before the sub_001BA910 and sub_001E0000 calls.
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(17) + 1508u), (ushort)ctx->GetU32(16));
            if (!bcond_3)
            {
                ctx->SetU64(31, 0x1DCE6Cu);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_001BA910(ctx, ram);
                bool bcond_4 = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if (!bcond_4)
                {
                    ctx->SetU64(31, 0x1DCE7Cu);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_001E0000(ctx, ram);
                }
            }
            bool bcond_5 = (ctx->GetU64(20) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            if (!bcond_5)
            {
                ctx->SetU64(31, 0x1DCE8Cu);
                ctx->SetS32(5, 1);
                sub_001E0000(ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Recompiled from function sub_001DCEB0
    public static unsafe void sub_001DCEB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DCEB0, ctx, ram)) return;
        ctx->SetS32(3, 5308416);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, 1);
        // The 32-bit addition of 4294945024 wraps, so 1 is stored at 5308416 − 22272.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4294945024u), ctx->GetU32(2));
        ctx->SetS32(6, 99);
        // The word at a0+80 is a table: its signed halfword at +56 adjusts a0 into the first
        // argument, and its word at +60 is the call target.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 80u)));
        ctx->SetS32(5, 99);
        // 99 is stored as a halfword at a0+72 before the indirect call.
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(4) + 72u), (ushort)ctx->GetU32(6));
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 56u)));
        // Register 6 is reloaded with the target, so the callee receives a1 = 99 and a2 equal to
        // the target address.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 60u)));
        uint jp_t1 = ctx->GetU32(6);
        ctx->SetU64(31, 0x1DCEE4u);
        ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
        RuntimeDispatcher.CallIndirect(jp_t1, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // -1 is returned whatever the callee left, because register 2 is set after the call.
        ctx->SetS32(2, -1);
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Recompiled from function sub_001DCEF8
    public static unsafe void sub_001DCEF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DCEF8, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Only the low five bits of a1 matter; for example a1 = 0x25 gives 5.
        ctx->SetU64(17, ctx->GetU64(5) & 31ul);
        bool bcond_0 = (ctx->GetU64(17) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!bcond_0)
        {
            // Only a change of the low five bits between zero and nonzero causes a sub_001DCFE8
            // call: zero at a0+228 with a nonzero argument passes 1, nonzero with a zero argument
            // passes 0, and the other combinations pass nothing.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 228u)));
            ctx->SetU64(2, ctx->GetU64(2) & 31ul);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                goto label_0;
            }
            ctx->SetU64(31, 0x1DCF2Cu);
            ctx->SetS32(5, 1);
            sub_001DCFE8(ctx, ram);
            int bcond_1 = 1;
            // Register 4 is reset to a0 after each call because the callee may change it.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (bcond_1 != 0) goto label_0;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 228u)));
        ctx->SetU64(2, ctx->GetU64(2) & 31ul);
        bool bcond_2 = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!bcond_2)
        {
            ctx->SetU64(31, 0x1DCF4Cu);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001DCFE8(ctx, ram);
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    label_0:
        ctx->SetU64(31, 0x1DCF58u);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // Every path ends with sub_0020FBB0(a0, masked a1).
        sub_0020FBB0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Recompiled from function sub_001DCF70
    public static unsafe void sub_001DCF70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DCF70, ctx, ram)) return;
        // A leaf routine that returns bit 1 of the word at a0+228; the mask makes the arithmetic
        // shift's sign irrelevant, so 6 gives 1 and 5 gives 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 228u)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 1));
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Recompiled from function sub_001DCF80
    public static unsafe void sub_001DCF80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1DCF80, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -48));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 19376));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x1DCFA8u);
        // The argument is 5308416 + 19376 + 200; a1 reaches sub_0034E188 unchanged, and that call
        // happens on every path.
        ctx->SetS32(4, (int)(ctx->GetS32(2) + 200));
        sub_0034E188(ctx, ram);
        // a1 + 1 compared unsigned against 2 is true only for a1 of 0 or -1; a1 = -2 becomes -1
        // sign-extended, a huge unsigned value, so it fails.
        ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
        ctx->SetU64(16, (ctx->GetU64(16) < 2ul) ? 1u : 0u);
        bool bcond_0 = (ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        if (!bcond_0)
        {
            // A zero result from sub_0034E188 returns 0.
            bool bcond_1 = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (bcond_1) goto label_0;
            // 1 is returned only when the signed halfword at a0+1376 equals the one at offset 4 of
            // the returned object.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(17) + 1376u)));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 4u)));
            bool bcond_2 = (ctx->GetU64(4) == ctx->GetU64(3));
            ctx->SetS32(2, 1);
            if (bcond_2) goto label_0;
        }
        // Every other case, including an a1 outside 0 and -1, returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    label_0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

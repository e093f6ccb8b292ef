/*
 * Translated MIPS routines that act on guest objects in emulated PS2 memory. Each takes its
 * arguments from $4–$6 and leaves its result in $2 or $f0 on the CpuContext. Several share one
 * object layout: the first word points to a table whose entries are a signed 16-bit pointer
 * adjustment followed by a function address, and calls through such an entry go via
 * RuntimeDispatcher.CallIndirect with $4 set to the adjusted pointer. Paired routines raise and
 * lower 32-bit counters at +0xC and +0x118, calling a table entry with $5 = 3 when a count reaches
 * zero; others answer a code in $5 by writing the object out, pick a float from a jump table, or
 * search arrays of 36-byte records whose count sits in the word before the array. Each routine
 * first asks RuntimeDispatcher.CheckEntry whether to skip its body, and normally leaves by passing
 * $31 to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>Auto-generated recompiled MIPS functions.</summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Stores the fixed address 0x4B7820 into the object's first word. It then calls the table
    /// function at +0x6C once for each of 16 sixteen-byte entries, from offset 0xF8 down to 0x08,
    /// with $4 = entry + signed halfword at +0x68 and $5 = 0. If bit 0 of the second argument (kept
    /// in $19) is set, the object pointer is then passed to sub_003C0480. $16–$19 are saved and
    /// restored as full 128-bit registers, and $2 is left unset.
    /// </summary>
    public static void sub_001E3D20(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the routine returns before touching the stack or any
        // register.
        if (RuntimeDispatcher.CheckEntry(0x001E3D20U, ctx, ram)) return;
        // 001e3d20: addiu $29, $29, -0x50
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFB0L));
        // 001e3d24: lui $2, 0x4b
        ctx->SetS32(2, unchecked((int)0x4B0000L));
        // 001e3d28: sq $17, 0x30($29)
        Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + unchecked((ulong)(short)0x30), ctx->GetVec(17));
        // 001e3d2c: addiu $2, $2, 0x7820
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0x7820L));
        // 001e3d30: sq $19, 0x10($29)
        Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + unchecked((ulong)(short)0x10), ctx->GetVec(19));
        // 001e3d34: daddu $17, $4, $0
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // 001e3d38: sq $16, 0x40($29)
        Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + unchecked((ulong)(short)0x40), ctx->GetVec(16));
        // 001e3d3c: addiu $3, $17, 8
        ctx->SetS32(3, ctx->GetS32(17) + unchecked((int)0x8L));
        // 001e3d40: sq $18, 0x20($29)
        Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + unchecked((ulong)(short)0x20), ctx->GetVec(18));
        // 001e3d44: daddu $19, $5, $0
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        // 001e3d48: sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram,ctx->GetU32(29), ctx->GetU64(31));
        // 001e3d4c: beq $3, $0, 0x1e3d88
        bool __branch0 = ((ctx->GetU64(3) == ctx->GetU64(0)));
        // 001e3d50: sw $2, 0x0($17)
        Ps2Memory.Write32(ctx, ram,ctx->GetU32(17), ctx->GetU32(2));
        // The beq condition was captured before the sw in its delay slot, so the store of 0x4B7820
        // into [$17] happens on both paths; the loop is skipped only when $17 + 8 is zero.
        if (!__branch0)
        {
            // 001e3d54: addiu $16, $17, 0x108
            ctx->SetS32(16, ctx->GetS32(17) + unchecked((int)0x108L));
            // 001e3d58: beq $3, $16, 0x1e3d88
            bool __branch1 = ((ctx->GetU64(3) == ctx->GetU64(16)));
            // 001e3d5c: daddu $18, $3, $0
            ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
            // This compares $17 + 8 with $17 + 0x108, values that always differ by 0x100, so once
            // the first guard passes the loop always runs.
            if (!__branch1)
            {
                // Moves $16 from offset 0x108 back to 0xF8, the last entry; each pass then steps
                // down by 0x10.
                ctx->SetS32(16, ctx->GetS32(16) + unchecked((int)0xFFFFFFF0L));
                bool __branch2;
                // Trace: $16 takes 0xF8, 0xE8, …, 0x08 relative to $17. The exit test compares it
                // with $18 = $17 + 8 before the decrement, so the entry at 0x08 is the last one
                // called, giving (0xF8 − 0x08) / 0x10 + 1 = 16 calls.
                do
                {
                    // $5 is cleared on every pass because the called function may change it.
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // Each entry's first word points to its own table; the signed halfword at
                    // +0x68 is added to the entry address to form $4, and the word at +0x6C is the
                    // call target.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(16)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram,ctx->GetU32(2) + unchecked((ulong)0x68UL)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + unchecked((ulong)0x6CUL)));
                    // 001e3d78: jalr $3
                    ctx->SetU64(31, 0x1e3d80UL);
                    // 001e3d7c: addu $4, $16, $4
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // $31 is set before the call, as jalr would set it. The loop relies on $16 and
                    // $18 surviving the call, as MIPS saved registers must.
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                    // 001e3d80: bne $18, $16, 0x1e3d64
                    __branch2 = ((ctx->GetU64(18) != ctx->GetU64(16)));
                    // 001e3d84: addiu $16, $16, -0x10
                    ctx->SetS32(16, ctx->GetS32(16) + unchecked((int)0xFFFFFFF0L));
                } while (__branch2);
            }
        }
        // 001e3d88: andi $2, $19, 0x1
        ctx->SetU64(2, ctx->GetU64(19) & unchecked((ulong)((ulong)0x1L)));
        // 001e3d8c: beq $2, $0, 0x1e3da0
        bool __branch3 = ((ctx->GetU64(2) == ctx->GetU64(0)));
        // 001e3d90: lq $16, 0x40($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + unchecked((ulong)(short)0x40)));
        // Bit 0 of the saved second argument decides whether the extra call happens. For example,
        // $5 = 1 or 3 takes it, while $5 = 0, the value the loop passes to each entry, skips it.
        if (!__branch3)
        {
            // 001e3d94: jal 0x3c0480
            ctx->SetU64(31, 0x1e3d9cUL);
            // 001e3d98: daddu $4, $17, $0
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // $4 is the object pointer itself, not an adjusted one. The restore of $16 runs in the
            // branch delay slot before the if and again after the call, so $16 holds the saved
            // value on both paths.
            sub_003C0480(ctx, ram);
            // 001e3d9c: lq $16, 0x40($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + unchecked((ulong)(short)0x40)));
        }
        // 001e3da0: lq $17, 0x30($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + unchecked((ulong)(short)0x30)));
        // 001e3da4: lq $18, 0x20($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + unchecked((ulong)(short)0x20)));
        // 001e3da8: lq $19, 0x10($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + unchecked((ulong)(short)0x10)));
        // 001e3dac: ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,ctx->GetU32(29)));
        // 001e3db4: addiu $29, $29, 0x50
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0x50L));
        // $29 is back at its entry value (−0x50 then +0x50) and $31 has been reloaded from the
        // frame, so OnReturn receives the caller's return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns a float in $f0, chosen by the state word at +0x108 of the object in $4 (valid values
    /// 0–4). $5 picks one of two jump tables: 0x4B8820 when it is nonzero, 0x4B8840 when it is
    /// zero. Depending on the entry, $f0 keeps the float from +0x10C, becomes 0.0f, or is read from
    /// a word between 0x492434 and 0x492448. Any other state yields the fixed bit pattern built at
    /// the end. There is no stack frame, and $2–$4 are clobbered.
    /// </summary>
    public static void sub_001E3DB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E3DB8U, ctx, ram)) return;
        // 001e3db8: lwc1 $f0, 0x10c($4)
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram,ctx->GetU32(4) + unchecked((ulong)0x10CUL)));
        // 001e3dbc: beq $5, $0, ...
        bool __branch0 = ((ctx->GetU64(5) == ctx->GetU64(0)));
        // 001e3dc0: lw $3, 0x108($4)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(4) + unchecked((ulong)0x108UL)));
        // $f0 and $3 are loaded before this test (the lw sits in the delay slot), so both paths
        // start with the float at +0x10C in $f0 as the default result.
        if (__branch0)
        {
            // sltiu compares unsigned, so a negative state such as −1 (0xFFFFFFFF) counts as 5 or
            // more and falls through to the fallback at the end.
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < unchecked((ulong)0x5UL)) ? 1 : 0));
            bool __branch1 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, unchecked((int)0x4C0000L));
            if (!__branch1)
            {
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                // 0x4C0000 + (int)0xFFFF8840 = 0x4C0000 − 0x77C0 = 0x4B8840. For example, state 2
                // reads the entry at 0x4B8840 + 8.
                ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFF8840L));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(3)));
                // The cases are the code addresses translated inline here. Any other value read
                // from the table is passed to RuntimeDispatcher.JumpIndirect, which makes no
                // OnReturn call from this method.
                switch (ctx->GetU32(4))
                {
                case 0x1E3DF0U:
                    // Register 0 is always zero, so $f0 gets all-zero bits, which is 0.0f.
                    ctx->SetFpuBits(0, ctx->GetU32(0));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x1E3E58U:
                    // Returns with $f0 still holding the float read from +0x10C.
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x1E3E60U:
                    // 0x490000 + 0x2434 = 0x492434. The next two cases read the following words,
                    // 0x492438 and 0x49243C.
                    ctx->SetS32(2, unchecked((int)0x490000L));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + unchecked((ulong)0x2434UL)));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x1E3E6CU:
                    ctx->SetS32(2, unchecked((int)0x490000L));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + unchecked((ulong)0x2438UL)));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x1E3E78U:
                    ctx->SetS32(2, unchecked((int)0x490000L));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + unchecked((ulong)0x243CUL)));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                default:
                    RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                    return;
                }
            }
        }
        else
        {
            // 001e3dc4: sltiu $2, $3, 5
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < unchecked((ulong)0x5UL)) ? 1 : 0));
            // 001e3dc8: beq $2, $0, ...
            bool __branch2 = (ctx->GetU64(2) == ctx->GetU64(0));
            // 001e3dcc: lui $2, 0x4c
            ctx->SetS32(2, unchecked((int)0x4C0000L));
            // Same range check as the other path, but the table base 0x4C0000 − 0x77E0 = 0x4B8820
            // lies 0x20 lower. Five 4-byte entries take 0x14 bytes, so the two tables don't
            // overlap.
            if (!__branch2)
            {
                // 001e3dd0: sll $3, $3, 2
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                // 001e3dd4: addiu $2, $2, -0x77e0
                ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFF8820L));
                // 001e3dd8: addu $3, $3, $2
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                // 001e3ddc: lw $4, 0x0($3)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(3)));
                switch (ctx->GetU32(4))
                {
                // In this table, 0x1E3DE8 keeps the +0x10C float; 0x1E3DF0 again gives 0.0f, and
                // the three memory constants are at 0x492440, 0x492444 and 0x492448.
                case 0x1E3DE8U:
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x1E3DF0U:
                    ctx->SetFpuBits(0, ctx->GetU32(0));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x1E3DFCU:
                    ctx->SetS32(2, unchecked((int)0x490000L));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + unchecked((ulong)0x2440UL)));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x1E3E08U:
                    ctx->SetS32(2, unchecked((int)0x490000L));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + unchecked((ulong)0x2444UL)));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x1E3E14U:
                    ctx->SetS32(2, unchecked((int)0x490000L));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + unchecked((ulong)0x2448UL)));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                default:
                    RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                    return;
                }
            }
        }
        // Reached only when the state is 5 or more as an unsigned value. lui and ori assemble
        // 0x3CA3D70A in $1, and its bits are copied unchanged into $f0.
        ctx->SetS32(1, unchecked((int)0x3CA30000L));
        ctx->SetU64(1, ctx->GetU64(1) | unchecked((ulong)((ulong)0xD70AL)));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an out-pointer in $6 and a code in $5. If $6 is zero it returns 0. If $5 is 1 or
    /// 0x6BF32227, it calls the table function at +0x14 with $4 = object + signed halfword at
    /// +0x10, writes the object pointer to [$6] and returns 1. Any other code returns 0 and leaves
    /// [$6] untouched.
    /// </summary>
    public static void sub_001E3E98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E3E98U, ctx, ram)) return;
        // 001e3e98: addiu $29, $29, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFD0L));
        // 001e3e9c: sq $16, 0x20($29)
        Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + unchecked((ulong)(short)0x20), ctx->GetVec(16));
        // 001e3ea0: sq $17, 0x10($29)
        Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + unchecked((ulong)(short)0x10), ctx->GetVec(17));
        // 001e3ea4: daddu $16, $4, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 001e3ea8: sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram,ctx->GetU32(29), ctx->GetU64(31));
        // 001e3eac: daddu $17, $6, $0
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        // 001e3eb0: beq $17, $0, 0x1e3ef0
        bool __branch5 = ((ctx->GetU64(17) == ctx->GetU64(0)));
        // 001e3eb4: daddu $2, $0, $0
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // $2 = 0 is set in the delay slot, so a zero out-pointer returns 0 without the object ever
        // being read.
        if (!__branch5)
        {
            // 001e3eb8: daddiu $2, $0, 1
            ctx->SetS32(2, unchecked((int)1));
            // 001e3ebc: beq $5, $2, 0x1e3ed0
            bool __branch6 = ((ctx->GetU64(5) == ctx->GetU64(2)));
            // $5 is compared as a full 64-bit value. 0x6BF32227 has bit 31 clear, so lui's sign
            // extension leaves the upper half zero and $5 must equal it exactly.
            if (!__branch6)
            {
                // 001e3ec0: lui $2, 0x6bf3
                ctx->SetS32(2, unchecked((int)0x6BF30000L));
                // 001e3ec4: ori $2, $2, 0x2227
                ctx->SetU64(2, ctx->GetU64(2) | unchecked((ulong)((ulong)0x2227L)));
                // 001e3ec8: bne $5, $2, 0x1e3ef0
                __branch6 = ((ctx->GetU64(5) == ctx->GetU64(2)));
            }
            // __branch6 is true when either accepted code matched. On a mismatch, $2 is reset to 0
            // because lui/ori left the code constant in it.
            if (__branch6)
            {
                // 001e3ed0: lw $3, 0x0($16)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(16)));
                // 001e3ed4: lh $4, 0x10($3)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram,ctx->GetU32(3) + unchecked((ulong)0x10UL)));
                // 001e3ed8: lw $2, 0x14($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(3) + unchecked((ulong)0x14UL)));
                // 001e3ee0: jalr $2
                ctx->SetU64(31, 0x1e3ee8UL);
                // 001e3ee4: addu $4, $16, $4
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                // The out-pointer survives the call in the saved register $17. [$6] receives the
                // unadjusted object pointer, not the adjusted $4 passed to the callee.
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                // 001e3ee8: sw $16, 0x0($17)
                Ps2Memory.Write32(ctx, ram,ctx->GetU32(17), ctx->GetU32(16));
                // 001e3eec: daddiu $2, $0, 1
                ctx->SetS32(2, unchecked((int)1));
            }
            else
            {
                // 001e3ecc: daddu $2, $0, $0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        // 001e3ef0: lq $16, 0x20($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + unchecked((ulong)(short)0x20)));
        // 001e3ef4: lq $17, 0x10($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + unchecked((ulong)(short)0x10)));
        // 001e3ef8: ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,ctx->GetU32(29)));
        // 001e3f00: addiu $29, $29, 0x30
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0x30L));
        // The 0x30-byte frame is unwound; $2 holds 1 if the pointer was written out and 0
        // otherwise.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Adds 1 to the 32-bit word at +0xC of the object in $4 and leaves the new value in $2, the
    /// return register. For example, 2 becomes 3 and 3 is returned. The add is unchecked, so
    /// 0x7FFFFFFF wraps to a negative value.
    /// </summary>
    public static void sub_001E3F08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E3F08U, ctx, ram)) return;
        // 001e3f08: lw $2, 0xc($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(4) + unchecked((ulong)0xCUL)));
        // 001e3f0c: addiu $2, $2, 1
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0x1L));
        // 001e3f10: sw $2, 0xc($4)
        Ps2Memory.Write32(ctx, ram,ctx->GetU32(4) + unchecked((ulong)0xCUL), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Subtracts 1 from the word at +0xC and always writes it back, since the sw sits in the delay
    /// slot. A nonzero result is returned in $2. At zero, the table function at +0x6C is called
    /// with $4 = object + signed halfword at +0x68 and $5 = 3, and 0 is returned. This is the
    /// counterpart of sub_001E3F08.
    /// </summary>
    public static void sub_001E3F18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E3F18U, ctx, ram)) return;
        // 001e3f18: addiu $29, $29, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFF0L));
        // 001e3f1c: daddu $6, $4, $0
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // 001e3f20: sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram,ctx->GetU32(29), ctx->GetU64(31));
        // 001e3f24: lw $2, 0xc($6)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(6) + unchecked((ulong)0xCUL)));
        // 001e3f28: addiu $2, $2, -1
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFFFFFFL));
        // 001e3f2c: bne $2, $0, 0x1e3f54
        bool __branch9 = (ctx->GetU64(2) != ctx->GetU64(0));
        // 001e3f30: sw $2, 0xc($6)
        Ps2Memory.Write32(ctx, ram,ctx->GetU32(6) + unchecked((ulong)0xCUL), ctx->GetU32(2));
        // For example, a count of 1 becomes 0 and takes this path. A count of 0 becomes −1, which
        // is nonzero and is simply returned.
        if (!__branch9)
        {
            // 001e3f34: beq $6, $0, 0x1e3f50
            bool __branch10 = ((ctx->GetU64(6) == ctx->GetU64(0)));
            // 001e3f38: daddiu $5, $0, 3
            ctx->SetS32(5, unchecked((int)3));
            // The call uses the same table offsets (+0x68/+0x6C) that sub_001E3D20 uses for each
            // member, but with $5 = 3, set in the delay slot, instead of 0.
            if (!__branch10)
            {
                // 001e3f3c: lw $2, 0x0($6)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(6)));
                // 001e3f40: lh $4, 0x68($2)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram,ctx->GetU32(2) + unchecked((ulong)0x68UL)));
                // 001e3f44: lw $3, 0x6c($2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + unchecked((ulong)0x6CUL)));
                // 001e3f48: jalr $3
                ctx->SetU64(31, 0x1e3f50UL);
                // 001e3f4c: addu $4, $6, $4
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                // $2 is cleared after the call, so the callee's result is discarded and the caller
                // always sees 0 once the count has reached zero.
                RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
            }
            // 001e3f50: daddu $2, $0, $0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // 001e3f54: ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,ctx->GetU32(29)));
        // 001e3f5c: addiu $29, $29, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0x10L));
        // Only $31 is kept in the 0x10-byte frame, because $6 isn't needed after the call.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Follows the same steps as sub_001E3E98, but the second accepted code is 0x6BF3222B. For a
    /// nonzero out-pointer in $6 and $5 equal to 1 or that code, it calls the table function at
    /// +0x10/+0x14, stores the object pointer at [$6] and returns 1; otherwise it returns 0.
    /// </summary>
    public static void sub_001E3F60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E3F60U, ctx, ram)) return;
        // 001e3f60: addiu $29, $29, -0x30
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFD0L));
        // 001e3f64: sq $16, 0x20($29)
        Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + unchecked((ulong)(short)0x20), ctx->GetVec(16));
        // 001e3f68: sq $17, 0x10($29)
        Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + unchecked((ulong)(short)0x10), ctx->GetVec(17));
        // 001e3f6c: daddu $16, $4, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 001e3f70: sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram,ctx->GetU32(29), ctx->GetU64(31));
        // 001e3f74: daddu $17, $6, $0
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        // 001e3f78: beq $17, $0, 0x1e3fb8
        bool __branch11 = ((ctx->GetU64(17) == ctx->GetU64(0)));
        // 001e3f7c: daddu $2, $0, $0
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // A zero out-pointer returns 0, because $2 is cleared in the delay slot before this test.
        if (!__branch11)
        {
            // 001e3f80: daddiu $2, $0, 1
            ctx->SetS32(2, unchecked((int)1));
            // 001e3f84: beq $5, $2, 0x1e3f98
            bool __branch12 = ((ctx->GetU64(5) == ctx->GetU64(2)));
            // The 64-bit compare requires $5 to equal 0x6BF3222B exactly, with its upper half
            // zero.
            if (!__branch12)
            {
                // 001e3f88: lui $2, 0x6bf3
                ctx->SetS32(2, unchecked((int)0x6BF30000L));
                // 001e3f8c: ori $2, $2, 0x222b
                ctx->SetU64(2, ctx->GetU64(2) | unchecked((ulong)((ulong)0x222BL)));
                // 001e3f90: bne $5, $2, 0x1e3fb8
                __branch12 = ((ctx->GetU64(5) == ctx->GetU64(2)));
            }
            if (__branch12)
            {
                // 001e3f98: lw $3, 0x0($16)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(16)));
                // 001e3f9c: lh $4, 0x10($3)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram,ctx->GetU32(3) + unchecked((ulong)0x10UL)));
                // 001e3fa0: lw $2, 0x14($3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(3) + unchecked((ulong)0x14UL)));
                // 001e3fa8: jalr $2
                ctx->SetU64(31, 0x1e3fb0UL);
                // 001e3fac: addu $4, $16, $4
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                // The out-pointer is still in $17 after the call, and [$6] gets the unadjusted
                // object pointer.
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                // 001e3fb0: sw $16, 0x0($17)
                Ps2Memory.Write32(ctx, ram,ctx->GetU32(17), ctx->GetU32(16));
                // 001e3fb4: daddiu $2, $0, 1
                ctx->SetS32(2, unchecked((int)1));
            }
            else
            {
                // 001e3f94: daddu $2, $0, $0
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        // 001e3fb8: lq $16, 0x20($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + unchecked((ulong)(short)0x20)));
        // 001e3fbc: lq $17, 0x10($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + unchecked((ulong)(short)0x10)));
        // 001e3fc0: ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,ctx->GetU32(29)));
        // 001e3fc8: addiu $29, $29, 0x30
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0x30L));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works like sub_001E3F08 but on the counter at +0x118: it increments the word and returns the
    /// new value in $2.
    /// </summary>
    public static void sub_001E3FD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E3FD0U, ctx, ram)) return;
        // 001e3fd0: lw $2, 0x118($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(4) + unchecked((ulong)0x118UL)));
        // 001e3fd4: addiu $2, $2, 1
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0x1L));
        // 001e3fd8: sw $2, 0x118($4)
        Ps2Memory.Write32(ctx, ram,ctx->GetU32(4) + unchecked((ulong)0x118UL), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Decrements the counter at +0x118 and always stores it back. At zero it calls the table
    /// function whose adjustment is at +0x258 and address at +0x25C, with $5 = 3, and returns 0;
    /// otherwise it returns the new count. It pairs with sub_001E3FD0 as sub_001E3F18 pairs with
    /// sub_001E3F08.
    /// </summary>
    public static void sub_001E3FE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E3FE0U, ctx, ram)) return;
        // 001e3fe0: addiu $29, $29, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFF0L));
        // 001e3fe4: daddu $6, $4, $0
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // 001e3fe8: sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram,ctx->GetU32(29), ctx->GetU64(31));
        // 001e3fec: lw $2, 0x118($6)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(6) + unchecked((ulong)0x118UL)));
        // 001e3ff0: addiu $2, $2, -1
        ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFFFFFFL));
        // 001e3ff4: bne $2, $0, 0x1e401c
        bool __branch15 = (ctx->GetU64(2) != ctx->GetU64(0));
        // 001e3ff8: sw $2, 0x118($6)
        Ps2Memory.Write32(ctx, ram,ctx->GetU32(6) + unchecked((ulong)0x118UL), ctx->GetU32(2));
        // A count going from 0 to −1 is nonzero, so −1 is returned without a call.
        if (!__branch15)
        {
            // 001e3ffc: beq $6, $0, 0x1e4018
            bool __branch16 = ((ctx->GetU64(6) == ctx->GetU64(0)));
            // 001e4000: daddiu $5, $0, 3
            ctx->SetS32(5, unchecked((int)3));
            if (!__branch16)
            {
                // 001e4004: lw $2, 0x0($6)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(6)));
                // 001e4008: lh $4, 0x258($2)
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram,ctx->GetU32(2) + unchecked((ulong)0x258UL)));
                // 001e400c: lw $3, 0x25c($2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + unchecked((ulong)0x25CUL)));
                // 001e4010: jalr $3
                ctx->SetU64(31, 0x1e4018UL);
                // 001e4014: addu $4, $6, $4
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                // $4 is the object plus the signed halfword from +0x258, and $5 = 3 was loaded in
                // the delay slot above.
                RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
            }
            // 001e4018: daddu $2, $0, $0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // 001e401c: ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,ctx->GetU32(29)));
        // 001e4024: addiu $29, $29, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0x10L));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Searches the array pointed to by [$4] for a 16-bit key and returns the matching record's
    /// index, or −1. Records are 36 bytes, and the count is the word just before the array.
    /// sub_001E6278 receives begin in $4, end (begin + count × 36) in $5 and the key in $6; its
    /// result in $2 is read as 0 for no match, otherwise as a pointer into the array.
    /// </summary>
    public static void sub_001E4028(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E4028U, ctx, ram)) return;
        // 001e4028: addiu $29, $29, -0x20
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFE0L));
        // 001e402c: sll $5, $5, 16
        ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
        // 001e4030: sq $16, 0x10($29)
        Ps2Memory.Write128(ctx, ram,ctx->GetU32(29) + unchecked((ulong)(short)0x10), ctx->GetVec(16));
        // 001e4034: sra $6, $5, 16
        ctx->SetS32(6, ctx->GetS32(5) >> 16);
        // 001e4038: sd $31, 0x0($29)
        Ps2Memory.Write64(ctx, ram,ctx->GetU32(29), ctx->GetU64(31));
        // 001e403c: daddu $16, $4, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 001e4040: lw $4, 0x0($16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(16)));
        // 001e4044: beq $4, $0, 0x1e4050
        bool __branch17 = ((ctx->GetU64(4) == ctx->GetU64(0)));
        // 001e4048: daddu $3, $0, $0
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        // A null array pointer gives count 0 ($3 is cleared in the delay slot), so the search is
        // called with begin = end = 0.
        if (!__branch17)
        {
            // 001e404c: lw $3, -0x4($4)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,unchecked(ctx->GetU32(4) + 0xFFFFFFFCU)));
        }
        // 001e4050: daddiu $5, $0, 36
        ctx->SetS32(5, unchecked((int)36));
        // 001e4054: lw $2, 0x0($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(16)));
        // 001e4058: mult $5, $3, $5
        { long __mul__ = (long)ctx->GetS32(3) * (long)ctx->GetS32(5); ctx->LO = (ulong)(int)__mul__; ctx->HI = (ulong)(int)(__mul__ >> 32); ctx->SetS32(5, (int)__mul__); }
        // 001e405c: jal 0x1e6278
        ctx->SetU64(31, 0x1e4064UL);
        // 001e4060: addu $5, $2, $5
        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
        // For example, begin 0x100000 with count 3 gives end 0x100000 + 108 = 0x10006C. The EE
        // three-operand mult also writes LO and HI, which is why they change here.
        sub_001E6278(ctx, ram);
        // 001e4064: daddu $5, $2, $0
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        // 001e4068: beq $5, $0, 0x1e4088
        bool __branch18 = ((ctx->GetU64(5) == ctx->GetU64(0)));
        // 001e406c: lui $2, 0x38e3
        ctx->SetS32(2, unchecked((int)0x38E30000L));
        // Converts the offset to an index. Because 9 × 0x38E38E39 = 0x200000001, multiplying by
        // that constant and keeping the low 32 bits divides any multiple of 9 exactly; the
        // arithmetic shift by 2 then divides by 4. For example, offset 72 gives 8, and 8 >> 2 = 2,
        // the third record. The result is exact only for offsets that are multiples of 36.
        if (!__branch18)
        {
            // 001e4070: lw $3, 0x0($16)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(16)));
            // 001e4074: ori $2, $2, 0x8e39
            ctx->SetU64(2, ctx->GetU64(2) | unchecked((ulong)((ulong)0x8E39L)));
            // 001e4078: subu $3, $5, $3
            ctx->SetS32(3, ctx->GetS32(5) - ctx->GetS32(3));
            // 001e407c: mult $3, $3, $2
            { long __mul__ = (long)ctx->GetS32(3) * (long)ctx->GetS32(2); ctx->LO = (ulong)(int)__mul__; ctx->HI = (ulong)(int)(__mul__ >> 32); ctx->SetS32(3, (int)__mul__); }
            // 001e4084: sra $2, $3, 2
            ctx->SetS32(2, ctx->GetS32(3) >> 2);
        }
        else
        {
            // 001e4088: daddiu $2, $0, -1
            ctx->SetS32(2, unchecked((int)-1));
        }
        // 001e408c: lq $16, 0x10($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram,ctx->GetU32(29) + unchecked((ulong)(short)0x10)));
        // 001e4090: ld $31, 0x0($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,ctx->GetU32(29)));
        // 001e4098: addiu $29, $29, 0x20
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0x20L));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Searches the same kind of 36-byte record array (pointer at [$4], count in the preceding
    /// word) for the first record whose signed halfwords at +0 and +2 equal $5 and $6. It returns
    /// that record's index in $2, or −1 when none match or the count is zero or negative. There is
    /// no frame, and only $2–$9 are touched.
    /// </summary>
    public static void sub_001E40A0(CpuContext* ctx, byte* ram)
    {
        // sll 16 followed by sra 16 keeps the low 16 bits, sign-extended, to match the lh loads.
        // For example, $5 = 0x1FFFF becomes −1.
        if (RuntimeDispatcher.CheckEntry(0x001E40A0U, ctx, ram)) return;
        // 001e40a0: sll $5, $5, 16
        ctx->SetS32(5, (int)ctx->GetU32(5) << 16);
        // 001e40a4: sll $6, $6, 16
        ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
        // 001e40a8: lw $2, 0x0($4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(4)));
        // 001e40ac: sra $5, $5, 16
        ctx->SetS32(5, ctx->GetS32(5) >> 16);
        // 001e40b0: beq $2, $0, 0x1e40c8
        bool __branch19 = ((ctx->GetU64(2) == ctx->GetU64(0)));
        // 001e40b4: sra $6, $6, 16
        ctx->SetS32(6, ctx->GetS32(6) >> 16);
        // A null array pointer is treated as count 0.
        if (__branch19)
        {
            // 001e40c8: daddu $8, $0, $0
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // 001e40bc: lw $8, -0x4($2)
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram,unchecked(ctx->GetU32(2) + 0xFFFFFFFCU)));
        }
        // 001e40cc: blez $8, 0x1e410c
        bool __branch20 = (ctx->GetS64(8) <= 0L);
        // 001e40d0: daddu $3, $0, $0
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        // blez is a signed test, so a count that reads as negative also skips the loop and returns
        // −1.
        if (!__branch20)
        {
            // 001e40d4: lw $4, 0x0($4)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(4)));
            // 001e40d8: lui $7, 0x1
            ctx->SetS32(7, unchecked((int)0x10000));
            // 001e40dc: lui $9, 0x1
            ctx->SetS32(9, unchecked((int)0x10000));
            // $7 holds (index + 1) << 16 and $9 holds the step 0x10000; the next index is
            // recovered as $7 >> 16. Trace: after missing record 0, $3 = 0x10000 >> 16 = 1 and $7
            // becomes 0x20000; after missing record 1, $3 = 2.
            bool __branch23;
            do
            {
                // 001e40e0: lh $2, 0x0($4)
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram,ctx->GetU32(4)));
                // 001e40e4: bne $2, $5, 0x1e40f8
                bool __branch21 = ((ctx->GetU64(2) != ctx->GetU64(5)));
                // 001e40e8: daddu $2, $7, $0
                ctx->SetU64(2, ctx->GetU64(7) + ctx->GetU64(0));
                // The second halfword is read only when the first one matches.
                if (!__branch21)
                {
                    // 001e40ec: lh $2, 0x2($4)
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram,ctx->GetU32(4) + unchecked((ulong)0x2UL)));
                    // 001e40f0: beq $2, $6, 0x1e40c0
                    bool __branch22 = ((ctx->GetU64(2) == ctx->GetU64(6)));
                    // 001e40f4: daddu $2, $7, $0
                    ctx->SetU64(2, ctx->GetU64(7) + ctx->GetU64(0));
                    // $3 still holds the index of the record at $4, because it is updated only
                    // after a record is passed over; for the first record it is 0 from the delay
                    // slot.
                    if (__branch22)
                    {
                        // 001e40c4: daddu $2, $3, $0
                        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                }
                // 001e40f8: addiu $4, $4, 0x24
                ctx->SetS32(4, ctx->GetS32(4) + unchecked((int)0x24L));
                // 001e40fc: sra $3, $2, 16
                ctx->SetS32(3, ctx->GetS32(2) >> 16);
                // 001e4100: slt $2, $3, $8
                ctx->SetU64(2, (ulong)((ctx->GetS64(3) < ctx->GetS64(8)) ? 1 : 0));
                // 001e4104: bne $2, $0, 0x1e40e0
                __branch23 = ((ctx->GetU64(2) != ctx->GetU64(0)));
                // 001e4108: addu $7, $7, $9
                ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(9));
            } while (__branch23);
        }
        // 001e4110: daddiu $2, $0, -1
        ctx->SetS32(2, unchecked((int)-1));
        // Reached only after all $8 records have been checked without a match.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

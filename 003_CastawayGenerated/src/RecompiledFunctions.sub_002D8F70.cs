/*
 * Runs one MIPS routine against the PS2 register context and RAM. It saves registers 16–19 and 31
 * in a 112-byte stack frame and keeps its three arguments in registers 17, 16 and 18. It then
 * calls sub_0047C808 up to five times, each with register 16 and a different fixed address, and
 * acts on the first call that returns zero. Each match edits the record at register 17: one reads
 * two one-byte values from the register-18 data into fields 168 and 172 and clamps them, one works
 * on an entry of the table at 208, and the rest clear or set fields. A do-while(false) block lets
 * every path leave by break, and restoreFrom tells the shared epilogue which saved registers were
 * already reloaded.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in registers 4, 5 and 6, with the stack pointer in register 29; control
    /// goes back through RuntimeDispatcher.OnReturn with the saved register 31.
    /// </summary>
    public static unsafe void sub_002D8F70(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address, the whole body, including the frame
        // setup, is skipped.
        if (RuntimeDispatcher.CheckEntry(0x002D8F70, ctx, ram)) return;
        // The frame is 112 bytes, with 16-byte save slots at 48, 64, 80 and 96 and register 31 at
        // 32; the epilogue reads the same offsets, so both must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -112); // addiu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // Register 0 always reads as zero, so each addu with it is a plain copy; register 17 holds
        // the record base for the rest of the function.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // addu
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // addu
        // lui plus the addiu below form the first fixed address; the later tests add 9976, 10000,
        // 10024 and 10048 to the same upper half.
        ctx->SetS32(4, 5046272); // lui
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0)); // addu
        // Register 31 is given the address the original call would leave there, as is done before
        // every call.
        ctx->SetU64(31, 0x002D8FA0ul);
        ctx->SetS32(4, ctx->GetS32(4) + 9960); // addiu
        // Register 5 still holds the caller's second argument, the same value copied into register
        // 16 for the later tests.
        sub_0047C808(ctx, ram);
        // 0: restore from register 16 on, 1: from register 17 on, 2: from register 18 on
        int restoreFrom = 0;
        // Single pass: each break jumps straight to the register restore below.
        do
        {
            // A nonzero result moves on to the next test; register 4 is rebuilt because the callee
            // may have changed it.
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) // beq
            {
                ctx->SetS32(4, 5046272); // lui
            }
            else
            {
                // Copies one byte from register 18 to sp and the next byte to sp+16, zeroing bytes
                // 1 and 17, so each buffer holds one byte followed by a zero.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // addu
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0)); // addu
                ctx->SetS32(6, 1); // addiu
                ctx->SetU64(31, 0x002D8FBCul);
                // Register 19 keeps the old field 168 for the comparison after the clamping.
                ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168u))); // lw
                sub_0047CD78(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(29) + 16); // addiu
                ctx->SetS32(5, ctx->GetS32(18) + 1); // addiu
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1u, (byte)ctx->GetU32(0));
                ctx->SetS32(6, 1); // addiu
                ctx->SetU64(31, 0x002D8FD4ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
                sub_0047CD78(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // addu
                ctx->SetU64(31, 0x002D8FE0ul);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 17u, (byte)ctx->GetU32(0));
                // sub_003E0188 runs on each buffer; the first result goes to field 168 and the
                // second to field 172.
                sub_003E0188(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // addu
                ctx->SetU64(31, 0x002D8FECul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 168u, (uint)ctx->GetU32(2));
                sub_003E0188(ctx, ram);
                // Clamps field 168 to at most field 200 minus 1: with 200 = 5 and 168 = 7, 4 < 7
                // holds, so 168 becomes 4, while a value of 3 stays.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200u))); // lw
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168u))); // lw
                ctx->SetS32(4, ctx->GetS32(4) + -1); // addiu
                ctx->SetU64(3, unchecked((ctx->GetS64(4) < ctx->GetS64(3)) ? 1UL : 0UL)); // slt
                bool branchTaken6 = ctx->GetU64(3) == ctx->GetU64(0); // beq
                // This store runs whatever the comparison gives, ahead of the conditional store,
                // following the branch delay-slot order.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 172u, (uint)ctx->GetU32(2));
                if (!branchTaken6)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 168u, (uint)ctx->GetU32(4));
                }
                // Clamps field 172 to the row count stored at 176 + 4 × field 168 minus 1: with
                // row 2 the count is read at offset 184; if it holds 3 and field 172 is 5, field
                // 172 becomes 2.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168u))); // lw
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172u))); // lw
                ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 2)); // sll
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2)); // addu
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 176u))); // lw
                ctx->SetS32(3, ctx->GetS32(3) + -1); // addiu
                ctx->SetU64(4, unchecked((ctx->GetS64(3) < ctx->GetS64(4)) ? 1UL : 0UL)); // slt
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 172u, (uint)ctx->GetU32(3));
                }
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168u))); // lw
                // When field 168 equals the value saved in register 19, the path ends with
                // restoreFrom still 0.
                bool branchTaken20 = ctx->GetU64(19) == ctx->GetU64(3); // beq
                ctx->SetS32(2, 36); // addiu
                if (branchTaken20)
                {
                    break;
                }
                // Rows are 36 bytes starting at offset 208, and only the product's low word is
                // used; this path reads column 0, so row 2 gives offset 280.
                long result21 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2); // multu
                ctx->LO = unchecked((ulong)(int)result21);
                ctx->HI = unchecked((ulong)(int)(result21 >> 32));
                ctx->SetS32(4, unchecked((int)result21)); // mflo
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(17)); // addu
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 208u))); // lw
                // A null entry ends the path; register 16 was reused, so it is reloaded here and
                // restoreFrom 1 makes the epilogue start from register 17.
                if (ctx->GetU64(16) == ctx->GetU64(0)) // beq
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                    restoreFrom = 1;
                    break;
                }
                // The entry's first word must be nonzero. sub_002535B0 and sub_001B0898 must then
                // return nonzero, the halfword at the pointer from sub_00215868 must be zero, and
                // sub_001B15B8 must return zero; any other result exits.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))); // lw
                if (ctx->GetU64(4) == ctx->GetU64(0)) // beq
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                    restoreFrom = 1;
                    break;
                }
                ctx->SetU64(31, 0x002D9060ul);
                sub_002535B0(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0)) // beq
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                    restoreFrom = 1;
                    break;
                }
                ctx->SetU64(31, 0x002D9070ul);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))); // lw
                sub_001B0898(ctx, ram);
                bool branchTaken51 = ctx->GetU64(2) == ctx->GetU64(0); // beq
                ctx->SetS32(5, 34); // addiu
                // This exit leaves restoreFrom at 0, so the epilogue reloads register 16 itself.
                if (branchTaken51)
                {
                    break;
                }
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))); // lw
                ctx->SetU64(31, 0x002D9084ul);
                ctx->SetS32(4, ctx->GetS32(4) + 132); // addiu
                sub_00215868(ctx, ram);
                ctx->SetS32(3, unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)))); // lh
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                    restoreFrom = 1;
                    break;
                }
                ctx->SetU64(31, 0x002D9098ul);
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))); // lw
                sub_001B15B8(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                    restoreFrom = 1;
                    break;
                }
                // Register 16 now serves as the base 4784128 of a global word at +10540; the
                // entry's first word is stored at record+152 whichever way the branch goes.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))); // lw
                ctx->SetS32(16, 4784128); // lui
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u))); // lw
                bool branchTaken110 = ctx->GetU64(2) != ctx->GetU64(0); // bne
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152u, (uint)ctx->GetU32(3));
                // When the global word is zero, it is created first: sub_003C03B0 is called with
                // 140, its result is passed to sub_00273678, and that result is stored in the
                // global word for later calls to reuse.
                if (!branchTaken110)
                {
                    ctx->SetU64(31, 0x002D90BCul);
                    ctx->SetS32(4, 140); // addiu
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 0x002D90C4ul);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // addu
                    sub_00273678(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540u, (uint)ctx->GetU32(2));
                }
                // lui and ori build a fixed 32-bit value, which is passed in register 5 to
                // sub_002737C8 with the global word in register 4.
                ctx->SetS32(5, 927662080); // lui
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540u))); // lw
                ctx->SetU64(31, 0x002D90D8ul);
                ctx->SetU64(5, ctx->GetU64(5) | 56554ul); // ori
                sub_002737C8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                restoreFrom = 1;
                break;
            }
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // addu
            ctx->SetU64(31, 0x002D90ECul);
            ctx->SetS32(4, ctx->GetS32(4) + 9976); // addiu
            sub_0047C808(ctx, ram);
            bool branchTaken140 = ctx->GetU64(2) != ctx->GetU64(0); // bne
            ctx->SetS32(4, 5046272); // lui
            if (!branchTaken140)
            {
                // A match on the second test needs a nonzero field 172; register 16 is reloaded
                // before the branch and later reused for the entry pointer.
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172u))); // lw
                bool branchTaken143 = ctx->GetU64(4) == ctx->GetU64(0); // beq
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                if (branchTaken143)
                {
                    restoreFrom = 1;
                    break;
                }
                // Same row bound as above: if field 172 exceeds the row count minus 1, register 17
                // is reloaded here and restoreFrom 2 makes the epilogue start at register 18.
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168u))); // lw
                ctx->SetS32(2, unchecked((int)ctx->GetU32(5) << 2)); // sll
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2)); // addu
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 176u))); // lw
                ctx->SetS32(3, ctx->GetS32(3) + -1); // addiu
                ctx->SetU64(3, unchecked((ctx->GetS64(3) < ctx->GetS64(4)) ? 1UL : 0UL)); // slt
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
                    restoreFrom = 2;
                    break;
                }
                // The entry address is 208 + 36 × row + 4 × column: row 1, column 2 gives offset
                // 252.
                ctx->SetS32(3, 36); // addiu
                ctx->SetS32(2, unchecked((int)ctx->GetU32(4) << 2)); // sll
                long result171 = (long)ctx->GetS32(5) * (long)ctx->GetS32(3); // multu
                ctx->LO = unchecked((ulong)(int)result171);
                ctx->HI = unchecked((ulong)(int)(result171 >> 32));
                ctx->SetS32(3, unchecked((int)result171)); // mflo
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2)); // addu
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 208u))); // lw
                // The entry is skipped when it is null, when its words at 28 or 32 are nonzero, or
                // when its first word, kept in register 18, is zero.
                if (ctx->GetU64(16) == ctx->GetU64(0)) // beq
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                    restoreFrom = 1;
                    break;
                }
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u))); // lw
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                    restoreFrom = 1;
                    break;
                }
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u))); // lw
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                    restoreFrom = 1;
                    break;
                }
                ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))); // lw
                if (ctx->GetU64(18) == ctx->GetU64(0)) // beq
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                    restoreFrom = 1;
                    break;
                }
                ctx->SetU64(31, 0x002D916Cul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // addu
                // A zero result from sub_001B15B8 takes the branch below; a nonzero result calls
                // sub_001B15B8 again after it and exits.
                sub_001B15B8(ctx, ram);
                bool branchTaken205 = ctx->GetU64(2) != ctx->GetU64(0); // bne
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu
                if (!branchTaken205)
                {
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)))); // lw
                    ctx->SetU64(31, 0x002D9180ul);
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u))); // lw
                    // Calls sub_002E7C48 with the record, the entry's first word and its word at
                    // 8; the result is written to entry+4 even when it is zero, and zero ends the
                    // path.
                    sub_002E7C48(ctx, ram);
                    bool branchTaken220 = ctx->GetU64(2) == ctx->GetU64(0); // beq
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, (uint)ctx->GetU32(2));
                    if (branchTaken220)
                    {
                        break;
                    }
                    // Bit 8 of the word at 52 in the returned object, when set, ends the path with
                    // nothing further done.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u))); // lw
                    ctx->SetS32(2, ctx->GetS32(2) >> 8); // sra
                    ctx->SetU64(2, ctx->GetU64(2) & 1ul); // andi
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                        restoreFrom = 1;
                        break;
                    }
                    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u))); // lw
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // addu
                    ctx->SetU64(31, 0x002D91ACul);
                    // Register 17 is reused as the global base, which holds only because this path
                    // exits with restoreFrom 0 and the epilogue reloads register 17.
                    ctx->SetS32(17, 4784128); // lui
                    sub_001AE7C8(ctx, ram);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540u))); // lw
                    bool branchTaken236 = ctx->GetU64(3) != ctx->GetU64(0); // bne
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540u))); // lw
                    // Same lazy creation of the global word; register 4 is reloaded after the
                    // store so sub_002737C8 receives the new value.
                    if (!branchTaken236)
                    {
                        ctx->SetU64(31, 0x002D91C0ul);
                        ctx->SetS32(4, 140); // addiu
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 0x002D91C8ul);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); // addu
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10540u, (uint)ctx->GetU32(2));
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540u))); // lw
                    }
                    ctx->SetS32(5, 927662080); // lui
                    ctx->SetU64(31, 0x002D91DCul);
                    ctx->SetU64(5, ctx->GetU64(5) | 56554ul); // ori
                    sub_002737C8(ctx, ram);
                    // Setting entry+28 to 1 makes the check on that word skip this entry on any
                    // later pass through this test.
                    ctx->SetS32(2, 1); // addiu
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, (uint)ctx->GetU32(2));
                    break;
                }
                ctx->SetU64(31, 0x002D91F0ul);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // addu
                sub_001B15B8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                restoreFrom = 1;
                break;
            }
            // Third test: a zero result clears record+156 and nothing else.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // addu
            ctx->SetU64(31, 0x002D9204ul);
            ctx->SetS32(4, ctx->GetS32(4) + 10000); // addiu
            sub_0047C808(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) // bne
            {
                ctx->SetS32(4, 5046272); // lui
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 156u, (uint)ctx->GetU32(0));
                break;
            }
            // Fourth test: clears record+156, calls sub_002E7A70 with the record and sub_002A0268
            // with 0, then clears record+140.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // addu
            ctx->SetU64(31, 0x002D9220ul);
            ctx->SetS32(4, ctx->GetS32(4) + 10024); // addiu
            sub_0047C808(ctx, ram);
            bool branchTaken322 = ctx->GetU64(2) != ctx->GetU64(0); // bne
            ctx->SetS32(4, 5046272); // lui
            if (!branchTaken322)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 156u, (uint)ctx->GetU32(0));
                ctx->SetU64(31, 0x002D9234ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // addu
                sub_002E7A70(ctx, ram);
                ctx->SetU64(31, 0x002D923Cul);
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // addu
                sub_002A0268(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140u, (uint)ctx->GetU32(0));
                break;
            }
            // Fifth test: register 16 is reloaded before the branch; no match leaves everything
            // unchanged, while a match sets record+428 to 1.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // addu
            ctx->SetU64(31, 0x002D9250ul);
            ctx->SetS32(4, ctx->GetS32(4) + 10048); // addiu
            sub_0047C808(ctx, ram);
            bool branchTaken347 = ctx->GetU64(2) != ctx->GetU64(0); // bne
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            if (branchTaken347)
            {
                restoreFrom = 1;
                break;
            }
            ctx->SetS32(2, 1); // addiu
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 428u, (uint)ctx->GetU32(2));
        } while (false);
        // restoreFrom 0 reloads registers 16 through 19, 1 skips register 16, and 2 skips
        // registers 16 and 17.
        if (restoreFrom == 0)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        }
        if (restoreFrom <= 1)
        {
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        }
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        // The frame is released only after every reload, because those reads are relative to
        // register 29.
        ctx->SetS32(29, ctx->GetS32(29) + 112); // addiu
        // Returns through the dispatcher with the register 31 value saved at entry.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}

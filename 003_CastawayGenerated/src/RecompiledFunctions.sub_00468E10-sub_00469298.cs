/*
 * Recompiled MIPS routines that append 16-bit entries to a halfword array in guest RAM at
 * 0x5A9A40, indexed by a count word at 0x4A0000+18776. Each appending routine calls sub_0046B210
 * first, then reads the status word at 0x4A0000+18780. When that word is -1, the routine stores
 * its own code (77, 70, 72 or 73) there and resets the count to 0; any other value leads to three
 * sub_00484B68 calls and the existing count is kept. When the halfword flag at 0x4A0000+18072
 * equals 1, the entries are replaced by calls to sub_00484B68. Each appending routine ends with
 * sub_004648D8 and then sub_0046B248, and sub_00469290 only shifts $sp before running
 * sub_00469298.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Function at 0x00468e10
    /// </summary>
    public static unsafe void sub_00468E10(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the whole body is skipped, so this call
        // touches no registers, stack or buffer memory.
        if (RuntimeDispatcher.CheckEntry(0x00468e10u, ctx, ram)) return;
        {
            // 0x00468e10: addiu $sp, $sp, -64
            ctx->SetS32(29, ctx->GetS32(29) + (-64));
            // 0x00468e14: sq $s1, 32($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32)), ctx->GetVec(17));
            // 0x00468e18: sq $s2, 16($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16)), ctx->GetVec(18));
            // 0x00468e1c: addu $s1, $a0, $zero
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            // 0x00468e20: sq $s0, 48($sp)
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(48)), ctx->GetVec(16));
            // 0x00468e24: addu $s2, $a1, $zero
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            // 0x00468e28: sltiu $v0, $s1, 2048
            ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 2048ul ? 1 : 0));
            // $v0 is 1 only when $s1, the first argument, is below 2048 (an unsigned compare on
            // the full register), so _fuse0 holds for values of 2048 or more.
            bool _fuse0 = ctx->GetU64(2) == ctx->GetU64(0);
            // 0x00468e30: sd $ra, 0($sp)
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(0)), ctx->GetU64(31));
            // Range reject: calls sub_00484B68 with $a0 = 0x500000+29920, then jumps to L_Report
            // with $a0 = 0x500000+29952 and $a1 = the rejected value, so the function returns -1
            // without touching the buffer.
            if (!_fuse0)
            {
                // 0x00468e34: lui $a0, 0x0050
                ctx->SetS32(4, 5242880);
                // 0x00468e38: jal 0x00484b68
                ctx->SetU64(31, 4623936ul);
                // 0x00468e3c: addiu $a0, $a0, 29920
                ctx->SetS32(4, ctx->GetS32(4) + (29920));
                // The addiu above sits in the jal delay slot, so it is applied before the call:
                // sub_00484B68 sees $a0 = 0x500000+29920, and $ra already holds the guest return
                // address 0x00468e40.
                sub_00484B68(ctx, ram);
                // 0x00468e40: lui $a0, 0x0050
                ctx->SetS32(4, 5242880);
                // 0x00468e44: addu $a1, $s1, $zero
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // _condb is a constant 1, modelling an unconditional branch; the addiu after it is
                // that branch's delay slot and therefore runs before the jump.
                int _condb = 1;
                // 0x00468e4c: addiu $a0, $a0, 29952
                ctx->SetS32(4, ctx->GetS32(4) + (29952));
                if (_condb != 0) goto L_Report;
            }
            // 0x00468e50: andi $v0, $s1, 2047
            ctx->SetU64(2, ctx->GetU64(17) & 2047ul);
            // Alignment check: the low 11 bits must be zero, so the value must be a multiple of
            // 2048. For example, 4096 & 2047 = 0 passes, and 3000 & 2047 = 952 takes the reject
            // path.
            bool _fuse1 = ctx->GetU64(2) == ctx->GetU64(0);
            // This load comes from the branch delay slot, so it happens on both paths; the
            // fall-through path loads $a0 again before it is used.
            ctx->SetS32(4, 5242880);
            // Misalignment reject: same pattern as the range check, with $a0 offset 30008 on the
            // L_Report call and $s1 still passed in $a1.
            if (!_fuse1)
            {
                ctx->SetU64(31, 4623972ul);
                ctx->SetS32(4, ctx->GetS32(4) + (29920));
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 5242880);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                int _condb1 = 1;
                ctx->SetS32(4, ctx->GetS32(4) + (30008));
                if (_condb1 != 0) goto L_Report;
            }
            // Second-argument check: $s2 must be 0 or 2. Any other value goes in $a1 to the reject
            // call with $a0 offset 30048, and the function returns -1.
            bool _fuse2 = ctx->GetU64(18) == ctx->GetU64(0);
            // $v0 = 2 is only the comparand for the next test; every later path sets $v0 again
            // before it becomes the result.
            ctx->SetS32(2, 2);
            if (_fuse2)
            {
                goto L_Begin;
            }
            bool _fuse3 = ctx->GetU64(18) == ctx->GetU64(2);
            ctx->SetS32(4, 5242880);
            if (_fuse3)
            {
                goto L_Begin;
            }
            ctx->SetU64(31, 4624012ul);
            ctx->SetS32(4, ctx->GetS32(4) + (29920));
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + (30048));
            // Shared tail for all three argument rejects: each path arrives with $a0 and $a1
            // already set, and the final call runs with $ra = 0x00468ea0.
            L_Report:;
            ctx->SetU64(31, 4624032ul);
            sub_00484B68(ctx, ram);
            int _condb2 = 1;
            // -1 in $v0 is the failure result. L_Exit skips the buffer work, sub_0046B210,
            // sub_004648D8 and sub_0046B248, but it still restores the saved registers.
            ctx->SetS32(2, -1);
            if (_condb2 != 0) goto L_Exit;
            // Accepted arguments continue here with the same claim, append and finish sequence as
            // the other routines, using slot code 77.
            L_Begin:;
            ctx->SetU64(31, 4624048ul);
            // $s0 = 0x4A0000 is the base of the fields at +18072, +18776 and +18780. It is a saved
            // register, so it keeps its value across sub_0046B210.
            ctx->SetS32(16, 4849664);
            sub_0046B210(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(18780))));
            ctx->SetS32(2, -1);
            // -1 is the only value of the status word at 0x4A0000+18780 for which this routine
            // claims the slot.
            bool _fuse4 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(4, 5242880);
            // Busy branch: three calls to sub_00484B68, the second with $a1 = the current status
            // word. It then skips the claim, so the slot code and the count at +18776 stay as
            // found, and entries are appended at the existing count.
            if (!_fuse4)
            {
                ctx->SetU64(31, 4624072ul);
                ctx->SetS32(4, ctx->GetS32(4) + (26664));
                sub_00484B68(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(18780))));
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4624088ul);
                ctx->SetS32(4, ctx->GetS32(4) + (26704));
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4624100ul);
                ctx->SetS32(4, ctx->GetS32(4) + (26744));
                sub_00484B68(ctx, ram);
                int _condb3 = 1;
                // This delay-slot load gives $v0 = 0x4A0000, the base that L_Header expects and
                // the same value the claim path leaves in $v0.
                ctx->SetS32(2, 4849664);
                if (_condb3 != 0) goto L_Header;
            }
            ctx->SetS32(3, 4849664);
            // Claim: stores code 77 in the slot and writes $zero to the count, so this call's
            // entries start at the head of the buffer.
            ctx->SetS32(2, 77);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(18780)), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(18776)), ctx->GetU32(0));
            ctx->SetS32(2, 4849664);
            L_Header:;
            ctx->SetS32(4, 1);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)(18072))));
            // _fuse5 is false only when the signed halfword at 0x4A0000+18072 equals 1. In that
            // case the first argument is not written, and sub_00484B68 is called with offsets
            // 27152 and 27104 instead.
            bool _fuse5 = !(ctx->GetU64(3) == ctx->GetU64(4));
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            if (!_fuse5)
            {
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4624156ul);
                ctx->SetS32(4, ctx->GetS32(4) + (27152));
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4624168ul);
                ctx->SetS32(4, ctx->GetS32(4) + (27104));
                sub_00484B68(ctx, ram);
                int _condb4 = 1;
                // Delay-slot value for L_Store: $s2 is shifted into the upper half so that the
                // arithmetic shift there sign-extends its low 16 bits.
                ctx->SetS32(2, (int)ctx->GetU32(18) << 16);
                if (_condb4 != 0) goto L_Store;
            }
            // Appends the first argument as two halfword entries, high half then low half, at
            // 0x5B0000-26048 = 0x5A9A40 plus count*2, and advances the count by 2. Example: with
            // count 0 and $s1 = 0x12000, 0x0001 goes to 0x5A9A40 and 0x2000 to 0x5A9A42, leaving
            // count 2.
            ctx->SetS32(7, 4849664);
            ctx->SetS32(5, 5963776);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + (uint)(18776))));
            ctx->SetS32(5, ctx->GetS32(5) + (-26048));
            // >>> is an unsigned shift, so the high 16 bits come out without sign; the low half is
            // cut down later by the ushort cast on the store.
            ctx->SetS32(6, (int)ctx->GetU32(17) >>> 16);
            ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
            ctx->SetS32(2, ctx->GetS32(2) + (1));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
            ctx->SetS32(4, (int)ctx->GetU32(2) << 1);
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(3)), (ushort)(ctx->GetU32(6)));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
            ctx->SetS32(2, ctx->GetS32(2) + (1));
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(4)), (ushort)(ctx->GetU32(17)));
            // The new count is written back only after both halfwords are stored.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + (uint)(18776)), ctx->GetU32(2));
            ctx->SetS32(2, (int)ctx->GetU32(18) << 16);
            L_Store:;
            // Reads the same flag halfword again through $s0. A value of 1 skips the
            // second-argument entry and calls sub_00484B68 with offsets 27080 and 27104 instead.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(18072))));
            ctx->SetS32(3, 1);
            bool _fuse6 = !(ctx->GetU64(4) == ctx->GetU64(3));
            // Sign-extends the low 16 bits of $s2. An argument of 2 gives 2, and 0xFFFF would give
            // -1, which the ushort store writes back as 0xFFFF.
            ctx->SetS32(6, ctx->GetS32(2) >> 16);
            if (!_fuse6)
            {
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4624264ul);
                ctx->SetS32(4, ctx->GetS32(4) + (27080));
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4624276ul);
                ctx->SetS32(4, ctx->GetS32(4) + (27104));
                sub_00484B68(ctx, ram);
            }
            else
            {
                // Appends one halfword, the second argument, at 0x5A9A40 + count*2 and adds 1 to
                // the count. Continuing the example, 2 is written at 0x5A9A44 and the count
                // becomes 3.
                ctx->SetS32(5, 4849664);
                ctx->SetS32(3, 5963776);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + (uint)(18776))));
                ctx->SetS32(3, ctx->GetS32(3) + (-26048));
                ctx->SetS32(2, (int)ctx->GetU32(4) << 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(4, ctx->GetS32(4) + (1));
                Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(2)), (ushort)(ctx->GetU32(6)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + (uint)(18776)), ctx->GetU32(4));
            }
            ctx->SetU64(31, 4624328ul);
            // Both finishing calls run on every accepted path, whether or not the flag suppressed
            // the entries.
            sub_004648D8(ctx, ram);
            ctx->SetU64(31, 4624336ul);
            sub_0046B248(ctx, ram);
            // Success result: $v0 = 0.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            L_Exit:;
            // Restores $s0-$s2 as full 128-bit values and $ra from the offsets the prologue used,
            // then releases the 64-byte frame. The reject paths reach this code through L_Exit.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(48))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(0))));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            // Control goes back through RuntimeDispatcher.OnReturn with the restored guest $ra;
            // the C# return alone does not resume the caller.
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        }
    }

    /// <summary>
    /// Function at 0x00468ff0
    /// </summary>
    public static unsafe void sub_00468FF0(CpuContext* ctx, byte* ram)
    {
        // Follows the accepted-argument path of sub_00468E10, but without argument checks, with
        // slot code 70, and with each argument written as a single sign-extended 16-bit entry.
        if (RuntimeDispatcher.CheckEntry(0x00468ff0u, ctx, ram)) return;
        {
            // 0x00468ff0: addiu $sp, $sp, -64
            ctx->SetS32(29, ctx->GetS32(29) + (-64));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32)), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16)), ctx->GetVec(18));
            // $s1 and $s2 hold the two arguments across the calls to sub_0046B210 and
            // sub_00484B68, because they are saved registers restored on exit.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(48)), ctx->GetVec(16));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(0)), ctx->GetU64(31));
            ctx->SetU64(31, 4624404ul);
            ctx->SetS32(16, 4849664);
            sub_0046B210(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(18780))));
            ctx->SetS32(2, -1);
            // The status word must be -1 for the slot to be claimed. Otherwise the busy branch
            // makes three sub_00484B68 calls and falls through to L_Header with the slot and count
            // unchanged.
            bool _fuse0 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(4, 5242880);
            if (!_fuse0)
            {
                ctx->SetU64(31, 4624428ul);
                ctx->SetS32(4, ctx->GetS32(4) + (26664));
                sub_00484B68(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(18780))));
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4624444ul);
                ctx->SetS32(4, ctx->GetS32(4) + (26704));
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4624456ul);
                ctx->SetS32(4, ctx->GetS32(4) + (26744));
                sub_00484B68(ctx, ram);
                int _condb = 1;
                ctx->SetS32(4, 4849664);
                if (_condb != 0) goto L_Header;
            }
            ctx->SetS32(3, 4849664);
            // Claim code 70; the count at +18776 is reset to 0.
            ctx->SetS32(2, 70);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(18780)), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(18776)), ctx->GetU32(0));
            ctx->SetS32(4, 4849664);
            L_Header:;
            // The first entry is the low 16 bits of the first argument, sign-extended. For
            // example, 0x12345 gives 0x2345, and 0x1FFFF gives -1.
            ctx->SetS32(2, (int)ctx->GetU32(17) << 16);
            ctx->SetS32(6, ctx->GetS32(2) >> 16);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(18072))));
            ctx->SetS32(2, 1);
            bool _fuse1 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // A flag halfword at 0x4A0000+18072 equal to 1 skips the first entry. The calls here
            // use offsets 27080 and 27104, not the 27152 used before two-halfword entries.
            if (!_fuse1)
            {
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4624520ul);
                ctx->SetS32(4, ctx->GetS32(4) + (27080));
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4624532ul);
                ctx->SetS32(4, ctx->GetS32(4) + (27104));
                sub_00484B68(ctx, ram);
                int _condb1 = 1;
                ctx->SetS32(2, (int)ctx->GetU32(18) << 16);
                if (_condb1 != 0) goto L_Store;
            }
            // One halfword per argument here. For example, count 5 puts the entry at 0x5A9A40+10
            // and leaves count 6.
            ctx->SetS32(5, 4849664);
            ctx->SetS32(3, 5963776);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + (uint)(18776))));
            ctx->SetS32(3, ctx->GetS32(3) + (-26048));
            ctx->SetS32(2, (int)ctx->GetU32(4) << 1);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(4, ctx->GetS32(4) + (1));
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(2)), (ushort)(ctx->GetU32(6)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + (uint)(18776)), ctx->GetU32(4));
            ctx->SetS32(2, (int)ctx->GetU32(18) << 16);
            L_Store:;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(18072))));
            ctx->SetS32(3, 1);
            bool _fuse2 = !(ctx->GetU64(4) == ctx->GetU64(3));
            // $v0 holds the second argument shifted up by 16, so this arithmetic shift recovers
            // its sign-extended low half for the store.
            ctx->SetS32(6, ctx->GetS32(2) >> 16);
            if (!_fuse2)
            {
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4624608ul);
                ctx->SetS32(4, ctx->GetS32(4) + (27080));
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4624620ul);
                ctx->SetS32(4, ctx->GetS32(4) + (27104));
                sub_00484B68(ctx, ram);
            }
            else
            {
                ctx->SetS32(5, 4849664);
                ctx->SetS32(3, 5963776);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + (uint)(18776))));
                ctx->SetS32(3, ctx->GetS32(3) + (-26048));
                ctx->SetS32(2, (int)ctx->GetU32(4) << 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(4, ctx->GetS32(4) + (1));
                Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(2)), (ushort)(ctx->GetU32(6)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + (uint)(18776)), ctx->GetU32(4));
            }
            // The finishing pair runs after the flag check, whatever the flag value.
            ctx->SetU64(31, 4624672ul);
            sub_004648D8(ctx, ram);
            ctx->SetU64(31, 4624680ul);
            sub_0046B248(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(48))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(0))));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        }
    }

    /// <summary>
    /// Function at 0x00469140
    /// </summary>
    public static unsafe void sub_00469140(CpuContext* ctx, byte* ram)
    {
        // Same flow as sub_00468FF0; only the slot code 72 and the guest return addresses loaded
        // into $ra differ.
        if (RuntimeDispatcher.CheckEntry(0x00469140u, ctx, ram)) return;
        {
            ctx->SetS32(29, ctx->GetS32(29) + (-64));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32)), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16)), ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(48)), ctx->GetVec(16));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(0)), ctx->GetU64(31));
            ctx->SetU64(31, 4624740ul);
            ctx->SetS32(16, 4849664);
            sub_0046B210(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(18780))));
            ctx->SetS32(2, -1);
            bool _fuse0 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(4, 5242880);
            if (!_fuse0)
            {
                ctx->SetU64(31, 4624764ul);
                ctx->SetS32(4, ctx->GetS32(4) + (26664));
                sub_00484B68(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(18780))));
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4624780ul);
                ctx->SetS32(4, ctx->GetS32(4) + (26704));
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4624792ul);
                ctx->SetS32(4, ctx->GetS32(4) + (26744));
                sub_00484B68(ctx, ram);
                int _condb = 1;
                ctx->SetS32(4, 4849664);
                if (_condb != 0) goto L_Header;
            }
            ctx->SetS32(3, 4849664);
            // Claim code 72; the count is reset to 0.
            ctx->SetS32(2, 72);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(18780)), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(18776)), ctx->GetU32(0));
            ctx->SetS32(4, 4849664);
            L_Header:;
            // Sign-extended low 16 bits of the first argument become the first entry, exactly as
            // in sub_00468FF0.
            ctx->SetS32(2, (int)ctx->GetU32(17) << 16);
            ctx->SetS32(6, ctx->GetS32(2) >> 16);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(18072))));
            ctx->SetS32(2, 1);
            bool _fuse1 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // Flag equal to 1 skips the first entry and calls sub_00484B68 with offsets 27080 and
            // 27104 instead.
            if (!_fuse1)
            {
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4624856ul);
                ctx->SetS32(4, ctx->GetS32(4) + (27080));
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4624868ul);
                ctx->SetS32(4, ctx->GetS32(4) + (27104));
                sub_00484B68(ctx, ram);
                int _condb1 = 1;
                ctx->SetS32(2, (int)ctx->GetU32(18) << 16);
                if (_condb1 != 0) goto L_Store;
            }
            ctx->SetS32(5, 4849664);
            ctx->SetS32(3, 5963776);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + (uint)(18776))));
            ctx->SetS32(3, ctx->GetS32(3) + (-26048));
            ctx->SetS32(2, (int)ctx->GetU32(4) << 1);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(4, ctx->GetS32(4) + (1));
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(2)), (ushort)(ctx->GetU32(6)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + (uint)(18776)), ctx->GetU32(4));
            ctx->SetS32(2, (int)ctx->GetU32(18) << 16);
            L_Store:;
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(18072))));
            ctx->SetS32(3, 1);
            bool _fuse2 = !(ctx->GetU64(4) == ctx->GetU64(3));
            ctx->SetS32(6, ctx->GetS32(2) >> 16);
            if (!_fuse2)
            {
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4624944ul);
                ctx->SetS32(4, ctx->GetS32(4) + (27080));
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4624956ul);
                ctx->SetS32(4, ctx->GetS32(4) + (27104));
                sub_00484B68(ctx, ram);
            }
            else
            {
                // Appends the second argument's low half at 0x5A9A40 + count*2 and increments the
                // count.
                ctx->SetS32(5, 4849664);
                ctx->SetS32(3, 5963776);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + (uint)(18776))));
                ctx->SetS32(3, ctx->GetS32(3) + (-26048));
                ctx->SetS32(2, (int)ctx->GetU32(4) << 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(4, ctx->GetS32(4) + (1));
                Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(2)), (ushort)(ctx->GetU32(6)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + (uint)(18776)), ctx->GetU32(4));
            }
            ctx->SetU64(31, 4625008ul);
            sub_004648D8(ctx, ram);
            ctx->SetU64(31, 4625016ul);
            sub_0046B248(ctx, ram);
            // Restores the saved registers and the 64-byte frame, then returns through
            // RuntimeDispatcher.OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(48))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(32))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(0))));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        }
    }

    /// <summary>
    /// Function at 0x00469290
    /// </summary>
    public static unsafe void sub_00469290(CpuContext* ctx, byte* ram)
    {
        // Makes no call to RuntimeDispatcher.OnReturn of its own; the return happens in
        // sub_00469298's exit, using the $ra that routine saved and restored.
        if (RuntimeDispatcher.CheckEntry(0x00469290u, ctx, ram)) return;
        {
            // Raises $sp by 160 before sub_00469298 allocates its 32-byte frame, so that frame
            // begins 128 bytes above the incoming $sp.
            ctx->SetS32(29, ctx->GetS32(29) + (160));
            sub_00469298(ctx, ram);
            return;
        }
    }

    /// <summary>
    /// Function at 0x00469298
    /// </summary>
    public static unsafe void sub_00469298(CpuContext* ctx, byte* ram)
    {
        // Uses no arguments: it appends the fixed value 0x5B0000-19136 = 0x5AB540 as a high/low
        // halfword pair under slot code 73.
        if (RuntimeDispatcher.CheckEntry(0x00469298u, ctx, ram)) return;
        {
            // A smaller 32-byte frame is enough here, because only $s0 and $ra are saved; $s1 and
            // $s2 are not used.
            ctx->SetS32(29, ctx->GetS32(29) + (-32));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16)), ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(0)), ctx->GetU64(31));
            ctx->SetU64(31, 4625068ul);
            ctx->SetS32(16, 4849664);
            sub_0046B210(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(18780))));
            ctx->SetS32(2, -1);
            bool _fuse0 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(4, 5242880);
            if (!_fuse0)
            {
                ctx->SetU64(31, 4625092ul);
                ctx->SetS32(4, ctx->GetS32(4) + (26664));
                sub_00484B68(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(18780))));
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4625108ul);
                ctx->SetS32(4, ctx->GetS32(4) + (26704));
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4625120ul);
                ctx->SetS32(4, ctx->GetS32(4) + (26744));
                sub_00484B68(ctx, ram);
                int _condb = 1;
                // $v0 = 0x5B0000 on both paths; it is the base for the constant built in $t0 after
                // L_Header.
                ctx->SetS32(2, 5963776);
                if (_condb != 0) goto L_Header;
            }
            ctx->SetS32(3, 4849664);
            // Claim code 73; the count is reset to 0.
            ctx->SetS32(2, 73);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)(18780)), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)(18776)), ctx->GetU32(0));
            ctx->SetS32(2, 5963776);
            L_Header:;
            ctx->SetS32(4, 4849664);
            // $t0 = 0x5B0000 - 19136 = 0x5AB540, which is split below into the entries 0x005A and
            // 0xB540.
            ctx->SetS32(8, ctx->GetS32(2) + (-19136));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + (uint)(18072))));
            ctx->SetS32(2, 1);
            bool _fuse1 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(7, 4849664);
            // A flag equal to 1 skips the pair and calls sub_00484B68 with offsets 27152 and 27104
            // instead. This routine has no second flag check.
            if (!_fuse1)
            {
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4625184ul);
                ctx->SetS32(4, ctx->GetS32(4) + (27152));
                sub_00484B68(ctx, ram);
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 4625196ul);
                ctx->SetS32(4, ctx->GetS32(4) + (27104));
                sub_00484B68(ctx, ram);
            }
            else
            {
                // Appends 0x005A and then 0xB540 at 0x5A9A40 + count*2 and advances the count by
                // 2. From count 4, the entries land at 0x5A9A48 and 0x5A9A4A, leaving count 6.
                ctx->SetS32(5, 5963776);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + (uint)(18776))));
                ctx->SetS32(5, ctx->GetS32(5) + (-26048));
                ctx->SetS32(6, (int)ctx->GetU32(8) >>> 16);
                ctx->SetS32(3, (int)ctx->GetU32(2) << 1);
                ctx->SetS32(2, ctx->GetS32(2) + (1));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                ctx->SetS32(4, (int)ctx->GetU32(2) << 1);
                Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(3)), (ushort)(ctx->GetU32(6)));
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
                ctx->SetS32(2, ctx->GetS32(2) + (1));
                Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(4)), (ushort)(ctx->GetU32(8)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + (uint)(18776)), ctx->GetU32(2));
            }
            // The finishing pair sub_004648D8 then sub_0046B248 runs after the flag check,
            // whatever the flag value.
            ctx->SetU64(31, 4625264ul);
            sub_004648D8(ctx, ram);
            ctx->SetU64(31, 4625272ul);
            sub_0046B248(ctx, ram);
            // Restores $s0 and $ra, releases the 32-byte frame and returns through
            // RuntimeDispatcher.OnReturn to the guest $ra.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(16))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)(0))));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        }
    }
}

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_002BB800 @ 0x2BB800
    public static unsafe void sub_002BB800(CpuContext* ctx, byte* ram)
    {
        // Reads a record at $4 with four fields: halfword +0 is an offset, halfword +2 an index,
        // word +4 a direct target and word +8 a base. An index below zero calls the word at +4
        // with $4 = base + offset. Otherwise the target and an extra halfword come from an 8-byte
        // table entry, and that halfword is also added to $4.
        if (RuntimeDispatcher.CheckEntry(0x002BB800, ctx, ram)) return;
        // 002bb800 addiu   $29,$29,-0x20
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        // 002bb804 addu    $5,$4,$0
        (*ctx).SetU64(5, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 002bb808 sd      $31,0x10($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetU64(31));
        // 002bb80c lh      $6,0x2($5)
        (*ctx).SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 2));
        // 002bb810 bltz    $6,0x2bb844
        bool branch_2bb814 = (*ctx).GetS64(6) < 0;
        // 002bb814 lw      $7,0x8($5)
        (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 8));
        // The bltz outcome is fixed from $6 before the delay-slot load runs, so both paths arrive
        // with $7 holding the word at +8. Example: index 3 and table pointer 0x1000 give $3 =
        // 0x1018. The ldl/ldr pair then copies bytes 0x1010 to 0x1017 onto the stack. In general,
        // index n reads the n-th 8-byte slot, counting from 1. From that copy, the word at sp+4
        // becomes the call target and the halfword at sp+0 becomes the adjustment.
        if (!branch_2bb814) {
            // 002bb818 lhu     $2,0x4($5)
            (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 4));
            // 002bb81c sll     $3,$6,0x3
            (*ctx).SetS32(3, (int)((*ctx).GetU32(6) << 3));
            // 002bb820 addu    $2,$7,$2
            (*ctx).SetS32(2, (*ctx).GetS32(7) + (*ctx).GetS32(2));
            // 002bb824 lw      $4,0x0($2)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0));
            // 002bb828 addu    $3,$3,$4
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(4));
            // 002bb82c ldl     $2,-0x1($3)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(3) + 0xffffffff);
            // 002bb830 ldr     $2,-0x8($3)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(3) + 0xfffffff8);
            // 002bb834 sdl     $2,0x7($29)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 7);
            // 002bb838 sdr     $2,0x0($29)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 0);
            // 002bb83c b       0x2bb848
            int branchTaken_2bb83c = 1;
            // 002bb840 lw      $3,0x4($29)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4));
            // The load into $3 at 0x2bb840 sits in the delay slot of the unconditional branch. It
            // therefore runs before the jump, and the merge point sees the table target rather
            // than the word at +4.
            if (branchTaken_2bb83c != 0) { goto L_002bb848; }
        }
        // 002bb844 lw      $3,0x4($5)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4));
    // From here $3 holds the call target on both paths. $6 has not changed since the first test,
    // so the second bltz repeats the same decision.
    L_002bb848:
        // 002bb848 bltz    $6,0x2bb85c
        bool branch_2bb848 = (*ctx).GetS64(6) < 0;
        // 002bb84c lh      $4,0x0($5)
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(5) + 0));
        // On the table path, $2 = stack halfword + offset. The negative-index path uses the offset
        // alone. The offset at +0 is loaded in the delay slot, so both paths have it.
        if (!branch_2bb848) {
            // 002bb850 lh      $2,0x0($29)
            (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29) + 0));
            // 002bb854 b       0x2bb860
            int branchTaken_2bb854 = 1;
            // 002bb858 addu    $2,$2,$4
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
            if (branchTaken_2bb854 != 0) { goto L_002bb860; }
        }
        // 002bb85c addu    $2,$4,$0
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
    // The target is taken from $3 before the delay slot rewrites $4. $31 is set to 0x2bb868 so the
    // callee returns past the delay slot. Example: base 0x2000, offset 0x10 and adjustment 4 give
    // $4 = 0x2014.
    L_002bb860:
        // 002bb860 jalr    $3
        uint target_2bb860 = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 0x002bb868ul);
        // 002bb864 addu    $4,$7,$2
        (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(2));
        RuntimeDispatcher.CallIndirect(target_2bb860, ctx, ram);
        // 002bb868 ld      $31,0x10($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16));
        // 002bb870 addiu   $29,$29,0x20
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        // 002bb86c jr      $31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        // The stack pointer is restored before OnReturn because that addiu is the delay slot of jr
        // and runs before control leaves.
        return;
    }

    // sub_002BB878 @ 0x2BB878
    public static unsafe void sub_002BB878(CpuContext* ctx, byte* ram)
    {
        // Same dispatch as sub_002BB800, except the record pointer, index and base live in $6, $7
        // and $8. $5 is never written here.
        if (RuntimeDispatcher.CheckEntry(0x002BB878, ctx, ram)) return;
        // 002bb878 addiu   $29,$29,-0x20
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        // 002bb87c addu    $6,$4,$0
        (*ctx).SetU64(6, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 002bb880 sd      $31,0x10($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetU64(31));
        // 002bb884 lh      $7,0x2($6)
        (*ctx).SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 2));
        // 002bb888 bltz    $7,0x2bb8bc
        bool branch_2bb88c = (*ctx).GetS64(7) < 0;
        // 002bb88c lw      $8,0x8($6)
        (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 8));
        if (!branch_2bb88c) {
            // 002bb890 lhu     $2,0x4($6)
            (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 4));
            // 002bb894 sll     $3,$7,0x3
            (*ctx).SetS32(3, (int)((*ctx).GetU32(7) << 3));
            // 002bb898 addu    $2,$8,$2
            (*ctx).SetS32(2, (*ctx).GetS32(8) + (*ctx).GetS32(2));
            // 002bb89c lw      $4,0x0($2)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0));
            // 002bb8a0 addu    $3,$3,$4
            (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(4));
            // 002bb8a4 ldl     $2,-0x1($3)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(3) + 0xffffffff);
            // 002bb8a8 ldr     $2,-0x8($3)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(3) + 0xfffffff8);
            // 002bb8ac sdl     $2,0x7($29)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 7);
            // 002bb8b0 sdr     $2,0x0($29)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 0);
            // 002bb8b4 b       0x2bb8c0
            int branchTaken_2bb8b4 = 1;
            // 002bb8b8 lw      $3,0x4($29)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4));
            if (branchTaken_2bb8b4 != 0) { goto L_002bb8c0; }
        }
        // 002bb8bc lw      $3,0x4($6)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + 4));
    L_002bb8c0:
        // 002bb8c0 bltz    $7,0x2bb8d4
        bool branch_2bb8c0 = (*ctx).GetS64(7) < 0;
        // 002bb8c4 lh      $4,0x0($6)
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(6) + 0));
        if (!branch_2bb8c0) {
            // 002bb8c8 lh      $2,0x0($29)
            (*ctx).SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(29) + 0));
            // 002bb8cc b       0x2bb8d8
            int branchTaken_2bb8cc = 1;
            // 002bb8d0 addu    $2,$2,$4
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
            if (branchTaken_2bb8cc != 0) { goto L_002bb8d8; }
        }
        // 002bb8d4 addu    $2,$4,$0
        (*ctx).SetU64(2, (*ctx).GetU64(4) + (*ctx).GetU64(0));
    L_002bb8d8:
        // 002bb8d8 jalr    $3
        uint target_2bb8d8 = (*ctx).GetU32(3);
        (*ctx).SetU64(31, 0x002bb8e0ul);
        // 002bb8dc addu    $4,$8,$2
        (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(2));
        RuntimeDispatcher.CallIndirect(target_2bb8d8, ctx, ram);
        // 002bb8e0 ld      $31,0x10($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16));
        // 002bb8e8 addiu   $29,$29,0x20
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        // 002bb8e4 jr      $31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    // sub_002BB8F0 @ 0x2BB8F0
    public static unsafe void sub_002BB8F0(CpuContext* ctx, byte* ram)
    {
        // Releases 16 bytes before running sub_002BB8F8. When that body runs to its end, $29 is 16
        // higher than at entry here.
        if (RuntimeDispatcher.CheckEntry(0x002BB8F0, ctx, ram)) return;
        // 002bb8f0 addiu   $29,$29,0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        // 002bb8f4 j       0x2bb8f8
        sub_002BB8F8(ctx, ram);
        return;
    }

    // sub_002BB8F8 @ 0x2BB8F8
    public static unsafe void sub_002BB8F8(CpuContext* ctx, byte* ram)
    {
        // Calls sub_00344028 with $4 = 32, keeps its result in $17 and writes a zero byte there.
        // It then calls sub_0047C808 on 0x4CAE00 (0x4D0000 - 0x5200) and the incoming $5.
        // sub_0047C954 runs only if sub_0047C808 returned zero. sub_0047CA6C always runs on the
        // kept pointer, which is returned in $2.
        if (RuntimeDispatcher.CheckEntry(0x002BB8F8, ctx, ram)) return;
        // 002bb8f8 addiu   $29,$29,-0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        // 002bb8fc addiu   $4,$0,0x20
        (*ctx).SetS32(4, 32);
        // 002bb900 sq      $16,0x20($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(16));
        // 002bb904 sq      $17,0x10($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(17));
        // 002bb908 sd      $31,0x0($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        // 002bb90c jal     0x344028
        (*ctx).SetU64(31, 0x002bb914ul);
        // 002bb910 addu    $16,$5,$0
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // $5 is copied to $16 in the delay slot, so the second argument survives the call.
        sub_00344028(ctx, ram);
        // 002bb914 addu    $17,$2,$0
        (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // 002bb918 lui     $4,0x4d
        (*ctx).SetS32(4, 5046272);
        // 002bb91c sb      $0,0x0($17)
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(17) + 0, (byte)((*ctx).GetU32(0)));
        // 002bb920 addiu   $4,$4,-0x5200
        (*ctx).SetS32(4, (*ctx).GetS32(4) + -20992);
        // 002bb924 jal     0x47c808
        (*ctx).SetU64(31, 0x002bb92cul);
        // 002bb928 addu    $5,$16,$0
        (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        sub_0047C808(ctx, ram);
        // 002bb92c bne     $2,$0,0x2bb940
        bool branch_2bb92c = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        // 002bb930 lui     $5,0x4d
        (*ctx).SetS32(5, 5046272);
        // The lui of $5 is in the bne delay slot, so $5 = 0x4D0000 on both paths. Only the zero
        // path lowers it to 0x4C9640 and passes the kept pointer in $4.
        if (!branch_2bb92c) {
            // 002bb934 addu    $4,$17,$0
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // 002bb938 jal     0x47c954
            (*ctx).SetU64(31, 0x002bb940ul);
            // 002bb93c addiu   $5,$5,-0x69c0
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -27072);
            sub_0047C954(ctx, ram);
        }
        // 002bb944 addu    $4,$17,$0
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // 002bb940 jal     0x47ca6c
        (*ctx).SetU64(31, 0x002bb948ul);
        // The addu at 0x2bb944 is the jal's delay slot, so $4 = kept pointer is set before the
        // call.
        sub_0047CA6C(ctx, ram);
        // 002bb948 addu    $2,$17,$0
        (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // 002bb94c lq      $16,0x20($29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        // 002bb950 lq      $17,0x10($29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        // 002bb954 ld      $31,0x0($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        // 002bb95c addiu   $29,$29,0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        // 002bb958 jr      $31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    // sub_002BB960 @ 0x2BB960
    public static unsafe void sub_002BB960(CpuContext* ctx, byte* ram)
    {
        // Keeps a 32-bit counter at 0x4997EC and adds one to it each time the body runs. The large
        // offset is -0x6814 wrapped to 32 bits, and 0x4A0000 - 0x6814 = 0x4997EC. Only while the
        // counter reads zero is the pointer at 0x50A680 (0x510000 - 0x5980) touched: its word at
        // +0x98 is cleared and bit 0 of its halfword at +0x5A is set.
        if (RuntimeDispatcher.CheckEntry(0x002BB960, ctx, ram)) return;
        // 002bb960 addiu   $29,$29,-0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        // 002bb964 lui     $3,0x4a
        (*ctx).SetS32(3, 4849664);
        // 002bb968 sq      $16,0x20($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(16));
        // 002bb96c sq      $17,0x10($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(17));
        // 002bb970 addu    $16,$4,$0
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 002bb974 lw      $2,-0x6814($3)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294940652));
        // 002bb978 addu    $17,$3,$0
        (*ctx).SetU64(17, (*ctx).GetU64(3) + (*ctx).GetU64(0));
        // 002bb97c bne     $2,$0,0x2bb9c0
        bool branch_2bb97c = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        // 002bb980 sd      $31,0x0($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        // $31 was stored in the bne delay slot, so it is saved whether or not this zero-counter
        // block runs.
        if (!branch_2bb97c) {
            // 002bb984 lui     $2,0x51
            (*ctx).SetS32(2, 5308416);
            // 002bb988 lw      $3,-0x5980($2)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944384));
            // 002bb98c beq     $3,$0,0x2bb9a4
            bool branch_2bb98c = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            // A null pointer at 0x50A680 skips only the flag update, and the rest of the block
            // still runs.
            if (!branch_2bb98c) {
                // 002bb994 lhu     $2,0x5a($3)
                (*ctx).SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 90));
                // 002bb998 sw      $0,0x98($3)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 152, (*ctx).GetU32(0));
                // 002bb99c ori     $2,$2,0x1
                (*ctx).SetU64(2, (*ctx).GetU64(2) | 0x1);
                // 002bb9a0 sh      $2,0x5a($3)
                Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(3) + 90, (ushort)((*ctx).GetU32(2)));
            }
            // 002bb9a4 beq     $16,$0,0x2bb9dc
            bool branch_2bb9a4 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
            // 002bb9a8 lui     $2,0x51
            (*ctx).SetS32(2, 5308416);
            // A zero $4 on entry skips both calls, but the counter still increments. The $2 loaded
            // in the delay slot is replaced at L_002bb9dc.
            if (branch_2bb9a4) { goto L_002bb9dc; }
            // 002bb9ac lw      $4,-0x596c($2)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944404));
            // 002bb9b0 beq     $4,$0,0x2bb9c0
            bool branch_2bb9b0 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            if (!branch_2bb9b0) {
                // 002bb9b8 jal     0x24a430
                (*ctx).SetU64(31, 0x002bb9c0ul);
                // $4 still holds the nonzero pointer read from 0x50A694 (0x510000 - 0x596C).
                sub_0024A430(ctx, ram);
            }
        }
        // 002bb9c0 beq     $16,$0,0x2bb9dc
        bool branch_2bb9c0 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        // 002bb9c4 lui     $2,0x51
        (*ctx).SetS32(2, 5308416);
        // On the zero-counter path this repeats a $16 check already passed, so one call can run
        // both sub_0024A430 and sub_00249FB8. The pointer is reloaded because the earlier call may
        // have changed $4.
        if (!branch_2bb9c0) {
            // 002bb9c8 lw      $4,-0x596c($2)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944404));
            // 002bb9cc beq     $4,$0,0x2bb9e0
            bool branch_2bb9cc = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            // 002bb9d0 lw      $2,-0x6814($17)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4294940652));
            // The counter is read in the delay slot, so the jump reaches L_002bb9e0 with $2
            // already set and skips the reload.
            if (branch_2bb9cc) { goto L_002bb9e0; }
            // 002bb9d4 jal     0x249fb8
            (*ctx).SetU64(31, 0x002bb9dcul);
            // 002bb9d8 addiu   $5,$0,0x6
            (*ctx).SetS32(5, 6);
            // $5 = 6 is set in the delay slot before the call, and $4 is the pointer from
            // 0x50A694.
            sub_00249FB8(ctx, ram);
        }
    // Reached after sub_00249FB8 or when $16 is zero. The counter is reloaded because the call may
    // have changed $2.
    L_002bb9dc:
        // 002bb9dc lw      $2,-0x6814($17)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4294940652));
    // Stores counter + 1. A counter of 0xFFFFFFFF wraps to 0, so the next call takes the
    // zero-counter block again.
    L_002bb9e0:
        // 002bb9e0 lq      $16,0x20($29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        // 002bb9e4 addiu   $2,$2,0x1
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
        // 002bb9e8 ld      $31,0x0($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        // 002bb9ec sw      $2,-0x6814($17)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4294940652, (*ctx).GetU32(2));
        // 002bb9f0 lq      $17,0x10($29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        // 002bb9f8 addiu   $29,$29,0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        // 002bb9f4 jr      $31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    // sub_002BBA00 @ 0x2BBA00
    public static unsafe void sub_002BBA00(CpuContext* ctx, byte* ram)
    {
        // Returns 1 in $2 when sub_002BE790 on the word at +0x98 or sub_002E6FA8 on the word at
        // +0x9C gives nonzero, and 0 otherwise. A zero word skips its call and counts as 0.
        if (RuntimeDispatcher.CheckEntry(0x002BBA00, ctx, ram)) return;
        // 002bba00 addiu   $29,$29,-0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        // 002bba04 sq      $16,0x20($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(16));
        // 002bba08 sq      $17,0x10($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(17));
        // 002bba0c sd      $31,0x0($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        // 002bba10 addu    $17,$4,$0
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 002bba14 lw      $4,0x98($17)
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 152));
        // 002bba18 beq     $4,$0,0x2bba2c
        bool branch_2bba18 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        // 002bba1c addu    $16,$0,$0
        (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // $16 starts at 0 from the delay slot. The sltu turns any nonzero 64-bit result into
        // exactly 1.
        if (!branch_2bba18) {
            // 002bba20 jal     0x2be790
            (*ctx).SetU64(31, 0x002bba28ul);
            sub_002BE790(ctx, ram);
            // 002bba28 sltu    $16,$0,$2
            (*ctx).SetU64(16, (*ctx).GetU64(0) < (*ctx).GetU64(2) ? 1ul : 0ul);
        }
        // 002bba2c lw      $4,0x9c($17)
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 156));
        // 002bba30 beq     $4,$0,0x2bba4c
        bool branch_2bba30 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        // 002bba34 addu    $2,$16,$0
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // $2 = $16 was set in the delay slot, so skipping the second call still returns the first
        // result. The movn writes 1 only on a nonzero result, so an earlier 1 is kept.
        if (!branch_2bba30) {
            // 002bba38 jal     0x2e6fa8
            (*ctx).SetU64(31, 0x002bba40ul);
            sub_002E6FA8(ctx, ram);
            // 002bba40 addiu   $3,$0,0x1
            (*ctx).SetS32(3, 1);
            // 002bba44 movn    $16,$3,$2
            if ((*ctx).GetU64(2) != 0) { (*ctx).SetU64(16, (*ctx).GetU64(3)); }
            // 002bba48 addu    $2,$16,$0
            (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        }
        // 002bba4c lq      $17,0x10($29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        // 002bba50 lq      $16,0x20($29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        // 002bba54 ld      $31,0x0($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        // 002bba5c addiu   $29,$29,0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        // 002bba58 jr      $31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    // sub_002BBA60 @ 0x2BBA60
    public static unsafe void sub_002BBA60(CpuContext* ctx, byte* ram)
    {
        // Keeps the object in $16 and the second argument in $17. It calls sub_002BBC10, then
        // sub_002BE960 when +0x98 is nonzero, then sub_001DD450 on the argument. If that returns
        // nonzero and +0xE4 equals 2, it calls sub_002E6FA8 on +0x9C and then sub_002FB5C8 and
        // sub_002FB5D8 on +0x8C with $5 = 0. After those calls it clears +0xE4.
        if (RuntimeDispatcher.CheckEntry(0x002BBA60, ctx, ram)) return;
        // 002bba60 addiu   $29,$29,-0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        // 002bba64 sq      $16,0x20($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(16));
        // 002bba68 sq      $17,0x10($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(17));
        // 002bba6c addu    $16,$4,$0
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 002bba70 sd      $31,0x0($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        // 002bba74 jal     0x2bbc10
        (*ctx).SetU64(31, 0x002bba7cul);
        // 002bba78 addu    $17,$5,$0
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        sub_002BBC10(ctx, ram);
        // 002bba7c lw      $4,0x98($16)
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 152));
        // 002bba80 beq     $4,$0,0x2bba90
        bool branch_2bba80 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        if (!branch_2bba80) {
            // 002bba88 jal     0x2be960
            (*ctx).SetU64(31, 0x002bba90ul);
            // 002bba8c addu    $5,$17,$0
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_002BE960(ctx, ram);
        }
        // 002bba94 addu    $4,$17,$0
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // 002bba90 jal     0x1dd450
        (*ctx).SetU64(31, 0x002bba98ul);
        // $4 = second argument comes from the delay slot at 0x2bba94, which runs before the call
        // despite its higher address.
        sub_001DD450(ctx, ram);
        // 002bba98 beq     $2,$0,0x2bbadc
        bool branch_2bba98 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        // 002bba9c addiu   $2,$0,0x2
        (*ctx).SetS32(2, 2);
        // $2 = 2 is the value compared with +0xE4. On the zero path the lui below overwrites it.
        if (!branch_2bba98) {
            // 002bbaa0 lw      $3,0xe4($16)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 228));
            // 002bbaa4 bne     $3,$2,0x2bbab8
            bool branch_2bbaa4 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
            // 002bbaa8 addu    $4,$0,$0
            (*ctx).SetU64(4, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // $4 = 0 from the delay slot makes any state other than 2 skip the teardown. The
            // state-2 path forces $4 = 1 after the call, so the call's result does not matter.
            if (!branch_2bbaa4) {
                // 002bbaac jal     0x2e6fa8
                (*ctx).SetU64(31, 0x002bbab4ul);
                // 002bbab0 lw      $4,0x9c($16)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 156));
                sub_002E6FA8(ctx, ram);
                // 002bbab4 addiu   $4,$0,0x1
                (*ctx).SetS32(4, 1);
            }
            // 002bbab8 beq     $4,$0,0x2bbae0
            bool branch_2bbab8 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
            // 002bbabc lui     $2,0x51
            (*ctx).SetS32(2, 5308416);
            // The skip reaches L_002bbae0 with $2 = 0x510000 already set in the delay slot.
            if (branch_2bbab8) { goto L_002bbae0; }
            // 002bbac0 lw      $4,0x8c($16)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 140));
            // 002bbac4 jal     0x2fb5c8
            (*ctx).SetU64(31, 0x002bbaccul);
            // 002bbac8 addu    $5,$0,$0
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            sub_002FB5C8(ctx, ram);
            // 002bbacc lw      $4,0x8c($16)
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 140));
            // 002bbad0 jal     0x2fb5d8
            (*ctx).SetU64(31, 0x002bbad8ul);
            // 002bbad4 addu    $5,$0,$0
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // +0x8C is reloaded because the previous call may have changed $4. +0xE4 is cleared
            // only after both calls.
            sub_002FB5D8(ctx, ram);
            // 002bbad8 sw      $0,0xe4($16)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 228, (*ctx).GetU32(0));
        }
        // 002bbadc lui     $2,0x51
        (*ctx).SetS32(2, 5308416);
    // 0x510000 + 0x4C80 reads the word at 0x514C80, and sub_0030C698 runs only when it is nonzero.
    L_002bbae0:
        // 002bbae0 lw      $4,0x4c80($2)
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 19584));
        // 002bbae4 beq     $4,$0,0x2bbaf8
        bool branch_2bbae4 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        // 002bbae8 lq      $16,0x20($29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        // $16 is restored in the delay slot before the call and loaded again after it, so it holds
        // the saved value on both paths.
        if (!branch_2bbae4) {
            // 002bbaec jal     0x30c698
            (*ctx).SetU64(31, 0x002bbaf4ul);
            sub_0030C698(ctx, ram);
            // 002bbaf4 lq      $16,0x20($29)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        }
        // 002bbaf8 lq      $17,0x10($29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        // 002bbafc ld      $31,0x0($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        // 002bbb04 addiu   $29,$29,0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        // 002bbb00 jr      $31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    // sub_002BBB08 @ 0x2BBB08
    public static unsafe void sub_002BBB08(CpuContext* ctx, byte* ram)
    {
        // Stores $3 at the address in $8, then runs sub_002BBB10 with all registers unchanged.
        if (RuntimeDispatcher.CheckEntry(0x002BBB08, ctx, ram)) return;
        // 002bbb08 sw      $3,0x0($8)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(8) + 0, (*ctx).GetU32(3));
        // 002bbb0c j       0x2bbb10
        sub_002BBB10(ctx, ram);
        return;
    }

    // sub_002BBB10 @ 0x2BBB10
    public static unsafe void sub_002BBB10(CpuContext* ctx, byte* ram)
    {
        // Does nothing while +0xDC is zero. Otherwise it clears +0xDC and, when +0xE0 is nonzero,
        // calls sub_003078A8 with $4 = word at 0x514E9C and $5 = the +0xE0 value. It then clears
        // +0xE0 and calls sub_002FB5D0 on +0x8C when that word is nonzero.
        if (RuntimeDispatcher.CheckEntry(0x002BBB10, ctx, ram)) return;
        // 002bbb10 addiu   $29,$29,-0x20
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        // 002bbb14 sq      $16,0x10($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(16));
        // 002bbb18 sd      $31,0x0($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        // 002bbb1c addu    $16,$4,$0
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 002bbb20 lw      $2,0xdc($16)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 220));
        // 002bbb24 beq     $2,$0,0x2bbb58
        bool branch_2bbb24 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        if (branch_2bbb24) {
            // 002bbb58 lq      $16,0x10($29)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        } else {
            // 002bbb2c lw      $5,0xe0($16)
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 224));
            // 002bbb30 beq     $5,$0,0x2bbb58
            bool branch_2bbb2c = (*ctx).GetU64(5) == (*ctx).GetU64(0);
            // 002bbb34 sw      $0,0xdc($16)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 220, (*ctx).GetU32(0));
            // +0xDC is cleared in the delay slot, so it becomes zero even when +0xE0 is zero.
            if (!branch_2bbb2c) {
                // 002bbb38 lui     $2,0x51
                (*ctx).SetS32(2, 5308416);
                // 002bbb3c jal     0x3078a8
                (*ctx).SetU64(31, 0x002bbb44ul);
                // 002bbb40 lw      $4,0x4e9c($2)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 20124));
                sub_003078A8(ctx, ram);
                // 002bbb44 lw      $4,0x8c($16)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 140));
                // 002bbb48 beq     $4,$0,0x2bbb58
                bool branch_2bbb44 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
                // 002bbb4c sw      $0,0xe0($16)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 224, (*ctx).GetU32(0));
                // +0xE0 is cleared in the delay slot before the +0x8C test takes effect, so it is
                // zero whether or not sub_002FB5D0 runs.
                if (!branch_2bbb44) {
                    // 002bbb50 jal     0x2fb5d0
                    (*ctx).SetU64(31, 0x002bbb58ul);
                    sub_002FB5D0(ctx, ram);
                }
            }
            // 002bbb58 lq      $16,0x10($29)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        }
        // 002bbb5c ld      $31,0x0($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        // 002bbb64 addiu   $29,$29,0x20
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        // 002bbb60 jr      $31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    // sub_002BBB68 @ 0x2BBB68
    public static unsafe void sub_002BBB68(CpuContext* ctx, byte* ram)
    {
        // While +0xA4 is zero, calls sub_003C03B0 with $4 = 164 and passes its result to
        // sub_002A3DC0, whose result is stored at +0xA4. It then calls sub_002A4910 with that word
        // and the second argument.
        if (RuntimeDispatcher.CheckEntry(0x002BBB68, ctx, ram)) return;
        // 002bbb68 addiu   $29,$29,-0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        // 002bbb6c sq      $16,0x20($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetVec(16));
        // 002bbb70 sq      $17,0x10($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetVec(17));
        // 002bbb74 addu    $16,$4,$0
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 002bbb78 sd      $31,0x0($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        // 002bbb7c lw      $2,0xa4($16)
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 164));
        // 002bbb80 bne     $2,$0,0x2bbb9c
        bool branch_2bbb80 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        // 002bbb84 addu    $17,$5,$0
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        if (!branch_2bbb80) {
            // 002bbb88 jal     0x3c03b0
            (*ctx).SetU64(31, 0x002bbb90ul);
            // 002bbb8c addiu   $4,$0,0xa4
            (*ctx).SetS32(4, 164);
            sub_003C03B0(ctx, ram);
            // 002bbb90 jal     0x2a3dc0
            (*ctx).SetU64(31, 0x002bbb98ul);
            // 002bbb94 addu    $4,$2,$0
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // Whatever sub_002A3DC0 returns is stored, so a zero result leaves the slot to be
            // filled again on the next call.
            sub_002A3DC0(ctx, ram);
            // 002bbb98 sw      $2,0xa4($16)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 164, (*ctx).GetU32(2));
        }
        // 002bbb9c lw      $4,0xa4($16)
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 164));
        // 002bbba0 jal     0x2a4910
        (*ctx).SetU64(31, 0x002bbba8ul);
        // 002bbba4 addu    $5,$17,$0
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // +0xA4 is reloaded so both paths pass its current value.
        sub_002A4910(ctx, ram);
        // 002bbba8 lq      $16,0x20($29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32));
        // 002bbbac lq      $17,0x10($29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16));
        // 002bbbb0 ld      $31,0x0($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        // 002bbbb8 addiu   $29,$29,0x30
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        // 002bbbb4 jr      $31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    // sub_002BBBC0 @ 0x2BBBC0
    public static unsafe void sub_002BBBC0(CpuContext* ctx, byte* ram)
    {
        // Adds 32 to $29 before running sub_002BBBC8, so $29 ends 32 higher than at entry here.
        if (RuntimeDispatcher.CheckEntry(0x002BBBC0, ctx, ram)) return;
        // 002bbbc0 addiu   $29,$29,0x20
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        // 002bbbc4 j       0x2bbbc8
        sub_002BBBC8(ctx, ram);
        return;
    }

    // sub_002BBBC8 @ 0x2BBBC8
    public static unsafe void sub_002BBBC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002BBBC8, ctx, ram)) return;
        // 002bbbc8 addiu   $29,$29,-0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 002bbbcc sd      $31,0x0($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        // 002bbbd0 lw      $4,0xa8($4)
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 168));
        // 002bbbd4 beq     $4,$0,0x2bbbe8
        bool branch_2bbbd4 = (*ctx).GetU64(4) == (*ctx).GetU64(0);
        // 002bbbd8 ld      $31,0x0($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        // $31 is reloaded in the delay slot for the skip path and again after the call, because
        // jal overwrote it with 0x2bbbe4.
        if (!branch_2bbbd4) {
            // 002bbbdc jal     0x2aa430
            (*ctx).SetU64(31, 0x002bbbe4ul);
            sub_002AA430(ctx, ram);
            // 002bbbe4 ld      $31,0x0($29)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        }
        // 002bbbec addiu   $29,$29,0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        // 002bbbe8 jr      $31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

    // sub_002BBBF0 @ 0x2BBBF0
    public static unsafe void sub_002BBBF0(CpuContext* ctx, byte* ram)
    {
        // Calls sub_002DC8B0 with $4 = incoming pointer + 0xF0. The add is in the delay slot and
        // happens before the call.
        if (RuntimeDispatcher.CheckEntry(0x002BBBF0, ctx, ram)) return;
        // 002bbbf0 addiu   $29,$29,-0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        // 002bbbf4 sd      $31,0x0($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0, (*ctx).GetU64(31));
        // 002bbbf8 jal     0x2dc8b0
        (*ctx).SetU64(31, 0x002bbc00ul);
        // 002bbbfc addiu   $4,$4,0xf0
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 240);
        sub_002DC8B0(ctx, ram);
        // 002bbc00 ld      $31,0x0($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0));
        // 002bbc08 addiu   $29,$29,0x10
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        // 002bbc04 jr      $31
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

}

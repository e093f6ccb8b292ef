using System.Numerics;
using System.Runtime.CompilerServices;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Recompiled from game ELF.
    /// Entry: 0x00384150  Size: 468 bytes</summary>
    public static void sub_00384150(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has handled entry at this address, the whole body is
        // skipped and no register, stack or memory write below happens.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(0x00384150, ctx, ram)) { return; }

        // 00384150:  addiu  $29, $29, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);

        // 00384154:  lui    $6, 0x4E
        ctx->SetS32(6, 5111808);

        // 00384158:  sq     $16, 0x30($29)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));

        // 0038415C:  ori    $6, $6, 0x2200
        ctx->SetS32(6, ctx->GetS32(6) + 8704);

        // 00384160:  sq     $17, 0x20($29)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));

        // 00384164:  daddu  $16, $4, $0
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));

        // 00384168:  sq     $18, 0x10($29)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));

        // 0038416C:  daddu  $17, $5, $0
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));

        // 00384170:  sd     $31, 0x0($29)
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

        // 00384174:  lui    $5, 0x4E
        ctx->SetS32(5, 5111808);

        // 00384178:  ori    $5, $5, 0x22A8
        ctx->SetS32(5, ctx->GetS32(5) + 8872);

        // 0038417C:  addiu  $7, $0, 0x540
        ctx->SetS32(7, 1344);

        // 00384180:  lw     $3, 0x8($16)
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));

        // 00384184:  lh     $4, 0x8($3)
        ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));

        // 00384188:  lw     $2, 0xC($3)
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));

        // 0038418C:  jalr   $2

        uint jalr_target = ctx->GetU32(2);

        // —— Delay slot:  addu   $4, $16, $4
        ctx->SetU64(31, 3686804u);
        // The return address (0x384194, the instruction after the delay slot) and $4 are both set
        // before the call because the delay slot runs first. $4 becomes $16 plus the signed
        // halfword at offset 8 of the table that $16+8 points to.
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));

        // The target is the word at offset 0xC of that same table. $16 and $17 are read after this
        // call as the object and the count, and $18 is set only afterwards.
        Castaway.Core.RuntimeDispatcher.CallIndirect(jalr_target, ctx, ram);

        // 00384194:  lui    $3, 0x53
        ctx->SetS32(3, 5439488);

        // 00384198:  lui    $1, 0xC42C
        ctx->SetS32(1, -971243520);

        // 0038419C:  ori    $1, $1, 0x3C00
        ctx->SetU64(1, ctx->GetU64(1) | 0x3C00ul);

        // 003841A0:  mtc1   $1, $f0
        ctx->SetFpuBits(0, (uint)ctx->GetU64(1));

        // 003841A4:  lw     $2, -0x66C8($3)
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294940984u));

        // 003841A8:  daddu  $18, $3, $0
        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));

        // 003841AC:  swc1   $f0, 0x4C($2)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 76u, ctx->GetFpuBits(0));

        // 003841B0:  sw     $16, 0x3C($2)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 60u, ctx->GetU32(16));

        // 003841B4:  sw     $0, 0x50($2)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 80u, ctx->GetU32(0));

        // 003841B8:  sw     $0, 0x54($2)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 84u, ctx->GetU32(0));

        // 003841BC:  swc1   $f0, 0x40($2)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 64u, ctx->GetFpuBits(0));

        // 003841C0:  swc1   $f0, 0x44($2)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 68u, ctx->GetFpuBits(0));

        // 003841C4:  beq    $17, $0, 0x3841F4
        bool branch_taken = ((ctx->GetU64(17)) == ((ulong)0));

        // ── Delay slot ──

        // 003841C8:  swc1   $f0, 0x48($2)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 72u, ctx->GetFpuBits(0));

        // beq compares all 64 bits of the count, so any nonzero count, including a negative one,
        // takes this lookup. Only a count of exactly zero skips it.
        if (!branch_taken)
        {
            // 003841CC:  lui    $2, 0x53
            ctx->SetS32(2, 5439488);
            // 003841D0:  lw     $3, -0x66A8($2)
            ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941016u));
            // 003841D4:  addiu  $2, $2, -0x66A8
            ctx->SetS32(2, ctx->GetS32(2) + -26280);
            // 003841D8:  lw     $4, 0x8($2)
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
            // 003841DC:  sll    $3, $3, 2
            ctx->SetS32(3, (int)((uint)ctx->GetU64(3) << 2));
            // 003841E0:  addu   $3, $3, $4
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // 003841E4:  jal    0x3A8700
            // 003841E8:  lw     $4, -0x4($3)
            ctx->SetU64(31, 3686892u);
            // The entry used is the one at index-1. With index 3 and base B, this reads B+8. The
            // shift works on the low 32 bits, so a large index wraps.
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
            // A nonzero result skips the block below. branch_taken is recomputed as "result is
            // zero" so that block runs when the count is zero or when this call returned zero.
            sub_003A8700(ctx, ram);
            // 003841EC:  bne    $2, $0, 0x384220
            // 003841F0:  nop
            branch_taken = ((ctx->GetU64(2)) == ((ulong)0));
        }

        // This overwrites the zeros stored at 0x50 and 0x54. Each field becomes an int read from
        // the record, converted to float, minus a float read from the object. For example, 10
        // minus 2.5 gives 7.5. $18 still holds 0x530000 here, so the record pointer is reloaded
        // from the same word.
        if (branch_taken)
        {

            // 003841F4:  lw     $2, -0x66C8($18)
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294940984u));

            // 003841F8:  lwc1   $f1, 0x20($16)
            ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));

            // 003841FC:  lwc1   $f0, 0x6C($2)
            ctx->SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 108u));

            // 00384200:  cvt.s.w $f0, $f0
            ctx->F[0] = Castaway.Core.Ps2Float.CvtSW((int)ctx->GetFpuBits(0));

            // 00384204:  lwc1   $f2, 0x70($2)
            ctx->SetFpuBits(2, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 112u));

            // 00384208:  cvt.s.w $f2, $f2
            ctx->F[2] = Castaway.Core.Ps2Float.CvtSW((int)ctx->GetFpuBits(2));

            // 0038420C:  sub.s  $f0, $f0, $f1
            ctx->F[0] = Castaway.Core.Ps2Float.Sub(ctx->F[0], ctx->F[1]);

            // 00384210:  swc1   $f0, 0x50($2)
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 80u, ctx->GetFpuBits(0));

            // 00384214:  lwc1   $f1, 0x24($16)
            ctx->SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));

            // 00384218:  sub.s  $f2, $f2, $f1
            ctx->F[2] = Castaway.Core.Ps2Float.Sub(ctx->F[2], ctx->F[1]);

            // 0038421C:  swc1   $f2, 0x54($2)
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 84u, ctx->GetFpuBits(2));

        }

        // 00384220:  blez   $17, 0x38425C
        branch_taken = ctx->GetS64(17) <= 0L;

        // —— Delay slot:  lui    $3, 0x53
        ctx->SetS32(3, 5439488);

        // blez tests the signed 64-bit count, so zero or a negative count skips all four field
        // lookups below. The delay-slot load of $3 happens either way.
        if (!branch_taken)
        {
            // 00384228:  lw     $2, -0x66A8($3)
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294941016u));
            // 0038422C:  addiu  $3, $3, -0x66A8
            ctx->SetS32(3, ctx->GetS32(3) + -26280);
            // 00384230:  lw     $4, 0x8($3)
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
            // 00384234:  addiu  $2, $2, -0x1
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            // 00384238:  sll    $2, $2, 2
            ctx->SetS32(2, (int)((uint)ctx->GetU64(2) << 2));
            // 0038423C:  addu   $2, $2, $4
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            // 00384240:  jal    0x3A8808

            // —— Delay slot:  lw     $4, -0x4($2)
            ctx->SetU64(31, 3686984u);
            // This reads the entry at index-2, one below the entry passed to sub_003A8700. With
            // index 5 and base B, this reads B+12.
            ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));

            // The result comes back in $f0 and goes to 0x40. The other three fields are zeroed,
            // which replaces the preset values. The stages below refill them only when the count
            // reaches 2, 3 and 4.
            sub_003A8808(ctx, ram);

            // 00384248:  lw     $2, -0x66C8($18)
            ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294940984u));

            // 0038424C:  swc1   $f0, 0x40($2)
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 64u, ctx->GetFpuBits(0));

            // 00384250:  sw     $0, 0x4C($2)
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 76u, ctx->GetU32(0));

            // 00384254:  sw     $0, 0x44($2)
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 68u, ctx->GetU32(0));

            // 00384258:  sw     $0, 0x48($2)
            Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 72u, ctx->GetU32(0));

        }

        // 0038425C:  slti   $2, $17, 0x2
        ctx->SetU64(2, (ulong)((long)ctx->GetS64(17) < 2L ? 1 : 0));

        // 00384260:  bne    $2, $0, 0x384298

        // ── Delay slot:  slti   $2, $17, 0x3
        branch_taken = ((ctx->GetU64(2)) != ((ulong)0));
        // The next test (count < 3) is computed in the delay slot on both paths. The block below
        // clobbers $2 with loads and a call, so it recomputes that test at its end and $2 holds
        // the same flag either way.
        ctx->SetU64(2, (ulong)((long)ctx->GetS64(17) < 3L ? 1 : 0));
        // This block runs only when the count is at least 2 and fills 0x44.
        if (!branch_taken)
        {
        // 00384268:  lui    $3, 0x53
        ctx->SetS32(3, 5439488);
        // 0038426C:  lw     $2, -0x66A8($3)
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294941016u));
        // 00384270:  addiu  $3, $3, -0x66A8
        ctx->SetS32(3, ctx->GetS32(3) + -26280);
        // 00384274:  lw     $4, 0x8($3)
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        // 00384278:  addiu  $2, $2, -0x2
        ctx->SetS32(2, ctx->GetS32(2) + -2);
        // 0038427C:  sll    $2, $2, 2
        ctx->SetS32(2, (int)((uint)ctx->GetU64(2) << 2));
        // 00384280:  addu   $2, $2, $4
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        // 00384284:  jal    0x3A8808
        // 00384288:  lw     $4, -0x4($2)
        ctx->SetU64(31, 3687052u);
        // This reads the entry at index-3. With index 5 and base B, this reads B+8.
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
        // The callee can change $2, so the record pointer is reloaded from 0x530000-0x66C8 before
        // the store.
        sub_003A8808(ctx, ram);
        // 0038428C:  lw     $2, -0x66C8($18)
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294940984u));
        // 00384290:  swc1   $f0, 0x44($2)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 68u, ctx->GetFpuBits(0));
        // 00384294:  slti   $2, $17, 0x3
        ctx->SetU64(2, (ulong)((long)ctx->GetS64(17) < 3L ? 1 : 0));
        }
        // 00384298:  bne    $2, $0, 0x3842D0
        branch_taken = ((ctx->GetU64(2)) != ((ulong)0));

        // —— Delay slot:  slti   $2, $17, 0x4
        ctx->SetU64(2, (ulong)((long)ctx->GetS64(17) < 4L ? 1 : 0));

        // This block runs only when the count is at least 3 and fills 0x48. The delay slot has
        // already set $2 to count < 4, and the block sets it again at its end.
        if (!branch_taken)
        {
        // 003842A0:  lui    $3, 0x53
        ctx->SetS32(3, 5439488);
        // 003842A4:  lw     $2, -0x66A8($3)
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294941016u));
        // 003842A8:  addiu  $3, $3, -0x66A8
        ctx->SetS32(3, ctx->GetS32(3) + -26280);
        // 003842AC:  lw     $4, 0x8($3)
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        // 003842B0:  addiu  $2, $2, -0x3
        ctx->SetS32(2, ctx->GetS32(2) + -3);
        // 003842B4:  sll    $2, $2, 2
        ctx->SetS32(2, (int)((uint)ctx->GetU64(2) << 2));
        // 003842B8:  addu   $2, $2, $4
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        // 003842BC:  jal    0x3A8808
        // 003842C0:  lw     $4, -0x4($2)
        ctx->SetU64(31, 3687108u);
        // This reads the entry at index-4. With index 5 and base B, this reads B+4.
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
        sub_003A8808(ctx, ram);
        // 003842C4:  lw     $2, -0x66C8($18)
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294940984u));
        // 003842C8:  swc1   $f0, 0x48($2)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 72u, ctx->GetFpuBits(0));
        // 003842CC:  slti   $2, $17, 0x4
        ctx->SetU64(2, (ulong)((long)ctx->GetS64(17) < 4L ? 1 : 0));
        }
        // 003842D0:  bne    $2, $0, 0x384308
        branch_taken = ((ctx->GetU64(2)) != ((ulong)0));

        // —— Delay slot:  lui    $3, 0x53
        ctx->SetS32(3, 5439488);

        // This block runs only when the count is at least 4 and fills 0x4C. The final load relies
        // on $3 being 0x530000, so $3 is set in the delay slot and again at the block's end after
        // the call.
        if (!branch_taken)
        {
        // 003842D8:  lui    $3, 0x53
        ctx->SetS32(3, 5439488);
        // 003842DC:  lw     $2, -0x66A8($3)
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294941016u));
        // 003842E0:  addiu  $3, $3, -0x66A8
        ctx->SetS32(3, ctx->GetS32(3) + -26280);
        // 003842E4:  lw     $4, 0x8($3)
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        // 003842E8:  addiu  $2, $2, -0x4
        ctx->SetS32(2, ctx->GetS32(2) + -4);
        // 003842EC:  sll    $2, $2, 2
        ctx->SetS32(2, (int)((uint)ctx->GetU64(2) << 2));
        // 003842F0:  addu   $2, $2, $4
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        // 003842F4:  jal    0x3A8808
        // 003842F8:  lw     $4, -0x4($2)
        ctx->SetU64(31, 3687164u);
        // This reads the entry at index-5. With index 5 and base B, this reads B+0.
        ctx->SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
        sub_003A8808(ctx, ram);
        // 003842FC:  lw     $2, -0x66C8($18)
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4294940984u));
        // 00384300:  swc1   $f0, 0x4C($2)
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 76u, ctx->GetFpuBits(0));
        // 00384304:  lui    $3, 0x53
        ctx->SetS32(3, 5439488);
        }

        // 00384308:  lq     $16, 0x30($29)
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));

        // 0038430C:  lw     $2, -0x5414($3)
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772u));

        // 00384310:  lq     $17, 0x20($29)
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));

        // 00384314:  lq     $18, 0x10($29)
        ctx->SetVec(18, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));

        // 00384318:  ld     $31, 0x0($29)
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        // 0038431C:  jr     $31

        // —— Delay slot:  daddiu $29, $29, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);

        // $2 carries the word read from 0x530000-0x5414 back to the caller. $16–$18 and $31 are
        // restored from the frame, and $29 returns to its entry value.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.RuntimeDispatcher;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// The object base is taken from $s1 as the caller left it, not from an argument register. $a1
    /// points at an 8-byte position copied unaligned, and $a2 is a third coordinate. $a3 and $t0
    /// are only passed on to the in-bounds handler. Each chain node's position is rebuilt, tested
    /// against the grid and sent to one of two handlers. Then an indirect hook runs, every node
    /// gets code 9, and sub_00200B20 runs if sub_00250660 returns nonzero.
    /// </summary>
    public static void sub_002000B0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the function returns before touching the stack or any
        // register.
        if (CheckEntry(0x002000B0u, ctx, ram)) return;
    /* addiu $sp, $sp, 0xffffff50 */
    (*ctx).SetS32(29, (*ctx).GetS32(29) + (int)-176);
    /* sq $16, 0xa0($sp) */
    Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(16));
    /* sq $17, 0x90($sp) */
    Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(17));
    /* sq $19, 0x70($sp) */
    Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(19));
    /* daddu $s3, $a2, $zero */
    (*ctx).SetU64(19, (*ctx).GetU64(6) + (*ctx).GetU64(0));
    /* sq $20, 0x60($sp) */
    Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(20));
    /* sq $21, 0x50($sp) */
    Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(21));
    /* daddu $s4, $t0, $zero */
    (*ctx).SetU64(20, (*ctx).GetU64(8) + (*ctx).GetU64(0));
    /* sq $18, 0x80($sp) */
    Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(18));
    /* daddu $s5, $a3, $zero */
    (*ctx).SetU64(21, (*ctx).GetU64(7) + (*ctx).GetU64(0));
    /* sq $22, 0x40($sp) */
    Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(22));
    /* sd $31, 0x30($sp) */
    Write64(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU64(31));
    /* ldl $2, 0x7($a1) */
    LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(5) + 7u);
    /* ldr $2, 0x0($a1) */
    LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(5));
    /* sdl $2, 0x17($sp) */
    StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 23u);
    /* sdr $2, 0x10($sp) */
    StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 16u);
    /* lw $5, 0x150($s1) */
    (*ctx).SetS32(5, (int)Read32(ctx, ram, (*ctx).GetU32(17) + 336u));
    /* addiu $a0, $sp, 0x20 */
    (*ctx).SetS32(4, (*ctx).GetS32(29) + (int)32);
    /* lw $6, 0x154($s1) */
    (*ctx).SetS32(6, (int)Read32(ctx, ram, (*ctx).GetU32(17) + 340u));
    /* jal 0x175800 */
    (*ctx).SetU64(31, 2097400ul);
    /* lw $18, 0x140($s1) */
    (*ctx).SetS32(18, (int)Read32(ctx, ram, (*ctx).GetU32(17) + 320u));
    // Writes this object's 0x150/0x154 offset pair to sp+0x20/0x24. That pair is subtracted from
    // the copied position, so adding each node's offset later yields absolute positions.
    sub_00175800(ctx, ram);
    /* lw $3, 0x10($sp) */
    (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
    /* bne $18, $zero */
    if ((*ctx).GetU64(18) == 0) {
    /* daddu $18, $s1, $zero */
    (*ctx).SetU64(18, (*ctx).GetU64(17));
    }
    /* lw $2, 0x14($sp) */
    (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(29) + 20u));
    /* daddu $s0, $18, $zero */
    (*ctx).SetU64(16, (*ctx).GetU64(18) + (*ctx).GetU64(0));
    /* lw $4, 0x20($sp) */
    (*ctx).SetS32(4, (int)Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
    /* lw $5, 0x24($sp) */
    (*ctx).SetS32(5, (int)Read32(ctx, ram, (*ctx).GetU32(29) + 36u));
    /* lw $6, 0x158($s1) */
    (*ctx).SetS32(6, (int)Read32(ctx, ram, (*ctx).GetU32(17) + 344u));
    /* subu $3, $3, $4 */
    (*ctx).SetS32(3, (*ctx).GetS32(3) - (*ctx).GetS32(4));
    /* subu $2, $2, $5 */
    (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(5));
    /* sw $3, 0x10($sp) */
    Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(3));
    /* sw $2, 0x14($sp) */
    Write32(ctx, ram, (*ctx).GetU32(29) + 20u, (*ctx).GetU32(2));
    /* beq $s0, $zero */
    bool bc_L1 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
    /* subu $19, $19, $6 */
    (*ctx).SetS32(19, (*ctx).GetS32(19) - (*ctx).GetS32(6));
    // A zero field 0x140 was replaced by $s1, so the chain starts at the object itself. It is
    // skipped only if that pointer is zero too.
    if (!bc_L1) {
    /* lui $22, 0x51 */
    (*ctx).SetS32(22, (int)(81<<16));

    // sp+0x10 keeps the base position. Each pass copies it to sp+0x00 before adding the node's own
    // offset, so one node's offset never carries into the next.
    do {
    /* ldl $2, 0x17($sp) */
    LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 23u);
    /* ldr $2, 0x10($sp) */
    LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 16u);
    /* sdl $2, 0x7($sp) */
    StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 7u);
    /* sdr $2, 0x0($sp) */
    StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29));
    /* addiu $a0, $sp, 0x20 */
    (*ctx).SetS32(4, (*ctx).GetS32(29) + (int)32);
    /* lw $5, 0x150($s0) */
    (*ctx).SetS32(5, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 336u));
    /* lw $6, 0x154($s0) */
    (*ctx).SetS32(6, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 340u));
    /* jal 0x175800 */
    (*ctx).SetU64(31, 2097488ul);

    // Fills sp+0x20/0x24 with this node's offset taken from fields 0x150/0x154.
    sub_00175800(ctx, ram);
    /* lw $4, 0x20($sp) */
    (*ctx).SetS32(4, (int)Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
    /* lw $2, 0x0($sp) */
    (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(29)));
    /* lw $3, 0x4($sp) */
    (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
    /* lw $5, 0x24($sp) */
    (*ctx).SetS32(5, (int)Read32(ctx, ram, (*ctx).GetU32(29) + 36u));
    /* addu $2, $2, $4 */
    (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(4));
    /* sw $2, 0x0($sp) */
    Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
    /* addu $3, $3, $5 */
    (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(5));
    /* sra $2, $2, 0x4 */
    (*ctx).SetS32(2, (*ctx).GetS32(2) >> 4);
    /* sw $3, 0x4($sp) */
    Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(3));
    /* sra $5, $3, 0x4 */
    (*ctx).SetS32(5, (*ctx).GetS32(3) >> 4);
    /* sll $4, $2, 0x18 */
    (*ctx).SetS32(4, (int)((uint)(*ctx).GetU32(2) << 24));
    /* lw $7, -0x5960($22) */
    (*ctx).SetS32(7, (int)Read32(ctx, ram, (*ctx).GetU32(22) + 4294944416u));
    /* lw $3, 0x158($s0) */
    (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 344u));
    /* sra $4, $4, 0x18 */
    (*ctx).SetS32(4, (*ctx).GetS32(4) >> 24);
    /* sb $2, 0x20($sp) */
    Write8(ctx, ram, (*ctx).GetU32(29) + 32u, (byte)(*ctx).GetU32(2));
    /* addu $6, $19, $3 */
    (*ctx).SetS32(6, (*ctx).GetS32(19) + (*ctx).GetS32(3));
    /* sb $5, 0x21($sp) */
    Write8(ctx, ram, (*ctx).GetU32(29) + 33u, (byte)(*ctx).GetU32(5));
    /* blez $4 */
    bool bc_L3 = (*ctx).GetS64(4) <= 0;
    /* sb $0, 0x22($sp) */
    Write8(ctx, ram, (*ctx).GetU32(29) + 34u, (byte)(*ctx).GetU32(0));
    // Cell index = position >> 4, but only the low byte of each index, sign-extended, is tested.
    // An x of 0x1050 gives cell 261, which tests as 5, and cell 200 tests as -56. These bytes are
    // also stored at sp+0x20..0x22, with a zero third byte. $a2 becomes the base z plus the node's
    // field 0x158.
    if (!bc_L3) {
    /* lw $2, 0x10($7) */
    (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(7) + 16u));
    /* addiu $2, $2, -0x1 */
    (*ctx).SetS32(2, (*ctx).GetS32(2) + (int)-1);
    /* slt $2, $4, $2 */
    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(4) < (*ctx).GetS64(2) ? 1 : 0));
    /* beq $2, $zero */
    bool bc_L2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
    /* sll $2, $5, 0x18 */
    (*ctx).SetS32(2, (int)((uint)(*ctx).GetU32(5) << 24));
    // A cell is inside when 1 <= x byte <= width-2 and 1 <= y byte <= height-2. Width and height
    // are read at +0x10 and +0x14 of the structure loaded through $22. With a width of 32, x bytes
    // 1..30 pass; border cells and non-positive bytes count as outside.
    if (!bc_L2) {
    /* sra $3, $2, 0x18 */
    (*ctx).SetS32(3, (*ctx).GetS32(2) >> 24);
    /* blez $3 */
    bool bc_L4 = (*ctx).GetS64(3) <= 0;
    /* addiu $2, $zero, 0x1 */
    (*ctx).SetS32(2, (int)((uint)0 + (uint)((ushort)1)));
    if (!bc_L4) {
    /* lw $2, 0x14($7) */
    (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(7) + 20u));
    /* addiu $2, $2, -0x1 */
    (*ctx).SetS32(2, (*ctx).GetS32(2) + (int)-1);
    /* slt $2, $3, $2 */
    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(3) < (*ctx).GetS64(2) ? 1 : 0));
    /* bne $2, $zero */
    bool bc_L5 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
    /* daddu $2, $zero, $zero */
    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    // Only a fully in-range cell reaches L0 with $v0 = 0; every other path sets $v0 = 1.
    if (bc_L5) goto L0;
    }
    }
    }
    /* addiu $2, $zero, 0x1 */
    (*ctx).SetS32(2, (int)((uint)0 + (uint)((ushort)1)));
    L0:
    /* beq $2, $zero */
    bool bc_L6 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
    /* daddu $4, $s0, $zero */
    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
    // Outside the grid, sub_002112B8 receives only the node.
    if (!bc_L6) {
    /* jal 0x2112b8 */
    (*ctx).SetU64(31, 2097636ul);
    /* daddu $4, $s0, $zero */
    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
    sub_002112B8(ctx, ram);
    /* lw $s0, 0x13c($s0) */
    (*ctx).SetS32(16, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 316u));
    // The loop condition still tests $s0, so continue ends the walk at a zero next pointer.
    continue;
    }
    /* daddu $a1, $sp, $zero */
    (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
    /* daddu $a3, $s5, $zero */
    (*ctx).SetU64(7, (*ctx).GetU64(21) + (*ctx).GetU64(0));
    /* jal 0x211580 */
    (*ctx).SetU64(31, 2097660ul);
    /* daddu $t0, $s4, $zero */
    (*ctx).SetU64(8, (*ctx).GetU64(20) + (*ctx).GetU64(0));
    // Inside the grid, sub_00211580 receives the node, the absolute position at sp+0x00, the z
    // value, and the caller's $a3 and $t0.
    sub_00211580(ctx, ram);
    /* lw $s0, 0x13c($s0) */
    (*ctx).SetS32(16, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 316u));
    } while (!((*ctx).GetU64(16) == (*ctx).GetU64(0)));
    }
    /* lw $3, 0x50($s1) */
    (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(17) + 80u));
    /* daddu $s0, $18, $zero */
    (*ctx).SetU64(16, (*ctx).GetU64(18) + (*ctx).GetU64(0));
    /* lh $4, 0xb0($3) */
    (*ctx).SetS32(4, (int)(short)Read16(ctx, ram, (*ctx).GetU32(3) + 176u));
    /* lw $2, 0xb4($3) */
    (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(3) + 180u));
    /* jalr $2 */
    uint target = ((uint)(*ctx).GetU32(2));
    (*ctx).SetU64(31, 2097696ul);
    /* addu $4, $s1, $4 */
    (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
    // The function pointer is at +0xb4 of the structure that field 0x50 points to. $a0 is the
    // object adjusted by the signed 16-bit value at +0xb0. The $v0 it returns goes straight to
    // sub_0021A750 as $a0.
    CallIndirect(target, ctx, ram);
    /* jal 0x21a750 */
    (*ctx).SetU64(31, 2097704ul);
    /* daddu $4, $v0, $zero */
    (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
    sub_0021A750(ctx, ram);
    /* beq $s0, $zero */
    bool bc_L8 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
    /* daddu $4, $s0, $zero */
    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
    if (!bc_L8) {
    // A second pass from the chain start in $s2 sends code 9, with zero $a2 and $a3, to every
    // node.
    do {
    /* ori $5, $zero, 0x9 */
    (*ctx).SetS32(5, (int)((uint)0 | (uint)((ushort)9)));
    /* daddu $6, $zero, $zero */
    (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    /* jal 0x253fd8 */
    (*ctx).SetU64(31, 2097728ul);
    /* daddu $7, $zero, $zero */
    (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    sub_00253FD8(ctx, ram);
    /* lw $s0, 0x13c($s0) */
    (*ctx).SetS32(16, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 316u));
    /* daddu $4, $s0, $zero */
    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
    } while (!((*ctx).GetU64(16) == (*ctx).GetU64(0)));
    }
    /* jal 0x250660 */
    (*ctx).SetU64(31, 2097748ul);
    /* daddu $4, $s1, $zero */
    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
    // Only a nonzero $v0 leads to sub_00200B20. $s0 is reloaded on both paths, and again after
    // that call.
    sub_00250660(ctx, ram);
    /* beq $2, $zero */
    bool bc_L9 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
    /* lq $16, 0xa0($sp) */
    (*ctx).SetVec(16, Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
    if (!bc_L9) {
    /* jal 0x200b20 */
    (*ctx).SetU64(31, 2097764ul);
    /* daddu $4, $s1, $zero */
    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
    sub_00200B20(ctx, ram);
    /* lq $16, 0xa0($sp) */
    (*ctx).SetVec(16, Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
    }
    /* lq $17, 0x90($sp) */
    (*ctx).SetVec(17, Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
    /* lq $18, 0x80($sp) */
    (*ctx).SetVec(18, Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
    /* lq $19, 0x70($sp) */
    (*ctx).SetVec(19, Read128(ctx, ram, (*ctx).GetU32(29) + 112u));
    /* lq $20, 0x60($sp) */
    (*ctx).SetVec(20, Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
    /* lq $21, 0x50($sp) */
    (*ctx).SetVec(21, Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
    /* lq $22, 0x40($sp) */
    (*ctx).SetVec(22, Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
    /* ld $31, 0x30($sp) */
    (*ctx).SetU64(31, Read64(ctx, ram, (*ctx).GetU32(29) + 48u));
    /* jr $ra */
    /* addiu $sp, $sp, 0xb0 */
    (*ctx).SetS32(29, (*ctx).GetS32(29) + (int)176);
    // $ra and $sp are both restored before OnReturn receives the return address.
    OnReturn(ctx, (*ctx).GetU32(31)); return;
    }

    /// <summary>
    /// Tests whether every node in the chain accepts the position at $a1 (8 bytes, copied
    /// unaligned) and the z value in $a2. Returns 1 in $v0 when sub_002146A8 returns nonzero for
    /// all nodes. Returns 0 at the first node that returns zero, and the nodes after it are not
    /// called.
    /// </summary>
    public static void sub_00200290(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x00200290u, ctx, ram)) return;
    /* addiu $sp, $sp, 0xffffff90 */
    (*ctx).SetS32(29, (*ctx).GetS32(29) + (int)-112);
    /* sq $16, 0x60($sp) */
    Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(16));
    /* sq $17, 0x50($sp) */
    Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(17));
    /* daddu $s0, $a0, $zero */
    (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
    /* sq $18, 0x40($sp) */
    Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(18));
    /* daddu $s1, $a2, $zero */
    (*ctx).SetU64(17, (*ctx).GetU64(6) + (*ctx).GetU64(0));
    /* sd $31, 0x30($sp) */
    Write64(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetU64(31));
    /* lw $2, 0x140($s0) */
    (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 320u));
    /* ldl $3, 0x7($a1) */
    LoadDoubleLeft(ctx, ram, 3, (*ctx).GetU32(5) + 7u);
    /* ldr $3, 0x0($a1) */
    LoadDoubleRight(ctx, ram, 3, (*ctx).GetU32(5));
    /* sdl $3, 0x7($sp) */
    StoreDoubleLeft(ctx, ram, 3, (*ctx).GetU32(29) + 7u);
    /* sdr $3, 0x0($sp) */
    StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(29));
    /* beq $2, $zero */
    /* daddu $2, $s0, $zero */
    if ((*ctx).GetU64(2) == 0) {
    (*ctx).SetU64(2, (*ctx).GetU64(16));
    }
    /* beq $s0, $2 */
    bool bc_L1 = (*ctx).GetU64(16) == (*ctx).GetU64(2);
    // The object's own offset (0x150/0x154 and 0x158) is subtracted only when the object is not
    // its own chain head. Otherwise the position is used as given.
    if (!bc_L1) {
    /* lw $5, 0x150($s0) */
    (*ctx).SetS32(5, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 336u));
    /* addiu $a0, $sp, 0x10 */
    (*ctx).SetS32(4, (*ctx).GetS32(29) + (int)16);
    /* jal 0x175800 */
    (*ctx).SetU64(31, 2097880ul);
    /* lw $6, 0x154($s0) */
    (*ctx).SetS32(6, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 340u));
    sub_00175800(ctx, ram);
    /* lw $2, 0x0($sp) */
    (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(29)));
    /* lw $3, 0x4($sp) */
    (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(29) + 4u));
    /* lw $4, 0x10($sp) */
    (*ctx).SetS32(4, (int)Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
    /* lw $5, 0x14($sp) */
    (*ctx).SetS32(5, (int)Read32(ctx, ram, (*ctx).GetU32(29) + 20u));
    /* lw $6, 0x158($s0) */
    (*ctx).SetS32(6, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 344u));
    /* subu $2, $2, $4 */
    (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(4));
    /* subu $3, $3, $5 */
    (*ctx).SetS32(3, (*ctx).GetS32(3) - (*ctx).GetS32(5));
    /* sw $2, 0x0($sp) */
    Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
    /* sw $3, 0x4($sp) */
    Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(3));
    /* subu $17, $17, $6 */
    (*ctx).SetS32(17, (*ctx).GetS32(17) - (*ctx).GetS32(6));
    }
    /* lw $2, 0x140($s0) */
    (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 320u));
    /* beq $2, $zero */
    /* daddu $s0, $2, $zero */
    if ((*ctx).GetU64(2) != 0) {
    (*ctx).SetU64(16, (*ctx).GetU64(2));
    }
    // The walk starts at field 0x140, or at the object itself when that field is zero.
    bool bc_L2 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
    /* addiu $s2, $sp, 0x10 */
    (*ctx).SetS32(18, (*ctx).GetS32(29) + (int)16);
    if (!bc_L2) {
    // sp+0x00 holds the base. Each node's offset is added to a fresh copy at sp+0x10, which is
    // passed as $a1.
    do {
    /* ldl $2, 0x7($sp) */
    LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 7u);
    /* ldr $2, 0x0($sp) */
    LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29));
    /* sdl $2, 0x17($sp) */
    StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 23u);
    /* sdr $2, 0x10($sp) */
    StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 16u);
    /* addiu $a0, $sp, 0x20 */
    (*ctx).SetS32(4, (*ctx).GetS32(29) + (int)32);
    /* lw $6, 0x154($s0) */
    (*ctx).SetS32(6, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 340u));
    /* jal 0x175800 */
    (*ctx).SetU64(31, 2097968ul);
    /* lw $5, 0x150($s0) */
    (*ctx).SetS32(5, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 336u));
    sub_00175800(ctx, ram);
    /* lw $6, 0x10($sp) */
    (*ctx).SetS32(6, (int)Read32(ctx, ram, (*ctx).GetU32(29) + 16u));
    /* daddu $4, $s0, $zero */
    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
    /* lw $2, 0x14($sp) */
    (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(29) + 20u));
    /* daddu $5, $s2, $zero */
    (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
    /* lw $9, 0x20($sp) */
    (*ctx).SetS32(9, (int)Read32(ctx, ram, (*ctx).GetU32(29) + 32u));
    /* daddu $a3, $zero, $zero */
    (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    /* lw $3, 0x24($sp) */
    (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(29) + 36u));
    /* daddu $t0, $zero, $zero */
    (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    /* addu $6, $6, $9 */
    (*ctx).SetS32(6, (*ctx).GetS32(6) + (*ctx).GetS32(9));
    /* addu $2, $2, $3 */
    (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
    /* sw $6, 0x10($sp) */
    Write32(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU32(6));
    /* sw $2, 0x14($sp) */
    Write32(ctx, ram, (*ctx).GetU32(29) + 20u, (*ctx).GetU32(2));
    /* lw $6, 0x158($s0) */
    (*ctx).SetS32(6, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 344u));
    /* jal 0x2146a8 */
    (*ctx).SetU64(31, 2098028ul);
    /* addu $6, $17, $6 */
    (*ctx).SetS32(6, (*ctx).GetS32(17) + (*ctx).GetS32(6));
    // $a3 and $t0 are zero for this call.
    sub_002146A8(ctx, ram);
    /* beq $2, $zero */
    if (!((*ctx).GetU64(2) == (*ctx).GetU64(0))) {
    /* lw $s0, 0x13c($s0) */
    (*ctx).SetS32(16, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 316u));
    } else {
    /* daddu $v0, $zero, $zero */
    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    // Early exit with 0; the remaining nodes are skipped.
    goto L0;
    }
    /* bne $s0, $zero */
    } while (!((*ctx).GetU64(16) == (*ctx).GetU64(0)));
    }
    /* ori $2, $zero, 0x1 */
    (*ctx).SetS32(2, (int)((uint)0 | (uint)((ushort)1)));
    // $v0 is 1 when the walk ran out of nodes, or 0 when the early exit was taken.
    L0:
    /* lq $16, 0x60($sp) */
    (*ctx).SetVec(16, Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
    /* lq $17, 0x50($sp) */
    (*ctx).SetVec(17, Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
    /* lq $18, 0x40($sp) */
    (*ctx).SetVec(18, Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
    /* ld $31, 0x30($sp) */
    (*ctx).SetU64(31, Read64(ctx, ram, (*ctx).GetU32(29) + 48u));
    /* jr $ra */
    /* addiu $sp, $sp, 0x70 */
    (*ctx).SetS32(29, (*ctx).GetS32(29) + (int)112);
    OnReturn(ctx, (*ctx).GetU32(31)); return;
    }

    /// <summary>
    /// For each node in the chain from field 0x140 (or the object itself), sends code 12. It then
    /// walks the node's entry table and sends code 12 to whatever each entry resolves to. When $a1
    /// is nonzero, sub_00200818 runs first, but only if sub_00250660 returns nonzero. Ends with
    /// sub_002148C0(object, 0).
    /// </summary>
    public static void sub_002003A0(CpuContext* ctx, byte* ram)
    {
        if (CheckEntry(0x002003A0u, ctx, ram)) return;
    /* addiu $sp, $sp, 0xffffffa0 */
    (*ctx).SetS32(29, (*ctx).GetS32(29) + (int)-96);
    /* sq $20, 0x10($sp) */
    Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(20));
    /* sq $16, 0x50($sp) */
    Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(16));
    /* daddu $s4, $a0, $zero */
    (*ctx).SetU64(20, (*ctx).GetU64(4) + (*ctx).GetU64(0));
    /* sq $17, 0x40($sp) */
    Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(17));
    /* sq $18, 0x30($sp) */
    Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(18));
    /* sq $19, 0x20($sp) */
    Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(19));
    /* beq $a1, $zero */
    bool bc_L0 = (*ctx).GetU64(5) == (*ctx).GetU64(0);
    /* sd $31, 0x0($sp) */
    Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
    if (!bc_L0) {
    /* jal 0x250660 */
    (*ctx).SetU64(31, 2098124ul);
    sub_00250660(ctx, ram);
    /* bne $2, $zero */
    if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
    /* lw $2, 0x140($s4) */
    (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(20) + 320u));
    // With a zero result sub_00200818 is skipped; $v0 already holds field 0x140 for L0.
    goto L0;
    }
    /* jal 0x200818 */
    (*ctx).SetU64(31, 2098140ul);
    /* daddu $a0, $s4, $zero */
    (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
    sub_00200818(ctx, ram);
    }
    /* lw $2, 0x140($s4) */
    (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(20) + 320u));
    L0:
    /* daddu $s0, $s4, $zero */
    (*ctx).SetU64(16, (*ctx).GetU64(20) + (*ctx).GetU64(0));
    /* beq $2, $zero */
    /* daddu $s0, $2, $zero */
    if ((*ctx).GetU64(2) != 0) {
    (*ctx).SetU64(16, (*ctx).GetU64(2));
    }
    bool bc_L1 = (*ctx).GetU64(16) == (*ctx).GetU64(0);
    /* lui $19, 0x38e3 */
    (*ctx).SetS32(19, (int)(14563<<16));
    // $19 holds the multiplier 0x38E38E39 for the whole walk.
    if (!bc_L1) {
    /* ori $19, $19, 0x8e39 */
    (*ctx).SetS32(19, (int)((*ctx).GetU32(19) | (uint)((ushort)36409)));
    /* daddu $a0, $s0, $zero */
    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
    bool bc_L7;
    do {
    /* ori $5, $zero, 0xc */
    (*ctx).SetS32(5, (int)((uint)0 | (uint)((ushort)12)));
    /* daddu $6, $zero, $zero */
    (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    /* jal 0x253fd8 */
    (*ctx).SetU64(31, 2098184ul);
    /* daddu $7, $zero, $zero */
    (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    sub_00253FD8(ctx, ram);
    /* lw $2, 0xf4($s0) */
    (*ctx).SetS32(2, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 244u));
    /* lw $3, 0xf0($s0) */
    (*ctx).SetS32(3, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 240u));
    /* subu $2, $2, $3 */
    (*ctx).SetS32(2, (*ctx).GetS32(2) - (*ctx).GetS32(3));
    /* mult $2, $19 */
    long product = (long)(*ctx).GetS32(2) * (long)(*ctx).GetS32(19);
    /* mflo $2 */
    (*ctx).LO = (ulong)(int)product;
    (*ctx).HI = (ulong)(int)(product >> 32);
    (*ctx).SetS32(2, (int)product);
    /* sra $2, $2, 0x2 */
    (*ctx).SetS32(2, (*ctx).GetS32(2) >> 2);
    /* addiu $s2, $2, -0x1 */
    (*ctx).SetS32(18, (*ctx).GetS32(2) + (int)-1);
    /* blez $s2 */
    bool bc_L3 = (*ctx).GetS64(18) <= 0;
    /* daddu $s1, $zero, $zero */
    (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    // Count = (field 0xf4 - field 0xf0) / 36. The low word of the product with 0x38E38E39 divides
    // an exact multiple of 9 by 9, and the >>2 divides by 4, so a span of 360 gives 10. Indices
    // 0..count-2 are visited: 10 gives 0..8, and a count of 1 or less visits none.
    if (!bc_L3) {
    /* daddu $a0, $s0, $zero */
    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
    bool bc_L6;
    do {
    /* jal 0x2537d0 */
    (*ctx).SetU64(31, 2098232ul);
    /* daddu $a1, $s1, $zero */
    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
    // Looks up entry i. A zero entry gives $v0 = 0; otherwise sub_002457B0 resolves the entry's
    // signed 16-bit value at +4.
    sub_002537D0(ctx, ram);
    /* bne $2, $zero */
    if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
    /* daddu $2, $zero, $zero */
    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    } else {
    /* lh $a1, 0x4($2) */
    (*ctx).SetS32(5, (int)(short)Read16(ctx, ram, (*ctx).GetU32(2) + 4u));
    /* jal 0x2457b0 */
    (*ctx).SetU64(31, 2098252ul);
    /* daddu $a0, $s0, $zero */
    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
    sub_002457B0(ctx, ram);
    }
    /* beq $2, $zero */
    bool bc_L4 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
    /* daddu $a0, $s0, $zero */
    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
    if (!bc_L4) {
    /* jal 0x2537d0 */
    (*ctx).SetU64(31, 2098268ul);
    /* daddu $a1, $s1, $zero */
    (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
    // The entry is fetched again because the first result was not kept in a saved register across
    // the calls.
    sub_002537D0(ctx, ram);
    /* bne $2, $zero */
    if ((*ctx).GetU64(2) == (*ctx).GetU64(0)) {
    /* daddu $v0, $zero, $zero */
    (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    } else {
    /* lh $a1, 0x4($2) */
    (*ctx).SetS32(5, (int)(short)Read16(ctx, ram, (*ctx).GetU32(2) + 4u));
    /* jal 0x2457b0 */
    (*ctx).SetU64(31, 2098288ul);
    /* daddu $a0, $s0, $zero */
    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
    sub_002457B0(ctx, ram);
    /* b L1 */
    int bc_L5 = 1;
    /* daddu $a0, $v0, $zero */
    (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
    if (bc_L5 != 0) {
    // Code 12 goes to whatever this second resolution returned. A zero lookup leaves $a0 at zero.
    goto L1;
    }
    }
    /* daddu $a0, $v0, $zero */
    (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
    L1:
    /* ori $5, $zero, 0xc */
    (*ctx).SetS32(5, (int)((uint)0 | (uint)((ushort)12)));
    /* daddu $6, $zero, $zero */
    (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    /* jal 0x253fd8 */
    (*ctx).SetU64(31, 2098316ul);
    /* daddu $7, $zero, $zero */
    (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    sub_00253FD8(ctx, ram);
    }
    /* addiu $s1, $s1, 0x1 */
    (*ctx).SetS32(17, (*ctx).GetS32(17) + (int)((uint)0 + (uint)((ushort)1)));
    /* slt $2, $s1, $s2 */
    (*ctx).SetU64(2, (ulong)((*ctx).GetS64(17) < (*ctx).GetS64(18) ? 1 : 0));
    /* bne $2, $zero */
    bc_L6 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
    /* daddu $a0, $s0, $zero */
    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
    } while (bc_L6);
    }
    /* lw $s0, 0x13c($s0) */
    (*ctx).SetS32(16, (int)Read32(ctx, ram, (*ctx).GetU32(16) + 316u));
    /* bne $s0, $zero */
    bc_L7 = (*ctx).GetU64(16) != (*ctx).GetU64(0);
    /* daddu $a0, $s0, $zero */
    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
    } while (bc_L7);
    }
    /* daddu $a0, $s4, $zero */
    (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
    /* jal 0x2148c0 */
    (*ctx).SetU64(31, 2098356ul);
    /* daddu $a1, $zero, $zero */
    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
    // Runs once after the walk, whatever $a1 was.
    sub_002148C0(ctx, ram);
    /* lq $16, 0x50($sp) */
    (*ctx).SetVec(16, Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
    /* lq $17, 0x40($sp) */
    (*ctx).SetVec(17, Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
    /* lq $18, 0x30($sp) */
    (*ctx).SetVec(18, Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
    /* lq $19, 0x20($sp) */
    (*ctx).SetVec(19, Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
    /* lq $20, 0x10($sp) */
    (*ctx).SetVec(20, Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
    /* ld $31, 0x0($sp) */
    (*ctx).SetU64(31, Read64(ctx, ram, (*ctx).GetU32(29)));
    /* jr $ra */
    /* addiu $sp, $sp, 0x60 */
    (*ctx).SetS32(29, (*ctx).GetS32(29) + (int)96);
    OnReturn(ctx, (*ctx).GetU32(31)); return;
    }
}

using Castaway.Core;
using System.Runtime.CompilerServices;
using S8 = System.SByte;
using U8 = System.Byte;
using S16 = System.Int16;
using U16 = System.UInt16;
using S32 = System.Int32;
using U32 = System.UInt32;
using S64 = System.Int64;
using U64 = System.UInt64;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>MIPS address: 0x00469A30</summary>
    public static void sub_00469A30(CpuContext* ctx, byte* ram)
{
    // Takes three 16-bit arguments in r4, r5 and r6 and sign-extends each. The first is an index
    // that must be below 48. On a bad index it prints two diagnostics and returns -1. Otherwise it
    // records the two values and queues three halfwords. Returns 0 in r2 on success.
    if (RuntimeDispatcher.CheckEntry(0x00469A30u, ctx, ram)) return;
    // The 112-byte frame holds r31 at 0 and six 16-byte save slots at 16..96. The return label
    // reloads them from the same offsets, so both places must change together.
    ctx->SetS32(29, ctx->GetS32(29) + -112);  // addiu $r29, $r29, -112
    ctx->SetS32(4, (int)ctx->GetU32(4) << 16);  // sll $r4, $r4, 16
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));  // sqc2 vf19, 48($r29)
    ctx->SetS32(5, (int)ctx->GetU32(5) << 16);  // sll $r5, $r5, 16
    ctx->SetS32(19, ctx->GetS32(4) >> 16);  // sra $r19, $r4, 16
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));  // sqc2 vf18, 64($r29)
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));  // sqc2 vf20, 32($r29)
    ctx->SetS32(6, (int)ctx->GetU32(6) << 16);  // sll $r6, $r6, 16
    // The index is masked to 16 bits before the unsigned compare. A negative index such as -1
    // becomes 65535 and is rejected.
    ctx->SetU64(2, ctx->GetU64(19) & (ulong)65535ul);  // andi $r2, $r19, 65535
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));  // sqc2 vf16, 96($r29)
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));  // sqc2 vf17, 80($r29)
    ctx->SetS32(18, ctx->GetS32(5) >> 16);  // sra $r18, $r5, 16
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));  // sqc2 vf21, 16($r29)
    ctx->SetS32(20, ctx->GetS32(6) >> 16);  // sra $r20, $r6, 16
    { ctx->SetU64(2, unchecked(ctx->GetU64(2) < (ulong)48ul ? (ulong)1 : (ulong)0)); }  // sltiu $r2, $r2, 48
    { bool _likely = ctx->GetU64(2) == ctx->GetU64(0);
    // This store sits in the branch delay slot, so it runs on both paths. The early -1 exit still
    // reloads a valid r31.
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $r31, 0($r29)
    if (_likely) {  // beq $r2, $r0, 0x00469AB8
        ctx->SetS32(4, 5242880);  // lui $r4, 80
        ctx->SetU64(31, (ulong)4627072ul);  // jal 0x00484B68
        // The argument is finished after the return address is set but before the call, matching
        // the delay slot. sub_00484B68 must see the full r4.
        ctx->SetS32(4, ctx->GetS32(4) + 31472);  // addiu $r4, $r4, 31472
        sub_00484B68(ctx, ram);
        ctx->SetS32(4, 5242880);  // lui $r4, 80
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));  // addu $r5, $r19, $r0
        ctx->SetU64(31, (ulong)4627088ul);  // jal 0x00484B68
        ctx->SetS32(4, ctx->GetS32(4) + 31520);  // addiu $r4, $r4, 31520
        sub_00484B68(ctx, ram);
        ctx->SetS32(2, -1);  // addiu $r2, $r0, -1
        goto L_00469A30_ret; } }  // j 0x00469E54
    // Only reached after the index check, so every sub_0046B210 call here is followed by the
    // sub_0046B248 call before the return.
    ctx->SetU64(31, (ulong)4627104ul);  // jal 0x0046B210
    sub_0046B210(ctx, ram);
    ctx->SetS32(2, 4849664);  // lui $r2, 74
    ctx->SetS32(3, (int)ctx->GetU32(19) << 2);  // sll $r3, $r19, 2
    ctx->SetS32(2, ctx->GetS32(2) + 18376);  // addiu $r2, $r2, 18376
    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));  // addu $r3, $r3, $r2
    // Reads the word for this index: index*4 from 0x4A0000+18376. Example: index 5 reads offset
    // 20.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));  // lw $r3, 0($r3)
    { bool _likely = ctx->GetU64(3) == ctx->GetU64(0);
    // Executes on both paths. Only the nonzero path uses it: the word's upper 16 bits form a
    // 1-based slot number.
    ctx->SetS32(16, ctx->GetS32(3) >> 16);  // sra $r16, $r3, 16
    if (_likely) {  // beq $r3, $r0, 0x00469B1C
        ctx->SetS32(2, 5963776);  // lui $r2, 91
        ctx->SetS32(3, 5963776);  // lui $r3, 91
        // A zero word stores both values unchanged in the two result words at 0x5B0000-30968 and
        // -30964.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294948328u, ctx->GetU32(18));  // sw $r18, -30968($r2)
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));  // addu $r21, $r2, $r0
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294948332u, ctx->GetU32(20));  // sw $r20, -30964($r3)
        goto L_00469AF4; } }  // j 0x00469AF4
    ctx->SetS32(17, 4849664);  // lui $r17, 74
    ctx->SetS32(16, ctx->GetS32(16) + -1);  // addiu $r16, $r16, -1
    ctx->SetS32(3, 4849664);  // lui $r3, 74
    // Slot number minus one, times two, gives a halfword offset. Example: upper half 3 gives slot
    // 2, byte offset 4.
    ctx->SetS32(16, (int)ctx->GetU32(16) << 1);  // sll $r16, $r16, 1
    ctx->SetS32(3, ctx->GetS32(3) + 18760);  // addiu $r3, $r3, 18760
    ctx->SetS32(17, ctx->GetS32(17) + 18280);  // addiu $r17, $r17, 18280
    ctx->SetS32(2, (int)ctx->GetU32(19) << 1);  // sll $r2, $r19, 1
    ctx->SetS32(5, 4849664);  // lui $r5, 74
    ctx->SetS32(17, ctx->GetS32(2) + ctx->GetS32(17));  // addu $r17, $r2, $r17
    ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(3));  // addu $r3, $r16, $r3
    ctx->SetS32(5, ctx->GetS32(5) + 18184);  // addiu $r5, $r5, 18184
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));  // lh $r4, 0($r3)
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));  // addu $r2, $r2, $r5
    // The two values are also kept per index, at 18184 and 18280 plus index*2.
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(18));  // sh $r18, 0($r2)
    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));  // addu $r5, $r18, $r0
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17), (ushort)ctx->GetU32(20));  // sh $r20, 0($r17)
    ctx->SetU64(31, (ulong)4627228ul);  // jal 0x0046AE28
    // r18 is overwritten here, after r5 has taken its value. The queued value is reloaded later
    // from -30968.
    ctx->SetS32(18, 5963776);  // lui $r18, 91
    sub_0046AE28(ctx, ram);
    ctx->SetU64(21, ctx->GetU64(18) + ctx->GetU64(0));  // addu $r21, $r18, $r0
    ctx->SetS32(3, 4849664);  // lui $r3, 74
    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));  // lh $r5, 0($r17)
    ctx->SetS32(3, ctx->GetS32(3) + 18768);  // addiu $r3, $r3, 18768
    // The first result replaces the raw value. Only the low halfword is read back later, since lh
    // at this address picks the low 16 bits on this little-endian console.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4294948328u, ctx->GetU32(2));  // sw $r2, -30968($r18)
    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));  // addu $r16, $r16, $r3
    ctx->SetU64(31, (ulong)4627260ul);  // jal 0x0046AE28
    // r16 now points into the 18768 table, 8 bytes past the 18760 base used for the first call.
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));  // lh $r4, 0($r16)
    sub_0046AE28(ctx, ram);
    ctx->SetS32(3, 5963776);  // lui $r3, 91
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294948332u, ctx->GetU32(2));  // sw $r2, -30964($r3)
L_00469AF4:  // 0x00469AF4
    ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));  // addu $r17, $r3, $r0
    ctx->SetS32(16, 4849664);  // lui $r16, 74
    ctx->SetS32(2, -1);  // addiu $r2, $r0, -1
    // A word of -1 at 18780 means no command is open. This routine claims it with 96 and resets
    // the queue count at 18776. If another value is already there, three diagnostics print and the
    // halfwords are still appended at the current count.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18780u));  // lw $r3, 18780($r16)
    { bool _likely = ctx->GetU64(3) == ctx->GetU64(2);
    ctx->SetS32(4, 5242880);  // lui $r4, 80
    if (!_likely) {  // beq $r3, $r2, 0x00469BA8
        ctx->SetU64(31, (ulong)4627300ul);  // jal 0x00484B68
        ctx->SetS32(4, ctx->GetS32(4) + 26664);  // addiu $r4, $r4, 26664
        sub_00484B68(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 18780u));  // lw $r5, 18780($r16)
        ctx->SetS32(4, 5242880);  // lui $r4, 80
        ctx->SetU64(31, (ulong)4627316ul);  // jal 0x00484B68
        ctx->SetS32(4, ctx->GetS32(4) + 26704);  // addiu $r4, $r4, 26704
        sub_00484B68(ctx, ram);
        ctx->SetS32(4, 5242880);  // lui $r4, 80
        ctx->SetU64(31, (ulong)4627328ul);  // jal 0x00484B68
        ctx->SetS32(4, ctx->GetS32(4) + 26744);  // addiu $r4, $r4, 26744
        sub_00484B68(ctx, ram);
        ctx->SetS32(2, 4849664);  // lui $r2, 74
        goto L_00469B54; } }  // j 0x00469B54
    ctx->SetS32(3, 4849664);  // lui $r3, 74
    ctx->SetS32(2, 96);  // addiu $r2, $r0, 96
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 18780u, ctx->GetU32(2));  // sw $r2, 18780($r16)
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 18776u, ctx->GetU32(0));  // sw $r0, 18776($r3)
    ctx->SetS32(2, 4849664);  // lui $r2, 74
L_00469B54:  // 0x00469B54
    ctx->SetS32(4, 1);  // addiu $r4, $r0, 1
    // A halfword of 1 at 18072 suppresses each append and prints two diagnostics instead. The flag
    // is re-read before every one of the three appends.
    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18072u));  // lh $r3, 18072($r2)
    { bool _likely = ctx->GetU64(3) == ctx->GetU64(4);
    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // addu $r16, $r2, $r0
    if (_likely) {  // beq $r3, $r4, 0x00469C2C
        ctx->SetS32(4, 5242880);  // lui $r4, 80
        ctx->SetU64(31, (ulong)4627384ul);  // jal 0x00484B68
        ctx->SetS32(4, ctx->GetS32(4) + 27080);  // addiu $r4, $r4, 27080
        sub_00484B68(ctx, ram);
        ctx->SetS32(4, 5242880);  // lui $r4, 80
        ctx->SetU64(31, (ulong)4627396ul);  // jal 0x00484B68
        ctx->SetS32(4, ctx->GetS32(4) + 27104);  // addiu $r4, $r4, 27104
        sub_00484B68(ctx, ram);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072u));  // lh $r3, 18072($r16)
        goto L_00469C54; } }  // j 0x00469C54
    ctx->SetS32(5, 4849664);  // lui $r5, 74
    ctx->SetS32(3, 5963776);  // lui $r3, 91
    // Append: the entry goes to 0x5B0000-26048 plus count*2, then the count is incremented and
    // written back. Example: count 3 writes offset 6 and stores 4.
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776u));  // lw $r4, 18776($r5)
    ctx->SetS32(3, ctx->GetS32(3) + -26048);  // addiu $r3, $r3, -26048
    ctx->SetS32(2, (int)ctx->GetU32(4) << 1);  // sll $r2, $r4, 1
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));  // addu $r2, $r2, $r3
    ctx->SetS32(4, ctx->GetS32(4) + 1);  // addiu $r4, $r4, 1
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(19));  // sh $r19, 0($r2)
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776u, ctx->GetU32(4));  // sw $r4, 18776($r5)
    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072u));  // lh $r3, 18072($r16)
L_00469C54:  // 0x00469C54
    ctx->SetS32(2, 1);  // addiu $r2, $r0, 1
    { bool _likely = ctx->GetU64(3) == ctx->GetU64(2);
    // Loaded in the delay slot, so it is read whether or not this append is skipped.
    ctx->SetS32(18, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 4294948328u));  // lh $r18, -30968($r21)
    if (_likely) {  // beq $r3, $r2, 0x00469D24
        ctx->SetS32(4, 5242880);  // lui $r4, 80
        ctx->SetU64(31, (ulong)4627468ul);  // jal 0x00484B68
        ctx->SetS32(4, ctx->GetS32(4) + 27080);  // addiu $r4, $r4, 27080
        sub_00484B68(ctx, ram);
        ctx->SetS32(4, 5242880);  // lui $r4, 80
        ctx->SetU64(31, (ulong)4627480ul);  // jal 0x00484B68
        ctx->SetS32(4, ctx->GetS32(4) + 27104);  // addiu $r4, $r4, 27104
        sub_00484B68(ctx, ram);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072u));  // lh $r3, 18072($r16)
        goto L_00469D4C; } }  // j 0x00469D4C
    ctx->SetS32(5, 4849664);  // lui $r5, 74
    ctx->SetS32(3, 5963776);  // lui $r3, 91
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776u));  // lw $r4, 18776($r5)
    ctx->SetS32(3, ctx->GetS32(3) + -26048);  // addiu $r3, $r3, -26048
    ctx->SetS32(2, (int)ctx->GetU32(4) << 1);  // sll $r2, $r4, 1
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));  // addu $r2, $r2, $r3
    ctx->SetS32(4, ctx->GetS32(4) + 1);  // addiu $r4, $r4, 1
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(18));  // sh $r18, 0($r2)
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776u, ctx->GetU32(4));  // sw $r4, 18776($r5)
    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072u));  // lh $r3, 18072($r16)
L_00469D4C:  // 0x00469D4C
    ctx->SetS32(2, 1);  // addiu $r2, $r0, 1
    { bool _likely = ctx->GetU64(3) == ctx->GetU64(2);
    ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 4294948332u));  // lh $r6, -30964($r17)
    if (_likely) {  // beq $r3, $r2, 0x00469E14
        ctx->SetS32(4, 5242880);  // lui $r4, 80
        ctx->SetU64(31, (ulong)4627552ul);  // jal 0x00484B68
        ctx->SetS32(4, ctx->GetS32(4) + 27080);  // addiu $r4, $r4, 27080
        sub_00484B68(ctx, ram);
        ctx->SetS32(4, 5242880);  // lui $r4, 80
        ctx->SetU64(31, (ulong)4627564ul);  // jal 0x00484B68
        ctx->SetS32(4, ctx->GetS32(4) + 27104);  // addiu $r4, $r4, 27104
        sub_00484B68(ctx, ram);
        goto L_00469E38; } }  // j 0x00469E38
    ctx->SetS32(5, 4849664);  // lui $r5, 74
    ctx->SetS32(3, 5963776);  // lui $r3, 91
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776u));  // lw $r4, 18776($r5)
    ctx->SetS32(3, ctx->GetS32(3) + -26048);  // addiu $r3, $r3, -26048
    ctx->SetS32(2, (int)ctx->GetU32(4) << 1);  // sll $r2, $r4, 1
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));  // addu $r2, $r2, $r3
    ctx->SetS32(4, ctx->GetS32(4) + 1);  // addiu $r4, $r4, 1
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6));  // sh $r6, 0($r2)
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776u, ctx->GetU32(4));  // sw $r4, 18776($r5)
L_00469E38:  // 0x00469E38
    ctx->SetU64(31, (ulong)4627616ul);  // jal 0x004648D8
    sub_004648D8(ctx, ram);
    ctx->SetU64(31, (ulong)4627624ul);  // jal 0x0046B248
    sub_0046B248(ctx, ram);
    // Success returns 0. Only the index check returns -1.
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // addu $r2, $r0, $r0
L_00469A30_ret:  // 0x00469E54
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));  // lqc2 vf16, 96($r29)
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));  // lqc2 vf17, 80($r29)
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));  // lqc2 vf18, 64($r29)
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));  // lqc2 vf19, 48($r29)
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));  // lqc2 vf20, 32($r29)
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));  // lqc2 vf21, 16($r29)
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld $r31, 0($r29)
    ctx->SetS32(29, ctx->GetS32(29) + 112);  // addiu $r29, $r29, 112
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
    /// <summary>MIPS address: 0x00469CE0</summary>
    public static void sub_00469CE0(CpuContext* ctx, byte* ram)
{
    // Takes an index in r4 and a value in r5. The index must be below the word at 0x4A0000+18028,
    // and the value must be 0..256. A failed check prints three diagnostics and returns -1.
    // Otherwise the value is recorded and two halfwords are queued. Returns 0 on success.
    if (RuntimeDispatcher.CheckEntry(0x00469CE0u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -64);  // addiu $r29, $r29, -64
    ctx->SetS32(3, 4849664);  // lui $r3, 74
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));  // sqc2 vf16, 48($r29)
    // The compare is unsigned on the full register. A negative index counts as huge and fails, and
    // a limit of 0 rejects every index.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 18028u));  // lw $r2, 18028($r3)
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // addu $r16, $r4, $r0
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));  // sqc2 vf18, 16($r29)
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));  // sqc2 vf17, 32($r29)
    ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));  // addu $r18, $r5, $r0
    { ctx->SetU64(2, unchecked(ctx->GetU64(16) < ctx->GetU64(2) ? (ulong)1 : (ulong)0)); }  // sltu $r2, $r16, $r2
    { bool _likely = ctx->GetU64(2) == ctx->GetU64(0);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  // sd $r31, 0($r29)
    if (_likely) {  // beq $r2, $r0, 0x00469D9C
        ctx->SetS32(4, 5242880);  // lui $r4, 80
        ctx->SetU64(31, (ulong)4627736ul);  // jal 0x00484B68
        ctx->SetS32(4, ctx->GetS32(4) + 32064);  // addiu $r4, $r4, 32064
        sub_00484B68(ctx, ram);
        ctx->SetS32(4, 5242880);  // lui $r4, 80
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // addu $r5, $r16, $r0
        ctx->SetU64(31, (ulong)4627752ul);  // jal 0x00484B68
        ctx->SetS32(4, ctx->GetS32(4) + 28552);  // addiu $r4, $r4, 28552
        sub_00484B68(ctx, ram);
        ctx->SetS32(4, 5242880);  // lui $r4, 80
        // Both failure paths end at L_00469D9C, which prints once more with whatever r4 was set
        // to: 27328 here, 32152 on the value path.
        ctx->SetS32(4, ctx->GetS32(4) + 27328);  // addiu $r4, $r4, 27328
        goto L_00469D9C; } }  // j 0x00469D9C
    { ctx->SetU64(2, unchecked(ctx->GetU64(18) < (ulong)257ul ? (ulong)1 : (ulong)0)); }  // sltiu $r2, $r18, 257
    { bool _likely = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetS32(4, 5242880);  // lui $r4, 80
    if (!_likely) goto L_00469DAC; }  // bne $r2, $r0, 0x00469DAC
    ctx->SetU64(31, (ulong)4627784ul);  // jal 0x00484B68
    ctx->SetS32(4, ctx->GetS32(4) + 32064);  // addiu $r4, $r4, 32064
    sub_00484B68(ctx, ram);
    ctx->SetS32(4, 5242880);  // lui $r4, 80
    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));  // addu $r5, $r18, $r0
    ctx->SetU64(31, (ulong)4627800ul);  // jal 0x00484B68
    ctx->SetS32(4, ctx->GetS32(4) + 32104);  // addiu $r4, $r4, 32104
    sub_00484B68(ctx, ram);
    ctx->SetS32(4, 5242880);  // lui $r4, 80
    ctx->SetS32(4, ctx->GetS32(4) + 32152);  // addiu $r4, $r4, 32152
L_00469D9C:  // 0x00469D9C
    ctx->SetU64(31, (ulong)4627816ul);  // jal 0x00484B68
    sub_00484B68(ctx, ram);
    ctx->SetS32(2, -1);  // addiu $r2, $r0, -1
    goto L_00469CE0_ret;  // j 0x0046A064
L_00469DAC:  // 0x00469DAC
    ctx->SetU64(31, (ulong)4627832ul);  // jal 0x0046B210
    ctx->SetS32(17, 4849664);  // lui $r17, 74
    sub_0046B210(ctx, ram);
    ctx->SetS32(2, 4849664);  // lui $r2, 74
    ctx->SetS32(3, (int)ctx->GetU32(16) << 1);  // sll $r3, $r16, 1
    ctx->SetS32(2, ctx->GetS32(2) + 17080);  // addiu $r2, $r2, 17080
    // With the value at most 256, bits 9..15 are clear, so bit 15 never merges with it. Example:
    // 256 is stored as 0x8100 at 17080 plus index*2.
    ctx->SetU64(4, ctx->GetU64(18) | (ulong)32768ul);  // ori $r4, $r18, 32768
    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));  // addu $r3, $r3, $r2
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 18780u));  // lw $r5, 18780($r17)
    ctx->SetS32(2, -1);  // addiu $r2, $r0, -1
    { bool _likely = ctx->GetU64(5) == ctx->GetU64(2);
    // The store sits in the delay slot, so it is written before the open-command check, whatever
    // that check finds.
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(4));  // sh $r4, 0($r3)
    if (!_likely) {  // beq $r5, $r2, 0x00469E58
        ctx->SetS32(4, 5242880);  // lui $r4, 80
        ctx->SetU64(31, (ulong)4627880ul);  // jal 0x00484B68
        ctx->SetS32(4, ctx->GetS32(4) + 26664);  // addiu $r4, $r4, 26664
        sub_00484B68(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 18780u));  // lw $r5, 18780($r17)
        ctx->SetS32(4, 5242880);  // lui $r4, 80
        ctx->SetU64(31, (ulong)4627896ul);  // jal 0x00484B68
        ctx->SetS32(4, ctx->GetS32(4) + 26704);  // addiu $r4, $r4, 26704
        sub_00484B68(ctx, ram);
        ctx->SetS32(4, 5242880);  // lui $r4, 80
        ctx->SetU64(31, (ulong)4627908ul);  // jal 0x00484B68
        ctx->SetS32(4, ctx->GetS32(4) + 26744);  // addiu $r4, $r4, 26744
        sub_00484B68(ctx, ram);
        ctx->SetS32(2, (int)ctx->GetU32(16) << 16);  // sll $r2, $r16, 16
        goto L_00469E5C; } }  // j 0x00469E5C
    ctx->SetS32(3, 4849664);  // lui $r3, 74
    // This routine claims the command word with 100, where sub_00469A30 uses 96. The queue count
    // is reset the same way.
    ctx->SetS32(2, 100);  // addiu $r2, $r0, 100
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 18780u, ctx->GetU32(2));  // sw $r2, 18780($r17)
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 18776u, ctx->GetU32(0));  // sw $r0, 18776($r3)
    // Shifting left then right by 16 queues only the index's low 16 bits, sign-extended. Example:
    // 0x12345 is queued as 0x2345.
    ctx->SetS32(2, (int)ctx->GetU32(16) << 16);  // sll $r2, $r16, 16
L_00469E5C:  // 0x00469E5C
    ctx->SetS32(4, 4849664);  // lui $r4, 74
    ctx->SetS32(6, ctx->GetS32(2) >> 16);  // sra $r6, $r2, 16
    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 18072u));  // lh $r3, 18072($r4)
    ctx->SetS32(2, 1);  // addiu $r2, $r0, 1
    { bool _likely = ctx->GetU64(3) == ctx->GetU64(2);
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));  // addu $r16, $r4, $r0
    if (_likely) {  // beq $r3, $r2, 0x00469F2C
        ctx->SetS32(4, 5242880);  // lui $r4, 80
        ctx->SetU64(31, (ulong)4627972ul);  // jal 0x00484B68
        ctx->SetS32(4, ctx->GetS32(4) + 27080);  // addiu $r4, $r4, 27080
        sub_00484B68(ctx, ram);
        ctx->SetS32(4, 5242880);  // lui $r4, 80
        ctx->SetU64(31, (ulong)4627984ul);  // jal 0x00484B68
        ctx->SetS32(4, ctx->GetS32(4) + 27104);  // addiu $r4, $r4, 27104
        sub_00484B68(ctx, ram);
        ctx->SetS32(2, (int)ctx->GetU32(18) << 16);  // sll $r2, $r18, 16
        goto L_00469F5C; } }  // j 0x00469F5C
    ctx->SetS32(5, 4849664);  // lui $r5, 74
    ctx->SetS32(3, 5963776);  // lui $r3, 91
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776u));  // lw $r4, 18776($r5)
    ctx->SetS32(3, ctx->GetS32(3) + -26048);  // addiu $r3, $r3, -26048
    ctx->SetS32(2, (int)ctx->GetU32(4) << 1);  // sll $r2, $r4, 1
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));  // addu $r2, $r2, $r3
    ctx->SetS32(4, ctx->GetS32(4) + 1);  // addiu $r4, $r4, 1
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6));  // sh $r6, 0($r2)
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776u, ctx->GetU32(4));  // sw $r4, 18776($r5)
    // The value is at most 256, so the same shift pair leaves it unchanged.
    ctx->SetS32(2, (int)ctx->GetU32(18) << 16);  // sll $r2, $r18, 16
L_00469F5C:  // 0x00469F5C
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 18072u));  // lh $r4, 18072($r16)
    ctx->SetS32(3, 1);  // addiu $r3, $r0, 1
    { bool _likely = ctx->GetU64(4) == ctx->GetU64(3);
    ctx->SetS32(6, ctx->GetS32(2) >> 16);  // sra $r6, $r2, 16
    if (_likely) {  // beq $r4, $r3, 0x0046A01C
        ctx->SetS32(4, 5242880);  // lui $r4, 80
        ctx->SetU64(31, (ulong)4628060ul);  // jal 0x00484B68
        ctx->SetS32(4, ctx->GetS32(4) + 27080);  // addiu $r4, $r4, 27080
        sub_00484B68(ctx, ram);
        ctx->SetS32(4, 5242880);  // lui $r4, 80
        ctx->SetU64(31, (ulong)4628072ul);  // jal 0x00484B68
        ctx->SetS32(4, ctx->GetS32(4) + 27104);  // addiu $r4, $r4, 27104
        sub_00484B68(ctx, ram);
        goto L_0046A044; } }  // j 0x0046A044
    ctx->SetS32(5, 4849664);  // lui $r5, 74
    ctx->SetS32(3, 5963776);  // lui $r3, 91
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 18776u));  // lw $r4, 18776($r5)
    ctx->SetS32(3, ctx->GetS32(3) + -26048);  // addiu $r3, $r3, -26048
    ctx->SetS32(2, (int)ctx->GetU32(4) << 1);  // sll $r2, $r4, 1
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));  // addu $r2, $r2, $r3
    ctx->SetS32(4, ctx->GetS32(4) + 1);  // addiu $r4, $r4, 1
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(2), (ushort)ctx->GetU32(6));  // sh $r6, 0($r2)
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 18776u, ctx->GetU32(4));  // sw $r4, 18776($r5)
L_0046A044:  // 0x0046A044
    ctx->SetU64(31, (ulong)4628124ul);  // jal 0x004648D8
    sub_004648D8(ctx, ram);
    ctx->SetU64(31, (ulong)4628132ul);  // jal 0x0046B248
    sub_0046B248(ctx, ram);
    // Success returns 0, after the sub_0046B248 call that pairs with the earlier sub_0046B210
    // call.
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));  // addu $r2, $r0, $r0
L_00469CE0_ret:  // 0x0046A064
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));  // lqc2 vf16, 48($r29)
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));  // lqc2 vf17, 32($r29)
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));  // lqc2 vf18, 16($r29)
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));  // ld $r31, 0($r29)
    ctx->SetS32(29, ctx->GetS32(29) + 64);  // addiu $r29, $r29, 64
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}

using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// PS2 MIPS function implementations — machine generated from guest binary.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Walks a row of signed byte slots that starts 4 bytes past the pointer passed in $a0. The row
    /// holds three sections, and their entry slots sit at offsets $s4, $s4+1 and $s4+2. A slot only
    /// ever moves 0 to 1, 1 to 2, or 2 to 3. At most one slot goes from 2 to 3 per call, because
    /// every such step jumps straight to L1. The status comes back in $v0: 0 when nothing was
    /// finished, otherwise the code set just before the jump (20, 22, 24, 25, 30, 36, 58 to 62, 64
    /// to 66 or 109).
    /// </summary>
    public static unsafe void sub_001F03D0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry, the method returns before the frame is built, so
        // none of the saves or writes below happen.
        if (RuntimeDispatcher.CheckEntry(0x001F03D0, ctx, ram)) return;
        // The 176-byte frame holds a 32-bit local at offset 0, $ra at 16, and nine 128-bit
        // registers from 32 up to 160 + 16 = 176. The restores after L1 must use the same offsets.
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)(-176))));  // addiu $sp, $sp, -176
        // $a1 = 11 and, a few lines down, $a0 = 1 are the arguments to sub_001EFB40. They are
        // interleaved with the saves but must be in place before that call.
        ctx->SetS32(5, (int)((uint)(ctx->GetS32(0) | 11)));  // ori $a1, $zero, 11
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(144))), ctx->GetVec(17));  // sq $s1, 144($sp)
        // $s1 must copy the incoming $a0 before the argument setup below overwrites $a0 with 1.
        // Adding $zero leaves all 64 bits unchanged.
        ctx->SetU64(17, (ulong)((ctx->GetS64(4) + ctx->GetS64(0))));  // move $s1, $a0
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(160))), ctx->GetVec(16));  // sq $s0, 160($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(96))), ctx->GetVec(20));  // sq $s4, 96($sp)
        ctx->SetS32(4, (int)((uint)(ctx->GetS32(0) | 1)));  // ori $a0, $zero, 1
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(48))), ctx->GetVec(23));  // sq $s7, 48($sp)
        ctx->SetS32(16, (int)(ctx->GetU32(17) + unchecked((uint)(4))));  // addiu $s0, $s1, 4
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(128))), ctx->GetVec(18));  // sq $s2, 128($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(112))), ctx->GetVec(19));  // sq $s3, 112($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(80))), ctx->GetVec(21));  // sq $s5, 80($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(64))), ctx->GetVec(22));  // sq $s6, 64($sp)
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(32))), ctx->GetVec(30));  // sq $fp, 32($sp)
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(16))), ctx->GetU64(31));  // sd $ra, 16($sp)
        // Before each call $ra is set to the address just past the call and its delay slot, as jal
        // would set it.
        ctx->SetU64(31, 2032660u);  // jal 0x1efb40
        // This runs before the call, as the jal's delay slot. $s7 starts at 1 and is afterwards
        // only ever cleared. The final write at the end depends on it.
        ctx->SetS32(23, (int)((uint)(ctx->GetS32(0) | 1)));  // ori $s7, $zero, 1
        // The result, kept in $s4, is used as a byte offset from $s0 into the row.
        sub_001EFB40(ctx, ram);
        ctx->SetU64(20, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $s4, $v0
        ctx->SetS32(3, (int)(ctx->GetU32(16) + ctx->GetU32(20)));  // addu $v1, $s0, $s4
        ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3))));  // lb $v0, 0($v1)
        // The test must capture the loaded byte before the next line reuses $v0. Moved below it,
        // the test would compare the row pointer instead.
        bool cond_2032676 = ((ctx->GetS64(2) != ctx->GetS64(0)));
        ctx->SetS32(2, (int)(ctx->GetU32(17) + unchecked((uint)(4))));  // addiu $v0, $s1, 4
        // A zero entry slot is opened. It becomes 1 and slot +2 becomes 1 as well; slot +1 becomes
        // 1 only when sub_00205AA0 returns 2 or more. These three bytes are the entry slots of
        // sections A, B and C.
        if (!cond_2032676)
        {
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 0), (byte)(ctx->GetU32(23)));  // sb $s7, 0($v1)
            ctx->SetS32(2, (int)(ctx->GetS32(0) | 5308416));  // lui $v0, 81
            ctx->SetU64(31, 2032696u);  // jal 0x205aa0
            // The effective address is 0x510000 - 22868 = 0x50A6AC. The same word is read again
            // before the second sub_00205AA0 call in section B.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)(-22868))))));  // lw $a0, -22868($v0)
            sub_00205AA0(ctx, ram);
            // $v0 becomes 1 when the signed result is below 2, so slot +1 is written only for
            // results of 2 or more.
            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 2 ? 1 : 0)));  // slti $v0, $v0, 2
            bool cond_2032716 = ((ctx->GetS64(2) != ctx->GetS64(0)));
            ctx->SetS32(2, (int)(ctx->GetU32(20) + ctx->GetU32(16)));  // addu $v0,$s4,$s0
            if (!cond_2032716)
            {
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(2) + 1), (byte)(ctx->GetU32(23)));  // sb $s7, 1($v0)
                ctx->SetS32(2, (int)(ctx->GetU32(20) + ctx->GetU32(16)));  // addu $v0,$s4,$s0
            }
            ctx->SetS32(4, (int)(ctx->GetS32(0) | 5308416));  // lui $a0, 81
            // Slot +2 is opened whatever sub_00205AA0 returned.
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(2) + 2), (byte)(ctx->GetU32(23)));  // sb $s7, 2($v0)
            // 0x510000 + 20136 = 0x514EA8 holds a pointer. The word at offset 60 of its target is
            // tested here and again when slot $s1+2 of section A is promoted.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + unchecked((uint)(20136))))));  // lw $v1, 20136($a0)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 60))));  // lw $v0, 60($v1)
            // While that field is below 2, the method stops with status 20. The freshly opened
            // slots are left at 1 and no section runs.
            ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 2 ? 1 : 0)));  // slti $v0, $v0, 2
            bool cond_2032788 = ((ctx->GetS64(2) != ctx->GetS64(0)));
            // This executes on both outcomes. $s0 = 0x490000 is the base for the cached word at
            // 0x490000 + 10540 = 0x49292C.
            ctx->SetS32(16, (int)(ctx->GetS32(0) | 4784128));  // lui $s0, 73
            if (cond_2032788)
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $v0, 10540($s0)
                bool cond_2032812 = ((ctx->GetS64(2) != ctx->GetS64(0)));
                // $a0 is loaded together with $v0 so that, when the cached word is already set, it
                // is the argument to sub_002737C8 without a reload.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $a0, 10540($s0)
                // The word at 0x49292C is filled once. When it is zero, sub_003C03B0(140) is
                // called, its result is passed to sub_00273678, and that result is stored. Every
                // later visit, here and in the blocks below, reuses the stored word.
                if (!cond_2032812)
                {
                    ctx->SetU64(31, 2032764u);  // jal 0x3c03b0
                    ctx->SetS32(4, (int)((uint)(ctx->GetS32(0) | 140)));  // ori $a0, $zero, 140
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 2032772u);  // jal 0x273678
                    ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                    sub_00273678(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))), (ctx->GetU32(2)));  // sw $v0, 10540($s0)
                    // The reload is needed because the call above left the new value only in $v0
                    // and in memory.
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $a0, 10540($s0)
                }
                ctx->SetS32(5, (int)(ctx->GetS32(0) | unchecked((uint)(-61800448))));  // lui $a1, 0xfc51
                ctx->SetU64(31, 2032792u);  // jal 0x2737c8
                // This ori sits in the jal's delay slot, so it must stay ahead of the call. $a1
                // arrives as 0xFC510000 | 2759 = 0xFC510AC7.
                ctx->SetU64(5, (ctx->GetU64(5) | 2759));  // ori $a1, $a1, 2759
                sub_002737C8(ctx, ram);
                int next_pc_2032808 = 1;
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 20));  // ori $v0, $zero, 20
                // next_pc is always 1, so this jump is unconditional.
                if (next_pc_2032808 != 0) { goto L1; }
            }
            // This restores $v0 to the row start, since the slti overwrote it. The merge below
            // copies $v0 into $s2.
            ctx->SetS32(2, (int)(ctx->GetU32(17) + unchecked((uint)(4))));  // addiu $v0, $s1, 4
        }
        // Both paths arrive with $v0 = row start, and $s2 keeps it for the rest of the method.
        ctx->SetS32(3, (int)(ctx->GetS32(0) | 1));  // ori $v1, $zero, 1
        ctx->SetU64(18, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $s2, $v0
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(20)));  // addu $v0, $v0, $s4
        ctx->SetS32(16, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))));  // lb $s0, 0($v0)
        bool cond_2032832 = ((ctx->GetS64(16) != ctx->GetS64(3)));
        // 12 is the id used by section B's closing step. It reaches the stack word at offset 0
        // whether section A runs or not.
        ctx->SetS32(2, (int)(ctx->GetS32(0) | 12));  // ori $v0, $zero, 12
        if (!cond_2032832)
        {
            // Section A: sub_001EFB40(2, 111) gives the offset of its first detail slot. $s1 keeps
            // that offset and advances by one per slot.
            ctx->SetS32(4, (int)(ctx->GetS32(0) | 2));  // ori $a0, $zero, 2
            ctx->SetU64(31, 2032840u);  // jal 0x1efb40
            ctx->SetS32(5, (int)(ctx->GetS32(0) | 111));  // ori $a1, $zero, 111
            sub_001EFB40(ctx, ram);
            ctx->SetU64(17, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $s1, $v0
            // $a3 = 2 and, further down, $a2 = 3 stay live as comparison constants for the whole
            // section. They survive the calls only because every branch that calls out ends in a
            // jump to L1.
            ctx->SetS32(7, (int)(ctx->GetS32(0) | 2));  // ori $a3, $zero, 2
            ctx->SetS32(2, (int)(ctx->GetU32(18) + ctx->GetU32(17)));  // addu $v0, $s2, $s1
            ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))));  // lb $v0, 0($v0)
            bool cond_2032856 = ((ctx->GetS64(2) != ctx->GetS64(7)));
            // $s3 means that every detail slot so far read 3. Any slot found not equal to 3 clears
            // it together with $s7.
            ctx->SetS32(19, (int)(ctx->GetS32(0) | 1));  // ori $s3, $zero, 1
            // A slot at 2 is finished here. sub_001DDD08's result and the id 111 go to
            // sub_001B47A0, and the slot is written 3 whatever that call returns.
            if (!cond_2032856)
            {
                ctx->SetU64(31, 2032872u);  // jal 0x1ddd08
                sub_001DDD08(ctx, ram);
                ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                ctx->SetS32(5, (int)(ctx->GetS32(0) | 111));  // ori $a1, $zero, 111
                ctx->SetU64(31, 2032888u);  // jal 0x1b47a0
                ctx->SetU64(6, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $a2, $zero
                sub_001B47A0(ctx, ram);
                bool cond_2032896 = ((ctx->GetS64(2) != ctx->GetS64(0)));
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                // Only a zero result from sub_001B47A0 leads to the extra sub_002737C8 call. Its
                // $a1 = 0xF72F0000 | 2620 = 0xF72F0A3C is built in the delay slot, as above.
                if (!cond_2032896)
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(0) | 4784128));  // lui $s0, 73
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $v0, 10540($s0)
                    if (ctx->GetS64(2) == ctx->GetS64(0))
                    {
                        ctx->SetU64(31, 2032920u);  // jal 0x3c03b0
                        ctx->SetS32(4, (int)(ctx->GetS32(0) | 140));  // ori $a0, $zero, 140
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 2032928u);  // jal 0x273678
                        ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))), (ctx->GetU32(2)));  // sw $v0, 10540($s0)
                    }
                    ctx->SetS32(5, (int)(ctx->GetS32(0) | unchecked((uint)(-147914752))));  // lui $a1, 0xf72f
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $a0, 10540($s0)
                    ctx->SetU64(31, 2032948u);  // jal 0x2737c8
                    ctx->SetU64(5, (ctx->GetU64(5) | 2620));  // ori $a1, $a1, 2620
                    sub_002737C8(ctx, ram);
                    // The call above returns in $v0, so 3 is set again before it is stored.
                    ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                }
                // The slot address is rebuilt because the calls do not preserve $v1.
                ctx->SetS32(3, (int)(ctx->GetU32(18) + ctx->GetU32(17)));  // addu $v1, $s2, $s1
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 0), (byte)(ctx->GetU32(2)));  // sb $v0, 0($v1)
                int next_pc_2032964 = 1;
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 22));  // ori $v0, $zero, 22
                // Unconditional: status 22 names slot $s1+0 of section A.
                if (next_pc_2032964 != 0) { goto L1; }
            }
            ctx->SetS32(6, (int)(ctx->GetS32(0) | 3));  // ori $a2, $zero, 3
            bool cond_2032968 = ((ctx->GetS64(2) != ctx->GetS64(6)));
            // This runs on both paths, as the branch delay slot, so $s1 now points at the next
            // slot.
            ctx->SetS32(17, (int)(ctx->GetS32(17) + unchecked((uint)(1))));  // addiu $s1, $s1, 1
            if (cond_2032968)
            {
                ctx->SetU64(19, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $s3, $zero
                ctx->SetU64(23, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $s7, $zero
            }
            ctx->SetS32(2, (int)(ctx->GetU32(18) + ctx->GetU32(17)));  // addu $v0, $s2, $s1
            ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))));  // lb $v0, 0($v0)
            // This is the same finishing step for slot $s1+1, with id 112 and status 24.
            if (ctx->GetS64(2) == ctx->GetS64(7))
            {
                ctx->SetU64(31, 2033012u);  // jal 0x1ddd08
                sub_001DDD08(ctx, ram);
                ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                ctx->SetS32(5, (int)(ctx->GetS32(0) | 112));  // ori $a1, $zero, 112
                ctx->SetU64(31, 2033028u);  // jal 0x1b47a0
                ctx->SetU64(6, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $a2, $zero
                sub_001B47A0(ctx, ram);
                bool cond_2033036 = ((ctx->GetS64(2) != ctx->GetS64(0)));
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                if (!cond_2033036)
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(0) | 4784128));  // lui $s0, 73
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $v0, 10540($s0)
                    if (ctx->GetS64(2) == ctx->GetS64(0))
                    {
                        ctx->SetU64(31, 2033060u);  // jal 0x3c03b0
                        ctx->SetS32(4, (int)(ctx->GetS32(0) | 140));  // ori $a0, $zero, 140
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 2033068u);  // jal 0x273678
                        ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))), (ctx->GetU32(2)));  // sw $v0, 10540($s0)
                    }
                    ctx->SetS32(5, (int)(ctx->GetS32(0) | unchecked((uint)(-147914752))));  // lui $a1, 0xf72f
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $a0, 10540($s0)
                    ctx->SetU64(31, 2033088u);  // jal 0x2737c8
                    ctx->SetU64(5, (ctx->GetU64(5) | 2620));  // ori $a1, $a1, 2620
                    sub_002737C8(ctx, ram);
                    ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                }
                ctx->SetS32(3, (int)(ctx->GetU32(18) + ctx->GetU32(17)));  // addu $v1, $s2, $s1
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 0), (byte)(ctx->GetU32(2)));  // sb $v0, 0($v1)
                int next_pc_2033076 = 1;
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 24));  // ori $v0, $zero, 24
                if (next_pc_2033076 != 0) { goto L1; }
            }
            // $v0 still holds the slot byte read above, because the match path never comes back
            // here.
            bool cond_2033080 = ((ctx->GetS64(2) != ctx->GetS64(6)));
            ctx->SetS32(17, (int)(ctx->GetS32(17) + unchecked((uint)(1))));  // addiu $s1, $s1, 1
            if (cond_2033080)
            {
                ctx->SetU64(19, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $s3, $zero
                ctx->SetU64(23, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $s7, $zero
            }
            // Slot $s1+2 is promoted from 1 to 2 when the field at offset 60 equals 3. $s0 still
            // holds the section's entry byte, which is 1 inside this branch, so the test is really
            // for 1. $a1 keeps the slot address for the store.
            ctx->SetS32(5, (int)(ctx->GetU32(18) + ctx->GetU32(17)));  // addu $a1, $s2, $s1
            ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5))));  // lb $v0, 0($a1)
            bool cond_2033104 = ((ctx->GetS64(2) != ctx->GetS64(16)));
            ctx->SetS32(3, (int)(ctx->GetU32(18) + ctx->GetU32(17)));  // addu $v1, $s2, $s1
            if (!cond_2033104)
            {
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 5308416));  // lui $v0, 81
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)(20136))))));  // lw $v1, 20136($v0)
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 60))));  // lw $a0, 60($v1)
                if (ctx->GetS64(4) == ctx->GetS64(6))
                {
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(5) + 0), (byte)(ctx->GetU32(7)));  // sb $a3, 0($a1)
                }
                // The address is rebuilt because the loads above reused $v1.
                ctx->SetS32(3, (int)(ctx->GetU32(18) + ctx->GetU32(17)));  // addu $v1, $s2, $s1
            }
            ctx->SetS32(4, (int)(ctx->GetS32(0) | 2));  // ori $a0, $zero, 2
            ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3))));  // lb $v0, 0($v1)
            // On the match path $s1 is not advanced; that path always returns.
            if (ctx->GetS64(2) != ctx->GetS64(4))
            {
                if (ctx->GetS64(2) != ctx->GetS64(6))
                {
                    ctx->SetU64(19, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $s3, $zero
                    ctx->SetU64(23, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $s7, $zero
                }
                ctx->SetS32(17, (int)(ctx->GetS32(17) + unchecked((uint)(1))));  // addiu $s1, $s1, 1
            }
            else
            {
                // This is the finishing step for slot $s1+2, with id 113 and status 30.
                ctx->SetU64(31, 2033188u);  // jal 0x1ddd08
                sub_001DDD08(ctx, ram);
                ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                ctx->SetS32(5, (int)(ctx->GetS32(0) | 113));  // ori $a1, $zero, 113
                ctx->SetU64(31, 2033204u);  // jal 0x1b47a0
                ctx->SetU64(6, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $a2, $zero
                sub_001B47A0(ctx, ram);
                bool cond_2033212 = ((ctx->GetS64(2) != ctx->GetS64(0)));
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                if (!cond_2033212)
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(0) | 4784128));  // lui $s0, 73
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $v0, 10540($s0)
                    if (ctx->GetS64(2) == ctx->GetS64(0))
                    {
                        ctx->SetU64(31, 2033236u);  // jal 0x3c03b0
                        ctx->SetS32(4, (int)(ctx->GetS32(0) | 140));  // ori $a0, $zero, 140
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 2033244u);  // jal 0x273678
                        ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))), (ctx->GetU32(2)));  // sw $v0, 10540($s0)
                    }
                    ctx->SetS32(5, (int)(ctx->GetS32(0) | unchecked((uint)(-147914752))));  // lui $a1, 0xf72f
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $a0, 10540($s0)
                    ctx->SetU64(31, 2033264u);  // jal 0x2737c8
                    ctx->SetU64(5, (ctx->GetU64(5) | 2620));  // ori $a1, $a1, 2620
                    sub_002737C8(ctx, ram);
                    ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                }
                ctx->SetS32(3, (int)(ctx->GetU32(18) + ctx->GetU32(17)));  // addu $v1, $s2, $s1
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 0), (byte)(ctx->GetU32(2)));  // sb $v0, 0($v1)
                int next_pc_2033280 = 1;
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 30));  // ori $v0, $zero, 30
                if (next_pc_2033280 != 0) { goto L1; }
            }
            ctx->SetS32(2, (int)(ctx->GetU32(18) + ctx->GetU32(17)));  // addu $v0, $s2, $s1
            ctx->SetS32(3, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))));  // lb $v1, 0($v0)
            bool cond_2033308 = ((ctx->GetS64(3) != ctx->GetS64(4)));
            ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
            if (!cond_2033308)
            {
                // This is the finishing step for slot $s1+3, with id 114 and status 36.
                ctx->SetU64(31, 2033308u);  // jal 0x1ddd08
                sub_001DDD08(ctx, ram);
                ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                ctx->SetS32(5, (int)(ctx->GetS32(0) | 114));  // ori $a1, $zero, 114
                ctx->SetU64(31, 2033324u);  // jal 0x1b47a0
                ctx->SetU64(6, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $a2, $zero
                sub_001B47A0(ctx, ram);
                bool cond_2033332 = ((ctx->GetS64(2) != ctx->GetS64(0)));
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                if (!cond_2033332)
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(0) | 4784128));  // lui $s0, 73
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $v0, 10540($s0)
                    if (ctx->GetS64(2) == ctx->GetS64(0))
                    {
                        ctx->SetU64(31, 2033356u);  // jal 0x3c03b0
                        ctx->SetS32(4, (int)(ctx->GetS32(0) | 140));  // ori $a0, $zero, 140
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 2033364u);  // jal 0x273678
                        ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))), (ctx->GetU32(2)));  // sw $v0, 10540($s0)
                    }
                    ctx->SetS32(5, (int)(ctx->GetS32(0) | unchecked((uint)(-147914752))));  // lui $a1, 0xf72f
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $a0, 10540($s0)
                    ctx->SetU64(31, 2033384u);  // jal 0x2737c8
                    ctx->SetU64(5, (ctx->GetU64(5) | 2620));  // ori $a1, $a1, 2620
                    sub_002737C8(ctx, ram);
                    ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                }
                ctx->SetS32(3, (int)(ctx->GetU32(18) + ctx->GetU32(17)));  // addu $v1, $s2, $s1
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 0), (byte)(ctx->GetU32(2)));  // sb $v0, 0($v1)
                int next_pc_2033392 = 1;
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 36));  // ori $v0, $zero, 36
                if (next_pc_2033392 != 0) { goto L1; }
            }
            // $v1 holds the slot byte here and $v0 holds the constant 3.
            if (ctx->GetS64(3) != ctx->GetS64(2))
            {
                ctx->SetU64(19, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $s3, $zero
                ctx->SetU64(23, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $s7, $zero
            }
            // $s3 survives only when all four detail slots of section A read 3.
            bool cond_2033420 = ((ctx->GetS64(19) != ctx->GetS64(0)));
            ctx->SetS32(2, (int)(ctx->GetS32(0) | 12));  // ori $v0, $zero, 12
            // In that case the entry slot itself ($s2+$s4, not $s2+$s1) is finished with id 11,
            // and the method returns 25.
            if (cond_2033420)
            {
                ctx->SetU64(31, 2033436u);  // jal 0x1ddd08
                sub_001DDD08(ctx, ram);
                ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                ctx->SetS32(5, (int)(ctx->GetS32(0) | 11));  // ori $a1, $zero, 11
                ctx->SetU64(31, 2033452u);  // jal 0x1b47a0
                ctx->SetU64(6, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $a2, $zero
                sub_001B47A0(ctx, ram);
                bool cond_2033460 = ((ctx->GetS64(2) != ctx->GetS64(0)));
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                if (!cond_2033460)
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(0) | 4784128));  // lui $s0, 73
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $v0, 10540($s0)
                    if (ctx->GetS64(2) == ctx->GetS64(0))
                    {
                        ctx->SetU64(31, 2033484u);  // jal 0x3c03b0
                        ctx->SetS32(4, (int)(ctx->GetS32(0) | 140));  // ori $a0, $zero, 140
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 2033492u);  // jal 0x273678
                        ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))), (ctx->GetU32(2)));  // sw $v0, 10540($s0)
                    }
                    ctx->SetS32(5, (int)(ctx->GetS32(0) | unchecked((uint)(-147914752))));  // lui $a1, 0xf72f
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $a0, 10540($s0)
                    ctx->SetU64(31, 2033512u);  // jal 0x2737c8
                    ctx->SetU64(5, (ctx->GetU64(5) | 2620));  // ori $a1, $a1, 2620
                    sub_002737C8(ctx, ram);
                    ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                }
                ctx->SetS32(3, (int)(ctx->GetU32(18) + ctx->GetU32(20)));  // addu $v1, $s2, $s4
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 0), (byte)(ctx->GetU32(2)));  // sb $v0, 0($v1)
                int next_pc_2033528 = 1;
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 25));  // ori $v0, $zero, 25
                if (next_pc_2033528 != 0) { goto L1; }
            }
        }
        // Section B uses the entry slot right after section A's.
        ctx->SetS32(20, (int)(ctx->GetS32(20) + unchecked((uint)(1))));  // addiu $s4, $s4, 1
        // The stack word at offset 0 carries the id 12 across the calls below. Section B's closing
        // step reads it, and the code after section B turns it into 13.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0), (ctx->GetU32(2)));  // sw $v0, 0($sp)
        ctx->SetS32(3, (int)(ctx->GetU32(18) + ctx->GetU32(20)));  // addu $v1, $s2, $s4
        ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3))));  // lb $v0, 0($v1)
        // $s3 is reset for this section, while $s7 keeps whatever section A left. $s3 also serves
        // as the constant 1 in the test below.
        ctx->SetS32(19, (int)(ctx->GetS32(0) | 1));  // ori $s3, $zero, 1
        bool cond_2033560 = ((ctx->GetS64(2) != ctx->GetS64(19)));
        // This load sits here so that $v1 holds the id even when section B is skipped. The step
        // that builds the next id reads $v1.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0))));  // lw $v1, 0($sp)
        if (!cond_2033560)
        {
            ctx->SetS32(4, (int)(ctx->GetS32(0) | 2));  // ori $a0, $zero, 2
            ctx->SetU64(31, 2033572u);  // jal 0x1efb40
            // sub_001EFB40(2, 121) gives section B's first detail slot.
            ctx->SetS32(5, (int)(ctx->GetS32(0) | 121));  // ori $a1, $zero, 121
            sub_001EFB40(ctx, ram);
            ctx->SetU64(17, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $s1, $v0
            ctx->SetS32(16, (int)(ctx->GetS32(18) + ctx->GetS32(17)));  // addu $s0, $s2, $s1
            ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16))));  // lb $v0, 0($s0)
            bool cond_2033596 = ((ctx->GetS64(2) != ctx->GetS64(19)));
            ctx->SetS32(2, (int)(ctx->GetU32(18) + ctx->GetU32(17)));  // addu $v0, $s2, $s1
            // A slot at 1 is promoted to 2 when two things hold. The word at 0x514EA4 must be
            // nonzero, and sub_00202120 must return a positive value when given the word at offset
            // 1424 of that word's target, 0 and 1.
            if (!cond_2033596)
            {
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 5308416));  // lui $v0, 81
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)(20132))))));  // lw $v0, 20132($v0)
                bool cond_2033612 = ((ctx->GetS64(2) != ctx->GetS64(0)));
                ctx->SetU64(5, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $a1, $zero
                if (cond_2033612)
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)(1424))))));  // lw $a0, 1424($v0)
                    ctx->SetU64(31, 2033620u);  // jal 0x202120
                    ctx->SetS32(6, (int)(ctx->GetS32(0) | 1));  // ori $a2, $zero, 1
                    sub_00202120(ctx, ram);
                    bool cond_2033632 = (ctx->GetS64(2) <= 0);
                    ctx->SetS32(2, (int)(ctx->GetS32(0) | 2));  // ori $v0, $zero, 2
                    if (!cond_2033632)
                    {
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 0), (byte)(ctx->GetU32(2)));  // sb $v0, 0($s0)
                    }
                }
                ctx->SetS32(2, (int)(ctx->GetU32(18) + ctx->GetU32(17)));  // addu $v0, $s2, $s1
            }
            // $s5 holds 2 for this section's promotion stores until it is reused as an address.
            ctx->SetS32(21, (int)(ctx->GetS32(0) | 2));  // ori $s5, $zero, 2
            ctx->SetS32(3, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))));  // lb $v1, 0($v0)
            bool cond_2033652 = ((ctx->GetS64(3) != ctx->GetS64(21)));
            ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
            // This is the finishing step for slot $s1+0, with id 121 and status 58.
            if (!cond_2033652)
            {
                ctx->SetU64(31, 2033660u);  // jal 0x1ddd08
                sub_001DDD08(ctx, ram);
                ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                ctx->SetS32(5, (int)(ctx->GetS32(0) | 121));  // ori $a1, $zero, 121
                ctx->SetU64(31, 2033676u);  // jal 0x1b47a0
                ctx->SetU64(6, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $a2, $zero
                sub_001B47A0(ctx, ram);
                bool cond_2033684 = ((ctx->GetS64(2) != ctx->GetS64(0)));
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                if (!cond_2033684)
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(0) | 4784128));  // lui $s0, 73
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $v0, 10540($s0)
                    if (ctx->GetS64(2) == ctx->GetS64(0))
                    {
                        ctx->SetU64(31, 2033708u);  // jal 0x3c03b0
                        ctx->SetS32(4, (int)(ctx->GetS32(0) | 140));  // ori $a0, $zero, 140
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 2033716u);  // jal 0x273678
                        ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))), (ctx->GetU32(2)));  // sw $v0, 10540($s0)
                    }
                    ctx->SetS32(5, (int)(ctx->GetS32(0) | unchecked((uint)(-147914752))));  // lui $a1, 0xf72f
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $a0, 10540($s0)
                    ctx->SetU64(31, 2033736u);  // jal 0x2737c8
                    ctx->SetU64(5, (ctx->GetU64(5) | 2620));  // ori $a1, $a1, 2620
                    sub_002737C8(ctx, ram);
                    ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                }
                ctx->SetS32(3, (int)(ctx->GetU32(18) + ctx->GetU32(17)));  // addu $v1, $s2, $s1
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 0), (byte)(ctx->GetU32(2)));  // sb $v0, 0($v1)
                int next_pc_2033756 = 1;
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 58));  // ori $v0, $zero, 58
                if (next_pc_2033756 != 0) { goto L1; }
            }
            bool cond_2033760 = ((ctx->GetS64(3) != ctx->GetS64(2)));
            ctx->SetS32(17, (int)(ctx->GetS32(17) + unchecked((uint)(1))));  // addiu $s1, $s1, 1
            if (cond_2033760)
            {
                ctx->SetU64(19, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $s3, $zero
                ctx->SetU64(23, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $s7, $zero
            }
            ctx->SetS32(16, (int)(ctx->GetS32(18) + ctx->GetS32(17)));  // addu $s0, $s2, $s1
            ctx->SetS32(3, (int)(ctx->GetS32(0) | 1));  // ori $v1, $zero, 1
            ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16))));  // lb $v0, 0($s0)
            bool cond_2033796 = ((ctx->GetS64(2) != ctx->GetS64(3)));
            // $s6 holds the id for the next detail slot: 122 here, then 123 and 124 as it is
            // stepped below.
            ctx->SetS32(22, (int)(ctx->GetS32(0) | 122));  // ori $s6, $zero, 122
            if (!cond_2033796)
            {
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 5308416));  // lui $v0, 81
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)(20132))))));  // lw $v0, 20132($v0)
                bool cond_2033812 = ((ctx->GetS64(2) != ctx->GetS64(0)));
                // This is the same promotion as above, with 6 as the second argument to
                // sub_00202120.
                ctx->SetS32(5, (int)(ctx->GetS32(0) | 6));  // ori $a1, $zero, 6
                if (cond_2033812)
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)(1424))))));  // lw $a0, 1424($v0)
                    ctx->SetU64(31, 2033820u);  // jal 0x202120
                    ctx->SetS32(6, (int)(ctx->GetS32(0) | 1));  // ori $a2, $zero, 1
                    sub_00202120(ctx, ram);
                    bool cond_2033844 = (ctx->GetS64(2) > 0);
                    if (cond_2033844)
                    {
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 0), (byte)(ctx->GetU32(21)));  // sb $s5, 0($s0)
                    }
                }
            }
            ctx->SetS32(2, (int)(ctx->GetU32(18) + ctx->GetU32(17)));  // addu $v0, $s2, $s1
            ctx->SetS32(21, (int)(ctx->GetS32(0) | 2));  // ori $s5, $zero, 2
            ctx->SetS32(3, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))));  // lb $v1, 0($v0)
            bool cond_2033876 = ((ctx->GetS64(3) != ctx->GetS64(21)));
            ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
            // This is the finishing step for slot $s1+1, with id $s6 = 122 and status 59.
            if (!cond_2033876)
            {
                ctx->SetU64(31, 2033856u);  // jal 0x1ddd08
                sub_001DDD08(ctx, ram);
                ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                ctx->SetU64(5, (ulong)((ctx->GetS64(22) + ctx->GetS64(0))));  // move $a1, $s6
                ctx->SetU64(31, 2033872u);  // jal 0x1b47a0
                ctx->SetU64(6, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $a2, $zero
                sub_001B47A0(ctx, ram);
                bool cond_2033900 = ((ctx->GetS64(2) != ctx->GetS64(0)));
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                if (!cond_2033900)
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(0) | 4784128));  // lui $s0, 73
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $v0, 10540($s0)
                    if (ctx->GetS64(2) == ctx->GetS64(0))
                    {
                        ctx->SetU64(31, 2033904u);  // jal 0x3c03b0
                        ctx->SetS32(4, (int)(ctx->GetS32(0) | 140));  // ori $a0, $zero, 140
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 2033912u);  // jal 0x273678
                        ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))), (ctx->GetU32(2)));  // sw $v0, 10540($s0)
                    }
                    ctx->SetS32(5, (int)(ctx->GetS32(0) | unchecked((uint)(-147914752))));  // lui $a1, 0xf72f
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $a0, 10540($s0)
                    ctx->SetU64(31, 2033932u);  // jal 0x2737c8
                    ctx->SetU64(5, (ctx->GetU64(5) | 2620));  // ori $a1, $a1, 2620
                    sub_002737C8(ctx, ram);
                    ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                }
                ctx->SetS32(3, (int)(ctx->GetU32(18) + ctx->GetU32(17)));  // addu $v1, $s2, $s1
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 0), (byte)(ctx->GetU32(2)));  // sb $v0, 0($v1)
                int next_pc_2033952 = 1;
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 59));  // ori $v0, $zero, 59
                if (next_pc_2033952 != 0) { goto L1; }
            }
            bool cond_2033956 = ((ctx->GetS64(3) != ctx->GetS64(2)));
            ctx->SetS32(17, (int)(ctx->GetS32(17) + unchecked((uint)(1))));  // addiu $s1, $s1, 1
            if (cond_2033956)
            {
                ctx->SetU64(19, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $s3, $zero
                ctx->SetU64(23, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $s7, $zero
            }
            ctx->SetS32(2, (int)(ctx->GetS32(22) + unchecked((uint)(1))));  // addiu $v0, $s6, 1
            ctx->SetS32(16, (int)(ctx->GetS32(18) + ctx->GetS32(17)));  // addu $s0, $s2, $s1
            // The shift pair keeps $s6 a sign-extended 16-bit value: 122 + 1 = 123.
            ctx->SetS32(2, (int)((uint)ctx->GetS32(2) << 16));
            ctx->SetS32(4, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16))));  // lb $a0, 0($s0)
            ctx->SetS32(3, (int)(ctx->GetS32(0) | 1));  // ori $v1, $zero, 1
            bool cond_2033996 = ((ctx->GetS64(4) != ctx->GetS64(3)));
            ctx->SetS32(22, ctx->GetS32(2) >> 16);
            // Slot $s1+2 is promoted from 1 to 2 when the indirect call below returns 2 or more.
            if (!cond_2033996)
            {
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 5308416));  // lui $v0, 81
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)(20132))))));  // lw $v0, 20132($v0)
                // When the word at 0x514EA4 is zero, the call is skipped. $v0 is set to the slot
                // address because the code at L0 reads through it.
                if (ctx->GetS64(2) == ctx->GetS64(0))
                {
                    ctx->SetS32(2, (int)(ctx->GetU32(18) + ctx->GetU32(17)));  // addu $v0, $s2, $s1
                    goto L0;
                }
                ctx->SetU64(31, 2034020u);  // jal 0x250de8
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)(1424))))));  // lw $a0, 1424($v0)
                sub_00250DE8(ctx, ram);
                // The object's first word points to a table. The signed 16-bit value at +64 is
                // added to the object pointer, and the word at +68 is the call target.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 0))));  // lw $v1, 0($v0)
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + unchecked((uint)(64))))));  // lh $a0, 64($v1)
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + unchecked((uint)(68))))));  // lw $a1, 68($v1)
                // $a0 is adjusted after the target is taken, as the jalr delay slot. Both must be
                // in place before CallIndirect runs.
                uint fn_2034040 = (ctx->GetU32(5));  // jalr $a1
                ctx->SetU64(31, 2034040u);
                ctx->SetS32(4, (int)(ctx->GetU32(2) + ctx->GetU32(4)));  // addu $a0, $v0, $a0
                Castaway.Core.RuntimeDispatcher.CallIndirect(fn_2034040, ctx, ram);
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < 2 ? 1 : 0)));  // slti $v0, $v0, 2
                if (ctx->GetS64(2) == ctx->GetS64(0))
                {
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 0), (byte)(ctx->GetU32(21)));  // sb $s5, 0($s0)
                }
            }
            ctx->SetS32(2, (int)(ctx->GetU32(18) + ctx->GetU32(17)));  // addu $v0, $s2, $s1
            // $fp takes over the value 2 because $s5 is about to be reused as a slot address.
            L0:
            ctx->SetS32(30, (int)(ctx->GetS32(0) | 2));  // ori $fp, $zero, 2
            ctx->SetS32(3, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))));  // lb $v1, 0($v0)
            bool cond_2034072 = ((ctx->GetS64(3) != ctx->GetS64(30)));
            ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
            // This is the finishing step for slot $s1+2, with id $s6 = 123 and status 60.
            if (!cond_2034072)
            {
                ctx->SetU64(31, 2034080u);  // jal 0x1ddd08
                sub_001DDD08(ctx, ram);
                ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                ctx->SetU64(5, (ulong)((ctx->GetS64(22) + ctx->GetS64(0))));  // move $a1, $s6
                ctx->SetU64(31, 2034096u);  // jal 0x1b47a0
                ctx->SetU64(6, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $a2, $zero
                sub_001B47A0(ctx, ram);
                bool cond_2034104 = ((ctx->GetS64(2) != ctx->GetS64(0)));
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                if (!cond_2034104)
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(0) | 4784128));  // lui $s0, 73
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $v0, 10540($s0)
                    if (ctx->GetS64(2) == ctx->GetS64(0))
                    {
                        ctx->SetU64(31, 2034128u);  // jal 0x3c03b0
                        ctx->SetS32(4, (int)(ctx->GetS32(0) | 140));  // ori $a0, $zero, 140
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 2034136u);  // jal 0x273678
                        ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))), (ctx->GetU32(2)));  // sw $v0, 10540($s0)
                    }
                    ctx->SetS32(5, (int)(ctx->GetS32(0) | unchecked((uint)(-147914752))));  // lui $a1, 0xf72f
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $a0, 10540($s0)
                    ctx->SetU64(31, 2034156u);  // jal 0x2737c8
                    ctx->SetU64(5, (ctx->GetU64(5) | 2620));  // ori $a1, $a1, 2620
                    sub_002737C8(ctx, ram);
                    ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                }
                ctx->SetS32(3, (int)(ctx->GetU32(18) + ctx->GetU32(17)));  // addu $v1, $s2, $s1
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 0), (byte)(ctx->GetU32(2)));  // sb $v0, 0($v1)
                int next_pc_2034176 = 1;
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 60));  // ori $v0, $zero, 60
                if (next_pc_2034176 != 0) { goto L1; }
            }
            bool cond_2034180 = ((ctx->GetS64(3) != ctx->GetS64(2)));
            ctx->SetS32(17, (int)(ctx->GetS32(17) + unchecked((uint)(1))));  // addiu $s1, $s1, 1
            if (cond_2034180)
            {
                ctx->SetU64(19, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $s3, $zero
                ctx->SetU64(23, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $s7, $zero
            }
            ctx->SetS32(2, (int)(ctx->GetS32(22) + unchecked((uint)(1))));  // addiu $v0, $s6, 1
            // From here on $s5 is the address of slot $s1+3, not the value 2, so the promotion
            // store below writes $fp instead.
            ctx->SetS32(21, (int)(ctx->GetS32(18) + ctx->GetS32(17)));  // addu $s5, $s2, $s1
            ctx->SetS32(2, (int)((uint)ctx->GetS32(2) << 16));
            ctx->SetS32(4, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21))));  // lb $a0, 0($s5)
            ctx->SetS32(3, (int)(ctx->GetS32(0) | 1));  // ori $v1, $zero, 1
            bool cond_2034220 = ((ctx->GetS64(4) != ctx->GetS64(3)));
            // $s6 becomes 124 for slot $s1+3.
            ctx->SetS32(22, ctx->GetS32(2) >> 16);
            if (!cond_2034220)
            {
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 5308416));  // lui $v0, 81
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)(20132))))));  // lw $v0, 20132($v0)
                bool cond_2034236 = ((ctx->GetS64(2) != ctx->GetS64(0)));
                ctx->SetU64(5, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $a1, $zero
                if (cond_2034236)
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)(1424))))));  // lw $a0, 1424($v0)
                    ctx->SetU64(31, 2034248u);  // jal 0x202120
                    ctx->SetS32(6, (int)(ctx->GetS32(0) | 1));  // ori $a2, $zero, 1
                    sub_00202120(ctx, ram);
                    ctx->SetS32(3, (int)(ctx->GetS32(0) | 5308416));  // lui $v1, 81
                    // $s0 keeps sub_00202120's result across the second call, which also returns
                    // in $v0.
                    ctx->SetU64(16, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $s0, $v0
                    ctx->SetU64(31, 2034264u);  // jal 0x205aa0
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + unchecked((uint)(-22868))))));  // lw $a0, -22868($v1)
                    sub_00205AA0(ctx, ram);
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + unchecked((uint)(-1))));  // addiu $v0, $v0, -1
                    // Slot $s1+3 is promoted when that result equals sub_00205AA0's result minus
                    // 1. For example, if sub_00205AA0 returns 5, sub_00202120 must have returned
                    // 4.
                    if (ctx->GetS64(16) == ctx->GetS64(2))
                    {
                        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(21) + 0), (byte)(ctx->GetU32(30)));  // sb $fp, 0($s5)
                    }
                }
            }
            ctx->SetS32(2, (int)(ctx->GetU32(18) + ctx->GetU32(17)));  // addu $v0, $s2, $s1
            ctx->SetS32(3, (int)(ctx->GetS32(0) | 2));  // ori $v1, $zero, 2
            ctx->SetS32(4, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))));  // lb $a0, 0($v0)
            bool cond_2034300 = ((ctx->GetS64(4) != ctx->GetS64(3)));
            ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
            // This is the finishing step for slot $s1+3, with id 124 and status 61.
            if (!cond_2034300)
            {
                ctx->SetU64(31, 2034304u);  // jal 0x1ddd08
                sub_001DDD08(ctx, ram);
                ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                ctx->SetU64(5, (ulong)((ctx->GetS64(22) + ctx->GetS64(0))));  // move $a1, $s6
                ctx->SetU64(31, 2034320u);  // jal 0x1b47a0
                ctx->SetU64(6, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $a2, $zero
                sub_001B47A0(ctx, ram);
                bool cond_2034328 = ((ctx->GetS64(2) != ctx->GetS64(0)));
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                if (!cond_2034328)
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(0) | 4784128));  // lui $s0, 73
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $v0, 10540($s0)
                    if (ctx->GetS64(2) == ctx->GetS64(0))
                    {
                        ctx->SetU64(31, 2034352u);  // jal 0x3c03b0
                        ctx->SetS32(4, (int)(ctx->GetS32(0) | 140));  // ori $a0, $zero, 140
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 2034360u);  // jal 0x273678
                        ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))), (ctx->GetU32(2)));  // sw $v0, 10540($s0)
                    }
                    ctx->SetS32(5, (int)(ctx->GetS32(0) | unchecked((uint)(-147914752))));  // lui $a1, 0xf72f
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $a0, 10540($s0)
                    ctx->SetU64(31, 2034380u);  // jal 0x2737c8
                    ctx->SetU64(5, (ctx->GetU64(5) | 2620));  // ori $a1, $a1, 2620
                    sub_002737C8(ctx, ram);
                    ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                }
                ctx->SetS32(3, (int)(ctx->GetU32(18) + ctx->GetU32(17)));  // addu $v1, $s2, $s1
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 0), (byte)(ctx->GetU32(2)));  // sb $v0, 0($v1)
                int next_pc_2034400 = 1;
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 61));  // ori $v0, $zero, 61
                if (next_pc_2034400 != 0) { goto L1; }
            }
            if (ctx->GetS64(4) != ctx->GetS64(2))
            {
                ctx->SetU64(19, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $s3, $zero
                ctx->SetU64(23, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $s7, $zero
            }
            bool cond_2034420 = ((ctx->GetS64(19) != ctx->GetS64(0)));
            // This reloads id 12 into $v1 on the path that falls out of section B, matching the
            // load at the section's start.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0))));  // lw $v1, 0($sp)
            if (cond_2034420)
            {
                ctx->SetU64(31, 2034432u);  // jal 0x1ddd08
                sub_001DDD08(ctx, ram);
                // Section B's closing step uses id 12 from the stack word, writes 3 into section
                // B's entry slot and returns 62.
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0))));  // lw $a1, 0($sp)
                ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                ctx->SetU64(31, 2034448u);  // jal 0x1b47a0
                ctx->SetU64(6, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $a2, $zero
                sub_001B47A0(ctx, ram);
                bool cond_2034456 = ((ctx->GetS64(2) != ctx->GetS64(0)));
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                if (!cond_2034456)
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(0) | 4784128));  // lui $s0, 73
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $v0, 10540($s0)
                    if (ctx->GetS64(2) == ctx->GetS64(0))
                    {
                        ctx->SetU64(31, 2034480u);  // jal 0x3c03b0
                        ctx->SetS32(4, (int)(ctx->GetS32(0) | 140));  // ori $a0, $zero, 140
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 2034488u);  // jal 0x273678
                        ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))), (ctx->GetU32(2)));  // sw $v0, 10540($s0)
                    }
                    ctx->SetS32(5, (int)(ctx->GetS32(0) | unchecked((uint)(-147914752))));  // lui $a1, 0xf72f
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $a0, 10540($s0)
                    ctx->SetU64(31, 2034508u);  // jal 0x2737c8
                    ctx->SetU64(5, (ctx->GetU64(5) | 2620));  // ori $a1, $a1, 2620
                    sub_002737C8(ctx, ram);
                    ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                }
                ctx->SetS32(3, (int)(ctx->GetU32(18) + ctx->GetU32(20)));  // addu $v1, $s2, $s4
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 0), (byte)(ctx->GetU32(2)));  // sb $v0, 0($v1)
                int next_pc_2034524 = 1;
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 62));  // ori $v0, $zero, 62
                if (next_pc_2034524 != 0) { goto L1; }
            }
        }
        // Section C uses entry slot $s4+2 of the row.
        ctx->SetS32(20, (int)(ctx->GetS32(20) + unchecked((uint)(1))));  // addiu $s4, $s4, 1
        ctx->SetS32(19, (int)(ctx->GetS32(0) | 1));  // ori $s3, $zero, 1
        // Both incoming paths hold the previous id in $v1. The shift pair makes this (short)(12 +
        // 1) = 13, which is stored at offset 0 for section C's closing step.
        ctx->SetS32(2, (int)(ctx->GetS32(3) + unchecked((uint)(1))));  // addiu $v0, $v1, 1
        ctx->SetS32(3, (int)(ctx->GetU32(18) + ctx->GetU32(20)));  // addu $v1, $s2, $s4
        ctx->SetS32(2, (int)((uint)ctx->GetS32(2) << 16));
        ctx->SetS32(4, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3))));  // lb $a0, 0($v1)
        ctx->SetS32(2, ctx->GetS32(2) >> 16);
        bool cond_2034560 = ((ctx->GetS64(4) != ctx->GetS64(19)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0), (ctx->GetU32(2)));  // sw $v0, 0($sp)
        if (!cond_2034560)
        {
            ctx->SetS32(4, (int)(ctx->GetS32(0) | 2));  // ori $a0, $zero, 2
            ctx->SetU64(31, 2034576u);  // jal 0x1efb40
            // sub_001EFB40(2, 131) gives section C's first detail slot.
            ctx->SetS32(5, (int)(ctx->GetS32(0) | 131));  // ori $a1, $zero, 131
            sub_001EFB40(ctx, ram);
            ctx->SetU64(17, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $s1, $v0
            ctx->SetS32(4, (int)(ctx->GetS32(0) | 2));  // ori $a0, $zero, 2
            ctx->SetS32(2, (int)(ctx->GetU32(18) + ctx->GetU32(17)));  // addu $v0, $s2, $s1
            ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))));  // lb $v0, 0($v0)
            bool cond_2034592 = ((ctx->GetS64(2) != ctx->GetS64(4)));
            // $v1 = 3 and $a0 = 2 stay as constants for this section's tests. They remain valid
            // because every path that calls out jumps to L1.
            ctx->SetS32(3, (int)(ctx->GetS32(0) | 3));  // ori $v1, $zero, 3
            if (!cond_2034592)
            {
                // This is the finishing step for slot $s1+0, with id 131 and status 64.
                ctx->SetU64(31, 2034608u);  // jal 0x1ddd08
                sub_001DDD08(ctx, ram);
                ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                ctx->SetS32(5, (int)(ctx->GetS32(0) | 131));  // ori $a1, $zero, 131
                ctx->SetU64(31, 2034624u);  // jal 0x1b47a0
                ctx->SetU64(6, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $a2, $zero
                sub_001B47A0(ctx, ram);
                bool cond_2034632 = ((ctx->GetS64(2) != ctx->GetS64(0)));
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                if (!cond_2034632)
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(0) | 4784128));  // lui $s0, 73
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $v0, 10540($s0)
                    if (ctx->GetS64(2) == ctx->GetS64(0))
                    {
                        ctx->SetU64(31, 2034656u);  // jal 0x3c03b0
                        ctx->SetS32(4, (int)(ctx->GetS32(0) | 140));  // ori $a0, $zero, 140
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 2034664u);  // jal 0x273678
                        ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))), (ctx->GetU32(2)));  // sw $v0, 10540($s0)
                    }
                    ctx->SetS32(5, (int)(ctx->GetS32(0) | unchecked((uint)(-147914752))));  // lui $a1, 0xf72f
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $a0, 10540($s0)
                    ctx->SetU64(31, 2034684u);  // jal 0x2737c8
                    ctx->SetU64(5, (ctx->GetU64(5) | 2620));  // ori $a1, $a1, 2620
                    sub_002737C8(ctx, ram);
                    ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                }
                ctx->SetS32(3, (int)(ctx->GetU32(18) + ctx->GetU32(17)));  // addu $v1, $s2, $s1
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 0), (byte)(ctx->GetU32(2)));  // sb $v0, 0($v1)
                int next_pc_2034656 = 1;
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 64));  // ori $v0, $zero, 64
                if (next_pc_2034656 != 0) { goto L1; }
            }
            bool cond_2034660 = ((ctx->GetS64(3) != ctx->GetS64(2)));
            ctx->SetS32(17, (int)(ctx->GetS32(17) + unchecked((uint)(1))));  // addiu $s1, $s1, 1
            if (cond_2034660)
            {
                ctx->SetU64(19, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $s3, $zero
                ctx->SetU64(23, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $s7, $zero
            }
            ctx->SetS32(2, (int)(ctx->GetS32(18) + ctx->GetS32(17)));  // addu $v0, $s2, $s1
            ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))));  // lb $v0, 0($v0)
            if (ctx->GetS64(2) == ctx->GetS64(4))
            {
                // This is the finishing step for slot $s1+1, with id 132 and status 65.
                ctx->SetU64(31, 2034744u);  // jal 0x1ddd08
                sub_001DDD08(ctx, ram);
                ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                ctx->SetS32(5, (int)(ctx->GetS32(0) | 132));  // ori $a1, $zero, 132
                ctx->SetU64(31, 2034760u);  // jal 0x1b47a0
                ctx->SetU64(6, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $a2, $zero
                sub_001B47A0(ctx, ram);
                bool cond_2034768 = ((ctx->GetS64(2) != ctx->GetS64(0)));
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                if (!cond_2034768)
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(0) | 4784128));  // lui $s0, 73
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $v0, 10540($s0)
                    if (ctx->GetS64(2) == ctx->GetS64(0))
                    {
                        ctx->SetU64(31, 2034792u);  // jal 0x3c03b0
                        ctx->SetS32(4, (int)(ctx->GetS32(0) | 140));  // ori $a0, $zero, 140
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 2034800u);  // jal 0x273678
                        ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))), (ctx->GetU32(2)));  // sw $v0, 10540($s0)
                    }
                    ctx->SetS32(5, (int)(ctx->GetS32(0) | unchecked((uint)(-147914752))));  // lui $a1, 0xf72f
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $a0, 10540($s0)
                    ctx->SetU64(31, 2034820u);  // jal 0x2737c8
                    ctx->SetU64(5, (ctx->GetU64(5) | 2620));  // ori $a1, $a1, 2620
                    sub_002737C8(ctx, ram);
                    ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                }
                ctx->SetS32(3, (int)(ctx->GetU32(18) + ctx->GetU32(17)));  // addu $v1, $s2, $s1
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 0), (byte)(ctx->GetU32(2)));  // sb $v0, 0($v1)
                int next_pc_2034840 = 1;
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 65));  // ori $v0, $zero, 65
                if (next_pc_2034840 != 0) { goto L1; }
            }
            bool cond_2034844 = ((ctx->GetS64(2) != ctx->GetS64(3)));
            ctx->SetS32(17, (int)(ctx->GetS32(17) + unchecked((uint)(1))));  // addiu $s1, $s1, 1
            if (cond_2034844)
            {
                ctx->SetU64(19, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $s3, $zero
                ctx->SetU64(23, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $s7, $zero
            }
            ctx->SetS32(2, (int)(ctx->GetU32(18) + ctx->GetU32(17)));  // addu $v0, $s2, $s1
            ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))));  // lb $v0, 0($v0)
            if (ctx->GetS64(2) == ctx->GetS64(4))
            {
                // This is the finishing step for slot $s1+2, with id 133 and status 66.
                ctx->SetU64(31, 2034880u);  // jal 0x1ddd08
                sub_001DDD08(ctx, ram);
                ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                ctx->SetS32(5, (int)(ctx->GetS32(0) | 133));  // ori $a1, $zero, 133
                ctx->SetU64(31, 2034896u);  // jal 0x1b47a0
                ctx->SetU64(6, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $a2, $zero
                sub_001B47A0(ctx, ram);
                bool cond_2034904 = ((ctx->GetS64(2) != ctx->GetS64(0)));
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                if (!cond_2034904)
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(0) | 4784128));  // lui $s0, 73
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $v0, 10540($s0)
                    if (ctx->GetS64(2) == ctx->GetS64(0))
                    {
                        ctx->SetU64(31, 2034928u);  // jal 0x3c03b0
                        ctx->SetS32(4, (int)(ctx->GetS32(0) | 140));  // ori $a0, $zero, 140
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 2034936u);  // jal 0x273678
                        ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))), (ctx->GetU32(2)));  // sw $v0, 10540($s0)
                    }
                    ctx->SetS32(5, (int)(ctx->GetS32(0) | unchecked((uint)(-147914752))));  // lui $a1, 0xf72f
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $a0, 10540($s0)
                    ctx->SetU64(31, 2034956u);  // jal 0x2737c8
                    ctx->SetU64(5, (ctx->GetU64(5) | 2620));  // ori $a1, $a1, 2620
                    sub_002737C8(ctx, ram);
                    ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                }
                ctx->SetS32(3, (int)(ctx->GetU32(18) + ctx->GetU32(17)));  // addu $v1, $s2, $s1
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 0), (byte)(ctx->GetU32(2)));  // sb $v0, 0($v1)
                int next_pc_2034976 = 1;
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 66));  // ori $v0, $zero, 66
                if (next_pc_2034976 != 0) { goto L1; }
            }
            if (ctx->GetS64(2) != ctx->GetS64(3))
            {
                ctx->SetU64(19, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $s3, $zero
                ctx->SetU64(23, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $s7, $zero
            }
            // This is nonzero only if all three detail slots read 3. In that case the entry slot
            // is finished with id 13 from the stack word, and the status is 109.
            bool cond_2034996 = ((ctx->GetS64(19) != ctx->GetS64(0)));
            if (cond_2034996)
            {
                ctx->SetU64(31, 2035008u);  // jal 0x1ddd08
                sub_001DDD08(ctx, ram);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 0))));  // lw $a1, 0($sp)
                ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                ctx->SetU64(31, 2035024u);  // jal 0x1b47a0
                ctx->SetU64(6, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $a2, $zero
                sub_001B47A0(ctx, ram);
                bool cond_2035032 = ((ctx->GetS64(2) != ctx->GetS64(0)));
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                if (!cond_2035032)
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(0) | 4784128));  // lui $s0, 73
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $v0, 10540($s0)
                    if (ctx->GetS64(2) == ctx->GetS64(0))
                    {
                        ctx->SetU64(31, 2035056u);  // jal 0x3c03b0
                        ctx->SetS32(4, (int)(ctx->GetS32(0) | 140));  // ori $a0, $zero, 140
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 2035064u);  // jal 0x273678
                        ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));  // move $a0, $v0
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))), (ctx->GetU32(2)));  // sw $v0, 10540($s0)
                    }
                    ctx->SetS32(5, (int)(ctx->GetS32(0) | unchecked((uint)(-147914752))));  // lui $a1, 0xf72f
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + unchecked((uint)(10540))))));  // lw $a0, 10540($s0)
                    ctx->SetU64(31, 2035084u);  // jal 0x2737c8
                    ctx->SetU64(5, (ctx->GetU64(5) | 2620));  // ori $a1, $a1, 2620
                    sub_002737C8(ctx, ram);
                    ctx->SetS32(2, (int)(ctx->GetS32(0) | 3));  // ori $v0, $zero, 3
                }
                ctx->SetS32(3, (int)(ctx->GetU32(18) + ctx->GetU32(20)));  // addu $v1, $s2, $s4
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 0), (byte)(ctx->GetU32(2)));  // sb $v0, 0($v1)
                int next_pc_2035104 = 1;
                ctx->SetS32(2, (int)(ctx->GetS32(0) | 109));  // ori $v0, $zero, 109
                if (next_pc_2035104 != 0) { goto L1; }
            }
        }
        // $s7 can still be 1 here only if no section was entered. An entered section either
        // returns or clears $s3, and $s3 is never cleared without $s7 being cleared with it.
        bool cond_2035108 = ((ctx->GetS64(23) != ctx->GetS64(0)));
        ctx->SetU64(4, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $a0, $zero
        if (cond_2035108)
        {
            ctx->SetU64(31, 2035120u);  // jal 0x1efb40
            // sub_001EFB40(0, 1) locates the slot written 3 here. Its $a0 = 0 was set before the
            // branch.
            ctx->SetS32(5, (int)(ctx->GetS32(0) | 1));  // ori $a1, $zero, 1
            sub_001EFB40(ctx, ram);
            ctx->SetS32(2, (int)(ctx->GetS32(18) + ctx->GetS32(2)));  // addu $v0, $s2, $v0
            ctx->SetS32(3, (int)(ctx->GetS32(0) | 3));  // ori $v1, $zero, 3
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(2) + 0), (byte)(ctx->GetU32(3)));  // sb $v1, 0($v0)
        }
        // This is reached only when no slot was finished, so the status is 0.
        ctx->SetU64(2, (uint)((ctx->GetS64(0) + ctx->GetS64(0))));  // move $v0, $zero
        // Every exit except the one above passes through here. $v0 carries the status, and the
        // restores below do not touch it.
        L1:
        ctx->SetVec(16, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(160))))));  // lq $s0, 160($sp)
        ctx->SetVec(17, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(144))))));  // lq $s1, 144($sp)
        ctx->SetVec(18, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(128))))));  // lq $s2, 128($sp)
        ctx->SetVec(19, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(112))))));  // lq $s3, 112($sp)
        ctx->SetVec(20, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(96))))));  // lq $s4, 96($sp)
        ctx->SetVec(21, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(80))))));  // lq $s5, 80($sp)
        ctx->SetVec(22, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(64))))));  // lq $s6, 64($sp)
        ctx->SetVec(23, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(48))))));  // lq $s7, 48($sp)
        ctx->SetVec(30, (Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(32))))));  // lq $fp, 32($sp)
        ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + unchecked((uint)(16))))));  // ld $ra, 16($sp)
        ctx->SetS32(29, (int)(ctx->GetU32(29) + unchecked((uint)(176))));  // addiu $sp, $sp, 176
        // Control returns through the dispatcher with the restored $ra.
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));  // jr $ra
    }
}

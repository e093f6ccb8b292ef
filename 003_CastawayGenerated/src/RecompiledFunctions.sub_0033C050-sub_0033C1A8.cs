using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Address: 0x0033C050</summary>
    public static unsafe void sub_0033C050(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports the entry as handled, the whole body, prologue included, is
        // skipped, so $sp and the saved registers are untouched.
        if (RuntimeDispatcher.CheckEntry(0x0033C050, ctx, ram))
            return;
        // Prologue: save callee-saved registers and $ra
        ctx->SetS32(29, ctx->GetS32(29) + -64); // daddiu $sp, $sp, -64

        // Prologue: save callee-saved registers and $ra
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16)); // sq $s0, 48($sp)

        // Prologue: save callee-saved registers and $ra
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17)); // sq $s1, 32($sp)
        // $s0 and $s2 keep the incoming $a0 and $a1, because the handler calls may change the
        // argument registers.
        ctx->SetU64(16, (ulong)((long)ctx->GetU64(4) + (long)ctx->GetU64(0))); // daddu $s0, $a0, $zero

        // Prologue: save callee-saved registers and $ra
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18)); // sq $s2, 16($sp)

        // Prologue: save callee-saved registers and $ra
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); // sd $ra, 0($sp)
        ctx->SetU64(18, (ulong)((long)ctx->GetU64(5) + (long)ctx->GetU64(0))); // daddu $s2, $a1, $zero
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508)); // lw $v1, 508($s0)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 128)); // lh $a0, 128($v1)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 132)); // lw $v0, 132($v1)
        uint t_0 = ctx->GetU32(2);
        // Set return address for JAL/JALR at 0x0033C078
        ctx->SetU64(31, 0x0033C080); // addiu $ra, $zero, 3391616
        // $a0 is the object pointer moved by the signed halfword stored beside the function
        // pointer. For example, a halfword of -8 gives $s0 - 8. The target was latched into t_0
        // first, and this delay-slot add still runs before the call.
        ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + (uint)ctx->GetS32(4))); // addu $a0, $s0, $a0
        RuntimeDispatcher.CallIndirect(t_0, ctx, ram); // jalr $v0
        // $s1 starts at the value returned by the handler at +132 and is the index passed in $a1
        // to each handler.
        ctx->SetU64(17, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0))); // daddu $s1, $v0, $zero

        // The first pass branches straight to the loop test
        bool firstPass = true;
        // The test comes before the body. The handler at +140 gives the bound, and the body runs
        // while $s1 < bound, compared unsigned. A start at or above the bound runs no body at all.
        while (true)
        {
            if (!firstPass)
            {
                ctx->SetU64(5, (ulong)((long)ctx->GetU64(17) + (long)ctx->GetU64(0))); // daddu $a1, $s1, $zero
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120)); // lh $a0, 120($v1)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124)); // lw $v0, 124($v1)
                uint t_2 = ctx->GetU32(2);
                // Set return address for JAL/JALR at 0x0033C094
                ctx->SetU64(31, 0x0033C09C); // addiu $ra, $zero, 3391644
                ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + (uint)ctx->GetS32(4))); // addu $a0, $s0, $a0
                RuntimeDispatcher.CallIndirect(t_2, ctx, ram); // jalr $v0
                // A zero result from the handler at +124 skips this index. The $a1 copy on the
                // next line is the branch delay slot and runs either way.
                bool pred_3 = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                ctx->SetU64(5, (ulong)((long)ctx->GetU64(17) + (long)ctx->GetU64(0))); // daddu $a1, $s1, $zero
                if (!pred_3)
                {
                    // $v1 is not preserved across calls, so the table pointer at 508($s0) is
                    // reloaded after every handler call before reading the next slot.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508)); // lw $v1, 508($s0)
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120)); // lh $a0, 120($v1)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124)); // lw $v0, 124($v1)
                    uint t_4 = ctx->GetU32(2);
                    // Set return address for JAL/JALR at 0x0033C0B0
                    ctx->SetU64(31, 0x0033C0B8); // addiu $ra, $zero, 3391672
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + (uint)ctx->GetS32(4))); // addu $a0, $s0, $a0
                    RuntimeDispatcher.CallIndirect(t_4, ctx, ram); // jalr $v0
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380)); // lw $v1, 380($v0)
                    // A zero word at offset 380 of the returned entry skips this index. Each of
                    // the four calls below reads that same word again as its $a0.
                    bool pred_5 = (ulong)ctx->GetU64(3) == (ulong)ctx->GetU64(0);
                    ctx->SetU64(5, (ulong)((long)ctx->GetU64(17) + (long)ctx->GetU64(0))); // daddu $a1, $s1, $zero
                    if (!pred_5)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508)); // lw $v1, 508($s0)
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72)); // lh $a0, 72($v1)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76)); // lw $v0, 76($v1)
                        uint t_6 = ctx->GetU32(2);
                        // Set return address for JAL/JALR at 0x0033C0D0
                        ctx->SetU64(31, 0x0033C0D8); // addiu $ra, $zero, 3391704
                        ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + (uint)ctx->GetS32(4))); // addu $a0, $s0, $a0
                        RuntimeDispatcher.CallIndirect(t_6, ctx, ram); // jalr $v0
                        bool proceed = true;
                        // A zero result from the handler at +76 lets the entry through. A nonzero
                        // result lets it through only when the incoming $a1, kept in $s2, is
                        // nonzero.
                        if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508)); // lw $v1, 508($s0)
                        }
                        else if (ctx->GetU64(18) == (ulong)ctx->GetU64(0))
                        {
                            proceed = false;
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508)); // lw $v1, 508($s0)
                        }
                        if (proceed)
                        {
                            ctx->SetU64(5, (ulong)((long)ctx->GetU64(17) + (long)ctx->GetU64(0))); // daddu $a1, $s1, $zero
                            // The four calls always run in this order, each on the word at offset
                            // 380 of the entry fetched again through the handler at +124 for the
                            // same index.
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120)); // lh $a0, 120($v1)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124)); // lw $v0, 124($v1)
                            uint t_7 = ctx->GetU32(2);
                            // Set return address for JAL/JALR at 0x0033C0F8
                            ctx->SetU64(31, 0x0033C100); // addiu $ra, $zero, 3391744
                            ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + (uint)ctx->GetS32(4))); // addu $a0, $s0, $a0
                            RuntimeDispatcher.CallIndirect(t_7, ctx, ram); // jalr $v0
                            ctx->SetU64(31, 0x0033C108); // addiu $ra, $zero, 3391752
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380)); // lw $a0, 380($v0)
                            sub_00454380(ctx, ram); // jal 0x00454380
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508)); // lw $v1, 508($s0)
                            ctx->SetU64(5, (ulong)((long)ctx->GetU64(17) + (long)ctx->GetU64(0))); // daddu $a1, $s1, $zero
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120)); // lh $a0, 120($v1)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124)); // lw $v0, 124($v1)
                            uint t_8 = ctx->GetU32(2);
                            // Set return address for JAL/JALR at 0x0033C118
                            ctx->SetU64(31, 0x0033C120); // addiu $ra, $zero, 3391776
                            ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + (uint)ctx->GetS32(4))); // addu $a0, $s0, $a0
                            RuntimeDispatcher.CallIndirect(t_8, ctx, ram); // jalr $v0
                            ctx->SetU64(31, 0x0033C128); // addiu $ra, $zero, 3391784
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380)); // lw $a0, 380($v0)
                            sub_004544A0(ctx, ram); // jal 0x004544A0
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508)); // lw $v1, 508($s0)
                            ctx->SetU64(5, (ulong)((long)ctx->GetU64(17) + (long)ctx->GetU64(0))); // daddu $a1, $s1, $zero
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120)); // lh $a0, 120($v1)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124)); // lw $v0, 124($v1)
                            uint t_9 = ctx->GetU32(2);
                            // Set return address for JAL/JALR at 0x0033C138
                            ctx->SetU64(31, 0x0033C140); // addiu $ra, $zero, 3391808
                            ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + (uint)ctx->GetS32(4))); // addu $a0, $s0, $a0
                            RuntimeDispatcher.CallIndirect(t_9, ctx, ram); // jalr $v0
                            ctx->SetU64(31, 0x0033C148); // addiu $ra, $zero, 3391816
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380)); // lw $a0, 380($v0)
                            sub_004543F0(ctx, ram); // jal 0x004543F0
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508)); // lw $v1, 508($s0)
                            ctx->SetU64(5, (ulong)((long)ctx->GetU64(17) + (long)ctx->GetU64(0))); // daddu $a1, $s1, $zero
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120)); // lh $a0, 120($v1)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124)); // lw $v0, 124($v1)
                            uint t_10 = ctx->GetU32(2);
                            // Set return address for JAL/JALR at 0x0033C158
                            ctx->SetU64(31, 0x0033C160); // addiu $ra, $zero, 3391840
                            ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + (uint)ctx->GetS32(4))); // addu $a0, $s0, $a0
                            RuntimeDispatcher.CallIndirect(t_10, ctx, ram); // jalr $v0
                            ctx->SetU64(31, 0x0033C168); // addiu $ra, $zero, 3391848
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380)); // lw $a0, 380($v0)
                            sub_00454558(ctx, ram); // jal 0x00454558
                        }
                    }
                }
                // Every path through the body, whether skipped or handled, ends here, so each
                // index is visited once.
                ctx->SetS32(17, (int)((uint)ctx->GetS32(17) + 1)); // addiu $s1, $s1, 1
            }
            firstPass = false;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508)); // lw $v1, 508($s0)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 136)); // lh $a0, 136($v1)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140)); // lw $v0, 140($v1)
            uint t_11 = ctx->GetU32(2);
            // Set return address for JAL/JALR at 0x0033C178
            ctx->SetU64(31, 0x0033C180); // addiu $ra, $zero, 3391872
            ctx->SetS32(4, (int)((uint)ctx->GetS32(16) + (uint)ctx->GetS32(4))); // addu $a0, $s0, $a0
            RuntimeDispatcher.CallIndirect(t_11, ctx, ram); // jalr $v0
            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(17) < (ulong)ctx->GetU64(2) ? 1UL : 0UL)); // sltu $v0, $s1, $v0
            if ((ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0))
                break;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 508)); // lw $v1, 508($s0)
        }

        // Epilogue: restore $ra and stack
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $s0, 48($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $s1, 32($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $s2, 16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)); // ld $ra, 0($sp)
        // The stack add is the jr delay slot. It must follow the restores, whose offsets are
        // relative to the lowered $sp.
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 64)); // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>Address: 0x0033C1A8</summary>
    public static unsafe void sub_0033C1A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0033C1A8, ctx, ram))
            return;
        // Prologue: save callee-saved registers and $ra
        ctx->SetS32(29, ctx->GetS32(29) + -240); // daddiu $sp, $sp, -240
        ctx->SetS32(2, unchecked((int)5111808)); // lui $v0, 78

        // Prologue: save callee-saved registers and $ra
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(16)); // sq $s0, 224($sp)
        ctx->SetS32(3, unchecked((int)5308416)); // lui $v1, 81

        // Prologue: save callee-saved registers and $ra
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(18)); // sq $s2, 192($sp)
        // 0x004E0000 - 24408 = 0x004DA0A8. $s0 keeps this address across the first call and passes
        // it to sub_00455140 as $a2.
        ctx->SetS32(16, (int)((uint)ctx->GetS32(2) + 4294942888)); // addiu $s0, $v0, -24408

        // Prologue: save callee-saved registers and $ra
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(19)); // sq $s3, 176($sp)
        ctx->SetU64(18, (ulong)((long)ctx->GetU64(4) + (long)ctx->GetU64(0))); // daddu $s2, $a0, $zero

        // Prologue: save callee-saved registers and $ra
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(17)); // sq $s1, 208($sp)
        ctx->SetU64(19, (ulong)((long)ctx->GetU64(3) + (long)ctx->GetU64(0))); // daddu $s3, $v1, $zero

        // Prologue: save callee-saved registers and $ra
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160, ctx->GetU64(31)); // sd $ra, 160($sp)
        bool pred_0 = (ulong)ctx->GetU64(16) == (ulong)ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294944424)); // lw $v0, -20872($s3)
        bool loaded = false;
        if (!pred_0)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 408)); // lw $a0, 408($v0)
            ctx->SetS32(5, unchecked((int)5111808)); // lui $a1, 78

            // Set return address for JAL/JALR at 0x0033C1E4
            ctx->SetU64(31, 0x0033C1EC); // addiu $ra, $zero, 3391980
            // 0x004E0000 - 25336 = 0x004D9D08. This add sits in the jal delay slot, so $a1 is
            // complete before sub_00455030 starts.
            ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + 4294941960)); // addiu $a1, $a1, -25336
            sub_00455030(ctx, ram); // jal 0x00455030
            // $v1 is not preserved by the call, so the upper half is loaded again. 0x00510000 +
            // 20168 is 0x00514EC8.
            ctx->SetS32(3, unchecked((int)5308416)); // lui $v1, 81
            ctx->SetU64(5, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0))); // daddu $a1, $v0, $zero
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20168)); // lw $a0, 20168($v1)

            // Set return address for JAL/JALR at 0x0033C1F8
            ctx->SetU64(31, 0x0033C200); // addiu $ra, $zero, 3392000
            ctx->SetU64(6, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0))); // daddu $a2, $s0, $zero
            sub_00455140(ctx, ram); // jal 0x00455140
            // A null result from sub_00455140 falls back to the word read below instead of being
            // dereferenced.
            if ((ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw $v0, 0($v0)
                loaded = true;
            }
        }
        if (!loaded)
        {
            ctx->SetS32(2, unchecked((int)5439488)); // lui $v0, 83
            // The constant is -27480 as an unsigned 32-bit value. The sum wraps, so 0x00530000 -
            // 27480 gives 0x005294A8.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294939816)); // lw $v0, -27480($v0)
        }
        // A null pointer passes 0 as the source to sub_003DFCD0 instead of being dereferenced.
        bool pred_1 = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0))); // daddu $a1, $zero, $zero
        if (!pred_1)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0)); // lw $a1, 0($v0)
        // Frame layout: text at sp+0..sp+65, second buffer at sp+80..sp+145, $ra at sp+160, and
        // $s3, $s2, $s1, $s0 at 176, 192, 208 and 224.
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(29) + (long)ctx->GetU64(0))); // daddu $a0, $sp, $zero

        // Set return address for JAL/JALR at 0x0033C228
        ctx->SetU64(31, 0x0033C230); // addiu $ra, $zero, 3392048
        ctx->SetS32(6, 32); // addiu $a2, $zero, 32
        sub_003DFCD0(ctx, ram); // jal 0x003DFCD0
        // This puts a zero halfword just past the 32 slots at sp+0..sp+63, so the text is
        // terminated even when all 32 are filled. The scan reads slot i+1 for i up to 31, and slot
        // 32 is this terminator.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 64, (ushort)ctx->GetU32(0)); // sh $zero, 64($sp)
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(29) + (long)ctx->GetU64(0))); // daddu $a0, $sp, $zero

        // Set return address for JAL/JALR at 0x0033C234
        ctx->SetU64(31, 0x0033C23C); // addiu $ra, $zero, 3392060
        sub_003DFC40(ctx, ram); // jal 0x003DFC40
        ctx->SetS32(17, (int)((uint)ctx->GetS32(29) + 80)); // addiu $s1, $sp, 80
        ctx->SetS32(10, 13); // addiu $t2, $zero, 13
        ctx->SetS32(9, 10); // addiu $t1, $zero, 10
        ctx->SetU64(16, (ulong)((long)ctx->GetU64(2) + (long)ctx->GetU64(0))); // daddu $s0, $v0, $zero
        ctx->SetU64(8, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0))); // daddu $t0, $zero, $zero
        ctx->SetU64(6, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0))); // daddu $a2, $zero, $zero
        // $v0 carries index*2, the byte offset of the current halfword. It is set here for the
        // first pass and at the loop end for later passes.
        ctx->SetS32(2, (int)((uint)ctx->GetU32(6) << 1)); // sll $v0, $a2, 1
        bool pred_4;
        do
        {
            ctx->SetS32(7, (int)((uint)ctx->GetS32(29) + (uint)ctx->GetS32(2))); // addu $a3, $sp, $v0
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7))); // lhu $v1, 0($a3)
            // 13 and 10 are carriage return and line feed. Only a CR followed by an LF is removed.
            // A lone CR or LF stays, and the index just advances.
            if ((ulong)ctx->GetU64(3) != (ulong)ctx->GetU64(10))
            {
                ctx->SetS32(6, (int)((uint)ctx->GetS32(6) + 1)); // addiu $a2, $a2, 1
            }
            else
            {
                ctx->SetS32(2, (int)((uint)ctx->GetS32(6) + 1)); // addiu $v0, $a2, 1
                ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 1)); // sll $v0, $v0, 1
                ctx->SetS32(3, (int)((uint)ctx->GetS32(29) + (uint)ctx->GetS32(2))); // addu $v1, $sp, $v0
                ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))); // lhu $a0, 0($v1)
                if ((ulong)ctx->GetU64(4) != (ulong)ctx->GetU64(9))
                {
                    ctx->SetS32(6, (int)((uint)ctx->GetS32(6) + 1)); // addiu $a2, $a2, 1
                }
                else
                {
                    // $t0 stays 0 until the first CR LF. Only that first index is stored in $s0,
                    // replacing the value returned by sub_003DFC40, and it reaches sub_00435710 as
                    // $t0.
                    bool pred_2 = (ulong)ctx->GetU64(8) != (ulong)ctx->GetU64(0);
                    ctx->SetU64(5, (ulong)((long)ctx->GetU64(6) + (long)ctx->GetU64(0))); // daddu $a1, $a2, $zero
                    if (!pred_2)
                    {
                        ctx->SetU64(16, (ulong)((long)ctx->GetU64(6) + (long)ctx->GetU64(0))); // daddu $s0, $a2, $zero
                        ctx->SetS32(8, 1); // addiu $t0, $zero, 1
                    }
                    ctx->SetU64(2, (ulong)((long)ctx->GetS64(5) < (long)30 ? 1UL : 0UL)); // slti $v0, $a1, 30
                    bool pred_3 = (ulong)ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                    // This runs whether or not the shift below happens, and leaves $a2 at i-1. The
                    // increment at the end of this branch then brings it back to i, so slot i,
                    // which now holds what slid in, is examined again and a second CR LF right
                    // after the first is also removed.
                    ctx->SetS32(6, (int)((uint)ctx->GetS32(5) + 4294967295)); // addiu $a2, $a1, -1
                    if (!pred_3)
                    {
                        ctx->SetU64(4, (ulong)((long)ctx->GetU64(7) + (long)ctx->GetU64(0))); // daddu $a0, $a3, $zero
                        bool more;
                        do
                        {
                            // Each pass copies slot k+2 into slot k for k from i up to 29, which
                            // drops the CR and LF pair. The last read is slot 31, the final slot
                            // of the 32-halfword text.
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 4)); // lhu $v0, 4($a0)
                            ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + 1)); // addiu $a1, $a1, 1
                            ctx->SetU64(3, (ulong)((long)ctx->GetS64(5) < (long)30 ? 1UL : 0UL)); // slti $v1, $a1, 30
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(2)); // sh $v0, 0($a0)
                            more = (ulong)ctx->GetU64(3) != (ulong)ctx->GetU64(0);
                            ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + 2)); // addiu $a0, $a0, 2
                        } while (more);
                    }
                    // $a1 is 30 here: the shift leaves it at 30, and with no shift i was already
                    // 30. The two halfwords zeroed are therefore slots 31 and 32, at sp+62 and
                    // sp+64.
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(5) + 1)); // addiu $v0, $a1, 1
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(5) + 2)); // addiu $v1, $a1, 2
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 1)); // sll $v0, $v0, 1
                    ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 1)); // sll $v1, $v1, 1
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(29) + (uint)ctx->GetS32(2))); // addu $a0, $sp, $v0
                    ctx->SetS32(5, (int)((uint)ctx->GetS32(29) + (uint)ctx->GetS32(3))); // addu $a1, $sp, $v1
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(0)); // sh $zero, 0($a0)
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(0)); // sh $zero, 0($a1)
                    ctx->SetS32(6, (int)((uint)ctx->GetS32(6) + 1)); // addiu $a2, $a2, 1
                }
            }
            // The scan continues while the index is below 32. $v0 is recomputed as index*2 for the
            // next slot address.
            ctx->SetU64(2, (ulong)((long)ctx->GetS64(6) < (long)32 ? 1UL : 0UL)); // slti $v0, $a2, 32
            pred_4 = (ulong)ctx->GetU64(2) != (ulong)ctx->GetU64(0);
            ctx->SetS32(2, (int)((uint)ctx->GetU32(6) << 1)); // sll $v0, $a2, 1
        } while (pred_4);
        ctx->SetU64(4, (ulong)((long)ctx->GetU64(17) + (long)ctx->GetU64(0))); // daddu $a0, $s1, $zero
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(0) + (long)ctx->GetU64(0))); // daddu $a1, $zero, $zero

        // Set return address for JAL/JALR at 0x0033C2F0
        ctx->SetU64(31, 0x0033C2F8); // addiu $ra, $zero, 3392248
        // 66 bytes covers the text area, 32 halfwords plus the terminator. The buffer at
        // sp+80..sp+145 stays below the $ra slot at sp+160.
        ctx->SetS32(6, 66); // addiu $a2, $zero, 66
        sub_0047C480(ctx, ram); // jal 0x0047C480
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294944424)); // lw $a0, -20872($s3)
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(29) + (long)ctx->GetU64(0))); // daddu $a1, $sp, $zero
        ctx->SetU64(6, (ulong)((long)ctx->GetU64(17) + (long)ctx->GetU64(0))); // daddu $a2, $s1, $zero

        // Set return address for JAL/JALR at 0x0033C304
        ctx->SetU64(31, 0x0033C30C); // addiu $ra, $zero, 3392268
        ctx->SetS32(7, 66); // addiu $a3, $zero, 66
        sub_0032AB08(ctx, ram); // jal 0x0032AB08
        ctx->SetS32(4, unchecked((int)5832704)); // lui $a0, 89
        ctx->SetU64(5, (ulong)((long)ctx->GetU64(18) + (long)ctx->GetU64(0))); // daddu $a1, $s2, $zero
        ctx->SetU64(7, (ulong)((long)ctx->GetU64(17) + (long)ctx->GetU64(0))); // daddu $a3, $s1, $zero
        ctx->SetU64(8, (ulong)((long)ctx->GetU64(16) + (long)ctx->GetU64(0))); // daddu $t0, $s0, $zero
        // 0x00590000 + 24232 = 0x00595EA8.
        ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + 24232)); // addiu $a0, $a0, 24232

        // Set return address for JAL/JALR at 0x0033C320
        ctx->SetU64(31, 0x0033C328); // addiu $ra, $zero, 3392296
        ctx->SetS32(6, 2); // addiu $a2, $zero, 2
        // $a1 is this routine's incoming $a0 kept in $s2, $a2 is 2, $a3 is the buffer at sp+80,
        // and $t0 is the first break index or the value from sub_003DFC40.
        sub_00435710(ctx, ram); // jal 0x00435710

        // Epilogue: restore $ra and stack
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224)); // lq $s0, 224($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208)); // lq $s1, 208($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192)); // lq $s2, 192($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176)); // lq $s3, 176($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160)); // ld $ra, 160($sp)
        // Same ordering as the other epilogue: restore from the lowered $sp first, then raise it
        // by 240.
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 240)); // jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

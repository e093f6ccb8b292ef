/*
 * Runs a group of guest MIPS routines against a CpuContext register file and guest RAM. Each
 * routine takes arguments in $a0/$a1 and returns a value in $v0. Most of them work on one object
 * whose first word is a flag set, with a slot value at +36, a mode word at +32 and a function
 * table pointer at +96. sub_00121F48 fills the slot and sets bit 5, sub_00121FC0 empties it and
 * trades bit 5 for bit 3, and sub_00121F90 sets bit 11 on a match. Every routine first asks
 * RuntimeDispatcher.CheckEntry whether to run, ends with RuntimeDispatcher.OnReturn on the
 * restored $ra, and shares state only through registers and guest memory.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Saves $s0-$s2 and $ra in a 64-byte frame, keeps the object in $s0 and the second argument in
    /// $s1, and runs a chain of checks. Only when every check passes does it invoke table entries
    /// and then sub_001120E0 with the object and $s1.
    /// </summary>
    public static unsafe void sub_00121C38(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine returns before touching $sp or memory, so no
        // frame is pushed and none is popped.
        if (RuntimeDispatcher.CheckEntry(0x00121C38U, ctx, ram))
        {
            return;
        }
        // 0x00121C38: addiu $sp, $sp, 0xffc0
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // 0x00121C3C: sq $s0, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(16));
        // 0x00121C40: sq $s1, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(17));
        // 0x00121C44: addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x00121C48: sq $s2, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(18));
        // 0x00121C4C: addu $s1, $a1, $zero
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // 0x00121C50: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // $ra gets the address past the call's delay slot (1186908 = 0x121C5C) before the
        // delay-slot load fills $a0, so the argument is in place when the callee runs.
        ctx->SetU64(31, 1186908UL);
        // 0x00121C58: lw $a0, 0x44($s0)  ; data_load
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68U));
        // The word at +68 of the object is the only argument; a nonzero $v0 ends the routine.
        sub_001DD520(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // Early exits restore only $s0 in their own branch; $s1, $s2 and $ra are restored at
            // the shared tail below.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        }
        else
        {
            ctx->SetU64(31, 1186924UL);
            // The +68 word is reloaded because the previous call may have changed $a0.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68U));
            sub_001DD478(ctx, ram);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
            }
            else
            {
                // 5308416 plus 4294944384 wraps modulo 2^32 to 5285504, the address of a global
                // pointer word also read by sub_00121D88 and sub_00121DA0.
                ctx->SetS32(2, 5308416);
                // mtc1 $zero, $f1
                ctx->SetFpuBits(1, ctx->GetU32(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384U));
                // The float at +152 of that global object is compared with $f1, whose bit pattern
                // is all zero, i.e. +0.0.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 152U));
                // c.eq.s $f0, $f1
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                bool isEqual = ctx->Cop1Condition;
                // $s2 becomes 1 when that float equals zero and 0 otherwise; a callee-saved
                // register keeps it across the call before it is tested.
                ctx->SetS32(18, 1);
                if (!isEqual)
                {
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                }
                ctx->SetU64(31, 1186976UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 68U));
                // A zero result from this third check on the +68 word ends the routine.
                sub_002535B0(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
                }
                else
                {
                    // The pointer at +72 is dereferenced at +1948; a zero word there also ends the
                    // routine.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72U));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1948U));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
                    }
                    else
                    {
                        // With $s2 set the table calls are skipped and only sub_001120E0 runs.
                        if (ctx->GetU64(18) != ctx->GetU64(0))
                        {
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            // XOR then AND with 1 yields 1 exactly when bit 0 of the flags is
                            // clear, e.g. flags 0x6 give 1 and the first table call runs, flags
                            // 0x7 give 0 and it is skipped.
                            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                            bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                            // The table pointer at +96 is loaded before the branch so the skipping
                            // path can use it directly.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96U));
                            if (!flagClear)
                            {
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                // Each table entry pairs a signed 16-bit offset with a function
                                // address four bytes later; the offset is added to the object to
                                // form $a0, e.g. offset -8 on object 0x1000 gives 0x0FF8.
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56U));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60U));
                                uint firstTarget = ctx->GetU32(3);
                                ctx->SetU64(31, 1187048UL);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
                                // +96 is reread after each indirect call because $v0 is not
                                // preserved across it.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96U));
                            }
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            // The second entry, at +72/+76, runs whatever bit 0 holds.
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 72U));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76U));
                            uint secondTarget = ctx->GetU32(3);
                            ctx->SetU64(31, 1187072UL);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96U));
                            // The third entry, at +64/+68, follows the same offset-and-address
                            // scheme.
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64U));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68U));
                            uint thirdTarget = ctx->GetU32(3);
                            ctx->SetU64(31, 1187092UL);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(thirdTarget, ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        }
                        // Both paths meet here with $a0 = object and $a1 = $s1.
                        ctx->SetU64(31, 1187104UL);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_001120E0(ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
                    }
                }
            }
        }
        // 0x00121F38: lq $s1, 0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        // 0x00121F3C: lq $s2, 0x10($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        // 0x00121F40: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0x00121F44: addiu $sp, $sp, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // The return goes to the $ra restored from the frame, not to the return addresses set
        // before the inner calls.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Pushes a 48-byte frame and runs sub_00121E30 with the caller's $a0/$a1. It then calls the
    /// table entry at +40/+44 of the object's +96 table, then sub_001113C0 with the object and the
    /// original $a1.
    /// </summary>
    public static unsafe void sub_00121D38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00121D38U, ctx, ram))
        {
            return;
        }
        // 0x00121D38: addiu $sp, $sp, 0xffd0
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // 0x00121D3C: sq $s0, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
        // 0x00121D40: sq $s1, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
        // 0x00121D44: addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x00121D48: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x00121D4C: jal 0x00121e30
        ctx->SetU64(31, 1187156UL);
        // 0x00121D50: addu $s1, $a1, $zero
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // $s1 is filled in the delay slot before this call, so the second argument survives it.
        sub_00121E30(ctx, ram);
        // +96 is read after the call, so any table pointer sub_00121E30 leaves is the one used.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96U));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40U));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44U));
        uint callTarget = ctx->GetU32(3);
        ctx->SetU64(31, 1187176UL);
        // $a0 = object plus the signed 16-bit offset from +40.
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        // $a0 is rebuilt from $s0 because the indirect call may change it.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 1187188UL);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001113C0(ctx, ram);
        // 0x00121D78: lq $s0, 0x20($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        // 0x00121D7C: lq $s1, 0x10($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        // 0x00121D80: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0x00121D84: addiu $sp, $sp, 0x30
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the low 16 bits of $a0 at +60 of the object the global word at 5285504 points to, and
    /// does nothing when that pointer is zero. No frame is used, and $v0 is left holding the
    /// pointer.
    /// </summary>
    public static unsafe void sub_00121D88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00121D88U, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, 5308416);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384U));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // sub_00121DA0 reads this back as a sign-extended halfword, so $a0 = 0x18000 is stored
            // as 0x8000 and read as -32768.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 60U, (ushort)ctx->GetU32(4));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns $v0 = 1 when a constant loaded into $f0 is less than or equal to the float argument
    /// in $f12, else 0. Bit 0 of the flags selects one constant; otherwise a zero halfword from
    /// sub_00121D88 returns 0 without comparing, and a nonzero one selects a second constant.
    /// </summary>
    public static unsafe void sub_00121DA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00121DA0U, ctx, ram))
        {
            return;
        }
        // 0x00121DA0: lw $v0, 0x0($a0)  ; data_load
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // 0x00121DA4: andi $v0, $v0, 0x1
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        // compare is cleared only on the zero-halfword path, which skips the float test entirely.
        bool compare = true;
        // $a1 serves as the result and defaults to 0.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // The constant passes through register 1 into $f0 as raw bits, overwriting $f0.
            ctx->SetS32(1, 1082130432);
            ctx->SetFpuBits(0, ctx->GetU32(1));
        }
        else
        {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384U));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 60U));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                compare = false;
            }
            else
            {
                ctx->SetS32(1, 1084227584);
                ctx->SetFpuBits(0, ctx->GetU32(1));
            }
        }
        if (compare)
        {
            // Cop1Condition is left holding the comparison result after return.
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[12]);
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(5, 1);
            }
        }
        // $v0 is copied from $a1, which is 1 only when the comparison held.
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets bit 0 of the word at $a0 when $a1 equals exactly 1, and clears it for any other value,
    /// including 2 or -1.
    /// </summary>
    public static unsafe void sub_00121DF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00121DF8U, ctx, ram))
        {
            return;
        }
        // 0x00121DF8: addiu $v0, $zero, 1
        ctx->SetS32(2, 1);
        // 0x00121DFC: bne $a1, $v0, 0x00121e18
        if (ctx->GetU64(5) != ctx->GetU64(2))
        {
            // 0x00121E00: lw $v1, 0x0($a0)  ; data_load
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        }
        else
        {
            // 0x00121E04: lw $v0, 0x0($a0)  ; data_load
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            // 0x00121E08: ori $v0, $v0, 0x1
            ctx->SetU64(2, ctx->GetU64(2) | 1ul);
            // 0x00121E0C: sw $v0, 0x0($a0)  ; data_store
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), (uint)ctx->GetU64(2));
            // The set path returns early, with $v0 holding the updated word.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // 0x00121E18: lui $v0, 0xffff
        ctx->SetS32(2, -65536);
        // 0x00121E1C: ori $v0, $v0, 0xfffe
        ctx->SetU64(2, ctx->GetU64(2) | 65534ul);
        // 0x00121E20: and $v1, $v1, $v0
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        // 0x00121E24: sw $v1, 0x0($a0)  ; data_store
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), (uint)ctx->GetU64(3));
        // The mask -65536 | 0xFFFE sign-extends to all ones except bit 0, so only bit 0 is
        // cleared; $v0 is left holding that mask.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases 48 bytes of stack and then runs sub_00121E30 directly, which pushes its own 16-byte
    /// frame and performs the return through OnReturn.
    /// </summary>
    public static unsafe void sub_00121E28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00121E28U, ctx, ram))
        {
            return;
        }
        // 0x00121E28: addiu $sp, $sp, 0x30
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_00121E30(ctx, ram);
    }

    /// <summary>
    /// Dispatches on $a1 through an 18-entry table of 4-byte code addresses, returning at once when
    /// $a1 is out of range. Two targets are handled in place; any other target is entered through
    /// JumpIndirect.
    /// </summary>
    public static unsafe void sub_00121E30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00121E30U, ctx, ram))
        {
            return;
        }
        // 0x00121E30: addiu $sp, $sp, 0xfff0
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 0x00121E34: addu $a2, $a0, $zero
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x00121E38: sltiu $v0, $a1, 0x12
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < 18UL ? 1 : 0));
        // The comparison is unsigned, so a negative $a1 such as -1 counts as huge and is out of
        // range.
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        // 0x00121E40: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!outOfRange)
        {
            ctx->SetS32(2, 4915200);
            ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + -29376);
            // Table base is 4915200 - 29376 = 4885824; index 5 reads the word at 4885824 + 20 =
            // 4885844.
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint jumpTarget = ctx->GetU32(4);
            // This target tests bit 4 of the flags. When it is set, sub_00111720 is called with
            // the object, the word at +32 in $a1 and the word at +28 in $a2.
            if (jumpTarget == 1187424U)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetU64(2, ctx->GetU64(2) & 16ul);
                bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
                if (!flagClear)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32U));
                    ctx->SetU64(31, 1187452UL);
                    // $a2 can be overwritten here because $a0 already holds the object copied from
                    // it.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 28U));
                    sub_00111720(ctx, ram);
                }
            }
            else if (jumpTarget != 1187452U)
            {
                // 1187452 is the return point after the sub_00111720 call and leads straight to
                // the epilogue. Any other target is entered by jump, and the routine returns
                // without popping its 16-byte frame or restoring $ra here.
                RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram);
                return;
            }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Acts on flag bits of the object. Bits 1 and 2 both set call sub_003F2C60 and clear bit 2.
    /// Bit 1 clear with bit 3 set calls sub_003F12D0 and clears bit 3. Bit 1 set with bit 2 clear
    /// does nothing.
    /// </summary>
    public static unsafe void sub_00121E88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00121E88U, ctx, ram))
        {
            return;
        }
        // 0x00121E88: addiu $sp, $sp, 0xffe0
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // 0x00121E8C: sq $s0, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(16));
        // 0x00121E90: sd $ra, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 0x00121E94: addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x00121E98: lw $v1, 0x0($s0)  ; data_load
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // 0x00121E9C: andi $v0, $v1, 0x2
        ctx->SetU64(2, ctx->GetU64(3) & 2ul);
        // Bit 2 goes into $v0 before the branch so the bit-1-set path can test it without
        // reloading.
        bool bit1Clear = ctx->GetU64(2) == ctx->GetU64(0);
        // 0x00121EA4: andi $v0, $v1, 0x4
        ctx->SetU64(2, ctx->GetU64(3) & 4ul);
        if (!bit1Clear)
        {
            bool bit2Clear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!bit2Clear)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32U));
                // The mode word at +32, which sub_00121F48 sets to 1, picks the $a3 address:
                // 1114112 + 3128 = 1117240 when it equals 1, else 1114112 + 3872 = 1117984.
                bool notOne = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetS32(7, 1114112);
                if (!notOne)
                {
                    ctx->SetS32(7, 1114112);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
                    ctx->SetS32(7, ctx->GetS32(7) + 3128);
                    ctx->SetS32(5, 16384);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1187544UL);
                    // Arguments are $a0 = word at +8, $a1 = 16384, $a2 = 0, $a3 = the chosen
                    // address, and register 8 = the object.
                    ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003F2C60(ctx, ram);
                    // The flags are reread after the call so that only bit 2 is cleared and any
                    // changes the callee made survive.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                else
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
                    ctx->SetS32(7, ctx->GetS32(7) + 3872);
                    ctx->SetS32(5, 16384);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1187576UL);
                    ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003F2C60(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                // -65536 | 0xFFFB clears only bit 2 (value 4).
                ctx->SetS32(2, -65536);
                ctx->SetU64(2, ctx->GetU64(2) | 65531ul);
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)ctx->GetU64(3));
            }
        }
        else
        {
            // With bit 1 clear, bit 3 is tested from the flags copy in $v1.
            ctx->SetU64(2, ctx->GetU64(3) & 8ul);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
                ctx->SetU64(31, 1187616UL);
                ctx->SetS32(5, 16384);
                // Arguments are $a0 = word at +8 and $a1 = 16384.
                sub_003F12D0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(2, -65536);
                // 0xFFF7 clears only bit 3 (value 8), applied to flags reread after the call.
                ctx->SetU64(2, ctx->GetU64(2) | 65527ul);
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), (uint)ctx->GetU64(3));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        // 0x00121F40: ld $ra, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // 0x00121F44: addiu $sp, $sp, 0x20
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Claims the slot at +36 for a nonzero $a1. If the slot is empty, it stores $a1 there and 1 at
    /// +32, sets bit 5, clears bit 11 and returns 1. A filled slot or zero $a1 returns 0 with no
    /// writes.
    /// </summary>
    public static unsafe void sub_00121F48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00121F48U, ctx, ram))
        {
            return;
        }
        // $a2 keeps the object because $a0 is reused for the constant 1.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 36U));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            bool valueZero = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(4, 1);
            if (!valueZero)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(3, -65536);
                ctx->SetU64(3, ctx->GetU64(3) | 63487ul);
                ctx->SetU64(2, ctx->GetU64(2) | 32ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 36U, ctx->GetU32(5));
                // The 0xF7FF mask clears only bit 11 and is applied after bit 5 is ORed in, e.g.
                // flags 0x801 become 0x021.
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 32U, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                ctx->SetS32(2, 1);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets bit 11 and returns 1 only when the slot at +36 is nonzero and equals $a1, comparing
    /// full 64-bit registers with the slot sign-extended by the load; otherwise returns 0.
    /// </summary>
    public static unsafe void sub_00121F90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00121F90U, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36U));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            bool differs = !(ctx->GetU64(2) == ctx->GetU64(5));
            ctx->SetS32(2, 1);
            if (!differs)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetU64(3, ctx->GetU64(3) | 2048ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), (uint)ctx->GetU64(3));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases the slot when +36 equals $a1 and returns 1; a mismatch returns 0. If bit 5 is
    /// already clear, nothing is written. Otherwise it zeroes the slot and the 12 bytes at
    /// +40..+51, sets bit 3 and clears bit 5.
    /// </summary>
    public static unsafe void sub_00121FC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00121FC0U, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36U));
        // Equality includes both being zero, so an empty slot with $a1 = 0 takes the matching
        // path.
        bool differs = !(ctx->GetU64(5) == ctx->GetU64(2));
        // The 16-byte frame is only a scratch buffer; no call is made, so $ra is not saved.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        if (!differs)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetU64(2, ctx->GetU64(2) & 32ul);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 1);
            }
            else
            {
                // Three zero words fill the scratch area so the unaligned loads below read zeros.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(0));
                ctx->SetS32(3, -65536);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(0));
                ctx->SetU64(3, ctx->GetU64(3) | 65503ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36U, ctx->GetU32(0));
                // The left/right load pair at +7 and +0 assembles 8 scratch bytes into $v0, and
                // the store pair writes them to +40..+47 without needing alignment.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7U);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8U));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(4) + 47U);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(4) + 40U);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48U, (uint)ctx->GetU64(5));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                ctx->SetU64(2, ctx->GetU64(2) | 8ul);
                // Bit 3 is ORed in before the 0xFFDF mask clears bit 5, e.g. flags 0x21 become
                // 0x09.
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), (uint)ctx->GetU64(2));
                ctx->SetS32(2, 1);
            }
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // The scratch frame is popped on every path before returning.
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

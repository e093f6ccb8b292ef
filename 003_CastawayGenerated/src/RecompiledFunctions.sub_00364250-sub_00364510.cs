using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 1 in v0 when the word at a0 equals 0x0049F628 (0x004A0000 plus the sign-extended
    /// -0x9D8), and 0 otherwise. The xor leaves zero only on a match, and sltiu against 1 turns
    /// that zero into 1.
    /// </summary>
    public static unsafe void sub_00364250(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the body is skipped and the method returns without
        // calling OnReturn. Every routine here opens with the same check.
        if (RuntimeDispatcher.CheckEntry(0x00364250, ctx, ram))
        {
            return;
        }
        // 00364250  lw $v0, 0x0000($a0)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + unchecked((uint)0x00000000)));
        // 00364254  lui $v1, 0x004A
        ctx->SetS32(3, unchecked((int)0x004A0000));
        // 00364258  addiu $v1, $v1, -0x09D8
        ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + unchecked((uint)0xFFFFF628)));
        // 0036425C  xor $v0, $v0, $v1
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
        // 00364260  jr $ra
        // 00364264  sltiu $v0, $v0, 0x0001
        ctx->SetU64(2, ctx->GetU64(2) < (ulong)unchecked((long)((ulong)unchecked(((uint)0x0001)))) ? 1UL : 0UL);

        // v0 already holds the result, because the sltiu occupies the jr delay slot and runs
        // before the return.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Points the handle at a0 to the object at 0x0049F628 and adds one to that object's 16-bit
    /// count at offset 0, then returns a0 in v0. The ushort store wraps a count of 0xFFFF to 0.
    /// </summary>
    public static unsafe void sub_00364268(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00364268, ctx, ram))
        {
            return;
        }
        // 00364268  lui $a1, 0x004A
        ctx->SetS32(5, unchecked((int)0x004A0000));
        // 0036426C  addu $v0, $a0, $zero
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // 00364270  addiu $a2, $a1, -0x09D8
        ctx->SetS32(6, (int)((uint)ctx->GetS32(5) + unchecked((uint)0xFFFFF628)));
        // 00364274  sw $a2, 0x0000($a0)
        Write32(ctx, ram, ctx->GetU32(4) + unchecked((uint)0x00000000), ctx->GetU32(6));
        // 00364278  lhu $v1, -0x09D8($a1)
        ctx->SetZ32(3, Read16(ctx, ram, ctx->GetU32(5) + unchecked((uint)0xFFFFF628)));
        // 0036427C  addiu $v1, $v1, 0x0001
        ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + unchecked((uint)0x00000001)));
        // 00364280  jr $ra
        // 00364284  sh $v1, -0x09D8($a1)
        Write16(ctx, ram, ctx->GetU32(5) + unchecked((uint)0xFFFFF628), unchecked((ushort)ctx->GetU32(3)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Passes a0 and the other argument registers unchanged to sub_003B5168 and returns the
    /// original a0 in v0. That value is kept across the call in callee-saved s0.
    /// </summary>
    public static unsafe void sub_00364288(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00364288, ctx, ram))
        {
            return;
        }
        // 00364288  addiu $sp, $sp, -0x20
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)0xFFFFFFE0)));
        // 0036428C  sq $s0, 0x0010($sp)
        Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000010), ctx->GetVec(16));
        // 00364290  sd $ra, 0x0000($sp)
        Write64(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000000), ctx->GetU64(31));
        // 00364294  jal 0x003B5168
        ctx->SetU64(31, 0x0036429CUL);
        // 00364298  addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));

        // The delay-slot copy into s0 is emitted before the call because the processor executes it
        // before the jump lands.
        sub_003B5168(ctx, ram);

        // 0036429C  addu $v0, $s0, $zero
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // 003642A0  ld $ra, 0x0000($sp)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000000)));
        // 003642A4  lq $s0, 0x0010($sp)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000010)));
        // 003642A8  jr $ra
        // 003642AC  addiu $sp, $sp, 0x0020
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)0x00000020)));

        // ra has to be reloaded from the frame before this point, so OnReturn gets the caller's
        // address rather than the one set for the inner call.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies the handle at a1 into a0 and adds one to the shared object's 16-bit count at offset
    /// 0, then returns a0.
    /// </summary>
    public static unsafe void sub_003642B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003642B0, ctx, ram))
        {
            return;
        }
        // 003642B0  lw $a2, 0x0000($a1)
        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(5) + unchecked((uint)0x00000000)));
        // 003642B4  addu $v0, $a0, $zero
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // 003642B8  sw $a2, 0x0000($a0)
        Write32(ctx, ram, ctx->GetU32(4) + unchecked((uint)0x00000000), ctx->GetU32(6));
        // 003642BC  lhu $v1, 0x0000($a2)
        ctx->SetZ32(3, Read16(ctx, ram, ctx->GetU32(6) + unchecked((uint)0x00000000)));
        // 003642C0  addiu $v1, $v1, 0x0001
        ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + unchecked((uint)0x00000001)));
        // 003642C4  jr $ra
        // 003642C8  sh $v1, 0x0000($a2)
        Write16(ctx, ram, ctx->GetU32(6) + unchecked((uint)0x00000000), unchecked((ushort)ctx->GetU32(3)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Drops one reference from the object held by the handle at a0. The decremented count is
    /// stored whether or not it reached zero. Only an exact step from 1 to 0 calls sub_003AD7F8; a
    /// count of 0 wraps to 0xFFFF and calls nothing.
    /// </summary>
    public static unsafe void sub_003642D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003642D0, ctx, ram))
        {
            return;
        }
        // 003642D0  addiu $sp, $sp, -0x30
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)0xFFFFFFD0)));
        // 003642D4  sq $s0, 0x0020($sp)
        Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000020), ctx->GetVec(16));
        // 003642D8  sq $s1, 0x0010($sp)
        Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000010), ctx->GetVec(17));
        // 003642DC  addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 003642E0  sd $ra, 0x0000($sp)
        Write64(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000000), ctx->GetU64(31));
        // 003642E4  addu $s1, $a1, $zero
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // 003642E8  lw $a1, 0x0000($s0)
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)0x00000000)));
        // 003642EC  lhu $v0, 0x0000($a1)
        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(5) + unchecked((uint)0x00000000)));
        // 003642F0  addiu $v0, $v0, -0x0001
        ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + unchecked((uint)0xFFFFFFFF)));
        // 003642F4  andi $v1, $v0, 0xFFFF
        ctx->SetU64(3, ctx->GetU64(2) & unchecked((ulong)unchecked(((ulong)((long)((ulong)unchecked(((uint)0xFFFF))))))));
        // 003642F8  bne $v1, $zero, 0x00364314
        bool __cond0 = !(ctx->GetU64(3) == ctx->GetU64(0));
        // 003642FC  sh $v0, 0x0000($a1)
        Write16(ctx, ram, ctx->GetU32(5) + unchecked((uint)0x00000000), unchecked((ushort)ctx->GetU32(2)));
        // For this call a0 is the word at 0x00529918 (0x00530000 plus the sign-extended -0x66E8),
        // a1 is the object, and a2 is the halfword at offset 4 plus 9, so a halfword of 7 passes
        // 16.
        if (!__cond0)
        {
            // 00364300  lhu $a2, 0x0004($a1)
            ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(5) + unchecked((uint)0x00000004)));
            // 00364304  lui $v0, 0x0053
            ctx->SetS32(2, unchecked((int)0x00530000));
            // 00364308  lw $a0, -0x66E8($v0)
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)0xFFFF9918)));
            // 0036430C  jal 0x003AD7F8
            ctx->SetU64(31, 0x00364314UL);
            // 00364310  addiu $a2, $a2, 0x0009
            ctx->SetS32(6, (int)((uint)ctx->GetS32(6) + unchecked((uint)0x00000009)));
            // a2 already carries its +9 here because that addiu sits in the jal delay slot, which
            // runs before the jump.
            sub_003AD7F8(ctx, ram);
        }
        // 00364314  andi $v0, $s1, 0x0001
        ctx->SetU64(2, ctx->GetU64(17) & unchecked((ulong)unchecked(((ulong)((long)((ulong)unchecked(((uint)0x0001))))))));
        // 00364318  beq $v0, $zero, 0x00364328
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // 0036431C  lq $s0, 0x0020($sp)
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000020)));
        }
        else
        {
            // 00364320  jal 0x003C0480
            ctx->SetU64(31, 0x00364328UL);
            // 00364324  addu $a0, $s0, $zero
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // Reached only when bit 0 of the second argument is set; with that bit clear no
            // further call is made.
            sub_003C0480(ctx, ram);
            // Reloads the caller's s0 from the frame so both paths leave it restored before s1 and
            // ra.
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000020)));
        }
        // 00364328  lq $s1, 0x0010($sp)
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000010)));
        // 0036432C  ld $ra, 0x0000($sp)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000000)));
        // 00364330  jr $ra
        // 00364334  addiu $sp, $sp, 0x0030
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)0x00000030)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Assigns the handle at a1 to the handle at a0 and returns a0. The source count goes up before
    /// the destination count goes down, so assigning a handle to itself while its count is 1 never
    /// reaches zero and never releases the object.
    /// </summary>
    public static unsafe void sub_00364340(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00364340, ctx, ram))
        {
            return;
        }
        // 00364340  addiu $sp, $sp, -0x30
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)0xFFFFFFD0)));
        // 00364344  sq $s0, 0x0020($sp)
        Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000020), ctx->GetVec(16));
        // 0036434C  addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 00364348  sq $s1, 0x0010($sp)
        Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000010), ctx->GetVec(17));
        // 00364350  sd $ra, 0x0000($sp)
        Write64(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000000), ctx->GetU64(31));
        // 00364354  addu $s1, $a1, $zero
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // 00364358  lw $v1, 0x0000($s1)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + unchecked((uint)0x00000000)));
        // 0036435C  lhu $v0, 0x0000($v1)
        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(3) + unchecked((uint)0x00000000)));
        // 00364360  addiu $v0, $v0, 0x0001
        ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + unchecked((uint)0x00000001)));
        // 00364364  sh $v0, 0x0000($v1)
        Write16(ctx, ram, ctx->GetU32(3) + unchecked((uint)0x00000000), unchecked((ushort)ctx->GetU32(2)));
        // 00364368  lw $a1, 0x0000($s0)
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)0x00000000)));
        // 0036436C  lhu $v0, 0x0000($a1)
        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(5) + unchecked((uint)0x00000000)));
        // 00364370  addiu $v0, $v0, -0x0001
        ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + unchecked((uint)0xFFFFFFFF)));
        // 00364374  andi $v1, $v0, 0xFFFF
        ctx->SetU64(3, ctx->GetU64(2) & unchecked((ulong)unchecked(((ulong)((long)((ulong)unchecked(((uint)0xFFFF))))))));
        // 00364378  bne $v1, $zero, 0x00364394
        bool __cond1 = !(ctx->GetU64(3) == ctx->GetU64(0));
        // 0036437C  sh $v0, 0x0000($a1)
        Write16(ctx, ram, ctx->GetU32(5) + unchecked((uint)0x00000000), unchecked((ushort)ctx->GetU32(2)));
        // The release rule is the same as in sub_003642D0: sub_003AD7F8 runs only when the
        // destination's count steps from 1 to 0.
        if (!__cond1)
        {
            // 00364380  lhu $a2, 0x0004($a1)
            ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(5) + unchecked((uint)0x00000004)));
            // 00364384  lui $v0, 0x0053
            ctx->SetS32(2, unchecked((int)0x00530000));
            // 00364388  lw $a0, -0x66E8($v0)
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)0xFFFF9918)));
            // 0036438C  jal 0x003AD7F8
            ctx->SetU64(31, 0x00364394UL);
            // 00364390  addiu $a2, $a2, 0x0009
            ctx->SetS32(6, (int)((uint)ctx->GetS32(6) + unchecked((uint)0x00000009)));
            // The source pointer is read again from s1 after this call, because v1 is not
            // preserved across it.
            sub_003AD7F8(ctx, ram);
        }
        // 00364394  lw $v1, 0x0000($s1)
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17) + unchecked((uint)0x00000000)));
        // 00364398  addu $v0, $s0, $zero
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // 0036439C  lq $s1, 0x0010($sp)
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000010)));
        // 003643A0  sw $v1, 0x0000($s0)
        Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)0x00000000), ctx->GetU32(3));
        // 003643A4  lq $s0, 0x0020($sp)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000020)));
        // 003643A8  ld $ra, 0x0000($sp)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000000)));
        // 003643AC  jr $ra
        // 003643B0  addiu $sp, $sp, 0x0030
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)0x00000030)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 when the handles at a0 and a1 compare equal. Both objects must hold the same
    /// halfword at offset 2, and then either be the same pointer or get a zero result from
    /// sub_0047C2F0 on the data starting at offset 8 of each.
    /// </summary>
    public static unsafe void sub_003643B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003643B8, ctx, ram))
        {
            return;
        }
        // 003643B8  addiu $sp, $sp, -0x10
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)0xFFFFFFF0)));
        // 003643BC  sd $ra, 0x0000($sp)
        Write64(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000000), ctx->GetU64(31));
        // 003643C0  lw $a0, 0x0000($a0)
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(4) + unchecked((uint)0x00000000)));
        // 003643C4  lw $a1, 0x0000($a1)
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(5) + unchecked((uint)0x00000000)));
        // 003643C8  lhu $a2, 0x0002($a0)
        ctx->SetZ32(6, Read16(ctx, ram, ctx->GetU32(4) + unchecked((uint)0x00000002)));
        // 003643CC  lhu $v0, 0x0002($a1)
        ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(5) + unchecked((uint)0x00000002)));
        // Differing halfwords at offset 2 end the comparison with v0 cleared to 0 just below,
        // without calling sub_0047C2F0.
        bool __cond6 = !(ctx->GetU64(6) == ctx->GetU64(2));
        // 003643D4  addu $v0, $zero, $zero
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!__cond6)
        {
            // Identical object pointers skip the call. a0 is advanced by 8 on both paths because
            // that addiu is the branch delay slot.
            bool __cond7 = (ctx->GetU64(4) == ctx->GetU64(5));
            // 003643DC  addiu $a0, $a0, 0x0008
            ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + unchecked((uint)0x00000008)));
            if (!__cond7)
            {
                // 003643E0  jal 0x0047C2F0
                ctx->SetU64(31, 0x003643E8UL);
                // 003643E4  addiu $a1, $a1, 0x0008
                ctx->SetS32(5, (int)((uint)ctx->GetS32(5) + unchecked((uint)0x00000008)));
                sub_0047C2F0(ctx, ram);
                // sltiu against 1 maps a zero result to 1 and any other value, negative ones
                // included since the compare is unsigned, to 0. For example 0 gives 1 and 5 gives
                // 0.
                ctx->SetU64(2, ctx->GetU64(2) < 1UL ? 1UL : 0UL);
            }
            else
            {
                // The same pointer counts as equal without comparing contents.
                ctx->SetS32(2, 1);
            }
        }
        // ra is restored on every path before OnReturn reads it.
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000000)));
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)0x00000010)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_00363A00 with a0 = 1 and a1 = 0xFFFF.
    /// </summary>
    public static unsafe void sub_00364400(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00364400, ctx, ram))
        {
            return;
        }
        // 00364400  addiu $sp, $sp, -0x10
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)0xFFFFFFF0)));
        // 00364404  addiu $a0, $zero, 0x0001
        ctx->SetS32(4, 1);

        // 00364408  sd $ra, 0x0000($sp)
        Write64(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000000), ctx->GetU64(31));
        // 0036440C  jal 0x00363A00
        ctx->SetU64(31, 0x00364414UL);
        // 00364410  ori $a1, $zero, 0xFFFF
        ctx->SetU64(5, ctx->GetU64(0) | unchecked((ulong)unchecked(((ulong)((long)((ulong)unchecked(((uint)0xFFFF))))))));
        // ori zero-extends its immediate, so a1 is 0x0000FFFF rather than -1.
        sub_00363A00(ctx, ram);
        // 00364414  ld $ra, 0x0000($sp)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000000)));
        // 00364418  jr $ra
        // 0036441C  addiu $sp, $sp, 0x0010
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)0x00000010)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same as sub_00364400, except that a0 = 0.
    /// </summary>
    public static unsafe void sub_00364420(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00364420, ctx, ram))
        {
            return;
        }
        // 00364420  addiu $sp, $sp, -0x10
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)0xFFFFFFF0)));
        // 00364424  addu $a0, $zero, $zero
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        // 00364428  sd $ra, 0x0000($sp)
        Write64(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000000), ctx->GetU64(31));
        // 0036442C  jal 0x00363A00
        ctx->SetU64(31, 0x00364434UL);
        // 00364430  ori $a1, $zero, 0xFFFF
        ctx->SetU64(5, ctx->GetU64(0) | unchecked((ulong)unchecked(((ulong)((long)((ulong)unchecked(((uint)0xFFFF))))))));
        sub_00363A00(ctx, ram);
        // 00364434  ld $ra, 0x0000($sp)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000000)));
        // 00364438  jr $ra
        // 0036443C  addiu $sp, $sp, 0x0010
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)0x00000010)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets up four 12-byte records at a0, a0+0x0C, a0+0x18 and a0+0x24. Each record gets a count
    /// at offset 4 and, at offset 8, the v0 returned by sub_003AD6B8 when it is called with a1 =
    /// count &lt;&lt; 2. The first count comes from the word at a1+0x20 and the other three from
    /// a1+0x24. The routine then clears a0+0x58 and a0+0x5C and calls sub_003AF450 with the
    /// original a1.
    /// </summary>
    public static unsafe void sub_00364440(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00364440, ctx, ram))
        {
            return;
        }
        // 00364440  addiu $sp, $sp, -0x70
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)0xFFFFFF90)));
        // 00364444  sq $s0, 0x0060($sp)
        Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000060), ctx->GetVec(16));
        // 00364448  sq $s1, 0x0050($sp)
        Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000050), ctx->GetVec(17));
        // 0036444C  addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 00364450  sq $s2, 0x0040($sp)
        Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000040), ctx->GetVec(18));
        // 00364454  lui $s1, 0x0053
        ctx->SetS32(17, unchecked((int)0x00530000));
        // 00364458  sq $s3, 0x0030($sp)
        Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000030), ctx->GetVec(19));
        // 0036445C  addu $s2, $a1, $zero
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // 00364460  sq $s4, 0x0020($sp)
        Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000020), ctx->GetVec(20));
        // 00364464  addiu $s3, $s0, 0x000C
        ctx->SetS32(19, (int)((uint)ctx->GetS32(16) + unchecked((uint)0x0000000C)));
        // 00364468  sq $s5, 0x0010($sp)
        Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000010), ctx->GetVec(21));
        // 0036446C  addiu $s4, $s0, 0x0018
        ctx->SetS32(20, (int)((uint)ctx->GetS32(16) + unchecked((uint)0x00000018)));
        // 00364470  sd $ra, 0x0000($sp)
        Write64(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000000), ctx->GetU64(31));
        // 00364474  addiu $s5, $s0, 0x0024
        ctx->SetS32(21, (int)((uint)ctx->GetS32(16) + unchecked((uint)0x00000024)));
        // 00364478  lw $a0, -0x66E8($s1)
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + unchecked((uint)0xFFFF9918)));
        // 0036447C  lw $v0, 0x0020($s2)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)0x00000020)));
        // 00364480  sll $a1, $v0, 2
        ctx->SetS32(5, unchecked((int)((uint)ctx->GetS32(2) << 2)));
        // 00364484  jal 0x003AD6B8
        ctx->SetU64(31, 0x0036448CUL);
        // 00364488  sw $v0, 0x0004($s0)
        Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)0x00000004), ctx->GetU32(2));
        // The count is stored at offset 4 before the call because that sw is the delay slot; the
        // call then replaces v0 with the value stored at offset 8. A count of 10 passes a1 = 40.
        // The shift drops the top two bits, so counts of 0x40000000 and above wrap.
        sub_003AD6B8(ctx, ram);
        // 0036448C  sw $v0, 0x0008($s0)
        Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)0x00000008), ctx->GetU32(2));
        // 00364490  lw $a0, -0x66E8($s1)
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + unchecked((uint)0xFFFF9918)));
        // 00364494  lw $v0, 0x0024($s2)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)0x00000024)));
        // 00364498  sll $a1, $v0, 2
        ctx->SetS32(5, unchecked((int)((uint)ctx->GetS32(2) << 2)));
        // 0036449C  jal 0x003AD6B8
        ctx->SetU64(31, 0x003644A4UL);
        // 003644A0  sw $v0, 0x0004($s3)
        Write32(ctx, ram, ctx->GetU32(19) + unchecked((uint)0x00000004), ctx->GetU32(2));
        // Second record at a0+0x0C, with its count read from a1+0x24.
        sub_003AD6B8(ctx, ram);
        // 003644A4  sw $v0, 0x0008($s3)
        Write32(ctx, ram, ctx->GetU32(19) + unchecked((uint)0x00000008), ctx->GetU32(2));
        // 003644A8  lw $a0, -0x66E8($s1)
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + unchecked((uint)0xFFFF9918)));
        // 003644AC  lw $v0, 0x0024($s2)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)0x00000024)));
        // 003644B0  sll $a1, $v0, 2
        ctx->SetS32(5, unchecked((int)((uint)ctx->GetS32(2) << 2)));
        // 003644B4  jal 0x003AD6B8
        ctx->SetU64(31, 0x003644BCUL);
        // 003644B8  sw $v0, 0x0004($s4)
        Write32(ctx, ram, ctx->GetU32(20) + unchecked((uint)0x00000004), ctx->GetU32(2));
        // Third record at a0+0x18, sharing the a1+0x24 count.
        sub_003AD6B8(ctx, ram);
        // 003644BC  sw $v0, 0x0008($s4)
        Write32(ctx, ram, ctx->GetU32(20) + unchecked((uint)0x00000008), ctx->GetU32(2));
        // 003644C0  lw $a0, -0x66E8($s1)
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + unchecked((uint)0xFFFF9918)));
        // 003644C4  lw $v0, 0x0024($s2)
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)0x00000024)));
        // 003644C8  sll $a1, $v0, 2
        ctx->SetS32(5, unchecked((int)((uint)ctx->GetS32(2) << 2)));
        // 003644CC  jal 0x003AD6B8
        ctx->SetU64(31, 0x003644D4UL);
        // 003644D0  sw $v0, 0x0004($s5)
        Write32(ctx, ram, ctx->GetU32(21) + unchecked((uint)0x00000004), ctx->GetU32(2));
        // Fourth record at a0+0x24, also using the a1+0x24 count. That count is read again for
        // each record because every call overwrites v0.
        sub_003AD6B8(ctx, ram);
        // 003644D4  sw $v0, 0x0008($s5)
        Write32(ctx, ram, ctx->GetU32(21) + unchecked((uint)0x00000008), ctx->GetU32(2));
        // 003644D8  addu $a0, $s2, $zero
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // 003644DC  sw $zero, 0x0058($s0)
        Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)0x00000058), ctx->GetU32(0));
        // 003644E0  jal 0x003AF450
        ctx->SetU64(31, 0x003644E8UL);
        // 003644E4  sw $zero, 0x005C($s0)
        Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)0x0000005C), ctx->GetU32(0));
        // Both clears finish before the call, since the one at 0x5C is its delay slot. a0 is the
        // original second argument kept in s2.
        sub_003AF450(ctx, ram);
        // 003644E8  lq $s0, 0x0060($sp)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000060)));
        // 003644EC  lq $s1, 0x0050($sp)
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000050)));
        // 003644F0  lq $s2, 0x0040($sp)
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000040)));
        // 003644F4  lq $s3, 0x0030($sp)
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000030)));
        // 003644F8  lq $s4, 0x0020($sp)
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000020)));
        // 003644FC  lq $s5, 0x0010($sp)
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000010)));
        // 00364500  ld $ra, 0x0000($sp)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000000)));
        // 00364504  jr $ra
        // 00364508  addiu $sp, $sp, 0x0070
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)0x00000070)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Tears down the four records laid out by sub_00364440. When a record's pointer at offset 8 is
    /// nonzero, that pointer goes to sub_003AD7F8 with a2 set to the count at offset 4 shifted left
    /// by 2, the same figure used at setup. Offsets 0, 4 and 8 are then zeroed.
    /// </summary>
    public static unsafe void sub_00364510(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00364510, ctx, ram))
        {
            return;
        }
        // 00364510  addiu $sp, $sp, -0x40
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)0xFFFFFFC0)));
        // 00364514  sq $s0, 0x0030($sp)
        Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000030), ctx->GetVec(16));
        // 00364518  sq $s1, 0x0020($sp)
        Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000020), ctx->GetVec(17));
        // 0036451C  addu $s0, $a0, $zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // 00364520  sq $s2, 0x0010($sp)
        Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000010), ctx->GetVec(18));
        // 00364524  sd $ra, 0x0000($sp)
        Write64(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000000), ctx->GetU64(31));
        // 00364528  lw $a1, 0x0008($s0)
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)0x00000008)));
        // 0036452C  beq $a1, $zero, 0x00364544
        bool __cond2 = (ctx->GetU64(5) == ctx->GetU64(0));
        // 00364530  lui $v0, 0x0053
        ctx->SetS32(2, unchecked((int)0x00530000));
        // A zero pointer skips the call, but the record is still zeroed. Because offset 8 ends at
        // zero, running this routine a second time releases nothing.
        if (!__cond2)
        {
            // 00364534  lw $a2, 0x0004($s0)
            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(16) + unchecked((uint)0x00000004)));
            // 00364538  lw $a0, -0x66E8($v0)
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)0xFFFF9918)));
            // 0036453C  jal 0x003AD7F8
            ctx->SetU64(31, 0x00364544UL);
            // 00364540  sll $a2, $a2, 2
            ctx->SetS32(6, unchecked((int)((uint)ctx->GetS32(6) << 2)));
            // a0 is the word at 0x00529918 and a1 is the record's pointer. a2 is shifted in the
            // delay slot, so a count of 3 passes 12.
            sub_003AD7F8(ctx, ram);
        }
        // 00364544  sw $zero, 0x0004($s0)
        Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)0x00000004), ctx->GetU32(0));
        // 00364548  addiu $s1, $s0, 0x000C
        ctx->SetS32(17, (int)((uint)ctx->GetS32(16) + unchecked((uint)0x0000000C)));
        // 0036454C  sw $zero, 0x0000($s0)
        Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)0x00000000), ctx->GetU32(0));
        // 00364550  sw $zero, 0x0008($s0)
        Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)0x00000008), ctx->GetU32(0));
        // 00364554  lw $a1, 0x0008($s1)
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(17) + unchecked((uint)0x00000008)));
        // 00364558  beq $a1, $zero, 0x00364570
        bool __cond3 = (ctx->GetU64(5) == ctx->GetU64(0));
        // 0036455C  lui $v0, 0x0053
        ctx->SetS32(2, unchecked((int)0x00530000));
        // Second record at a0+0x0C, handled under the same rule.
        if (!__cond3)
        {
            // 00364560  lw $a2, 0x0004($s1)
            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(17) + unchecked((uint)0x00000004)));
            // 00364564  lw $a0, -0x66E8($v0)
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)0xFFFF9918)));
            // 00364568  jal 0x003AD7F8
            ctx->SetU64(31, 0x00364570UL);
            // 0036456C  sll $a2, $a2, 2
            ctx->SetS32(6, unchecked((int)((uint)ctx->GetS32(6) << 2)));
            sub_003AD7F8(ctx, ram);
        }
        // 00364570  sw $zero, 0x0004($s1)
        Write32(ctx, ram, ctx->GetU32(17) + unchecked((uint)0x00000004), ctx->GetU32(0));
        // 00364574  addiu $s2, $s0, 0x0018
        ctx->SetS32(18, (int)((uint)ctx->GetS32(16) + unchecked((uint)0x00000018)));
        // 00364578  sw $zero, 0x000C($s0)
        Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)0x0000000C), ctx->GetU32(0));
        // 0036457C  sw $zero, 0x0008($s1)
        Write32(ctx, ram, ctx->GetU32(17) + unchecked((uint)0x00000008), ctx->GetU32(0));
        // 00364580  lw $a1, 0x0008($s2)
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)0x00000008)));
        // 00364584  beq $a1, $zero, 0x0036459C
        bool __cond4 = (ctx->GetU64(5) == ctx->GetU64(0));
        // 00364588  lui $v0, 0x0053
        ctx->SetS32(2, unchecked((int)0x00530000));
        // Third record at a0+0x18, handled under the same rule.
        if (!__cond4)
        {
            // 0036458C  lw $a2, 0x0004($s2)
            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(18) + unchecked((uint)0x00000004)));
            // 00364590  lw $a0, -0x66E8($v0)
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)0xFFFF9918)));
            // 00364594  jal 0x003AD7F8
            ctx->SetU64(31, 0x0036459CUL);
            // 00364598  sll $a2, $a2, 2
            ctx->SetS32(6, unchecked((int)((uint)ctx->GetS32(6) << 2)));
            sub_003AD7F8(ctx, ram);
        }
        // 0036459C  sw $zero, 0x0004($s2)
        Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)0x00000004), ctx->GetU32(0));
        // 003645A0  addiu $s1, $s0, 0x0024
        ctx->SetS32(17, (int)((uint)ctx->GetS32(16) + unchecked((uint)0x00000024)));
        // 003645A4  sw $zero, 0x0018($s0)
        Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)0x00000018), ctx->GetU32(0));
        // 003645A8  sw $zero, 0x0008($s2)
        Write32(ctx, ram, ctx->GetU32(18) + unchecked((uint)0x00000008), ctx->GetU32(0));
        // 003645AC  lw $a1, 0x0008($s1)
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(17) + unchecked((uint)0x00000008)));
        // 003645B0  beq $a1, $zero, 0x003645C8
        bool __cond5 = (ctx->GetU64(5) == ctx->GetU64(0));
        // 003645B4  lui $v0, 0x0053
        ctx->SetS32(2, unchecked((int)0x00530000));
        // Fourth record at a0+0x24, handled under the same rule.
        if (!__cond5)
        {
            // 003645B8  lw $a2, 0x0004($s1)
            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(17) + unchecked((uint)0x00000004)));
            // 003645BC  lw $a0, -0x66E8($v0)
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)0xFFFF9918)));
            // 003645C0  jal 0x003AD7F8
            ctx->SetU64(31, 0x003645C8UL);
            // 003645C4  sll $a2, $a2, 2
            ctx->SetS32(6, unchecked((int)((uint)ctx->GetS32(6) << 2)));
            sub_003AD7F8(ctx, ram);
        }
        // 003645C8  sw $zero, 0x0004($s1)
        Write32(ctx, ram, ctx->GetU32(17) + unchecked((uint)0x00000004), ctx->GetU32(0));
        // 003645CC  sw $zero, 0x0024($s0)
        Write32(ctx, ram, ctx->GetU32(16) + unchecked((uint)0x00000024), ctx->GetU32(0));
        // 003645D0  jal 0x003AF4E0
        ctx->SetU64(31, 0x003645D8UL);
        // 003645D4  sw $zero, 0x0008($s1)
        Write32(ctx, ram, ctx->GetU32(17) + unchecked((uint)0x00000008), ctx->GetU32(0));
        // The zeroing of the fourth record's offset 8 is already done at this point because that
        // store is this call's delay slot.
        sub_003AF4E0(ctx, ram);
        // 003645D8  lq $s0, 0x0030($sp)
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000030)));
        // 003645DC  lq $s1, 0x0020($sp)
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000020)));
        // 003645E0  lq $s2, 0x0010($sp)
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000010)));
        // 003645E4  ld $ra, 0x0000($sp)
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + unchecked((uint)0x00000000)));
        // 003645E8  jr $ra
        // 003645EC  addiu $sp, $sp, 0x0040
        ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + unchecked((uint)0x00000040)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Runs MIPS routines against the register file in ctx and the memory image in ram, with every
 * register access going through ctx and every load or store through Ps2Memory. Each method first
 * passes its own address to RuntimeDispatcher.CheckEntry and leaves at once when that returns
 * true. Otherwise it runs its instructions, with arguments in $4 to $8 and the result in $2. Every
 * method except sub_00411F88 ends by passing $31 to RuntimeDispatcher.OnReturn. An instruction
 * from a call's delay slot is placed before the C# call so its effect is visible to the callee.
 * Four methods (sub_00411B10, sub_00411BD8, sub_00411D28, sub_00411EC0) apply one identical
 * sequence of stores and calls to the object in $4. Three return the constant 1, two wrap a single
 * call, and two build objects from their arguments.
 */
#pragma warning disable CS0414

using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// RecompiledFunctions - PS2 MIPS to C# recompiled code
    /// </summary>
    public static partial class RecompiledFunctions
    {
        // Function: sub_00411B10 at 0x00411B10
        public static  unsafe void sub_00411B10(CpuContext *ctx, byte* ram)
        {
            // When CheckEntry returns true nothing below runs. Otherwise the method lowers $29 by
            // 48, saves $16 and $17 as full 128-bit values and $31 as 64 bits, copies the object
            // pointer from $4 into $16, and writes 5250712 (lui 80 gives 80 shifted left 16 =
            // 5242880, plus 7832) to the word at offset 3380 of that object before any call.
            if (RuntimeDispatcher.CheckEntry(0x00411B10, ctx, ram))
            {
                // Leaving here happens before the frame is built, so $29 and the stack are exactly
                // as the caller left them.
                return;
            }

            // addiu $29, $29, -48
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + -48)));
            // lui $2, 80
            ctx->SetS32(2, ((int)(5242880)));
            // Sq $16, 32($29)
            Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 32), ctx->GetVec(16));
            // addiu $2, $2, 7832
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + 7832)));
            // Sq $17, 16($29)
            Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 16), ctx->GetVec(17));
            // addu $16, $4, $0
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // Sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 0), ctx->GetU64(31));
            // Sw $2, 3380($16)
            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + 3380), ctx->GetU32(2));
            // Lw $3, 68($16)
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + 68))));
            // beql $3, $0, L_00411AB4
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                // addu $17, $5, $0
                ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            }
            else
            {
                // addu $17, $5, $0
                ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
                // jal 0x00412288
                ctx->SetU64(31, ((ulong)4266820L));
                // Runs only when the word at offset 68 of the object is non-zero, and $4 still
                // holds the object pointer. A zero word skips the call. $17 receives the second
                // argument on both paths, because the branch-likely delay-slot copy appears in
                // each arm.
                sub_00412288(ctx, ram);
            }
            // addiu $4, $16, 3352
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + 3352)));
            // jal 0x00413E28
            ctx->SetU64(31, ((ulong)4266832L));
            // Lw $5, 12($4)
            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(4)) + 12))));
            // $4 points at offset 3352 of the object, and the delay-slot load reads $5 from 12
            // bytes further on, i.e. offset 3364. For an object at 1000000, $4 = 1003352 and $5
            // comes from 1003364. Both are set before the callee runs.
            sub_00413E28(ctx, ram);
            // addiu $4, $16, 3332
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + 3332)));
            // jal 0x004132B8
            ctx->SetU64(31, ((ulong)4266844L));
            // addiu $5, $0, 2
            ctx->SetS32(5, ((int)((short)2)));
            // sub_004132B8 receives the address of offset 3332 of the object and the value 2.
            sub_004132B8(ctx, ram);
            // addiu $4, $16, 84
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + 84)));
            // jal 0x003DC908
            ctx->SetU64(31, ((ulong)4266856L));
            // addiu $5, $0, 2
            ctx->SetS32(5, ((int)((short)2)));
            // This is the first of three sub_003DC908 calls, each passing $5 = 2. They act on
            // offsets 84, 24 and 0 of the object, in that order.
            sub_003DC908(ctx, ram);
            // Lw $5, 64($16)
            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + 64))));
            // jal 0x003DE4A8
            ctx->SetU64(31, ((ulong)4266868L));
            // addiu $4, $16, 64
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + 64)));
            // $5 holds the word stored at offset 64 of the object, and $4 holds the address of
            // that same word. The callee therefore gets both the field's location and its value
            // before the call.
            sub_003DE4A8(ctx, ram);
            // lui $2, 80
            ctx->SetS32(2, ((int)(5242880)));
            // addiu $4, $16, 24
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + 24)));
            // addiu $2, $2, -6976
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + -6976)));
            // addiu $5, $0, 2
            ctx->SetS32(5, ((int)((short)2)));
            // jal 0x003DC908
            ctx->SetU64(31, ((ulong)4266892L));
            // Sw $2, 0($16)
            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + 0), ctx->GetU32(2));
            // In the delay slot the word at offset 0 of the object receives 5235904 (5242880 plus
            // -6976) before sub_003DC908 runs on object + 24 with $5 = 2. That store must stay
            // ahead of the call.
            sub_003DC908(ctx, ram);
            // addu $4, $16, $0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal 0x003DC908
            ctx->SetU64(31, ((ulong)4266904L));
            // addiu $5, $0, 2
            ctx->SetS32(5, ((int)((short)2)));
            // This last sub_003DC908 call gets the object itself in $4 and 2 in $5.
            sub_003DC908(ctx, ram);
            // andi $2, $17, 1
            ctx->SetU64(2, (ctx->GetU64(17) & ((ulong)((ushort)1))));
            // beq $2, $0, L_00411B4C
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Lq $16, 32($29)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 32)));
            }
            else
            {
                // jal 0x003C0480
                ctx->SetU64(31, ((ulong)4266924L));
                // addu $4, $16, $0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // Runs only when bit 0 of the saved second argument is set: $5 = 3 gives 1 and the
                // call runs, $5 = 2 gives 0 and it is skipped. $4 is copied from $16 before $16 is
                // reloaded from the stack, so the callee gets the object pointer and not the
                // caller's restored value.
                sub_003C0480(ctx, ram);
                // Lq $16, 32($29)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 32)));
            }
            // Lq $17, 16($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 16)));
            // Ld $31, 0($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 0)));
            // addiu $29, $29, 48
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + 48)));
            // jr $31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
            // nop

        }
        // Function: sub_00411BD0 at 0x00411BD0
        public static  unsafe void sub_00411BD0(CpuContext *ctx, byte* ram)
        {
            // The body only puts 1 in $2 and returns. It builds no frame and touches no memory.
            if (RuntimeDispatcher.CheckEntry(0x00411BD0, ctx, ram))
            {
                return;
            }

            // addiu $2, $0, 1
            ctx->SetS32(2, ((int)((short)1)));
            // jr $31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
            // nop

        }
        // Function: sub_00411BD8 at 0x00411BD8
        public static  unsafe void sub_00411BD8(CpuContext *ctx, byte* ram)
        {
            // Performs the same stores, calls, offsets and bit-0 test as sub_00411B10, in the same
            // order. Only the values placed in $31 differ, each pointing just past its own call
            // site, e.g. 4267020 for the first call here.
            if (RuntimeDispatcher.CheckEntry(0x00411BD8, ctx, ram))
            {
                // An early exit here leaves $29 unchanged, since the 48-byte frame is only built
                // after this check.
                return;
            }

            // addiu $29, $29, -48
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + -48)));
            // lui $2, 80
            ctx->SetS32(2, ((int)(5242880)));
            // Sq $16, 32($29)
            Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 32), ctx->GetVec(16));
            // addiu $2, $2, 7832
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + 7832)));
            // Sq $17, 16($29)
            Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 16), ctx->GetVec(17));
            // addu $16, $4, $0
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // Sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 0), ctx->GetU64(31));
            // Sw $2, 3380($16)
            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + 3380), ctx->GetU32(2));
            // Lw $3, 68($16)
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + 68))));
            // beql $3, $0, L_00411C70
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                // addu $17, $5, $0
                ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            }
            else
            {
                // addu $17, $5, $0
                ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
                // jal 0x00412288
                ctx->SetU64(31, ((ulong)4267020L));
                // Reached only when the word at offset 68 of the object is non-zero. $4 still
                // holds the object, and $17 has the second argument in both arms.
                sub_00412288(ctx, ram);
            }
            // addiu $4, $16, 3352
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + 3352)));
            // jal 0x00413E28
            ctx->SetU64(31, ((ulong)4267032L));
            // Lw $5, 12($4)
            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(4)) + 12))));
            // $5 is read from offset 3364 of the object, 12 bytes past the 3352 area passed in $4,
            // before the call.
            sub_00413E28(ctx, ram);
            // addiu $4, $16, 3332
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + 3332)));
            // jal 0x004132B8
            ctx->SetU64(31, ((ulong)4267044L));
            // addiu $5, $0, 2
            ctx->SetS32(5, ((int)((short)2)));
            // Offset 3332 of the object and the constant 2 are the arguments.
            sub_004132B8(ctx, ram);
            // addiu $4, $16, 84
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + 84)));
            // jal 0x003DC908
            ctx->SetU64(31, ((ulong)4267056L));
            // addiu $5, $0, 2
            ctx->SetS32(5, ((int)((short)2)));
            // Three sub_003DC908 calls with $5 = 2 follow, on offsets 84, 24 and 0 of the object.
            sub_003DC908(ctx, ram);
            // Lw $5, 64($16)
            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + 64))));
            // jal 0x003DE4A8
            ctx->SetU64(31, ((ulong)4267068L));
            // addiu $4, $16, 64
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + 64)));
            // The callee gets both the address of offset 64 of the object and the word stored
            // there.
            sub_003DE4A8(ctx, ram);
            // lui $2, 80
            ctx->SetS32(2, ((int)(5242880)));
            // addiu $4, $16, 24
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + 24)));
            // addiu $2, $2, -6976
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + -6976)));
            // addiu $5, $0, 2
            ctx->SetS32(5, ((int)((short)2)));
            // jal 0x003DC908
            ctx->SetU64(31, ((ulong)4267092L));
            // Sw $2, 0($16)
            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + 0), ctx->GetU32(2));
            // The word at offset 0 receives 5235904 in the delay slot, before this call on object
            // + 24.
            sub_003DC908(ctx, ram);
            // addu $4, $16, $0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal 0x003DC908
            ctx->SetU64(31, ((ulong)4267104L));
            // addiu $5, $0, 2
            ctx->SetS32(5, ((int)((short)2)));
            // The object itself is passed, and $5 is 2.
            sub_003DC908(ctx, ram);
            // andi $2, $17, 1
            ctx->SetU64(2, (ctx->GetU64(17) & ((ulong)((ushort)1))));
            // beq $2, $0, L_00411D14
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Lq $16, 32($29)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 32)));
            }
            else
            {
                // jal 0x003C0480
                ctx->SetU64(31, ((ulong)4267124L));
                // addu $4, $16, $0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // Runs only when bit 0 of the second argument is set. $4 takes the object pointer
                // before $16 is restored.
                sub_003C0480(ctx, ram);
                // Lq $16, 32($29)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 32)));
            }
            // Lq $17, 16($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 16)));
            // Ld $31, 0($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 0)));
            // addiu $29, $29, 48
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + 48)));
            // jr $31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
            // nop

        }
        // Function: sub_00411C98 at 0x00411C98
        public static  unsafe void sub_00411C98(CpuContext *ctx, byte* ram)
        {
            // Like sub_00411BD0, this only sets $2 to 1 and returns.
            if (RuntimeDispatcher.CheckEntry(0x00411C98, ctx, ram))
            {
                // No state is changed on this path, either here or in the body.
                return;
            }

            // addiu $2, $0, 1
            ctx->SetS32(2, ((int)((short)1)));
            // jr $31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
            // nop

        }
        // Function: sub_00411CA0 at 0x00411CA0
        public static  unsafe void sub_00411CA0(CpuContext *ctx, byte* ram)
        {
            // Wraps one call to sub_003BD7F0. The 16-byte frame exists only to keep $31, which the
            // call overwrites, and the argument registers pass through untouched.
            if (RuntimeDispatcher.CheckEntry(0x00411CA0, ctx, ram))
            {
                // Leaving here skips the frame, so $29 is not moved.
                return;
            }

            // addiu $29, $29, -16
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + -16)));
            // Sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 0), ctx->GetU64(31));
            // jal 0x003BD7F0
            ctx->SetU64(31, ((ulong)4267184L));
            // The nop is the call's delay slot. $4 to $7 reach sub_003BD7F0 as this method
            // received them, and whatever that routine leaves in $2 becomes this method's result.
            sub_003BD7F0(ctx, ram);
            // nop

            // Ld $31, 0($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 0)));
            // addiu $29, $29, 16
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + 16)));
            // jr $31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
            // nop

        }
        // Function: sub_00411CC0 at 0x00411CC0
        public static  unsafe void sub_00411CC0(CpuContext *ctx, byte* ram)
        {
            // Builds an object in three calls. The second argument is kept in $18 and the fourth
            // in $17, while the caller's third argument in $6 is overwritten with 8 and not kept.
            // $16, $17 and $18 are saved in a 64-byte frame with $31 at offset 0.
            if (RuntimeDispatcher.CheckEntry(0x00411CC0, ctx, ram))
            {
                // Exiting here happens before any register is saved or changed.
                return;
            }

            // addiu $29, $29, -64
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + -64)));
            // lui $4, 89
            ctx->SetS32(4, ((int)(5832704)));
            // Sq $18, 16($29)
            Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 16), ctx->GetVec(18));
            // addiu $6, $0, 8
            ctx->SetS32(6, ((int)((short)8)));
            // Sq $17, 32($29)
            Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 32), ctx->GetVec(17));
            // addu $18, $5, $0
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            // addu $17, $7, $0
            ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
            // Sq $16, 48($29)
            Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 48), ctx->GetVec(16));
            // Sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 0), ctx->GetU64(31));
            // addiu $5, $0, 328
            ctx->SetS32(5, ((int)((short)328)));
            // jal 0x00412C50
            ctx->SetU64(31, ((ulong)4267248L));
            // addiu $4, $4, -16576
            ctx->SetS32(4, ((int)(ctx->GetS32(4) + -16576)));
            // $4 is finished in the delay slot: lui 89 gives 89 shifted left 16 = 5832704, plus
            // -16576 gives 5816128. With $5 = 328 and $6 = 8 these are the arguments, and $7 still
            // holds the caller's fourth argument.
            sub_00412C50(ctx, ram);
            // jal 0x00442E28
            ctx->SetU64(31, ((ulong)4267256L));
            // addu $4, $2, $0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // The pointer sub_00412C50 returns in $2 is passed on as $4.
            sub_00442E28(ctx, ram);
            // addu $16, $2, $0
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // addu $5, $18, $0
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            // Sw $17, 8($16)
            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + 8), ctx->GetU32(17));
            // jal 0x004435F8
            ctx->SetU64(31, ((ulong)4267276L));
            // addu $4, $16, $0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // $16 holds what sub_00442E28 returned. Its word at offset 8 already has the caller's
            // fourth argument, and $5 gets back the caller's second argument. After the call this
            // same pointer, not sub_004435F8's $2, is returned.
            sub_004435F8(ctx, ram);
            // addu $2, $16, $0
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            // Lq $17, 32($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 32)));
            // Lq $16, 48($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 48)));
            // Lq $18, 16($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 16)));
            // Ld $31, 0($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 0)));
            // addiu $29, $29, 64
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + 64)));
            // jr $31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
            // nop

        }
        // Function: sub_00411D28 at 0x00411D28
        public static  unsafe void sub_00411D28(CpuContext *ctx, byte* ram)
        {
            // Same sequence as sub_00411B10, with offsets 3380, 68, 3352, 3332, 84, 64, 24 and 0
            // and the bit-0 test on the second argument. Only the return addresses differ.
            if (RuntimeDispatcher.CheckEntry(0x00411D28, ctx, ram))
            {
                // Returning here leaves both the object and the stack untouched.
                return;
            }

            // addiu $29, $29, -48
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + -48)));
            // lui $2, 80
            ctx->SetS32(2, ((int)(5242880)));
            // Sq $16, 32($29)
            Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 32), ctx->GetVec(16));
            // addiu $2, $2, 7832
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + 7832)));
            // Sq $17, 16($29)
            Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 16), ctx->GetVec(17));
            // addu $16, $4, $0
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // Sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 0), ctx->GetU64(31));
            // Sw $2, 3380($16)
            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + 3380), ctx->GetU32(2));
            // Lw $3, 68($16)
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + 68))));
            // beql $3, $0, L_00411DBC
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                // addu $17, $5, $0
                ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            }
            else
            {
                // addu $17, $5, $0
                ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
                // jal 0x00412288
                ctx->SetU64(31, ((ulong)4267356L));
                // Reached only when the word at offset 68 is non-zero. The object pointer is still
                // in $4.
                sub_00412288(ctx, ram);
            }
            // addiu $4, $16, 3352
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + 3352)));
            // jal 0x00413E28
            ctx->SetU64(31, ((ulong)4267368L));
            // Lw $5, 12($4)
            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(4)) + 12))));
            // $5 comes from offset 3364 of the object, read in the delay slot after $4 is set to
            // offset 3352.
            sub_00413E28(ctx, ram);
            // addiu $4, $16, 3332
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + 3332)));
            // jal 0x004132B8
            ctx->SetU64(31, ((ulong)4267380L));
            // addiu $5, $0, 2
            ctx->SetS32(5, ((int)((short)2)));
            // The arguments are offset 3332 of the object and 2.
            sub_004132B8(ctx, ram);
            // addiu $4, $16, 84
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + 84)));
            // jal 0x003DC908
            ctx->SetU64(31, ((ulong)4267392L));
            // addiu $5, $0, 2
            ctx->SetS32(5, ((int)((short)2)));
            // First of three calls with $5 = 2, on offsets 84, 24 and 0.
            sub_003DC908(ctx, ram);
            // Lw $5, 64($16)
            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + 64))));
            // jal 0x003DE4A8
            ctx->SetU64(31, ((ulong)4267404L));
            // addiu $4, $16, 64
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + 64)));
            // Passes both the address of offset 64 and the word stored there.
            sub_003DE4A8(ctx, ram);
            // lui $2, 80
            ctx->SetS32(2, ((int)(5242880)));
            // addiu $4, $16, 24
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + 24)));
            // addiu $2, $2, -6976
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + -6976)));
            // addiu $5, $0, 2
            ctx->SetS32(5, ((int)((short)2)));
            // jal 0x003DC908
            ctx->SetU64(31, ((ulong)4267428L));
            // Sw $2, 0($16)
            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + 0), ctx->GetU32(2));
            // The delay-slot store of 5235904 to offset 0 happens before this call on object + 24.
            sub_003DC908(ctx, ram);
            // addu $4, $16, $0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal 0x003DC908
            ctx->SetU64(31, ((ulong)4267440L));
            // addiu $5, $0, 2
            ctx->SetS32(5, ((int)((short)2)));
            // The object itself with 2.
            sub_003DC908(ctx, ram);
            // andi $2, $17, 1
            ctx->SetU64(2, (ctx->GetU64(17) & ((ulong)((ushort)1))));
            // beq $2, $0, L_00411E60
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Lq $16, 32($29)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 32)));
            }
            else
            {
                // jal 0x003C0480
                ctx->SetU64(31, ((ulong)4267460L));
                // addu $4, $16, $0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // Bit 0 of the second argument selects this call. $4 is copied from $16 before $16
                // is restored.
                sub_003C0480(ctx, ram);
                // Lq $16, 32($29)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 32)));
            }
            // Lq $17, 16($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 16)));
            // Ld $31, 0($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 0)));
            // addiu $29, $29, 48
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + 48)));
            // jr $31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
            // nop

        }
        // Function: sub_00411DF0 at 0x00411DF0
        public static  unsafe void sub_00411DF0(CpuContext *ctx, byte* ram)
        {
            // Takes a first argument in $4 (kept in $17), an object in $5 (kept in $16), and
            // values in $6 ($19) and $7 ($20). It calls through a table whose pointer is at offset
            // 40 of the object, creates a result with sub_00454B88, then makes two more table
            // calls. It returns the created object in $2, and a 96-byte frame saves $16 to $20 and
            // $31.
            if (RuntimeDispatcher.CheckEntry(0x00411DF0, ctx, ram))
            {
                // Nothing is saved or changed when leaving here.
                return;
            }

            // addiu $29, $29, -96
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + -96)));
            // Sq $16, 80($29)
            Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 80), ctx->GetVec(16));
            // Sq $17, 64($29)
            Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 64), ctx->GetVec(17));
            // addu $16, $5, $0
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            // Sq $18, 48($29)
            Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 48), ctx->GetVec(18));
            // addu $17, $4, $0
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            // Sq $19, 32($29)
            Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 32), ctx->GetVec(19));
            // Sq $20, 16($29)
            Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 16), ctx->GetVec(20));
            // addu $19, $6, $0
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
            // Sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 0), ctx->GetU64(31));
            // addu $20, $7, $0
            ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
            // Lw $3, 40($16)
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + 40))));
            // Lh $4, 48($3)
            ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)(ctx->GetU32(3)) + 48))));
            // Lw $2, 52($3)
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(3)) + 52))));
            // jalr $2
            uint target_00411F44 = ctx->GetU32(2);
            // The jump target is copied from $2, read at offset 52 of the table, before the delay
            // slot runs. $31 receives 4267568, the address past the delay slot.
            ctx->SetU64(31, ((ulong)4267568L));
            // addu $4, $16, $4
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + ctx->GetS32(4))));
            // In the delay slot, $4 was made the object pointer plus the signed halfword from
            // offset 48 of the table. For example, an object at 2000 with halfword -8 gives $4 =
            // 1992. The value this call returns is kept in $18.
            RuntimeDispatcher.CallIndirect(target_00411F44, ctx, ram);
            // addu $18, $2, $0
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            // jal 0x003BD250
            ctx->SetU64(31, ((ulong)4267576L));
            // $2 was moved to $18 first so this call's own result can replace it. No argument
            // register is set for sub_003BD250 here.
            sub_003BD250(ctx, ram);
            // addu $4, $2, $0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // addiu $5, $0, 40
            ctx->SetS32(5, ((int)((short)40)));
            // jal 0x003BFB58
            ctx->SetU64(31, ((ulong)4267592L));
            // addu $6, $0, $0
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            // sub_003BFB58 gets the result of sub_003BD250 in $4, 40 in $5, and 0 in $6, which the
            // delay slot sets as $0 + $0.
            sub_003BFB58(ctx, ram);
            // Lw $8, 3384($17)
            ctx->SetS32(8, ((int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(17)) + 3384))));
            // addu $7, $19, $0
            ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
            // addu $5, $16, $0
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // jal 0x00454B88
            ctx->SetU64(31, ((ulong)4267616L));
            // addu $6, $18, $0
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            // addu $4, $2, $0
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // The arguments are $4 = result of sub_003BFB58, $5 = the object, $6 = the first table
            // call's result, $7 = the third argument, and $8 = the word at offset 3384 of the
            // first argument. The $4 copy follows the jal line as its delay slot but still runs
            // first.
            sub_00454B88(ctx, ram);
            // addu $17, $2, $0
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            // Sw $20, 8($17)
            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(17)) + 8), ctx->GetU32(20));
            // Lw $3, 40($16)
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + 40))));
            // Lh $4, 48($3)
            ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)(ctx->GetU32(3)) + 48))));
            // Lw $2, 52($3)
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(3)) + 52))));
            // jalr $2
            uint target_00411FAC = ctx->GetU32(2);
            // The returned object now has the fourth argument at offset 8. The table pointer is
            // re-read from offset 40 because $3 and $4 were reused. The target again comes from
            // offset 52 and the adjustment from offset 48.
            ctx->SetU64(31, ((ulong)4267644L));
            // addu $4, $16, $4
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + ctx->GetS32(4))));
            // $4 is again the object plus the halfword at offset 48 of the table.
            RuntimeDispatcher.CallIndirect(target_00411FAC, ctx, ram);
            // Lw $3, 40($16)
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + 40))));
            // subu $2, $2, $18
            ctx->SetS32(2, ((int)(ctx->GetS32(2) - ctx->GetS32(18))));
            // subu $5, $19, $2
            ctx->SetS32(5, ((int)(ctx->GetS32(19) - ctx->GetS32(2))));
            // addiu $6, $0, 1
            ctx->SetS32(6, ((int)((short)1)));
            // Lh $4, 40($3)
            ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, (uint)((int)(ctx->GetU32(3)) + 40))));
            // Lw $2, 44($3)
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(3)) + 44))));
            // jalr $2
            uint target_00411FF0 = ctx->GetU32(2);
            // The second table result minus the first gives d, and $5 = third argument minus d.
            // For example, results 10 then 14 with a third argument of 100 give d = 4 and $5 = 96.
            // $6 is 1, and this time the target and adjustment come from offsets 44 and 40 of the
            // table.
            ctx->SetU64(31, ((ulong)4267676L));
            // addu $4, $16, $4
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + ctx->GetS32(4))));
            // $4 is the object plus the halfword at offset 40. This call's $2 is discarded
            // afterwards in favour of the object from sub_00454B88 held in $17, which is the
            // method's result.
            RuntimeDispatcher.CallIndirect(target_00411FF0, ctx, ram);
            // addu $2, $17, $0
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            // Lq $16, 80($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 80)));
            // Lq $17, 64($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 64)));
            // Lq $18, 48($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 48)));
            // Lq $19, 32($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 32)));
            // Lq $20, 16($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 16)));
            // Ld $31, 0($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 0)));
            // addiu $29, $29, 96
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + 96)));
            // jr $31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
            // nop

        }
        // Function: sub_00411EC0 at 0x00411EC0
        public static  unsafe void sub_00411EC0(CpuContext *ctx, byte* ram)
        {
            // Repeats sub_00411B10 step for step on the object in $4, with the second argument's
            // bit 0 deciding the final call.
            if (RuntimeDispatcher.CheckEntry(0x00411EC0, ctx, ram))
            {
                // The early exit happens before the frame or the offset-3380 store.
                return;
            }

            // addiu $29, $29, -48
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + -48)));
            // lui $2, 80
            ctx->SetS32(2, ((int)(5242880)));
            // Sq $16, 32($29)
            Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 32), ctx->GetVec(16));
            // addiu $2, $2, 7832
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + 7832)));
            // Sq $17, 16($29)
            Ps2Memory.Write128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 16), ctx->GetVec(17));
            // addu $16, $4, $0
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // Sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 0), ctx->GetU64(31));
            // Sw $2, 3380($16)
            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + 3380), ctx->GetU32(2));
            // Lw $3, 68($16)
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + 68))));
            // beql $3, $0, L_00411F70
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                // addu $17, $5, $0
                ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            }
            else
            {
                // addu $17, $5, $0
                ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
                // jal 0x00412288
                ctx->SetU64(31, ((ulong)4267764L));
                // Called only for a non-zero word at offset 68. $4 is still the object.
                sub_00412288(ctx, ram);
            }
            // addiu $4, $16, 3352
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + 3352)));
            // jal 0x00413E28
            ctx->SetU64(31, ((ulong)4267776L));
            // Lw $5, 12($4)
            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(4)) + 12))));
            // The delay slot loads $5 from offset 3364 of the object after $4 becomes offset 3352.
            sub_00413E28(ctx, ram);
            // addiu $4, $16, 3332
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + 3332)));
            // jal 0x004132B8
            ctx->SetU64(31, ((ulong)4267788L));
            // addiu $5, $0, 2
            ctx->SetS32(5, ((int)((short)2)));
            // The arguments are offset 3332 of the object and 2.
            sub_004132B8(ctx, ram);
            // addiu $4, $16, 84
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + 84)));
            // jal 0x003DC908
            ctx->SetU64(31, ((ulong)4267800L));
            // addiu $5, $0, 2
            ctx->SetS32(5, ((int)((short)2)));
            // First of the three sub_003DC908 calls, on offsets 84, 24 and 0 with $5 = 2.
            sub_003DC908(ctx, ram);
            // Lw $5, 64($16)
            ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + 64))));
            // jal 0x003DE4A8
            ctx->SetU64(31, ((ulong)4267812L));
            // addiu $4, $16, 64
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + 64)));
            // Receives the address of offset 64 and the word stored there.
            sub_003DE4A8(ctx, ram);
            // lui $2, 80
            ctx->SetS32(2, ((int)(5242880)));
            // addiu $4, $16, 24
            ctx->SetS32(4, ((int)(ctx->GetS32(16) + 24)));
            // addiu $2, $2, -6976
            ctx->SetS32(2, ((int)(ctx->GetS32(2) + -6976)));
            // addiu $5, $0, 2
            ctx->SetS32(5, ((int)((short)2)));
            // jal 0x003DC908
            ctx->SetU64(31, ((ulong)4267836L));
            // Sw $2, 0($16)
            Ps2Memory.Write32(ctx, ram, (uint)((int)(ctx->GetU32(16)) + 0), ctx->GetU32(2));
            // Offset 0 receives 5235904 in the delay slot before this call on object + 24.
            sub_003DC908(ctx, ram);
            // addu $4, $16, $0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal 0x003DC908
            ctx->SetU64(31, ((ulong)4267848L));
            // addiu $5, $0, 2
            ctx->SetS32(5, ((int)((short)2)));
            // The object itself with 2.
            sub_003DC908(ctx, ram);
            // andi $2, $17, 1
            ctx->SetU64(2, (ctx->GetU64(17) & ((ulong)((ushort)1))));
            // beq $2, $0, L_00412014
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Lq $16, 32($29)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 32)));
            }
            else
            {
                // jal 0x003C0480
                ctx->SetU64(31, ((ulong)4267868L));
                // addu $4, $16, $0
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // Runs only when bit 0 of the second argument is set. $4 takes the object before
                // $16 is reloaded.
                sub_003C0480(ctx, ram);
                // Lq $16, 32($29)
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 32)));
            }
            // Lq $17, 16($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 16)));
            // Ld $31, 0($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 0)));
            // addiu $29, $29, 48
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + 48)));
            // jr $31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
            // nop

        }
        // Function: sub_00411F80 at 0x00411F80
        public static  unsafe void sub_00411F80(CpuContext *ctx, byte* ram)
        {
            // Like sub_00411BD0, this sets $2 to 1 and returns.
            if (RuntimeDispatcher.CheckEntry(0x00411F80, ctx, ram))
            {
                // Leaving here leaves $2 unset by this method.
                return;
            }

            // addiu $2, $0, 1
            ctx->SetS32(2, ((int)((short)1)));
            // jr $31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
            // nop

        }
        // Function: sub_00411F88 at 0x00411F88
        public static  unsafe void sub_00411F88(CpuContext *ctx, byte* ram)
        {
            // Raises $29 by 48 and passes control straight into sub_00411F90 with no OnReturn of
            // its own. $31 is not touched here, so the return at the end of sub_00411F90 uses the
            // $31 this method was entered with.
            if (RuntimeDispatcher.CheckEntry(0x00411F88, ctx, ram))
            {
                // Leaving here skips the $29 adjustment and the transfer.
                return;
            }

            // addiu $29, $29, 48
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + 48)));
            // j 0x00411F90
            sub_00411F90(ctx, ram); return;
            // nop

        }
        // Function: sub_00411F90 at 0x00411F90
        public static  unsafe void sub_00411F90(CpuContext *ctx, byte* ram)
        {
            // Wraps one call to sub_003BF780. A 16-byte frame keeps $31 across it, and $4 to $7
            // pass through unchanged.
            if (RuntimeDispatcher.CheckEntry(0x00411F90, ctx, ram))
            {
                // The early exit leaves $29 as received, so a caller arriving from sub_00411F88
                // keeps its raised $29.
                return;
            }

            // addiu $29, $29, -16
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + -16)));
            // Sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 0), ctx->GetU64(31));
            // jal 0x003BF780
            ctx->SetU64(31, ((ulong)4267936L));
            // The nop is the delay slot. Whatever sub_003BF780 leaves in $2 is returned unchanged
            // after $31 and $29 are restored.
            sub_003BF780(ctx, ram);
            // nop

            // Ld $31, 0($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)(ctx->GetU32(29)) + 0)));
            // addiu $29, $29, 16
            ctx->SetS32(29, ((int)(ctx->GetS32(29) + 16)));
            // jr $31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
            // nop

        }

    }
}

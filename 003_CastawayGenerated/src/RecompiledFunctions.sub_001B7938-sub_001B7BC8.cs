/*
 * Two routines run MIPS-style code on a shared CpuContext register file and a flat ram buffer, and
 * both follow the same shape. Each takes a state object in $4 and a second argument in $5. It then
 * branches on two words of that object: the word at +20 and a mode word at +12. Depending on
 * those, it either forwards through a pointer at +28 to dispatched calls, or works on data at base
 * (word +0) plus offset (word +8) and then moves that offset forward. Saved registers and $31 go
 * onto a stack frame that must be released on every exit path before OnReturn is called.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Uses a 112-byte frame in which $16–$20 are saved as quadwords and $31 as a doubleword. $17
    /// holds the state object and $18 the second argument for the whole body, so every call below
    /// receives that argument again in $4.
    /// </summary>
    public static unsafe void sub_001B7938(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the body is skipped before the stack pointer moves, so no
        // frame has to be unwound.
        if (RuntimeDispatcher.CheckEntry(1800504, ctx, ram)) return;
        // The frame must be reserved before the stores below, because they address it relative to
        // the new $29.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17)); // sq $17, 80($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18)); // sq $18, 64($29)
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); // daddu $17, $4, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16)); // sq $16, 96($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19)); // sq $19, 48($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20)); // sq $20, 32($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31)); // sd $31, 16($29)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20)); // lw $2, 20($17)
        // The comparison reads $2 before $18 is written on the next line, matching the MIPS
        // branch-delay order; both paths rely on $18 being set.
        bool cond5 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(18, (ulong)(ctx->GetU64(5) + ctx->GetU64(0))); // daddu $18, $5, $0
        if (!cond5)
        {
            // For a nonzero word at +20, the counter at +32 is incremented first and its new value
            // is kept in $19. The counter therefore advances even when mode 2 returns at once.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32)); // lw $2, 32($17)
            ctx->SetS32(3, 2); // addiu $3, $0, 2
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12)); // lw $4, 12($17)
            ctx->SetS32(19, ctx->GetS32(2) + 1); // addiu $19, $2, 1
            bool cond11 = ctx->GetU64(4) == ctx->GetU64(3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32, ctx->GetU32(19)); // sw $19, 32($17)
            // Mode 2 does nothing more, but $16 still needs restoring, so it jumps to L5 rather
            // than L6.
            if (cond11)
            {
                goto L5;
            }
            ctx->SetS32(2, 1); // addiu $2, $0, 1
            if (!(ctx->GetU64(4) == ctx->GetU64(2)))
            {
                // For modes other than 1 and 2, $7 receives the pointer at +28 and falls through
                // to the table call below the else.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28)); // lw $7, 28($17)
            }
            else
            {
                // Mode 1 replaces $17 with the object pointed to at +28. Its first word is a table
                // pointer, and the signed halfword at table+160 is added to that object to form
                // the first argument. For example, an object at 0x1000 with -8 at table+160 passes
                // 0xFF8.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28)); // lw $17, 28($17)
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)); // lw $16, 0($17)
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 160)); // lh $2, 160($16)
                ctx->SetS32(16, ctx->GetS32(16) + 160); // addiu $16, $16, 160
                ctx->SetU64(31, 1800612);
                ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2)); // addu $17, $17, $2
                // The value returned here in $2 becomes the third argument of the indirect call.
                sub_00261C50(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)); // lw $3, 4($16)
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0))); // daddu $4, $17, $0
                ctx->SetU64(5, (ulong)(ctx->GetU64(19) + ctx->GetU64(0))); // daddu $5, $19, $0
                ctx->SetU64(6, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $6, $2, $0
                // The indirect target is the word just after the offset halfword (table+164). It
                // receives the adjusted object, the new counter, the result from sub_00261C50, and
                // -1 in $7.
                uint target29 = ctx->GetU32(3);
                ctx->SetU64(31, 1800636);
                ctx->SetS32(7, -1); // addiu $7, $0, -1
                RuntimeDispatcher.CallIndirect(target29, ctx, ram);
                // $16 is restored here because this path jumps to L6, which skips the L5 restore.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); // lq $16, 96($29)
                goto L6;
            }
            ctx->SetU64(5, (ulong)(ctx->GetU64(19) + ctx->GetU64(0))); // daddu $5, $19, $0
            ctx->SetS32(6, -1); // addiu $6, $0, -1
            // The table is read through $7 instead. It has an offset halfword at +128 and a target
            // at +132, and the call passes the counter in $5 and -1 in $6.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0)); // lw $3, 0($7)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 128)); // lh $4, 128($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 132)); // lw $2, 132($3)
            uint target32 = ctx->GetU32(2);
            ctx->SetU64(31, 1800672);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); // addu $4, $7, $4
            RuntimeDispatcher.CallIndirect(target32, ctx, ram);
            bool cond29 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
            // A zero result is replaced by a fixed address before being passed to sub_00261FB8, so
            // that call never receives 0 in $5 from this path.
            if (!cond29)
            {
                ctx->SetS32(2, 4915200); // lui $2, 75
                ctx->SetS32(2, ctx->GetS32(2) + 19152); // addiu $2, $2, 19152
            }
            ctx->SetU64(31, 1800696);
            ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $5, $2, $0
            sub_00261FB8(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); // lq $16, 96($29)
            goto L6;
        }
        // This is the path where the word at +20 is zero. A nonzero word at +24 clears the word at
        // +40 before any offset work.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24)); // lw $2, 24($17)
        bool cond31 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!cond31)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40, ctx->GetU32(0)); // sw $0, 40($17)
        }
        // An odd offset at +8 is rounded up to even: (7+1)&-2 gives 8, and 8 is left alone.
        // Everything below therefore starts from an even offset.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)); // lw $3, 8($17)
        ctx->SetU64(2, ctx->GetU64(3) & 1); // andi $2, $3, 1
        bool cond38 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(3) + 1); // addiu $2, $3, 1
        if (!cond38)
        {
            ctx->SetS32(3, -2); // addiu $3, $0, -2
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3)); // and $2, $2, $3
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2)); // sw $2, 8($17)
        }
        // $20 keeps the mode so that the loop bound test below can compare against it. Mode 2
        // skips this whole block and goes straight to L1.
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12)); // lw $20, 12($17)
        ctx->SetS32(2, 2); // addiu $2, $0, 2
        bool cond46 = ctx->GetU64(20) == ctx->GetU64(2);
        if (!cond46)
        {
            bool cond51 = !(ctx->GetU64(20) == ctx->GetU64(0));
            ctx->SetS32(2, 1); // addiu $2, $0, 1
            if (!cond51)
            {
                // Mode 0 computes $5 = base + offset and keeps the base in $6 for the L0 path.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)); // lw $2, 0($17)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)); // lw $4, 8($17)
                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(4)); // addu $5, $2, $4
                ctx->SetU64(3, ctx->GetU64(5) & 1); // andi $3, $5, 1
                bool cond58 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetU64(6, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $6, $2, $0
                if (!cond58)
                {
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0)); // lhu $3, 0($5)
                    ctx->SetU64(2, ctx->GetU64(0) | 65534); // ori $2, $0, 65534
                    bool cond68 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetU64(2, ctx->GetU64(0) | 65279); // ori $2, $0, 65279
                    if (!cond68)
                    {
                        // If the halfword is 65534, it is skipped, sub_00261738 gets the address
                        // after it, and L1 advances the offset.
                        ctx->SetS32(5, ctx->GetS32(5) + 2); // addiu $5, $5, 2
                        ctx->SetU64(31, 1800820);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
                        sub_00261738(ctx, ram);
                        goto L1;
                    }
                    // Any halfword other than 65534 or 65279 reloads the raw offset and passes
                    // base+offset to sub_00261FB8 at L0.
                    bool cond73 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    if (cond73)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)); // lw $5, 8($17)
                        goto L0;
                    }
                    // For 65279, the same call is made on the data after it. The halfwords are
                    // then processed in place, with $16 as the index starting at 0.
                    ctx->SetS32(5, ctx->GetS32(5) + 2); // addiu $5, $5, 2
                    ctx->SetU64(31, 1800848);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
                    sub_00261738(ctx, ram);
                    ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // daddu $16, $0, $0
                    ctx->SetU64(31, 1800860);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
                    sub_00261F98(ctx, ram);
                    // $19 is the count n returned by sub_00261F98. The offset grows by (n+2)*2
                    // bytes, so n=3 advances it by 10.
                    ctx->SetU64(19, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $19, $2, $0
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)); // lw $2, 8($17)
                    ctx->SetS32(3, ctx->GetS32(19) + 2); // addiu $3, $19, 2
                    ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 1)); // sll $3, $3, 1
                    ctx->SetU64(4, (ulong)(ctx->GetU64(20) < ctx->GetU64(19) ? 1 : 0)); // slt $4, $20, $19
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu $2, $2, $3
                    bool cond91 = ctx->GetU64(4) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2)); // sw $2, 8($17)
                    // The loop is entered only when the mode in $20 (0 here) is below n, so a
                    // count of 0 skips it and goes to L3.
                    if (cond91)
                    {
                        goto L3;
                    }
                    bool cond112;
                    do
                    {
                        // Each pass gets the address of halfword i from sub_0025F378. It swaps
                        // that halfword's two bytes through the scratch slot at sp+0 and sp+1, so
                        // 0x1234 becomes 0x3412. It then asks again with the same index, because
                        // $5 was copied before $16 was incremented, and writes the swapped value
                        // to that address.
                        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $5, $16, $0
                        ctx->SetU64(31, 1800908);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
                        sub_0025F378(ctx, ram);
                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0)); // lhu $3, 0($2)
                        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $5, $16, $0
                        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
                        ctx->SetS32(16, ctx->GetS32(16) + 1); // addiu $16, $16, 1
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0, (ushort)ctx->GetU32(3)); // sh $3, 0($29)
                        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1)); // lbu $3, 1($29)
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 0)); // lbu $2, 0($29)
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0, (byte)ctx->GetU32(3)); // sb $3, 0($29)
                        ctx->SetU64(31, 1800948);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1, (byte)ctx->GetU32(2)); // sb $2, 1($29)
                        sub_0025F378(ctx, ram);
                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 0)); // lhu $3, 0($29)
                        ctx->SetU64(4, (ulong)(ctx->GetU64(16) < ctx->GetU64(19) ? 1 : 0)); // slt $4, $16, $19
                        cond112 = !(ctx->GetU64(4) == ctx->GetU64(0));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0, (ushort)ctx->GetU32(3)); // sh $3, 0($2)
                    } while (cond112);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)); // lw $3, 8($17)
                    goto L4;
                }
                // This is the odd-address case; L0 adds the offset to the base saved in $6.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)); // lw $5, 8($17)
            L0:
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
                ctx->SetU64(31, 1800988);
                ctx->SetS32(5, ctx->GetS32(6) + ctx->GetS32(5)); // addu $5, $6, $5
                // sub_00261FB8 receives the data address, and the count n from sub_00261F98 is
                // used by L2.
                sub_00261FB8(ctx, ram);
                ctx->SetU64(31, 1800996);
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
                sub_00261F98(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)); // lw $3, 8($17)
                // This path advances the offset by n+1 rather than (n+2)*2. Offset 10 with n=5
                // gives 16; with n=4 it gives 15, which L4 rounds to 16.
                ctx->SetS32(3, ctx->GetS32(3) + 1); // addiu $3, $3, 1
                goto L2;
            }
            // Modes other than 0, 1 and 2 change nothing except the even rounding at L4.
            bool cond124 = !(ctx->GetU64(20) == ctx->GetU64(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)); // lw $3, 8($17)
            if (cond124)
            {
                goto L4;
            }
            // Mode 1 rounds the offset to even a second time before writing at base+offset, so the
            // halfword store is aligned.
            ctx->SetU64(2, ctx->GetU64(3) & 1); // andi $2, $3, 1
            bool cond129 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(3) + 1); // addiu $2, $3, 1
            if (!cond129)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2)); // sw $2, 8($17)
            }
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)); // lw $16, 0($17)
            ctx->SetU64(3, ctx->GetU64(0) | 65534); // ori $3, $0, 65534
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)); // lw $2, 8($17)
            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2)); // addu $16, $16, $2
            ctx->SetU64(31, 1801060);
            // The halfword 65534 is written at the current position, and the result of
            // sub_00261C50 is then passed to sub_003DFCA0 together with the address just after it.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 0, (ushort)ctx->GetU32(3)); // sh $3, 0($16)
            sub_00261C50(ctx, ram);
            ctx->SetS32(16, ctx->GetS32(16) + 2); // addiu $16, $16, 2
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
            ctx->SetU64(31, 1801076);
            ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $5, $2, $0
            sub_003DFCA0(ctx, ram);
        }
    // L1 is shared by mode 2, the 65534 case of mode 0, and mode 1. It advances the offset by
    // (sub_00261F98's count + 2) * 2 bytes.
    L1:
        ctx->SetU64(31, 1801084);
        ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $4, $18, $0
        sub_00261F98(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)); // lw $3, 8($17)
        ctx->SetS32(2, ctx->GetS32(2) + 2); // addiu $2, $2, 2
        ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 1)); // sll $2, $2, 1
    // L2 adds $2 to $3 and stores the result. Callers set $3 to the base amount and $2 to the
    // count or scaled count before arriving here.
    L2:
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu $3, $3, $2
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(3)); // sw $3, 8($17)
    // The offset is reloaded because the loop path jumps here without having $3 set.
    L3:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)); // lw $3, 8($17)
    // L4 is the common final rounding, and it is written back only when the value is odd: 15 is
    // stored as 16.
    L4:
        ctx->SetU64(2, ctx->GetU64(3) & 1); // andi $2, $3, 1
        bool cond151 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(3) + 1); // addiu $2, $3, 1
        if (!cond151)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2)); // sw $2, 8($17)
        }
    // Paths that have not yet restored $16 enter here. The mode 1 and other-mode paths of the
    // first branch enter at L6 instead, because they already restored it.
    L5:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96)); // lq $16, 96($29)
    L6:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); // lq $17, 80($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $18, 64($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $19, 48($29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $20, 32($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)); // ld $31, 16($29)
        // Releasing the 112 bytes must come after every reload from the frame. OnReturn then
        // continues at the saved $31.
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Has the same entry structure as sub_001B7938 but uses an 80-byte frame. $19 holds the second
    /// argument, $18 the counter, and the table slots are at +152/+156. It also has no even
    /// rounding before the mode switch.
    /// </summary>
    public static unsafe void sub_001B7BC8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the body is skipped before any frame is set up.
        if (RuntimeDispatcher.CheckEntry(1801160, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17)); // sq $17, 48($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19)); // sq $19, 16($29)
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); // daddu $17, $4, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16)); // sq $16, 64($29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18)); // sq $18, 32($29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); // sd $31, 0($29)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20)); // lw $2, 20($17)
        // $2 is tested before $19 is set, in delay-slot order. Both paths still see $19 assigned.
        bool cond5 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(19, (ulong)(ctx->GetU64(5) + ctx->GetU64(0))); // daddu $19, $5, $0
        if (!cond5)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32)); // lw $2, 32($17)
            ctx->SetS32(3, 2); // addiu $3, $0, 2
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12)); // lw $4, 12($17)
            // The word at +32 is incremented and its new value is kept in $18 as the counter
            // argument, even when mode 2 returns at once through L0.
            ctx->SetS32(18, ctx->GetS32(2) + 1); // addiu $18, $2, 1
            bool cond11 = ctx->GetU64(4) == ctx->GetU64(3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32, ctx->GetU32(18)); // sw $18, 32($17)
            if (cond11)
            {
                goto L0;
            }
            ctx->SetS32(2, 1); // addiu $2, $0, 1
            if (!(ctx->GetU64(4) == ctx->GetU64(2)))
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28)); // lw $7, 28($17)
            }
            else
            {
                // Mode 1 adjusts the object pointed to at +28 by the signed halfword at table+152.
                // It calls sub_00262CD8 and then the target stored at table+156, passing the
                // counter, that result, and -1.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28)); // lw $17, 28($17)
                ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0))); // daddu $4, $19, $0
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)); // lw $16, 0($17)
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 152)); // lh $2, 152($16)
                ctx->SetS32(16, ctx->GetS32(16) + 152); // addiu $16, $16, 152
                ctx->SetU64(31, 1801264);
                ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2)); // addu $17, $17, $2
                sub_00262CD8(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4)); // lw $3, 4($16)
                ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0))); // daddu $4, $17, $0
                ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $5, $18, $0
                ctx->SetU64(6, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $6, $2, $0
                uint target29 = ctx->GetU32(3);
                ctx->SetU64(31, 1801288);
                ctx->SetS32(7, -1); // addiu $7, $0, -1
                RuntimeDispatcher.CallIndirect(target29, ctx, ram);
                // $16 is restored before jumping to L1, which skips the L0 restore.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $16, 64($29)
                goto L1;
            }
            ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0))); // daddu $5, $18, $0
            ctx->SetS32(6, -1); // addiu $6, $0, -1
            // Other modes call through the +128/+132 slots of the object at +28. The result goes
            // straight to sub_00262CE8 with no zero substitution, unlike the first routine.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0)); // lw $3, 0($7)
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 128)); // lh $4, 128($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 132)); // lw $2, 132($3)
            uint target32 = ctx->GetU32(2);
            ctx->SetU64(31, 1801324);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); // addu $4, $7, $4
            RuntimeDispatcher.CallIndirect(target32, ctx, ram);
            ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0))); // daddu $4, $19, $0
            ctx->SetU64(31, 1801336);
            ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $5, $2, $0
            sub_00262CE8(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $16, 64($29)
            goto L1;
        }
        // This is the path where the word at +20 is zero. A nonzero word at +24 clears the word at
        // +40.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24)); // lw $2, 24($17)
        bool cond35 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!cond35)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40, ctx->GetU32(0)); // sw $0, 40($17)
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12)); // lw $3, 12($17)
        ctx->SetS32(2, 2); // addiu $2, $0, 2
        bool cond44 = ctx->GetU64(3) == ctx->GetU64(2);
        if (!cond44)
        {
            bool cond49 = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, 1); // addiu $2, $0, 1
            if (!cond49)
            {
                // Mode 0 passes base+offset to sub_00262CE8.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)); // lw $2, 0($17)
                ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0))); // daddu $4, $19, $0
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)); // lw $5, 8($17)
                ctx->SetU64(31, 1801400);
                ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5)); // addu $5, $2, $5
                sub_00262CE8(ctx, ram);
            }
            else
            {
                bool cond54 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0))); // daddu $4, $19, $0
                if (!cond54)
                {
                    // Mode 1 computes base+offset before the call, because $16 survives it.
                    // sub_0047C954 then receives that address and the value from sub_00262CD8.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0)); // lw $16, 0($17)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)); // lw $2, 8($17)
                    ctx->SetU64(31, 1801432);
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2)); // addu $16, $16, $2
                    sub_00262CD8(ctx, ram);
                    ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
                    ctx->SetU64(31, 1801444);
                    ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $5, $2, $0
                    sub_0047C954(ctx, ram);
                }
            }
        }
        ctx->SetU64(31, 1801452);
        ctx->SetU64(4, (ulong)(ctx->GetU64(19) + ctx->GetU64(0))); // daddu $4, $19, $0
        // sub_00262BB0 returns a count n in $2.
        sub_00262BB0(ctx, ram);
        // The new offset is offset + 1 + n, stored before the even check. Offset 8 with n=4 gives
        // 13, which is then rewritten as 14; n=5 gives 14, which stays.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)); // lw $3, 8($17)
        ctx->SetS32(3, ctx->GetS32(3) + 1); // addiu $3, $3, 1
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); // addu $3, $3, $2
        ctx->SetU64(2, ctx->GetU64(3) & 1); // andi $2, $3, 1
        bool cond58 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(3)); // sw $3, 8($17)
        if (!cond58)
        {
            ctx->SetS32(2, ctx->GetS32(3) + 1); // addiu $2, $3, 1
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2)); // sw $2, 8($17)
        }
    // Only the mode 2 exit of the first branch and the normal end pass through here, so $16 is
    // restored exactly once.
    L0:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); // lq $16, 64($29)
    L1:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); // lq $17, 48($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $18, 32($29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $19, 16($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)); // ld $31, 0($29)
        // The 80-byte frame is released only after $31 and the saved registers are reloaded, and
        // then OnReturn continues at the saved return address.
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

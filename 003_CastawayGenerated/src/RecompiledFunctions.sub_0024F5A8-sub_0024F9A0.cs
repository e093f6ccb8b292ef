/*
 * Implements a group of small routines that run against a shared CpuContext register file and a
 * flat RAM buffer, using MIPS register conventions. Arguments arrive in registers 4 to 6 and
 * results leave in register 2; register 29 is the stack pointer and register 31 holds the return
 * address. Each method first asks RuntimeDispatcher.CheckEntry whether to run, and hands register
 * 31 to RuntimeDispatcher.OnReturn when it finishes. Several routines follow the object pointer at
 * offset 8 of register 4 and copy or return one of its fields. Others reach a table through a
 * global pointer and sub_00455030, then fill pointer arrays from its 20- or 68-byte records or
 * search those records. Routines that make calls save registers 16, 17 and 31 in a stack frame and
 * restore them before returning.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Writes a 32-bit value to the address in register 5 and returns 1, or returns 0 with nothing
    /// written. The value comes from offset 4 of the object whose pointer sits at offset 8 of
    /// register 4. If that pointer is zero, the word at offset 0 of register 4 is passed with a
    /// global pointer to sub_00254590, and a nonzero result is converted by sub_001D9EA0 before
    /// being stored.
    /// </summary>
    public static void sub_0024F5A8(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x0024F5A8u, ctx, ram)) return;
        // Opens a 32-byte frame. Register 16 is stored as a full 128-bit quadword at sp+16 and
        // register 31 as 64 bits at sp+0, and both are reloaded from the same slots on the shared
        // exit.
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + -32)); // addiu $29, $29, -32
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16)); // sq $16, 16($29)
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
        ctx->SetS32(2, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8)); // lw $2, 8($4)
        // The output pointer is kept in callee-saved register 16 because it must survive the two
        // calls below, which can overwrite the argument registers.
        ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0))); // daddu $16, $5, $0
        // beq $2, $0, 0x0024f5d0
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            goto L_0024F5D0;
        }
        // Fast path: the cached object at offset 8 supplies the value directly, so no calls are
        // made.
        ctx->SetS32(3, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(2) + 4))); // lw $3, 4($2)
        ctx->SetS32(2, 1); // addiu $2, $0, 1
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3)); // sw $3, 0($16)
        goto L_0024F604;
    L_0024F5D0:
        ctx->SetS32(5, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw $5, 0($4)
        // Register 2 holds 0x00510000 as the base for the global pointer load, which is used only
        // when register 5 is nonzero.
        ctx->SetS32(2, (int)0x00510000); // lui $2, 0x0051
        // beq $5, $0, 0x0024f600
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            goto L_0024F600;
        }
        // Register 31 is set to the continuation address 2422244 (0x0024F5E4) before the argument
        // load, so the argument is in place when the call runs. Register 5 still holds the word
        // from offset 0 of the original register 4 and becomes the second argument.
        ctx->SetU64(31, (ulong)(2422244)); // jal ...
        // 4294944412 is -22884 as an unsigned 32-bit number. Adding it to 0x00510000 in 64 bits
        // and casting to uint wraps to 0x0050A69C, the global word that the table routines below
        // also read.
        ctx->SetS32(4, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(2) + 4294944412))); // lw $4, -22884($2)
        sub_00254590(ctx, ram);
        // beq $2, $0, 0x0024f600
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            goto L_0024F600;
        }
        // A zero result from sub_00254590 returns 0 without touching the output. Otherwise that
        // result becomes the only argument to sub_001D9EA0.
        ctx->SetU64(31, (ulong)(2422260)); // jal ...
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $4, $2, $0
        sub_001D9EA0(ctx, ram);
        // Stores the converted value through the pointer preserved in register 16, then reports
        // success with 1.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2)); // sw $2, 0($16)
        ctx->SetS32(2, 1); // addiu $2, $0, 1
        goto L_0024F604;
    L_0024F600:
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $2, $0, $0
    L_0024F604:
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $16, 16($29)
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 32)); // addiu $29, $29, 32
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Follows the same control flow as sub_0024F5A8 with two differences. It reads offset 8 of the
    /// cached object instead of offset 4, and it converts through sub_001D9EF8 instead of
    /// sub_001D9EA0. A change to the shared lookup path in one routine has a twin in the other.
    /// </summary>
    public static void sub_0024F618(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x0024F618u, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + -32)); // addiu $29, $29, -32
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16)); // sq $16, 16($29)
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
        ctx->SetS32(2, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8)); // lw $2, 8($4)
        ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0))); // daddu $16, $5, $0
        // beq $2, $0, 0x0024f640
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            goto L_0024F640;
        }
        // The field at offset 8 of the cached object is copied to the output pointer in register
        // 16, and 1 is returned.
        ctx->SetS32(3, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(2) + 8))); // lw $3, 8($2)
        ctx->SetS32(2, 1); // addiu $2, $0, 1
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3)); // sw $3, 0($16)
        goto L_0024F674;
    L_0024F640:
        ctx->SetS32(5, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))); // lw $5, 0($4)
        ctx->SetS32(2, (int)0x00510000); // lui $2, 0x0051
        // beq $5, $0, 0x0024f670
        if (ctx->GetU64(5) == ctx->GetU64(0))
        {
            goto L_0024F670;
        }
        // Continuation address 2422356 is 0x0024F654; the global lookup and both zero checks match
        // sub_0024F5A8.
        ctx->SetU64(31, (ulong)(2422356)); // jal ...
        ctx->SetS32(4, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU64(2) + 4294944412))); // lw $4, -22884($2)
        sub_00254590(ctx, ram);
        // beq $2, $0, 0x0024f670
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            goto L_0024F670;
        }
        // sub_001D9EF8 receives the sub_00254590 result in register 4, and its register 2 result
        // is what gets stored to the output.
        ctx->SetU64(31, (ulong)(2422372)); // jal ...
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $4, $2, $0
        sub_001D9EF8(ctx, ram);
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2)); // sw $2, 0($16)
        ctx->SetS32(2, 1); // addiu $2, $0, 1
        goto L_0024F674;
    L_0024F670:
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $2, $0, $0
    L_0024F674:
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $16, 16($29)
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 32)); // addiu $29, $29, 32
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Returns a lazily created value held in the global word at 0x00490000 + 9620. When that word
    /// is zero, it calls sub_003C03B0 with 8, passes the result to sub_001FC380, stores the final
    /// result in the global and returns it. While the word is nonzero, it is returned with no
    /// calls. A zero result from sub_001FC380 is stored too, so the next call repeats the creation.
    /// </summary>
    public static void sub_0024F688(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x0024F688u, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + -32)); // addiu $29, $29, -32
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16)); // sq $16, 16($29)
        // Register 16 keeps the 0x00490000 base across both calls, which is why it is saved in the
        // frame.
        ctx->SetS32(16, (int)0x00490000); // lui $16, 0x0049
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
        ctx->SetS32(2, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9620)); // lw $2, 9620($16)
        // bne $2, $0, 0x0024f6bc
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            goto L_0024F6BC;
        }
        // Continuation 2422444 is 0x0024F6AC; the argument 8 is set after it, so it is in register
        // 4 when sub_003C03B0 runs.
        ctx->SetU64(31, (ulong)(2422444)); // jal ...
        ctx->SetS32(4, 8); // addiu $4, $0, 8
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, (ulong)(2422452)); // jal ...
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $4, $2, $0
        sub_001FC380(ctx, ram);
        // The global is written and then read back, so register 2 returns exactly the stored word.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 9620, ctx->GetU32(2)); // sw $2, 9620($16)
        ctx->SetS32(2, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 9620)); // lw $2, 9620($16)
    L_0024F6BC:
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $16, 16($29)
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 32)); // addiu $29, $29, 32
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Raises the stack pointer by 16 and continues into sub_0024F6D8. That routine builds its
    /// 48-byte frame from the raised value and pops only those 48 bytes, so the caller sees
    /// register 29 left 16 higher than on entry.
    /// </summary>
    public static void sub_0024F6D0(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x0024F6D0u, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 16)); // addiu $29, $29, 16
        sub_0024F6D8(ctx, ram);
    }


    /// <summary>
    /// Fills the array at register 5 with pointers to consecutive 20-byte records of a table found
    /// through sub_00455030, writing at most register 6 entries. A zero array pointer or zero count
    /// returns 0 with nothing written. Otherwise the array is first passed to sub_0047C480 with 0
    /// and count*4, then filled, and 1 is returned. Example: base 0x1000 with 3 records and count 5
    /// writes 0x1000, 0x1014 and 0x1028 to the first three slots.
    /// </summary>
    public static void sub_0024F6D8(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x0024F6D8u, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + -48)); // addiu $29, $29, -48
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16)); // sq $16, 32($29)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17)); // sq $17, 16($29)
        // The array pointer and the count go to callee-saved registers 16 and 17 so they survive
        // the calls.
        ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0))); // daddu $16, $5, $0
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
        ctx->SetU64(17, (ulong)(ctx->GetU64(6) + ctx->GetU64(0))); // daddu $17, $6, $0
        // beq $16, $0, 0x0024f6fc
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            goto L_0024F6FC;
        }
        // Register 5 is cleared before the count test, so on the continuing path it already holds
        // the 0 argument for sub_0047C480.
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $5, $0, $0
        // bne $17, $0, 0x0024f704
        if (!(ctx->GetU64(17) == ctx->GetU64(0)))
        {
            goto L_0024F704;
        }
    L_0024F6FC:
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $2, $0, $0
        goto L_0024F780;
    L_0024F704:
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
        ctx->SetU64(31, (ulong)(2422544)); // jal ...
        // The third argument is the count shifted left by 2, four bytes per slot, so a count of 5
        // gives 20.
        ctx->SetS32(6, (int)(int)((int)ctx->GetU32(17) << 2)); // sll $6, $17, 2
        sub_0047C480(ctx, ram);
        ctx->SetS32(3, (int)0x00510000); // lui $3, 0x0051
        ctx->SetS32(5, (int)0x004C0000); // lui $5, 0x004C
        ctx->SetS32(2, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944412)); // lw $2, -22884($3)
        // Register 5 becomes 0x004C0000 - 27784, a fixed address passed as the second argument to
        // sub_00455030; sub_0024F7A0 and sub_0024F898 pass 0x004C0000 - 27768 instead.
        ctx->SetS32(5, (int)((int)ctx->GetU32(5) + -27784)); // addiu $5, $5, -27784
        ctx->SetU64(31, (ulong)(2422568)); // jal ...
        // The first argument is the word at offset 1736 of the object that the global at
        // 0x0050A69C points to.
        ctx->SetS32(4, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1736)); // lw $4, 1736($2)
        sub_00455030(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $4, $2, $0
        // The word at offset 12 of the returned table is its record count. With no records the
        // routine still returns 1 and leaves the array as sub_0047C480 left it.
        ctx->SetS32(2, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12)); // lw $2, 12($4)
        ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $3, $0, $0
        // beq $2, $0, 0x0024f77c
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            goto L_0024F77C;
        }
        ctx->SetS32(2, 1); // addiu $2, $0, 1
        // beq $17, $0, 0x0024f780
        if (ctx->GetU64(17) == ctx->GetU64(0))
        {
            goto L_0024F780;
        }
        // Loop setup: register 5 holds the table and register 6 the byte offset of the current
        // record, starting at 0. Register 4 is the current array slot, and register 2 is the
        // record base from offset 4.
        ctx->SetU64(5, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); // daddu $5, $4, $0
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $6, $0, $0
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0))); // daddu $4, $16, $0
        ctx->SetS32(2, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)); // lw $2, 4($5)
    L_0024F750:
        ctx->SetS32(3, (int)((int)ctx->GetU32(3) + 1)); // addiu $3, $3, 1
        // Each slot gets base + offset; then the offset advances by the 20-byte record size and
        // the slot pointer advances by 4.
        ctx->SetS32(2, (int)ctx->GetU32(2) + (int)ctx->GetU32(6)); // addu $2, $2, $6
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2)); // sw $2, 0($4)
        ctx->SetS32(6, (int)((int)ctx->GetU32(6) + 20)); // addiu $6, $6, 20
        // The record count is reloaded from the table on every pass, and the loop ends once the
        // index reaches it.
        ctx->SetS32(2, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12)); // lw $2, 12($5)
        // sltu $2, $3, $2
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(2)) ? 1 : 0));
        ctx->SetS32(4, (int)((int)ctx->GetU32(4) + 4)); // addiu $4, $4, 4
        // beq $2, $0, 0x0024f77c
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            goto L_0024F77C;
        }
        // sltu $2, $3, $17
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(17)) ? 1 : 0));
        // bne $2, $0, 0x0024f750
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // The loop continues while the index is below the caller's count in register 17. The
            // base is reloaded because register 2 was reused for the comparisons.
            ctx->SetS32(2, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)); // lw $2, 4($5)
            goto L_0024F750;
        }
    L_0024F77C:
        ctx->SetS32(2, 1); // addiu $2, $0, 1
    L_0024F780:
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $16, 32($29)
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $17, 16($29)
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 48)); // addiu $29, $29, 48
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Raises the stack pointer by 64 and continues into sub_0024F7A0. That routine pops only its
    /// own 48-byte frame, so register 29 is 64 higher on return than on entry.
    /// </summary>
    public static void sub_0024F798(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x0024F798u, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 64)); // addiu $29, $29, 64
        sub_0024F7A0(ctx, ram);
    }


    /// <summary>
    /// Works like sub_0024F6D8, but keeps the array in register 17 and the count in register 16,
    /// uses the -27768 table and steps over 68-byte records. It returns 1 when the caller's count
    /// is at least the table's record count, so every record got a slot, and 0 otherwise. A zero
    /// array or count returns 0 with nothing written. Example: 4 records and count 2 fill two slots
    /// (base, base+68) and return 0.
    /// </summary>
    public static void sub_0024F7A0(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x0024F7A0u, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + -48)); // addiu $29, $29, -48
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16)); // sq $16, 32($29)
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17)); // sq $17, 16($29)
        ctx->SetU64(16, (ulong)(ctx->GetU64(6) + ctx->GetU64(0))); // daddu $16, $6, $0
        ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0))); // daddu $17, $5, $0
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
        // beq $17, $0, 0x0024f7c4
        if (ctx->GetU64(17) == ctx->GetU64(0))
        {
            goto L_0024F7C4;
        }
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $5, $0, $0
        // bne $16, $0, 0x0024f7cc
        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
        {
            goto L_0024F7CC;
        }
    L_0024F7C4:
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $2, $0, $0
        goto L_0024F854;
    L_0024F7CC:
        ctx->SetS32(6, (int)(int)((int)ctx->GetU32(16) << 2)); // sll $6, $16, 2
        ctx->SetU64(31, (ulong)(2422744)); // jal ...
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0))); // daddu $4, $17, $0
        sub_0047C480(ctx, ram);
        ctx->SetS32(3, (int)0x00510000); // lui $3, 0x0051
        ctx->SetS32(5, (int)0x004C0000); // lui $5, 0x004C
        ctx->SetS32(2, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944412)); // lw $2, -22884($3)
        ctx->SetS32(5, (int)((int)ctx->GetU32(5) + -27768)); // addiu $5, $5, -27768
        ctx->SetU64(31, (ulong)(2422768)); // jal ...
        ctx->SetS32(4, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1736)); // lw $4, 1736($2)
        sub_00455030(ctx, ram);
        // Register 6 keeps the table pointer for the whole loop, while register 5 is overwritten
        // on each pass.
        ctx->SetU64(6, (ulong)(ctx->GetU64(2) + ctx->GetU64(0))); // daddu $6, $2, $0
        ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $3, $0, $0
        ctx->SetS32(2, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12)); // lw $2, 12($6)
        ctx->SetU64(5, (ulong)(ctx->GetU64(6) + ctx->GetU64(0))); // daddu $5, $6, $0
        // beq $2, $0, 0x0024f84c
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            goto L_0024F84C;
        }
        // The zero test on register 16 is taken first and the sltu result is computed anyway. If
        // the branch is taken, register 2 already holds count < records for the xor at L_0024F850.
        bool countIsZero = ctx->GetU64(16) == ctx->GetU64(0);
        // sltu $2, $16, $2
        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(2)) ? 1 : 0));
        // beq $16, $0, 0x0024f850
        if (countIsZero)
        {
            goto L_0024F850;
        }
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0))); // daddu $4, $17, $0
        ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $7, $0, $0
        ctx->SetS32(2, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)); // lw $2, 4($5)
    L_0024F818:
        ctx->SetS32(3, (int)((int)ctx->GetU32(3) + 1)); // addiu $3, $3, 1
        ctx->SetU64(5, (ulong)(ctx->GetU64(6) + ctx->GetU64(0))); // daddu $5, $6, $0
        ctx->SetS32(2, (int)ctx->GetU32(2) + (int)ctx->GetU32(7)); // addu $2, $2, $7
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2)); // sw $2, 0($4)
        // Records here are 68 bytes apart, so slot i receives base + 68*i.
        ctx->SetS32(7, (int)((int)ctx->GetU32(7) + 68)); // addiu $7, $7, 68
        ctx->SetS32(2, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12)); // lw $2, 12($6)
        // sltu $2, $3, $2
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(2)) ? 1 : 0));
        ctx->SetS32(4, (int)((int)ctx->GetU32(4) + 4)); // addiu $4, $4, 4
        // beq $2, $0, 0x0024f848
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            goto L_0024F848;
        }
        // sltu $2, $3, $16
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(16)) ? 1 : 0));
        // bne $2, $0, 0x0024f818
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)); // lw $2, 4($5)
            goto L_0024F818;
        }
    L_0024F848:
        ctx->SetS32(2, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12)); // lw $2, 12($6)
    // The result is (count < records) xor 1. For example, 2 slots for 4 records give 1 xor 1 = 0,
    // while 4 or more slots give 0 xor 1 = 1.
    L_0024F84C:
        // sltu $2, $16, $2
        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(2)) ? 1 : 0));
    L_0024F850:
        // xori $2, $2, 1
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ (uint)1));
    L_0024F854:
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $16, 32($29)
        ctx->SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $17, 16($29)
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 48)); // addiu $29, $29, 48
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Compares the signed 16-bit values at registers 4 and 5 and returns -1, 0 or 1 in register 2
    /// as the first is less than, equal to or greater than the second. For example, 5 and 9 give -1
    /// and 9 and 5 give 1. 0xFFFF against 1 gives -1 because both loads sign-extend. The routine
    /// keeps no frame and calls nothing.
    /// </summary>
    public static void sub_0024F868(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x0024F868u, ctx, ram)) return;
        ctx->SetS32(2, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(4))); // lh $2, 0($4)
        ctx->SetS32(4, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))); // lh $4, 0($5)
        // Equality is captured before the slt result overwrites register 4, which still holds the
        // second value at this point.
        bool notEqual = !(ctx->GetU64(2) == ctx->GetU64(4));
        ctx->SetU64(4, (ulong)((ctx->GetS64(2) < ctx->GetS64(4)) ? 1 : 0)); // slt $4, $2, $4
        // bne $2, $4, 0x0024f880
        if (notEqual)
        {
            goto L_0024F880;
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $2, $0, $0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    L_0024F880:
        ctx->SetS32(3, 1); // addiu $3, $0, 1
        // Register 2 defaults to -1, and movz replaces it with 1 only when the less-than flag in
        // register 4 is zero.
        ctx->SetS32(2, -1); // addiu $2, $0, -1
        // movz $2, $3, $4
        if ((ctx->GetU64(4)) == 0)
        {
            ctx->SetU64(2, ctx->GetU64(3)); // movz $2, $3, $4
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }


    /// <summary>
    /// Raises register 29 by 16 and continues into sub_0024F898, which pops only its own 32-byte
    /// frame, leaving register 29 16 above its entry value.
    /// </summary>
    public static void sub_0024F890(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x0024F890u, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 16)); // addiu $29, $29, 16
        sub_0024F898(ctx, ram);
    }


    /// <summary>
    /// Searches the 68-byte records of the table that sub_00455030 returns for the -27768 address.
    /// It returns the address of the first record whose leading signed halfword equals the low 16
    /// bits of register 5, or 0 when no record matches or the count is zero. Example: a key found
    /// in the third record of a table based at 0x2000 returns 0x2000 + 2*68 = 0x2088.
    /// </summary>
    public static void sub_0024F898(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x0024F898u, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + -32)); // addiu $29, $29, -32
        ctx->SetS32(2, (int)0x00510000); // lui $2, 0x0051
        // Shifting left and then arithmetic-right by 16 sign-extends the low halfword of register
        // 5, so 0x0001FFFF becomes -1, matching the lh loads in the loop.
        ctx->SetS32(5, (int)ctx->GetU32(5) << 16); // sll $5, $5, 16
        Castaway.Core.Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16)); // sq $16, 16($29)
        ctx->SetS32(3, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412)); // lw $3, -22884($2)
        ctx->SetS32(16, (int)ctx->GetU32(5) >> 16); // sra $16, $5, 16
        Castaway.Core.Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd $31, 0($29)
        ctx->SetS32(5, (int)0x004C0000); // lui $5, 0x004C
        ctx->SetS32(5, (int)((int)ctx->GetU32(5) + -27768)); // addiu $5, $5, -27768
        ctx->SetU64(31, (ulong)(2422980)); // jal ...
        ctx->SetS32(4, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1736)); // lw $4, 1736($3)
        sub_00455030(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $2, $0, $0
            goto L_0024F8E0;
        }
        // The table's record count at offset 12 bounds the search.
        ctx->SetS32(3, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12)); // lw $3, 12($2)
        goto L_0024F8E4;
    L_0024F8D8:
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); // daddu $2, $4, $0
        goto L_0024F918;
    L_0024F8E0:
        ctx->SetS32(3, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12)); // lw $3, 12($2)
    L_0024F8E4:
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $5, $0, $0
        // beq $3, $0, 0x0024f914
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            goto L_0024F914;
        }
        // Registers 3 and 4 both start at the record base from offset 4 and both advance by 68 per
        // pass, so register 4 is the address of the record just compared. Register 6 holds the
        // count, and register 5 counts the records checked.
        ctx->SetS32(4, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4)); // lw $4, 4($2)
        ctx->SetU64(6, (ulong)(ctx->GetU64(3) + ctx->GetU64(0))); // daddu $6, $3, $0
        ctx->SetU64(3, (ulong)(ctx->GetU64(4) + ctx->GetU64(0))); // daddu $3, $4, $0
    L_0024F8F8:
        ctx->SetS32(2, (int)(short)Castaway.Core.Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))); // lh $2, 0($3)
        ctx->SetS32(5, (int)((int)ctx->GetU32(5) + 1)); // addiu $5, $5, 1
        // beq $2, $16, 0x0024f8d8
        if (ctx->GetU64(2) == ctx->GetU64(16))
        {
            goto L_0024F8D8;
        }
        ctx->SetS32(3, (int)((int)ctx->GetU32(3) + 68)); // addiu $3, $3, 68
        // sltu $2, $5, $6
        ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(6)) ? 1 : 0));
        ctx->SetS32(4, (int)((int)ctx->GetU32(4) + 68)); // addiu $4, $4, 68
        // bne $2, $0, 0x0024f8f8
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            goto L_0024F8F8;
        }
    // Search exhausted or table empty: return 0.
    L_0024F914:
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $2, $0, $0
    L_0024F918:
        ctx->SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $16, 16($29)
        ctx->SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld $31, 0($29)
        ctx->SetS32(29, (int)((int)ctx->GetU32(29) + 32)); // addiu $29, $29, 32
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Leaf form of the fast path in sub_0024F5A8. If the pointer at offset 8 of register 4 is
    /// nonzero, the word at offset 4 of that object is stored to the address in register 5 and 1 is
    /// returned. Otherwise 0 is returned and nothing is written. No frame is built because nothing
    /// is called.
    /// </summary>
    public static void sub_0024F928(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x0024F928u, ctx, ram)) return;
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8)); // lw $2, 8($4)
        // bne $2, $0, 0x0024f93c
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            goto L_0024F93C;
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $2, $0, $0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    L_0024F93C:
        ctx->SetS32(3, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4)); // lw $3, 4($2)
        ctx->SetS32(2, 1); // addiu $2, $0, 1
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3)); // sw $3, 0($5)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }


    /// <summary>
    /// Same as sub_0024F928 but copies the word at offset 8 of the object, matching the fast path
    /// of sub_0024F618.
    /// </summary>
    public static void sub_0024F948(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x0024F948u, ctx, ram)) return;
        ctx->SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8)); // lw $2, 8($4)
        // bne $2, $0, 0x0024f95c
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            goto L_0024F95C;
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0))); // or $2, $0, $0
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    L_0024F95C:
        ctx->SetS32(3, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8)); // lw $3, 8($2)
        ctx->SetS32(2, 1); // addiu $2, $0, 1
        Castaway.Core.Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3)); // sw $3, 0($5)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }


    /// <summary>
    /// Returns the first nonzero of two fields of the object at offset 8 of register 4, checking
    /// offset 16 and then offset 12. It falls back to 0x75150000 | 0xFCF3 = 0x7515FCF3 when the
    /// object pointer is zero or both fields are zero. Register 2 is preloaded with the upper half,
    /// so the zero-pointer path needs only the ori.
    /// </summary>
    public static void sub_0024F968(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x0024F968u, ctx, ram)) return;
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8)); // lw $3, 8($4)
        ctx->SetS32(2, 1964310528); // lui $2, 0x7515
        // beq $3, $0, 0x0024f990
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            goto L_0024F990;
        }
        ctx->SetS32(2, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16)); // lw $2, 16($3)
        // bne $2, $0, 0x0024f994
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            goto L_0024F994;
        }
        ctx->SetS32(3, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12)); // lw $3, 12($3)
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) + ctx->GetU64(0))); // daddu $2, $3, $0
        // bne $3, $0, 0x0024f994
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            goto L_0024F994;
        }
        // The field loads overwrote register 2, so the upper half of the fallback is rebuilt
        // before the shared ori.
        ctx->SetS32(2, 1964310528); // lui $2, 0x7515
    L_0024F990:
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 64755)); // ori $2, $2, 0xFCF3
    L_0024F994:
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }


    /// <summary>
    /// Mirror of sub_0024F968 with the field order swapped: offset 12 is tried before offset 16,
    /// with the same 0x7515FCF3 fallback when both are zero or the object pointer is zero.
    /// </summary>
    public static void sub_0024F9A0(CpuContext* ctx, byte* ram) { if (RuntimeDispatcher.CheckEntry(0x0024F9A0u, ctx, ram)) return;
        ctx->SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8)); // lw $3, 8($4)
        ctx->SetS32(2, 1964310528); // lui $2, 0x7515
        // beq $3, $0, 0x0024f9c8
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            goto L_0024F9C8;
        }
        ctx->SetS32(2, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12)); // lw $2, 12($3)
        // bne $2, $0, 0x0024f9cc
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            goto L_0024F9CC;
        }
        ctx->SetS32(3, (int)(int)Castaway.Core.Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16)); // lw $3, 16($3)
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) + ctx->GetU64(0))); // daddu $2, $3, $0
        // bne $3, $0, 0x0024f9cc
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            goto L_0024F9CC;
        }
        ctx->SetS32(2, 1964310528); // lui $2, 0x7515
    L_0024F9C8:
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 64755)); // ori $2, $2, 0xFCF3
    L_0024F9CC:
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}

/*
 * Three MIPS routines, run against a CpuContext register file and a flat RAM buffer, that each
 * fill a group of fields in an object passed in $4 and then pass the block at object+0x88 to
 * sub_002BB5B8. Each reads the word at object+0x128, passes it to sub_002BD7E0 and branches on the
 * signed result to choose which addresses go to sub_0034A9E8. Every lookup is followed by
 * sub_00261738, which gets a field address (object+0xB4, +0xBC, +0xC0 or +0xC4) and either the
 * word the lookup's result points to or 0 when that result is null. The first two routines differ
 * only in one lookup address. The third also takes a value in $5 that selects further lookups when
 * the result is 2, and it calls sub_002BB5E0 on object+0x88 first.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object pointer in $4 and returns nothing in registers; its effect is the fields
    /// written at object+0x88 through +0xC4 and whatever the called routines do with them.
    /// </summary>
    public static void sub_002D75D8(CpuContext* ctx, byte* ram)
    {
        // Returns before touching any register or stack memory when the dispatcher claims this
        // entry address.
        if (RuntimeDispatcher.CheckEntry(0x002D75D8u, ctx, ram)) return;
        // Reserves a 0x40-byte frame: $31 goes at offset 0, and $18, $17 and $16 go at 0x10, 0x20
        // and 0x30 as full 128-bit values, so the restore below must use the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + (-0x40))/* addiu $29, $29, -0x40 */;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(17))/* sq $17, 32($29) */;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(18))/* sq $18, 16($29) */;
        // The object pointer is kept in $17 because $4 is reused for every call's first argument
        // and a callee may change it, while $17 is a saved register.
        ctx->SetU64(17, ctx->GetU64(4) + (ctx->GetU64(0)))/* addu $17, $4, $0 */;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(16))/* sq $16, 48($29) */;
        // $18 holds the upper half 0x510000, so each later $18 + 0x4D30 yields 0x514D30, the first
        // argument of every sub_0034A9E8 call here.
        ctx->SetS32(18, 0x510000)/* lui $18, 0x0051 */;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31))/* sd $31, 0($29) */;
        // Before each call, $31 is loaded with the address that follows the call, the same value
        // jal would leave.
        ctx->SetU64(31, 0x2D75FCu)/* la $31, 0x2D75FC */;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x128u))/* lw $4, 296($17) */;
        sub_002BD7E0(ctx, ram)/* jal 0x2BD7E0 */;
        ctx->SetU64(3, ctx->GetU64(2) + (ctx->GetU64(0)))/* addu $3, $2, $0 */;
        // $2 becomes 1 when the signed result in $3 is below 2 and 0 otherwise; $3 keeps the
        // result for the sign test inside.
        ctx->SetU64(2, ctx->GetS64(3) < 2L ? 1UL : 0)/* slti $2, $3, 2 */;
        // $5 is preset to 0x4D0000 so that every path reaches the -0x220 adjustment below with the
        // same base.
        ctx->SetS32(5, 0x4D0000)/* lui $5, 0x004D */;
        // Only a result of 0 or 1 runs the inner lookup: 2 or more skips this block, and a
        // negative result enters it but fails the next test, so it only sets $4.
        if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
        {
            ctx->SetS32(4, ctx->GetS32(18) + (0x4D30))/* addiu $4, $18, 0x4D30 */;
            if (!(ctx->GetS64(3) < 0L))
            {
                ctx->SetS32(5, 0x4D0000)/* lui $5, 0x004D */;
                // 0x4D0000 + 0x20B8 gives 0x4D20B8 as the second lookup argument; this is the only
                // value that differs from sub_002D76B8.
                ctx->SetS32(5, ctx->GetS32(5) + (0x20B8))/* addiu $5, $5, 0x20B8 */;
                ctx->SetU64(31, 0x2D7624u)/* la $31, 0x2D7624 */;
                // $16 holds the destination field (object+0xB4) across the lookup call, because $4
                // is the lookup's own argument.
                ctx->SetS32(16, ctx->GetS32(17) + (0xB4))/* addiu $16, $17, 0xB4 */;
                sub_0034A9E8(ctx, ram)/* jal 0x34A9E8 */;
                // $5 defaults to 0 and is replaced by the word at the returned address only when
                // that address is nonzero, so a null lookup result passes 0 instead of being read.
                ctx->SetU64(5, ctx->GetU64(0) + (ctx->GetU64(0)))/* addu $5, $0, $0 */;
                if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))/* lw $5, 0($2) */;
                }
                ctx->SetU64(31, 0x2D7638u)/* la $31, 0x2D7638 */;
                ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)))/* addu $4, $16, $0 */;
                sub_00261738(ctx, ram)/* jal 0x261738 */;
                // $5 now holds the looked-up word, so it is reset to 0x4D0000 so the next step
                // computes the same value as on the paths that skipped this block.
                ctx->SetS32(5, 0x4D0000)/* lui $5, 0x004D */;
            }
        }
        // $4 is set again because the paths with a result of 2 or more never set it, and the inner
        // path replaced it with the field address.
        ctx->SetS32(4, ctx->GetS32(18) + (0x4D30))/* addiu $4, $18, 0x4D30 */;
        // 0x4D0000 - 0x220 = 0x4CFDE0, the lookup key for the field at object+0xBC.
        ctx->SetS32(5, ctx->GetS32(5) + (-0x220))/* addiu $5, $5, -0x220 */;
        ctx->SetU64(31, 0x2D764Cu)/* la $31, 0x2D764C */;
        ctx->SetS32(16, ctx->GetS32(17) + (0xBC))/* addiu $16, $17, 0xBC */;
        sub_0034A9E8(ctx, ram)/* jal 0x34A9E8 */;
        ctx->SetU64(5, ctx->GetU64(0) + (ctx->GetU64(0)))/* addu $5, $0, $0 */;
        if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))/* lw $5, 0($2) */;
        }
        ctx->SetU64(31, 0x2D7660u)/* la $31, 0x2D7660 */;
        ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)))/* addu $4, $16, $0 */;
        sub_00261738(ctx, ram)/* jal 0x261738 */;
        // $16 becomes 0x4D0000 - 0x768 = 0x4CF898, which is stored directly, with no lookup, into
        // the fields at +0xC0 and +0xC4.
        ctx->SetS32(16, 0x4D0000)/* lui $16, 0x004D */;
        ctx->SetS32(4, ctx->GetS32(17) + (0xC0))/* addiu $4, $17, 0xC0 */;
        ctx->SetS32(16, ctx->GetS32(16) + (-0x768))/* addiu $16, $16, -0x768 */;
        ctx->SetU64(31, 0x2D7674u)/* la $31, 0x2D7674 */;
        ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)))/* addu $5, $16, $0 */;
        sub_00261738(ctx, ram)/* jal 0x261738 */;
        // $5 is copied again from $16 instead of reused, since the previous call may have changed
        // the argument register while $16 is preserved.
        ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)))/* addu $5, $16, $0 */;
        ctx->SetU64(31, 0x2D7680u)/* la $31, 0x2D7680 */;
        ctx->SetS32(4, ctx->GetS32(17) + (0xC4))/* addiu $4, $17, 0xC4 */;
        sub_00261738(ctx, ram)/* jal 0x261738 */;
        // The block at +0x88 gets +0x88 = 1, +0x8C = 0, +0x94 = 0 and +0xA4 = 1; all four stores
        // come before the call so sub_002BB5B8 sees them.
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8Cu, ctx->GetU32(0))/* sw $0, 140($17) */;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x94u, ctx->GetU32(0))/* sw $0, 148($17) */;
        // sub_002BB5B8 receives the address of the block just written, object+0x88, as its only
        // set argument.
        ctx->SetS32(4, ctx->GetS32(17) + (0x88))/* addiu $4, $17, 0x88 */;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xA4u, (uint)ctx->GetU32(3))/* sw $3, 164($17) */;
        ctx->SetU64(31, 0x2D769Cu)/* la $31, 0x2D769C */;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x88u, (uint)ctx->GetU32(3))/* sw $3, 136($17) */;
        sub_002BB5B8(ctx, ram)/* jal 0x2BB5B8 */;
        // Restores the saved registers from the offsets used at entry, then releases the 0x40-byte
        // frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u))/* lq $16, 48($29) */;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u))/* lq $17, 32($29) */;
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u))/* lq $18, 16($29) */;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)))/* ld $31, 0($29) */;
        ctx->SetS32(29, ctx->GetS32(29) + (0x40))/* addiu $29, $29, 0x40 */;
        // Control goes back through the dispatcher using the caller's return address just reloaded
        // into $31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same steps, fields and stored values as sub_002D75D8; only the second argument of the first
    /// lookup differs, and two of the final stores are in swapped order, which does not change the
    /// result.
    /// </summary>
    public static void sub_002D76B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002D76B8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-0x40))/* addiu $29, $29, -0x40 */;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(17))/* sq $17, 32($29) */;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(18))/* sq $18, 16($29) */;
        ctx->SetU64(17, ctx->GetU64(4) + (ctx->GetU64(0)))/* addu $17, $4, $0 */;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(16))/* sq $16, 48($29) */;
        ctx->SetS32(18, 0x510000)/* lui $18, 0x0051 */;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31))/* sd $31, 0($29) */;
        ctx->SetU64(31, 0x2D76DCu)/* la $31, 0x2D76DC */;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x128u))/* lw $4, 296($17) */;
        sub_002BD7E0(ctx, ram)/* jal 0x2BD7E0 */;
        ctx->SetU64(3, ctx->GetU64(2) + (ctx->GetU64(0)))/* addu $3, $2, $0 */;
        ctx->SetU64(2, ctx->GetS64(3) < 2L ? 1UL : 0)/* slti $2, $3, 2 */;
        ctx->SetS32(5, 0x4D0000)/* lui $5, 0x004D */;
        if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
        {
            ctx->SetS32(4, ctx->GetS32(18) + (0x4D30))/* addiu $4, $18, 0x4D30 */;
            if (!(ctx->GetS64(3) < 0L))
            {
                ctx->SetS32(5, 0x4D0000)/* lui $5, 0x004D */;
                // 0x4D0000 + 0x20D0 gives 0x4D20D0 as the lookup key for object+0xB4 when the
                // result is 0 or 1.
                ctx->SetS32(5, ctx->GetS32(5) + (0x20D0))/* addiu $5, $5, 0x20D0 */;
                ctx->SetU64(31, 0x2D7704u)/* la $31, 0x2D7704 */;
                ctx->SetS32(16, ctx->GetS32(17) + (0xB4))/* addiu $16, $17, 0xB4 */;
                sub_0034A9E8(ctx, ram)/* jal 0x34A9E8 */;
                ctx->SetU64(5, ctx->GetU64(0) + (ctx->GetU64(0)))/* addu $5, $0, $0 */;
                if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))/* lw $5, 0($2) */;
                }
                ctx->SetU64(31, 0x2D7718u)/* la $31, 0x2D7718 */;
                ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)))/* addu $4, $16, $0 */;
                sub_00261738(ctx, ram)/* jal 0x261738 */;
                ctx->SetS32(5, 0x4D0000)/* lui $5, 0x004D */;
            }
        }
        ctx->SetS32(4, ctx->GetS32(18) + (0x4D30))/* addiu $4, $18, 0x4D30 */;
        ctx->SetS32(5, ctx->GetS32(5) + (-0x220))/* addiu $5, $5, -0x220 */;
        ctx->SetU64(31, 0x2D772Cu)/* la $31, 0x2D772C */;
        ctx->SetS32(16, ctx->GetS32(17) + (0xBC))/* addiu $16, $17, 0xBC */;
        sub_0034A9E8(ctx, ram)/* jal 0x34A9E8 */;
        ctx->SetU64(5, ctx->GetU64(0) + (ctx->GetU64(0)))/* addu $5, $0, $0 */;
        if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))/* lw $5, 0($2) */;
        }
        ctx->SetU64(31, 0x2D7740u)/* la $31, 0x2D7740 */;
        ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)))/* addu $4, $16, $0 */;
        sub_00261738(ctx, ram)/* jal 0x261738 */;
        ctx->SetS32(16, 0x4D0000)/* lui $16, 0x004D */;
        ctx->SetS32(4, ctx->GetS32(17) + (0xC0))/* addiu $4, $17, 0xC0 */;
        ctx->SetS32(16, ctx->GetS32(16) + (-0x768))/* addiu $16, $16, -0x768 */;
        ctx->SetU64(31, 0x2D7754u)/* la $31, 0x2D7754 */;
        ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)))/* addu $5, $16, $0 */;
        sub_00261738(ctx, ram)/* jal 0x261738 */;
        ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)))/* addu $5, $16, $0 */;
        ctx->SetU64(31, 0x2D7760u)/* la $31, 0x2D7760 */;
        ctx->SetS32(4, ctx->GetS32(17) + (0xC4))/* addiu $4, $17, 0xC4 */;
        sub_00261738(ctx, ram)/* jal 0x261738 */;
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8Cu, ctx->GetU32(0))/* sw $0, 140($17) */;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x94u, ctx->GetU32(0))/* sw $0, 148($17) */;
        ctx->SetS32(4, ctx->GetS32(17) + (0x88))/* addiu $4, $17, 0x88 */;
        // Stores +0x88 before +0xA4, the reverse of sub_002D75D8; both take the value 1 from $3,
        // so memory ends up the same.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x88u, (uint)ctx->GetU32(3))/* sw $3, 136($17) */;
        ctx->SetU64(31, 0x2D777Cu)/* la $31, 0x2D777C */;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xA4u, (uint)ctx->GetU32(3))/* sw $3, 164($17) */;
        sub_002BB5B8(ctx, ram)/* jal 0x2BB5B8 */;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u))/* lq $16, 48($29) */;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u))/* lq $17, 32($29) */;
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u))/* lq $18, 16($29) */;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)))/* ld $31, 0($29) */;
        ctx->SetS32(29, ctx->GetS32(29) + (0x40))/* addiu $29, $29, 0x40 */;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the object pointer in $4 and a selector in $5, which is kept in $16 until the result-2
    /// cases are decided.
    /// </summary>
    public static void sub_002D7798(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002D7798u, ctx, ram)) return;
        // This frame is 0x50 bytes because a fourth saved register, $19, is needed; the five saves
        // must match the restores at the end.
        ctx->SetS32(29, ctx->GetS32(29) + (-0x50))/* addiu $29, $29, -0x50 */;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(17))/* sq $17, 48($29) */;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(16))/* sq $16, 64($29) */;
        ctx->SetU64(17, ctx->GetU64(4) + (ctx->GetU64(0)))/* addu $17, $4, $0 */;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(18))/* sq $18, 32($29) */;
        ctx->SetU64(16, ctx->GetU64(5) + (ctx->GetU64(0)))/* addu $16, $5, $0 */;
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(19))/* sq $19, 16($29) */;
        // sub_002BB5E0 is called on object+0x88 before anything is decided; $5 still holds the
        // selector at that point, since nothing has changed it yet.
        ctx->SetS32(4, ctx->GetS32(17) + (0x88))/* addiu $4, $17, 0x88 */;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31))/* sd $31, 0($29) */;
        ctx->SetU64(31, 0x2D77C4u)/* la $31, 0x2D77C4 */;
        // $18 starts at 0 and becomes 1 only when the result is 0 or 1; that flag decides which of
        // the two tail branches runs below.
        ctx->SetU64(18, ctx->GetU64(0) + (ctx->GetU64(0)))/* addu $18, $0, $0 */;
        sub_002BB5E0(ctx, ram)/* jal 0x2BB5E0 */;
        // $19 plays the role $18 plays in the other routines: $19 + 0x4D30 = 0x514D30 is the first
        // lookup argument.
        ctx->SetS32(19, 0x510000)/* lui $19, 0x0051 */;
        ctx->SetU64(31, 0x2D77D0u)/* la $31, 0x2D77D0 */;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x128u))/* lw $4, 296($17) */;
        sub_002BD7E0(ctx, ram)/* jal 0x2BD7E0 */;
        ctx->SetU64(3, ctx->GetU64(2) + (ctx->GetU64(0)))/* addu $3, $2, $0 */;
        ctx->SetU64(2, ctx->GetS64(3) < 2L ? 1UL : 0)/* slti $2, $3, 2 */;
        // A negative result skips all selector handling and, with $18 still 0, goes to the else
        // branch of the tail.
        if (!(ctx->GetS64(3) < 0L))
        {
            ctx->SetS32(5, 0x4D0000)/* lui $5, 0x004D */;
            if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
            {
                // For a result of 0 or 1, object+0xB4 is filled from the lookup of 0x4D0000 +
                // 0x20E8 = 0x4D20E8, and $16 is replaced by the field address, which is possible
                // because the selector is no longer needed on this path.
                ctx->SetS32(4, ctx->GetS32(19) + (0x4D30))/* addiu $4, $19, 0x4D30 */;
                ctx->SetS32(5, ctx->GetS32(5) + (0x20E8))/* addiu $5, $5, 0x20E8 */;
                ctx->SetU64(31, 0x2D7808u)/* la $31, 0x2D7808 */;
                ctx->SetS32(16, ctx->GetS32(17) + (0xB4))/* addiu $16, $17, 0xB4 */;
                sub_0034A9E8(ctx, ram)/* jal 0x34A9E8 */;
                ctx->SetU64(5, ctx->GetU64(0) + (ctx->GetU64(0)))/* addu $5, $0, $0 */;
                if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))/* lw $5, 0($2) */;
                }
                ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)))/* addu $4, $16, $0 */;
                ctx->SetU64(31, 0x2D7820u)/* la $31, 0x2D7820 */;
                // Sets the flag read after the branches; it is set before the call because $18 is
                // preserved across it.
                ctx->SetS32(18, 1);
                sub_00261738(ctx, ram)/* jal 0x261738 */;
            }
            else
            {
                // Compares the result with 2 and then sets $2 to 1, so the next comparison tests
                // the selector against 1.
                ctx->SetS32(2, 2);
                bool resultIsTwo = ctx->GetU64(3) == (ctx->GetU64(2));
                ctx->SetS32(2, 1);
                if (resultIsTwo)
                {
                    bool modeIsOne = ctx->GetU64(16) == (ctx->GetU64(2));
                    // $2 becomes 1 for a selector below 2 (signed), which separates 0 and
                    // negatives from 2 and above once 1 is handled.
                    ctx->SetU64(2, ctx->GetS64(16) < 2L ? 1UL : 0)/* slti $2, $16, 2 */;
                    bool showPrompt = false;
                    if (modeIsOne)
                    {
                        ctx->SetS32(5, 0x4D0000)/* lui $5, 0x004D */;
                        ctx->SetS32(4, ctx->GetS32(19) + (0x4D30))/* addiu $4, $19, 0x4D30 */;
                        // Selector 1: key 0x4D0000 - 0x1C0 = 0x4CFE40 for object+0xB4.
                        ctx->SetS32(5, ctx->GetS32(5) + (-0x1C0))/* addiu $5, $5, -0x1C0 */;
                        showPrompt = true;
                    }
                    else if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
                    {
                        ctx->SetS32(5, 0x4D0000)/* lui $5, 0x004D */;
                        // Reached with a selector below 1; only exactly 0 gives key 0x4D0000 -
                        // 0x238 = 0x4CFDC8, and a negative selector fills nothing.
                        if (ctx->GetU64(16) == (ctx->GetU64(0)))
                        {
                            ctx->SetS32(4, ctx->GetS32(19) + (0x4D30))/* addiu $4, $19, 0x4D30 */;
                            ctx->SetS32(5, ctx->GetS32(5) + (-0x238))/* addiu $5, $5, -0x238 */;
                            showPrompt = true;
                        }
                    }
                    else
                    {
                        ctx->SetS32(5, 0x4D0000)/* lui $5, 0x004D */;
                        // Reached with a selector of 2 or more; only a selector equal to $3, which
                        // is 2 here, fills object+0xB4 from key 0x4D0000 - 0x1A0 = 0x4CFE60, so 3
                        // and above fill nothing.
                        if (ctx->GetU64(16) == (ctx->GetU64(3)))
                        {
                            ctx->SetS32(4, ctx->GetS32(19) + (0x4D30))/* addiu $4, $19, 0x4D30 */;
                            ctx->SetS32(5, ctx->GetS32(5) + (-0x1A0))/* addiu $5, $5, -0x1A0 */;
                            ctx->SetU64(31, 0x2D78A4u)/* la $31, 0x2D78A4 */;
                            ctx->SetS32(16, ctx->GetS32(17) + (0xB4))/* addiu $16, $17, 0xB4 */;
                            sub_0034A9E8(ctx, ram)/* jal 0x34A9E8 */;
                            ctx->SetU64(5, ctx->GetU64(0) + (ctx->GetU64(0)))/* addu $5, $0, $0 */;
                            if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
                            {
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))/* lw $5, 0($2) */;
                            }
                            ctx->SetU64(31, 0x2D78B8u)/* la $31, 0x2D78B8 */;
                            ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)))/* addu $4, $16, $0 */;
                            sub_00261738(ctx, ram)/* jal 0x261738 */;
                        }
                    }
                    // The selector 1 and 0 cases share this lookup-and-store to object+0xB4, with
                    // $4 and $5 already set by the case that chose it.
                    if (showPrompt)
                    {
                        ctx->SetU64(31, 0x2D7878u)/* la $31, 0x2D7878 */;
                        ctx->SetS32(16, ctx->GetS32(17) + (0xB4))/* addiu $16, $17, 0xB4 */;
                        sub_0034A9E8(ctx, ram)/* jal 0x34A9E8 */;
                        ctx->SetU64(5, ctx->GetU64(0) + (ctx->GetU64(0)))/* addu $5, $0, $0 */;
                        if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))/* lw $5, 0($2) */;
                        }
                        ctx->SetU64(31, 0x2D788Cu)/* la $31, 0x2D788C */;
                        ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)))/* addu $4, $16, $0 */;
                        sub_00261738(ctx, ram)/* jal 0x261738 */;
                    }
                }
            }
        }
        // The flag is read before the next line replaces $18 with 0x514D30; the flag is set only
        // when the result was 0 or 1.
        bool promptShown = !(ctx->GetU64(18) == (ctx->GetU64(0)));
        ctx->SetS32(18, ctx->GetS32(19) + (0x4D30))/* addiu $18, $19, 0x4D30 */;
        if (promptShown)
        {
            ctx->SetS32(5, 0x4D0000)/* lui $5, 0x004D */;
            // Flag set: object+0xBC is filled from key 0x4D0000 - 0x248 = 0x4CFDB8, reusing the
            // lookup base kept in $18.
            ctx->SetS32(5, ctx->GetS32(5) + (-0x248))/* addiu $5, $5, -0x248 */;
            ctx->SetU64(31, 0x2D78D0u)/* la $31, 0x2D78D0 */;
            ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)))/* addu $4, $18, $0 */;
            sub_0034A9E8(ctx, ram)/* jal 0x34A9E8 */;
            ctx->SetS32(16, ctx->GetS32(17) + (0xBC))/* addiu $16, $17, 0xBC */;
            ctx->SetU64(5, ctx->GetU64(0) + (ctx->GetU64(0)))/* addu $5, $0, $0 */;
            if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))/* lw $5, 0($2) */;
            }
            ctx->SetU64(31, 0x2D78E8u)/* la $31, 0x2D78E8 */;
            ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)))/* addu $4, $16, $0 */;
            sub_00261738(ctx, ram)/* jal 0x261738 */;
            ctx->SetS32(16, ctx->GetS32(17) + (0xC0))/* addiu $16, $17, 0xC0 */;
            ctx->SetS32(5, 0x4D0000)/* lui $5, 0x004D */;
            ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)))/* addu $4, $18, $0 */;
            ctx->SetU64(31, 0x2D78FCu)/* la $31, 0x2D78FC */;
            // Key 0x4D0000 - 0x240 = 0x4CFDC0 fills object+0xC0 by lookup here, unlike the other
            // branch, which stores 0x4CF898 directly.
            ctx->SetS32(5, ctx->GetS32(5) + (-0x240))/* addiu $5, $5, -0x240 */;
            sub_0034A9E8(ctx, ram)/* jal 0x34A9E8 */;
            ctx->SetU64(5, ctx->GetU64(0) + (ctx->GetU64(0)))/* addu $5, $0, $0 */;
            if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))/* lw $5, 0($2) */;
            }
            ctx->SetU64(31, 0x2D7910u)/* la $31, 0x2D7910 */;
            ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)))/* addu $4, $16, $0 */;
            sub_00261738(ctx, ram)/* jal 0x261738 */;
            ctx->SetS32(5, 0x4D0000)/* lui $5, 0x004D */;
            ctx->SetS32(4, ctx->GetS32(17) + (0xC4))/* addiu $4, $17, 0xC4 */;
            ctx->SetU64(31, 0x2D7920u)/* la $31, 0x2D7920 */;
            // object+0xC4 gets 0x4CF898 directly, the same value both branches use for this field.
            ctx->SetS32(5, ctx->GetS32(5) + (-0x768))/* addiu $5, $5, -0x768 */;
            sub_00261738(ctx, ram)/* jal 0x261738 */;
            // This branch leaves +0x88 = 2 and +0x8C = 1, and $2 = 1 for the store to +0xA4 below.
            ctx->SetS32(3, 2);
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x88u, (uint)ctx->GetU32(3))/* sw $3, 136($17) */;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8Cu, ctx->GetU32(2))/* sw $2, 140($17) */;
        }
        else
        {
            // Flag clear, reached for a negative result or any result of 2 or more: this matches
            // the tail of sub_002D75D8, with key 0x4CFDE0 for +0xBC and 0x4CF898 stored directly
            // into +0xC0 and +0xC4.
            ctx->SetS32(5, 0x4D0000)/* lui $5, 0x004D */;
            ctx->SetS32(4, ctx->GetS32(19) + (0x4D30))/* addiu $4, $19, 0x4D30 */;
            ctx->SetS32(5, ctx->GetS32(5) + (-0x220))/* addiu $5, $5, -0x220 */;
            ctx->SetU64(31, 0x2D7948u)/* la $31, 0x2D7948 */;
            ctx->SetS32(16, ctx->GetS32(17) + (0xBC))/* addiu $16, $17, 0xBC */;
            sub_0034A9E8(ctx, ram)/* jal 0x34A9E8 */;
            ctx->SetU64(5, ctx->GetU64(0) + (ctx->GetU64(0)))/* addu $5, $0, $0 */;
            if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)))/* lw $5, 0($2) */;
            }
            ctx->SetU64(31, 0x2D795Cu)/* la $31, 0x2D795C */;
            ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)))/* addu $4, $16, $0 */;
            sub_00261738(ctx, ram)/* jal 0x261738 */;
            ctx->SetS32(16, 0x4D0000)/* lui $16, 0x004D */;
            ctx->SetS32(4, ctx->GetS32(17) + (0xC0))/* addiu $4, $17, 0xC0 */;
            ctx->SetS32(16, ctx->GetS32(16) + (-0x768))/* addiu $16, $16, -0x768 */;
            ctx->SetU64(31, 0x2D7970u)/* la $31, 0x2D7970 */;
            ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)))/* addu $5, $16, $0 */;
            sub_00261738(ctx, ram)/* jal 0x261738 */;
            ctx->SetU64(5, ctx->GetU64(16) + (ctx->GetU64(0)))/* addu $5, $16, $0 */;
            ctx->SetU64(31, 0x2D797Cu)/* la $31, 0x2D797C */;
            ctx->SetS32(4, ctx->GetS32(17) + (0xC4))/* addiu $4, $17, 0xC4 */;
            sub_00261738(ctx, ram)/* jal 0x261738 */;
            // This branch leaves +0x88 = 1 and +0x8C = 0.
            ctx->SetS32(3, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8Cu, ctx->GetU32(0))/* sw $0, 140($17) */;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x88u, (uint)ctx->GetU32(3))/* sw $3, 136($17) */;
            // $2 is set to 1 on both branches, so +0xA4 below always becomes 1.
            ctx->SetS32(2, 1);
        }
        // Shared by both branches: +0x94 is cleared and +0xA4 set before the block at object+0x88
        // is passed to sub_002BB5B8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x94u, ctx->GetU32(0))/* sw $0, 148($17) */;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xA4u, (uint)ctx->GetU32(2))/* sw $2, 164($17) */;
        ctx->SetU64(31, 0x2D799Cu)/* la $31, 0x2D799C */;
        ctx->SetS32(4, ctx->GetS32(17) + (0x88))/* addiu $4, $17, 0x88 */;
        sub_002BB5B8(ctx, ram)/* jal 0x2BB5B8 */;
        // Restores $16 to $19 and $31 from the same offsets used at entry, then releases the
        // 0x50-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u))/* lq $16, 64($29) */;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u))/* lq $17, 48($29) */;
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u))/* lq $18, 32($29) */;
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u))/* lq $19, 16($29) */;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)))/* ld $31, 0($29) */;
        ctx->SetS32(29, ctx->GetS32(29) + (0x50))/* addiu $29, $29, 0x50 */;
        // Returns through the dispatcher to the caller's address, now back in $31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

/*
 * Implements string routines on a MIPS-style register file held in ctx. Arguments arrive in r4–r7,
 * results leave in r2, r29 is the stack pointer and r31 the return address. Routines that make
 * calls save callee-saved registers and r31 in a frame in emulated memory and restore them before
 * returning. Several work on objects whose first word points to a zero-terminated byte string:
 * they truncate it, rebuild it through a temporary, store a copy of a filled buffer, cut a path at
 * a separator, or rewrite characters in place. Each method first lets RuntimeDispatcher.CheckEntry
 * claim the entry and ends by passing r31 to OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /* func_003DE8B0 */
    public static unsafe void sub_003DE8B0(CpuContext* ctx, byte* ram)
    {
        // Clamps the count in r6 to the range [0, result of sub_0047CA6C on the r5 object's
        // string]. With a result of 6, r6 = 10 gives 6, r6 = 3 gives 3 and r6 = -2 gives 0. The r5
        // object then passes through sub_00141AF0 and sub_003DE540 into a temporary at r29. A zero
        // byte is stored at the clamped offset of the temporary's string, and the temporary passes
        // the same way into the r4 object, which is returned.
        if (RuntimeDispatcher.CheckEntry(0x3DE8B0, ctx, ram)) return;
        /* 003de8b0 addiu $r29, $r29, -0x50 */
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        /* 003de8b4 sq $r16, 0x40($r29) */
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 0x40u), ctx->GetVec(16));
        /* 003de8b8 sq $r17, 0x30($r29) */
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 0x30u), ctx->GetVec(17));
        /* 003de8bc addu $r16, $r6, $r0 */
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        /* 003de8c0 sq $r18, 0x20($r29) */
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 0x20u), ctx->GetVec(18));
        /* 003de8c4 addu $r17, $r5, $r0 */
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        /* 003de8c8 sd $r31, 0x10($r29) */
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29) + 0x10u), ctx->GetU64(31));
        /* 003de8cc slt $r2, $r16, $r0 */
        bool isNegative = ctx->GetS64(16) < 0L;
        /* 003de8d0 addu $r18, $r4, $r0 */
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // A negative count skips the length call and falls to the path that sets the count to
        // zero.
        if (!isNegative)
        {
            ctx->SetU64(31, 4057308ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17) + 0x0u)));
            sub_0047CA6C(ctx, ram);
            // The result and the count are compared as signed 64-bit values.
            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(16) ? 1 : 0));
            bool notShorter = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            // If the result is not less than the count, the requested count fits and stays in r16
            // through L_003de8ec.
            if (notShorter)
            {
                goto L_003de8ec;
            }
            // The result is shorter, so sub_0047CA6C runs again on the same pointer and its new
            // result becomes the count.
            ctx->SetU64(31, 4057328ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(17) + 0x0u)));
            sub_0047CA6C(ctx, ram);
            int alwaysTaken = 1;
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // This jump is unconditional and skips the assignments below, which would overwrite
            // r16.
            if (alwaysTaken != 0) goto L_003de930;
        }
        // Only the negative case reaches here, so the count becomes 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    L_003de8ec:
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
    L_003de930:
        ctx->SetU64(31, 4057352ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00141AF0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 4057364ul);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003DE540(ctx, ram);
        // The temporary's first word plus the count gives the byte to zero. For example, a pointer
        // of 0x1000 and a count of 6 zero the byte at 0x1006.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + 0x0u)));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
        ctx->SetU64(31, 4057384ul);
        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetU32(2) + 0x0u), (byte)ctx->GetU32(0));
        sub_00141AF0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 4057396ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003DE540(ctx, ram);
        // sub_003DE4A8 gets the temporary and its string pointer, the same closing step that
        // sub_003DE970 uses.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + 0x0u)));
        ctx->SetU64(31, 4057408ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DE4A8(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        /* 003de96c lq $r16, 0x40($r29) */
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 0x40u)));
        /* 003de970 lq $r17, 0x30($r29) */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 0x30u)));
        /* 003de974 lq $r18, 0x20($r29) */
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 0x20u)));
        /* 003de978 ld $r31, 0x10($r29) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0x10u)));
        /* 003de97c jr $r31 */
        /* 003de980 addiu $r29, $r29, 0x50 */
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // r16–r18 and r31 were reloaded from the frame before r29 was raised by 0x50.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /* func_003DE970 */
    public static unsafe void sub_003DE970(CpuContext* ctx, byte* ram)
    {
        // Calls sub_003DE3C8 with a temporary at r29, the r4 object's string pointer and the
        // caller's r5, which was moved to r6. sub_003DE5E0 then gets the object and the
        // temporary's first word, and sub_003DE4A8 finishes with the temporary. The object is
        // returned.
        if (RuntimeDispatcher.CheckEntry(0x3DE970, ctx, ram)) return;
        /* 003de970 addiu $r29, $r29, -0x30 */
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        /* 003de974 addu $r6, $r5, $r0 */
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        /* 003de978 sq $r16, 0x20($r29) */
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 0x20u), ctx->GetVec(16));
        /* 003de97c sd $r31, 0x10($r29) */
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29) + 0x10u), ctx->GetU64(31));
        /* 003de980 addu $r16, $r4, $r0 */
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        /* 003de988 addu $r4, $r29, $r0 */
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        /* 003de98c addiu $r31, $r0, 0x3de990 */
        ctx->SetU64(31, 4057488ul);
        /* 003de984 lw $r5, 0x0($r16) */
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 0x0u)));
        sub_003DE3C8(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + 0x0u)));
        ctx->SetU64(31, 4057500ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DE5E0(ctx, ram);
        // r5 is reloaded because the register convention does not preserve it across the call.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(29) + 0x0u)));
        ctx->SetU64(31, 4057512ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DE4A8(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0x10u)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 0x20u)));
        ctx->SetS32(29, (int)ctx->GetU32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /* func_003DE9E8 */
    public static unsafe void sub_003DE9E8(CpuContext* ctx, byte* ram)
    {
        // Fills a 40-byte buffer at r29 through sub_003D6A70 and stores a copy of it as the first
        // word of the r4 object, which is returned. sub_003D6A70 gets the buffer, 40, the fixed
        // address 0x4FDD20 computed in r6, and the caller's r5 in r7.
        if (RuntimeDispatcher.CheckEntry(0x3DE9E8, ctx, ram)) return;
        /* 003de9e8 addiu $r29, $r29, -0x80 */
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        /* 003de9ec move $r7, $r5 */
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        /* 003de9f0 sq $r18, 0x50($r29) */
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 0x50u), ctx->GetVec(18));
        /* 003de9f4 addiu $r6, $r0, 0x500000 */
        ctx->SetS32(6, 5242880);
        /* 003de9f8 move $r18, $r4 */
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        /* 003de9fc sq $r19, 0x40($r29) */
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 0x40u), ctx->GetVec(19));
        /* 003dea00 move $r4, $r29 */
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        /* 003dea04 addiu $r6, $r6, -0x22e0 */
        ctx->SetS32(6, (int)ctx->GetU32(6) + -8928);
        /* 003dea08 sq $r16, 0x70($r29) */
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 0x70u), ctx->GetVec(16));
        /* 003dea0c sq $r17, 0x60($r29) */
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 0x60u), ctx->GetVec(17));
        /* 003dea10 sd $r31, 0x30($r29) */
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29) + 0x30u), ctx->GetU64(31));
        ctx->SetU64(31, 4057628ul);
        ctx->SetS32(5, 40);
        sub_003D6A70(ctx, ram);
        // The object's previous pointer is kept in callee-saved r19 so it survives the calls
        // below.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(18) + 0x0u)));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 4057644ul);
        // Writing zero to offset 0x27, the 40th byte, ensures there is a zero byte inside the
        // buffer before sub_0047CA6C reads it.
        Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetU32(29) + 0x27u), (byte)ctx->GetU32(0));
        sub_0047CA6C(ctx, ram);
        // If sub_0047CA6C returns zero, no copy is made and the object receives the fixed address
        // 0x4A0000 - 696.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, 4849664);
        }
        else
        {
            ctx->SetU64(31, 4057660ul);
            // r17 is one more than the result, so 11 gives 12. It becomes sub_003BFB58's second
            // argument, with 0 in r6, and later sub_00463750's third argument.
            ctx->SetS32(17, ctx->GetS32(2) + 1);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 4057676ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // A zero result from sub_003BFB58 takes the same path as a zero result from
            // sub_0047CA6C.
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            if (!isNull)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 4057700ul);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(18) + 0x0u), (uint)ctx->GetU32(16));
                int alwaysTaken = 1;
                ctx->SetS32(2, 4849664);
                // The jump skips the fixed-address store but still reaches the subtraction at the
                // label, so r2 ends as 0x4A0000 - 696 on every path.
                if (alwaysTaken != 0) goto L_003dea98;
            }
            ctx->SetS32(2, 4849664);
        }

        ctx->SetS32(3, (int)ctx->GetU32(2) + -696);
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(18) + 0x0u), (uint)ctx->GetU32(3));
    L_003dea98:
        ctx->SetS32(2, (int)ctx->GetU32(2) + -696);
        // sub_003DE508 gets the object and its old pointer only when that pointer differs from the
        // fixed address.
        bool isSame = ctx->GetU64(19) == (ulong)ctx->GetS64(2);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        if (!isSame)
        {
            ctx->SetU64(31, 4057744ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003DE508(ctx, ram);
        }

        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 0x70u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 0x60u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 0x50u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 0x40u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0x30u)));
        ctx->SetS32(29, (int)ctx->GetU32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /* func_003DEAC0 */
    public static unsafe void sub_003DEAC0(CpuContext* ctx, byte* ram)
    {
        // Makes a call through a table whose address is the word at offset 0x18 of the r4 object.
        // The table holds a signed 16-bit adjustment at 0x18 and a target at 0x1c. The target runs
        // with r4 set to the object plus the adjustment, so an object at 0x2000 with an adjustment
        // of -8 gives 0x1FF8. The object is returned.
        if (RuntimeDispatcher.CheckEntry(0x3DEAC0, ctx, ram)) return;
        /* 003deac0 addiu $r29, $r29, -0x20 */
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        /* 003deac4 sq $r16, 0x10($r29) */
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 0x10u), ctx->GetVec(16));
        /* 003deac8 sd $r31, 0x0($r29) */
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29) + 0x0u), ctx->GetU64(31));
        /* 003deacc addu $r16, $r4, $r0 */
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        /* 003dead0 lw $r3, 0x18($r16) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(16) + 0x18u)));
        // r5 is replaced by the word it points to, so the target receives that value.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(5) + 0x0u)));
        /* 003dead4 lh $r4, 0x18($r3) */
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3) + 0x18u)));
        /* 003dead8 lw $r2, 0x1c($r3) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3) + 0x1cu)));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 4057832ul);
        ctx->SetS32(4, (int)ctx->GetU32(16) + (int)ctx->GetU32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // The saved object pointer is returned regardless of what the target left in r2.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0x0u)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 0x10u)));
        ctx->SetS32(29, (int)ctx->GetU32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /* func_003DEB00 */
    public static unsafe void sub_003DEB00(CpuContext* ctx, byte* ram)
    {
        // Makes a table call with the same layout as sub_003DEAC0, using entries 0x10 and 0x14,
        // with a 1024-byte buffer at r29 in r5 and 1024 in r6. It then stores a copy of the buffer
        // in the r5 object, following the same steps as sub_003DE9E8, and returns the r4 object.
        if (RuntimeDispatcher.CheckEntry(0x3DEB00, ctx, ram)) return;
        /* 003deb00 addiu $r29, $r29, -0x460 */
        ctx->SetS32(29, ctx->GetS32(29) + -1120);
        /* 003deb04 addiu $r6, $r0, 0x400 */
        ctx->SetS32(6, 1024);
        /* 003deb08 sq $r18, 0x430($r29) */
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 0x430u), ctx->GetVec(18));
        /* 003deb0c sq $r19, 0x420($r29) */
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 0x420u), ctx->GetVec(19));
        /* 003deb10 addu $r18, $r5, $r0 */
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        /* 003deb14 sq $r20, 0x410($r29) */
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 0x410u), ctx->GetVec(20));
        /* 003deb18 addu $r19, $r4, $r0 */
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        /* 003deb1c sq $r16, 0x450($r29) */
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 0x450u), ctx->GetVec(16));
        /* 003deb20 addu $r5, $r29, $r0 */
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        /* 003deb24 sq $r17, 0x440($r29) */
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 0x440u), ctx->GetVec(17));
        // r31 is saved at 0x400, directly above the buffer, which spans r29 to r29+0x3FF.
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29) + 0x400u), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(19) + 0x18u)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ((uint)ctx->GetU32(3) + 0x10u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(3) + 0x14u)));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 4057920ul);
        ctx->SetS32(4, (int)ctx->GetU32(19) + (int)ctx->GetU32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // The r5 object's previous pointer is kept in r20 for the comparison at the end.
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(18) + 0x0u)));
        ctx->SetU64(31, 4057932ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        // If sub_0047CA6C or sub_003BFB58 returns zero, the object gets the fixed address 0x4A0000
        // - 696 instead of a copy.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, 4849664);
        }
        else
        {
            ctx->SetU64(31, 4057948ul);
            ctx->SetS32(17, ctx->GetS32(2) + 1);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 4057964ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            if (!isNull)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 4057988ul);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00463750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(18) + 0x0u), (uint)ctx->GetU32(16));
                int alwaysTaken = 1;
                ctx->SetS32(2, 4849664);
                if (alwaysTaken != 0) goto L_003deb90;
            }
            ctx->SetS32(2, 4849664);
        }

        ctx->SetS32(3, (int)ctx->GetU32(2) + -696);
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU32(18) + 0x0u), (uint)ctx->GetU32(3));
    L_003deb90:
        ctx->SetS32(2, (int)ctx->GetU32(2) + -696);
        // sub_003DE508 runs only when the old pointer differs from the fixed address.
        bool isSame = ctx->GetU64(20) == (ulong)ctx->GetS64(2);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        if (!isSame)
        {
            ctx->SetU64(31, 4058032ul);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            sub_003DE508(ctx, ram);
        }

        // The r4 object is returned, not the object that received the copy.
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 0x450u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 0x440u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 0x430u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 0x420u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 0x410u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0x400u)));
        ctx->SetS32(29, (int)ctx->GetU32(29) + 1120);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /* func_003DEBD8 */
    public static unsafe void sub_003DEBD8(CpuContext* ctx, byte* ram)
    {
        // Works on the r5 object's string in a buffer at r29. It turns each 92 ('\') into 47
        // ('/'), then uses sub_0047E058 to look for '/' and, if none is found, ':'. A found
        // separator leads to sub_0047C954 being called with the buffer and the source string just
        // past that offset. sub_003DE540 then gets the r4 object and r2, and the r4 object is
        // returned.
        if (RuntimeDispatcher.CheckEntry(0x3DEBD8, ctx, ram)) return;
        /* 003debd8 addiu $r29, $r29, -0x160 */
        ctx->SetS32(29, ctx->GetS32(29) + -352);
        /* 003debe0 sq $r16, 0x150($r29) */
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 0x150u), ctx->GetVec(16));
        /* 003debe4 sq $r19, 0x120($r29) */
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 0x120u), ctx->GetVec(19));
        /* 003debdc addu $r16, $r29, $r0 */
        ctx->SetU64(16, ctx->GetU64(29) + ctx->GetU64(0));
        /* 003debe8 sq $r18, 0x130($r29) */
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 0x130u), ctx->GetVec(18));
        /* 003debec sd $r31, 0x110($r29) */
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU32(29) + 0x110u), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ((uint)ctx->GetU32(29) + 0x140u), ctx->GetVec(17));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(5) + 0x0u)));
        // When the source pointer is already the buffer address, the first sub_0047C954 call is
        // skipped.
        bool isSameBuffer = ctx->GetU64(29) == (ulong)ctx->GetS64(17);
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        if (!isSameBuffer)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 4058124ul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0047C954(ctx, ram);
        }
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 4058136ul);
        ctx->SetS32(5, 92);
        // A zero result from sub_0047C668 with 92 means the loop below does not run.
        sub_0047C668(ctx, ram);
        bool notFound = ctx->GetU64(2) == (ulong)ctx->GetS64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!notFound)
        {
            // Each nonzero address returned gets 47 ('/'), and the search restarts from that
            // address until it returns zero.
            ctx->SetS32(18, 47);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            bool found;
            do {
                Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetU32(2) + 0x0u), (byte)ctx->GetU32(18));
                ctx->SetU64(31, 4058164ul);
                ctx->SetS32(5, 92);
                sub_0047C668(ctx, ram);
                found = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            } while (found);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        }
        ctx->SetU64(31, 4058188ul);
        ctx->SetS32(5, 47);
        sub_0047E058(ctx, ram);
        bool hasSlash = !(ctx->GetU64(2) == ctx->GetU64(0));
        // r5 holds the separator's offset from the buffer start. For example, a separator at
        // buffer+5 gives 5.
        ctx->SetS32(5, (int)ctx->GetU32(2) - (int)ctx->GetU32(16));
        if (!hasSlash)
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 4058208ul);
            ctx->SetS32(5, 58);
            sub_0047E058(ctx, ram);
            bool hasColon = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, (int)ctx->GetU32(2) - (int)ctx->GetU32(16));
            if (!hasColon)
            {
                // With neither separator found, r2 is the buffer itself and sub_0047C954 is
                // skipped.
                int alwaysTaken = 1;
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                if (alwaysTaken != 0) goto L_003dec6c;
            }
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The buffer offset is applied to the source string, plus one to step past the separator,
        // so an offset of 5 gives r17 + 6.
        ctx->SetS32(5, (int)ctx->GetU32(17) + (int)ctx->GetU32(5));
        ctx->SetU64(31, 4058240ul);
        ctx->SetS32(5, (int)ctx->GetU32(5) + 1);
        sub_0047C954(ctx, ram);
    L_003dec6c:
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 4058252ul);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003DE540(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 0x150u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 0x140u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 0x130u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ((uint)ctx->GetU32(29) + 0x120u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU32(29) + 0x110u)));
        ctx->SetS32(29, (int)ctx->GetU32(29) + 352);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /* func_003DED30 */
    public static unsafe void sub_003DED30(CpuContext* ctx, byte* ram)
    {
        // Rewrites, in place, the string the r4 object points to. Lowercase ASCII letters become
        // uppercase, uppercase letters and digits stay, and any other byte becomes 95 ('_'), so
        // 'a-b1' becomes 'A_B1'. An empty string is left unchanged, and r4 is returned.
        if (RuntimeDispatcher.CheckEntry(0x3DED30, ctx, ram)) return;
        /* 003ded30 lw $r5, 0x0($r4) */
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(4) + 0x0u)));
        /* 003ded34 lb $r2, 0x0($r5) */
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetU32(5) + 0x0u)));
        bool isEmpty = ctx->GetU64(2) == (ulong)ctx->GetS64(0);
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetU32(5) + 0x0u)));
        if (!isEmpty)
        {
            ctx->SetS32(6, 95);
            bool hasMore;
            do {
                // Subtracting 97 ('a') and comparing unsigned with 26 tests 'a'..'z' in one step,
                // because lower bytes wrap to large values.
                ctx->SetS32(2, (int)ctx->GetU32(3) + -97);
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 26ul ? 1 : 0));
                bool notLower = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)ctx->GetU32(3) + -32);
                if (!notLower)
                {
                    int alwaysTaken = 1;
                    // The uppercase form is the byte minus 32, so 'q' (113) becomes 'Q' (81).
                    Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetU32(5) + 0x0u), (byte)ctx->GetU32(2));
                    if (alwaysTaken != 0) goto L_advance;
                }
                ctx->SetS32(2, (int)ctx->GetU32(3) + -65);
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 26ul ? 1 : 0));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // Uppercase letters are kept. This path advances the pointer itself and skips
                    // L_advance so it does not advance twice.
                    ctx->SetS32(5, (int)ctx->GetU32(5) + 1);
                    goto L_readNext;
                }
                ctx->SetS32(2, (int)ctx->GetU32(3) + -48);
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 10ul ? 1 : 0));
                // Only bytes that are not digits are replaced with '_'. Digits reach L_advance
                // unchanged.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetU32(5) + 0x0u), (byte)ctx->GetU32(6));
                }
                L_advance:
                ctx->SetS32(5, (int)ctx->GetU32(5) + 1);
                L_readNext:
                ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetU32(5) + 0x0u)));
                hasMore = !(ctx->GetU64(2) == ctx->GetU64(0));
                // r3 holds the byte zero-extended for the unsigned range checks, while r2 holds it
                // sign-extended for the end test.
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetU32(5) + 0x0u)));
            } while (hasMore);
        }
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /* func_003DEDC0 */
    public static unsafe void sub_003DEDC0(CpuContext* ctx, byte* ram)
    {
        // Replaces each 47 ('/') in the string the r4 object points to with 92 ('\'), stopping at
        // the zero byte, so 'a/b' becomes 'a\b'. r4 is used as the walking pointer, so the object
        // pointer is not kept.
        if (RuntimeDispatcher.CheckEntry(0x3DEDC0, ctx, ram)) return;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU32(4) + 0x0u)));
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetU32(4) + 0x0u)));
        bool isEmpty = ctx->GetU64(2) == (ulong)ctx->GetS64(0);
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetU32(4) + 0x0u)));
        if (!isEmpty)
        {
            ctx->SetS32(6, 47);
            ctx->SetS32(5, 92);
            bool hasMore;
            do {
                // Shifting left and then arithmetically right by 24 sign-extends the byte before
                // it is compared with '/'.
                ctx->SetS32(2, (int)ctx->GetU32(3) << 24);
                ctx->SetS32(2, ctx->GetS32(2) >> 24);
                if (ctx->GetU64(2) == ctx->GetU64(6))
                {
                    Ps2Memory.Write8(ctx, ram, ((uint)ctx->GetU32(4) + 0x0u), (byte)ctx->GetU32(5));
                }
                ctx->SetS32(4, (int)ctx->GetU32(4) + 1);
                ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetU32(4) + 0x0u)));
                hasMore = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ((uint)ctx->GetU32(4) + 0x0u)));
            } while (hasMore);
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}

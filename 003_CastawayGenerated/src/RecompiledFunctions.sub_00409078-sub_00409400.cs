using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Statically recompiled MIPS functions. Each function is a direct translation
/// of the decompiled MIPS code to C#, operating on the virtual CPU register file.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// sub_00409078 @ 0x409078 - 32 instructions
    /// </summary>
    public static void sub_00409078(CpuContext* ctx, byte* ram)
    {
        // When this returns true the body is skipped entirely, so the stack pointer, saved
        // registers and $31 are left as they were on entry.
        if (RuntimeDispatcher.CheckEntry(0x00409078, ctx, ram)) return;

        /* 0x00409078: addiu $29, $29, -0x30 */
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        /* 0x0040907C: addu $6, $0, $0 */
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        /* 0x00409080: sq $16, 0x20($29) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)32), ctx->GetVec(16));
        /* 0x00409084: sq $17, 0x10($29) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)16), ctx->GetVec(17));
        /* 0x00409088: addu $16, $4, $0 */
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        /* 0x0040908C: sd $31, 0x0($29) */
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0), ctx->GetU64(31));
        /* 0x00409090: addu $17, $5, $0 */
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        /* 0x00409094: addu $5, $0, $0 */
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        /* 0x00409098: lw $3, 0x60($16) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)96)));
        /* 0x0040909C: lh $4, 0x2c8($3) */
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)712)));
        /* 0x004090A0: lw $2, 0x2cc($3) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)716)));
        /* 0x004090A4: jalr $2 */
        var t0 = ctx->GetU32(2);
        // The return address is the jalr address plus 8, past the delay slot: 0x4090A4 + 8 =
        // 0x4090AC. The target was captured into t0 first because the delay-slot instruction runs
        // before the call.
        ctx->SetU64(31, 0x004090AC);
        /* 0x004090A8: addu $4, $4, $16 */
        {
            // Delay slot. The call's first argument is the sign-extended halfword from offset
            // 0x2c8 added to the object pointer in $16. For example, -16 + 0x100000 gives 0xFFFF0.
            // In the default unchecked context the 32-bit sum wraps just as addu does.
            var addr = (uint)(ctx->GetS32(4) + ctx->GetS32(16));
            ctx->SetS32(4, (int)addr);
        }
        // The first call gets $5 = 0 and $6 = 0. $3 is not preserved across it, so the table
        // pointer is reloaded from 0x60($16) afterwards.
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        /* 0x004090AC: lw $3, 0x60($16) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)96)));
        /* 0x004090B0: addiu $5, $0, 0x1 */
        ctx->SetS32(5, (int)((uint)(0 + 1)));
        /* 0x004090B4: lh $4, 0x2c0($3) */
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)704)));
        /* 0x004090B8: lw $2, 0x2c4($3) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)708)));
        /* 0x004090BC: jalr $2 */
        var t1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x004090C4);
        /* 0x004090C0: addu $4, $4, $16 */
        {
            var addr = (uint)(ctx->GetS32(4) + ctx->GetS32(16));
            ctx->SetS32(4, (int)addr);
        }
        // The second call's result in $2 is used as the base of the record written next. Nothing
        // may overwrite $2 before the stores.
        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
        /* 0x004090C4: addiu $3, $0, 0x30 */
        ctx->SetS32(3, (int)((uint)(0 + 48)));
        /* 0x004090C8: sw $17, 0x4($2) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)4), ctx->GetU32(17));
        /* 0x004090CC: sb $3, 0x0($2) */
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + (uint)0), (byte)ctx->GetU32(3));
        /* 0x004090D0: lw $2, 0x60($16) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)96)));
        /* 0x004090D4: lh $4, 0x2d0($2) */
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)720)));
        /* 0x004090D8: lw $3, 0x2d4($2) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)724)));
        /* 0x004090DC: jalr $3 */
        var t2 = ctx->GetU32(3);
        ctx->SetU64(31, 0x004090E4);
        /* 0x004090E0: addu $4, $4, $16 */
        {
            var addr = (uint)(ctx->GetS32(4) + ctx->GetS32(16));
            ctx->SetS32(4, (int)addr);
        }
        // The third call takes its adjustment and target from 0x2d0 and 0x2d4. It runs only after
        // the record's type byte 0x30 and its word at +4 (the entry $5) have been written.
        RuntimeDispatcher.CallIndirect(t2, ctx, ram);
        /* 0x004090E4: lq $16, 0x20($29) */
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)32)));
        /* 0x004090E8: lq $17, 0x10($29) */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)16)));
        /* 0x004090EC: ld $31, 0x0($29) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0)));
        /* 0x004090F4: addiu $29, $29, 0x30 */
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + 48)));

        // $31 now holds the value reloaded from the frame, not 0x4090E4 from the last call.
        // Restoring it before this point is what lets the caller resume.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_004090F8 @ 0x4090F8 - 61 instructions
    /// </summary>
    public static void sub_004090F8(CpuContext* ctx, byte* ram)
    {
        // The 144-byte frame holds $31 at 0 and eight 128-bit saves for $16 to $23 at 0x10 through
        // 0x80. Each save keeps the full register width.
        if (RuntimeDispatcher.CheckEntry(0x004090F8, ctx, ram)) return;

        /* 0x004090F8: addiu $29, $29, -0x90 */
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + -144)));
        /* 0x004090FC: sq $16, 0x80($29) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)128), ctx->GetVec(16));
        /* 0x00409100: sq $17, 0x70($29) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)112), ctx->GetVec(17));
        /* 0x00409104: addu $16, $4, $0 */
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        /* 0x00409108: sq $18, 0x60($29) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)96), ctx->GetVec(18));
        /* 0x0040910C: addu $17, $5, $0 */
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        /* 0x00409110: sq $19, 0x50($29) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)80), ctx->GetVec(19));
        /* 0x00409114: addu $18, $6, $0 */
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        /* 0x00409118: sq $20, 0x40($29) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)64), ctx->GetVec(20));
        /* 0x0040911C: addu $19, $7, $0 */
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        /* 0x00409120: sq $21, 0x30($29) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)48), ctx->GetVec(21));
        /* 0x00409124: addu $20, $8, $0 */
        ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
        /* 0x00409128: sq $22, 0x20($29) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)32), ctx->GetVec(22));
        /* 0x0040912C: addu $21, $9, $0 */
        ctx->SetU64(21, ctx->GetU64(9) + ctx->GetU64(0));
        /* 0x00409130: sq $23, 0x10($29) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)16), ctx->GetVec(23));
        /* 0x00409134: addu $22, $10, $0 */
        ctx->SetU64(22, ctx->GetU64(10) + ctx->GetU64(0));
        /* 0x00409138: sd $31, 0x0($29) */
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0), ctx->GetU64(31));
        /* 0x0040913C: beq $17, $0, 0x4091c0 */
        var b0 = ctx->GetU64(17) == ctx->GetU64(0);
        /* 0x00409140: addu $23, $11, $0 */
        ctx->SetU64(23, ctx->GetU64(11) + ctx->GetU64(0));
        // The branch condition was taken before the delay-slot copy of $11 into $23, and that copy
        // runs either way. When the entry $5 is zero, no call is made, nothing is written, and
        // only the restore runs.
        if (!b0)
        {
            /* 0x00409144: lw $3, 0x60($16) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)96)));
            /* 0x00409148: addiu $5, $0, 0x2 */
            ctx->SetS32(5, (int)((uint)(0 + 2)));
            /* 0x0040914C: addu $6, $0, $0 */
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            /* 0x00409150: lh $4, 0x2c8($3) */
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)712)));
            /* 0x00409154: lw $2, 0x2cc($3) */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)716)));
            /* 0x00409158: jalr $2 */
            var t3 = ctx->GetU32(2);
            // The first call here passes $5 = 2 and $6 = 0, unlike the 0 and 0 used by the
            // routines beside it.
            ctx->SetU64(31, 0x00409160);
            /* 0x0040915C: addu $4, $4, $16 */
            {
                var addr = (uint)(ctx->GetS32(4) + ctx->GetS32(16));
                ctx->SetS32(4, (int)addr);
            }
            RuntimeDispatcher.CallIndirect(t3, ctx, ram);
            /* 0x00409160: lw $4, 0x0($16) */
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)0)));
            /* 0x00409164: addiu $5, $0, 0x4 */
            ctx->SetS32(5, (int)((uint)(0 + 4)));
            /* 0x00409168: lw $2, 0x54($4) */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)84)));
            /* 0x0040916C: addu $2, $2, $17 */
            {
                // This adds the entry $5 into the word at offset 0x54 of the structure pointed to
                // by the first word of $16. It happens before the record is reserved, and the
                // addition wraps on overflow.
                var addr = (uint)(ctx->GetS32(2) + ctx->GetS32(17));
                ctx->SetS32(2, (int)addr);
            }
            /* 0x00409170: sw $2, 0x54($4) */
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + (uint)84), ctx->GetU32(2));
            /* 0x00409174: lw $3, 0x60($16) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)96)));
            /* 0x00409178: lh $4, 0x2c0($3) */
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)704)));
            /* 0x0040917C: lw $2, 0x2c4($3) */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)708)));
            /* 0x00409180: jalr $2 */
            var t4 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00409188);
            /* 0x00409184: addu $4, $4, $16 */
            {
                var addr = (uint)(ctx->GetS32(4) + ctx->GetS32(16));
                ctx->SetS32(4, (int)addr);
            }
            // $2 points to a 0x20-byte record. Its layout: byte 0x2E at 0, entry $5 at +4, entry
            // $7 to $11 at +8 through +0x18, and entry $6 at +0x1c. The entry arguments survived
            // the calls only because they were copied into $17 to $23.
            RuntimeDispatcher.CallIndirect(t4, ctx, ram);
            /* 0x00409188: addiu $3, $0, 0x2e */
            ctx->SetS32(3, (int)((uint)(0 + 46)));
            /* 0x0040918C: sw $18, 0x1c($2) */
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)28), ctx->GetU32(18));
            /* 0x00409190: sb $3, 0x0($2) */
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + (uint)0), (byte)ctx->GetU32(3));
            /* 0x00409194: sw $17, 0x4($2) */
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)4), ctx->GetU32(17));
            /* 0x00409198: sw $19, 0x8($2) */
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)8), ctx->GetU32(19));
            /* 0x0040919C: sw $20, 0xc($2) */
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)12), ctx->GetU32(20));
            /* 0x004091A0: sw $21, 0x10($2) */
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)16), ctx->GetU32(21));
            /* 0x004091A4: sw $22, 0x14($2) */
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)20), ctx->GetU32(22));
            /* 0x004091A8: sw $23, 0x18($2) */
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)24), ctx->GetU32(23));
            /* 0x004091AC: lw $2, 0x60($16) */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)96)));
            /* 0x004091B0: lh $4, 0x2d0($2) */
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)720)));
            /* 0x004091B4: lw $3, 0x2d4($2) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)724)));
            /* 0x004091B8: jalr $3 */
            var t5 = ctx->GetU32(3);
            ctx->SetU64(31, 0x004091C0);
            /* 0x004091BC: addu $4, $4, $16 */
            {
                var addr = (uint)(ctx->GetS32(4) + ctx->GetS32(16));
                ctx->SetS32(4, (int)addr);
            }
            // This final call runs only on the non-zero path, so each record written is always
            // followed by the call through 0x2d0 and 0x2d4.
            RuntimeDispatcher.CallIndirect(t5, ctx, ram);
        }
        /* 0x004091C0: lq $16, 0x80($29) */
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)128)));
        /* 0x004091C4: lq $17, 0x70($29) */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)112)));
        /* 0x004091C8: lq $18, 0x60($29) */
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)96)));
        /* 0x004091CC: lq $19, 0x50($29) */
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)80)));
        /* 0x004091D0: lq $20, 0x40($29) */
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)64)));
        /* 0x004091D4: lq $21, 0x30($29) */
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)48)));
        /* 0x004091D8: lq $22, 0x20($29) */
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)32)));
        /* 0x004091DC: lq $23, 0x10($29) */
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)16)));
        /* 0x004091E0: ld $31, 0x0($29) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0)));
        /* 0x004091E8: addiu $29, $29, 0x90 */
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + 144)));

        // Every saved register is reloaded on both paths, including the zero path where $17 to $23
        // were never used afterwards. This keeps the frame symmetric with the prologue.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_004091F0 @ 0x4091F0 - 36 instructions
    /// </summary>
    public static void sub_004091F0(CpuContext* ctx, byte* ram)
    {
        // In this routine the entry $6 lands in $17 and the entry $5 in $18. Note the crossed
        // order when reading the record stores.
        if (RuntimeDispatcher.CheckEntry(0x004091F0, ctx, ram)) return;

        /* 0x004091F0: addiu $29, $29, -0x40 */
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + -64)));
        /* 0x004091F4: sq $16, 0x30($29) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)48), ctx->GetVec(16));
        /* 0x004091F8: sq $17, 0x20($29) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)32), ctx->GetVec(17));
        /* 0x004091FC: addu $16, $4, $0 */
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        /* 0x00409200: sq $18, 0x10($29) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)16), ctx->GetVec(18));
        /* 0x00409204: addu $17, $6, $0 */
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        /* 0x00409208: sd $31, 0x0($29) */
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0), ctx->GetU64(31));
        /* 0x0040920C: addu $18, $5, $0 */
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        /* 0x00409210: addu $6, $0, $0 */
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        /* 0x00409214: addu $5, $0, $0 */
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        /* 0x00409218: lw $3, 0x60($16) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)96)));
        /* 0x0040921C: lh $4, 0x2c8($3) */
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)712)));
        /* 0x00409220: lw $2, 0x2cc($3) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)716)));
        /* 0x00409224: jalr $2 */
        var t0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0040922C);
        /* 0x00409228: addu $4, $4, $16 */
        {
            var addr = (uint)(ctx->GetS32(4) + ctx->GetS32(16));
            ctx->SetS32(4, (int)addr);
        }
        // This call gets $5 = 0 and $6 = 0. The original $5 and $6 were already copied into $18
        // and $17.
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        /* 0x0040922C: lw $3, 0x60($16) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)96)));
        /* 0x00409230: addiu $5, $0, 0x1 */
        ctx->SetS32(5, (int)((uint)(0 + 1)));
        /* 0x00409234: lh $4, 0x2c0($3) */
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)704)));
        /* 0x00409238: lw $2, 0x2c4($3) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)708)));
        /* 0x0040923C: jalr $2 */
        var t1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00409244);
        /* 0x00409240: addu $4, $4, $16 */
        {
            var addr = (uint)(ctx->GetS32(4) + ctx->GetS32(16));
            ctx->SetS32(4, (int)addr);
        }
        // The record gets type byte 0x2F at 0, the entry $5 as a halfword at +2 and the entry $6
        // as a word at +4. Only the low 16 bits of $5 are kept, so 0x12345 is stored as 0x2345.
        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
        /* 0x00409244: addiu $3, $0, 0x2f */
        ctx->SetS32(3, (int)((uint)(0 + 47)));
        /* 0x00409248: sw $17, 0x4($2) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)4), ctx->GetU32(17));
        /* 0x0040924C: sh $18, 0x2($2) */
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)2), (ushort)ctx->GetU32(18));
        /* 0x00409250: sb $3, 0x0($2) */
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + (uint)0), (byte)ctx->GetU32(3));
        /* 0x00409254: lw $2, 0x60($16) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)96)));
        /* 0x00409258: lh $4, 0x2d0($2) */
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)720)));
        /* 0x0040925C: lw $3, 0x2d4($2) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)724)));
        /* 0x00409260: jalr $3 */
        var t2 = ctx->GetU32(3);
        ctx->SetU64(31, 0x00409268);
        /* 0x00409264: addu $4, $4, $16 */
        {
            var addr = (uint)(ctx->GetS32(4) + ctx->GetS32(16));
            ctx->SetS32(4, (int)addr);
        }
        RuntimeDispatcher.CallIndirect(t2, ctx, ram);
        /* 0x00409268: lq $16, 0x30($29) */
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)48)));
        /* 0x0040926C: lq $17, 0x20($29) */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)32)));
        /* 0x00409270: lq $18, 0x10($29) */
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)16)));
        /* 0x00409274: ld $31, 0x0($29) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0)));
        /* 0x0040927C: addiu $29, $29, 0x40 */
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + 64)));

        // Three 128-bit registers and $31 come back from the 64-byte frame, which is then
        // released.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_00409280 @ 0x409280 - 28 instructions
    /// </summary>
    public static void sub_00409280(CpuContext* ctx, byte* ram)
    {
        // This routine takes no data argument. Only $16 and $31 are saved, and the record it
        // writes carries just its type byte.
        if (RuntimeDispatcher.CheckEntry(0x00409280, ctx, ram)) return;

        /* 0x00409280: addiu $29, $29, -0x20 */
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + -32)));
        /* 0x00409284: addu $6, $0, $0 */
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        /* 0x00409288: sq $16, 0x10($29) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)16), ctx->GetVec(16));
        /* 0x0040928C: addu $5, $0, $0 */
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        /* 0x00409290: sd $31, 0x0($29) */
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0), ctx->GetU64(31));
        /* 0x00409294: addu $16, $4, $0 */
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        /* 0x00409298: lw $2, 0x60($16) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)96)));
        /* 0x0040929C: lh $4, 0x2c8($2) */
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)712)));
        /* 0x004092A0: lw $3, 0x2cc($2) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)716)));
        /* 0x004092A4: jalr $3 */
        var t0 = ctx->GetU32(3);
        ctx->SetU64(31, 0x004092AC);
        /* 0x004092A8: addu $4, $4, $16 */
        {
            var addr = (uint)(ctx->GetS32(4) + ctx->GetS32(16));
            ctx->SetS32(4, (int)addr);
        }
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        /* 0x004092AC: lw $6, 0x60($16) */
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)96)));
        /* 0x004092B0: addiu $5, $0, 0x1 */
        ctx->SetS32(5, (int)((uint)(0 + 1)));
        /* 0x004092B4: lh $4, 0x2c0($6) */
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + (uint)704)));
        /* 0x004092B8: lw $2, 0x2c4($6) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + (uint)708)));
        /* 0x004092BC: jalr $2 */
        var t1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x004092C4);
        /* 0x004092C0: addu $4, $4, $16 */
        {
            var addr = (uint)(ctx->GetS32(4) + ctx->GetS32(16));
            ctx->SetS32(4, (int)addr);
        }
        // Only byte 0x35 at offset 0 is written. The remaining bytes of the record keep whatever
        // the reserving call left there.
        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
        /* 0x004092C4: addiu $3, $0, 0x35 */
        ctx->SetS32(3, (int)((uint)(0 + 53)));
        /* 0x004092C8: sb $3, 0x0($2) */
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + (uint)0), (byte)ctx->GetU32(3));
        /* 0x004092CC: lw $2, 0x60($16) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)96)));
        /* 0x004092D0: lh $4, 0x2d0($2) */
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)720)));
        /* 0x004092D4: lw $3, 0x2d4($2) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)724)));
        /* 0x004092D8: jalr $3 */
        var t2 = ctx->GetU32(3);
        ctx->SetU64(31, 0x004092E0);
        /* 0x004092DC: addu $4, $4, $16 */
        {
            var addr = (uint)(ctx->GetS32(4) + ctx->GetS32(16));
            ctx->SetS32(4, (int)addr);
        }
        RuntimeDispatcher.CallIndirect(t2, ctx, ram);
        /* 0x004092E0: lq $16, 0x10($29) */
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)16)));
        /* 0x004092E4: ld $31, 0x0($29) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0)));
        /* 0x004092EC: addiu $29, $29, 0x20 */
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + 32)));

        // This returns through the $31 reloaded from offset 0 of the frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_004092F0 @ 0x4092F0 - 2 instructions
    /// </summary>
    public static void sub_004092F0(CpuContext* ctx, byte* ram)
    {
        // This routine only returns. Its second counted instruction is the delay slot of jr, which
        // has no effect here.
        if (RuntimeDispatcher.CheckEntry(0x004092F0, ctx, ram)) return;

        /* 0x004092F0: jr $31 */

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_004092F8 @ 0x4092F8 - 32 instructions
    /// </summary>
    public static void sub_004092F8(CpuContext* ctx, byte* ram)
    {
        // This matches the routine at 0x409078 except for the record type, 0x37. The entry $5 is
        // kept in $17 and stored at +4.
        if (RuntimeDispatcher.CheckEntry(0x004092F8, ctx, ram)) return;

        /* 0x004092F8: addiu $29, $29, -0x30 */
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + -48)));
        /* 0x004092FC: addu $6, $0, $0 */
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        /* 0x00409300: sq $16, 0x20($29) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)32), ctx->GetVec(16));
        /* 0x00409304: sq $17, 0x10($29) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)16), ctx->GetVec(17));
        /* 0x00409308: addu $16, $4, $0 */
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        /* 0x0040930C: sd $31, 0x0($29) */
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0), ctx->GetU64(31));
        /* 0x00409310: addu $17, $5, $0 */
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        /* 0x00409314: addu $5, $0, $0 */
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        /* 0x00409318: lw $3, 0x60($16) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)96)));
        /* 0x0040931C: lh $4, 0x2c8($3) */
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)712)));
        /* 0x00409320: lw $2, 0x2cc($3) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)716)));
        /* 0x00409324: jalr $2 */
        var t0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0040932C);
        /* 0x00409328: addu $4, $4, $16 */
        {
            var addr = (uint)(ctx->GetS32(4) + ctx->GetS32(16));
            ctx->SetS32(4, (int)addr);
        }
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        /* 0x0040932C: lw $3, 0x60($16) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)96)));
        /* 0x00409330: addiu $5, $0, 0x1 */
        ctx->SetS32(5, (int)((uint)(0 + 1)));
        /* 0x00409334: lh $4, 0x2c0($3) */
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)704)));
        /* 0x00409338: lw $2, 0x2c4($3) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)708)));
        /* 0x0040933C: jalr $2 */
        var t1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00409344);
        /* 0x00409340: addu $4, $4, $16 */
        {
            var addr = (uint)(ctx->GetS32(4) + ctx->GetS32(16));
            ctx->SetS32(4, (int)addr);
        }
        // The type byte 0x37 and the entry $5 at +4 are written through the $2 returned by the
        // second call.
        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
        /* 0x00409344: addiu $3, $0, 0x37 */
        ctx->SetS32(3, (int)((uint)(0 + 55)));
        /* 0x00409348: sw $17, 0x4($2) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)4), ctx->GetU32(17));
        /* 0x0040934C: sb $3, 0x0($2) */
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + (uint)0), (byte)ctx->GetU32(3));
        /* 0x00409350: lw $2, 0x60($16) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)96)));
        /* 0x00409354: lh $4, 0x2d0($2) */
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)720)));
        /* 0x00409358: lw $3, 0x2d4($2) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)724)));
        /* 0x0040935C: jalr $3 */
        var t2 = ctx->GetU32(3);
        ctx->SetU64(31, 0x00409364);
        /* 0x00409360: addu $4, $4, $16 */
        {
            var addr = (uint)(ctx->GetS32(4) + ctx->GetS32(16));
            ctx->SetS32(4, (int)addr);
        }
        RuntimeDispatcher.CallIndirect(t2, ctx, ram);
        /* 0x00409364: lq $16, 0x20($29) */
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)32)));
        /* 0x00409368: lq $17, 0x10($29) */
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)16)));
        /* 0x0040936C: ld $31, 0x0($29) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0)));
        /* 0x00409374: addiu $29, $29, 0x30 */
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + 48)));

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_00409378 @ 0x409378 - 32 instructions
    /// </summary>
    public static void sub_00409378(CpuContext* ctx, byte* ram)
    {
        // The 48-byte frame holds $31 at 0, $16 at 0x10 and the 32-bit bits of $f20 at 0x20. The
        // float argument in $f12 is copied to $f20 so it survives the two calls before the record
        // is written.
        if (RuntimeDispatcher.CheckEntry(0x00409378, ctx, ram)) return;

        /* 0x00409378: addiu $29, $29, -0x30 */
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + -48)));
        /* 0x0040937C: addu $6, $0, $0 */
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        /* 0x00409380: sq $16, 0x10($29) */
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)16), ctx->GetVec(16));
        /* 0x00409384: addu $5, $0, $0 */
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        /* 0x00409388: sd $31, 0x0($29) */
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0), ctx->GetU64(31));
        /* 0x0040938C: addu $16, $4, $0 */
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        /* 0x00409390: swc1 $f20, 0x20($29) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)32), ctx->GetFpuBits(20));
        /* 0x00409394: mov.s $f20, $f12 */
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        /* 0x00409398: lw $3, 0x60($16) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)96)));
        /* 0x0040939C: lh $4, 0x2c8($3) */
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)712)));
        /* 0x004093A0: lw $2, 0x2cc($3) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)716)));
        /* 0x004093A4: jalr $2 */
        var t0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x004093AC);
        /* 0x004093A8: addu $4, $4, $16 */
        {
            var addr = (uint)(ctx->GetS32(4) + ctx->GetS32(16));
            ctx->SetS32(4, (int)addr);
        }
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        /* 0x004093AC: lw $3, 0x60($16) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)96)));
        /* 0x004093B0: addiu $5, $0, 0x1 */
        ctx->SetS32(5, (int)((uint)(0 + 1)));
        /* 0x004093B4: lh $4, 0x2c0($3) */
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + (uint)704)));
        /* 0x004093B8: lw $2, 0x2c4($3) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + (uint)708)));
        /* 0x004093BC: jalr $2 */
        var t1 = ctx->GetU32(2);
        ctx->SetU64(31, 0x004093C4);
        /* 0x004093C0: addu $4, $4, $16 */
        {
            var addr = (uint)(ctx->GetS32(4) + ctx->GetS32(16));
            ctx->SetS32(4, (int)addr);
        }
        // The record gets type byte 0x3F at 0, and at +4 the raw 32 bits of the entry $f12, stored
        // without any conversion.
        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
        /* 0x004093C4: addiu $3, $0, 0x3f */
        ctx->SetS32(3, (int)((uint)(0 + 63)));
        /* 0x004093C8: swc1 $f20, 0x4($2) */
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)4), ctx->GetFpuBits(20));
        /* 0x004093CC: sb $3, 0x0($2) */
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(2) + (uint)0), (byte)ctx->GetU32(3));
        /* 0x004093D0: lw $2, 0x60($16) */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + (uint)96)));
        /* 0x004093D4: lh $4, 0x2d0($2) */
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + (uint)720)));
        /* 0x004093D8: lw $3, 0x2d4($2) */
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + (uint)724)));
        /* 0x004093DC: jalr $3 */
        var t2 = ctx->GetU32(3);
        ctx->SetU64(31, 0x004093E4);
        /* 0x004093E0: addu $4, $4, $16 */
        {
            var addr = (uint)(ctx->GetS32(4) + ctx->GetS32(16));
            ctx->SetS32(4, (int)addr);
        }
        RuntimeDispatcher.CallIndirect(t2, ctx, ram);
        /* 0x004093E4: lq $16, 0x10($29) */
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + (uint)16)));
        /* 0x004093E8: ld $31, 0x0($29) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + (uint)0)));
        /* 0x004093EC: lwc1 $f20, 0x20($29) */
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + (uint)32)));
        /* 0x004093F4: addiu $29, $29, 0x30 */
        ctx->SetS32(29, (int)((uint)(ctx->GetS32(29) + 48)));

        // $f20 is restored last from 0x20 of the frame, so its value is the same as on entry.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_004093F8 @ 0x4093F8 - 2 instructions
    /// </summary>
    public static void sub_004093F8(CpuContext* ctx, byte* ram)
    {
        // This only returns, the same as the routine at 0x4092F0.
        if (RuntimeDispatcher.CheckEntry(0x004093F8, ctx, ram)) return;

        /* 0x004093F8: jr $31 */

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// sub_00409400 @ 0x409400 - 2 instructions
    /// </summary>
    public static void sub_00409400(CpuContext* ctx, byte* ram)
    {
        // This only returns, the same as the routine at 0x4092F0.
        if (RuntimeDispatcher.CheckEntry(0x00409400, ctx, ram)) return;

        /* 0x00409400: jr $31 */

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

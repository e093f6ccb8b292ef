using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>Generated static-recompilation functions.</summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Reads one key/value line at the cursor. Register 4 points at a block whose word at +0 is an
    /// array of list pointers and whose word at +24 is the pool write pointer. Register 5 holds the
    /// address of the cursor word, and register 6 holds the list index. The cursor is advanced in
    /// memory as bytes are consumed.
    /// </summary>
    public static unsafe void sub_004587F8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped completely and no frame is built.
        if (RuntimeDispatcher.CheckEntry(0x004587F8, ctx, ram)) return;
        bool taken;
        // 96-byte frame. It holds the key pointer at sp+0, the value pointer at sp+4, register 31
        // at sp+16, and registers 19, 18, 17 and 16 at sp+32, 48, 64 and 80.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // Register 9 marks the closing quote of the key. It is read only when the key was quoted.
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $5, 0x0($17) */
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5))); /* lb $2, 0x0($5) */
        ctx->SetU64(2, ctx->GetU64(2) ^ 0x22); /* xori $2, $2, 0x22 */
        ctx->SetU64(8, ctx->GetU64(2) < 1u ? 1ul : 0); /* sltiu $8, $2, 0x1 */
        taken = ctx->GetU64(8) == 0; /* beqz $8 */
        // The list index is kept in register 19 because register 6 is reused for the tab constant
        // below.
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0)); /* or $19, $6, $0 */
        if (!taken)
        {
            ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0)); /* or $3, $5, $0 */
            ctx->SetS32(2, ctx->GetS32(3) + 1); /* addiu $2, $3, 0x1 */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2)); /* sw $2, 0x0($17) */
            ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 1u)); /* lb $3, 0x1($3) */
            taken = ctx->GetU64(3) == 0; /* beqz $3 */
            ctx->SetS32(5, ctx->GetS32(5) + 1); /* addiu $5, $5, 0x1 */
            if (!taken)
            {
                ctx->SetS32(2, 0x22); /* addiu $2, $0, 0x22 */
                taken = ctx->GetU64(3) == ctx->GetU64(2); /* beq $3, $2 */
                ctx->SetS32(4, 0x22); /* addiu $4, $0, 0x22 */
                if (!taken)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $3, 0x0($17) */
                    while (true)
                    {
                        ctx->SetS32(2, ctx->GetS32(3) + 1); /* addiu $2, $3, 0x1 */
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2)); /* sw $2, 0x0($17) */
                        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 1u)); /* lb $2, 0x1($3) */
                        // The quoted-key scan stops on a NUL byte or the closing quote, and the
                        // cursor is left on that byte.
                        if (ctx->GetU64(2) == 0 /* beqz $2 */ || ctx->GetU64(2) == ctx->GetU64(4) /* beq $2, $4 */)
                        {
                            break;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $3, 0x0($17) */
                    }
                }
            }
            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $9, 0x0($17) */
        }
        ctx->SetS32(7, 0x20); /* addiu $7, $0, 0x20 */
        ctx->SetS32(6, 9); /* addiu $6, $0, 0x9 */
        ctx->SetS32(4, 0x3D); /* addiu $4, $0, 0x3D */
        while (true)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $2, 0x0($17) */
            ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))); /* lb $2, 0x0($2) */
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); /* or $3, $0, $0 */
            // The key scan stops at the first space, tab, '=' or NUL. After a quoted key it also walks
            // over the closing quote and any bytes that follow it.
            if (ctx->GetU64(2) == ctx->GetU64(7) /* beq $2, $7 */ || ctx->GetU64(2) == ctx->GetU64(6) /* beq $2, $6 */ || ctx->GetU64(2) == 0)
            {
                ctx->SetS32(3, 1); /* addiu $3, $0, 0x1 */
            }
            if (ctx->GetU64(3) != 0 /* bnez $3 */)
            {
                break;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $3, 0x0($17) */
            ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3))); /* lb $2, 0x0($3) */
            taken = ctx->GetU64(2) != ctx->GetU64(4); /* bne $2, $4 */
            ctx->SetS32(2, ctx->GetS32(3) + 1); /* addiu $2, $3, 0x1 */
            if (!taken)
            {
                break;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2)); /* sw $2, 0x0($17) */
        }
        // Both string slots start at 0, because later steps treat 0 as "no key" and "no value".
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); /* sw $0, 0x0($29) */
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0)); /* sw $0, 0x4($29) */
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $16, 0x0($17) */
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16))); /* lb $2, 0x0($16) */
        // The unquoted key length is the cursor minus the key start, so the '=' or blank that
        // ended the scan is excluded.
        ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(5)); /* subu $16, $16, $5 */
        // If the key scan ended on a NUL byte, nothing is copied. The key slot stays 0, so the
        // pair is never added.
        if (ctx->GetU64(2) != ctx->GetU64(0) /* bnez $2 */)
        {
            ctx->SetS32(2, ctx->GetS32(9) - ctx->GetS32(5)); /* subu $2, $9, $5 */
            // For a quoted key the length runs to the closing quote held in register 9, not to the
            // cursor. By now the cursor has moved past the quote to the space, tab or '='. For "a
            // b"=1 the length is 3.
            if (ctx->GetU64(8) != 0)
            {
                ctx->SetU64(16, ctx->GetU64(2)); /* movn $16, $2, $8 */
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24)); /* lw $4, 0x18($18) */
            // Register 31 must hold the return address before the call. Register 5 still points at
            // the key start and register 6 gets the length.
            ctx->SetU64(31, 0x4588F4); /* jal 0x463750 */
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); /* or $6, $16, $0 */
            sub_00463750(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24)); /* lw $3, 0x18($18) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3)); /* sw $3, 0x0($29) */
            ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(16)); /* addu $16, $3, $16 */
            // Pool bump: the write pointer at +24 advances by the length, a NUL is written there,
            // and the pointer advances by 1 more. Copying "name" at P puts NUL at P+4 and leaves
            // the pool at P+5.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24, ctx->GetU32(16)); /* sw $16, 0x18($18) */
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte)ctx->GetU32(0)); /* sb $0, 0x0($16) */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24)); /* lw $2, 0x18($18) */
            ctx->SetS32(2, ctx->GetS32(2) + 1); /* addiu $2, $2, 0x1 */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24, ctx->GetU32(2)); /* sw $2, 0x18($18) */
        }
        ctx->SetS32(7, 0x20); /* addiu $7, $0, 0x20 */
        ctx->SetS32(6, 9); /* addiu $6, $0, 0x9 */
        while (true)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $2, 0x0($17) */
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); /* or $5, $0, $0 */
            ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))); /* lb $3, 0x0($2) */
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); /* or $4, $2, $0 */
            if (ctx->GetU64(3) == ctx->GetU64(7) /* beq $3, $7 */ || ctx->GetU64(3) == ctx->GetU64(6) /* beq $3, $6 */)
            {
                ctx->SetS32(5, 1); /* addiu $5, $0, 0x1 */
            }
            if (ctx->GetU64(5) == 0 /* beqz $5 */)
            {
                break;
            }
            ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4))); /* lb $2, 0x0($4) */
            taken = ctx->GetU64(2) != 0; /* bnez $2 */
            ctx->SetS32(2, ctx->GetS32(4) + 1); /* addiu $2, $4, 0x1 */
            if (!taken)
            {
                break;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2)); /* sw $2, 0x0($17) */
        }
        // At most one '=' is consumed. Blanks before and after it are skipped by the loops on each
        // side.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $4, 0x0($17) */
        ctx->SetS32(3, 0x3D); /* addiu $3, $0, 0x3D */
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4))); /* lb $2, 0x0($4) */
        ctx->SetS32(7, 0x20); /* addiu $7, $0, 0x20 */
        if (ctx->GetU64(2) == ctx->GetU64(3) /* bne $2, $3 */)
        {
            ctx->SetS32(2, ctx->GetS32(4) + 1); /* addiu $2, $4, 0x1 */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2)); /* sw $2, 0x0($17) */
        }
        ctx->SetS32(6, 9); /* addiu $6, $0, 0x9 */
        while (true)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $2, 0x0($17) */
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); /* or $5, $0, $0 */
            ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))); /* lb $3, 0x0($2) */
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); /* or $4, $2, $0 */
            if (ctx->GetU64(3) == ctx->GetU64(7) /* beq $3, $7 */ || ctx->GetU64(3) == ctx->GetU64(6) /* beq $3, $6 */)
            {
                ctx->SetS32(5, 1); /* addiu $5, $0, 0x1 */
            }
            if (ctx->GetU64(5) == 0 /* beqz $5 */)
            {
                break;
            }
            ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4))); /* lb $2, 0x0($4) */
            taken = ctx->GetU64(2) != 0; /* bnez $2 */
            ctx->SetS32(2, ctx->GetS32(4) + 1); /* addiu $2, $4, 0x1 */
            if (!taken)
            {
                break;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2)); /* sw $2, 0x0($17) */
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $4, 0x0($17) */
        ctx->SetS32(3, 0x22); /* addiu $3, $0, 0x22 */
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4))); /* lb $2, 0x0($4) */
        // Register 8 is reused as the value-quote flag. The key-quote flag is no longer needed
        // after the key copy.
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0)); /* or $8, $0, $0 */
        if (ctx->GetU64(2) == ctx->GetU64(3) /* bne $2, $3 */)
        {
            ctx->SetS32(2, ctx->GetS32(4) + 1); /* addiu $2, $4, 0x1 */
            ctx->SetS32(8, 1); /* addiu $8, $0, 0x1 */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2)); /* sw $2, 0x0($17) */
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $5, 0x0($17) */
        ctx->SetS32(2, 0xD); /* addiu $2, $0, 0xD */
        ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5))); /* lb $3, 0x0($5) */
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0)); /* or $4, $5, $0 */
        // A value starting at CR, LF or NUL is empty. Otherwise the cursor ends on the first CR,
        // LF or NUL after it.
        if (ctx->GetU64(3) != ctx->GetU64(2) /* beq $3, $2 */)
        {
            ctx->SetS32(2, 0xA); /* addiu $2, $0, 0xA */
            if (ctx->GetU64(3) != ctx->GetU64(2) /* beq $3, $2 */)
            {
                ctx->SetS32(7, 0xD); /* addiu $7, $0, 0xD */
                if (ctx->GetU64(3) != ctx->GetU64(0) /* beqz $3 */)
                {
                    ctx->SetS32(6, 0xA); /* addiu $6, $0, 0xA */
                    do
                    {
                        ctx->SetS32(3, ctx->GetS32(4) + 1); /* addiu $3, $4, 0x1 */
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3)); /* sw $3, 0x0($17) */
                        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1u)); /* lb $2, 0x1($4) */
                        if (ctx->GetU64(2) == ctx->GetU64(7) /* beq $2, $7 */ || ctx->GetU64(2) == ctx->GetU64(6) /* beq $2, $6 */)
                        {
                            break;
                        }
                        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0)); /* or $4, $3, $0 */
                    }
                    while (ctx->GetU64(2) != ctx->GetU64(0) /* bnez $2 */);
                }
            }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $2, 0x0($17) */
        ctx->SetS32(7, 0x20); /* addiu $7, $0, 0x20 */
        ctx->SetS32(6, 9); /* addiu $6, $0, 0x9 */
        ctx->SetS32(16, ctx->GetS32(2) - ctx->GetS32(5)); /* subu $16, $2, $5 */
        ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(5)); /* addu $3, $16, $5 */
        // Trailing spaces and tabs are trimmed by shrinking the length. The loop stops at length
        // 0.
        while (ctx->GetU64(16) != ctx->GetU64(0) /* beqz $16 */)
        {
            ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) - 1u)); /* lb $2, -0x1($3) */
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); /* or $4, $0, $0 */
            if (ctx->GetU64(2) == ctx->GetU64(7) /* beq $2, $7 */ || ctx->GetU64(2) == ctx->GetU64(6) /* beq $2, $6 */)
            {
                ctx->SetS32(4, 1); /* addiu $4, $0, 0x1 */
            }
            if (ctx->GetU64(4) == ctx->GetU64(0) /* beqz $4 */)
            {
                break;
            }
            ctx->SetS32(3, ctx->GetS32(3) + -1); /* addiu $3, $3, -0x1 */
            ctx->SetS32(16, ctx->GetS32(16) + -1); /* addiu $16, $16, -0x1 */
        }
        // The closing quote is removed only after trailing blanks are trimmed. Blanks after the
        // quote are dropped, and blanks inside it are kept. For name = " hi "  the raw value is 7
        // bytes, 5 after trimming, and 4 after dropping the quote.
        if (ctx->GetU64(8) != ctx->GetU64(0) /* beqz $8 */)
        {
            ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(16)); /* addu $2, $5, $16 */
            if (ctx->GetU64(16) != ctx->GetU64(0) /* beqz $16 */)
            {
                ctx->SetS32(4, ctx->GetS32(16) + -1); /* addiu $4, $16, -0x1 */
                ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) - 1u)); /* lb $3, -0x1($2) */
                ctx->SetU64(3, ctx->GetU64(3) ^ 0x22); /* xori $3, $3, 0x22 */
                if (ctx->GetU64(3) == 0)
                {
                    ctx->SetU64(16, ctx->GetU64(4)); /* movz $16, $4, $3 */
                }
            }
        }
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); /* lw $6, 0x0($29) */
        // An empty value is not copied. Its slot stays 0, but the pair is still added when a key
        // was stored.
        if (ctx->GetU64(16) != ctx->GetU64(0) /* beqz $16 */)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24)); /* lw $4, 0x18($18) */
            // Same copy sequence as the key, with register 5 pointing at the value start.
            ctx->SetU64(31, 0x458AA8); /* jal 0x463750 */
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); /* or $6, $16, $0 */
            sub_00463750(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24)); /* lw $3, 0x18($18) */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3)); /* sw $3, 0x4($29) */
            ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(16)); /* addu $4, $3, $16 */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24, ctx->GetU32(4)); /* sw $4, 0x18($18) */
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(0)); /* sb $0, 0x0($4) */
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24)); /* lw $2, 0x18($18) */
            ctx->SetS32(2, ctx->GetS32(2) + 1); /* addiu $2, $2, 0x1 */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 24, ctx->GetU32(2)); /* sw $2, 0x18($18) */
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); /* lw $6, 0x0($29) */
        }
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); /* or $4, $18, $0 */
        if (ctx->GetU64(6) != ctx->GetU64(0) /* beqz $6 */)
        {
            ctx->SetU64(31, 0x458ADC); /* jal 0x461E78 */
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0)); /* or $5, $19, $0 */
            sub_00461E78(ctx, ram);
            ctx->SetS32(3, -1); /* addiu $3, $0, -0x1 */
            // The pair is added only when sub_00461E78 returns -1. On any other result the pair is
            // dropped, but both strings have already been copied into the pool.
            if (ctx->GetU64(2) == ctx->GetU64(3) /* bne $2, $3 */)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))); /* lw $2, 0x0($18) */
                ctx->SetS32(3, (int)ctx->GetU32(19) << 2); /* sll $3, $19, 2 */
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); /* addu $2, $2, $3 */
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); /* lw $5, 0x0($2) */
                ctx->SetS32(4, ctx->GetS32(5) + 4); /* addiu $4, $5, 0x4 */
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)); /* lw $3, 0x4($4) */
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8)); /* lw $2, 0x8($4) */
                // The word at +8 of the chosen list is compared with the word at +12. Below it,
                // the pair is stored at +8 and that word advances by 8. Otherwise the pair goes to
                // sub_00461838.
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(2) ? 1ul : 0); /* sltu $2, $3, $2 */
                if (ctx->GetU64(2) == ctx->GetU64(0) /* beqz $2 */)
                {
                    ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0)); /* or $5, $3, $0 */
                    ctx->SetU64(31, 0x458B3C); /* jal 0x461838 */
                    // sub_00461838 receives the frame address of the pair. The pair lives in this
                    // frame, so the call must happen before the frame is released.
                    ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0)); /* or $6, $29, $0 */
                    sub_00461838(ctx, ram);
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8)); /* lw $2, 0x8($5) */
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0)); /* or $3, $2, $0 */
                    ctx->SetS32(2, ctx->GetS32(2) + 8); /* addiu $2, $2, 0x8 */
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(2)); /* sw $2, 0x8($5) */
                    // The key and value words at sp+0 and sp+4 move as one 8-byte unaligned copy,
                    // key first, so the target needs no 8-byte alignment.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u); /* ldl $2, 0x7($29) */
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29)); /* ldr $2, 0x0($29) */
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7u); /* sdl $2, 0x7($3) */
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3)); /* sdr $2, 0x0($3) */
                }
            }
        }
        // Skips the rest of the line. A CR, LF or CRLF is consumed, and a NUL leaves the cursor
        // where it is.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $4, 0x0($17) */
        ctx->SetS32(2, 0xD); /* addiu $2, $0, 0xD */
        ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4))); /* lb $3, 0x0($4) */
        bool atLineEnd = ctx->GetU64(3) == ctx->GetU64(2); /* beq $3, $2 */
        bool lineLoaded = false;
        ctx->SetS32(2, 0xA); /* addiu $2, $0, 0xA */
        if (!atLineEnd)
        {
            if (ctx->GetU64(3) == ctx->GetU64(2) /* beq $3, $2 */)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $2, 0x0($17) */
            }
            else if (ctx->GetU64(3) == ctx->GetU64(0) /* beqz $3 */)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $2, 0x0($17) */
            }
            else
            {
                ctx->SetS32(6, 0xD); /* addiu $6, $0, 0xD */
                ctx->SetS32(5, 0xA); /* addiu $5, $0, 0xA */
                while (true)
                {
                    ctx->SetS32(3, ctx->GetS32(4) + 1); /* addiu $3, $4, 0x1 */
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3)); /* sw $3, 0x0($17) */
                    ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 1u)); /* lb $2, 0x1($4) */
                    if (ctx->GetU64(2) == ctx->GetU64(6) /* beq $2, $6 */)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $2, 0x0($17) */
                        atLineEnd = true;
                        lineLoaded = true;
                        break;
                    }
                    if (ctx->GetU64(2) == ctx->GetU64(5) /* beq $2, $5 */)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $2, 0x0($17) */
                        break;
                    }
                    ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0)); /* or $4, $3, $0 */
                    if (ctx->GetU64(2) == ctx->GetU64(0) /* bnez $2 */)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $2, 0x0($17) */
                        break;
                    }
                }
            }
            if (!atLineEnd)
            {
                ctx->SetS32(4, 0xD); /* addiu $4, $0, 0xD */
                ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))); /* lb $3, 0x0($2) */
                atLineEnd = ctx->GetU64(3) == ctx->GetU64(4); /* bne $3, $4 */
            }
        }
        if (atLineEnd)
        {
            if (!lineLoaded)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $2, 0x0($17) */
            }
            ctx->SetS32(2, ctx->GetS32(2) + 1); /* addiu $2, $2, 0x1 */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2)); /* sw $2, 0x0($17) */
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $4, 0x0($17) */
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))); /* lw $4, 0x0($17) */
        }
        ctx->SetS32(3, 0xA); /* addiu $3, $0, 0xA */
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4))); /* lb $2, 0x0($4) */
        // Register 16 is restored here because the later steps no longer read it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80)); /* lq $16, 0x50($29) */
        // An LF is consumed after any CR. CRLF moves the cursor by 2, and a lone CR or a lone LF
        // moves it by 1.
        if (ctx->GetU64(2) == ctx->GetU64(3) /* bne $2, $3 */)
        {
            ctx->SetS32(2, ctx->GetS32(4) + 1); /* addiu $2, $4, 0x1 */
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2)); /* sw $2, 0x0($17) */
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64)); /* lq $17, 0x40($29) */
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48)); /* lq $18, 0x30($29) */
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); /* lq $19, 0x20($29) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16)); /* ld $31, 0x10($29) */
        ctx->SetS32(29, ctx->GetS32(29) + 96); /* addiu $29, $29, 0x60 */
        // OnReturn uses register 31 as restored from the frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

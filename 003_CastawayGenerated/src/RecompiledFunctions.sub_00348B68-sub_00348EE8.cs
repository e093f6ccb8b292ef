/*
 * Routines work on one shared structure passed in $4, reading and updating words at fixed offsets
 * such as 1828 and 1896-1948, and call other routines through the same CPU context and RAM.
 * Arguments arrive in $4-$7 and results leave in $2. Routines that call others save the return
 * address $31 and any of $16/$17 they reuse in a frame taken from $29, and bodies finish by
 * handing $31 to RuntimeDispatcher.OnReturn. sub_00348D30 is the shared test "word at 1900
 * positive, else word at 1928", used by sub_00348BC0 and sub_00348CA0 and repeated inline by
 * sub_00348E38. sub_00348D50 clears 1928 when 1900 is not positive, and sub_00348DA0 writes the
 * 1916 word that sub_00348E38 checks.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Given the structure in $4, does work only when its word at 1948 is nonzero. It then calls
    /// sub_002535B0 on the pointer at 1828, and if that returns nonzero it calls sub_003EED48 with
    /// the structure's 924 and 272 field addresses plus a word read from a fixed global.
    /// </summary>
    public static void sub_00348B68(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true the body does not run and this method returns without
        // reaching OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x348B68, ctx, ram)) return;
        // Reserves a 32-byte frame, with the 128-bit $16 save at offset 16 and the 64-bit $31 save
        // at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + (-32)); // daddiu $sp, $sp, -32
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, (ctx->GetVec(16))); // sq $16, 16($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); // sd $31, 0($sp)
        // Adding $0, which always reads zero, makes this a plain copy; $16 is restored at exit, so
        // it keeps the structure pointer across calls that overwrite $4.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $16, $4
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1948)); // lw $2, 1948($16)
        // A zero word at 1948 skips all work; both branches restore $16 before the shared
        // epilogue.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $16, 16($sp)
        }
        else
        {
            // $31 is set to the call's link address, replacing the caller's return address, which
            // is why it is reloaded from sp+0 at exit.
            ctx->SetU64(31, 0x348B8C); // dla $31, 0x348b8c
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1828)); // lw $4, 1828($16)
            sub_002535B0(ctx, ram); // jal 0x2535b0
            // The call's $2 result is tested before $2 is reused to build a global address.
            bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
            // lui 74 puts 74 << 16 = 0x4A0000 in $2; adding 4294966712u, which is -584 wrapped to
            // 32 bits, below gives the address 0x49FDB8.
            ctx->SetS32(2, 4849664); // lui $2, 74
            if (!isZero)
            {
                // Arguments for sub_003EED48 are $4 = structure + 924, $5 = structure + 272 and $6
                // = the word at 0x49FDB8.
                ctx->SetS32(5, ctx->GetS32(16) + (int)(272)); // daddiu $5, $16, 272
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966712u)); // lw $6, -584($2)
                ctx->SetU64(31, 0x348BA4); // dla $31, 0x348ba4
                ctx->SetS32(4, ctx->GetS32(16) + (int)(924)); // daddiu $4, $16, 924
                sub_003EED48(ctx, ram); // jal 0x3eed48
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $16, 16($sp)
        }
        // Restores the caller's return address and releases the frame; $2 is not set here, so it
        // holds whatever the last executed step left in it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)); // ld $31, 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + (int)(32)); // daddiu $sp, $sp, 32
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Does nothing beyond the entry check and returns straight to $31, leaving every register as
    /// the caller had it.
    /// </summary>
    public static void sub_00348BB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x348BB8, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Takes the structure in $4 and a second pointer in $5, and returns 0 without other work when
    /// sub_00348D30 reports nonzero. Otherwise it passes the second pointer to a routine together
    /// with either a stack copy of the structure's 64 bytes at 272 or the address structure + 336.
    /// </summary>
    public static void sub_00348BC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x348BC0, ctx, ram)) return;
        // The 160-byte frame holds scratch data at 0-107, $31 at 112, $17 at 128 and $16 at 144.
        ctx->SetS32(29, ctx->GetS32(29) + (-160)); // daddiu $sp, $sp, -160
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, (ctx->GetVec(16))); // sq $16, 144($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, (ctx->GetVec(17))); // sq $17, 128($sp)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $16, $4
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(31)); // sd $31, 112($sp)
        ctx->SetU64(31, 0x348BDC); // dla $31, 0x348bdc
        // $17 keeps the second argument through the calls; it is passed again as $4 to
        // sub_003EBC80 or sub_003EBB20.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // move $17, $5
        sub_00348D30(ctx, ram); // jal 0x348d30
        // Tests sub_00348D30's result before $2 is zeroed, so a nonzero result leaves $2 = 0 as
        // this routine's return.
        bool isNonZero = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move $2, $0
        if (!isNonZero)
        {
            // $4 = structure + 924 stays the first argument of sub_003EEFB8 below, and the word 24
            // bytes into it, at structure + 948, picks the branch.
            ctx->SetS32(4, ctx->GetS32(16) + (int)(924)); // daddiu $4, $16, 924
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24)); // lw $2, 24($4)
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // Copies four 128-bit quadwords, structure+272 through +335, into sp+0..63,
                // interleaving loads and stores; $5 = sp points at this copy.
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(16) + 272)); // lq $2, 272($16)
                ctx->SetS32(8, ctx->GetS32(16) + (int)(272)); // daddiu $8, $16, 272
                // $16 is reused for sp+64, the second buffer also passed in $6; its saved value
                // comes back from sp+144 at exit.
                ctx->SetS32(16, ctx->GetS32(29) + (int)(64)); // daddiu $16, $sp, 64
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // move $5, $sp
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0, (ctx->GetVec(2))); // sq $2, 0($sp)
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); // move $6, $16
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(8) + 16)); // lq $2, 16($8)
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, (ctx->GetVec(2))); // sq $2, 16($sp)
                ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(8) + 32)); // lq $3, 32($8)
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, (ctx->GetVec(3))); // sq $3, 32($sp)
                ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(8) + 48)); // lq $2, 48($8)
                // Zeroes the three words at sp+96..107 so the block moves below carry zeros.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104, ctx->GetU32(0)); // sw $0, 104($sp)
                Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, (ctx->GetVec(2))); // sq $2, 48($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100, ctx->GetU32(0)); // sw $0, 100($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU32(0)); // sw $0, 96($sp)
                // ldl at +103 and ldr at +96 together load the eight bytes sp+96..103 into $2
                // whatever the alignment; with the word at 104 this moves a 12-byte block.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 103); // ldl $2, 103($sp)
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 96); // ldr $2, 96($sp)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104)); // lw $3, 104($sp)
                // sdl/sdr write those eight bytes to sp+76..83 and the word goes to sp+84, so
                // sp+76..87 becomes a copy of the zeroed block.
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 83); // sdl $2, 83($sp)
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 76); // sdr $2, 76($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, (ctx->GetU32(3))); // sw $3, 84($sp)
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 83); // ldl $2, 83($sp)
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 76); // ldr $2, 76($sp)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84)); // lw $3, 84($sp)
                // The second move of the same 12 bytes lands at sp+64..75, the area that $6 and
                // $16 point at, so that buffer starts as all zero.
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71); // sdl $2, 71($sp)
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64); // sdr $2, 64($sp)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, (ctx->GetU32(3))); // sw $3, 72($sp)
                ctx->SetU64(31, 0x348C78); // dla $31, 0x348c78
                // sub_003EEFB8 is called with $4 = structure + 924, $5 = the 64-byte copy, $6 =
                // the zeroed 12-byte buffer and $7 = 0.
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0)); // move $7, $0
                sub_003EEFB8(ctx, ram); // jal 0x3eefb8
                // sub_003EBC80 then receives the original second argument and the same sp+64
                // buffer that was passed to sub_003EEFB8.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move $4, $17
                ctx->SetU64(31, 0x348C84); // dla $31, 0x348c84
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // move $5, $16
                sub_003EBC80(ctx, ram); // jal 0x3ebc80
            }
            else
            {
                // When the word at structure + 948 is zero, sub_003EBB20 gets the second argument
                // and structure + 336 instead, and no stack copy is made.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move $4, $17
                ctx->SetU64(31, 0x348C00); // dla $31, 0x348c00
                ctx->SetS32(5, ctx->GetS32(16) + (int)(336)); // daddiu $5, $16, 336
                sub_003EBB20(ctx, ram); // jal 0x3ebb20
            }
        }
        // Restores $16, $17 and $31 from their slots and releases the frame; $2 carries the last
        // callee's result, or the 0 set after sub_00348D30.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144)); // lq $16, 144($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128)); // lq $17, 128($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112)); // ld $31, 112($sp)
        ctx->SetS32(29, ctx->GetS32(29) + (int)(160)); // daddiu $sp, $sp, 160
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Raises $29 by 32, then runs sub_00348CA0, which lowers it by 32 again. That routine's frame
    /// therefore sits at the $29 value seen on entry here, and $29 is 32 higher when it returns.
    /// </summary>
    public static void sub_00348C98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x348C98, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (int)(32)); // daddiu $sp, $sp, 32
        // There is no OnReturn here because sub_00348CA0 ends with its own hand-off to $31.
        sub_00348CA0(ctx, ram);
    }

    /// <summary>
    /// With the structure in $4, returns 1 after setting 1896 to 0 and 1904 to 1 when sub_00348D30
    /// returns zero and the word at 1896 equals -1; every other path returns 0.
    /// </summary>
    public static void sub_00348CA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x348CA0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-32)); // daddiu $sp, $sp, -32
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, (ctx->GetVec(16))); // sq $16, 16($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); // sd $31, 0($sp)
        ctx->SetU64(31, 0x348CB4); // dla $31, 0x348cb4
        // $16 keeps the structure pointer, while sub_00348D30 is given the same $4.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $16, $4
        sub_00348D30(ctx, ram); // jal 0x348d30
        bool isNonZero = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move $2, $0
        if (!isNonZero)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1896)); // lw $3, 1896($16)
            // -1 is sign-extended to all 64 bits, matching the sign-extended load from 1896, so
            // only a stored 0xFFFFFFFF compares equal.
            ctx->SetS32(2, -1); // daddiu $2, $0, -1
            bool isNotMinusOne = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move $2, $0
            if (!isNotMinusOne)
            {
                // $2 = 1 is both the value stored at 1904 and the routine's return value.
                ctx->SetS32(2, 1); // daddiu $2, $0, 1
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1896, ctx->GetU32(0)); // sw $0, 1896($16)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1904, (ctx->GetU32(2))); // sw $2, 1904($16)
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $16, 16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)); // ld $31, 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + (int)(32)); // daddiu $sp, $sp, 32
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Chooses by $5: 0 calls sub_00320230 and 1 calls sub_00348EE8, both with the $4 the caller
    /// passed, and any other value calls nothing.
    /// </summary>
    public static void sub_00348CE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x348CE8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-16)); // daddiu $sp, $sp, -16
        // $5 is tested before the $31 slot is written, and the result is kept in isZero.
        bool isZero = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); // sd $31, 0($sp)
        if (isZero)
        {
            ctx->SetU64(31, 0x348D10); // dla $31, 0x348d10
            sub_00320230(ctx, ram); // jal 0x320230
            // Each call overwrote $31 with its link address, so the saved return address is
            // reloaded from sp+0 before the frame is released.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)); // ld $31, 0($sp)
        }
        else
        {
            // $2 is loaded with 1 as the comparison value; when $5 is neither 0 nor 1, it stays as
            // the value in $2 on return.
            ctx->SetS32(2, 1); // daddiu $2, $0, 1
            bool isOne = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)); // ld $31, 0($sp)
            if (isOne)
            {
                ctx->SetU64(31, 0x348D20); // dla $31, 0x348d20
                sub_00348EE8(ctx, ram); // jal 0x348ee8
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)); // ld $31, 0($sp)
            }
        }
        ctx->SetS32(29, ctx->GetS32(29) + (int)(16)); // daddiu $sp, $sp, 16
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns 1 in $2 when the signed word at $4+1900 is positive, otherwise the word at $4+1928
    /// as stored; it uses no stack and calls nothing.
    /// </summary>
    public static void sub_00348D30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x348D30, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1900)); // lw $2, 1900($4)
        // SetS32 sign-extends, so the 64-bit signed test treats a word such as 0xFFFFFFFF as -1
        // and takes this branch.
        if (ctx->GetS64(2) <= 0L)
        {
            // For example, 1900 = 0 and 1928 = 5 returns 5, while 1900 = 3 returns 1 whatever 1928
            // holds.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1928)); // lw $2, 1928($4)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(2, 1); // daddiu $2, $0, 1
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Calls sub_003E24E0 with a global word, then on the structure in $4 clears the word at 1928
    /// when it is nonzero and the signed word at 1900 is not positive. Immediately afterwards,
    /// sub_00348D30 on that structure returns 1 when 1900 is positive and 0 otherwise.
    /// </summary>
    public static void sub_00348D50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x348D50, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-32)); // daddiu $sp, $sp, -32
        ctx->SetS32(2, 4849664); // lui $2, 74
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, (ctx->GetVec(16))); // sq $16, 16($sp)
        // $16 holds the structure across sub_003E24E0, which receives the global word in $4
        // instead.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $16, $4
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); // sd $31, 0($sp)
        ctx->SetU64(31, 0x348D6C); // dla $31, 0x348d6c
        // 4294966704u is -592 wrapped to 32 bits, so the address read is 0x4A0000 - 0x250 =
        // 0x49FDB0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966704u)); // lw $4, -592($2)
        sub_003E24E0(ctx, ram); // jal 0x3e24e0
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1928)); // lw $3, 1928($16)
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $16, 16($sp)
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1900)); // lw $2, 1900($16)
            // A positive word at 1900 leaves 1928 as it is.
            if (ctx->GetS64(2) <= 0L)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1928, ctx->GetU32(0)); // sw $0, 1928($16)
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $16, 16($sp)
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)); // ld $31, 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + (int)(32)); // daddiu $sp, $sp, 32
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// With the structure in $4, stores 0 at 1916 when the object at 1828 has a nonzero halfword at
    /// 1376 and bit 0 is set in the halfword at 192 of the object its word at 1424 points to. In
    /// every other case it stores $5 there, and the stored value is also left in $2.
    /// </summary>
    public static void sub_00348DA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x348DA0, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1828)); // lw $3, 1828($4)
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376)); // lh $2, 1376($3)
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // A zero halfword at 1376 gives flag 0 without following the 1424 pointer.
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // move $3, $0
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1424)); // lw $2, 1424($3)
            // lhu zero-extends and andi keeps only bit 0, so $3 ends as 0 or 1.
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192)); // lhu $3, 192($2)
            ctx->SetU64(3, ctx->GetU64(3) & 1ul); // andi $3, $3, 1
        }
        // $2 starts at 0 and becomes $5 only when the flag is clear; for example, flag 1 stores 0,
        // and flag 0 with $5 = 7 stores 7.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move $2, $0
        if (ctx->GetU64(3) == 0ul)
        {
            ctx->SetU64(2, ctx->GetU64(5));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1916, (ctx->GetU32(2))); // sw $2, 1916($4)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns 0 in $2 when the word at $4+1828 equals the global word at 0x510000 + 20132 =
    /// 0x514EA4, and -1 otherwise; $3 and $4 are changed on return.
    /// </summary>
    public static void sub_00348DD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x348DD0, ctx, ram)) return;
        ctx->SetS32(2, 5308416); // lui $2, 81
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1828)); // lw $3, 1828($4)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20132)); // lw $4, 20132($2)
        ctx->SetS32(2, -1); // daddiu $2, $0, -1
        // The XOR is zero only when the two words are equal, and since both were sign-extended the
        // same way, the 64-bit test matches a 32-bit comparison.
        ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(4)); // xor $3, $3, $4
        if (ctx->GetU64(3) == 0ul)
        {
            ctx->SetU64(2, ctx->GetU64(0));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// When the word at $4+1844 is 3, 5, 7 or 8, adds the float at global 0x4A0000 - 572 = 0x49FDC4
    /// to the float at $4+1852 and stores the sum back; any other value returns with nothing
    /// written.
    /// </summary>
    public static void sub_00348DF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x348DF0, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1844)); // lw $3, 1844($4)
        // Each candidate is loaded into $2 before the previous comparison is acted on, so on the
        // non-matching exit $2 holds 8.
        ctx->SetS32(2, 3); // daddiu $2, $0, 3
        bool isThree = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, 5); // daddiu $2, $0, 5
        if (!isThree)
        {
            bool isFive = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 7); // daddiu $2, $0, 7
            if (!isFive)
            {
                bool isSeven = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 8); // daddiu $2, $0, 8
                // Reaching here with neither 7 nor 8 means no match, and this is the only early
                // exit.
                if (!isSeven && ctx->GetU64(3) != ctx->GetU64(2))
                {
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
            }
        }
        ctx->SetS32(2, 4849664); // lui $2, 74
        // Bits move through SetFpuBits/GetFpuBits and the sum comes from Ps2Float.Add, so the word
        // stored at 1852 is exactly the FPU register's bit pattern.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1852)); // lwc1 $f0, 1852($4)
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724u)); // lwc1 $f1, -572($2)
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]); // add.s $f0, $f0, $f1
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1852, ctx->GetFpuBits(0)); // swc1 $f0, 1852($4)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// With the structure in $4 and a nonzero pointer at 1836, computes a flag and then sets or
    /// clears bit 21 (0x200000) in the word at offset 116 of the object that pointer refers to. A
    /// zero pointer at 1836 returns at once.
    /// </summary>
    public static void sub_00348E38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x348E38, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-48)); // daddiu $sp, $sp, -48
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, (ctx->GetVec(16))); // sq $16, 32($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, (ctx->GetVec(17))); // sq $17, 16($sp)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $16, $4
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); // sd $31, 0($sp)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1836)); // lw $2, 1836($16)
        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
        // $5 = 34 is the second argument to sub_00215868; it is set before the 1836 test so it is
        // already in place on the calling path.
        ctx->SetS32(5, 34); // daddiu $5, $0, 34
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1828)); // lw $4, 1828($16)
            // $17 = 1 is the flag; each failed condition below resets it to 0, and the final write
            // reads it.
            ctx->SetS32(17, 1); // daddiu $17, $0, 1
            ctx->SetU64(31, 0x348E68); // dla $31, 0x348e68
            // The first argument is the pointer at 1828 plus 132, and sub_00215868's $2 result is
            // then used as an address whose first signed halfword is tested.
            ctx->SetS32(4, ctx->GetS32(4) + (int)(132)); // daddiu $4, $4, 132
            sub_00215868(ctx, ram); // jal 0x215868
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0)); // lh $3, 0($2)
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // move $17, $0
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1944)); // lw $2, 1944($16)
                // Compares with $17, which is still 1 here, so a word of 1 at 1944 clears the
                // flag.
                if (ctx->GetU64(2) == ctx->GetU64(17))
                {
                    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // move $17, $0
                }
                else
                {
                    // 1916 is the word written by sub_00348DA0, and a zero there clears the flag.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1916)); // lw $2, 1916($16)
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // move $17, $0
                    }
                    else
                    {
                        // Same test as sub_00348D30, done inline: 1 when 1900 is positive, else
                        // the word at 1928; a nonzero result clears the flag.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1900)); // lw $2, 1900($16)
                        bool isPositive = ctx->GetS64(2) > 0L;
                        ctx->SetS32(3, 1); // daddiu $3, $0, 1
                        if (!isPositive)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1928)); // lw $3, 1928($16)
                        }
                        if (ctx->GetU64(3) != ctx->GetU64(0))
                        {
                            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); // move $17, $0
                        }
                    }
                }
            }
            // The flag ends at 1 only when the halfword is zero, 1944 is not 1, 1916 is nonzero
            // and the 1900/1928 test gives 0.
            bool isCleared = ctx->GetU64(17) == ctx->GetU64(0);
            // 1836 is read again because $2 was replaced by the call's result.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1836)); // lw $4, 1836($16)
            if (!isCleared)
            {
                // lui 65503 gives 0xFFDF0000 sign-extended, and ori 65535 fills the low half,
                // making the mask ...FFDFFFFF that clears only bit 21.
                ctx->SetS32(3, -2162688); // lui $3, 65503
                ctx->SetU64(3, ctx->GetU64(3) | 65535ul); // ori $3, $3, 65535
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 116)); // lw $2, 116($4)
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3)); // and $2, $2, $3
            }
            else
            {
                // lui 32 gives 0x200000, which is bit 21, and that bit is set when the flag is 0.
                ctx->SetS32(3, 2097152); // lui $3, 32
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 116)); // lw $2, 116($4)
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3)); // or $2, $2, $3
            }
            // Both branches write the word back to the same object+116 slot.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 116, (ctx->GetU32(2))); // sw $2, 116($4)
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32)); // lq $16, 32($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $17, 16($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)); // ld $31, 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + (int)(48)); // daddiu $sp, $sp, 48
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// With the structure in $4, first calls through a table of the object at 1832. Then, when the
    /// chain 1828 -&gt; +236 -&gt; +188 ends in a nonzero object, it calls through that object's
    /// table and passes the result to sub_00251430 with 38 and the 1828 object's word at 1424.
    /// </summary>
    public static void sub_00348EE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x348EE8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + (-32)); // daddiu $sp, $sp, -32
        // $5 and $6 are cleared as arguments of the first indirect call.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // move $5, $0
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, (ctx->GetVec(16))); // sq $16, 16($sp)
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); // move $6, $0
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31)); // sd $31, 0($sp)
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // move $16, $4
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1832)); // lw $7, 1832($16)
        // The object's word at 508 points at a table whose entry at 40 holds a signed 16-bit
        // offset added to the object to form $4, and whose entry at 44 holds the call target.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 508)); // lw $2, 508($7)
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40)); // lh $4, 40($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44)); // lw $3, 44($2)
        // The target is captured before $31 and $4 change, so the call uses the address read from
        // table+44.
        uint firstTarget = ctx->GetU32(3); // jalr $3
        ctx->SetU64(31, 0x348F18); // dla $31, 0x348f18
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); // addu $4, $7, $4
        RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
        // $16 still holds the structure after the indirect call, so 1828 is read through it.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1828)); // lw $6, 1828($16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 236)); // lw $2, 236($6)
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188)); // lw $5, 188($2)
        // A zero pointer at +188 ends the routine after restoring $16.
        bool isNull = ctx->GetU64(5) == ctx->GetU64(0);
        // $16 is restored before the branch; the non-null path reuses $16 for another pointer and
        // restores it again afterwards.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $16, 16($sp)
        if (!isNull)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 816)); // lw $3, 816($5)
            // $16 keeps the 1828 object's word at 1424 across the second indirect call, where it
            // becomes sub_00251430's first argument.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 1424)); // lw $16, 1424($6)
            // The second dispatch uses the table at +816 of the +188 object: the halfword at 288
            // adjusts $4 and the word at 292 is the target.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 288)); // lh $4, 288($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 292)); // lw $2, 292($3)
            uint secondTarget = ctx->GetU32(2); // jalr $2
            ctx->SetU64(31, 0x348F44); // dla $31, 0x348f44
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu $4, $5, $4
            RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0)); // move $4, $16
            // The second call's $2 result becomes the third argument, with $5 = 38.
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0)); // move $6, $2
            ctx->SetU64(31, 0x348F54); // dla $31, 0x348f54
            ctx->SetS32(5, 38); // daddiu $5, $0, 38
            sub_00251430(ctx, ram); // jal 0x251430
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16)); // lq $16, 16($sp)
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0)); // ld $31, 0($sp)
        ctx->SetS32(29, ctx->GetS32(29) + (int)(32)); // daddiu $sp, $sp, 32
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}

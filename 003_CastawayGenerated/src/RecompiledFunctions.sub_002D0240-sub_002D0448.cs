/*
 * Three guest routines work on the shared CpuContext registers and the emulated RAM. Each takes an
 * object address in $4, returns results in $2 and saves callee registers in a frame below $29.
 * sub_002D0240 runs sub_002CCD48 over twelve 16-byte slots of the object, clears two words and
 * then makes a fixed chain of calls. sub_002D02E8 and sub_002D0448 pick a 16-byte record at
 * object+0x164 by the index at object+0x154, get a pointer from sub_00344028 and append one piece
 * per element through sub_003D6990, moving by what sub_0047CA6C returns. The instruction in each
 * jal delay slot runs before the matching C# call.
 */
namespace Castaway.Generated;

using System.Numerics;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Function at 0x002d0240
    /// </summary>
    public static void sub_002D0240(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the routine returns at once, before any frame is built or
        // any register is changed. Otherwise the 0x40-byte frame below holds $18, $17 and $16 as
        // 128-bit values, and $31 at offset 0.
        if (RuntimeDispatcher.CheckEntry(0x002D0240, ctx, ram)) return;

        // addiu $sp, $sp, -0x40
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // sq $18, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        // sq $16, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        // daddu $18, $4, $0
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $17, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        // addiu $16, $18, 0x168
        ctx->SetS32(16, ctx->GetS32(18) + 360);
        // sd $31, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // addiu $17, $0, 0xb
        ctx->SetS32(17, 11);

        // $16 starts at object+0x168 and $17 at 11. The decrement happens before the test, so the
        // loop runs for $17 = 10 down to -1, which is twelve passes. It calls sub_002CCD48 on
        // object+0x168, +0x178 and so on up to +0x218.
        do
        {
            // daddu $4, $16, $0
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal $002ccd48
            ctx->SetU64(31, (ulong)2949740);
            // addiu $17, $17, -0x1
            ctx->SetS32(17, ctx->GetS32(17) + -1);
            // The decrement of $17 comes from the jal delay slot, so it is done before the call.
            // The loop relies on sub_002CCD48 leaving $16 and $17 as they were, just as this
            // routine preserves them by saving them in its frame. $31 holds 0x002D026C, the
            // address past the jal and its delay slot.
            sub_002CCD48(ctx, ram);
            // bgez $17, L_002d0270
            // addiu $16, $16, 0x10
            ctx->SetS32(16, ctx->GetS32(16) + 16);
        } while (ctx->GetS64(17) >= 0);
        // sw $0, 0x160($18)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 352, ctx->GetU32(0));
        // daddu $4, $18, $0
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // jal $002d0010
        ctx->SetU64(31, (ulong)2949768);
        // sw $0, 0x150($18)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 336, ctx->GetU32(0));
        // The zero store to object+0x150 comes from the delay slot, so it lands before
        // sub_002D0010 runs on the object in $4. The word at +0x160 was cleared just before that.
        sub_002D0010(ctx, ram);
        // jal $002800f0
        ctx->SetU64(31, (ulong)2949776);
        // No argument registers are set for sub_002800F0. Its $2 result becomes the first argument
        // of sub_00280418.
        sub_002800F0(ctx, ram);
        // lui $6, %hi($004d12b8)
        ctx->SetS32(6, 5046272);
        // daddu $4, $2, $0
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        // addiu $5, $18, 0x80
        ctx->SetS32(5, ctx->GetS32(18) + 128);
        // jal $00280418
        ctx->SetU64(31, (ulong)2949796);
        // addiu $6, $6, %lo($004d12b8)
        ctx->SetS32(6, ctx->GetS32(6) + 4792);
        // The arguments are the sub_002800F0 result in $4 and object+0x80 in $5. $6 holds
        // 0x004D12B8, built as 0x004D0000 (5046272) plus 0x12B8 (4792), with the low add done in
        // the delay slot.
        sub_00280418(ctx, ram);
        // lui $4, %hi($004d12e8)
        ctx->SetS32(4, 5046272);
        // daddu $7, $0, $0
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // daddu $8, $0, $0
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // addiu $4, $4, %lo($004d12e8)
        ctx->SetS32(4, ctx->GetS32(4) + 4840);
        // daddu $5, $0, $0
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // jal $00279d38
        ctx->SetU64(31, (ulong)2949824);
        // daddu $6, $0, $0
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // This call gets $4 = 0x004D12E8 (0x004D0000 + 4840), and $5 through $8 are all zero.
        sub_00279D38(ctx, ram);
        // lui $4, 0x76d8
        ctx->SetS32(4, 1993867264);
        // jal $002e90c0
        ctx->SetU64(31, (ulong)2949836);
        // ori $4, $4, 0x1c2a
        ctx->SetU64(4, ctx->GetU64(4) | 7210);
        // lui gives 0x76D80000 and the OR adds 0x1C2A, so $4 is 0x76D81C2A. This is the last call;
        // after it, the saved registers come back from the frame.
        sub_002E90C0(ctx, ram);
        // lq $16, 0x30($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // lq $17, 0x20($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // lq $18, 0x10($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // jr $31
        // ld $31, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu $sp, $sp, 0x40
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // $31 is reloaded from offset 0 before $29 is raised by 0x40, so the load still addresses
        // the live frame. OnReturn then gets the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Function at 0x002d02e8
    /// </summary>
    public static void sub_002D02E8(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry skips the body. Otherwise a 0xA0-byte frame stores $16–$23
        // and $30 as 128-bit values, and $31 at offset 0.
        if (RuntimeDispatcher.CheckEntry(0x002D02E8, ctx, ram)) return;

        // addiu $sp, $sp, -0xa0
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // lui $2, %hi($00499c38)
        ctx->SetS32(2, 4849664);
        // sq $19, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        // lw $3, %lo($00499c38)($2)
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941752));
        // daddu $19, $4, $0
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $16, 0x90($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        // sq $17, 0x80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        // sq $18, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        // sq $20, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        // sq $21, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        // sq $22, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        // sq $23, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
        // sq $30, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(30));
        // hasEntries stays false, and $2 ends as 0, when the word at 0x00499C38 is 0 or 3, or when
        // the selected record's count is 0. That address is $2 = 0x004A0000 plus the sign-extended
        // low half 0xFFFF9C38, which wraps in 32-bit addition to 0x00499C38.
        bool hasEntries = false;
        // beq $3, $0, L_002d0340
        // sd $31, 0x0($sp)
        bool condbranch = ctx->GetU64(3) == ctx->GetU64(0);
        // The $31 store is the branch's delay slot, so it happens whichever way the branch goes.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        if (!condbranch)
        {
            // addiu $2, $0, 0x3
            ctx->SetS32(2, 3);
            // beq $3, $2, L_002d0374
            bool condbranch_2 = ctx->GetU64(3) == ctx->GetU64(2);
            // addiu $3, $19, 0x164
            ctx->SetS32(3, ctx->GetS32(19) + 356);
            // For any other value, the record is at object+0x164 plus 16 times the index at
            // object+0x154. Its word at +12 is the element count, kept in $18; for index 2 that
            // word is at object+0x190. $22 keeps object+0x164 for the loop.
            if (!condbranch_2)
            {
                // lw $2, 0x154($19)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 340));
                // sll $2, $2, 4
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 4));
                // addu $2, $2, $3
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                // lw $18, 0xc($2)
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                // bne $18, $0, L_002d035c
                bool condbranch_3 = !(ctx->GetU64(18) == ctx->GetU64(0));
                // daddu $22, $3, $0
                ctx->SetU64(22, ctx->GetU64(3) + ctx->GetU64(0));
                hasEntries = condbranch_3;
            }
        }
        if (!hasEntries)
        {
            // daddu $2, $0, $0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // sll $4, $18, 2
            ctx->SetS32(4, (int)(ctx->GetU32(18) << 2));
            // daddu $16, $0, $0
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            // jal $00344028
            ctx->SetU64(31, (ulong)2949984);
            // ori $4, $4, 0x1
            ctx->SetU64(4, ctx->GetU64(4) | 1);
            // The argument is the count shifted left by 2 and OR'd with 1, so count 5 gives 20|1 =
            // 21. The returned pointer stays in $21 as the routine's result, and a copy in $17
            // serves as the cursor.
            sub_00344028(ctx, ram);
            // daddu $21, $2, $0
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            // lui $5, %hi($004cf780)
            ctx->SetS32(5, 5046272);
            // addiu $5, $5, %lo($004cf780)
            ctx->SetS32(5, ctx->GetS32(5) + -2176);
            // jal $0047c954
            ctx->SetU64(31, (ulong)2950004);
            // daddu $4, $21, $0
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            // sub_0047C954 gets the pointer in $4 and 0x004CF780 in $5, which is 0x004D0000 minus
            // 0x880 (2176). This happens before any element is handled.
            sub_0047C954(ctx, ram);
            // blez $18, L_002d0640
            // daddu $17, $21, $0
            bool condbranch_5 = ctx->GetS64(18) <= 0;
            ctx->SetU64(17, ctx->GetU64(21) + ctx->GetU64(0));
            // A count that is negative as a signed value skips the loop entirely. Inside the loop,
            // $16 is the element index and $20 its byte offset in 12-byte steps. $30 and $23 hold
            // the upper halves for 0x004D0F38 and 0x004D0F40.
            if (!condbranch_5)
            {
                // lui $30, %hi($004d0f38)
                ctx->SetS32(30, 5046272);
                // lui $23, %hi($004d0f40)
                ctx->SetS32(23, 5046272);
                // daddu $20, $0, $0
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));

                // condbranch_7 holds the index < count test, so the do-while can end after the
                // delay-slot step of $20 by 12. That step keeps $20 equal to index*12.
                bool condbranch_7;
                // Each pass re-reads the index at object+0x154 to locate the record again, so its
                // base word at +8 and count at +12 are fetched fresh. The number of passes still
                // follows the $18 read before the loop.
                do
                {
                    // lw $2, 0x154($19)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 340));
                    // sll $2, $2, 4
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 4));
                    // addu $3, $2, $22
                    ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(22));
                    // addiu $3, $3, 0x4
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    // lw $2, 0x8($3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                    // slt $2, $16, $2
                    ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(2)) ? 1 : 0));
                    // beql $2, $0, L_002d040c
                    bool condbranch_6 = ctx->GetU64(2) == ctx->GetU64(0);
                    // daddu $5, $0, $0
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // When the index is below the record's count, $5 becomes the record's base
                    // word plus the offset in $20. For example, base 0x1000 and index 2 give
                    // 0x1018. A zero base, or an index at or past the count, leaves $5 = 0.
                    if (!condbranch_6)
                    {
                        // lw $3, 0x4($3)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                        // addu $2, $3, $20
                        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(20));
                        // movn $5, $2, $3
                        if (ctx->GetU64(3) != 0) ctx->SetU64(5, ctx->GetU64(2));
                    }
                    // jal $002e5020
                    ctx->SetU64(31, (ulong)2950076);
                    // daddu $4, $19, $0
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    // sub_002E5020 gets the object in $4 and the element pointer in $5. A nonzero
                    // $2 skips output for this element, and only the index moves on.
                    sub_002E5020(ctx, ram);
                    // beq $2, $0, L_002d0498
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        // addiu $16, $16, 0x1
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                    }
                    else
                    {
                        // slti $2, $16, 0xa
                        ctx->SetU64(2, (ulong)((ctx->GetS64(16) < 10) ? 1 : 0));
                        // beq $2, $0
                        bool condbranch_8 = ctx->GetU64(2) == ctx->GetU64(0);
                        // addiu $5, $30, %lo($004d0f38)
                        ctx->SetS32(5, ctx->GetS32(30) + 3896);
                        // Indices below 10 pass 0x004D0F38, which was set in the delay slot, as
                        // the second argument; the others pass 0x004D0F40. So index 9 takes the
                        // first and index 10 the second. Both paths pass the cursor in $4 and the
                        // index in $6.
                        if (!condbranch_8)
                        {
                            // daddu $4, $17, $0
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            // jal $003d6990
                            ctx->SetU64(31, (ulong)2950108);
                            // daddu $6, $16, $0
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_003D6990(ctx, ram);
                        }
                        else
                        {
                            // daddu $4, $17, $0
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            // addiu $5, $23, %lo($004d0f40)
                            ctx->SetS32(5, ctx->GetS32(23) + 3904);
                            // jal $003d6990
                            ctx->SetU64(31, (ulong)2950132);
                            // daddu $6, $16, $0
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_003D6990(ctx, ram);
                        }
                        // jal $0047ca6c
                        ctx->SetU64(31, (ulong)2950140);
                        // daddu $4, $17, $0
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // The cursor in $17 moves forward by the $2 value that sub_0047CA6C
                        // returns for it, so the next sub_003D6990 call starts after this piece.
                        sub_0047CA6C(ctx, ram);
                        // addu $17, $17, $2
                        ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                        // addiu $16, $16, 0x1
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                    }
                    // slt $2, $16, $18
                    ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(18)) ? 1 : 0));
                    // bnel $2, $0, L_002d03ac
                    condbranch_7 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // addiu $20, $20, 0xc
                    ctx->SetS32(20, ctx->GetS32(20) + 12);
                } while (condbranch_7);
            }
            // daddu $2, $21, $0
            ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
        }
        // lq $16, 0x90($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        // lq $17, 0x80($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        // lq $18, 0x70($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        // lq $19, 0x60($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // lq $20, 0x50($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // lq $21, 0x40($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // lq $22, 0x30($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // lq $23, 0x20($sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // lq $30, 0x10($sp)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // jr $31
        // ld $31, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // addiu $sp, $sp, 0xa0
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        // Callee registers come back from the same offsets they were saved to. $2 holds either 0
        // or the pointer from $21.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Function at 0x002d0448
    /// </summary>
    public static void sub_002D0448(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry skips the body. Otherwise the 0xA0-byte frame has the same
        // layout as in sub_002D02E8, with the object in $20 and object+0x164 in $16.
        if (RuntimeDispatcher.CheckEntry(0x002D0448, ctx, ram)) return;

        // addiu $sp, $sp, -0xa0
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // sq $16, 0x90($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        // sq $20, 0x50($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        // sq $17, 0x80($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        // daddu $20, $4, $0
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        // sq $18, 0x70($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        // addiu $16, $20, 0x164
        ctx->SetS32(16, ctx->GetS32(20) + 356);
        // sq $19, 0x60($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        // sq $21, 0x40($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        // sq $22, 0x30($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(22));
        // sq $23, 0x20($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(23));
        // sq $30, 0x10($sp)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(30));
        // sd $31, 0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // lw $2, 0x154($20)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 340));
        // sll $2, $2, 4
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 4));
        // addu $2, $2, $16
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
        // lw $19, 0xc($2)
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        // bne $19, $0, L_002d04d8
        bool condbranch = !(ctx->GetU64(19) == ctx->GetU64(0));
        // sll $4, $19, 2
        ctx->SetS32(4, (int)(ctx->GetU32(19) << 2));
        // A zero count at word +12 of the selected record returns 0. Otherwise $4 becomes count*4
        // + count + 1 before sub_00344028 is called; count 4 gives 16 + 4 + 1 = 21.
        if (!condbranch)
        {
            // daddu $2, $0, $0
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // daddu $18, $0, $0
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            // addu $4, $4, $19
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(19));
            // jal $00344028
            ctx->SetU64(31, (ulong)2950316);
            // addiu $4, $4, 0x1
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            // The result stays in $22 as the return value. It is copied to $17 as the cursor after
            // sub_0047C954 runs with 0x004CF780.
            sub_00344028(ctx, ram);
            // daddu $22, $2, $0
            ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
            // lui $5, %hi($004cf780)
            ctx->SetS32(5, 5046272);
            // addiu $5, $5, %lo($004cf780)
            ctx->SetS32(5, ctx->GetS32(5) + -2176);
            // jal $0047c954
            ctx->SetU64(31, (ulong)2950336);
            // daddu $4, $22, $0
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            sub_0047C954(ctx, ram);
            // blez $19, L_002d06ac
            // daddu $17, $22, $0
            bool condbranch_3 = ctx->GetS64(19) <= 0;
            ctx->SetU64(17, ctx->GetU64(22) + ctx->GetU64(0));
            // $18 is the index, $21 the 12-byte offset and $23 holds object+0x164. $2 is preloaded
            // with the index at object+0x154 so the first pass can shift it at once; later passes
            // reload it at the bottom of the loop.
            if (!condbranch_3)
            {
                // daddu $23, $16, $0
                ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0));
                // lui $30, %hi($004d0f40)
                ctx->SetS32(30, 5046272);
                // daddu $21, $0, $0
                ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                // lw $2, 0x154($20)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 340));
                while (true)
                {
                    // sll $2, $2, 4
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 4));
                    // addu $3, $2, $23
                    ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(23));
                    // addiu $3, $3, 0x4
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                    // lw $2, 0x8($3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                    // slt $2, $18, $2
                    ctx->SetU64(2, (ulong)((ctx->GetU64(18) < ctx->GetU64(2)) ? 1 : 0));
                    // beql $2, $0, L_002d04b8
                    bool condbranch_4 = ctx->GetU64(2) == ctx->GetU64(0);
                    // daddu $16, $0, $0
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    // The element lookup matches sub_002D02E8. $16 becomes the record base plus
                    // the offset when the index is in range and the base is nonzero; otherwise it
                    // is 0.
                    if (!condbranch_4)
                    {
                        // lw $3, 0x4($3)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                        // addu $2, $3, $21
                        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(21));
                        // movn $16, $2, $3
                        if (ctx->GetU64(3) != 0) ctx->SetU64(16, ctx->GetU64(2));
                    }
                    // lw $5, 0x4($16)
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    // beq $5, $0, L_002d052c
                    bool condbranch_5 = ctx->GetU64(5) == ctx->GetU64(0);
                    // addiu $6, $0, -0x1
                    ctx->SetS32(6, -1);
                    // $5 is the word at element+4. If it is zero, $6 keeps the -1 set in the delay
                    // slot. Otherwise, the word at $5+4 points to a table. Its signed halfword at
                    // +0x20 is added to $5 to form $4, and its word at +0x24 is the call target.
                    if (!condbranch_5)
                    {
                        // lw $3, 0x4($5)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                        // lh $4, 0x20($3)
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
                        // lw $2, 0x24($3)
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
                        // jalr $2
                        uint _r2_ = ctx->GetU32(2);
                        // addu $4, $5, $4
                        ctx->SetU64(31, (ulong)2950432);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        // The target is taken into a local before the delay-slot add to $4,
                        // because jalr reads $2 first. CallIndirect then runs the routine at that
                        // address, with $31 set past the delay slot.
                        RuntimeDispatcher.CallIndirect(_r2_, ctx, ram);
                        // addiu $3, $0, 0x2
                        ctx->SetS32(3, 2);
                        // bnel $2, $3, L_002d052c
                        bool condbranch_6 = !(ctx->GetU64(2) == ctx->GetU64(3));
                        // Only a return of 2 from the first call leads to the second call; any
                        // other value leaves $6 at -1.
                        if (condbranch_6)
                        {
                            // addiu $6, $0, -0x1
                            ctx->SetS32(6, -1);
                        }
                        else
                        {
                            // lw $5, 0x4($16)
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                            // lw $3, 0x4($5)
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                            // lh $4, 0x10($3)
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                            // lw $2, 0x14($3)
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                            // jalr $2
                            uint _r2__2 = ctx->GetU32(2);
                            // addu $4, $5, $4
                            ctx->SetU64(31, (ulong)2950468);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            // $5 and the table pointer are reloaded from the element, since the
                            // first call may have changed those registers. The table entry at
                            // +0x10 (adjustment) and +0x14 (target) is used, and the $2 result
                            // becomes $6.
                            RuntimeDispatcher.CallIndirect(_r2__2, ctx, ram);
                            // daddu $6, $2, $0
                            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                        }
                    }
                    // addiu $5, $0, 0x1
                    ctx->SetS32(5, 1);
                    // slt $2, $0, $6
                    ctx->SetU64(2, (ulong)((ctx->GetS64(0) < ctx->GetS64(6)) ? 1 : 0));
                    // lw $4, 0x154($20)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 340));
                    // addiu $3, $0, 0x3
                    ctx->SetS32(3, 3);
                    // bne $4, $3, L_002d0540
                    bool condbranch_7 = !(ctx->GetU64(4) == ctx->GetU64(3));
                    // movz $6, $5, $2
                    if (ctx->GetU64(2) == 0) ctx->SetU64(6, ctx->GetU64(5));
                    // Before this point, a $6 of zero or less is replaced by 1. When the word at
                    // object+0x154 equals 3, any $6 not above 1 then becomes -1. So -1, 0 and 1
                    // all end as -1, while 7 stays 7.
                    if (!condbranch_7)
                    {
                        // slt $2, $5, $6
                        ctx->SetU64(2, (ulong)((ctx->GetS64(5) < ctx->GetS64(6)) ? 1 : 0));
                        // addiu $3, $0, -0x1
                        ctx->SetS32(3, -1);
                        // movz $6, $3, $2
                        if (ctx->GetU64(2) == 0) ctx->SetU64(6, ctx->GetU64(3));
                    }
                    // daddu $4, $17, $0
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // jal $003d6990
                    ctx->SetU64(31, (ulong)2950520);
                    // addiu $5, $30, %lo($004d0f40)
                    ctx->SetS32(5, ctx->GetS32(30) + 3904);
                    // Every element, including one with a zero pointer at +4, appends one piece
                    // made from 0x004D0F40 and $6 at the cursor in $17.
                    sub_003D6990(ctx, ram);
                    // addiu $18, $18, 0x1
                    ctx->SetS32(18, ctx->GetS32(18) + 1);
                    // daddu $4, $17, $0
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // jal $0047ca6c
                    ctx->SetU64(31, (ulong)2950536);
                    // addiu $21, $21, 0xc
                    ctx->SetS32(21, ctx->GetS32(21) + 12);
                    // The index and offset steps were done before this call. The cursor then moves
                    // by the $2 result of sub_0047CA6C.
                    sub_0047CA6C(ctx, ram);
                    // addu $17, $17, $2
                    ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
                    // slt $2, $18, $19
                    ctx->SetU64(2, (ulong)((ctx->GetS64(18) < ctx->GetS64(19)) ? 1 : 0));
                    // bnel $2, $0, L_002d0560
                    bool condbranch_8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // The loop ends once the index reaches the count read before the loop,
                    // compared as signed values. Otherwise the index at object+0x154 is reloaded
                    // for the next pass.
                    if (!condbranch_8) break;
                    // lw $2, 0x154($20)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 340));
                }
            }
            // daddu $2, $22, $0
            ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
        }
        // lq $16, 0x90($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        // lq $17, 0x80($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        // lq $18, 0x70($sp)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        // lq $19, 0x60($sp)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // lq $20, 0x50($sp)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        // lq $21, 0x40($sp)
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // lq $22, 0x30($sp)
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // lq $23, 0x20($sp)
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // lq $30, 0x10($sp)
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // jr $31
        // ld $31, 0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // addiu $sp, $sp, 0xa0
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        // After the registers and $29 are restored, $2 carries 0 or the pointer from $22 back to
        // the caller.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}

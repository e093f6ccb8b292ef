/*
 * Two guest routines run against a CpuContext register file and a guest RAM byte array, and each
 * first passes its entry address to RuntimeDispatcher.CheckEntry. sub_0012D420 takes an object
 * pointer in $4 and makes an indirect call through the table at object+816. If that call returns 3
 * or more, it builds a line of text in a 1024-byte stack buffer from a fixed guest string and two
 * fields of 16-bit units. Otherwise it runs three rounds of calls, each storing $f0 at an address
 * one of those calls returned. Both of its exits restore the saved registers and report the return
 * address to RuntimeDispatcher.OnReturn. sub_0012D630 releases a 96-byte frame and continues into
 * sub_0012D638.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0012D420(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, leaving registers and stack
        // untouched.
        if (RuntimeDispatcher.CheckEntry(0x0012D420, ctx, ram))
            return;

        // Frame layout after the 1088-byte drop: sp+0..1023 is the text buffer, the return address
        // sits at sp+1024, and $18, $17 and $16 sit at sp+1040, 1056 and 1072. Bytes written past
        // sp+1023 land on these saved values, which both exits reload before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -1088);  // daddiu $29, $29, -1088
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 1040), ctx->GetVec(18));  // sq $18, 1040($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 1072), ctx->GetVec(16));  // sq $16, 1072($29)
        // $18 keeps the incoming $4 for the whole routine, and since it survives every call below,
        // all object offsets (816, 250, 0, 64) are taken from it.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));  // daddu $18, $4, $0
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 1056), ctx->GetVec(17));  // sq $17, 1056($29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 1024), ctx->GetU64(31));
        // Each table entry used here is a signed 16-bit adjustment followed by a 32-bit call
        // target, in this case read at 272 and 276.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 816)));  // lw $3, 816($18)
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 272)));  // lh $4, 272($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 276)));  // lw $2, 276($3)
        {
            uint __target = ctx->GetU32(2);
            ctx->SetU64(31, 0x0012D44C);  // jalr $2
            // The argument is formed after $31 is set but before CallIndirect, so the callee
            // receives $4 = object + adjustment; for example, object 0x100000 with adjustment -8
            // gives 0x0FFFF8.
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));  // addu $4, $18, $4
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        }
        // This compare is unsigned, so results 0, 1 or 2 take the three-round path. Results of 3
        // and above take the text path, including values that are negative when read as signed.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < (ulong)(3L) ? 1 : 0));  // sltiu $2, $2, 3
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // The pointer is reloaded because the indirect call may have changed $3, and the
            // three-round code after the if-else reads the table pointer from $3.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 816)));  // lw $3, 816($18)
        }
        else
        {
            // $16 becomes 4915200 - 25656 = 4889544, a fixed guest address that is passed as the
            // source to sub_0047CD78 and then on its own to sub_0047CA6C.
            ctx->SetS32(16, (int)4915200);  // lui $16, 75
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));  // daddu $4, $29, $0
            ctx->SetS32(16, ctx->GetS32(16) + -25656);  // addiu $16, $16, -25656
            // sub_0047CD78 receives destination sp, source $16 and count 1024, which matches the
            // buffer size.
            ctx->SetS32(6, 1024);  // addiu $6, $0, 1024
            ctx->SetU64(31, 0x0012D470);  // jal 0x0047CD78
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));  // daddu $5, $16, $0
            sub_0047CD78(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // daddu $4, $16, $0
            ctx->SetU64(31, 0x0012D47C);  // jal 0x0047CA6C
            // The zero stored at sp+1023 is written before sub_0047CA6C runs, so the last buffer
            // byte is 0 whatever the copy left there.
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 1023), (byte)(ctx->GetU32(0)));  // sb $0, 1023($29)
            sub_0047CA6C(ctx, ram);
            // The value returned by sub_0047CA6C is used as a byte offset into the buffer, and $5
            // is the write cursor for everything appended after it.
            ctx->SetS32(5, ctx->GetS32(29) + ctx->GetS32(2));  // addu $5, $29, $2
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(18))));  // lhu $3, 0($18)
            ctx->SetS32(2, 32);  // addiu $2, $0, 32
            ctx->SetS32(7, ctx->GetS32(18) + 64);  // addiu $7, $18, 64
            // A 32 byte (space) separates the copied text from the first field.
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(5)), (byte)(ctx->GetU32(2)));  // sb $2, 0($5)
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // daddu $6, $0, $0
            ctx->SetS32(5, ctx->GetS32(5) + 1);  // addiu $5, $5, 1
            // The first field, at object+0, is read as 16-bit units, and a zero first unit skips
            // the loop so only the separator is written.
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));  // daddu $4, $18, $0
                // Each step copies only the byte at the unit's own address, not the whole 16-bit
                // unit.
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4))));  // lbu $3, 0($4)
                while (true)
                {
                    // $6 counts copied bytes, and the loop stops when the next unit is zero or
                    // after 32 copies, so at most 32 bytes are appended. For example, units 65,
                    // 66, 0 copy 2 bytes and then exit on the zero.
                    ctx->SetS32(6, ctx->GetS32(6) + 1);  // addiu $6, $6, 1
                    ctx->SetS32(4, ctx->GetS32(4) + 2);  // addiu $4, $4, 2
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(5)), (byte)(ctx->GetU32(3)));  // sb $3, 0($5)
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4))));  // lhu $2, 0($4)
                    ctx->SetS32(5, ctx->GetS32(5) + 1);  // addiu $5, $5, 1
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        break;
                    ctx->SetU64(2, (ulong)(ctx->GetU64(6) < (ulong)(32L) ? 1 : 0));  // sltiu $2, $6, 32
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        break;
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4))));  // lbu $3, 0($4)
                }
                // $2 was overwritten inside the loop, so the space value is set again for the
                // second separator.
                ctx->SetS32(2, 32);  // addiu $2, $0, 32
            }
            // The second field starts 64 bytes, or 32 units, after the first, and $7 holds its
            // base.
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(18) + 64)));  // lhu $3, 64($18)
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(5)), (byte)(ctx->GetU32(2)));  // sb $2, 0($5)
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));  // daddu $6, $0, $0
            ctx->SetS32(5, ctx->GetS32(5) + 1);  // addiu $5, $5, 1
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                // In this loop the next unit's address is recomputed on each pass as $7 + 2*$6
                // rather than kept in a moving pointer, and the same zero-or-32 limit applies.
                ctx->SetS32(2, (int)ctx->GetU32(6) << 1);  // sll $2, $6, 1
                do
                {
                    ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));  // addu $2, $7, $2
                    ctx->SetS32(6, ctx->GetS32(6) + 1);  // addiu $6, $6, 1
                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2))));  // lbu $4, 0($2)
                    ctx->SetS32(3, (int)ctx->GetU32(6) << 1);  // sll $3, $6, 1
                    ctx->SetS32(3, ctx->GetS32(7) + ctx->GetS32(3));  // addu $3, $7, $3
                    Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(5)), (byte)(ctx->GetU32(4)));  // sb $4, 0($5)
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3))));  // lhu $2, 0($3)
                    ctx->SetS32(5, ctx->GetS32(5) + 1);  // addiu $5, $5, 1
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        break;
                    ctx->SetU64(2, (ulong)(ctx->GetU64(6) < (ulong)(32L) ? 1 : 0));  // sltiu $2, $6, 32
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        break;
                    ctx->SetS32(2, (int)ctx->GetU32(6) << 1);  // sll $2, $6, 1
                } while (true);
            }
            // The line ends with byte 10 (newline) at the cursor followed by a 0 terminator.
            ctx->SetS32(2, 10);  // addiu $2, $0, 10
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(5) + 1), (byte)(ctx->GetU32(0)));  // sb $0, 1($5)
            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(5)), (byte)(ctx->GetU32(2)));  // sb $2, 0($5)
            // The restores mirror the saves made at entry, and $29 is raised last so the reads
            // still address this frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 1072)));  // lq $16, 1072($29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 1056)));  // lq $17, 1056($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 1040)));  // lq $18, 1040($29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 1024)));
            ctx->SetS32(29, ctx->GetS32(29) + 1088);  // daddiu $29, $29, 1088
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // Three rounds follow, with $5 and $6 set to 1, 2 and 3 in turn. Each round reloads the
        // table pointer from object+816 because $3 does not survive the calls.
        ctx->SetS32(5, 1);  // addiu $5, $0, 1
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 192)));  // lh $4, 192($3)
        // The entry at table+192/196 is called with $5 = round index, and its result, kept in $17
        // across the later calls, is the address that later receives $f0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 196)));  // lw $2, 196($3)
        {
            uint __target = ctx->GetU32(2);
            ctx->SetU64(31, 0x0012D53C);  // jalr $2
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));  // addu $4, $18, $4
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        }
        ctx->SetU64(31, 0x0012D544);  // jal 0x00133C98
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));  // daddu $17, $2, $0
        // The result of sub_00133C98 is kept in $16 and becomes $4 for sub_00146AB8.
        sub_00133C98(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 816)));  // lw $3, 816($18)
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // daddu $16, $2, $0
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));  // lh $4, 16($3)
        // The entry at table+16/20 returns the value passed as $5 to sub_00146AB8.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));  // lw $2, 20($3)
        {
            uint __target = ctx->GetU32(2);
            ctx->SetU64(31, 0x0012D55C);  // jalr $2
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));  // addu $4, $18, $4
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        }
        // sub_00146AB8 receives $4 from sub_00133C98, $5 from this table call, $6 = round index
        // and $7 = the byte at object+250.
        ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18) + 250)));  // lbu $7, 250($18)
        ctx->SetS32(6, 1);  // addiu $6, $0, 1
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));  // daddu $5, $2, $0
        ctx->SetU64(31, 0x0012D570);  // jal 0x00146AB8
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // daddu $4, $16, $0
        sub_00146AB8(ctx, ram);
        // The raw 32-bit pattern of $f0 is stored without conversion, to the address returned by
        // the first table call of this round.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetFpuBits(0));  // swc1 $f0, 0($17)
        ctx->SetS32(5, 2);  // addiu $5, $0, 2
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 816)));  // lw $3, 816($18)
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 192)));  // lh $4, 192($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 196)));  // lw $2, 196($3)
        {
            uint __target = ctx->GetU32(2);
            ctx->SetU64(31, 0x0012D58C);  // jalr $2
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));  // addu $4, $18, $4
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        }
        ctx->SetU64(31, 0x0012D594);  // jal 0x00133C98
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));  // daddu $17, $2, $0
        sub_00133C98(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 816)));  // lw $3, 816($18)
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // daddu $16, $2, $0
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));  // lh $4, 16($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));  // lw $2, 20($3)
        {
            uint __target = ctx->GetU32(2);
            ctx->SetU64(31, 0x0012D5AC);  // jalr $2
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));  // addu $4, $18, $4
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        }
        ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18) + 250)));  // lbu $7, 250($18)
        ctx->SetS32(6, 2);  // addiu $6, $0, 2
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));  // daddu $5, $2, $0
        ctx->SetU64(31, 0x0012D5C0);  // jal 0x00146AB8
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // daddu $4, $16, $0
        sub_00146AB8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetFpuBits(0));  // swc1 $f0, 0($17)
        ctx->SetS32(5, 3);  // addiu $5, $0, 3
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 816)));  // lw $3, 816($18)
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 192)));  // lh $4, 192($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 196)));  // lw $2, 196($3)
        {
            uint __target = ctx->GetU32(2);
            ctx->SetU64(31, 0x0012D5DC);  // jalr $2
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));  // addu $4, $18, $4
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        }
        ctx->SetU64(31, 0x0012D5E4);  // jal 0x00133C98
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));  // daddu $17, $2, $0
        sub_00133C98(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 816)));  // lw $3, 816($18)
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));  // daddu $16, $2, $0
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));  // lh $4, 16($3)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));  // lw $2, 20($3)
        {
            uint __target = ctx->GetU32(2);
            ctx->SetU64(31, 0x0012D5FC);  // jalr $2
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));  // addu $4, $18, $4
            RuntimeDispatcher.CallIndirect(__target, ctx, ram);
        }
        ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(18) + 250)));  // lbu $7, 250($18)
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));  // daddu $4, $16, $0
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));  // daddu $5, $2, $0
        ctx->SetU64(31, 0x0012D610);  // jal 0x00146AB8
        // $6 is set after $31 but before the call, so round 3 still passes 3.
        ctx->SetS32(6, 3);  // addiu $6, $0, 3
        sub_00146AB8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetFpuBits(0));  // swc1 $f0, 0($17)
        // This is the same restore sequence as the other exit, and OnReturn receives the return
        // address read back from sp+1024.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 1072)));  // lq $16, 1072($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 1056)));  // lq $17, 1056($29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 1040)));  // lq $18, 1040($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 1024)));
        ctx->SetS32(29, ctx->GetS32(29) + 1088);  // daddiu $29, $29, 1088
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_0012D630(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, $29 is left unchanged and sub_0012D638 is not entered.
        if (RuntimeDispatcher.CheckEntry(0x0012D630, ctx, ram))
            return;

        // Raising $29 by 96 releases a 96-byte frame before control moves on.
        ctx->SetS32(29, ctx->GetS32(29) + 96);  // daddiu $29, $29, 96
        // sub_0012D638 runs with the raised stack pointer and the current $31, and nothing follows
        // it here, so its return also ends this routine.
        sub_0012D638(ctx, ram);  // b 0x0012D638
    }
}

/*
 * Runs a guest MIPS routine on the register file in ctx and guest memory in ram. It works on the
 * object whose address arrives in register 4 (kept in register 19) and a second object from
 * register 5 (kept in register 16). It passes the words at offsets 20 and 28 of the first object
 * to sub_00412CE0 and clears them. Depending on what sub_003C5DA8 returns, it gets a byte buffer
 * through one of two paths built around indirect calls on the second object, and stores the
 * buffer's address and length in the first object. It then walks the buffer twice with the same
 * bounds: one pass counts records into offset 24, the other fills a table of 12-byte entries for
 * the same records and stores it at offset 28. Registers 16 to 21 and the return address are held
 * in a 176-byte stack frame throughout.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public unsafe static void sub_0043E4C0(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the routine before any register or guest memory is
        // changed here.
        if (RuntimeDispatcher.CheckEntry(0x0043E4C0U, ctx, ram))
        {
            return;
        }
        // Opens the 176-byte frame. Bytes 80 to 175 hold registers 16 to 21 as 128-bit values and
        // byte 64 holds the return address. The frame base, stack+16 and stack+32 to 51 are handed
        // to the callees below as work areas.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        ctx->SetS32(2, 5832704);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)160, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)112, ctx->GetVec(19));
        // Adding register 0, which always reads as zero, is a plain register copy. Register 16
        // keeps the second argument and register 19 the first, both surviving the calls below.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)96, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(21));
        ctx->SetS32(20, ctx->GetS32(2) + -26744);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)144, ctx->GetVec(17));
        ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)128, ctx->GetVec(18));
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetU64(31));
        ctx->SetU64(31, 0x43E500UL);
        // The word at offset 20 of the object in register 19 goes to sub_00412CE0 even when that
        // word is zero.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)20));
        sub_00412CE0(ctx, ram);
        // The word at offset 28 is loaded before offset 20 is cleared. Only a nonzero word gets a
        // second sub_00412CE0 call and is then cleared, so both offsets hold zero afterwards.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)28));
        {
            bool condition = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)20, (uint)(ctx->GetU64(0)));
            if (!condition)
            {
                ctx->SetU64(31, 0x43E514UL);
                // Register 4 is set again because the previous call may have changed it.
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                sub_00412CE0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)28, (uint)(ctx->GetU64(0)));
            }
        }
        ctx->SetU64(31, 0x43E520UL);
        // The frame base is the argument to sub_003D9A80. The sub_003D9AB0 call near the end gets
        // the same address, with 2 in register 5.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003D9A80(ctx, ram);
        // sub_003C5DA8 receives the frame base, the second argument, a constant made of a high
        // half with the low bits 21576, and 3 in both registers 7 and 8. A zero result takes the
        // first branch and any other result takes the else branch.
        ctx->SetS32(6, 1162084352);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(6) | (uint)21576);
        ctx->SetS32(7, 3);
        ctx->SetU64(31, 0x43E53CUL);
        ctx->SetS32(8, 3);
        sub_003C5DA8(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)40));
            // The indirect call gets stack+32 and the value 20. Afterwards the first word at
            // stack+32 is compared with a constant, and the words at stack+16 and stack+48 are
            // read.
            ctx->SetS32(5, ctx->GetS32(29) + 32);
            ctx->SetS32(6, 20);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)28));
            {
                // The target is read before register 4 is adjusted. Register 31 is set to the
                // address after the call so the callee sees its guest return point.
                uint jumpAddr = ctx->GetU32(2);
                ctx->SetU64(31, 0x43E5C4UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jumpAddr, ctx, ram);
            }
            ctx->SetS32(3, 541458432);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)32));
            ctx->SetU64(3, ctx->GetU64(3) | (uint)17993);
            bool condition = ctx->GetU64(2) == ctx->GetU64(3);
            // Register 17 is loaded from stack+16 whatever the comparison gives. When the word
            // matches the constant, this is the value the record walk below starts from.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)16));
            if (!condition)
            {
                ctx->SetU64(31, 0x43E5E0UL);
                // When the word differs, sub_003BD250's result, the stack+48 word and 0 in
                // register 6 go to sub_003BFB58. Its result is kept in register 18 as the buffer.
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)48));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x43E5F0UL);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFB58(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)40));
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)48));
                // The second indirect call through the same table receives the buffer in register
                // 5 and the stack+48 word in register 6.
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)24));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)28));
                {
                    uint jumpAddr = ctx->GetU32(2);
                    ctx->SetU64(31, 0x43E610UL);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(jumpAddr, ctx, ram);
                }
                ctx->SetU64(31, 0x43E618UL);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)48));
                ctx->SetS32(17, ctx->GetS32(2) + 1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)16));
                // The masks 0x00FFFFFF and 0xFF000000 merge the length into offset 16, keeping the
                // top byte and replacing the low 24 bits. A length of 90 over an old word of
                // 0x12ABCDEF gives 0x1200005A.
                ctx->SetS32(2, 16711680);
                ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(17));
                ctx->SetU64(2, ctx->GetU64(2) | (uint)65535);
                ctx->SetS32(4, -16777216);
                ctx->SetU64(2, ctx->GetU64(16) & ctx->GetU64(2));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
                ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(17));
                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)16, (uint)(ctx->GetU64(3)));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x43E658UL);
                ctx->SetS32(6, 8);
                // sub_00412C50 gets the register 20 address, the length and 8. Its result is
                // stored at offset 20 and becomes the first argument of sub_00463750, with
                // buffer+skip second and the length third.
                sub_00412C50(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x43E66CUL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)20, (uint)(ctx->GetU64(2)));
                sub_00463750(ctx, ram);
                ctx->SetU64(31, 0x43E674UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)16, (uint)(ctx->GetU64(16)));
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x43E680UL);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // sub_003BFF60 gets sub_003BD250's result and the buffer kept in register 18.
                sub_003BFF60(ctx, ram);
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)16));
            }
        }
        else
        {
            ctx->SetU64(31, 0x43E54CUL);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003D9B48(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)16));
            ctx->SetS32(2, 16711680);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)16));
            ctx->SetU64(2, ctx->GetU64(2) | (uint)65535);
            ctx->SetS32(4, -16777216);
            ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
            // Shifting left and then right by 32 clears the upper half of register 5, so
            // sub_00412C50 sees the length as an unsigned 32-bit value.
            ctx->SetU64(5, ctx->GetU64(5) << 32);
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(5) >> 32);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)16, (uint)(ctx->GetU64(3)));
            ctx->SetU64(31, 0x43E584UL);
            ctx->SetS32(6, 8);
            sub_00412C50(ctx, ram);
            // The sub_00412C50 result is stored at offset 20 and, with the stack+16 length, passed
            // to the indirect call through the second argument's table.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)16));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)20, (uint)(ctx->GetU64(2)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)40));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)28));
            {
                uint jumpAddr = ctx->GetU32(2);
                ctx->SetU64(31, 0x43E5A4UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jumpAddr, ctx, ram);
            }
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)16));
        }
        // The walk starts 64 bytes into the buffer at offset 20 and counts down from the length
        // minus 64. A record is read only while at least 76 bytes remain, so a length of 139 or
        // less (139-64=75) skips the walk entirely.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)20));
        ctx->SetS32(17, ctx->GetS32(17) + -64);
        // Offset 24 is zeroed here and then counts the records the first pass accepts.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)24, (uint)(ctx->GetU64(0)));
        ctx->SetU64(2, (ulong)(ctx->GetS64(17) < 76L ? 1 : 0));
        bool skipFirstLoop = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(16, ctx->GetS32(16) + 64);
        if (!skipFirstLoop)
        {
            ctx->SetS32(18, 5242880);
            bool continueFirstLoop;
            do
            {
                // Bytes 0 to 3 of the record are copied byte by byte to stack+32 to 35, the four
                // bytes whose address sub_0047CBB0 receives.
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(9, ctx->GetS32(16) + 12);
                ctx->SetS32(10, ctx->GetS32(16) + 76);
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + (uint)32, (byte)(ctx->GetU64(2)));
                ctx->SetS32(5, ctx->GetS32(18) + 18880);
                ctx->SetS32(6, 4);
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)1));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + (uint)33, (byte)(ctx->GetU64(2)));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)2));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + (uint)34, (byte)(ctx->GetU64(3)));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)3));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + (uint)35, (byte)(ctx->GetU64(2)));
                // Bytes 4 to 7 are joined big-endian into the record's size at stack+36. Bytes 00
                // 00 01 2C give 300, so the next record starts 300 bytes further on.
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)4));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)5));
                ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)6));
                ctx->SetS32(3, (int)ctx->GetU32(3) << 24);
                ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                ctx->SetZ32(8, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)7));
                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                ctx->SetS32(7, (int)ctx->GetU32(7) << 8);
                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(7));
                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)36, (uint)(ctx->GetU64(3)));
                // Bytes 8 and 9 form a big-endian 16-bit value at stack+40. Stack+44 and stack+48
                // get the addresses of record offsets 12 and 76, which the second pass stores.
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)8));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)9));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)44, (uint)(ctx->GetU64(9)));
                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)48, (uint)(ctx->GetU64(10)));
                ctx->SetU64(31, 0x43E720UL);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + (uint)40, (ushort)(ctx->GetU64(3)));
                sub_0047CBB0(ctx, ram);
                // A zero result from sub_0047CBB0 adds one to the count at offset 24, while any
                // other result leaves it unchanged. The size is reloaded from stack+36 because the
                // call may change register 3.
                bool found = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)36));
                if (!found)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)24));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)24, (uint)(ctx->GetU64(2)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)36));
                }
                // The size is subtracted from the remaining length before the pointer advances by
                // it. The comparison is signed, so the loop ends when fewer than 76 bytes remain
                // or when a size exceeds what is left.
                ctx->SetS32(17, ctx->GetS32(17) - ctx->GetS32(3));
                ctx->SetU64(2, (ulong)(ctx->GetS64(17) < 76L ? 1 : 0));
                continueFirstLoop = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(16, ctx->GetS32(16) + (int)ctx->GetU32(3));
            } while (continueFirstLoop);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)24));
        // With no counted records the table step is skipped, and offset 28 keeps the zero set
        // earlier in the routine.
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, 12);
        if (!isEmpty)
        {
            ctx->SetS32(4, ctx->GetS32(21) + -26744);
            // The table size is the count times 12, with LO and HI left as a 32-bit signed
            // multiply sets them and the upper 32 bits cleared before sub_00412C50 is called with
            // 8. A count of 5 asks for 60 bytes.
            long product = (long)ctx->GetS32(2) * (long)ctx->GetS32(5);
            ctx->LO = (ulong)(int)product;
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(5, (int)product);
            ctx->SetS32(6, 8);
            ctx->SetU64(5, ctx->GetU64(5) << 32);
            ctx->SetU64(31, 0x43E76CUL);
            ctx->SetU64(5, ctx->GetU64(5) >> 32);
            sub_00412C50(ctx, ram);
            // The stack+16 length and the offset-20 buffer are read again, so the second walk
            // covers exactly the records of the first. The new table address is stored at offset
            // 28.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)16));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)20));
            ctx->SetS32(17, ctx->GetS32(17) + -64);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)28, (uint)(ctx->GetU64(2)));
            ctx->SetU64(2, (ulong)(ctx->GetS64(17) < 76L ? 1 : 0));
            bool skipSecondLoop = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(16) + 64);
            if (!skipSecondLoop)
            {
                ctx->SetS32(20, 5242880);
                // Register 18 is the byte offset of the next free entry, starting at 0 and growing
                // by 12. The table only has room for the first pass's count, so both passes must
                // accept the same records.
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                bool continueSecondLoop;
                do
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(9, ctx->GetS32(16) + 12);
                    ctx->SetS32(10, ctx->GetS32(16) + 76);
                    ctx->SetS32(4, ctx->GetS32(29) + 32);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + (uint)32, (byte)(ctx->GetU64(2)));
                    ctx->SetS32(5, ctx->GetS32(20) + 18880);
                    ctx->SetS32(6, 4);
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)1));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + (uint)33, (byte)(ctx->GetU64(2)));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)2));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + (uint)34, (byte)(ctx->GetU64(3)));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)3));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + (uint)35, (byte)(ctx->GetU64(2)));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)4));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)5));
                    ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)6));
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 24);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                    ctx->SetZ32(8, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)7));
                    ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                    ctx->SetS32(7, (int)ctx->GetU32(7) << 8);
                    ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(7));
                    ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(8));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)36, (uint)(ctx->GetU64(3)));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)8));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + (uint)9));
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 8);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)44, (uint)(ctx->GetU64(9)));
                    ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)48, (uint)(ctx->GetU64(10)));
                    ctx->SetU64(31, 0x43E810UL);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + (uint)40, (ushort)(ctx->GetU64(3)));
                    sub_0047CBB0(ctx, ram);
                    bool found = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)36));
                    if (!found)
                    {
                        // Entry +0 receives the 16-bit value from record bytes 8 and 9, widened to
                        // a word. The table address at offset 28 is reread before each store.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)28));
                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + (uint)40));
                        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), (uint)(ctx->GetU64(3)));
                        ctx->SetU64(31, 0x43E830UL);
                        // sub_0047DF10 gets the address of record offset 12. Entry +4 receives
                        // that same address, reloaded from stack+44, not the call's result.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)44));
                        sub_0047DF10(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)28));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)44));
                        ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)4, (uint)(ctx->GetU64(4)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)28));
                        // Entry +8 receives the address of record offset 76, and register 18 then
                        // moves on by one entry.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)48));
                        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)8, (uint)(ctx->GetU64(3)));
                        ctx->SetS32(18, ctx->GetS32(18) + 12);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)36));
                    }
                    ctx->SetS32(17, ctx->GetS32(17) - ctx->GetS32(3));
                    ctx->SetU64(2, (ulong)(ctx->GetS64(17) < 76L ? 1 : 0));
                    continueSecondLoop = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(16, ctx->GetS32(16) + (int)ctx->GetU32(3));
                } while (continueSecondLoop);
            }
            // sub_0047D228 gets the table from offset 28, the count from offset 24, the entry size
            // 12, and in register 7 an address made of a high half plus 3800.
            ctx->SetS32(7, 4521984);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)24));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)28));
            ctx->SetS32(7, ctx->GetS32(7) + 3800);
            ctx->SetU64(31, 0x43E880UL);
            ctx->SetS32(6, 12);
            sub_0047D228(ctx, ram);
        }
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x43E88CUL);
        ctx->SetS32(5, 2);
        // sub_003D9AB0 runs on every path, including when no records were counted.
        sub_003D9AB0(ctx, ram);
        // Registers 16 to 21 and the return address come back from the frame, and the stack
        // pointer is raised by 176, before OnReturn receives the return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)160));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)112));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)64));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

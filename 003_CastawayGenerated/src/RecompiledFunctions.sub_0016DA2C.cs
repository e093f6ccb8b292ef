/*
 * Converts a seven-entry table and then drives a chain of calls on the objects passed in registers
 * 5 and 6. The loop copies three bytes of each 4-byte entry unchanged and scales the fourth,
 * writing packed words to a second fixed table. A 32-byte record is then built on the stack and
 * passed to a function found through an object loaded from a fixed address. Its result and
 * register 6 feed three direct calls and rewrite fields reached from register 5.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>Address: 0x0016da2c</summary>
    public static unsafe void sub_0016DA2C(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped before any frame or register is
        // changed.
        if (RuntimeDispatcher.CheckEntry(0x16DA2Cu, ctx, ram)) return;
        // Frame is 112 bytes. Registers 16, 17 and 18 are saved as 128-bit values at offsets 96,
        // 80 and 64, the return address at 48, and a scratch record sits at offsets 16 to 47.
        ctx->SetS32(29, ctx->GetS32(29) + (int)-112); // addiu sp,sp,-112
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(17));
        ctx->SetS32(4, (int)(short)75 << 16); // lui
        ctx->SetFpuBits(0, (uint)((uint)ctx->GetU32(3))); //mtc1
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0)); //cvt.s.w
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(18));
        ctx->SetS32(2, (int)(short)91 << 16); // lui
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)96, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetU64(31));
        // Registers 17 and 18 keep the incoming registers 5 and 6 across the calls below, because
        // this function saves and restores them.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // move
        // The scale is computed once: for example, register 3 = 2 and F[1] = 0.75 give F[1] = 1.5,
        // which every entry's fourth byte is multiplied by.
        ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]); // mul.s
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0)); // move
        // Register 10 walks the destination table and register 7 the source table, each 4 bytes
        // per entry. Register 8 points at the stack record filled after the loop.
        ctx->SetS32(10, ctx->GetS32(2) + (int)(short)32464);
        ctx->SetS32(7, ctx->GetS32(4) + (int)(short)2544);
        ctx->SetS32(8, ctx->GetS32(29) + (int)(short)16);
        // The counter is decremented before the bgez test, so it takes the values 5 down to -1:
        // seven entries, 28 bytes read and written.
        ctx->SetS32(9, (int)(short)6);
        bool __tmp8;
        do
        {
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + (uint)3)); // lbu
            ctx->SetS32(9, ctx->GetS32(9) + (int)-1);
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + (uint)1)); // lbu
            ctx->SetFpuBits(0, (uint)((uint)ctx->GetU32(3))); //mtc1
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0)); //cvt.s.w
            ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + (uint)2)); // lbu
            // Bytes 0 to 2 pass through stack slots sp+0 to sp+2 and are read back, so they reach
            // the packed word unchanged.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + (uint)1, (byte)(ctx->GetU32(2))); // sb
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(7) + (uint)0)); // lbu
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]); // mul.s
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + (uint)2, (byte)(ctx->GetU32(4))); // sb
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + (uint)0, (byte)(ctx->GetU32(2))); // sb
            ctx->SetS32(7, ctx->GetS32(7) + (int)4);
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + (uint)1)); // lbu
            ctx->SetU64(4, ctx->GetU64(4) & 255); // andi
            // Only the low 8 bits of the converted product survive the andi below. For example,
            // byte 200 times 1.5 gives 300, stored as 300 & 255 = 44.
            ctx->SetFpuBits(2, (uint)((int)Ps2Float.CvtWS(ctx->F[0]))); //cvt.w.s
            ctx->SetS32(5, (int)ctx->GetFpuBits(2)); //mfc1
            ctx->SetS32(4, (int)((uint)ctx->GetU32(4) << 16)); // sll
            ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29))); // lbu
            ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 8)); // sll
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + (uint)3, (byte)(ctx->GetU32(5))); // sb
            ctx->SetU64(2, ctx->GetU64(5) & 255); // andi
            ctx->SetS32(2, (int)((uint)ctx->GetU32(2) << 24)); // sll
            // The packed word is (scaled byte 3 << 24) | (byte 2 << 16) | (byte 1 << 8) | byte 0,
            // using source offsets.
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4)); // or
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3)); // or
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6)); // or
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(10) + (uint)0, (uint)ctx->GetU32(2));
            __tmp8 = ctx->GetS64(9) >= 0; // bgez
            ctx->SetS32(10, ctx->GetS32(10) + (int)4);
        } while (__tmp8);
        // The record at sp+16 holds zero words at offsets 16, 20 and 24, halfwords 64, 64, 0 and 0
        // at offsets 32 to 38, bytes 1, 0, 32 and 0 at offsets 40 to 43, and the original register
        // 6 at offset 44.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU32(0));
        ctx->SetS32(4, (int)(short)64);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)20, ctx->GetU32(0));
        ctx->SetS32(3, (int)(short)1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)24, ctx->GetU32(0));
        ctx->SetS32(2, (int)(short)32);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(8) + (uint)24, (byte)(ctx->GetU32(3))); // sb
        ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0)); // move
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(8) + (uint)18, (ushort)(ctx->GetU32(4)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(8) + (uint)16, (ushort)(ctx->GetU32(4)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + (uint)41, (byte)(ctx->GetU32(0))); // sb
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(8) + (uint)26, (byte)(ctx->GetU32(2))); // sb
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + (uint)42, (byte)(ctx->GetU32(2))); // sb
        ctx->SetS32(2, (int)(short)74 << 16); // lui
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)44, ctx->GetU32(18));
        // The object's first word points to a table where offset 200 gives a signed 16-bit
        // adjustment and offset 204 gives the function address.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)1832));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + (uint)32, (ushort)(ctx->GetU32(4)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + (uint)40, (byte)(ctx->GetU32(3))); // sb
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + (uint)43, (byte)(ctx->GetU32(0))); // sb
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + (uint)36, (ushort)(ctx->GetU32(0)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + (uint)38, (ushort)(ctx->GetU32(0)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + (uint)34, (ushort)(ctx->GetU32(4)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)200));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)204));
        var __t16 = ctx->GetU32(2);
        ctx->SetU64(31, 0x16DB50); //ra=set
        // The adjustment is added to the object pointer to form the first argument; for example,
        // 0x1000 with -8 passes 0xFF8. Register 5 carries the record's address.
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__t16, ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // move
        // The indirect call's result becomes the second argument of sub_004465D8.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // move
        ctx->SetU64(31, 0x16DB60); //ra=set
        ctx->SetS32(5, (int)(short)1);
        // Called with the original register 6 and 1; its result replaces register 18 and is stored
        // into several fields below.
        sub_00412B08(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0)); // move
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); // move
        ctx->SetU64(31, 0x16DB70); //ra=set
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // move
        sub_004465D8 (ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)16));
        // Register 6 holds the mask 0xFF000000, and register 4 becomes 0x00FFFFFF (0x00FF0000 |
        // 0xFFFF).
        ctx->SetS32(6, (int)(short)-256 << 16); // lui
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)8, (uint)ctx->GetU32(18));
        ctx->SetS32(4, (int)(short)255 << 16); // lui
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(6)); // and
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)32));
        // The word at register 17 + 16 keeps its top byte and gets 116 in its low 24 bits.
        ctx->SetU64(2, ctx->GetU64(2) | 116); // ori
        ctx->SetU64(4, ctx->GetU64(4) | 65535); // ori
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)16, (uint)ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(18) & ctx->GetU64(4)); // and
        // The pointer at register 17 + 32 is followed twice. The object it names first gets the
        // new value at offset 8. Then its word at offset 16 keeps its top byte and takes the new
        // value's low 24 bits.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)8, (uint)ctx->GetU32(18));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)32));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)16));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(6)); // and
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4)); // or
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (uint)16, (uint)ctx->GetU32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)20));
        // The argument is the word at register 17 + 20 when non-zero. Otherwise it is the word at
        // offset 20 of the object named at register 17 + 24, or 0 when that pointer is zero too.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)24));
            var __t20 = ctx->GetU64(2) == ctx->GetU64(0); // xor
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0)); // move
        if (!__t20)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)20));
        }
        }
        ctx->SetU64(31, 0x16DBDC); //ra=set
        sub_00409B50(ctx, ram);
        ctx->SetS32(4, (int)(short)89 << 16); // lui
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); // move
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0)); // move
        ctx->SetU64(31, 0x16DBF0); //ra=set
        // Register 4 becomes (89 << 16) - 6384. Registers 5 and 6 carry the original register 5
        // and the result of sub_00412B08.
        ctx->SetS32(4, (int)((uint)ctx->GetU32(4) + (int)-6384));
        sub_004126A0 (ctx, ram);
        // Restores the saved registers and return address from the frame and releases the 112
        // bytes before handing the return address to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)48));
        ctx->SetS32(29, ctx->GetS32(29) + (int)112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}

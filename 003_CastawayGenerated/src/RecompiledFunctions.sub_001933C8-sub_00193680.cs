/*
 * Each method works on a CpuContext register file and the ram byte buffer: register 29 is the
 * stack pointer, register 31 holds the return address passed to RuntimeDispatcher.OnReturn,
 * registers 4–7 carry arguments, register 2 carries the result, and register 0 is used as a
 * constant zero. sub_00193530, also entered through sub_00193528, sets up an object: two addresses
 * at offsets 0 and 24, 12 cleared bytes at 176, and defaults for two field groups, 188–196 and
 * 200–208. sub_001933C8 and sub_001935D0 each write one group out as two 4-byte values and a
 * 1-byte flag, through three calls taken from a function table reached via offset 24 of the object
 * sub_003DE298 returns. sub_00193478 and sub_00193680 read the same group back through
 * sub_003DE338, in the same order and sizes (4, 4, 1), and turn the byte into 0 or 1. A reader
 * skips all three reads when a 16-bit value at a fixed address is nonzero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Writes fields 188, 192 and 196 of the object in register 4. The second argument, register 5,
    /// is handed to sub_003DE298, and the three writes go through the object it returns.
    /// </summary>
    public static unsafe void sub_001933C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001933C8, ctx, ram)) return;
        // Opens an 80-byte frame: bytes 16–23 hold the two floats, byte 0 the flag, 32 the saved
        // return address, and 48 and 64 the saved 128-bit registers 17 and 16, which are restored
        // before the frame is released.
        ctx->SetS32(29, (ctx->GetS32(29)+-80));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)+64), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)+48), ctx->GetVec(17));
        // Registers 16 and 17 keep the second and first arguments across the calls below, which is
        // why their old contents were saved to the frame first.
        ctx->SetU64(16, (ctx->GetU64(5)+ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)+32), ctx->GetU64(31));
        // The return address is set just before each direct or indirect call.
        ctx->SetU64(31, 1651684UL);
        ctx->SetU64(17, (ctx->GetU64(4)+ctx->GetU64(0)));
        // sub_0017C730 receives both original arguments unchanged in registers 4 and 5.
        sub_0017C730(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(16)+ctx->GetU64(0)));
        ctx->SetU64(31, 1651696UL /* BAL 003DE298 */);
        ctx->SetS32(5, (ctx->GetS32(17)+176));
        sub_003DE298(ctx, ram);
        // The result of sub_003DE298 replaces the second argument in register 16, and all three
        // indirect calls target this object.
        ctx->SetU64(16, (ctx->GetU64(2)+ctx->GetU64(0)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)+188)));
        // Each call reloads the table pointer at offset 24, takes a signed 16-bit offset from
        // table+56 and a target from table+60, and passes object plus offset in register 4.
        // Example: an entry of 0xFFF8 reads as -8, so register 4 becomes the object address minus
        // 8.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+24)));
        ctx->SetS32(5, (ctx->GetS32(29)+16));
        // The float from field 188 is placed at sp+16 before the call, and registers 5 and 6 give
        // that buffer's address and length 4.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+16), ctx->GetFpuBits(0));
        ctx->SetS32(6, (0+4));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3)+56)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)+60)));
        // The target is taken from register 2 before the call; the add to register 4 that follows
        // does not touch it.
        uint firstTarget = ctx->GetU32(2);
        ctx->SetU64(31, 1651736UL);
        ctx->SetS32(4, (ctx->GetS32(16)+ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+24)));
        ctx->SetS32(5, (ctx->GetS32(29)+20));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)+192)));
        ctx->SetS32(6, (0+4));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3)+56)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)+60)));
        ctx->SetS32(4, (ctx->GetS32(16)+ctx->GetS32(4)));
        uint secondTarget = ctx->GetU32(2);
        ctx->SetU64(31, 1651772UL);
        // The second value reaches sp+20 only after the target is read, but still before the call,
        // so the buffer is filled when the callee runs.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+20), ctx->GetFpuBits(0));
        RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
        // Field 196 is reduced to one byte: the unsigned test 0 < value yields 1 for any nonzero
        // value and 0 otherwise, so the default -1 from sub_00193530 is sent as 1. The byte sits
        // at sp+0 and is passed with length 1.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)+196)));
        ctx->SetU64(5, (ctx->GetU64(29)+ctx->GetU64(0)));
        ctx->SetS32(6, (0+1));
        ctx->SetU64(3, (ctx->GetU64(0)<ctx->GetU64(3) ? 1UL : 0UL));
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(29), (byte)ctx->GetU32(3));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+24)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7)+56)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7)+60)));
        uint thirdTarget = ctx->GetU32(2);
        ctx->SetU64(31, 1651812UL);
        ctx->SetS32(4, (ctx->GetS32(16)+ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(thirdTarget, ctx, ram);
        // Restores registers 16, 17 and 31 from the frame and releases the 80 bytes before
        // returning through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)+64)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)+48)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)+32)));
        ctx->SetS32(29, (ctx->GetS32(29)+80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Reads fields 188, 192 and 196 of the object in register 4 back, in the order sub_001933C8
    /// writes them. The reads happen only when the guard halfword is zero.
    /// </summary>
    public static unsafe void sub_00193478(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00193478, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29)+-64));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)+48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)+32), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(5)+ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)+16), ctx->GetU64(31));
        ctx->SetU64(31, 1651860UL /* BAL 0017C828 */);
        ctx->SetU64(17, (ctx->GetU64(4)+ctx->GetU64(0)));
        sub_0017C828(ctx, ram);
        // 6029312 is 0x5C0000, and adding 4294934638 (0xFFFF806E) wraps in 32 bits to 0x5B806E;
        // the halfword there is zero-extended into register 3.
        ctx->SetS32(2, 6029312);
        ctx->SetZ32(3, (ushort)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2)+4294934638U)));
        // A nonzero halfword skips sub_003DE338 and all three reads, so the fields keep their
        // previous values.
        if (ctx->GetU64(3)==(0+ctx->GetU64(0)))
        {
            ctx->SetU64(4, (ctx->GetU64(16)+ctx->GetU64(0)));
            ctx->SetU64(31, 1651888UL /* BAL 003DE338 */);
            // sub_003DE338 receives the second argument and the first argument plus 176, and its
            // result in register 2 becomes the object for the indirect calls.
            ctx->SetS32(5, (ctx->GetS32(17)+176));
            sub_003DE338(ctx, ram);
            ctx->SetU64(16, (ctx->GetU64(2)+ctx->GetU64(0)));
            // Unlike the writer, register 5 points straight into field 188 of the object, so the 4
            // bytes land there with no stack buffer; the table entries used here are at +48 and
            // +52.
            ctx->SetS32(5, (ctx->GetS32(17)+188));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+24)));
            ctx->SetS32(6, (0+4));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3)+48)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)+52)));
            uint firstTarget = ctx->GetU32(2);
            ctx->SetU64(31, 1651920UL);
            ctx->SetS32(4, (ctx->GetS32(16)+ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+24)));
            ctx->SetS32(5, (ctx->GetS32(17)+192));
            ctx->SetS32(6, (0+4));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3)+48)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)+52)));
            uint secondTarget = ctx->GetU32(2);
            ctx->SetU64(31, 1651948UL);
            ctx->SetS32(4, (ctx->GetS32(16)+ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+24)));
            // The flag byte is read into sp+0 and is only normalised after the call returns.
            ctx->SetU64(5, (ctx->GetU64(29)+ctx->GetU64(0)));
            ctx->SetS32(6, (0+1));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3)+48)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)+52)));
            uint thirdTarget = ctx->GetU32(2);
            ctx->SetU64(31, 1651976UL);
            ctx->SetS32(4, (ctx->GetS32(16)+ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(thirdTarget, ctx, ram);
            // The byte is zero-extended and any nonzero value becomes 1, so field 196 holds only 0
            // or 1 after a read. Example: a byte of 0x80 stores 1.
            ctx->SetZ32(3, (byte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetU64(3, (ctx->GetU64(0)<ctx->GetU64(3) ? 1UL : 0UL));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)+196), ctx->GetU32(3));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)+48)));
        }
        else
        {
            // Both branches restore register 16 from sp+48 in the same way; only the reads differ
            // between them.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)+48)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)+32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)+16)));
        ctx->SetS32(29, (ctx->GetS32(29)+64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises register 29 by 16 and then runs sub_00193530, so that body builds its frame 16 bytes
    /// higher. On return, register 29 is 16 above its value on entry here.
    /// </summary>
    public static unsafe void sub_00193528(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00193528, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29)+16));
        sub_00193530(ctx, ram);
    }

    /// <summary>
    /// Initialises the object in register 4, calls sub_0017D7D0 on it, and returns the same pointer
    /// in register 2.
    /// </summary>
    public static unsafe void sub_00193530(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00193530, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29)+-48));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)+32), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)+16), ctx->GetU64(31));
        ctx->SetU64(31, 1652036UL /* BAL 0017C688 */);
        ctx->SetU64(16, (ctx->GetU64(4)+ctx->GetU64(0)));
        sub_0017C688(ctx, ram);
        // 4915200 is 0x4B0000: adding 13568 gives 0x4B3500, stored at offset 24, the slot from
        // which the other methods read table pointers; adding 11544 gives 0x4B2D18, stored at
        // offset 0.
        ctx->SetS32(3, 4915200);
        ctx->SetS32(2, 4915200);
        // Three zero words at sp+0..11 form a 12-byte source buffer for the copy into offsets
        // 176–187.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+8), ctx->GetU32(0));
        ctx->SetS32(3, (ctx->GetS32(3)+13568));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+4), ctx->GetU32(0));
        ctx->SetS32(2, (ctx->GetS32(2)+11544));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetS32(5, (0+-1));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)+24), ctx->GetU32(3));
        ctx->SetS32(6, (0+1));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetU64(4, (ctx->GetU64(16)+ctx->GetU64(0)));
        // Together, the left load at sp+7 and the right load at sp fill register 2 with the 8
        // bytes at sp+0..7 whatever their alignment, and the store pair writes them to offsets
        // 176–183. The word from sp+8 goes to 184, so bytes 176–187 end up zero.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29)+7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(29));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)+8)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(16)+183));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(16)+176));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)+184), ctx->GetU32(3));
        // 1092616192 is 0x41200000, which is 10.0 in single precision, and 1101004800 is
        // 0x41A00000, which is 20.0; these become the defaults at 200 and 204.
        ctx->SetS32(1, 1092616192);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(1, 1101004800);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // Defaults for the first group: 188 and 192 are zero and 196 is -1, from register 5. Field
        // 208 later gets 1 from register 6.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)+192), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)+188), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)+196), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)+200), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)+204), ctx->GetFpuBits(1));
        ctx->SetU64(31, 1652152UL /* BAL 0017D7D0 */);
        // Field 208 is stored after the return address is set, just before the call, so
        // sub_0017D7D0 runs with every field in place; register 4 still holds the object.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)+208), ctx->GetU32(6));
        sub_0017D7D0(ctx, ram);
        ctx->SetU64(2, (ctx->GetU64(16)+ctx->GetU64(0)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)+16)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)+32)));
        ctx->SetS32(29, (ctx->GetS32(29)+48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// The same sequence as sub_001933C8, applied to fields 200, 204 and 208 in place of 188, 192
    /// and 196.
    /// </summary>
    public static unsafe void sub_001935D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001935D0, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29)+-80));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)+64), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)+48), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(5)+ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)+32), ctx->GetU64(31));
        ctx->SetU64(31, 1652204UL);
        ctx->SetU64(17, (ctx->GetU64(4)+ctx->GetU64(0)));
        sub_0017C730(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(16)+ctx->GetU64(0)));
        ctx->SetU64(31, 1652216UL /* BAL 003DE298 */);
        ctx->SetS32(5, (ctx->GetS32(17)+176));
        sub_003DE298(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2)+ctx->GetU64(0)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)+200)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+24)));
        ctx->SetS32(5, (ctx->GetS32(29)+16));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+16), ctx->GetFpuBits(0));
        ctx->SetS32(6, (0+4));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3)+56)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)+60)));
        uint firstTarget = ctx->GetU32(2);
        ctx->SetU64(31, 1652256UL);
        ctx->SetS32(4, (ctx->GetS32(16)+ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+24)));
        ctx->SetS32(5, (ctx->GetS32(29)+20));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)+204)));
        ctx->SetS32(6, (0+4));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3)+56)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)+60)));
        ctx->SetS32(4, (ctx->GetS32(16)+ctx->GetS32(4)));
        uint secondTarget = ctx->GetU32(2);
        ctx->SetU64(31, 1652292UL);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)+20), ctx->GetFpuBits(0));
        RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
        // As in sub_001933C8, any nonzero value in field 208 is sent as the byte 1, so the default
        // 1 stays 1.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)+208)));
        ctx->SetU64(5, (ctx->GetU64(29)+ctx->GetU64(0)));
        ctx->SetS32(6, (0+1));
        ctx->SetU64(3, (ctx->GetU64(0)<ctx->GetU64(3) ? 1UL : 0UL));
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(29), (byte)ctx->GetU32(3));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+24)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7)+56)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7)+60)));
        uint thirdTarget = ctx->GetU32(2);
        ctx->SetU64(31, 1652332UL);
        ctx->SetS32(4, (ctx->GetS32(16)+ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(thirdTarget, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)+64)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)+48)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)+32)));
        ctx->SetS32(29, (ctx->GetS32(29)+80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// The same sequence as sub_00193478 for fields 200, 204 and 208, with a different guard
    /// halfword.
    /// </summary>
    public static unsafe void sub_00193680(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00193680, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29)+-64));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)+48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29)+32), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(5)+ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)+16), ctx->GetU64(31));
        ctx->SetU64(31, 1652380UL /* BAL 0017C828 */);
        ctx->SetU64(17, (ctx->GetU64(4)+ctx->GetU64(0)));
        sub_0017C828(ctx, ram);
        ctx->SetS32(2, 6029312);
        // 0x5C0000 plus 4294934678 (0xFFFF8096) wraps to 0x5B8096; the reads below run only when
        // the halfword there is zero.
        ctx->SetZ32(3, (ushort)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2)+4294934678U)));
        if (ctx->GetU64(3)==(0+ctx->GetU64(0)))
        {
            ctx->SetU64(4, (ctx->GetU64(16)+ctx->GetU64(0)));
            ctx->SetU64(31, 1652408UL /* BAL 003DE338 */);
            ctx->SetS32(5, (ctx->GetS32(17)+176));
            sub_003DE338(ctx, ram);
            ctx->SetU64(16, (ctx->GetU64(2)+ctx->GetU64(0)));
            ctx->SetS32(5, (ctx->GetS32(17)+200));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+24)));
            ctx->SetS32(6, (0+4));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3)+48)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)+52)));
            uint firstTarget = ctx->GetU32(2);
            ctx->SetU64(31, 1652440UL);
            ctx->SetS32(4, (ctx->GetS32(16)+ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+24)));
            ctx->SetS32(5, (ctx->GetS32(17)+204));
            ctx->SetS32(6, (0+4));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3)+48)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)+52)));
            uint secondTarget = ctx->GetU32(2);
            ctx->SetU64(31, 1652468UL);
            ctx->SetS32(4, (ctx->GetS32(16)+ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16)+24)));
            ctx->SetU64(5, (ctx->GetU64(29)+ctx->GetU64(0)));
            ctx->SetS32(6, (0+1));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3)+48)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3)+52)));
            uint thirdTarget = ctx->GetU32(2);
            ctx->SetU64(31, 1652496UL);
            ctx->SetS32(4, (ctx->GetS32(16)+ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(thirdTarget, ctx, ram);
            ctx->SetZ32(3, (byte)Ps2Memory.Read8(ctx, ram, (uint)ctx->GetU32(29)));
            ctx->SetU64(3, (ctx->GetU64(0)<ctx->GetU64(3) ? 1UL : 0UL));
            // Field 208 receives 1 for any nonzero byte read back and 0 otherwise.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)+208), ctx->GetU32(3));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)+48)));
        }
        else
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)+48)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29)+32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29)+16)));
        ctx->SetS32(29, (ctx->GetS32(29)+64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}

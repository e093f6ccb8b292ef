/*
 * Routines that run against emulated PS2 memory, with registers read and written through
 * CpuContext and memory through Ps2Memory. Each one begins with a dispatcher entry check and keeps
 * its frame in register 29. Each saves the registers it reuses and leaves by passing register 31
 * to RuntimeDispatcher.OnReturn. sub_0024F1B8 fills a record's halfwords at 14, 16 and 18 from
 * lookups keyed 41, 15 and 39, and sub_0024F258 and sub_0024F358 copy those fields back out under
 * the same keys before calling through tables held in the objects. A second group works on an
 * array of 4-byte entries whose begin, end and limit words sit at offsets 36, 40 and 44:
 * sub_0024F428 zeroes that header, sub_0024F470 inserts into it in descending order of the
 * halfword at +2, and sub_0024F530 and sub_0024F568 read from it.
 */
using System.Buffers.Binary;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_0024F184
    public static unsafe void sub_0024F184(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher's entry check returns true, the body is skipped and no register or
        // memory is touched.
        if (RuntimeDispatcher.CheckEntry(0x0024F184, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        // Register 4 holds the record base. The low byte of register 3 goes to offset 12, and the
        // other stores write the zero register, clearing the halfwords at 0, 14, 16 and 18 and the
        // words at 8 and 20.
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(4) + 12), (byte)ctx->GetU32(3));
        // The record base is returned in register 2; sub_0024F1B8 fills the same offsets with
        // looked-up values instead of zeros.
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8), ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 14), (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 16), (ushort)ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(4) + 18), (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 20), ctx->GetU32(0));
        // These two clears are addressed from register 5, not register 4, so the caller chooses
        // which block has its words at 4 and 8 zeroed.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 8), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4), ctx->GetU32(0));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_0024F1B8
    public static unsafe void sub_0024F1B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024F1B8, ctx, ram)) return;
        // Reserves a 64-byte frame. Registers 16 and 17 are saved as full 128-bit values at 48 and
        // 32 and register 31 at 16, because all three are overwritten here.
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        // Register 2 is built in two steps, 4980736 plus -19360, and becomes the word at record
        // offset 4.
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(16));
        ctx->SetS32(2, (ctx->GetS32(2) + -19360));
        // Register 16 keeps the record base, and register 17 points 132 bytes into the second
        // argument; both survive the three calls below.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetS32(17, (ctx->GetS32(5) + 132));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), (ushort)ctx->GetU32(0));
        ctx->SetS32(6, -1);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4), ctx->GetU32(2));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        // The word at offset 8 is reached through two reads: first the pointer at offset 232 of
        // the second argument, then the word at 28 of what that pointer addresses.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 232)));
        ctx->SetS32(5, 41);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28)));
        // Register 6 holds -1, so the byte at offset 12 becomes 0xFF.
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 12), (byte)ctx->GetU32(6));
        ctx->SetU64(31, (ulong)2421248);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(2));
        // Looks up key 41 in the area at argument+132. The returned register 2 is a pointer, and
        // its unsigned halfword becomes field 14; keys 15 and 39 fill fields 16 and 18 the same
        // way.
        sub_00215868(ctx, ram);
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetS32(5, 15);
        ctx->SetU64(31, (ulong)2421268);
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(16) + 14), (ushort)ctx->GetU32(3));
        sub_00215868(ctx, ram);
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetS32(5, 39);
        ctx->SetU64(31, (ulong)2421288);
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(16) + 16), (ushort)ctx->GetU32(3));
        sub_00215868(ctx, ram);
        ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
        // Register 3 keeps record+20, so the final stores to offsets 24 and 28 still work after
        // registers 16, 17 and 31 are restored.
        ctx->SetS32(3, (ctx->GetS32(16) + 20));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 20), ctx->GetU32(0));
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(16) + 18), (ushort)ctx->GetU32(4));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 8), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 4), ctx->GetU32(0));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_0024F258
    public static unsafe void sub_0024F258(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024F258, ctx, ram)) return;
        // Reserves a 96-byte frame, saving registers 16–20 as 128-bit values and register 31 at
        // offset 0.
        ctx->SetS32(29, (ctx->GetS32(29) + -96));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(19));
        ctx->SetS32(18, 5308416);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(20));
        // Shifting left and then arithmetically right by 16 sign-extends the low halfword of
        // register 6; for example, 0x0001FFFF becomes -1. Register 19 carries this value to the
        // last indirect call.
        ctx->SetS32(19, ((int)ctx->GetU32(6) << 16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(6, 5308416);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) - 22884)));
        ctx->SetU64(20, (ctx->GetU64(5) + ctx->GetU64(0)));
        // The word at record offset 4 is used as a table. The signed halfword at +24 is added to
        // the record base to form register 4, and the word at +28 is the function called
        // indirectly.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4)));
        ctx->SetS32(19, (ctx->GetS32(19) >> 16));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28)));
        var targetReg0 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)2421412);
        ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(targetReg0, ctx, ram);
        // The indirect call's result feeds a chain: it enters sub_00254590 (with register 4 read
        // from 5308416 - 22884), and its result goes to sub_002215D0 (register 6 zero), whose
        // result goes to sub_00255750. For the last two, register 4 is reloaded from 5308416 -
        // 22908.
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)2421424);
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_00254590(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) - 22908)));
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)2421440);
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_002215D0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) - 22908)));
        ctx->SetU64(31, (ulong)2421452);
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_00255750(ctx, ram);
        // Register 18 keeps the final object, which is written below and returned.
        ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
        // Copies record fields 14, 16 and 18, sign-extended, into the new object's area at +132
        // under keys 41, 15 and 39, mirroring how sub_0024F1B8 read them.
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 14)));
        ctx->SetS32(16, (ctx->GetS32(18) + 132));
        ctx->SetS32(5, 41);
        ctx->SetU64(31, (ulong)2421476);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00215D90(ctx, ram);
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 16)));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)2421492);
        ctx->SetS32(5, 15);
        sub_00215D90(ctx, ram);
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 18)));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)2421508);
        ctx->SetS32(5, 39);
        sub_00215D90(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)2421520);
        ctx->SetS32(5, 1);
        sub_00253C98(ctx, ram);
        // Second table call: the halfword at table+144 adjusts the record pointer, and the word at
        // +148 is called with the new object, the original second argument and the sign-extended
        // third argument in registers 5–7.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4)));
        ctx->SetU64(6, (ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetU64(7, (ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 144)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 148)));
        var targetReg22 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)2421552);
        ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(targetReg22, ctx, ram);
        // The new object is returned in register 2, so the indirect call's own result is dropped.
        ctx->SetU64(2, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 96));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_0024F358
    public static unsafe void sub_0024F358(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024F358, ctx, ram)) return;
        // Reserves a 112-byte frame. Register 31 is saved at 16 rather than 0 because offset 0
        // holds a scratch halfword below.
        ctx->SetS32(29, (ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(19));
        ctx->SetS32(18, ((int)ctx->GetU32(7) << 16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(20));
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetU64(20, (ctx->GetU64(6) + ctx->GetU64(0)));
        // Register 16 points 132 bytes into the second argument; that area receives fields 14, 16
        // and 18 of the first argument under keys 41, 15 and 39.
        ctx->SetS32(16, (ctx->GetS32(19) + 132));
        ctx->SetS32(18, (ctx->GetS32(18) >> 16));
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 14)));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)2421660);
        ctx->SetS32(5, 41);
        sub_00215D90(ctx, ram);
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 16)));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)2421676);
        ctx->SetS32(5, 15);
        sub_00215D90(ctx, ram);
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 18)));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)2421692);
        ctx->SetS32(5, 39);
        sub_00215D90(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)2421704);
        ctx->SetS32(5, 1);
        sub_00253C98(ctx, ram);
        // The third argument's first word is a table. Its halfword at +72 adjusts the third
        // argument's pointer, and its word at +76 is called with register 5 zero.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20))));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 72)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 76)));
        var targetReg14 = ctx->GetU32(2);
        ctx->SetU64(31, (ulong)2421728);
        ctx->SetS32(4, (ctx->GetS32(20) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(targetReg14, ctx, ram);
        ctx->SetS32(3, 5308416);
        // The word that the indirect call's result points at becomes register 5 for sub_002515B8,
        // with register 4 read from 5308416 - 22868.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
        ctx->SetU64(31, (ulong)2421744);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) - 22868)));
        sub_002515B8(ctx, ram);
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 4)));
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        // Stores the sign-extended fourth argument at the bottom of the frame and passes its
        // address in register 7. sub_00253FD8 therefore gets it by pointer, with key 31 in
        // register 5 and the signed halfword at +4 of sub_002515B8's result in register 6.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(18));
        ctx->SetS32(5, 31);
        ctx->SetU64(31, (ulong)2421768);
        ctx->SetU64(7, (ctx->GetU64(29) + ctx->GetU64(0)));
        sub_00253FD8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_0024F428
    public static unsafe void sub_0024F428(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024F428, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)2421820);
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        // sub_001FB930 runs on the record first. The stores below come after it, so the word at
        // offset 4 ends up as 4980736 - 19632 whatever the call left there.
        sub_001FB930(ctx, ram);
        ctx->SetS32(3, 4980736);
        // Offsets 36, 40 and 44 form the array header used by the three routines below. All three
        // words are zeroed, so the array starts empty.
        ctx->SetS32(4, (ctx->GetS32(16) + 36));
        ctx->SetS32(3, (ctx->GetS32(3) + -19632));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4), ctx->GetU32(3));
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4), ctx->GetU32(0));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_0024F470
    public static unsafe void sub_0024F470(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024F470, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        // Inserts the 4-byte entry at the second argument into the array at offset 36 of the
        // first, keeping entries ordered by the signed halfword at +2 with larger values first.
        ctx->SetU64(7, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(6, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetS32(3, (ctx->GetS32(7) + 36));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 36)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4)));
        // When begin equals end, the scan is skipped and the entry goes to the tail.
        var b = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetU64(4, (ctx->GetU64(3) + ctx->GetU64(0)));
        if (!b)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 2)));
            do
            {
                ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 2)));
                // The scan stops at the first entry whose key is smaller than the new key. For
                // example, with keys 9, 5, 2 and new key 5, it stops at 2 and gives 9, 5, 5, 2, so
                // equal keys keep the existing ones first.
                ctx->SetU64(2, ((ctx->GetS64(2) < ctx->GetS64(3)) ? (ulong)1 : (ulong)0));
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    // Reloads end into register 2 so the check after the increment can end the
                    // scan.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4)));
                }
                else
                {
                    ctx->SetS32(4, (ctx->GetS32(7) + 36));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 8)));
                    // The in-place tail write is taken only when end is below the limit and the
                    // position equals end. Otherwise sub_00240950 gets the header, position, entry
                    // pointer and first argument in registers 4–7.
                    if (!(ctx->GetU64(3) == ctx->GetU64(2)) && ctx->GetU64(5) == ctx->GetU64(3))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 40)));
                        goto SkipUnknownLoop;
                    }

                    {
                        ctx->SetU64(31, (ulong)2421964);
                        sub_00240950(ctx, ram);
                        var skip = true;
                        // Register 31 is restored here, and the jump bypasses the later restore.
                        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                        if (skip)
                        {
                            goto ReleaseFrame;
                        }

                    }

                }

                ctx->SetS32(5, ctx->GetS32(5) + 4);
                if ((ctx->GetU64(5) == ctx->GetU64(2)))
                {
                    break;
                }

                ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 2)));
            }
            while (true);
        }

        ctx->SetS32(4, (ctx->GetS32(7) + 36));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 8)));
        // This is an unsigned compare: room remains only while end is below the limit word at 44,
        // and otherwise the fallback call handles the append.
        ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(2)) ? (ulong)1 : (ulong)0));
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            goto CallFallback;
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 40)));
SkipUnknownLoop:
        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(2, (ctx->GetS32(2) + 4));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 40), ctx->GetU32(2));
        // The left/right load and store pairs copy the 4-byte entry without needing either address
        // to be word-aligned.
        Ps2Memory.LoadWordLeft(ctx, ram, 2, (ctx->GetU32(6) + 3));
        Ps2Memory.LoadWordRight(ctx, ram, 2, (ctx->GetU32(6)));
        Ps2Memory.StoreWordLeft(ctx, ram, 2, (ctx->GetU32(3) + 3));
        {
            var skip = true;
            Ps2Memory.StoreWordRight(ctx, ram, 2, (ctx->GetU32(3)));
            if (skip)
            {
                goto AfterSkipUnknownLoop;
            }
        }

CallFallback:
        ctx->SetU64(31, (ulong)2422052);
        // Register 5 equals end at this point, so the fallback is asked to insert at the tail.
        sub_00240950(ctx, ram);
AfterSkipUnknownLoop:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
ReleaseFrame:
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_0024F530
    public static unsafe void sub_0024F530(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024F530, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, (ulong)2422088);
        ctx->SetS32(4, (ctx->GetS32(16) + 36));
        sub_00258168(ctx, ram);
        {
            // If sub_00258168 (given the header at offset 36) returns nonzero, the result is 0. If
            // it returns zero, the result is the signed halfword at offset 0 of the first entry.
            var b = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 36)));
                ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3))));
            }

        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_0024F568
    public static unsafe void sub_0024F568(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024F568, ctx, ram)) return;
        // Linear search for an entry whose signed halfword at +0 equals the sign-extended second
        // argument; it returns that entry's halfword at +2. The result is 0 if nothing matches or
        // the array is empty, so a stored 0 looks like a miss. For example, with entries (3,7) and
        // (5,2), key 5 gives 2 and key 4 gives 0.
        ctx->SetS32(5, ((int)ctx->GetU32(5) << 16));
        // No frame is built because nothing is called, so register 31 passes through unchanged.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 40)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 36)));
        var b = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(5, (ctx->GetS32(5) >> 16));
        if (!b)
        {
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3))));
            do
            {
                if ((ctx->GetU64(2) == ctx->GetU64(5)))
                {
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 2)));
                    // The first match returns at once, so later entries with the same key are
                    // never seen.
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }

                ctx->SetS32(3, (ctx->GetS32(3) + 4));
                if ((ctx->GetU64(3) == ctx->GetU64(4)))
                {
                    break;
                }

                ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3))));
            }
            while (true);
        }

        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}

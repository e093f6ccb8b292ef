/*
 * Two routines run against the register file in ctx and the memory image in ram, with register 29
 * as the stack pointer and register 31 as the return address given to RuntimeDispatcher.OnReturn.
 * sub_0040E418 takes an object in register 4, an optional value in register 5 and a limit in
 * register 6. Between calls to sub_003DC988 and sub_003DC9A8 it tests up to 256 pointers from the
 * object's array at offset 28, removes the accepted ones from the front of that array, then calls
 * a handler on each accepted entry and returns a total in register 2. sub_0040E698 grows a buffer
 * of 12-byte records to hold at least the count in register 5; the buffer is described by three
 * words at register 4 (start, used end, storage end). It copies the old records and passes the old
 * storage to sub_003C0540. Both return at once when RuntimeDispatcher.CheckEntry reports true, and
 * both save in their own frame the registers from 16 upward that they use, plus register 31.
 */
#pragma warning disable CS0105
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0040E418(CpuContext* ctx, byte* ram)
    {
        // 4_252_696 is 0x40E418, the same address as in the routine's name.
        if (RuntimeDispatcher.CheckEntry(4_252_696, ctx, ram)) { return; }
        // Opens a 1184-byte frame. Bytes 1024 and up hold the saved registers, and the 1024 bytes
        // below them form a 256-slot word array for accepted entries.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -1184));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 1168), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 1088), ctx->GetVec(21));
        ctx->SetU64(16, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 1056), ctx->GetVec(23));
        ctx->SetU64(21, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 1152), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 1136), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 1120), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 1104), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 1072), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 1040), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)ctx->GetU32(29) + 1024), ctx->GetU64(31));
        // The pointer at object offset 24 must be non-zero for any work to happen; when it is
        // zero, register 2 becomes 0 and control jumps straight to the epilogue.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(21) + 24)));
        var isEmpty = ctx->GetU64(7) == ctx->GetU64(0);
        ctx->SetU64(23, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        if (isEmpty)
        {
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            goto L_00408A60;
        }
        // Indirect call through the table whose address is the first word of the object at offset
        // 24. Register 4 is that object plus the signed 16-bit adjustment at table+16, and the
        // target is the word at table+20. Register 31 is loaded first so the dispatcher can resume
        // here.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(7))));
        // Register 5 ends with its low 32 bits all set (-65536 with the low 16 bits ORed in) and
        // goes with the object to sub_003DC988; sub_003DC9A8 later gets the same object.
        ctx->SetS32(5, -65536);
        ctx->SetU64(5, ctx->GetU64(5) | 65535);
        ctx->SetU64(18, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(3) + 16))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(3) + 20)));
        var firstTarget = ctx->GetU32(2);
        ctx->SetU64(31, 4_252_800);
        ctx->SetS32(4, unchecked(ctx->GetS32(7) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
        ctx->SetS32(5, -65536);
        ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
        ctx->SetU64(31, 4_252_816);
        ctx->SetU64(5, ctx->GetU64(5) | 65535);
        sub_003DC988(ctx, ram);
        // The entry count at offset 3228 is clamped, first to the limit saved from register 6 if
        // that is smaller, then to 256, the size of the local slot array. Example: count 300 with
        // limit 1000 gives 256; count 5 with limit 3 gives 3.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(21) + 3228)));
        ctx->SetS32(4, 256);
        ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(19) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L_00408A8C;
        ctx->SetU64(19, ctx->GetU64(16));
    L_00408A8C:
        ctx->SetU64(3, (ulong)(ctx->GetS64(19) < 257L ? 1 : 0));
        if (!(ctx->GetU64(3) == ctx->GetU64(0))) goto L_00408A94;
        ctx->SetU64(19, ctx->GetU64(4));
    L_00408A94:
        var noEntries = ctx->GetS64(19) <= 0L;
        ctx->SetS32(2, unchecked((int)ctx->GetU32(19) << (int)2));
        if (noEntries) goto L_00408AC8;
        // Register 17 walks the object's pointer array from offset 28. Register 20 points at the
        // last slot in the clamped range (28 + 4*(n-1) = 24 + 4*n). Register 22 is the byte offset
        // of the next free local slot, and register 18, zeroed earlier, is the index.
        ctx->SetS32(30, 4_849_664);
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 24));
        ctx->SetS32(17, unchecked(ctx->GetS32(21) + 28));
        ctx->SetS32(20, unchecked(ctx->GetS32(2) + ctx->GetS32(21)));
        ctx->SetU64(22, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
    L_00408AB4:
        var skipCompare = ctx->GetU64(23) == ctx->GetU64(0);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17))));
        if (skipCompare) goto L_00408AE4;
        ctx->SetU64(4, unchecked(ctx->GetU64(23) + ctx->GetU64(0)));
        ctx->SetU64(31, 4_252_892);
        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003D8A70(ctx, ram);
        // A non-zero result from sub_003D8A70 rejects the entry without calling its handler.
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
        ctx->SetS32(3, 1);
        if (ctx->GetU64(2) == ctx->GetU64(3))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17))));
            goto L_00408B28;
        }
    L_00408AE4:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(3) + 80))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(3) + 84)));
        var loopTarget = ctx->GetU32(2);
        ctx->SetU64(31, 4_252_928);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(loopTarget, ctx, ram);
        var handled = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, unchecked(ctx->GetS32(29) + ctx->GetS32(22)));
        if (handled) goto L_00408B70;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(17))));
    L_00408B28:
        ctx->SetS32(19, unchecked(ctx->GetS32(19) + -1));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(20))));
        ctx->SetS32(22, unchecked(ctx->GetS32(22) + -4));
        // A 32-bit counter is bumped once per rejection. The unchecked uint add of 4_294_966_880
        // wraps, so the counter sits 416 bytes below the address in register 30.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(30) + 4_294_966_880)));
        ctx->SetS32(18, unchecked(ctx->GetS32(18) + -1));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(20)), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(17)), ctx->GetU32(16));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(30) + 4_294_966_880), ctx->GetU32(2));
        ctx->SetS32(20, unchecked(ctx->GetS32(20) + -4));
        ctx->SetS32(17, unchecked(ctx->GetS32(17) + -4));
        goto L_00408B84;
    L_00408B70:
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(2)), ctx->GetU32(16));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 4)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 8)));
        ctx->SetU64(31, 4_253_008);
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 3332));
        sub_0040E328(ctx, ram);
    L_00408B84:
        ctx->SetS32(18, unchecked(ctx->GetS32(18) + 1));
        ctx->SetS32(17, unchecked(ctx->GetS32(17) + 4));
        ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(19) ? 1 : 0));
        var moreEntries = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(22, unchecked(ctx->GetS32(22) + 4));
        if (moreEntries) goto L_00408AB4;
    L_00408AC8:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(21) + 3228)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(19)));
        ctx->SetU64(18, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        if (ctx->GetS64(2) <= 0L) goto L_00408BE4;
        ctx->SetS32(3, unchecked(ctx->GetS32(21) + 28));
        ctx->SetS32(2, unchecked((int)ctx->GetU32(19) << (int)2));
        ctx->SetS32(4, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
    L_00408BD0:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(4))));
        ctx->SetS32(18, unchecked(ctx->GetS32(18) + 1));
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 4));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(3)), ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(21) + 3228)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(19)));
        ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(2) ? 1 : 0));
        var moreToShift = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + 4));
        if (moreToShift) goto L_00408BD0;
    L_00408BE4:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(21) + 3228)));
        ctx->SetU64(20, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(21) + 24)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(19)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(21) + 3228), ctx->GetU32(2));
        // Second table call on the object at offset 24, using the adjustment at table+24 and the
        // target at table+28; sub_003DC9A8 is then called on the object.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(5))));
        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(3) + 24))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(3) + 28)));
        var finalTarget = ctx->GetU32(2);
        ctx->SetU64(31, 4_253_132);
        ctx->SetS32(4, unchecked(ctx->GetS32(5) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(finalTarget, ctx, ram);
        ctx->SetU64(31, 4_253_140);
        ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
        sub_003DC9A8(ctx, ram);
        ctx->SetS32(17, 16_711_680);
        if (ctx->GetS64(19) <= 0L) goto L_00408C90;
        ctx->SetU64(18, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(17, ctx->GetU64(17) | 65535);
        ctx->SetU64(16, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
    L_00408C14:
        ctx->SetS32(7, unchecked(ctx->GetS32(20) + 1));
        ctx->SetS32(16, unchecked(ctx->GetS32(16) + 4));
        ctx->SetS32(18, unchecked(ctx->GetS32(18) + -1));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(4))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(4) + 16)));
        ctx->SetS32(6, (int)((short)Ps2Memory.Read16(ctx, ram, unchecked((uint)ctx->GetU32(3) + 8))));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(17));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(3) + 12)));
        ctx->SetS32(20, unchecked(ctx->GetS32(7) + ctx->GetS32(2)));
        var notifyTarget = ctx->GetU32(5);
        ctx->SetU64(31, 4_253_212);
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(6)));
        RuntimeDispatcher.CallIndirect(notifyTarget, ctx, ram);
        // Register 18 counts the accepted entries down, and the next pointer is loaded from the
        // local array only while some remain.
        if (ctx->GetU64(18) == ctx->GetU64(0)) goto L_00408C90;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        goto L_00408C14;
    L_00408C90:
        ctx->SetU64(2, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
    L_00408A60:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 1168)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 1152)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 1136)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 1120)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 1104)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 1088)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 1072)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 1056)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 1040)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)ctx->GetU32(29) + 1024)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 1184));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Ensures the three-word record buffer at register 4 can hold the count in register 5 of
    /// 12-byte records; when it already can, nothing in it is written.
    /// </summary>
    public static void sub_0040E698(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4_253_336, ctx, ram)) { return; }
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -96));
        // -1_431_699_456 with 43691 ORed in is 0xAAAAAAAB. Multiplying a byte span by it, keeping
        // the low 32 bits and shifting right by 2 turns a whole number of 12-byte records into a
        // record count. Example: a 24-byte span gives 24 * 0xAAAAAAAB = 8 in 32 bits, and 8 >> 2 =
        // 2.
        ctx->SetS32(3, -1_431_699_456);
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 80), ctx->GetVec(16));
        ctx->SetU64(3, ctx->GetU64(3) | 43691);
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 32), ctx->GetVec(19));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 64), ctx->GetVec(17));
        ctx->SetU64(19, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 48), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 16), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)ctx->GetU32(29)), ctx->GetU64(31));
        // Capacity is (word at +8 minus word at +0) turned into records, and the comparison with
        // the request is unsigned. A request no larger than the capacity restores register 16
        // here, because the shared exit below skips it, and then returns.
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 8)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(20)));
        long capacityProduct = unchecked((long)ctx->GetS32(2) * (long)ctx->GetS32(3));
        // LO and HI receive the low and high 32-bit halves of each product; only LO is read back,
        // as the byte size of the new buffer.
        ctx->LO = unchecked((ulong)(int)capacityProduct);
        ctx->HI = unchecked((ulong)(int)(capacityProduct >> 32));
        ctx->SetS32(2, unchecked((int)capacityProduct));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) >> (int)2));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(19) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 80)));
            goto L_0040E880;
        }
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 4)));
        if (!(ctx->GetU64(19) == ctx->GetU64(0))) goto L_0040E788;
        ctx->SetU64(18, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        goto L_0040E864;
    L_0040E788:
        ctx->SetS32(4, (int)12);
        ctx->SetS32(5, (int)5_242_880);
        // Asks sub_003C0748 for count * 12 bytes, with the further constants passed in registers 5
        // to 9, and keeps the pointer it returns in register 18.
        long allocBytes = unchecked((long)ctx->GetS32(19) * (long)ctx->GetS32(4));
        ctx->LO = unchecked((ulong)(int)allocBytes);
        ctx->HI = unchecked((ulong)(int)(allocBytes >> 32));
        ctx->SetS32(8, (int)5_242_880);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + (int)4_528));
        ctx->SetS32(8, unchecked(ctx->GetS32(8) + 4_536));
        ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(4, ctx->LO);
        ctx->SetU64(31, 4_253_464);
        ctx->SetS32(9, (int)209);
        sub_003C0748(ctx, ram);
        ctx->SetU64(18, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
    L_0040E864:
        ctx->SetU64(2, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
        // Copies the old records from start to used end into the new buffer, 12 bytes at a time.
        // Each step moves 8 bytes through the LoadDoubleLeft/Right and StoreDoubleLeft/Right
        // pairs, then one 32-bit word at +8. The loop stops only when the source equals the used
        // end exactly, so the span must be a multiple of 12; an empty span copies nothing.
        var nothingToCopy = ctx->GetU64(2) == ctx->GetU64(17);
        ctx->SetU64(3, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        if (nothingToCopy) goto L_0040E8FC;
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
    L_0040E88C:
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, unchecked((uint)ctx->GetU32(2) + 7));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, unchecked((uint)ctx->GetU32(2)));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(2) + 8)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, unchecked((uint)ctx->GetU32(3) + 7));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, unchecked((uint)ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(3) + 8), ctx->GetU32(6));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 12));
        var moreToCopy = ctx->GetU64(2) != ctx->GetU64(4);
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + 12));
        if (moreToCopy) goto L_0040E88C;
    L_0040E8FC:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 4)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
        var noOldElements = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + 12));
        if (noOldElements) goto L_0040E954;
    L_0040E924:
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + 12));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto L_0040E924;
    L_0040E954:
        ctx->SetS32(17, -1_431_699_456);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        ctx->SetU64(17, ctx->GetU64(17) | 43691);
        // The old storage goes to sub_003C0540 only when its start pointer is non-zero.
        if (ctx->GetU64(4) == ctx->GetU64(0)) goto L_0040E970;
        ctx->SetU64(31, 4_253_600);
        sub_003C0540(ctx, ram);
    L_0040E970:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16))));
        ctx->SetS32(5, (int)12);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 4)));
        long capacityBytes = unchecked((long)ctx->GetS32(19) * (long)ctx->GetS32(5));
        ctx->LO = unchecked((ulong)(int)capacityBytes);
        ctx->HI = unchecked((ulong)(int)(capacityBytes >> 32));
        ctx->SetS32(6, unchecked((int)capacityBytes));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16)), ctx->GetU32(18));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) - ctx->GetS32(3)));
        long usedProduct = unchecked((long)ctx->GetS32(2) * (long)ctx->GetS32(17));
        ctx->LO = unchecked((ulong)(int)usedProduct);
        ctx->HI = unchecked((ulong)(int)(usedProduct >> 32));
        ctx->SetS32(2, unchecked((int)usedProduct));
        ctx->SetS32(4, unchecked(ctx->GetS32(6) + ctx->GetS32(18)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 8), ctx->GetU32(4));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) >> (int)2));
        long usedBytes = unchecked((long)ctx->GetS32(2) * (long)ctx->GetS32(5));
        ctx->LO = unchecked((ulong)(int)usedBytes);
        ctx->HI = unchecked((ulong)(int)(usedBytes >> 32));
        ctx->SetS32(3, unchecked((int)usedBytes));
        ctx->SetS32(2, unchecked(ctx->GetS32(3) + ctx->GetS32(18)));
        Ps2Memory.Write32(ctx, ram, unchecked((uint)ctx->GetU32(16) + 4), ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 80)));
    L_0040E880:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 32)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)ctx->GetU32(29) + 0)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
